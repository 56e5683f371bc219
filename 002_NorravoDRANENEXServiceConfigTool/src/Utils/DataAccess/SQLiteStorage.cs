/*
 * Reads and writes the service's port setting and user password in a SQLite database, and exports
 * or imports that database as a text script of SQL statements. Every query opens a fresh
 * connection through CreateConnection, runs one command via ExecuteQuery or ExecuteNonQuery and
 * closes it, so the connection string is the only state kept between calls. An export starts with
 * ExportHeader, which creates the file. ExportTables, ExportTable and ExportViews then append to
 * it through WriteToExistingFile. An import splits the script on SqlParser.QueryEndString and runs
 * the table, view or insert statements, each picked by a case-insensitive substring match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using log4net;
using Norravo.DRANENEX.Shared.Common;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess
{
    public class SQLiteStorage : IDataStorage, IImportExport
    {
        #region Variables

        /// <summary>
        /// Passed to every new SQLiteConnection. TestConnection also parses the database file path
        /// out of it, so it is expected to begin with a key=value pair holding the path, followed
        /// by a semicolon.
        /// </summary>
        private string connectionString;

        private static readonly ILog log =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
        #region Constructor

        public SQLiteStorage(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Returns the Value column of the Settings row named TCPPort, or an empty string when no
        /// such row exists. SavePort relies on that empty string to choose INSERT over UPDATE.
        /// </summary>
        public string GetPort()
        {
            string query = "SELECT * FROM Settings WHERE Name = 'TCPPort'; ";
            DataTable port = ExecuteQuery(query);
            if (port != null && port.Rows.Count > 0)
            {
                return (string)port.Rows[0]["Value"];
            }
            return string.Empty;
        }

        public bool CheckPasswordHashColumn()
        {
            string query = "PRAGMA table_info('Users')";
            DataTable tableInfo = ExecuteQuery(query);
            if (tableInfo != null && tableInfo.Rows.Count > 0)
            {
                foreach (DataRow row in tableInfo.Rows)
                {
                    // String.Equals here is ordinal and case-sensitive, so a column spelled
                    // passwordhash does not match.
                    if (((string) row["name"]).Equals("PasswordHash"))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Upserts the TCPPort setting in two steps: it reads the current value first, then issues
        /// an INSERT or an UPDATE. Any exception, including one from that read, is logged at debug
        /// level and returned as CouldNotSavePort.
        /// </summary>
        public ConfigToolError SavePort(string port)
        {
            string query = string.Empty;
            List<SQLiteParameter> par = new List<SQLiteParameter>();
            try
            {
                string oldPort = GetPort();
                if (string.IsNullOrEmpty(oldPort))
                {
                    query = "INSERT INTO Settings(Name, Value) VALUES('TCPPort', @Value);";
                }
                else
                {
                    query = "UPDATE Settings SET Value = @Value WHERE Name = 'TCPPort';";
                }
                // The port is bound as a parameter, so its text never becomes part of the SQL
                // string.
                par.Add(new SQLiteParameter("@Value", port));
                ExecuteNonQuery(query, par.ToArray());
                return ConfigToolError.NoError;
            }
            catch (Exception e)
            {
                log.Debug("Couldn't save service port to database", e);
                return ConfigToolError.CouldNotSavePort;
            }
        }

        /// <summary>
        /// Stores the password of the Users row whose Login is 'user'. When the table has a
        /// PasswordHash column, the MD5 from EncDec.ComputeMD5 goes there and Password is set to an
        /// empty string. Otherwise the plain text goes into Password. A null or empty password
        /// writes nothing and still returns NoError.
        /// </summary>
        public ConfigToolError SavePassword(string password)
        {
            string query = string.Empty;
            List<SQLiteParameter> par = new List<SQLiteParameter>();
            try
            {
                if (!string.IsNullOrEmpty(password))
                {
                    par = new List<SQLiteParameter>();
                    
                    if (CheckPasswordHashColumn())
                    {
                        password = EncDec.ComputeMD5(password); 
                        query = "UPDATE Users SET PasswordHash = @Hash, Password='' WHERE Login = 'user';";
                    }
                    else
                    {
                        query = "UPDATE Users SET Password = @Hash WHERE Login = 'user';";
                    }
                    par.Add(new SQLiteParameter("@Hash", password));
                    ExecuteNonQuery(query, par.ToArray());
                }
                return ConfigToolError.NoError;
            }
            catch (Exception e)
            {
                log.Debug("Couldn't save service password to database", e);
                return ConfigToolError.CouldNotSavePassword;
            }
        }

        /// <summary>
        /// Extracts the file path from the connection string: it takes the text before the first
        /// semicolon, then whatever follows its first equals sign. For example, 'Data
        /// Source=svc.db;Version=3' gives 'svc.db', which is then checked for existence on disk. A
        /// string without a semicolon makes IndexOf return -1, and Substring then throws.
        /// </summary>
        public bool TestConnection()
        {
            int position = connectionString.IndexOf(";");
            string data = connectionString.Substring(0, position);

            position = data.IndexOf("=");
            data = data.Substring(position + 1, data.Length - position - 1);

            return FileHelper.FileExists(data);
        }

        /// <summary>
        /// The file is created only when TestConnection finds nothing at the connection string's
        /// path. Any failure, such as a path that can't be written, is logged and returned as
        /// CouldNotCreateDatabase.
        /// </summary>
        public ConfigToolError TryToCreateDatabase(string connString, string name)
        {
            try
            {
                // If file has already been created, don't overwrite it!
                if (!TestConnection())
                    SQLiteConnection.CreateFile(connString);
                return ConfigToolError.NoError;
            }
            catch (Exception e)
            {
                log.Debug("Couldn't create SQLite database", e);
                return ConfigToolError.CouldNotCreateDatabase;
            }
        }

        /// <summary>
        /// Reports TablesNotExist when the sqlite_master lookup returns fewer than two rows, one
        /// expected per table. Exceptions from ExecuteQuery are not caught here and reach the
        /// caller.
        /// </summary>
        public ConfigToolError CheckTablesExists()
        {
            string query = "SELECT * FROM sqlite_master WHERE type='table' AND name='Settings' OR name='Users';";
            DataTable check = ExecuteQuery(query);

            if (check == null || check.Rows == null || check.Rows.Count < 2)
            {
                return ConfigToolError.TablesNotExist;
            }
            return ConfigToolError.NoError;
        }

        public ConfigToolError ExportDatabase(System.IO.Stream stream)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("/*** DRANENEX Service Database ***/");
            sql.AppendLine();
            sql.AppendLine("/*** END ***/");
            return ConfigToolError.NoError;
        }

        /// <summary>
        /// Opens a new connection, binds any parameters, runs the statement and closes the
        /// connection. A null parameters array is accepted, which is what the import methods pass.
        /// Exceptions from the command propagate; the callers in this class wrap the call in
        /// try/catch and map the exception to an error code.
        /// </summary>
        public void ExecuteNonQuery(string query, params SQLiteParameter[] parameters)
        {
            SQLiteConnection conn = CreateConnection();
            SQLiteCommand cmd = CreateCommand(conn, query);
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Fills a DataSet through SQLiteDataAdapter and returns its first table. For a statement
        /// that yields a result set, even an empty one, that table holds the columns and zero or
        /// more rows.
        /// </summary>
        public DataTable ExecuteQuery(string query, params SQLiteParameter[] parameters)
        {
            SQLiteConnection conn = CreateConnection();
            SQLiteCommand cmd = CreateCommand(conn, query);
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            conn.Close();
            return ds.Tables[0];
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// A new open connection is made for every call. A null connection string throws
        /// ArgumentNullException before any SQLite work starts.
        /// </summary>
        private SQLiteConnection CreateConnection()
        {
            if (connectionString == null)
            {
                throw new ArgumentNullException("connection string");
            }
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            conn.Open();
            return conn;
        }

        private SQLiteCommand CreateCommand(SQLiteConnection conn, string query)
        {
            SQLiteCommand command = conn.CreateCommand();
            command.CommandText = query;
            return command;
        }

        /// <summary>
        /// Wraps a name in double quotes and doubles any embedded quote, so SQLite reads it as one
        /// identifier: my"tab becomes "my""tab". A null name becomes the empty quoted name "".
        /// </summary>
        private static string QuoteIdentifier(string identifier)
        {
            return "\"" + (identifier ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        #endregion
        #region Import/Export Methods

        /// <summary>
        /// Starts the export file with SqlParser.DBHeader and a blank line. This is the only export
        /// step that creates the file; the others append to it, so this one must run first.
        /// CheckHeader looks for the same header on import.
        /// </summary>
        public ImportExportError ExportHeader(string filePath)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(SqlParser.DBHeader);
            sql.AppendLine();
            try
            {
                FileHelper.CreateAndWriteToFile(filePath, sql.ToString());
                return ImportExportError.NoError;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotCreateFile;
            }
        }

        /// <summary>
        /// Reads every table entry from sqlite_master and has SqlParser turn the entries into
        /// CREATE TABLE text, which is appended to the file. The table names, and the names
        /// SqlParser marks as identity tables, come back through the out lists for the ExportTable
        /// calls that follow. SQLite errors map to CouldNotConnectToDatabase and all other errors
        /// to CouldNotWriteToFile. When the query fails, both out lists stay null.
        /// </summary>
        public ImportExportError ExportTables(string filePath, out List<string> tables, out List<string> identityTables)
        {
            string query = "SELECT * FROM sqlite_master WHERE type = 'table';";
            tables = null;
            identityTables = null;
            try
            {
                DataTable dt = ExecuteQuery(query);
                tables = new List<string>();
                identityTables = new List<string>();
                string createQuery = SqlParser.GenerateCreateTableSQLite(dt, out tables, out identityTables);
                FileHelper.WriteToExistingFile(filePath, createQuery);
                return ImportExportError.NoError;
            }
            catch (SQLiteException e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotWriteToFile;
            }
        }

        /// <summary>
        /// Appends one table's rows as INSERT statements through ExportData.
        /// </summary>
        public ImportExportError ExportTable(string filePath, string table, List<string> identityTables)
        {
            return ExportData(filePath, table, identityTables);
        }

        /// <summary>
        /// Follows the same flow as ExportTables for views: their CREATE VIEW text is appended and
        /// their names come back in views.
        /// </summary>
        public ImportExportError ExportViews(string filePath, out List<string> views)
        {
            string query = "SELECT * FROM sqlite_master WHERE type='view';";
            views = null;
            try
            {
                DataTable dt = ExecuteQuery(query);
                views = new List<string>();
                string createQuery = SqlParser.GenerateCreateViewSQLite(dt, out views);
                FileHelper.WriteToExistingFile(filePath, createQuery);
                return ImportExportError.NoError;
            }
            catch (SQLiteException e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotWriteToFile;
            }
        }

        /// <summary>
        /// Accepts the file when the header appears anywhere in its text, not only at the start.
        /// Read errors from FileHelper are not caught here.
        /// </summary>
        public ImportExportError CheckHeader(string filePath)
        {
            if (FileHelper.ReadFromFile(filePath).Contains(SqlParser.DBHeader))
            {
                return ImportExportError.NoError;
            }
            return ImportExportError.InvalidHeader;
        }

        /// <summary>
        /// Splits the file into statements and keeps each one containing 'insert' in any letter
        /// case. The count and list let the caller run ImportTablesData one statement at a time.
        /// The method returns NoError on every path that completes.
        /// </summary>
        public ImportExportError GetInserts(string filePath, out int insertsCount, out List<string> inserts)
        {
            inserts = new List<string>();
            insertsCount = 0;

            string importData = FileHelper.ReadFromFile(filePath);
            List<string> sql = GetSQLiteStatements(importData);

            foreach (string query in sql)
            {
                if (query.ToLower().Contains("insert"))
                {
                    inserts.Add(query);
                }
            }
            insertsCount = inserts.Count;
            return ImportExportError.NoError;
        }

        /// <summary>
        /// Runs the statement only when it contains 'insert' in any case. Skipped text is still
        /// reported as RowImported. Only SQLiteException becomes CouldNotImportRow; other
        /// exceptions propagate.
        /// </summary>
        public ImportExportError ImportTablesData(string query)
        {
            try
            {
                if (query.ToLower().Contains("insert"))
                {
                    ExecuteNonQuery(query, null);
                }
            }
            catch (SQLiteException e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotImportRow;
            }
            return ImportExportError.RowImported;
        }

        /// <summary>
        /// Runs, in file order, every statement containing 'drop table' or 'create table', so a
        /// drop placed before its create clears the existing table first. The first failing
        /// statement ends the loop with CouldNotCreateTable. Each statement runs on its own
        /// connection, so statements that already ran stay applied.
        /// </summary>
        public ImportExportError CreateTables(string filePath)
        {
            string importData = FileHelper.ReadFromFile(filePath);
            List<string> sql = GetSQLiteStatements(importData);

            foreach (string query in sql)
            {
                try
                {
                    if (query.ToLower().Contains("drop table") ||
                        query.ToLower().Contains("create table"))
                    {
                        ExecuteNonQuery(query, null);
                    }
                }
                catch (SQLiteException e)
                {
                    log.Debug(e.Message);
                    return ImportExportError.CouldNotCreateTable;
                }
            }
            return ImportExportError.NoError;
        }

        /// <summary>
        /// Works like CreateTables but for 'drop view' and 'create view' statements, and returns
        /// CouldNotCreateView on the first failure.
        /// </summary>
        public ImportExportError CreateViews(string filePath)
        {
            string importData = FileHelper.ReadFromFile(filePath);
            List<string> sql = GetSQLiteStatements(importData);

            foreach (string query in sql)
            {
                try
                {
                    if (query.ToLower().Contains("drop view") ||
                        query.ToLower().Contains("create view"))
                    {
                        ExecuteNonQuery(query, null);
                    }
                }
                catch (SQLiteException e)
                {
                    log.Debug(e.Message);
                    return ImportExportError.CouldNotCreateView;
                }
            }
            return ImportExportError.NoError;
        }

        /// <summary>
        /// Selects every row of the table, reads its column names with GetColumns, and appends the
        /// INSERT text that SqlParser builds from both. identityTables is passed through unchanged.
        /// QuoteIdentifier keeps a name with spaces or quotes as one identifier.
        /// </summary>
        private ImportExportError ExportData(string filePath, string name, List<string> identityTables = null)
        {
            string query = "SELECT * FROM " + QuoteIdentifier(name) + ";";
            try
            {
                DataTable dt = ExecuteQuery(query); 
                List<string> columns;
                ImportExportError error = GetColumns(name, out columns);
                if (error == ImportExportError.NoError)
                {
                    string inserts = SqlParser.GenerateInserts(dt, name, columns, identityTables);
                    FileHelper.WriteToExistingFile(filePath, inserts);
                    return ImportExportError.NoError;
                }
                return error;
            }
            catch (SQLiteException e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotWriteToFile;
            }
        }

        private ImportExportError GetColumns(string table, out List<string> columns)
        {
            string query = "PRAGMA table_info(" + QuoteIdentifier(table) + ");";
            columns = new List<string>();
            try
            {
                DataTable dt = ExecuteQuery(query);
                columns = SqlParser.GetSQLiteColumns(dt);
                return ImportExportError.NoError;
            }
            catch (SQLiteException e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotWriteToFile;
            }
        }
        
        private List<string> GetSQLiteStatements(string sql)
        {
            // Splits on the statement terminator and drops empty pieces, so a terminator at the
            // end of the file leaves no trailing empty statement.
            string[] queries = sql.Split(new string[] { SqlParser.QueryEndString }, StringSplitOptions.RemoveEmptyEntries);
            List<string> queryList = new List<string>();
            foreach (string query in queries)
            {
                // we're not going to execute MS SQL header which is comment
                if (!query.Contains(SqlParser.MSSQLHeader))
                {
                    queryList.Add(query);
                }
            }
            return queryList;
        }
        #endregion
    }
}
