using System;
using System.IO;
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
    }
}
