/*
 * Base class for a unit of work run by BackgroundWorker. Subclasses override Execute to produce a
 * result, and the worker invokes the task's own start and finish callbacks around that call. Tag
 * is copied into both event argument types so a handler can tell tasks apart.
 */
using System;

namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class BackgroundTask
    {
        public EventHandler<BackgroundTaskStartEventArgs> TaskStarted { get; set; }
        public EventHandler<BackgroundTaskResultEventArgs> TaskFinished { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// What the task works for; PoolManager.RemoveQueuedTasks drops the waiting tasks of one owner.
        /// </summary>
        public virtual object Owner
        {
            get { return null; }
        }

        /// <summary>
        /// Runs on the worker thread, and the returned object becomes Result in the finished event.
        /// The base implementation returns null.
        /// </summary>
        public virtual object Execute()
        {
            return null;
        }

        public virtual void CleanUp()
        {
        }

        /// <summary>
        /// TaskStarted and TaskFinished are plain delegate properties, not events, so any holder of
        /// the task can replace them. The null check skips the call when no handler is set.
        /// </summary>
        public virtual void FireTaskStartedEvent()
        {
            if (TaskStarted != null)
            {
                TaskStarted(this, new BackgroundTaskStartEventArgs(Tag));
            }
        }

        public virtual void FireTaskFinishedEvent(object result, Exception error, bool cancelled)
        {
            if (TaskFinished != null)
            {
                TaskFinished(this, new BackgroundTaskResultEventArgs(result, error, Tag, cancelled));
            }
        }
    }
}
