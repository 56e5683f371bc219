/*
 * Queries and controls the DRANENEX-MgmtSrv Windows service and reads its install folder from the
 * registry. GetServiceStatus refreshes the controller before reading. StartService and StopService
 * decide from the status the controller cached most recently. RestartService chains stop, a wait
 * of up to one minute and start. GetServicePath does not use the controller and returns an empty
 * string on any failure.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Reflection;
using log4net;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils
{
    /// <summary>
    /// Every member works through one ServiceController for "DRANENEX-MgmtSrv", created when the type is
    /// first used.
    /// </summary>
    internal static class ServiceManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Must stay declared above the controller field. Static initializers run in text order, so
        /// moving this below would create the controller with a null name.
        /// </summary>
        private static readonly string ServiceName = "DRANENEX-MgmtSrv";

        #region Public Static Methods

        public static bool GetServiceStatus(out ServiceControllerStatus status)
        {
            try
            {
                // Refresh makes the status current. For a service that is no longer installed, it
                // throws InvalidOperationException.
                controller.Refresh();
                status = controller.Status;
                return true;
            }
            catch (System.InvalidOperationException)
            {
                log.Debug("DRANENEX-MgmtSrv service does not exist anymore");

                // A missing service is reported as Stopped with a false result, so callers can
                // tell it apart from a real stop.
                status = ServiceControllerStatus.Stopped;
                return false;
            }
        }

        public static void StartService()
        {
            // The status read here is the one cached by the last Refresh or wait, not a fresh
            // query.
            if (controller.Status == ServiceControllerStatus.Paused || controller.Status == ServiceControllerStatus.Stopped)
            {
                controller.Start();
                controller.Refresh();
            }
        }

        public static void StopService()
        {
            if (controller.Status == ServiceControllerStatus.Paused || controller.Status == ServiceControllerStatus.Running)
            {
                controller.Stop();
                controller.Refresh();
            }
        }

        public static bool WaitUntilStopped()
        {
            try
            {
                // Waits up to one minute. A timeout returns false, and other exceptions reach the
                // caller.
                controller.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
                return true;
            }
            catch (System.ServiceProcess.TimeoutException sptex)
            {
                log.Debug("Timout exception while waiting for service restart", sptex);
            }
            return false;
        }

        public static bool RestartService()
        {
            // Does nothing if the service is already stopped, so the wait below then returns at
            // once.
            StopService();

            try
            {
                // WaitForStatus refreshes while it polls, so StartService then sees Stopped. On a
                // timeout the service is not started, and the method returns false.
                controller.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
                StartService();
                return true;
            }
            catch (System.ServiceProcess.TimeoutException sptex)
            {
                log.Debug("Timout exception while waiting for service restart", sptex);
            }
            return false;
        }

        /// <summary>
        /// Gets the installation path of the DRANENEX-MgmtSrv service.
        /// </summary>
        public static string GetServicePath()
        {
            try
            {
                // A missing key makes OpenSubKey return null. The exception that follows is caught
                // below, and the method returns an empty string.
                RegistryKey dranenexSubKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Services\\" + ServiceName);
                object dranenexPath = dranenexSubKey.GetValue("ImagePath");
                if (dranenexPath != null)
                {
                    string dranenexImagePath = dranenexPath.ToString();
                    string dranenexModulePath = string.Empty;
                    if (dranenexImagePath.StartsWith("\""))
                    {
                        // For a quoted value the path is the text between the first two quotes, so
                        // "\"C:\Svc\mgmt.exe\" -x" gives "C:\Svc\mgmt.exe". A value without a
                        // closing quote returns an empty string.
                        int quoteIndex = dranenexImagePath.IndexOf('"', 1);
                        if (quoteIndex >= 0)
                        {
                            dranenexModulePath = dranenexImagePath.Substring(1, quoteIndex - 1);
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        // An unquoted value is used whole, including anything after the
                        // executable.
                        dranenexModulePath = dranenexImagePath;
                    }

                    // delete the filename from path
                    int slashIndex = dranenexModulePath.LastIndexOf("\\");
                    // Cuts at the last backslash, so "C:\Svc\mgmt.exe" becomes "C:\Svc". A value
                    // with no backslash is returned unchanged.
                    if (slashIndex >= 0)
                    {
                        dranenexModulePath = dranenexModulePath.Substring(0, slashIndex);
                    }

                    return dranenexModulePath;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                log.Debug("Couldn't get CNN-MgmtSrv installation path from registry", ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks if the DRANENEX-MgmtSrv service is installed.
        /// </summary>
        public static bool IsServiceInstalled()
        {
            try
            {
                // Reading Status queries the service and throws if it is not installed. The catch
                // turns that into false.
                var status = controller.Status;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the name of DRANENEX-MgmtSrv service.
        /// </summary>
        public static string GetServiceName()
        {
            // For example: "<display name> (DRANENEX-MgmtSrv)".
            return controller.DisplayName + " (" + ServiceName + ")";
        }

        #endregion

        // Service
        private static ServiceController controller = new ServiceController(ServiceName);        
    }
}
