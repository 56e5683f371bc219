/*
 * Runs queued BackgroundTask objects one at a time on a single background thread. Around each
 * Execute it raises its own TaskStarted and TaskFinished events, then the task's callbacks.
 * StartTask enqueues under taskQueueMutex and wakes the thread through the AutoResetEvent,
 * starting a new thread when none is usable. The thread loop waits while the queue is empty and
 * ends once GracefullyStopWorkerThread sets the stop flag. An abort cancels the running task; when
 * the abort came from the task-abort methods, the loop resets it and carries on. Finished, failed
 * and cancelled runs are all reported through TaskFinished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using log4net;

namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class BackgroundWorker : IDisposable
    {
        public event EventHandler<BackgroundTaskResultEventArgs> TaskFinished;

        public event EventHandler<BackgroundTaskStartEventArgs> TaskStarted;

        #region Variables

        private static readonly ILog log =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Thread workerThread;

        /// <summary>
        /// Set before Thread.Abort to mark an abort meant only for the current task. The loop reads
        /// it to decide between resetting the abort and continuing, or leaving the thread.
        /// </summary>
        private bool isTaskAborting;

        /// <summary>
        /// Read and written under lock(taskQueue). When the loop sees it set, it clears
        /// workerThread and ends; StartTask clears it again before adding work.
        /// </summary>
        private bool gracefullyFinishThread = false;

        /// <summary>
        /// Signalled whenever work is added or a stop is requested. As an AutoResetEvent it
        /// releases one wait and resets itself, and a Set made while the thread is busy stays
        /// pending, so the next wait returns at once.
        /// </summary>
        private AutoResetEvent workerThreadEvent;
        private Queue<BackgroundTask> taskQueue;
        /// <summary>
        /// Guards taskQueue for enqueue, dequeue and clear. It is separate from the lock(taskQueue)
        /// monitor that protects the stop flag.
        /// </summary>
        private Mutex taskQueueMutex;

        /// <summary>
        /// The task being run. The catch blocks read it to report which task was cancelled or
        /// failed.
        /// </summary>
        private volatile BackgroundTask currentTask;

        private volatile object currentResult;

        #endregion

        #region Constructors and Destructor

        public BackgroundWorker()
        {
            isTaskAborting = false;
            workerThreadEvent = new AutoResetEvent(false);
            taskQueue = new Queue<BackgroundTask>();
            taskQueueMutex = new Mutex();
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Holding lock(taskQueue) serialises this with IsFinishingGracefully, so clearing the stop
        /// flag, enqueuing and CheckTasks happen as one step. The loop therefore either sees the
        /// flag already cleared and keeps running, or has already ended and set workerThread to
        /// null, which makes CheckTasks start a new thread.
        /// </summary>
        public void StartTask(BackgroundTask task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            lock (taskQueue)
            {
                gracefullyFinishThread = false;

                AddTask(task);
                CheckTasks();
            }
        }

        /// <summary>
        /// The abort comes first so the running task is reported as cancelled. The queue is then
        /// cleared before the new task is added, leaving the new task as the only one waiting.
        /// </summary>
        public void CancelAllAndStartTask(BackgroundTask task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            AbortCurrentTask();
            ClearTasks();
            AddTask(task);
            CheckTasks();
        }

        /// <summary>
        /// Setting isTaskAborting before Abort makes the loop report the task as cancelled, reset
        /// the abort and keep serving the queue instead of ending the thread.
        /// </summary>
        public void AbortCurrentTask()
        {
            if (workerThread != null)
            {
                isTaskAborting = true;
                workerThread.Abort();
            }
        }

        /// <summary>
        /// The queue is cleared first, so after the abort is reset the loop finds nothing to run
        /// and waits.
        /// </summary>
        public void AbortAllTasks()
        {
            ClearTasks();

            if (workerThread != null)
            {
                isTaskAborting = true;
                workerThread.Abort();
            }
        }

        /// <summary>
        /// Aborts without setting isTaskAborting, so the loop reports any current task as cancelled
        /// and then leaves the thread.
        /// </summary>
        public void StopWorkerThread()
        {
            if (workerThread != null)
            {
                workerThread.Abort();
            }
        }

        /// <summary>
        /// Asks the loop to end at its next check, and the Set wakes it if it is waiting. A task
        /// that is already running finishes first.
        /// </summary>
        public void GracefullyStopWorkerThread()
        {
            gracefullyFinishThread = true;
            workerThreadEvent.Set();
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Starts a thread when there is none, when it has ended, or when its state has neither the
        /// WaitSleepJoin nor the Background flag. Because &amp;&amp; binds tighter than ||, those
        /// last two tests form one clause. StartWorkerThread marks its threads as background, so a
        /// live thread it started carries that flag and is reused. The Set then wakes the thread so
        /// it dequeues the task.
        /// </summary>
        private void CheckTasks()
        {
            if (workerThread == null ||
                !workerThread.IsAlive ||
                 (workerThread.ThreadState & ThreadState.WaitSleepJoin) != ThreadState.WaitSleepJoin &&
                 (workerThread.ThreadState & ThreadState.Background) != ThreadState.Background)
            {
                StartWorkerThread();
            }

            workerThreadEvent.Set();
        }

        /// <summary>
        /// Each pass checks for a graceful stop, then takes the next task or waits for the event,
        /// then runs the task. After waking it dequeues a second time; when the wake was for a stop
        /// or for a task already taken, the result is null and the loop goes back to the stop
        /// check.
        /// </summary>
        private void WorkerThreadRoutine()
        {
            while (true)
            {
                try
                {
                    if (IsFinishingGracefully())
                    {
                        break;
                    }

                    currentTask = GetNextTask();
                    if (currentTask == null)
                    {
                        workerThreadEvent.WaitOne();
              
                        if (IsFinishingGracefully())
                        {
                            break;
                        }

                        currentTask = GetNextTask();
                        if (currentTask == null)
                        {
                            continue;
                        }
                    }

                    // On start and on finish, the worker's own event fires before the task's
                    // callback. PoolManager depends on the worker's TaskFinished to hand out the
                    // next queued task.
                    FireTaskStartedEvent(currentTask.Tag);
                    currentTask.FireTaskStartedEvent();

                    currentResult = currentTask.Execute();

                    FireTaskFinishedEvent(currentResult, null, currentTask.Tag, false);
                    currentTask.FireTaskFinishedEvent(currentResult, null, false);
                }
                catch (ThreadAbortException)
                {
                    // A caught ThreadAbortException is raised again at the end of the catch block
                    // unless ResetAbort is called. Without that call, the continue below would not
                    // keep the thread alive.
                    if (currentTask != null)
                    {
                        FireTaskFinishedEvent(null, null, currentTask.Tag, true);
                        currentTask.FireTaskFinishedEvent(null, null, true);
                    }

                    if (isTaskAborting)
                    {
                        isTaskAborting = false;
                        ResetAbort();
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    // An abort that arrives as the inner exception of another exception is handled
                    // the same way as a direct abort.
                    if (e is ThreadAbortException || e.InnerException != null && e.InnerException is ThreadAbortException)
                    {
                        if (currentTask != null)
                        {
                            FireTaskFinishedEvent(null, null, currentTask.Tag, true);
                            currentTask.FireTaskFinishedEvent(null, null, true);
                        }

                        if (isTaskAborting)
                        {
                            isTaskAborting = false;
                            ResetAbort();
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Any other failure is logged and reported with the exception and cancelled
                    // set to false, and the loop then moves on to the next task.
                    log.Error("Background worker task error: " + e.Message, e);

                    if (currentTask != null)
                    {
                        FireTaskFinishedEvent(null, e, currentTask.Tag, false);
                        currentTask.FireTaskFinishedEvent(null, e, false);
                    }
                }
            }
        }

        /// <summary>
        /// Decided under the lock that StartTask holds, so a task added meanwhile either keeps this
        /// thread running or finds it gone and starts a new one.
        /// </summary>
        private bool IsFinishingGracefully()
        {
            lock (taskQueue)
            {
                if (gracefullyFinishThread)
                {
                    workerThread = null;
                }
                return gracefullyFinishThread;
            }
        }

        private void FireTaskFinishedEvent(object result, Exception error, object tag, bool cancelled)
        {
            if (TaskFinished != null)
            {
                TaskFinished(this, new BackgroundTaskResultEventArgs(result, error, tag, cancelled));
            }
        }

        private void FireTaskStartedEvent(object tag)
        {
            if (TaskStarted != null)
            {
                TaskStarted(this, new BackgroundTaskStartEventArgs(tag));
            }
        }

        /// <summary>
        /// Dequeue throws InvalidOperationException on an empty queue. That exception is turned
        /// into null, which the loop reads as nothing to do.
        /// </summary>
        private BackgroundTask GetNextTask()
        {
            try
            {
                taskQueueMutex.WaitOne();
                return taskQueue.Dequeue();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            finally
            {
                taskQueueMutex.ReleaseMutex();
            }
        }

        private void AddTask(BackgroundTask task)
        {
            try
            {
                taskQueueMutex.WaitOne();
                taskQueue.Enqueue(task);
            }
            finally
            {
                taskQueueMutex.ReleaseMutex();
            }
        }

        private void ClearTasks()
        {
            try
            {
                taskQueueMutex.WaitOne();
                taskQueue.Clear();
            }
            finally
            {
                taskQueueMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// IsBackground lets the process exit without waiting for this thread.
        /// </summary>
        private void StartWorkerThread()
        {
            workerThread = new Thread(WorkerThreadRoutine);
            workerThread.IsBackground = true;
            workerThread.Start();
        }

        /// <summary>
        /// Thread.ResetAbort is valid only while an abort is pending on the calling thread, so the
        /// AbortRequested flag is checked first.
        /// </summary>
        private void ResetAbort()
        {
            if (workerThread != null && (workerThread.ThreadState & ThreadState.AbortRequested) == ThreadState.AbortRequested)
            {
                Thread.ResetAbort();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposing aborts without the task-only flag, so the thread ends instead of continuing.
        /// </summary>
        public void Dispose()
        {
            StopWorkerThread();
        }

        #endregion
    }
}
