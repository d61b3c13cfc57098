using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Reflection;
using Dapper;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Relies on the connection, transaction, connection string, CommandTimeout, HasFunctions,
    /// HasAnsiString, SyncLocker, DataTypeMap and NumericTypeMap members of CDBMSBase. Only the
    /// SQLite-specific SQL, paging and parameter binding are defined here.
    /// </summary>
    internal class CSQLite : CDBMSBase
    {
        /// <summary>
        /// A fixed, culture-independent layout for dates written as text literals in BETWEEN
        /// clauses. Because it runs from year down to milliseconds with zero padding, two values in
        /// this layout sort as text in the same order as in time.
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
        /// <summary>
        /// Backing counter for PARAM_NUMBER. It is static, so every CSQLite instance in the process
        /// draws parameter numbers from this one sequence.
        /// </summary>
        static int m_PARAM_NUMBER = 0;
        private static Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static int PARAM_NUMBER
        {
            get
            {
                Interlocked.Increment(ref m_PARAM_NUMBER);
                if (m_PARAM_NUMBER > 99999)
                {
                    m_PARAM_NUMBER = 0;
                }
                return m_PARAM_NUMBER;
            }
        }

        /// <summary>
        /// Typed views of the base connection and transaction. The as-casts give null when nothing
        /// is set or the object is not a SQLite type, and most query methods test this before doing
        /// any work.
        /// </summary>
        public SQLiteConnection ConnectionOfDbType => m_Connection as SQLiteConnection;
        public SQLiteTransaction TransactionOfDbType => m_Transaction as SQLiteTransaction;

        /// <summary>
        /// Registers the only placeholder rewrite, which turns the portable ISNULL token into
        /// SQLite's IFNULL(. Every query method applies it when HasFunctions is set. The dictionary
        /// is case-insensitive for lookups, but String.Replace matches the token ordinally, so the
        /// SQL must contain it with exactly this casing.
        /// </summary>
        static CSQLite()
        {
            Functions.Add("#$@ISNULL@$#(", "IFNULL(");
        }

        /// <summary>
        /// Blocks creating an instance from outside without settings; the public constructor is the
        /// way to obtain a working client.
        /// </summary>
        private CSQLite()
        {
        }

        /// <summary>
        /// Builds a version-3 connection string that uses DbName as the data source and adds
        /// Password only when DbPwd holds non-whitespace text. With null settings no connection is
        /// created, so ConnectionOfDbType stays null. In that case Query and QueryPage return null,
        /// QueryList returns an empty list and Query&lt;T&gt; returns default.
        /// </summary>
        public CSQLite(CDbSettings _DbSettings) : base(_DbSettings)
        {
            if (_DbSettings != null)
            {
                if(!string.IsNullOrWhiteSpace(_DbSettings.DbPwd))
                    this.m_ConnectionString = string.Format("Data Source={0};Version=3;Password={1}", _DbSettings.DbName, _DbSettings.DbPwd);
                else
                    this.m_ConnectionString = string.Format("Data Source={0};Version=3;", _DbSettings.DbName);
                // The connection is only created here, not opened. Callers such as
                // SQLiteDataAdapter.Fill, Dapper or OpenTransaction open it when a command runs.
                this.m_Connection = new SQLiteConnection(m_ConnectionString);
            }
        }

        #region Disposing
        bool m_Disposed = false;
        /// <summary>
        /// Sets m_Disposed under SyncLocker, checking it again inside the lock so that two threads
        /// disposing at once do not both pass. This class holds no resources of its own, so
        /// base.Dispose runs on every call and releases the connection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (!m_Disposed)
                        {
                            //Nothing to do
                        }
                        m_Disposed = true;
                    }
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Queries

        /// <param name="maxRecords">Records per one page</param>
        public override IEnumerable<TDbObject> QueryPage<TDbObject>(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            List<TDbObject> listOfTDbObject = null;
            if (ConnectionOfDbType != null)
            {
                // Zero-based index of the first row to keep. Any page number of 1 or less starts
                // at row 0. For example, page 3 with 20 rows per page starts at (3-1)*20 = 40.
                int _startIndex = (pageNumber <= 1) ? 0 : (pageNumber - 1) * maxRecords;
                // Replaces each registered placeholder with its SQLite function before the text is
                // handed to the command.
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }
                using (var sqliteCommand = new SQLiteCommand(sql, ConnectionOfDbType) { CommandTimeout = this.CommandTimeout })
                {
                    // Adds one SQLiteParameter for each public property of the anonymous parameter
                    // object, so that @Id in the SQL is fed by a property named Id.
                    CreateParameters(sqliteCommand, param);

                    using (var sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand))
                    {
                        // The adapter's SelectCommand is the command passed to its constructor.
                        // The timeout is set again here so the adapter runs it with this client's
                        // CommandTimeout.
                        if(sqliteDataAdapter.SelectCommand != null)
                            sqliteDataAdapter.SelectCommand.CommandTimeout = this.CommandTimeout;
                        using (DataTable dt = new DataTable("PAGE_DATA"))
                        {
                            // Runs the full query and skips the first _startIndex rows on the
                            // client side, then keeps at most maxRecords rows. The SQL itself gets
                            // no LIMIT or OFFSET, so later pages still read through every earlier
                            // row. For example, start 40 with max 20 keeps rows 40 to 59.
                            sqliteDataAdapter.Fill(_startIndex, maxRecords, dt);
                            if (dt != null)
                            {
                                // Maps each DataTable row to a TDbObject using the column metadata
                                // that CDbTypeCache keeps for that type.
                                listOfTDbObject = CDbTypeCache.INSTANCE.Convert<TDbObject>(dt);
                            }
                        }

                    }
                }
            }
            // Null when there is no connection; otherwise a list, which is empty when the page is
            // past the last row.
            return listOfTDbObject;
        }

        /// <summary>
        /// Same paging as the generic overload, but returns the DataTable itself. The caller owns
        /// that table and must dispose it.
        /// </summary>
        public override DataTable QueryPage(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            DataTable listOfTDbObject = null;
            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }

                // Page 1 or below starts at row 0. Otherwise the start is
                // (pageNumber-1)*maxRecords; for example, page 2 of 50 starts at 50.
                int _startIndex = (pageNumber <= 1) ? 0 : (pageNumber - 1) * maxRecords;
                using (var sqliteCommand = new SQLiteCommand(sql, ConnectionOfDbType) { CommandTimeout = this.CommandTimeout })
                {
                    CreateParameters(sqliteCommand, param);

                    using (var sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand))
                    {
                        if(sqliteDataAdapter.SelectCommand != null)
                            sqliteDataAdapter.SelectCommand.CommandTimeout = this.CommandTimeout;
                        listOfTDbObject = new DataTable("PAGE_DATA");
                        // Fills only the requested window of rows into the new PAGE_DATA table.
                        sqliteDataAdapter.Fill(_startIndex, maxRecords, listOfTDbObject);
                    }
                }
            }
            return listOfTDbObject;
        }

        /// <summary>
        /// Runs the SQL and returns every row in a new DataTable named DATA. Fill opens the
        /// connection if it is closed and restores its state afterwards. The command timeout comes
        /// from this client's CommandTimeout, not from the commandTimeout argument.
        /// </summary>
        public override DataTable Query(string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            DataTable dt = null;
            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }
                using (var sqliteCommand = new SQLiteCommand(sql, ConnectionOfDbType) { CommandTimeout = this.CommandTimeout })
                {
                    CreateParameters(sqliteCommand, param);

                    using (var sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand))
                    {
                        if (sqliteDataAdapter.SelectCommand != null)
                            sqliteDataAdapter.SelectCommand.CommandTimeout = this.CommandTimeout;
                        dt = new DataTable("DATA");
                        // Fill without a range loads the whole result into memory.
                        sqliteDataAdapter.Fill(dt);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Runs the SQL through Dapper inside the current transaction, if any. SingleOrDefault
        /// returns default when no row comes back and throws when more than one row does, so the
        /// SQL must match at most one row.
        /// </summary>
        public override TDbObject Query<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }
                // CreateParameters returns the same object unless HasAnsiString is set, in which
                // case it returns DynamicParameters that carry DbParameterString values as Dapper
                // DbString.
                return ConnectionOfDbType.Query<TDbObject>(sql, CreateParameters(param), TransactionOfDbType, buffered, commandTimeout, commandType).SingleOrDefault();
            }
            return default(TDbObject);
        }

        /// <summary>
        /// Maps every row of the result to TDbObject through Dapper and returns them as a list.
        /// Without a connection the list is empty rather than null.
        /// </summary>
        public override List<TDbObject> QueryList<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            List<TDbObject> listOfTDbObject = new List<TDbObject>();
            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }
                // ToList forces the whole result to be read even when buffered is false, so the
                // reader is finished before the method returns.
                return ConnectionOfDbType.Query<TDbObject>(sql, CreateParameters(param), TransactionOfDbType, buffered, commandTimeout, commandType).ToList();
            }
            return listOfTDbObject;
        }

        /// <summary>
        /// Builds a SELECT for TDbObject's table from its metadata and adds a WHERE clause with one
        /// equality test per public property of param. It then runs that SQL through Query, which
        /// binds the same param object.
        /// </summary>
        public override DataTable QueryDataTable<TDbObject>(object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            DataTable dt = null;

            if (ConnectionOfDbType != null)
            {
                string sql = "";
                using (var cmdBldr = new CCmdBldr())
                {
                    cmdBldr.Append(CDbCmdBldr.CreateSelectCommand(typeof(TDbObject)));
                    // Appends " WHERE Name=@Name AND …". The returned parameter object is not used
                    // here, because Query binds param again onto its own command.
                    CreateParameters(cmdBldr, param);
                    sql = cmdBldr.Text;
                }

                dt = Query(sql, param, buffered, commandTimeout, commandType);
            }
            return dt;
        }

        /// <summary>
        /// Counts the sqlite_master entries of type table with exactly this name; the result is
        /// true when the count is above zero. Single quotes in the name are doubled so the name
        /// stays inside the string literal. The call goes straight to the connection, so unlike the
        /// query methods it does not check for a missing connection.
        /// </summary>
        public override bool IsTableExist(string TableName, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            return (ConnectionOfDbType.QueryFirst<int>(String.Format("SELECT count(*) FROM sqlite_master WHERE type='table' AND name='{0}';", TableName?.Replace("'", "''")), param, TransactionOfDbType, commandTimeout, commandType) > 0);
        }

        public override bool IsColumnExists(string TableName, string ColumnName)
        {
            if (IsTableExist(TableName))
            {
                string sql = String.Format("PRAGMA table_info('{0}')", TableName?.Replace("'", "''"));   //PRAGMA table_info('MY_TABLE')
                var result = Query(sql);
                if (result != null && result.Rows.Count > 0)
                {
                    // DataTable.Select compares strings without regard to case by default, so "ID"
                    // matches a column named "Id". Quotes are doubled to keep the filter
                    // expression valid.
                    DataRow[] drs = result.Select(string.Format("name='{0}'", ColumnName?.Replace("'", "''")));
                    return (drs != null && drs.Length > 0);
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a column when it is missing and returns true whether the column was added or
        /// already there. The SQL type name comes from the DataTypeMap group of DataType, then from
        /// the exact type name within that group. Under SQLite's type affinity rules, sizes such as
        /// nvarchar(50) are accepted but not enforced.
        /// </summary>
        public override bool CreateColumn(string TableName, string ColumnName, string DataType, int Size, int Precision, bool IsNullable)
        {
            if (!IsColumnExists(TableName, ColumnName))
            {
                using (var cmdBldr = new CCmdBldr())
                {
                    cmdBldr.AppendFormat("ALTER TABLE [{0}] ", TableName);
                    cmdBldr.AppendFormat("ADD [{0}] ", ColumnName);
                    // DataTypeMap maps the CLR type name to a summary group stored as an int,
                    // which is cast back to the enum here.
                    enDrvDataTypeSummary _DataTypeSummary = (enDrvDataTypeSummary)DataTypeMap[DataType];
                    switch (_DataTypeSummary)
                    {
                        case enDrvDataTypeSummary.Boolean:
                            cmdBldr.Append("[tinyint] ");
                            break;
                        case enDrvDataTypeSummary.Char:
                            cmdBldr.AppendFormat("[char]({0}) ", Size);
                            break;
                        case enDrvDataTypeSummary.DateTime:
                            cmdBldr.Append("[datetime] ");
                            break;
                        case enDrvDataTypeSummary.Currency:
                            cmdBldr.Append("[decimal](38,6) ");
                            break;
                        case enDrvDataTypeSummary.Numeric:
                            // Chooses an integer width by exact type name, ignoring case. For
                            // example, "System.Int16" gives smallint and "Byte" gives tinyint. Any
                            // other name in the Numeric group falls through to int.
                            if (string.Compare(DataType, "Numeric", true) == 0)
                            {
                                cmdBldr.Append("[bigint] ");
                            }
                            else if (string.Compare(DataType, "Byte", true) == 0 || string.Compare(DataType, "SByte", true) == 0 ||
                                string.Compare(DataType, "System.Byte", true) == 0 || string.Compare(DataType, "System.SByte", true) == 0)
                            {
                                cmdBldr.Append("[tinyint] ");
                            }
                            else if (string.Compare(DataType, "Int16", true) == 0 || string.Compare(DataType, "UInt16", true) == 0 ||
                                string.Compare(DataType, "System.Int16", true) == 0 || string.Compare(DataType, "System.UInt16", true) == 0)
                            {
                                cmdBldr.Append("[smallint] ");
                            }
                            else if (string.Compare(DataType, "Int32", true) == 0 || string.Compare(DataType, "Int32", true) == 0 ||
                                string.Compare(DataType, "System.Int32", true) == 0 || string.Compare(DataType, "System.UInt32", true) == 0)
                            {
                                cmdBldr.Append("[int] ");
                            }
                            else if (string.Compare(DataType, "Int64", true) == 0 || string.Compare(DataType, "UInt64", true) == 0 ||
                                string.Compare(DataType, "System.Int64", true) == 0 || string.Compare(DataType, "System.UInt64", true) == 0)
                            {
                                cmdBldr.Append("[bigint] ");
                            }
                            else
                            {
                                cmdBldr.Append("[int] ");
                            }
                            break;
                        case enDrvDataTypeSummary.FloatingPoint:
                            // A name that matches none of the branches below adds no type name at
                            // all, so the column is declared with only NULL or NOT NULL.
                            if (string.Compare(DataType, "NumericWithDecimal", true) == 0)
                            {
                                cmdBldr.Append("[decimal](38,6) ");
                            }
                            else if (string.Compare(DataType, "Single", true) == 0 || string.Compare(DataType, "System.Single", true) == 0)//32
                            {
                                cmdBldr.Append("[real] ");
                            }
                            else if (string.Compare(DataType, "Double", true) == 0 || string.Compare(DataType, "System.Double", true) == 0)//64
                            {
                                cmdBldr.Append("[float] ");
                            }
                            else if (string.Compare(DataType, "Decimal", true) == 0 || string.Compare(DataType, "System.Decimal", true) == 0)//128
                            {
                                // Uses the caller's Size and Precision only when both are
                                // positive; for example, 10 and 2 give [decimal](10,2). Otherwise
                                // it uses (38,6).
                                if (Size > 0 && Precision > 0)
                                {
                                    cmdBldr.AppendFormat("[decimal]({0},{1}) ", Size, Precision);
                                }
                                else
                                {
                                    cmdBldr.Append("[decimal](38,6) ");
                                }
                            }
                            break;
                        case enDrvDataTypeSummary.String:
                        default:
                            // Strings and any unmapped group become nvarchar: with Size 100 this
                            // gives nvarchar(100), and with Size 0 or below it gives nvarchar(50).
                            if (Size > 0)
                            {
                                cmdBldr.AppendFormat("[nvarchar]({0}) ", Size);
                            }
                            else
                            {
                                cmdBldr.Append("[nvarchar](50) ");
                            }
                            break;
                    }

                    if (!IsNullable)
                    {
                        cmdBldr.Append("NOT NULL ");
                    }
                    else
                    {
                        cmdBldr.Append("NULL ");
                    }

                    // The ALTER runs in its own transaction. CloseConnection in the finally block
                    // runs after either the commit or the rollback, so the connection is left
                    // closed whatever the outcome.
                    try
                    {
                        this.OpenTransaction();
                        using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                        {
                            sqliteCommand.Connection = ConnectionOfDbType;
                            sqliteCommand.Transaction = TransactionOfDbType;
                            sqliteCommand.CommandText = cmdBldr.ToString();
                            sqliteCommand.ExecuteNonQuery();
                        }
                        CommitTransaction();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        RollbackTransaction();
                        // The exception is thrown again after the rollback, so the caller still
                        // sees the failure.
                        throw ex;
                    }
                    finally
                    {
                        this.CloseConnection();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies CreateTableScript to TableName. An existing table that holds rows is renamed to
        /// a temporary name, the new table is created, the rows are copied back by column name, and
        /// the temporary table is dropped. An existing empty table is simply dropped. A missing
        /// table is just created. All steps share one transaction, so a failure rolls back every
        /// step.
        /// </summary>
        public override bool DropAndCreateTable(string TableName, string CreateTableScript, bool PreserveTableData)
        {
            bool result = false;

            if (IsTableExist(TableName))
            {
                // WHERE 1=0 returns no rows but still gives the table's column list, which is used
                // to build the copy statement.
                DataTable dt = Query(string.Format("SELECT * FROM {0} WHERE 1=0", TableName));
                // Without a column list the rows could not be copied, so the method returns false
                // and changes nothing.
                if (dt == null || dt.Columns == null || dt.Columns.Count == 0)
                {
                    return result;
                }

                // The row count decides between rename-and-copy and a plain drop.
                int rowcount = QueryFirst<int>(string.Format("SELECT COUNT(0) FROM {0}", TableName));
                string columnNamesString = "";
                using (var sqlCmdBldr = new CCmdBldr())
                {
                    foreach (DataColumn item in dt.Columns)
                    {
                        if (sqlCmdBldr.Length > 0)
                        {
                            sqlCmdBldr.Append(",");
                        }
                        sqlCmdBldr.Append(item.ColumnName);
                    }
                    columnNamesString = sqlCmdBldr.ToString();
                }

                // The temporary name is the table name, an underscore and the current Stopwatch
                // tick count in hexadecimal, so repeated runs get different names.
                string tempTable = string.Format("{0}_{1}", TableName, Stopwatch.GetTimestamp().ToString("X"));

                try
                {
                    // Every statement below is attached to this transaction, so the rename,
                    // create, copy and drop either all commit or all roll back.
                    this.OpenTransaction();

                    if (rowcount > 0)
                    {
                        //ALTER TABLE `from_table_name` RENAME TO `to_table_name`; 
                        using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                        {
                            sqliteCommand.CommandText = String.Format(@"alter table '{0}' rename to '{1}';", TableName, tempTable);
                            sqliteCommand.Connection = ConnectionOfDbType;
                            sqliteCommand.Transaction = TransactionOfDbType;
                            sqliteCommand.ExecuteNonQuery();

                        }
                    }
                    else
                    {
                        using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                        {
                            sqliteCommand.CommandText = String.Format(@"drop table '{0}';", TableName);
                            sqliteCommand.Connection = ConnectionOfDbType;
                            sqliteCommand.Transaction = TransactionOfDbType;
                            sqliteCommand.ExecuteNonQuery();
                        }
                    }

                    using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                    {
                        sqliteCommand.CommandText = CreateTableScript;
                        sqliteCommand.Connection = ConnectionOfDbType;
                        sqliteCommand.Transaction = TransactionOfDbType;
                        sqliteCommand.ExecuteNonQuery();
                    }

                    if (rowcount > 0)
                    {
                        using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                        {
                            // Copies every old column by name into the same-named column of the
                            // new table. Each old column must also exist in the new script, or
                            // this INSERT fails and the whole rebuild rolls back.
                            sqliteCommand.CommandText = string.Format("INSERT INTO {0}({1}) SELECT {1} FROM {2}", TableName, columnNamesString, tempTable);
                            sqliteCommand.Connection = ConnectionOfDbType;
                            sqliteCommand.Transaction = TransactionOfDbType;
                            sqliteCommand.ExecuteNonQuery();
                        }

                        using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                        {
                            sqliteCommand.CommandText = String.Format(@"drop table '{0}';", tempTable);
                            sqliteCommand.Connection = ConnectionOfDbType;
                            sqliteCommand.Transaction = TransactionOfDbType;
                            sqliteCommand.ExecuteNonQuery();
                        }
                    }

                    CommitTransaction();
                    return true;
                }
                catch (Exception ex)
                {
                    RollbackTransaction();
                    throw ex;
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            else
            {
                // There is no old table to keep, so only the create script runs, in its own
                // transaction.
                using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                {
                    try
                    {
                        this.OpenTransaction();

                        sqliteCommand.CommandText = CreateTableScript;
                        sqliteCommand.Connection = ConnectionOfDbType;
                        sqliteCommand.Transaction = TransactionOfDbType;
                        sqliteCommand.ExecuteNonQuery();
                        CommitTransaction();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        RollbackTransaction();
                        throw ex;
                    }
                    finally
                    {
                        this.CloseConnection();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Looks for an index with this name in sqlite_master. The format string only uses {1}, so
        /// the check is by index name alone, whatever table the index belongs to. The query runs
        /// with no transaction.
        /// </summary>
        public override bool IsIndexExists(string TableName, string IndexName)
        {
            return (ConnectionOfDbType.QueryFirst<int>(String.Format("SELECT COUNT(0) FROM sqlite_master WHERE type='index' AND name = '{1}'", TableName, IndexName?.Replace("'", "''")),
                    default(object), null, default(int?), default(CommandType?)) > 0);
        }

        /// <summary>
        /// Returns true when a single index on the table covers every requested column, in any
        /// order and with any extra columns. For example, an index on (A,B,C) matches ["B","A"]. A
        /// blank table name or an empty column list gives false.
        /// </summary>
        public override bool IsIndexExists(string TableName, string[] ColumnNames)
        {
            if (!(string.IsNullOrWhiteSpace(TableName) || (ColumnNames == null || ColumnNames.Length == 0)))
            {
                //Get the name of indexes from the created table
                string sql = String.Format("PRAGMA index_list({0})", TableName);
                var result = Query(sql);
                if (result != null && result.Rows.Count > 0)
                {
                    foreach (DataRow dr in result.Rows)
                    {
                        //Get the column names from each index
                        if (dr["name"] != DBNull.Value)
                        {
                            sql = String.Format("PRAGMA index_info({0})", Convert.ToString(dr["name"]));
                            var result_i_info = Query(sql);
                            if (result_i_info != null && result_i_info.Rows.Count > 0)
                            {
                                // Counts how many requested names appear in this index. Select
                                // ignores case by default, and a name repeated in ColumnNames is
                                // counted each time it appears.
                                int matchCount = 0;
                                for (int i = 0; i < ColumnNames.Length; i++)
                                {
                                    DataRow[] drs = result_i_info.Select(string.Format("name='{0}'", ColumnNames[i]));
                                    if (drs != null && drs.Length > 0)
                                    {
                                        matchCount++;
                                    }
                                }
                                // All requested names were found in this one index; matches spread
                                // across different indexes are not combined.
                                if (ColumnNames.Length == matchCount)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the per-table migration for every table listed in this database's sqlite_master,
        /// using this database's table names as the list. It returns true regardless of what each
        /// table's migration does.
        /// </summary>
        public override bool MigrateDataFrom(CDbSettings _SourceDbSettings)
        {
            var result = Query("SELECT name FROM sqlite_master WHERE type = 'table'", default(object), true, default(int?), default(CommandType?));
            if (result != null && result.Rows.Count > 0)
            {
                string table_name = "";
                // The list can include internal tables such as sqlite_sequence when they exist,
                // and those are migrated like any other table.
                foreach (var row in result.Rows)
                {
                    table_name = CDbTypeHelper.ToStr(((DataRow)row)["name"], "");
                    if (!string.IsNullOrWhiteSpace(table_name))
                    {
                        MigrateDataFrom(_SourceDbSettings, table_name);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Copies rows of TableName from the database described by _SourceDbSettings into this
        /// database. Only columns present on both sides are copied. Rows whose primary-key values
        /// already exist here are skipped. The method always returns true.
        /// </summary>
        public override bool MigrateDataFrom(CDbSettings _SourceDbSettings, string TableName)
        {
            bool result = true;

            // Gets the target's column list in target order; WHERE 1=0 returns only the schema.
            var tgt_dt = Query(string.Format("SELECT * FROM {0} WHERE 1=0", TableName));

            var _PKColumns = Query(string.Format("PRAGMA table_info({0})", TableName));
            Dictionary<string, string> PKColnsDictionary = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            if (_PKColumns != null && _PKColumns.Rows.Count > 0)
            {
                foreach (DataRow dr in _PKColumns.Rows)
                {
                    int iscol_pk = CDbTypeHelper.ToInt32(dr["pk"], 0) ?? 0;
                    if (iscol_pk > 0)
                    {
                        string ColName = CDbTypeHelper.ToStr(dr["name"], "");
                        if (!string.IsNullOrWhiteSpace(ColName))
                        {
                            PKColnsDictionary[ColName] = ColName;
                        }
                    }
                }
            }

            DataTable src_dt = null;
            // A separate client for the source database, used only to read that table's column
            // list; it is disposed right after.
            using (var db = new CDbClient(_SourceDbSettings))
            {
                src_dt = db.Query(string.Format("SELECT * FROM {0} WHERE 1=0", TableName), buffered: true);
            }

            string columnNamesString = "";
            Dictionary<string, string> CommonColumnsDictionary = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            using (var cmdBldr = new CCmdBldr())
            {
                // Keeps only the target columns that the source also has, in target order. A table
                // with no shared columns leaves the string empty and nothing is copied.
                if (src_dt != null && src_dt.Columns.Count > 0
                    && tgt_dt != null && tgt_dt.Columns.Count > 0)
                {
                    foreach (DataColumn dc in tgt_dt.Columns)
                    {
                        if (src_dt.Columns.Contains(dc.ColumnName))
                        {
                            if (cmdBldr.Length > 0)
                            {
                                cmdBldr.Append(",");
                            }
                            cmdBldr.Append(dc.ColumnName);
                            CommonColumnsDictionary[dc.ColumnName] = dc.ColumnName;
                        }
                    }
                    columnNamesString = cmdBldr.ToString();
                }
            }

            if (!string.IsNullOrWhiteSpace(columnNamesString))
            {
                string tsql = "";
                using (var cmdBldr = new CCmdBldr())
                {
                    // Builds the insert once, with parameters named after the columns. For
                    // example, shared columns Id and Name give INSERT INTO T(Id,Name)
                    // VALUES(@Id,@Name).
                    cmdBldr.AppendFormat("INSERT INTO {0}({1}) VALUES(", TableName, columnNamesString);

                    int _colCounter = 0;
                    foreach (string ColumnName in CommonColumnsDictionary.Keys)
                    {
                        if (_colCounter == 0)
                        {
                            cmdBldr.AppendFormat("@{0}", ColumnName);
                        }
                        else
                        {
                            cmdBldr.AppendFormat(",@{0}", ColumnName);
                        }
                        _colCounter++;
                    }
                    cmdBldr.Append(")");
                    tsql = cmdBldr.ToString();
                }

                // The source client's Connection is cast to SQLiteConnection below, so the source
                // database must also be SQLite.
                using (var srcCon = new CDbClient(_SourceDbSettings))
                {
                    int srcRecordCount = 0;

                    // Takes the source row count before streaming, to bound the read loop below.
                    using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                    {
                        sqliteCommand.Connection = (SQLiteConnection)srcCon.Connection;
                        sqliteCommand.Connection.Open();
                        sqliteCommand.CommandText = string.Format("SELECT COUNT(0) FROM {0}", TableName);
                        object countScalar = sqliteCommand.ExecuteScalar();
                        sqliteCommand.Connection.Close();
                        // ToInt32 with a default of 0 gives a value even when the scalar is null,
                        // so .Value does not throw there.
                        srcRecordCount = CDbTypeHelper.ToInt32(countScalar, 0).Value;
                    }

                    // Streams the shared columns from the source with a data reader, so rows are
                    // not all held in memory at once.
                    using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                    {
                        sqliteCommand.Connection = (SQLiteConnection)srcCon.Connection;
                        sqliteCommand.Connection.Open();
                        sqliteCommand.CommandText = string.Format("SELECT {0} FROM {1}", columnNamesString, TableName);
                        using (SQLiteDataReader sqliteReader = sqliteCommand.ExecuteReader())
                        {
                            if (sqliteReader.HasRows)
                            {
                                int counter = 0;
                                while (sqliteReader.Read())
                                {
                                    counter++;
                                    // When the target table has a primary key, this probes the
                                    // target for the current row's key. For a key of (Id) the
                                    // probe is "SELECT COUNT(0) FROM T WHERE Id=@Id ", and for a
                                    // key of (A,B) it is "A=@A  AND B=@B ".
                                    if (PKColnsDictionary.Count > 0)
                                    {
                                        using (var sqliteCommand1 = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                                        {
                                            sqliteCommand1.CommandText = string.Format("SELECT COUNT(0) FROM {0} WHERE ", TableName);
                                            foreach (string ColName in PKColnsDictionary.Keys)
                                            {
                                                // The number of parameters added so far tells
                                                // whether this is the first key column, and so
                                                // whether " AND " is needed.
                                                if (sqliteCommand1.Parameters.Count > 0)
                                                {
                                                    sqliteCommand1.CommandText += " AND ";
                                                }
                                                sqliteCommand1.CommandText += string.Format("{0}=@{0} ", ColName);
                                                sqliteCommand1.Parameters.AddWithValue(ColName, sqliteReader[ColName]);
                                            }
                                            // Each probe and each insert opens and closes the
                                            // target connection, and they run without a
                                            // transaction, so each row is committed as it is
                                            // written.
                                            sqliteCommand1.Connection = (SQLiteConnection)this.Connection;
                                            sqliteCommand1.Connection.Open();
                                            var countScalar = sqliteCommand1.ExecuteScalar();
                                            sqliteCommand1.Connection.Close();

                                            int recordCount = CDbTypeHelper.ToInt32(countScalar, 0) ?? 0;
                                            if (recordCount > 0)
                                            {
                                                // The key already exists in the target, so this row
                                                // is skipped. The continue also skips the counter
                                                // check at the end of the loop.
                                                continue;
                                            }
                                        }
                                    }

                                    // Binds every shared column of the current source row to its
                                    // @Name parameter and inserts the row into the target.
                                    using (var sqliteCommand3 = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                                    {
                                        sqliteCommand3.CommandText = tsql;
                                        foreach (string ColumnName in CommonColumnsDictionary.Keys)
                                        {
                                            sqliteCommand3.Parameters.AddWithValue(string.Format("@{0}", ColumnName), sqliteReader[ColumnName]);
                                        }
                                        sqliteCommand3.Connection = (SQLiteConnection)this.Connection;
                                        sqliteCommand3.Connection.Open();
                                        sqliteCommand3.ExecuteNonQuery();
                                        sqliteCommand3.Connection.Close();
                                    }

                                    // Ends the loop once more rows have been read than the earlier
                                    // count. For example, with a count of 10 it stops after an
                                    // 11th row, if rows were added in the meantime.
                                    if (counter > srcRecordCount)
                                    {
                                        break;
                                    }
                                }
                            }
                            sqliteCommand.Connection.Close();
                        }
                    }

                    DataTable src_dt1 = null;
                    using (var db = new CDbClient(_SourceDbSettings))
                    {
                        src_dt1 = db.Query(string.Format("SELECT {0} FROM {1}", columnNamesString, TableName));
                    }

                    if (src_dt1 != null && src_dt1.Rows.Count > 0)
                    {
                        using (var cmdBldr = new CCmdBldr())
                        {
                            cmdBldr.AppendFormat("INSERT INTO {0}({1}) VALUES(", TableName, columnNamesString);

                            int _colCounter = 0;
                            foreach (string ColumnName in CommonColumnsDictionary.Keys)
                            {
                                if (_colCounter == 0)
                                {
                                    cmdBldr.AppendFormat("@{0}", ColumnName);
                                }
                                else
                                {
                                    cmdBldr.AppendFormat(",@{0}", ColumnName);
                                }
                                _colCounter++;
                            }
                            cmdBldr.Append(")");

                            foreach (DataRow dr in src_dt1.Rows)
                            {
                                if (PKColnsDictionary.Count > 0)
                                {
                                    using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                                    {
                                        sqliteCommand.CommandText = string.Format("SELECT COUNT(0) FROM {0} WHERE ", TableName);
                                        foreach (string ColName in PKColnsDictionary.Keys)
                                        {
                                            if (sqliteCommand.Parameters.Count > 0)
                                            {
                                                sqliteCommand.CommandText += " AND ";
                                            }
                                            sqliteCommand.CommandText += string.Format("{0}=@{0} ", ColName);
                                            sqliteCommand.Parameters.AddWithValue(ColName, dr[ColName]);
                                        }
                                        using (var tgtCon = new CDbClient(_SourceDbSettings))
                                        {
                                            sqliteCommand.Connection = (SQLiteConnection)tgtCon.Connection;
                                            sqliteCommand.Connection.Open();
                                            var countScalar = sqliteCommand.ExecuteScalar();
                                            sqliteCommand.Connection.Close();

                                            int recordCount = CDbTypeHelper.ToInt32(countScalar, 0) ?? 0;
                                            if (recordCount > 0)
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                }

                                using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
                                {
                                    sqliteCommand.CommandText = cmdBldr.ToString();
                                    foreach (string ColumnName in CommonColumnsDictionary.Keys)
                                    {
                                        sqliteCommand.Parameters.AddWithValue(string.Format("@{0}", ColumnName), dr[ColumnName]);
                                    }
                                    using (var tgtCon = new CDbClient(_SourceDbSettings))
                                    {
                                        sqliteCommand.Connection = (SQLiteConnection)tgtCon.Connection;
                                        sqliteCommand.Connection.Open();
                                        sqliteCommand.ExecuteNonQuery();
                                        sqliteCommand.Connection.Close();
                                    }
                                }
                            }

                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the names of all tables in sqlite_master, skipping blank names. The list is
        /// empty when the query returns nothing.
        /// </summary>
        public override List<string> GetListOfTables()
        {
            List<string> list = new List<string>();
            var result = Query("SELECT name FROM sqlite_master WHERE type = 'table'", default(object), true, default(int?), default(CommandType?));
            if (result != null && result.Rows.Count > 0)
            {
                string table_name = "";
                foreach (var row in result.Rows)
                {
                    table_name = CDbTypeHelper.ToStr(((DataRow)row)["name"], "");
                    if (!string.IsNullOrWhiteSpace(table_name))
                    {
                        list.Add(table_name);
                    }
                }
            }
            return list;
        }

        #endregion

        #region helper functions
        /// <summary>
        /// Rewrites placeholders, counts the rows the SQL returns through the base GetRecordCount,
        /// and rounds up to whole pages. For example, 45 rows at 20 per page gives 45/20 = 2 plus 1
        /// for the remainder, which is 3. A recordsPerPage of 0 throws DivideByZeroException.
        /// </summary>
        public override int GetPageCount(int recordsPerPage, string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            int totalRecords;
            int totalPages;

            if (HasFunctions)
            {
                foreach (string key in Functions.Keys)
                {
                    sql = sql.Replace(key, Functions[key]);
                }
            }
            totalRecords = GetRecordCount(sql, CreateParameters(param), buffered, commandTimeout, commandType, null);
            totalPages = (totalRecords / recordsPerPage) + ((totalRecords % recordsPerPage) > 0 ? 1 : 0);
            return totalPages;
        }

        /// <summary>
        /// For DateTime columns, writes an inclusive BETWEEN using the first two filter values
        /// formatted with DATE_TIME_FORMAT. A value that CDbTypeHelper.ToDateTime cannot convert
        /// falls back to its default: the start of the current day for the lower bound and the end
        /// of the current day for the upper bound. Every other type is handled by the base
        /// implementation. A null filter gives an empty string.
        /// </summary>
        public override string BuildWhereClause(CDbFilter _Filter)
        {
            string result = "";
            if (_Filter != null)
            {
                using (var cmdBldr = new CCmdBldr())
                {
                    // A CLR type missing from DataTypeMap becomes -1, which is never DateTime, so
                    // the base builds the clause for it.
                    enDrvDataTypeSummary _DataTypeSummary = (enDrvDataTypeSummary)(DataTypeMap.TryGetValue(_Filter.CLRDataType, out int _DataTypeGroup) ? _DataTypeGroup : -1);
                    if (_DataTypeSummary == enDrvDataTypeSummary.DateTime)
                    {
                        cmdBldr.AppendFormat(" ({0} BETWEEN '{1}' AND '{2}') ",
                            _Filter.GetFQNColumnName(),
                            CDbTypeHelper.ToDateTime(_Filter.Values[0], CDbTypeHelper.ToStartOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT),
                            CDbTypeHelper.ToDateTime(_Filter.Values[1], CDbTypeHelper.ToEndOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT)
                        );
                    }
                    else
                    {
                        cmdBldr.Append(base.BuildWhereClause(_Filter));
                    }
                    result = cmdBldr.Text;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds an inclusive date-range test and prefixes the table when one is given. For
        /// example, "Orders" and "Created" give " (Orders.Created BETWEEN 'from' AND 'to') " with
        /// both bounds in DATE_TIME_FORMAT. A blank column name gives an empty string.
        /// </summary>
        public override string BuildWhereClause(string tableName, string columnName, DateTime fromDate, DateTime toDate)
        {
            if (!string.IsNullOrWhiteSpace(columnName))
            {
                string fqnColumnName = columnName;
                if (!string.IsNullOrWhiteSpace(tableName))
                {
                    fqnColumnName = tableName + "." + columnName;
                }
                return string.Format(" ({0} BETWEEN '{1}' AND '{2}') ", fqnColumnName, fromDate.ToString(DATE_TIME_FORMAT), toDate.ToString(DATE_TIME_FORMAT));
            }
            return "";
        }

        /// <summary>
        /// Turns each entry of the list into one SQL statement ending in ";", adds all their
        /// parameters to a single shared command, and runs the whole batch once inside a
        /// transaction. It returns what ExecuteNonQuery reports. A null or empty list returns 0
        /// without touching the connection. The list is disposed in the finally block whether the
        /// batch succeeds or fails.
        /// </summary>
        public override int SaveChanges(CDbObjectList _DbObjectList)
        {
            int result = 0;
            if (_DbObjectList == null || _DbObjectList.Count == 0)
            {
                return result;
            }
            using (var cmdBldr = new CCmdBldr(1024))
            using (var sqliteCommand = new SQLiteCommand() { CommandTimeout = this.CommandTimeout })
            {
                // Null entries are skipped. Parameter names come from PARAM_NUMBER, so statements
                // within the batch do not reuse a name until the counter wraps.
                for (int i = 0; i < _DbObjectList.Count; i++)
                {
                    if (_DbObjectList[i] != null)
                    {
                        // An EntityWrapper carries column values and key values in dictionaries
                        // instead of typed properties, so it is handled by the wrapper overloads
                        // below.
                        EntityWrapper entityWrapper = _DbObjectList[i].Entity as EntityWrapper;
                        if (entityWrapper != null)
                        {
                            // A wrapper in the Unknown state stops the whole batch with an
                            // exception, before any statement has run.
                            if (_DbObjectList[i].State == enDbObjectState.Unknown)
                            {
                                throw new Exception("EntityWrapper DbObjectState is Unknown. .");
                            }

                            switch (_DbObjectList[i].State)
                            {
                                // A wrapper in the Insert state adds no statement; only Update and
                                // Delete are generated for wrappers.
                                case enDbObjectState.Insert:
                                    break;
                                case enDbObjectState.Update:
                                    cmdBldr.Append(CreateUpdateCommandInternal(entityWrapper, sqliteCommand, enDbLogicalOperator.AND));
                                    cmdBldr.AppendLine(";");
                                    break;
                                case enDbObjectState.Delete:
                                    cmdBldr.Append(CreateDeleteCommandInternal(entityWrapper, sqliteCommand, enDbLogicalOperator.AND));
                                    cmdBldr.AppendLine(";");
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // For typed entities, Insert, Update and Delete each add one
                            // statement; Unknown, InsertOrUpdate, InsertIfNotExists and Skip add
                            // nothing.
                            switch (_DbObjectList[i].State)
                            {
                                case enDbObjectState.Unknown: break;
                                case enDbObjectState.InsertOrUpdate:
                                    break;
                                case enDbObjectState.InsertIfNotExists: break;
                                case enDbObjectState.Skip: break;
                                case enDbObjectState.Insert:
                                    cmdBldr.Append(CreateInsertCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, sqliteCommand));
                                    cmdBldr.AppendLine(";");
                                    break;
                                case enDbObjectState.Update:
                                    cmdBldr.Append(CreateUpdateCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, sqliteCommand));
                                    cmdBldr.AppendLine(";");
                                    break;
                                case enDbObjectState.Delete:
                                    cmdBldr.Append(CreateDeleteCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, sqliteCommand));
                                    cmdBldr.AppendLine(";");
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                // The whole batch is a single command text. If any statement fails, the rollback
                // undoes the statements that already ran in the batch.
                sqliteCommand.CommandText = cmdBldr.Text;
                try
                {
                    OpenTransaction();

                    sqliteCommand.Connection = ConnectionOfDbType;
                    sqliteCommand.Transaction = TransactionOfDbType;
                    sqliteCommand.CommandTimeout = this.CommandTimeout;
                    result = sqliteCommand.ExecuteNonQuery();

                    CommitTransaction();
                }
                catch (Exception e)
                {
                    RollbackTransaction();
                    throw e;
                }
                finally
                {
                    this.CloseConnection();
                    CDisposable.DisposeSafely(_DbObjectList);
                }
            }
            return result;
        }

        #region Private
        private string CreateInsertCommandInternal(Type type, Object dbObj, SQLiteCommand cmd)
        {
            string result = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return result;
            }
            CDbTypeInfo _DbType = CDbTypeCache.INSTANCE[type];
            using (var strBldr1 = new CCmdBldr())
            using (var strBldr2 = new CCmdBldr())
            {
                string paramName = "";
                for (int i = 0; i < _DbType.Count; i++)
                {
                    CPropertyInfo _DbTypeProperty = _DbType[i];
                    PropertyInfo _PropertyInfo = _DbTypeProperty.PROPERTYINFO;
                    if (_PropertyInfo != null && _DbTypeProperty.IsOk2Insert)
                    {
                        Object propertyValue = _PropertyInfo.GetValue(dbObj, null /* no index */);
                        if(propertyValue != null)
                        {
                            if (strBldr1.Length > 0)
                            {
                                strBldr1.Append(",");
                            }
                            strBldr1.Append(_DbTypeProperty.NAME);

                            if (strBldr2.Length > 0)
                            {
                                strBldr2.Append(",");
                            }

                            if (NumericTypeMap.ContainsKey(_PropertyInfo.PropertyType))
                            {
                                strBldr2.Append(Convert.ToString(propertyValue, CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                paramName = string.Format("@p{0}", PARAM_NUMBER);
                                strBldr2.Append(paramName);
                                cmd.Parameters.AddWithValue(paramName, propertyValue);
                            }
                        }
                        
                    }
                }
                result = string.Format("INSERT INTO {0}({1}) VALUES({2})", _DbType.NAME, strBldr1.ToString(), strBldr2.ToString());
            }
            return result;
        }

        /// <summary>
        /// Builds "UPDATE table SET col=val,… WHERE …" over every property marked IsOk2Update. A
        /// null numeric value is written as the literal null. A null byte array is bound as an
        /// empty array, and other nulls are bound as DBNull. The WHERE clause comes from the
        /// columns named in _WhereClauseColumns, or from the key properties when no columns are
        /// named.
        /// </summary>
        private string CreateUpdateCommandInternal(Type type, Object dbObj, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string result = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return result;
            }
            CDbTypeInfo _DbType = CDbTypeCache.INSTANCE[type];
            using (var cmdBldr = new CCmdBldr())
            {
                string paramName = "";
                for (int i = 0; i < _DbType.Count; i++)
                {
                    CPropertyInfo _DbTypeProperty = _DbType[i];
                    PropertyInfo _PropertyInfo = _DbTypeProperty.PROPERTYINFO;
                    if (_PropertyInfo != null  && _DbTypeProperty.IsOk2Update)
                    {
                        if (cmdBldr.Length > 0)
                        {
                            cmdBldr.Append(",");
                        }

                        Object propertyValue = _DbType[i].PROPERTYINFO.GetValue(dbObj, null /* no index */);
                        if (NumericTypeMap.ContainsKey(_PropertyInfo.PropertyType))
                        {
                            cmdBldr.AppendFormat("{0}={1}", _DbTypeProperty.NAME, (propertyValue == null) ? "null" : Convert.ToString(propertyValue, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            paramName = string.Format("@p{0}", PARAM_NUMBER);
                            cmdBldr.AppendFormat("{0}={1}", _DbType[i].NAME, paramName);
                            if(_DbType[i].DATATYPE == enCLRDataType.BYTEARRAY)
                            {
                                cmd.Parameters.AddWithValue(paramName, (propertyValue == null) ? new byte[0]{ } : propertyValue);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue(paramName, (propertyValue == null) ? DBNull.Value : propertyValue);
                            }
                        }
                    }
                }
                result = string.Format("UPDATE {0} SET {1} WHERE {2}", _DbType.NAME, cmdBldr.ToString(), CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns));
            }
            return result;
        }

        /// <summary>
        /// Builds "DELETE FROM table WHERE …" using the same WHERE rules as the update. A null
        /// type, or the EntityWrapper type itself, gives an empty string.
        /// </summary>
        private string CreateDeleteCommandInternal(Type type, Object dbObj, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string result = "";
            if (type == null)
            {
                return result;
            }
            if(type == typeof(EntityWrapper))
            {
                return result;
            }
            CDbTypeInfo _DbType = CDbTypeCache.INSTANCE[type];
            result = string.Format("DELETE FROM {0} WHERE {1}", _DbType.NAME, CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns));
            return result;
        }

        private string CreateUpdateCommandInternal(EntityWrapper entityWrapper, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string result = "";
            if (entityWrapper == null || entityWrapper.Properties.Count == 0 || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return result;
            }
            using (var cmdBldr = new CCmdBldr())
            {
                string paramName = "";
                foreach (string property in entityWrapper.Properties.Keys)
                {
                    if (cmdBldr.Length > 0)
                    {
                        cmdBldr.Append(",");
                    }
                    paramName = string.Format("@p{0}", PARAM_NUMBER);
                    cmdBldr.AppendFormat("{0}={1}", property, paramName);
                    object val = entityWrapper.Properties[property];
                    cmd.Parameters.AddWithValue(paramName, (val == null) ? DBNull.Value : val);
                }
                result = string.Format("UPDATE {0} SET {1} WHERE {2}", entityWrapper.EntityType.Name, cmdBldr.ToString(), CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator));
            }
            return result;
        }

        /// <summary>
        /// Builds a DELETE whose WHERE clause comes from the wrapper's WhereClauseProperties.
        /// Without any WHERE values it returns an empty string, so no unconditional delete is
        /// generated.
        /// </summary>
        private string CreateDeleteCommandInternal(EntityWrapper entityWrapper, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string result = "";
            if (entityWrapper == null || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return result;
            }
            result = string.Format("DELETE FROM {0} WHERE {1}", entityWrapper.EntityType.Name, CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator));
            return result;
        }

        private string CreateWhereClauseInternal(Type type, Object dbObj, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string result = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return result;
            }
            CDbTypeInfo _DbType = CDbTypeCache.INSTANCE[type];

            string paramName = "";
            if (_WhereClauseColumns != null && _WhereClauseColumns.Length > 0)
            {
                using (var cmdBldr = new CCmdBldr())
                {
                    for (int i = 0; i < _WhereClauseColumns.Length; i++)
                    {
                        if (string.IsNullOrWhiteSpace(_WhereClauseColumns[i]) || !_DbType.PROPERTIES.ContainsKey(_WhereClauseColumns[i]))
                        {
                            continue;
                        }

                        // The joiner is added only after the first test, so the clause never
                        // starts with AND or OR.
                        if (cmdBldr.Length > 0)
                        {
                            cmdBldr.Append((_LogicalOperator == enDbLogicalOperator.AND) ? " AND " : " OR ");
                        }

                        PropertyInfo pi = _DbType[i].PROPERTYINFO;
                        Object propertyValue = pi.GetValue(dbObj, null /* no index */);
                        if (NumericTypeMap.ContainsKey(pi.PropertyType))
                        {
                            cmdBldr.AppendFormat("{0}={1}", _WhereClauseColumns[i], (propertyValue == null) ? "null" : Convert.ToString(propertyValue, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            paramName = string.Format("@p{0}", PARAM_NUMBER);
                            cmdBldr.AppendFormat("{0}={1}", _WhereClauseColumns[i], paramName);
                            cmd.Parameters.AddWithValue(paramName, (propertyValue == null) ? DBNull.Value : propertyValue);
                        }
                    }
                    result = cmdBldr.Text;
                }
            }
            else
            {
                // Without named columns, the key properties decide which rows match. A type with
                // no IsKey property gives an empty string.
                using (var cmdBldr = new CCmdBldr())
                {
                    for (int i = 0; i < _DbType.Count; i++)
                    {
                        CPropertyInfo  _DbTypeProperty = _DbType[i];
                        PropertyInfo pi = _DbTypeProperty.PROPERTYINFO;
                        if (_DbTypeProperty.IsKey)
                        {
                            if (cmdBldr.Length > 0)
                            {
                                cmdBldr.Append((_LogicalOperator == enDbLogicalOperator.AND) ? " AND " : " OR ");
                            }

                            Object propertyValue = pi.GetValue(dbObj, null /* no index */);
                            if (NumericTypeMap.ContainsKey(pi.PropertyType))
                            {
                                cmdBldr.AppendFormat("{0}={1}", _DbTypeProperty.NAME, (propertyValue == null) ? "null" : Convert.ToString(propertyValue, CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                paramName = string.Format("@p{0}", PARAM_NUMBER);
                                cmdBldr.AppendFormat("{0}={1}", _DbType[i].NAME, paramName);
                                cmd.Parameters.AddWithValue(paramName, (propertyValue == null) ? DBNull.Value : propertyValue);
                            }
                        }
                    }
                    result = cmdBldr.Text;
                }
            }
            return result;
        }

        private string CreateWhereClauseInternal(EntityWrapper entityWrapper, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string result = "";
            if (entityWrapper == null || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return result;
            }

            using (var cmdBldr = new CCmdBldr())
            {
                string paramName = "";
                foreach (string property in entityWrapper.WhereClauseProperties.Keys)
                {
                    if (cmdBldr.Length > 0)
                    {
                        cmdBldr.Append((_LogicalOperator == enDbLogicalOperator.AND) ? " AND " : " OR ");
                    }
                    paramName = string.Format("@p{0}", PARAM_NUMBER);
                    cmdBldr.AppendFormat("{0}={1}", property, paramName);
                    object val = entityWrapper.WhereClauseProperties[property];
                    cmd.Parameters.AddWithValue(paramName, (val == null) ? DBNull.Value : val);
                }
                result = cmdBldr.Text;
            }
            return result;
        }

        /// <summary>
        /// Prepares a parameter object for Dapper. When HasAnsiString is set, each public instance
        /// property is copied into DynamicParameters, and any DbParameterString is turned into a
        /// Dapper DbString that keeps its ANSI, fixed-length and length settings. When
        /// HasAnsiString is not set, or param is null or has no properties, param is returned
        /// unchanged.
        /// </summary>
        private Object CreateParameters(Object param)
        {
            if (param != null && this.HasAnsiString)
            {
                PropertyInfo[] pis = param.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                if (pis != null && pis.Length > 0)
                {
                    DynamicParameters newparams = new DynamicParameters();

                    string propertyName = null;
                    Object propertyValue = null;
                    for (int ctr = 0; ctr < pis.Length; ctr++)
                    {
                        propertyName = pis[ctr].Name;
                        propertyValue = pis[ctr].GetValue(param, null);
                        DbParameterString param1 = (propertyValue as DbParameterString);
                        if (param1 == null)
                        {
                            newparams.Add(propertyName, propertyValue);
                        }
                        else
                        {
                            newparams.Add(propertyName, new DbString()
                            {
                                IsAnsi = param1.IsAnsi,
                                IsFixedLength = param1.IsFixedLength,
                                Length = param1.Length,
                                Value = param1.Value
                            });
                        }
                    }
                    param = newparams;
                }
            }
            return param;
        }

        private Object CreateParameters(CCmdBldr cmdBldr, Object param)
        {
            if (param != null)
            {
                PropertyInfo[] pis = param.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                if (pis != null && pis.Length > 0)
                {
                    DynamicParameters newparams = null;
                    if (this.HasAnsiString)
                    {
                        newparams = new DynamicParameters();
                    }
                    cmdBldr.Append(" WHERE ");
                    string propertyName = null;
                    Object propertyValue = null;
                    for (int ctr = 0; ctr < pis.Length; ctr++)
                    {
                        propertyName = pis[ctr].Name;
                        propertyValue = pis[ctr].GetValue(param, null);
                        // The first property gets no leading AND, so the clause reads WHERE a AND
                        // b.
                        if (ctr > 0)
                            cmdBldr.Append(" AND ");
                        cmdBldr.AppendFormat("{0}=@{0}", propertyName);

                        if (this.HasAnsiString)
                        {
                            DbParameterString param1 = (propertyValue as DbParameterString);
                            if (param1 == null)
                            {
                                newparams.Add(propertyName, propertyValue);
                            }
                            else
                            {
                                newparams.Add(propertyName, new DbString()
                                {
                                    IsAnsi = param1.IsAnsi,
                                    IsFixedLength = param1.IsFixedLength,
                                    Length = param1.Length,
                                    Value = param1.Value
                                });
                            }
                        }
                    }
                    if (this.HasAnsiString)
                    {
                        param = newparams;
                    }
                }
            }
            return param;
        }

        /// <summary>
        /// Adds one SQLiteParameter to the command for each public instance property of param,
        /// named after the property, with null values sent as DBNull. When HasAnsiString is set, a
        /// DbParameterString with a value is bound as AnsiString, or as AnsiStringFixedLength when
        /// IsFixedLength is set, with its Length as the parameter size. A DbParameterString whose
        /// Value is null is bound as DBNull.
        /// </summary>
        private void CreateParameters(SQLiteCommand sqliteCommand, Object param)
        {
            if (param != null)
            {
                PropertyInfo[] pis = param.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                if (pis != null && pis.Length > 0)
                {
                    string propertyName = null;
                    Object propertyValue = null;
                    for (int ctr = 0; ctr < pis.Length; ctr++)
                    {
                        propertyName = pis[ctr].Name;
                        propertyValue = pis[ctr].GetValue(param, null);

                        if (!this.HasAnsiString)
                        {
                            sqliteCommand.Parameters.AddWithValue(propertyName, (propertyValue == null) ? DBNull.Value : propertyValue);
                        }
                        else
                        {
                            DbParameterString param1 = (propertyValue as DbParameterString);
                            if (param1 == null)
                            {
                                sqliteCommand.Parameters.AddWithValue(propertyName, (propertyValue == null) ? DBNull.Value : propertyValue);
                            }
                            else
                            {
                                if (param1.Value == null)
                                {
                                    sqliteCommand.Parameters.AddWithValue(propertyName, DBNull.Value);
                                }
                                else
                                {
                                    if (param1.IsFixedLength)
                                    {
                                        sqliteCommand.Parameters.Add(new SQLiteParameter(propertyName,DbType.AnsiStringFixedLength, param1.Length){ Value = param1.Value});
                                    }
                                    else
                                    {
                                        sqliteCommand.Parameters.Add(new SQLiteParameter(propertyName, DbType.AnsiString, param1.Length){ Value = param1.Value});
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
