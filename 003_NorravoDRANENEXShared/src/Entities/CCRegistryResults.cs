namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Entity representing ZalreTra Registry Rule analysis result set type on the Service Side
  /// </summary>
  public class CCRegistryResults
  {
    #region Properties
    /// <summary>
    /// Gets or sets the analysis results per rule in the set
    /// </summary>
    public List<CCRegistryRuleResult> Results { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCRegistryResults"/> class.
    /// </summary>
    public CCRegistryResults()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCRegistryResults"/> class.
    /// </summary>
    /// <param name="results">
    /// Proto class from AC communication protocol
    /// </param>
    public CCRegistryResults(ProtoZalreTraResultsTypeRegistryResults results)
    {
      // Only a null results object throws. A missing item array gives an empty Results list rather
      // than null.
      if (results == null)
      {
        throw new ArgumentNullException("results");
      }

      this.Results = new List<CCRegistryRuleResult>();
      if (results.item != null)
      {
        for (var i = 0; i < results.item.Length; i++)
        {
          // One registry rule result is built per item in the message.
          this.Results.Add(new CCRegistryRuleResult(results.item[i]));
        }
      }
    }
    #endregion
  }
}
