/*
 * Reads and writes service settings in a SQL Server database, and moves a whole database to and
 * from a script file. Most settings work (port, user password, connection and table checks) goes
 * through ExecuteQuery and ExecuteNonQuery, each of which opens its own connection from the
 * constructor's connection string and closes it before returning. Export begins with ExportHeader.
 * ExportTables then appends table definitions in foreign-key order, ExportViews appends view
 * definitions scripted through SMO, and ExportTable appends per-table INSERT text; the
 * identity-table list that ExportTables fills is passed on to ExportTable. Import splits the file
 * on SqlParser.QueryEndString and runs matching statements one connection at a time, with no
 * enclosing transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Norravo.DRANENEX.Shared.Common;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess
{
    /// <summary>
    /// implements IDataStorage and IInportExport interfaces for MSSQL DB type
    /// </summary>
    public class SQLServerStorage : IDataStorage, IImportExport
    {
        /// <summary>
        /// Shared by all instances. Most methods log failures here at Debug level and return an
        /// error code instead of rethrowing.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Every ExecuteQuery and ExecuteNonQuery call uses this string, and the Extract helpers
        /// parse it for SMO. TryToCreateDatabase ignores it and takes its own.
        /// </summary>
        private string connectionString;

        public SQLServerStorage(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// get port value from database
        /// </summary>
        /// <returns>string</returns>
        public string GetPort()
        {
            string query = "SELECT * FROM Settings WHERE Name = 'TCPPort';";
            // Exceptions from ExecuteQuery, such as a null connection string or an unreachable
            // server, are not caught here and reach the caller. Only the Value column of the first
            // returned row is read.
            DataTable settings = ExecuteQuery(query);
            if (settings != null)
            {
                if (settings.Rows.Count > 0)
                    return (string)settings.Rows[0]["Value"];
            }
            // An empty string stands for "no port stored", and SavePort relies on it to choose
            // between INSERT and UPDATE.
            return string.Empty;
        }

        /// <summary>
        /// Writes nothing to the stream, as SQLiteStorage's does; the export goes through
        /// IImportExport.
        /// </summary>
        public ConfigToolError ExportDatabase(System.IO.Stream stream)
        {
            return ConfigToolError.NoError;
        }

        /// <summary>
        /// checks if password hash column exists in Users table
        /// </summary>
        /// <returns>bool</returns>
        public bool CheckPasswordHashColumn()
        {
            // Object_ID with a one-part name resolves Users in the caller's default schema. Any
            // row from sys.columns means the column exists.
            string query = "SELECT * FROM sys.columns WHERE Name = N'PasswordHash' AND Object_ID = Object_ID(N'Users');";
            DataTable usersTable = ExecuteQuery(query);
            if (usersTable != null)
            {
                if (usersTable.Rows.Count > 0)
                    {return true;}
            }
            return false;
        }

        /// <summary>
        /// save port into database
        /// </summary>
        /// <param name="port"></param>
        public ConfigToolError SavePort(string port)
        {
            string query = string.Empty;

            List<SqlParameter> parameters = new List<SqlParameter>();

            try
            {
                string oldPort = GetPort();
                // An empty result covers both "no TCPPort row" and "a row whose Value is empty",
                // so INSERT is chosen in both cases.
                if (string.IsNullOrEmpty(oldPort))
                {
                    query = "INSERT INTO Settings(Name, Value) VALUES('TCPPort', @Value);";
                }
                else
                {
                    query = "UPDATE Settings SET Value = @Value WHERE Name = 'TCPPort';";
                }

                // Both query shapes use @Value, so one parameter serves either. The list is built
                // fresh on each call, since a SqlParameter can sit in only one command's parameter
                // collection at a time.
                parameters.Add(new SqlParameter("@Value", port));

                ExecuteNonQuery(query, parameters.ToArray());
                return ConfigToolError.NoError;
            }
            catch (Exception e)
            {
                // GetPort runs inside this try, so a failure while reading the old value also ends
                // here as CouldNotSavePort.
                log.Debug("Couldn't save service port to database", e);
                return ConfigToolError.CouldNotSavePort;
            }
        }

        /// <summary>
        /// saves password into database
        /// </summary>
        /// <param name="password"></param>
        /// <returns>ConfigToolError</returns>
        public ConfigToolError SavePassword(string password)
        {
            string query = string.Empty;
            List<SqlParameter> parameters = new List<SqlParameter>();

            try
            {
                // A null or empty password writes nothing and still returns NoError, so the stored
                // password stays as it was.
                if (!string.IsNullOrEmpty(password))
                {
                    // The table's schema decides the storage. With a PasswordHash column, the
                    // EncDec.ComputeMD5 result goes there and Password is blanked. Without it, the
                    // given text is written to Password unchanged.
                    if (CheckPasswordHashColumn())
                    {
                        //new password hash
                        password = EncDec.ComputeMD5(password);
                        query = "UPDATE Users SET PasswordHash = @Hash, Password='' WHERE Login = 'user';";
                    }
                    else
                    {
                        query = "UPDATE Users SET Password = @Hash WHERE Login = 'user';";
                    }
                    parameters = new List<SqlParameter>();
                    // The parameter is named @Hash in both queries, even when it carries the
                    // unhashed text.
                    parameters.Add(new SqlParameter("@Hash", password));
                    ExecuteNonQuery(query, parameters.ToArray());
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
        /// tests database connection
        /// </summary>
        /// <returns></returns>
        public bool TestConnection()
        {
            // SELECT 1 returns one row on any working connection. A non-empty result therefore
            // means the server accepted the connection string and ran a statement. Any exception,
            // including one for a null connection string, becomes false.
            string query = "SELECT 1;";
            try
            {
                DataTable dt = ExecuteQuery(query);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                        return true;
                }
                return false;
            }
            catch (Exception e)
            {
                log.Debug("Couldn't test MSSQL connection", e);
                return false;
            }
        }

        /// <summary>
        /// tries to create database
        /// </summary>
        /// <param name="connString"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public ConfigToolError TryToCreateDatabase(string connString, string name)
        {
            // Each ']' is doubled so the name stays a single bracketed identifier: "a]b" becomes
            // "[a]]b]". A null name gives "[]".
            string query = "CREATE DATABASE [" + (name ?? string.Empty).Replace("]", "]]") + "];";
            // This uses the connString argument rather than the field, so it can run against a
            // connection string that does not name the database being created.
            SqlConnection connection = new SqlConnection(connString);
            try
            {
                connection.Open();
                SqlCommand command = new SqlCommand(query, connection);
                command.ExecuteNonQuery();
                connection.Close();
                return ConfigToolError.NoError;
            }
            catch (Exception e)
            {
                log.Debug("Couldn't create MSSQL database", e);
                return ConfigToolError.CouldNotCreateDatabase;
            }
        }

        /// <summary>
        /// checks if Settings table exists
        /// </summary>
        /// <returns></returns>
        public ConfigToolError CheckTablesExists()
        {
            try
            {
                // Up to three attempts. A successful query breaks out before the sleep, so only a
                // failed attempt waits 1.5 s. Three failures spend about 4.5 s sleeping and leave
                // dt null.
                int maxAttempts = 3;
                // Matches the table names in any schema, so each schema holding a Settings or
                // Users table adds a row.
                string query = @"SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Settings' OR TABLE_NAME = 'Users'";
                //try to get tables
                DataTable dt = null;
                for (int i = 0; i < maxAttempts; i++)
                {
                    try
                    {
                        dt = ExecuteQuery(query);
                        break;
                    }
                    catch (Exception e)
                    {
                        log.Debug("Couldn't connect to DB to check if tables exist", e);
                    }
                    //wait a bit
                    Thread.Sleep(1500);
                }

                // Fewer than two rows counts as missing tables; with only Settings present the
                // count is 1. Exhausted retries also leave dt null and end here as TablesNotExist,
                // not as a connection error. The outer catch only sees exceptions raised outside
                // the inner try.
                if ((dt == null) || (dt.Rows == null) || (dt.Rows.Count < 2))
                    return ConfigToolError.TablesNotExist;
               
                return ConfigToolError.NoError;
            }
            catch (Exception e)
            {
                log.Debug("Couldn't check if tables exist", e);
                return ConfigToolError.CouldNotConnectToDatabase;
            }
        }

        #region private impl
        /// <summary>
        /// creates MSSQL connection
        /// </summary>
        /// <returns></returns>
        private SqlConnection CreateConnection()
        {
            // A null connection string throws ArgumentNullException. Callers with a catch-all turn
            // it into their own error code; GetPort lets it through.
            if (connectionString == null)
                throw new ArgumentNullException("connection string");

            SqlConnection conn = new SqlConnection(connectionString);
            // The connection is returned already open, and the caller owns it; ExecuteNonQuery and
            // ExecuteQuery dispose it through using.
            conn.Open();
            return conn;
        }

        /// <summary>
        /// creates MSSQL command
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        private SqlCommand CreateCommand(SqlConnection connection, string query)
        {
            return new SqlCommand(query, connection);
        }

        /// <summary>
        /// executes non query command
        /// </summary>
        /// <param name="query"></param>
        /// <param name="parameters"></param>
        public void ExecuteNonQuery(string query, params SqlParameter[] parameters)
        {
            // A new connection is opened for every call, so nothing session-scoped carries over
            // from one call to the next.
            using (SqlConnection connection = CreateConnection())
            using (SqlCommand command = CreateCommand(connection, query))
            {
                // A call with no parameters passes an empty params array; an explicit null array
                // is skipped.
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters);
                }
                command.ExecuteNonQuery();
                connection.Close();
            }
        }

        /// <summary>
        /// executes query and retuns DataTable
        /// </summary>
        /// <param name="query"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string query, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = CreateConnection())
            using (SqlCommand command = CreateCommand(connection, query))
            {
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters);
                }
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = command;
                DataTable dt = new DataTable();
                // Fill loads all rows into memory. When nothing matches, the result is a table
                // with zero rows, not null.
                da.Fill(dt);
                connection.Close();
                return dt;
            }
        }
        #endregion //private impl
        #region IImportExport implementation



        public ImportExportError ExportHeader(string filePath)
        {
            StringBuilder s = new StringBuilder();
            // CheckHeader later looks for this header text. CreateAndWriteToFile starts the file,
            // while the later export steps append to it with WriteToExistingFile.
            s.AppendLine(SqlParser.DBHeader);
            s.AppendLine();
            try
            {
                FileHelper.CreateAndWriteToFile(filePath, s.ToString());
                return ImportExportError.NoError;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotCreateFile;
            }
        }

        public ImportExportError ExportTables(string filePath, out List<string> tables, out List<string> identityTables)
        {
            // SMO's Server takes the server name and credentials separately, so they are parsed
            // out of the connection string. Each value is null when its key is absent.
            string server = ExtractServer();
            string database = ExtractDatabaseName();
            string login = ExtractLogin();
            string password = ExtractPassword();
            tables = new List<string>();
            identityTables = new List<string>();

            try
            {
                if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
                {
                    return ImportExportError.CouldNotConnectToDatabase;
                }
                Server dbServer = new Server(server);
                // SQL authentication is used only when both a login and a password are present.
                // Otherwise integrated Windows security is used, and a lone login or password is
                // ignored.
                if ((!string.IsNullOrEmpty(login)) && (!string.IsNullOrEmpty(password)))
                {
                    dbServer.ConnectionContext.LoginSecure = false;
                    dbServer.ConnectionContext.Login = login;
                    dbServer.ConnectionContext.Password = password;
                }
                else
                {
                    dbServer.ConnectionContext.LoginSecure = true;
                }
                dbServer.ConnectionContext.Connect();
                Database db = dbServer.Databases[database];
                // Keys, defaults and indexes are scripted. Collation and schema qualification are
                // left out, so the generated text carries no COLLATE clauses or schema prefixes.
                ScriptingOptions scriptOptions = new ScriptingOptions()
                {
                    DriForeignKeys = true,
                    DriAllKeys = true,
                    DriDefaults = true,
                    DriIndexes = true,
                    DriPrimaryKey = true,
                    DriUniqueKeys = true,
                    Indexes = true,
                    NoCollation = true,
                    AnsiPadding = false,
                    NonClusteredIndexes = true,
                    SchemaQualifyForeignKeysReferences = false,
                    NoIndexPartitioningSchemes = true,
                    SchemaQualify = false
                };
                // Referenced tables come before the tables that reference them, so each CREATE
                // TABLE appears after its targets. If the dependency query fails, the list is
                // empty and only the drop-constraints text is written.
                tables = GetTableNamesInDependencyOrder();
                StringBuilder allTables = new StringBuilder();
                allTables.AppendLine(SqlParser.DropConstraintsForMSSQL());
                foreach (string t in tables)
                {
                    Table table = db.Tables[t];
                    // A name from the dependency query that SMO's collection does not resolve is
                    // skipped without a message.
                    if (table != null)
                    {
                        // The first identity column found ends the scan. The table is recorded
                        // once in identityTables, and the flag is passed to
                        // GenerateCreateTableMSSQL.
                        bool temp = false;
                        foreach (Column c in table.Columns)
                        {
                            if (c.Identity)
                            {
                                identityTables.Add(table.Name);
                                temp = true;
                                break;
                            }
                        }
                        StringCollection returned = (table.Script(scriptOptions));
                        allTables.AppendLine(SqlParser.GenerateCreateTableMSSQL(returned, table.Name, temp));
                    }
                }
                // All table text is appended in a single write after the loop, so a failure
                // partway through the loop writes nothing.
                FileHelper.WriteToExistingFile(filePath, allTables.ToString());
            }
            catch (SqlException e)
            {
                // SQL and SMO connection failures map to CouldNotConnectToDatabase. Every other
                // exception, including a scripting error, falls to the last catch and is reported
                // as CouldNotWriteToFile.
                log.Debug(e.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (ConnectionFailureException connEx)
            {
                log.Debug(connEx.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotWriteToFile;
            }
            return ImportExportError.NoError;
        }

        public ImportExportError ExportViews(string filePath, out List<string> views)
        {
            string server = ExtractServer();
            string database = ExtractDatabaseName();
            string login = ExtractLogin();
            string password = ExtractPassword();
            views = new List<string>();
            // This check runs before any connection attempt. The out list is already assigned, so
            // the caller receives an empty list.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return ImportExportError.CouldNotConnectToDatabase;
            }
            
            try
            {    
                Server dbServer = new Server(server);
                if ((!string.IsNullOrEmpty(login)) && (!string.IsNullOrEmpty(password)))
                {
                    dbServer.ConnectionContext.LoginSecure = false;
                    dbServer.ConnectionContext.Login = login;
                    dbServer.ConnectionContext.Password = password;
                }
                else
                {
                    dbServer.ConnectionContext.LoginSecure = true;
                }
                dbServer.ConnectionContext.Connect();
                Database db = dbServer.Databases[database];
                ViewCollection viewCollection = db.Views;
                ScriptingOptions scriptOptions = new ScriptingOptions()
                {
                    DriForeignKeys = true,
                    DriAllKeys = true,
                    DriDefaults = true,
                    DriIndexes = true,
                    DriPrimaryKey = true,
                    DriUniqueKeys = true,
                    Indexes = true,
                    NoCollation = true,
                    AnsiPadding = false,
                    NonClusteredIndexes = true,
                    SchemaQualifyForeignKeysReferences = false,
                    NoIndexPartitioningSchemes = true,
                    SchemaQualify = false,
                    AllowSystemObjects = false
                };
                StringBuilder allViews = new StringBuilder();
                foreach (View v in viewCollection)
                {
                    // This check works together with AllowSystemObjects = false. Only user views
                    // are named and scripted, in the order SMO's collection yields them.
                    if (!v.IsSystemObject)
                    {
                        views.Add(v.Name);
                        StringCollection ret = (v.Script(scriptOptions));
                        allViews.AppendLine(SqlParser.GenerateCreateViewMSSQL(ret, v.Name));
                    }

                }
                // All view text is appended in a single write once every view is scripted.
                FileHelper.WriteToExistingFile(filePath, allViews.ToString());
            }
            catch (SqlException e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (ConnectionFailureException connEx)
            {
                log.Debug(connEx.Message);
                return ImportExportError.CouldNotConnectToDatabase;
            }
            catch (Exception e)
            {
                log.Debug(e.Message);
                return ImportExportError.CouldNotWriteToFile;
            }
            return ImportExportError.NoError;
        }

        public ImportExportError CheckHeader(string filePath)
        {
            string data = FileHelper.ReadFromFile(filePath);
            // The whole file is read, and the header may appear anywhere in it, not only at the
            // start.
            if (data.Contains(SqlParser.DBHeader))
            {
                return ImportExportError.NoError;
            }
            return ImportExportError.InvalidHeader;

        }

        public ImportExportError ImportTablesData(string query)
        {
             
             try
             {
                 // This is a case-insensitive substring test. A statement without "insert" is not
                 // executed but is still reported as RowImported. Only a SqlException becomes
                 // CouldNotImportRow; other exceptions propagate.
                 if (query.ToLower().Contains("insert"))
                 {
                     ExecuteNonQuery(query);
                 }
             }
             catch (SqlException e)
             {
                 log.Debug(e.Message);
                 return ImportExportError.CouldNotImportRow;
             }
             return ImportExportError.RowImported;
        }

        public ImportExportError GetInserts(string filePath, out int insertsCount, out List<string> inserts)
        {
            inserts = new List<string>();
            insertsCount = 0;
            string sql = FileHelper.ReadFromFile(filePath);
            //we are inmporting whole MSSQL database
            List<string> parts = GetMSSQLStatements(sql);

            foreach (string part in parts)
            {
                // This is a substring test on lowercased text, so a part qualifies if those
                // letters appear anywhere. For example, text mentioning "Settings" contains "set".
                if (part.ToLower().Contains("insert")||part.ToLower().Contains("declare")||part.ToLower().Contains("set"))
                {
                    inserts.Add(part);
                }
            }
            // The count always equals the list size. NoError is returned whenever the file could
            // be read.
            insertsCount = inserts.Count;
            return ImportExportError.NoError;
        }

        public ImportExportError CreateTables(string filePath)
        {
            string sql = FileHelper.ReadFromFile(filePath);
            //we are inmporting whole MSSQL database
            List<string> parts = GetMSSQLStatements(sql);
            foreach (string part in parts)
            {
                try
                {
                    // Statements run in file order. The first SqlException stops the loop and
                    // returns CouldNotCreateTable, but earlier statements have already taken
                    // effect, because each ran on its own connection with no transaction.
                    // Exceptions other than SqlException propagate.
                    if (part.ToLower().Contains("drop table") || part.ToLower().Contains("create table")||part.ToLower().Contains("declare"))
                    {
                        ExecuteNonQuery(part);
                    }
                } 
                catch (SqlException e)
                {
                    log.Debug(e.Message);
                    return ImportExportError.CouldNotCreateTable;
                }
            }
            return ImportExportError.NoError;
        }

        public ImportExportError CreateViews(string filePath)
        {
            string sql = FileHelper.ReadFromFile(filePath);
            List<string> parts = GetMSSQLStatements(sql);
            foreach (string part in parts)
            {
                try
                {
                    // The rules match CreateTables: file order, a stop at the first SqlException,
                    // and earlier statements left in place.
                    if (part.ToLower().Contains("drop view") || part.ToLower().Contains("create view"))
                    {
                        ExecuteNonQuery(part);
                    }
                }
                catch (SqlException e)
                {
                    log.Debug(e.Message);
                    return ImportExportError.CouldNotCreateView;
                }
            }
            return ImportExportError.NoError;
        }

        public ImportExportError ExportTable(string filePath, string table, List<string> identityTables)
        {
            // The table name is bracket-quoted as in TryToCreateDatabase. The data is read before
            // the column list.
            string select = "SELECT * FROM [" + (table ?? string.Empty).Replace("]", "]]") + "];";
            try
            {
                DataTable dt = ExecuteQuery(select);
                List<string> columns;
                // The column list is read separately. A failure there returns its error code as is
                // and writes nothing to the file.
                ImportExportError ret = GetColumns(table, out columns);
                if (ret == ImportExportError.NoError)
                {
                    // The identity-table list collected by ExportTables is passed through to
                    // GenerateInserts together with the rows and columns.
                    string inserts = SqlParser.GenerateInserts(dt, table, columns, identityTables);
                    FileHelper.WriteToExistingFile(filePath, inserts);
                    return ImportExportError.NoError;
                }
                return ret;
            }
            catch (SqlException e)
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
            // The table name is bound as a parameter. Because TABLE_NAME is matched in every
            // schema, same-named tables in two schemas contribute the columns of both.
            string select = "SELECT * FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = @Table;";
            columns =  new List<string>();
            try
            {
                DataTable dt = ExecuteQuery(select, new SqlParameter("@Table", table));
                columns = SqlParser.GetMSSQLColumns(dt);
                return ImportExportError.NoError;
            }
            catch (SqlException e)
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
        /// gets table names ordered by foreign key relationships
        /// </summary>
        /// <returns>list of table names</returns>
        private List<string> GetTableNamesInDependencyOrder()
        {
            List<string> ret = new List<string>();
            StringBuilder sql = new StringBuilder();
            // fk_tables lists child-to-parent foreign-key pairs, leaving out self-references.
            // ordered_tables starts with tables that have no outgoing foreign key at Level 0,
            // skipping sysdiagrams. It then repeatedly adds each child at its parent's Level plus
            // 1.
            sql.AppendLine("WITH fk_tables as (");
            sql.AppendLine("SELECT s1.name as from_schema");
            sql.AppendLine(",o1.Name as from_table ");
            sql.AppendLine(",s2.name as to_schema");
            sql.AppendLine(",o2.Name as to_table");
            sql.AppendLine("from sys.foreign_keys fk");
            sql.AppendLine("inner join sys.objects o1");
            sql.AppendLine("on fk.parent_object_id = o1.object_id");
            sql.AppendLine("inner join sys.schemas s1");
            sql.AppendLine("on o1.schema_id = s1.schema_id");
            sql.AppendLine("inner join sys.objects o2");
            sql.AppendLine("on fk.referenced_object_id = o2.object_id");
            sql.AppendLine("inner join sys.schemas s2");
            sql.AppendLine("on o2.schema_id = s2.schema_id");
            sql.AppendLine("/*For the purposes of finding dependency hierarchy");
            sql.AppendLine("we're not worried about self-referencing tables*/");
            sql.AppendLine("where not (s1.name = s2.name");
            sql.AppendLine("and o1.name = o2.name)");
            sql.AppendLine(")");
            sql.AppendLine(", ordered_tables AS");
            sql.AppendLine("(SELECT s.name as schemaName");
            sql.AppendLine(", t.name as tableName");
            sql.AppendLine(", 0 AS Level");
            sql.AppendLine("FROM (select *");
            sql.AppendLine("from sys.tables");
            sql.AppendLine("where name <> 'sysdiagrams') t ");
            sql.AppendLine("INNER JOIN sys.schemas s");
            sql.AppendLine("on t.schema_id = s.schema_id");
            sql.AppendLine("LEFT OUTER JOIN fk_tables fk");
            sql.AppendLine("ON s.name = fk.from_schema");
            sql.AppendLine("AND t.name = fk.from_table");
            sql.AppendLine("WHERE fk.from_schema IS NULL");
            sql.AppendLine("UNION ALL");
            sql.AppendLine("SELECT fk.from_schema");
            sql.AppendLine(", fk.from_table");
            sql.AppendLine(", ot.Level + 1");
            sql.AppendLine("FROM fk_tables fk");
            sql.AppendLine("INNER JOIN ordered_tables ot");
            sql.AppendLine("ON fk.to_schema = ot.schemaName ");
            sql.AppendLine("AND fk.to_table = ot.tableName");
            // Each table is kept only at its highest Level and the rows are sorted by Level.
            // Example: Orders references Customers, and OrderLines references both Orders and
            // Products. Customers and Products get 0, Orders gets 1, and OrderLines gets 1 via
            // Products and 2 via Orders, so it keeps 2 and comes last.
            sql.AppendLine(")select distinct ot.schemaName");
            sql.AppendLine(", ot.tableName");
            sql.AppendLine(", ot.Level");
            sql.AppendLine("from ordered_tables ot");
            sql.AppendLine("inner join (");
            sql.AppendLine("select schemaName");
            sql.AppendLine(", tableName");
            sql.AppendLine(", MAX(Level) maxLevel");
            sql.AppendLine("from ordered_tables");
            sql.AppendLine("group by schemaName,tableName");
            sql.AppendLine(") mx");
            sql.AppendLine("on ot.schemaName = mx.schemaName");
            sql.AppendLine("and ot.tableName = mx.tableName");
            sql.AppendLine("and mx.maxLevel = ot.Level order by Level;");
            try
            {
                DataTable dt = ExecuteQuery(sql.ToString());
                if (dt != null)
                {
                    if (dt.Rows != null)
                    {
                        foreach (var row in dt.Rows)
                        {
                            // Only the table name is kept; the schema name is dropped.
                            ret.Add((string)((DataRow)row)["tableName"]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure yields an empty list. ExportTables then writes no table scripts.
                log.Debug(e.Message);
                //can't read dependencies - return empty list
            }
            return ret;
        }

        private List<string> GetMSSQLStatements(string sql)
        {
            //separator
            string[] parts = sql.Split(new string[] { SqlParser.QueryEndString }, StringSplitOptions.RemoveEmptyEntries);
            List<string> ret = new List<string>();

            // Pieces containing SqlParser.SQLiteHeader are dropped. RemoveEmptyEntries drops
            // zero-length pieces but keeps whitespace-only ones: "A<sep>B<sep>" gives ["A", "B"].
            foreach (var part in parts)
            {
                if (!part.Contains(SqlParser.SQLiteHeader))
                {
                    ret.Add(part);
                }
            }
            return ret;
        }

        private string ExtractServer()
        {
            //sample:  Data Source=server;Initial Catalog=database;Persist Security Info=True;User ID=xxx;Password=xxx
            string key = "Data Source=";
            return ExtractDataFromConnectionString(key);
        }

        private string ExtractDatabaseName()
        {
            // This key has no trailing '=', and ExtractDataFromConnectionString appends one.
            string key = "Initial Catalog";
            return ExtractDataFromConnectionString(key);
        }

        private string ExtractPassword()
        {
            //sample:  Data Source=server;Initial Catalog=database;Persist Security Info=True;User ID=xxx;Password=xxx
            string key = "Password";
            return ExtractDataFromConnectionString(key);
        }

        private string ExtractLogin()
        {
            //sample:  Data Source=server;Initial Catalog=database;Persist Security Info=True;User ID=xxx;Password=xxx
            string key = "User ID";
            return ExtractDataFromConnectionString(key);
        }

        private string ExtractDataFromConnectionString(string key)
        {
            //sample:  Data Source=server;Initial Catalog=database;Persist Security Info=True;User ID=xxx;Password=xxx

            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(connectionString))
                return null;

            // The key gets a trailing '=' if missing and is found case-insensitively at its first
            // occurrence. The value runs to the next ';' or to the end, untrimmed. Example: with
            // "Data Source=srv;Initial Catalog=db;User ID=u", the key "Initial Catalog" leaves
            // "db;User ID=u", which is cut at ';' to "db". A missing key returns null.
            key = key.Trim();
            if (!key.EndsWith("="))
                key += "=";

            int beginIdx = connectionString.IndexOf(key, StringComparison.InvariantCultureIgnoreCase);
            if (beginIdx < 0)
                return null;

            string rest = connectionString.Substring(beginIdx + key.Length);
            int endIdx = rest.IndexOf(";");
            if (endIdx >= 0)
                rest = rest.Substring(0, endIdx);

            return rest;
        }
        #endregion //IImportExport implementation
    }
}
