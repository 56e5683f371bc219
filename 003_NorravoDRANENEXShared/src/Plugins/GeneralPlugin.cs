/*
 * Turns calls from the client model into request messages for the server behind an ACManager and
 * applies the server's replies to the service, network, group and host objects passed in. Each
 * request runs in one of three ways. Short ones are sent and answered on the calling thread. Long
 * ones register a task with LongTaskManager under the request id and block until its event is
 * signalled. Start* methods register a task with a completion delegate, send the request on the
 * shared "CommunicationPool" pool and return OperationStarted at once. While such a task is open,
 * server notifications reach acManager_NotificationReceive2, which finds the object tagged with
 * the request id and forwards progress to it. The only shared state is the pool manager set by
 * Initialize and the list of services whose notifications are observed, which is guarded by a
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Shared.Utils;
namespace Norravo.DRANENEX.Shared.Plugins
{
    /// <summary>
    /// Implements both IGeneralPlugin and IPlugin. Nothing in an instance is tied to one service,
    /// network or host: every public method receives the model objects it works on and reaches the
    /// server through their ACCommunicator. The same instance is therefore used for all of them,
    /// and its only shared data are the pool manager and the list of observed services.
    /// </summary>
    public class GeneralPlugin : IGeneralPlugin, IPlugin
    {
        /// <summary>
        /// Services whose communicator already has acManager_NotificationReceive2 attached.
        /// RegisterToNotificationsIfNecessary compares entries by reference, so each service
        /// instance is subscribed at most once through this class. Entries are only added, and
        /// every access goes through observedAcServicesLock.
        /// </summary>
        private List<IGeneralACService> observedAcServices;
        /// <summary>
        /// Stays null until Initialize runs. CancelRequest and every Start* method pass work to
        /// EnqueueTask on this field, so Initialize must have been called before any of them.
        /// </summary>
        private PoolManager poolManager;
        /// <summary>
        /// Name of the single pool that all background requests of this plugin are queued on;
        /// Initialize asks the pool manager to create it if it does not exist.
        /// </summary>
        private readonly string poolName = "CommunicationPool";

        /// <summary>
        /// Builds only the empty observed list. The pool manager arrives later through Initialize,
        /// which the plugin host calls separately.
        /// </summary>
        public GeneralPlugin()
        {
            observedAcServices = new List<IGeneralACService>();
        }

        /// <summary>
        /// The check-then-add in RegisterToNotificationsIfNecessary has to be atomic. Without this
        /// lock, two threads could both find a service missing and both attach the handler, and
        /// every notification would then be processed twice.
        /// </summary>
        private object observedAcServicesLock = new object();

        /// <summary>
        /// Stores the shared pool manager and makes sure the communication pool exists, passing the
        /// name field and 50 to CreatePoolIfNotExists. It must run before any method that enqueues
        /// background work.
        /// </summary>
        public void Initialize(PoolManager poolManager)
        {

            this.poolManager = poolManager;
            this.poolManager.CreatePoolIfNotExists(this.poolName, 50);
        }

        /// <summary>
        /// Routes a server notification to the model object that owns the matching request. The
        /// request id in the notification is looked up with LongTaskManager.GetTag, and the type of
        /// the tag decides what happens. A host tag receives audit progress or installation state.
        /// A network tag receives scan results or host state changes. A null notification, an id
        /// with no tag, a missing operationStatus or a tag of any other type is dropped without
        /// effect.
        /// </summary>
        private void acManager_NotificationReceive2(ProtoNotificationType notification)
        {
            if (notification == null)
            {
                return;
            }
            // The tag is the object passed as the last argument to LongTaskManager.StartTask, for
            // example the host in StartPerformHostAudit or the network in StartScanHosts. Tasks
            // started with only an id, such as CheckForUpdates, match neither type test below.
            object operationTag;
            // A new RequestIdType is built from the raw id in the notification, so the lookup
            // matches the value used when the task was started from message.requests[0].id.
            if ( LongTaskManager.Instance.GetTag(new RequestIdType(notification.requestId), out operationTag) )
            {
                // Notifications without an operation status carry nothing this handler can route,
                // so they are ignored even when the id is known.
                if (notification.operationStatus != null)
                {
                    if (operationTag is IGeneralHost)
                    {
                        IGeneralHost host = (IGeneralHost)operationTag;
                        switch (notification.operationStatus.StatusType)
                        {
                            // Under a host tag, HostStateChanged is deliberately ignored. Host
                            // state changes are handled in the network branch, where the monitor
                            // tasks are tagged with the network.
                            case NotificationStatus.HostStateChanged:
                                break;
                            // Progress counts as audit progress only while the host still lists a
                            // running PerformAuditOnHost under this very request id. For any other
                            // request the case falls out of the switch and the notification is
                            // dropped.
                            case NotificationStatus.SimpleProgress:
                                if (ExistsHostOperation(host, RequestAction.PerformAuditOnHost, new RequestIdType(notification.requestId)))
                                {
                                    host.UpdateAuditState(notification);
                                    return;
                                }
                                break;
                            // Each step of a remote client install, upgrade or uninstall is
                            // reported through the same host method. The full notification is
                            // passed on, so the host can tell from its status type which step it
                            // has reached.
                            case NotificationStatus.UCConnectingToHost:
                            case NotificationStatus.UCCopyingUCHelper:
                            case NotificationStatus.UCStartingUCHelper:
                            case NotificationStatus.UCGettingSettings:
                            case NotificationStatus.UCFindingUAC:
                            case NotificationStatus.UCSettingRegistrySettings:
                            case NotificationStatus.UCLookingForPreviousClientVersion:
                            case NotificationStatus.UCCopyingUCService:
                            case NotificationStatus.UCInstallingUCService:
                            case NotificationStatus.UCDeletingUCService:
                            case NotificationStatus.UCStoppingUCHelperService:
                            case NotificationStatus.UCStoppingUCService:
                            case NotificationStatus.UCStartingUCService:
                            case NotificationStatus.UCDeletingUCHelper:
                            case NotificationStatus.UCFirewallDetected:
                            case NotificationStatus.UCInstallingMSXML6:
                            case NotificationStatus.UCConnectingToUCHelper:
                            case NotificationStatus.UCLoggingToHost:
                            case NotificationStatus.UCCheckListening:
                                host.UpdateInstallationState(notification);
                                return;
                        }
                    }
                    else if (operationTag is IGeneralNetwork)
                    {
                        IGeneralNetwork network = (IGeneralNetwork)operationTag;
                        switch(notification.operationStatus.StatusType)
                        {
                            // The found, detected and lost events of all four scan kinds go to one
                            // network method, which receives the whole notification and can tell
                            // the kind from its status type.
                            case NotificationStatus.MSHostScanHostFound:
                            case NotificationStatus.MSHostScanHostDetected:
                            case NotificationStatus.MSHostScanHostLost:
                            case NotificationStatus.UCHostScanHostFound:
                            case NotificationStatus.UCHostScanHostDetected:
                            case NotificationStatus.UCHostScanHostLost:
                            case NotificationStatus.DetailedHostScanHostFound:
                            case NotificationStatus.DetailedHostScanHostDetected:
                            case NotificationStatus.DetailedHostScanHostLost:
                            case NotificationStatus.ActiveDirectoryHostScanHostFound:
                            case NotificationStatus.ActiveDirectoryHostScanHostDetected:
                            case NotificationStatus.ActiveDirectoryHostScanHostLost:
                                network.UpdateScanStatus(notification);
                                return;
                            // HostStateChanged under a network tag comes from tasks that
                            // StartHostStateMonitor, ConnectToStartHostStateMonitor and the scan
                            // methods tag with the network.
                            case NotificationStatus.HostStateChanged:
                                network.UpdateHostState(notification);
                                return;
                            // Any other status under a network tag is ignored.
                            default:
                                return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Cancels a running request on a server.
        /// </summary>
        /// <param name="acCommunicator">Communicator to use.</param>
        /// <param name="id">The unique id of the request.</param>
        public ErrorCode CancelRequest(ACManager acCommunicator, RequestIdType id)
        {
            // The message carries the id of the request to cancel inside it. cancelRequestId is
            // the id that CreateRequestMessage2 gave the cancel request itself, and it is the id
            // LongTaskManager tracks here.
            ProtoMessage message = PrepCancelRequest(acCommunicator, id);
            RequestIdType cancelRequestId = new RequestIdType(message.requests[0].id);
            // No tag is passed, so acManager_NotificationReceive2 routes nothing for this id. The
            // delegate forwards the id it receives to EndCancelRequest and discards that method's
            // result.
            LongTaskManager.Instance.StartTask(cancelRequestId, delegate(RequestIdType endRequestId)
            {
                EndCancelRequest(endRequestId);
            });
            // The round trip runs on the communication pool, so the caller always gets
            // OperationStarted, whatever the server later answers.
            poolManager.EnqueueTask(
                this.poolName,
                new PluginBackgroundTask(
                    delegate()
                    {
                        // Overwrites the captured message variable with the reply. The outer
                        // method has normally returned by the time this line runs, so only the
                        // closure sees the new value.
                        message = acCommunicator.InvokeRequest2(message);
                        ProtoResponseType response = GetFirstResponse2(message);
                        if (response != null)
                        {
                            // OperationStarted means the server took the cancel and will finish it
                            // later, so the task is left open for the registered delegate. Any
                            // other answer, or no answer at all, ends the task here.
                            if (response.Error == ErrorCode.OperationStarted)
                            {
                                return;
                            }
                            LongTaskManager.Instance.EndTask(cancelRequestId);
                        }
                        else
                        {
                            LongTaskManager.Instance.EndTask(cancelRequestId);
                        }
                    }
                )
            );
            return ErrorCode.OperationStarted;
        }
        /// <summary>
        /// Reads the final response stored for the cancel request and returns its error code, or
        /// InvalidResponse when none is stored. The finally ends the task on every path, including
        /// when GetResponse2 throws.
        /// </summary>
        private ErrorCode EndCancelRequest(RequestIdType requestId)
        {
            try
            {
                ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);
                if (response != null)
                {
                    return response.Error;
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Connects and logs in to the server.
        /// </summary>
        /// <param name="password">Login password.</param>
        /// <returns>ErrorCode.</returns>
        public ErrorCode ConnectAndLogin(IGeneralACService acService, string password)
        {
            // Only one ConnectAndLogin may run per service. While one is listed as running, a
            // second call returns OperationInProgress without touching the connection or firing
            // any event.
            if (ExistsACServiceOperation(acService, RequestAction.ConnectAndLogin))
            {
                return ErrorCode.OperationInProgress;
            }
            try
            {
                // The started and finished events bracket the whole connect-and-login. The finally
                // fires the finished event even when Connect or Login throws.
                acService.FireOperationStartedEvent(RequestAction.ConnectAndLogin);
                acService.Connect();
                ErrorCode result;
                // Login reports failure through its return value rather than an exception. The
                // IsLoggedIn check below, not the error code, decides whether the connection is
                // torn down.
                result = Login(acService, password);
                // A failed login would otherwise leave the connection that Connect opened. It is
                // closed and cleaned up before the login's error code is returned.
                if (!acService.IsLoggedIn)
                {
                    acService.ACCommunicator.CloseConnection();
                    acService.ACCommunicator.Cleanup();
                }
                return result;
            }
            catch
            {
                // Any exception from Connect or Login also closes and cleans up the communicator.
                // The bare throw then passes the original exception on with its stack trace
                // intact.
                acService.ACCommunicator.CloseConnection();
                acService.ACCommunicator.Cleanup();
                throw;
            }
            finally
            {
                acService.FireOperationFinishedEvent(RequestAction.ConnectAndLogin);
            }
        }

        /// <summary>
        /// Logins to the server.
        /// </summary>
        /// <param name="password">Login password.</param>
        /// <returns>ErrorCode.</returns>
        public ErrorCode Login(IGeneralACService acService, string password)
        {
            // Builds the login message without sending it, so its request id is known before the
            // started event. The overload called here takes an ACManager and only builds the
            // message.
            ProtoMessage message = Login(acService.ACCommunicator, password);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                acService.FireOperationStartedEvent(RequestAction.Login, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                // A NoError reply marks the service as logged in, and any other error leaves the
                // flag unchanged. A missing reply is reported as Timeout, not as the
                // InvalidResponse that most other methods here return.
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        acService.SetLoggedIn(true);
                    }
                    return response.Error;
                }
                else
                {
                    return ErrorCode.Timeout;
                }
            }
            finally
            {
                // The finished event carries the same request id as the started event, so
                // observers can pair the two.
                acService.FireOperationFinishedEvent(RequestAction.Login, requestId);
            }
        }

        /// <summary>
        /// Starts the server's host state monitor for a network without blocking. The task is
        /// tagged with the network but has no completion delegate. While it stays open,
        /// HostStateChanged and scan notifications for its id go to the network branch of
        /// acManager_NotificationReceive2.
        /// </summary>
        public ErrorCode StartHostStateMonitor(IGeneralNetwork network)
        {
            // One monitor per network: a locally listed running StartHostStateMonitor returns
            // OperationInProgress before anything is sent.
            if (ExistsNetworkOperation(network, RequestAction.StartHostStateMonitor))
            {
                return ErrorCode.OperationInProgress;
            }
            // The notification handler is attached before the request is sent, so it is already in
            // place when the server starts reporting on this id.
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            ProtoMessage message = StartHostStateMonitor(network.AdministratorModel.ACCommunicator);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            // The network is passed as the tag. This is what lets acManager_NotificationReceive2
            // forward this request's notifications to the network.
            LongTaskManager.Instance.StartTask(requestId, network);
            network.FireOperationStartedEvent(RequestAction.StartHostStateMonitor, requestId);
            poolManager.EnqueueTask(this.poolName, new PluginBackgroundTask(
                delegate()
                {
                    // Runs on a pool thread. The captured message is replaced with the server's
                    // reply.
                    message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                    ProtoResponseType response = GetFirstResponse2(message);
                    if (response != null)
                    {
                        // OperationStarted means the monitor is now running on the server, so
                        // nothing more happens and the task stays open. Any other error closes out
                        // this attempt.
                        if (response.Error != ErrorCode.OperationStarted)
                        {
                            // OperationInProgress means the server already has a monitor running.
                            // After the finished event for this attempt,
                            // CheckNetworkOperationsAndConnect asks the server for its running
                            // network operations and reattaches to them, which covers that monitor
                            // under the server's own request id.
                            if (response.Error == ErrorCode.OperationInProgress)
                            {
                                network.FireOperationFinishedEvent(RequestAction.StartHostStateMonitor, requestId, response.Error);
                                CheckNetworkOperationsAndConnect(network);
                            }
                            else
                            {
                                network.FireOperationFinishedEvent(RequestAction.StartHostStateMonitor, requestId, response.Error);
                            }
                            // Ends only this attempt's task. A monitor reattached just above runs
                            // under a different request id.
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
                    else
                    {
                        // When no reply arrives at all, the task for this id is ended as well.
                        LongTaskManager.Instance.EndTask(requestId);
                    }
                }
                )
            );
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// Synchronous: the helper both sends the request and returns the reply, so this method
        /// only interprets it. The service's cached options are replaced only on NoError. A null
        /// reply becomes InvalidResponse and leaves the cache untouched.
        /// </summary>
        public ErrorCode RefreshRemoteInstallationOptions(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveRemoteInstallationOptions(acService.ACCommunicator);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateRemoteInstallationOptions(response.settings);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }
        /// <summary>
        /// On NoError the local copy is rebuilt from the settings the caller submitted, not from
        /// anything in the reply. The helper converts the same Settings object into the request.
        /// </summary>
        public ErrorCode EditRemoteInstallationOptions(IGeneralACService acService, Settings settings)
        {
            ProtoMessage message = EditRemoteInstallationOptions(acService.ACCommunicator, settings);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateRemoteInstallationOptions(new ProtoSettingsType(settings));
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }
        /// <summary>
        /// Same shape as RefreshRemoteInstallationOptions, for the Active Directory options.
        /// response.settings is passed on only when the server reports NoError.
        /// </summary>
        public ErrorCode RefreshActiveDirectoryOptions(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveActiveDirectoryOptions(acService.ACCommunicator);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateActiveDirectoryOptions(response.settings);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }
        /// <summary>
        /// invalidSettings is filled whenever the reply carries settings, whatever the error code,
        /// so the caller can read them even after a failure. When the reply has none, the variable
        /// keeps the value the caller passed in. The request sends only the LDAP paths (see the
        /// helper), but on success the local options are rebuilt from the whole settings object.
        /// </summary>
        public ErrorCode EditActiveDirectoryOptions(IGeneralACService acService, Settings settings, ref Settings invalidSettings)
        {
            ProtoMessage message = EditActiveDirectoryOptions(acService.ACCommunicator, settings);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateActiveDirectoryOptions(new ProtoSettingsType(settings));
                }
                if (response.settings != null)
                {
                    invalidSettings = new Settings(response.settings);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }

        /// <summary>
        /// Reads the network options from the server and stores them on the service only on
        /// NoError. Every non-null reply returns its error code unchanged.
        /// </summary>
        public ErrorCode RefreshNetworkOptions(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveNetworkOptions(acService.ACCommunicator);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateNetworkOptions(response.settings);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }
        /// <summary>
        /// On NoError the local network options are rebuilt from the submitted settings. Otherwise
        /// the local copy is left as it was and the server's error is returned.
        /// </summary>
        public ErrorCode EditNetworkOptions(IGeneralACService acService, Settings settings)
        {
            ProtoMessage message = EditNetworkOptions(acService.ACCommunicator, settings);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateNetworkOptions(new ProtoSettingsType(settings));
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }
        /// <summary>
        /// Nothing local changes. The server's error code is the whole result, and InvalidResponse
        /// is returned when no reply arrives.
        /// </summary>
        public ErrorCode ChangeApplicationPassword(IGeneralACService acService, PasswordChange newPassword)
        {
            ProtoMessage message = ChangeApplicationPassword(acService.ACCommunicator, newPassword);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }

        /// <summary>
        /// Sends the same request as CheckRefreshLicense. A successful reply is passed to
        /// UpdateLicense.
        /// </summary>
        public ErrorCode RefreshLicense(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveLicenseInfo(acService.ACCommunicator);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateLicense(response.license);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }

        /// <summary>
        /// Sends the same request as RefreshLicense. The only difference is that a successful reply
        /// goes to CheckUpdateLicense instead of UpdateLicense.
        /// </summary>
        public ErrorCode CheckRefreshLicense(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveLicenseInfo(acService.ACCommunicator);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.CheckUpdateLicense(response.license);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }

        /// <summary>
        /// The reply's server record is stored on the service only on NoError.
        /// </summary>
        public ErrorCode RefreshACInfo(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveACInfo(acService.ACCommunicator);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    acService.UpdateACInfo(response.server);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }

        /// <summary>
        /// Blocks the caller until the server has finished checking for updates. The first reply
        /// only confirms the start. The real result is the response LongTaskManager holds for the
        /// id, read once the task's event is signalled.
        /// </summary>
        public ErrorCode CheckForUpdates(IGeneralACService acService, out string serverMessage)
        {
            // Out parameters must be assigned on every normal return path. Setting it first covers
            // the early returns, so the message is null unless the final error is
            // LicenseServerSendsMessage.
            serverMessage = null;
            RegisterToNotificationsIfNecessary(acService);
            ProtoMessage message = CheckForUpdates(acService.ACCommunicator);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                // StartTask comes before InvokeRequest2, so the task for this id already exists
                // when the server can first report on it.
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.CheckUpdates, requestId);

                // The first reply to a long task normally carries OperationStarted. The actual
                // outcome comes later through LongTaskManager.
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits with no timeout. The thread stays here until the task's event is
                        // signalled for this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                // Update information is stored only for NoError.
                                // LicenseServerSendsMessage instead passes the server's text out
                                // through serverMessage, and both results are returned as the
                                // method's error code.
                                acService.UpdateUpdatesInfo(eventResponse.updateInfo);
                            }
                            else if (eventResponse.Error == ErrorCode.LicenseServerSendsMessage)
                            {
                                serverMessage = eventResponse.textMessage;
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
                        // Any first answer other than OperationStarted is final and is returned
                        // without waiting, for example an error raised before the check began.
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
                // The finished event and EndTask run on every exit, including after an exception,
                // so the task for this id does not outlive the call.
                acService.FireOperationFinishedEvent(RequestAction.CheckUpdates, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Works like CheckForUpdates, but a second Update on the same service while one is listed
        /// as running returns OperationInProgress before anything is sent. The Update helper throws
        /// ArgumentNullException for a null info or a null Files list, and it runs before any task
        /// is started or event fired.
        /// </summary>
        public ErrorCode Update(IGeneralACService acService, UpdateInfo info, out string serverMessage)
        {
            serverMessage = null;
            if (ExistsACServiceOperation(acService, RequestAction.Update))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(acService);
            ProtoMessage message = Update(acService.ACCommunicator, info);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                // The task is created before the request goes out, for the same reason as in
                // CheckForUpdates.
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.Update, requestId);

                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            // Only LicenseServerSendsMessage fills serverMessage. Unlike
                            // CheckForUpdates, nothing on the service is updated for NoError.
                            if (eventResponse.Error == ErrorCode.LicenseServerSendsMessage)
                            {
                                serverMessage = eventResponse.textMessage;
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.Update, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking activation with the given key. A second Activate on the same service while one
        /// is running returns OperationInProgress. Only the final error code is returned, and
        /// nothing on the service is updated here.
        /// </summary>
        public ErrorCode Activate(IGeneralACService acService, string key)
        {
            if (ExistsACServiceOperation(acService, RequestAction.Activate))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(acService);
            ProtoMessage message = Activate(acService.ACCommunicator, key);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.Activate, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.Activate, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocks until the server answers whether an import is possible. A final NoError sets
        /// availability to true and any other final error sets it to false. When the first reply is
        /// not OperationStarted, or the final response is missing, availability is left as it was.
        /// </summary>
        public ErrorCode CheckDRANENEX1ImportAvailability(IGeneralACService acService)
        {
            ProtoMessage message = CheckDRANENEX1ImportAvailability(acService.ACCommunicator);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.CheckDRANENEX1ImportAvailable, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            // Example: a final response with NoError calls
                            // UpdateDRANENEX1ImportAvailability(true), while any final error such
                            // as InvalidResponse calls it with false.
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                acService.UpdateDRANENEX1ImportAvailability(true);
                            }
                            else
                            {
                                acService.UpdateDRANENEX1ImportAvailability(false);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.CheckDRANENEX1ImportAvailable, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Sends only the password in the login info, with no user name, and waits for the import
        /// to finish. The final error code is the whole result, and nothing local is updated.
        /// </summary>
        public ErrorCode ImportFromDRANENEX1(IGeneralACService acService, string password)
        {
            ProtoMessage message = ImportFromDRANENEX1(acService.ACCommunicator, password);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.ImportFromDRANENEX1, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.ImportFromDRANENEX1, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Synchronously retrieves the list of hosts on the server and merges the new list with the existing information.
        /// </summary>
        /// <returns>ErrorCode.</returns>
        public ErrorCode ListHosts(IGeneralNetwork network)
        {
            // Subscribes the administrator model to notifications first, then blocks on the long
            // task. The merge happens only for a final NoError that actually carries a network. A
            // NoError without one returns NoError and leaves the local network unchanged.
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            ProtoMessage message = ListHosts(network.AdministratorModel.ACCommunicator);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                // No tag is given, so notifications for this id are not forwarded to the network
                // while the list is built.
                LongTaskManager.Instance.StartTask(requestId);
                network.FireOperationStartedEvent(RequestAction.ListHosts, requestId);

                message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                if( eventResponse.network != null )
                                    network.MergeNetwork(eventResponse.network);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                network.FireOperationFinishedEvent(RequestAction.ListHosts, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Initiates the asynchronous sending of sending a "Scan hosts" command to the server.
        /// </summary>
        /// <param name="network"></param>
        /// <param name="connectIfRunning">Pass true to automatically connect to the operation if it is already running..</param>
        /// <returns>ErrorCode.</returns>
        public ErrorCode StartScanHosts(IGeneralNetwork network, bool connectIfRunning)
        {
            // Convenience overload: passes no scan settings and no completion callback, so the
            // plain ScanHosts action is used.
            return StartScanHosts(network, connectIfRunning, null, null);
        }
        /// <summary>
        /// Non-null settings select ScanHostsWithParams. No completion callback is registered.
        /// </summary>
        public ErrorCode StartScanHosts(IGeneralNetwork network, bool connectIfRunning, Settings settings)
        {
            return StartScanHosts(network, connectIfRunning, settings, null);
        }

        /// <summary>
        /// Initiates the asynchronous sending of sending a "Scan hosts" command to the server.
        /// </summary>
        /// <param name="network"></param>
        /// <param name="connectIfRunning">Pass true to automatically connect to the operation if it is already running..</param>
        /// <returns>ErrorCode.</returns>
        public ErrorCode StartScanHosts(IGeneralNetwork network, bool connectIfRunning, Settings settings, EventHandler<EndNetworkActionCallbackEventArgs> endActionMethod)
        {
            // Plain and parameterised scans share one slot per network. If either kind is already
            // listed as running, a new scan of either kind returns OperationInProgress.
            if (ExistsNetworkOperation(network, RequestAction.ScanHosts) || ExistsNetworkOperation(network, RequestAction.ScanHostsWithParams))
            {
                return ErrorCode.OperationInProgress;
            }
            // Example: settings == null gives action ScanHosts and a message without settings. Any
            // settings object gives ScanHostsWithParams, with the settings copied into the
            // request. The chosen action is then reused for the events, for the id check in
            // EndScanHosts and for the callback.
            RequestAction action = settings == null ? RequestAction.ScanHosts : RequestAction.ScanHostsWithParams;
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            ProtoMessage message = null;
            if (settings == null)
            {
                message = ScanHosts(network.AdministratorModel.ACCommunicator);
            }
            else
            {
                message = ScanHosts(network.AdministratorModel.ACCommunicator, settings);
            }
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            // The completion delegate captures the network, action and callback, so EndScanHosts
            // can finish the right operation. The network tag routes the scan's found, detected
            // and lost notifications to UpdateScanStatus while the scan runs.
            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType id)
            {
                EndScanHosts(id, network, action, endActionMethod);
            }, network);
            network.FireOperationStartedEvent(action, requestId);
            poolManager.EnqueueTask(
                this.poolName,
                new PluginBackgroundTask(
                    delegate()
                    {
                        message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                        ProtoResponseType response = GetFirstResponse2(message);
                        if (response != null)
                        {
                            // OperationStarted leaves the task open for the completion delegate to
                            // finish.
                            if (response.Error == ErrorCode.OperationStarted)
                            {
                                return;
                            }
                            // If the server already runs a scan and the caller asked for it, the
                            // client reattaches to that scan through
                            // CheckNetworkOperationsAndConnect. Either way the server's error does
                            // not reach the caller, who already received OperationStarted.
                            if (connectIfRunning && response.Error == ErrorCode.OperationInProgress)
                            {
                                CheckNetworkOperationsAndConnect(network);
                            }
                            // Any reply other than OperationStarted ends this id's task here, as
                            // does a missing reply below.
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                        else
                        {
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
                )
            );
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// Finishes a scan. It acts only while the network still lists a running operation of
        /// requestAction under this exact id. Otherwise it returns InvalidResponse without touching
        /// the network or firing a finished event. The outer finally always ends the task and calls
        /// the optional callback.
        /// </summary>
        private ErrorCode EndScanHosts(RequestIdType requestId, IGeneralNetwork network, RequestAction requestAction, EventHandler<EndNetworkActionCallbackEventArgs> endActionMethod)
        {
            // result is the value the callback sees. The return statements do not assign it, so it
            // stays InvalidResponse unless a response was actually read.
            ErrorCode result = ErrorCode.InvalidResponse;
            try
            {
                if (ExistsNetworkOperation(network, requestAction, requestId))
                {
                    try
                    {
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                // A successful scan merges the returned network into the local
                                // one.
                                network.MergeNetwork(eventResponse.network);
                            }
                            // Assigned before the return because the finally blocks below read
                            // result, not the returned value.
                            result = eventResponse.Error;
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    finally
                    {
                        // The finished event fires whenever the operation was found, whether or
                        // not a response had been stored.
                        network.FireOperationFinishedEvent(requestAction, requestId);
                    }
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                // EndTask and the callback run even if the id check or the merge throws. The
                // callback gets the network, action, id and the result as far as it was set.
                LongTaskManager.Instance.EndTask(requestId);
                if (endActionMethod != null)
                {
                    endActionMethod(this, new EndNetworkActionCallbackEventArgs
                    {
                        Action = requestAction,
                        ErrorCode = result,
                        Network = network,
                        RequestId = requestId
                    });
                }
            }
        }

        /// <summary>
        /// Blocking scan of an address range. Only the start address is required: if the string
        /// from ipTo.IP is null or whitespace, the request has no end address. The task is tagged
        /// with the network, so notifications for its id go to the network branch while the caller
        /// waits. There is no in-progress check here.
        /// </summary>
        public ErrorCode ScanHostsAdvanced(IGeneralNetwork network, IPAddress ipFrom, IPAddress ipTo)
        {
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            ProtoMessage message = ScanHostsAdvanced(network.AdministratorModel.ACCommunicator, ipFrom.IP, ipTo.IP);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                // This overload of StartTask takes the tag but no completion delegate. The
                // blocking wait below replaces that delegate.
                LongTaskManager.Instance.StartTask(requestId, network);
                network.FireOperationStartedEvent(RequestAction.ScanHostsAdvanced, requestId);
                message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                network.FireOperationFinishedEvent(RequestAction.ScanHostsAdvanced, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking reload of one Active Directory group, one per group at a time. The task is
        /// tagged with the group. On NoError the returned network is merged into the group's
        /// network, not only into the group.
        /// </summary>
        public ErrorCode ReloadADGroup(IGeneralGroup group)
        {
            if (ExistsGroupOperation(group, RequestAction.ReloadADGroup))
            {
                return ErrorCode.OperationInProgress;
            }
            ProtoMessage message = ReloadADGroup(group.Network.AdministratorModel.ACCommunicator, group);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId, group);
                group.FireOperationStartedEvent(RequestAction.ReloadADGroup, requestId);
                message = group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                group.Network.MergeNetwork(eventResponse.network);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                group.FireOperationFinishedEvent(RequestAction.ReloadADGroup, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Synchronous move. The local model changes only after the server reports NoError. The
        /// host is removed from host.Group first, while that property still names the source group,
        /// and is then added to the target group.
        /// </summary>
        public ErrorCode MoveHostToGroup(IGeneralGroup group, IGeneralHost host)
        {
            ProtoMessage message = MoveHostToGroup(group.Network.AdministratorModel.ACCommunicator, host, group);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    // The cast through object to Host hands the concrete instance to
                    // DeleteHostLocally. The same expression is then cast back to IGeneralHost for
                    // AddHost.
                    host.Group.DeleteHostLocally((object)host as Host, true);
                    group.AddHost((IGeneralHost)((object)host as Host), true, true);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }

        }

        /// <summary>
        /// The three flags are copied unchanged into the request. On a final NoError the produced
        /// file is passed to the network. The call blocks, and there is no in-progress check.
        /// </summary>
        public ErrorCode CreateNetworkProfile(IGeneralNetwork network, bool ping, bool tracert, bool ipconfig)
        {
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            ProtoMessage message = CreateNetworkProfile(network.AdministratorModel.ACCommunicator, ping, tracert, ipconfig);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                network.FireOperationStartedEvent(RequestAction.CreateNetworkProfile, requestId);

                message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                network.UpdateNetworkProfile(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                network.FireOperationFinishedEvent(RequestAction.CreateNetworkProfile, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Fires started and finished on both the network and its administrator model, so observers
        /// of either see the operation. Example: installerName "x" sends one installer entry named
        /// "x" with isDefault false.
        /// </summary>
        public ErrorCode CreatePairedInstaller(IGeneralNetwork network, string installerName)
        {
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            ProtoMessage message = CreatePairedInstaller(network.AdministratorModel.ACCommunicator, installerName);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                network.FireOperationStartedEvent(RequestAction.CreatePairedInstaller, requestId);
                // The second started event has a matching finished event on the administrator
                // model in the finally below.
                network.AdministratorModel.FireOperationStartedEvent(RequestAction.CreatePairedInstaller, requestId);
                message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                network.UpdatePairedInstaller(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                network.FireOperationFinishedEvent(RequestAction.CreatePairedInstaller, requestId);
                network.AdministratorModel.FireOperationFinishedEvent(RequestAction.CreatePairedInstaller, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }
        /// <summary>
        /// Deletes a top-level group of the network, and removes it locally only after NoError. The
        /// started event is inside the try, so the finished event pairs with it even when building
        /// the message throws, as it does for a group without settings.
        /// </summary>
        public ErrorCode DeleteGroup(IGeneralNetwork network, IGeneralGroup group)
        {
            try
            {
                network.FireOperationStartedEvent(RequestAction.DeleteGroup);
                ProtoMessage message = DeleteGroup(network.AdministratorModel.ACCommunicator, group);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        network.DeleteGroup(group, true);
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
                network.FireOperationFinishedEvent(RequestAction.DeleteGroup);
            }
        }
        /// <summary>
        /// Same as the network overload for a nested group. The events and the local removal go to
        /// parentGroup, while the server request is the same and names the group only by its guid.
        /// </summary>
        public ErrorCode DeleteGroup(IGeneralGroup parentGroup, IGeneralGroup group)
        {
            try
            {
                parentGroup.FireOperationStartedEvent(RequestAction.DeleteGroup);
                ProtoMessage message = DeleteGroup(parentGroup.Network.AdministratorModel.ACCommunicator, group);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        parentGroup.DeleteGroup(group, true);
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
                parentGroup.FireOperationFinishedEvent(RequestAction.DeleteGroup);
            }
        }

        /// <summary>
        /// Convenience overload for the network: the created group is discarded.
        /// </summary>
        public ErrorCode AddGroup(IGeneralNetwork network, string name, CredentialsEx credentials)
        {
            IGeneralGroup addedGroup = null;
            return AddGroup(network, name, credentials, ref addedGroup);
        }
        /// <summary>
        /// Convenience overload for a nested group: the created group is discarded.
        /// </summary>
        public ErrorCode AddGroup(IGeneralGroup group, string name, CredentialsEx credentials)
        {
            IGeneralGroup addedGroup = null;
            return AddGroup(group, name, credentials, ref addedGroup);
        }
        /// <summary>
        /// Creates a top-level group. The new local group is built from the group settings the
        /// server returned. It is written back through group only on NoError; otherwise group keeps
        /// the value the caller passed. Null credentials send no default credentials id.
        /// </summary>
        public ErrorCode AddGroup(IGeneralNetwork network, string name, CredentialsEx credentials, ref IGeneralGroup group)
        {
            // Checked before any event fires, so a missing name throws without a started or
            // finished event.
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            try
            {
                network.FireOperationStartedEvent(RequestAction.AddGroupToNetwork);
                string credentialsGuid = credentials == null ? null : credentials.Guid;
                ProtoMessage message = AddGroupToNetwork(network.AdministratorModel.ACCommunicator, name, credentialsGuid);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {

                        group = network.AddGroup(response.groupSettings, true);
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
                network.FireOperationFinishedEvent(RequestAction.AddGroupToNetwork);
            }
        }

        /// <summary>
        /// Creates a group under group. The helper sends the parent's guid as itemGuid. On NoError,
        /// newGroup receives the child the parent built from the server's returned settings.
        /// </summary>
        public ErrorCode AddGroup(IGeneralGroup group, string name, CredentialsEx credentials, ref IGeneralGroup newGroup)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            try
            {
                group.FireOperationStartedEvent(RequestAction.AddGroupToGroup);
                string credentialsGuid = credentials == null ? null : credentials.Guid;
                ProtoMessage message = AddGroupToGroup(group.Network.AdministratorModel.ACCommunicator, group, name, credentialsGuid);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        newGroup = group.AddGroup(response.groupSettings, true);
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
                group.FireOperationFinishedEvent(RequestAction.AddGroupToGroup);
            }
        }

        /// <summary>
        /// Adds a host on the server, then adds it locally from the host settings the server
        /// returned, with the same initialState. HostState.Unknown means no initial state is sent
        /// (see the helper).
        /// </summary>
        public ErrorCode AddHost(IGeneralGroup group, HostSettings hostSettings, HostState initialState)
        {
            if (hostSettings == null)
            {
                throw new ArgumentNullException("hostSettings");
            }
            try
            {
                group.FireOperationStartedEvent(RequestAction.AddHost);
                ProtoMessage message = AddHost(group.Network.AdministratorModel.ACCommunicator, hostSettings, group, initialState);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        group.AddHost(response.hostSettings, initialState, true);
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
                group.FireOperationFinishedEvent(RequestAction.AddHost);
            }
        }

        /// <summary>
        /// The host is validated before the try, so a null host or a host without settings throws
        /// before any event. The events go to the host's group, which also removes the host locally
        /// after NoError.
        /// </summary>
        public ErrorCode DeleteHost(IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException("host");
            }
            try
            {
                host.Group.FireOperationStartedEvent(RequestAction.DeleteHost);
                ProtoMessage message = DeleteHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        host.Group.DeleteHostLocally(host, true);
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
                host.Group.FireOperationFinishedEvent(RequestAction.DeleteHost);
            }
        }

        /// <summary>
        /// Overload without a callback.
        /// </summary>
        public ErrorCode RefreshState(IGeneralHost host)
        {
            return RefreshState(host, null);
        }

        /// <summary>
        /// Synchronous state refresh. With no long task involved, the callback gets
        /// RequestIdType.NullValue as its id. result is copied before the return so the finally can
        /// report it, and it stays InvalidResponse when no reply arrived or an exception occurred.
        /// </summary>
        public ErrorCode RefreshState(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            ErrorCode result = ErrorCode.InvalidResponse;
            try
            {
                host.FireOperationStartedEvent(RequestAction.RefreshHostState);
                ProtoMessage message = RefreshHostState(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // The new state is taken from the host record in the reply.
                        host.UpdateState(response.host.state);
                    }
                    result = response.Error;
                    return response.Error;
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.RefreshHostState);
                if (endActionMethod != null)
                {
                    endActionMethod(this, new EndHostActionCallbackEventArgs
                        {
                            Action = RequestAction.RefreshHostState,
                            ErrorCode = result,
                            Host = host,
                            RequestId = RequestIdType.NullValue
                        }
                    );
                }
            }
        }

        /// <summary>
        /// Overload without a callback.
        /// </summary>
        public ErrorCode StartForceRefreshState(IGeneralHost host)
        {
            return StartForceRefreshState(host, null);
        }

        /// <summary>
        /// Asynchronous counterpart of RefreshState, with one per host at a time. It returns
        /// OperationStarted at once and finishes through EndForceRefreshState, which updates the
        /// state and gives the callback the real request id. The task is tagged with the host.
        /// </summary>
        public ErrorCode StartForceRefreshState(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            if (ExistsHostOperation(host, RequestAction.ForceRefreshHostState))
            {
                return ErrorCode.OperationInProgress;
            }
            ProtoMessage message = PrepForceRefreshHostState(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            // The delegate captures the host and callback, so EndForceRefreshState can update the
            // host and notify the caller.
            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType id)
            {
                EndForceRefreshState(id, host, endActionMethod);
            }, host);
            host.FireOperationStartedEvent(RequestAction.ForceRefreshHostState, requestId);
            poolManager.EnqueueTask(
                this.poolName,
                new PluginBackgroundTask(
                    delegate()
                    {
                        message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                        ProtoResponseType response = GetFirstResponse2(message);
                        if (response != null)
                        {
                            // The server accepted the request and will finish it later, so the
                            // task is left open for the delegate.
                            if (response.Error == ErrorCode.OperationStarted)
                            {
                                return;
                            }
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                        else
                        {
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
                )
            );
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// Finishes a forced state refresh. It updates the host only while the host lists
        /// ForceRefreshHostState under this exact id. An unknown id returns InvalidResponse without
        /// a finished event, but the task is still ended and the callback still called.
        /// </summary>
        private ErrorCode EndForceRefreshState(RequestIdType requestId, IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            ErrorCode result = ErrorCode.InvalidResponse;
            try
            {
                if (ExistsHostOperation(host, RequestAction.ForceRefreshHostState, requestId))
                {
                    try
                    {
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                host.UpdateState(eventResponse.host.state);
                            }
                            // Set before returning because the outer finally passes result, not
                            // the return value, to the callback.
                            result = eventResponse.Error;
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    finally
                    {
                        host.FireOperationFinishedEvent(RequestAction.ForceRefreshHostState, requestId);
                    }
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                LongTaskManager.Instance.EndTask(requestId);
                if (endActionMethod != null)
                {
                    endActionMethod(this, new EndHostActionCallbackEventArgs
                    {
                        Action = RequestAction.ForceRefreshHostState,
                        ErrorCode = result,
                        Host = host,
                        RequestId = requestId
                    });
                }
            }
        }

        /// <summary>
        /// Overload without a callback.
        /// </summary>
        public ErrorCode RefreshInfo(IGeneralHost host)
        {
            return RefreshInfo(host, null);
        }

        /// <summary>
        /// Synchronous info refresh. The callback gets RequestIdType.NullValue as its id, and
        /// result stays InvalidResponse unless a reply was read.
        /// </summary>
        public ErrorCode RefreshInfo(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            ErrorCode result = ErrorCode.InvalidResponse;
            try
            {
                host.FireOperationStartedEvent(RequestAction.RetrieveHostInfo);
                ProtoMessage message = RetrieveHostInfo(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // Each date comes with a Specified flag. Example: with
                        // lastCleanTimeSpecified false, null is passed even though lastCleanTime
                        // holds the default DateTime, so an absent date is never mistaken for a
                        // real one.
                        host.UpdateInfo(
                            response.host.platform,
                            response.host.cpu,
                            response.host.ram,
                            response.host.graphics,
                            response.host.ucVer,
                            response.host.lastCleanTimeSpecified ? (DateTime?)response.host.lastCleanTime : null,
                            response.host.lastRegistryFixTimeSpecified ? (DateTime?)response.host.lastRegistryFixTime : null,
                            response.host.drives,
                            response.host.audit
                        );
                    }
                    result = response.Error;
                    return response.Error;
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.RetrieveHostInfo);
                if (endActionMethod != null)
                {
                    endActionMethod(this, new EndHostActionCallbackEventArgs
                    {
                        Action = RequestAction.RetrieveHostInfo,
                        ErrorCode = result,
                        Host = host,
                        RequestId = RequestIdType.NullValue
                    }
                    );
                }
            }
        }

        /// <summary>
        /// Overload without a callback.
        /// </summary>
        public ErrorCode StartForceRefreshInfo(IGeneralHost host)
        {
            return StartForceRefreshInfo(host, null);
        }

        /// <summary>
        /// Asynchronous counterpart of RefreshInfo, one per host at a time. EndForceRefreshInfo
        /// applies the returned info and calls the callback with the real request id.
        /// </summary>
        public ErrorCode StartForceRefreshInfo(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            if (ExistsHostOperation(host, RequestAction.ForceRetrieveHostInfo))
            {
                return ErrorCode.OperationInProgress;
            }
            ProtoMessage message = PrepForceRetrieveHostInfo(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType id)
            {
                EndForceRefreshInfo(id, host, endActionMethod);
            }, host);
            host.FireOperationStartedEvent(RequestAction.ForceRetrieveHostInfo, requestId);
            poolManager.EnqueueTask(
                this.poolName,
                new PluginBackgroundTask(
                    delegate()
                    {
                        message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                        ProtoResponseType response = GetFirstResponse2(message);
                        if (response != null)
                        {
                            if (response.Error == ErrorCode.OperationStarted)
                            {
                                return;
                            }
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                        else
                        {
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
                )
            );
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// Finishes a forced info refresh in the same way as EndForceRefreshState, but applies the
        /// full host info, with the same Specified-flag handling of dates as RefreshInfo.
        /// </summary>
        private ErrorCode EndForceRefreshInfo(RequestIdType requestId, IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            ErrorCode result = ErrorCode.InvalidResponse;
            try
            {
                if (ExistsHostOperation(host, RequestAction.ForceRetrieveHostInfo, requestId))
                {
                    try
                    {
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                host.UpdateInfo(
                                    eventResponse.host.platform,
                                    eventResponse.host.cpu,
                                    eventResponse.host.ram,
                                    eventResponse.host.graphics,
                                    eventResponse.host.ucVer,
                                    eventResponse.host.lastCleanTimeSpecified ? (DateTime?)eventResponse.host.lastCleanTime : null,
                                    eventResponse.host.lastRegistryFixTimeSpecified ? (DateTime?)eventResponse.host.lastRegistryFixTime : null,
                                    eventResponse.host.drives,
                                    eventResponse.host.audit
                                );
                            }
                            // result feeds the callback in the finally, so it is set before the
                            // return.
                            result = eventResponse.Error;
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    finally
                    {
                        host.FireOperationFinishedEvent(RequestAction.ForceRetrieveHostInfo, requestId);
                    }
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                LongTaskManager.Instance.EndTask(requestId);
                if (endActionMethod != null)
                {
                    endActionMethod(this, new EndHostActionCallbackEventArgs
                    {
                        Action = RequestAction.ForceRetrieveHostInfo,
                        ErrorCode = result,
                        Host = host,
                        RequestId = requestId
                    }
                    );
                }
            }
        }

        /// <summary>
        /// Overload without a callback.
        /// </summary>
        public ErrorCode StartRetrieveIcons(IGeneralNetwork network, List<string> guids)
        {
            return StartRetrieveIcons(network, guids, null);
        }

        /// <summary>
        /// Requests icons by guid without blocking, one request per network at a time. One icon
        /// entry is sent for each guid, in list order. EndRetrieveIcons passes the returned general
        /// data to UpdateIcons on NoError.
        /// </summary>
        public ErrorCode StartRetrieveIcons(IGeneralNetwork network, List<string> guids, EventHandler<EndNetworkActionCallbackEventArgs> endActionMethod)
        {
            if (ExistsNetworkOperation(network, RequestAction.GNGetIcons))
            {
                return ErrorCode.OperationInProgress;
            }
            ProtoMessage message = PrepRetrieveIcons(network.AdministratorModel.ACCommunicator, guids);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType id)
            {
                EndRetrieveIcons(id, network, endActionMethod);
            }, network);
            network.FireOperationStartedEvent(RequestAction.GNGetIcons, requestId);
            poolManager.EnqueueTask(
                this.poolName,
                new PluginBackgroundTask(
                    delegate()
                    {
                        message = network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                        ProtoResponseType response = GetFirstResponse2(message);
                        if (response != null)
                        {
                            if (response.Error == ErrorCode.OperationStarted)
                            {
                                return;
                            }
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                        else
                        {
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
                )
            );
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// Finishes an icon request only while the network lists GNGetIcons under this exact id.
        /// The task is ended and the optional callback called on every path.
        /// </summary>
        private ErrorCode EndRetrieveIcons(RequestIdType requestId, IGeneralNetwork network, EventHandler<EndNetworkActionCallbackEventArgs> endActionMethod)
        {
            ErrorCode result = ErrorCode.InvalidResponse;
            try
            {
                if (ExistsNetworkOperation(network, RequestAction.GNGetIcons, requestId))
                {
                    try
                    {
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                network.UpdateIcons(eventResponse.generalData);
                            }
                            result = eventResponse.Error;
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    finally
                    {
                        network.FireOperationFinishedEvent(RequestAction.GNGetIcons, requestId);
                    }
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                LongTaskManager.Instance.EndTask(requestId);
                if (endActionMethod != null)
                {
                    endActionMethod(this, new EndNetworkActionCallbackEventArgs
                        {
                            Action = RequestAction.GNGetIcons,
                            ErrorCode = result,
                            Network = network,
                            RequestId = requestId
                        }
                    );
                }
            }
        }

        /// <summary>
        /// Replaces group.Settings with a new GroupSettings built from the server's reply, only on
        /// NoError.
        /// </summary>
        public ErrorCode RefreshSettings(IGeneralGroup group)
        {
            try
            {
                group.FireOperationStartedEvent(RequestAction.RetrieveGroupSettings);
                ProtoMessage message = RetrieveGroupSettings(group.Network.AdministratorModel.ACCommunicator, group);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        group.Settings = new GroupSettings(response.groupSettings);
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
                group.FireOperationFinishedEvent(RequestAction.RetrieveGroupSettings);
            }
        }

        /// <summary>
        /// On NoError only the name and default credentials guid are copied to the local group,
        /// taken from the settings that were sent.
        /// </summary>
        public ErrorCode EditSettings(IGeneralGroup group, GroupSettings settings)
        {
            try
            {
                group.FireOperationStartedEvent(RequestAction.EditGroup);
                ProtoMessage message = EditGroup(group.Network.AdministratorModel.ACCommunicator, group, settings);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        group.UpdateGroup(settings.Name, settings.DefaultCredentialsGuid);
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
                group.FireOperationFinishedEvent(RequestAction.EditGroup);
            }
        }

        /// <summary>
        /// Host settings are refreshed from the server's reply on NoError, and the events bracket
        /// the call on the host.
        /// </summary>
        public ErrorCode RefreshSettings(IGeneralHost host)
        {
            try
            {
                host.FireOperationStartedEvent(RequestAction.RetrieveHostSettings);
                ProtoMessage message = RetrieveHostSettings(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        host.UpdateSettings(response.hostSettings);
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
                host.FireOperationFinishedEvent(RequestAction.RetrieveHostSettings);
            }
        }

        /// <summary>
        /// Unlike the group version, the local host is updated from the settings in the server's
        /// reply, not from the ones sent.
        /// </summary>
        public ErrorCode EditSettings(IGeneralHost host, HostSettings settings)
        {
            try
            {
                host.FireOperationStartedEvent(RequestAction.EditHost);
                ProtoMessage message = EditHost(host.Group.Network.AdministratorModel.ACCommunicator, host, settings);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        host.UpdateSettings(response.hostSettings);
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
                host.FireOperationFinishedEvent(RequestAction.EditHost);
            }
        }

        /// <summary>
        /// Asks the server to check settings.Credentials for the group. The request carries the
        /// group guid, a copy of the host settings with its guid cleared, and the credentials as
        /// login info. Events fire on host while the message is built from group, and only the
        /// final error code is returned.
        /// </summary>
        public ErrorCode ValidateCredentials(IGeneralGroup group, IGeneralHost host, HostSettings settings)
        {
            RegisterToNotificationsIfNecessary(group.Network.AdministratorModel);
            ProtoMessage message = ValidateHostCredentials(group.Network.AdministratorModel.ACCommunicator, group, settings);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.ValidateHostCredentials, requestId);
                message = group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                host.FireOperationFinishedEvent(RequestAction.ValidateHostCredentials, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking download of a host's log. On a final NoError the file goes to host.UpdateUCLog.
        /// No tag is given, so nothing is routed to the host during the wait.
        /// </summary>
        public ErrorCode DownloadUCLog(IGeneralHost host)
        {
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            ProtoMessage message = DownloadHostUCLog(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.ViewHostUCLog, requestId);

                message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                host.UpdateUCLog(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                host.FireOperationFinishedEvent(RequestAction.ViewHostUCLog, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking install, one per host at a time. The task is tagged with the host, so the UC*
        /// status notifications for this id reach UpdateInstallationState while the caller waits.
        /// </summary>
        public ErrorCode InstallClient(IGeneralHost host)
        {
            if (ExistsHostOperation(host, RequestAction.InstallClientOnHost))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            ProtoMessage message = InstallClientOnHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId, host);
                host.FireOperationStartedEvent(RequestAction.InstallClientOnHost, requestId);

                message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                host.FireOperationFinishedEvent(RequestAction.InstallClientOnHost, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking upgrade, one per host at a time. The host tag routes the UC* progress
        /// notifications to UpdateInstallationState during the wait.
        /// </summary>
        public ErrorCode UpgradeClient(IGeneralHost host)
        {
            if (ExistsHostOperation(host, RequestAction.UpgradeClientOnHost))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            ProtoMessage message = UpgradeClientOnHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId, host);
                host.FireOperationStartedEvent(RequestAction.UpgradeClientOnHost, requestId);
                message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                host.FireOperationFinishedEvent(RequestAction.UpgradeClientOnHost, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking uninstall, one per host at a time. It routes progress in the same way as
        /// InstallClient and UpgradeClient.
        /// </summary>
        public ErrorCode UninstallClient(IGeneralHost host)
        {
            if (ExistsHostOperation(host, RequestAction.UninstallClientFromHost))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            ProtoMessage message = UninstallClientFromHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId, host);
                host.FireOperationStartedEvent(RequestAction.UninstallClientFromHost, requestId);

                message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                host.FireOperationFinishedEvent(RequestAction.UninstallClientFromHost, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }
        /// <summary>
        /// Asynchronous audit, one per host at a time. While it runs, SimpleProgress notifications
        /// for its id go to host.UpdateAuditState. The completion delegate passes no callback to
        /// EndPerformHostAudit, so no end callback runs for audits started here.
        /// </summary>
        public ErrorCode StartPerformHostAudit(IGeneralHost host)
        {
            if (ExistsHostOperation(host, RequestAction.PerformAuditOnHost))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            ProtoMessage message = PrepPerformAuditOnHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType id)
            {
                EndPerformHostAudit(id, host, null);
            }, host);
            host.FireOperationStartedEvent(RequestAction.PerformAuditOnHost, requestId);
            poolManager.EnqueueTask(
                this.poolName,
                new PluginBackgroundTask(
                    delegate()
                    {
                        message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                        ProtoResponseType response = GetFirstResponse2(message);
                        if (response != null)
                        {
                            if (response.Error == ErrorCode.OperationStarted)
                            {
                                return;
                            }
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                        else
                        {
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
                )
            );
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// Unlike the other End methods, this one updates nothing on the host from the final
        /// response. Only the error is recorded and the finished event fired, because audit data
        /// reaches the host through the SimpleProgress notifications.
        /// </summary>
        private ErrorCode EndPerformHostAudit(RequestIdType requestId, IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            ErrorCode result = ErrorCode.InvalidResponse;
            try
            {
                if (ExistsHostOperation(host, RequestAction.PerformAuditOnHost, requestId))
                {
                    try
                    {
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            result = eventResponse.Error;
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    finally
                    {
                        host.FireOperationFinishedEvent(RequestAction.PerformAuditOnHost, requestId);
                    }
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                LongTaskManager.Instance.EndTask(requestId);
                if (endActionMethod != null)
                {
                    endActionMethod(this, new EndHostActionCallbackEventArgs
                    {
                        Action = RequestAction.PerformAuditOnHost,
                        ErrorCode = result,
                        Host = host,
                        RequestId = requestId
                    });
                }
            }
        }

        /// <summary>
        /// Reattaches the client to an audit the server is already running under requestId. A
        /// BeginNotifyingMe request carries that id. On NoError a task is started under the
        /// server's existing id with the same completion delegate as StartPerformHostAudit, and the
        /// host is marked as auditing.
        /// </summary>
        public ErrorCode ConnectToAudit(RequestIdType requestId, IGeneralHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException();
            }
            // If the host already lists a running audit, nothing is sent and OperationInProgress
            // is returned.
            if (ExistsHostOperation(host, RequestAction.PerformAuditOnHost))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            try
            {
                // The BeginNotifyingMe events bracket only the reattach request. The audit's own
                // started event follows on success and is finished later by EndPerformHostAudit.
                host.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);
                ProtoMessage message = ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // The task reuses the server's request id, so the notifications and the
                        // final response of the running audit match this task.
                        LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType id)
                        {
                            EndPerformHostAudit(id, host, null);
                        }, true, host);
                        host.FireOperationStartedEvent(RequestAction.PerformAuditOnHost, requestId);
                        return ErrorCode.NoError;
                    }
                    else
                    {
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
                host.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }

        /// <summary>
        /// Reattaches to a scan the server is running under requestId, in the same way as
        /// ConnectToAudit. The task, the events and the completion delegate all use
        /// RequestAction.ScanHosts, whichever scan kind the server is running.
        /// </summary>
        public ErrorCode ConnectToScanHosts(RequestIdType requestId, IGeneralNetwork network)
        {
            if (network == null)
            {
                throw new ArgumentNullException();
            }
            // Refused while either scan kind is listed as running on the network, the same slot
            // that StartScanHosts checks.
            if (ExistsNetworkOperation(network, RequestAction.ScanHosts) || ExistsNetworkOperation(network, RequestAction.ScanHostsWithParams))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            try
            {
                network.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);
                ProtoMessage message = ConnectToOperation(network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType id)
                        {
                            EndScanHosts(id, network, RequestAction.ScanHosts, null);
                        }, true, network);
                        network.FireOperationStartedEvent(RequestAction.ScanHosts, requestId);
                        return ErrorCode.NoError;
                    }
                    else
                    {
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
                network.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }

        /// <summary>
        /// Reattaches to a running host state monitor. As in StartHostStateMonitor, the task gets
        /// the network as tag and no completion delegate. It stays open and only routes
        /// notifications for this id to the network.
        /// </summary>
        public ErrorCode ConnectToStartHostStateMonitor(RequestIdType requestId, IGeneralNetwork network)
        {
            if (network == null)
            {
                throw new ArgumentNullException();
            }
            if (ExistsNetworkOperation(network, RequestAction.StartHostStateMonitor))
            {
                return ErrorCode.OperationInProgress;
            }
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            try
            {
                network.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);
                ProtoMessage message = ConnectToOperation(network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        LongTaskManager.Instance.StartTask(requestId, network);
                        network.FireOperationStartedEvent(RequestAction.StartHostStateMonitor, requestId);
                        return ErrorCode.NoError;
                    }
                    else
                    {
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
                network.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }

        /// <summary>
        /// Fetches the operations the server is running for the host and passes them to
        /// UpdateOperationsRunningInAcService on NoError. CheckHostOperationsAndConnect calls this
        /// before it reads host.AcServiceHostOperations.
        /// </summary>
        public ErrorCode CheckOperationsRunningOnHost(IGeneralHost host)
        {
            try
            {
                host.FireOperationStartedEvent(RequestAction.CheckRunningOperationOnHost);
                ProtoMessage message = CheckOperationsRunningOnHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        host.UpdateOperationsRunningInAcService(response.operationsInfo);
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
                host.FireOperationFinishedEvent(RequestAction.CheckRunningOperationOnHost);
            }
        }

        /// <summary>
        /// Looks up requestId among the host's server-side operations and dispatches by action.
        /// Audits stay in this class, cleaner and registry operations go to the CC plugin, and
        /// drive operations go to the DF plugin. An id not in the list, or an action with no case,
        /// gives OperationNotRunning.
        /// </summary>
        public ErrorCode ConnectToOperation(IGeneralHost host, RequestIdType requestId)
        {
            HostOperationInfo operation = host.AcServiceHostOperations.FirstOrDefault(op => op.RequestId == requestId);
            if (operation == null)
            {
                return ErrorCode.OperationNotRunning;
            }

            // drive stays null unless the host is an IDFHost and the operation names a drive guid.
            // The DF connect methods receive it in either case.
            IDFLogicalDrive drive = null;
            if (host is IDFHost && !String.IsNullOrWhiteSpace(operation.DriveGuid))
            {
                drive = (host as IDFHost).FindDrive(operation.DriveGuid);
            }

            // Both plugins are fetched before the switch, although at most one of them is used for
            // a given action.
            ICCPlugin ccPlugin = PluginManager.Instance.GetPlugin<ICCPlugin>();
            IDFPlugin dfPlugin = PluginManager.Instance.GetPlugin<IDFPlugin>();

            switch (operation.Action)
            {
                case RequestAction.PerformAuditOnHost:
                    return ConnectToAudit(requestId, host);
                case RequestAction.CZalreTraAnalyzeHost:
                    return ccPlugin.ConnectToCleanerAnalyze(requestId, host as ICCHost);
                case RequestAction.CZalreTraCleanHost:
                    return ccPlugin.ConnectToCleanerClean(requestId, host as ICCHost);
                case RequestAction.CCRegistryAnalyzeHost:
                    return ccPlugin.ConnectToRegistryAnalyze(requestId, host as ICCHost);
                case RequestAction.CCRegistryCleanHost:
                // Both registry clean variants reconnect through the same method.
                case RequestAction.CCRegistryCleanHostWithBackup:
                    return ccPlugin.ConnectToRegistryClean(requestId, host as ICCHost);
                case RequestAction.DFAnalyzeHostDrive:
                    return dfPlugin.ConnectToAnalysis(requestId, host as IDFHost, drive);
                case RequestAction.DFDefragFileListFiles:
                    return dfPlugin.ConnectToDefragFiles(requestId, host as IDFHost, drive);
                case RequestAction.DFDefragHostDrive:
                    return dfPlugin.ConnectToDefrag(requestId, host as IDFHost, drive);
                case RequestAction.DFDefragHostDriveFreespace:
                    // Example: DFDefragHostDriveFreespace passes false as the last argument here,
                    // while DFDefragHostDriveFreespaceAllowFragmentation below passes true to the
                    // same method.
                    return dfPlugin.ConnectToFreespaceDefrag(requestId, host as IDFHost, drive, false);
                case RequestAction.DFDefragHostDriveFreespaceAllowFragmentation:
                    return dfPlugin.ConnectToFreespaceDefrag(requestId, host as IDFHost, drive, true);
                case RequestAction.DFQuickDefragHostDrive:
                    return dfPlugin.ConnectToQuickDefrag(requestId, host as IDFHost, drive);
                default:
                    return ErrorCode.OperationNotRunning;
            }
        }

        /// <summary>
        /// Refreshes the host's server-side operation list and reattaches to each operation this
        /// client can follow. Audits are always reattached, cleaner and registry operations only
        /// when CC is enabled for the host, and drive operations only when DF is enabled. A null
        /// host or a failed refresh returns quietly, and the result of each reconnect is ignored.
        /// </summary>
        public void CheckHostOperationsAndConnect(IGeneralHost host)
        {
            if (host == null)
            {
                return;
            }
            if (this.CheckOperationsRunningOnHost(host) != ErrorCode.NoError)
            {
                return;
            }
            // The enabled flags are read once, before the loop, so every operation in this pass is
            // judged against the same values.
            bool ccIsEnabled = host.IsCCEnabled;
            bool dfIsEnabled = host.IsDFEnabled;
            // Actions without a case are skipped. The continue statements only move on to the next
            // operation.
            foreach (HostOperationInfo hostOperation in host.AcServiceHostOperations)
            {
                switch (hostOperation.Action)
                {
                    case RequestAction.PerformAuditOnHost:
                        ConnectToOperation(host, hostOperation.RequestId);
                        continue;
                    case RequestAction.CZalreTraAnalyzeHost:
                    case RequestAction.CZalreTraCleanHost:
                    case RequestAction.CCRegistryAnalyzeHost:
                    case RequestAction.CCRegistryCleanHost:
                    case RequestAction.CCRegistryCleanHostWithBackup:
                        if (ccIsEnabled)
                        {
                            ConnectToOperation(host, hostOperation.RequestId);
                        }
                        continue;
                    case RequestAction.DFAnalyzeHostDrive:
                    case RequestAction.DFDefragHostDrive:
                    case RequestAction.DFDefragFileListFiles:
                    case RequestAction.DFQuickDefragHostDrive:
                    case RequestAction.DFDefragHostDriveFreespace:
                    case RequestAction.DFDefragHostDriveFreespaceAllowFragmentation:
                        if (dfIsEnabled)
                        {
                            ConnectToOperation(host, hostOperation.RequestId);
                        }
                        continue;
                }
            }
        }

        /// <summary>
        /// Fetches the operations the server is running for the network and passes them to
        /// UpdateOperationsRunningInAcService on NoError, bracketed by events on the network.
        /// </summary>
        public ErrorCode CheckOperationsRunningOnNetwork(IGeneralNetwork network)
        {
            try
            {
                network.FireOperationStartedEvent(RequestAction.CheckRunningOperationOnNetwork);
                ProtoMessage message = CheckOperationsRunningOnNetwork(network.AdministratorModel.ACCommunicator, network);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        network.UpdateOperationsRunningInAcService(response.operationsInfo);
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
                network.FireOperationFinishedEvent(RequestAction.CheckRunningOperationOnNetwork);
            }
        }

        /// <summary>
        /// Same lookup as the host overload, over the network's server-side operations. Scans and
        /// the general host state monitor reconnect in this class, while the DF and CC monitors go
        /// to their plugins. If that plugin is not available, the result is Unknown rather than
        /// OperationNotRunning.
        /// </summary>
        public ErrorCode ConnectToOperation(IGeneralNetwork network, RequestIdType requestId)
        {
            NetworkOperationInfo operation = network.AcServiceNetworkOperations.FirstOrDefault(op => op.RequestId == requestId);
            if (operation == null)
            {
                return ErrorCode.OperationNotRunning;
            }

            IDFPlugin dfPlugin = PluginManager.Instance.GetPlugin<IDFPlugin>();
            ICCPlugin ccPlugin = PluginManager.Instance.GetPlugin<ICCPlugin>();

            switch (operation.Action)
            {
                // Both scan kinds reconnect through ConnectToScanHosts.
                case RequestAction.ScanHosts:
                case RequestAction.ScanHostsWithParams:
                    return ConnectToScanHosts(requestId, network);
                case RequestAction.StartHostStateMonitor:
                    return ConnectToStartHostStateMonitor(requestId, network);
                case RequestAction.DFStartHostStateMonitor:
                    if (dfPlugin != null)
                    {
                        return dfPlugin.ConnectToStartHostStateMonitor(requestId, network as IDFNetwork);
                    }
                    else
                    {
                        return ErrorCode.Unknown;
                    }
                case RequestAction.CCStartHostStateMonitor:
                    if (ccPlugin != null)
                    {
                        return ccPlugin.ConnectToStartHostStateMonitor(requestId, network as ICCNetwork);
                    }
                    else
                    {
                        return ErrorCode.Unknown;
                    }
                default:
                    return ErrorCode.OperationNotRunning;
            }
        }

        /// <summary>
        /// Refreshes the network's server-side operation list and reattaches to every scan and host
        /// state monitor in it. A null network or a failed refresh returns without doing anything,
        /// and the result of each reconnect is ignored.
        /// </summary>
        public void CheckNetworkOperationsAndConnect(IGeneralNetwork network)
        {
            if (network == null)
            {
                return;
            }
            if (this.CheckOperationsRunningOnNetwork(network) != ErrorCode.NoError)
            {
                return;
            }
            // The loop reads AcServiceNetworkOperations as refreshed by the call above. Actions
            // not listed in the switch are skipped.
            foreach (NetworkOperationInfo network_operation in network.AcServiceNetworkOperations)
            {
                switch (network_operation.Action)
                {
                    case RequestAction.ScanHosts:
                    case RequestAction.StartHostStateMonitor:
                    case RequestAction.ScanHostsWithParams:
                    case RequestAction.DFStartHostStateMonitor:
                    case RequestAction.CCStartHostStateMonitor:
                        ConnectToOperation(network, network_operation.RequestId);
                        continue;
                }
            }
        }

        /// <summary>
        /// Blocking download of the server's logs and dumps from start onward. When end is null, no
        /// end time is sent. On a final NoError the zipped file is stored on the service.
        /// </summary>
        public ErrorCode RetrieveLogsAndDumps(IGeneralACService acService, DateTime start, DateTime? end)
        {
            ProtoMessage message = RetrieveLogsAndDumps(acService.ACCommunicator, start, end);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.RetrieveLogsAndDumps, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                acService.UpdateAcServiceZippedLogs(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.RetrieveLogsAndDumps, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Same flow as RetrieveLogsAndDumps under its own action. The result goes to
        /// UpdateEndpointAgentsZippedLogs.
        /// </summary>
        public ErrorCode RetrieveEndpointAgentsLogsAndDumps(IGeneralACService acService, DateTime start, DateTime? end)
        {
            ProtoMessage message = RetrieveEndpointAgentsLogsAndDumps(acService.ACCommunicator, start, end);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.RetrieveUCLogsAndDumps, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                acService.UpdateEndpointAgentsZippedLogs(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.RetrieveUCLogsAndDumps, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Same flow again. The zipped file goes to UpdateServiceConfigToolZippedLogs, and the
        /// events use RetrieveSCTLogs.
        /// </summary>
        public ErrorCode RetrieveServiceConfigToolLogsAndDumps(IGeneralACService acService, DateTime start, DateTime? end)
        {
            ProtoMessage message = RetrieveServiceConfigToolLogsAndDumps(acService.ACCommunicator, start, end);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.RetrieveSCTLogs, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                acService.UpdateServiceConfigToolZippedLogs(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.RetrieveSCTLogs, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking fetch of the current log, with no time span. On a final NoError the file goes
        /// to UpdateAcServiceLog.
        /// </summary>
        public ErrorCode RetrieveCurrentLog(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveCurrentLog(acService.ACCommunicator);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.RetrieveCurrentLog, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                acService.UpdateAcServiceLog(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.RetrieveCurrentLog, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking restart of the agent service on one host, tagged with the host. Only the final
        /// error is returned, and there is no in-progress check.
        /// </summary>
        public ErrorCode RestartAgentService(IGeneralHost host)
        {
            ProtoMessage message = RestartAgentService(host.Group.Network.AdministratorModel.ACCommunicator, host);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId, host);
                host.FireOperationStartedEvent(RequestAction.RestartHostAgentService, requestId);
                message = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                host.FireOperationFinishedEvent(RequestAction.RestartHostAgentService, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Blocking fetch of the configuration summary. On a final NoError the file is stored on
        /// the service.
        /// </summary>
        public ErrorCode RetrieveConfigurationSummary(IGeneralACService acService)
        {
            ProtoMessage message = RetrieveConfigurationSummary(acService.ACCommunicator);
            RequestIdType requestId = new RequestIdType(message.requests[0].id);
            try
            {
                LongTaskManager.Instance.StartTask(requestId);
                acService.FireOperationStartedEvent(RequestAction.RetrieveConfigSummary, requestId);
                message = acService.ACCommunicator.InvokeRequest2(message);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne(Timeout.Infinite);
                        ProtoResponseType eventResponse = LongTaskManager.Instance.GetResponse2(requestId);
                        if (eventResponse != null)
                        {
                            if (eventResponse.Error == ErrorCode.NoError)
                            {
                                acService.UpdateAcServiceConfigSummary(eventResponse.file);
                            }
                            return eventResponse.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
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
                acService.FireOperationFinishedEvent(RequestAction.RetrieveConfigSummary, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Synchronous. The host is validated before the try, so a bad argument fires no events.
        /// Only the server's error code is returned.
        /// </summary>
        public ErrorCode EraseHostMachineID(IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException("host");
            }
            try
            {
                host.FireOperationStartedEvent(RequestAction.EraseHostMachineID);
                ProtoMessage message = EraseHostMachineID(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    return response.Error;
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.EraseHostMachineID);
            }
        }

        /// <summary>
        /// Sends the request and returns NoError whenever InvokeRequest2 returns without throwing.
        /// The reply is never inspected, and only the finished event is fired.
        /// </summary>
        public ErrorCode CrashService(IGeneralACService acService)
        {
            if (acService == null)
            {
                throw new ArgumentNullException();
            }
            try
            {
                ProtoMessage message = CrashService(acService.ACCommunicator);
                message = acService.ACCommunicator.InvokeRequest2(message);
                return ErrorCode.NoError;
            }
            finally
            {
                acService.FireOperationFinishedEvent(RequestAction.CrashService);
            }
        }

        /// <summary>
        /// The host name comes back in response.hostSettings.name. A NoError reply without a name
        /// is turned into InvalidResponse, and nothing is stored.
        /// </summary>
        public ErrorCode GetServiceHostName(IGeneralACService acService)
        {
            ProtoMessage message = GetServiceHostName(acService.ACCommunicator);
            message = acService.ACCommunicator.InvokeRequest2(message);
            ProtoResponseType response = GetFirstResponse2(message);
            if (response != null)
            {
                if (response.Error == ErrorCode.NoError)
                {
                    if (response.hostSettings.name == null)
                    {
                        return ErrorCode.InvalidResponse;
                    }
                    acService.UpdateServerHostName(response.hostSettings.name);
                }
                return response.Error;
            }
            else
            {
                return ErrorCode.InvalidResponse;
            }
        }

        /// <summary>
        /// Checks the host and the whole chain host.Group.Network.AdministratorModel before firing
        /// events, because the communicator is reached through that chain. A broken chain throws
        /// ArgumentException.
        /// </summary>
        public ErrorCode CrashAgent(IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException("host");
            }
            if (host.Group == null || host.Group.Network == null || host.Group.Network.AdministratorModel == null)
            {
                throw new ArgumentException("group");
            }
            try
            {
                host.FireOperationStartedEvent(RequestAction.CrashAgent);
                ProtoMessage message = CrashAgent(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    return response.Error;
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.CrashAgent);
            }
        }
        /// <summary>
        /// Asks for the Active Directory tree below one LDAP path. A NoError reply without a tree
        /// counts as InvalidResponse, so NoError is returned only after UpdateADTree has been
        /// called.
        /// </summary>
        public ErrorCode GetADTree(IGeneralACService acService, LdapPathInfo path)
        {
            try
            {
                acService.FireOperationStartedEvent(RequestAction.GetADTree);
                ProtoMessage message = GetADTree(acService.ACCommunicator, path);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        if (response.adTree != null)
                        {
                            acService.UpdateADTree(response.adTree);
                            return ErrorCode.NoError;
                        }
                        return ErrorCode.InvalidResponse;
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
                acService.FireOperationFinishedEvent(RequestAction.GetADTree);
            }
        }
        /// <summary>
        /// The server name arrives in response.hostSettings.name. NoError is returned only when
        /// both hostSettings and the name are present and UpdateADServerName has run.
        /// </summary>
        public ErrorCode GetADServerPath(IGeneralACService acService)
        {
            try
            {
                acService.FireOperationStartedEvent(RequestAction.GetADServerPath);
                ProtoMessage message = GetADServerPath(acService.ACCommunicator);
                ProtoResponseType response = GetFirstResponse2(message);
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        if (response.hostSettings != null && response.hostSettings.name != null)
                        {
                            acService.UpdateADServerName(response.hostSettings.name);
                            return ErrorCode.NoError;
                        }
                        return ErrorCode.InvalidResponse;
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
                acService.FireOperationFinishedEvent(RequestAction.GetADServerPath);
            }
        }

        #region Preps and Gets

        /// <summary>
        /// Helpers in this region come in two kinds. Some only build and return the unsent message
        /// (the Prep* methods and the builders used by the blocking long tasks). The others also
        /// call InvokeRequest2 and return the reply. Callers have to match: the first kind needs
        /// its own InvokeRequest2, and the second must not be sent again. Every caller reads
        /// requests[0], so it relies on CreateRequestMessage2 to place a request there.
        /// </summary>
        private ProtoMessage PrepCancelRequest(ACManager acCommunicator, RequestIdType requestId)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CancelRequest);
            // The single operation entry names the request to cancel. The cancel message keeps its
            // own id in requests[0].id.
            requestMessage.requests[0].operationsInfo = new ProtoOperationInfoType[1];
            requestMessage.requests[0].operationsInfo[0] = new ProtoOperationInfoType() { requestId = requestId.Value };
            return requestMessage;
        }

        /// <summary>
        /// Builds the unsent login message with the fixed user name "user" and the given password.
        /// The public Login sends it.
        /// </summary>
        private ProtoMessage Login(ACManager acCommunicator, string password)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.Login);
            requestMessage.requests[0].loginInfo = new ProtoCredentialsType
            {
                username = "user",
                password = password
            };
            return requestMessage;
        }

        /// <summary>
        /// Copies the old, new and confirmation passwords as given, with no local comparison, and
        /// sends the request at once.
        /// </summary>
        private ProtoMessage ChangeApplicationPassword(ACManager acCommunicator, PasswordChange passwordChange)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ChangeApplicationPassword);
            requestMessage.requests[0].newApplicationPassword = new ProtoPasswordChangeType()
            {
                oldPassword = passwordChange.OldPassword,
                newPassword = passwordChange.NewPassword,
                newPasswordConfirm = passwordChange.NewPasswordConfirm
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }
        /// <summary>
        /// This helper and the other Retrieve*Options, RetrieveLicenseInfo and RetrieveACInfo
        /// helpers carry nothing but the action, and they return the server's reply.
        /// </summary>
        private ProtoMessage RetrieveNetworkOptions(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveNetworkOptions);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        private ProtoMessage RetrieveRemoteInstallationOptions(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveRemoteInstallationOptions);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        private ProtoMessage RetrieveActiveDirectoryOptions(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveADOptions);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Converts the whole Settings object into its wire form and sends it.
        /// </summary>
        private ProtoMessage EditNetworkOptions(ACManager acCommunicator, Settings settings)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.EditNetworkOptions);
            requestMessage.requests[0].settings = new ProtoSettingsType(settings);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Example: guids ["a", "b"] gives an icons array of two entries with guid "a" and then
        /// "b", and an empty list gives an empty array. A null list makes the query throw
        /// ArgumentNullException.
        /// </summary>
        private ProtoMessage PrepRetrieveIcons(ACManager acCommunicator, List<string> guids)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.GNGetIcons);
            message.requests[0].generalData = new ProtoGNDataType
            {
                icons = (from g in guids select new ProtoIconType { guid = g }).ToArray()
            };
            return message;
        }

        /// <summary>
        /// Sends the full converted settings, in the same way as EditNetworkOptions.
        /// </summary>
        private ProtoMessage EditRemoteInstallationOptions(ACManager acCommunicator, Settings settings)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.EditRemoteInstallationOptions);
            requestMessage.requests[0].settings = new ProtoSettingsType(settings);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Unlike the other Edit helpers, this one sends only the LDAP paths. A fresh settings
        /// object gets one entry per path, so three paths give an array of length three, and every
        /// other field keeps its default.
        /// </summary>
        private ProtoMessage EditActiveDirectoryOptions(ACManager acCommunicator, Settings settings)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.EditADOptions);
            requestMessage.requests[0].settings = new ProtoSettingsType();
            requestMessage.requests[0].settings.adLdapPaths = new ProtoADLdapPathType[settings.LdapPaths.Count];
            for (int i = 0; i < settings.LdapPaths.Count; i++)
            {
                requestMessage.requests[0].settings.adLdapPaths[i] = new ProtoADLdapPathType(settings.LdapPaths[i]);
            }
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        private ProtoMessage RetrieveLicenseInfo(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveLicenseInfo);
            return acCommunicator.InvokeRequest2(requestMessage);
        }
        private ProtoMessage RetrieveACInfo(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveACInfo);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Builds an unsent Activate message with only the key set in the license part.
        /// </summary>
        private ProtoMessage Activate(ACManager acCommunicator, string key)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.Activate);
            requestMessage.requests[0].license = new ProtoLicenseType()
            {
                key = key
            };
            return requestMessage;
        }

        /// <summary>
        /// No payload. The blocking caller sends the message itself.
        /// </summary>
        private ProtoMessage CheckDRANENEX1ImportAvailability(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CheckDRANENEX1ImportAvailable);
            return requestMessage;
        }

        /// <summary>
        /// Only the password is set in the login info. The user name stays unset.
        /// </summary>
        private ProtoMessage ImportFromDRANENEX1(ACManager acCommunicator, string password)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ImportFromDRANENEX1);
            requestMessage.requests[0].loginInfo = new ProtoCredentialsType()
            {
                password = password
            };
            return requestMessage;
        }

        private ProtoMessage CheckForUpdates(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CheckUpdates);
            return requestMessage;
        }

        /// <summary>
        /// Throws before building anything when info or its file list is null. The request gets one
        /// update-file entry per file, in the same order.
        /// </summary>
        private ProtoMessage Update(ACManager acCommunicator, UpdateInfo info)
        {
            if (info == null || info.Files == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.Update);
            requestMessage.requests[0].updateInfo = new ProtoUpdateInfoTypeUpdateFile[info.Files.Count];
            for (int i = 0; i < info.Files.Count; i++)
            {
                requestMessage.requests[0].updateInfo[i] = new ProtoUpdateInfoTypeUpdateFile(info.Files[i]);
            }
            return requestMessage;
        }

        /// <summary>
        /// Builds an unsent message with no payload.
        /// </summary>
        private ProtoMessage ListHosts(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ListHosts);
            return requestMessage;
        }

        /// <summary>
        /// Sends a regular group with its name and optional default credentials id. No parent guid
        /// is set, which is how this request differs from AddGroupToGroup.
        /// </summary>
        private ProtoMessage AddGroupToNetwork(ACManager acCommunicator, string name, string credentialsGuid)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.AddGroupToNetwork);
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType()
            {
                name = name,
                defaultCredentialsId = credentialsGuid,
                type = ProtoGroupSettingsTypeType.regular
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// itemGuid carries the parent group's guid. A parent without settings or guid throws
        /// ArgumentNullException before the message is built.
        /// </summary>
        private ProtoMessage AddGroupToGroup(ACManager acCommunicator, IGeneralGroup group, string name, string credentialsGuid)
        {
            if (group == null || group.Settings == null || group.Settings.Guid == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.AddGroupToGroup);
            requestMessage.requests[0].itemGuid = group.Settings.Guid;
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType()
            {
                name = name,
                defaultCredentialsId = credentialsGuid,
                type = ProtoGroupSettingsTypeType.regular
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// The server identifies the group only by its guid. The request is sent at once.
        /// </summary>
        private ProtoMessage DeleteGroup(ACManager acCommunicator, IGeneralGroup group)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.DeleteGroup);
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType()
            {
                guid = group.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Unsent, because ReloadADGroup sends it itself inside its long task.
        /// </summary>
        private ProtoMessage ReloadADGroup(ACManager acCommunicator, IGeneralGroup group)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ReloadADGroup);
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType()
            {
                guid = group.Settings.Guid
            };
            return requestMessage;
        }

        /// <summary>
        /// Example: with initialState HostState.Unknown, neither initialState nor its Specified
        /// flag is set. Any other state is converted with ToProtoHostStateType, and
        /// initialStateSpecified becomes true.
        /// </summary>
        private ProtoMessage AddHost(ACManager acCommunicator, HostSettings settings, IGeneralGroup group, HostState initialState)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.AddHost);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType(settings);
            if (initialState != HostState.Unknown)
            {
                requestMessage.requests[0].hostSettings.initialState = initialState.ToProtoHostStateType();
                requestMessage.requests[0].hostSettings.initialStateSpecified = true;
            }
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType()
            {
                guid = group.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Sends only the host guid and returns the reply.
        /// </summary>
        private ProtoMessage DeleteHost(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.DeleteHost);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Unsent, because CreateNetworkProfile sends it within its long task.
        /// </summary>
        private ProtoMessage CreateNetworkProfile(ACManager acCommunicator, bool ping, bool tracert, bool ipconfig)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CreateNetworkProfile);
            requestMessage.requests[0].networkProfileInfo = new ProtoNetworkProfileOptionsType()
            {
                doPing = ping,
                doTracert = tracert,
                doIpconfig = ipconfig
            };
            return requestMessage;
        }

        /// <summary>
        /// Requests exactly one installer entry with the given name and isDefault false.
        /// </summary>
        private ProtoMessage CreatePairedInstaller(ACManager acCommunicator, string installerName)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CreatePairedInstaller);
            requestMessage.requests[0].settings = new ProtoSettingsType
            {
                installers = new ProtoSettingsTypeInstaller[] 
                {
                    new ProtoSettingsTypeInstaller
                {
                    name = installerName,
                    isDefault = false
                } 
                }
            };
            return requestMessage;
        }

        /// <summary>
        /// Example: ipFrom "a" with ipTo null, empty or whitespace yields only startIp. A non-blank
        /// ipTo also sets endIp.
        /// </summary>
        private ProtoMessage ScanHostsAdvanced(ACManager acCommunicator, string ipFrom, string ipTo)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ScanHostsAdvanced);
            requestMessage.requests[0].ipRange = new ProtoIPRangeType()
            {
                startIp = new ProtoIPType() { ip = ipFrom }
            };
            if (!String.IsNullOrWhiteSpace(ipTo))
            {
                requestMessage.requests[0].ipRange.endIp = new ProtoIPType() { ip = ipTo };
            }
            return requestMessage;
        }
        /// <summary>
        /// The plain scan carries no payload.
        /// </summary>
        private ProtoMessage ScanHosts(ACManager acCommunicator)
        {
            return acCommunicator.CreateRequestMessage2(RequestAction.ScanHosts);
        }
        /// <summary>
        /// The parameterised scan copies the whole settings object into the request.
        /// </summary>
        private ProtoMessage ScanHosts(ACManager acCommunicator, Settings settings)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ScanHostsWithParams);
            requestMessage.requests[0].settings = new ProtoSettingsType(settings);
            return requestMessage;
        }

        /// <summary>
        /// itemGuid names the group being edited, and the new settings are converted in full.
        /// </summary>
        private ProtoMessage EditGroup(ACManager acCommunicator, IGeneralGroup group, GroupSettings settings)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.EditGroup);
            requestMessage.requests[0].itemGuid = group.Settings.Guid;
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType(settings);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// The copied host settings get their guid cleared, so the request identifies the group but
        /// no existing host. The credentials travel separately as login info.
        /// </summary>
        private ProtoMessage ValidateHostCredentials(ACManager acCommunicator, IGeneralGroup group, HostSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ValidateHostCredentials);
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType();
            requestMessage.requests[0].groupSettings.guid = group.Settings.Guid;
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType(settings);
            requestMessage.requests[0].hostSettings.guid = null;
            requestMessage.requests[0].loginInfo = new ProtoCredentialsType(settings.Credentials);
            return requestMessage;
        }

        /// <summary>
        /// Unsent. The caller runs it as a long task and waits for the file.
        /// </summary>
        private ProtoMessage DownloadHostUCLog(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ViewHostUCLog);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return requestMessage;
        }
        /// <summary>
        /// itemGuid names the host being edited, and the new settings are converted in full and
        /// sent at once.
        /// </summary>
        private ProtoMessage EditHost(ACManager acCommunicator, IGeneralHost host, HostSettings settings)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.EditHost);
            requestMessage.requests[0].itemGuid = host.Settings.Guid;
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType(settings);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// The install, upgrade and uninstall builders differ only in their action. Each sends just
        /// the host guid and is left unsent for the blocking caller.
        /// </summary>
        private ProtoMessage InstallClientOnHost(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.InstallClientOnHost);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return requestMessage;
        }

        private ProtoMessage UpgradeClientOnHost(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.UpgradeClientOnHost);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return requestMessage;
        }

        private ProtoMessage UninstallClientFromHost(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.UninstallClientFromHost);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return requestMessage;
        }

        /// <summary>
        /// Sends both the guid and the name and returns the reply at once.
        /// PrepForceRefreshHostState below builds the same payload but leaves it unsent.
        /// </summary>
        private ProtoMessage RefreshHostState(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RefreshHostState);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid,
                name = host.Settings.Name
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }
        /// <summary>
        /// Unsent, because StartForceRefreshState sends it on the pool.
        /// </summary>
        private ProtoMessage PrepForceRefreshHostState(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ForceRefreshHostState);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid,
                name = host.Settings.Name
            };
            return requestMessage;
        }

        /// <summary>
        /// Sends only the host guid and returns the reply.
        /// </summary>
        private ProtoMessage RetrieveHostSettings(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveHostSettings);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        private ProtoMessage RetrieveHostInfo(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveHostInfo);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }
        /// <summary>
        /// Unsent, because StartForceRefreshInfo sends it on the pool.
        /// </summary>
        private ProtoMessage PrepForceRetrieveHostInfo(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.ForceRetrieveHostInfo);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return requestMessage;
        }

        /// <summary>
        /// Sends only the group guid and returns the reply.
        /// </summary>
        private ProtoMessage RetrieveGroupSettings(ACManager acCommunicator, IGeneralGroup group)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveGroupSettings);
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType()
            {
                guid = group.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Both guids are required. The server gets the target group guid and the host guid, and no
        /// source group.
        /// </summary>
        private ProtoMessage MoveHostToGroup(ACManager acCommunicator, IGeneralHost host, IGeneralGroup group)
        {
            if (host == null || host.Settings == null || group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.MoveHostToGroup);
            requestMessage.requests[0].groupSettings = new ProtoGroupSettingsType()
            {
                guid = group.Settings.Guid
            };
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Unsent, because StartPerformHostAudit sends it on the pool.
        /// </summary>
        private ProtoMessage PrepPerformAuditOnHost(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.PerformAuditOnHost);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return requestMessage;
        }

        /// <summary>
        /// Sends the host guid and returns the list of running operations in the reply.
        /// </summary>
        private ProtoMessage CheckOperationsRunningOnHost(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CheckRunningOperationOnHost);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// The network argument is only checked for null. The request itself carries no network
        /// identifier.
        /// </summary>
        private ProtoMessage CheckOperationsRunningOnNetwork(ACManager acCommunicator, IGeneralNetwork network)
        {
            if (network == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CheckRunningOperationOnNetwork);
            return acCommunicator.InvokeRequest2(requestMessage);
        }
        /// <summary>
        /// BeginNotifyingMe carries the server-side operation's id in a single entry, the same
        /// shape as PrepCancelRequest, and is sent at once.
        /// </summary>
        private ProtoMessage ConnectToOperation(ACManager acCommunicator, RequestIdType requestId)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.BeginNotifyingMe);
            requestMessage.requests[0].operationsInfo = new ProtoOperationInfoType[1];
            requestMessage.requests[0].operationsInfo[0] = new ProtoOperationInfoType
            {
                requestId = requestId.Value
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Example: start set and end null gives a time span with only start. With end set, both
        /// end and endSpecified = true are written.
        /// </summary>
        private ProtoMessage RetrieveLogsAndDumps(ACManager acCommunicator, DateTime start, DateTime? end)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveLogsAndDumps);
            requestMessage.requests[0].timeSpan = new ProtoTimeSpanType()
            {
                start = start
            };
            if (end.HasValue)
            {
                requestMessage.requests[0].timeSpan.end = end.Value;
                requestMessage.requests[0].timeSpan.endSpecified = true;
            }
            return requestMessage;
        }

        private ProtoMessage RetrieveEndpointAgentsLogsAndDumps(ACManager acCommunicator, DateTime start, DateTime? end)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveUCLogsAndDumps);
            requestMessage.requests[0].timeSpan = new ProtoTimeSpanType()
            {
                start = start
            };
            if (end.HasValue)
            {
                requestMessage.requests[0].timeSpan.end = end.Value;
                requestMessage.requests[0].timeSpan.endSpecified = true;
            }
            return requestMessage;
        }

        private ProtoMessage RetrieveServiceConfigToolLogsAndDumps(ACManager acCommunicator, DateTime start, DateTime? end)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RetrieveSCTLogs);
            requestMessage.requests[0].timeSpan = new ProtoTimeSpanType()
            {
                start = start
            };
            if (end.HasValue)
            {
                requestMessage.requests[0].timeSpan.end = end.Value;
                requestMessage.requests[0].timeSpan.endSpecified = true;
            }
            return requestMessage;
        }

        /// <summary>
        /// No payload. The blocking caller sends it.
        /// </summary>
        private ProtoMessage RetrieveCurrentLog(ACManager acCommunicator)
        {
            return acCommunicator.CreateRequestMessage2(RequestAction.RetrieveCurrentLog);
        }

        private ProtoMessage RetrieveConfigurationSummary(ACManager acCommunicator)
        {
            return acCommunicator.CreateRequestMessage2(RequestAction.RetrieveConfigSummary);
        }

        /// <summary>
        /// Unsent. RestartAgentService sends it within its long task.
        /// </summary>
        private ProtoMessage RestartAgentService(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.RestartHostAgentService);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return requestMessage;
        }
        /// <summary>
        /// Sends the host guid and returns the reply at once.
        /// </summary>
        private ProtoMessage EraseHostMachineID(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.EraseHostMachineID);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Unsent, because the monitor request is sent on the pool.
        /// </summary>
        private ProtoMessage StartHostStateMonitor(ACManager acCommunicator)
        {
            return acCommunicator.CreateRequestMessage2(RequestAction.StartHostStateMonitor);
        }
        private ProtoMessage CrashService(ACManager acCommunicator)
        {
            return acCommunicator.CreateRequestMessage2(RequestAction.CrashService);
        }
        private ProtoMessage GetServiceHostName(ACManager acCommunicator)
        {
            return acCommunicator.CreateRequestMessage2(RequestAction.GetServiceHostName);
        }

        /// <summary>
        /// Sends the host guid and returns the reply.
        /// </summary>
        private ProtoMessage CrashAgent(ACManager acCommunicator, IGeneralHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.CrashAgent);
            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType()
            {
                guid = host.Settings.Guid
            };
            return acCommunicator.InvokeRequest2(requestMessage);
        }
        /// <summary>
        /// Wraps the single LDAP path in a settings object with a one-element path array.
        /// </summary>
        private ProtoMessage GetADTree(ACManager acCommunicator, LdapPathInfo ldapPathInfo)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.GetADTree);
            requestMessage.requests[0].settings = new ProtoSettingsType();
            requestMessage.requests[0].settings.adLdapPaths = new ProtoADLdapPathType[1];
            requestMessage.requests[0].settings.adLdapPaths[0] = new ProtoADLdapPathType(ldapPathInfo);
            return acCommunicator.InvokeRequest2(requestMessage);
        }
        private ProtoMessage GetADServerPath(ACManager acCommunicator)
        {
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.GetADServerPath);
            return acCommunicator.InvokeRequest2(requestMessage);
        }

        /// <summary>
        /// Returns the first response or null. Example: a null message, null responses or an empty
        /// array gives null, which callers report as InvalidResponse (Timeout in Login). Entries
        /// after the first are ignored.
        /// </summary>
        private ProtoResponseType GetFirstResponse2(ProtoMessage message)
        {
            if (message == null || message.responses == null || message.responses.Length < 1)
            {
                return null;
            }
            return message.responses[0];
        }


        #endregion

        #region Exists operation
        /// <summary>
        /// These checks read the model's own list of running operations, not the server's. An
        /// action counts as running when GetRunningOperations returns a non-empty array for it.
        /// </summary>
        private bool ExistsACServiceOperation(IGeneralACService acService, RequestAction action)
        {
            return ((acService.GetRunningOperations(action)).Length != 0);
        }
        private bool ExistsNetworkOperation(IGeneralNetwork network, RequestAction action)
        {
            return ((network.GetRunningOperations(action)).Length != 0);
        }
        /// <summary>
        /// Id-specific check: true only when an entry for the action has Key equal to requestId. A
        /// newer operation of the same action under another id does not count, so a stale
        /// completion cannot finish it.
        /// </summary>
        private bool ExistsNetworkOperation(IGeneralNetwork network, RequestAction action, RequestIdType requestId)
        {
            return (network.GetRunningOperations(action).Any(op => op.Key == requestId));
        }
        private bool ExistsGroupOperation(IGeneralGroup group, RequestAction action)
        {
            return ((group.GetRunningOperations(action)).Length != 0);
        }
        private bool ExistsHostOperation(IGeneralHost host, RequestAction action)
        {
            return ((host.GetRunningOperations(action)).Length != 0);
        }
        /// <summary>
        /// Host version of the id-specific check. The End* methods and the audit progress routing
        /// use it.
        /// </summary>
        private bool ExistsHostOperation(IGeneralHost host, RequestAction action, RequestIdType requestId)
        {
            return (host.GetRunningOperations(action).Any(op => op.Key == requestId));
        }
        #endregion

        /// <summary>
        /// Attaches acManager_NotificationReceive2 to a service's communicator once per service
        /// instance. Identity is by reference, so two distinct objects for the same server are both
        /// subscribed.
        /// </summary>
        private void RegisterToNotificationsIfNecessary(IGeneralACService acService)
        {
            lock (observedAcServicesLock)
            {
                // Exists with ReferenceEquals is used instead of Contains, so an Equals override
                // on a service cannot make two instances count as one.
                if (!observedAcServices.Exists(delegate(IGeneralACService s) { return object.ReferenceEquals(s, acService); }))
                {
                    observedAcServices.Add(acService);
                    acService.ACCommunicator.NotificationReceive2 += new NotificationHandler2(acManager_NotificationReceive2);
                }
            }
        }
    }
}
