// Stand-in for the management service: the part of its database that the configuration tool edits.
// config.xml beside the service names the storage; with SQLite it is the file "ACModel" in the same
// folder. The stand-in reads the TCP port from Settings and the user's password hash from Users,
// and creates both tables when they are missing. SQL Server storage is not served here.
using System;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace ManagementService.StandIn
{
    public class ServiceDatabase
    {
        public const int DefaultPort = 7001;

        private readonly string connectionString;

        public ServiceDatabase(string folder)
        {
            Folder = folder;
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(folder, "config.xml"));
            XmlNodeList mode = config.GetElementsByTagName("dbMode");
            if (mode.Count == 0 || !string.Equals(mode[0].InnerText, "SQLite", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("The stand-in service serves SQLite storage only (dbMode SQLite in config.xml).");
            }
            connectionString = "Data Source=" + Path.Combine(folder, "ACModel") + ";Version=3;";
            Execute("CREATE TABLE IF NOT EXISTS Settings (Name TEXT PRIMARY KEY, Value TEXT);");
            Execute("CREATE TABLE IF NOT EXISTS Users (Login TEXT PRIMARY KEY, Password TEXT DEFAULT '', PasswordHash TEXT DEFAULT '');");
            Execute("INSERT OR IGNORE INTO Users (Login, Password, PasswordHash) VALUES ('user', '', '');");
        }

        /// <summary>
        /// The service folder, which holds config.xml.
        /// </summary>
        public string Folder { get; private set; }

        public int Port
        {
            get
            {
                int port;
                object value = Scalar("SELECT Value FROM Settings WHERE Name = 'TCPPort';");
                return value != null && int.TryParse(value.ToString(), out port) ? port : DefaultPort;
            }
        }

        /// <summary>
        /// The configuration tool stores the upper-case hex MD5 of the UTF-8 password in
        /// Users.PasswordHash. An empty hash matches no password.
        /// </summary>
        public bool CheckPassword(string password)
        {
            object hash = Scalar("SELECT PasswordHash FROM Users WHERE Login = 'user';");
            if (hash == null || string.IsNullOrEmpty(hash.ToString()) || password == null)
            {
                return false;
            }
            return string.Equals(Hash(password), hash.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Stores the password as the configuration tool does: its hash in PasswordHash, Password cleared.
        /// </summary>
        public void SetPassword(string password)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = new SQLiteCommand("UPDATE Users SET PasswordHash = @Hash, Password = '' WHERE Login = 'user';", connection))
            {
                command.Parameters.AddWithValue("@Hash", Hash(password));
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static string Hash(string password)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "");
            }
        }

        private void Execute(string query)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = new SQLiteCommand(query, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private object Scalar(string query)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = new SQLiteCommand(query, connection))
            {
                connection.Open();
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }
    }
}
