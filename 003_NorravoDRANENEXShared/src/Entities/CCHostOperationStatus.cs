namespace Norravo.DRANENEX.Shared.Entities
{

  /// <summary>
  /// Used to describe long running operations status
  /// </summary>
  public class CCHostOperationStatus
  {
    /// <summary>
    /// Progress and the ids describe where a long-running cleanup operation currently is.
    /// </summary>
    public ErrorCode Error;
    public float Progress;
    public int GroupId;
    public int RuleId;
    public string FileName;
  }
}
