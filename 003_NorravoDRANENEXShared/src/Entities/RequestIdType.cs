using System;

namespace Norravo.DRANENEX.Shared.Entities
{
  /// <summary>
  /// Type used to create unique ids for each command for controller
  /// Call NextValue() to generate a new unique id
  /// </summary>
  public struct RequestIdType
  {
    /// <summary>
    /// Null and empty are distinct values: NullValue holds an empty string, while
    /// default(RequestIdType) holds null.
    /// </summary>
    public string Value { get; set; }
    public RequestIdType(string value)
      : this()
    {
      Value = value;
    }
    /// <summary>
    /// Mutates this struct in place. Calling it on a copy, such as a property getter's result,
    /// leaves the original unchanged.
    /// </summary>
    public void NextValue()
    {
      Value = Guid.NewGuid().ToString();
    }
    public override bool Equals(object obj)
    {
      if (!(obj is RequestIdType))
        return false;
      // The comparison ignores case and uses the current culture; GetHashCode uses the same
      // comparer so that equal ids hash alike.
      return String.Compare(((RequestIdType)obj).Value, Value, true) == 0;
    }
    public override int GetHashCode()
    {
      return Value == null ? 0 : StringComparer.CurrentCultureIgnoreCase.GetHashCode(Value);
    }
    public static bool operator ==(RequestIdType value1, RequestIdType value2)
    {
      return value1.Equals(value2);
    }
    public static bool operator !=(RequestIdType value1, RequestIdType value2)
    {
      return !value1.Equals(value2);
    }

    /// <summary>
    /// This is a mutable static field, so assigning to it changes the sentinel everywhere.
    /// </summary>
    public static RequestIdType NullValue = new RequestIdType(String.Empty);
  }
}
