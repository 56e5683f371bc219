/*
 * Reads and writes the database connection settings of the DRANENEX-MgmtSrv service in a
 * config.xml file in the service folder. CheckConfigFileExists must run first because it stores
 * the file path in the shared ConfigPath, which every other method reads. While that path is
 * empty, GetDbMode, GetConnectionProperties and CreateConfigFile throw, and
 * SaveConnectionProperties returns an error. Each read or write loads the whole file with
 * XmlDocument and uses the first element with each tag name. The host is kept as one encoded
 * string: "lpc:" for shared memory, then the host, then ",port", then "@" for SQL Server. The save
 * and create methods build that string, and GetConnectionProperties takes it apart.
 */
using System;
using System.Xml;
using System.IO;
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using System.Reflection;
using log4net;
using System.Security;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils
{
    internal static class ConfigManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets or sets the path of the config.xml file.
        /// </summary>
        private static string ConfigPath { get; set; }

        /// <summary>
        /// Checks if the config.xml file exist in the given path.
        /// </summary>
        /// <param name="dranenexServicePath">Path of the DRANENEX-MgmtSrv service.</param>
        public static ConfigToolError CheckConfigFileExists(string dranenexServicePath)
        {
            // The file name is appended to the service folder, so "C:\Svc" becomes
            // "C:\Svc\config.xml".
            string configPath = dranenexServicePath + "\\" + "config.xml";
            // The path is stored before the existence check, so it is kept even when the file is
            // missing and CreateConfigFile can later write to it.
            ConfigPath = configPath;

            try
            {
                if (FileHelper.FileExists(configPath))
                {
                    return ConfigToolError.NoError;
                }
            }
            catch (Exception ex)
            {
                // A failed check is logged and falls through, so the caller treats it the same as
                // a missing file.
                log.Debug("Couldn't check if service config.xml file exists", ex);
            }

            return ConfigToolError.ConfigFileNotExists;
        }

        /// <summary>
        /// Gets the database mode (SQLite/SQLServer).
        /// </summary>
        public static DatabaseMode GetDbMode()
        {
            // ConfigPath is empty until CheckConfigFileExists has run.
            if (string.IsNullOrEmpty(ConfigPath))
            {
                throw new ArgumentNullException("path");
            }

            XmlDocument document = new XmlDocument();
            // Load and lookup failures are not caught here and reach the caller.
            document.Load(ConfigPath);

            // A missing dbMode element makes this line throw.
            return Helpers.Helper.ConvertToDatabaseMode(document.GetElementsByTagName("dbMode")[0].InnerText);
        }

        /// <summary>
        /// Saves connection properties in the config.xml file.
        /// </summary>
        public static ConfigToolError SaveConnectionProperties(ConnectionProperties properties)
        {
            if (string.IsNullOrEmpty(ConfigPath))
            {
                return ConfigToolError.CouldNotSaveConnectionProperties;
            }

            string portSuffix = string.Empty;
            // Every mode other than SQLServer clears the server fields, and no port suffix is
            // added.
            if (properties.DatabaseMode != DatabaseMode.SQLServer)
            {
                // This assignment changes the properties object passed in by the caller, not a
                // copy.
                properties.Host = properties.Port = properties.User = properties.Password = properties.DatabaseName = string.Empty; // if sqlite, these are not needed
            }
            else if (!string.IsNullOrEmpty(properties.Port))
            {
                // The saved host is written as "host,port". For example, "srv" and
                // "1433" become "srv,1433".
                portSuffix = "," + properties.Port;
            }

            string host = properties.Host + portSuffix;

            // shared memory network protocol
            if (properties.NetworkProtocol == NetworkProtocolMode.SharedMemory)
            {
                // The prefix goes in front of the port suffix, so "srv,1433" becomes
                // "lpc:srv,1433".
                host = "lpc:" + host;
            }

            if (properties.DatabaseMode == DatabaseMode.SQLServer)
            {
                // GetConnectionProperties drops this trailing "@". The full form is
                // "lpc:srv,1433@".
                host += "@";
            }

            try
            {
                // If any of the five tags is missing, or the load or save fails, the exception is
                // caught below and the method returns CouldNotSaveConnectionProperties.
                XmlDocument document = new XmlDocument();
                document.Load(ConfigPath);
                document.GetElementsByTagName("dbHost")[0].InnerText = host;
                document.GetElementsByTagName("dbDatabase")[0].InnerText = properties.DatabaseName;
                document.GetElementsByTagName("dbUser")[0].InnerText = properties.User;
                document.GetElementsByTagName("dbPassword")[0].InnerText = properties.Password;
                document.GetElementsByTagName("dbMode")[0].InnerText = Helper.ConvertFromDatabaseMode(properties.DatabaseMode);
                // Overwrites the file in place and keeps any other elements that were loaded from
                // it.
                document.Save(ConfigPath);
                return ConfigToolError.NoError;
            }
            catch (Exception ex)
            {
                log.Debug("Couldn't save connection properties to config.xml file", ex);
            }

            return ConfigToolError.CouldNotSaveConnectionProperties;
        }

        /// <summary>
        /// Gets the connection properties by reading config.xml.
        /// </summary>
        public static ConnectionProperties GetConnectionProperties()
        {
            if (string.IsNullOrEmpty(ConfigPath))
            {
                throw new ArgumentNullException("path");
            }

            XmlDocument document = new XmlDocument();
            document.Load(ConfigPath);

            DatabaseMode mode = Helpers.Helper.ConvertToDatabaseMode(document.GetElementsByTagName("dbMode")[0].InnerText);
            string host = document.GetElementsByTagName("dbHost")[0].InnerText;
            string name = document.GetElementsByTagName("dbDatabase")[0].InnerText;
            string user = document.GetElementsByTagName("dbUser")[0].InnerText;
            string password = document.GetElementsByTagName("dbPassword")[0].InnerText;

            string port = string.Empty;
            // An empty host skips the splitting, so the port stays empty.
            if (!string.IsNullOrEmpty(host))
            {
                // remove the "@" that SaveConnectionProperties ends the host with
                if (host.EndsWith("@"))
                {
                    host = host.Substring(0, host.Length - 1);
                }

                // split host,port
                string[] hostPort = host.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // Only an exact two-part split fills the port. "srv" keeps an empty port, and
                // "a,b,c" keeps the whole string as the host.
                if (hostPort.Length == 2)
                {
                    host = hostPort[0];
                    port = hostPort[1];
                }
            }

            // define the authentication mode
            AuthenticationMode authentication = AuthenticationMode.SQLServerAuthentication;
            NetworkProtocolMode protocol = NetworkProtocolMode.TcpIp;

            // An empty user means Windows authentication. Any other value means SQL Server
            // authentication.
            if (string.IsNullOrEmpty(user))
            {
                authentication = AuthenticationMode.WindowsAuthentication;
            }

            // check if network protocol is shared memory
            if (host.StartsWith("lpc:"))
            {
                // The prefix check runs after the split. Trace for "lpc:srv,1433@": dropping "@"
                // gives "lpc:srv,1433", the split gives host "lpc:srv" and port "1433", and this
                // branch then gives host "srv" with SharedMemory.
                protocol = NetworkProtocolMode.SharedMemory;

                // remove "lpc:"
                host = host.Substring(4, host.Length - 4);
            }

            return new ConnectionProperties(host, port, name, user, password, mode, authentication, protocol);
        }

        /// <summary>
        /// Creates the config.xml file using the given information.
        /// </summary>
        public static ConfigToolError CreateConfigFile(ConnectionProperties properties)
        {
            // Host is written with the same port, "lpc:" and "@" encoding that
            // SaveConnectionProperties adds.
            if (string.IsNullOrEmpty(ConfigPath))
            {
                // This throw sits outside the try block, so it reaches the caller instead of
                // becoming CouldNotCreateConfigFile.
                throw new ArgumentNullException("config path");
            }

            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                // declaration
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");

                // root
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("config");

                // sqlconfig
                XmlElement sqlConfig = xmlDoc.CreateElement("sqlConfig");
                XmlElement dbHost = xmlDoc.CreateElement("dbHost");
                XmlElement dbDatabase = xmlDoc.CreateElement("dbDatabase");
                XmlElement dbUser= xmlDoc.CreateElement("dbUser");
                XmlElement dbPassword= xmlDoc.CreateElement("dbPassword");

                // For any other mode the four sqlConfig elements are still written, but they stay
                // empty.
                if (properties.DatabaseMode == DatabaseMode.SQLServer)
                {
                    string host = properties.Host;
                    if (!string.IsNullOrEmpty(properties.Port))
                    {
                        host += "," + properties.Port;
                    }
                    if (properties.NetworkProtocol == NetworkProtocolMode.SharedMemory)
                    {
                        host = "lpc:" + host;
                    }
                    // The port is not checked for emptiness beyond this point, so "srv" with port
                    // "1433" and TCP/IP becomes "srv,1433@".
                    dbHost.InnerText = host + "@";
                    dbDatabase.InnerText = properties.DatabaseName;
                    dbUser.InnerText = properties.User;
                    dbPassword.InnerText = properties.Password;
                }

                // The file layout is config > sqlConfig (dbHost, dbDatabase, dbUser, dbPassword),
                // followed by dbMode directly under config.
                sqlConfig.AppendChild(dbHost);
                sqlConfig.AppendChild(dbDatabase);
                sqlConfig.AppendChild(dbUser);
                sqlConfig.AppendChild(dbPassword);
                root.AppendChild(sqlConfig);

                XmlElement dbMode = xmlDoc.CreateElement("dbMode"); 
                dbMode.InnerText = Helper.ConvertFromDatabaseMode(properties.DatabaseMode);
                
                // dbMode
                root.AppendChild(dbMode);
                xmlDoc.AppendChild(root);
                // Save replaces any existing file at ConfigPath.
                xmlDoc.Save(ConfigPath);
                return ConfigToolError.NoError;
            }
            catch (Exception ex)
            {
                log.Debug("Couldn't create config.xml file", ex);
            }

            return ConfigToolError.CouldNotCreateConfigFile;
        }
    }
}
