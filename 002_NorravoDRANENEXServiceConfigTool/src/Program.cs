/*
 * Starts the configuration tool. It installs crash handlers, configures log4net from the
 * application's config file and sets the culture to en-US. It then checks that the user settings
 * can be read. A corrupted settings file is deleted and the run ends with a message asking for a
 * restart. Otherwise it applies the saved language, loads settings, writes a log header, runs
 * MainForm until it closes, then saves settings and writes a log footer. The static properties
 * provide the version string, titles and branding images. Because IsProVersion is constant false,
 * each branding getter returns the standard resource.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Properties;
using System.Configuration;
using System.Globalization;
using System.Text;
using Norravo.DRANENEX.ServiceConfigTool.UI.Forms;
using System.Drawing;
using log4net;

namespace Norravo.DRANENEX.ServiceConfigTool
{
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
                // The handlers are attached before any other setup, so a failure during
                // initialization still reaches HandleUnhandledException. ThreadException covers
                // exceptions raised in the Windows Forms message loop, and UnhandledException
                // covers those from other threads.
                Application.ThreadException += Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                // The log4net configuration must be in the application's own .config file.
                log4net.Config.XmlConfigurator.Configure(new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                InitCulture();
                InitVisual();
                InitCommandLineArgs(args);
                // The saved language is read only after this check, because reading
                // Settings.Default from a corrupted file would throw.
                if (!InitConfigurationFile())
                    return;
                try
                {
                    // An unknown culture name makes GetCultureInfo throw an ArgumentException.
                    // That is logged, and the en-US culture set by InitCulture stays in place.
                    CultureManager.Culture = CultureInfo.GetCultureInfo(Settings.Default.Language);
                }
                catch (ArgumentException)
                {
                    log.DebugFormat("Saved language not found: {0}. Going back to default.", Settings.Default.Language);
                }
                InitSettings();
                LogConfigToolInfo();
                MainForm mainForm = new MainForm();
                mainForm.Initialize();
                // Application.Run blocks until the main form closes. Cleanup and SaveSettings run
                // only after a normal close, because an exception jumps to the catch and skips
                // them.
                Application.Run(mainForm);
                mainForm.Cleanup();
                SaveSettings();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Application Finish");
                sb.AppendLine("==================================================================");
                sb.AppendLine("Log ends");
                sb.Append("==================================================================");
                log.Info(sb.ToString());
            }
            catch (Exception ex)
            {
                HandleUnhandledException(ex);
            }
        }

        private static void HandleUnhandledException(Exception ex)
        {
            // ex is null when an UnhandledException carries a non-Exception object. Nothing is
            // logged then, but the message box and exit still happen.
            if (ex != null)
            {
                log.Fatal("Uncaught exception", ex);
                if (ex.InnerException != null)
                {
                    // Only one level of inner exception is logged.
                    log.Fatal("Uncaught exception", ex.InnerException);
                }
            }
            try
            {
                // A failure while showing the box is ignored, so Application.Exit is still
                // reached.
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
            Application.CurrentCulture = new CultureInfo("en-US");
            CultureManager.Culture = Application.CurrentCulture;
        }

        static void InitVisual()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }

        static void InitCommandLineArgs(string[] args)
        {
            if (args != null && args.Length != 0)
            {
                foreach (string s in args)
                {
                    // The comparison is exact and case-sensitive, and any other argument is
                    // ignored.
                    if (s == "/translate")
                    {
                        Translate = true;
                    }
                }
            }
        }

        static bool InitConfigurationFile()
        {
            try
            {
                foreach (SettingsProperty sp in Settings.Default.Properties)
                {
                    // The value is discarded, because reading each property only serves to force
                    // the user config file to load. A corrupted file surfaces here as a
                    // ConfigurationException.
                    object tmp = Settings.Default[sp.Name];
                }
                return true;
            }
            catch (ConfigurationException ex)
            {
                try
                {
                    if (ex.InnerException is ConfigurationException)
                    {
                        try
                        {
                            // The inner exception names the unreadable file. Deleting it lets the
                            // next launch start from default settings, and a failed delete is
                            // ignored.
                            File.Delete((ex.InnerException as ConfigurationException).Filename);
                        }
                        catch
                        { }
                    }
                    ControlsHelper.MessageBox("Configuration error. Please re-launch the application.", "Configuration error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                catch
                {
                    // Reached only if something in the block above throws, such as the first
                    // message box. Both paths return false, so Main exits.
                    ControlsHelper.MessageBox("Fatal error. Please re-install the application.", "Fatal error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }

        static void InitSettings()
        {
            SettingsHelper.LoadSettings();
        }

        static void SaveSettings()
        {
            SettingsHelper.SaveSettings();
        }

        static void LogConfigToolInfo()
        {
            var utcNow = DateTime.UtcNow;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("log");
            sb.AppendLine();
            // Only days 1, 21 and 31 get "st", days 2 and 22 get "nd", and days 3 and 23 get "rd".
            // Every other day gets "th", so day 11 gives "11th" and day 22 gives "22nd".
            sb.AppendLine(String.Format("ZalreTra Network Management Service Configuration Tool log - created {0}{1} {2}",
                utcNow.ToString("MMM d"),
                (utcNow.Day == 1 || utcNow.Day == 21 || utcNow.Day == 31) ? "st" :
                ((utcNow.Day == 2 || utcNow.Day == 22) ? "nd" :
                ((utcNow.Day == 3 || utcNow.Day == 23) ? "rd" : "th")),
                utcNow.ToString("yyyy HH:mm")));
            sb.AppendLine();
            sb.AppendLine(GetConfigSummary());
            sb.AppendLine("==================================================================");
            sb.AppendLine("Log starts");
            sb.Append("==================================================================");
            log.Info(sb.ToString());
        }

        public static bool IsProVersion
        {
            // Constant false, so every branding property below returns its non-pro resource.
            get { return false; }
        }

        public static string VersionString
        {
            get
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // Minor is padded to two digits and Build is skipped, so Major 1, Minor 2, Build
                // 3, Revision 4 gives "1.02.4".
                return String.Format("{0}.{1:D2}.{2}", version.Major, version.Minor, version.Revision);
            }
        }

        public static System.Drawing.Icon MainIcon
        {
            get
            {
                if (IsProVersion)
                    return Properties.Resources.AC_pro_icon;
                else
                    return Properties.Resources.AC_icon;
            }
        }

        public static System.Drawing.Image MainImage48
        {
            get
            {
                if (IsProVersion)
                    return Properties.Resources.AC_pro;
                else
                    return Properties.Resources.AC;
            }
        }

        public static System.Drawing.Image MainImage64
        {
            get
            {
                if (IsProVersion)
                    return Properties.Resources.ccnpro_64;
                else
                    return Properties.Resources.dranenex_64;
            }
        }

        /// <summary>
        /// Forwards to CultureManager.Translate, which the /translate argument sets to true.
        /// </summary>
        public static bool Translate
        {
            get { return CultureManager.Translate; }
            set { CultureManager.Translate = value; }
        }

        /// <summary>
        /// Used as the caption of the fatal error message box.
        /// </summary>
        public static string Title
        {
            get
            {
                return "ZalreTra Network";

            }
        }

        public static string ProductTitle
        {
            get
            {
                if (IsProVersion)
                    return "ZalreTra Network Professional";
                else
                    return "ZalreTra Network Edition";
            }
        }

        public static string GetConfigSummary()
        {
            StringBuilder error = new StringBuilder();

            error.AppendLine("--Host system--");
            // Each label is padded to 32 characters so the values line up in one column of the
            // log.
            error.AppendLine(String.Format("{0}{1}", "Host name:".PadRight(32, ' '), Environment.MachineName));
            error.AppendLine(String.Format("{0}{1}", "Operating system:".PadRight(32, ' '), Helper.GetFullOsInfoString()));
            // Gives the offset of local time from UTC at the current moment.
            error.AppendLine(String.Format("{0}{1}", "Time zone offset:".PadRight(32, ' '), TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now)));
            error.AppendLine(String.Format("{0}{1}", ".NET version:".PadRight(32, ' '), Environment.Version.ToString()));
            error.AppendLine();
            error.AppendLine("--Configuration Tool info--");
            error.AppendLine(String.Format("{0}{1}", "Version:".PadRight(32, ' '), VersionString));
            // The value printed here is the full command line, executable path plus arguments.
            error.AppendLine(String.Format("{0}{1}", "Installation path:".PadRight(32, ' '), Environment.CommandLine));
            error.AppendLine(String.Format("{0}{1}", "Log path:".PadRight(32, ' '), SettingsHelper.GetLogsLocationPath()));
            error.AppendLine(String.Format("{0}{1}", "Language:".PadRight(32, ' '), CultureManager.Culture.EnglishName));
            error.AppendLine();

            return error.ToString();
        }
    }
}
