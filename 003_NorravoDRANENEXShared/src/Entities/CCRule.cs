namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Entity representing ZalreTra rules used by the ZalreTra on the Service side
  /// </summary>
  public class CCRule
  {
    #region Properties
    /// <summary>
    /// Gets or sets the id of the rule
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the name of the rule
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the rule is selected
    /// </summary>
    public bool Selected { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the rule is default selected
    /// </summary>
    public bool DefaultSelected { get; set; }

    /// <summary>
    /// Gets or sets a value representing the id of the warning text (if exists)
    /// </summary>
    public int WarningTextId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the warning text (if exists)
    /// </summary>
    public string WarningText { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCRule"/> class.
    /// </summary>
    public CCRule()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCRule"/> class.
    /// </summary>
    /// <param name="rule">
    /// The proto class from the communication package
    /// </param>
    public CCRule(ProtoZalreTraRuleType rule)
    {
      if (rule == null)
      {
        throw new ArgumentNullException("rule");
      }

      this.Id = rule.id;
      this.Name = rule.name;
      this.Selected = rule.selected;
      this.DefaultSelected = rule.defaultSelected;
      this.WarningText = rule.warningText;
      // WarningTextId stays 0 when unspecified, so 0 cannot be told apart from an absent id.
      if (rule.warningTextIdSpecified)
      {
        this.WarningTextId = rule.warningTextId;
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Test if two collections of CCRules are the same
    /// </summary>
    /// <param name="o1">reference to a colection of CC Rules</param>
    /// <param name="o2">reference to the second collection of CC Rules</param>
    /// <returns>true if the collection and its components are the same</returns>
    public static bool AreTheSame(List<CCRule> o1, List<CCRule> o2)
    {
      // Order does not matter. For example, [A(1), B(2)] equals [B(2), A(1)], but [A(1), A(1)]
      // differs from [A(1), B(2)].
      if (ReferenceEquals(o1, o2))
      {
        return true;
      }

      if ((ReferenceEquals(o1, null) && (!ReferenceEquals(o2, null))) || ((!ReferenceEquals(o1, null)) && (ReferenceEquals(o2, null))))
      {
        return false;
      }

      if (o1.Count != o2.Count)
      {
        return false;
      }

      // Works on a copy so o1 is untouched. Each match is removed, so items pair off one to one.
      var tmp = new List<CCRule>(o1);
      foreach (var o2Item in o2)
      {
        if (o2Item == null)
        {
          // Null entries match only null entries on the other side.
          var tmpIdx = tmp.FindIndex((u) => { return u == null; });
          if (tmpIdx >= 0)
          {
            tmp.RemoveAt(tmpIdx);
            continue;
          }

          return false;
        }

        // Only the first remaining rule with the same Id is compared. A field mismatch there ends
        // the test as false.
        var idx = tmp.FindIndex((u) => { return (u != null && u.Id == o2Item.Id); });
        if (idx >= 0)
        {
          if (AreTheSame(o2Item, tmp[idx]))
          {
            tmp.RemoveAt(idx);
            continue;
          }

          return false;
        }

        return false;
      }

      if (tmp.Count == 0)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Test if two CCRules are the same
    /// </summary>
    /// <param name="o1">References to the first CC Rule</param>
    /// <param name="o2">References to the second CC Rule</param>
    /// <returns>True if the rules and its components are the same</returns>
    public static bool AreTheSame(CCRule o1, CCRule o2)
    {
      if (ReferenceEquals(o1, o2))
      {
        return true;
      }

      if ((ReferenceEquals(o1, null) && (!ReferenceEquals(o2, null))) || ((!ReferenceEquals(o1, null)) && (ReferenceEquals(o2, null))))
      {
        return false;
      }

      // All six fields must match. Strings are compared by ordinal value, and two null strings
      // count as equal.
      if ((o1.Id != o2.Id) || (o1.Name != o2.Name) || (o1.Selected != o2.Selected) || (o1.DefaultSelected != o2.DefaultSelected) || (o1.WarningTextId != o2.WarningTextId) ||
        (o1.WarningText != o2.WarningText))
      {
        return false;
      }

      return true;
    }
    #endregion
  }
}
