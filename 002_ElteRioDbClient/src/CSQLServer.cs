/*
 * Implements the SQL Server dialect of the shared database layer. It builds a connection string,
 * runs queries through ADO.NET data adapters or Dapper, pages results, inspects and alters schema,
 * and turns tracked entity changes into batched INSERT, UPDATE and DELETE statements. Before a
 * query runs, placeholder function tokens in its SQL are swapped for their SQL Server forms, and
 * parameters are bound through one of the CreateParameters overloads. The write paths all open a
 * transaction, execute, commit, roll back and rethrow on failure, and close the connection in a
 * finally block. Generated statements take their @p parameter names from a static counter that
 * every instance shares.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Connection, transaction, CommandTimeout, the type maps, HasFunctions, HasAnsiString and the
    /// transaction helpers are inherited from CDBMSBase; this class adds only the SQL Server
    /// specific behaviour.
    /// </summary>
    internal class CSQLServer : CDBMSBase
    {
        /// <summary>
        /// Literal timestamp layout for BETWEEN bounds: four-digit year first, a T separator, and
        /// three fractional digits, so a time renders as 14:05:09.250.
        /// </summary>
        const string DATE_TIME_FORMAT = "yyyy-MM-ddTHH:mm:ss.fff";

        private static int m_PARAM_NUMBER = 0;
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
        /// Maps tokens that callers embed in SQL to SQL Server syntax. The comparer only affects
        /// key lookups; the string.Replace calls that apply these tokens match ordinally and
        /// case-sensitively.
        /// </summary>
        private static Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Inherited connection cast to SqlConnection. It is null when the connection is unset or
        /// of another type, and then the query methods return their empty results.
        /// </summary>
        public SqlConnection ConnectionOfDbType
        {
            get
            {
                return m_Connection as SqlConnection;
            }
        }

        /// <summary>
        /// Inherited transaction cast to SqlTransaction. It is null when no transaction is open, so
        /// commands built with it run outside any transaction.
        /// </summary>
        public SqlTransaction TransactionOfDbType
        {
            get
            {
                return m_Transaction as SqlTransaction;
            }
        }

        static CSQLServer()
        {
            Functions["#$@ISNULL@$#("] = "ISNULL(";
        }
        /// <summary>
        /// The parameterless constructor is private, so callers must go through the settings
        /// overload.
        /// </summary>
        private CSQLServer() { }
        /// <summary>
        /// Database authentication puts the user id and password into the connection string.
        /// Windows authentication uses integrated SSPI security. Any other authentication type, or
        /// null settings, creates no connection here.
        /// </summary>
        public CSQLServer(CDbSettings _DbSettings) : base(_DbSettings)
        {
            if (_DbSettings != null)
            {
                if (_DbSettings.AuthenticationType == enAuthenticationType.Database)
                {
                    m_ConnectionString = string.Format("data source={0};initial catalog={1};user id={2};password={3};", _DbSettings.DBMSHost, _DbSettings.DbName, _DbSettings.DbUser, _DbSettings.DbPwd);
                    m_Connection = new SqlConnection(m_ConnectionString);
                }
                else if (_DbSettings.AuthenticationType == enAuthenticationType.Windows)
                {
                    m_ConnectionString = string.Format("data source={0};initial catalog={1};Persist Security Info=True; Integrated Security=SSPI;", _DbSettings.DBMSHost, _DbSettings.DbName);
                    m_Connection = new SqlConnection(m_ConnectionString);
                }
            }
        }

        private bool m_Disposed = false;
        /// <summary>
        /// Sets the disposed flag only when called with disposing true. The base Dispose runs on
        /// every call.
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

        #region Query
        /// <summary>
        /// Fetches one page by letting SqlDataAdapter.Fill drop rows on the client: rows before
        /// skipRow are still read from the server and discarded, and at most maxRecords rows after
        /// them are kept. Returns null when there is no SqlConnection.
        /// </summary>
        public override IEnumerable<TDbObject> QueryPage<TDbObject>(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            List<TDbObject> dbObjList = null;
            if (ConnectionOfDbType != null)
            {
                // Page numbers are 1-based, and any value below 1 is treated as page 1. For
                // example, page 3 with 20 records per page skips (3-1)*20 = 40 rows.
                int skipRow = pageNumber <= 1 ? 0 : (pageNumber - 1) * maxRecords;

                // Token replacement runs before the command is built, so the server only sees SQL
                // Server syntax.
                if (HasFunctions)
                {
                    foreach (string fn in Functions.Keys)
                    {
                        sql = sql.Replace(fn, Functions[fn]);
                    }
                }

                // The command joins the current transaction, if there is one, so this read sees
                // uncommitted changes made in it. commandType defaults to Text and the timeout to
                // the instance CommandTimeout.
                using (SqlCommand sqlCommand = new SqlCommand(sql, ConnectionOfDbType) { Transaction = TransactionOfDbType, CommandType = commandType ?? System.Data.CommandType.Text, CommandTimeout = commandTimeout ?? CommandTimeout })
                {
                    CreateParameters(sqlCommand, param);

                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                    {
                        // The adapter uses the command it was given as its SelectCommand; this
                        // applies the same timeout to it again.
                        if (dataAdapter.SelectCommand != null)
                        {
                            dataAdapter.SelectCommand.CommandTimeout = commandTimeout ?? CommandTimeout;
                        }

                        using (DataTable dataTable = new DataTable("PAGE_DATA"))
                        {
                            // With skipRow 40 and maxRecords 20, source rows 41 to 60 are kept. A
                            // page past the end leaves the table empty.
                            dataAdapter.Fill(skipRow, maxRecords, dataTable);

                            if (dataTable != null)
                            {
                                // Rows are mapped to TDbObject through the shared type cache
                                // rather than Dapper, and the table is disposed once the list is
                                // built.
                                dbObjList = CDbTypeCache.INSTANCE.Convert<TDbObject>(dataTable);
                            }
                        }
                    }
                }
            }

            return dbObjList;
        }

        /// <summary>
        /// Uses the same paging as the generic overload but returns the filled table itself, named
        /// PAGE_DATA. The caller owns the table and disposes it.
        /// </summary>
        public override DataTable QueryPage(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            DataTable dataTable = null;

            if (ConnectionOfDbType != null)
            {
                int skipRow = pageNumber <= 1 ? 0 : (pageNumber - 1) * maxRecords;

                if (HasFunctions)
                {
                    foreach (string fn in Functions.Keys)
                    {
                        sql = sql.Replace(fn, Functions[fn]);
                    }
                }

                using (SqlCommand sqlCommand = new SqlCommand(sql, ConnectionOfDbType) { Transaction = TransactionOfDbType, CommandType = commandType ?? System.Data.CommandType.Text, CommandTimeout = commandTimeout ?? CommandTimeout })
                {
                    CreateParameters(sqlCommand, param);

                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                    {
                        if (dataAdapter.SelectCommand != null)
                        {
                            dataAdapter.SelectCommand.CommandTimeout = commandTimeout ?? CommandTimeout;
                        }

                        dataTable = new DataTable("PAGE_DATA");

                        dataAdapter.Fill(skipRow, maxRecords, dataTable);
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Runs the SQL and fills a table named DATA with all its rows, or returns null when there
        /// is no SqlConnection. Fill(DataTable) loads only the first result set, so extra result
        /// sets from a batch are ignored.
        /// </summary>
        public override DataTable Query(string sql, object param = null, bool buffered = true, int? commandTimeout = default, CommandType? commandType = default, List<CDbFilter> filters = null)
        {
            DataTable dataTable = null;

            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string fn in Functions.Keys)
                    {
                        sql = sql.Replace(fn, Functions[fn]);
                    }
                }

                using (SqlCommand sqlCommand = new SqlCommand(sql, ConnectionOfDbType) { Transaction = TransactionOfDbType, CommandType = commandType ?? System.Data.CommandType.Text, CommandTimeout = commandTimeout ?? CommandTimeout })
                {
                    CreateParameters(sqlCommand, param);

                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCommand))
                    {
                        if (dataAdapter.SelectCommand != null)
                        {
                            dataAdapter.SelectCommand.CommandTimeout = commandTimeout ?? CommandTimeout;
                        }

                        dataTable = new DataTable("DATA");

                        dataAdapter.Fill(dataTable);
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Goes through Dapper instead of an adapter. SingleOrDefault gives default for no rows and
        /// throws if the query yields more than one. A null commandTimeout is passed to Dapper as
        /// it is, unlike the adapter paths, which fall back to CommandTimeout.
        /// </summary>
        public override TDbObject Query<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = default, CommandType? commandType = default, List<CDbFilter> filters = null)
        {
            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string fn in Functions.Keys)
                    {
                        sql = sql.Replace(fn, Functions[fn]);
                    }
                }

                // CreateParameters(object) may rewrap param as DynamicParameters so that
                // DbParameterString values keep their ANSI and length settings.
                return SqlMapper.Query<TDbObject>(ConnectionOfDbType, sql, CreateParameters(param), TransactionOfDbType, buffered: buffered, commandTimeout: commandTimeout, commandType: commandType).SingleOrDefault();
            }

            return default;
        }

        /// <summary>
        /// Returns an empty list, not null, when there is no SqlConnection. Otherwise it returns
        /// Dapper's rows materialized with ToList.
        /// </summary>
        public override List<TDbObject> QueryList<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = default, CommandType? commandType = default, List<CDbFilter> filters = null)
        {
            List<TDbObject> ts = new List<TDbObject>();

            if (ConnectionOfDbType != null)
            {
                if (HasFunctions)
                {
                    foreach (string fn in Functions.Keys)
                    {
                        sql = sql.Replace(fn, Functions[fn]);
                    }
                }

                return SqlMapper.Query<TDbObject>(ConnectionOfDbType, sql, CreateParameters(param), TransactionOfDbType, buffered: buffered, commandTimeout: commandTimeout, commandType: commandType).ToList();
            }

            return ts;
        }

        public override DataTable QueryDataTable<TDbObject>(object param = null, bool buffered = true, int? commandTimeout = default, CommandType? commandType = default, List<CDbFilter> filters = null)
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
                // The value returned by CreateParameters is not kept; Query binds the original
                // param to its command itself.
                dataTable = Query(sql, param, buffered, commandTimeout, commandType);
            }

            return dataTable;
        }

        #endregion Query

        #region DML
        /// <summary>
        /// Checks INFORMATION_SCHEMA.TABLES by name only, so a table with that name in any schema
        /// counts. The IF EXISTS form always returns exactly one row, 1 or 0, so QueryFirst never
        /// meets an empty result.
        /// </summary>
        public override bool IsTableExist(string TableName, object param = null, bool buffered = true, int? commandTimeout = default, CommandType? commandType = default, List<CDbFilter> filters = null)
        {
            return SqlMapper.QueryFirst<int>(ConnectionOfDbType, "IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TableName) BEGIN SELECT 1 END else SELECT 0", CreateParameters(new { TableName }), TransactionOfDbType, commandTimeout: commandTimeout, commandType: commandType) > 0;
        }
        /// <summary>
        /// Uses the same one-row 1-or-0 pattern over INFORMATION_SCHEMA.COLUMNS. It passes no
        /// transaction and hands the anonymous object to Dapper directly.
        /// </summary>
        public override bool IsColumnExists(string TableName, string ColumnName)
        {
            return SqlMapper.QueryFirst<int>(ConnectionOfDbType, "IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TableName AND COLUMN_NAME = @ColumnName) BEGIN SELECT 1 END else SELECT 0", new { TableName, ColumnName }) > 0;
        }
        /// <summary>
        /// Adds a column with ALTER TABLE unless it already exists; in that case it returns true
        /// without touching the table. The SQL type comes from the group that DataTypeMap gives for
        /// the DataType name and is then refined by the name itself. The statement runs in its own
        /// transaction. The method returns true or throws.
        /// </summary>
        public override bool CreateColumn(string TableName, string ColumnName, string DataType, int Size, int Precision, bool IsNullable)
        {
            bool success = false;

            if (IsColumnExists(TableName, ColumnName))
            {
                return success = true;
            }

            using (CCmdBldr ccBldr = new CCmdBldr(255))
            {
                // Table and column names are bracket-quoted. If DataType maps to the String group,
                // table Orders, column Note, Size 0 and nullable give ALTER TABLE [Orders] ADD
                // [Note] [nvarchar](50) NULL.
                ccBldr.AppendFormat("ALTER TABLE [{0}] ", TableName);
                ccBldr.AppendFormat("ADD [{0}] ", ColumnName);

                switch (DataTypeMap[DataType])
                {
                    // Booleans are stored as tinyint, not bit.
                    case ((int)enDrvDataTypeSummary.Boolean):
                        ccBldr.Append("[tinyint] ");
                        break;
                    case ((int)enDrvDataTypeSummary.Char):
                        ccBldr.AppendFormat("[char]({0}) ", Size);
                        break;
                    case ((int)enDrvDataTypeSummary.DateTime):
                        ccBldr.Append("[datetime] ");
                        break;
                    case ((int)enDrvDataTypeSummary.Currency):
                        // Currency always uses 38 total digits with 6 after the point, whatever
                        // Size and Precision are.
                        ccBldr.Append("[decimal](38,6) ");
                        break;
                    case ((int)enDrvDataTypeSummary.Numeric):
                            // The exact name picks the integer width, ignoring case. The generic
                            // Numeric name gets bigint, signed and unsigned names of one size
                            // share a SQL type, and any other name in this group falls back to
                            // int.
                            if (string.Compare(DataType, "Numeric", true) == 0)
                            {
                                ccBldr.Append("[bigint] ");
                            }
                            else if (string.Compare(DataType, "Byte", true) == 0 || 
                                string.Compare(DataType, "SByte", true) == 0 ||
                                string.Compare(DataType, "System.Byte", true) == 0 ||
                                string.Compare(DataType, "System.SByte", true) == 0)
                            {
                                ccBldr.Append("[tinyint] ");
                            }
                            else if (
                                string.Compare(DataType, "Int16", true) == 0 || 
                                string.Compare(DataType, "UInt16", true) == 0 ||
                                string.Compare(DataType, "System.Int16", true) == 0 ||
                                string.Compare(DataType, "System.UInt16", true) == 0)
                            {
                                ccBldr.Append("[smallint] ");
                            }
                            else if (
                                string.Compare(DataType, "Int32", true) == 0 || 
                                string.Compare(DataType, "Int32", true) == 0 ||
                                string.Compare(DataType, "System.Int32", true) == 0 ||
                                string.Compare(DataType, "System.UInt32", true) == 0)
                            {
                                ccBldr.Append("[int] ");
                            }
                            else if (
                                string.Compare(DataType, "Int64", true) == 0 || 
                                string.Compare(DataType, "UInt64", true) == 0 ||
                                string.Compare(DataType, "System.Int64", true) == 0 ||
                                string.Compare(DataType, "System.UInt64", true) == 0)
                            {
                                ccBldr.Append("[bigint] ");
                            }
                            else
                            {
                                ccBldr.Append("[int] ");
                            }
                        break;
                    case ((int)enDrvDataTypeSummary.FloatingPoint):
                            // Single maps to real, Double to float, and NumericWithDecimal to
                            // decimal(38,6). For Decimal, Size fills the total-digits slot and
                            // Precision the scale slot, so Size 18 and Precision 2 give
                            // [decimal](18,2); if either is 0 or less, (38,6) is used.
                            if (string.Compare(DataType, "NumericWithDecimal", true) == 0)
                            {
                                ccBldr.Append("[decimal](38,6) ");
                            }
                            else if (
                                string.Compare(DataType, "Single", true) == 0 ||
                                string.Compare(DataType, "System.Single", true) == 0)
                        {
                                ccBldr.Append("[real] ");
                            }
                            else if (
                                string.Compare(DataType, "Double", true) == 0 ||
                                string.Compare(DataType, "System.Double", true) == 0)
                            {
                            ccBldr.Append("[float] ");
                            }
                            else if (
                                string.Compare(DataType, "Decimal", true) == 0 ||
                                string.Compare(DataType, "System.Decimal", true) == 0)
                            {
                                if (Size > 0 && Precision > 0)
                                {
                                    ccBldr.AppendFormat("[decimal]({0},{1}) ", Size, Precision);
                                }
                                else
                                {
                                    ccBldr.Append("[decimal](38,6) ");
                                }
                            }
                        break;
                    case ((int)enDrvDataTypeSummary.String):
                    // Every group not handled above, String included, becomes nvarchar of Size
                    // characters, or 50 characters when Size is 0 or less.
                    default:
                        if (Size > 0)
                        {
                            ccBldr.AppendFormat("[nvarchar]({0}) ", Size);
                        }
                        else
                        {
                            ccBldr.Append("[nvarchar](50) ");
                        }
                        break;
                }

                // Nullability is always stated explicitly rather than left to the server default.
                if (!IsNullable)
                {
                    ccBldr.Append("NOT NULL ");
                }
                else
                {
                    ccBldr.Append("NULL ");
                }

                try
                {
                    // The command is created after OpenTransaction so it picks up the transaction
                    // that call established.
                    OpenTransaction();

                    using (SqlCommand sqlCommand = new SqlCommand() { CommandTimeout = CommandTimeout })
                    {
                        sqlCommand.Connection = ConnectionOfDbType;
                        sqlCommand.Transaction = TransactionOfDbType;

                        sqlCommand.CommandText = ccBldr.ToString();

                        sqlCommand.ExecuteNonQuery();
                        success = true;
                    }

                    CommitTransaction();
                }
                catch (Exception ex)
                {
                    // A failure rolls back and is rethrown, so a false result never stands for a
                    // failed ALTER.
                    RollbackTransaction();
                    throw ex;
                }
                finally
                {
                    // CloseConnection runs on success and on failure alike, so the connection is
                    // not left as the caller had it.
                    CloseConnection();
                }
            }

            return success;
        }
        /// <summary>
        /// Recreates a table from CreateTableScript while keeping its rows. In one transaction it
        /// renames the old table to a temporary name, runs the script, copies the old table's
        /// columns across by name, and drops the renamed table. If the table does not exist, only
        /// the script runs. An existing table whose column schema cannot be read gives false with
        /// nothing changed.
        /// </summary>
        public override bool DropAndCreateTable(string TableName, string CreateTableScript, bool PreserveTableData)
        {
            bool success = false;
            if (IsTableExist(TableName))
            {
                // WHERE 1=0 returns no rows but still fills the column schema, which is all this
                // step needs.
                DataTable schemaTable = Query(string.Format("SELECT * FROM {0} WHERE 1=0", TableName));
                if (schemaTable == null || schemaTable.Columns == null || schemaTable.Columns.Count == 0)
                {
                    return success;
                }

                // Builds a comma-separated list of the old columns: Id, Name and Price give
                // Id,Name,Price. The names are not bracketed here.
                string columns = "";
                using (CCmdBldr ccBldr = new CCmdBldr(255))
                {
                    foreach (DataColumn dc in schemaTable.Columns)
                    {
                        if (ccBldr.Length > 0)
                        {
                            ccBldr.Append(",");
                        }
                        ccBldr.Append(dc.ColumnName);
                    }
                    columns = ccBldr.ToString();
                }


                // The suffix is the Stopwatch timestamp in hexadecimal, which gives each run a
                // different temporary name.
                string tempTableName = string.Format("{0}_{1}", TableName, Stopwatch.GetTimestamp().ToString("X"));
                try
                {
                    OpenTransaction();

                    using (SqlCommand sqlCommand = new SqlCommand() { CommandTimeout = CommandTimeout })
                    {
                        // The rename comes first so the script can create the table under its
                        // original name. SQL Server undoes sp_rename if the transaction rolls
                        // back.
                        sqlCommand.CommandText = string.Format("EXEC sp_rename '{0}', '{1}';", TableName, tempTableName);
                        sqlCommand.Connection = ConnectionOfDbType;
                        sqlCommand.Transaction = TransactionOfDbType;
                        sqlCommand.ExecuteNonQuery();
                    }

                    using (SqlCommand sqlCommand = new SqlCommand() { CommandTimeout = CommandTimeout })
                    {
                        sqlCommand.CommandText = CreateTableScript;
                        sqlCommand.Connection = ConnectionOfDbType;
                        sqlCommand.Transaction = TransactionOfDbType;
                        sqlCommand.ExecuteNonQuery();
                    }

                    using (SqlCommand sqlCommand = new SqlCommand() { CommandTimeout = CommandTimeout })
                    {
                        // Every column of the old table must also exist in the new one, or this
                        // INSERT fails and the whole transaction, rename included, rolls back.
                        // Columns that only the script adds get their defaults or NULL.
                        sqlCommand.CommandText = string.Format("INSERT INTO {0}({1}) SELECT {1} FROM {2}", TableName, columns, tempTableName);
                        sqlCommand.Connection = ConnectionOfDbType;
                        sqlCommand.Transaction = TransactionOfDbType;
                        sqlCommand.ExecuteNonQuery();
                    }

                    using (SqlCommand sqlCommand = new SqlCommand() { CommandTimeout = CommandTimeout })
                    {
                        sqlCommand.CommandText = string.Format("drop table [{0}];", tempTableName);
                        sqlCommand.Connection = ConnectionOfDbType;
                        sqlCommand.Transaction = TransactionOfDbType;
                        sqlCommand.ExecuteNonQuery();
                    }

                    CommitTransaction();

                    success = true;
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
                // With no existing table, only the script runs, in its own transaction. On failure
                // it is rolled back and rethrown, and the connection is closed either way.
                using (SqlCommand sqlCommand = new SqlCommand() { CommandTimeout = CommandTimeout })
                {
                    try
                    {
                        OpenTransaction();

                        sqlCommand.CommandText = CreateTableScript;
                        sqlCommand.Connection = ConnectionOfDbType;
                        sqlCommand.Transaction = TransactionOfDbType;
                        sqlCommand.ExecuteNonQuery();

                        CommitTransaction();

                        success = true;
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



            return success;
        }

        #endregion DML
        /// <summary>
        /// Looks the index up by name in sys.indexes. If OBJECT_ID cannot resolve the table name it
        /// yields NULL, which matches no row, so the result is false.
        /// </summary>
        public override bool IsIndexExists(string TableName, string IndexName)
        {
            return SqlMapper.QueryFirst<int>(ConnectionOfDbType, "IF EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(@TableName) AND name = @IndexName) BEGIN SELECT 1 END else SELECT 0", new { TableName, IndexName }) > 0;
        }

        public override bool IsIndexExists(string TableName, string[] ColumnNames)
        {
            if (!string.IsNullOrWhiteSpace(TableName) &&
                ColumnNames != null && ColumnNames.Length > 0)
            {
                // j becomes ColumnNames.Length only when the query finds such an index, which is
                // what makes the check below true.
                int j = 0;
                if (SqlMapper.QueryFirst<int>(ConnectionOfDbType, "IF EXISTS (SELECT ic.index_id FROM sys.index_columns ic INNER JOIN sys.columns c ON c.object_id=ic.object_id AND c.column_id=ic.column_id WHERE ic.object_id=OBJECT_ID(@TableName) AND c.name IN @ColumnNames GROUP BY ic.index_id HAVING COUNT(DISTINCT c.name)=@ColumnCount) BEGIN SELECT 1 END else SELECT 0", new { TableName, ColumnNames, ColumnCount = ColumnNames.Distinct(StringComparer.OrdinalIgnoreCase).Count() }) > 0)
                {
                    j = ColumnNames.Length;
                }

                // True only if one index holds every listed column. An empty list or a blank table
                // name gives false.
                if (ColumnNames.Length == j)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies token replacement, counts all records through GetRecordCount, and turns the
        /// count into a number of pages.
        /// </summary>
        public override int GetPageCount(int recordsPerPage, string sql, object param = null, bool buffered = true, int? commandTimeout = default, CommandType? commandType = default, List<CDbFilter> filters = null)
        {
            if (HasFunctions)
            {
                foreach (string fn in Functions.Keys)
                {
                    sql = sql.Replace(fn, Functions[fn]);
                }
            }

            int recordCount = GetRecordCount(sql, CreateParameters(param), buffered, commandTimeout, commandType, null);

            // Ceiling division: 45 records at 20 per page give 2 + 1 = 3 pages, and 40 give
            // exactly 2. A recordsPerPage of 0 throws DivideByZeroException.
            return recordCount / recordsPerPage + (recordCount % recordsPerPage > 0 ? 1 : 0);
        }

        /// <summary>
        /// A filter whose CLR type maps to the DateTime group becomes an inclusive BETWEEN on
        /// literal timestamps. Every other filter is built by the base class. A null filter yields
        /// an empty string.
        /// </summary>
        public override string BuildWhereClause(CDbFilter _Filter)
        {
            string sWhereClause = "";
            if (_Filter != null)
            {
                using (CCmdBldr cmdBldr = new CCmdBldr(255))
                {
                    if (DataTypeMap.TryGetValue(_Filter.CLRDataType, out int _DataTypeGroup) && _DataTypeGroup == ((int)enDrvDataTypeSummary.DateTime))
                    {
                        // Reads Values[0] and Values[1], so a date filter needs at least two
                        // values. ToDateTime receives the start and the end of the current day as
                        // its second argument for the lower and upper bound.
                        cmdBldr.AppendFormat(
                            " ({0} BETWEEN '{1}' AND '{2}') ",
                            _Filter.GetFQNColumnName(),
                            CDbTypeHelper.ToDateTime(_Filter.Values[0], CDbTypeHelper.ToStartOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT),
                            CDbTypeHelper.ToDateTime(_Filter.Values[1], CDbTypeHelper.ToEndOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT));
                    }
                    else
                    {
                        cmdBldr.Append(base.BuildWhereClause(_Filter));
                    }

                    sWhereClause = cmdBldr.Text;
                }
            }

            return sWhereClause;
        }

        /// <summary>
        /// Qualifies the column with the table when one is given: Orders and Created give
        /// (Orders.Created BETWEEN '…' AND '…'). A blank column name yields an empty string. Both
        /// bounds are inclusive and include milliseconds.
        /// </summary>
        public override string BuildWhereClause(string tableName, string columnName, DateTime fromDate, DateTime toDate)
        {
            if (!string.IsNullOrWhiteSpace(columnName))
            {
                string fuColumn = columnName;
                if(!string.IsNullOrWhiteSpace(tableName))
                {
                    fuColumn = tableName + "." +  columnName;
                }
                return string.Format(" ({0} BETWEEN '{1}' AND '{2}') ",
                                     fuColumn,
                                     fromDate.ToString(DATE_TIME_FORMAT),
                                     toDate.ToString(DATE_TIME_FORMAT));
            }

            return "";
        }

        /// <summary>
        /// Turns each non-null tracked object into one INSERT, UPDATE or DELETE statement and packs
        /// them into as few batch commands as the parameter limit allows. It runs every batch in
        /// one transaction and returns the summed affected-row counts. A null or empty list returns
        /// 0 without touching the connection. A non-empty list is disposed afterwards whether
        /// saving succeeds or not.
        /// </summary>
        public override int SaveChanges(CDbObjectList _DbObjectList)
        {
            int _SaveChangesCount = 0;

            if (_DbObjectList == null || _DbObjectList.Count == 0)
            {
                return _SaveChangesCount;
            }

            List<SqlCommand> sqlCmdList = new List<SqlCommand>();
            try
            {
                // The first batch exists from the start, so the size check below always has a last
                // batch to inspect.
                sqlCmdList.Add(new SqlCommand() { CommandTimeout = CommandTimeout });
                CCmdBldr sbCmd = new CCmdBldr(1024);

                for (int i = 0; i < _DbObjectList.Count; i++)
                {
                    if (_DbObjectList[i] != null)
                    {
                        SqlCommand sqlCommand = new SqlCommand() { CommandTimeout = CommandTimeout };

                        // EntityWrapper entries carry explicit column-value dictionaries and use
                        // the dictionary-based builders. Plain entities are described through the
                        // type cache instead.
                        EntityWrapper entityWrapper = _DbObjectList[i].Entity as EntityWrapper;
                        if (entityWrapper != null)
                        {
                            // Unknown state is rejected only for wrapped entries. Plain entries in
                            // the Unknown, InsertOrUpdate, InsertIfNotExists or Skip state get no
                            // statement text.
                            if (_DbObjectList[i].State == enDbObjectState.Unknown)
                            {
                                throw new Exception("EntityWrapper DbObjectState is Unknown. .");
                            }

                            switch (_DbObjectList[i].State)
                            {
                                case enDbObjectState.Insert:
                                    break;
                                case enDbObjectState.Update:
                                    sqlCommand.CommandText = CreateUpdateCommandInternal(entityWrapper, sqlCommand);
                                    break;
                                case enDbObjectState.Delete:
                                    sqlCommand.CommandText = CreateDeleteCommandInternal(entityWrapper, sqlCommand);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (_DbObjectList[i].State)
                            {
                                case enDbObjectState.Insert:
                                    sqlCommand.CommandText = CreateInsertCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, sqlCommand);
                                    break;
                                case enDbObjectState.Update:
                                    sqlCommand.CommandText = CreateUpdateCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, sqlCommand);
                                    break;
                                case enDbObjectState.Delete:
                                    sqlCommand.CommandText = CreateDeleteCommandInternal(_DbObjectList[i].Entity.GetType(), _DbObjectList[i].Entity, sqlCommand);
                                    break;
                                case enDbObjectState.Unknown:
                                case enDbObjectState.InsertOrUpdate:
                                case enDbObjectState.InsertIfNotExists:
                                case enDbObjectState.Skip:
                                default:
                                    break;
                            }
                        }

                        //sqlServer 最大支持2100个参数， 每个语句 2090个参数
                        if (sqlCmdList[sqlCmdList.Count - 1].Parameters.Count + sqlCommand.Parameters.Count >= 2090)
                        {
                            // Starts a new batch when the statement would push the current one to
                            // the limit. For example, a batch holding 2080 parameters plus a
                            // statement with 12 reaches 2092, so the statement goes into a fresh
                            // builder and command.
                            sbCmd.Dispose();

                            sbCmd = new CCmdBldr(1024);
                            sqlCmdList.Add(new SqlCommand() { CommandTimeout = CommandTimeout });
                        }

                        // The batch's CommandText is overwritten with the full builder text after
                        // each append, so the last write holds every statement of that batch, each
                        // ended by a semicolon and a newline.
                        sbCmd.Append(sqlCommand.CommandText);
                        sbCmd.AppendLine(";");

                        sqlCmdList[sqlCmdList.Count - 1].CommandText = sbCmd.Text;
                        // Parameters are copied into the batch command by name and value; the
                        // names come from the shared counter.
                        foreach (SqlParameter parm in sqlCommand.Parameters)
                        {
                            sqlCmdList[sqlCmdList.Count - 1].Parameters.AddWithValue(parm.ParameterName, parm.Value);
                        }
                    }
                }

                try
                {
                    // OpenTransaction returns a pair whose items must both be non-null. Otherwise
                    // nothing runs, and the thrown exception is rolled back and rethrown by the
                    // catch below.
                    var tuple = OpenTransaction();
                    if (tuple.Item1 != null && tuple.Item2 != null)
                    {
                        foreach (var sqlCmd in sqlCmdList)
                        {
                            sqlCmd.Connection = ConnectionOfDbType;
                            sqlCmd.Transaction = TransactionOfDbType;
                            sqlCmd.CommandTimeout = CommandTimeout;

                            // Each batch reports the rows affected by all of its statements, so
                            // batches of 3 and 2 single-row updates add up to 5.
                            _SaveChangesCount += sqlCmd.ExecuteNonQuery();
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
                    // The tracked objects are disposed after the attempt, whether it succeeded or
                    // failed.
                    CDisposable.DisposeSafely(_DbObjectList);
                }
            }
            finally
            {
                // The outer finally disposes the batch commands even when building them threw
                // before the transaction started.
                CDisposable.DisposeSafely(sqlCmdList);
            }

            return _SaveChangesCount;
        }

        private string CreateInsertCommandInternal(Type type, object dbObj, SqlCommand cmd)
        {
            string sCommandText = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return sCommandText;
            }

            CDbTypeInfo dbTypeInfo = CDbTypeCache.INSTANCE[type];
            using (CCmdBldr cmdBldr = new CCmdBldr(255))
            {
                using (CCmdBldr sbParm = new CCmdBldr(255))
                {
                    string sPARAMNo = "";
                    for (int i = 0; i < dbTypeInfo.Count; i++)
                    {
                        CPropertyInfo cPropInfo = dbTypeInfo[i];

                        var propInfo = cPropInfo.PROPERTYINFO;
                        if (propInfo == null)
                        {
                            continue;
                        }

                        // IsOk2Insert comes from the type cache and excludes properties that must
                        // not be written on insert.
                        if (!cPropInfo.IsOk2Insert)
                        {
                            continue;
                        }

                        // Skipping nulls keeps the column list and the value list the same length,
                        // because both get an entry only after this check.
                        object val = cPropInfo.GetPropertyValue(dbObj);
                        if (val == null)
                        {
                            continue;
                        }

                        if (cmdBldr.Length > 0)
                        {
                            cmdBldr.Append(",");
                        }
                        cmdBldr.Append(cPropInfo.NAME);

                        if (sbParm.Length > 0)
                        {
                            sbParm.Append(",");
                        }
                        // NumericTypeMap decides between inlining a value and binding it, based on
                        // the declared property type rather than the runtime value.
                        if (NumericTypeMap.ContainsKey(propInfo.PropertyType))
                        {
                            sbParm.Append(Convert.ToString(val, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            sPARAMNo = string.Format("@p{0}", PARAM_NUMBER);
                            sbParm.Append(sPARAMNo);

                            cmd.Parameters.AddWithValue(sPARAMNo, val);
                        }
                    }

                    sCommandText = string.Format("INSERT INTO {0}({1}) VALUES({2})", dbTypeInfo.NAME, cmdBldr.ToString(), sbParm.ToString());
                }
            }

            return sCommandText;
        }

        /// <summary>
        /// The SET list covers every updatable property, including those that are null. The WHERE
        /// part comes from CreateWhereClauseInternal, which matches on key properties unless
        /// columns are named.
        /// </summary>
        private string CreateUpdateCommandInternal(Type type, object dbObj, SqlCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string sCommandText = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return sCommandText;
            }

            CDbTypeInfo dbTypeInfo = CDbTypeCache.INSTANCE[type];
            using (CCmdBldr cmdBldr = new CCmdBldr(255))
            {
                string sPARAMNo = "";

                for (int i = 0; i < dbTypeInfo.Count; i++)
                {
                    CPropertyInfo cPropInfo = dbTypeInfo[i];
                    var propInfo = cPropInfo.PROPERTYINFO;
                    if (propInfo == null)
                    {
                        continue;
                    }
                    if (!cPropInfo.IsOk2Update)
                    {
                        continue;
                    }

                    if (cmdBldr.Length > 0)
                    {
                        cmdBldr.Append(",");
                    }

                    object propVal = cPropInfo.GetPropertyValue(dbObj);


                    // A numeric null is written as the literal null, so the column is set to NULL
                    // without a parameter.
                    if (NumericTypeMap.ContainsKey(propInfo.PropertyType))
                    {
                        cmdBldr.AppendFormat("{0}={1}", cPropInfo.NAME, propVal == null ? "null" : Convert.ToString(propVal, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        sPARAMNo = string.Format("@p{0}", PARAM_NUMBER);
                        cmdBldr.AppendFormat("{0}={1}", cPropInfo.NAME, sPARAMNo);

                        // A null byte[] property is stored as a zero-length value, not NULL. Other
                        // nulls bind as DBNull.
                        if (cPropInfo.DATATYPE == (enCLRDataType.BYTEARRAY))
                        {
                            cmd.Parameters.AddWithValue(sPARAMNo, propVal == null ? new byte[] { } : propVal);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue(sPARAMNo, propVal == null ? (object)DBNull.Value : propVal);
                        }
                    }
                }

                sCommandText = string.Format("UPDATE {0} SET {1} WHERE {2}", dbTypeInfo.NAME, cmdBldr.ToString(), CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns));
            }

            return sCommandText;
        }

        /// <summary>
        /// Returns an empty string for a null type or for the EntityWrapper type, which has its own
        /// overload. Otherwise it builds a DELETE whose condition comes from the where-clause
        /// builder.
        /// </summary>
        private string CreateDeleteCommandInternal(Type type, object dbObj, SqlCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string sCommandText = "";
            if (type == null)
            {
                return sCommandText;
            }

            if (type == typeof(EntityWrapper))
            {
                return sCommandText;
            }

            CDbTypeInfo dbTypeInfo = CDbTypeCache.INSTANCE[type];

            sCommandText = string.Format("DELETE FROM {0} WHERE {1}", dbTypeInfo.NAME, CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns));

            return sCommandText;
        }

        /// <summary>
        /// Every entry of Properties becomes a parameterized SET item, and no numeric values are
        /// inlined. The table name is the wrapped type's simple Name. Nothing is built when either
        /// dictionary is empty, so a wrapper never produces an UPDATE without a WHERE.
        /// </summary>
        private string CreateUpdateCommandInternal(EntityWrapper entityWrapper, SqlCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string sCommandText = "";
            if (entityWrapper == null || entityWrapper.Properties.Count == 0 || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return sCommandText;
            }

            using (CCmdBldr cmdBldr = new CCmdBldr(255))
            {
                string paramName = "";
                foreach (var prop in entityWrapper.Properties.Keys)
                {
                    if (cmdBldr.Length > 0)
                    {
                        cmdBldr.Append(",");
                    }

                    paramName = string.Format("@p{0}", PARAM_NUMBER);
                    cmdBldr.AppendFormat("{0}={1}", prop, paramName);

                    object value = entityWrapper.Properties[prop];
                    cmd.Parameters.AddWithValue(paramName, value == null ? (object)DBNull.Value : value);
                }

                sCommandText = string.Format("UPDATE {0} SET {1} WHERE {2}", entityWrapper.EntityType.Name, cmdBldr.ToString(), CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator));
            }

            return sCommandText;
        }

        /// <summary>
        /// The WHERE clause comes from WhereClauseProperties. If that set is empty, no statement is
        /// built.
        /// </summary>
        private string CreateDeleteCommandInternal(EntityWrapper entityWrapper, SqlCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string sCommandText = "";
            if (entityWrapper == null || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return sCommandText;
            }

            sCommandText = string.Format("DELETE FROM {0} WHERE {1}", entityWrapper.EntityType.Name, CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator));

            return sCommandText;
        }

        private string CreateWhereClauseInternal(Type type, object dbObj, SqlCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string sWhereClause = "";
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return sWhereClause;
            }

            CDbTypeInfo dbTypeInfo = CDbTypeCache.INSTANCE[type];
            string sPARAMNo = "";

            if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0)
            {
                using (CCmdBldr cmdBldr = new CCmdBldr(255))
                {
                    for (int i = 0; i < dbTypeInfo.Count; i++)
                    {
                        CPropertyInfo propInfo = dbTypeInfo[i];

                        var prop = propInfo.PROPERTYINFO;

                        // Only properties flagged IsKey take part, so a type without keys yields
                        // an empty clause.
                        if (!propInfo.IsKey)
                        {
                            continue;
                        }

                        if (cmdBldr.Length > 0)
                        {
                            cmdBldr.Append(_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR ");
                        }

                        object val = propInfo.GetPropertyValue(dbObj);
                        if (NumericTypeMap.ContainsKey(prop.PropertyType))
                        {
                            cmdBldr.AppendFormat("{0}={1}", propInfo.NAME, val == null ? "null" : Convert.ToString(val, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            sPARAMNo = string.Format("@p{0}", PARAM_NUMBER);
                            cmdBldr.AppendFormat("{0}={1}", propInfo.NAME, sPARAMNo);

                            cmd.Parameters.AddWithValue(sPARAMNo, val == null ? (object)DBNull.Value : val);
                        }
                    }

                    sWhereClause = cmdBldr.Text;
                }
            }
            else
            {
                using (CCmdBldr cmdBldr = new CCmdBldr(255))
                {
                    for (int i = 0; i < _WhereClauseColumns.Length; i++)
                    {
                        // Each named column is checked against the PROPERTIES map before anything
                        // is appended, so the operator is written only between tests that are
                        // actually emitted.
                        if (!string.IsNullOrWhiteSpace(_WhereClauseColumns[i]) && dbTypeInfo.PROPERTIES.ContainsKey(_WhereClauseColumns[i]))
                        {
                            if (cmdBldr.Length > 0)
                            {
                                cmdBldr.Append(_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR ");
                            }

                            CPropertyInfo propInfo = dbTypeInfo[i];
                            var prop = propInfo.PROPERTYINFO;


                            object val = propInfo.GetPropertyValue(dbObj);
                            if (NumericTypeMap.ContainsKey(prop.PropertyType))
                            {
                                cmdBldr.AppendFormat("{0}={1}", _WhereClauseColumns[i], val == null ? "null" : Convert.ToString(val, CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                sPARAMNo = string.Format("@p{0}", PARAM_NUMBER);
                                cmdBldr.AppendFormat("{0}={1}", _WhereClauseColumns[i], sPARAMNo);

                                cmd.Parameters.AddWithValue(sPARAMNo, val == null ? (object)DBNull.Value : val);
                            }
                        }
                    }
                    sWhereClause = cmdBldr.Text;
                }
            }
            return sWhereClause;
        }

        /// <summary>
        /// Builds one parameterized equality per WhereClauseProperties entry, joined by the chosen
        /// operator. Values are never inlined, and null values bind as DBNull.
        /// </summary>
        private string CreateWhereClauseInternal(EntityWrapper entityWrapper, SqlCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string sWhereClause = "";
            if (entityWrapper == null || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return sWhereClause;
            }

            using (CCmdBldr cmdBldr = new CCmdBldr(255))
            {
                string paramName = "";
                foreach (var prop in entityWrapper.WhereClauseProperties.Keys)
                {
                    if (cmdBldr.Length > 0)
                    {
                        cmdBldr.Append(_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR ");
                    }

                    paramName = string.Format("@p{0}", PARAM_NUMBER);
                    cmdBldr.AppendFormat("{0}={1}", prop, paramName);

                    object value = entityWrapper.WhereClauseProperties[prop];
                    cmd.Parameters.AddWithValue(paramName, value == null ? (object)DBNull.Value : value);
                }

                sWhereClause = cmdBldr.Text;
            }

            return sWhereClause;
        }

        #region CreateParameters
        /// <summary>
        /// Only when HasAnsiString is set does it rebuild param as Dapper DynamicParameters. Each
        /// DbParameterString property becomes a DbString, so its ANSI, fixed-length and length
        /// settings reach the server, and all other values pass through unchanged. Otherwise, or
        /// when the type has no public instance properties, param comes back as it was.
        /// </summary>
        private object CreateParameters(object param)
        {
            if (param != null && HasAnsiString)
            {
                PropertyInfo[] props = param.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                if (props != null && props.Length > 0)
                {
                    DynamicParameters dynamicParameters = new DynamicParameters();

                    string name = null;
                    object val = null;
                    for (int i = 0; i < props.Length; i++)
                    {
                        name = props[i].Name;
                        val = props[i].GetValue(param, null);
                        var dbParmString = val as DbParameterString;
                        if (dbParmString == null)
                        {
                            dynamicParameters.Add(name, val);
                        }
                        else
                        {
                            dynamicParameters.Add(name, new DbString() { IsAnsi = dbParmString.IsAnsi, IsFixedLength = dbParmString.IsFixedLength, Length = dbParmString.Length, Value = dbParmString.Value });
                        }
                    }

                    param = dynamicParameters;
                }
            }

            return param;
        }
        private object CreateParameters(CCmdBldr cmdBldr, object param)
        {
            if (param != null)
            {
                PropertyInfo[] props = param.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                if (props != null && props.Length > 0)
                {
                    DynamicParameters dynamicParameters = null;
                    if (HasAnsiString)
                    {
                        dynamicParameters = new DynamicParameters();
                    }

                    cmdBldr.Append(" WHERE ");

                    string name = null;
                    object val = null;
                    for (int i = 0; i < props.Length; i++)
                    {
                        name = props[i].Name;
                        val = props[i].GetValue(param, null);

                        if (i > 0)
                        {
                            cmdBldr.Append(" AND ");
                        }

                        cmdBldr.AppendFormat("{0}=@{0}", name);

                        if (HasAnsiString)
                        {
                            var dbParmString = val as DbParameterString;
                            if (dbParmString == null)
                            {
                                dynamicParameters.Add(name, val);
                            }
                            else
                            {
                                dynamicParameters.Add(name, new DbString() { IsAnsi = dbParmString.IsAnsi, IsFixedLength = dbParmString.IsFixedLength, Length = dbParmString.Length, Value = dbParmString.Value });
                            }
                        }
                    }

                    if (HasAnsiString)
                    {
                        param = dynamicParameters;
                    }
                }
            }

            return param;
        }
        /// <summary>
        /// Adds one SqlParameter to the command per public property, named after the property. Null
        /// values go in as DBNull. DbParameterString values get special handling only when
        /// HasAnsiString is set.
        /// </summary>
        private void CreateParameters(SqlCommand sqlCommand, object param)
        {
            if (param != null)
            {
                PropertyInfo[] props = param.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                if (props != null && props.Length > 0)
                {
                    string name = null;
                    object val = null;
                    for (int i = 0; i < props.Length; i++)
                    {
                        name = props[i].Name;
                        val = props[i].GetValue(param, null);

                        if (!HasAnsiString)
                        {
                            sqlCommand.Parameters.AddWithValue(name, val == null ? (object)DBNull.Value : val);
                            continue;
                        }

                        var dbParmString = val as DbParameterString;
                        if (dbParmString == null)
                        {
                            sqlCommand.Parameters.AddWithValue(name, val == null ? (object)DBNull.Value : val);
                            continue;
                        }

                        // A DbParameterString whose Value is null binds as DBNull with no explicit
                        // type or length.
                        if (dbParmString.Value == null)
                        {
                            sqlCommand.Parameters.AddWithValue(name, DBNull.Value);
                        }
                        else
                        {
                            // Non-null DbParameterString values go out with the string type that
                            // their IsAnsi and IsFixedLength flags select, sized to Length.
                            sqlCommand.Parameters.Add(new SqlParameter(name, dbParmString.IsAnsi ? (dbParmString.IsFixedLength ? SqlDbType.Char : SqlDbType.VarChar) : (dbParmString.IsFixedLength ? SqlDbType.NChar : SqlDbType.NVarChar), dbParmString.Length) { Value = dbParmString.Value });
                        }
                    }
                }
            }
        }
        #endregion CreateParameters
    }
}
