/*
 * Sends CC requests to agents through each network's ACCommunicator and applies the replies to
 * ICCHost, ICCGroup and ICCNetwork objects. Short calls build a request with the private builders
 * near the end, send it on the caller's thread and, when the agent first answers OperationStarted,
 * block on LongTaskManager's event for that request id until the final reply can be read with
 * GetResponse2. Long operations (cleaner analyze and clean, registry analyze and clean, forced
 * rule refresh, host state monitor) register a LongTaskManager task tagged with a host or network,
 * usually with a completion delegate. They queue the agent call on the "CommunicationPool" and
 * return OperationStarted at once, so progress arrives through acManager_NotificationReceive2 and
 * the final reply through the matching End method. ExistsHostOperation checks keep an analyze and
 * a clean of the same kind from overlapping on one host, and Initialize must run before any long
 * operation because it supplies the pool manager.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.Shared.Plugins
{
    /// <summary>
    /// A single instance serves every network it is handed: the notification subscription list and
    /// the registry progress simulator are shared by all hosts this plugin touches.
    /// </summary>
    public class CCPlugin : ICCPlugin
    {
        /// <summary>
        /// AC services whose ACCommunicator already has acManager_NotificationReceive2 attached.
        /// RegisterToNotificationsIfNecessary uses it to attach the handler once per service, and
        /// it is read and written only while holding observedAcServicesLock.
        /// </summary>
        List<IGeneralACService> observedAcServices;
        /// <summary>
        /// Lock object for observedAcServices; the existence check and the add in
        /// RegisterToNotificationsIfNecessary must happen under it together, or two callers could
        /// both see the service as missing and both subscribe.
        /// </summary>
        object observedAcServicesLock = new object();
        /// <summary>
        /// Set by Initialize and null until then, so a long operation started before Initialize
        /// fails when it reaches EnqueueTask.
        /// </summary>
        PoolManager poolManager;
        /// <summary>
        /// Name of the pool that every long operation queues its agent call on. Initialize creates
        /// it through CreatePoolIfNotExists, so an existing pool of this name is reused rather than
        /// replaced.
        /// </summary>
        readonly string poolName = "CommunicationPool";

        /// <summary>
        /// One simulator for all hosts. StartCCRegistryAnalyze adds a host to it, and the host is
        /// taken out again either when a real SimpleProgress notification overtakes
        /// FakeRegistryAnalyseProgress or when EndCCRegistryAnalyze runs.
        /// </summary>
        CCRegistryProgressSimulator ccRegistryProgressSimulator;

        #region Constructors

        /// <summary>
        /// Creates only the in-memory state: the subscription list starts empty and no pool manager
        /// exists yet, so Initialize has to follow before any Start method is used.
        /// </summary>
        public CCPlugin()
        {
            observedAcServices = new List<IGeneralACService>();
            ccRegistryProgressSimulator = new CCRegistryProgressSimulator();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the pool manager and makes sure the communication pool exists. A second call
        /// replaces the stored manager.
        /// </summary>
        public void Initialize(PoolManager poolManager)
        {
            this.poolManager = poolManager;

            // The communication pool is used to communicate with, or to wait for the communication
            // with, the agents.
            this.poolManager.CreatePoolIfNotExists(poolName, 50);
        }

        /// <summary>
        /// Routes agent notifications to the host or network that owns the operation. The request
        /// id is looked up in LongTaskManager, and the tag it returns picks the branch. A host
        /// receives progress only while it still lists a running operation of the matching action
        /// with this same request id, so notifications for a finished or different operation are
        /// dropped. Anything that matches no case reaches a break and is ignored; final replies are
        /// not handled here but through the completion delegates given to StartTask.
        /// </summary>
        private void acManager_NotificationReceive2(ProtoNotificationType notification)
        {
            if (notification != null)
            {
                object tag;

                // Ids that were never started in this process, or whose task has already ended,
                // are not found and fall through without effect.
                if (LongTaskManager.Instance.GetTag(new RequestIdType(notification.requestId), out tag))
                {
                    if (notification.operationStatus != null)
                    {
                        // Host tags come from the StartTask calls of the cleaner, registry and
                        // forced-rule operations; network tags come from the host state monitor
                        // calls. Any other tag type, or a null tag, matches neither branch.
                        if (tag is ICCHost)
                        {
                            ICCHost host = (ICCHost)tag;

                            switch (notification.operationStatus.StatusType)
                            {
                                // Cleaner analysis progress is applied only while the host runs
                                // this exact analyze request.
                                case NotificationStatus.CZalreTraAnalysisProgress:
                                    {
                                        if (ExistsHostOperation(host, RequestAction.CZalreTraAnalyzeHost, new RequestIdType(notification.requestId)))
                                        {
                                            host.CCUpdateHostState(notification);
                                            return;
                                        }
                                    }
                                    break;

                                // Clean progress is checked the same way, against
                                // CZalreTraCleanHost and the same request id.
                                case NotificationStatus.CZalreTraCleanProgress:
                                    {
                                        if (ExistsHostOperation(host, RequestAction.CZalreTraCleanHost, new RequestIdType(notification.requestId)))
                                        {
                                            host.CCUpdateHostState(notification);
                                            return;
                                        }
                                    }
                                    break;

                                // SimpleProgress is shared by registry analyze and registry clean;
                                // the request id decides which one it belongs to, and analyze is
                                // checked first.
                                case NotificationStatus.SimpleProgress:
                                    {
                                        if (ExistsHostOperation(host, RequestAction.CCRegistryAnalyzeHost, new RequestIdType(notification.requestId)))
                                        {
                                            // Since we don't have a good way to know how far the registry analysis
                                            // is along we manuelly increment the progress.
                                            //
                                            // If we get the first actual notification we stop manuelly
                                            // updating progress.
                                            if (notification.operationProgress > host.FakeRegistryAnalyseProgress)
                                            {
                                                // Example: the simulator has shown 30 and the
                                                // notification says 35, so simulation stops for this
                                                // host; a notification of 20 leaves the simulator
                                                // running, though the 20 is still passed to
                                                // CCUpdateHostState below.
                                                ccRegistryProgressSimulator.RemoveHost(host);
                                            }

                                            host.CCUpdateHostState(notification);
                                            return;
                                        }
                                        else if (ExistsHostOperation(host, RequestAction.CCRegistryCleanHost, new RequestIdType(notification.requestId)))
                                        {
                                            // Registry cleaning has no simulated progress, so its
                                            // notifications are passed straight to the host.
                                            host.CCUpdateHostState(notification);
                                            return;
                                        }
                                    }
                                    break;
                            }
                        }
                        else if (tag is ICCNetwork)
                        {
                            ICCNetwork network = (ICCNetwork)tag;

                            switch (notification.operationStatus.StatusType)
                            {
                                // The monitor reports per-host state changes through the network.
                                // The settings carried with a change may list uninstall items
                                // whose icons the network does not have yet.
                                case NotificationStatus.CCHostStateChanged:
                                    {
                                        network.CCUpdateHostState(notification);

                                        if (notification.operationStatus.ccHostStatus != null)
                                        {
                                            // ccSettings may carry no uninstall items;
                                            // CheckAndGetIcons returns early in that case.
                                            CheckAndGetIcons(network, notification.operationStatus.ccHostStatus.ccSettings);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the host state monitor.
        /// </summary>
        public ErrorCode StartHostStateMonitor(ICCNetwork network)
        {
            // Each network has a monitor that is normally active while it is in a connected state.
            // Only wait for the monitor if it hasn't already been connected yet.
            if (ExistsNetworkOperation(network, RequestAction.CCStartHostStateMonitor))
            {
                // Any monitor operation already tracked on this network counts as connected, so no
                // second request is sent.
                return ErrorCode.OperationInProgress;
            }

            // Subscribes before the request exists so that the agent's notifications for it cannot
            // arrive while nobody listens.
            RegisterToNotificationsIfNecessary(network.AdministratorModel);

            // The request is only built here; its id exists before anything is sent to the agent.
            ProtoMessage request = StartHostStateMonitor(network.AdministratorModel.ACCommunicator);
            // CreateRequestMessage2 puts the single request at index 0. Its id is the key shared
            // by LongTaskManager, the operation events and the notification lookup.
            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            // Start a long task so that we can track the communication with the agent.
            LongTaskManager.Instance.StartTask(requestId, network);
            // The task and the started event come before the request is queued, so a notification
            // that returns quickly already finds the network tag and the running operation.
            network.FireOperationStartedEvent(RequestAction.CCStartHostStateMonitor, requestId);

            // The agent call runs on the pool. This method returns without waiting for the agent,
            // and a failure is reported only through the network's events and EndTask.
            poolManager.EnqueueTask(poolName,
                new PluginBackgroundTask(() =>
                {
                    // The captured request variable is replaced by the reply message.
                    request = network.AdministratorModel.ACCommunicator.InvokeRequest2(request);

                    // Null when the reply has no responses; that case goes to the last else.
                    ProtoResponseType response = GetFirstResponse2(request);

                    if (response != null)
                    {
                        // The task stays open because the monitor keeps running on the agent, and
                        // its notifications are matched by this request id.
                        if (response.Error == ErrorCode.OperationStarted)
                        {
                            // Notification will come in acManager_NotificationReceive2 function.
                            return;
                        }
                        else if (response.Error == ErrorCode.OperationInProgress)
                        {
                            // This is the case when another machine has connected to the monitor before
                            // this one. We want this machine to be able to connect as well.
                            network.FireOperationFinishedEvent(RequestAction.CCStartHostStateMonitor, requestId, response.Error);

                            // The general plugin is asked to check the network's operations and
                            // connect to the monitor that is already running. If no general plugin
                            // is registered, nothing more happens after the finished event.
                            IGeneralPlugin defaultPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();

                            if (defaultPlugin != null)
                            {
                                defaultPlugin.CheckNetworkOperationsAndConnect(network);
                            }
                        }
                        else
                        {
                            // Any other error closes the started operation with that error code.
                            network.FireOperationFinishedEvent(RequestAction.CCStartHostStateMonitor, requestId, response.Error);
                        }

                        // Every first reply other than OperationStarted ends this task here, after
                        // its finished event.
                        LongTaskManager.Instance.EndTask(requestId);
                    }
                    else
			        {
                        // Without a usable reply only the task is ended.
                        LongTaskManager.Instance.EndTask(requestId);
			        }
                }));

            // Means the request was queued, not that the agent accepted it.
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// Refreshes the CC icon set.
        /// </summary>
        /// <param name="acService">The ACService.</param>
        public ErrorCode RefreshCCIconSet(IGeneralACService acService)
        {
            // Runs entirely on the caller's thread and uses no LongTaskManager task, because the
            // icon set comes back in one reply.
            try
            {
                // Fired before the request is built, so the finally block below always has a
                // started event to close.
                acService.FireOperationStartedEvent(RequestAction.CCRetrieveIconSet);

                // CCRetrieveIconSet both builds and sends, so this message is already the agent's
                // reply.
                ProtoMessage request = CCRetrieveIconSet(acService.ACCommunicator);
                ProtoResponseType response = GetFirstResponse2(request);

                // A reply with no responses becomes InvalidResponse below.
                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // icons is read without a null check. A NoError reply is expected to
                        // always carry zalretraSettings.
                        acService.UpdateCCIconSet(response.zalretraSettings.icons);
                    }

                    // Error codes other than NoError are returned without touching the stored icon
                    // set.
                    return response.Error;
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path, including an exception from the agent call, so listeners
                // always see the operation end.
                acService.FireOperationFinishedEvent(RequestAction.CCRetrieveIconSet);
            }
        }

        /// <summary>
        /// Refreshes the CC settings for a host.
        /// </summary>
        public ErrorCode RefreshCCSettings(ICCHost host)
        {
            // Built outside the try: a null host or host.Settings throws ArgumentNullException
            // from the builder before any event fires or task starts.
            ProtoMessage request = RetrieveHostCCSettings(host.Group.Network.AdministratorModel.ACCommunicator, host);
            // Starts as NullValue so the finally block has a value to pass even if reading the id
            // throws.
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                // The id comes from the request before it is sent; the reply below keeps the same
                // id in LongTaskManager's records.
                requestId = new RequestIdType(request.requests[0].id);
                // Unlike the long operations, no host tag or completion delegate is given; this
                // method waits for the final reply itself.
                LongTaskManager.Instance.StartTask(requestId);
                // The started event carries the request id so listeners can pair it with the
                // finished event in the finally block.
                host.FireOperationStartedEvent(RequestAction.CCRetrieveHostSettings, requestId);

                // Blocking call on the caller's thread; the reply message replaces request.
                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // OperationStarted means the agent delivers the settings later. Any other
                    // first reply, including NoError, is returned as it is and the host is not
                    // updated.
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Blocks this thread until the event for the request id is set; WaitOne
                        // without a timeout waits indefinitely.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        // The final reply for this id, read only after the wait has ended.
                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        // A missing final reply is reported as InvalidResponse, and the host is
                        // left unchanged.
                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The host takes the settings block from the agent's final reply.
                                host.UpdateCCSettings(response2.zalretraSettings.settings);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Finished event first, then the task is ended; both run on every path once the
                // try has begun, including exceptions from the agent call or the wait.
                host.FireOperationFinishedEvent(RequestAction.CCRetrieveHostSettings, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Refreshes the CC settings for a group.
        /// </summary>
        public ErrorCode RefreshCCSettings(ICCGroup group)
        {
            // Same two-stage flow as the host overload. A null group or group.Settings throws from
            // the builder before the try, so no event fires.
            ProtoMessage request = RetrieveGroupCCSettings(group.Network.AdministratorModel.ACCommunicator, group);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                // The group events carry no request id, unlike the host and network ones.
                group.FireOperationStartedEvent(RequestAction.CCRetrieveGroupSettings);

                request = group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // Only OperationStarted leads to a wait; any other first reply, including
                    // NoError, is returned without updating the group.
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Blocks without a timeout until the event for this id is set.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The group takes the settings block from the final reply.
                                group.UpdateCCSettings(response2.zalretraSettings.settings);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path inside the try, then ends the task with the id read from the
                // request.
                group.FireOperationFinishedEvent(RequestAction.CCRetrieveGroupSettings);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Refreshes the CC settings for a network.
        /// </summary>
        public ErrorCode RefreshCCSettings(ICCNetwork network)
        {
            // The network request carries no guid; the agent answers for the network as a whole.
            ProtoMessage request = RetrieveNetworkCCSettings(network.AdministratorModel.ACCommunicator);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                // The network's started event includes the request id, as the host one does.
                network.FireOperationStartedEvent(RequestAction.CCRetrieveNetworkSettings, requestId);

                request = network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // A first reply of OperationStarted is followed by a blocking wait for the
                    // final reply.
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // Settings from the final reply replace the network's settings.
                                network.UpdateCCSettings(response2.zalretraSettings.settings);
                            }

                            return response2.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
                        // Unlike the host and group overloads, an immediate NoError here is taken
                        // as carrying the settings, which are applied at once without any wait.
                        if (response.Error == ErrorCode.NoError)
                        {
                            network.UpdateCCSettings(response.zalretraSettings.settings);
                        }

                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Both steps run on every path, as in the host and group overloads.
                network.FireOperationFinishedEvent(RequestAction.CCRetrieveNetworkSettings, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Refreshes the CC rules for a host.
        /// </summary>
        public ErrorCode RefreshCCRules(ICCHost host)
        {
            // The same fetch with no completion callback.
            return RefreshCCRules(host, null);
        }
        /// <summary>
        /// Synchronous rule fetch for one host. endActionMethod, when given, is called after the
        /// finished event with the outcome, in the same callback shape that the forced refresh and
        /// the registry analysis use.
        /// </summary>
        public ErrorCode RefreshCCRules(ICCHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            // Stays InvalidResponse when no reply arrives or an exception escapes; this value is
            // what endActionMethod receives.
            ErrorCode errorCode = ErrorCode.InvalidResponse;
            try
            {
                host.FireOperationStartedEvent(RequestAction.CCRetrieveHostRules);

                // RetrieveHostCCRules sends the request itself and returns the reply, so no
                // LongTaskManager task is involved.
                ProtoMessage request = RetrieveHostCCRules(host.Group.Network.AdministratorModel.ACCommunicator, host);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // Rules and icons are touched only on NoError; any other code is just
                    // returned.
                    if (response.Error == ErrorCode.NoError)
                    {
                        // Rules are applied before the icon check; both read the same
                        // zalretraSettings block from the reply.
                        host.UpdateCCRules(response.zalretraSettings, false);

                        // Uninstall items listed in the reply may reference icons the network
                        // lacks; those are requested through the general plugin.
                        CheckAndGetIcons(host, response.zalretraSettings);
                    }

                    // Stored before the return so the finally block hands the real code to
                    // endActionMethod.
                    errorCode = response.Error;

                    return response.Error;
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.CCRetrieveHostRules);

                // Run the ending stuff last to stop it blocking the function that sent us the result.
                if (endActionMethod != null)
                {
                    // RequestId is NullValue because this call never had a tracked request.
                    endActionMethod(this, new DRANENEX.Shared.Interfaces.EndHostActionCallbackEventArgs() { Action = RequestAction.CCRetrieveHostRules, ErrorCode = errorCode, Host = host, RequestId = RequestIdType.NullValue });
                }
            }
        }

        /// <summary>
        /// Starts forcing a refresh of the CC rules for the host.
        /// </summary>
        public ErrorCode StartForceRefreshCCRules(ICCHost host)
        {
            // The forced refresh with no completion callback.
            return StartForceRefreshCCRules(host, null);
        }
        /// <summary>
        /// Forced variant of the host rule fetch that runs as a long operation: the agent answers
        /// OperationStarted and the rules arrive with the final reply, which EndForceRefreshCCRules
        /// handles. endActionMethod is passed on to that completion.
        /// </summary>
        public ErrorCode StartForceRefreshCCRules(ICCHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            // Only one forced refresh per host at a time; a second request returns at once without
            // any traffic.
            if (ExistsHostOperation(host, RequestAction.CCForceRetrieveHostRules))
            {
                return ErrorCode.OperationInProgress;
            }

            // Only built here; it is sent from the pool task below.
            ProtoMessage request = PrepForceRetrieveHostCCRules(host.Group.Network.AdministratorModel.ACCommunicator, host);
            // The request id is read before sending, so the task can be registered under it in
            // advance.
            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            // We want to know when the retrieval completes.
            LongTaskManager.Instance.StartTask(requestId, id => EndForceRefreshCCRules(id, host, endActionMethod), host);
            // The host tag lets acManager_NotificationReceive2 find this host, though none of its
            // cases routes a status to CCForceRetrieveHostRules.
            host.FireOperationStartedEvent(RequestAction.CCForceRetrieveHostRules, requestId);

            // The caller's thread does not wait for the agent; the call below runs on the
            // communication pool.
            poolManager.EnqueueTask(poolName,
                new PluginBackgroundTask(() =>
                {
                    // Pool thread: the reply message replaces the captured request.
                    request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                    ProtoResponseType response = GetFirstResponse2(request);

                    if (response != null)
                    {
                        // The final reply is awaited through the task registered above.
                        if (response.Error == ErrorCode.OperationStarted)
                        {
                            // Notification will come in acManager_NotificationReceive2 function.
                            return;
                        }
                        else
                        {
                            // Any first reply other than OperationStarted ends the task from the
                            // pool thread.
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
			        else
			        {
                        // A reply without responses is handled like an error reply.
                        LongTaskManager.Instance.EndTask(requestId);
			        }
                }));

            // The caller learns the outcome only through the host's events and endActionMethod.
            return ErrorCode.OperationStarted;
        }
        /// <summary>
        /// Completion of a forced rule refresh. It acts only when the host still lists this exact
        /// request as running; otherwise the host is left unchanged, while the task is still ended
        /// and endActionMethod still receives InvalidResponse.
        /// </summary>
        private ErrorCode EndForceRefreshCCRules(RequestIdType requestId, ICCHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            // Handed to endActionMethod; replaced only when a final reply is read.
            ErrorCode errorCode = ErrorCode.InvalidResponse;
            try
            {
            // Compares against the request id as well as the action, so a completion for an id the
            // host no longer tracks changes nothing.
            if (ExistsHostOperation(host, RequestAction.CCForceRetrieveHostRules, requestId))
            {
                try
                {
                    // A null reply is reported as InvalidResponse.
                    ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);

                    if (response != null)
                    {
                        if (response.Error == ErrorCode.NoError)
                        {
                            // Same handling as the synchronous RefreshCCRules: rules first, then
                            // any missing icons.
                            host.UpdateCCRules(response.zalretraSettings, false);

                            CheckAndGetIcons(host, response.zalretraSettings);
                        }

                        // Stored before the return so the outer finally hands this code to the
                        // callback.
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
                    // The finished event fires only on the branch that found the running
                    // operation.
                    host.FireOperationFinishedEvent(RequestAction.CCForceRetrieveHostRules, requestId);
                }
            }

            // Reached when the host has no running forced refresh with this id.
            return ErrorCode.InvalidResponse;
            }
            finally
            {
                // The outer finally ends the task on every path, including the branch that found
                // no matching operation.
                LongTaskManager.Instance.EndTask(requestId);

                // Run the ending stuff last to stop it blocking the function that sent us the result.
                if (endActionMethod != null)
                {
                    // Here RequestId carries the real id, unlike in the synchronous
                    // RefreshCCRules.
                    endActionMethod(this, new DRANENEX.Shared.Interfaces.EndHostActionCallbackEventArgs() { Action = RequestAction.CCForceRetrieveHostRules, ErrorCode = errorCode, Host = host, RequestId = requestId });
                }
            }
        }

        /// <summary>
        /// Refreshes the CC rules for a group.
        /// </summary>
        public ErrorCode RefreshCCRules(ICCGroup group)
        {
            // Synchronous group fetch; unlike the host version it neither checks icons nor takes a
            // callback.
            try
            {
                group.FireOperationStartedEvent(RequestAction.CCRetrieveGroupRules);

                // The builder sends the request and returns the reply. A null group or
                // group.Settings throws inside the try, so the finished event still fires.
                ProtoMessage request = RetrieveGroupCCRules(group.Network.AdministratorModel.ACCommunicator, group);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // The group's rules are replaced only on NoError.
                        group.UpdateCCRules(response.zalretraSettings, false);
                    }

                    return response.Error;
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path, matching the started event at the top of the try.
                group.FireOperationFinishedEvent(RequestAction.CCRetrieveGroupRules);
            }
        }

        /// <summary>
        /// Refreshes the CC app general results.
        /// </summary>
        /// <param name="host">The host.</param>
        public ErrorCode RefreshCCAppGeneralResults(ICCHost host, CCHostState finalStateOk, CCHostState finalStateBad)
        {
            // Makes sure notifications from this service are routed here before the request goes
            // out.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

            // Tracks the outcome for the finally block. It stays Unknown unless a final reply
            // arrives, so every early return ends in finalStateBad.
            ErrorCode error = ErrorCode.Unknown;

            // Built before the try; a null host or host.Settings throws here, before the host
            // state is touched.
            ProtoMessage request = RetrieveHostCCAppGeneralResults(host.Group.Network.AdministratorModel.ACCommunicator, host);

            // NullValue until the id is read, so the finally block can always call EndTask.
            RequestIdType requestId = RequestIdType.NullValue;

            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCRetrieveHostAppGeneralResults);
                // The host shows CleanerRetrievingResults until the finally block, or the chained
                // call below, sets a final state.
                host.UpdateCZalreTraHostState(CCHostState.CleanerRetrievingResults, ErrorCode.NoError, 0);

                // Blocking call on the caller's thread.
                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);

                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // Only OperationStarted leads to the wait; other first replies are returned as
                    // they are.
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        // A missing final reply leaves error at Unknown, so the finally block sets
                        // finalStateBad.
                        if (response2 != null)
                        {
                            // Copied before any branch so the finally block decides the final
                            // state from the final reply's code.
                            error = response2.Error;

                            if (response2.Error == ErrorCode.NoError)
                            {
                                // NoError without app results: the host gets finalStateBad while
                                // the code stays NoError, so the finally block does not set it a
                                // second time.
                                if (response2.zalretraResults == null || response2.zalretraResults.appResults == null)
                                {
                                    host.UpdateCZalreTraHostState(finalStateBad, response2.Error, 0);
                                }
                                else
                                {
                                    // Example: results listing rules 4, null and 9 give ids [4,
                                    // 9]; null entries are skipped.
                                    List<int> ids = new List<int>();

                                    foreach (ProtoZalreTraResultsTypeRule r in response2.zalretraResults.appResults)
                                    {
                                        if (r != null)
                                        {
                                            ids.Add(r.id);
                                        }
                                    }

                                    // Chains into the per-rule fetch, which sets finalStateOk or
                                    // finalStateBad itself. error is already NoError here, so this
                                    // method's finally only fires its finished event and ends its
                                    // own task, after the nested call has returned.
                                    return RefreshCCAppRuleResults(host, ids.ToArray(), finalStateOk, finalStateBad);
                                }
                            }

                            // Reached for NoError with missing results and for any final error
                            // code.
                            return response2.Error;
                        }
                        else
                        {
                            // No final reply: InvalidResponse is returned while the host ends in
                            // finalStateBad with Unknown.
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
                        // Any first reply other than OperationStarted is returned while error
                        // stays Unknown, so the host ends in finalStateBad with Unknown rather
                        // than with this code.
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Skipped when error is NoError, because the success paths have already set the
                // host state, either to finalStateBad for missing results or through the chained
                // call.
                if (error != ErrorCode.NoError)
                {
                    host.UpdateCZalreTraHostState(finalStateBad, error, 0);
                }

                // Fires after the final state is set.
                host.FireOperationFinishedEvent(RequestAction.CCRetrieveHostAppGeneralResults);
                // Ends the task on every path, including exceptions.
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Refreshes the CC app rule results.
        /// </summary>
        public ErrorCode RefreshCCAppRuleResults(ICCHost host, int[] ruleIds, CCHostState finalStateOk, CCHostState finalStateBad)
        {
            // Makes sure the service's notifications reach this plugin before the request is sent.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

            // Unknown until a final reply arrives, so only a final NoError leads to finalStateOk.
            ErrorCode error = ErrorCode.Unknown;

            // ruleIds is copied into the request in order; an empty array sends an empty rule
            // list, and a null array throws from the builder before the try.
            ProtoMessage request = RetrieveHostCCAppRuleResults(host.Group.Network.AdministratorModel.ACCommunicator, host, ruleIds);

            RequestIdType requestId = RequestIdType.NullValue;

            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCRetrieveHostAppRuleResults);
                // Shows CleanerRetrievingResults while this fetch runs, also when it is chained
                // from RefreshCCAppGeneralResults.
                host.UpdateCZalreTraHostState(CCHostState.CleanerRetrievingResults, ErrorCode.NoError, 0);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);

                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // Any other first reply is returned without a wait and leaves error at
                    // Unknown.
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            error = response2.Error;

                            if (response2.Error == ErrorCode.NoError)
                            {
                                // UpdateAppResults takes the zalretraResults block as the agent
                                // sent it.
                                host.UpdateAppResults(response2.zalretraResults);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Example: a final reply of NoError sets finalStateOk with NoError; a first reply
                // of OperationInProgress leaves error at Unknown and sets finalStateBad with
                // Unknown.
                if (error == ErrorCode.NoError)
                {
                    host.UpdateCZalreTraHostState(finalStateOk, error, 0);
                }
                else
                {
                    host.UpdateCZalreTraHostState(finalStateBad, error, 0);
                }

                // Finished event after the final state, then the task is ended.
                host.FireOperationFinishedEvent(RequestAction.CCRetrieveHostAppRuleResults);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Refreshes the CC registry results.
        /// </summary>
        /// <param name="host">The host.</param>
        public ErrorCode RefreshCCRegistryResults(ICCHost host, CCHostState finalStateOk, CCHostState finalStateBad)
        {
            // Same outcome tracking as the app result fetches, but the states go to the registry
            // state, not the cleaner state.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

            // Stays Unknown unless a final reply arrives, so only a final NoError yields
            // finalStateOk.
            ErrorCode error = ErrorCode.Unknown;

            // A null host or host.Settings throws here, before the try.
            ProtoMessage request = RetrieveHostCCRegistryResults(host.Group.Network.AdministratorModel.ACCommunicator, host);

            RequestIdType requestId = RequestIdType.NullValue;

            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCRetrieveHostRegistryResults);
                // The progress state and the final state in finally are both set on the registry
                // state.
                host.UpdateCCRegistryHostState(CCHostState.RegistryAnalysing, ErrorCode.NoError, 0);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);

                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // Only OperationStarted leads to the wait; any other first reply ends in
                    // finalStateBad with Unknown.
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            // Copied so the finally block can choose between the two final states.
                            error = response2.Error;

                            if (response2.Error == ErrorCode.NoError)
                            {
                                // Results are applied only on a final NoError.
                                host.UpdateRegistryResults(response2.zalretraResults);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Example: a final NoError sets finalStateOk; a missing final reply sets
                // finalStateBad with Unknown.
                if (error == ErrorCode.NoError)
                {
                    host.UpdateCCRegistryHostState(finalStateOk, error, 0);
                }
                else
                {
                    host.UpdateCCRegistryHostState(finalStateBad, error, 0);
                }

                host.FireOperationFinishedEvent(RequestAction.CCRetrieveHostRegistryResults);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Edits the CC settings for a host.
        /// </summary>
        public ErrorCode EditCCSettings(ICCHost host, CCSettings settings, ref CCSettings invalidSettings)
        {
            // The settings are copied into the request by ProtoZalreTraSettingsTypeSettings; the
            // builder throws for a null host or host.Settings before the try.
            ProtoMessage request = EditHostCCSettings(host.Group.Network.AdministratorModel.ACCommunicator, host, settings);
            // NullValue until the id is read, so the finally block always has an id to end.
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCSaveHostSettings, requestId);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    // OperationStarted leads to a wait for the final reply; other first replies
                    // are returned at once.
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The host is updated with the settings the caller sent, not with
                                // anything echoed by the agent.
                                host.UpdateCCSettings(settings);
                            }

                            // invalidSettings is rebuilt from the settings block of the first
                            // reply when that block exists; otherwise the caller's value is left
                            // unchanged.
                            if (response.zalretraSettings != null && response.zalretraSettings.settings != null)
                            {
                                invalidSettings = new CCSettings(response.zalretraSettings.settings);
                            }

                            return response2.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
                        // An immediate reply may also carry a settings block, which then becomes
                        // invalidSettings.
                        if (response.zalretraSettings != null && response.zalretraSettings.settings != null)
                        {
                            invalidSettings = new CCSettings(response.zalretraSettings.settings);
                        }

                        // This includes an immediate NoError, which returns without updating the
                        // host.
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path once the try has begun.
                host.FireOperationFinishedEvent(RequestAction.CCSaveHostSettings, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Edits the CC settings for a group.
        /// </summary>
        public ErrorCode EditCCSettings(ICCGroup group, CCSettings settings, ref CCSettings invalidSettings)
        {
            // Group version of the settings edit; the builder throws for a null group or
            // group.Settings before the try.
            ProtoMessage request = EditGroupCCSettings(group.Network.AdministratorModel.ACCommunicator, group, settings);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                // The group's started event carries no request id.
                group.FireOperationStartedEvent(RequestAction.CCSaveGroupSettings);

                request = group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The group takes the settings the caller sent once the agent
                                // confirms.
                                group.UpdateCCSettings(settings);
                            }

                            // As in the host overload, invalidSettings comes from the first
                            // reply's settings block when present.
                            if (response.zalretraSettings != null && response.zalretraSettings.settings != null)
                            {
                                invalidSettings = new CCSettings(response.zalretraSettings.settings);
                            }

                            return response2.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
                        if (response.zalretraSettings != null && response.zalretraSettings.settings != null)
                        {
                            invalidSettings = new CCSettings(response.zalretraSettings.settings);
                        }

                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path once the try has begun.
                group.FireOperationFinishedEvent(RequestAction.CCSaveGroupSettings);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Edits the CC settings for a network.
        /// </summary>
        public ErrorCode EditCCSettings(ICCNetwork network, CCSettings settings, ref CCSettings invalidSettings)
        {
            // Network version: the request carries only the settings, without a guid.
            ProtoMessage request = EditNetworkCCSettings(network.AdministratorModel.ACCommunicator, settings);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                // The network's started event carries the request id.
                network.FireOperationStartedEvent(RequestAction.CCSaveNetworkSettings, requestId);

                request = network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The network takes the settings the caller sent once the agent
                                // confirms.
                                network.UpdateCCSettings(settings);
                            }

                            // invalidSettings comes from the first reply's settings block when
                            // present, as in the other two overloads.
                            if (response.zalretraSettings != null && response.zalretraSettings.settings != null)
                            {
                                invalidSettings = new CCSettings(response.zalretraSettings.settings);
                            }

                            return response2.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
                        if (response.zalretraSettings != null && response.zalretraSettings.settings != null)
                        {
                            invalidSettings = new CCSettings(response.zalretraSettings.settings);
                        }

                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path once the try has begun.
                network.FireOperationFinishedEvent(RequestAction.CCSaveNetworkSettings, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Sets the editable CC rules for the host.
        /// </summary>
        public ErrorCode EditCCRules(ICCHost host, CCSettings settings)
        {
            // Makes sure the service's notifications reach this plugin before the request is sent.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

            // EditHostCCRules throws for a null host, host.Settings or settings; only the rule and
            // user blocks that are present go into the request.
            ProtoMessage request = EditHostCCRules(host.Group.Network.AdministratorModel.ACCommunicator, host, settings);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCSaveHostRules, requestId);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // Applied from the caller's settings once the agent confirms,
                                // through the three-argument UpdateCCRules overload rather than
                                // the two-argument one used when rules come from the agent.
                                host.UpdateCCRules(settings, true, false);
                            }

                            return response2.Error;
                        }
                        else
                        {
                            return ErrorCode.InvalidResponse;
                        }
                    }
                    else
                    {
                        // An immediate reply other than OperationStarted is returned without
                        // updating the host.
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path once the try has begun.
                host.FireOperationFinishedEvent(RequestAction.CCSaveHostRules, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Sets the editable CC rules for the group.
        /// </summary>
        public ErrorCode EditCCRules(ICCGroup group, CCSettings settings)
        {
            RegisterToNotificationsIfNecessary(group.Network.AdministratorModel);

            // Unlike the host builder, settings is not checked for null and no users block is
            // sent.
            ProtoMessage request = EditGroupCCRules(group.Network.AdministratorModel.ACCommunicator, group, settings);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                group.FireOperationStartedEvent(RequestAction.CCSaveGroupRules);

                request = group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The group's rules are replaced from the caller's settings only
                                // after the agent confirms.
                                group.UpdateCCRules(settings, true);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path once the try has begun.
                group.FireOperationFinishedEvent(RequestAction.CCSaveGroupRules);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Deletes the startup items.
        /// </summary>
        public ErrorCode DeleteStartupItems(ICCHost host, IEnumerable<CCStartupItem> items)
        {
            // Makes sure the service's notifications reach this plugin before the request is sent.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

            // Only the Guid of each item is sent.
            ProtoMessage request = DeleteCCStartupItems(host.Group.Network.AdministratorModel.ACCommunicator, host, items);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCDeleteHostStartupItems, requestId);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The caller's items are removed from the host, matching what was
                                // sent; items is enumerated again here, so it must yield the same
                                // items as when the request was built.
                                host.DeleteCCStartupItems(items);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path once the try has begun.
                host.FireOperationFinishedEvent(RequestAction.CCDeleteHostStartupItems, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Edits the startup items.
        /// </summary>
        public ErrorCode EditStartupItems(ICCHost host, IEnumerable<CCStartupItem> items, bool enable)
        {
            // Makes sure the service's notifications reach this plugin before the request is sent.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);

            // Sends each item's Guid together with isEnabled and with isEnabledSpecified set to
            // true, so the flag is marked as present even when enable is false.
            ProtoMessage request = EnableCCStartupItems(host.Group.Network.AdministratorModel.ACCommunicator, host, items, enable);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCEditHostStartupItems, requestId);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The caller's item objects are changed only after the agent
                                // confirms, then handed to the host. items is enumerated once to
                                // build the request and again here, so it must yield the same
                                // items both times.
                                foreach (CCStartupItem item in items)
                                {
                                    item.Enabled = enable;
                                }
                                host.UpdateCCStartupItemsEnable(items);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Runs on every path once the try has begun.
                host.FireOperationFinishedEvent(RequestAction.CCEditHostStartupItems, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Uninstalls the items.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="items">The items.</param>
        public ErrorCode UninstallItems(ICCHost host, IEnumerable<CCUninstallItem> items)
        {
            // Uninstall items are sent by Id; a null host or host.Settings throws before the try.
            ProtoMessage request = UninstallItems(host.Group.Network.AdministratorModel.ACCommunicator, host, items);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCRunUninstallItem, requestId);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);

                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // On success the host drops the caller's items.
                                host.DeleteCCUninstallItems(items);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.CCRunUninstallItem, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Removes uninstall entries from the agent's list. Unlike UninstallItems, the host drops
        /// the items that the final reply lists rather than the caller's items.
        /// </summary>
        public ErrorCode DeleteUninstallItems(ICCHost host, IEnumerable<CCUninstallItem> items)
        {
            // Each item is sent by Id.
            ProtoMessage request = DeleteUninstallItems(host.Group.Network.AdministratorModel.ACCommunicator, host, items);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCDeleteUninstallItems, requestId);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);
                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The items removed locally are the ones returned in the reply's
                                // uninstallItems block.
                                host.DeleteCCUninstallItems(response2.zalretraSettings.uninstallItems.items);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.CCDeleteUninstallItems, requestId);
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Renames one uninstall entry on the agent; the new name travels in the program field of
        /// the single item sent.
        /// </summary>
        public ErrorCode RenameUninstallItem(ICCHost host, CCUninstallItem item, string newName)
        {
            ProtoMessage request = RenameUninstallItem(host.Group.Network.AdministratorModel.ACCommunicator, host, item, newName);
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                requestId = new RequestIdType(request.requests[0].id);
                LongTaskManager.Instance.StartTask(requestId);
                host.FireOperationStartedEvent(RequestAction.CCEditUninstallItem, requestId);

                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Waits without a timeout for the final reply of this id.
                        LongTaskManager.Instance.GetEvent(requestId).WaitOne();

                        ProtoResponseType response2 = LongTaskManager.Instance.GetResponse2(requestId);
                        if (response2 != null)
                        {
                            if (response2.Error == ErrorCode.NoError)
                            {
                                // The host renames the items that the agent returned in its final
                                // reply.
                                host.RenameCCUninstallItem(response2.zalretraSettings.uninstallItems.items, newName);
                            }

                            return response2.Error;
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
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.CCEditUninstallItem, requestId);
                // Ends the task on every path once the try has begun.
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        #region Long tasks

        /// <summary>
        /// Starts the CC cleaner analysis for the host.
        /// </summary>
        public ErrorCode StartCZalreTraAnalyze(ICCHost host)
        {
            // Analysis with no settings, so the request carries only the host guid.
            return StartCZalreTraAnalyze(host, null);
        }
        /// <summary>
        /// Starts a cleaner analysis as a long operation. Checks and setup run on the caller's
        /// thread, the agent call runs on the pool, and EndCZalreTraAnalyze runs as the completion
        /// delegate of the task.
        /// </summary>
        public ErrorCode StartCZalreTraAnalyze(ICCHost host, CCSettings settings)
        {
            // Example: an analysis already running returns OperationInProgress; a running clean
            // returns CrossOperationInProgress; neither case sends anything or changes the host.
            if (ExistsHostOperation(host, RequestAction.CZalreTraAnalyzeHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CZalreTraCleanHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            // We need to be notified for this operation, especially he cancelled notification.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            // Set before the request is sent, so it already describes this operation while its
            // notifications arrive.
            host.LastOperationWasCleaning = false;

            ProtoMessage request = null;
            // Without settings only the host guid is sent; with settings its app, Windows and user
            // rule blocks are added.
            if (settings == null)
            {
                request = CZalreTraAnalyzeHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
            }
            else
            {
                request = CZalreTraAnalyzeHost(host.Group.Network.AdministratorModel.ACCommunicator, host, settings);
            }

            // The id is read before sending so the task can be registered under it in advance.
            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            // We want to know when it eventually completes.
            LongTaskManager.Instance.StartTask(requestId, id => EndCZalreTraAnalyze(id, host), host);
            // The operation is announced with its id before any agent traffic, so
            // ExistsHostOperation checks from notifications and from later calls find it.
            host.FireOperationStartedEvent(RequestAction.CZalreTraAnalyzeHost, requestId);
            // CleanerAnalysisStarted is shown until progress or completion replaces it.
            host.UpdateCZalreTraHostState(CCHostState.CleanerAnalysisStarted, ErrorCode.NoError, 0);

            poolManager.EnqueueTask(poolName,
                new PluginBackgroundTask(() =>
                {
                    // Runs on a pool thread after this method has returned.
                    request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                    ProtoResponseType response = GetFirstResponse2(request);

                    if (response != null)
                    {
                        // The final reply arrives through the task registered above.
                        if (response.Error == ErrorCode.OperationStarted)
                        {
                            // Notification will come in acManager_NotificationReceive2 function.
                            return;
                        }
                        else
                        {
                            // Ending the task here triggers EndCZalreTraAnalyze through the
                            // completion delegate. Whether that happens, and what state the host
                            // then gets, is up to LongTaskManager.
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
			        else
			        {
                        // A reply with no responses is treated like an error reply.
                        LongTaskManager.Instance.EndTask(requestId);
			        }
                }));

            // Returned as soon as the work is queued.
            return ErrorCode.OperationStarted;
        }
        /// <summary>
        /// Completion of a cleaner analysis. It acts only while the host still runs this exact
        /// analyze request, and the success flag decides whether the finally block forces
        /// CleanerAnalysisFailed with Unknown.
        /// </summary>
        private ErrorCode EndCZalreTraAnalyze(RequestIdType requestId, ICCHost host)
        {
            try
            {

            // Without a running analyze of this id nothing on the host changes, and
            // InvalidResponse is returned.
            if (ExistsHostOperation(host, RequestAction.CZalreTraAnalyzeHost, requestId))
            {
                // Stays false for a null reply or an exception, which leads to the forced failed
                // state below.
                bool success = false;
                try
                {
                    // A null reply leaves success false.
                    ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);

                    if (response != null)
                    {
                        // On NoError a refresh of the host's information is started, then the
                        // results are fetched synchronously on this thread.
                        if (response.Error == ErrorCode.NoError)
                        {
                            // Make a force refresh of updated information
                            PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);

                            // No app results in the completion reply, so the results are fetched
                            // in full, with analysis complete and analysis failed as the final
                            // states.
                            if (response.zalretraResults == null || response.zalretraResults.appResults == null)
                            {
                                // Set before the call so this finally block does not overwrite the
                                // final state that the nested fetch sets itself.
                                success = true;
                                return RefreshCCAppGeneralResults(host, CCHostState.CleanerAnalysisComplete, CCHostState.CleanerAnalysisFailed);
                            }
                            else
                            {
                                // Otherwise only the rules listed in the reply are fetched; null
                                // entries are skipped.
                                List<int> ids = new List<int>();

                                foreach (ProtoZalreTraResultsTypeRule r in response.zalretraResults.appResults)
                                {
                                    if (r != null)
                                    {
                                        ids.Add(r.id);
                                    }
                                }

                                success = true;
                                return RefreshCCAppRuleResults(host, ids.ToArray(), CCHostState.CleanerAnalysisComplete, CCHostState.CleanerAnalysisFailed);
                            }
                        }
                        else
                        {
                            // OperationCanceled is shown as cancelled, and every other error code
                            // as failed.
                            if (response.Error == ErrorCode.OperationCanceled)
                            {
                                host.UpdateCZalreTraHostState(CCHostState.CleanerAnalysisCancelled, response.Error, 0);
                            }
                            else
                            {
                                host.UpdateCZalreTraHostState(CCHostState.CleanerAnalysisFailed, response.Error, 0);
                            }

                            success = true;
                            return response.Error;
                        }
                    }
                    else
                        return ErrorCode.InvalidResponse;
                }
                finally
                {
                    // Sometimes it's possible not to receive any notification signaling the cancelation of the operation.
                    // In these cases, let the user screen know that the operation is really finished.
                    if (!success)
                    {
                        host.UpdateCZalreTraHostState(CCHostState.CleanerAnalysisFailed, ErrorCode.Unknown, 0);
                    }

                    // Fires whatever the outcome, as long as the operation matched.
                    host.FireOperationFinishedEvent(RequestAction.CZalreTraAnalyzeHost, requestId);
                }
            }

            // Reached when the host has no running analyze with this id.
            return ErrorCode.InvalidResponse;
            }
            finally
            {
                // The task is ended on every path.
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Starts the CC registry analysis for the host.
        /// </summary>
        public ErrorCode StartCCRegistryAnalyze(ICCHost host)
        {
            // Registry analysis with no settings and no callback.
            return StartCCRegistryAnalyze(host, null, null);
        }
        /// <summary>
        /// Registry analysis with settings and no callback.
        /// </summary>
        public ErrorCode StartCCRegistryAnalyze(ICCHost host, CCSettings settings)
        {
            return StartCCRegistryAnalyze(host, settings, null);
        }
        /// <summary>
        /// Registry analysis as a long operation, with an optional callback after completion.
        /// Besides the same setup as the cleaner analysis, it starts simulated progress for the
        /// host.
        /// </summary>
        public ErrorCode StartCCRegistryAnalyze(ICCHost host, CCSettings settings, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            // Mutual exclusion with registry clean, mirroring the cleaner checks.
            if (ExistsHostOperation(host, RequestAction.CCRegistryAnalyzeHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CCRegistryCleanHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            // We need to be notified for this operation, especially he cancelled notification.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            // Set before the request is sent, so it describes this operation while notifications
            // arrive.
            host.LastOperationWasCleaning = false;

            ProtoMessage request = null;
            // With settings, only the registry rules and users blocks are sent.
            if (settings == null)
            {
                request = CCRegistryAnalyzeHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
            }
            else
            {
                request = CCRegistryAnalyzeHost(host.Group.Network.AdministratorModel.ACCommunicator, host, settings);
            }

            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            // We want to know when it eventually completes.
            LongTaskManager.Instance.StartTask(requestId, id => EndCCRegistryAnalyze(id, host, endActionMethod), host);
            // Announced before any agent traffic, so SimpleProgress notifications match this id.
            host.FireOperationStartedEvent(RequestAction.CCRegistryAnalyzeHost, requestId);
            // The host shows RegistryAnalysing before simulated progress begins.
            host.UpdateCCRegistryHostState(CCHostState.RegistryAnalysing, ErrorCode.NoError, 0);

            // Started only after the task and the host state are in place; stopped by a real
            // notification that overtakes it or by EndCCRegistryAnalyze.
            ccRegistryProgressSimulator.AddHostAndStart(host);

            poolManager.EnqueueTask(poolName,
                new PluginBackgroundTask(() =>
                {
                    // Runs on a pool thread after this method has returned.
                    request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                    ProtoResponseType response = GetFirstResponse2(request);

                    if (response != null)
                    {
                        if (response.Error == ErrorCode.OperationStarted)
                        {
                            // Notification will come in acManager_NotificationReceive2 function.
                            return;
                        }
                        else
                        {
                            // Any first reply other than OperationStarted ends the task from the
                            // pool thread.
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
			        else
			        {
                        LongTaskManager.Instance.EndTask(requestId);
			        }
                }));

            // Returned as soon as the work is queued.
            return ErrorCode.OperationStarted;
        }
        /// <summary>
        /// Completion of a registry analysis. Unlike the cleaner, results present in the completion
        /// reply are applied directly; only when they are missing are they fetched with
        /// RefreshCCRegistryResults.
        /// </summary>
        private ErrorCode EndCCRegistryAnalyze(RequestIdType requestId, ICCHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod)
        {
            // Passed to endActionMethod and set from the reply on the paths that reach the
            // assignment below.
            ErrorCode errorCode = ErrorCode.InvalidResponse;
            try
            {
            // Acts only while the host still runs this exact registry analysis.
            if (ExistsHostOperation(host, RequestAction.CCRegistryAnalyzeHost, requestId))
            {
                // Stays false for a null reply or an exception, which leads to the forced failed
                // state below.
                bool success = false;
                try
                {
                    ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);
                    // Simulation is stopped for this host before any final state is set.
                    ccRegistryProgressSimulator.RemoveHost(host);

                    if (response != null)
                    {
                        if (response.Error == ErrorCode.NoError)
                        {
                            // Missing results are fetched, with analysis complete and analysis
                            // failed as the final states.
                            if (response.zalretraResults == null || response.zalretraResults.registryResults == null)
                            {
                                success = true;
                                return RefreshCCRegistryResults(host, CCHostState.RegistryAnalysisComplete, CCHostState.RegistryAnalysisFailed);
                            }
                            else
                            {
                                // Results are applied before the state changes to complete.
                                host.UpdateRegistryResults(response.zalretraResults);
                                host.UpdateCCRegistryHostState(CCHostState.RegistryAnalysisComplete, response.Error, 0);
                            }
                        }
                        else
                        {
                            // OperationCanceled is shown as cancelled, and every other error code
                            // as failed.
                            if (response.Error == ErrorCode.OperationCanceled)
                            {
                                host.UpdateCCRegistryHostState(CCHostState.RegistryAnalysisCancelled, response.Error, 0);
                            }
                            else
                            {
                                host.UpdateCCRegistryHostState(CCHostState.RegistryAnalysisFailed, response.Error, 0);
                            }
                        }

                        success = true;
                        errorCode = response.Error;

                        return response.Error;
                    }
                    else
                        return ErrorCode.InvalidResponse;
                }
                finally
                {
                    // Sometimes it's possible not to receive any notification signaling the cancelation of the operation.
                    // In these cases, let the user screen know that the operation is really finished.
                    if (!success)
                    {
                        // Forced failed state with Unknown when no state was set above.
                        host.UpdateCCRegistryHostState(CCHostState.RegistryAnalysisFailed, ErrorCode.Unknown, 0);
                    }

                    // Fires whatever the outcome, as long as the operation matched.
                    host.FireOperationFinishedEvent(RequestAction.CCRegistryAnalyzeHost, requestId);
                }
            }

            return ErrorCode.InvalidResponse;
            }
            finally
            {
                // The task is ended on every path.
                LongTaskManager.Instance.EndTask(requestId);

                // Run the ending stuff last to stop it blocking the function that sent us the result.
                if (endActionMethod != null)
                {
                    // endActionMethod receives the real request id and runs after EndTask.
                    endActionMethod(this, new DRANENEX.Shared.Interfaces.EndHostActionCallbackEventArgs() { Action = RequestAction.CCRegistryAnalyzeHost, ErrorCode = errorCode, Host = host, RequestId = requestId });
                }
            }
        }

        /// <summary>
        /// Starts the CC cleaner cleaning for the host.
        /// </summary>
        public ErrorCode StartCZalreTraClean(ICCHost host)
        {
            // Clean of everything: neither settings nor chosen results are sent.
            return StartCZalreTraClean(host, null, null);
        }
        /// <summary>
        /// Clean limited to chosen app results.
        /// </summary>
        public ErrorCode StartCZalreTraClean(ICCHost host, CCAppResults results)
        {
            return StartCZalreTraClean(host, null, results);
        }
        /// <summary>
        /// Clean driven by the given rule settings.
        /// </summary>
        public ErrorCode StartCZalreTraClean(ICCHost host, CCSettings settings)
        {
            return StartCZalreTraClean(host, settings, null);
        }
        /// <summary>
        /// Starts a cleaner clean as a long operation. It targets either everything, a chosen set
        /// of app results, or the rules given by settings.
        /// </summary>
        public ErrorCode StartCZalreTraClean(ICCHost host, CCSettings settings, CCAppResults results)
        {
            // Example: a clean already running returns OperationInProgress; a running analysis
            // returns CrossOperationInProgress.
            if (ExistsHostOperation(host, RequestAction.CZalreTraCleanHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CZalreTraAnalyzeHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            // We need to be notified for this operation, especially he cancelled notification.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            // The InvalidOperationException below is thrown after this flag change and the
            // registration above, but before any task or event exists.
            host.LastOperationWasCleaning = true;

            ProtoMessage request = null;
            if (settings == null)
            {
                if (results == null)
                {
                    request = CZalreTraCleanHost(host.Group.Network.AdministratorModel.ACCommunicator, host);
                }
                else
                {
                    // Only the Id of each chosen result is sent.
                    request = CZalreTraCleanHost(host.Group.Network.AdministratorModel.ACCommunicator, host, results);
                }
            }
            else
            {
                if (results == null)
                {
                    // Settings send the app, Windows and user rule blocks, as for the analysis.
                    request = CZalreTraCleanHost(host.Group.Network.AdministratorModel.ACCommunicator, host, settings);
                }
                else
                {
                    // You can only use either settings or results, not both at the same time.
                    throw new InvalidOperationException();
                }
            }

            // The id is read before sending so the task can be registered under it.
            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            // We want to know when it eventually completes.
            LongTaskManager.Instance.StartTask(requestId, id => EndCZalreTraClean(id, host), host);
            // Announced before any agent traffic, so CZalreTraCleanProgress notifications match
            // this id.
            host.FireOperationStartedEvent(RequestAction.CZalreTraCleanHost, requestId);
            // CleanerCleanStarted is shown until progress or completion replaces it.
            host.UpdateCZalreTraHostState(CCHostState.CleanerCleanStarted, ErrorCode.NoError, 0);

            // The agent call runs on the pool after this method has returned.
            poolManager.EnqueueTask(poolName, new PluginBackgroundTask(() =>
            {
                request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Notification will come in acManager_NotificationReceive2 function.
                        return;
                    }
                    else
                    {
                        // Any first reply other than OperationStarted ends the task from the pool
                        // thread.
                        LongTaskManager.Instance.EndTask(requestId);
                    }
                }
			    else
			    {
                    LongTaskManager.Instance.EndTask(requestId);
			    }
            }));

            // Returned as soon as the work is queued.
            return ErrorCode.OperationStarted;
        }
        /// <summary>
        /// Completion for a cleaner clean. It mirrors EndCZalreTraAnalyze but fetches results with
        /// the clean complete and failed states.
        /// </summary>
        private ErrorCode EndCZalreTraClean(RequestIdType requestId, ICCHost host)
        {
            try
            {

            // Without a running clean of this id nothing on the host changes.
            if (ExistsHostOperation(host, RequestAction.CZalreTraCleanHost, requestId))
            {
                // Stays false for a null reply or an exception, which leads to the forced
                // CleanerCleanFailed with Unknown.
                bool success = false;
                try
                {
                    ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);

                    if (response != null)
                    {
                        if (response.Error == ErrorCode.NoError)
                        {
                            // Make a force refresh of updated information
                            PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);

                            if (response.zalretraResults == null || response.zalretraResults.appResults == null)
                            {
                                // Set before the nested fetch so its own final state is not
                                // overwritten here.
                                success = true;
                                return RefreshCCAppGeneralResults(host, CCHostState.CleanerCleanComplete, CCHostState.CleanerCleanFailed);
                            }
                            else
                            {
                                List<int> ids = new List<int>();

                                // Null entries in the reply are skipped when collecting rule ids.
                                foreach (ProtoZalreTraResultsTypeRule r in response.zalretraResults.appResults)
                                {
                                    if (r != null)
                                    {
                                        ids.Add(r.id);
                                    }
                                }

                                success = true;
                                return RefreshCCAppRuleResults(host, ids.ToArray(), CCHostState.CleanerCleanComplete, CCHostState.CleanerCleanFailed);
                            }
                        }
                        else
                        {
                            // OperationCanceled is shown as cancelled, and every other error code
                            // as failed.
                            if (response.Error == ErrorCode.OperationCanceled)
                            {
                                host.UpdateCZalreTraHostState(CCHostState.CleanerCleanCancelled, response.Error, 0);
                            }
                            else
                            {
                                host.UpdateCZalreTraHostState(CCHostState.CleanerCleanFailed, response.Error, 0);
                            }

                            success = true;
                            return response.Error;
                        }
                    }
                    else
                        return ErrorCode.InvalidResponse;
                }
                finally
                {
                    // Sometimes it's possible not to receive any notification signaling the cancelation of the operation.
                    // In these cases, let the user screen know that the operation is really finished.
                    if (!success)
                    {
                        host.UpdateCZalreTraHostState(CCHostState.CleanerCleanFailed, ErrorCode.Unknown, 0);
                    }

                    // Fires whatever the outcome, as long as the operation matched.
                    host.FireOperationFinishedEvent(RequestAction.CZalreTraCleanHost, requestId);
                }
            }

            // Reached when the host has no running clean with this id.
            return ErrorCode.InvalidResponse;
            }
            finally
            {
                // The task is ended on every path.
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Starts the CC registry cleaning for the host.
        /// </summary>
        public ErrorCode StartCCRegistryClean(ICCHost host, bool withBackup)
        {
            // Clean of every registry result.
            return StartCCRegistryClean(host, null, null, withBackup);
        }
        /// <summary>
        /// Clean limited to chosen registry results.
        /// </summary>
        public ErrorCode StartCCRegistryClean(ICCHost host, CCRegistryResults results, bool withBackup)
        {
            return StartCCRegistryClean(host, null, results, withBackup);
        }
        /// <summary>
        /// Clean driven by the given rule settings.
        /// </summary>
        public ErrorCode StartCCRegistryClean(ICCHost host, CCSettings settings, bool withBackup)
        {
            return StartCCRegistryClean(host, settings, null, withBackup);
        }
        /// <summary>
        /// Registry clean as a long operation. withBackup only changes the action of the request
        /// that is sent; the operation is tracked, announced and checked as CCRegistryCleanHost
        /// either way.
        /// </summary>
        public ErrorCode StartCCRegistryClean(ICCHost host, CCSettings settings, CCRegistryResults results, bool withBackup)
        {
            // Mutual exclusion with registry analysis, mirroring the cleaner checks.
            if (ExistsHostOperation(host, RequestAction.CCRegistryCleanHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CCRegistryAnalyzeHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            // We need to be notified for this operation, especially he cancelled notification.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            // Set before the InvalidOperationException below can be thrown.
            host.LastOperationWasCleaning = true;

            ProtoMessage request = null;
            if (settings == null)
            {
                if (results == null)
                {
                    request = CCRegistryCleanHost(host.Group.Network.AdministratorModel.ACCommunicator, host, withBackup);
                }
                else
                {
                    // Each chosen result is sent by Id.
                    request = CCRegistryCleanHost(host.Group.Network.AdministratorModel.ACCommunicator, host, results, withBackup);
                }
            }
            else
            {
                if (results == null)
                {
                    // Settings send the registry rules and users blocks.
                    request = CCRegistryCleanHost(host.Group.Network.AdministratorModel.ACCommunicator, host, settings, withBackup);
                }
                else
                {
                    // You can only use either settings or results, not both at the same time.
                    throw new InvalidOperationException();
                }
            }

            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            // We want to know when it eventually completes.
            LongTaskManager.Instance.StartTask(requestId, id => EndCCRegistryClean(id, host, settings, results), host);
            // Announced as CCRegistryCleanHost even when the request is
            // CCRegistryCleanHostWithBackup, so the running-operation checks and SimpleProgress
            // routing use this action.
            host.FireOperationStartedEvent(RequestAction.CCRegistryCleanHost, requestId);
            // RegistryCleanStarted is shown until progress or completion replaces it.
            host.UpdateCCRegistryHostState(CCHostState.RegistryCleanStarted, ErrorCode.NoError, 0);

            poolManager.EnqueueTask(poolName,
                new PluginBackgroundTask(() =>
                {
                    // Pool thread: the reply message replaces the captured request.
                    request = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(request);
                    ProtoResponseType response = GetFirstResponse2(request);

                    if (response != null)
                    {
                        if (response.Error == ErrorCode.OperationStarted)
                        {
                            // Notification will come in acManager_NotificationReceive2 function.
                            return;
                        }
                        else
                        {
                            // Any first reply other than OperationStarted ends the task from the
                            // pool thread.
                            LongTaskManager.Instance.EndTask(requestId);
                        }
                    }
			        else
			        {
                        LongTaskManager.Instance.EndTask(requestId);
			        }
                }));

            // Returned as soon as the work is queued.
            return ErrorCode.OperationStarted;
        }
        /// <summary>
        /// Completion of a registry clean. settings and results are the ones the start call used,
        /// so the host can drop the entries that were cleaned; the ConnectTo path passes neither.
        /// </summary>
        private ErrorCode EndCCRegistryClean(RequestIdType requestId, ICCHost host, CCSettings settings, CCRegistryResults results)
        {
            try
            {

            // Acts only while the host still runs this exact registry clean.
            if (ExistsHostOperation(host, RequestAction.CCRegistryCleanHost, requestId))
            {
                // Stays false for a null reply or an exception, which leads to the forced
                // RegistryCleaningFailed with Unknown.
                bool success = false;
                try
                {
                    ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);

                    if (response != null)
                    {
                        if (response.Error == ErrorCode.NoError)
                        {
                            // Make a force refresh of updated information
                            PluginManager.Instance.GetPlugin<IGeneralPlugin>().StartForceRefreshInfo(host);

                            // Example: a clean of chosen results removes those results from the
                            // host; a clean by settings removes what RemoveRegistryResults selects
                            // for those settings; a clean of everything removes nothing locally
                            // and only sets the state.
                            if (results != null)
                            {
                                host.RemoveRegistryResults(results);
                            }
                            else if (settings != null)
                            {
                                host.RemoveRegistryResults(settings);
                            }

                            // The state changes to complete after the local results are trimmed.
                            host.UpdateCCRegistryHostState(CCHostState.RegistryCleaningComplete, response.Error, 0);
                        }
                        else
                        {
                            // OperationCanceled is shown as cancelled, and every other error code
                            // as failed.
                            if (response.Error == ErrorCode.OperationCanceled)
                            {
                                host.UpdateCCRegistryHostState(CCHostState.RegistryCleaningCancelled, response.Error, 0);
                            }
                            else
                            {
                                host.UpdateCCRegistryHostState(CCHostState.RegistryCleaningFailed, response.Error, 0);
                            }
                        }

                        success = true;
                        return response.Error;
                    }
                    else
                        return ErrorCode.InvalidResponse;
                }
                finally
                {
                    // Sometimes it's possible not to receive any notification signaling the cancelation of the operation.
                    // In these cases, let the user screen know that the operation is really finished.
                    if (!success)
                    {
                        host.UpdateCCRegistryHostState(CCHostState.RegistryCleaningFailed, ErrorCode.Unknown, 0);
                    }

                    // Fires whatever the outcome, as long as the operation matched.
                    host.FireOperationFinishedEvent(RequestAction.CCRegistryCleanHost, requestId);
                }
            }

            return ErrorCode.InvalidResponse;
            }
            finally
            {
                // The task is ended on every path.
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Gets the host's current operation, if there is one, null otherwise.
        /// </summary>
        public RequestIdType GetHostOperation(ICCHost host)
        {
            // Checked in this order, and the first action with a running operation wins. Example:
            // a host running a registry analysis while also fetching app rule results reports the
            // analysis id.
            RequestAction[] ops = 
            {
                RequestAction.CZalreTraAnalyzeHost,
                RequestAction.CZalreTraCleanHost,
                RequestAction.CCRegistryAnalyzeHost,
                RequestAction.CCRegistryCleanHost,
                RequestAction.CCRetrieveHostAppGeneralResults,
                RequestAction.CCRetrieveHostAppRuleResults,
                RequestAction.CCRetrieveHostRegistryResults
            };

            foreach (RequestAction ra in ops)
            {
                // Running operations are pairs keyed by request id.
                var o = host.GetRunningOperations(ra);

                if (o.Length > 0)
                {
                    // Only the first running operation of that action is reported.
                    return o[0].Key;
                }
            }

            // NullValue when none of the listed actions is running; rule, settings and startup
            // item calls are not considered.
            return RequestIdType.NullValue;
        }

        /// <summary>
        /// Joins a host state monitor already running on the agent under requestId instead of
        /// starting one. On success the id is tracked with the network as tag, so later monitor
        /// notifications are routed by acManager_NotificationReceive2 as though this process had
        /// started it.
        /// </summary>
        public ErrorCode ConnectToStartHostStateMonitor(RequestIdType requestId, ICCNetwork network)
        {
            if (network == null)
            {
                // Thrown without a parameter name.
                throw new ArgumentNullException();
            }

            // Each network has a monitor that is normally active while it is in a connected state.
            // Only wait for the monitor if it hasn't already been connected yet.
            if (ExistsNetworkOperation(network, RequestAction.CCStartHostStateMonitor))
            {
                return ErrorCode.OperationInProgress;
            }

            // Registration happens before the connect request, so no notification is missed once
            // the agent accepts.
            RegisterToNotificationsIfNecessary(network.AdministratorModel);
            try
            {
                // BeginNotifyingMe brackets only the connect request itself.
                network.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

                // ConnectToOperation sends the request and returns the reply.
                ProtoMessage request = ConnectToOperation(network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // Tracked only after the agent accepts, so a refused connect leaves no
                        // task behind.
                        LongTaskManager.Instance.StartTask(requestId, network);

                        // From here the network shows the monitor as running under the given id.
                        network.FireOperationStartedEvent(RequestAction.CCStartHostStateMonitor, requestId);

                        return ErrorCode.NoError;
                    }
                    else
                    {
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                // Closes only the BeginNotifyingMe operation; the monitor operation stays open.
                network.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }
        /// <summary>
        /// Attaches to a cleaner analysis that is already running on the agent. The same mutual
        /// exclusion applies as for starting one, and completion is routed to EndCZalreTraAnalyze.
        /// </summary>
        public ErrorCode ConnectToCleanerAnalyze(RequestIdType requestId, ICCHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException();
            }

            // Same checks as StartCZalreTraAnalyze, made before anything is sent.
            if (ExistsHostOperation(host, RequestAction.CZalreTraAnalyzeHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CZalreTraCleanHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            // Registration comes before the connect request, so notifications after acceptance are
            // not missed.
            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            try
            {
                host.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

                // Sends the request and returns the reply.
                ProtoMessage request = ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // Set only after the agent accepts; a refused connect leaves the host as
                        // it was.
                        host.LastOperationWasCleaning = false;
                        // Uses the four-argument StartTask with true, whereas the Start methods
                        // use the three-argument form.
                        LongTaskManager.Instance.StartTask(requestId, id => EndCZalreTraAnalyze(id, host), true, host);

                        host.FireOperationStartedEvent(RequestAction.CZalreTraAnalyzeHost, requestId);
                        // CleanerAnalysing rather than CleanerAnalysisStarted, since the analysis
                        // was already underway on the agent.
                        host.UpdateCZalreTraHostState(CCHostState.CleanerAnalysing, ErrorCode.NoError, 0);

                        return ErrorCode.NoError;
                    }
                    else
                    {
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }
        /// <summary>
        /// Attaches to a cleaner clean already running on the agent; the same checks as
        /// StartCZalreTraClean apply, and completion goes to EndCZalreTraClean.
        /// </summary>
        public ErrorCode ConnectToCleanerClean(RequestIdType requestId, ICCHost host)
        {
            if (ExistsHostOperation(host, RequestAction.CZalreTraCleanHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CZalreTraAnalyzeHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            try
            {
                host.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

                ProtoMessage request = ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        // Set only after the agent accepts the connect request.
                        host.LastOperationWasCleaning = true;
                        LongTaskManager.Instance.StartTask(requestId, id => EndCZalreTraClean(id, host), true, host);

                        host.FireOperationStartedEvent(RequestAction.CZalreTraCleanHost, requestId);
                        // CleanerCleaning rather than CleanerCleanStarted, since the clean was
                        // already underway.
                        host.UpdateCZalreTraHostState(CCHostState.CleanerCleaning, ErrorCode.NoError, 0);

                        return ErrorCode.NoError;
                    }
                    else
                    {
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }
        /// <summary>
        /// Attaches to a registry analysis already running on the agent. No callback is passed to
        /// EndCCRegistryAnalyze and the progress simulator is not started, so progress comes only
        /// from agent notifications.
        /// </summary>
        public ErrorCode ConnectToRegistryAnalyze(RequestIdType requestId, ICCHost host)
        {
            if (ExistsHostOperation(host, RequestAction.CCRegistryAnalyzeHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CCRegistryCleanHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            try
            {
                host.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

                ProtoMessage request = ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        host.LastOperationWasCleaning = false;
                        // The null callback means EndCCRegistryAnalyze calls nothing after
                        // completion.
                        LongTaskManager.Instance.StartTask(requestId, id => EndCCRegistryAnalyze(id, host, null), true, host);

                        host.FireOperationStartedEvent(RequestAction.CCRegistryAnalyzeHost, requestId);
                        host.UpdateCCRegistryHostState(CCHostState.RegistryAnalysing, ErrorCode.NoError, 0);

                        return ErrorCode.NoError;
                    }
                    else
                    {
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }
        /// <summary>
        /// Attaches to a registry clean already running on the agent. EndCCRegistryClean gets no
        /// settings or results, so a successful clean changes only the registry state, not the
        /// host's stored results.
        /// </summary>
        public ErrorCode ConnectToRegistryClean(RequestIdType requestId, ICCHost host)
        {
            if (ExistsHostOperation(host, RequestAction.CCRegistryCleanHost))
            {
                return ErrorCode.OperationInProgress;
            }
            if (ExistsHostOperation(host, RequestAction.CCRegistryAnalyzeHost))
            {
                return ErrorCode.CrossOperationInProgress;
            }

            RegisterToNotificationsIfNecessary(host.Group.Network.AdministratorModel);
            try
            {
                host.FireOperationStartedEvent(RequestAction.BeginNotifyingMe);

                ProtoMessage request = ConnectToOperation(host.Group.Network.AdministratorModel.ACCommunicator, requestId);
                ProtoResponseType response = GetFirstResponse2(request);

                if (response != null)
                {
                    if (response.Error == ErrorCode.NoError)
                    {
                        host.LastOperationWasCleaning = true;
                        LongTaskManager.Instance.StartTask(requestId, id => EndCCRegistryClean(id, host, null, null), true, host);

                        host.FireOperationStartedEvent(RequestAction.CCRegistryCleanHost, requestId);
                        // RegistryCleaning is shown, since the clean was already underway.
                        host.UpdateCCRegistryHostState(CCHostState.RegistryCleaning, ErrorCode.NoError, 0);

                        return ErrorCode.NoError;
                    }
                    else
                    {
                        return response.Error;
                    }
                }
                else
                    return ErrorCode.InvalidResponse;
            }
            finally
            {
                host.FireOperationFinishedEvent(RequestAction.BeginNotifyingMe);
            }
        }

        #endregion

        #region Requests

        /// <summary>
        /// Builds the monitor request only; StartHostStateMonitor sends it from the pool.
        /// </summary>
        private ProtoMessage StartHostStateMonitor(ACManager acCommunicator)
        {
            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCStartHostStateMonitor);
            return request;
        }

        # region Icons

        /// <summary>
        /// Builds and sends in one step, so callers get the reply message rather than the request.
        /// </summary>
        private ProtoMessage CCRetrieveIconSet(ACManager acCommunicator)
        {
            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveIconSet);
            request = acCommunicator.InvokeRequest2(request);
            return request;
        }

        #endregion

        # region RetrieveCCSettings

        /// <summary>
        /// The builders throw ArgumentNullException without a parameter name when the target or its
        /// Settings is missing, and name the host by its settings Guid.
        /// </summary>
        private ProtoMessage RetrieveHostCCSettings(ACManager acCommunicator, ICCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveHostSettings);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            return request;
        }
        /// <summary>
        /// The network request needs no identifying block.
        /// </summary>
        private ProtoMessage RetrieveNetworkCCSettings(ACManager acCommunicator)
        {
            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveNetworkSettings);
            return request;
        }
        /// <summary>
        /// The group is named by its settings Guid.
        /// </summary>
        private ProtoMessage RetrieveGroupCCSettings(ACManager acCommunicator, ICCGroup group)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveGroupSettings);
            request.requests[0].groupSettings = new ProtoGroupSettingsType() { guid = group.Settings.Guid };
            return request;
        }

        #endregion

        # region CCRules

        /// <summary>
        /// Sends the request and returns the reply, unlike PrepForceRetrieveHostCCRules, which
        /// returns the unsent request for the pool task.
        /// </summary>
        private ProtoMessage RetrieveHostCCRules(ACManager acCommunicator, ICCHost host)
        {
            if (host== null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveHostRules);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            return acCommunicator.InvokeRequest2(request);
        }

        /// <summary>
        /// Returns the request unsent, so its id can be registered before the pool task sends it.
        /// </summary>
        private ProtoMessage PrepForceRetrieveHostCCRules(ACManager acCommunicator, ICCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCForceRetrieveHostRules);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            return request;
        }

        /// <summary>
        /// Sends and returns the reply, like RetrieveHostCCRules.
        /// </summary>
        private ProtoMessage RetrieveGroupCCRules(ACManager acCommunicator, ICCGroup group)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveGroupRules);
            request.requests[0].groupSettings = new ProtoGroupSettingsType() { guid = group.Settings.Guid };
            return acCommunicator.InvokeRequest2(request);
        }

        #endregion

        #region EditCCSettings

        /// <summary>
        /// The whole settings object goes into the settings block; rule blocks are not sent.
        /// </summary>
        private ProtoMessage EditHostCCSettings(ACManager acCommunicator, ICCHost host, CCSettings settings)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCSaveHostSettings);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.settings = new ProtoZalreTraSettingsTypeSettings(settings);

            return request;
        }

        /// <summary>
        /// Each rule block, and the users block, is included only when present; a missing block is
        /// left out of the request.
        /// </summary>
        private ProtoMessage EditHostCCRules(ACManager acCommunicator, ICCHost host, CCSettings settings)
        {
            if (host == null || host.Settings == null || settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCSaveHostRules);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();

            if (settings.ApplicationRules != null)
            {
                request.requests[0].zalretraSettings.appRules = new ProtoZalreTraSettingsTypeAppRules(settings.ApplicationRules);
            }

            if (settings.WindowsRules != null)
            {
                request.requests[0].zalretraSettings.winRules = new ProtoZalreTraSettingsTypeWinRules(settings.WindowsRules);
            }

            if (settings.RegistryRules != null)
            {
                request.requests[0].zalretraSettings.registryRules = new ProtoZalreTraSettingsTypeRegistryRules(settings.RegistryRules);
            }

	        if (settings.Users != null)
            {
                request.requests[0].zalretraSettings.users = new ProtoZalreTraSettingsTypeUsers(settings.Users);
            }

            return request;
        }

        /// <summary>
        /// Sends the app, Windows and registry rule blocks that are present, under the group's
        /// Guid.
        /// </summary>
        private ProtoMessage EditGroupCCRules(ACManager acCommunicator, ICCGroup group, CCSettings settings)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCSaveGroupRules);
            request.requests[0].groupSettings = new ProtoGroupSettingsType() { guid = group.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();

            if (settings.ApplicationRules != null)
            {
                request.requests[0].zalretraSettings.appRules = new ProtoZalreTraSettingsTypeAppRules(settings.ApplicationRules);
            }

            if (settings.WindowsRules != null)
            {
                request.requests[0].zalretraSettings.winRules = new ProtoZalreTraSettingsTypeWinRules(settings.WindowsRules);
            }

            if (settings.RegistryRules != null)
            {
                request.requests[0].zalretraSettings.registryRules = new ProtoZalreTraSettingsTypeRegistryRules(settings.RegistryRules);
            }

            return request;
        }

        /// <summary>
        /// Same shape as the host settings edit, named by the group's Guid.
        /// </summary>
        private ProtoMessage EditGroupCCSettings(ACManager acCommunicator, ICCGroup group, CCSettings settings)
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCSaveGroupSettings);
            request.requests[0].groupSettings = new ProtoGroupSettingsType() { guid = group.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.settings = new ProtoZalreTraSettingsTypeSettings(settings);

            return request;
        }

        /// <summary>
        /// Carries only the settings block.
        /// </summary>
        private ProtoMessage EditNetworkCCSettings(ACManager acCommunicator, CCSettings settings)
        {
            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCSaveNetworkSettings);
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.settings = new ProtoZalreTraSettingsTypeSettings(settings);

            return request;
        }

        #endregion

        #region StartupItems

        /// <summary>
        /// Each item is reduced to its Guid; the query runs once here through ToArray.
        /// </summary>
        private ProtoMessage DeleteCCStartupItems(ACManager acCommunicator, ICCHost host, IEnumerable<CCStartupItem> items)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCDeleteHostStartupItems);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.startupItems = new ProtoZalreTraSettingsTypeStartupItems()
            {
                items = (from i in items
                         select new ProtoCCStartupItemType()
                         {
                             id = i.Guid
                         }).ToArray()
            };

            return request;
        }

        /// <summary>
        /// Every item gets the same enable value.
        /// </summary>
        private ProtoMessage EnableCCStartupItems(ACManager acCommunicator, ICCHost host, IEnumerable<CCStartupItem> items, bool enable)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCEditHostStartupItems);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.startupItems = new ProtoZalreTraSettingsTypeStartupItems()
            {
                items = (from i in items
                         select new ProtoCCStartupItemType()
                         {
                             id = i.Guid,
                             isEnabled = enable,
                             isEnabledSpecified = true,
                         }).ToArray()
            };

            return request;
        }

        #endregion

        # region EditUninstallItems

        /// <summary>
        /// Uninstall items are identified by Id, not Guid.
        /// </summary>
        private ProtoMessage UninstallItems(ACManager acCommunicator, ICCHost host, IEnumerable<CCUninstallItem> items)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRunUninstallItem);
            request.requests[0].hostSettings = new ProtoHostSettingsType { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.uninstallItems = new ProtoZalreTraSettingsTypeUninstallItems()
            {
                items = (from i in items
                         select new ProtoCCUninstallItemType()
                         {
                             id = i.Id
                         }).ToArray()
            };

            return request;
        }
        /// <summary>
        /// Same shape as UninstallItems with the delete action.
        /// </summary>
        private ProtoMessage DeleteUninstallItems(ACManager acCommunicator, ICCHost host, IEnumerable<CCUninstallItem> items)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCDeleteUninstallItems);
            request.requests[0].hostSettings = new ProtoHostSettingsType { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.uninstallItems = new ProtoZalreTraSettingsTypeUninstallItems()
            {
                items = (from i in items
                         select new ProtoCCUninstallItemType()
                         {
                             id = i.Id
                         }).ToArray()
            };

            return request;
        }
        /// <summary>
        /// A one-element item array holds the item's Id and the new name in program.
        /// </summary>
        private ProtoMessage RenameUninstallItem(ACManager acCommunicator, ICCHost host, CCUninstallItem item, string newName)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCEditUninstallItem);
            request.requests[0].hostSettings = new ProtoHostSettingsType { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();
            request.requests[0].zalretraSettings.uninstallItems = new ProtoZalreTraSettingsTypeUninstallItems();
            request.requests[0].zalretraSettings.uninstallItems.items = new ProtoCCUninstallItemType[1];
            request.requests[0].zalretraSettings.uninstallItems.items[0] = new ProtoCCUninstallItemType()
            {
                id = item.Id,
                program = newName
            };

            return request;
        }

        #endregion

        #region Long tests

        #region CZalreTraAnalyze

        /// <summary>
        /// Carries only the host guid.
        /// </summary>
        private ProtoMessage CZalreTraAnalyzeHost(ACManager acCommunicator, ICCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CZalreTraAnalyzeHost);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

            return request;
        }
        /// <summary>
        /// settings must not be null; the app, Windows and user blocks that are present are sent,
        /// and registry rules are not.
        /// </summary>
        private ProtoMessage CZalreTraAnalyzeHost(ACManager acCommunicator, ICCHost host, CCSettings settings)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CZalreTraAnalyzeHost);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();

	        
            if (settings.ApplicationRules != null)
            {
                request.requests[0].zalretraSettings.appRules = new ProtoZalreTraSettingsTypeAppRules(settings.ApplicationRules);
            }

            if (settings.WindowsRules != null)
            {
                request.requests[0].zalretraSettings.winRules = new ProtoZalreTraSettingsTypeWinRules(settings.WindowsRules);
            }

	        if (settings.Users != null)
            {
                request.requests[0].zalretraSettings.users = new ProtoZalreTraSettingsTypeUsers(settings.Users);
            }

            return request;
        }

        #endregion

        #region CZalreTraClean

        /// <summary>
        /// Carries only the host guid, so the clean applies to everything the agent holds for the
        /// host.
        /// </summary>
        private ProtoMessage CZalreTraCleanHost(ACManager acCommunicator, ICCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CZalreTraCleanHost);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

            return request;
        }
        /// <summary>
        /// Example: three results give an appResults array of three entries that hold only their
        /// Ids, in list order. Both results and results.Results must be non-null.
        /// </summary>
        private ProtoMessage CZalreTraCleanHost(ACManager acCommunicator, ICCHost host, CCAppResults results)
        {
            if (host == null || host.Settings == null || results == null || results.Results == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CZalreTraCleanHost);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraResults = new ProtoZalreTraResultsType();
            request.requests[0].zalretraResults.appResults = new ProtoZalreTraResultsTypeRule[results.Results.Count];
            for (int i = 0; i < results.Results.Count; i++)
            {
                request.requests[0].zalretraResults.appResults[i] = new ProtoZalreTraResultsTypeRule() { id = results.Results[i].Id};
            }

            return request;
        }
        /// <summary>
        /// settings must not be null; the app, Windows and user blocks that are present are sent.
        /// </summary>
        private ProtoMessage CZalreTraCleanHost(ACManager acCommunicator, ICCHost host, CCSettings settings)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CZalreTraCleanHost);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();

            if (settings.ApplicationRules != null)
            {
                request.requests[0].zalretraSettings.appRules = new ProtoZalreTraSettingsTypeAppRules(settings.ApplicationRules);
            }

            if (settings.WindowsRules != null)
            {
                request.requests[0].zalretraSettings.winRules = new ProtoZalreTraSettingsTypeWinRules(settings.WindowsRules);
            }

	        if (settings.Users != null)
            {
                request.requests[0].zalretraSettings.users = new ProtoZalreTraSettingsTypeUsers(settings.Users);
            }

            return request;
        }

        #endregion

        #region CCRegistryAnalyze

        /// <summary>
        /// Carries only the host guid.
        /// </summary>
        private ProtoMessage CCRegistryAnalyzeHost(ACManager acCommunicator, ICCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryAnalyzeHost);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

            return request;
        }
        /// <summary>
        /// settings must not be null; only the registry rules and users blocks that are present are
        /// sent.
        /// </summary>
        private ProtoMessage CCRegistryAnalyzeHost(ACManager acCommunicator, ICCHost host, CCSettings settings)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryAnalyzeHost);
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();

            if (settings.RegistryRules != null)
            {
                request.requests[0].zalretraSettings.registryRules = new ProtoZalreTraSettingsTypeRegistryRules(settings.RegistryRules);
            }

	        if (settings.Users != null)
            {
                request.requests[0].zalretraSettings.users = new ProtoZalreTraSettingsTypeUsers(settings.Users);
            }

            return request;
        }

        #endregion

        #region CCRegistryClean

        /// <summary>
        /// withBackup picks CCRegistryCleanHostWithBackup as the request action; everything else
        /// matches the plain clean.
        /// </summary>
        private ProtoMessage CCRegistryCleanHost(ACManager acCommunicator, ICCHost host, bool withBackup)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request;
            if (withBackup)
            {
                request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryCleanHostWithBackup);
            }
            else
            {
                request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryCleanHost);
            }
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };

            return request;
        }
        /// <summary>
        /// results and results.Results must not be null; each entry contributes its Id, in list
        /// order.
        /// </summary>
        private ProtoMessage CCRegistryCleanHost(ACManager acCommunicator, ICCHost host, CCRegistryResults results, bool withBackup)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request;
            if (withBackup)
            {
                request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryCleanHostWithBackup);
            }
            else
            {
                request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryCleanHost);
            }
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraResults = new ProtoZalreTraResultsType();
            request.requests[0].zalretraResults.registryResults = new ProtoZalreTraResultsTypeRegistryResults();
            request.requests[0].zalretraResults.registryResults.item = new ProtoZalreTraResultsTypeRegistryResultsItem[results.Results.Count];
            for (int i = 0; i < results.Results.Count; i++)
            {
                request.requests[0].zalretraResults.registryResults.item[i] = new ProtoZalreTraResultsTypeRegistryResultsItem() { id = results.Results[i].Id };
            }

            return request;
        }
        /// <summary>
        /// settings must not be null; only the registry rules and users blocks that are present are
        /// sent.
        /// </summary>
        private ProtoMessage CCRegistryCleanHost(ACManager acCommunicator, ICCHost host, CCSettings settings, bool withBackup)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request;
            if (withBackup)
            {
                request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryCleanHostWithBackup);
            }
            else
            {
                request = acCommunicator.CreateRequestMessage2(RequestAction.CCRegistryCleanHost);
            }
            request.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
            request.requests[0].zalretraSettings = new ProtoZalreTraSettingsType();

            if (settings.RegistryRules != null)
            {
                request.requests[0].zalretraSettings.registryRules = new ProtoZalreTraSettingsTypeRegistryRules(settings.RegistryRules);
            }

	        if (settings.Users != null)
            {
                request.requests[0].zalretraSettings.users = new ProtoZalreTraSettingsTypeUsers(settings.Users);
            }

            return request;
        }

        #endregion

        #region Reports

        /// <summary>
        /// Carries only the host guid; the agent returns the general result list.
        /// </summary>
        private ProtoMessage RetrieveHostCCAppGeneralResults(ACManager acCommunicator, ICCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveHostAppGeneralResults);
            request.requests[0].hostSettings = new ProtoHostSettingsType{ guid = host.Settings.Guid };

            return request;
        }

        /// <summary>
        /// Carries only the host guid.
        /// </summary>
        private ProtoMessage RetrieveHostCCRegistryResults(ACManager acCommunicator, ICCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveHostRegistryResults);
            request.requests[0].hostSettings = new ProtoHostSettingsType{ guid = host.Settings.Guid };
            
            return request;
        }

        /// <summary>
        /// Example: ruleIds [4, 9] become two appResults entries holding ids 4 and 9; ruleIds must
        /// not be null.
        /// </summary>
        private ProtoMessage RetrieveHostCCAppRuleResults(ACManager acCommunicator, ICCHost host, int[] ruleIds)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.CCRetrieveHostAppRuleResults);
            request.requests[0].hostSettings = new ProtoHostSettingsType{ guid = host.Settings.Guid };
            request.requests[0].zalretraResults = new ProtoZalreTraResultsType();
            request.requests[0].zalretraResults.appResults = new ProtoZalreTraResultsTypeRule[ruleIds.Length];
            for (int i = 0; i < ruleIds.Length; i++)
            {
                request.requests[0].zalretraResults.appResults[i] = new ProtoZalreTraResultsTypeRule() { id = ruleIds[i] };
            }
            
            return request;
        }

        #endregion

        #endregion

        /// <summary>
        /// Builds a BeginNotifyingMe request holding one operation entry with requestId.Value,
        /// sends it and returns the reply.
        /// </summary>
        private ProtoMessage ConnectToOperation(ACManager acCommunicator, RequestIdType requestId)
        {
            ProtoMessage request = acCommunicator.CreateRequestMessage2(RequestAction.BeginNotifyingMe);
            request.requests[0].operationsInfo = new ProtoOperationInfoType[1];
            request.requests[0].operationsInfo[0] = new ProtoOperationInfoType() { requestId = requestId.Value };

            return acCommunicator.InvokeRequest2(request);
        }

        #endregion

        #region Filters

        /// <summary>
        /// Same contract as GetFirstResponse2 for the ACMessage type: null for a null message, a
        /// null response list or an empty one.
        /// </summary>
        private Response GetFirstResponse(ACMessage message)
        {
            if (message == null || message.Responses == null || message.Responses.Count < 1)
            {
                return null;
            }

            return message.Responses[0];
        }

        /// <summary>
        /// Every caller checks for null and treats it as InvalidResponse or simply ends its task.
        /// </summary>
        private ProtoResponseType GetFirstResponse2(ProtoMessage message)
        {
            if (message != null && message.responses != null && message.responses.Length >= 1)
            {
                return message.responses[0];
            }

            return null;
        }

        #region ExistsOperation

        /// <summary>
        /// Any running monitor on the network counts, whatever its id.
        /// </summary>
        private bool ExistsNetworkOperation(ICCNetwork network, RequestAction action)
        {
            return network.GetRunningOperations(action).Length > 0;
        }

        /// <summary>
        /// True only when that exact request is running; the End methods and the notification
        /// handler use it to ignore ids that no longer belong to the host.
        /// </summary>
        private bool ExistsHostOperation(ICCHost host, RequestAction action, RequestIdType requestId)
        {
            return host.GetRunningOperations(action).Any(op => op.Key == requestId);
        }

        /// <summary>
        /// Any running operation of the action counts; the Start and ConnectTo methods use it for
        /// mutual exclusion.
        /// </summary>
        private bool ExistsHostOperation(ICCHost host, RequestAction action)
        {
            return host.GetRunningOperations(action).Length > 0;
        }

        #endregion

        /// <summary>
        /// Attaches the notification handler to a service's communicator at most once. Services are
        /// compared by reference, and nothing in this class detaches the handler, so a service
        /// stays observed for the plugin's lifetime. Without the check, a second registration would
        /// attach the handler twice and every notification would be handled twice.
        /// </summary>
        private void RegisterToNotificationsIfNecessary(IGeneralACService acService)
        {
            lock (observedAcServicesLock)
            {
                if (!observedAcServices.Exists(s => s == acService))
                {
                    observedAcServices.Add(acService);

                    acService.ACCommunicator.NotificationReceive2 += new NotificationHandler2(acManager_NotificationReceive2);
                }
            }
        }

        /// <summary>
        /// Hosts without a group or network are skipped quietly.
        /// </summary>
        private void CheckAndGetIcons(ICCHost host, ProtoZalreTraSettingsType settings)
        {
            if (host == null || host.Group == null || host.Group.Network == null)
            {
                return;
            }

            CheckAndGetIcons(host.Group.Network, settings);
        }
        /// <summary>
        /// Collects the icon guids of uninstall items that are non-blank and not known to the
        /// network, and asks the general plugin to fetch them in one call. Example: items with icon
        /// guids A, blank and B, where the network knows A, yield a request for B alone. The list
        /// is not de-duplicated, so two items that share an unknown icon add it twice.
        /// </summary>
        private void CheckAndGetIcons(ICCNetwork network, ProtoZalreTraSettingsType settings)
        {
            if (settings == null || settings.uninstallItems == null || settings.uninstallItems.items == null)
            {
                // Nothing to do
                return;
            }

            if (network == null)
            {
                return;
            }

            // Without the general plugin nothing can fetch icons, so the method stops.
            IGeneralPlugin defaultPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            if (defaultPlugin == null)
            {
                return;
            }

            List<string> guidsToRetrieve = new List<string>();

            foreach (var uninstallItem in settings.uninstallItems.items)
            {
                if (uninstallItem != null && !string.IsNullOrWhiteSpace(uninstallItem.iconGuid) && !network.IconExists(uninstallItem.iconGuid))
                {
                    guidsToRetrieve.Add(uninstallItem.iconGuid);
                }
            }

            // No call is made when every icon is already present.
            if (guidsToRetrieve.Count > 0)
            {
                defaultPlugin.StartRetrieveIcons(network, guidsToRetrieve);
            }
        }

        #endregion

        #endregion
    }
}
