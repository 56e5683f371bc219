/*
 * Carries the group, action and request id of a report group operation that has started or
 * finished. All three are set once in the constructor and are read-only afterwards.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class ReportGroupOperationEventArgs : EventArgs
    {
        public RPReportGroup Group { get; private set; }
        public RequestAction Action { get; private set; }
        public RequestIdType RequestId { get; private set; }

        public ReportGroupOperationEventArgs(RPReportGroup group, RequestAction action, RequestIdType requestId)
        {
            this.Group = group;
            this.Action = action;
            this.RequestId = requestId;
        }
    }
}
