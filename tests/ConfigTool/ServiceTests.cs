/*
 * Drives the configuration tool's ServiceManager, PortForm and PasswordForm against a service that
 * InstalledService copies into a temporary folder and registers by its ImagePath. Tests that need
 * the service wrap their work in a using block, so Dispose stops it and removes its registry key
 * and folder even when an assertion fails. The not-installed test expects no such key at all. The
 * port and password test keeps a fixed order: check the config, point the storage at the service
 * folder, start the service so it creates its tables, save through both dialogs, restart, then
 * prove the new values by logging in.
 */
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Norravo.DRANENEX.ServiceConfigTool.UI.Forms;
using Norravo.DRANENEX.ServiceConfigTool.Utils;
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Tests.Service;
using Xunit;
using ServiceConnection = Norravo.DRANENEX.Shared.Connection.ConnectionProperties;

namespace Norravo.DRANENEX.Tests.ConfigTool
{
    /// <summary>
    /// The service's status, start, stop and restart, its port and its password, as the main
    /// window's buttons and dialogs drive them.
    /// </summary>
    [Collection("ConfigTool")]
    public class ServiceTests
    {
        [Fact]
        public void TheServiceAtTheImagePathIsStartedStoppedAndRestarted()
        {
            using (InstalledService service = new InstalledService())
            {
                Assert.True(ServiceManager.IsServiceInstalled());
                // GetServicePath is expected to return the folder that holds the executable, not
                // the quoted ImagePath string that InstalledService writes.
                Assert.Equal(service.Folder, ServiceManager.GetServicePath());
                // A freshly installed service must be stopped; Status itself fails the test if the
                // status cannot be read at all.
                Assert.Equal(ServiceControllerStatus.Stopped, Status());

                ServiceManager.StartService();
                Assert.Equal(ServiceControllerStatus.Running, Status());

                ServiceManager.StopService();
                // The true result of WaitUntilStopped is asserted before the status is read, so
                // the status check does not race the stop.
                Assert.True(ServiceManager.WaitUntilStopped());
                Assert.Equal(ServiceControllerStatus.Stopped, Status());

                // The service is started again so RestartService has a running service to stop and
                // start; both its result and the Running status after it are checked.
                ServiceManager.StartService();
                Assert.True(ServiceManager.RestartService());
                Assert.Equal(ServiceControllerStatus.Running, Status());
            }
        }

        [Fact]
        public void AServiceThatIsNotInstalledIsReportedStoppedAndMissing()
        {
            ServiceControllerStatus status;
            // With no service present, GetServiceStatus must return false and still set the out
            // value to Stopped, and GetServicePath must give an empty string.
            Assert.False(ServiceManager.GetServiceStatus(out status));
            Assert.Equal(ServiceControllerStatus.Stopped, status);
            Assert.False(ServiceManager.IsServiceInstalled());
            Assert.Equal(string.Empty, ServiceManager.GetServicePath());
        }

        [Fact]
        public void ANewPortAndPasswordAreTakenByTheRestartedService()
        {
            using (InstalledService service = new InstalledService())
            {
                ConfigManager.CheckConfigFileExists(ServiceManager.GetServicePath());
                // The config check's result is not asserted; UpdateCurrentStorage must report
                // TablesNotExist because the service has not yet started and created its tables.
                Assert.Equal(ConfigToolError.TablesNotExist, DataStorageManager.UpdateCurrentStorage(ConfigManager.GetConnectionProperties(), ServiceManager.GetServicePath()));
                // The service creates the tables when it starts.
                ServiceManager.StartService();
                // Polls every 250 ms for up to 15 seconds; on timeout the loop just ends, and the
                // later steps fail instead.
                Stopwatch watch = Stopwatch.StartNew();
                while (DataStorageManager.Storage.CheckTablesExists() != ConfigToolError.NoError && watch.Elapsed.TotalSeconds < 15)
                {
                    Thread.Sleep(250);
                }
                // FreePort picks a port nothing listens on right now, so the restarted service can
                // bind it.
                int port = FreePort();

                using (PortForm form = new PortForm(DataStorageManager.GetPort()))
                {
                    MessageBoxes.Field<TextBox>(form, "txtPort").Text = port.ToString();
                    // Click reports one message box here and also in the refusal test, so the
                    // count alone does not tell success from failure; IsSuccess does.
                    Assert.Equal(1, MessageBoxes.Click(form, "btnSave_Click"));
                    Assert.True(form.IsSuccess);
                }
                using (PasswordForm form = new PasswordForm())
                {
                    MessageBoxes.Field<TextBox>(form, "txtNewPassword").Text = "Secret-456";
                    MessageBoxes.Field<TextBox>(form, "txtNewPasswordRepeat").Text = "Secret-456";
                    Assert.Equal(1, MessageBoxes.Click(form, "btnSave_Click"));
                    Assert.True(form.IsSuccess);
                }
                // The login below targets the new port and password, which the test expects the
                // service to take only after this restart.
                Assert.True(ServiceManager.RestartService());

                Assert.Equal(ErrorCode.NoError, WaitForLogin(port, "Secret-456"));
            }
        }

        [Fact]
        public void APortThatIsNoNumberAndAShortPasswordAreRefused()
        {
            using (PortForm form = new PortForm("7001"))
            {
                // "70o1" has a letter o where a zero would be, so it is no number; the form must
                // keep CurrentPort at the "7001" it was built with.
                MessageBoxes.Field<TextBox>(form, "txtPort").Text = "70o1";
                Assert.Equal(1, MessageBoxes.Click(form, "btnSave_Click"));
                Assert.False(form.IsSuccess);
                Assert.Equal("7001", form.CurrentPort);
            }
            using (PasswordForm form = new PasswordForm())
            {
                // Both fields match, so only the length rule can refuse these five characters.
                MessageBoxes.Field<TextBox>(form, "txtNewPassword").Text = "12345";
                MessageBoxes.Field<TextBox>(form, "txtNewPasswordRepeat").Text = "12345";
                Assert.Equal(1, MessageBoxes.Click(form, "btnSave_Click"));
                Assert.False(form.IsSuccess);
            }
        }

        private static ServiceControllerStatus Status()
        {
            ServiceControllerStatus status;
            // Asserting the true result means callers only ever compare a status that was actually
            // read.
            Assert.True(ServiceManager.GetServiceStatus(out status));
            return status;
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the operating system choose a free loopback port; the
            // listener is stopped at once so the service can bind it, leaving only a short window
            // for another process to take it.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Logs in through the library once the started service listens.
        /// </summary>
        private static ErrorCode WaitForLogin(int port, string password)
        {
            // Polls with a bare TCP connect every 250 ms for up to 15 seconds; the first connect
            // that does not throw SocketException means the service listens, and a timeout falls
            // through to the login, whose error code then fails the test.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 15)
            {
                try
                {
                    new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    Thread.Sleep(250);
                }
            }
            // A fresh AdministratorModel aimed at loopback and the chosen port, logged in through
            // the GeneralPlugin that StandInService provides.
            AdministratorModel model = new AdministratorModel();
            model.Initialize(new ServiceConnection("127.0.0.1", port));
            return StandInService.Plugin<GeneralPlugin>().ConnectAndLogin(model, password);
        }
    }
}
