/*
 * Holds the active database storage for the tool and passes port, password, connection test,
 * export and import calls to it. UpdateCurrentStorage sets the shared ConnectionString, Storage
 * and DatabaseName from the connection properties, creating the database when it cannot connect.
 * The other methods that use Storage assume it has already been set this way. Export and import
 * drive the storage through IImportExport one step at a time, and they report progress amounts,
 * messages and step results through the ImportExport event. The two Test methods for a given SQL
 * Server or SQLite setup build their own storage and leave the shared state untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using log4net;
using System.Reflection;
using Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils
{
    internal static class DataStorageManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Variable holding the connection string.
        /// </summary>
        public static string ConnectionString { get; set; }

        public static IDataStorage Storage { get; set; }

        public static string DatabaseName { get; set; }

        /// <summary>
        /// Subscribers receive every progress notification, and FireImportExportEvent always passes
        /// null as the sender.
        /// </summary>
        public static EventHandler<ImportExportEventArgs> ImportExport;

        public static string GetPort()
        {
            // Passes the call to the storage that UpdateCurrentStorage set last.
            return Storage.GetPort();
        }

        /// <summary>
        /// Saves the port and secret key to the storage.
        /// </summary>
        public static ConfigToolError SaveData(string port, string password)
        {
            // save the port
            ConfigToolError retVal = SavePort(port);
            
            // save the secret key
            if (retVal == ConfigToolError.NoError)
            {
                // Runs only when the port was saved. On a port failure the password is left as it
                // was, and the port error is returned.
                retVal = SavePassword(password);
            }

            return retVal;
        }

        private static bool CheckPasswordHashColumn()
        {
            return Storage.CheckPasswordHashColumn();
        }

        /// <summary>
        /// Saves the port to the storage.
        /// </summary>
        public static ConfigToolError SavePort(string port)
        {
            return Storage.SavePort(port);
        }

        /// <summary>
        /// Saves the secret key in settings.
        /// </summary>
        public static ConfigToolError SavePassword(string password)
        {
            return Storage.SavePassword(password);
        }

        /// <summary>
        /// Updates the current storage to the given one.
        /// </summary>
        public static ConfigToolError UpdateCurrentStorage(ConnectionProperties properties, string dranenexServicePath)
        {
            ConfigToolError retVal = ConfigToolError.NoError;
            if (properties.DatabaseMode == DatabaseMode.SQLite)
            {
                // SQLite
                string acmodelPath = System.IO.Path.Combine(dranenexServicePath, "ACModel");
                // For a service folder "C:\Svc" this gives "Data
                // Source=C:\Svc\ACModel;Version=3;New=False;Compress=False;".
                ConnectionString = "Data Source=" + acmodelPath + ";Version=3;New=False;Compress=False;";
                Storage = new SQLiteStorage(ConnectionString);

                // try to create the database
                if (TestCurrentConnection() == ConfigToolError.CouldNotConnectToDatabase)
                {
                    // Only a failed connection leads here. The SQLite storage receives the file
                    // path and no database name.
                    retVal = Storage.TryToCreateDatabase(acmodelPath, null);
                }
            }
            else if (properties.DatabaseMode == DatabaseMode.SQLServer)
            { 
                // SQLServer
                ConnectionString = CreateSqlServerConnectionString(properties);
                Storage = new SQLServerStorage(ConnectionString);

                // DatabaseName is set only on this path, and the SQLite path leaves the previous
                // value in place.
                DatabaseName = properties.DatabaseName;

                // try to create the database
                if (TestCurrentConnection() == ConfigToolError.CouldNotConnectToDatabase)
                {
                    // The named database may not exist yet, so creation connects to master with
                    // the same host, port and credentials.
                    string masterConnectionString = CreateMasterSqlServerConnectionString(properties);
                    retVal = Storage.TryToCreateDatabase(masterConnectionString, properties.DatabaseName);
                }
            }
            else
            {
                // unknown
                ConnectionString = null;
                // An unknown mode clears all shared state. Because retVal is then not NoError, the
                // table check below is skipped.
                Storage = null;
                DatabaseName = null;
                retVal = ConfigToolError.CouldNotCreateDatabase;
            }

            // check the existence of tables
            if (retVal == ConfigToolError.NoError)
            {               
                // Runs when the connection worked or the database was created, and its result
                // becomes the result of the method.
                retVal = Storage.CheckTablesExists();
            }

            return retVal;
        }

        /// <summary>
        /// Tests the SQLServer connection using the given parameters.
        /// </summary>
        public static ConfigToolError TestSQLServerConnection(ConnectionProperties properties)
        {
            if (properties == null || properties.DatabaseMode != DatabaseMode.SQLServer)
            {
                // Both a null argument and a non-SQLServer mode are rejected with an
                // ArgumentException.
                throw new ArgumentException("properties");
            }

            string connectionString = CreateSqlServerConnectionString(properties);
            // Uses a separate storage, so a test does not replace Storage or ConnectionString.
            SQLServerStorage storage = new SQLServerStorage(connectionString);
            if (!storage.TestConnection())
            {
                return ConfigToolError.CouldNotConnectToDatabase;
            }

            return ConfigToolError.NoError;
        }

        /// <summary>
        /// Tests the SQLite connection using the given parameters.
        /// </summary>
        public static ConfigToolError TestSQLiteConnection(string dranenexServicePath)
        {
            // Builds the same path and connection string as the SQLite branch of
            // UpdateCurrentStorage.
            string acmodelPath = System.IO.Path.Combine(dranenexServicePath, "ACModel");
            string connString = "Data Source=" + acmodelPath + ";Version=3;New=False;Compress=False;";
            SQLiteStorage storage = new SQLiteStorage(connString);
            if (!storage.TestConnection())
            {
                return ConfigToolError.CouldNotConnectToDatabase;
            }

            return ConfigToolError.NoError;
        }

        /// <summary>
        /// Tests the current connection.
        /// </summary>
        public static ConfigToolError TestCurrentConnection()
        {
            // Only the shared Storage is tested, so this works only after UpdateCurrentStorage has
            // set it.
            if (!Storage.TestConnection())
            {
                return ConfigToolError.CouldNotConnectToDatabase;
            }

            return ConfigToolError.NoError;
        }

        /// <summary>
        /// Exports the operations and their details to the given file.
        /// </summary>
        public static ConfigToolError ExportDatabase(string filePath)
        {
            try
            {
                // Any exception, including a failed cast or a null Storage, is caught below and
                // returns ExportUnsuccesful.
                IImportExport importExport = (IImportExport)Storage;
                FireImportExportEvent(0, ImportExportError.Started, "Header... ");
                var error = importExport.ExportHeader(filePath);
                // The header result is reported with 5 progress, whatever it is, and the export
                // continues.
                FireImportExportEvent(5, error);

                FireImportExportEvent(0, ImportExportError.Started, "CREATE/DROP TABLE... ");
                List<string> tableNames;
                List<string> dropStatements;
                error = importExport.ExportTables(filePath, out tableNames, out dropStatements);

                // Only write and connection failures stop the export here. Any other result is
                // reported first.
                if (!IsFileAndDBErrorOk(error, 5))
                {
                    return ConfigToolError.ExportUnsuccesful;
                }

                // Per-table data and views are written only when the table step returned NoError.
                // Any other result leaves the file incomplete, so the export is unsuccessful.
                if (error == ImportExportError.NoError)
                {
                    if (tableNames != null && tableNames.Count > 0)
                    {                                         
                        // Integer division gives 85 / 3 = 28 per table for three tables. With one
                        // table it gives 85.
                        int progressForEachTable = 85 / tableNames.Count;
                        foreach (var tblName in tableNames)
                        {
                            FireImportExportEvent(0, ImportExportError.Started, tblName + "... ");
                            error = importExport.ExportTable(filePath, tblName, dropStatements);
                            // A write or connection error from one table stops the export. Any
                            // other result is reported, and the next table follows.
                            if (!IsFileAndDBErrorOk(error, progressForEachTable))
                            {
                                return ConfigToolError.ExportUnsuccesful;
                            }
                        }
                    }

                    FireImportExportEvent(0, ImportExportError.Started, "CREATE/DROP VIEW... ");
                    List<string> viewNames;
                    error = importExport.ExportViews(filePath, out viewNames);
                    // Only write and connection errors from the view step fail the export. Any
                    // other view result is reported, and the method still returns ExportSuccesful.
                    if (!IsFileAndDBErrorOk(error, 10))
                    {
                        return ConfigToolError.ExportUnsuccesful;
                    }
                }
                else
                {
                    return ConfigToolError.ExportUnsuccesful;
                }

                return ConfigToolError.ExportSuccesful;
            }
            catch (Exception exc)
            {
                log.Debug("Exception while exporting: ", exc);
            }

            return ConfigToolError.ExportUnsuccesful;
        }

        /// <summary>
        /// Imports the operations and their details from the given file.
        /// </summary>
        public static ConfigToolError ImportDatabase(string filePath)
        {
            try
            {
                if (!FileHelper.FileExists(filePath))
                {
                    // A missing file is reported as a finished step with FileNotExists before any
                    // database work is done.
                    FireImportExportEvent(100, ImportExportError.FileNotExists);
                    return ConfigToolError.ImportUnsuccesful;
                }

                // The "as" cast yields null when Storage lacks IImportExport, and the exception
                // that follows is caught below.
                IImportExport importExport = Storage as IImportExport;

                FireImportExportEvent(0, ImportExportError.Started, "Header... ");
                var error = importExport.CheckHeader(filePath);
                // Only InvalidHeader stops the import. Other header results are reported with 5
                // progress.
                if (error == ImportExportError.InvalidHeader)
                {
                    FireImportExportEvent(100, error);
                    return ConfigToolError.ImportUnsuccesful;
                }
                FireImportExportEvent(5, error);

                FireImportExportEvent(0, ImportExportError.Started, "CREATE/DROP TABLE... ");
                error = importExport.CreateTables(filePath);
                // Only CouldNotCreateTable stops the import at this step.
                if (error == ImportExportError.CouldNotCreateTable)
                {
                    FireImportExportEvent(100, error);
                    return ConfigToolError.ImportUnsuccesful;
                }
                FireImportExportEvent(10, error);

                List<string> insStatements;
                int noOfInserts = 0;
                // Reads the statement count and the statements from the file. Its return value is
                // not checked.
                importExport.GetInserts(filePath, out noOfInserts, out insStatements);

                // Sets how many statements make up one progress point. With 1500 inserts, one
                // 1-point event fires every 20 statements. With fewer than 75 inserts this is 0,
                // the counter never matches it, and the loop fires no progress events.
                int progressPart = noOfInserts / 75;               
                FireImportExportEvent(0, ImportExportError.Started, "INSERT... ");

                int currentStatementIndex = 0;
                for (int i = 0; i < insStatements.Count; i++)
                {
                    error = importExport.ImportTablesData(insStatements[i]);

                    currentStatementIndex++;

                    // A failed row is reported with its statement as the message, and the import
                    // goes on with the next statement.
                    if (error == ImportExportError.CouldNotImportRow)
                    {
                        FireImportExportEvent(0, error, insStatements[i]);
                    }

                    if (currentStatementIndex == progressPart)
                    {
                        currentStatementIndex = 0;
                        FireImportExportEvent(1, error);
                    }
                }
                FireImportExportEvent(0, ImportExportError.NoError);

                FireImportExportEvent(0, ImportExportError.Started, "CREATE/DROP VIEW... ");
                error = importExport.CreateViews(filePath);
                // The final event carries the view result with 100 progress. Only NoError counts
                // as success, and anything else falls through to ImportUnsuccesful.
                FireImportExportEvent(100, error);

                if (error == ImportExportError.NoError)
                {
                    return ConfigToolError.ImportSuccesful;
                }
            }
            catch (Exception exc)
            {
                log.Debug("Exception while importing: ", exc);
            }

            return ConfigToolError.ImportUnsuccesful;
        }

        /// <summary>
        /// Sends a notification about the current progress.
        /// </summary>
        public static void FireImportExportEvent(int progressValue, ImportExportError error, string msg = "")
        {
            // With no subscribers the call does nothing.
            if (ImportExport != null)
            {
                ImportExportEventArgs args = new ImportExportEventArgs(progressValue, msg, error);
                ImportExport(null, args);
            }
        }

        #region  Private Methods

        /// <summary>
        /// Matches CreateSqlServerConnectionString except for Initial Catalog=master. This lets the
        /// named database be created from the server's master database. It returns null for null or
        /// non-SQLServer properties.
        /// </summary>
        private static string CreateMasterSqlServerConnectionString(ConnectionProperties properties)
        {
            if (properties == null || properties.DatabaseMode != DatabaseMode.SQLServer)
            {
                return null;
            }

            StringBuilder connStringBuilder = new StringBuilder();
            connStringBuilder.Append("Data Source=");
            connStringBuilder.Append(properties.Host);
            if (!string.IsNullOrEmpty(properties.Port))
            {
                connStringBuilder.Append("," + properties.Port);
            }
            connStringBuilder.Append(";Initial Catalog=");
            connStringBuilder.Append("master");
            connStringBuilder.Append(";Persist Security Info=True;");

            if (properties.Authentication == AuthenticationMode.WindowsAuthentication)
            {
                connStringBuilder.Append("Integrated Security = SSPI");
            }
            else
            {
                connStringBuilder.Append("User ID=");
                connStringBuilder.Append(properties.User);
                connStringBuilder.Append(";Password=");
                connStringBuilder.Append(properties.Password);
            }

            connStringBuilder.Append(";MultipleActiveResultSets=True");

            return connStringBuilder.ToString();
        }

        /// <summary>
        /// Creates a connection string for the SQL Server database from the given properties.
        /// </summary>
        private static string CreateSqlServerConnectionString(ConnectionProperties properties)
        {
            if (properties == null || properties.DatabaseMode != DatabaseMode.SQLServer)
            {
                return null;
            }

            // Example: host "srv", port "1433", database "ops" and SQL user "u" give "Data
            // Source=srv,1433;Initial Catalog=ops;Persist Security Info=True;User
            // ID=u;Password=<password>;MultipleActiveResultSets=True". NetworkProtocol is not read
            // here.
            StringBuilder connStringBuilder = new StringBuilder();
            connStringBuilder.Append("Data Source=");
            connStringBuilder.Append(properties.Host);
            if (!string.IsNullOrEmpty(properties.Port))
            {
                connStringBuilder.Append("," + properties.Port);
            }
            connStringBuilder.Append(";Initial Catalog=");
            connStringBuilder.Append(properties.DatabaseName);
            connStringBuilder.Append(";Persist Security Info=True;");

            if (properties.Authentication == AuthenticationMode.WindowsAuthentication)
            {
                // With Windows authentication the user and password are left out of the string.
                connStringBuilder.Append("Integrated Security = SSPI");
            }
            else
            {
                connStringBuilder.Append("User ID=");
                connStringBuilder.Append(properties.User);
                connStringBuilder.Append(";Password=");
                connStringBuilder.Append(properties.Password);
            }

            connStringBuilder.Append(";MultipleActiveResultSets=True");
            
            return connStringBuilder.ToString();
        }

        private static bool IsFileAndDBErrorOk(ImportExportError error, int succesProgress)
        {            
            // Write and connection errors end the whole operation. They are reported as a finished
            // step (100) with the error, and the method returns false.
            if (error == ImportExportError.CouldNotWriteToFile || error == ImportExportError.CouldNotConnectToDatabase)
            {
                FireImportExportEvent(100, error);
                return false;
            }

            // Any other result is reported with the caller's progress share, and the caller
            // continues.
            FireImportExportEvent(succesProgress, error);
            return true;
        }

        #endregion
    }
}
