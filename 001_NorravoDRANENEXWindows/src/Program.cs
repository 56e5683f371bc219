/*
 * Starts the console: it sets up error handling, logging, culture and visual styles, registers the
 * plugins, loads the saved service connections into the shared Model, and then runs the main
 * window until it closes. After the window closes, it cleans the window up and saves the settings.
 * An unhandled exception, whether raised in Main, on the UI thread or on another thread, is
 * logged, reported in a message box and ends the application. Start must run before
 * MainForm.Initialize, because Start creates the Model that the window is given.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Properties;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows
{
    /// <summary>
    /// The console's start, and what its windows read of it.
    /// </summary>
    static class Program
    {
        public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Attached first, so exceptions thrown on the UI thread during Application.Run or
                // on any other thread reach HandleUnhandledException as well.
                Application.ThreadException += Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                log4net.Config.XmlConfigurator.Configure(new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                InitCulture();
                InitVisual();
                foreach (string arg in args)
                {
                    // The switch is compared exactly and case-sensitively; every other argument is
                    // ignored.
                    if (arg == "/translate")
                        CultureManager.Translate = true;
                }
                // An unknown, empty or null saved language name throws an ArgumentException (its
                // culture-not-found and null-argument subclasses included), so the en-US culture
                // set by InitCulture stays in use.
                try
                {
                    CultureManager.Culture = CultureInfo.GetCultureInfo(Settings.Default.Language);
                }
                catch (ArgumentException)
                {
                    log.DebugFormat("Saved language not found: {0}. Going back to default.", Settings.Default.Language);
                }
                log.Info("Application Start");

                Start();
                MainForm mainForm = new MainForm();
                mainForm.Initialize(Model);
                Application.Run(mainForm);
                // Reached only when Application.Run returns normally, so an exception skips both
                // the cleanup and the save; SaveSettings(true) reports its own failure in a
                // message box.
                mainForm.Cleanup();
                SettingsHelper.SaveSettings(true);
                log.Info("Application Finish");
            }
            catch (Exception ex)
            {
                HandleUnhandledException(ex);
            }
        }

        /// <summary>
        /// Registers every plugin with the PluginManager on the shared worker pool, and fills the
        /// model with the service connections of the settings.
        /// </summary>
        internal static void Start()
        {
            PoolManager pool = WorkerPoolManager.PoolManager;
            // Each plugin is initialized with the pool before it is registered under its interface
            // type.
            Register<IGeneralPlugin>(new GeneralPlugin(), pool);
            Register<ICCPlugin>(new CCPlugin(), pool);
            Register<IDFPlugin>(new DFPlugin(), pool);
            Register<IRPPlugin>(new RPPlugin(), pool);
            Register<ISPCPlugin>(new SPCPlugin(), pool);

            // A new Model replaces any earlier one, and LoadSettings adds one service to it for
            // each saved connection.
            Model = new Model();
            SettingsHelper.LoadSettings(Model);
        }

        private static void Register<T>(IPlugin plugin, PoolManager pool)
        {
            plugin.Initialize(pool);
            PluginManager.Instance.Register(typeof(T), plugin);
        }

        private static void HandleUnhandledException(Exception ex)
        {
            // ex is null when the thrown object is not an Exception; nothing is logged then, but
            // the message is still shown.
            if (ex != null)
            {
                log.Fatal("Uncaught exception", ex);
            }
            // The catch is empty so that a failure to show the message box still lets
            // Application.Exit run.
            try
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.GENERAL_FatalErrorMessage], Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch
            {
            }
            Application.Exit();
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e.ExceptionObject as Exception);
        }

        static void InitCulture()
        {
            // The application culture is fixed to en-US whatever the system culture is; the text
            // culture starts the same and may be changed later in Main.
            Application.CurrentCulture = new CultureInfo("en-US");
            CultureManager.Culture = Application.CurrentCulture;
        }

        static void InitVisual()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws an
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
        }

        /// <summary>
        /// The service connections the console knows, with their networks.
        /// </summary>
        public static Model Model { get; private set; }

        /// <summary>
        /// Once started, the main window lists the hosts of every logged-in service again a moment
        /// later (after an aborted network scan).
        /// </summary>
        public static readonly System.Timers.Timer Refresher = new System.Timers.Timer(1000) { AutoReset = false };

        /// <summary>
        /// Predefined reports can be edited and removed from the tree.
        /// </summary>
        public static bool IsReportEditDisabled
        {
            get { return false; }
        }

        public static string Title
        {
            get { return "ZalreTra Network"; }
        }
    }
}
