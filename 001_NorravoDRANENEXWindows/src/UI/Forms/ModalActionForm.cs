using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using BackgroundWorker = Norravo.DRANENEX.Shared.Utils.BackgroundTasks.BackgroundWorker;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Modal progress window over one or more requests: it shows the prompt and a swirl, runs the
    /// requests one after another on a background worker once it is shown, and closes itself when
    /// the last one has finished. Use: set Prompt, call Initialize, ShowDialog, read ErrorCode and
    /// WasCancelled, then Cleanup. The host, group or service given to Initialize names what the
    /// requests are for; each invoker already reaches it on its own.
    /// </summary>
    public partial class ModalActionForm : DevExpress.XtraEditors.XtraForm
    {
        private BackgroundWorker backgroundWorker = null;
        private readonly List<BackgroundTask> tasks = new List<BackgroundTask>();
        private readonly object syncRoot = new object();
        private int finishedCount = 0;
        private bool closed = false;

        public ModalActionForm()
        {
            InitializeComponent();

            Text = CultureManager.Strings[TRS.MODALACTIONFRM_FormTitle];
            lblPrompt.Text = CultureManager.Strings[TRS.MODALACTIONFRM_RemoteOperationInProgress];
            ErrorCode = ErrorCode.NoError;
        }

        /// <summary>
        /// The text shown above the swirl.
        /// </summary>
        public string Prompt
        {
            get { return lblPrompt.Text; }
            set { lblPrompt.Text = value; }
        }

        /// <summary>
        /// NoError when every request returned NoError or OperationStarted (or a result that is no
        /// error code); otherwise the first other error code, Unknown for a request that threw.
        /// </summary>
        public ErrorCode ErrorCode { get; private set; }

        /// <summary>
        /// True when the user closed the window before the last request had finished; the requests
        /// not started by then are not run.
        /// </summary>
        public bool WasCancelled { get; private set; }

        /// <summary>
        /// One request on one host.
        /// </summary>
        public void Initialize(IGeneralHost host, RequestAction action, ACRequestTask.SimpleACRequestInvoker invoker)
        {
            Initialize(new ACRequestTask(action, invoker));
        }

        /// <summary>
        /// One request on one group.
        /// </summary>
        public void Initialize(IGeneralGroup group, RequestAction action, ACRequestTask.SimpleACRequestInvoker invoker)
        {
            Initialize(new ACRequestTask(action, invoker));
        }

        /// <summary>
        /// One request per host of a service: hosts, actions and invokers line up by index.
        /// </summary>
        public void Initialize(IGeneralACService acService, IGeneralHost[] hosts, RequestAction[] actions,
                               ACRequestTask.SimpleACRequestInvoker[] invokers)
        {
            if (actions == null)
            {
                throw new ArgumentNullException("actions");
            }
            if (invokers == null)
            {
                throw new ArgumentNullException("invokers");
            }
            if (actions.Length != invokers.Length)
            {
                throw new ArgumentException("Each invoker needs its action.", "invokers");
            }

            BackgroundTask[] requestTasks = new BackgroundTask[invokers.Length];
            for (int i = 0; i < invokers.Length; i++)
            {
                requestTasks[i] = new ACRequestTask(actions[i], invokers[i]);
            }
            Initialize(requestTasks);
        }

        /// <summary>
        /// Takes the tasks to run once the form is shown; must be called before ShowDialog.
        /// </summary>
        protected void Initialize(params BackgroundTask[] requestTasks)
        {
            tasks.AddRange(requestTasks);

            backgroundWorker = new BackgroundWorker();
            backgroundWorker.TaskFinished += backgroundWorker_TaskFinished;
        }

        public void Cleanup()
        {
            if (backgroundWorker != null)
            {
                backgroundWorker.TaskFinished -= backgroundWorker_TaskFinished;
                // Lets a request still running after an early close finish on its own; the worker
                // thread then ends.
                backgroundWorker.GracefullyStopWorkerThread();
                backgroundWorker = null;
            }
        }

        private void ModalActionForm_Shown(object sender, EventArgs e)
        {
            if (tasks.Count == 0 || backgroundWorker == null)
            {
                CloseWhenDone();
                return;
            }

            // The worker runs its queue in order, one task at a time.
            foreach (BackgroundTask task in tasks)
            {
                backgroundWorker.StartTask(task);
            }
        }

        /// <summary>
        /// Runs on the worker thread after each task.
        /// </summary>
        private void backgroundWorker_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
        {
            bool allDone;
            lock (syncRoot)
            {
                if (closed)
                {
                    return;
                }

                if (e.Cancelled)
                {
                    WasCancelled = true;
                }
                else if (e.Error != null)
                {
                    KeepError(ErrorCode.Unknown);
                }
                else if (e.Result is ErrorCode)
                {
                    KeepError((ErrorCode)e.Result);
                }

                finishedCount++;
                allDone = finishedCount >= tasks.Count;
            }

            if (allDone && IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)CloseWhenDone);
            }
        }

        private void KeepError(ErrorCode code)
        {
            if (ErrorCode == ErrorCode.NoError && code != ErrorCode.NoError && code != ErrorCode.OperationStarted)
            {
                ErrorCode = code;
            }
        }

        private void CloseWhenDone()
        {
            lock (syncRoot)
            {
                if (closed)
                {
                    return;
                }
                closed = true;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closing the window by hand before the end cancels the requests not yet started.
        /// </summary>
        private void ModalActionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            lock (syncRoot)
            {
                if (closed)
                {
                    return;
                }
                closed = true;
                WasCancelled = true;
            }

            if (backgroundWorker != null)
            {
                backgroundWorker.GracefullyStopWorkerThread();
            }
        }
    }
}
