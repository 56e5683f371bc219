namespace Norravo.DRANENEX.Shared.Entities
{
  using System;

  /// <summary>
  /// Entity representing ZalreTra analysis & clean reports from the service side
  /// </summary>
  public class CCResults
  {
    #region Properties
    /// <summary>
    /// Gets or sets the length of time in seconds taken from the start to the end of the process
    /// </summary>
    public float TimeTaken { get; set; }

    /// <summary>
    /// Gets or sets the true/false flag indicating whether the cleaner was stopped for any reason.
    /// This is always empty for the analysis and set to false/true for the clean process depending
    /// on whether or not it was stopped.
    /// </summary>
    public Nullable<bool> WasCleanBlocked { get; set; }

    /// <summary>
    /// Gets or sets the application rule based analysis or cleaning results
    /// </summary>
    public CCAppResults AppResults { get; set; }

    /// <summary>
    /// Gets or sets the registry rule based analysis or cleaning results
    /// </summary>
    public CCRegistryResults RegistryResults { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCResults"/> class.
    /// </summary>
    public CCResults()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCResults"/> class.
    /// </summary>
    /// <param name="results">
    /// Proto class from the AC communication protocol representing the results of the analysis or clean
    /// </param>
    public CCResults(ProtoZalreTraResultsType results)
    {
      if (results == null)
      {
        throw new ArgumentNullException("results");
      }

      // Fields the message leaves unspecified keep their defaults.
      if (results.timeTakenSpecified)
      {
        // When unspecified, TimeTaken stays 0.
        this.TimeTaken = results.timeTaken;
      }

      if (results.wasCleanBlockedSpecified)
      {
        // WasCleanBlocked stays null when the message does not say, as for an analysis.
        this.WasCleanBlocked = results.wasCleanBlocked;
      }

      // App and registry results stay null when absent, so readers must check before use.
      if (results.appResults != null)
      {
        this.AppResults = new CCAppResults(results.appResults);
      }

      if (results.registryResults != null)
      {
        this.RegistryResults = new CCRegistryResults(results.registryResults);
      }
    }
    #endregion
  }
}
