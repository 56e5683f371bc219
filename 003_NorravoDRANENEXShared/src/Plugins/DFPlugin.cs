/*
 * Runs drive analysis, defragmentation, drive listing, drive maps, file lists and settings reads
 * and writes for hosts, groups and networks. Each call builds a request message through the
 * network's ACManager, sends it, and reads the first response. Short calls finish on the calling
 * thread. Long ones are registered with LongTaskManager under the request id and completed later
 * by a private End method that LongTaskManager calls back. Progress notifications from each
 * communicator arrive in acManager_NotificationReceive2, which routes them to the host or network
 * stored as that task's tag. Initialize must run before any Start method that queues its send on
 * the shared pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using log4net;

using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.Shared.Plugins
{
  /// <summary>
  /// The only per-instance state is the set of services whose notification event is hooked and the
  /// pool manager. All in-flight operation state lives in LongTaskManager and in the hosts' and
  /// networks' running-operation lists.
  /// </summary>
  public class DFPlugin : IDFPlugin
  {
    /// <summary>
    /// Holds each service whose communicator already has acManager_NotificationReceive2 attached.
    /// The list is read and written only under observedAcServicesLock and only ever grows here. Its
    /// purpose is to make sure no communicator gets the handler twice.
    /// </summary>
    private List<IGeneralACService> observedAcServices;
    /// <summary>
    /// Null until Initialize assigns it. StartHostStateMonitor, StartAnalysis and the defrag
    /// starters call EnqueueTask on it, so calling them first throws.
    /// </summary>
    private PoolManager poolManager;
    /// <summary>
    /// Every background send from this plugin goes to this one named pool. Initialize creates the
    /// pool if it does not exist yet.
    /// </summary>
    private readonly string poolName = "CommunicationPool";
    /// <summary>
    /// A dedicated lock object so that concurrent RegisterToNotificationsIfNecessary calls cannot
    /// both find a service missing and subscribe it twice.
    /// </summary>
    private object observedAcServicesLock = new object();

    #region Contructors
    public DFPlugin()
      : base()
    {
      // The list starts empty. Services are added lazily the first time an operation touches their
      // administrator model.
      observedAcServices= new List<IGeneralACService>();
    }
    #endregion


    #region IPlugin members
    /// <summary>
    /// Initializes the plugin member
    /// </summary>
    public void Initialize(PoolManager poolManager)
    {
      // The pool manager is stored before the pool is created so that later EnqueueTask calls
      // reach the same manager.
      this.poolManager = poolManager;
      // CreatePoolIfNotExists leaves an existing pool of this name untouched, so calling
      // Initialize again or sharing the name does not create a second pool. The value 50 is passed
      // through as given.
      this.poolManager.CreatePoolIfNotExists(poolName, 50);
    }
    #endregion

    #region Public Methods

    #region Notification methods
    /// <summary>
    /// Render notifications as they are recived from AC.
    /// </summary>
    /// <param name="notification">Notification.</param>
    private void acManager_NotificationReceive2(ProtoNotificationType notification)
    {
      // A null notification is ignored. Everything after this line reads its request id and
      // operation status.
      if (notification == null) { return; }

      object tag;
      // Looks up the object that was handed to StartTask for this request id.
      // StartHostStateMonitor and ConnectToStartHostStateMonitor pass the network. The analysis
      // and defrag starters and ConnectTo methods pass the host. A notification without an
      // operation status is dropped even when a tag is found.
      if (LongTaskManager.Instance.GetTag(new RequestIdType(notification.requestId), out tag)
          && notification.operationStatus != null)
      {
        // A host tag means a drive operation is running, so only drive progress statuses are acted
        // on. Any other status type falls out of the switch with no effect.
        if (tag is IDFHost)
        {
          IDFHost host;          

          // The cast cannot fail here, because the is-check above already matched.
          host = (IDFHost)tag;

          // The status type decides whether the host sees this notification. Only the listed
          // progress and file-list statuses reach DFUpdateDrive.
          switch (notification.operationStatus.StatusType)
          {
            // State found change handle
            case NotificationStatus.DFCheckDriveProgress:
              // DFCheckDriveProgress is matched but ends without an update, the same outcome as a
              // status not listed at all.
              break;
            // Progress changed handle
            case NotificationStatus.DFBuildingFileListProgress:
            // These stacked labels have no statements of their own, so all four statuses share the
            // single DFUpdateDrive call below.
            case NotificationStatus.DFAnalysisProgress:
            case NotificationStatus.DFDefragProgress:
            // File list updated, ready for retrieving
            case NotificationStatus.DFDefragFileListUpdate:              
              // The whole notification is passed on, so the host reads the drive and progress
              // details from it itself.
              host.DFUpdateDrive(notification);
              break;
          }
        }
        else if (tag is IDFNetwork)
        {
          // A network tag comes from the host state monitor, which reports hosts connecting to and
          // disconnecting from the administrator.
          IDFNetwork network;

          // Safe cast after the is-check above.
          network = (IDFNetwork)tag;

          // DFHostStateChanged is the only status a network acts on. Other statuses for a
          // network-tagged request are ignored.
          switch (notification.operationStatus.StatusType)
          {
            // Host has been (dis)connected from AC
            case NotificationStatus.DFHostStateChanged:
              // The network gets the raw notification and works out which host changed from it.
              network.DFUpdateHostState(notification);
              break;
          }
        }
      }
    }
    #endregion    

    #region Defraggler actions

    /// <summary>
    /// Asynchronous. It returns OperationStarted as soon as the send is queued, not when the server
    /// accepts it. A second call while the network still lists a running DFStartHostStateMonitor
    /// returns OperationInProgress and sends nothing. The task is started with the network as its
    /// tag and no completion callback, so it ends only through the EndTask calls in the queued
    /// delegate.
    /// </summary>
    public ErrorCode StartHostStateMonitor(IDFNetwork network)
    {
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      // This check looks at any running monitor on the network, whatever its request id. Two
      // monitors can therefore never be started through this method at the same time.
      if (ExistsNetworkOperation(network, RequestAction.DFStartHostStateMonitor))
      {
        return ErrorCode.OperationInProgress;
      }

      // Done before the send so that the handler is already attached when notifications for the
      // new request id start to arrive.
      RegisterToNotificationsIfNecessary(network.AdministratorModel);

      // The ACManager overload of StartHostStateMonitor only builds the message; nothing has been
      // sent yet at this point.
      message = this.StartHostStateMonitor(network.AdministratorModel.ACCommunicator);
      // The request id comes from the first request in the built message. It is the key for
      // LongTaskManager, for notification routing and for the started and finished events.
      requestId = new RequestIdType(message.requests[0].id);

      // The task and its network tag are registered before the send, so
      // acManager_NotificationReceive2 can resolve the tag for any notification that arrives
      // during or after the send.
      LongTaskManager.Instance.StartTask(requestId, network);
      (network as IGeneralNetwork).FireOperationStartedEvent(RequestAction.DFStartHostStateMonitor, requestId);

      // The send runs on a pool thread, so the caller is not blocked on the network round trip.
      poolManager.EnqueueTask(poolName, new PluginBackgroundTask(
        delegate {
          // This reassigns the captured local message, replacing the built request with the
          // server's reply. Nothing outside the delegate reads it afterwards.
          message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
          response = this.GetFirstResponse(message);

          if (response != null)
          {
            // OperationStarted means the server accepted the monitor. The task stays registered so
            // that DFHostStateChanged notifications keep reaching the network.
            if (response.Error == ErrorCode.OperationStarted)
            {
              // Returning here skips every EndTask below, which is what keeps the monitor alive.
              return;
            }
            else if (response.Error == ErrorCode.OperationInProgress)            
            {
              (network as IGeneralNetwork).FireOperationFinishedEvent(RequestAction.DFStartHostStateMonitor, requestId, response.Error);

              // When the server reports that a monitor is already running, this request's task is
              // closed. The network is then handed to the general plugin, if one is registered,
              // which may attach to the server's existing operation.
              IGeneralPlugin generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
              if (generalPlugin != null)
              {
                generalPlugin.CheckNetworkOperationsAndConnect(network);
              }

            }
            else
            {
              (network as IGeneralNetwork).FireOperationFinishedEvent(RequestAction.DFStartHostStateMonitor, requestId, response.Error);
            }

            // Every reply other than OperationStarted, whatever its error code, ends the task
            // registered before the send.
            LongTaskManager.Instance.EndTask(requestId);
          }
          else
          {
            // With no usable reply, the task is ended here as well.
            LongTaskManager.Instance.EndTask(requestId);
          }
        }
      ));

      // This reports only that the request was queued. The server's actual answer is handled
      // inside the delegate above.
      return ErrorCode.OperationStarted;
    }


    /// <summary>
    /// Starts a research for drive on the administratior for the specified host.
    /// </summary>
    /// <param name="host">The host to search on.</param>
    /// <returns>An error code indicating if everything was OK or not.</returns>
    public ErrorCode RefreshDrives(IDFHost host)
    {
      // Passes no completion callback, so only the started and finished events report the outcome.
      return RefreshDrives(host, null);
    }

    /// <summary>
    /// Synchronous and not registered with LongTaskManager. DFGetHostDriveList already sends the
    /// request and returns the reply, so message is the server's response here. The finished event
    /// and the optional callback run in the finally block, so the caller is notified even when an
    /// exception escapes.
    /// </summary>
    public ErrorCode RefreshDrives(IDFHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
    {
      ProtoMessage message;
      ProtoResponseType response;
      // Starts as InvalidResponse. If the reply is missing or an exception is thrown, the callback
      // in the finally block still reports a failure code.
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      try
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFGetHostDriveList);

        // The value is a reply, not a request, because the builder sends the message itself.
        message = this.DFGetHostDriveList(host.Group.Network.AdministratorModel.ACCommunicator, host);
        response = this.GetFirstResponse(message);

        if (response != null)
        {
          // Drives are replaced only on NoError. Any other code leaves the host's current drive
          // list unchanged.
          if (response.Error == ErrorCode.NoError)
          {
            host.DFUpdateDrives(response.defragglerData.drives);
          }

          // Copied into errorCode before returning, because the finally block reads errorCode and
          // cannot see the return value.
          errorCode = response.Error;

          return response.Error;
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFGetHostDriveList);

        // The callback runs after the finished event and receives RequestIdType.NullValue, because
        // this path never had a long-running request id.
        if (endActionMethod != null)
        {
          endActionMethod(this, new EndHostActionCallbackEventArgs(){
            Action = RequestAction.DFGetHostDriveList,
            ErrorCode = errorCode,
            Host = host,
            RequestId = RequestIdType.NullValue
          });
        }
      }
    }

    public ErrorCode StartForceRefreshDrives(IDFHost host)
    {
      // Passes no completion callback; EndForceRefreshDrives then skips its callback step.
      return StartForceRefreshDrives(host, null);
    }
    /// <summary>
    /// Sends on the calling thread, not on the pool, and returns the server's immediate code. When
    /// that code is OperationStarted, the drive list arrives later: LongTaskManager calls the
    /// delegate, and EndForceRefreshDrives applies the result and calls endActionMethod.
    /// </summary>
    public ErrorCode StartForceRefreshDrives(IDFHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
    {
      // Prep only builds the message. It is sent further down, after the task has been registered.
      ProtoMessage message = PrepDFForceGetHostDriveList(host.Group.Network.AdministratorModel.ACCommunicator, host);
      ProtoResponseType response;
      // The request id is taken before the send so that the task can be registered under it first.
      RequestIdType requestId = new RequestIdType(message.requests[0].id);



      // Registered with a completion delegate but no tag, so acManager_NotificationReceive2 has no
      // host to route progress for this request to.
      LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType reqId)
      {
        this.EndForceRefreshDrives(requestId, host, endActionMethod);
      });

      (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFForceGetHostDriveList, requestId);

      // A blocking call on the caller's thread. The returned message replaces the built request.
      message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
      response = this.GetFirstResponse(message);

      if (response != null)
      {
        // The task stays open, and the final drive list is applied by EndForceRefreshDrives when
        // LongTaskManager calls the delegate.
        if (response.Error == ErrorCode.OperationStarted)
        {
          return response.Error;          
        }
        else
        {
          // A rejection or an immediate result ends the task here. In that case the host's drive
          // list is not updated by this method.
          LongTaskManager.Instance.EndTask(requestId);

          return response.Error;
        }
      }
      else
      {
        LongTaskManager.Instance.EndTask(requestId);
        return ErrorCode.InvalidResponse;
      }
    }


    /// <summary>
    /// LongTaskManager calls this through the delegate set up in StartForceRefreshDrives. It reads
    /// the stored final response, replaces the host's drives on NoError, then always fires the
    /// finished event, ends the task and calls the optional callback, in that order.
    /// </summary>
    private ErrorCode EndForceRefreshDrives(RequestIdType requestId, IDFHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
    {
      ProtoResponseType response;
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      try
      {
        // GetResponse2 returns the response LongTaskManager stored for this request id. A null
        // result is reported as InvalidResponse.
        response = LongTaskManager.Instance.GetResponse2(requestId);

        if (response != null)
        {
          if (response.Error == ErrorCode.NoError)
          {
            host.DFUpdateDrives(response.defragglerData.drives);
          }

          // Saved for the finally block so that the callback reports the server's code rather than
          // the InvalidResponse default.
          errorCode = response.Error;

          return response.Error;
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFForceGetHostDriveList, requestId);

        // The task is ended in the finally block, so an exception from DFUpdateDrives cannot leave
        // the request registered.
        LongTaskManager.Instance.EndTask(requestId);

        if (endActionMethod != null)
        {
          // Unlike RefreshDrives, the callback carries the real request id, because this path was
          // a long-running request.
          endActionMethod(this, new EndHostActionCallbackEventArgs()
          {
            Action = RequestAction.DFForceGetHostDriveList,
            ErrorCode = errorCode,
            Host = host,
            RequestId = requestId
          });
        }
      }
    }

    /// <summary>
    /// Refreshes the host settings.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <returns>Error code.</returns>
    public ErrorCode RefreshHostDFOptions(IDFHost host)
    {
      // Blocks the calling thread until the operation finishes. The request is sent, and if the
      // server answers OperationStarted, the method waits on the task's event and then reads the
      // final response. The finished event and EndTask always run in the finally block.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      message = this.DFGetHostOptions(host.Group.Network.AdministratorModel.ACCommunicator, host);
      // Computed outside the try so the finally block always has the id it needs for the finished
      // event and for EndTask.
      requestId = new RequestIdType(message.requests[0].id);

      try
      {
        // No callback or tag is given; completion is observed through GetEvent below instead.
        LongTaskManager.Instance.StartTask(requestId);
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFGetHostOptions, requestId);

        message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
        response = this.GetFirstResponse(message);

        if (response != null)
        {
          if (response.Error == ErrorCode.OperationStarted)
          {
            // WaitOne(-1) waits with no timeout. If the task's event is never signaled, this call
            // never returns.
            LongTaskManager.Instance.GetEvent(requestId).WaitOne(-1);
            response = LongTaskManager.Instance.GetResponse2(requestId);

            if (response != null)
            {
              if (response.Error == ErrorCode.NoError)
              {
                // The settings applied are the ones returned by the server in the final response.
                host.UpdateDFSettings(response.defragglerData.settings);
              }
              return response.Error;
            }
            else
            {
              return ErrorCode.InvalidResponse;
            }
          }
          else
          {
            // Any immediate code other than OperationStarted is returned as is. Even an immediate
            // NoError does not update the host settings, because settings are only read from the
            // final response.
            return response.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFGetHostOptions, requestId);
        LongTaskManager.Instance.EndTask(requestId);
      }
    }

    /// <summary>
    /// Saves the host settings.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="settings">Settings to save.</param>
    /// <param name="invalidSettings">Settings reported as invalid.</param>
    /// <returns>Error code.</returns>
    public ErrorCode SaveHostDFOptions(IDFHost host, DFSettings settings, ref DFSettings invalidSettings)
    {
      // Same blocking pattern as RefreshHostDFOptions. On success the host keeps the settings the
      // caller sent, not an echo from the server. invalidSettings is assigned only when the first
      // reply carries settings; otherwise the caller's value is left as it was.
      ProtoMessage message;
      ProtoResponseType response;
      ProtoResponseType finalResponse;
      // Set to NullValue so the finally block can compile and run even if something throws before
      // the real id is read.
      RequestIdType requestId = RequestIdType.NullValue;

      message = this.DFSetHostOptions(host.Group.Network.AdministratorModel.ACCommunicator, host, settings);

      try
      {
        // Read inside the try: if indexing requests fails, the finally block still fires the
        // finished event and calls EndTask with NullValue.
        requestId = new RequestIdType(message.requests[0].id);

        LongTaskManager.Instance.StartTask(requestId);
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFSetHostOptions, requestId);

        message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
        response = this.GetFirstResponse(message);

        if (response != null)
        {
          if (response.Error == ErrorCode.OperationStarted)
          {
            LongTaskManager.Instance.GetEvent(requestId).WaitOne(-1);
            // This is kept separate from response because the invalid-settings report comes from
            // the first reply, while success or failure comes from the final one.
            finalResponse = LongTaskManager.Instance.GetResponse2(requestId);

            if (finalResponse != null)
            {
              if (finalResponse.Error == ErrorCode.NoError)
              {
                // Applies the caller's settings object locally only after the final response
                // reports NoError.
                host.UpdateDFSettings(settings);
              }
              // The invalid-settings payload is taken from the immediate reply, not from
              // finalResponse. For example, an OperationStarted reply that lists two rejected
              // fields sets invalidSettings even if the final code is NoError.
              if (response.defragglerData != null && response.defragglerData.settings != null)
              {
                invalidSettings = new DFSettings(response.defragglerData.settings);
              }
              return finalResponse.Error;
            }
            else
            {
              return ErrorCode.InvalidResponse;
            }
          }
          else
          {
            // A reply rejected straight away may also list the offending settings, so they are
            // copied out before the code is returned.
            if (response.defragglerData != null && response.defragglerData.settings != null)
            {
              invalidSettings = new DFSettings(response.defragglerData.settings);
            }
            return response.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFSetHostOptions, requestId);
        LongTaskManager.Instance.EndTask(requestId);
      }
    }

    /// <summary>
    /// Refreshes the group settings.
    /// </summary>
    /// <param name="group">Group.</param>
    /// <returns>Error code.</returns>
    public ErrorCode RefreshGroupDFOptions(IDFGroup group)
    {
      // Synchronous, with no LongTaskManager task. DFGetGroupOptions sends the request itself, and
      // the reply's settings are applied to the group only on NoError.
      ProtoMessage message;
      ProtoResponseType response;

      try
      {
        (group as IGeneralGroup).FireOperationStartedEvent(RequestAction.DFGetGroupOptions);

        // The value is already the server's reply, because the builder invokes the request.
        message = this.DFGetGroupOptions(group.Network.AdministratorModel.ACCommunicator, group);
        response = this.GetFirstResponse(message);

        if (response != null)
        {
          if (response.Error == ErrorCode.NoError)
          {
            // The group's settings are replaced only when the server reports NoError; on any other
            // code the group is left unchanged.
            group.UpdateDFSettings(response.defragglerData.settings);
          }
          return response.Error;
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (group as IGeneralGroup).FireOperationFinishedEvent(RequestAction.DFGetGroupOptions);
      }
    }

    /// <summary>
    /// Saves the group settings.
    /// </summary>
    /// <param name="group">Group.</param>
    /// <param name="settings">Settings to save.</param>
    /// <param name="invalidSettings">Settings reported as invalid.</param>
    /// <returns>Error code.</returns>
    public ErrorCode SaveGroupDFOptions(IDFGroup group, DFSettings settings, ref DFSettings invalidSettings)
    {
      // Same flow as SaveHostDFOptions, but for a group. The started and finished events here are
      // fired without the request id, while the host and network versions pass it.
      ProtoMessage message;
      ProtoResponseType response;
      ProtoResponseType finalResponse;
      RequestIdType requestId = RequestIdType.NullValue;

      message = this.DFSetGroupOptions(group.Network.AdministratorModel.ACCommunicator, group, settings);

      try
      {
        // Read inside the try, for the same reason as in SaveHostDFOptions: the finally block can
        // then still run with NullValue if reading the id fails.
        requestId = new RequestIdType(message.requests[0].id);

        LongTaskManager.Instance.StartTask(requestId);
        (group as IGeneralGroup).FireOperationStartedEvent(RequestAction.DFSetGroupOptions);

        message = group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
        response = this.GetFirstResponse(message);

        if (response != null)
        {
          if (response.Error == ErrorCode.OperationStarted)
          {
            // Waits with no timeout for the task's event before reading the final response.
            LongTaskManager.Instance.GetEvent(requestId).WaitOne(-1);
            finalResponse = LongTaskManager.Instance.GetResponse2(requestId);

            if (finalResponse != null)
            {
              if (finalResponse.Error == ErrorCode.NoError)
              {
                // The group receives the settings object the caller supplied, once the final
                // response reports NoError.
                group.UpdateDFSettings(settings);
              }

              if (response.defragglerData != null && response.defragglerData.settings != null)
              {
                // Rejected fields come from the immediate reply, regardless of the final outcome.
                invalidSettings = new DFSettings(response.defragglerData.settings);
              }
              return finalResponse.Error;
            }
            else
            {
              return ErrorCode.InvalidResponse;
            }
          }
          else
          {
            if (response.defragglerData != null && response.defragglerData.settings != null)
            {
              invalidSettings = new DFSettings(response.defragglerData.settings);
            }

            return response.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (group as IGeneralGroup).FireOperationFinishedEvent(RequestAction.DFSetGroupOptions);
        LongTaskManager.Instance.EndTask(requestId);
      }
    }

    /// <summary>
    /// Refreshes the network settings.
    /// </summary>
    /// <param name="network">Network.</param>
    /// <returns>Error code.</returns>
    public ErrorCode RefreshNetworkDFOptions(IDFNetwork network)
    {
      // Synchronous. No group or host id is sent, because network options are read at the
      // administrator level. The network's settings are replaced only on NoError.
      ProtoMessage message;
      ProtoResponseType response;

      try
      {
        (network as IGeneralNetwork).FireOperationStartedEvent(RequestAction.DFGetNetworkOptions);

        // DFGetNetworkOptions sends the request and returns the reply.
        message = this.DFGetNetworkOptions(network.AdministratorModel.ACCommunicator);
        response = this.GetFirstResponse(message);

        if (response != null)
        {
          if (response.Error == ErrorCode.NoError)
          {
            // Only a NoError reply replaces the network's settings.
            network.UpdateDFSettings(response.defragglerData.settings);
          }

          return response.Error;
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (network as IGeneralNetwork).FireOperationFinishedEvent(RequestAction.DFGetNetworkOptions);
      }
    }

    /// <summary>
    /// Saves the network settings.
    /// </summary>
    /// <param name="network">Network.</param>
    /// <param name="settings">Settings to save.</param>
    /// <param name="invalidSettings">Settings reported as invalid.</param>
    /// <returns>Error code.</returns>
    public ErrorCode SaveNetworkDFOptions(IDFNetwork network, DFSettings settings, ref DFSettings invalidSettings)
    {
      // Same blocking save pattern as the host and group variants. The network is updated with the
      // caller's settings after a NoError final response, and invalidSettings is filled from the
      // immediate reply when that reply carries settings.
      ProtoMessage message;
      ProtoResponseType response;
      ProtoResponseType finalResponse;
      RequestIdType requestId = RequestIdType.NullValue;

      message = this.DFSetNetworkOptions(network.AdministratorModel.ACCommunicator, settings);

      try
      {
        // The id is read inside the try so the finally block's EndTask always receives a value.
        requestId = new RequestIdType(message.requests[0].id);

        LongTaskManager.Instance.StartTask(requestId);
        (network as IGeneralNetwork).FireOperationStartedEvent(RequestAction.DFSetNetworkOptions, requestId);

        message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
        response = this.GetFirstResponse(message);

        if (response != null)
        {
          if (response.Error == ErrorCode.OperationStarted)
          {
            // Blocks the caller until the task's event is signaled, with no timeout.
            LongTaskManager.Instance.GetEvent(requestId).WaitOne(-1);
            finalResponse = LongTaskManager.Instance.GetResponse2(requestId);

            if (finalResponse != null)
            {
              if (finalResponse.Error == ErrorCode.NoError)
              {
                // Updates the local network copy only after the final response reports NoError.
                network.UpdateDFSettings(settings);
              }
              if (response.defragglerData != null && response.defragglerData.settings != null)
              {
                // Reports rejected fields from the first reply even when the final code is
                // NoError.
                invalidSettings = new DFSettings(response.defragglerData.settings);
              }
              return finalResponse.Error;
            }
            else
            {
              return ErrorCode.InvalidResponse;
            }
          }
          else
          {
            if (response.defragglerData != null && response.defragglerData.settings != null)
            {
              invalidSettings = new DFSettings(response.defragglerData.settings);
            }
            // An immediate rejection returns its code, together with any invalid settings copied
            // out just above.
            return response.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (network as IGeneralNetwork).FireOperationFinishedEvent(RequestAction.DFSetNetworkOptions, requestId);
        LongTaskManager.Instance.EndTask(requestId);
      }
    }
    #endregion


    #region Drive file list
    /// <summary>
    /// Starts the file listing for a particular drive.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode StartGetDriveFileList(IDFHost host, IDFLogicalDrive drive, bool isSeparateAction)
    {
      // Sends on the calling thread and returns the immediate code. The file list itself is
      // applied later by EndGetDriveFileList. isSeparateAction controls whether the drive's
      // RetrievingFileList operation state is marked started here and finished there. Both ends
      // read the same flag, so they always pair up.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;


      // Registered first so that DFDefragFileListUpdate notifications for this request can be
      // delivered.
      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      message = this.DFGetHostDriveFileList(host.Group.Network.AdministratorModel.ACCommunicator, host, drive);
      requestId = new RequestIdType(message.requests[0].id);


      // The task has a completion delegate but no tag. Routing in acManager_NotificationReceive2
      // therefore depends on LongTaskManager's GetTag for a task started without one.
      LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType reqId)
      {
        this.EndGetDriveFileList(requestId, host, drive, isSeparateAction);
      });


      (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFGetHostDriveFileList, requestId, drive);
      // When the listing is part of another action, the drive's operation state is left to that
      // action.
      if (isSeparateAction) host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.RetrievingFileList);

      // A blocking send on the caller's thread. The reply replaces the built message.
      message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
      response = this.GetFirstResponse(message);

      if (response != null)
      {
        if (response.Error == ErrorCode.OperationStarted)
        {
          // OperationStarted leaves the task open for EndGetDriveFileList.
          return response.Error;          
        }
        else
        {
          // Any other immediate code closes the task, so EndGetDriveFileList's handling of the
          // result is not relied on here.
          LongTaskManager.Instance.EndTask(requestId);

          return response.Error;
        }
      }
      else
      {
        LongTaskManager.Instance.EndTask(requestId);
        return ErrorCode.InvalidResponse;
      }
    }

    /// <summary>
    /// Runs from the completion delegate. On NoError the results section of the response becomes
    /// the drive's file list. The finally block finishes the drive operation (only for a separate
    /// action), fires the finished event and ends the task.
    /// </summary>
    private ErrorCode EndGetDriveFileList(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive, bool isSeparateAction)
    {
      ProtoResponseType response;
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      try
      {
        response = LongTaskManager.Instance.GetResponse2(requestId);

        if (response != null)
        {
          if (response.Error == ErrorCode.NoError)
          {
            // The whole results object is passed along with the drive, so the host decides how to
            // store it.
            host.DFUpdateDriveFileList(drive, response.defragglerData.results);
          }

          errorCode = response.Error;

          return response.Error;
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        // errorCode still holds InvalidResponse if the response was missing or an exception was
        // thrown, so the drive is marked as finished with a failure.
        if (isSeparateAction) host.DFUpdateDriveOperationFinished(drive, DFDriveOperation.RetrievingFileList, errorCode);

        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFGetHostDriveFileList, requestId);
        LongTaskManager.Instance.EndTask(requestId);
      }
    }

    #endregion

    #region Drive map
    /// <summary>
    /// Starts the get drive map.
    /// </summary>
    /// <returns>The get drive map.</returns>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    public ErrorCode StartGetDriveMap(IDFHost host, IDFLogicalDrive drive, int blockCount)
    {
      // Asks for a drive map divided into blockCount blocks. The flow is the same as
      // StartGetDriveFileList: a synchronous send, with the map applied later by EndGetDriveMap.
      // No drive operation state is touched, and no duplicate-operation check is made.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      // blockCount goes into the request unchanged; no range check is made here.
      message = this.DFGetHostDriveMap(host.Group.Network.AdministratorModel.ACCommunicator, host, drive, blockCount);
      requestId = new RequestIdType(message.requests[0].id);

      // The completion delegate is registered before the send so a fast completion can still reach
      // EndGetDriveMap.
      LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType reqId)
      {
        this.EndGetDriveMap(requestId, host, drive);
      });

      (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFGetHostDriveMap, requestId, drive);

      message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
      response = this.GetFirstResponse(message);

      if (response != null)
      {
        // OperationStarted means the map arrives later through the completion delegate.
        if (response.Error == ErrorCode.OperationStarted)
        {
          return response.Error;
        }
        else
        {
          // Any immediate code other than OperationStarted ends the task and is returned.
          LongTaskManager.Instance.EndTask(requestId);

          return response.Error;
        }
      }
      else
      {
        LongTaskManager.Instance.EndTask(requestId);
        return ErrorCode.InvalidResponse;
      }
    }


    /// <summary>
    /// Applies only the first drive in the response's drives array, and only when the array is
    /// non-empty and the code is NoError. It has no errorCode variable because it reports nothing
    /// to the drive's operation state.
    /// </summary>
    private ErrorCode EndGetDriveMap(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoResponseType response;

      try
      {
        response = LongTaskManager.Instance.GetResponse2(requestId);

        if (response != null)
        {
          // The Length check stops an empty drives array from throwing on the index below. An
          // empty successful reply changes nothing.
          if (response.Error == ErrorCode.NoError && response.defragglerData.drives.Length > 0)
          {
            host.DFUpdateDriveMap(drive, response.defragglerData.drives[0]);
          }

          // The server's code is returned even if no map was applied.
          return response.Error;
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFGetHostDriveMap, requestId);
        // The task is ended in the finally block, so it is removed even if DFUpdateDriveMap
        // throws.
        LongTaskManager.Instance.EndTask(requestId);
      }
    }
    #endregion

    /// <summary>
    /// Starts a drive analysis.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode StartAnalysis(IDFHost host, IDFLogicalDrive drive)
    {
      // Refuses to start when any drive operation is running on the same host, not just on the
      // same drive. For example, a defrag running on one drive makes StartAnalysis on another
      // drive of that host return CrossOperationInProgress. Otherwise it registers the task with a
      // completion delegate and the host as tag, marks the drive, queues the send and returns
      // OperationStarted before the server answers.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      // Another analysis on this host returns OperationInProgress, which tells callers it is the
      // same kind of operation rather than a conflicting one.
      if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      // Subscribes before the send so that DFAnalysisProgress notifications find the handler
      // attached.
      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      message = this.DFAnalyzeHostDrive(host.Group.Network.AdministratorModel.ACCommunicator, host, drive);
      requestId = new RequestIdType(message.requests[0].id);

      // The host tag is what lets acManager_NotificationReceive2 pass progress on to
      // host.DFUpdateDrive. The delegate calls EndAnalysis when LongTaskManager completes the
      // request.
      LongTaskManager.Instance.StartTask(requestId,
        delegate(RequestIdType reqId)
          {
            this.EndAnalysis(reqId, host, drive);
          },
        host
      );

      (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFAnalyzeHostDrive, requestId, drive);
      // The drive is marked as under analysis before the send. EndAnalysis marks it finished with
      // the result code.
      host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.Analysis);

      /* Command, Communication Server > Thread for Long Task */
      poolManager.EnqueueTask(poolName, new PluginBackgroundTask(
        delegate
        {
          // Runs on a pool thread. The captured message local is overwritten with the reply.
          message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
          response = this.GetFirstResponse(message);

          if (response != null)
          {
            if (response.Error == ErrorCode.OperationStarted)
            {
              // The task stays registered; the outcome is handled by EndAnalysis once the
              // operation completes.
              return;
            }
            else
            {
              // An immediate non-started reply ends the task from the pool thread. The caller has
              // already been told OperationStarted.
              LongTaskManager.Instance.EndTask(requestId);
            }
          }
          else
          {
            LongTaskManager.Instance.EndTask(requestId);
          }
        }
      ));

      // This means only queued, not accepted by the server.
      return ErrorCode.OperationStarted;
    }

    /// <summary>
    /// Acts only while the host still lists this exact request id as a running analysis; otherwise
    /// it returns InvalidResponse and touches nothing. On NoError it asks the general plugin to
    /// force a host info refresh. The finally block marks the drive finished with the recorded
    /// code, fires the finished event and ends the task.
    /// </summary>
    private ErrorCode EndAnalysis(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoResponseType response;
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      // Matching the request id as well as the action keeps a late completion from a different
      // analysis from closing the one that is current.
      if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive, requestId))
      {
        try
        {
          response = LongTaskManager.Instance.GetResponse2(requestId);

          if (response != null)
          {
            if (response.Error == ErrorCode.NoError)
            {              
              // GetPlugin is used directly here, so a missing general plugin throws inside the
              // try, and the finally block then reports InvalidResponse.
              PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);
            }

            errorCode = response.Error;

            return response.Error;
          }
          else
          {
            return ErrorCode.InvalidResponse;
          }
        }
        finally
        {
          // If no response arrived or an exception was thrown, errorCode is still InvalidResponse,
          // so the drive shows a failed analysis.
          host.DFUpdateDriveOperationFinished(drive, DFDriveOperation.Analysis, errorCode);
          (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFAnalyzeHostDrive, requestId);
          LongTaskManager.Instance.EndTask(requestId);
        }
      }
      else
      {
        return ErrorCode.InvalidResponse;
      }
    }

    /// <summary>
    /// Starts a drive defragmentation.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode StartDefrag(IDFHost host, IDFLogicalDrive drive)
    {
      // Same flow as StartAnalysis, for a full drive defrag. A running full defrag on the host
      // gives OperationInProgress. A running analysis, file defrag, freespace defrag (either
      // variant) or quick defrag gives CrossOperationInProgress.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      if (ExistsHostOperation(host, RequestAction.DFDefragHostDrive))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive) 
        || ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      // Subscribing before the send lets DFDefragProgress notifications reach the host.
      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      message = this.DFDefragHostDrive(host.Group.Network.AdministratorModel.ACCommunicator, host, drive);
      requestId = new RequestIdType(message.requests[0].id);

      // The host tag routes progress, and the delegate hands completion to EndDefrag.
      LongTaskManager.Instance.StartTask(requestId,
        delegate(RequestIdType reqId)
        {
          this.EndDefrag(requestId, host, drive);
        },
        host
      );

      (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragHostDrive, requestId, drive);
      // Marks the drive as defragmenting until EndDefrag marks it finished.
      host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.Defrag);

      /* Command, Communication Server > Thread for Long Task */
      poolManager.EnqueueTask(poolName, new PluginBackgroundTask(
        delegate
        {
          // Pool-thread send; the captured message becomes the reply.
          message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
          response = this.GetFirstResponse(message);

          if (response != null)
          {
            if (response.Error == ErrorCode.OperationStarted)
            {
              // The task remains registered, and EndDefrag runs when the operation completes.
              return;
            }
            else
            {
              // A defrag rejected immediately has its task closed here.
              LongTaskManager.Instance.EndTask(requestId);
            }
          }
          else
          {
            LongTaskManager.Instance.EndTask(requestId);
          }
        }
      ));

      return ErrorCode.OperationStarted;
    }

    /// <summary>
    /// Checks the request id against the host's running defrags, then on NoError refreshes host
    /// info through the general plugin and starts a forced drive list refresh. The drive state, the
    /// finished event and EndTask run in the finally block whatever the response was.
    /// </summary>
    private ErrorCode EndDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoResponseType response;
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      // If the host no longer lists this request as a running defrag, the completion is ignored
      // and InvalidResponse is returned.
      if (ExistsHostOperation(host, RequestAction.DFDefragHostDrive, requestId))
      {
        try
        {
          response = LongTaskManager.Instance.GetResponse2(requestId);

          if (response != null)
          {
            if (response.Error == ErrorCode.NoError)
            {
              // Both refreshes start only after a successful defrag, so that updated fragmentation
              // figures are shown.
              PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);
              // StartForceRefreshDrives sends synchronously, so this waits for that server round
              // trip on whatever thread is running this completion.
              this.StartForceRefreshDrives(host);
            }

            errorCode = response.Error;

            return response.Error;
          }
          else
          {
            return ErrorCode.InvalidResponse;
          }
        }
        finally
        {
          // The drive is marked finished with the recorded code before the task is ended.
          host.DFUpdateDriveOperationFinished(drive, DFDriveOperation.Defrag, errorCode);
          (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFDefragHostDrive, requestId);
          LongTaskManager.Instance.EndTask(requestId);
        }
      }
      else
      {
        return ErrorCode.InvalidResponse;
      }
    }

    /// <summary>
    /// Starts a quick defragmentation of the drive.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode StartQuickDefrag(IDFHost host, IDFLogicalDrive drive)
    {
      // Same flow as StartDefrag, for a quick defrag. Another quick defrag on the host gives
      // OperationInProgress, and any of the other five drive actions gives
      // CrossOperationInProgress.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      if (ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      // Subscribes before the send so DFDefragProgress notifications for this request reach the
      // host.
      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      message = this.DFQuickDefragHostDrive(host.Group.Network.AdministratorModel.ACCommunicator, host, drive);
      requestId = new RequestIdType(message.requests[0].id);

      // Host tag for progress routing, and a delegate that hands completion to EndQuickDefrag.
      LongTaskManager.Instance.StartTask(requestId,
        delegate(RequestIdType reqId)
        {
          this.EndQuickDefrag(requestId, host, drive);
        },
        host
      );

      (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFQuickDefragHostDrive, requestId, drive);
      // The drive stays in the QuickDefrag state until EndQuickDefrag clears it.
      host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.QuickDefrag);

      /* Command, Communication Server > Thread for Long Task */
      poolManager.EnqueueTask(poolName, new PluginBackgroundTask(
        delegate
        {
          // Runs on a pool thread; message is replaced by the reply.
          message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
          response = this.GetFirstResponse(message);

          if (response != null)
          {
            if (response.Error == ErrorCode.OperationStarted)
            {
              // A started quick defrag keeps its task open.
              return;
            }
            else
            {
              // An immediate rejection closes the task.
              LongTaskManager.Instance.EndTask(requestId);
            }
          }
          else
          {
            LongTaskManager.Instance.EndTask(requestId);
          }
        }
      ));

      return ErrorCode.OperationStarted;
    }

    /// <summary>
    /// Ignores completions whose request id is not a running quick defrag on the host. On NoError
    /// it refreshes host info and the drive list. The finally block always marks the drive
    /// finished, fires the finished event and ends the task.
    /// </summary>
    private ErrorCode EndQuickDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoResponseType response;
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      if (ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive, requestId))
      {
        try
        {
          response = LongTaskManager.Instance.GetResponse2(requestId);

          if (response != null)
          {
            if (response.Error == ErrorCode.NoError)
            {
              // The general plugin's info refresh and the forced drive refresh run only after a
              // NoError result.
              PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);
              this.StartForceRefreshDrives(host);
            }

            errorCode = response.Error;

            return response.Error;
          }
          else
          {
            return ErrorCode.InvalidResponse;
          }
        }
        finally
        {
          // errorCode is still InvalidResponse if the response was missing, so the drive shows a
          // failed quick defrag.
          host.DFUpdateDriveOperationFinished(drive, DFDriveOperation.QuickDefrag, errorCode);
          (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFQuickDefragHostDrive, requestId);
          LongTaskManager.Instance.EndTask(requestId);
        }
      }
      else
      {
        return ErrorCode.InvalidResponse;
      }
    }

    /// <summary>
    /// Starts a drive freespace defragmentation, it can allow fragmentation if it is necessary.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <param name="allowFragmentation">Allow fragmentation?.</param>
    /// <returns>Error code.</returns>
    public ErrorCode StartFreespaceDefrag(IDFHost host, IDFLogicalDrive drive, bool allowFragmentation)
    {
      // Starts a freespace defrag. allowFragmentation picks between two request actions that share
      // one drive state, FreespaceDefrag. Both actions count as the same operation: if a plain
      // freespace defrag is running, a request with allowFragmentation true returns
      // OperationInProgress, not CrossOperationInProgress. The rest of the flow matches
      // StartDefrag.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      if (ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace) 
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      // Both branches below assign message, so the null is always replaced before the id is read.
      message = null;
      if (allowFragmentation)
      {
        message = this.DFDefragHostDriveFreespaceAllowFragmentation(host.Group.Network.AdministratorModel.ACCommunicator, host, drive);
      }
      else
      {
        message = this.DFDefragHostDriveFreespace(host.Group.Network.AdministratorModel.ACCommunicator, host, drive);
      }

      // Whichever builder ran, the message has one request whose id keys the task.
      requestId = new RequestIdType(message.requests[0].id);

      // The completion delegate captures allowFragmentation so that EndFreespaceDefrag fires the
      // finished event with the same action that was started.
      LongTaskManager.Instance.StartTask(requestId,
        delegate(RequestIdType reqId)
        {
          this.EndFreespaceDefrag(requestId, host, drive, allowFragmentation);
        },
        host
      );

      // The branches differ only in the action of the started event. The drive state is
      // FreespaceDefrag in both.
      if (allowFragmentation)
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragHostDriveFreespaceAllowFragmentation, requestId, drive);
        host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.FreespaceDefrag);
      }
      else
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragHostDriveFreespace, requestId, drive);
        host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.FreespaceDefrag);
      }

      /* Command, Communication Server > Thread for Long Task */
      poolManager.EnqueueTask(poolName, new PluginBackgroundTask(
        delegate
        {
          // Pool-thread send; message becomes the reply.
          message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
          response = this.GetFirstResponse(message);

          if (response != null)
          {
            if (response.Error == ErrorCode.OperationStarted)
            {
              // The task remains registered until EndFreespaceDefrag runs.
              return;
            }
            else
            {
              // An immediate rejection ends the task.
              LongTaskManager.Instance.EndTask(requestId);
            }
          }
          else
          {
            LongTaskManager.Instance.EndTask(requestId);
          }
        }
      ));

      return ErrorCode.OperationStarted;
    }

    /// <summary>
    /// Accepts a completion for either freespace action with this request id, so it works whichever
    /// variant was started. On NoError it refreshes host info and drives. The finally block picks
    /// the finished-event action from allowFragmentation, then ends the task.
    /// </summary>
    private ErrorCode EndFreespaceDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive, bool allowFragmentation)
    {
      ProtoResponseType response;
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      // Either freespace action matching this request id lets the completion through. Any other id
      // is ignored.
      if (ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace, requestId) 
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation, requestId))
      {
        try
        {
          response = LongTaskManager.Instance.GetResponse2(requestId);

          if (response != null)
          {
            if (response.Error == ErrorCode.NoError)
            {
              PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);
              // The forced drive refresh is a synchronous send, made from within this completion.
              this.StartForceRefreshDrives(host);
            }

            errorCode = response.Error;

            return response.Error;
          }
          else
          {
            return ErrorCode.InvalidResponse;
          }
        }
        finally
        {
          // allowFragmentation comes from the captured starter argument. The finished action
          // therefore matches the started action, while the drive state is FreespaceDefrag either
          // way.
          if (allowFragmentation)
          {
            host.DFUpdateDriveOperationFinished(drive, DFDriveOperation.FreespaceDefrag, errorCode);
            (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFDefragHostDriveFreespaceAllowFragmentation, requestId);
          }
          else
          {
            host.DFUpdateDriveOperationFinished(drive, DFDriveOperation.FreespaceDefrag, errorCode);
            (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFDefragHostDriveFreespace, requestId);
          }

          // The task is ended last, after the drive state and the event have been updated.
          LongTaskManager.Instance.EndTask(requestId);
        }
      }
      else
      {
        return ErrorCode.InvalidResponse;
      }
    }

    /// <summary>
    /// Starts a drive defragmentation of files only on the list.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <param name="files">Files.</param>
    /// <returns>Error code.</returns>
    public ErrorCode StartDefragFiles(IDFHost host, IDFLogicalDrive drive, List<string> files)
    {
      // Defragments only the listed files on a drive. The conflict checks, task registration,
      // queued send and OperationStarted return follow StartDefrag, with DFDefragFileListFiles as
      // the action and DefragFiles as the drive state.
      ProtoMessage message;
      ProtoResponseType response;
      RequestIdType requestId;

      if (ExistsHostOperation(host, RequestAction.DFDefragFileListFiles))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      // Subscribes before the send, the same as the other drive operations, so progress for this
      // request can be delivered.
      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      // Each entry of files becomes one file id in the request, in order. A null list throws
      // ArgumentNullException inside the builder.
      message = this.DFDefragHostDriveFiles(host.Group.Network.AdministratorModel.ACCommunicator, host, drive, files);
      requestId = new RequestIdType(message.requests[0].id);

      // The host tag routes progress, and the delegate hands completion to EndDefragFiles.
      LongTaskManager.Instance.StartTask(requestId, 
        delegate(RequestIdType reqId)
        {
          this.EndDefragFiles(requestId, host, drive);
        }, 
        host
      );

      (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragFileListFiles, requestId, drive);
      // The drive shows DefragFiles until EndDefragFiles marks it finished.
      host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.DefragFiles);

      /* Command, Communication Server > Thread for Long Task */
      poolManager.EnqueueTask(poolName, new PluginBackgroundTask(
        delegate
        {
          // Pool-thread send; message is replaced by the reply.
          message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
          response = this.GetFirstResponse(message);

          if (response != null)
          {
            if (response.Error == ErrorCode.OperationStarted)
            {
              // Started on the server, so the task stays open.
              return;
            }
            else
            {
              // Rejected immediately, so the task is closed here.
              LongTaskManager.Instance.EndTask(requestId);
            }
          }
          else
          {
            LongTaskManager.Instance.EndTask(requestId);
          }
        }
      ));

      return ErrorCode.OperationStarted;
    }

    /// <summary>
    /// Ignores completions whose request id is not a running file-list defrag on the host. On
    /// NoError it triggers the host info and drive refreshes. The finally block always finishes the
    /// drive state, fires the event and ends the task.
    /// </summary>
    private ErrorCode EndDefragFiles(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoResponseType response;
      ErrorCode errorCode = ErrorCode.InvalidResponse;

      if (ExistsHostOperation(host, RequestAction.DFDefragFileListFiles, requestId))
      {
        try
        {
          response = LongTaskManager.Instance.GetResponse2(requestId);

          if (response != null)
          {
            if (response.Error == ErrorCode.NoError)
            {
              // These refreshes run only after a NoError result, the same as for the full defrag.
              PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);
              this.StartForceRefreshDrives(host);
            }

            errorCode = response.Error;

            return response.Error;
          }
          else
          {
            return ErrorCode.InvalidResponse;
          }
        }
        finally
        {
          // InvalidResponse remains the recorded code if no response came back.
          host.DFUpdateDriveOperationFinished(drive, DFDriveOperation.DefragFiles, errorCode);
          (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.DFDefragFileListFiles, requestId);
          LongTaskManager.Instance.EndTask(requestId);
        }
      }
      else
      {
        return ErrorCode.InvalidResponse;
      }
    }

    /// <summary>
    /// Gets the drive running operations.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Request id of the running operation, or the null value.</returns>
    public RequestIdType GetDriveOperation(IDFHost host, IDFLogicalDrive drive)
    {
      // Scans these seven actions in the order listed and returns the request id of the first
      // running operation whose stored value equals the given drive. If several operations share
      // the drive, the one whose action comes earliest in this list wins. If none matches, it
      // returns RequestIdType.NullValue. DFCheckHostDrive is scanned here even though no start
      // guard in this class checks it.
      foreach (RequestAction action in new RequestAction[] { RequestAction.DFAnalyzeHostDrive,
        RequestAction.DFCheckHostDrive,
        RequestAction.DFDefragHostDrive, 
        RequestAction.DFDefragHostDriveFreespace, 
        RequestAction.DFDefragHostDriveFreespaceAllowFragmentation,
        RequestAction.DFQuickDefragHostDrive, 
        RequestAction.DFDefragFileListFiles })
      {
        // GetRunningOperations gives request id and value pairs for one action; the value is
        // compared against the drive below.
        foreach (KeyValuePair<RequestIdType, object> kvp in host.GetRunningOperations(action))
        {
          // Values that are not IDFLogicalDrive are skipped. Equality is the drive's own Equals.
          if (kvp.Value is IDFLogicalDrive && (kvp.Value as IDFLogicalDrive).Equals(drive))
          {
            return kvp.Key;
          }
        }
      }

      // NullValue is the "no operation" answer, the same value the host-level paths use when no id
      // exists.
      return RequestIdType.NullValue;
    }


    /// <summary>
    /// Connect to an already running operation for monitoring host state.
    /// </summary>
    /// <param name="requestId">Request ID.</param>
    /// <param name="network">Network.</param>
    /// <returns>Error code.</returns>
    public ErrorCode ConnectToStartHostStateMonitor(RequestIdType requestId, IDFNetwork network)
    {
      // Attaches to a host state monitor the server is already running, using its existing request
      // id, instead of starting a new one. A null network throws ArgumentNullException. On NoError
      // the task is registered with the network as tag, so DFHostStateChanged notifications flow
      // again. The BeginNotifyingMe started and finished events wrap only the connect round trip.
      ProtoMessage response;
      ProtoResponseType responseType;

      if (network == null)
      {
        throw new ArgumentNullException();
      }

      // If a monitor is already tracked locally, it returns without sending anything.
      if (ExistsNetworkOperation(network, RequestAction.DFStartHostStateMonitor))
      {
        return ErrorCode.OperationInProgress;
      }

      // The handler must be attached before the connect request, so notifications that follow the
      // handshake are not lost.
      RegisterToNotificationsIfNecessary(network.AdministratorModel);


      try
      {
        (network as IGeneralNetwork).FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

        // Sends synchronously and returns the reply, because ConnectToOperation invokes the
        // request itself.
        response = this.ConnectToOperation(network.AdministratorModel.ACCommunicator, requestId);
        responseType = this.GetFirstResponse(response);

        if (responseType != null)
        {
          if (responseType.Error == ErrorCode.NoError)
          {
            // Unlike StartHostStateMonitor, the task is registered only after the server confirms,
            // and it is registered under the server's existing id.
            LongTaskManager.Instance.StartTask(requestId, network);
            (network as IGeneralNetwork).FireOperationStartedEvent(RequestAction.DFStartHostStateMonitor, requestId);

            return responseType.Error;
          }
          else
          {
            // A failed connect registers nothing locally.
            return responseType.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (network as IGeneralNetwork).FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
      }
    }

    /// <summary>
    /// Connect to an already running drive analysis on a host.
    /// </summary>
    /// <param name="requestId">Request id.</param>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode ConnectToAnalysis(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      // Attaches to an analysis already running on the server under requestId. The local conflict
      // checks are the same as StartAnalysis. On NoError it registers the task with EndAnalysis as
      // completion and the host as tag, then marks the drive. Null host or drive throws
      // ArgumentNullException.
      ProtoMessage response;
      ProtoResponseType responseType;

      if (host == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      // The same per-host checks as StartAnalysis, so a connect is refused while any drive
      // operation is tracked on the host.
      if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      try
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

        // A synchronous connect on the caller's thread; the reply is the only thing read.
        response = this.ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
        responseType = this.GetFirstResponse(response);

        if (responseType != null)
        {
          if (responseType.Error == ErrorCode.NoError)
          {
            // Uses the StartTask overload that takes a boolean; true is passed here and in the
            // other ConnectTo methods, but not in the Start methods.
            LongTaskManager.Instance.StartTask(requestId, 
              delegate(RequestIdType reqId)
              {
                this.EndAnalysis(reqId, host, drive);
              },
              true, 
              host
            );
            (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFAnalyzeHostDrive, requestId, drive);
            // The drive is marked only after a successful connect, so a refused connect leaves the
            // drive state unchanged.
            host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.Analysis);

            return responseType.Error;
          }
          else
          {
            return responseType.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
      }
    }

    /// <summary>
    /// Connect to an already running drive defrag on a host.
    /// </summary>
    /// <param name="requestId">Request id.</param>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode ConnectToDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      // Attaches to a full defrag already running under requestId. The same conflict checks as
      // StartDefrag are applied first. On NoError the task gets EndDefrag as completion and the
      // host as tag, and the drive is marked as defragmenting.
      ProtoMessage response;
      ProtoResponseType responseType;


      if (host == null || drive == null)
      {
        throw new ArgumentNullException();
      }


      // A full defrag already tracked on the host returns OperationInProgress, and the other five
      // drive actions return CrossOperationInProgress.
      if (ExistsHostOperation(host, RequestAction.DFDefragHostDrive))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }


      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      try
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.BeginNotifyingMe);
        // The reply decides whether anything is registered locally.
        response = this.ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
        responseType = this.GetFirstResponse(response);

        if (responseType != null)
        {
          if (responseType.Error == ErrorCode.NoError)
          {
            // Registered under the server's existing id, so EndDefrag's id check matches this
            // entry when the operation completes.
            LongTaskManager.Instance.StartTask(requestId,
              delegate(RequestIdType reqId)
              {
                this.EndDefrag(requestId, host, drive);
              },
              true, 
              host
            );
            (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragHostDrive, requestId, drive);
            // The drive state is set only once the connect has succeeded.
            host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.Defrag);

            return responseType.Error;
          }
          else
          {
            return responseType.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
      }
    }

    /// <summary>
    /// Connect to an already running drive quick defragmentation on a host.
    /// </summary>
    /// <param name="requestId">Request id.</param>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode ConnectToQuickDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      // Attaches to a quick defrag already running under requestId, with the same conflict rules
      // as StartQuickDefrag. A successful connect registers EndQuickDefrag as completion and marks
      // the drive QuickDefrag.
      ProtoMessage response;
      ProtoResponseType responseType;

      if (host == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      // A tracked quick defrag returns OperationInProgress; any other tracked drive action returns
      // CrossOperationInProgress.
      if (ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      try
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

        // The connect is sent synchronously, and only the first response is examined.
        response = this.ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
        responseType = this.GetFirstResponse(response);

        if (responseType != null)
        {
          if (responseType.Error == ErrorCode.NoError)
          {
            // The task is registered under the existing server id, so EndQuickDefrag's check later
            // finds this operation.
            LongTaskManager.Instance.StartTask(requestId, 
              delegate(RequestIdType reqId)
              {
                this.EndQuickDefrag(requestId, host, drive);
              },
              true, 
              host
            );
            (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFQuickDefragHostDrive, requestId, drive);
            // The drive is marked only after the server confirms the connect.
            host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.QuickDefrag);

            return responseType.Error;
          }
          else
          {
            return responseType.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
      }
    }

    /// <summary>
    /// Connect to an already running drive freespace defragmentation.
    /// </summary>
    /// <param name="requestId">Request id.</param>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <param name="allowFragmentation">Allow fragmentation?.</param>
    /// <returns>Error code.</returns>
    public ErrorCode ConnectToFreespaceDefrag(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive, bool allowFragmentation)
    {
      // Attaches to a running freespace defrag. allowFragmentation must match the variant actually
      // running, because it decides which started event is fired now and which finished event
      // EndFreespaceDefrag fires later. Either freespace variant already tracked returns
      // OperationInProgress.
      ProtoMessage response;
      ProtoResponseType responseType;

      if (host == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      // Both freespace variants are checked together, the same as in StartFreespaceDefrag.
      if (ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace) 
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragFileListFiles)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      try
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

        // A synchronous connect on the caller's thread.
        response = this.ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
        responseType = this.GetFirstResponse(response);

        if (responseType != null)
        {
          if (responseType.Error == ErrorCode.NoError)
          {
            // The captured allowFragmentation travels to EndFreespaceDefrag so the finished event
            // matches the started one.
            LongTaskManager.Instance.StartTask(requestId,
              delegate(RequestIdType reqId)
              {
                this.EndFreespaceDefrag(requestId, host, drive, allowFragmentation);
              },
              true, 
              host
            );

            // Only the event's action differs between the branches; the drive state is
            // FreespaceDefrag in both.
            if (allowFragmentation)
            {
              (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragHostDriveFreespaceAllowFragmentation, requestId, drive);
              host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.FreespaceDefrag);
            }
            else
            {
              (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragHostDriveFreespace, requestId, drive);
              host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.FreespaceDefrag);
            }

            return responseType.Error;
          }
          else
          {
            return responseType.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
      }
    }

    /// <summary>
    /// Connect to an already running defrag files defragmentation.
    /// </summary>
    /// <param name="requestId">Request id.</param>
    /// <param name="host">Host.</param>
    /// <param name="drive">Drive.</param>
    /// <returns>Error code.</returns>
    public ErrorCode ConnectToDefragFiles(RequestIdType requestId, IDFHost host, IDFLogicalDrive drive)
    {
      // Attaches to a running file-list defrag under requestId, with the same conflict rules as
      // StartDefragFiles. A successful connect registers EndDefragFiles as completion and marks
      // the drive DefragFiles.
      ProtoMessage response;
      ProtoResponseType responseType;

      if (host == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      // A tracked file-list defrag returns OperationInProgress, and the other five drive actions
      // return CrossOperationInProgress.
      if (ExistsHostOperation(host, RequestAction.DFDefragFileListFiles))
      {
        return ErrorCode.OperationInProgress;
      }
      else if (ExistsHostOperation(host, RequestAction.DFAnalyzeHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDrive)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespace)
        || ExistsHostOperation(host, RequestAction.DFDefragHostDriveFreespaceAllowFragmentation)
        || ExistsHostOperation(host, RequestAction.DFQuickDefragHostDrive))
      {
        return ErrorCode.CrossOperationInProgress;
      }

      RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

      try
      {
        (host as IGeneralHost).FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

        // Synchronous connect; the reply alone decides whether the operation is tracked.
        response = this.ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
        responseType = this.GetFirstResponse(response);

        if (responseType != null)
        {
          if (responseType.Error == ErrorCode.NoError)
          {
            // Registered under the server's id so EndDefragFiles can match it on completion.
            LongTaskManager.Instance.StartTask(requestId, 
              delegate(RequestIdType reqId)
              {
                this.EndDefragFiles(requestId, host, drive);
              },
              true, 
              host
            );
            (host as IGeneralHost).FireOperationStartedEvent(RequestAction.DFDefragFileListFiles, requestId, drive);
            // The drive is marked only after a successful connect.
            host.DFUpdateDriveOperationStarted(drive, DFDriveOperation.DefragFiles);

            return responseType.Error;
          }
          else
          {
            return responseType.Error;
          }
        }
        else
        {
          return ErrorCode.InvalidResponse;
        }
      }
      finally
      {
        (host as IGeneralHost).FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
      }
    }
    #endregion


    #region Private methods

    #region Message construction methods

    /// <summary>
    /// Construct a message for starting host state monitoring.
    /// </summary>
    /// <returns>Message starting host state monitoring</returns>
    private ProtoMessage StartHostStateMonitor(ACManager acCommunicator)
    {
      // Builds the request only, with no host or drive payload. The public StartHostStateMonitor
      // sends it from the pool.
      ProtoMessage request;

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFStartHostStateMonitor);

      return request;
    }


    /// <summary>
    /// Construct a message for getting the drive list on the host.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFGetHostDriveList(ACManager acCommunicator, IDFHost host)
    {
      // Unlike most builders in this region, this one also sends the request and returns the
      // reply. RefreshDrives relies on that and must not send the result again. A null host or
      // host settings throws before anything is sent.
      ProtoMessage request;

      if (host == null || host.Settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFGetHostDriveList);
      // The host is identified to the server only by the guid from its settings.
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

      return acCommunicator.InvokeRequest2(request);
    }

    /// <summary>
    /// The build-only counterpart of DFGetHostDriveList. StartForceRefreshDrives registers the task
    /// before sending this message itself.
    /// </summary>
    private ProtoMessage PrepDFForceGetHostDriveList(ACManager acCommunicator, IDFHost host)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFForceGetHostDriveList);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

      return request;
    }

    /// <summary>
    /// Builds a drive map request for one drive with the requested block count. blockCountSpecified
    /// is set together with blockCount so that the count is marked as present in the request. Null
    /// host, host settings or drive throws ArgumentNullException.
    /// </summary>
    private ProtoMessage DFGetHostDriveMap(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive, int blockCount)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFGetHostDriveMap);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType();
      // There is always exactly one drive entry; EndGetDriveMap likewise reads only the first
      // drive of the reply.
      request.requests[0].defragglerData.drives = new ProtoDFDriveType[1];
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType();
      request.requests[0].defragglerData.drives[0].guid = drive.Guid;
      request.requests[0].defragglerData.drives[0].driveMap = new ProtoDFDriveMapType();
      request.requests[0].defragglerData.drives[0].driveMap.blockCount = blockCount;
      request.requests[0].defragglerData.drives[0].driveMap.blockCountSpecified = true;

      return request;
    }

    #region Settings methods

    #region Host methods

    /// <summary>
    /// Construct a message for getting the host options.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFGetHostOptions(ACManager acCommunicator, IDFHost host)
    {
      // Build only, because RefreshHostDFOptions registers the task before it sends.
      ProtoMessage request;

      if (host == null || host.Settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFGetHostOptions);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

      return request;
    }

    /// <summary>
    /// Construct a message for setting the host options.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFSetHostOptions(ACManager acCommunicator, IDFHost host, DFSettings settings)
    {
      // Build only. The caller's settings are wrapped into the protocol settings type, and a null
      // settings object throws before any message is created.
      ProtoMessage request;

      if (host == null || host.Settings == null || settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFSetHostOptions);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType() { settings = new ProtoDFSettingsType(settings) };

      return request;
    }
    #endregion Host methods

    #region Group methods

    /// <summary>
    /// Construct a message for getting the group options.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFGetGroupOptions(ACManager acCommunicator, IDFGroup group)
    {
      // This one sends the request and returns the reply, which is why RefreshGroupDFOptions does
      // not call InvokeRequest2 again.
      ProtoMessage request;

      if (group == null || group.Settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFGetGroupOptions);
      request.requests[0].groupSettings = new ProtoGroupSettingsType() { guid = group.Settings.Guid };

      return acCommunicator.InvokeRequest2(request);
    }

    /// <summary>
    /// Construct a message for setting the group options.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFSetGroupOptions(ACManager acCommunicator, IDFGroup group, DFSettings settings)
    {
      // Build only, because SaveGroupDFOptions registers a task and sends it itself. The group is
      // identified by its settings guid.
      ProtoMessage request;

      if (group == null || group.Settings == null || settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFSetGroupOptions);
      request.requests[0].groupSettings = new ProtoGroupSettingsType() { guid = group.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType() { settings = new ProtoDFSettingsType(settings) };

      return request;
    }
    #endregion Group methods

    #region Network methods

    /// <summary>
    /// Construct a message for getting the network options.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFGetNetworkOptions(ACManager acCommunicator)
    {
      // Sends and returns the reply. No host or group id is attached, because the request applies
      // to the whole network.
      ProtoMessage request;

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFGetNetworkOptions);

      return acCommunicator.InvokeRequest2(request);
    }

    /// <summary>
    /// Construct a message for setting the network options.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFSetNetworkOptions(ACManager acCommunicator, DFSettings settings)
    {
      // Build only. Null settings throws ArgumentNullException before a message is created.
      ProtoMessage request;

      if (settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFSetNetworkOptions);
      request.requests[0].defragglerData = new ProtoDFDataType() { settings = new ProtoDFSettingsType(settings) };

      return request;
    }
    #endregion Network methods
    #endregion Settings methods

    #region Host priority methods
    /// <summary>
    /// Reads the process priority of the host into its settings.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <returns>Error code.</returns>
    public ErrorCode GetHostDFPriority(IDFHost host)
    {
      // Synchronous read of the host's process priority. If the host already has settings with
      // application options, only ProcessPriority is overwritten, so the other local options stay
      // unchanged. Otherwise the whole received settings object is applied through
      // UpdateDFSettings. Nothing is updated unless the code is NoError and settings are present.
      ProtoResponseType response = this.GetFirstResponse(this.DFGetHostProcessPriority(host.Group.Network.AdministratorModel.ACCommunicator, host));

      if (response == null)
      {
        return ErrorCode.InvalidResponse;
      }

      if (response.Error == ErrorCode.NoError && response.defragglerData != null && response.defragglerData.settings != null)
      {
        DFSettings received = new DFSettings(response.defragglerData.settings);
        // For example, if the host has no DFSettings yet, the received object, with its priority
        // and whatever else it holds, becomes the host's settings.
        if (host.DFSettings != null && host.DFSettings.ApplicationOptions != null && received.ApplicationOptions != null)
        {
          host.DFSettings.ApplicationOptions.ProcessPriority = received.ApplicationOptions.ProcessPriority;
        }
        else
        {
          host.UpdateDFSettings(received);
        }
      }
      return response.Error;
    }

    /// <summary>
    /// Sends the process priority held in the host's settings.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <returns>Error code.</returns>
    public ErrorCode SetHostDFPriority(IDFHost host)
    {
      // Sends the priority already stored in host.DFSettings. A host whose DFSettings or
      // ApplicationOptions is null makes the builder throw ArgumentNullException before anything
      // is sent.
      ProtoResponseType response = this.GetFirstResponse(this.DFSetHostProcessPriority(host.Group.Network.AdministratorModel.ACCommunicator, host, host.DFSettings));

      // A missing reply maps to InvalidResponse; otherwise the server's code is returned
      // unchanged.
      return response == null ? ErrorCode.InvalidResponse : response.Error;
    }

    /// <summary>
    /// Gets the process priority of the host.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <returns>Response message.</returns>
    private ProtoMessage DFGetHostProcessPriority(ACManager acCommunicator, IDFHost host)
    {
      // Sends and returns the reply, carrying only the host guid.
      ProtoMessage request;

      if (host == null || host.Settings == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFGetHostProcessPriority);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

      return acCommunicator.InvokeRequest2(request);
    }

    /// <summary>
    /// Sets the process priority of the host.
    /// </summary>
    /// <param name="host">Host.</param>
    /// <param name="settings">Settings holding the priority.</param>
    /// <returns>Response message.</returns>
    private ProtoMessage DFSetHostProcessPriority(ACManager acCommunicator, IDFHost host, DFSettings settings)
    {
      // Sends only the ProcessPriority value, wrapped in the protocol settings type, not the full
      // settings.
      ProtoMessage request;

      if (host == null || host.Settings == null || settings == null || settings.ApplicationOptions == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFSetHostProcessPriority);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType() { settings = new ProtoDFSettingsType(settings.ApplicationOptions.ProcessPriority) };

      return acCommunicator.InvokeRequest2(request);
    }
    #endregion Host priority methods

    #region Drive analysis methods

    /// <summary>
    /// Builds a single-drive analysis request identified by host guid and drive guid. StartAnalysis
    /// sends it later on the pool.
    /// </summary>
    private ProtoMessage DFAnalyzeHostDrive(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFAnalyzeHostDrive);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType(){ guid = drive.Guid };

      return request;
    }
    #endregion Drive analysis methods

    #region Defrag full drive
    /// <summary>
    /// Builds a full defrag request for one drive; the same shape as the analysis request with a
    /// different action.
    /// </summary>
    private ProtoMessage DFDefragHostDrive(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFDefragHostDrive);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType(){ guid = drive.Guid };

      return request;
    }
    #endregion Defrag full drive

    #region Defrag specific drive files only
    /// <summary>
    /// Turns each string in files into one result file entry with that string as its id, in the
    /// same order. An empty list produces a zero-length fileList.
    /// </summary>
    private ProtoMessage DFDefragHostDriveFiles(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive, List<string> files)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null || files == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFDefragFileListFiles);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType(){ guid = drive.Guid };
      request.requests[0].defragglerData.results = new ProtoDFDataTypeResults();
      request.requests[0].defragglerData.results.fileList = new ProtoDFDataTypeResultsFile[files.Count];

      for (int i = 0; i < files.Count; i++)
      {
        request.requests[0].defragglerData.results.fileList[i] = new ProtoDFDataTypeResultsFile() { id = files[i] };
      }

      return request;
    }
    #endregion Defrag specific drive files only

    #region Quick defrag
    /// <summary>
    /// Builds a quick defrag request for one drive, identified by host and drive guid.
    /// </summary>
    private ProtoMessage DFQuickDefragHostDrive(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFQuickDefragHostDrive);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType(){ guid = drive.Guid }; 

      return request;
    }
    #endregion Quick defrag

    #region Defrag freespace
    /// <summary>
    /// Builds the plain freespace defrag request for one drive.
    /// </summary>
    private ProtoMessage DFDefragHostDriveFreespace(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFDefragHostDriveFreespace);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType(){ guid = drive.Guid }; 

      return request;
    }

    /// <summary>
    /// Construct a message for defragmenting the freespace of a host drive with allowed fragmentation.
    /// </summary>
    /// <returns>A message.</returns>
    private ProtoMessage DFDefragHostDriveFreespaceAllowFragmentation(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive)
    {
      // Identical in shape to DFDefragHostDriveFreespace; only the action differs, and that action
      // determines which variant the server runs.
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFDefragHostDriveFreespaceAllowFragmentation);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType(){ guid = drive.Guid };

      return request;
    }
    #endregion Defrag freespace

    #region Drives
    /// <summary>
    /// Builds a check request for one drive, with the same host and drive identifiers as the other
    /// drive builders.
    /// </summary>
    private ProtoMessage DFCheckHostDrive(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoMessage request;

      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFCheckHostDrive);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType(){ guid = drive.Guid };

      return request;
    }

    /// <summary>
    /// Build only. StartGetDriveFileList registers the task and its completion delegate before
    /// sending this message.
    /// </summary>
    private ProtoMessage DFGetHostDriveFileList(ACManager acCommunicator, IDFHost host, IDFLogicalDrive drive)
    {
      ProtoMessage request;
      if (host == null || host.Settings == null || drive == null)
      {
        throw new ArgumentNullException();
      }

      request = acCommunicator.CreateRequestMessage2(RequestAction.DFGetHostDriveFileList);
      request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
      request.requests[0].defragglerData = new ProtoDFDataType(){ drives = new ProtoDFDriveType[1] };
      request.requests[0].defragglerData.drives[0] = new ProtoDFDriveType() { guid = drive.Guid };

      return request;
    }
    #endregion Drives

    #region Connect methods
    /// <summary>
    /// Construct a message for connecting to an operation response.
    /// </summary>
    /// <param name="requestId">Request id for connecting to.</param>
    /// <returns>Message to.</returns>
    private ProtoMessage ConnectToOperation(ACManager acCommunicator, RequestIdType requestId)
    {
      // Sends a BeginNotifyingMe request naming one existing operation by the Value of requestId,
      // and returns the reply. Every ConnectTo method uses it and judges success by the first
      // response's error code.
      ProtoMessage message;
      ProtoOperationInfoType[] operationsInfo;
      ProtoOperationInfoType operationInfo;

      message = acCommunicator.CreateRequestMessage2(RequestAction.BeginNotifyingMe);

      operationInfo = new ProtoOperationInfoType() { requestId = requestId.Value };

      operationsInfo = new ProtoOperationInfoType[1];
      operationsInfo[0] = operationInfo;
      // Only one operation is attached per call.
      message.requests[0].operationsInfo = operationsInfo;

      return acCommunicator.InvokeRequest2(message);
    }
    #endregion
    #endregion


    /// <summary>
    /// Returns the first response, or null when the message, its responses array or the array's
    /// contents are missing. Every caller treats null as InvalidResponse. Any responses after the
    /// first are ignored.
    /// </summary>
    private ProtoResponseType GetFirstResponse(ProtoMessage message)
    {
      if (message == null || message.responses == null || message.responses.Length < 1)
      {
        return null;
      }

      return message.responses[0];
    }

    /// <summary>
    /// True when the network lists at least one running operation for the action, whatever its
    /// request id.
    /// </summary>
    private bool ExistsNetworkOperation(IDFNetwork network, RequestAction action)
    {
      KeyValuePair<RequestIdType, object>[] operations;

      operations = network.GetRunningOperations(action);
      return operations.Length != 0;
    }

    /// <summary>
    /// True when the host lists any running operation for the action. This per-host check is why
    /// the Start and ConnectTo guards apply across all of a host's drives.
    /// </summary>
    private bool ExistsHostOperation(IDFHost host, RequestAction action)
    {
      KeyValuePair<RequestIdType, object>[] operations;

      operations = host.GetRunningOperations(action);
      return operations.Length != 0;
    }

    /// <summary>
    /// Id-specific variant used by the End methods: it is true only when this exact request id is
    /// listed under the action, so completions for requests no longer tracked are ignored.
    /// </summary>
    private bool ExistsHostOperation(IDFHost host, RequestAction action, RequestIdType requestId)
    {
      KeyValuePair<RequestIdType, object>[] operations;

      operations = host.GetRunningOperations(action);

      return operations.Any(op =>
        {
          return op.Key == requestId;
        }
      );
    }

    /// <summary>
    /// Attaches acManager_NotificationReceive2 to the service's communicator the first time the
    /// service is seen, so each notification is handled once even when many operations share the
    /// service. The check and the add happen under one lock, so two threads cannot both subscribe
    /// the same service.
    /// </summary>
    private void RegisterToNotificationsIfNecessary(IGeneralACService acService)
    {
      lock (observedAcServicesLock)
      {
        // Membership is tested with == against each stored service, so a different service object
        // sharing the same communicator would be subscribed again.
        if (!observedAcServices.Exists(s => { return s == acService; }))
        {
          observedAcServices.Add(acService);

          // The subscription is made on the communicator and stays in place; this class never
          // removes the handler.
          acService.ACCommunicator.NotificationReceive2 += new NotificationHandler2(acManager_NotificationReceive2);
        }
      }
    }

    #endregion
  }
}
