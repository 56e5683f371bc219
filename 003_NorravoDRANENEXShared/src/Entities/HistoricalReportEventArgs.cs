/*
 * Carries a historical report to subscribers of its events, optionally with the request action,
 * request id and an error code. Each longer constructor chains to the shorter one, so the report
 * is always set first and any value not passed keeps its type's default.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class HistoricalReportEventArgs : EventArgs
    {
        public RPHistoricalReport HistoricalReport { get; set; }
        public RequestAction Action { get; private set; }
        public RequestIdType RequestId { get; private set; }
        public ErrorCode ReturnErrorCode { get; private set; }

        public HistoricalReportEventArgs() { }
        public HistoricalReportEventArgs(RPHistoricalReport histRep)
            : this()
        {
            this.HistoricalReport = histRep;
        }
        public HistoricalReportEventArgs(RPHistoricalReport histRep, RequestAction action,
            RequestIdType requestId)
            : this(histRep)
        {
            this.Action = action;
            this.RequestId = requestId;
        }
        public HistoricalReportEventArgs(RPHistoricalReport histRep, RequestAction action,
            RequestIdType requestId, ErrorCode returnErrorCode)
            : this(histRep, action, requestId)
        {
            this.ReturnErrorCode = returnErrorCode;
        }
    }
}
