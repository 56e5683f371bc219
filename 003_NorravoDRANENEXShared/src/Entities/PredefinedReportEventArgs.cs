/*
 * Carries a predefined report to event subscribers, with an optional action, request id and error
 * code, and a flag asking handlers to preselect the latest historical report. Every constructor
 * chains back to the parameterless one, which clears that flag, so only a caller setting the
 * property afterwards turns it on.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class PredefinedReportEventArgs : EventArgs
    {
        public RPPredefinedReport PredefinedReport { get; set; }
        public RequestAction Action { get; private set; }
        public RequestIdType RequestId { get; private set; }
        public ErrorCode ReturnErrorCode { get; private set; }
        public Boolean PreselectLatestHistoricalReport { get; set; }

        public PredefinedReportEventArgs() 
        {
            this.PreselectLatestHistoricalReport = false;
        }
        public PredefinedReportEventArgs(RPPredefinedReport predRep)
            : this()
        {
            this.PredefinedReport = predRep;
        }
        /// <summary>
        /// The chart data events use this form, so their Action and RequestId keep their defaults.
        /// </summary>
        public PredefinedReportEventArgs(RPPredefinedReport predRep, ErrorCode returnErrorCode)
            : this(predRep)
        {
            this.ReturnErrorCode = returnErrorCode;
        }
        public PredefinedReportEventArgs(RPPredefinedReport predRep, RequestAction action,
            RequestIdType requestId)
            : this(predRep)
        {
            this.Action = action;
            this.RequestId = requestId;
        }
        public PredefinedReportEventArgs(RPPredefinedReport predRep, RequestAction action,
            RequestIdType requestId, ErrorCode returnErrorCode)
            : this(predRep, action, requestId)
        {
            this.ReturnErrorCode = returnErrorCode;
        }
    }
}
