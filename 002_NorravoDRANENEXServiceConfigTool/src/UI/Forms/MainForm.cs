/*
 * Shows the state of one Windows service and lets the user start, stop or restart it and change
 * its database, password and port, or import and export its database. Initialize must run before
 * the form is shown: it sets up the worker pool that every button and the Shown handler queue work
 * on, and it creates the status thread that LoadData later starts. LoadData runs on a pool thread,
 * so all control updates go through ControlsHelper invoke wrappers. The polling thread then
 * refreshes the status label and buttons every second until the service can no longer be found.
 * The fields properties, port and configExists are shared by the pool thread and the menu handlers
 * on the UI thread, and Cleanup unsubscribes the culture event and aborts the status thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.ServiceProcess;
using Norravo.DRANENEX.ServiceConfigTool.Properties;
using Norravo.DRANENEX.ServiceConfigTool.Utils;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Shared.UI.Controls;

namespace Norravo.DRANENEX.ServiceConfigTool.UI.Forms
{
    /// <summary>
    /// Owns the service status panel and the Actions menu. Each menu action opens a modal dialog,
    /// and after a successful change it offers to restart the service.
    /// </summary>
    public class MainForm : Form
    {

        #region Members

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Every task this form queues goes to this one named pool, which Initialize creates if it
        /// is not there yet.
        /// </summary>
        private readonly string poolName = "defaultWindowsPool";
        private PoolManager poolManager;
        /// <summary>
        /// Connection properties read from the config file by LoadConfigFileData. They are handed
        /// to StorageForm and DataStorageManager.UpdateCurrentStorage. They stay null until a
        /// config file has been found, and they are not cleared if a later load finds none.
        /// </summary>
        private ConnectionProperties properties;
        /// <summary>
        /// Port text shown in lblServicePort. It is filled by LoadPortValue, passed to PortForm,
        /// and replaced by whatever that form reports.
        /// </summary>
        private string port;
        /// <summary>
        /// Set by LoadConfigFileData and read by LoadPortValue and StorageForm. When it is false,
        /// no port is read from storage.
        /// </summary>
        private bool configExists;
        /// <summary>
        /// Polling thread created in Initialize and started once in LoadData after the service is
        /// found. A Thread object can only be started once, so LoadData must not run a second time
        /// on this instance.
        /// </summary>
        private Thread serviceStatus;

        #endregion

        #region Constructor

        /// <summary>
        /// The service labels are blanked here so the designer's bracketed placeholders never show.
        /// SetStrings then replaces the designer's English texts with localized ones.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            this.Text = CultureManager.Strings[TRS.CFGT_FormTitle];
            Icon = Program.MainIcon;
            btnStartService.Image = Resources.start;
            btnStopService.Image = Resources.stop;
            btnRestartService.Image = Resources.restart;
            lblServiceName.Text = "";
            lblServicePath.Text = "";
            lblServicePort.Text = "";
            lblDataStorageValue.Text = "";
            SetStrings();
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Must run before Shown fires: LoadData and the service buttons use poolManager, which is
        /// null until this runs. The status thread is only created here and is not started.
        /// </summary>
        public void Initialize()
        {
            poolManager = WorkerPoolManager.PoolManager;
            poolManager.CreatePoolIfNotExists(poolName, 10);
            CultureManager.CultureChanged += CultureChanged;
            serviceStatus = new Thread(SetServiceStatus);
        }

        /// <summary>
        /// Unsubscribing keeps CultureManager from calling back into a closed form. Aborting ends
        /// the endless polling loop in SetServiceStatus.
        /// </summary>
        public void Cleanup()
        {
            CultureManager.CultureChanged -= CultureChanged;
            if (serviceStatus != null)
            {
                serviceStatus.Abort();
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Brings the form to the foreground as soon as it loads.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Activate();
        }

        /// <summary>
        /// Loading runs after the form is visible, so the loading label and the swirl are seen
        /// while the pool thread works.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The service call runs on the pool so the UI does not block. The task returns nothing,
        /// and the new state shows up through the polling thread on its next tick.
        /// </summary>
        private void btnStartService_Click(object sender, EventArgs e)
        {
            poolManager.EnqueueTask(poolName, new GeneralTask(() => { ServiceManager.StartService(); return null; }));
        }

        private void btnStopService_Click(object sender, EventArgs e)
        {
            poolManager.EnqueueTask(poolName, new GeneralTask(() => { ServiceManager.StopService(); return null; }));
        }

        private void btnRestartService_Click(object sender, EventArgs e)
        {
            poolManager.EnqueueTask(poolName, new GeneralTask(() => { ServiceManager.RestartService(); return null; }));
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// IsSuccess is read before Cleanup. On success the user is offered a restart, then the
        /// config and storage are reloaded. The port is refreshed only if both the config load and
        /// the storage initialization succeed. All of this runs on the UI thread, so the invoke
        /// wrappers inside run the calls directly.
        /// </summary>
        private void miDatabase_Click(object sender, EventArgs e)
        {
            var form = new StorageForm(configExists, properties);
            form.Initialize();
            form.ShowDialog();
            var isSuccess = form.IsSuccess;
            form.Cleanup();
            if (isSuccess)
            {
                RestartServiceDialog();
                if (LoadConfigFileData() && InitializeDataStorage())
                {
                    LoadPortValue();
                }
            }

        }

        /// <summary>
        /// A successful password change only offers a restart; there is nothing on this form to
        /// reload.
        /// </summary>
        private void miPassword_Click(object sender, EventArgs e)
        {
            var form = new PasswordForm();
            form.Initialize();
            form.ShowDialog();
            bool isSuccess = form.IsSuccess;
            form.Cleanup();
            if (isSuccess)
            {
                RestartServiceDialog();
            }
        }

        /// <summary>
        /// The port and its label take form.CurrentPort even when the dialog was cancelled, so
        /// PortForm decides what value comes back in that case.
        /// </summary>
        private void miPort_Click(object sender, EventArgs e)
        {
            var form = new PortForm(port);
            form.Initialize();
            form.ShowDialog();
            port = form.CurrentPort;
            lblServicePort.Text = port;
            bool isSuccess = form.IsSuccess;
            form.Cleanup();
            if (isSuccess)
            {
                RestartServiceDialog();
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the save dialog opens only after the user answers Yes
        /// to the information message. The export runs only if that dialog also returns OK.
        /// </summary>
        private void miExport_Click(object sender, EventArgs e)
        {
            if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ExportInformationMessage],
                CultureManager.Strings[TRS.CFGT_ExportFormTitle], 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                this) == DialogResult.Yes && dlgExport.ShowDialog() == DialogResult.OK)
            {
                string filepath = dlgExport.FileName;
                var form = new DatabaseImportExportForm(DatabaseImportExportForm.Mode.Export, filepath);
                form.Initialize();
                form.ShowDialog();
                form.Cleanup();
            }
        }

        /// <summary>
        /// Like export, but after the import the port is read again from DataStorageManager so the
        /// label matches the imported data.
        /// </summary>
        private void miImport_Click(object sender, EventArgs e)
        {
            if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ImportInformationMessage],
                CultureManager.Strings[TRS.CFGT_ImportFormTitle],
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                this) == DialogResult.Yes && dlgImport.ShowDialog() == DialogResult.OK)
            {
                string filepath = dlgImport.FileName;
                var form = new DatabaseImportExportForm(DatabaseImportExportForm.Mode.Import, filepath);
                form.Initialize();
                form.ShowDialog();
                form.Cleanup();
                LoadPortValue();
            }
        }

        /// <summary>
        /// Re-applies every localized text when the culture changes.
        /// </summary>
        private void CultureChanged(object sender, EventArgs e)
        {
            SetStrings();
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Every visible text and tooltip comes from CultureManager.Strings, so anything added to
        /// the form needs a line here to follow culture changes.
        /// </summary>
        private void SetStrings()
        {
            Text = CultureManager.Strings[TRS.CFGT_FormTitle];
            gbService.Text = CultureManager.Strings[TRS.CFGT_ServiceGroup];
            lblStatus.Text = CultureManager.Strings[TRS.CFGT_StatusLabel];
            lblActions.Text = CultureManager.Strings[TRS.CFGT_ActionsLabel];
            lblPort.Text = CultureManager.Strings[TRS.CFGT_PortLabel];
            lblDataStorage.Text = CultureManager.Strings[TRS.CFGT_DataStorageLabel];
            lblName.Text = CultureManager.Strings[TRS.CFGT_NameLabel];
            lblPath.Text = CultureManager.Strings[TRS.CFGT_PathLabel];
            miFile.Text = CultureManager.Strings[TRS.CFGT_MenuFile];
            miExit.Text = CultureManager.Strings[TRS.CFGT_MenuExit];
            miActions.Text = CultureManager.Strings[TRS.CFGT_MenuActions];
            miDatabase.Text = CultureManager.Strings[TRS.CFGT_MenuChangeDatabase];
            miPort.Text = CultureManager.Strings[TRS.CFGT_MenuChangePort];
            miPassword.Text = CultureManager.Strings[TRS.CFGT_MenuChangePassword];
            miImport.Text = CultureManager.Strings[TRS.CFGT_MenuImport];
            miExport.Text = CultureManager.Strings[TRS.CFGT_MenuExport];
            toolTip.SetToolTip(btnStartService, CultureManager.Strings[TRS.CFGT_StartServiceToolTip]);
            toolTip.SetToolTip(btnRestartService, CultureManager.Strings[TRS.CFGT_RestartServiceToolTip]);
            toolTip.SetToolTip(btnStopService, CultureManager.Strings[TRS.CFGT_StopServiceToolTip]);
        }

        /// <summary>
        /// Body of the status thread. Each second it asks ServiceManager for the status, maps it to
        /// a localized string and pushes it to the UI. The only way out of the loop is
        /// GetServiceStatus returning false. When that happens, the user is told the service is not
        /// installed and the panel is reset to the not-found state.
        /// </summary>
        private void SetServiceStatus()
        {

            bool serviceExist = true;

            while (true)
            {
                ServiceControllerStatus status;
                serviceExist = ServiceManager.GetServiceStatus(out status);
                if (!serviceExist)
                {
                    break;
                }
                
                // Any status not listed keeps this empty string, so the label is cleared.
                string s = "";
                switch (status)
                {
                    case ServiceControllerStatus.Stopped:
                        s = CultureManager.Strings[TRS.CFGT_Stopped];
                        break;
                    case ServiceControllerStatus.StartPending:
                        s = CultureManager.Strings[TRS.CFGT_StartPending];
                        break;
                    case ServiceControllerStatus.StopPending:
                        s = CultureManager.Strings[TRS.CFGT_StopPending];
                        break;
                    case ServiceControllerStatus.Running:
                        s = CultureManager.Strings[TRS.CFGT_Running];
                        break;
                    case ServiceControllerStatus.ContinuePending:
                        s = CultureManager.Strings[TRS.CFGT_ContinuePending];
                        break;
                    case ServiceControllerStatus.PausePending:
                        s = CultureManager.Strings[TRS.CFGT_PausePending];
                        break;
                    case ServiceControllerStatus.Paused:
                        s = CultureManager.Strings[TRS.CFGT_Paused];
                        break;
                }

                // StatusChanged uses BeginInvoke, so this thread does not wait for the UI before
                // sleeping.
                StatusChanged(status, s);
                Thread.Sleep(1000);
            }

            if (!serviceExist)
            {
                // These calls are synchronous. The message box holds this thread until the user
                // closes it, and only then is the panel cleared.
                ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceNotInstalled],
                  CultureManager.Strings[TRS.CFGT_FormTitle], MessageBoxButtons.OK, MessageBoxIcon.Error, this));

                ControlsHelper.InvokeIfRequired(lblServiceStatus, () => lblServiceStatus.Text = CultureManager.Strings[TRS.CFGT_ServiceNotFoundLabel]);
                ControlsHelper.InvokeIfRequired(imgStatus, () => imgStatus.Image = Resources.notfound);
                EnableServiceButtons(false);
                // miActions is a ToolStripMenuItem, not a Control, so the call is marshalled
                // through mMenu, which owns it.
                ControlsHelper.InvokeIfRequired(mMenu, () => miActions.Enabled = false);
                ControlsHelper.InvokeIfRequired(lblDataStorageValue, () => lblDataStorageValue.Text = string.Empty);
                ControlsHelper.InvokeIfRequired(lblServiceName, () => lblServiceName.Text = string.Empty);
                ControlsHelper.InvokeIfRequired(lblServicePath, () => lblServicePath.Text = string.Empty);
                ControlsHelper.InvokeIfRequired(lblServicePort, () => lblServicePort.Text = string.Empty);
            }

        }

        /// <summary>
        /// Sets the status text and which service buttons can be used. Stopped enables only Start
        /// and shows the stop icon. Running and Paused enable Stop and Restart and show the start
        /// icon. Any pending state disables all three and leaves the icon as it was.
        /// </summary>
        private void StatusChanged(ServiceControllerStatus status, string sStatus)
        {

            ControlsHelper.BeginInvokeIfRequired(lblServiceStatus, () => lblServiceStatus.Text = sStatus);

            switch (status)
            {

                case ServiceControllerStatus.Stopped:

                    ControlsHelper.BeginInvokeIfRequired(btnStopService, () => btnStopService.Enabled = false);
                    ControlsHelper.BeginInvokeIfRequired(btnStartService, () => btnStartService.Enabled = true);
                    ControlsHelper.BeginInvokeIfRequired(btnRestartService, () => btnRestartService.Enabled = false);
                    ControlsHelper.BeginInvokeIfRequired(imgStatus, () => imgStatus.Image = Resources.stop);

                    break;

                case ServiceControllerStatus.Running:
                case ServiceControllerStatus.Paused:

                    ControlsHelper.BeginInvokeIfRequired(btnStopService, () => btnStopService.Enabled = true);
                    ControlsHelper.BeginInvokeIfRequired(btnStartService, () => btnStartService.Enabled = false);
                    ControlsHelper.BeginInvokeIfRequired(btnRestartService, () => btnRestartService.Enabled = true);
                    ControlsHelper.BeginInvokeIfRequired(imgStatus, () => imgStatus.Image = Resources.start);

                    break;

                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.StopPending:
                case ServiceControllerStatus.ContinuePending:
                case ServiceControllerStatus.PausePending:

                    ControlsHelper.BeginInvokeIfRequired(btnStopService, () => btnStopService.Enabled = false);
                    ControlsHelper.BeginInvokeIfRequired(btnStartService, () => btnStartService.Enabled = false);
                    ControlsHelper.BeginInvokeIfRequired(btnRestartService, () => btnRestartService.Enabled = false);

                    break;
            }


        }

        /// <summary>
        /// Asks whether to restart. If the user agrees, the restart runs as a task inside a modal
        /// BackgroundForm, and the form's Result picks which message to show. A result other than
        /// NoError or ServiceRestartFailed shows no message at all.
        /// </summary>
        private void RestartServiceDialog()
        {
            if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_RestartService],
                CultureManager.Strings[TRS.CFGT_FormTitle], MessageBoxButtons.YesNo, MessageBoxIcon.Question, this) == DialogResult.Yes)
            {

                string message = CultureManager.Strings[TRS.CFGT_RestartingServiceLabel];
                var form = new BackgroundForm(message);

                // The task reports its outcome as a ConfigToolError, which BackgroundForm exposes
                // as Result after it closes.
                var task = new GeneralTask(TaskType.RestartingService, () =>
                {
                    if (!ServiceManager.RestartService())
                    {
                        return ConfigToolError.ServiceRestartFailed;
                    }

                    return ConfigToolError.NoError;
                });

                form.Initialize(task);

                form.ShowDialog();
                if (form.Result == ConfigToolError.NoError)
                {
                    ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceRestarted],
                        CultureManager.Strings[TRS.CFGT_StorageFormTitle], MessageBoxButtons.OK, MessageBoxIcon.Information, this));
                }
                else if (form.Result == ConfigToolError.ServiceRestartFailed)
                {
                    ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceRestartFailed],
                        CultureManager.Strings[TRS.CFGT_StorageFormTitle], MessageBoxButtons.OK, MessageBoxIcon.Error, this));
                }

            }
        }

        /// <summary>
        /// The loading label is set on the UI thread before queuing. Everything after that runs on
        /// a pool thread. The buttons and Actions menu are disabled and the swirl shown until
        /// loading ends. If the service is not installed, they stay disabled and the status shows
        /// not found.
        /// </summary>
        private void LoadData()
        {

            lblServiceStatus.Text = CultureManager.Strings[TRS.CFGT_LoadingLabel];

            poolManager.EnqueueTask(poolName, new GeneralTask(() =>
            {

                EnableServiceButtons(false);
                ControlsHelper.InvokeIfRequired(mMenu, () => miActions.Enabled = false);
                ControlsHelper.InvokeIfRequired(swirl, () => swirl.Visible = true);

                if (ServiceManager.IsServiceInstalled())
                {

                    ControlsHelper.InvokeIfRequired(lblServiceName, () => lblServiceName.Text = ServiceManager.GetServiceName());
                    ControlsHelper.InvokeIfRequired(lblServicePath, () => lblServicePath.Text = ServiceManager.GetServicePath());
                    // Short-circuit order: storage is initialized only after the config supplied
                    // properties, and the port is read only when both steps succeed.
                    if (LoadConfigFileData() && InitializeDataStorage())
                    {
                        LoadPortValue();
                    }

                    // Polling starts only for an installed service. From here on, StatusChanged
                    // adjusts the buttons on each one-second tick.
                    serviceStatus.Start();
                    EnableServiceButtons(true);
                    ControlsHelper.InvokeIfRequired(mMenu, () => miActions.Enabled = true);

                }
                else
                {

                    ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceNotInstalled],
                        CultureManager.Strings[TRS.CFGT_FormTitle], MessageBoxButtons.OK, MessageBoxIcon.Error, this));
                    ControlsHelper.InvokeIfRequired(lblServiceStatus, () => lblServiceStatus.Text = CultureManager.Strings[TRS.CFGT_ServiceNotFoundLabel]);
                    ControlsHelper.InvokeIfRequired(imgStatus, () => imgStatus.Image = Resources.notfound);

                }

                ControlsHelper.InvokeIfRequired(swirl, () => swirl.Visible = false);

                return null;

            }));

        }

        /// <summary>
        /// Points DataStorageManager at the current storage using properties and the service path,
        /// so LoadConfigFileData must have filled properties first. Only NoError, or a confirmed
        /// restart after TablesNotExist, returns true. A database creation failure shows an error.
        /// Any other code returns false without a message.
        /// </summary>
        bool InitializeDataStorage()
        {
            switch (DataStorageManager.UpdateCurrentStorage(properties, ServiceManager.GetServicePath()))
            {

                case ConfigToolError.NoError:
                    return true;

                case ConfigToolError.CouldNotCreateDatabase:
                    ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_CouldNotCreateDatabase], CultureManager.Strings[TRS.CFGT_FormTitle],
                        MessageBoxButtons.OK, MessageBoxIcon.Error, this));
                    return false;

                case ConfigToolError.TablesNotExist:
                    return TablesNotExistDialog();

                default:
                    return false;

            }

        }

        /// <summary>
        /// Callable from the pool thread or the UI thread, because each assignment goes through
        /// InvokeIfRequired.
        /// </summary>
        private void EnableServiceButtons(bool enable)
        {
            ControlsHelper.InvokeIfRequired(btnRestartService, () => btnRestartService.Enabled = enable);
            ControlsHelper.InvokeIfRequired(btnStartService, () => btnStartService.Enabled = enable);
            ControlsHelper.InvokeIfRequired(btnStopService, () => btnStopService.Enabled = enable);
        }

        /// <summary>
        /// Only ConfigFileNotExists counts as missing; any other result from CheckConfigFileExists
        /// is treated as a present file. With a file, it reads the database mode and connection
        /// properties, shows the mode, and enables the Password and Port menu items. Without one,
        /// those items are disabled and false is returned.
        /// </summary>
        bool LoadConfigFileData()
        {
            if (ConfigManager.CheckConfigFileExists(ServiceManager.GetServicePath()) == ConfigToolError.ConfigFileNotExists)
            {

                configExists = false;
                ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ConfigFileNotExists],
                    CultureManager.Strings[TRS.CFGT_FormTitle], MessageBoxButtons.OK, MessageBoxIcon.Error, this));
                ControlsHelper.InvokeIfRequired(this, () =>
                    {
                        miPassword.Enabled = false;
                        miPort.Enabled = false;
                    });
                return false;

            }
            else
            {

                configExists = true;
                var mode = ConfigManager.GetDbMode();
                properties = ConfigManager.GetConnectionProperties();
                ControlsHelper.InvokeIfRequired(lblDataStorageValue, () => lblDataStorageValue.Text = Helper.ConvertFromDatabaseMode(mode));
                ControlsHelper.InvokeIfRequired(this, () =>
                    {
                        miPassword.Enabled = true;
                        miPort.Enabled = true;
                    });

            }

            return true;
        }

        /// <summary>
        /// Does nothing without a config file. Otherwise it reads the port from DataStorageManager
        /// and shows it.
        /// </summary>
        void LoadPortValue()
        {
            if (!configExists)
            {
                return;
            }
            port = DataStorageManager.GetPort();
            ControlsHelper.InvokeIfRequired(lblServicePort, () => lblServicePort.Text = port);
        }

        /// <summary>
        /// Asks whether to restart the service when the storage tables are missing. It returns true
        /// only if the user agrees and the restart ends with NoError. Declining, or any other
        /// result, returns false.
        /// </summary>
        bool TablesNotExistDialog()
        {
            
            // Stays No unless the user answers. InvokeIfRequired runs synchronously, so res is
            // assigned before it is tested below.
            var res = DialogResult.No;  
            ControlsHelper.InvokeIfRequired(this, () => res = ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_TablesNotExist], CultureManager.Strings[TRS.CFGT_FormTitle],
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, this));
            bool retVal = false;

            if (res == DialogResult.Yes)
            {
                string message = CultureManager.Strings[TRS.CFGT_RestartingServiceLabel];
                var form = new BackgroundForm(message);

                var task = new GeneralTask(TaskType.RestartingService, () =>
                {
                    if (!ServiceManager.RestartService())
                    {
                        return ConfigToolError.ServiceRestartFailed;
                    }

                    return ConfigToolError.NoError;
                });

                form.Initialize(task);

                form.ShowDialog();
                if (form.Result == ConfigToolError.NoError)
                {
                    ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceRestarted],
                        CultureManager.Strings[TRS.CFGT_StorageFormTitle], MessageBoxButtons.OK, MessageBoxIcon.Information, this));
                    retVal = true;
                }
                else if (form.Result == ConfigToolError.ServiceRestartFailed)
                {
                    ControlsHelper.InvokeIfRequired(this, () => ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_ServiceRestartFailed],
                        CultureManager.Strings[TRS.CFGT_StorageFormTitle], MessageBoxButtons.OK, MessageBoxIcon.Error, this));
                    retVal = false;
                }

                // Called only when a BackgroundForm was created, that is, after the user answered
                // Yes.
                form.Cleanup();
            }

            return retVal;

        }

        #endregion

        #region Designer

        private IContainer components;
        private GroupBox gbService;
        private Button btnRestartService;
        private Button btnStopService;
        private Button btnStartService;
        private Label lblServiceStatus;
        private Label lblActions;
        private Label lblStatus;
        private PictureBox imgStatus;
        private Label lblServicePath;
        private Label lblDataStorage;
        private Label lblDataStorageValue;
        private Label lblPath;
        private Label lblServiceName;
        private Label lblName;
        private Label lblServicePort;
        private Label lblPort;
        private MenuStrip mMenu;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem miExit;
        private ToolStripMenuItem miActions;
        private ToolStripMenuItem miDatabase;
        private ToolStripMenuItem miPassword;
        private ToolStripMenuItem miPort;
        private ToolTip toolTip;
        /// <summary>
        /// Loading indicator placed at the same spot and size as imgStatus. LoadData shows it while
        /// loading and hides it afterwards.
        /// </summary>
        private SwirlControl swirl;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem miImport;
        private ToolStripMenuItem miExport;
        private SaveFileDialog dlgExport;
        private OpenFileDialog dlgImport;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and menu. The English texts set here are replaced by SetStrings, and
        /// the bracketed label texts are blanked in the constructor. Both file dialogs filter for
        /// .sql files and suggest the same default file name. The Actions menu holds the database,
        /// password and port items, a separator, then import and export.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(MainForm));
            gbService = new GroupBox();
            swirl = new SwirlControl();
            lblServicePort = new Label();
            lblPort = new Label();
            lblServicePath = new Label();
            lblDataStorage = new Label();
            lblDataStorageValue = new Label();
            lblPath = new Label();
            lblServiceName = new Label();
            lblName = new Label();
            imgStatus = new PictureBox();
            btnRestartService = new Button();
            btnStopService = new Button();
            btnStartService = new Button();
            lblServiceStatus = new Label();
            lblActions = new Label();
            lblStatus = new Label();
            mMenu = new MenuStrip();
            miFile = new ToolStripMenuItem();
            miExit = new ToolStripMenuItem();
            miActions = new ToolStripMenuItem();
            miDatabase = new ToolStripMenuItem();
            miPassword = new ToolStripMenuItem();
            miPort = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            miImport = new ToolStripMenuItem();
            miExport = new ToolStripMenuItem();
            toolTip = new ToolTip(components);
            dlgExport = new SaveFileDialog();
            dlgImport = new OpenFileDialog();
            gbService.SuspendLayout();
            ((ISupportInitialize)imgStatus).BeginInit();
            mMenu.SuspendLayout();
            SuspendLayout();
            // 
            // gbService
            // 
            gbService.Controls.Add(swirl);
            gbService.Controls.Add(lblServicePort);
            gbService.Controls.Add(lblPort);
            gbService.Controls.Add(lblServicePath);
            gbService.Controls.Add(lblDataStorage);
            gbService.Controls.Add(lblDataStorageValue);
            gbService.Controls.Add(lblPath);
            gbService.Controls.Add(lblServiceName);
            gbService.Controls.Add(lblName);
            gbService.Controls.Add(imgStatus);
            gbService.Controls.Add(btnRestartService);
            gbService.Controls.Add(btnStopService);
            gbService.Controls.Add(btnStartService);
            gbService.Controls.Add(lblServiceStatus);
            gbService.Controls.Add(lblActions);
            gbService.Controls.Add(lblStatus);
            gbService.Location = new Point(12, 27);
            gbService.Name = "gbService";
            gbService.Size = new Size(495, 178);
            gbService.TabIndex = 0;
            gbService.TabStop = false;
            gbService.Text = "Service status";
            // 
            // swirl
            // 
            swirl.BackgroundImage = (Image)resources.GetObject("swirl.BackgroundImage");
            swirl.Location = new Point(100, 22);
            swirl.Name = "swirl";
            swirl.Size = new Size(16, 16);
            swirl.TabIndex = 19;
            // 
            // lblServicePort
            // 
            lblServicePort.AutoSize = true;
            lblServicePort.Location = new Point(97, 135);
            lblServicePort.Name = "lblServicePort";
            lblServicePort.Size = new Size(68, 13);
            lblServicePort.TabIndex = 18;
            lblServicePort.Text = "[ServicePort]";
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.Location = new Point(15, 135);
            lblPort.Name = "lblPort";
            lblPort.Size = new Size(29, 13);
            lblPort.TabIndex = 17;
            lblPort.Text = "Port:";
            // 
            // lblServicePath
            // 
            lblServicePath.AutoSize = true;
            lblServicePath.Location = new Point(97, 114);
            lblServicePath.Name = "lblServicePath";
            lblServicePath.Size = new Size(71, 13);
            lblServicePath.TabIndex = 16;
            lblServicePath.Text = "[ServicePath]";
            // 
            // lblDataStorage
            // 
            lblDataStorage.AutoSize = true;
            lblDataStorage.Location = new Point(15, 156);
            lblDataStorage.Name = "lblDataStorage";
            lblDataStorage.Size = new Size(73, 13);
            lblDataStorage.TabIndex = 12;
            lblDataStorage.Text = "Data Storage:";
            // 
            // lblDataStorageValue
            // 
            lblDataStorageValue.AutoSize = true;
            lblDataStorageValue.Location = new Point(97, 156);
            lblDataStorageValue.Name = "lblDataStorageValue";
            lblDataStorageValue.Size = new Size(73, 13);
            lblDataStorageValue.TabIndex = 11;
            lblDataStorageValue.Text = "[DataStorage]";
            // 
            // lblPath
            // 
            lblPath.AutoSize = true;
            lblPath.Location = new Point(15, 114);
            lblPath.Name = "lblPath";
            lblPath.Size = new Size(32, 13);
            lblPath.TabIndex = 10;
            lblPath.Text = "Path:";
            // 
            // lblServiceName
            // 
            lblServiceName.AutoSize = true;
            lblServiceName.Location = new Point(97, 93);
            lblServiceName.Name = "lblServiceName";
            lblServiceName.Size = new Size(77, 13);
            lblServiceName.TabIndex = 9;
            lblServiceName.Text = "[ServiceName]";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new Point(15, 93);
            lblName.Name = "lblName";
            lblName.Size = new Size(38, 13);
            lblName.TabIndex = 8;
            lblName.Text = "Name:";
            // 
            // imgStatus
            // 
            imgStatus.Location = new Point(100, 22);
            imgStatus.Margin = new Padding(0);
            imgStatus.Name = "imgStatus";
            imgStatus.Size = new Size(16, 16);
            imgStatus.TabIndex = 7;
            imgStatus.TabStop = false;
            // 
            // btnRestartService
            // 
            btnRestartService.Location = new Point(158, 57);
            btnRestartService.Name = "btnRestartService";
            btnRestartService.Size = new Size(23, 23);
            btnRestartService.TabIndex = 2;
            btnRestartService.UseVisualStyleBackColor = true;
            btnRestartService.Click += btnRestartService_Click;
            // 
            // btnStopService
            // 
            btnStopService.Location = new Point(129, 57);
            btnStopService.Name = "btnStopService";
            btnStopService.Size = new Size(23, 23);
            btnStopService.TabIndex = 1;
            btnStopService.UseVisualStyleBackColor = true;
            btnStopService.Click += btnStopService_Click;
            // 
            // btnStartService
            // 
            btnStartService.Location = new Point(100, 57);
            btnStartService.Name = "btnStartService";
            btnStartService.Size = new Size(23, 23);
            btnStartService.TabIndex = 0;
            toolTip.SetToolTip(btnStartService, "Start service");
            btnStartService.UseVisualStyleBackColor = true;
            btnStartService.Click += btnStartService_Click;
            // 
            // lblServiceStatus
            // 
            lblServiceStatus.AutoSize = true;
            lblServiceStatus.Location = new Point(119, 25);
            lblServiceStatus.Name = "lblServiceStatus";
            lblServiceStatus.Size = new Size(41, 13);
            lblServiceStatus.TabIndex = 2;
            lblServiceStatus.Text = "Started";
            // 
            // lblActions
            // 
            lblActions.AutoSize = true;
            lblActions.Location = new Point(15, 62);
            lblActions.Name = "lblActions";
            lblActions.Size = new Size(45, 13);
            lblActions.TabIndex = 1;
            lblActions.Text = "Actions:";
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(15, 25);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(40, 13);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Status:";
            // 
            // mMenu
            // 
            mMenu.Items.AddRange(new ToolStripItem[] { miFile, miActions });
            mMenu.Location = new Point(0, 0);
            mMenu.Name = "mMenu";
            mMenu.Size = new Size(519, 24);
            mMenu.TabIndex = 1;
            mMenu.Text = "menuStrip1";
            // 
            // miFile
            // 
            miFile.DropDownItems.AddRange(new ToolStripItem[] { miExit });
            miFile.Name = "miFile";
            miFile.Size = new Size(37, 20);
            miFile.Text = "File";
            // 
            // miExit
            // 
            miExit.Name = "miExit";
            miExit.ShortcutKeys = Keys.Alt | Keys.F4;
            miExit.Size = new Size(134, 22);
            miExit.Text = "Exit";
            miExit.Click += miExit_Click;
            // 
            // miActions
            // 
            miActions.DropDownItems.AddRange(new ToolStripItem[] { miDatabase, miPassword, miPort, toolStripMenuItem1, miImport, miExport });
            miActions.Name = "miActions";
            miActions.Size = new Size(59, 20);
            miActions.Text = "Actions";
            // 
            // miDatabase
            // 
            miDatabase.Name = "miDatabase";
            miDatabase.Size = new Size(168, 22);
            miDatabase.Text = "Change database";
            miDatabase.Click += miDatabase_Click;
            // 
            // miPassword
            // 
            miPassword.Name = "miPassword";
            miPassword.Size = new Size(168, 22);
            miPassword.Text = "Change password";
            miPassword.Click += miPassword_Click;
            // 
            // miPort
            // 
            miPort.Name = "miPort";
            miPort.Size = new Size(168, 22);
            miPort.Text = "Change port";
            miPort.Click += miPort_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(165, 6);
            // 
            // miImport
            // 
            miImport.Name = "miImport";
            miImport.Size = new Size(168, 22);
            miImport.Text = "Import database";
            miImport.Click += miImport_Click;
            // 
            // miExport
            // 
            miExport.Name = "miExport";
            miExport.Size = new Size(168, 22);
            miExport.Text = "Export database";
            miExport.Click += miExport_Click;
            // 
            // dlgExport
            // 
            dlgExport.CreatePrompt = true;
            dlgExport.DefaultExt = "*.sql";
            dlgExport.FileName = "DRANENEX_Database";
            dlgExport.Filter = "SQL files|*.sql";
            // 
            // dlgImport
            // 
            dlgImport.DefaultExt = "*.sql";
            dlgImport.FileName = "DRANENEX_Database";
            dlgImport.Filter = "SQL files|*.sql";
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(519, 217);
            Controls.Add(gbService);
            Controls.Add(mMenu);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "MainForm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ZalreTra Network Management Service Configuration";
            Load += MainForm_Load;
            Shown += MainForm_Shown;
            gbService.ResumeLayout(false);
            gbService.PerformLayout();
            ((ISupportInitialize)imgStatus).EndInit();
            mMenu.ResumeLayout(false);
            mMenu.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
