using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities.ZalreTra
{
  /// <summary>
  /// Represents the item found within "Uninstall" section.
  /// </summary>
  public class CCUninstallItem
  {
    /// <summary>
    /// Gets or sets the id.
    /// </summary>
    public String Id { get; set; }

    /// <summary>
    /// Gets or sets the icon id.
    /// </summary>
    public string IconId { get; set; }

    /// <summary>
    /// Gets or sets the name of the program.
    /// </summary>
    public String Program { get; set; }

    /// <summary>
    /// Gets or sets the name of the publisher.
    /// </summary>
    public String Publisher { get; set; }

    /// <summary>
    /// Gets or sets the date of installation.
    /// </summary>
    public DateTime InstallDate { get; set; }

    /// <summary>
    /// Gets or sets the size of installed program.
    /// </summary>
    public Int64 Size { get; set; }

    /// <summary>
    /// Gets or sets the version of installed program.
    /// </summary>
    public String Version { get; set; }

    /// <summary>
    /// Gets or sets information about item traits.
    /// </summary>
    public List<CCUninstallItemTrait> Traits { get; set; }

    /// <summary>
    /// Gets or sets the user name.
    /// </summary>
    public String User { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCUninstallItem"/> class.
    /// </summary>
    /// <param name="item">The item being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="item"/> is null.</exception>
    public CCUninstallItem(ProtoCCUninstallItemType item)
    {
      if (item == null) throw new ArgumentNullException("item");

      Id = item.id;
      IconId = item.iconGuid;
      Program = item.program;
      Publisher = item.publisher;
      // An unspecified install date or size stays at default(DateTime) or 0. It then compares
      // equal to any other item whose field is also unspecified.
      if (item.installDateSpecified)
        InstallDate = item.installDate;
      if (item.sizeSpecified)
        Size = item.size;
      User = item.user;
      Version = item.version;

      // Traits stays null when the message has none, and AreTheSame treats a null list as
      // different from an empty one. Order is kept, and each element is converted by
      // ToCCUninstallTrait.
      if (item.traits != null)
      {
        Traits = new List<CCUninstallItemTrait>();
        for (int i = 0; i < item.traits.Length; i++)
          Traits.Add(item.traits[i].ToCCUninstallTrait());
      }
    }

    /// <summary>
    /// Checks whether two uninstall item collections are the same or not.
    /// The order of elements does not matter in this method.
    /// </summary>
    /// <param name="o1">The 1st object to compare.</param>
    /// <param name="o2">The 2nd object to compare.</param>
    /// <returns>true if objects are the same; otherwise, false.</returns>
    public static bool AreTheSame(List<CCUninstallItem> o1, List<CCUninstallItem> o2)
    {
      if (ReferenceEquals(o1, o2)) return true;
      if (o1 == null && o2 == null) return true;
      if (o1 == null || o2 == null) return false;
      if (o1.Count != o2.Count) return false;

      // The method works on a copy, so o1 is not modified. Each o2 item consumes one match, so [A,
      // B] vs [B, A] is true and [A, A] vs [A, B] is false. Null elements match only null
      // elements.
      var arraysOfItemsToCompare = new List<CCUninstallItem>(o1);
      foreach (var o2Item in o2)
      {
        if (null == o2Item)
        {
          var index = arraysOfItemsToCompare.FindIndex(u => null == u);
          if (index >= 0)
            arraysOfItemsToCompare.RemoveAt(index);
          else
            return false;
        }
        else
        {
          // Only the first remaining item with the same Id is tried. A field difference there
          // makes the lists different.
          var index = arraysOfItemsToCompare.FindIndex(u => (null != u && u.Id == o2Item.Id));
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
    /// Checks whether two uninstall items are the same or not.
    /// </summary>
    /// <param name="o1">The 1st object to compare.</param>
    /// <param name="o2">The 2nd object to compare.</param>
    /// <returns>true if objects are the same; otherwise, false.</returns>
    public static bool AreTheSame(CCUninstallItem o1, CCUninstallItem o2)
    {
      if (ReferenceEquals(o1, o2)) return true;
      if (o1 == null && o2 == null) return true;
      if (o1 == null || o2 == null) return false;

      // DateTime equality compares ticks only, so values with the same ticks but a different Kind
      // count as equal. Strings compare ordinally and case-sensitively.
      if (o1.Id != o2.Id ||
      o1.IconId != o2.IconId ||
      o1.Program != o2.Program ||
      o1.Publisher != o2.Publisher ||
      o1.InstallDate != o2.InstallDate ||
      o1.Size != o2.Size ||
      o1.Version != o2.Version ||
      o1.User != o2.User)
        return false;

      // Traits are compared without regard to order.
      if (!AreTheSame(o1.Traits, o2.Traits))
        return false;

      return true;
    }

    /// <summary>
    /// Checks whether two trait collections are the same or not.
    /// The order of elements does not matter in this method.
    /// </summary>
    /// <param name="o1">The 1st object to compare.</param>
    /// <param name="o2">The 2nd object to compare.</param>
    /// <returns>true if objects are the same; otherwise, false.</returns>
    public static bool AreTheSame(List<CCUninstallItemTrait> o1, List<CCUninstallItemTrait> o2)
    {
      if (ReferenceEquals(o1, o2)) return true;
      if (o1 == null && o2 == null) return true;
      if (o1 == null || o2 == null) return false;
      if (o1.Count != o2.Count) return false;

      var tempTraits = new List<CCUninstallItemTrait>(o1);
      foreach (var o2Item in o2)
      {
        // Traits match with ==, and each match is consumed once, so a duplicate must appear
        // equally often in both lists.
        var index = tempTraits.FindIndex(u => (u == o2Item));
        if (index >= 0)
          tempTraits.RemoveAt(index);
        else
          return false;
      }

      if (tempTraits.Count == 0)
        return true;
      return false;
    }
  }
}
