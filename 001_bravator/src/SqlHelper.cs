/*
 * Wraps ADO.NET access to SQL Server: each execute call opens its own connection, builds a command
 * with its parameters, runs it as a dataset fill, a non-query or a scalar, and disposes both
 * before returning. Type helpers map database type enums or type names to CLR types.
 * Text-rewriting helpers turn a SELECT statement into a row count, a cursor-based UID paging
 * script, a temp-table paging script or a ROW_NUMBER paging query by searching the text for
 * keywords such as SELECT, FROM, WHERE and ORDER BY. Further helpers read a table's first column,
 * allocate UIDs in bulk under a shared lock and assemble a SELECT from column configuration held
 * in a data context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using bravator.Models;
using bravator.Helpers;


namespace bravator
{
    /// <summary>
    /// Only static members; the private constructor keeps callers from creating instances.
    /// </summary>
    sealed class SqlHelper
    {
        /// <summary>
        /// Lock object that serialises bulk UID allocation in GetBulkUIDS; it is public, so other
        /// code can hold it too.
        /// </summary>
        public static readonly object lo = new object();
        private SqlHelper()
        {
        }
        /// <summary>
        /// Cache for the configured connection string, filled on first read of ConnectionString.
        /// </summary>
        static string _connectionString;
        public static string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    // An empty cached value triggers a read of the named entry from the
                    // application's connection string configuration; later reads reuse the cached
                    // string.
                    _connectionString = ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;
                } 
                return _connectionString;
            }
        }

        /// <summary>
        /// Adds each parameter to the command in array order; a null or empty array adds nothing,
        /// which is how the overloads without parameters pass through.
        /// </summary>
        public static void AttachCommandParameters(SqlCommand command, params SqlParameter[] parameters)
        {
            if ((parameters != null) && (parameters.Length > 0))
            {
                foreach (SqlParameter parm in parameters)
                {
                    // A null Value would make ADO.NET treat the parameter as not supplied, so it
                    // is sent as SQL NULL instead; this changes the caller's parameter object in
                    // place.
                    if (parm.Value == null)
                    {
                        parm.Value = DBNull.Value;
                    }
                    command.Parameters.Add(parm);
                }
            }
        }

        /// <summary>
        /// Runs a command that already has an open connection and fills a new DataSet, one
        /// DataTable per result set the command returns.
        /// </summary>
        public static DataSet ExecuteDataSet(SqlCommand command)
        {
            // 300 seconds instead of the ADO.NET default of 30, for long-running queries.
            command.CommandTimeout = 300;
            SqlDataAdapter adapter = new SqlDataAdapter(command);
            DataSet ds = new DataSet();
            // The connection is already open here, so Fill leaves it open; the calling using
            // blocks close it.
            adapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Passes a null parameter array, which AttachCommandParameters skips.
        /// </summary>
        public static DataSet ExecuteDataSet(string connectionString, string commandText)
        {
            return ExecuteDataSet(connectionString, commandText, null);
        }

        public static DataSet ExecuteDataSet(string connectionString, string commandText, params SqlParameter[] parameters)
        {
            return ExecuteDataSet(connectionString, CommandType.Text, commandText, parameters);
        }

        /// <summary>
        /// Opens a connection, builds the command, fills the DataSet and disposes command then
        /// connection; the DataSet stays usable after the connection closes.
        /// </summary>
        public static DataSet ExecuteDataSet(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            DataSet ds = null;
            // Both resources are disposed even when the fill throws, and the exception still
            // reaches the caller.
            using (SqlConnection connection = OpenConnection(connectionString))
            using (SqlCommand command = SetupCommand(connection, commandType, commandText, parameters))
            {
                ds = ExecuteDataSet(command);
            }
            return ds;
        }
        public static int ExecuteNonQuery(string connectionString, string commandText)
        {
            return ExecuteNonQuery(connectionString, commandText, null);
        }

        public static int ExecuteNonQuery(string connectionString, string commandText, params SqlParameter[] parameters)
        {
            return ExecuteNonQuery(connectionString, CommandType.Text, commandText, parameters);
        }

        /// <summary>
        /// Returns the affected row count that SQL Server reports for the command.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            int rc;
            using (SqlConnection connection = OpenConnection(connectionString))
            using (SqlCommand command = SetupCommand(connection, commandType, commandText, parameters))
            {
                rc = command.ExecuteNonQuery();
            }
            return rc;

        }

        public static object ExecuteScalar(string connectionString, string commandText)
        {
            return ExecuteScalar(connectionString, commandText, null);
        }

        public static object ExecuteScalar(string connectionString, string commandText, params SqlParameter[] parameters)
        {
            return ExecuteScalar(connectionString, CommandType.Text, commandText, parameters);
        }

        /// <summary>
        /// Returns the first column of the first row, with SQL NULL turned into a C# null.
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            object ret;
            using (SqlConnection connection = OpenConnection(connectionString))
            using (SqlCommand command = SetupCommand(connection, commandType, commandText, parameters))
            {
                object o = command.ExecuteScalar();
                // Lets callers test for null alone instead of also checking DBNull.
                if (o == DBNull.Value)
                    o = null;
                ret = o;
            }
            return ret;
        }

        /// <summary>
        /// Every execute helper gets its connection here, so the timeout rule below applies to all
        /// of them.
        /// </summary>
        static SqlConnection OpenConnection(string connectionString)
        {
            SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
            // A connect timeout of 60 seconds or less is raised to 99999 seconds; for example the
            // default of 15 becomes 99999, while a configured 120 is kept.
            if(connectionStringBuilder.ConnectTimeout <= 60)
            connectionStringBuilder.ConnectTimeout = 99999;
            SqlConnection connection = new SqlConnection(connectionStringBuilder.ToString());
            connection.Open();
            return connection;
        }

        static SqlCommand SetupCommand(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection);
            command.CommandType = commandType;
            AttachCommandParameters(command, parameters);
            return command;
        }

        /// <summary>
        /// Maps a DbType to the CLR type that holds its values; unsigned types map to the signed
        /// type of the same width and SByte to Byte.
        /// </summary>
        public static System.Type ToCLRType(System.Data.DbType Type)
        {
            switch(Type)
            {
                case DbType.AnsiString:
                case DbType.String:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                    return(typeof(System.String));
                case DbType.Binary:
                    return(typeof(System.Byte[]));
                case DbType.Byte:
                    return(typeof(System.Byte));
                case DbType.Boolean:
                    return(typeof(System.Boolean));
                case DbType.Currency:
                    return(typeof(System.Decimal));
                case DbType.Date:
                case DbType.DateTime:
                case DbType.Time:
                    return(typeof(System.DateTime));
                case DbType.Decimal:
                    return(typeof(System.Decimal));
                case DbType.Double:
                    return(typeof(System.Double));
                case DbType.Guid:
                    return(typeof(System.Guid));
                // UInt16, UInt32 and UInt64 fall in with their signed counterparts here and below.
                case DbType.Int16:
                case DbType.UInt16:
                    return(typeof(System.Int16));
                case DbType.Int32:
                case DbType.UInt32:
                    return(typeof(System.Int32));
                case DbType.Int64:
                case DbType.UInt64:
                    return(typeof(System.Int64));
                case DbType.Object:
                    return(typeof(System.Object));
                case DbType.SByte:
                    return(typeof(System.Byte));
                case DbType.Single:
                    return(typeof(System.Single));
                case DbType.VarNumeric:
                    return(typeof(System.Decimal));
                // Types not listed, such as DateTimeOffset or Xml, throw with a localized message
                // that has the type name filled in.
                default:
                    throw (new Exception(string.Format(L.__("UNKNOWN_TYPE_MSG"),Type.ToString())));
            }
        }
        /// <summary>
        /// Maps a SqlDbType to a CLR type; Money, SmallMoney, Decimal and Real all map to Decimal
        /// in this overload.
        /// </summary>
        public static System.Type ToCLRType(SqlDbType Type)
        {
            switch(Type)
            {
                case SqlDbType.BigInt:
                    return(typeof(System.Int64));
                case SqlDbType.Binary:
                case SqlDbType.Image:
                case SqlDbType.Timestamp:
                case SqlDbType.VarBinary:
                    return(typeof(System.Byte[]));
                case SqlDbType.Bit:
                    return(typeof(System.Boolean));
                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.NText:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.VarChar:
                    return(typeof(System.String));
                case SqlDbType.DateTime:
                    return(typeof(System.DateTime));
                case System.Data.SqlDbType.Decimal:
                    return(typeof(System.Decimal));
                case SqlDbType.Float:
                    return(typeof(System.Double));
                case SqlDbType.Int:
                    return(typeof(System.Int32));
                case SqlDbType.Money:
                    return(typeof(System.Decimal));
                case SqlDbType.Real:
                    return(typeof(System.Decimal));
                case SqlDbType.UniqueIdentifier:
                    return(typeof(System.Guid));
                case SqlDbType.SmallDateTime:
                    return(typeof(System.DateTime));
                case SqlDbType.SmallInt:
                    return(typeof(System.Int16));
                case SqlDbType.SmallMoney:
                    return(typeof(System.Decimal));
                case SqlDbType.TinyInt:
                    return(typeof(System.Byte));
                // Types not listed, such as Date, Time, DateTime2, DateTimeOffset, Xml or Variant,
                // throw with the localized unknown-type message.
                default:
                    throw (new Exception(string.Format(L.__("UNKNOWN_TYPE_MSG"),Type.ToString())));
            }
        }
        /// <summary>
        /// Maps a SQL Server type name to a CLR type name as a string, so "NVARCHAR" and "nvarchar"
        /// both give "System.String".
        /// </summary>
        public static string ToCLRType(string Type)
        {
            // A null name throws here before any case is checked.
            switch(Type.ToLower())
            {
                case "uniqueidentifier":
                    return("System.Guid");
                case "char":
                case "nchar":
                case "varchar":
                case "nvarchar":
                case "text":
                case "ntext":
                    return("System.String");
                case "tinyint":
                    return("System.Byte");
                case "smallint":
                    return("System.Int16");
                case "int":
                    return("System.Int32");
                case "bigint":
                    return("System.Int64");
                case "bit":
                    return("System.Boolean");
                case "float":
                    return("System.Double");
                case "real":
                    return("System.Single");
                case "numeric":
                case "decimal":
                case "money":
                case "smallmoney":
                    return("System.Decimal");
                case "datetime":
                case "smalldatetime":
                    return("System.DateTime");
                case "binary":
                case "varbinary":
                case "image":
                case "timestamp":
                    // The binary family returns the C# keyword form "byte[]" rather than
                    // "System.Byte[]".
                    return("byte[]");
                default:
                    throw (new Exception(string.Format(L.__("UNHANDLED_DATA_TYPE_DISCOVERED_MSG"),Type)));
            }
        }
        /// <summary>
        /// Returns the first row of the first table; an empty DataSet or a table with no rows makes
        /// the indexer throw.
        /// </summary>
        public static DataRow ToDataRow(DataSet ds)
        {
            return(ToDataTable(ds).Rows[0]);
        }
        public static DataRow ToDataRow(DataTable table)
        {
            return(table.Rows[0]);
        }
        /// <summary>
        /// Returns the first result set only; any further tables from the same command are ignored.
        /// </summary>
        public static DataTable ToDataTable(DataSet ds)
        {
            return(ds.Tables[0]);
        }
        /// <summary>
        /// Copies any enumerable of SqlParameter into an array for the params overloads; an element
        /// of another type fails the cast inside the foreach.
        /// </summary>
        public static SqlParameter[] ToParameterArray(IEnumerable Parameters)
        {
            ArrayList list = new ArrayList();
            foreach(SqlParameter p in Parameters)
                list.Add(p);
            return((SqlParameter[])list.ToArray(typeof(SqlParameter)));
        }

        /// <summary>
        /// Maps each alias to its table name by scanning the space-separated words after FROM and
        /// JOIN, for example "select * from Orders o join Items as i on x" gives o to Orders and i
        /// to Items.
        /// </summary>
        public static Dictionary<string, string> GetAliases(string sql)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            List<string> list = new List<string>();
            // Keywords are matched case-insensitively because each word is lowered before the
            // compare.
            string[] separator = new string[] { "from", "join" };
            string item = "";
            for (int i = 0; i < sql.Length; i++)
            {
                // Splits only on single spaces, so two spaces in a row leave an empty word and
                // tabs or newlines stay inside words.
                if (sql[i] == ' ')
                {
                    list.Add(item);
                    item = "";
                }
                else
                {
                    item = item + sql[i];
                }
            }
            list.Add(item);
            string key = "";
            string table = "";
            // The last word is never read as a keyword, because a keyword in last place has no
            // table name after it.
            for (int j = 0; j < (list.Count - 1); j++)
            {
                for (int k = 0; k < separator.Length; k++)
                {
                    if (string.Compare(list[j].ToLower(), separator[k]) == 0)
                    {
                        // Here key holds the table name, which becomes the dictionary value, while
                        // table holds the alias, which becomes the key.
                        key = list[j + 1];
                        // An optional AS is skipped, so "from Items as i" and "from Items i" give
                        // the same alias; a table name at the end of the text gets the empty
                        // alias.
                        if (j + 3 < list.Count && list[j + 2].ToLower() == "as")
                        {
                            table = list[j + 3];
                        }
                        else
                        {
                            table = j + 2 < list.Count ? list[j + 2] : "";
                        }
                        // The first occurrence of an alias wins; a later FROM or JOIN using the
                        // same alias is ignored.
                        if (!dictionary.ContainsKey(table))
                        {
                            dictionary.Add(table, key);
                        }
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Returns the name of the column whose column_id is 1 in the given table, or an empty
        /// string when no row comes back or reading it fails.
        /// </summary>
        internal static string GetPrimaryKey(string table)
        {
            // The table name goes through OBJECT_ID as a parameter, so names qualified with a
            // schema are resolved by the server.
            DataSet set = ExecuteDataSet(ConnectionString, "SELECT name FROM sys.columns WHERE sys.columns.object_id=OBJECT_ID(@table) AND column_id=1", new SqlParameter("@table", table));
            try
            {
                return set.Tables[0].Rows[0][0].ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Asks the splt_getBulkUIDS stored procedure for count new UIDs for a table and returns
        /// them as a queue in the order the procedure returned them; an empty table name or a count
        /// of zero or less returns an empty queue without touching the database.
        /// </summary>
        public static Queue<decimal> GetBulkUIDS(string table, int count)
        {
            // The whole allocation runs under the shared lock, so two threads of this process
            // never call the procedure at the same time.
            lock (lo)
            {
                if (string.IsNullOrEmpty(table))
                    return new Queue<decimal>();

                if (count <= 0)
                    return new Queue<decimal>();

                // Create list of returned queued UIDS.
                using (SqlConnection cnx = OpenConnection(SqlHelper.ConnectionString))
                {
                    // Set up the command.
                    string sql = "EXEC splt_getBulkUIDS @cTableName, @nIterationCount";

                    // The table name and count go in as parameters, not as text pasted into the
                    // EXEC statement.
                    List<SqlParameter> lParams = new List<SqlParameter>();

                    // first paramter is the table name.
                    lParams.Add(new SqlParameter("@cTableName", table));
                    // second parameter is the number of UIDs to return.
                    lParams.Add(new SqlParameter("@nIterationCount", count));

                    using (SqlCommand cmd = SetupCommand(cnx, CommandType.Text, sql, lParams.ToArray()))
                    {
                        // Execute the command
                        DataSet ds = ExecuteDataSet(cmd);
                        // Convert the return to a list of decimal
                        string logMessage = string.Format("Getting {0} UIDs for table {1}: ", count, table);
                        // The log line records only the first and last UID, for example "Getting 3
                        // UIDs for table X: 101 to 103".
                        var queue = new Queue<decimal>();
                        int index = 0;
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            index++;
                            // Takes the first column of each row as a nullable decimal; rows whose
                            // value has no value are left out of the queue.
                            decimal? value = (decimal?)row.ItemArray[0];
                            if (value.HasValue)
                            {
                                // The first row adds "first to", and the row whose index equals
                                // the row count adds the last value.
                                if (index == 1)
                                    logMessage += value.Value.ToString() + " to ";
                                else if (index == ds.Tables[0].Rows.Count)
                                    logMessage += value.Value.ToString();
                                queue.Enqueue(value.Value);
                            }
                        }
                        // Log writing is best effort: any failure, such as a missing log folder,
                        // is swallowed and the queue is still returned.
                        try
                        {
                            // Write a log message.
                            var logFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Calvora"), "GetBulkUIDS.log");
                            var sw = new System.IO.StreamWriter(logFile, true);
                            sw.WriteLine(string.Format("{0} {1}", System.DateTime.Now.ToString(),logMessage ));
                            sw.Close();
                        }
                        catch 
                        { 
                        }
                        // Return.
                        return queue;

                    }
                }
            }
        }
        /// <summary>
        /// Counts the rows a SELECT would return by rewriting it as SELECT COUNT(*) over its FROM
        /// part; if that fails it runs the full query and counts the rows, and if that fails too it
        /// returns 0.
        /// </summary>
        public static int GetMaxRows(string oSQL)
        {
            StringBuilder SB = new StringBuilder();
            // The keyword searches below are case-sensitive, so the text is uppercased first; the
            // whole query is uppercased, literals included.
            oSQL = oSQL.ToUpper();

            int nPos = oSQL.IndexOf("SELECT");
            int nPos2 = oSQL.IndexOf("FROM");

            // The count query is built only when both SELECT and FROM were found, with FROM after
            // position 0; otherwise the builder stays empty and the attempt below goes straight to
            // the catch.
            if (nPos >= 0 && nPos2 > 0)
            {
                string cSql = oSQL;

                // ORDER BY is cut off because a COUNT(*) query cannot carry it.
                int nPos3 = cSql.IndexOf("ORDER BY");
                if (nPos3 > 0)
                {
                    cSql = cSql.Substring(0, nPos3);
                }

                // Everything after the first FROM is kept, so "SELECT A, B FROM T WHERE X = 1
                // ORDER BY A" becomes "SELECT COUNT(*) FROM  T WHERE X = 1 ".
                SB.Append("SELECT COUNT(*) FROM " + cSql.Substring(nPos2 + 4));
            }

            DataSet ds = null;
            try
            {
                ds = SqlHelper.ExecuteDataSet(ConnectionString, SB.ToString());
                int Count = 0;
                if (int.TryParse(ds.Tables[0].Rows[0][0].ToString(), out Count))
                {
                    // More than one row means the count was split into groups, for example by
                    // GROUP BY, so the number of groups is returned instead of the first group's
                    // count.
                    if (ds.Tables[0].Rows.Count > 1)
                        return (ds.Tables[0].Rows.Count);

                    return (Count);
                }
            }
            catch
            {
                // The fallback runs the original uppercased query and counts the rows it brings
                // back, which loads every row.
                try
                {
                    ds = SqlHelper.ExecuteDataSet(ConnectionString, oSQL);
                    return (ds.Tables[0].Rows.Count);
                }
                catch
                {
                    return (0);
                }
            }

            return (0);
        }

        /// <summary>
        /// Builds a script that pages a query by UID: a cursor walks the query's UID column in sort
        /// order, stores one page of UIDs in a temp table, and the original query is then run
        /// filtered to those UIDs. With no columns, or without an uppercase SELECT, the text comes
        /// back unchanged.
        /// </summary>
        public static string SQLSubselect(string oSql, List<ExtGridColumn> columns, int start = 0, int count = 25, string sortField = null, string sortDir = "ASC")
        {
            if (columns == null || columns.Count == 0)
            {
                return oSql;
            }

            // Turns tabs and line breaks into spaces and shortens runs of spaces in one pass each,
            // so four spaces end as one; the later keyword searches rely on single spaces, as in "
            // order by ".
            oSql = oSql.Replace("\t", " ");
            oSql = oSql.Replace("\n", " ");
            oSql = oSql.Replace("\r", " ");
            oSql = oSql.Replace("   ", " ");
            oSql = oSql.Replace("  ", " ");

            if (oSql.IndexOf("SELECT") < 0)
            {
                return oSql;
            }
            // A query without WHERE gets one, ahead of its ORDER BY, for the page's UIDs to be added to.
            int nOrderBy = oSql.ToLower().IndexOf(" order by ");
            // ToLower keeps the length of the text, so the index found in the lowered copy is
            // valid for inserting into the original.
            if (oSql.IndexOf("WHERE", StringComparison.InvariantCultureIgnoreCase) < 0)
                oSql = oSql.Insert(nOrderBy < 0 ? oSql.Length : nOrderBy, " WHERE 1 = 1");

            // nPos ends up just past the first SELECT, found without regard to case.
            int nPos = oSql.IndexOf("SELECT", StringComparison.InvariantCultureIgnoreCase);
            if (nPos < 0)
                nPos = 0;
            else
                nPos += 6;

            // Takes the text from after SELECT up to the first WHERE; despite its name, this holds
            // the select list and the FROM clause.
            var tableName = oSql.Substring(nPos, oSql.IndexOf("where", StringComparison.InvariantCultureIgnoreCase) - nPos);
            var UIDField = "";
            var selectFields = tableName.Split(',');
            // The UID column is the field whose text holds [UID] or 'UID', cut at its first space,
            // so "o.nOrderUID AS [UID]" gives "o.nOrderUID"; if several match, the last one wins,
            // and if none match the field stays empty.
            for (int i = 0; i < selectFields.Length; i++)
            {
                // Find [UID]
                if (selectFields[i].IndexOf("[UID]", StringComparison.OrdinalIgnoreCase) >= 0 || selectFields[i].IndexOf("'UID'", StringComparison.OrdinalIgnoreCase) >= 0)
                    UIDField = selectFields[i].Trim().Substring(0, selectFields[i].Trim().IndexOf(' '));
            }

            // Build SQL String
            StringBuilder sb = new StringBuilder();
            // The temp table is dropped first in case an earlier run on the same connection left
            // it in place.
            sb.Append("IF ( OBJECT_ID('tempdb..#DataPagination') IS NOT NULL )");
            sb.Append(System.Environment.NewLine);
            sb.Append("BEGIN");
            sb.Append(System.Environment.NewLine);
            sb.Append("DROP TABLE #DataPagination");
            sb.Append(System.Environment.NewLine);
            sb.Append("END");
            sb.Append(System.Environment.NewLine);
            sb.Append("Create Table #DataPagination ([UID] DECIMAL(18,0))");
            sb.Append(System.Environment.NewLine);
            sb.Append("DECLARE @terminate BIT = 0");
            sb.Append(System.Environment.NewLine);
            // Skip and page size are written into the script as integer literals, not as
            // parameters.
            sb.Append("DECLARE @nSkip INT = ");
            sb.Append(start);
            sb.Append(System.Environment.NewLine);
            sb.Append("DECLARE @nTake INT = ");
            sb.Append(count);
            sb.Append(System.Environment.NewLine);
            sb.Append("DECLARE @nRow INT = 0");
            sb.Append(System.Environment.NewLine);
            sb.Append("DECLARE @nUID DECIMAL(18,0)");
            sb.Append(System.Environment.NewLine);
            // A read-only forward cursor over the UID column only, in the same FROM, WHERE and
            // ORDER BY as the original query.
            sb.Append("DECLARE funkyskip CURSOR");
            sb.Append(System.Environment.NewLine);
            sb.Append("FAST_FORWARD");
            sb.Append(System.Environment.NewLine);
            sb.Append("FOR");
            sb.Append(System.Environment.NewLine);
            sb.Append("\t");
            sb.Append("SELECT ");
            sb.Append(UIDField);
            sb.Append(" FROM ");
            // Everything after the first FROM is copied, including the WHERE added above and any
            // ORDER BY of the query.
            sb.Append(oSql.Substring(oSql.IndexOf("FROM", StringComparison.InvariantCultureIgnoreCase) + 4));

            // A sort field is applied only when the query has no ORDER BY of its own; "ASC" adds
            // nothing, since ascending is the default, and any other value adds DESC.
            if (!oSql.ToLower().Contains("order by"))
            {
                if (sortField != null)
                {
                    sb.Append(" ORDER BY ");
                    sb.Append(sortField);
                    sb.Append(" ");
                    sb.Append(sortDir == "ASC" ? "" : "DESC");
                }
            }

            sb.Append(System.Environment.NewLine);
            sb.Append("OPEN funkyskip");
            sb.Append(System.Environment.NewLine);
            sb.Append("FETCH NEXT FROM funkyskip INTO @nUID");
            sb.Append(System.Environment.NewLine);
            // @terminate stops the fetch loop once the page is full, so the cursor does not read
            // the rest of the result.
            sb.Append("WHILE (@@FETCH_STATUS = 0 AND @terminate = 0)");
            sb.Append(System.Environment.NewLine);
            sb.Append("BEGIN");
            sb.Append(System.Environment.NewLine);
            // Traced with skip 0 and take 25: rows 0 to 24 are inserted, and after row 24 the
            // counter reaches 25, which sets @terminate, so exactly 25 UIDs are stored.
            sb.Append("IF ( @nRow >= @nSkip AND @nRow <= (@nSkip + @nTake) )");
            sb.Append(System.Environment.NewLine);
            sb.Append("BEGIN");
            sb.Append(System.Environment.NewLine);
            sb.Append("INSERT INTO #DataPagination VALUES(@nUID)");
            sb.Append(System.Environment.NewLine);
            sb.Append("END");
            sb.Append(System.Environment.NewLine);
            sb.Append("SET @nRow = @nRow + 1");
            sb.Append(System.Environment.NewLine);
            // Rows before @nSkip are fetched and counted but not stored.
            sb.Append("IF (@nRow >= (@nSkip + @nTake)) ");
            sb.Append(System.Environment.NewLine);
            sb.Append("BEGIN");
            sb.Append(System.Environment.NewLine);
            sb.Append("SET @terminate = 1");
            sb.Append(System.Environment.NewLine);
            sb.Append("END");
            sb.Append(System.Environment.NewLine);
            sb.Append("FETCH NEXT FROM funkyskip INTO @nUID");
            sb.Append(System.Environment.NewLine);
            sb.Append(System.Environment.NewLine);
            sb.Append("END");
            sb.Append(System.Environment.NewLine);
            sb.Append("CLOSE funkyskip");
            sb.Append(System.Environment.NewLine);
            sb.Append("DEALLOCATE funkyskip");
            sb.Append(System.Environment.NewLine);

            // Splits the query at the end of its first WHERE and puts the UID filter in front of
            // the existing conditions, for example "WHERE o.nUID IN ( SELECT [UID] FROM
            // #DataPagination ) AND 1 = 1 ORDER BY ...".
            var q = oSql.Substring(0, oSql.IndexOf("WHERE", StringComparison.InvariantCultureIgnoreCase) + 5);
            q += " ";
            q = q + UIDField + " IN ( SELECT [UID] FROM #DataPagination ) AND ";
            q += oSql.Substring(oSql.IndexOf("WHERE", StringComparison.InvariantCultureIgnoreCase) + 5);

            // The same ORDER BY rule as for the cursor, so the page comes back in the order it was
            // picked.
            if (!oSql.ToLower().Contains("order by"))
            {
                if (sortField != null)
                {
                    q += " ORDER BY ";
                    q += sortField;
                    q += " ";
                    q += sortDir == "ASC" ? "" : "DESC";
                }
            }

            // The final SELECT is the result set the caller reads, followed by dropping the temp
            // table.
            sb.Append(q);
            sb.Append(System.Environment.NewLine);
            sb.Append("DROP TABLE #DataPagination");

            return sb.ToString();
        }
        /// <summary>
        /// Pages a query by copying all its rows into a temp table with an identity row number,
        /// then selecting the rows whose number lies from start to end inclusive. The query's
        /// columns must match the grid columns in count and order, because the INSERT has no column
        /// list.
        /// </summary>
        public static string BetweenifyFaster(string oSql, List<ExtGridColumn> columns, int start=0, int end=25, int? sortIndex = null, string sortDir = "ASC")
        {
            // Clean up the SQL because we're not smart enough.
            oSql = oSql.Replace("\t", " ");
            oSql = oSql.Replace("\n", " ");
            oSql = oSql.Replace("\r", " ");
            oSql = oSql.Replace("   ", " ");
            oSql = oSql.Replace("  ", " ");

            // Build SQL String
            StringBuilder sb = new StringBuilder();

            // row_index is an identity starting at 1, so the defaults start 0 and end 25 return
            // rows 1 to 25.
            sb.Append("Create Table #Data ( ");
            sb.Append("row_index INT identity(1,1), ");

            foreach (ExtGridColumn oColumn in columns)
            {
                sb.Append("[");
                sb.Append(oColumn.DataIndex);
                sb.Append("] ");
                // RenderStyle picks the column's SQL type: 1 and any unlisted style give
                // NVARCHAR(MAX), 2 and 3 give INTEGER, 8, 10 and 12 give DATETIME, and 11 gives
                // DECIMAL(18,0).
                switch (oColumn.RenderStyle)
                {
                    case 1:
                        sb.Append(" NVARCHAR(MAX) ");
                        break;
                    case 2:
                        sb.Append(" INTEGER ");
                        break;
                    case 3:
                        sb.Append(" INTEGER ");
                        break;
                    case 8:
                        sb.Append(" DATETIME ");
                        break;
                    case 10:
                        sb.Append(" DATETIME ");
                        break;
                    case 11:
                        sb.Append(" DECIMAL(18,0) ");
                        break;
                    case 12:
                        sb.Append(" DATETIME ");
                        break;
                    default:
                        sb.Append(" NVARCHAR(MAX) ");
                        break;
                }
                sb.Append(",");
            }

            // Removes the comma after the last column definition before closing the CREATE TABLE.
            sb = sb.Remove(sb.Length - 1, 1);
            sb.Append(" ) ");

            // The identity column is skipped by the INSERT, so the query's first column fills the
            // first grid column.
            sb.Append(" INSERT INTO #Data ");
            sb.Append(oSql);
            // The rows are numbered in the sort's order, for the page to hold the sorted rows.
            if (!oSql.ToLower().Contains("order by") && sortIndex != null)
                sb.Append(" ORDER BY " + sortIndex + " " + (sortDir == "ASC" ? "" : "DESC"));
            sb.Append(System.Environment.NewLine);
            // Selects the grid columns by name, so row_index is left out of the result; the
            // trailing ", " is removed afterwards.
            sb.Append("SELECT ");
            foreach (ExtGridColumn oColumn in columns)
            {
                sb.Append("[");
                sb.Append(oColumn.DataIndex);
                sb.Append("], ");
            }
            sb.Remove(sb.Length - 2, 2);

            // BETWEEN includes both ends, so start 26 and end 50 return 25 rows.
            sb.Append(" FROM #Data WHERE row_index BETWEEN ");
            sb.Append(start);
            sb.Append(" AND ");
            sb.Append(end);
            if (!oSql.ToLower().Contains("order by"))
            {
                if (sortIndex != null)
                {
                    sb.Append(" ORDER BY ");
                    sb.Append(sortIndex);
                    sb.Append(" ");
                    sb.Append(sortDir == "ASC" ? "" : "DESC");
                }
            }
            sb.Append(System.Environment.NewLine);
            sb.Append("DROP TABLE #Data");

            return sb.ToString();
        }
        /// <summary>
        /// Pages a query with ROW_NUMBER inside a common table expression, keeping rows numbered
        /// from start to end inclusive, both counted from 1. It returns null when the text is too
        /// short to hold FROM and SELECT at the positions found.
        /// </summary>
        public static string Betweenify(string oSQL, int start=0, int end=25, string sortField=null, string sortDir="ASC")
        {
            // Clean up the SQL because we're not smart enough.
            oSQL = oSQL.Replace("\t", " ");
            oSQL = oSQL.Replace("\n", " ");
            oSQL = oSQL.Replace("\r", " ");
            oSQL = oSQL.Replace("   ", " ");
            oSQL = oSQL.Replace("  ", " ");

            StringBuilder SB = new StringBuilder();

            // The original query, with row_index added, becomes the body of the TableInfo
            // expression.
            SB.Append("WITH TableInfo AS (");

            // The searches are case-sensitive; Pos1 points past "FROM " and Pos2 past "SELECT ",
            // which is where row_index is inserted.
            int Pos1 = oSQL.IndexOf("FROM") + 5;
            int Pos2 = oSQL.IndexOf("SELECT") + 7;
            int Pos3 = oSQL.IndexOf("ORDER BY");

            string OrderBy = "";

            // A query's own ORDER BY is moved into the OVER clause, because ORDER BY is not
            // allowed inside the common table expression.
            if (Pos3 >= 0)
            {
                OrderBy = oSQL.Substring(Pos3);
                oSQL = oSQL.Substring(0, Pos3);
            }

            string tmp = oSQL;
            // For example, text with no FROM gives Pos1 of 4, so text shorter than four characters
            // returns null.
            if (Pos1 > tmp.Length)
                return null;

            if (Pos2 > tmp.Length)
                return null;

            // The first word after FROM is taken as the table name used to look up a sort column.
            tmp = tmp.Substring(Pos1);
            tmp = parseWord(tmp);

            // A caller's sort field wins; without one, the table's first column is looked up in
            // the database.
            string sortData = sortField;

            if (string.IsNullOrEmpty(sortData))
            {
                // See if we can grab the primary key.
                sortData = GetPrimaryKey(tmp);

                // Get position of Sort Data.
                int offset = 0;
                // Walks back from where the column name appears to the space before it, so for
                // "o.nUID" the offset lands on 'o' and the prefix is kept; an empty name is found
                // at index 0, the loop does not run and offset stays 0.
                for (int i = oSQL.IndexOf(sortData); i > 0; i--)
                {
                    if (oSQL[i] == ' ')
                        break;
                    else
                        offset = i;

                }

                // A key that the select text doesn't name is sorted on as it is; with no key the rows keep the query's order.
                if (offset > 0)
                {
                    // Reads the whole word from that offset, so the sort key carries the same
                    // table prefix the query uses.
                    sortData = oSQL.Substring(offset);
                    sortData = parseWord(sortData);
                }
                else if (sortData == "")
                    sortData = "(SELECT NULL)";
            }

            // Without a sort from the query, the OVER clause sorts by the chosen field.
            if (string.IsNullOrEmpty(OrderBy))
            {
                OrderBy = "ORDER BY " + sortData;
            }

            // sortDir goes after the whole ORDER BY text, so "ORDER BY cName" with "DESC" sorts
            // descending; an ORDER BY listing several columns gets DESC on its last column only.
            string x = oSQL.Insert(Pos2, " ROW_NUMBER() OVER ( " + OrderBy + " " + (sortDir == "ASC" ? "" : "DESC") + " ) as row_index, ");

            SB.Append(x);
            // For example "SELECT cName FROM Orders ORDER BY cName" with 1 and 25 becomes "WITH
            // TableInfo AS (SELECT  ROW_NUMBER() OVER ( ORDER BY cName  ) as row_index, cName FROM
            // Orders ) SELECT * FROM TableInfo WHERE row_index BETWEEN 1 AND 25".
            SB.Append(") SELECT * FROM TableInfo WHERE row_index BETWEEN ");
            SB.Append(start);
            SB.Append(" AND ");
            SB.Append(end);

            return SB.ToString();
        }

        /// <summary>
        /// Builds a SELECT for a configured table from its active, non-deleted column rows: each
        /// column is aliased by its field name, or by its value when useUci is set, and the table's
        /// UID column is added as [UID], which is the alias SQLSubselect searches for.
        /// </summary>
        public static string GenerateTableQuery(NorbetraWebDataContext ctx, string tableName, bool useUci = false, decimal singleUID = -1)
        {
            var sb = new StringBuilder();
            string cFromClause = "";
            string cWhereClause = "";
            string cUIDColumn = "";

            // The first active, non-deleted config table with this name; with no match the result
            // is null.
            decimal? nConfigTableUID = ctx.ConfigTables
                .Where(ct => ct.cTableName == tableName && ct.lDeleted == 0 && ct.lActive != 0)
                .Select(ct => ct.nConfigTableUID)
                .FirstOrDefault();

            // Only a stored UID of 0 returns null here; a missing table gets past this check with
            // a null UID.
            if (nConfigTableUID == 0 && nConfigTableUID != null)
                return null;

            // Joins each column row to its config table so the FROM clause, WHERE clause and UID
            // column come along with every column.
            var data = ctx.vw_ConfigTableColumns.Join(ctx.ConfigTables, ctc => ctc.nConfigTableUID, ct => ct.nConfigTableUID, (ctc, ct) => new { ctc, ct })
                .Where(ctc => ctc.ctc.nConfigTableUID == nConfigTableUID.Value && ctc.ctc.lActive != 0 && ctc.ctc.lDeleted == 0 && ctc.ct.lActive != 0 && ctc.ct.lDeleted == 0)
                .Select(ctc => new { column = ctc.ctc.cTableColumnName, field = ctc.ctc.cField, cFromClause = ctc.ct.cFromClause, cWhereClause = ctc.ct.cWhereClause, cUIDColumn = ctc.ct.cUIDColumn, uci = ctc.ctc.cValue })
                .ToList();


            // With no column rows the list is empty and only the UID column is selected, and it
            // has an empty expression because the clauses were never filled.
            sb.Append("SELECT ");
            for(int i=0;i<data.Count;i++)
            {
                // The table-level clauses are taken from the first row that has them; all rows
                // come from the same config table.
                if (string.IsNullOrEmpty(cFromClause))
                    cFromClause = data[i].cFromClause;

                if (string.IsNullOrEmpty(cWhereClause))
                    cWhereClause = data[i].cWhereClause;

                if (string.IsNullOrEmpty(cUIDColumn))
                    cUIDColumn = data[i].cUIDColumn;

                sb.Append(data[i].column);
                sb.Append(" AS [");
                // Values are put inside brackets as they are, so a name with a closing bracket
                // would end the alias early.
                if (useUci)
                    sb.Append(data[i].uci);
                else
                    sb.Append(data[i].field);
                sb.Append("], ");
            }
            // The stored FROM clause follows the select list directly, so it has to carry its own
            // FROM keyword; the WHERE clause likewise.
            sb.Append(cUIDColumn);
            sb.Append(" AS [UID] ");
            sb.Append(cFromClause);
            sb.Append(" ");

            // A singleUID of 0 or more replaces the stored WHERE clause with a match on that UID,
            // for example " WHERE uidcol = 42 "; the default of -1 keeps the stored clause.
            if (singleUID > -1)
            {
                sb.Append(string.Format(" WHERE {0} = {1} ", cUIDColumn, singleUID));
            }
            else
            {
                sb.Append(cWhereClause);
            }

            return sb.ToString();
        }
        /// <summary>
        /// Returns the first word of the input: leading spaces are skipped, then characters are
        /// collected up to the first space, tab or line break, so "  Orders o" gives "Orders".
        /// </summary>
        private static string parseWord(string input)
        {
            string result = "";
            bool read = false;
            for (int i = 0; i < input.Length; i++)
            {
                // Only spaces are skipped; a leading tab or line break starts the word and ends it
                // at once, which gives an empty string.
                if (read || input[i] != ' ')
                {
                    read = true;
                    // Stops at the first whitespace character after the word has started.
                    if (input[i] == '\n' || input[i] == '\t' || input[i] == '\r' || input[i] == ' ')
                        break;
                    else
                        result += input[i];
                }
            }

            return result;
        }
    }
}
