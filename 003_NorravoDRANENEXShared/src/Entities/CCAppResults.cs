namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Entity representing ZalreTra Application analysis result set type on the Service Side
  /// </summary>
  public class CCAppResults
  {
    #region Properties
    /// <summary>
    /// Gets or sets the analysis results per rule in the set
    /// </summary>
    public List<CCAppRuleResult> Results { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCAppResults"/> class.
    /// </summary>
    public CCAppResults()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCAppResults"/> class.
    /// </summary>
    /// <param name="results">
    /// Proto results type from the AC communication package
    /// </param>
    public CCAppResults(ProtoZalreTraResultsTypeRule[] results)
    {
      // A null array throws, while an empty array gives an empty Results list. The parameterless
      // constructor leaves Results null.
      if (results == null)
      {
        throw new ArgumentNullException("results");
      }

      this.Results = new List<CCAppRuleResult>();
      for (var i = 0; i < results.Length; i++)
      {
        this.Results.Add(new CCAppRuleResult(results[i]));
      }
    }
    #endregion
  }

  /// <summary>
  /// Entity representing ZalreTra Application analysis result type for one
  /// rule on the Service Side
  /// </summary>
  public class CCAppRuleResult
  {
    #region Properties
    /// <summary>
    /// Gets or sets the rule id of the rule
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the combined size of all the result items for this rule
    /// </summary>
    public long TotalSize { get; set; }

    /// <summary>
    /// Gets or sets the number of items for the single rule
    /// Important: total files does not equal just the count of the items array in the list
    /// as the service counts every file in a directory and sends a group of directories as items
    /// </summary>
    public int TotalItems { get; set; }

    /// <summary>
    /// Gets or sets the list of result items for this rule
    /// </summary>
    public List<CCAppRuleResultItem> Items { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCAppRuleResult"/> class.
    /// </summary>
    public CCAppRuleResult()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCAppRuleResult"/> class.
    /// </summary>
    /// <param name="result">
    /// Proto result type from the AC communication package.
    /// </param>
    public CCAppRuleResult(ProtoZalreTraResultsTypeRule result)
    {
      if (result == null)
      {
        throw new ArgumentNullException("result");
      }

      this.Id = result.id;
      this.TotalSize = result.totalSize;
      // TotalItems comes from totalFiles and can exceed Items.Count. For example, one directory
      // item holding 40 files gives Items.Count 1 and TotalItems 40.
      this.TotalItems = result.totalFiles;
      this.Items = new List<CCAppRuleResultItem>();

      // The items array is read without a null check, so every rule in the message must carry one.
      // An empty array gives an empty Items list.
      for (var j = 0; j < result.items.Length; j++)
      {
        this.Items.Add(new CCAppRuleResultItem(result.items[j]));
      }
    }
    #endregion
  }

  /// <summary>
  /// Entity representing ZalreTra Application analysisi result type for one
  /// result item found for one rule on the Service Side
  /// </summary>
  public class CCAppRuleResultItem
  {
    #region Properties
    /// <summary>
    /// Gets or sets the full path of the file/directory in the result item
    /// </summary>
    public string FullName { get; set; }

    /// <summary>
    /// Gets or sets the size of the file/directory in the result item
    /// </summary>
    public long Size { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCAppRuleResultItem"/> class.
    /// </summary>
    public CCAppRuleResultItem()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCAppRuleResultItem"/> class.
    /// </summary>
    /// <param name="item">
    /// Proto result item type from the AC communicartion package
    /// </param>
    public CCAppRuleResultItem(ProtoZalreTraResultsTypeRuleItem item)
    {
      if (item == null)
      {
        throw new ArgumentNullException("item");
      }

      // The path and size are stored exactly as sent.
      this.FullName = item.filepath;
      this.Size = item.size;
    }
    #endregion
  }
}
