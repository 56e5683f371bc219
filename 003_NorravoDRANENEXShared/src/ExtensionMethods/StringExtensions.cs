namespace Norravo.DRANENEX.Shared.ExtensionMethods
{
  using System;
  using System.Text;

  /// <summary>
  /// Extension methods for <see cref="string"/>
  /// </summary>
  public static class StringExtensions
  {
    /// <summary>
    /// Check if a string contains any whitespace character
    /// </summary>
    /// <param name="value">The <see cref="string"/> to check for whitespace</param>
    /// <returns>true if <paramref name="value"/> contains whitespace</returns>
    public static bool ContainsWhiteSpace(this string value)
    {
      // A null string counts as containing whitespace, so a caller that rejects whitespace also
      // rejects null.
      if (value == null)
      {
        return true;
      }

      var size = value.Length;
      for (var i = 0; i < size; ++i)
      {
        if (Char.IsWhiteSpace(value[i]))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Repeats a string a given number of times
    /// </summary>
    /// <param name="value">string to repeat</param>
    /// <param name="count">number of repetitions</param>
    /// <returns>string of repetitions</returns>
    public static string Repeat(string value, int count)
    {
      var sb = new StringBuilder();
      // A count of zero or less returns an empty string, and a null value appends nothing on each
      // pass.
      for (var i = 0; i < count; i++)
      {
        sb.Append(value);
      }

      return sb.ToString();
    }
  }
}
