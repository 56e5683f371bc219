namespace Norravo.DRANENEX.Shared.Entities
{
  using System;

  /// <summary>
  /// Event arguments representing an administrative operation.
  /// </summary>
  public class AdministratorOperationEventArgs : EventArgs
  {
    #region Properties
    /// <summary>
    /// Gets the <see cref="RequestAction"/> associated with this operation.
    /// </summary>
    public RequestAction Action { get; private set; }
    #endregion

    /// <summary>
    /// Gets the requestId in the network protocol of this operation.
    /// </summary>
    public RequestIdType RequestId { get; private set; }

    #region Construstors
    /// <summary>
    /// Initializes a new instance of the <see cref="AdministratorOperationEventArgs"/> class.
    /// </summary>
    /// <param name="action">The <see cref="RequestAction"/> associated with this operation.</param>
    /// <param name="requestId">The requestId in the network protocol of this operation.</param>
    public AdministratorOperationEventArgs(RequestAction action, RequestIdType requestId)
    {
      // RequestId is RequestIdType.NullValue when the operation was started without a request id.
      this.Action = action;
      this.RequestId = requestId;
    }
    #endregion
  }
}
