using System;

namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class BackgroundTask
    {
        public EventHandler<BackgroundTaskStartEventArgs> TaskStarted { get; set; }
        public EventHandler<BackgroundTaskResultEventArgs> TaskFinished { get; set; }

        public object Tag { get; set; }

        public virtual object Execute()
        {
            return null;
        }

        public virtual void CleanUp()
        {
        }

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
