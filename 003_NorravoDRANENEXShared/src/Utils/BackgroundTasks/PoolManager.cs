/*
 * Keeps named pools of BackgroundWorker instances and spreads tasks over each pool's workers;
 * names are lowered, so they match in any letter case. A pool gives a task to the first idle
 * worker and records the task id in that worker's activity slot, or else queues the task. When a
 * worker reports a finished task, the pool frees the slot, then either hands that worker the next
 * queued task or asks it to stop gracefully. This bookkeeping runs under the pool's
 * taskQueueMutex, on the caller's thread for enqueue and on the worker's thread for finish.
 */
using System.Collections.Generic;
using System.Threading;

namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class PoolManager
    {
        #region Variables

        private Dictionary<string, Pool> pools;

        #endregion

        #region Constructors and Destructors

        public PoolManager()
        {
            pools = new Dictionary<string, Pool>();
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// The first pool created under a name is kept, so a later call with a different size
        /// changes nothing.
        /// </summary>
        public void CreatePoolIfNotExists(string name, int size)
        {
            if (!pools.ContainsKey(name.ToLower()))
            {
                Pool pool = new Pool(size);
                pools[name.ToLower()] = pool;
            }
        }

        /// <summary>
        /// Returns the new task id, or -1 when no pool has that name in any letter case.
        /// </summary>
        public int EnqueueTask(string poolName, BackgroundTask task)
        {
            if (!pools.ContainsKey(poolName.ToLower()))
            {
                return -1;
            }
            
            return pools[poolName.ToLower()].EnqueueTask(task);
        }

        /// <summary>
        /// Drops the tasks of the given owner that still wait in the pool's queue; running tasks go on.
        /// </summary>
        public void RemoveQueuedTasks(string poolName, object owner)
        {
            if (pools.ContainsKey(poolName.ToLower()))
            {
                pools[poolName.ToLower()].RemoveQueuedTasks(owner);
            }
        }

        #endregion
        #region Properties
        #endregion
        #region Classes

        private class Pool
        {
            #region Variables

            private BackgroundWorker[] workers;

            /// <summary>
            /// activity[i] holds the id of the task that worker i is running, or 0 when it is idle.
            /// Ids start at 1, so 0 never names a task.
            /// </summary>
            private int[] activity;

            private Queue<Task> taskQueue;

            /// <summary>
            /// Tasks that have been handed out or queued and have not finished yet, keyed by id.
            /// </summary>
            private Dictionary<int, Task> tasks;

            private Mutex taskQueueMutex;

            private int lastTaskId;

            #endregion

            #region Constructors and Destructors
            
            public Pool(int size)
            {
                workers = new BackgroundWorker[size];
                activity = new int[size];
                taskQueue = new Queue<Task>();
                taskQueueMutex = new Mutex();
                tasks = new Dictionary<int, Task>();

                for (int i = 0; i < workers.Length; i++)
                {
                    workers[i] = new BackgroundWorker();
                    workers[i].TaskStarted += worker_TaskStarted;
                    workers[i].TaskFinished += worker_TaskFinished;
                }
            }

            #endregion
            #region Public Methods

            /// <summary>
            /// Ids come from a counter that starts at 1. A task goes straight to the first idle
            /// worker, so the queue fills only while every worker is busy. For example, with size 2
            /// and two running tasks, a third task waits in taskQueue until one of them finishes.
            /// </summary>
            public int EnqueueTask(BackgroundTask backgroundTask)
            {
                try
                {
                    taskQueueMutex.WaitOne();

                    int taskId = GenerateRequestId();

                    Task task = new Task()
                    {
                        Id = taskId,
                        BackgroundTask = backgroundTask
                    };

                    tasks[taskId] = task;

                    for (int i = 0; i < activity.Length; i++)
                    {
                        if (activity[i] == 0)
                        {
                            activity[i] = taskId;
                            workers[i].StartTask(backgroundTask);
                            return taskId;
                        }
                    }

                    taskQueue.Enqueue(task);
                    return taskId;
                }
                finally
                {
                    taskQueueMutex.ReleaseMutex();
                }
            }

            public void RemoveQueuedTasks(object owner)
            {
                try
                {
                    taskQueueMutex.WaitOne();

                    // Rebuilds the queue without the matching tasks and keeps the rest in their
                    // original order. Owners are compared by reference, so every task whose Owner
                    // is null matches a null owner.
                    Task[] waiting = taskQueue.ToArray();
                    taskQueue.Clear();
                    foreach (Task task in waiting)
                    {
                        if (task.BackgroundTask.Owner == owner)
                            tasks.Remove(task.Id);
                        else
                            taskQueue.Enqueue(task);
                    }
                }
                finally
                {
                    taskQueueMutex.ReleaseMutex();
                }
            }

            #endregion
            #region Private Methods

            private int GenerateRequestId()
            {
                return Interlocked.Increment(ref lastTaskId);
            }

            private void worker_TaskStarted(object sender, BackgroundTaskStartEventArgs e)
            {
            }

            /// <summary>
            /// Runs on the finishing worker's thread, for completed, failed and cancelled runs
            /// alike. It frees that worker's slot and drops the task from tasks. It then gives the
            /// same worker the next queued task, or asks it to stop gracefully when the queue is
            /// empty. Events from senders outside this pool are ignored.
            /// </summary>
            private void worker_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
            {
                try
                {
                    taskQueueMutex.WaitOne();

                    int workerIndex = -1;
                    for (int i = 0; i < workers.Length; i++)
                    {
                        if (workers[i] == sender)
                        {
                            workerIndex = i;
                            break;
                        }
                    }

                    if (workerIndex == -1)
                    {
                        return;
                    }

                    int id = activity[workerIndex];
                    activity[workerIndex] = 0;

                    if (tasks.ContainsKey(id))
                    {
                        tasks.Remove(id);
                    }

                    if (taskQueue.Count > 0)
                    {
                        Task task = taskQueue.Dequeue();
                        activity[workerIndex] = task.Id;
                        // The calling thread is this worker's own live background thread, so
                        // CheckTasks starts no new thread and the loop dequeues this task on its
                        // next pass.
                        workers[workerIndex].StartTask(task.BackgroundTask);
                    }
                    else
                    {
                        // The next StartTask on this worker clears the stop flag again, so the
                        // pool can reuse the worker later.
                        workers[workerIndex].GracefullyStopWorkerThread();
                    }
                }
                finally
                {
                    taskQueueMutex.ReleaseMutex();
                }
            }

            #endregion
            #region Classes

            /// <summary>
            /// Pairs a task with the id that is stored in activity and used as its key in tasks.
            /// </summary>
            private class Task
            {
                public int Id;
                public BackgroundTask BackgroundTask;
            }

            #endregion
        }

        #endregion
    }
}
