// Stand-in for Windows' service control manager, as System.ServiceProcess gives it to the configuration
// tool (Mono's ServiceController throws NotImplementedException). A service is installed when the
// registry (under Mono: the folder MONO_REGISTRY_PATH names) holds an ImagePath for it under
// HKLM\System\CurrentControlSet\Services. Start runs that program, Stop ends it, and the status is
// Running while a process runs it, else Stopped.
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }

    public class ServiceController
    {
        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        /// <summary>
        /// Throws InvalidOperationException for a service that is not installed.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get { return FindProcesses(GetProgram()).Length > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public string DisplayName
        {
            get { return Convert.ToString(OpenKey().GetValue("DisplayName", serviceName)); }
        }

        /// <summary>
        /// The status is read anew each time, so there is nothing to refresh.
        /// </summary>
        public void Refresh()
        {
        }

        public void Start()
        {
            string program = GetProgram();
            if (FindProcesses(program).Length > 0)
            {
                throw new InvalidOperationException("Service " + serviceName + " is running already.");
            }
            ProcessStartInfo start = new ProcessStartInfo(program);
            start.UseShellExecute = false;
            start.WorkingDirectory = Path.GetDirectoryName(program);
            Process.Start(start);
            // Returns once the new process runs the program (it shows in /proc a moment after it starts).
            WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));
        }

        public void Stop()
        {
            foreach (int id in FindProcesses(GetProgram()))
            {
                try
                {
                    Process.GetProcessById(id).Kill();
                }
                catch (ArgumentException)
                {
                    // ended meanwhile
                }
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= end)
                {
                    throw new TimeoutException("Service " + serviceName + " did not reach " + desiredStatus + ".");
                }
                Thread.Sleep(250);
            }
        }

        private RegistryKey OpenKey()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Services\\" + serviceName);
            if (key == null || key.GetValue("ImagePath") == null)
            {
                throw new InvalidOperationException("Service " + serviceName + " was not found on this computer.");
            }
            return key;
        }

        /// <summary>
        /// The program of the ImagePath, without quotes and arguments, with this system's separators.
        /// </summary>
        private string GetProgram()
        {
            string imagePath = OpenKey().GetValue("ImagePath").ToString().Trim();
            if (imagePath.StartsWith("\""))
            {
                imagePath = imagePath.Substring(1, imagePath.IndexOf('"', 1) - 1);
            }
            return Path.GetFullPath(imagePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// The processes whose command line holds the program (Linux's /proc; a process that has
        /// ended has an empty command line).
        /// </summary>
        private static int[] FindProcesses(string program)
        {
            var found = new System.Collections.Generic.List<int>();
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    string[] arguments = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                    if (Array.IndexOf(arguments, program) >= 0 && process.Id != Process.GetCurrentProcess().Id)
                    {
                        found.Add(process.Id);
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return found.ToArray();
        }
    }
}
