/*
 * Runs one GeneralTask on a BackgroundWorker in a small modal dialog that shows a caption, a swirl
 * and a Cancel button. Callers construct the form, call Initialize with the task, show it, read
 * Result and then call Cleanup. The task starts when the form is first shown. On finish, the
 * task's result becomes Result and the dialog closes with OK. Cancel stops the worker thread, sets
 * Result to Canceled and closes with Cancel.
 */
using System;
using System.Windows.Forms;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.ServiceConfigTool.UI.Forms
{
    public partial class BackgroundForm : Form
    {
        /// <summary>
        /// Created only in Initialize, and BackgroundForm_Shown uses it without a null check, so
        /// Initialize must run before the form is shown.
        /// </summary>
        private BackgroundWorker backgroundWorker = null;
        private GeneralTask task = null;

        /// <summary>
        /// Backing property for technical result.
        /// </summary>
        public ConfigToolError Result { get; set; }

        public BackgroundForm()
        {
            InitializeComponent();

            Icon = Program.MainIcon;

            SetStrings();

            // Centres the button on the outer form width: if Width were 300, Left = (300 - 75) / 2
            // = 112.
            btnCancel.Left = (Width - btnCancel.Width) / 2;
            swirl.Left = (Width - swirl.Width) / 2;            
        }

        public BackgroundForm(string infoText) : this()
        {
            // Runs after SetStrings in this(), so it replaces the localized loading label. A later
            // culture change restores that label.
            lblInfo.Text = infoText;
        }

        /// <summary>
        /// Initializes and maps event handlers.
        /// </summary>
        public void Initialize(GeneralTask task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            // Subscribes to a static event, which Cleanup removes, so callers must call Cleanup
            // once the form is done.
            CultureManager.CultureChanged += CultureChanged;

            // Initialization of backgroundWorker.
            backgroundWorker = new BackgroundWorker();
            // Mapping of EventHandlers.
            backgroundWorker.TaskStarted += backgroundWorker_TaskStarted;
            backgroundWorker.TaskFinished += backgroundWorker_TaskFinished;

            this.task = task;
        }

        public void Cleanup()
        {
            CultureManager.CultureChanged -= CultureChanged;
        }

        private void backgroundWorker_TaskStarted(object sender, BackgroundTaskStartEventArgs e)
        {
        }

        private void backgroundWorker_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
        {
            TaskType taskType = (TaskType)e.Tag;

            // Save results into properties
            Result = (ConfigToolError)e.Result;

            // Set form result (form triggers events).
            SetDialogResult(DialogResult.OK);
        }

        #region Event handlers

        private void BackgroundForm_Shown(object sender, EventArgs e)
        {
            // Start task on background worker.
            backgroundWorker.StartTask(task);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (backgroundWorker != null)
            {
                backgroundWorker.GracefullyStopWorkerThread();
            }
            // Overrides any result the task may already have delivered.
            Result = ConfigToolError.Canceled;
            SetDialogResult(DialogResult.Cancel);
        }

        private void CultureChanged(object sender, EventArgs e)
        {
            SetStrings();
        }

        #endregion

        #region Methods

        private void SetDialogResult(DialogResult result)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it.
            this.DialogResult = result;
        }

        private void SetStrings()
        {
            Text = CultureManager.Strings[TRS.CFGT_BackgroundFormTitle];
            lblInfo.Text = CultureManager.Strings[TRS.CFGT_LoadingLabel];
            btnCancel.Text = CultureManager.Strings[TRS.CFGT_CancelButton];
            toolTip.SetToolTip(btnCancel, CultureManager.Strings[TRS.CFGT_CancelButton]);
        }
        #endregion
    }
}
