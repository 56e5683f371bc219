/*
 * Keeps per-request state for long-running operations in a process-wide singleton, driven by
 * responses that ACManager raises through ResponseReceive2. A caller registers an id with
 * StartTask; a response carrying OperationStarted marks the operation as begun, and the next
 * response for that id ends the task, stores that response, sets the task's event and queues the
 * optional end callback on the "longtaskmanager" worker pool. CancelTask ends a task locally with
 * a synthesized RequestCancelled response. Task entries stay in the map after ending and are
 * removed by EndTask, or by the background task queued from EndTask once the callback finishes.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using log4net;
using System.Reflection;

using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.Shared
{
    internal class LongTaskManager
    {
        #region FIELDS

        private static readonly ILog log =
             LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created eagerly when the type is first used; the constructor is private, so Instance is
        /// the only way to reach it.
        /// </summary>
        private static LongTaskManager instance = new LongTaskManager();

        #region TaskInfo class

        /// <summary>
        /// Mutable state of one long task, read and written outside tasksLock by the handler and
        /// the public methods.
        /// </summary>
        class TaskInfo
        {
            public RequestIdType TaskId;
            public AutoResetEvent Event;
            /// <summary>
            /// False until an OperationStarted response arrives; StartTask can preset it so that
            /// the first response already ends the task.
            /// </summary>
            public bool BeenOperationStarted;
            public ProtoResponseType Response2;
            public EndTaskDelegate EndTaskMethod;
            /// <summary>
            /// Set once the task has finished by response, EndTask or CancelTask; it stops the end
            /// callback from being queued a second time.
            /// </summary>
            public bool TaskEnded =  false;
            /// <summary>
            /// Opaque caller data returned by GetTag.
            /// </summary>
            public object Tag;
        }
        #endregion

        #region LongTaskManagerBackgroundTask

        /// <summary>
        /// Work item for the pool that calls the end callback with the task id, optionally removing
        /// the task entry afterwards.
        /// </summary>
        class LongTaskManagerBackgroundTask : BackgroundTask
        {
            EndTaskDelegate method;
            RequestIdType requestId;
            bool removeTask;

            public LongTaskManagerBackgroundTask(EndTaskDelegate method, RequestIdType requestId, bool removeTask = false)
            {
                this.method = method;
                this.requestId = requestId;
                this.removeTask = removeTask;
            }

            public override object Execute()
            {
                try
                {
                    method(this.requestId);
                }
                finally
                {
                    // Runs in finally, so the entry is removed even when the callback throws.
                    if (removeTask)
                        LongTaskManager.Instance.RemoveTaskInfo(this.requestId);
                }

                return null;
            }  
        }
        #endregion

        private List<ACManager> acCommunicators;
        /// <summary>
        /// All tasks by request id; access to the dictionary itself goes through tasksLock.
        /// </summary>
        private Dictionary<RequestIdType, TaskInfo> tasks;
        private Object tasksLock;
        private PoolManager workerPool;
        #endregion

        #region PUBLIC PROPERTIES

        public static LongTaskManager Instance
        {
            get { return LongTaskManager.instance; }
        }
        #endregion

        #region PUBLIC MEMBERS

        private LongTaskManager()
        {
            this.acCommunicators = new List<ACManager>();
            this.tasksLock = new Object();
            this.tasks = new Dictionary<RequestIdType, TaskInfo>();
            this.workerPool = new PoolManager();
        }

        /// <summary>
        /// May be called once per ACManager; each one is kept so Cleanup can unsubscribe it, and
        /// the pool is only created on the first call.
        /// </summary>
        public void Initialize(ACManager acCommunicator)
        {
            if (acCommunicator == null)
            {
                throw new ArgumentNullException("acCommunicator");
            }

            acCommunicators.Add(acCommunicator);
            workerPool.CreatePoolIfNotExists("longtaskmanager", 100);
            acCommunicator.ResponseReceive2 += new ResponseHandler2(ACManager_ResponseReceive2);
        }

        public void Cleanup()
        {
            foreach (ACManager acCommunicator in this.acCommunicators)
            {
                acCommunicator.ResponseReceive2 -= new ResponseHandler2(ACManager_ResponseReceive2);
            }
        }

        public void StartTask(RequestIdType id)
        {
            StartTask(id, null, false, null);
        }

        public void StartTask(RequestIdType id, EndTaskDelegate endTaskMethod)
        {
            StartTask(id, endTaskMethod, false, null);
        }

        public void StartTask(RequestIdType id, EndTaskDelegate endTaskMethod, bool ignoreOpStarted)
        {
            StartTask(id, endTaskMethod, ignoreOpStarted, null);
        }

        public void StartTask(RequestIdType id, object tag)
        {
            StartTask(id, null, false, tag);
        }

        public void StartTask(RequestIdType id, EndTaskDelegate endTaskMethod, object tag)
        {
            StartTask(id, endTaskMethod, false, tag);
        }

        /// <summary>
        /// Registers a fresh, unsignalled task and replaces any earlier entry with the same id. It
        /// should run before the request is sent, or an early OperationStarted response finds no
        /// task and is lost.
        /// </summary>
        public void StartTask(RequestIdType id, EndTaskDelegate endTaskMethod, bool ignoreOpStarted, object tag)
        {
            log.Info("Starting long task: "+id.Value);
            TaskInfo taskInfo = new TaskInfo();
            taskInfo.TaskId = id;
            taskInfo.Event = new AutoResetEvent(false);
            taskInfo.BeenOperationStarted = ignoreOpStarted;
            taskInfo.EndTaskMethod = endTaskMethod;
            taskInfo.Tag = tag;

            this.AddTaskInfo(id, taskInfo);
        }

        /// <summary>
        /// Ends a task from the caller side. On an already-ended task it only removes the entry;
        /// otherwise it ends it, and the entry is removed either right away or after the end
        /// callback runs on the pool.
        /// </summary>
        public void EndTask(RequestIdType id)
        {
            TaskInfo taskInfo = this.GetTaskInfo(id);
            if (taskInfo != null)
            {
                if (taskInfo.TaskEnded)
                {
                    this.RemoveTaskInfo(id);
                }
                else
                {
                    log.Info("Ending long task: "+id.Value);

                    taskInfo.TaskEnded = true;
                    taskInfo.Event.Set();

                    if (taskInfo.EndTaskMethod != null)
                    {
                        this.workerPool.EnqueueTask("longtaskmanager",
                            new LongTaskManagerBackgroundTask(taskInfo.EndTaskMethod, id, true));
                    }
                    else
                        this.RemoveTaskInfo(id);
                }
            }
        }

        /// <summary>
        /// Ends a still-running task with a RequestCancelled response. The entry is kept, so a
        /// later EndTask removes it; an already-ended or unknown id is ignored.
        /// </summary>
        public void CancelTask(RequestIdType id)
        {
            TaskInfo taskInfo = this.GetTaskInfo(id);
            if (taskInfo != null && !taskInfo.TaskEnded)
            {
                log.Info("Canceling long task: "+id.Value);
                taskInfo.TaskEnded = true;
                taskInfo.Response2 = new ProtoResponseType()
                {
                    requestId = id.Value,
                    errorCode = (int)ErrorCode.RequestCancelled
                };
                taskInfo.Event.Set();

                // Queued without removal, unlike EndTask, so GetResponse2 can still return the
                // cancellation response afterwards.
                if (taskInfo.EndTaskMethod != null)
                {
                    this.workerPool.EnqueueTask("longtaskmanager",
                        new LongTaskManagerBackgroundTask(taskInfo.EndTaskMethod, id));
                }
            }
        }

        /// <summary>
        /// The event is an AutoResetEvent, so each Set releases one waiting thread and then resets;
        /// returns null for an unknown id.
        /// </summary>
        public AutoResetEvent GetEvent(RequestIdType taskId)
        {
            TaskInfo taskInfo = this.GetTaskInfo(taskId);
            if (taskInfo != null)
            {
                return taskInfo.Event;
            }

            return null;
        }

        public ProtoResponseType GetResponse2(RequestIdType taskId)
        {
            TaskInfo taskInfo = this.GetTaskInfo(taskId);
            if (taskInfo != null)
            {
                return taskInfo.Response2;
            }

            return null;
        }

        /// <summary>
        /// Returns true whenever the task exists, even if its tag is null; false and a null tag
        /// otherwise.
        /// </summary>
        public bool GetTag(RequestIdType requestId, out object tag)
        {
            TaskInfo taskInfo = this.GetTaskInfo(requestId);
            if (taskInfo != null)
            {
                tag = taskInfo.Tag;
                return true;
            }

            tag = null;
            return false;
        }
        #endregion

        #region EVENT HANDLERS

        #region AC MANAGER
        /// <summary>
        /// Ignores null responses and responses whose attached request has a negative actionId.
        /// </summary>
        private void ACManager_ResponseReceive2(ProtoResponseType response)
        {
            if (response == null)
            {
                return;
            }

            if (response.Request != null && response.Request.actionId < 0)
                return;

            TaskInfo taskInfo = this.GetTaskInfo(new RequestIdType(response.requestId));

            if (taskInfo != null)
            {
                // Before OperationStarted each response is stored but the event is not set, so a
                // waiter is not woken by an early error response.
                if (taskInfo.BeenOperationStarted == false)
                {
                    taskInfo.Response2 = response;

                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        log.Info("Long task started: " + response.requestId);
                        taskInfo.BeenOperationStarted = true;
                    }                    
                }
                else
                {
                    // After the operation has started, the first response ends the task; further
                    // responses for an ended task are ignored.
                    if (!taskInfo.TaskEnded)
                    {
                        log.Info("Ending long task: " + response.requestId);

                        taskInfo.TaskEnded = true;
                        taskInfo.Response2 = response;
                        taskInfo.Event.Set();

                        // Queued without removal, so the entry lives on until EndTask is called
                        // for this id.
                        if (taskInfo.EndTaskMethod != null)
                        {
                            this.workerPool.EnqueueTask("longtaskmanager",
                                new LongTaskManagerBackgroundTask(taskInfo.EndTaskMethod, new RequestIdType(response.requestId)));
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Holds the lock only for the lookup; the returned object is then used without it.
        /// </summary>
        private TaskInfo GetTaskInfo(RequestIdType id)
        {
            TaskInfo taskInfo = null;
            lock (tasksLock)
            {
                if (tasks.ContainsKey(id))
                {
                    taskInfo = tasks[id];
                }
            }

            return taskInfo;
        }

        /// <summary>
        /// Both branches assign, so a repeated id simply replaces the earlier entry.
        /// </summary>
        private void AddTaskInfo(RequestIdType id, TaskInfo taskInfo)
        {
            lock (tasksLock)
            {
                if (tasks.ContainsKey(id))
                {
                    tasks[id] = taskInfo;
                }
                else
                {
                    tasks[id] = taskInfo;
                }
            }
        }

        /// <summary>
        /// Removing an id that is absent does nothing.
        /// </summary>
        private void RemoveTaskInfo(RequestIdType id)
        {
            lock (tasksLock)
            {
                if (tasks.ContainsKey(id))
                {
                    tasks.Remove(id);
                }
            }
        }
        #endregion
    }
}
