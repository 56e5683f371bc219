using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities.ZalreTra
{
  /// <summary>
  /// Represents the item found within "Startup" section.
  /// </summary>
  public class CCStartupItem
  {
    /// <summary>
    /// Gets or sets the id.
    /// </summary>
    /// <value>The id.</value>
    public string Guid { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="CCStartupItem"/> is enabled or not.
    /// </summary>
    /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
    public bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets the registry key.
    /// </summary>
    /// <value>The key.</value>
    public string Key { get; set; }

    /// <summary>
    /// Gets or sets the name of the program.
    /// </summary>
    /// <value>The name of the program.</value>
    public string Program { get; set; }

    /// <summary>
    /// Gets or sets the file path.
    /// </summary>
    /// <value>The file path.</value>
    public string File { get; set; }

    /// <summary>
    /// Gets or sets the user name.
    /// </summary>
    /// <value>The user name.</value>
    public string User { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCStartupItem"/> class.
    /// </summary>
    public CCStartupItem()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCStartupItem"/> class.
    /// </summary>
    /// <param name="item">The item being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="item"/> is null.</exception>
    public CCStartupItem(ProtoCCStartupItemType item)
    {
      if (item == null) throw new ArgumentNullException("item");

      Guid = item.id;
      // Enabled stays false when the message does not specify it.
      if (item.isEnabledSpecified)
        Enabled = item.isEnabled;
      Key = item.key;
      Program = item.program;
      File = item.file;
      User = item.user;
    }

    /// <summary>
    /// Checks whether two startup item collections are the same or not.
    /// The order of elements does not matter in this method.
    /// </summary>
    /// <param name="o1">The 1st object to compare.</param>
    /// <param name="o2">The 2nd object to compare.</param>
    /// <returns>true if objects are the same; otherwise, false.</returns>
    public static bool AreTheSame(List<CCStartupItem> o1, List<CCStartupItem> o2)
    {
      if (ReferenceEquals(o1, o2)) return true;
      if (o1 == null && o2 == null) return true;
      if (o1 == null || o2 == null) return false;
      // Equal counts are required first. With equal counts, each o2 item consuming one o1 item
      // means every item was matched exactly once.
      if (o1.Count != o2.Count) return false;

      // The method works on a copy, so the caller's o1 list is not modified. Each o2 item removes
      // one match, so duplicates must occur equally often in both lists. For example, [A, B] vs
      // [B, A] is true, while [A, A] vs [A, B] is false.
      var arraysOfItemsToCompare = new List<CCStartupItem>(o1);
      foreach (var o2Item in o2)
      {
        if (null == o2Item)
        {
          // A null element matches only a null element.
          var index = arraysOfItemsToCompare.FindIndex(u => null == u);
          if (index >= 0)
            arraysOfItemsToCompare.RemoveAt(index);
          else
            return false;
        }
        else
        {
          // Only the first remaining item with the same Guid is tried. If it differs in any field,
          // the lists count as different.
          var index = arraysOfItemsToCompare.FindIndex(u => (null != u && u.Guid == o2Item.Guid));
          if (index >= 0)
          {
            if (AreTheSame(o2Item, arraysOfItemsToCompare[index]))
              arraysOfItemsToCompare.RemoveAt(index);
            else
              return false;
          }
          else
            return false;
        }
      }

      if (arraysOfItemsToCompare.Count == 0)
        return true;
      return false;
    }

    /// <summary>
    /// Checks whether two startup items are the same or not.
    /// </summary>
    /// <param name="o1">The 1st object to compare.</param>
    /// <param name="o2">The 2nd object to compare.</param>
    /// <returns>true if objects are the same; otherwise, false.</returns>
    public static bool AreTheSame(CCStartupItem o1, CCStartupItem o2)
    {
      if (ReferenceEquals(o1, o2)) return true;
      if (o1 == null && o2 == null) return true;
      if (o1 == null || o2 == null) return false;

      // String fields use ordinal, case-sensitive comparison, and null equals only null.
      if (o1.Guid != o2.Guid ||
      o1.Enabled != o2.Enabled ||
      o1.Key != o2.Key ||
      o1.Program != o2.Program ||
      o1.File != o2.File ||
      o1.User != o2.User)
        return false;

      return true;
    }
  }
}
