/*
 * Turns table and view definitions, and table rows, into one script text that can rebuild a
 * database in SQLite or in MSSQL. Every statement ends with QueryEndString. A leading SQLiteHeader
 * or MSSQLHeader marks a statement as meant for that dialect only, and a statement with no header
 * is meant for both. The table generators emit drops for both dialects and keep the source
 * dialect's create statement. They derive the other dialect's statement by rewriting text in
 * CreateTableForMSSQL or CreateTableForSQLite. GenerateCreateTableSQLite reports which tables use
 * autoincrement, and GenerateInserts takes such a list to choose between one shared insert per row
 * and a separate copy for each dialect.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Data;
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;


namespace Norravo.DRANENEX.ServiceConfigTool.Utils.ImportExport
{
    public static class SqlParser
    {
        /// <summary>
        /// Marks a statement as SQLite-only; the trailing space keeps it apart from the SQL that
        /// follows.
        /// </summary>
        public static readonly string SQLiteHeader;
        public static readonly string MSSQLHeader;
        public static readonly string DBHeader;
        /// <summary>
        /// Appended after every statement this class emits, so a reader of the script can split it
        /// back into single statements.
        /// </summary>
        public static readonly string QueryEndString;

        static SqlParser()
        {
            SQLiteHeader = "/* SQLite */ ";
            MSSQLHeader = "/* MSSQL */ ";
            DBHeader = "/*** DRANENEX Service Database ***/";
            QueryEndString = "/* DRANENEX Service Database Query Ends */";
        }

        #region Export

        /// <summary>
        /// Generates create table query(SQLite or MSSQL)
        /// </summary>
        /// <param name="data">DataTable with table create query</param>
        /// <param name="tableNames">all tables</param>
        /// <param name="identityTables">all tables with identity column</param>
        public static string GenerateCreateTableSQLite(DataTable data, out List<string> tableNames, out List<string> identityTables)
        {
            // Assigned before the empty-input check, so callers get empty lists, not null, when
            // data has no rows.
            tableNames = new List<string>();
            identityTables = new List<string>();
            if (data == null || data.Rows == null || data.Rows.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder sbQueries = new StringBuilder();
            // The MSSQL constraint-drop block comes first, so foreign keys no longer hold when the
            // per-table drops below run, whatever order the tables arrive in.
            sbQueries.AppendLine(DropConstraintsForMSSQL());
            foreach (DataRow dr in data.Rows)
            {
                // Each row must carry string columns name and sql; a DBNull in either one makes
                // the cast throw InvalidCastException.
                string tableName = (string)dr["name"];
                // Ignoring Sqlite inbuild table
                if (tableName.Equals("sqlite_sequence"))
                {
                    continue;
                }
                sbQueries.AppendLine(DropTableForSQLite(tableName));
                sbQueries.AppendLine(DropTableForMSSQL(tableName));

                string createQuery = (string)dr["sql"];
                // Collapsing every whitespace run to one space puts the create statement on a
                // single line, which lets the single-space patterns in CreateTableForMSSQL match.
                createQuery = RemoveMultipleWhiteSpaces(createQuery);
                sbQueries.Append(SQLiteHeader);
                sbQueries.AppendLine(createQuery + QueryEndString);

                sbQueries.Append(MSSQLHeader);
                bool isIdentityTable = false;
                string createQuery2 = CreateTableForMSSQL(createQuery, out isIdentityTable);
                sbQueries.AppendLine(createQuery2 + QueryEndString);
                if (isIdentityTable)
                {
                    // Tables listed here get a separate insert per dialect from GenerateInserts
                    // when this list is passed to it.
                    identityTables.Add(tableName);
                }
                tableNames.Add(tableName);
            }

            return sbQueries.ToString();
        }

        /// <summary>
        /// Generates create table query (MSSQL)
        /// </summary>
        public static string GenerateCreateTableMSSQL(StringCollection scripts, string tableName, bool isIdentity)
        {
            // Returns an empty string, not null, when there are no scripts or no table name.
            if (scripts == null || scripts.Count == 0 || String.IsNullOrEmpty(tableName))
            {
                return "";
            }

            StringBuilder sbQueries = new StringBuilder();
            sbQueries.AppendLine(DropTableForSQLite(tableName));
            sbQueries.AppendLine(DropTableForMSSQL(tableName));
            string createQuery = string.Empty;
            // Only scripts that mention alter or create, in any case, are joined, each followed by
            // a semicolon. A CREATE TABLE script plus an ALTER TABLE ... DEFAULT script gives
            // "CREATE ...; ALTER ...; ", and any other script is dropped.
            foreach (string str in scripts)
            {
                if (str.ToLower().Contains("alter") || str.ToLower().Contains("create"))
                {
                    createQuery += str + "; ";
                }
            }
            // Only Environment.NewLine sequences become spaces; a lone line-feed or
            // carriage-return character stays.
            createQuery = RemoveNewLines(createQuery);

            sbQueries.Append(MSSQLHeader);
            // The MSSQL text goes out unchanged; the SQLite form below is rewritten from it.
            sbQueries.AppendLine(createQuery + QueryEndString);

            sbQueries.Append(SQLiteHeader);
            sbQueries.AppendLine(CreateTableForSQLite(createQuery, isIdentity) + QueryEndString);

            return sbQueries.ToString();
        }

        // For MSSQL

        private static string CreateTableForMSSQL(string query, out bool isIdentityTable)
        {
            isIdentityTable = false;
            if (Regex.IsMatch(query, "autoincrement", RegexOptions.IgnoreCase))
            {
                isIdentityTable = true;
            }
            // Example: "ID INTEGER PRIMARY KEY AUTOINCREMENT" becomes "ID INTEGER PRIMARY KEY
            // Identity (1, 1)".
            query = Regex.Replace(query, "autoincrement", "Identity (1, 1)", RegexOptions.IgnoreCase);

            
            // For ReportGroups, the reference back to its own GUID column with ON DELETE CASCADE
            // is removed and only the final closing parenthesis is kept, because SQL Server
            // refuses a cascading self-reference. The Contains test is case-sensitive, and the
            // pattern expects the single spaces left by RemoveMultipleWhiteSpaces.
            if (query.Contains("TABLE ReportGroups"))
            {
                query = Regex.Replace(query, @"REFERENCES ReportGroups \( GUID \) ON DELETE CASCADE \)", ")", RegexOptions.IgnoreCase);
            }

            return query;
        }

        // For SQLite

        private static string CreateTableForSQLite(string query, bool isIdentity)
        {
            // Square brackets around a name are dropped first, so later searches see bare names:
            // [ID] becomes ID, while a bracketed name that contains a space stays as it is.
            query = RemoveBrackets(query);

            query = Regex.Replace(query, @"Identity\(1,1\)", "primary key autoincrement", RegexOptions.IgnoreCase);
            // SQLite allows AUTOINCREMENT only on an INTEGER PRIMARY KEY column, so int after a
            // space is widened to integer.
            query = Regex.Replace(query, @" int", " integer", RegexOptions.IgnoreCase);

            int index = 0;
            // result holds the create statement being rebuilt; it stays equal to query when no
            // primary key is present.
            string result = query;

            // unique handling
            if (Regex.IsMatch(query, "unique", RegexOptions.IgnoreCase))
            { 
                // extract unique column name
                index = query.IndexOf("unique", StringComparison.InvariantCultureIgnoreCase);
                if (index >= 0)
                {
                    // Only the first unique in the statement is handled. Example: from "UNIQUE
                    // NONCLUSTERED ( Email ASC )" the text inside the parentheses gives "Email
                    // ASC", and cutting at the first space leaves Email.
                    string uniqueColumn = query.Substring(index).Trim();
                    index = uniqueColumn.IndexOf("(");
                    if (index >= 0)
                    {
                        uniqueColumn = (uniqueColumn.Substring(index + 1)).Trim();
                        index = uniqueColumn.IndexOf(")");
                        if (index >= 0)
                        {
                            uniqueColumn = uniqueColumn.Substring(0, index).Trim();
                            uniqueColumn = RemoveBrackets(uniqueColumn);
                            index = uniqueColumn.IndexOf(" ");
                            if (index >= 0)
                            {
                                uniqueColumn = uniqueColumn.Substring(0, index);
                            }

                            // Locate the unique column in the query.
                            if (Regex.IsMatch(query, uniqueColumn, RegexOptions.IgnoreCase))
                            {
                                index = query.IndexOf(uniqueColumn, StringComparison.InvariantCultureIgnoreCase);
                                if (index >= 0)
                                {
                                    // The column definition runs from the first occurrence of the
                                    // name up to the next comma, e.g. "Email nvarchar(100) NULL".
                                    // If no comma follows, nothing changes.
                                    string column = query.Substring(index);
                                    index = column.IndexOf(",");
                                    if (index >= 0)
                                    {
                                        column = column.Substring(0, index);
                                        string uniqueColumnWithType = column + " UNIQUE";
                                        // Every case-insensitive occurrence of that definition
                                        // gets UNIQUE appended, giving "Email nvarchar(100) NULL
                                        // UNIQUE".
                                        query = Regex.Replace(query, Regex.Escape(column), uniqueColumnWithType, RegexOptions.IgnoreCase);
                                    } 
                                }
                            }
                        }
                    }
                }
            }

            // primary key handling (finding primary key column)
            if (Regex.IsMatch(query, "Primary key", RegexOptions.IgnoreCase))
            {
                // MSSQL index options start at "WITH (". Everything from there on is cut and ");"
                // closes the statement, so "... PRIMARY KEY CLUSTERED ( ID ASC ) WITH (PAD_INDEX =
                // OFF) ON PRIMARY" becomes "... PRIMARY KEY ( ID ASC ) );".
                index = query.IndexOf("with (", StringComparison.InvariantCultureIgnoreCase);
                if(index >= 0)
                {
                    result = query.Substring(0, index);
                    // nonclustered is removed before clustered, because removing clustered first
                    // would leave a stray non.
                    result = Regex.Replace(result, @"nonclustered", "", RegexOptions.IgnoreCase);
                    result = Regex.Replace(result, @"clustered", "", RegexOptions.IgnoreCase);
                    result += ");";
                }

                // primary key along with column build-in constraint type
                index = query.IndexOf("primary key", StringComparison.InvariantCultureIgnoreCase);
                if (index > 0)
                {
                    index = (query.Substring(index + "primary key".Length)).IndexOf("primary key", StringComparison.InvariantCultureIgnoreCase);
                    if (index > 0)
                    {
                        index = query.IndexOf(", primary key", StringComparison.InvariantCultureIgnoreCase);
                        if (index >= 0)
                        {
                            result = query.Substring(0, index);
                            result += ");";
                        }
                    }
                }

                //primary key with constrint name
                index = query.IndexOf("constraint pk_", StringComparison.InvariantCultureIgnoreCase);
                if (index >= 0)
                {
                    // Example: "CREATE TABLE T ( ID integer primary key autoincrement, Name text,
                    // CONSTRAINT PK_T PRIMARY KEY ( ID ) )" is first cut to "... Name text, );".
                    // Cutting again at its last comma gives "CREATE TABLE T ( ID integer primary
                    // key autoincrement, Name text);". This replaces any result from the two steps
                    // above.
                    result = query.Substring(0, index);
                    result += ");";

                    index = result.LastIndexOf(",");
                    if (index >= 0)
                    {
                        result = result.Substring(0, index);
                        result += ");";
                    }
                }
            }
            // Removes the ON PRIMARY filegroup clause, whose brackets were already stripped.
            result = Regex.Replace(result, @"on\s+primary", "", RegexOptions.IgnoreCase);

            // Extract create table query
            index = result.IndexOf(";");
            // Keeps the text up to and including the first semicolon. With no semicolon, IndexOf
            // returns -1 and result becomes empty.
            result = result.Substring(0, (index + 1));

            // The ALTER statements after the first semicolon of query carry defaults and foreign
            // keys into result. When query has no semicolon past its first character, result is
            // discarded and the partly edited query is returned instead.
            index = query.IndexOf(";");

            // Extracts default values from query
            if (index > 0)
            {
                string alterQuery = query.Substring(index);

                index = alterQuery.IndexOf("alter table", StringComparison.InvariantCultureIgnoreCase);
                if (index > 0)
                {
                    char[] seperator = new char[1];
                    seperator[0] = ';';
                    // One ALTER statement per entry; empty entries are dropped.
                    string[] alterQueries = alterQuery.Split(seperator, StringSplitOptions.RemoveEmptyEntries);

                    // Default value
                    foreach (string queries in alterQueries)
                    {
                        if (queries.ToLower().Contains("default"))
                        {
                            index = queries.IndexOf("default", StringComparison.InvariantCultureIgnoreCase);
                            if (index > 0)
                            {
                                // Example: from "ALTER TABLE T ADD CONSTRAINT DF_T_Active DEFAULT
                                // ((1)) FOR Active" this takes "DEFAULT ((1)) ". The first pattern
                                // turns ((1)) into 1), because the greedy \S+ keeps one closing
                                // parenthesis, and the second pattern strips that parenthesis,
                                // leaving "DEFAULT 1 ".
                                string defaultValue = queries.Substring(index, queries.IndexOf("for", index, StringComparison.InvariantCultureIgnoreCase) - index);
                                defaultValue = Regex.Replace(defaultValue, @"\(+(\S+)\)+", "$1", RegexOptions.IgnoreCase);
                                defaultValue = Regex.Replace(defaultValue, @"(\S+)\)+", "$1", RegexOptions.IgnoreCase);

                                // The column name starts four characters after for, past the word
                                // and one space, giving Active.
                                string defaultForColumn = queries.Substring(queries.IndexOf("for", index, StringComparison.InvariantCultureIgnoreCase) + 4).Trim();
                                Match columnMatch = Regex.Match(result, @"\b" + Regex.Escape(defaultForColumn) + @"\b", RegexOptions.IgnoreCase);
                                index = columnMatch.Success ? columnMatch.Index : -1;
                                if (index > 0)
                                {
                                    // The type is the first word after the column name, e.g. bit
                                    // in "Active bit NOT NULL". If no space follows it, the
                                    // default is not applied.
                                    string constraintType = result.Substring(index + defaultForColumn.Length);
                                    constraintType = constraintType.Trim();
                                    index = constraintType.IndexOf(" ");
                                    if (index > 0)
                                    {
                                        constraintType = constraintType.Substring(0, index);

                                        // The type is removed first so the next replace inserts it
                                        // only once: "Active bit NOT NULL" becomes "Active NOT
                                        // NULL" and then "Active bit DEFAULT 1  NOT NULL". The
                                        // second replace rewrites every whole-word occurrence of
                                        // the column name in result.
                                        result = Regex.Replace(result, @"\b" + Regex.Escape(defaultForColumn) + @"\s*" + Regex.Escape(constraintType), defaultForColumn, RegexOptions.IgnoreCase);

                                        result = Regex.Replace(result, @"\b" + Regex.Escape(defaultForColumn) + @"\b", defaultForColumn + " " + constraintType + " " + defaultValue, RegexOptions.IgnoreCase);
                                    }
                                }
                            }
                        }

                        // foreign key
                        if (queries.ToLower().Contains("foreign"))
                        {
                            // SQLite's ALTER TABLE cannot add a constraint, so the foreign key
                            // clause is moved into the create statement. Example: "FOREIGN
                            // KEY(GroupId) REFERENCES Groups (ID)" is taken from the ALTER text,
                            // the closing parenthesis and semicolon of result are removed, and ",
                            // FOREIGN KEY(GroupId) REFERENCES Groups (ID));" is appended.
                            index = queries.IndexOf("foreign", StringComparison.InvariantCultureIgnoreCase);
                            if (index > 0)
                            {
                                string foreignKey = queries.Substring(index);
                                index = result.LastIndexOf(";");
                                if (index > 0)
                                {
                                    string tempSqlQuery = result.Substring(0, index);
                                    tempSqlQuery = tempSqlQuery.Trim();
                                    index = tempSqlQuery.LastIndexOf(")");
                                    if (index > 0)
                                    {
                                        tempSqlQuery = tempSqlQuery.Substring(0, index);
                                    }
                                    result = (tempSqlQuery + ", " + foreignKey + ");");
                                }
                            }
                        }
                    }
                }

                query = result;
            }

            return query;
        }

        /// <summary>
        /// Writes one INSERT per row, each followed by QueryEndString, or returns an empty string
        /// when data has no rows. columns must list the names in the same order as each row's
        /// ItemArray, because values are written by position.
        /// </summary>
        public static string GenerateInserts(DataTable data, string tableName, List<string> columns, List<string> identityTables)
        {
            if (data == null || data.Rows == null || data.Rows.Count == 0)
            {
                return string.Empty;
            }
            CheckBoolValue(data);
            // A table not in identityTables gets a single pass with an empty header, so its
            // inserts run in both dialects. An identity table gets an SQLite pass and an MSSQL
            // pass.
            string[] headers = new string[1];
            headers[0] = string.Empty;
            if (identityTables != null && identityTables.Contains (tableName))
            {
                headers = new string[2];
                headers[0] = SQLiteHeader;
                headers[1] = MSSQLHeader;
            }
            StringBuilder stBuilder = new StringBuilder();
            for( int i= 0; i < headers.Length; i++)
            {
                StringBuilder subQuery = new StringBuilder();
                subQuery.Append(headers[i]);
                if (headers[i].Equals(MSSQLHeader))
                {
                    // SQL Server rejects explicit values for an identity column unless
                    // IDENTITY_INSERT is on, and allows it on for only one table per session. For
                    // that reason each MSSQL insert turns it on before and off after.
                    subQuery.Append(SetIdentityInsertOnForMSSQL(tableName));
                }
                subQuery.Append("INSERT INTO ");
                subQuery.Append(tableName);
                subQuery.Append("(");

                bool isFirstRow = true;
                foreach (string col in columns)
                {
                    if (!isFirstRow)
                    {
                        subQuery.Append(", ");
                    }
                    subQuery.Append(col);
                    isFirstRow = false;
                }

                subQuery.Append(") VALUES(");

                // The INSERT prefix up to VALUES( is built once per pass and reused for every row.
                string query = subQuery.ToString();

                foreach (DataRow row in data.Rows)
                {
                    stBuilder.Append(query);

                    object[] dataRow = row.ItemArray;
                    for (int i1 = 0; i1 < dataRow.Length; i1++)
                    {
                        // Strings get an opening quote here and a closing quote below, around the
                        // escaped text.
                        if (dataRow[i1] is String)
                        {
                            stBuilder.Append("'");
                        }
                        if (dataRow[i1] is System.DBNull)
                        {
                            stBuilder.Append("NULL");
                        }
                        else if (dataRow[i1] is Boolean)
                        {
                            stBuilder.Append((bool)dataRow[i1] ? "1" : "0");
                        }
                        else if( headers[i].Equals(MSSQLHeader) && dataRow[i1] is DateTime)
                        {
                            // DateTime values are formatted by ToString under the current culture;
                            // MSSQL reads them through CAST, and SQLite gets them as quoted text.
                            stBuilder.Append("CAST('" + dataRow[i1] + "' as DateTime)");
                        }
                        else if (!headers[i].Equals(MSSQLHeader) && dataRow[i1] is DateTime)
                        {
                            stBuilder.Append("'" + dataRow[i1] + "'");
                        }
                        else if (dataRow[i1] is Decimal || dataRow[i1] is Double || dataRow[i1] is Single)
                        {
                            // Convert.ToString uses the current culture, so a comma decimal
                            // separator is turned into a dot, e.g. 3,5 becomes 3.5.
                            stBuilder.Append(ConvertColonToDot(Convert.ToString(dataRow[i1])));
                        }
                        else if (dataRow[i1] is String)
                        {
                            // Embedded single quotes are doubled, so O'Brien is written as
                            // 'O''Brien'.
                            stBuilder.Append(((string)dataRow[i1]).Replace("'", "''"));
                        }
                        else
                        {
                            // Any other type is written in its ToString form, without quotes.
                            stBuilder.Append(dataRow[i1]);
                        }
                        
                        if (dataRow[i1] is String)
                        {
                            stBuilder.Append("'");
                        }
                        if (i1 < dataRow.Length - 1)
                        {
                            stBuilder.Append(", ");
                        }
                    }
                    if (headers[i].Equals(MSSQLHeader))
                    {
                        stBuilder.Append(");");
                        stBuilder.Append(SetIdentityInsertOffForMSSQL(tableName));
                    }
                    else
                    {
                        stBuilder.Append(");");
                    }
                    stBuilder.AppendLine(QueryEndString);
                }
                stBuilder.AppendLine();
            }


            return stBuilder.ToString();
        }

        /// <summary>
        /// Gets true if any column is of type boolean
        /// </summary>
        private static bool CheckBoolValue(DataTable data)
        {
            // Scans the cells row by row and stops at the first bool; a null, empty or bool-free
            // table gives false.
            if (data != null && data.Rows != null && data.Rows.Count > 0)
            {
                foreach (DataRow row in data.Rows)
                {
                    object[] dataRow = row.ItemArray;
                    for (int i = 0; i < dataRow.Length; i++)
                    {
                        if (dataRow[i] is Boolean)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private static string DropTableForSQLite(string tableName)
        {
            return SQLiteHeader + "DROP TABLE IF EXISTS " + tableName + ";" + QueryEndString;
        }

        private static string DropTableForMSSQL(string tableName)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(MSSQLHeader);
            // The existence check matches the name in INFORMATION_SCHEMA.TABLES across all
            // schemas.
            strBuilder.Append("IF EXISTS(SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '");
            strBuilder.Append(tableName);
            strBuilder.Append("') DROP TABLE ");
            strBuilder.Append(tableName);
            strBuilder.Append(";");
            strBuilder.Append(QueryEndString);
            return strBuilder.ToString();
        }

        /// <summary>
        /// Builds one T-SQL batch that walks sys.objects with a cursor and runs ALTER TABLE ...
        /// DROP CONSTRAINT for every check, default, foreign key, primary key and unique constraint
        /// on user tables.
        /// </summary>
        public static string DropConstraintsForMSSQL()
        {
           StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(MSSQLHeader);
            strBuilder.Append("DECLARE @str2 VARCHAR(max)");
            strBuilder.Append(" DECLARE cur CURSOR FOR");
            strBuilder.Append(" SELECT 'ALTER TABLE ' + '[' + s.[NAME] + '].[' + t.name + '] DROP CONSTRAINT ['+ c.name + ']'");
            strBuilder.Append(" FROM sys.objects c, sys.objects t, sys.schemas s");
            strBuilder.Append(" WHERE c.type IN ('C', 'F', 'PK', 'UQ', 'D')");
            strBuilder.Append(" AND c.parent_object_id=t.object_id and t.type='U' AND t.SCHEMA_ID = s.schema_id");
            // Ordering by type runs C, D, F, PK, UQ, so foreign keys go before the primary keys
            // and unique constraints they may reference, which SQL Server would not let be dropped
            // first.
            strBuilder.Append(" ORDER BY c.type;");
            strBuilder.Append(" OPEN cur");
            strBuilder.Append(" FETCH NEXT FROM cur INTO @str2");
            strBuilder.Append(" WHILE (@@fetch_status = 0) BEGIN");
            strBuilder.Append(" EXEC (@str2)");
            strBuilder.Append(" FETCH NEXT FROM cur INTO @str2");
            strBuilder.Append(" END");
            strBuilder.Append(" CLOSE cur");
            strBuilder.Append(" DEALLOCATE cur");
            strBuilder.Append(QueryEndString);

            return strBuilder.ToString();
        }

        public static string SetIdentityInsertOnForMSSQL(string table)
        {
            StringBuilder strBuilder = new StringBuilder();
            // Example: for Users this returns "SET IDENTITY_INSERT Users ON; ", with a trailing
            // space so the INSERT that follows stays separate.
            strBuilder.Append("SET IDENTITY_INSERT ");
            strBuilder.Append(table);
            strBuilder.Append(" ON; ");
            return strBuilder.ToString();
        }

        public static string SetIdentityInsertOffForMSSQL(string table)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("SET IDENTITY_INSERT ");
            strBuilder.Append(table);
            strBuilder.Append(" OFF; ");
            return strBuilder.ToString();
        }

        #endregion

        #region Import

        public static List<string> GetSQLiteColumns (DataTable data)
        {
            return GetColumns("Name", data);
        }

        public static List<string> GetMSSQLColumns(DataTable data)
        {
            return GetColumns("COLUMN_NAME", data);
        }

        /// <summary>
        /// Returns the values of the named column in row order, or an empty list for null data; a
        /// DBNull cell makes the string cast throw.
        /// </summary>
        private static List<string> GetColumns(string columnName, DataTable data)
        {
            List<string> cols = new List<string>();
            if (data != null && data.Rows != null)
            {
                foreach (DataRow row in data.Rows)
                {
                    string colName = (string)row[columnName];
                    cols.Add(colName);
                }
            }
            return cols;
        }

        #endregion


        /// <summary>
        /// Views are written with drops for both dialects; the create statement carries no header,
        /// so both dialects run it.
        /// </summary>
        public static string GenerateCreateViewSQLite(DataTable data, out List<string> views)
        {
            // views lists the exported names in row order; it is empty, not null, when data has no
            // rows.
            views = new List<string>();
            if (data == null || data.Rows == null || data.Rows.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder sbQueries = new StringBuilder();

            foreach (DataRow dr in data.Rows)
            {
                string dbObjName = (string)dr["name"];
                // Ignoring Sqlite inbuild table
                if (dbObjName.Equals("sqlite_sequence"))
                {
                    continue;
                }
                sbQueries.AppendLine(DropViewForSQLite(dbObjName));
                sbQueries.AppendLine(DropViewForMSSQL(dbObjName));

                string createQuery = (string)dr["sql"];
                createQuery = RemoveMultipleWhiteSpaces(createQuery);
                // The create statement is emitted as stored, apart from whitespace collapsing, so
                // its SQL must be valid in both dialects.
                sbQueries.AppendLine(createQuery + QueryEndString);
                views.Add(dbObjName);
            }

            return sbQueries.ToString();
        }

        /// <summary>
        /// Generates create view query (MSSQL)
        /// </summary>
        public static string GenerateCreateViewMSSQL(StringCollection scripts, string viewName)
        {
            if (scripts == null || scripts.Count == 0 || String.IsNullOrEmpty(viewName))
            {
                return "";
            }

            StringBuilder sbQueries = new StringBuilder();
            sbQueries.AppendLine(DropViewForMSSQL(viewName));
            sbQueries.AppendLine(DropViewForSQLite(viewName));
            string createQuery = string.Empty;
            foreach (string str in scripts)
            {
                // Each script containing create overwrites createQuery, so only the last such
                // script is kept, with brackets stripped and a semicolon added. Newlines in it are
                // not collapsed.
                if (str.ToLower().Contains("create"))
                {
                    createQuery = RemoveBrackets(str).Trim() + ";";
                }
            }
            sbQueries.AppendLine(createQuery + QueryEndString);

            return sbQueries.ToString();
        }

        public static string DropViewForSQLite(string name)
        {
            return SqlParser.SQLiteHeader + "DROP VIEW IF EXISTS " + name + ";" + QueryEndString;
        }

        public static string DropViewForMSSQL(string name)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(SqlParser.MSSQLHeader);
            strBuilder.Append("IF EXISTS(SELECT TABLE_NAME FROM INFORMATION_SCHEMA.Views WHERE TABLE_NAME = '");
            strBuilder.Append(name);
            strBuilder.Append("') DROP VIEW ");
            strBuilder.Append(name);
            strBuilder.Append(";");
            strBuilder.Append(QueryEndString);
            return strBuilder.ToString();
        }

        private static string RemoveNewLines(string query)
        {
            return query.Replace(Environment.NewLine, " ");
        }

        private static string RemoveBrackets(string query)
        {
            query = Regex.Replace(query, @"\[(\S+)\]", "$1", RegexOptions.IgnoreCase);
            return query;
        }

        private static string RemoveMultipleWhiteSpaces(string createQuery)
        {
            // Runs of spaces, tabs and line breaks become one space, so a statement split over
            // several lines ends up on one line.
            createQuery = Regex.Replace(createQuery, @"\s+", " ");
            return createQuery;
        }

        private static string ConvertColonToDot (string value)
        {
            // Turns a comma decimal separator into the dot SQL expects, e.g. 12,75 becomes 12.75.
            return value.Replace(",", ".");
        }
    }
}
