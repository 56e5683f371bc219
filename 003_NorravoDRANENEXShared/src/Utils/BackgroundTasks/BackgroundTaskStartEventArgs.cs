/*
 * Carries the Tag of a task that is about to execute; it is set once in the constructor.
 */
using System;

namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class BackgroundTaskStartEventArgs : EventArgs
    {
        public object Tag { get; private set; }

        public BackgroundTaskStartEventArgs(object tag)
        {
            Tag = tag;
        }
    }
}
