/*
 * Implements the VistaDB version of the shared database base class. It builds a pooled connection
 * string from the settings, creates the database file on first open, and runs reads either through
 * Dapper or through a VistaDBDataAdapter that fills a DataTable. Every read first rewrites
 * placeholder function tokens in the SQL through the static Functions table, and turns the
 * caller's anonymous parameter object into command parameters or Dapper parameters. Writes go
 * through SaveChanges, which renders each tracked object into an INSERT, UPDATE or DELETE with
 * numbered @p parameters, packs these into batches and runs every batch in one transaction. Schema
 * helpers check tables, columns and indexes and alter or rebuild tables, with each DDL change in
 * its own transaction followed by CloseConnection.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using VistaDB;
using VistaDB.Provider;
using Dapper;

namespace ElteRio.DbClient
{
    internal class CVistaDB : CDBMSBase
    {
        #region FIELDS

        /// <summary>
        /// Sortable, culture-free layout with a 'T' separator and milliseconds. It is used when a
        /// date is embedded as a quoted literal in a BETWEEN clause rather than passed as a
        /// parameter.
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy-MM-ddTHH:mm:ss.fff";
        /// <summary>
        /// Backing store for PARAM_NUMBER. It is static, so every instance in the process draws
        /// parameter suffixes from the same sequence.
        /// </summary>
        private static int m_PARAM_NUMBER = 0;
        /// <summary>
        /// Maps placeholder tokens that callers may put in SQL to the text the engine expects. The
        /// ignore-case comparer only affects key lookup; the later string.Replace calls match each
        /// key exactly as written.
        /// </summary>
        private static Dictionary<string, string> Functions;
        /// <summary>
        /// Set once the managed part of Dispose has run, so a repeated Dispose call does not run it
        /// again.
        /// </summary>
        private bool m_Disposed;

        #endregion FIELDS

        #region CONSTRUCTOR AND DESTRUCTOR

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
        /// Typed view of the base connection. The 'as' cast yields null when no VistaDB connection
        /// was created, for example when the settings were null, and the Query and QueryPage
        /// methods check for this before touching the database.
        /// </summary>
        public VistaDBConnection ConnectionOfDbType
        {
            get { return m_Connection as VistaDBConnection; }
        }

        /// <summary>
        /// Typed view of the base transaction. It is assigned to each command so that reads and
        /// writes join whatever transaction the base currently holds.
        /// </summary>
        public VistaDBTransaction TransactionOfDbType
        {
            get { return m_Transaction as VistaDBTransaction; }
        }

        /// <summary>
        /// Runs once per process before first use and fills the shared token table that every query
        /// path reads.
        /// </summary>
        static CVistaDB()
        {
            Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // This is the only registered token, so the rewrite loops replace just this
            // placeholder with the engine's ISNULL( call.
            Functions["#$@ISNULL@$#("] = "ISNULL(";
        }

        private CVistaDB()
        {
        }

        /// <summary>
        /// Builds the connection string from the settings. DbName is the file path used as Data
        /// Source, and the file is opened non-exclusively for read/write with a pool of 10 to 30
        /// connections. A Password entry is added only when DbPwd is not blank. With null settings
        /// no connection is created, so ConnectionOfDbType stays null and the query methods return
        /// null, an empty list or default.
        /// </summary>
        public CVistaDB(CDbSettings _DbSettings)
            : base(_DbSettings)
        {
            if (_DbSettings != null)
            {
                if (!string.IsNullOrWhiteSpace(_DbSettings.DbPwd))
                {
                    m_ConnectionString = string.Format("Data Source={0};Open Mode=NonExclusiveReadWrite;Pooling=True;Min Pool Size=10;Max Pool Size=30;Password={1};", _DbSettings.DbName, _DbSettings.DbPwd);
                }
                else
                {
                    m_ConnectionString = string.Format("Data Source={0};Open Mode=NonExclusiveReadWrite;Pooling=True;Min Pool Size=10;Max Pool Size=30;", _DbSettings.DbName);
                }
                m_Connection = new VistaDBConnection(m_ConnectionString);
            }
        }

        /// <summary>
        /// Only the flag is handled here. base.Dispose is called on every path, including repeat
        /// calls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (!m_Disposed)
                    {
                    }

                    m_Disposed = true;
                }
            }
            base.Dispose(disposing);
        }

        #endregion CONSTRUCTOR AND DESTRUCTOR

        #region BASE CLASS PROHIBITIVE METHODS

        /// <summary>
        /// Creates the database file on first use. When DbName names a path that does not exist
        /// yet, a connection with no connection string runs CREATE DATABASE with page size 4, LCID
        /// 1033 and case-insensitive comparison. The path is embedded as a literal with its single
        /// quotes doubled. Only then does the base class open the normal pooled connection.
        /// </summary>
        public override IDbConnection OpenConnection()
        {
            if (DbSettings != null && !string.IsNullOrWhiteSpace(DbSettings.DbName))
            {
                if (!File.Exists(DbSettings.DbName))
                {
                    using (VistaDBConnection conn = new VistaDBConnection())
                    {
                        using (VistaDBCommand cmd = new VistaDBCommand())
                        {
                            cmd.Connection = conn;
                            cmd.CommandText = "CREATE DATABASE '" + EscapeSqlLiteral(DbSettings.DbName) + "', PAGE SIZE 4, LCID 1033, CASE SENSITIVE FALSE;";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            // Reached whether or not the file already existed. If creation threw, the base open is
            // never attempted.
            return base.OpenConnection();
        }

        /// <summary>
        /// Returns one page of rows mapped to TDbObject, or null when there is no connection.
        /// Paging happens in the data adapter, not in SQL: the first startIndex rows of the full
        /// result are passed over and up to maxRecords rows are kept. For example, page 3 at 20 per
        /// page gives startIndex (3-1)*20 = 40, so rows 40 to 59 come back. Page 1, 0 or a negative
        /// number all start at row 0. GetPageCount gives the page count for the same SQL.
        /// </summary>
        public override IEnumerable<TDbObject> QueryPage<TDbObject>(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            List<TDbObject> pageData = null;
            if (ConnectionOfDbType != null)
            {
                int startIndex = pageNumber <= 1 ? 0 : (pageNumber - 1) * maxRecords;

                // Rewrites each placeholder token to its engine form before the command is built,
                // so the engine never sees the placeholders. The same loop precedes every query in
                // this class.
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }

                using (VistaDBCommand cmd = new VistaDBCommand(sql, ConnectionOfDbType) { Transaction = TransactionOfDbType, CommandTimeout = CommandTimeout })
                {
                    // Copies each public property of param onto the command as a named parameter;
                    // see the VistaDBCommand overload of CreateParameters.
                    CreateParameters(cmd, param);

                    using (VistaDBDataAdapter ad = new VistaDBDataAdapter(cmd))
                    {
                        // Applies the instance timeout again on the adapter's select command, so
                        // both carry the same value.
                        if (ad.SelectCommand != null)
                        {
                            ad.SelectCommand.CommandTimeout = CommandTimeout;
                        }

                        using (DataTable dt = new DataTable("PAGE_DATA"))
                        {
                            // With ADO.NET's Fill(start, max, table), a maxRecords of 0 returns
                            // every row from startIndex onward.
                            ad.Fill(startIndex, maxRecords, dt);

                            if (dt != null)
                            {
                                // The rows are converted while the table still exists; the using
                                // block disposes the table right after.
                                pageData = CDbTypeCache.INSTANCE.Convert<TDbObject>(dt);
                            }
                        }
                    }
                }
            }
            return pageData;
        }

        /// <summary>
        /// Uses the same paging as the generic overload but hands back the filled DataTable, named
        /// PAGE_DATA, which the caller then owns. Returns null when there is no connection.
        /// </summary>
        public override System.Data.DataTable QueryPage(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            DataTable dataTable = null;
            if (ConnectionOfDbType != null)
            {
                int startIndex = pageNumber <= 1 ? 0 : (pageNumber - 1) * maxRecords;

                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }

                using (VistaDBCommand cmd = new VistaDBCommand(sql, ConnectionOfDbType) { Transaction = TransactionOfDbType, CommandTimeout = CommandTimeout })
                {
                    CreateParameters(cmd, param);

                    using (VistaDBDataAdapter ad = new VistaDBDataAdapter(cmd))
                    {
                        if (ad.SelectCommand != null)
                        {
                            ad.SelectCommand.CommandTimeout = CommandTimeout;
                        }

                        dataTable = new DataTable("PAGE_DATA");
                        // Page 2 at 50 per page gives startIndex 50, so rows 50 to 99 land in the
                        // table.
                        ad.Fill(startIndex, maxRecords, dataTable);
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Fills an unpaged DataTable named DATA with the full result, or returns null when there
        /// is no connection. Unlike the Dapper-based Query&lt;T&gt; and QueryList, this path uses
        /// the instance CommandTimeout property rather than the commandTimeout argument.
        /// </summary>
        public override System.Data.DataTable Query(string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            DataTable dataTable = null;
            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }

                using (VistaDBCommand cmd = new VistaDBCommand(sql, ConnectionOfDbType) { Transaction = TransactionOfDbType, CommandTimeout = CommandTimeout })
                {
                    CreateParameters(cmd, param);

                    using (VistaDBDataAdapter ad = new VistaDBDataAdapter(cmd))
                    {
                        if (ad.SelectCommand != null)
                        {
                            ad.SelectCommand.CommandTimeout = CommandTimeout;
                        }

                        dataTable = new DataTable("DATA");
                        ad.Fill(dataTable);
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Runs the SQL through Dapper and returns the single row mapped to TDbObject, or default
        /// when there are no rows or no connection. SingleOrDefault throws
        /// InvalidOperationException when the query yields more than one row, so the SQL must
        /// select at most one. Parameters pass through CreateParameters(object), which only
        /// rewrites them when HasAnsiString is set.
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

                return SqlMapper.Query<TDbObject>(ConnectionOfDbType, sql, CreateParameters(param), TransactionOfDbType, buffered, commandTimeout, commandType).SingleOrDefault();
            }
            return default(TDbObject);
        }

        /// <summary>
        /// Dapper-backed list query. With no connection it returns a new empty list rather than
        /// null, so callers can enumerate the result without a null check. The commandTimeout
        /// argument is handed to Dapper instead of the instance CommandTimeout.
        /// </summary>
        public override List<TDbObject> QueryList<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            List<TDbObject> dbObjList = new List<TDbObject>();
            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string key in Functions.Keys)
                    {
                        sql = sql.Replace(key, Functions[key]);
                    }
                }

                return SqlMapper.Query<TDbObject>(ConnectionOfDbType, sql, CreateParameters(param), TransactionOfDbType, buffered, commandTimeout, commandType).ToList();
            }
            return dbObjList;
        }

        public override System.Data.DataTable QueryDataTable<TDbObject>(object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            DataTable dataTable = null;
            if (ConnectionOfDbType != null)
            {
                string sql = "";
                using (CCmdBldr cmdBldr = new CCmdBldr(255))
                {
                    cmdBldr.Append(CDbCmdBldr.CreateSelectCommand(typeof(TDbObject)));
                    CreateParameters(cmdBldr, param);
                    sql = cmdBldr.Text;
                }

                dataTable = Query(sql, param, buffered, commandTimeout, commandType, null);
            }
            return dataTable;
        }

        /// <summary>
        /// Asks the engine's schema catalogue whether a table of that name exists. The IF EXISTS
        /// batch returns 1 or 0, and any value above 0 counts as found. The name is embedded as a
        /// literal with quotes doubled, and the current transaction is passed along.
        /// </summary>
        public override bool IsTableExist(string TableName, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            return SqlMapper.QueryFirst<int>(ConnectionOfDbType, string.Format("IF EXISTS (SELECT * FROM [DATABASE SCHEMA] WHERE TYPEID=1 AND NAME='{0}') BEGIN SELECT 1 END else SELECT 0", EscapeSqlLiteral(TableName)), CreateParameters(param), TransactionOfDbType, commandTimeout, commandType) > 0;
        }

        /// <summary>
        /// Uses the same 1-or-0 pattern against INFORMATION_SCHEMA.COLUMNS, matching both table and
        /// column name, each embedded as an escaped literal.
        /// </summary>
        public override bool IsColumnExists(string TableName, string ColumnName)
        {
            return SqlMapper.QueryFirst<int>(ConnectionOfDbType, string.Format("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '{0}' AND COLUMN_NAME = '{1}') BEGIN SELECT 1 END else SELECT 0", EscapeSqlLiteral(TableName), EscapeSqlLiteral(ColumnName))) > 0;
        }

        /// <summary>
        /// Adds a column unless it already exists, in which case it returns true without any
        /// change. DataType is reduced to a group through DataTypeMap, and the group plus the exact
        /// name choose the SQL type. Names are bracketed in the ALTER TABLE text, not escaped. The
        /// statement runs in its own transaction: on failure it is rolled back and the exception
        /// rethrown, and CloseConnection runs on every outcome.
        /// </summary>
        public override bool CreateColumn(string TableName, string ColumnName, string DataType, int Size, int Precision, bool IsNullable)
        {
            bool result = false;
            if (IsColumnExists(TableName, ColumnName))
            {
                return result = true;
            }

            using (CCmdBldr sqlBldr = new CCmdBldr(255))
            {
                sqlBldr.AppendFormat("ALTER TABLE [{0}] ", TableName);
                sqlBldr.AppendFormat("ADD [{0}] ", ColumnName);

                // Group 0 becomes tinyint, 1 becomes char(Size), 2 becomes datetime and 3 becomes
                // decimal(38,6). Groups 4 and 5 refine the choice by the exact type name, and
                // group 6 or any other value falls through to nvarchar.
                switch (DataTypeMap[DataType])
                {
                    case 0: // bool
                        {
                            sqlBldr.Append(string.Format("[{0}] ", "tinyint"));
                            break;
                        }
                    case 1: // char
                        {
                            sqlBldr.AppendFormat(string.Format("[{0}]({1}) ", "char", Size));
                            break;
                        }
                    case 2: // date time                        
                        {
                            sqlBldr.Append(string.Format("[{0}] ", "datetime"));
                            break;
                        }
                    case 3: // decimal
                        {
                            sqlBldr.Append(string.Format("[{0}](38,6) ", "decimal"));
                            break;
                        }
                    case 4: // number
                        {
                            // Numeric and the 64-bit names map to bigint, byte names to tinyint,
                            // 16-bit names to smallint and the listed 32-bit names to int. Any
                            // other name in this group also gets int. Matching ignores case, so
                            // system.int16 is accepted.
                            if (string.Compare(DataType, "Numeric", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "bigint"));
                            }
                            else if (string.Compare(DataType, "Byte", true) == 0 || string.Compare(DataType, "SByte", true) == 0 ||
                                     string.Compare(DataType, "System.Byte", true) == 0 || string.Compare(DataType, "System.SByte", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "tinyint"));
                            }
                            else if (string.Compare(DataType, "Int16", true) == 0 || string.Compare(DataType, "UInt16", true) == 0 ||
                                     string.Compare(DataType, "System.Int16", true) == 0 || string.Compare(DataType, "System.UInt16", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "smallint"));
                            }
                            else if (string.Compare(DataType, "Int32", true) == 0 || string.Compare(DataType, "Int32", true) == 0 ||
                                     string.Compare(DataType, "System.Int32", true) == 0 || string.Compare(DataType, "System.UInt32", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "int"));
                            }
                            else if (string.Compare(DataType, "Int64", true) == 0 || string.Compare(DataType, "UInt64", true) == 0 ||
                                     string.Compare(DataType, "System.Int64", true) == 0 || string.Compare(DataType, "System.UInt64", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "bigint"));
                            }
                            else
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "int"));
                            }
                            break;
                        }
                    case 5: // float
                        {
                            // NumericWithDecimal gives decimal(38,6), Single gives real and Double
                            // gives float. Decimal gives decimal(Size,Precision) when both are
                            // positive and decimal(38,6) otherwise; for example, Size 10 and
                            // Precision 2 give decimal(10,2). A name matching none of these adds
                            // no type text.
                            if (string.Compare(DataType, "NumericWithDecimal", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}](38,6) ", "decimal"));
                            }
                            else if (string.Compare(DataType, "Single", true) == 0 || string.Compare(DataType, "System.Single", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "real"));
                            }
                            else if (string.Compare(DataType, "Double", true) == 0 || string.Compare(DataType, "System.Double", true) == 0)
                            {
                                sqlBldr.Append(string.Format("[{0}] ", "float"));
                            }
                            else if (string.Compare(DataType, "Decimal", true) == 0 || string.Compare(DataType, "System.Decimal", true) == 0)
                            {
                                if (Size > 0 && Precision > 0)
                                {
                                    sqlBldr.AppendFormat(string.Format("[{0}]({1},{2}) ", "decimal", Size, Precision));
                                }
                                else
                                {
                                    sqlBldr.Append(string.Format("[{0}](38,6) ", "decimal"));
                                }
                            }
                            break;
                        }
                    case 6: // string
                    default:
                        {
                            // A Size of 0 or less falls back to nvarchar(50); Size 200 gives
                            // nvarchar(200).
                            if (Size > 0)
                            {
                                sqlBldr.AppendFormat(string.Format("[{0}]({1}) ", "nvarchar", Size));
                            }
                            else
                            {
                                sqlBldr.Append(string.Format("[{0}](50) ", "nvarchar"));
                            }
                            break;
                        }
                }

                // Nullability is always stated explicitly, so the new column does not depend on
                // the engine's default.
                if (!IsNullable)
                {
                    sqlBldr.Append("NOT NULL ");
                }
                else
                {
                    sqlBldr.Append("NULL ");
                }

                try
                {
                    OpenTransaction();
                    using (VistaDBCommand cmd = new VistaDBCommand() { CommandTimeout = CommandTimeout })
                    {
                        cmd.Connection = ConnectionOfDbType;
                        cmd.Transaction = TransactionOfDbType;
                        cmd.CommandText = sqlBldr.ToString();
                        cmd.ExecuteNonQuery();
                        result = true;
                    }
                    CommitTransaction();
                }
                catch (Exception ex)
                {
                    RollbackTransaction();
                    throw ex;
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces a table's definition with CreateTableScript. When the table is absent, the
        /// script simply runs in a transaction. When it exists, the current column list is read,
        /// the table is renamed to a temporary name, the script creates the new table, the old rows
        /// are copied across by column name and the renamed table is dropped. All of this happens
        /// in one transaction that is rolled back and rethrown on any failure. Returns false with
        /// no change when the existing table reports no columns.
        /// </summary>
        public override bool DropAndCreateTable(string TableName, string CreateTableScript, bool PreserveTableData)
        {
            bool result = false;
            if (IsTableExist(TableName))
            {
                // WHERE 1=0 returns no rows but still yields the column schema, so only the column
                // names are read.
                DataTable dt = Query(string.Format("SELECT * FROM {0} WHERE 1=0", TableName));
                if (dt == null || dt.Columns == null || dt.Columns.Count == 0)
                {
                    return result;
                }

                // Joins the column names with commas, e.g. Id,Name,Price. The result serves as
                // both the insert list and the select list.
                string commaSeperatedColumns = "";
                using (CCmdBldr cmdBldr = new CCmdBldr(255))
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (cmdBldr.Length > 0)
                        {
                            cmdBldr.Append(",");
                        }
                        cmdBldr.Append(dc.ColumnName);
                    }
                    commaSeperatedColumns = cmdBldr.ToString();
                }

                // The temporary name is the table name plus the Stopwatch tick count in
                // hexadecimal, e.g. Orders_1F3A2B, so repeated rebuilds get different names.
                string newTableTemp = string.Format("{0}_{1}", TableName, Stopwatch.GetTimestamp().ToString("X"));
                try
                {
                    OpenTransaction();
                    using (VistaDBCommand cmd1 = new VistaDBCommand() { CommandTimeout = CommandTimeout })
                    {
                        // Renaming keeps the old rows under the temporary name until they have
                        // been copied into the new table.
                        cmd1.CommandText = string.Format("EXEC sp_rename '{0}', '{1}';", TableName, newTableTemp);
                        cmd1.Connection = ConnectionOfDbType;
                        cmd1.Transaction = TransactionOfDbType;
                        cmd1.ExecuteNonQuery();
                    }

                    using (VistaDBCommand cmd2 = new VistaDBCommand() { CommandTimeout = CommandTimeout })
                    {
                        cmd2.CommandText = CreateTableScript;
                        cmd2.Connection = ConnectionOfDbType;
                        cmd2.Transaction = TransactionOfDbType;
                        cmd2.ExecuteNonQuery();
                    }

                    using (VistaDBCommand cmd3 = new VistaDBCommand() { CommandTimeout = CommandTimeout })
                    {
                        // Copies every old column by name. The new script must define each of
                        // them; otherwise this insert fails and the whole rebuild, including the
                        // rename, is rolled back.
                        cmd3.CommandText = string.Format("INSERT INTO {0}({1}) SELECT {1} FROM {2}", TableName, commaSeperatedColumns, newTableTemp);
                        cmd3.Connection = ConnectionOfDbType;
                        cmd3.Transaction = TransactionOfDbType;
                        cmd3.ExecuteNonQuery();
                    }

                    using (VistaDBCommand cmd4 = new VistaDBCommand() { CommandTimeout = CommandTimeout })
                    {
                        // Dropping the renamed copy last means the old data survives until the
                        // copy has succeeded.
                        cmd4.CommandText = string.Format("drop table [{0}];", newTableTemp);
                        cmd4.Connection = ConnectionOfDbType;
                        cmd4.Transaction = TransactionOfDbType;
                        cmd4.ExecuteNonQuery();
                    }
                    CommitTransaction();

                    result = true;
                }
                catch (Exception ex)
                {
                    RollbackTransaction();
                    throw ex;
                }
                finally
                {
                    CloseConnection();
                }
            }
            else
            {
                // For a new table only the script runs, wrapped in the same commit, rollback and
                // close pattern.
                using (VistaDBCommand cmd = new VistaDBCommand() { CommandTimeout = CommandTimeout })
                {
                    try
                    {
                        OpenTransaction();

                        cmd.CommandText = CreateTableScript;
                        cmd.Connection = ConnectionOfDbType;
                        cmd.Transaction = TransactionOfDbType;
                        cmd.ExecuteNonQuery();

                        CommitTransaction();

                        result = true;
                    }
                    catch (Exception ex)
                    {
                        RollbackTransaction();
                        throw ex;
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Looks for an index by name on the table through sys.indexes, using the same 1-or-0
        /// query.
        /// </summary>
        public override bool IsIndexExists(string TableName, string IndexName)
        {
            return SqlMapper.QueryFirst<int>(ConnectionOfDbType, string.Format("IF EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID('{0}') AND name = '{1}') BEGIN SELECT 1 END else SELECT 0", EscapeSqlLiteral(TableName), EscapeSqlLiteral(IndexName))) > 0;
        }

        /// <summary>
        /// Returns true only when every listed column belongs to some index on the table. Each
        /// column is checked in a separate query, so the columns may belong to different indexes. A
        /// blank table name or a null or empty array returns false.
        /// </summary>
        public override bool IsIndexExists(string TableName, string[] ColumnNames)
        {
            if (!string.IsNullOrWhiteSpace(TableName) && ColumnNames != null && ColumnNames.Length > 0)
            {
                int validCount = 0;
                for (int i = 0; i < ColumnNames.Length; i++)
                {
                    if (SqlMapper.QueryFirst<int>(ConnectionOfDbType, string.Format("IF EXISTS (SELECT * FROM sys.index_columns WHERE object_id=OBJECT_ID('{0}') AND column_id IN(SELECT column_id FROM sys.columns WHERE object_id=OBJECT_ID('{0}') AND name IN('{1}'))) BEGIN SELECT 1 END else SELECT 0", EscapeSqlLiteral(TableName), EscapeSqlLiteral(ColumnNames[i]))) > 0)
                    {
                        validCount++;
                    }
                }

                if (ColumnNames.Length == validCount)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the rows of the rewritten SQL through GetRecordCount and rounds the division up.
        /// For example, 45 rows at 20 per page gives 45/20 = 2, plus 1 for the remainder of 5, so 3
        /// pages; 40 rows give exactly 2. A recordsPerPage of 0 throws DivideByZeroException.
        /// </summary>
        public override int GetPageCount(int recordsPerPage, string sql, object param = null, bool buffered = true, int? commandTimeout = default(int?), CommandType? commandType = default(CommandType?), List<CDbFilter> filters = null)
        {
            if (HasFunctions)
            {
                foreach (string key in Functions.Keys)
                {
                    sql = sql.Replace(key, Functions[key]);
                }
            }

            int recordCount = GetRecordCount(sql, CreateParameters(param), buffered, commandTimeout, commandType);
            return recordCount / recordsPerPage + ((recordCount % recordsPerPage) > 0 ? 1 : 0);
        }

        /// <summary>
        /// For date-time filters, builds an inclusive BETWEEN on the fully qualified column, with
        /// Values[0] and Values[1] rendered as quoted DATE_TIME_FORMAT literals. The start and end
        /// of the current day are passed to ToDateTime as the second argument for the lower and
        /// upper bound. Every other filter type is left to the base class, and a null filter gives
        /// an empty string.
        /// </summary>
        public override string BuildWhereClause(CDbFilter _Filter)
        {
            string whereClause = "";
            if (_Filter != null)
            {
                using (CCmdBldr sqlBldr = new CCmdBldr(255))
                {
                    // TryGetValue keeps an unmapped CLRDataType from throwing; such a filter
                    // simply takes the base path.
                    if (DataTypeMap.TryGetValue(_Filter.CLRDataType, out int _DataTypeGroup) && _DataTypeGroup == (int)enDrvDataTypeSummary.DateTime)
                    {
                        sqlBldr.AppendFormat(" ({0} BETWEEN '{1}' AND '{2}') ",
                            _Filter.GetFQNColumnName(),
                            CDbTypeHelper.ToDateTime(_Filter.Values[0], CDbTypeHelper.ToStartOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT),
                            CDbTypeHelper.ToDateTime(_Filter.Values[1], CDbTypeHelper.ToEndOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT));
                    }
                    else
                    {
                        sqlBldr.Append(base.BuildWhereClause(_Filter));
                    }
                    whereClause = sqlBldr.Text;
                }
            }
            return whereClause;
        }

        /// <summary>
        /// Builds the same BETWEEN text for a plain column, prefixed with the table name and a dot
        /// when one is given, e.g. Orders.Created. A blank column name gives an empty string, so
        /// callers can append the result unconditionally.
        /// </summary>
        public override string BuildWhereClause(string tableName, string columnName, DateTime fromDate, DateTime toDate)
        {
            if (!string.IsNullOrWhiteSpace(columnName))
            {
                string columnWithTable = columnName;
                if (!string.IsNullOrWhiteSpace(tableName))
                {
                    columnWithTable = tableName + "." + columnName;
                }
                return string.Format(" ({0} BETWEEN '{1}' AND '{2}') ", columnWithTable, fromDate.ToString(DATE_TIME_FORMAT), toDate.ToString(DATE_TIME_FORMAT));
            }
            return "";
        }

        /// <summary>
        /// Writes all pending changes in the list and returns the summed affected-row counts. Each
        /// object is rendered into its own statement and parameters on a scratch command. The
        /// statements are then appended, each ending in ';' and a newline, to the current batch
        /// command, and their parameters are copied over. All batches run in one transaction that
        /// is committed only after the last batch. A null or empty list returns 0 without opening
        /// anything.
        /// </summary>
        public override int SaveChanges(CDbObjectList _DbObjectList)
        {
            int recordsAffected = 0;
            if (_DbObjectList == null || _DbObjectList.Count == 0)
            {
                return recordsAffected;
            }

            List<VistaDBCommand> sqlCmds = new List<VistaDBCommand>();
            try
            {
                // The first batch exists before the loop, so the size check below always has a
                // current batch to measure.
                sqlCmds.Add(new VistaDBCommand() { CommandTimeout = CommandTimeout });
                CCmdBldr sqlBldr = new CCmdBldr(1024);
                for (int i = 0; i < _DbObjectList.Count; i++)
                {
                    if (_DbObjectList[i] != null)
                    {
                        VistaDBCommand cmd = new VistaDBCommand() { CommandTimeout = CommandTimeout };

                        // The 'as' cast yields null for plain entities, which sends them to the
                        // type-metadata branch.
                        EntityWrapper ew = _DbObjectList[i].Entity as EntityWrapper;
                        if (ew != null)
                        {
                            // Wrapped entities must carry a known state. For them only Update and
                            // Delete build statements, using the wrapper's property and
                            // where-clause dictionaries.
                            if (_DbObjectList[i].State == enDbObjectState.Unknown)
                            {
                                throw new Exception("EntityWrapper DbObjectState is Unknown. .");
                            }

                            switch (_DbObjectList[i].State)
                            {
                                case enDbObjectState.Update:
                                    {
                                        cmd.CommandText = CreateUpdateCommandInternal(ew, cmd, enDbLogicalOperator.AND);
                                        break;
                                    }
                                case enDbObjectState.Delete:
                                    {
                                        cmd.CommandText = CreateDeleteCommandInternal(ew, cmd, enDbLogicalOperator.AND);
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Plain entities use the type metadata from CDbTypeCache, with the
                            // WHERE built from their key properties.
                            switch (_DbObjectList[i].State)
                            {
                                case enDbObjectState.Insert:
                                    {
                                        cmd.CommandText = CreateInsertCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, cmd);
                                        break;
                                    }
                                case enDbObjectState.Update:
                                    {
                                        cmd.CommandText = CreateUpdateCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, cmd);
                                        break;
                                    }
                                case enDbObjectState.Delete:
                                    {
                                        cmd.CommandText = CreateDeleteCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, cmd);
                                        break;
                                    }
                            }
                        }

                        // Starts a new batch when adding this statement's parameters would bring
                        // the current batch to 2090 or more. For example, a batch holding 2085
                        // parameters plus a statement with 6 gives 2091, so the statement goes
                        // into a fresh batch with a fresh text builder.
                        if (sqlCmds[sqlCmds.Count - 1].Parameters.Count + cmd.Parameters.Count >= 2090)
                        {
                            sqlBldr.Dispose();
                            sqlBldr = new CCmdBldr(1024);
                            sqlCmds.Add(new VistaDBCommand() { CommandTimeout = CommandTimeout });
                        }

                        sqlBldr.Append(cmd.CommandText);
                        sqlBldr.AppendLine(";");
                        // The whole accumulated text is reassigned after each statement, so the
                        // batch command always holds every statement appended so far.
                        sqlCmds[sqlCmds.Count - 1].CommandText = sqlBldr.Text;

                        foreach (VistaDBParameter param in cmd.Parameters)
                        {
                            sqlCmds[sqlCmds.Count - 1].Parameters.AddWithValue(param.ParameterName, param.Value);
                        }
                    }
                }

                try
                {
                    // Both the connection and the transaction must come back non-null. Otherwise
                    // the method throws before running any batch, and the catch rolls back.
                    Tuple<IDbConnection, IDbTransaction> connTxPair = OpenTransaction();
                    if (connTxPair.Item1 != null && connTxPair.Item2 != null)
                    {
                        foreach (VistaDBCommand sqlCmd in sqlCmds)
                        {
                            sqlCmd.Connection = ConnectionOfDbType;
                            sqlCmd.Transaction = TransactionOfDbType;
                            sqlCmd.CommandTimeout = CommandTimeout;
                            // Adds up the engine's affected-row counts across all batches.
                            recordsAffected += sqlCmd.ExecuteNonQuery();
                        }
                        CommitTransaction();
                    }
                    else
                    {
                        throw new Exception("Failed to open transaction.");
                    }
                }
                catch (Exception ex)
                {
                    RollbackTransaction();
                    throw ex;
                }
                finally
                {
                    CloseConnection();
                    // The list is disposed here whatever the outcome, so callers must not use it
                    // after SaveChanges returns or throws.
                    CDisposable.DisposeSafely(_DbObjectList);
                }
            }
            finally
            {
                CDisposable.DisposeSafely(sqlCmds);
            }
            return recordsAffected;
        }
        #endregion BASE CLASS PROHIBITIVE METHODS

        #region INTERNAL METHODS

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted literal, e.g. it's becomes
        /// it''s. Null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private string CreateInsertCommandInternal(Type type, object dbObj, VistaDBCommand cmd)
        {
            string insertCommand = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return insertCommand;
            }

            CDbTypeInfo dTypeInfo = CDbTypeCache.INSTANCE[type];

            using (CCmdBldr sqlBldr = new CCmdBldr(255))
            {
                using (CCmdBldr sqlBldrForValues2Insert = new CCmdBldr(255))
                {
                    string param = "";
                    for (int i = 0; i < dTypeInfo.Count; i++)
                    {
                        CPropertyInfo dPropertyInfo = dTypeInfo[i];
                        System.Reflection.PropertyInfo pInfo = dPropertyInfo.PROPERTYINFO;

                        if (pInfo == null || !dPropertyInfo.IsOk2Insert)
                        {
                            continue;
                        }

                        object value = dPropertyInfo.GetPropertyValue(dbObj);

                        if (value == null)
                        {
                            continue;
                        }

                        if (sqlBldr.Length > 0)
                        {
                            sqlBldr.Append(",");
                        }
                        sqlBldr.Append(dPropertyInfo.NAME);

                        if (sqlBldrForValues2Insert.Length > 0)
                        {
                            sqlBldrForValues2Insert.Append(",");
                        }

                        // NumericTypeMap decides, by the declared property type, which values are
                        // inlined and which become parameters.
                        if (NumericTypeMap.ContainsKey(pInfo.PropertyType))
                        {
                            sqlBldrForValues2Insert.AppendFormat("{0}", Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            param = string.Format("@p{0}", PARAM_NUMBER);
                            sqlBldrForValues2Insert.Append(param);
                            cmd.Parameters.AddWithValue(param, value);
                        }
                    }

                    insertCommand = string.Format("INSERT INTO {0}({1}) VALUES({2})", dTypeInfo.NAME, sqlBldr.ToString(), sqlBldrForValues2Insert.ToString());
                }
            }
            return insertCommand;
        }

        private string CreateUpdateCommandInternal(Type type, object dbObj, VistaDBCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string updateCommand = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return updateCommand;
            }

            CDbTypeInfo dTypeInfo = CDbTypeCache.INSTANCE[type];

            using (CCmdBldr sqlBldr = new CCmdBldr(255))
            {
                string param = "";
                for (int i = 0; i < dTypeInfo.Count; i++)
                {
                    CPropertyInfo dPropertyInfo = dTypeInfo[i];
                    System.Reflection.PropertyInfo pInfo = dPropertyInfo.PROPERTYINFO;

                    if (pInfo == null || !dPropertyInfo.IsOk2Update)
                    {
                        continue;
                    }

                    if (sqlBldr.Length > 0)
                    {
                        sqlBldr.Append(",");
                    }

                    object value = dPropertyInfo.GetPropertyValue(dbObj);

                    if (NumericTypeMap.ContainsKey(pInfo.PropertyType))
                    {
                        sqlBldr.AppendFormat("[{0}]={1}", dPropertyInfo.NAME, value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        param = string.Format("@p{0}", PARAM_NUMBER);
                        sqlBldr.AppendFormat("[{0}]={1}", dPropertyInfo.NAME, param);

                        if (dPropertyInfo.DATATYPE == enCLRDataType.BYTEARRAY)
                        {
                            // Byte-array columns receive an empty array instead of DBNull when the
                            // property is null.
                            cmd.Parameters.AddWithValue(param, value == null ? new byte[0] : value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue(param, value == null ? DBNull.Value : value);
                        }
                    }
                }

                updateCommand = string.Format("UPDATE {0} SET {1} WHERE {2}", dTypeInfo.NAME, sqlBldr.ToString(), CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns));
            }
            return updateCommand;
        }

        /// <summary>
        /// Builds a DELETE filtered by the same where-clause rules. Returns an empty string for a
        /// null type or for EntityWrapper itself, whose deletes go through the wrapper overload.
        /// </summary>
        private string CreateDeleteCommandInternal(Type type, object dbObj, VistaDBCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string deleteCommand = "";
            if (type == null)
            {
                return deleteCommand;
            }

            if (type == typeof(EntityWrapper))
            {
                return deleteCommand;
            }

            CDbTypeInfo dTypeInfo = CDbTypeCache.INSTANCE[type];
            deleteCommand = string.Format("DELETE FROM {0} WHERE {1}", dTypeInfo.NAME, CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns));
            return deleteCommand;
        }

        private string CreateUpdateCommandInternal(EntityWrapper entityWrapper, VistaDBCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string updateCommand = "";
            if (entityWrapper == null || entityWrapper.Properties.Count == 0 || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return updateCommand;
            }

            using (CCmdBldr sqlBldr = new CCmdBldr(255))
            {
                string param = "";
                foreach (string ewProperty in entityWrapper.Properties.Keys)
                {
                    if (sqlBldr.Length > 0)
                    {
                        sqlBldr.Append(",");
                    }

                    param = string.Format("@p{0}", PARAM_NUMBER);
                    sqlBldr.AppendFormat("[{0}]={1}", ewProperty, param);

                    object value = entityWrapper.Properties[ewProperty];
                    cmd.Parameters.AddWithValue(param, value == null ? DBNull.Value : value);
                }

                updateCommand = string.Format("UPDATE {0} SET {1} WHERE {2}", entityWrapper.EntityType.Name, sqlBldr.ToString(), CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator));
            }
            return updateCommand;
        }

        /// <summary>
        /// Delete for a wrapped entity. It requires at least one where-clause property, so it never
        /// renders a DELETE without a filter.
        /// </summary>
        private string CreateDeleteCommandInternal(EntityWrapper entityWrapper, VistaDBCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string deleteCommand = "";
            if (entityWrapper == null || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return deleteCommand;
            }

            deleteCommand = string.Format("DELETE FROM {0} WHERE {1}", entityWrapper.EntityType.Name, CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator));
            return deleteCommand;
        }

        /// <summary>
        /// Renders the WHERE text for a plain entity and adds its parameters to cmd. With explicit
        /// column names, blank names and names that are not properties of the type are skipped;
        /// with none, every key property is used. Terms are joined with AND or OR according to
        /// _LogicalOperator, with numeric values inlined and others parameterised as in the update
        /// builder. SaveChanges passes no columns, so it always takes the key-property branch.
        /// </summary>
        private string CreateWhereClauseInternal(Type type, object dbObj, VistaDBCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string whereClause = "";

            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return whereClause;
            }

            CDbTypeInfo dTypeInfo = CDbTypeCache.INSTANCE[type];

            string param = "";
            if (_WhereClauseColumns != null && _WhereClauseColumns.Length > 0)
            {
                using (CCmdBldr sqlBldr = new CCmdBldr(255))
                {
                    for (int i = 0; i < _WhereClauseColumns.Length; i++)
                    {
                        if (string.IsNullOrWhiteSpace(_WhereClauseColumns[i]))
                        {
                            continue;
                        }

                        if (!dTypeInfo.PROPERTIES.ContainsKey(_WhereClauseColumns[i]))
                        {
                            continue;
                        }

                        if (sqlBldr.Length > 0)
                        {
                            sqlBldr.Append(_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR ");
                        }

                        object value = dTypeInfo[i].GetPropertyValue(dbObj);
                        if (NumericTypeMap.ContainsKey(dTypeInfo[i].PROPERTYINFO.PropertyType))
                        {
                            sqlBldr.AppendFormat("[{0}]={1}", _WhereClauseColumns[i], value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            param = string.Format("@p{0}", PARAM_NUMBER);
                            sqlBldr.AppendFormat("[{0}]={1}", _WhereClauseColumns[i], param);
                            cmd.Parameters.AddWithValue(param, value == null ? DBNull.Value : value);
                        }
                    }
                    whereClause = sqlBldr.Text;
                }
            }
            else
            {
                using (CCmdBldr sqlBldr = new CCmdBldr(255))
                {
                    for (int i = 0; i < dTypeInfo.Count; i++)
                    {
                        CPropertyInfo dPropertyInfo = dTypeInfo[i];
                        System.Reflection.PropertyInfo pInfo = dPropertyInfo.PROPERTYINFO;
                        if (!dPropertyInfo.IsKey)
                        {
                            continue;
                        }

                        if (sqlBldr.Length > 0)
                        {
                            sqlBldr.Append(_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR ");
                        }

                        object value = dPropertyInfo.GetPropertyValue(dbObj);

                        if (NumericTypeMap.ContainsKey(pInfo.PropertyType))
                        {
                            sqlBldr.AppendFormat("[{0}]={1}", dPropertyInfo.NAME, value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            param = string.Format("@p{0}", PARAM_NUMBER);
                            sqlBldr.AppendFormat("[{0}]={1}", dPropertyInfo.NAME, param);
                            cmd.Parameters.AddWithValue(param, value == null ? DBNull.Value : value);
                        }
                    }
                    whereClause = sqlBldr.Text;
                }
            }
            return whereClause;
        }

        private string CreateWhereClauseInternal(EntityWrapper entityWrapper, VistaDBCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string whereClause = "";

            if (entityWrapper == null || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return whereClause;
            }

            using (CCmdBldr sqlBldr = new CCmdBldr(255))
            {
                string param = "";
                foreach (string ewProperty in entityWrapper.WhereClauseProperties.Keys)
                {
                    if (sqlBldr.Length > 0)
                    {
                        sqlBldr.Append(_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR ");
                    }

                    param = string.Format("@p{0}", PARAM_NUMBER);
                    sqlBldr.AppendFormat("[{0}]={1}", ewProperty, param);

                    object value = entityWrapper.WhereClauseProperties[ewProperty];
                    cmd.Parameters.AddWithValue(param, value == null ? DBNull.Value : value);
                }
                whereClause = sqlBldr.Text;
            }
            return whereClause;
        }

        /// <summary>
        /// Rewrites the parameter object only when HasAnsiString is set. In that case each public
        /// property is copied into Dapper DynamicParameters, and any DbParameterString becomes a
        /// Dapper DbString with the same ansi, fixed-length, length and value settings. Otherwise,
        /// or for an object with no public properties, the original object is returned for Dapper
        /// to read directly.
        /// </summary>
        private object CreateParameters(object param)
        {
            if (param != null && HasAnsiString)
            {
                var props = param.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (props != null && props.Length > 0)
                {
                    DynamicParameters dynParam = new DynamicParameters();
                    string propName = null;
                    object propValue = null;
                    for (int i = 0; i < props.Length; i++)
                    {
                        propName = props[i].Name;
                        propValue = props[i].GetValue(param, null);

                        DbParameterString dbParamString = propValue as DbParameterString;
                        if (dbParamString == null)
                        {
                            dynParam.Add(propName, propValue);
                        }
                        else
                        {
                            dynParam.Add(propName, new DbString()
                                {
                                    IsAnsi = dbParamString.IsAnsi,
                                    IsFixedLength = dbParamString.IsFixedLength,
                                    Length = dbParamString.Length,
                                    Value = dbParamString.Value
                                });
                        }
                    }
                    param = dynParam;
                }
            }
            return param;
        }

        private object CreateParameters(CCmdBldr cmdBldr, object param)
        {
            if (param != null)
            {
                var props = param.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (props != null && props.Length > 0)
                {
                    DynamicParameters dynParam = null;
                    if (HasAnsiString)
                    {
                        dynParam = new DynamicParameters();
                    }

                    cmdBldr.Append(" WHERE ");
                    string propName = null;
                    object propValue = null;
                    for (int i = 0; i < props.Length; i++)
                    {
                        propName = props[i].Name;
                        propValue = props[i].GetValue(param, null);
                        if (i > 0)
                        {
                            cmdBldr.Append(" AND ");
                        }
                        cmdBldr.AppendFormat("{0}=@{0}", propName);

                        if (HasAnsiString)
                        {
                            DbParameterString dbParamString = propValue as DbParameterString;
                            if (dbParamString == null)
                            {
                                dynParam.Add(propName, propValue);
                            }
                            else
                            {
                                dynParam.Add(propName, new DbString()
                                {
                                    IsAnsi = dbParamString.IsAnsi,
                                    IsFixedLength = dbParamString.IsFixedLength,
                                    Length = dbParamString.Length,
                                    Value = dbParamString.Value
                                });
                            }
                        }
                    }

                    if (HasAnsiString)
                    {
                        param = dynParam;
                    }
                }
            }
            return param;
        }

        /// <summary>
        /// Adds each public property of param to the command under its own name, with null sent as
        /// DBNull. When HasAnsiString is set, a DbParameterString with a value is added as a typed
        /// VistaDBParameter carrying its Length, and one with a null value is added as DBNull. All
        /// other values are added as they are.
        /// </summary>
        private void CreateParameters(VistaDBCommand sqlCommand, object param)
        {
            if (param != null)
            {
                var props = param.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (props != null && props.Length > 0)
                {
                    string propName = null;
                    object propValue = null;
                    for (int i = 0; i < props.Length; i++)
                    {
                        propName = props[i].Name;
                        propValue = props[i].GetValue(param, null);

                        if (!HasAnsiString)
                        {
                            sqlCommand.Parameters.AddWithValue(propName, propValue ?? DBNull.Value);
                            continue;
                        }

                        DbParameterString dbParamString = propValue as DbParameterString;
                        if (dbParamString == null)
                        {
                            sqlCommand.Parameters.AddWithValue(propName, propValue ?? DBNull.Value);
                            continue;
                        }

                        if (dbParamString.Value == null)
                        {
                            sqlCommand.Parameters.AddWithValue(propName, DBNull.Value);
                            continue;
                        }

                        sqlCommand.Parameters.Add(new VistaDBParameter(propName, (VistaDBType)1, dbParamString.Length) { Value = dbParamString.Value });
                    }
                }
            }
        }
        #endregion INTERNAL METHODS
    }
}
