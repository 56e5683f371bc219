namespace Norravo.DRANENEX.Shared.ExtensionMethods
{
  using System;

  /// <summary>
  /// Extension methods for <see cref="DateTime"/>
  /// </summary>
  public static class DateTimeExtensions
  {
    /// <summary>
    /// Adds days as DateTime.AddDays does, but a result before DateTime.MinValue or after
    /// DateTime.MaxValue gives that limit instead of throwing.
    /// </summary>
    /// <param name="value">The date to add to</param>
    /// <param name="days">Number of days, whole or fractional, negative or positive</param>
    /// <returns>The date days later (earlier for a negative number)</returns>
    public static DateTime AddDaysEx(this DateTime value, double days)
    {
      try
      {
        return value.AddDays(days);
      }
      catch (ArgumentOutOfRangeException)
      {
        return days < 0 ? DateTime.MinValue : DateTime.MaxValue;
      }
    }
  }
}
