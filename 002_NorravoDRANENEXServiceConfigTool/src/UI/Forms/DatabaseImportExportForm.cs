/*
 * Shows progress while the database is exported to, or imported from, a file path. The constructor
 * subscribes to DataStorageManager.ImportExport, whose events append status text and advance the
 * progress bar and percentage label. Initialize must run before the form is shown, because Shown
 * starts a GeneralTask on the BackgroundWorker. That task stops the service, waits for it to stop,
 * then calls ExportDatabase or ImportDatabase. The finish handler restarts the service after an
 * export and reports the outcome. It also deletes a failed export file and, after an import,
 * offers to restart the service through a BackgroundForm. The taskEnded flag decides whether
 * Cancel and closing abort the task or close the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport;

namespace Norravo.DRANENEX.ServiceConfigTool.UI.Forms
{
    public partial class DatabaseImportExportForm : Form
    {
        #region Mode enum

        public enum Mode
        {
            Export,
            Import
        }

        #endregion

        private Mode formMode;
        private string filePath;
        private BackgroundWorker backgroundWorker = null;
        /// <summary>
        /// Stays false while a task runs, so Cancel and FormClosing abort it. The finish handler
        /// sets it true once the outcome has been reported.
        /// </summary>
        private bool taskEnded = false;

        public DatabaseImportExportForm()
        {
            InitializeComponent();

            // Mapping of event handlers.
            DataStorageManager.ImportExport += new EventHandler<ImportExportEventArgs>(UpdateProgress);
        }

        /// <summary>
        /// Chains to this() so the controls and the progress subscription exist first. formMode is
        /// assigned before SetStrings, so the label picks the export or import text.
        /// </summary>
        public DatabaseImportExportForm(Mode mode, string path) : this()
        {
            formMode = mode;
            filePath = path;

            // Setting correct title and icon.
            if (mode == Mode.Export)
            {
                Text = CultureManager.Strings[TRS.CFGT_ExportFormTitle];
            } else
            {
                Text = CultureManager.Strings[TRS.CFGT_ImportFormTitle];
            }
            Icon = Program.MainIcon;

            SetStrings();

            lblPercent.Text = string.Empty;
            // lblExportImport is AutoSize, so its Right follows the width of its text at this
            // moment.
            lblPercent.Left = lblExportImport.Right;
        }

        /// <summary>
        /// Initializes and maps event handlers.
        /// </summary>
        public void Initialize()
        {
            CultureManager.CultureChanged += CultureChanged;
            
            // Initialization of backgroundWorker.
            backgroundWorker = new BackgroundWorker();
            // Mapping of EventHandlers.
            backgroundWorker.TaskStarted += backgroundWorker_TaskStarted;
            backgroundWorker.TaskFinished += backgroundWorker_TaskFinished;
        }

        /// <summary>
        /// Detaches from the storage manager's progress event so this form stops receiving updates.
        /// </summary>
        public void Cleanup()
        {
            DataStorageManager.ImportExport -= UpdateProgress;
        }        

        /// <summary>
        /// Each control update goes through InvokeIfRequired, so this works whether ImportExport is
        /// raised on the UI thread or on the worker.
        /// </summary>
        private void UpdateProgress(object sender, ImportExportEventArgs args)
        {
            // Update operation status info.
            ControlsHelper.InvokeIfRequired(txtInfo, (MethodInvoker)delegate
            {
                StringBuilder sb = new StringBuilder();
                // Started and RowImported are routine progress states, so only other codes add a
                // line of error text above the operation message.
                if (args.Error != ImportExportError.Started && args.Error != ImportExportError.RowImported)
                {
                    sb.AppendLine(ImportExportHelper.ToString(args.Error));                    
                }
                sb.Append(args.CurrentOperation);
                AddOperationInformation(sb.ToString());
            });

            // Update progress bar.
            ControlsHelper.InvokeIfRequired(pbProgress, (MethodInvoker)delegate
            {
                // Clamps the bar, which keeps its default Maximum of 100 because the designer sets
                // none. For example, Value 95 plus ProgressValue 10 gives 100 instead of 105,
                // which ProgressBar.Value would reject.
                if ((pbProgress.Value + args.ProgressValue) > pbProgress.Maximum)
                {
                    pbProgress.Value = pbProgress.Maximum;
                }
                else
                {
                    pbProgress.Value += args.ProgressValue;
                }
            });

            // Update percentage label.
            ControlsHelper.InvokeIfRequired(lblPercent, (MethodInvoker)delegate
            {
                // Because Maximum is 100, the bar's value can be shown directly as a percentage.
                lblPercent.Text = pbProgress.Value + "%";
            });
        }

        #region Event handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
               
        private void DatabaseImportExportForm_Shown(object sender, EventArgs e)
        {
            // Clears the bar and log before starting the task.
            pbProgress.Value = 0;
            txtInfo.Text = string.Empty;
            
            // Both branches stop the service and return ServiceStopFailed if it does not stop.
            // They differ only in the TaskType and the storage call.
            if (formMode == Mode.Export)
            {
                backgroundWorker.StartTask(new GeneralTask(TaskType.Export,
                    delegate()
                    {
                        // Stop service.
                        ServiceManager.StopService();                        
                        if (!ServiceManager.WaitUntilStopped())
                        {
                            return ConfigToolError.ServiceStopFailed;
                        }
                        
                        return DataStorageManager.ExportDatabase(filePath);
                    }
                ));

                return;
            }

            backgroundWorker.StartTask(new GeneralTask(TaskType.Import,
                delegate ()
                {
                    // Stop service.
                    ServiceManager.StopService();
                    
                    if (!ServiceManager.WaitUntilStopped())
                    {
                        return ConfigToolError.ServiceStopFailed;
                    }
                    
                    return DataStorageManager.ImportDatabase(filePath);
                }
            ));
        }

        /// <summary>
        /// Aborts a running task when the window closes by any route. The close itself is not
        /// cancelled.
        /// </summary>
        private void DatabaseImportExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!taskEnded)
            {
                backgroundWorker.AbortCurrentTask();
            }
            
        }

        private void backgroundWorker_TaskStarted(object sender, BackgroundTaskStartEventArgs e)
        {
            taskEnded = false;
        }

        private void backgroundWorker_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
        {
            // The cast expects Tag to hold the TaskType the GeneralTask was created with.
            TaskType type = (TaskType)e.Tag;

            // Service should be started in every case.
            if (type == TaskType.Export)
            {
                // After an export the service is started before the result is examined, whatever
                // the outcome. After an import it stays stopped until the user answers the restart
                // question below.
                ServiceManager.StartService();
            }
            
            // an error occured.
            if (e.Cancelled || e.Result == null)
            {
                // A cancelled task, or one with no result, is reported as cancelled, and the
                // button becomes Close.
                AddOperationInformation(CultureManager.Strings[TRS.CFGT_OperationCanceled]);
                ControlsHelper.InvokeIfRequired(btnCancel, (MethodInvoker)delegate
                {
                    btnCancel.Text = CultureManager.Strings[TRS.CFGT_CloseButton];
                    // Set inside the same invoke as the caption, so the button text and the flag
                    // change together.
                    taskEnded = true;
                });
                if (type == TaskType.Export)
                {
                    // Removes the partly written export file.
                    FileHelper.Delete(filePath);
                }
                return;
            }

            ConfigToolError result = (ConfigToolError)e.Result;

            // Service was not stopped properly.
            if (result == ConfigToolError.ServiceStopFailed)
            {
                // For an import, the service stays stopped on this path and no restart is offered.
                ControlsHelper.InvokeIfRequired(this, (MethodInvoker)delegate()
                {
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceStopFailed],
                        CultureManager.Strings[TRS.CFGT_StorageFormTitle],
                        MessageBoxButtons.OK, MessageBoxIcon.Error, this);                        
                });
                taskEnded = true;
                return;
            }

            // Write information about the operation result.
            StringBuilder sb = new StringBuilder();
            // The leading empty line separates the outcome from the progress log.
            sb.AppendLine();
            // Results not listed here add only the empty line.
            switch (result)
            {
                case ConfigToolError.ImportSuccesful:
                    sb.AppendLine(CultureManager.Strings[TRS.CFGT_ImportSuccesful]);
                    break;
                case ConfigToolError.ImportUnsuccesful:
                    sb.AppendLine(CultureManager.Strings[TRS.CFGT_ImportUnsuccesful]);
                    break;
                case ConfigToolError.ExportSuccesful:
                    sb.AppendLine(CultureManager.Strings[TRS.CFGT_ExportSuccesful]);
                    break;
                case ConfigToolError.ExportUnsuccesful:
                    sb.AppendLine(CultureManager.Strings[TRS.CFGT_ExportUnsuccesful]);
                    break;
            }
            AddOperationInformation(sb.ToString());

            // Delete target file in unsuccesful export.
            if (type == TaskType.Export && result == ConfigToolError.ExportUnsuccesful)
            {
                FileHelper.Delete(filePath);
            }

            // Ask user for service restart.
            if (type == TaskType.Import)
            {
                // Defaults to No, so anything other than an explicit Yes skips the restart.
                DialogResult res = DialogResult.No;
                ControlsHelper.InvokeIfRequired(this, (MethodInvoker) delegate
                {
                    res = ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_RestartService],
                        CultureManager.Strings[TRS.CFGT_FormTitle], MessageBoxButtons.YesNo, MessageBoxIcon.Question, this);
                });

                if (res == DialogResult.Yes)
                {
                    // Asynchronously restart service.
                    ControlsHelper.InvokeIfRequired(this, (MethodInvoker) delegate
                    {
                        // Follows BackgroundForm's order: Initialize, then ShowDialog, then read
                        // Result, then Cleanup. A Canceled result from its Cancel button shows
                        // neither message below.
                        BackgroundForm bgForm = new BackgroundForm();
                        bgForm.Initialize(new GeneralTask(TaskType.RestartingService,
                            delegate()
                            {
                                // The task returns ServiceRestartFailed when RestartService
                                // reports false, and NoError otherwise.
                                if (!ServiceManager.RestartService())
                                {
                                    return ConfigToolError.ServiceRestartFailed;
                                }

                                return ConfigToolError.NoError;
                            }));

                        bgForm.ShowDialog();

                        if (bgForm.Result == ConfigToolError.NoError)
                        {
                            ControlsHelper.InvokeIfRequired(this, (MethodInvoker)delegate
                            {
                                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceRestarted],
                                CultureManager.Strings[TRS.CFGT_StorageFormTitle], MessageBoxButtons.OK,
                                MessageBoxIcon.Information, this);
                            });
                        } else if (bgForm.Result == ConfigToolError.ServiceRestartFailed)
                        {
                            ControlsHelper.InvokeIfRequired(this, (MethodInvoker)delegate
                            {
                                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceRestartFailed],
                                CultureManager.Strings[TRS.CFGT_StorageFormTitle], MessageBoxButtons.OK,
                                MessageBoxIcon.Error, this);
                            });
                        }
                        bgForm.Cleanup();
                    });
                }
            }

            // Runs for every result except ServiceStopFailed, and on both cancel paths. The next
            // Cancel click then closes the form.
            ControlsHelper.InvokeIfRequired(btnCancel, (MethodInvoker)delegate
                {
                    btnCancel.Text = CultureManager.Strings[TRS.CFGT_CloseButton];
                    taskEnded = true;
                });
        }

        private void CultureChanged(object sender, EventArgs e)
        {
            SetStrings();
        }

        #endregion

        #region Methods

        private void SetStrings()
        {
            // Called again on culture changes. The window title is set only in the constructor.
            lblExportImport.Text = (formMode == Mode.Export) ? CultureManager.Strings[TRS.CFGT_ExportLabel]
                : CultureManager.Strings[TRS.CFGT_ImportLabel];
            btnCancel.Text = CultureManager.Strings[TRS.CFGT_CancelButton];
        }

        /// <summary>
        /// While a task runs, a click only aborts it and the form stays open. Once taskEnded is
        /// true, a click closes the form.
        /// </summary>
        private void CloseForm()
        {
            // Call cancel if we have mission in progress.
            if (!taskEnded)
            {
                backgroundWorker.AbortCurrentTask();
                return;
            }

            // Close form on its own.
            this.Close();
        }

        /// <summary>
        /// Appends the message with no separator, so callers supply their own line breaks. The
        /// caret then moves to the end and scrolls, so the newest text stays in view.
        /// </summary>
        private void AddOperationInformation(string operationMsg)
        {
            ControlsHelper.InvokeIfRequired(txtInfo, (MethodInvoker)delegate
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(txtInfo.Text);
                sb.Append(operationMsg);
                txtInfo.Text = sb.ToString();
                txtInfo.SelectionStart = txtInfo.Text.Length;
                txtInfo.ScrollToCaret();
            });
        }

        #endregion
    }
}
