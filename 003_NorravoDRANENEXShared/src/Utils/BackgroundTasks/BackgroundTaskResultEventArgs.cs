/*
 * Carries the outcome of one task run: the value Execute returned, the exception when the run
 * failed, the task's Tag, and whether an abort cancelled the run. Each value is set once in the
 * constructor.
 */
using System;

namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class BackgroundTaskResultEventArgs : EventArgs
    {
        public object Result { get; private set; }
        public Exception Error { get; private set; }
        public object Tag { get; private set; }
        public bool Cancelled { get; private set; }

        public BackgroundTaskResultEventArgs(object result, Exception error, object tag, bool cancelled)
        {
            Result = result;
            Error = error;
            Tag = tag;
            Cancelled = cancelled;
        }
    }
}
