/*
 * Runs a host scan and then ten data retrievals for that host as long-running requests through the
 * host's communicator. StartHostScan sends the scan and registers EndHostScan as its completion.
 * On an OK result, EndHostScan seeds a per-host table with every retrieval marked OperationStarted
 * and starts the retrievals in turn through StartAction. Each EndAction writes its action's final
 * code into that table under retrievalsLock. Once nothing is still OperationStarted, it sets the
 * host to AnalysisComplete if all codes are OK, or AnalysiFailed otherwise. Running operations are
 * looked up on the host, keyed by request id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.Shared.Plugins
{
    public class SPCPlugin : ISPCPlugin
    {
        /// <summary>
        /// Copies one retrieval's part of an OK response into the host; each public starter
        /// supplies its own.
        /// </summary>
        private delegate void EndGetActionDelegate(ISPCHost host, ProtoResponseType response);
        
        private readonly String poolName = "CommunicationPool";

        /// <summary>
        /// Communicator services whose notifications are already subscribed, so each is subscribed
        /// at most once; read and changed only under observedAcServicesLock.
        /// </summary>
        private List<IGeneralACService> observedAcServices;
        private Object observedAcServicesLock = new Object();

        private PoolManager poolManager;
        
        /// <summary>
        /// Per host, the final error code of each of the ten retrievals started after a scan, or
        /// OperationStarted while one is pending. Accessed only under retrievalsLock; an entry is
        /// dropped only when a newer successful scan of the same host replaces it.
        /// </summary>
        private Dictionary<ISPCHost, Dictionary<RequestAction, ErrorCode>> retrievals;
        private Object retrievalsLock = new Object();

        public SPCPlugin()
        {
            this.observedAcServices = new List<IGeneralACService>();
            this.retrievals = new Dictionary<ISPCHost, Dictionary<RequestAction, ErrorCode>>();
        }    

        public void Initialize(PoolManager poolManager)
        {
            this.poolManager = poolManager;
            this.poolManager.CreatePoolIfNotExists(this.poolName, 50);
        }

        private void acManager_NotificationReceive2(ProtoNotificationType notification)
        {
        }


        /// <summary>
        /// Starts a scan of the host and returns OperationStarted when the communicator accepts it;
        /// the result arrives later through EndHostScan. The long task and the host's start event
        /// are set up before the request is sent. If the reply is anything else or missing, they
        /// are torn down here and a finished event is fired.
        /// </summary>
        public ErrorCode StartHostScan(ISPCHost host)
        {
            // Any running scan on the host, whatever its request id, blocks a new one before a
            // request is even built.
            if (ExistsHostOperation(host, RequestAction.SPScanHost))
            {
                return ErrorCode.OperationInProgress;
            }

            var requestMessage = SPScanHost(host.Group.Network.AdministratorModel.ACCommunicator, host);

            // The id of the message's first request keys the long task, the host's
            // running-operation entry and the completion lookup.
            RequestIdType requestId = new RequestIdType(requestMessage.requests[0].id);

            LongTaskManager.Instance.StartTask(requestId, (id) => EndHostScan(id, host));
            host.FireOperationStartedEvent(RequestAction.SPScanHost, requestId);

            requestMessage = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(requestMessage);
            // A null reply, or one without responses, yields null here and ends as InvalidResponse
            // below.
            ProtoResponseType response = GetFirstResponse2(requestMessage);

            if (response != null)
            {
                if (response.Error == ErrorCode.OperationStarted)
                {
                    host.UpdateSPCHostState(SPCHostState.Analyzing);
                    return ErrorCode.OperationStarted;
                }
                else
                {
                    host.FireOperationFinishedEvent(RequestAction.SPScanHost, requestId);
                    LongTaskManager.Instance.EndTask(requestId);
                    return response.Error;
                }
            }
            host.FireOperationFinishedEvent(RequestAction.SPScanHost, requestId);
            LongTaskManager.Instance.EndTask(requestId);
            return ErrorCode.InvalidResponse;
        }
        
        /// <summary>
        /// Completion for a scan. It acts only while the host still lists this request id as a
        /// running scan, and the outer finally ends the long task on every path. On OK it seeds the
        /// retrieval table, starts the retrievals and returns the last start result. On any other
        /// error it sets the cancelled or failed state and returns that error. The inner finally
        /// fires the scan finished event, and marks the analysis failed when no branch settled the
        /// state, such as a null response or an exception.
        /// </summary>
        private ErrorCode EndHostScan(RequestIdType requestId, ISPCHost host)
        {
            try
            {
                if (ExistsHostOperation(host, RequestAction.SPScanHost, requestId))
                {
                    // Set only where a branch has already decided the host state, including the
                    // cancel and error branches, so it does not mean the scan succeeded.
                    bool allSuccess = false;
                    try
                    {
                        ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);
                        if (response != null)
                        {
                            if (response.Error == ErrorCode.OK)
                            {
                                // All ten entries start as OperationStarted before any retrieval
                                // is sent, so no EndAction can see the set as finished while later
                                // retrievals are still unstarted.
                                lock (retrievalsLock)
                                {
                                    // Only this host's previous entries are replaced; other hosts
                                    // stay tracked for their final state.
                                    retrievals.Remove(host);
                                    retrievals[host] = new Dictionary<RequestAction, ErrorCode>();
                                    retrievals[host][RequestAction.SPGetHostAudioInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostCpuInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostGraphicsInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostHardDrivesInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostMemoryInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostMotherboardInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SpGetHostNetworkInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostOpticalDrivesInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostOsInfo] = ErrorCode.OperationStarted;
                                    retrievals[host][RequestAction.SPGetHostPeripheralsInfo] = ErrorCode.OperationStarted;
                                }
                                // Each retrieval starts only if the previous one started; after
                                // the first failure the unstarted ones are marked with its error
                                // below.
                                ErrorCode retVal = StartGetHostAudioInfo(host);
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostCpuInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostGraphicsInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostHardDrivesInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostMemoryInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostMotherboardInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostNetworkInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostOpticalDrivesInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostOsInfo(host);
                                }
                                if (retVal == ErrorCode.OperationStarted)
                                {
                                    retVal = StartGetHostPeripheralsInfo(host);
                                }
                                // After a start failure, each pending entry whose action has
                                // nothing running on the host takes the failing code. Example: if
                                // the graphics start returns InvalidResponse, the entries after it
                                // have nothing running (unless started separately) and become
                                // InvalidResponse. Audio and CPU, if still running, stay pending
                                // for their EndAction.
                                if (retVal != ErrorCode.OperationStarted)
                                {
                                    bool finished = false;
                                    lock (retrievalsLock)
                                    {
                                        if (retrievals.ContainsKey(host))
                                        {
                                            foreach (RequestAction pending in retrievals[host].Keys.ToList())
                                            {
                                                if (retrievals[host][pending] == ErrorCode.OperationStarted && !ExistsHostOperation(host, pending))
                                                {
                                                    retrievals[host][pending] = retVal;
                                                }
                                            }
                                            // If something is still pending, the last EndAction to
                                            // complete decides the final state instead.
                                            finished = !retrievals[host].ContainsValue(ErrorCode.OperationStarted);
                                        }
                                    }
                                    if (finished)
                                    {
                                        host.UpdateSPCHostState(SPCHostState.AnalysiFailed);
                                    }
                                }
                                // A failed start still counts as settled here, so the finally does
                                // not also force AnalysiFailed.
                                allSuccess = true;
                                return retVal;
                            }
                            else
                            {
                                // A cancelled scan gets its own state; every other error counts as
                                // a failed analysis.
                                if (response.Error == ErrorCode.OperationCanceled)
                                {
                                    host.UpdateSPCHostState(SPCHostState.AnalysisCancelled);
                                }
                                else
                                {
                                    host.UpdateSPCHostState(SPCHostState.AnalysiFailed);
                                }
                                allSuccess = true;
                                return response.Error;
                            }
                        }
                        // A null response leaves allSuccess false, so the finally marks the
                        // analysis failed.
                        return ErrorCode.InvalidResponse;
                    }
                    finally 
                    {
                        if (!allSuccess)
                        {
                            host.UpdateSPCHostState(SPCHostState.AnalysiFailed);
                        }
                        host.FireOperationFinishedEvent(RequestAction.SPScanHost, requestId);
                    }
                }
                // Reached when this request id is not a running scan of the host; only the long
                // task is ended.
                return ErrorCode.InvalidResponse;
            }
            finally
            {
                LongTaskManager.Instance.EndTask(requestId);
            }
        }

        /// <summary>
        /// Each public starter pairs one retrieval action with a lambda that copies its part of the
        /// response's data into the host; the lambda runs only on an OK result.
        /// </summary>
        public ErrorCode StartGetHostAudioInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostAudioInfo, host, (h, r) => h.UpdateSPCHostAudioInfo(r.speccyData.audio));
        }
        
        public ErrorCode StartGetHostCpuInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostCpuInfo, host, (h, r) => h.UpdateSPCHostCpuInfo(r.speccyData.cpus));
        }

        public ErrorCode StartGetHostGraphicsInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostGraphicsInfo, host, (h, r) => h.UpdateSPCHostGraphicsInfo(r.speccyData.graphics));
        }
        
        public ErrorCode StartGetHostHardDrivesInfo(ISPCHost host)
        {
            // The hard drive and optical drive lambdas pass the inner drive list rather than the
            // wrapping object.
            return StartAction(RequestAction.SPGetHostHardDrivesInfo, host, (h, r) => h.UpdateSPCHostHardDrivesInfo(r.speccyData.hardDrives.drive));
        }
        
        public ErrorCode StartGetHostMemoryInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostMemoryInfo, host, (h, r) => h.UpdateSPCHostMemoryInfo(r.speccyData.memory));
        }
        
        public ErrorCode StartGetHostMotherboardInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostMotherboardInfo, host, (h, r) => h.UpdateSPCHostMotherboardInfo(r.speccyData.motherboard));
        }
        
        public ErrorCode StartGetHostNetworkInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SpGetHostNetworkInfo, host, (h, r) => h.UpdateSPCHostNetworkInfo(r.speccyData.network));
        }
        
        public ErrorCode StartGetHostOpticalDrivesInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostOpticalDrivesInfo, host, (h, r) => h.UpdateSPCHostOpticalDrivesInfo(r.speccyData.opticalDrives.drive));
        }
        
        public ErrorCode StartGetHostOsInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostOsInfo, host, (h, r) => h.UpdateSPCHostOsInfo(r.speccyData.os));
        }
        
        public ErrorCode StartGetHostPeripheralsInfo(ISPCHost host)
        {
            return StartAction(RequestAction.SPGetHostPeripheralsInfo, host, (h, r) => h.UpdateSPCHostPeripheralsInfo(r.speccyData.peripherals));
        }

        /// <summary>
        /// Shared start path for the retrievals, built like StartHostScan: set up the long task
        /// with EndAction as its completion, fire the start event, send, and on OperationStarted
        /// set RetrievingData. Any other reply, or none, fires the finished event, ends the task
        /// here and is returned. EndHostScan uses that returned value to stop starting further
        /// retrievals.
        /// </summary>
        private ErrorCode StartAction(RequestAction action, ISPCHost host, EndGetActionDelegate endMethod)
        {
            var requestMessage = PrepSPGetHostInfo(host.Group.Network.AdministratorModel.ACCommunicator, 
                action, host);
            
            RequestIdType requestId = new RequestIdType(requestMessage.requests[0].id);

            // The lambda captures the action and the copy-back method, so one completion routine
            // serves every retrieval.
            LongTaskManager.Instance.StartTask(requestId, (id) => EndAction(action, id, host, endMethod));
            host.FireOperationStartedEvent(action, requestId);

            requestMessage = host.Group.Network.AdministratorModel.ACCommunicator.InvokeRequest2(requestMessage);
            ProtoResponseType response = GetFirstResponse2(requestMessage);

            if (response != null)
            {
                if (response.Error == ErrorCode.OperationStarted)
                {
                    host.UpdateSPCHostState(SPCHostState.RetrievingData);
                    return ErrorCode.OperationStarted;
                }
                else
                {
                    host.FireOperationFinishedEvent(action, requestId);
                    LongTaskManager.Instance.EndTask(requestId);
                    return response.Error;
                }
            }

            host.FireOperationFinishedEvent(action, requestId);
            LongTaskManager.Instance.EndTask(requestId);
            return ErrorCode.InvalidResponse;
        }

        /// <summary>
        /// Completion for one retrieval. It acts only while the host still lists this request id
        /// for the action, and the outer finally ends the long task on every path. The response
        /// code, or InvalidResponse when no response is held, is written to the host's table if it
        /// has one and then returned. Data is copied into the host only on OK.
        /// </summary>
        private ErrorCode EndAction(RequestAction action, RequestIdType requestId, ISPCHost host, EndGetActionDelegate endMethod)
        {
            try
            {
                if (ExistsHostOperation(host, action, requestId))
                {
                    try
                    {
                        ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);
                        if (response != null)
                        {
                            lock (retrievalsLock)
                            {
                                // The host may be missing if the retrieval was started outside a
                                // scan; its result is then not recorded.
                                if (retrievals.ContainsKey(host))
                                {
                                    retrievals[host][action] = response.Error;
                                }
                            }
                            if (response.Error == ErrorCode.OK)
                            {
                                endMethod(host, response);
                            }
                            return response.Error;
                        }
                        // With no response held, the retrieval still counts as settled, as
                        // InvalidResponse, so the set can finish.
                        lock (retrievalsLock)
                        {
                            if (retrievals.ContainsKey(host))
                            {
                                retrievals[host][action] = ErrorCode.InvalidResponse;
                            }
                        }
                        return ErrorCode.InvalidResponse;
                    }
                    finally
                    {
                        // Settles the host state only when the host has a table with nothing left
                        // OperationStarted. Example: nine OK and one InvalidResponse give
                        // AnalysiFailed, ten OK give AnalysisComplete, and any pending entry
                        // leaves allSuccess null and the state unchanged.
                        Boolean? allSuccess = null;
                        lock (retrievalsLock)
                        {
                            if (retrievals.ContainsKey(host) && !retrievals[host].ContainsValue(ErrorCode.OperationStarted))
                            {
                                if (retrievals[host].Values.Any(v => v != ErrorCode.OK))
                                {
                                    allSuccess = false;
                                }
                                else
                                {
                                    allSuccess = true;
                                }
                            }
                        }
                        if (allSuccess != null)
                        {
                            if (allSuccess == false)
                            {
                                host.UpdateSPCHostState(SPCHostState.AnalysiFailed);
                            }
                            else
                            {
                                host.UpdateSPCHostState(SPCHostState.AnalysisComplete);
                            }
                        }                      
                        // The finished event follows the state update, so handlers see the settled
                        // state.
                        host.FireOperationFinishedEvent(action, requestId);
                    }
                }
                // Reached when the request id is no longer running for this action; nothing is
                // recorded.
                return ErrorCode.InvalidResponse;
            }
            finally
            {
                LongTaskManager.Instance.EndTask(requestId);
            }
        }
        
        /// <summary>
        /// Collects the request ids of all running scans and retrievals on the host, grouped in the
        /// order of the list below; each running operation's key is its request id. The result is
        /// empty when nothing is running.
        /// </summary>
        public RequestIdType[] GetHostOperations(ISPCHost host)
        {
            RequestAction[] operations = new RequestAction[] 
            { 
                RequestAction.SPScanHost,
                RequestAction.SPGetHostAudioInfo,
                RequestAction.SPGetHostCpuInfo,
                RequestAction.SPGetHostGraphicsInfo,
                RequestAction.SPGetHostHardDrivesInfo,
                RequestAction.SPGetHostMemoryInfo,
                RequestAction.SPGetHostMotherboardInfo,
                RequestAction.SpGetHostNetworkInfo,
                RequestAction.SPGetHostOpticalDrivesInfo,
                RequestAction.SPGetHostOsInfo,
                RequestAction.SPGetHostPeripheralsInfo
            };
            List<RequestIdType> requestIds = new List<RequestIdType>();
            foreach (RequestAction action in operations)
            {
                var ops = host.GetRunningOperations(action);
                if (ops.Length > 0)
                {
                    requestIds.AddRange(ops.Select(r => r.Key));
                }
            }
            return requestIds.ToArray();
        }

        /// <summary>
        /// Builds the scan request without sending it: the communicator's message for the action,
        /// with the host's guid on its first request. A null host or null settings throws
        /// ArgumentNullException.
        /// </summary>
        private ProtoMessage SPScanHost(ACManager acCommunicator, ISPCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            // create request message
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(RequestAction.SPScanHost);

            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
          
            return requestMessage;
        }
        
        /// <summary>
        /// Same as SPScanHost, except that the retrieval action chosen by the caller is passed to
        /// CreateRequestMessage2.
        /// </summary>
        private ProtoMessage PrepSPGetHostInfo(ACManager acCommunicator, RequestAction action, ISPCHost host)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException();
            }

            // create request message
            ProtoMessage requestMessage = acCommunicator.CreateRequestMessage2(action);

            requestMessage.requests[0].hostSettings = new ProtoHostSettingsType() { guid = host.Settings.Guid };
          
            return requestMessage;
        }
        
        /// <summary>
        /// Only the first response is used; the result is null when the message has no response
        /// array or an empty one.
        /// </summary>
        private ProtoResponseType GetFirstResponse2(ProtoMessage message)
        {
            if (message == null || message.responses == null || message.responses.Length < 1)
            {
                return null;
            }
            return message.responses[0];
        }
                
        /// <summary>
        /// Matches the exact request id, so a completion for a request the host no longer lists as
        /// running for this action is ignored.
        /// </summary>
        private Boolean ExistsHostOperation(ISPCHost host, RequestAction action, RequestIdType requestId)
        {
            return host.GetRunningOperations(action).Any(op => op.Key == requestId);
        }

        /// <summary>
        /// Any running operation of the action counts, whatever its request id; this is used to
        /// refuse a second scan and to find pending retrievals with nothing running.
        /// </summary>
        private Boolean ExistsHostOperation(ISPCHost host, RequestAction action)
        {
            return host.GetRunningOperations(action).Length > 0;
        }

        /// <summary>
        /// The check and the subscription happen under one lock, so two concurrent calls cannot
        /// both subscribe the same service; services are compared by reference.
        /// </summary>
        private void RegisterToNotificationsIfNecessary(IGeneralACService acService)
        {
            lock (observedAcServicesLock)
            {
                if (!observedAcServices.Exists((s) => s == acService))
                {
                    observedAcServices.Add(acService);
                    acService.ACCommunicator.NotificationReceive2 += new NotificationHandler2(acManager_NotificationReceive2);
                }
            }
        }

    }
}
