using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ManagementService.StandIn;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using SQLiteStorage = Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess.SQLiteStorage;

namespace Norravo.DRANENEX.Tests.Service
{
    /// <summary>
    /// The stand-in management service running in this process, on a service folder whose port and
    /// password the configuration tool's own storage class wrote; and a library client for it.
    /// </summary>
    public sealed class StandInService : IDisposable
    {
        public const string Password = "Secret-123";

        private readonly TcpListener listener;
        private readonly string folder;

        public StandInService()
        {
            folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(Path.Combine(folder, "config.xml"),
                "<config><sqlConfig><dbHost /><dbDatabase /><dbUser /><dbPassword /></sqlConfig><dbMode>SQLite</dbMode></config>");
            ServiceDatabase database = new ServiceDatabase(folder);
            TcpListener probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            Port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            SQLiteStorage storage = new SQLiteStorage("Data Source=" + Path.Combine(folder, "ACModel") + ";Version=3;New=False;Compress=False;");
            storage.SavePort(Port.ToString());
            storage.SavePassword(Password);

            State = new ServiceState(database);
            listener = new TcpListener(System.Net.IPAddress.Loopback, database.Port);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                try
                {
                    Program.Serve(listener, State);
                }
                catch (SocketException)
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public int Port { get; private set; }

        public ServiceState State { get; private set; }

        /// <summary>
        /// A model connected and logged in through the general plugin, as the console does it.
        /// </summary>
        public AdministratorModel Connect(out ErrorCode error, string password = Password)
        {
            AdministratorModel model = new AdministratorModel();
            model.Initialize(new ConnectionProperties("127.0.0.1", Port));
            error = Plugin<GeneralPlugin>().ConnectAndLogin(model, password);
            return model;
        }

        public AdministratorModel Connect()
        {
            ErrorCode error;
            AdministratorModel model = Connect(out error);
            if (error != ErrorCode.NoError)
            {
                throw new InvalidOperationException("Login failed: " + error);
            }
            return model;
        }

        /// <summary>
        /// Adds a group "Office" with one online host "PC-01" to the service's network.
        /// </summary>
        public ProtoGroupType AddGroup()
        {
            ProtoHostType host = new ProtoHostType { settings = new ProtoHostSettingsType { guid = Guid.NewGuid().ToString(), name = "PC-01" }, state = ProtoHostStateType.onlineForThisDranenex };
            ProtoGroupType group = new ProtoGroupType { settings = new ProtoGroupSettingsType { guid = Guid.NewGuid().ToString(), name = "Office" }, hosts = new[] { host } };
            lock (State.Sync)
            {
                State.Groups.Add(group);
            }
            return group;
        }

        /// <summary>
        /// The service's group in a connected model, as the network listing adds it.
        /// </summary>
        public static HostGroup GroupOf(AdministratorModel model, ProtoGroupType group)
        {
            HostGroup local = new HostGroup(group, true);
            model.Network.AddGroup(local);
            return local;
        }

        /// <summary>
        /// A plugin initialised on its own pool, as the console's start does.
        /// </summary>
        public static T Plugin<T>() where T : IPlugin, new()
        {
            T plugin = new T();
            plugin.Initialize(new PoolManager());
            return plugin;
        }

        public void Dispose()
        {
            foreach (Session session in State.Sessions)
            {
                session.Close();
            }
            listener.Stop();
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
