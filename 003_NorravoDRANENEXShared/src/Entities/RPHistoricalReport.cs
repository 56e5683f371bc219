/*
 * Represents one stored run of a predefined report and notifies listeners about requests made for
 * it. Start and finish calls record or clear a request id under a lock, then raise the matching
 * event outside that lock. The historical data events name the get-historical-report action and
 * carry an error code with a null request id. Results sit under a separate lock and are read back
 * through Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class RPHistoricalReport
    {
        /// <summary>
        /// Maps each action to its in-flight requests as pairs of id and caller tag. An action's
        /// entry exists only while it has at least one request.
        /// </summary>
        private Dictionary<RequestAction, List<KeyValuePair<RequestIdType, Object>>> runningOperations;
        private Object runningOperationsLock;
        private RPChartResults results;
        private Object resultsLock;

        public event EventHandler<HistoricalReportEventArgs> OperationStarted;
        public event EventHandler<HistoricalReportEventArgs> OperationFinished;
        public event EventHandler<HistoricalReportEventArgs> GetHistoricalDataStarted;
        public event EventHandler<HistoricalReportEventArgs> GetHistoricalDataFinished;

        public Int32 Id { get; set; }

        public DateTime DateCreated { get; set; }

        public RPPredefinedReport PredefinedReport { get; set; }

        public RPChartResults Results
        {
            // A reader receives the Clone result rather than the stored instance, or null when
            // nothing is set.
            get { lock (resultsLock) { if (this.results == null) return null; else return this.results.Clone(); } }
            set { lock (resultsLock) { this.results = value; } }
        }

        public RPHistoricalReport()
        {
            this.resultsLock = new Object();
            this.runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, Object>>>();
            this.runningOperationsLock = new Object();
        }

        /// <summary>
        /// Builds only a placeholder predefined report holding the report id, so its name, measure
        /// and other fields stay unset. A null argument throws NullReferenceException.
        /// </summary>
        public RPHistoricalReport(ProtoRPHistoricalReportDataType protoHr)
            : this()
        {
            this.Id = protoHr.id;
            this.DateCreated = protoHr.date;
            this.PredefinedReport = new RPPredefinedReport();
            this.PredefinedReport.Id = protoHr.reportId;
        }

        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
        {
            this.FireOperationStartedEvent(action, requestId, null);
        }

        /// <summary>
        /// The same id may be added twice for one action; a single finish call then clears both
        /// entries.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId, Object tag)
        {
            lock (runningOperationsLock)
            {
                if (!this.runningOperations.ContainsKey(action))
                {
                    this.runningOperations[action] = new List<KeyValuePair<RequestIdType, Object>>();
                }

                this.runningOperations[action].Add(new KeyValuePair<RequestIdType, object>(requestId, tag));
            }

            if (this.OperationStarted != null)
            {
                this.OperationStarted(this, new HistoricalReportEventArgs(this, action, requestId));
            }
        }

        /// <summary>
        /// Removes every entry for the id under this action and drops the action once its list is
        /// empty. The event is raised even if the action or id was never recorded.
        /// </summary>
        public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId)
        {
            lock (runningOperationsLock)
            {
                if (this.runningOperations.ContainsKey(action))
                {
                    this.runningOperations[action].RemoveAll(
                        delegate(KeyValuePair<RequestIdType, Object> r)
                        {
                            return r.Key == requestId;
                        });

                    if (this.runningOperations[action].Count == 0)
                    {
                        this.runningOperations.Remove(action);
                    }
                }
            }

            if (this.OperationFinished != null)
            {
                this.OperationFinished(this, new HistoricalReportEventArgs(this, action, requestId));
            }
        }

        public void UpdateGetHistoricalDataStarted()
        {
            this.FireGetHistoricalDataStarted(ErrorCode.OperationStarted);
        }

        public void UpdateGetHistoricalDataFinished(ErrorCode error)
        {
            this.FireGetHistoricalDataFinished(error);
        }

        private void FireGetHistoricalDataStarted(ErrorCode error)
        {
            if (this.GetHistoricalDataStarted != null)
            {
                // The event names the RPGetHistoricalReport action with NullValue as its request
                // id, and nothing is recorded among running operations.
                this.GetHistoricalDataStarted(this, new HistoricalReportEventArgs(this, RequestAction.RPGetHistoricalReport, RequestIdType.NullValue, error));
            }
        }

        private void FireGetHistoricalDataFinished(ErrorCode error)
        {
            if (this.GetHistoricalDataFinished != null)
            {
                this.GetHistoricalDataFinished(this, new HistoricalReportEventArgs(this, RequestAction.RPGetHistoricalReport, RequestIdType.NullValue, error));
            }
        }

        /// <summary>
        /// Returns a snapshot array, empty for an unknown action, so callers can iterate without
        /// holding the lock.
        /// </summary>
        public KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action)
        {
            lock (runningOperationsLock)
            {
                if (this.runningOperations.ContainsKey(action))
                {
                    return this.runningOperations[action].ToArray();
                }
                else
                {
                    return new KeyValuePair<RequestIdType, Object>[0];
                }
            }
        }

    }
}
