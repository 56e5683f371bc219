using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Norravo.DRANENEX.ServiceConfigTool.Utils;

namespace Norravo.DRANENEX.Tests.ConfigTool
{
    /// <summary>
    /// The stand-in management service installed where the configuration tool looks for it: a copy
    /// of its build in a new service folder with a config.xml for SQLite, and its ImagePath in the
    /// registry (tests/run points MONO_REGISTRY_PATH at a folder of its own). Disposing stops the
    /// service and removes it.
    /// </summary>
    public sealed class InstalledService : IDisposable
    {
        public const string Key = @"System\CurrentControlSet\Services\DRANENEX-MgmtSrv";

        public InstalledService()
        {
            Folder = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string build = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "ManagementService", "bin", "Release", "net48");
            foreach (string file in Directory.GetFiles(build))
            {
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            File.WriteAllText(Path.Combine(Folder, "config.xml"),
                "<config><sqlConfig><dbHost /><dbDatabase /><dbUser /><dbPassword /></sqlConfig><dbMode>SQLite</dbMode></config>");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key))
            {
                key.SetValue("ImagePath", "\"" + Folder + "\\ManagementService.StandIn.exe\"");
            }
        }

        public string Folder { get; private set; }

        public void Dispose()
        {
            ServiceManager.StopService();
            ServiceManager.WaitUntilStopped();
            Registry.LocalMachine.DeleteSubKeyTree(Key);
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Runs a form's click handler as a click does, and closes each message box it shows.
        /// Returns how many it showed.
        /// </summary>
        public static int Click(Form form, string handler)
        {
            int shown = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        box.Close();
                        shown++;
                    }
                };
                timer.Start();
                form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            return shown;
        }

        public static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
