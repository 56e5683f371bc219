namespace Norravo.DRANENEX.Shared.ExtensionMethods
{
  using System;
  using System.Globalization;

  /// <summary>
  /// Extension methods that format values for display, with the current culture's number format
  /// </summary>
  public static class ValueFormatExtensions
  {
    private static readonly string[] SizeUnits = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };

    /// <summary>
    /// Formats a number of bytes in the largest unit (powers of 1024) that keeps it at 1 or more:
    /// 512 gives "512 B", 5000000 gives "4.77 MB" (en-US)
    /// </summary>
    /// <param name="size">Number of bytes</param>
    /// <returns>The size with its unit</returns>
    public static string FormatFileSize(this long size)
    {
      double value = size;
      int unit = 0;
      while (Math.Abs(value) >= 1024 && unit < SizeUnits.Length - 1)
      {
        value /= 1024;
        unit++;
      }

      if (unit == 0)
      {
        return size.ToString("N0", CultureInfo.CurrentCulture) + " " + SizeUnits[0];
      }

      return value.ToString("N2", CultureInfo.CurrentCulture) + " " + SizeUnits[unit];
    }

    /// <summary>
    /// Formats a value: integers with digit grouping and no decimals, other numbers with the given
    /// number of decimals (clamped to 0..10). Text is parsed as a number with the current culture
    /// (integer first, so "12" formats as an integer); text that is no number, and any other value,
    /// is shown as it is. Null gives an empty string.
    /// </summary>
    /// <param name="value">The value to format</param>
    /// <param name="decimals">Number of decimals of a non-integer number</param>
    /// <returns>The formatted value</returns>
    public static string FormatObjectValue(this object value, int decimals)
    {
      if (value == null)
      {
        return string.Empty;
      }

      decimals = Math.Max(0, Math.Min(10, decimals));
      if (value is long || value is int || value is short || value is byte)
      {
        return Convert.ToInt64(value).ToString("N0", CultureInfo.CurrentCulture);
      }

      if (value is double || value is float || value is decimal)
      {
        return Convert.ToDouble(value).ToString("N" + decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
      }

      string text = value.ToString();
      long longValue;
      if (long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out longValue))
      {
        return longValue.ToString("N0", CultureInfo.CurrentCulture);
      }

      double doubleValue;
      if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out doubleValue))
      {
        return doubleValue.ToString("N" + decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
      }

      return text;
    }
  }
}
