using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities.ZalreTra
{
  /// <summary>
  /// Represents the list of items found within "Uninstall" section.
  /// </summary>
  public class CCUninstallItems
  {
    /// <summary>
    /// Gets or sets the uninstall items.
    /// </summary>
    /// <value>The items list.</value>
    public List<CCUninstallItem> Items;

    /// <summary>
    /// Initializes a new instance of the <see cref="CCUninstallItems"/> class.
    /// </summary>
    public CCUninstallItems()
    {
      // Items is non-null after either constructor. The message constructor chains here before
      // adding to it.
      Items = new List<CCUninstallItem>();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCUninstallItems"/> class.
    /// </summary>
    /// <param name="items">The items being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="items"/> is null.</exception>
    public CCUninstallItems(ProtoZalreTraSettingsTypeUninstallItems items)
      : this()
    {
      if (items == null) throw new ArgumentNullException("items");

      // A missing items array yields an empty list. Order is kept, and a null element throws from
      // the CCUninstallItem constructor.
      if (items.items != null)
      {
        for (int i = 0; i < items.items.Length; i++)
        {
          Items.Add(new CCUninstallItem(items.items[i]));
        }
      }
    }

    /// <summary>
    /// Checks whether two uninstall item sets are the same or not.
    /// </summary>
    /// <param name="o1">The 1st object to compare.</param>
    /// <param name="o2">The 2nd object to compare.</param>
    /// <returns>true if objects are the same; otherwise, false.</returns>
    public static bool AreTheSame(CCUninstallItems o1, CCUninstallItems o2)
    {
      if (ReferenceEquals(o1, o2)) return true;
      if (o1 == null && o2 == null) return true;
      if (o1 == null || o2 == null) return false;

      // The order of items does not matter. Items is a public field that can be set to null, and
      // the list comparison handles null on either side.
      if (!CCUninstallItem.AreTheSame(o1.Items, o2.Items))
        return false;

      return true;
    }
  }
}
