/*
 * Sends protocol-buffer request messages through an ITransporter and matches incoming responses
 * back to their requests by request id. Initialize must run before InvokeRequest2 or
 * BeginInvokeRequest2; it stores the transporter and subscribes transporter_Receive, which routes
 * everything the transporter delivers. InvokeRequest2 registers one Transfer per request in the
 * locked transfers map, sends the message, then blocks until every request's AutoResetEvent is set
 * by transporter_Receive or AbandonRequest, or the timeout passes. Outgoing schedule dates are
 * converted to UTC and incoming ones to local time, and every received response and notification
 * is also raised as an event, which LongTaskManager subscribes to.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using log4net;
using log4net.Core;
using System.Reflection;

using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Connection;
using System.Security.AccessControl;
using Norravo.DRANENEX.Shared.Utils;
using System.Xml.Serialization;
using ErrorCode = Norravo.DRANENEX.Shared.Entities.ErrorCode;

namespace Norravo.DRANENEX.Shared
{
    public class ACManager
    {
        #region FIELDS

        /// <summary>
        /// Wait limit in milliseconds that InvokeRequest2 hands to WaitHandle.WaitAll;
        /// Timeout.Infinite (-1) would make it wait with no limit.
        /// </summary>
        private int timeout;
        /// <summary>
        /// Checked by InvokeRequest2 and BeginInvokeRequest2, which throw InvalidOperationException
        /// while it is false, so both are unusable before Initialize and after Cleanup.
        /// </summary>
        private bool isInitialized;
        private ITransporter transporter;
        /// <summary>
        /// Advanced under lastRequestIdLock by GenerateRequestId.
        /// </summary>
        private RequestIdType lastRequestId;
        private object lastRequestIdLock = new object();
        /// <summary>
        /// Created in Initialize rather than at construction, so every method that locks on it
        /// depends on Initialize having run first.
        /// </summary>
        private Object transfersLock;
        /// <summary>
        /// One entry per in-flight request, keyed by a RequestIdType built from the request's id;
        /// lookups build a new key each time, so they rely on RequestIdType comparing by value.
        /// </summary>
        private Dictionary<RequestIdType, Transfer> transfers;

        private static readonly ILog log =
                     LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region EVENTS

        /// <summary>
        /// Re-raised from the transporter's own ConnectionStateChanged, with this manager as
        /// sender.
        /// </summary>
        public event EventHandler ConnectionStateChanged;
        /// <summary>
        /// Raised for every response the transporter delivers, whether or not it matches a waiting
        /// request.
        /// </summary>
        public event ResponseHandler2 ResponseReceive2;
        public event NotificationHandler2 NotificationReceive2;

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Reports false until Initialize has supplied a transporter; afterwards it defers entirely
        /// to the transporter.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (transporter != null)
                {
                    return transporter.IsConnected;
                }

                return false;
            }
        }
        #endregion

        #region PUBLIC METHODS

        public ACManager()
        {
            isInitialized = false;
        }

        /// <summary>
        /// The map and its lock are created before the handlers are subscribed, so data arriving
        /// immediately finds them ready. Calling it again replaces the map, dropping any registered
        /// transfers.
        /// </summary>
        public void Initialize(ITransporter transporter, int timeout)
        {
            this.timeout = timeout;
            transfersLock = new Object();
            transfers = new Dictionary<RequestIdType, Transfer>();
            this.transporter = transporter;
            this.transporter.DataReceived += new EventHandler<TransporterReceiveEventArgs>(transporter_Receive);
            this.transporter.ConnectionStateChanged += new EventHandler(transporter_ConnectionStateChanged);
            isInitialized = true;
        }

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal by
        /// target and method. The transporter reference is kept, so CloseConnection still works
        /// afterwards.
        /// </summary>
        public void Cleanup()
        {
            transporter.DataReceived -= new EventHandler<TransporterReceiveEventArgs>(transporter_Receive);
            transporter.ConnectionStateChanged -= new EventHandler(transporter_ConnectionStateChanged);
            isInitialized = false;
        }

        public void CloseConnection()
        {
            if (transporter != null)
            {
                transporter.Close();
            }                        
        }

        #region Protobuf

        /// <summary>
        /// Builds a message holding exactly one request with a fresh id and the action stored as
        /// its integer value; the reporting actions listed below also get an empty
        /// reportingSettings object for the caller to fill.
        /// </summary>
        public ProtoMessage CreateRequestMessage2(RequestAction action)
        {
            ProtoMessage message = new ProtoMessage();
            message.requests = new ProtoRequestType[1];
            message.requests[0] = new ProtoRequestType();
            message.requests[0].id = GenerateRequestId().Value;
            message.requests[0].actionId = (int)action;

            switch (action)
            {
                case RequestAction.RPGetActiveMeasure:
                case RequestAction.RPEditActiveMeasure:
                case RequestAction.RPGetActiveMeasureEntities:
                case RequestAction.RPEditActiveMeasureEntities:
                case RequestAction.RPGetEntitiesTopology:
                case RequestAction.RPAddActiveMeasure:
                case RequestAction.RPDeleteActiveMeasure:
                case RequestAction.RPGetGrouperVersions:
                case RequestAction.RPGetReportData:
                case RequestAction.RPGetHistoricalReports:
                case RequestAction.RPDeleteHistoricalReport:
                case RequestAction.RPDeleteHistoricalReports:
                case RequestAction.RPGetHistoricalReport:
                    message.requests[0].reportingSettings = new ProtoRPSettingsType();
                    break;
            }

            return message;
        }

        /// <summary>
        /// Synchronous send-and-wait for every request in the message. The result always reuses the
        /// caller's requests array; its responses come either from the server, deduplicated by
        /// requestId, or, on timeout, one synthesized ConnectionTimeout response per request.
        /// </summary>
        public ProtoMessage InvokeRequest2(ProtoMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            // Reports the parameter name "message" for a null requests array as well.
            if (message.requests == null)
            {
                throw new ArgumentNullException("message");
            }

            if (isInitialized == false)
            {
                throw new InvalidOperationException("AC manager has not been initialized");
            }


            // One event per request; WaitHandle.WaitAll accepts at most 64 handles, so a message
            // with more than 64 requests cannot be waited on.
            AutoResetEvent[] incomingEvents = new AutoResetEvent[message.requests.Length];
            for (int i = 0; i < message.requests.Length; i++)
            {
                // Converts the request's schedule dates in place, so the caller's request objects
                // hold UTC values after this call.
                ChangeDatesToGmt(message.requests[i]);
                incomingEvents[i] = new AutoResetEvent(false);
                
                // Registration happens before BeginInvokeRequest2 sends anything, so a response
                // that arrives very quickly still finds its transfer.
                RegisterTransfer2(message.requests[i], incomingEvents[i]);
                if (message.requests[i] != null)
                {
                    log.Info(string.Format("Sending request (ID: {0}, action: {1})", message.requests[i].id, message.requests[i].actionId) );
                }
            }

            // BeginInvokeRequest2 logs and swallows send failures, so a failed send shows up here
            // as the timeout branch, not as an exception.
            BeginInvokeRequest2(message);

            // Returns true only when every request's event was set, either by a matching response
            // or by AbandonRequest.
            if (WaitHandle.WaitAll(incomingEvents, timeout))
            {
                // transporter_Receive stores the whole incoming message on each transfer it
                // matches, so one message answering requests 5 and 6 sits on both transfers; the
                // first pass adds responses 5 and 6, and the second pass skips both as duplicates.
                List<ProtoResponseType> divulgedResponses = new List<ProtoResponseType>();
                for (int i = 0; i < message.requests.Length; i++)
                {
                    // The response is read before the transfer is removed; after
                    // UnregisterTransfer2 this lookup would return null.
                    ProtoMessage response2 = RetrieveTransferResponseMessage2(message.requests[i]);
                    UnregisterTransfer2(message.requests[i]);

                    // Null for a request ended by AbandonRequest, which clears the stored message
                    // before setting the event, so that request adds nothing.
                    if (response2 != null)
                    {
                        if (response2.responses != null)
                        {
                            foreach (var r in response2.responses)
                            {
                                if(r == null)
                                    continue;

                                if (!divulgedResponses.Exists(r2 => r2.requestId == r.requestId))
                                {
                                    divulgedResponses.Add(r);
                                }
                            }                            
                        }
                    }
                }

                return new ProtoMessage()
                {
                    requests = message.requests,
                    responses = divulgedResponses.ToArray()
                };
            }
            else
            {
                // Removing the transfers first means responses arriving late find no transfer;
                // they are still raised through ResponseReceive2 but no longer stored.
                for (int i = 0; i < message.requests.Length; i++)
                {
                    UnregisterTransfer2(message.requests[i]);
                }

                // Each synthesized response points back at its request, matching what
                // transporter_Receive sets on real responses.
                List<ProtoResponseType> responses = new List<ProtoResponseType>();
                for (int i = 0; i < message.requests.Length; i++ )
                {
                    responses.Add(new ProtoResponseType()
                    {
                        errorCode = (int)ErrorCode.ConnectionTimeout,
                        Request = message.requests[i],
                        requestId = message.requests[i].id
                    });
                }

                return new ProtoMessage()
                {
                    requests = message.requests,
                    responses = responses.ToArray()
                };
            }
        }

        /// <summary>
        /// Wakes a pending InvokeRequest2 wait for this id with no response; it has no effect when
        /// the id is not registered.
        /// </summary>
        public void AbandonRequest(RequestIdType requestId) 
        {
            CancelTransfer(requestId);
        }
                
        /// <summary>
        /// Only marks the long task as cancelled inside LongTaskManager; nothing is sent through
        /// the transporter.
        /// </summary>
        public void CancelRequestLocal(RequestIdType requestId)
        {
            LongTaskManager.Instance.CancelTask(requestId);
        }

        /// <summary>
        /// Fire-and-forget send: it registers nothing, so responses to a message sent only this way
        /// reach callers through ResponseReceive2 alone.
        /// </summary>
        public void BeginInvokeRequest2(ProtoMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (isInitialized == false)
            {
                throw new InvalidOperationException("AC manager has not been initialized");
            }

            // Exceptions from the transporter are logged and dropped, so callers never see a send
            // failure from this method.
            try
            {
                transporter.Send(message);
            }
            catch(Exception exc)
            {
                log.Error("Error sending message... discarding", exc);
            }
        }
        #endregion

        #endregion

        #region PRIVATE MEMBERS

        /// <summary>
        /// Per-request state shared between the thread waiting in InvokeRequest2 and the thread
        /// running transporter_Receive: the original request, the event to set, and the first
        /// matching message.
        /// </summary>
        class Transfer
        {
            public ProtoRequestType Request2 { get; set; }
            public AutoResetEvent IncomingMessageEvent { get; set; }
            public ProtoMessage ResponseMessage2 { get; set; }
        };

        /// <summary>
        /// Clearing the stored message before setting the event makes the waiter in InvokeRequest2
        /// treat this request as answered with nothing.
        /// </summary>
        private void CancelTransfer(RequestIdType requestId)
        {
            Transfer info = RetrieveTransfer(requestId);
            if (info != null)
            {
                info.ResponseMessage2 = null;
                info.IncomingMessageEvent.Set();
            }
        }

        /// <summary>
        /// The lock makes each advance-and-read happen without interleaving, so concurrent callers
        /// do not both see the same step; CreateRequestMessage2 reads Value from the result at
        /// once.
        /// </summary>
        private RequestIdType GenerateRequestId()
        {
            lock( lastRequestIdLock)
            {
                lastRequestId.NextValue();
                return lastRequestId;
            }
        }


        private void RegisterTransfer2(ProtoRequestType request, AutoResetEvent incomingEvent)
        {
            lock (transfersLock)
            {
                // The indexer overwrites, so registering an id that is already present replaces
                // the earlier transfer and the earlier waiter's event is no longer reachable
                // through the map.
                transfers[new RequestIdType(request.id)] = new Transfer()
                {
                    Request2 = request,
                    IncomingMessageEvent = incomingEvent
                };
            }
        }

        private void UnregisterTransfer2(ProtoRequestType request)
        {
            lock (transfersLock)
            {
                transfers.Remove(new RequestIdType(request.id));
            }
        }

        /// <summary>
        /// Returns null both when the id is not registered and when the transfer holds no message
        /// yet or was abandoned.
        /// </summary>
        private ProtoMessage RetrieveTransferResponseMessage2(ProtoRequestType request)
        {
            Transfer transfer = null;
            lock (transfersLock)
            {
                if (transfers.ContainsKey(new RequestIdType(request.id)))
                {
                    transfer = transfers[new RequestIdType(request.id)];
                }
            }

            // Reading the property outside the lock is fine for the caller here, which only reads
            // after WaitAll has returned.
            if (transfer != null)
            {
                return transfer.ResponseMessage2;
            }

            return null;
        }

        private Transfer RetrieveTransfer(RequestIdType requestId)
        {
            Transfer transfer = null;
            lock (transfersLock)
            {
                if (transfers.ContainsKey(requestId))
                {
                    transfer = transfers[requestId];
                }
            }

            return transfer;
        }

        #region EVENT HANDLERS

        /// <summary>
        /// Runs on whatever thread the transporter raises DataReceived on. Every exception,
        /// including ones thrown by ResponseReceive2 or NotificationReceive2 subscribers, is caught
        /// and dropped, so the rest of that message is skipped without any log entry.
        /// </summary>
        private void transporter_Receive(object sender, TransporterReceiveEventArgs e)
        {
            try
            {
                ProtoMessage message2 = e.Data;
                if (message2 != null && message2.responses != null)
                {
                    foreach (var r in message2.responses)
                    {
                        if (r != null)
                        {
                            log.Info(string.Format("Received response (ReqID: {0}, error: {1})", r.requestId, r.errorCode));
                        }
                        // Dates are made local before the message is stored or raised, so waiters
                        // and event subscribers both see local times.
                        ChangeDatesFromGmt(r);

                        Transfer transfer = RetrieveTransfer(new RequestIdType(r.requestId));
                        // Only the first message matching a transfer is kept; later ones for the
                        // same id leave the stored message and event alone but are still raised
                        // below.
                        if ((transfer != null) && (transfer.Request2 != null) &&
                            transfer.ResponseMessage2 == null)
                        {
                            // Attaching the original request lets LongTaskManager inspect its
                            // actionId when this response reaches it through ResponseReceive2.
                            r.Request = transfer.Request2; 

                            // The whole message is stored rather than just this response, which is
                            // why InvokeRequest2 removes duplicates when it collects results.
                            transfer.ResponseMessage2 = message2;
                            transfer.IncomingMessageEvent.Set();
                        }

                        // Raised for matched and unmatched responses alike, after the waiter may
                        // already have been released.
                        FireResponseReceiveEvent2(r);
                    }
                }


                if (message2.notifications != null)
                {
                    foreach (var n in message2.notifications)
                    {
                        if (n != null)
                        {
                            log.Info(string.Format("Received notification (ReqID: {0}, type: {1})", n.requestId, n.operationStatus != null ? n.operationStatus.statusId : -1));
                        }
                        ChangeDatesFromGmt(n);

                        // A notification gets its request attached only while the request is still
                        // registered, that is, during an InvokeRequest2 wait.
                        Transfer transfer = RetrieveTransfer(new RequestIdType(n.requestId));
                        if (transfer != null)
                        {
                            n.Request = transfer.Request2;
                        }

                        FireNotificationReceiveEvent2(n);
                    }
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Relays the transporter's state change to this manager's subscribers.
        /// </summary>
        private void transporter_ConnectionStateChanged(object sender, EventArgs e)
        {
            FireConnectionStateChangedEvent();
        }

        #endregion

        /// <summary>
        /// Converts in place to UTC only the dates whose Specified flag is set; unflagged dates are
        /// left as they are. A DateTime whose Kind is Utc stays unchanged, while Local and
        /// Unspecified values are shifted by the machine's offset.
        /// </summary>
        private void ChangeDatesToGmt(ProtoRequestType request)
        {
            if (request == null)
            {
                return;
            }

            if (request.zalretraSettings != null)
            {
                if (request.zalretraSettings.settings != null)
                {
                    if (request.zalretraSettings.settings.schedule != null)
                    {
                        if (request.zalretraSettings.settings.schedule.startDateSpecified)
                        {
                            request.zalretraSettings.settings.schedule.startDate = request.zalretraSettings.settings.schedule.startDate.ToUniversalTime();
                        }
                    }
                }
            }

            if (request.defragglerData != null)
            {
                if (request.defragglerData.settings != null)
                {
                    if (request.defragglerData.settings.schedulerOptions != null)
                    {
                        foreach (var so in request.defragglerData.settings.schedulerOptions)
                        {
                            if (so == null)
                                continue;

                            if (so.schedule != null)
                            {
                                if (so.schedule.startDateSpecified)
                                {
                                    so.schedule.startDate = so.schedule.startDate.ToUniversalTime();
                                }
                            }
                        }   
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of ChangeDatesToGmt for incoming responses, converting in place to local time;
        /// flagged fields are converted only when their Specified flag is set, and null containers
        /// or entries are skipped.
        /// </summary>
        private void ChangeDatesFromGmt(ProtoResponseType response)
        {
            if (response == null)
            {
                return;
            }

            if (response.dataTimeStampSpecified)
            {
                response.dataTimeStamp = response.dataTimeStamp.ToLocalTime();
            }

            if (response.defragglerData != null)
            {
                if (response.defragglerData.drives != null )
                {
                    foreach (var d in response.defragglerData.drives)
                    {
                        if (d == null)
                            continue;

                        if (d.lastDefragTimeSpecified)
                        {
                            d.lastDefragTime = d.lastDefragTime.ToLocalTime();
                        }
                    }
                }
            }

            if (response.host != null)
            {
                if (response.host.audit != null && response.host.audit.lastAuditTimeSpecified)
                {
                    response.host.audit.lastAuditTime = response.host.audit.lastAuditTime.ToLocalTime();
                }

                if (response.host.lastCleanTimeSpecified)
                {
                    response.host.lastCleanTime = response.host.lastCleanTime.ToLocalTime();
                }

                if (response.host.lastRegistryFixTimeSpecified)
                {
                    response.host.lastRegistryFixTime = response.host.lastRegistryFixTime.ToLocalTime();
                }
            }

            if (response.reportingSettings != null)
            {
                if (response.reportingSettings.historicalReportsData != null)
                {
                    foreach (var r in response.reportingSettings.historicalReportsData)
                    {
                        if(r == null)
                            continue;

                        if (r.dateSpecified)
                        {
                            r.date = r.date.ToLocalTime();
                        }
                    }
                }
            }


            // The reporting value and label lists have no Specified flags, so every non-null
            // entry's Value is converted.
            if (response.reportingResults != null)
            {
                if (response.reportingResults.values != null)
                {
                    if (response.reportingResults.values.d != null)
                    {
                        foreach (var d in response.reportingResults.values.d)
                        {
                            if (d != null)
                            {
                                d.Value = d.Value.ToLocalTime();
                            }
                        }
                    }
                }

                if (response.reportingResults.valuesExtraData != null)
                {
                    foreach (var vs in response.reportingResults.valuesExtraData)
                    {
                        if (vs == null)
                            continue;

                        if (vs.d != null)
                        {
                            foreach (var d in vs.d)
                            {
                                if (d != null)
                                {
                                    d.Value = d.Value.ToLocalTime();
                                }
                            }
                        }
                    }
                }

                if(response.reportingResults.xLabels != null)
                {
                    if (response.reportingResults.xLabels.d != null)
                    {
                        foreach (var d in response.reportingResults.xLabels.d)
                        {
                            if (d != null)
                            {
                                d.Value = d.Value.ToLocalTime();
                            }
                        }
                    }
                }

                if (response.reportingResults.xLabelsExtraData != null)
                {
                    foreach (var vs in response.reportingResults.xLabelsExtraData)
                    {
                        if (vs == null)
                            continue;

                        if (vs.d != null)
                        {
                            foreach (var d in vs.d)
                            {
                                if (d != null)
                                {
                                    d.Value = d.Value.ToLocalTime();
                                }
                            }
                        }
                    }
                }

                if(response.reportingResults.yLabels != null)
                {
                    if (response.reportingResults.yLabels.d != null)
                    {
                        foreach (var d in response.reportingResults.yLabels.d)
                        {
                            if (d != null)
                            {
                                d.Value = d.Value.ToLocalTime();
                            }
                        }
                    }
                }

                if (response.reportingResults.yLabelsExtraData != null)
                {
                    foreach (var vs in response.reportingResults.yLabelsExtraData)
                    {
                        if (vs == null)
                            continue;

                        if (vs.d != null)
                        {
                            foreach (var d in vs.d)
                            {
                                if (d != null)
                                {
                                    d.Value = d.Value.ToLocalTime();
                                }
                            }
                        }
                    }
                }
            }

            if (response.zalretraSettings != null)
            {
                if (response.zalretraSettings.settings != null)
                {
                    if (response.zalretraSettings.settings.schedule != null )
                    {
                        if (response.zalretraSettings.settings.schedule.startDateSpecified)
                        {
                            response.zalretraSettings.settings.schedule.startDate = response.zalretraSettings.settings.schedule.startDate.ToLocalTime();
                        }
                    }
                }
            }

            if (response.defragglerData != null)
            {
                if (response.defragglerData.settings != null)
                {
                    if (response.defragglerData.settings.schedulerOptions != null)
                    {
                        foreach (var so in response.defragglerData.settings.schedulerOptions)
                        {
                            if (so == null)
                                continue;

                            if (so.schedule != null)
                            {
                                if (so.schedule.startDateSpecified)
                                {
                                    so.schedule.startDate = so.schedule.startDate.ToLocalTime();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Notifications carry no dates that are converted, so their values reach subscribers
        /// unchanged.
        /// </summary>
        private void ChangeDatesFromGmt(ProtoNotificationType notification)
        {
        }

        #region FIRE EVENT METHODS

        /// <summary>
        /// Raised with EventArgs.Empty; subscribers read the new state from IsConnected.
        /// </summary>
        private void FireConnectionStateChangedEvent()
        {
            if (this.ConnectionStateChanged != null)
            {
                ConnectionStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs on the transporter's receive thread, so a slow subscriber delays processing of the
        /// rest of the incoming message.
        /// </summary>
        private void FireResponseReceiveEvent2(ProtoResponseType response)
        {
            if (ResponseReceive2 != null)
            {
                ResponseReceive2(response);
            }
        }

        private void FireNotificationReceiveEvent2(ProtoNotificationType notification)
        {
            if (NotificationReceive2 != null)
            {
                NotificationReceive2(notification);
            }
        }
        #endregion

        #endregion
    }
}
