// Stand-in for the management service: the server that commands the agents on the network's
// machines is not in the tree, and is not rebuilt. This small console program lets the library and
// the console run: it listens on 127.0.0.1 at the TCP port of the database that the configuration
// tool edits, speaks the client's real protocol through the library's own classes, checks the login
// against the password the tool sets, keeps what the console sends in memory and answers each
// request from that state. Work that the real service hands to agents ends at once with an outcome
// computed from that state. It is also the licence server, and it always refuses.
//
// Usage: mono ManagementService.StandIn.exe [service folder]
// The folder (default: the program's own) holds config.xml; a missing config.xml is created for
// SQLite storage, as the configuration tool would create it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;

namespace ManagementService.StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string folder = args.Length > 0 ? Path.GetFullPath(args[0]) : AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                CreateConfigIfMissing(folder);
                ServiceDatabase database = new ServiceDatabase(folder);
                TcpListener listener = new TcpListener(IPAddress.Loopback, database.Port);
                listener.Start();
                Console.WriteLine("Management service stand-in listening on 127.0.0.1:{0} ({1})", database.Port, folder);
                Serve(listener, new ServiceState(database));
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        public static void Serve(TcpListener listener, ServiceState state)
        {
            while (true)
            {
                Session session = new Session(state, listener.AcceptTcpClient());
                state.Add(session);
                session.Run();
            }
        }

        private static void CreateConfigIfMissing(string folder)
        {
            string path = Path.Combine(folder, "config.xml");
            if (File.Exists(path))
            {
                return;
            }
            Directory.CreateDirectory(folder);
            XmlDocument document = new XmlDocument();
            document.LoadXml("<config><sqlConfig><dbHost /><dbDatabase /><dbUser /><dbPassword /></sqlConfig><dbMode>SQLite</dbMode></config>");
            document.InsertBefore(document.CreateXmlDeclaration("1.0", "UTF-8", "yes"), document.DocumentElement);
            document.Save(path);
        }
    }
}
