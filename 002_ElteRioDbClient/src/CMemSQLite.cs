/*
 * Runs SQL against a SQLite in-memory database through one SQLiteConnection built for ":memory:".
 * Before any SQL runs, the ISNULL placeholder token is rewritten to IFNULL. Reads return
 * DataTables (through SQLiteDataAdapter) or typed objects (through Dapper or CDbTypeCache). Schema
 * changes and batched saves each run between the base's OpenTransaction and CommitTransaction,
 * with RollbackTransaction and a rethrow on failure. SaveChanges joins INSERT, UPDATE and DELETE
 * text from the private builders into one multi-statement command; every builder adds its values
 * to that command's parameter collection under names drawn from one static counter. State is
 * shared through the base fields m_Connection, m_Transaction, CommandTimeout and SyncLocker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Data;
using System.Data.SQLite;
using Dapper;

namespace ElteRio.DbClient
{
    /// <summary>
    /// CMemSQLite
    /// </summary>
    /// <seealso cref="ElteRio.DbClient.CDBMSBase" />
    class CMemSQLite : CDBMSBase
    {
        #region Constants
        /// <summary>
        /// Fixed-width, zero-padded timestamp text used in the BETWEEN bounds; because every field
        /// has a fixed width and runs from year down to milliseconds, comparing two such strings as
        /// text gives the same order as comparing the instants.
        /// </summary>
        private const string DATE_TIME_FORMAT = @"yyyy-MM-dd HH:mm:ss.fff";
        #endregion Constants

        #region Fields
        /// <summary>
        /// Set once under SyncLocker by Dispose so a second Dispose call does no work in this class
        /// before delegating to the base.
        /// </summary>
        private bool m_Disposed = false;
        /// <summary>
        /// Backing value for PARAM_NUMBER; it is static, so every instance in the process draws
        /// from the same sequence.
        /// </summary>
        private static int m_PARAM_NUMBER = 0;
        /// <summary>
        /// Maps placeholder text found in incoming SQL to the SQLite spelling; the case-insensitive
        /// comparer governs only key lookup, while the later string.Replace calls match each key
        /// ordinally and case-sensitively.
        /// </summary>
        static Dictionary<string, string> Functions;
        /// <summary>
        /// Gets the param number.
        /// </summary>
        /// <returns>System.Int32.</returns>
        private static int PARAM_NUMBER
        {
            // Each read yields the next number for a "@pN" placeholder, so parameters added to one
            // command by different builders get different names within normal batch sizes.
            get
            {
                // The increment is atomic, but the wrap test and the return below read the field
                // again, outside that atomic step.
                Interlocked.Increment(ref m_PARAM_NUMBER);
                // Trace at the top of the range: from 99999 the increment gives 100000, the test
                // fails the limit, the field is reset and 0 is returned; the next read returns 1,
                // so the sequence runs …, 99998, 99999, 0, 1, ….
                if (m_PARAM_NUMBER > 99999)
                {
                    m_PARAM_NUMBER = 0;
                }

                // The value returned is the field as read after the increment and possible reset,
                // never above 99999.
                return m_PARAM_NUMBER;
            }
        }
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets the SQL connection.
        /// </summary>
        /// <value>The SQL connection.</value>
        public SQLiteConnection SQLConnection
        {
            get
            {
                // The "as" cast yields null rather than throwing when the base connection is not a
                // SQLiteConnection, so the commands built below would then get a null Connection.
                return m_Connection as SQLiteConnection;
            }
        }

        /// <summary>
        /// Gets the SQL transaction.
        /// </summary>
        /// <value>The SQL transaction.</value>
        public SQLiteTransaction SQLTransaction
        {
            get
            {
                // Null whenever no transaction is open; commands given this value run outside any
                // transaction.
                return m_Transaction as SQLiteTransaction;
            }
        }
        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Runs once before first use of the type, filling the shared placeholder map that every
        /// query method consults when HasFunctions is set.
        /// </summary>
        static CMemSQLite()
        {
            Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Rewrites the placeholder form of ISNULL, including its opening parenthesis, to
            // IFNULL, which is the two-argument null-substitution function SQLite understands; the
            // arguments and closing parenthesis are left as written.
            Functions["#$@ISNULL@$#("] = "IFNULL(";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CMemSQLite" /> class.
        /// </summary>
        public CMemSQLite()
        {
            SQLiteConnectionStringBuilder _ConnectionStringBuilder = new SQLiteConnectionStringBuilder();
            _ConnectionStringBuilder.Version = 3;
            _ConnectionStringBuilder.CacheSize = 10485760;
            _ConnectionStringBuilder.JournalMode = SQLiteJournalModeEnum.Memory;
            _ConnectionStringBuilder.DataSource = ":memory:";
            // With SQLite, a ":memory:" data source gives each connection its own private database
            // that exists only while that connection stays open, so the connection must stay open
            // for as long as the data is needed.
            m_ConnectionString = "Data Source=:memory:;Version=3;New=True;";
            // The connection is only constructed here; nothing in this constructor opens it.
            m_Connection = new SQLiteConnection(m_ConnectionString);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The outer check skips the lock entirely once disposal has happened; the inner check
            // and assignment under SyncLocker keep two concurrent callers from both passing
            // through.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (!m_Disposed)
                        {
                        }

                        m_Disposed = true;
                    }
                }
            }

            // The base Dispose is called on every path, including repeated calls and the finalizer
            // path where disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the schema.
        /// </summary>
        /// <param name="tableNameDDLCollection">The table name ddl collection.</param>
        /// <returns>System.Boolean.</returns>
        public override bool CreateSchema(Dictionary<string, string> tableNameDDLCollection)
        {
            // Stays false for a null or empty dictionary or a missing connection; an exception
            // from ExecuteNonQuery propagates rather than returning false.
            bool _Successful = false;
            if (!(tableNameDDLCollection == null) && tableNameDDLCollection.Count > 0 && m_Connection != null)
            {
                using (SQLiteCommand _SQLiteCommand = (SQLiteCommand)m_Connection.CreateCommand())
                {
                    using (CCmdBldr _CmdBldr = new CCmdBldr())
                    {
                        // Every DDL value is joined into one command text, each followed by ";",
                        // e.g. {"A":"CREATE TABLE A(x)", "B":"CREATE TABLE B(y)"} gives "CREATE
                        // TABLE A(x);CREATE TABLE B(y);"; the keys serve only to enumerate, in the
                        // dictionary's enumeration order.
                        foreach (string _FileName in tableNameDDLCollection.Keys)
                        {
                            _CmdBldr.AppendFormat("{0};", tableNameDDLCollection[_FileName]);
                        }

                        _SQLiteCommand.CommandText = _CmdBldr.Text;
                    }

                    // All statements go out in one ExecuteNonQuery with no transaction, so a
                    // failure in a later statement leaves the earlier tables already created.
                    _SQLiteCommand.ExecuteNonQuery();
                    _Successful = true;
                }
            }

            return _Successful;
        }

        /// <summary>
        /// Queries the page.
        /// </summary>
        /// <typeparam name="TDbObject">The type of the t database object.</typeparam>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="maxRecords">The maximum records.</param>
        /// <param name="totalPages">The total pages.</param>
        /// <param name="sql">The SQL.</param>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>IEnumerable&lt;TDbObject&gt;.</returns>
        public override IEnumerable<TDbObject> QueryPage<TDbObject>(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            // Null, not an empty list, is returned when there is no connection.
            List<TDbObject> _TDbObjects = null;
            if (m_Connection != null)
            {
                // Converts the page number to a row offset: page 3 with maxRecords 20 gives
                // (3-1)*20 = 40, while page 1, 0 or a negative page gives 0.
                int _StartIndex = (pageNumber <= 1 ? 0 : ((pageNumber - 1) * maxRecords));

                // The placeholder rewrite runs before the adapter is built, since the adapter
                // takes the SQL text at construction.
                if (HasFunctions)
                {
                    foreach (string _Function in Functions.Keys)
                    {
                        sql = sql.Replace(_Function, Functions[_Function]);
                    }
                }

                using (SQLiteDataAdapter _SQLiteDataAdapter = new SQLiteDataAdapter(sql, (m_Connection as SQLiteConnection)))
                {
                    if (_SQLiteDataAdapter.SelectCommand != null)
                    {
                        // The instance-wide CommandTimeout is applied here.
                        _SQLiteDataAdapter.SelectCommand.CommandTimeout = CommandTimeout;
                    }
                        
                    using (DataTable _DataTable = new DataTable("PAGE_DATA"))
                    {
                        // Parameters must be bound before Fill, since Fill executes the select
                        // command immediately.
                        BindParameters(_SQLiteDataAdapter.SelectCommand, param);
                        // This Fill overload runs the whole query and skips the first _StartIndex
                        // rows on the client, loading at most maxRecords after them; the SQL
                        // itself carries no LIMIT or OFFSET.
                        _SQLiteDataAdapter.Fill(_StartIndex, maxRecords, _DataTable);
                        if (_DataTable != null)
                        {
                            // CDbTypeCache maps the page's rows to TDbObject instances; the
                            // DataTable is disposed when the using block ends, after conversion.
                            _TDbObjects = CDbTypeCache.INSTANCE.Convert<TDbObject>(_DataTable);
                        }
                    }
                }
            }

            return _TDbObjects;
        }

        /// <summary>
        /// Queries the page.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="maxRecords">The maximum records.</param>
        /// <param name="totalPages">The total pages.</param>
        /// <param name="sql">The SQL.</param>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>System.Data.DataTable.</returns>
        public override DataTable QueryPage(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            DataTable _DataTable = null;
            if (m_Connection != null)
            {
                if (HasFunctions)
                {
                    foreach (string _Function in Functions.Keys)
                    {
                        sql = sql.Replace(_Function, Functions[_Function]);
                    }
                }

                // Same offset rule as the generic overload: (pageNumber - 1) * maxRecords, floored
                // at 0 for page 1 and below.
                int _StartIndex = (pageNumber <= 1 ? 0 : ((pageNumber - 1) * maxRecords));
                using (SQLiteDataAdapter _SQLiteDataAdapter = new SQLiteDataAdapter(sql, (m_Connection as SQLiteConnection)))
                {
                    if (_SQLiteDataAdapter.SelectCommand != null)
                    {
                        _SQLiteDataAdapter.SelectCommand.CommandTimeout = CommandTimeout;
                    }

                    BindParameters(_SQLiteDataAdapter.SelectCommand, param);
                    // The table is returned to the caller undisposed, named "PAGE_DATA" as in the
                    // generic overload.
                    _DataTable = new DataTable("PAGE_DATA");
                    _SQLiteDataAdapter.Fill(_StartIndex, maxRecords, _DataTable);
                }
            }

            return _DataTable;
        }

        /// <summary>
        /// Queries the specified SQL.
        /// </summary>
        /// <param name="sql">The SQL.</param>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>System.Data.DataTable.</returns>
        public override DataTable Query(string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            DataTable _DataTable = null;
            if (m_Connection != null)
            {
                if (HasFunctions)
                {
                    foreach (string _Function in Functions.Keys)
                    {
                        sql = sql.Replace(_Function, Functions[_Function]);
                    }
                }

                // Only public instance properties of param count; an object with none takes the
                // same path as a null param.
                PropertyInfo[] _PropertyInfos = (param == null ? null : param.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance));
                if (_PropertyInfos == null || _PropertyInfos.Length == 0)
                {
                    // Without parameters the adapter builds its own command from the SQL text and
                    // fills a table named "PAGE_DATA".
                    using (SQLiteDataAdapter _SQLiteDataAdapter = new SQLiteDataAdapter(sql, (m_Connection as SQLiteConnection)))
                    {
                        if (_SQLiteDataAdapter.SelectCommand != null)
                        {
                            _SQLiteDataAdapter.SelectCommand.CommandTimeout = CommandTimeout;
                        }

                        _DataTable = new DataTable("PAGE_DATA");
                        _SQLiteDataAdapter.Fill(_DataTable);
                    }
                }
                else
                {
                    // With parameters an explicit command is built first so BindParameters can
                    // attach one value per property name before the adapter wraps it; this path
                    // names its table "DATA".
                    using (SQLiteCommand _SQLiteCommand = new SQLiteCommand(sql, (m_Connection as SQLiteConnection)) { CommandTimeout = CommandTimeout })
                    {
                        BindParameters(_SQLiteCommand, param);

                        using (SQLiteDataAdapter _SQLiteDataAdapter = new SQLiteDataAdapter(_SQLiteCommand))
                        {
                            if (_SQLiteDataAdapter.SelectCommand != null)
                            {
                                // The timeout is set again on the adapter's SelectCommand, which
                                // is the command already configured above.
                                _SQLiteDataAdapter.SelectCommand.CommandTimeout = CommandTimeout;
                            }

                            _DataTable = new DataTable("DATA");
                            _SQLiteDataAdapter.Fill(_DataTable);
                        }
                    }
                }
            }

            return _DataTable;
        }

        /// <summary>
        /// Queries the specified SQL.
        /// </summary>
        /// <typeparam name="TDbObject">The type of the t database object.</typeparam>
        /// <param name="sql">The SQL.</param>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>TDbObject.</returns>
        public override TDbObject Query<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_Connection != null)
            {
                if (HasFunctions)
                {
                    foreach (string _Function in Functions.Keys)
                    {
                        sql = sql.Replace(_Function, Functions[_Function]);
                    }
                }

                // Dapper runs the query inside the current m_Transaction and uses the caller's
                // commandTimeout rather than CommandTimeout. SingleOrDefault returns default for
                // zero rows and throws for more than one.
                return m_Connection.Query<TDbObject>(sql, param, m_Transaction, buffered, commandTimeout, commandType).SingleOrDefault();
            }

            // Reached only without a connection; the result is null for reference types and the
            // zero value for value types.
            return default(TDbObject);
        }

        /// <summary>
        /// Queries the list.
        /// </summary>
        /// <typeparam name="TDbObject">The type of the t database object.</typeparam>
        /// <param name="sql">The SQL.</param>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>List&lt;TDbObject&gt;.</returns>
        public override List<TDbObject> QueryList<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            // Pre-built so that a missing connection yields an empty list rather than null.
            List<TDbObject> _TDbObjectList = new List<TDbObject>();

            if (m_Connection != null)
            {
                if (HasFunctions)
                {
                    foreach (string _Function in Functions.Keys)
                    {
                        sql = sql.Replace(_Function, Functions[_Function]);
                    }
                }

                // Dapper materializes all rows into TDbObject within m_Transaction; the caller's
                // buffered flag and timeout are passed through.
                return m_Connection.Query<TDbObject>(sql, param, m_Transaction, buffered, commandTimeout, commandType).ToList();
            }

            return _TDbObjectList;
        }

        /// <summary>
        /// Queries the data table.
        /// </summary>
        /// <typeparam name="TDbObject">The type of the t database object.</typeparam>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>System.Data.DataTable.</returns>
        public override DataTable QueryDataTable<TDbObject>(object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            DataTable _DataTable = null;
            if (m_Connection != null)
            {
                string _Sql = null;
                // Each public instance property of param becomes one equality condition, so the
                // property names must match column names of TDbObject's table.
                PropertyInfo[] _PropertyInfos = (param == null ? null : param.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance));
                using (CCmdBldr _CmdBldr = new CCmdBldr())
                {
                    // The base SELECT text for TDbObject comes from CDbCmdBldr; the WHERE clause
                    // is appended to it.
                    _CmdBldr.Append(CDbCmdBldr.CreateSelectCommand(typeof(TDbObject)));
                    if (!(_PropertyInfos == null) && _PropertyInfos.Length > 0)
                    {
                        _CmdBldr.Append(" WHERE ");

                        string _PropertyName = null;
                        object _PropertyValue = null;

                        for (int _Index = 0; _Index < _PropertyInfos.Length; _Index++)
                        {
                            _PropertyName = _PropertyInfos[_Index].Name;
                            _PropertyValue = _PropertyInfos[_Index].GetValue(param, null);

                            if (_Index > 0)
                            {
                                _CmdBldr.Append(" AND ");
                            }

                            // Each condition compares a column with a parameter of the same name,
                            // e.g. param new { Id = 5, Name = "x" } gives " WHERE Id=@Id AND
                            // Name=@Name".
                            _CmdBldr.AppendFormat("{0}=@{0}", _PropertyName);
                        }
                    }

                    _Sql = _CmdBldr.Text;
                }

                // Query sees the same param, finds its properties and binds each value under its
                // property name, matching the "@Name" placeholders built above.
                _DataTable = Query(_Sql, param, buffered, commandTimeout, commandType);
            }

            return _DataTable;
        }
        #endregion Public Methods

        #region Methods

        /// <summary>
        /// Determines whether [is table exist] [the specified table name].
        /// </summary>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns><c>true</c> if [is table exist] [the specified table name]; otherwise, <c>false</c>.</returns>
        public override bool IsTableExist(string TableName, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            // Checks sqlite_master for a table row with this exact name; the name is placed in a
            // quoted literal with single quotes doubled, so "O'Neil" becomes 'O''Neil'. The count
            // arrives through Dapper's QueryFirst inside m_Transaction.
            int _Count = m_Connection.QueryFirst<int>(string.Format(@"SELECT count(*) FROM sqlite_master WHERE type='table' AND name='{0}';", TableName?.Replace("'", "''")), param, m_Transaction, commandTimeout, commandType);
            return (_Count > 0);
        }

        /// <summary>
        /// Determines whether [is column exists] [the specified table name].
        /// </summary>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="ColumnName">Name of the column.</param>
        /// <returns><c>true</c> if [is column exists] [the specified table name]; otherwise, <c>false</c>.</returns>
        public override bool IsColumnExists(string TableName, string ColumnName)
        {
            // The table check comes first; a missing table returns false.
            if (IsTableExist(TableName))
            {
                DataTable _TableInformation = Query(string.Format(@"PRAGMA table_info('{0}')", TableName?.Replace("'", "''")));
                if (!(_TableInformation == null) && !(_TableInformation.Rows.Count <= 0))
                {
                    // DataTable.Select takes a filter expression, so quotes in the column name are
                    // doubled here too; any matching row means the column exists.
                    DataRow[] _DataRows = _TableInformation.Select(string.Format("name='{0}'", ColumnName?.Replace("'", "''")));
                    return (!(_DataRows == null) && !(_DataRows.Length <= 0));
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the column.
        /// </summary>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="ColumnName">Name of the column.</param>
        /// <param name="DataType">Type of the data.</param>
        /// <param name="Size">The size.</param>
        /// <param name="Precision">The precision.</param>
        /// <param name="IsNullable">if set to <c>true</c> [is nullable].</param>
        /// <returns><c>true</c> if the column exists or was created, <c>false</c> otherwise.</returns>
        public override bool CreateColumn(string TableName, string ColumnName, string DataType, int Size, int Precision, bool IsNullable)
        {
            bool _Successful = false;

            // An existing column counts as success, so repeated calls make no change.
            if (IsColumnExists(TableName, ColumnName))
            {
                _Successful = true;
                return _Successful;
            }

            using (CCmdBldr _CmdBldr = new CCmdBldr())
            {
                // Bracket quoting lets table and column names contain spaces or keywords; the
                // names are otherwise inserted as given.
                _CmdBldr.AppendFormat("ALTER TABLE [{0}] ", TableName);
                _CmdBldr.AppendFormat("ADD [{0}] ", ColumnName);

                // DataTypeMap groups the type name into a summary category; the switch picks a SQL
                // type from that group and, for the numeric groups, refines it by the exact name.
                switch (DataTypeMap[DataType])
                {
                    case (int)enDrvDataTypeSummary.Boolean:
                        // Booleans are stored as [tinyint].
                        _CmdBldr.Append("[tinyint] ");
                        break;
                    case (int)enDrvDataTypeSummary.Char:
                        // Size becomes the declared length, e.g. Size 10 gives "[char](10) ".
                        _CmdBldr.AppendFormat("[char]({0}) ", Size);
                        break;
                    case (int)enDrvDataTypeSummary.DateTime:
                        _CmdBldr.Append("[datetime] ");
                        break;
                    case (int)enDrvDataTypeSummary.Currency:
                        // Currency always gets a fixed 38-digit type with 6 decimal places.
                        _CmdBldr.Append("[decimal](38,6) ");
                        break;
                    case (int)enDrvDataTypeSummary.Numeric:
                        // The bare name "Numeric" maps to [bigint]; the .NET integer names below
                        // are matched case-insensitively, with or without the "System." prefix.
                        if (string.Compare(DataType, "Numeric", true) == 0)
                        {
                            _CmdBldr.Append("[bigint] ");
                        }
                        else if (string.Compare(DataType, "Byte", true) == 0
                            || string.Compare(DataType, "SByte", true) == 0
                            || string.Compare(DataType, "System.Byte", true) == 0
                            || string.Compare(DataType, "System.SByte", true) == 0)
                        {
                            _CmdBldr.Append("[tinyint] ");
                        }
                        else if (string.Compare(DataType, "Int16", true) == 0
                            || string.Compare(DataType, "UInt16", true) == 0
                            || string.Compare(DataType, "System.Int16", true) == 0
                            || string.Compare(DataType, "System.UInt16", true) == 0)
                        {
                            _CmdBldr.Append("[smallint] ");
                        }
                        else if (
                            string.Compare(DataType, "Int32", true) == 0
                            || string.Compare(DataType, "Int32", true) == 0
                            || string.Compare(DataType, "System.Int32", true) == 0
                            || string.Compare(DataType, "System.UInt32", true) == 0)
                        {
                            _CmdBldr.Append("[int] ");
                        }
                        else if (
                            string.Compare(DataType, "Int64", true) == 0
                            || string.Compare(DataType, "UInt64", true) == 0
                            || string.Compare(DataType, "System.Int64", true) == 0
                            || string.Compare(DataType, "System.UInt64", true) == 0)
                        {
                            _CmdBldr.Append("[bigint] ");
                        }
                        else
                        {
                            // Any other name in the numeric group falls back to [int].
                            _CmdBldr.Append("[int] ");
                        }
                        break;
                    case (int)enDrvDataTypeSummary.FloatingPoint:
                        // The "NumericWithDecimal" name gets the same fixed (38,6) decimal as
                        // Currency.
                        if (string.Compare(DataType, "NumericWithDecimal", true) == 0)
                        {
                            _CmdBldr.Append("[decimal](38,6) ");
                        }
                        else if (string.Compare(DataType, "Single", true) == 0
                            || string.Compare(DataType, "System.Single", true) == 0)
                        {
                            _CmdBldr.Append("[real] ");
                        }
                        else if (string.Compare(DataType, "Double", true) == 0
                            || string.Compare(DataType, "System.Double", true) == 0)
                        {
                            _CmdBldr.Append("[float] ");
                        }
                        else if (string.Compare(DataType, "Decimal", true) == 0
                            || string.Compare(DataType, "System.Decimal", true) == 0)
                        {
                            // Both Size and Precision must be positive to be used, e.g. Size 18
                            // and Precision 4 give "[decimal](18,4) "; otherwise (38,6) is used.
                            if (Size > 0 && Precision > 0)
                            {
                                _CmdBldr.AppendFormat("[decimal]({0},{1}) ", Size, Precision);
                            }
                            else
                            {
                                _CmdBldr.Append("[decimal](38,6) ");
                            }
                        }
                        break;
                    default:
                        // Every other group becomes [nvarchar], sized by Size when positive and 50
                        // otherwise.
                        if (Size > 0)
                        {
                            _CmdBldr.AppendFormat("[nvarchar]({0}) ", Size);
                        }
                        else
                        {
                            _CmdBldr.Append("[nvarchar](50) ");
                        }
                        break;
                }

                // The nullability suffix ends the statement, e.g. "ALTER TABLE [Orders] ADD [Qty]
                // [int] NOT NULL ".
                if (!IsNullable)
                {
                    _CmdBldr.Append("NOT NULL ");
                }
                else
                {
                    _CmdBldr.Append("NULL ");
                }


                // The ALTER runs in its own transaction. A failure rolls it back and rethrows. The
                // connection is left open, since on a ":memory:" database closing it drops the
                // database.
                try
                {
                    OpenTransaction();

                    using (SQLiteCommand _SQLiteCommand = new SQLiteCommand() { CommandTimeout = CommandTimeout })
                    {
                        _SQLiteCommand.Connection = SQLConnection;
                        // The command joins the transaction opened just above, so
                        // CommitTransaction or RollbackTransaction decides whether the new column
                        // stays.
                        _SQLiteCommand.Transaction = SQLTransaction;
                        _SQLiteCommand.CommandText = _CmdBldr.ToString();
                        _SQLiteCommand.ExecuteNonQuery();
                    }

                    CommitTransaction();

                    _Successful = true;
                }
                catch (Exception _Exception)
                {
                    RollbackTransaction();
                    throw _Exception;
                }
            }
            
            return _Successful;
        }

        /// <summary>
        /// Drops the and create table.
        /// </summary>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="CreateTableScript">The create table script.</param>
        /// <param name="PreserveTableData">if set to <c>true</c> [preserve table data].</param>
        /// <returns><c>true</c> if the table was created, <c>false</c> otherwise.</returns>
        public override bool DropAndCreateTable(string TableName, string CreateTableScript, bool PreserveTableData)
        {
            bool _Successful = false;

            // An existing table is rebuilt to the new definition while keeping its rows; a missing
            // table is simply created.
            if (IsTableExist(TableName))
            {
                // "WHERE 1=0" returns no rows but still yields the column set, which is all that
                // is needed to learn the current column names.
                DataTable _OldTableSchema = Query(string.Format(@"SELECT * FROM {0} WHERE 1=0", TableName));
                // With no readable columns, false is returned before any change is made.
                if (_OldTableSchema == null || _OldTableSchema.Columns == null || _OldTableSchema.Columns.Count == 0)
                {
                    return _Successful;
                }

                string _InsertColumns = "";
                string _TempTableName = null;
                using (CCmdBldr _CmdBldr = new CCmdBldr())
                {
                    foreach (DataColumn _DataColumn in _OldTableSchema.Columns)
                    {
                        if (_CmdBldr.Length > 0)
                        {
                            _CmdBldr.Append(",");
                        }

                        // Column names are joined unquoted, e.g. "Id,Name,Qty", and this list is
                        // used on both sides of the later INSERT … SELECT.
                        _CmdBldr.Append(_DataColumn.ColumnName);
                    }

                    _InsertColumns = _CmdBldr.ToString();
                }

                // The temporary name appends the high-resolution timestamp in hexadecimal to the
                // original name, e.g. "Orders_" followed by hex digits, keeping it distinct from
                // the original table's name.
                _TempTableName = string.Format("{0}_{1}", TableName, System.Diagnostics.Stopwatch.GetTimestamp().ToString("X"));

                try
                {
                    OpenTransaction();

                    using (SQLiteCommand _SQLiteCommand = new SQLiteCommand() { CommandTimeout = CommandTimeout })
                    {
                        // Renaming frees the original name for the create script while the old
                        // rows stay readable under the temporary name.
                        _SQLiteCommand.CommandText = string.Format("alter table '{0}' rename to '{1}';", TableName, _TempTableName);
                        _SQLiteCommand.Connection = SQLConnection;
                        _SQLiteCommand.Transaction = SQLTransaction;

                        _SQLiteCommand.ExecuteNonQuery();
                    }


                    using (SQLiteCommand _SQLiteCommand = new SQLiteCommand() { CommandTimeout = CommandTimeout })
                    {
                        // The script must create a table named TableName, because the following
                        // INSERT targets that name.
                        _SQLiteCommand.CommandText = CreateTableScript;
                        _SQLiteCommand.Connection = SQLConnection;
                        _SQLiteCommand.Transaction = SQLTransaction;

                        _SQLiteCommand.ExecuteNonQuery();
                    }

                    using (SQLiteCommand _SQLiteCommand = new SQLiteCommand() { CommandTimeout = CommandTimeout })
                    {
                        // Copies every old column by name into the new table, so the new
                        // definition must still contain each old column; otherwise the statement
                        // fails and the whole rebuild rolls back.
                        _SQLiteCommand.CommandText = string.Format("INSERT INTO {0}({1}) SELECT {1} FROM {2}", TableName, _InsertColumns, _TempTableName);
                        _SQLiteCommand.Connection = SQLConnection;
                        _SQLiteCommand.Transaction = SQLTransaction;

                        _SQLiteCommand.ExecuteNonQuery();
                    }

                    using (SQLiteCommand _SQLiteCommand = new SQLiteCommand() { CommandTimeout = CommandTimeout })
                    {
                        // The old table is dropped only after its rows have been copied.
                        _SQLiteCommand.CommandText = string.Format("drop table '{0}';", _TempTableName);
                        _SQLiteCommand.Connection = SQLConnection;
                        _SQLiteCommand.Transaction = SQLTransaction;

                        _SQLiteCommand.ExecuteNonQuery();
                    }

                    // Rename, create, copy and drop are committed together.
                    CommitTransaction();

                    _Successful = true;
                }
                catch (Exception _Exception)
                {
                    // A failure at any step rolls back every step taken so far and rethrows.
                    RollbackTransaction();
                    throw _Exception;
                }
            }
            else
            {
                using (SQLiteCommand _SQLiteCommand = new SQLiteCommand() { CommandTimeout = CommandTimeout })
                {
                    try
                    {
                        OpenTransaction();

                        // With no existing table only the create script runs, inside its own
                        // transaction.
                        _SQLiteCommand.CommandText = CreateTableScript;
                        _SQLiteCommand.Connection = SQLConnection;
                        _SQLiteCommand.Transaction = SQLTransaction;

                        _SQLiteCommand.ExecuteNonQuery();

                        CommitTransaction();

                        _Successful = true;
                    }
                    catch (Exception _Exception)
                    {
                        RollbackTransaction();
                        throw _Exception;
                    }
                }
            }

            return _Successful;
        }

        /// <summary>
        /// Gets the page count.
        /// </summary>
        /// <param name="recordsPerPage">The records per page.</param>
        /// <param name="sql">The SQL.</param>
        /// <param name="param">The param.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>System.Int32.</returns>
        public override int GetPageCount(int recordsPerPage, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            int _TotalPages = 0;
            if (HasFunctions)
            {
                foreach (string _Function in Functions.Keys)
                {
                    sql = sql.Replace(_Function, Functions[_Function]);
                }
            }

            // The placeholder rewrite above happens before GetRecordCount, so the counting query
            // sees IFNULL rather than the token.
            int _TotalRecords = GetRecordCount(sql, param, buffered, commandTimeout, commandType);

            // Rounds up: 45 records at 20 per page give 2 + 1 = 3 pages, and 40 give exactly 2. A
            // recordsPerPage of 0 throws DivideByZeroException.
            _TotalPages = (_TotalRecords / recordsPerPage) + ((_TotalRecords % recordsPerPage) > 0 ? 1 : 0);

            return _TotalPages;
        }

        /// <summary>
        /// Builds the where clause.
        /// </summary>
        /// <param name="_Filter">The filter.</param>
        /// <returns>System.String.</returns>
        public override string BuildWhereClause(CDbFilter _Filter)
        {
            string _WhereClause = "";
            if (_Filter != null)
            {
                using (CCmdBldr _CmdBldr = new CCmdBldr())
                {
                    // Only filters whose CLR type falls in the DateTime group get the BETWEEN form
                    // here; every other filter, or a type missing from DataTypeMap, goes to the
                    // base builder.
                    if (DataTypeMap.TryGetValue(_Filter.CLRDataType, out int _DataTypeGroup) && _DataTypeGroup == (int)enDrvDataTypeSummary.DateTime)
                    {
                        // Reads Values[0] as the lower and Values[1] as the upper bound, so the
                        // filter needs at least two values. The start and the end of the current
                        // day are passed to ToDateTime as second arguments, and both bounds are
                        // written in DATE_TIME_FORMAT.
                        _CmdBldr.AppendFormat(" ({0} BETWEEN '{1}' AND '{2}') ",
                            _Filter.GetFQNColumnName(),
                            CDbTypeHelper.ToDateTime(_Filter.Values[0], CDbTypeHelper.ToStartOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT),
                            CDbTypeHelper.ToDateTime(_Filter.Values[1], CDbTypeHelper.ToEndOfDay(DateTime.Now)).Value.ToString(DATE_TIME_FORMAT));
                    }
                    else
                    {
                        _CmdBldr.Append(base.BuildWhereClause(_Filter));
                    }


                    _WhereClause = _CmdBldr.Text;
                }
            }

            return _WhereClause;
        }

        /// <summary>
        /// Builds the where clause.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <returns>System.String.</returns>
        public override string BuildWhereClause(string tableName, string columnName, DateTime fromDate, DateTime toDate)
        {
            // A blank column name yields an empty string, so callers can append the result without
            // checking.
            if (!string.IsNullOrWhiteSpace(columnName))
            {
                string _ColumnName = columnName;
                if (!string.IsNullOrWhiteSpace(tableName))
                {
                    // With a table name the column is qualified, e.g. "Orders" and "Created" give
                    // " (Orders.Created BETWEEN '…' AND '…') ".
                    _ColumnName = tableName + "." + columnName;
                }
                return string.Format(" ({0} BETWEEN '{1}' AND '{2}') ",
                        _ColumnName,
                        fromDate.ToString(DATE_TIME_FORMAT),
                        toDate.ToString(DATE_TIME_FORMAT));
            }

            return "";
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <param name="_DbObjectList">The database object list.</param>
        /// <returns>System.Int32.</returns>
        /// <exception cref="System.Exception">EntityWrapper DbObjectState is Unknown. .</exception>
        public override int SaveChanges(CDbObjectList _DbObjectList)
        {
            int _RecordsAffected = 0;

            // A null or empty list returns 0 without building a command or opening a transaction.
            if (_DbObjectList == null || _DbObjectList.Count == 0)
            {
                return _RecordsAffected;
            }

            using (CCmdBldr _CmdBldr = new CCmdBldr(1024))
            {
                // One command collects the statements for the whole list; every builder adds its
                // parameters to this same command, which is why placeholder names come from the
                // shared counter.
                using (SQLiteCommand _SQLiteCommand = new SQLiteCommand() { CommandTimeout = CommandTimeout })
                {
                    for (int _Index = 0; _Index < _DbObjectList.Count; _Index++)
                    {
                        if (_DbObjectList[_Index] != null)
                        {
                            EntityWrapper _EntityWrapper = _DbObjectList[_Index].Entity as EntityWrapper;
                            if (_EntityWrapper != null)
                            {
                                // Wrapped entities must carry a known state; Unknown aborts the
                                // whole save before anything is executed.
                                if (_DbObjectList[_Index].State == enDbObjectState.Unknown)
                                {
                                    throw new Exception("EntityWrapper DbObjectState is Unknown. .");
                                }

                                switch (_DbObjectList[_Index].State)
                                {
                                    // Insert requests for wrapped entities add no statement.
                                    case enDbObjectState.Insert:
                                        break;
                                    // Overload resolution picks the EntityWrapper versions here
                                    // because _EntityWrapper is typed as EntityWrapper; each
                                    // statement ends with ";" and a new line so the batch holds
                                    // one statement per line.
                                    case enDbObjectState.Update: _CmdBldr.Append(CreateUpdateCommandInternal(_EntityWrapper, _SQLiteCommand));
                                        _CmdBldr.AppendLine(";");
                                        break;
                                    case enDbObjectState.Delete:
                                            _CmdBldr.Append(CreateDeleteCommandInternal(_EntityWrapper, _SQLiteCommand));
                                            _CmdBldr.AppendLine(";");
                                        break;
                                }
                            }
                            else
                            {
                                switch (_DbObjectList[_Index].State)
                                {
                                    // For plain entities these states add no statement; only
                                    // Insert, Update and Delete produce SQL.
                                    case enDbObjectState.Unknown:
                                    case enDbObjectState.InsertOrUpdate:
                                    case enDbObjectState.InsertIfNotExists:
                                    case enDbObjectState.Skip:
                                        break;
                                    // The entity's runtime type selects the cached CDbTypeInfo,
                                    // which supplies the table name and column list.
                                    case enDbObjectState.Insert: _CmdBldr.Append(CreateInsertCommandInternal(_DbObjectList[_Index].Entity.GetType(), _DbObjectList[_Index].Entity, _SQLiteCommand));
                                        _CmdBldr.AppendLine(";");
                                        break;
                                    case enDbObjectState.Update: _CmdBldr.Append(CreateUpdateCommandInternal(_DbObjectList[_Index].Entity.GetType(), _DbObjectList[_Index].Entity, _SQLiteCommand));
                                        _CmdBldr.AppendLine(";");
                                        break;
                                    case enDbObjectState.Delete: _CmdBldr.Append(CreateDeleteCommandInternal(_DbObjectList[_Index].Entity.GetType(), _DbObjectList[_Index].Entity, _SQLiteCommand));
                                        _CmdBldr.AppendLine(";");
                                        break;
                                }
                            }
                        }
                    }
                    // The text is a series of statements such as "INSERT INTO A(x) VALUES(@p1);"
                    // then "UPDATE B SET y=@p2 WHERE Id=@p3;", and it runs in one call.
                    _SQLiteCommand.CommandText = _CmdBldr.Text;

                    try
                    {
                        OpenTransaction();

                        _SQLiteCommand.Connection = SQLConnection;
                        // Connection and transaction are attached only after OpenTransaction, so
                        // the batch runs inside the transaction just opened.
                        _SQLiteCommand.Transaction = SQLTransaction;
                        _SQLiteCommand.CommandTimeout = CommandTimeout;

                        // The returned count is the total of rows affected across the statements
                        // in the batch.
                        _RecordsAffected = _SQLiteCommand.ExecuteNonQuery();

                        CommitTransaction();
                    }
                    catch (Exception _Exception)
                    {
                        // Any failure rolls back the whole batch and rethrows, so no statement
                        // from it stays applied.
                        RollbackTransaction();
                        throw _Exception;
                    }
                    finally
                    {
                        // The list is disposed whether the save succeeds or fails, so callers must
                        // not use it after this call.
                        CDisposable.DisposeSafely(_DbObjectList);
                    }
                }
            }



            return _RecordsAffected;
        }
        #endregion Methods

        #region Private methods
        /// <summary>
        /// Binds the public instance properties of param to the command by name.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="param">The param.</param>
        private static void BindParameters(SQLiteCommand cmd, object param)
        {
            // A null command or a null param binds nothing.
            if (cmd == null || param == null)
            {
                return;
            }

            foreach (PropertyInfo _PropertyInfo in param.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                object _PropertyValue = _PropertyInfo.GetValue(param, null);
                // Each public instance property becomes a parameter named after the property, with
                // a null value stored as DBNull.Value so the provider accepts it.
                cmd.Parameters.AddWithValue(_PropertyInfo.Name, (_PropertyValue ?? DBNull.Value));
            }
        }

        /// <summary>
        /// Creates the insert command internal.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="dbObj">The database object.</param>
        /// <param name="cmd">The command.</param>
        /// <returns>System.String.</returns>
        private string CreateInsertCommandInternal(Type type, object dbObj, SQLiteCommand cmd)
        {
            string _InsertCommand = "";

            // An unknown or unmapped type yields an empty string rather than throwing.
            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return _InsertCommand;
            }

            CDbTypeInfo _DbTypeInfo = CDbTypeCache.INSTANCE[type];
            using (CCmdBldr _FieldNameCmdBldr = new CCmdBldr())
            {
                using (CCmdBldr _FieldValueCmdBldr = new CCmdBldr())
                {
                    string _PropertyValue = "";
                    for (int _Index = 0; _Index < _DbTypeInfo.Count; _Index++)
                    {
                        // A property becomes a column only if it carries none of IgnoreCRUD,
                        // IgnoreInsert, AutoIncrement or ConcurrencyCheck and no attribute whose
                        // full name equals "CommandIgnoreAttribute"; auto-increment columns are
                        // left for the database to fill.
                        if (!(_DbTypeInfo[_Index].PROPERTYINFO == null) && !(_DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes == null)
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(IgnoreCRUDAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(IgnoreInsertAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(AutoIncrementAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(ConcurrencyCheckAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => string.Compare(attr.AttributeType.FullName, "CommandIgnoreAttribute", true) == 0) == null)
                        {
                            object _ObjectPropertyValue = _DbTypeInfo[_Index].PROPERTYINFO.GetValue(dbObj);
                            // Null-valued properties are left out of both lists, so those columns
                            // take their table defaults.
                            if (_ObjectPropertyValue != null)
                            {
                                if (_FieldNameCmdBldr.Length > 0)
                                {
                                    _FieldNameCmdBldr.Append(",");
                                }
                                _FieldNameCmdBldr.Append(_DbTypeInfo[_Index].NAME);
                                if (_FieldValueCmdBldr.Length > 0)
                                {
                                    _FieldValueCmdBldr.Append(",");
                                }
                                // Names and placeholders are added in pairs so the column list and
                                // the VALUES list stay aligned.
                                _PropertyValue = string.Format("@p{0}", PARAM_NUMBER);
                                _FieldValueCmdBldr.Append(_PropertyValue);

                                cmd.Parameters.AddWithValue(_PropertyValue, (_ObjectPropertyValue == null ? DBNull.Value : _ObjectPropertyValue));
                            }
                        }
                    }

                    // E.g. an entity with an auto-increment Id, Name "A" and a null Note gives
                    // "INSERT INTO Order(Name) VALUES(@p12)"; the table name comes from the cached
                    // type info.
                    _InsertCommand = $"INSERT INTO {_DbTypeInfo.NAME}({_FieldNameCmdBldr.ToString()}) VALUES({_FieldValueCmdBldr.ToString()})";
                }
            }

            return _InsertCommand;
        }

        /// <summary>
        /// Creates the update command internal.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="dbObj">The database object.</param>
        /// <param name="cmd">The command.</param>
        /// <param name="_LogicalOperator">The logical operator.</param>
        /// <param name="_WhereClauseColumns">The where clause columns.</param>
        /// <returns>System.String.</returns>
        private string CreateUpdateCommandInternal(Type type, object dbObj, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string _UpdateCommand = "";

            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return _UpdateCommand;
            }

            CDbTypeInfo _DbTypeInfo = CDbTypeCache.INSTANCE[type];

            using (CCmdBldr _CmdBldr = new CCmdBldr())
            {
                string _PropertyValue = "";
                for (int _Index = 0; _Index < _DbTypeInfo.Count; _Index++)
                {
                    // The same column filter as inserts applies, except IgnoreUpdate replaces
                    // IgnoreInsert; unlike inserts, null values are included so a column can be
                    // set to NULL.
                    if (!(_DbTypeInfo[_Index].PROPERTYINFO == null) && !(_DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes == null)
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(IgnoreCRUDAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(IgnoreUpdateAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(AutoIncrementAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(ConcurrencyCheckAttribute)) == null
                        && _DbTypeInfo[_Index].PROPERTYINFO.CustomAttributes.FirstOrDefault(attr => string.Compare(attr.AttributeType.FullName, "CommandIgnoreAttribute", true) == 0) == null)
                    {

                        if (_CmdBldr.Length > 0)
                        {
                            _CmdBldr.Append(",");
                        }
                        // The placeholder number is drawn before the value is read, so SET
                        // fragment and parameter share the same name.
                        _PropertyValue = string.Format("@p{0}", PARAM_NUMBER);
                        _CmdBldr.AppendFormat("{0}={1}", _DbTypeInfo[_Index].NAME, _PropertyValue);
                        // Byte-array columns get an empty array instead of DBNull when the
                        // property is null.
                        if (_DbTypeInfo[_Index].DATATYPE == enCLRDataType.BYTEARRAY)
                        {
                            object _BytePropertyValue = _DbTypeInfo[_Index].PROPERTYINFO.GetValue(dbObj);
                            cmd.Parameters.AddWithValue(_PropertyValue, (_BytePropertyValue == null ? new byte[0] : _BytePropertyValue));
                        }
                        else
                        {
                            object _ObjectPropertyValue = _DbTypeInfo[_Index].PROPERTYINFO.GetValue(dbObj);
                            cmd.Parameters.AddWithValue(_PropertyValue, (_ObjectPropertyValue == null ? DBNull.Value : _ObjectPropertyValue));
                        }
                    }
                }

                // The WHERE text comes from CreateWhereClauseInternal, which adds its own
                // parameters to the same command, e.g. "UPDATE Order SET Name=@p5 WHERE Id=@p6".
                _UpdateCommand = $"UPDATE {_DbTypeInfo.NAME} SET {_CmdBldr.ToString()} WHERE {CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns)}";
            }

            return _UpdateCommand;
        }

        /// <summary>
        /// Creates the delete command internal.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="dbObj">The database object.</param>
        /// <param name="cmd">The command.</param>
        /// <param name="_LogicalOperator">The logical operator.</param>
        /// <param name="_WhereClauseColumns">The where clause columns.</param>
        /// <returns>System.String.</returns>
        private string CreateDeleteCommandInternal(Type type, object dbObj, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string _DeleteCommand = "";

            if (type == null)
            {
                return _DeleteCommand;
            }

            // Wrapped entities are deleted only through the EntityWrapper overload, so an
            // EntityWrapper type yields an empty string here.
            if (type == typeof(EntityWrapper))
            {
                return _DeleteCommand;
            }

            CDbTypeInfo _DbTypeInfo = CDbTypeCache.INSTANCE[type];

            // The delete condition comes from the explicit columns if given, otherwise from the
            // key-attributed properties.
            _DeleteCommand = $"DELETE FROM {_DbTypeInfo.NAME} WHERE {CreateWhereClauseInternal(type, dbObj, cmd, _LogicalOperator, _WhereClauseColumns)}";
            return _DeleteCommand;
        }

        //
        // Summary:
        //     Creates the update command internal.
        //
        // Parameters:
        //   entityWrapper:
        //     The entity wrapper.
        //
        //   cmd:
        //     The command.
        //
        //   _LogicalOperator:
        //     The logical operator.
        //
        // Returns:
        //     System.String
        private string CreateUpdateCommandInternal(EntityWrapper entityWrapper, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string _UpdateCommand = "";
            // The wrapper must supply both values to set and a condition; if either is empty, no
            // statement is produced.
            if (entityWrapper == null || entityWrapper.Properties.Count == 0 || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return _UpdateCommand;
            }

            using (CCmdBldr _CmdBldr = new CCmdBldr())
            {
                string _PropertyValue = "";
                // Only the wrapper's Properties are written, with their names used as column names
                // and nulls bound as DBNull.
                foreach (string _PropertyName in entityWrapper.Properties.Keys)
                {
                    if (_CmdBldr.Length > 0)
                    {
                        _CmdBldr.Append(",");
                    }

                    _PropertyValue = string.Format("@p{0}", PARAM_NUMBER);
                    _CmdBldr.AppendFormat("{0}={1}", _PropertyName, _PropertyValue);

                    object _UpdatePropertyValue = entityWrapper.Properties[_PropertyName];
                    cmd.Parameters.AddWithValue(_PropertyValue, (_UpdatePropertyValue == null ? DBNull.Value : _UpdatePropertyValue));
                }


                // The table name is the wrapped entity type's simple name, e.g. Properties
                // {Name:"B"} and WhereClauseProperties {Id:7} give "UPDATE Order SET Name=@p5
                // WHERE Id=@p6".
                _UpdateCommand = $"UPDATE {entityWrapper.EntityType.Name} SET {_CmdBldr.ToString()} WHERE {CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator)}";
            }



            return _UpdateCommand;
        }

        //
        // Summary:
        //     Creates the delete command internal.
        //
        // Parameters:
        //   entityWrapper:
        //     The entity wrapper.
        //
        //   cmd:
        //     The command.
        //
        //   _LogicalOperator:
        //     The logical operator.
        //
        // Returns:
        //     System.String
        private string CreateDeleteCommandInternal(EntityWrapper entityWrapper, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string _DeleteCommand = "";

            // Deletion requires WhereClauseProperties to be non-empty, since only they feed the
            // condition.
            if (entityWrapper == null || entityWrapper.WhereClauseProperties.Count == 0)
            {
                return _DeleteCommand;
            }

            // E.g. WhereClauseProperties {Id:7} gives "DELETE FROM Order WHERE Id=@p9".
            _DeleteCommand = $"DELETE FROM {entityWrapper.EntityType.Name} WHERE {CreateWhereClauseInternal(entityWrapper, cmd, _LogicalOperator)}";
            return _DeleteCommand;
        }

        /// <summary>
        /// Creates the where clause internal.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="dbObj">The database object.</param>
        /// <param name="cmd">The command.</param>
        /// <param name="_LogicalOperator">The logical operator.</param>
        /// <param name="_WhereClauseColumns">The where clause columns.</param>
        /// <returns>System.String.</returns>
        private string CreateWhereClauseInternal(Type type, object dbObj, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            string _WhereClause = "";

            if (type == null || CDbTypeCache.INSTANCE[type] == null)
            {
                return _WhereClause;
            }

            CDbTypeInfo _DbTypeInfo = CDbTypeCache.INSTANCE[type];
            string _PropertyValue = "";
            // Explicit columns, when given, take precedence over key attributes; blank names and
            // names not found in PROPERTIES are skipped.
            if (!(_WhereClauseColumns == null) && _WhereClauseColumns.Length > 0)
            {
                using (CCmdBldr _CmdBldr = new CCmdBldr())
                {
                    for (int _Index = 0; _Index < _WhereClauseColumns.Length; _Index++)
                    {
                        string _PropertyName = _WhereClauseColumns[_Index];
                        if (string.IsNullOrWhiteSpace(_PropertyName) || !_DbTypeInfo.PROPERTIES.ContainsKey(_PropertyName))
                        {
                            continue;
                        }

                        if (_CmdBldr.Length > 0)
                        {
                            // Conditions are joined with AND by default and with OR only when the
                            // operator is enDbLogicalOperator.OR.
                            _CmdBldr.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
                        }

                        _PropertyValue = string.Format("@p{0}", PARAM_NUMBER);
                        _CmdBldr.AppendFormat("{0}={1}", _PropertyName, _PropertyValue);

                        object Value = _DbTypeInfo[_Index].PROPERTYINFO.GetValue(dbObj);
                        cmd.Parameters.AddWithValue(_PropertyValue, (Value == null ? DBNull.Value : Value));
                    }

                    _WhereClause = _CmdBldr.Text;
                }

                // This path returns directly; the key-attribute path below is used only when no
                // columns were passed.
                return _WhereClause;
            }
            else
            {
                using (CCmdBldr _CmdBldr = new CCmdBldr())
                {
                    for (int _Index = 0; _Index < _DbTypeInfo.Count; _Index++)
                    {
                        PropertyInfo PropInfo = _DbTypeInfo[_Index].PROPERTYINFO;
                        // A property joins the condition only if it carries a KeyAttribute, either
                        // the unqualified one or the DataAnnotations one. With no such property
                        // the result is an empty string.
                        if (PropInfo == null || PropInfo.CustomAttributes == null
                            || (PropInfo.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(KeyAttribute)) == null
                        && PropInfo.CustomAttributes.FirstOrDefault(attr => (attr).AttributeType == typeof(System.ComponentModel.DataAnnotations.KeyAttribute)) == null))
                        {
                            continue;
                        }

                        if (_CmdBldr.Length > 0)
                        {
                            _CmdBldr.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
                        }

                        _PropertyValue = $"@p{PARAM_NUMBER}";
                        // E.g. a single key property Id gives "Id=@p14"; two keys with AND give
                        // "Id=@p14 AND Code=@p15".
                        _CmdBldr.AppendFormat("{0}={1}", _DbTypeInfo[_Index].NAME, _PropertyValue);

                        object Value = _DbTypeInfo[_Index].PROPERTYINFO.GetValue(dbObj);
                        cmd.Parameters.AddWithValue(_PropertyValue, (Value == null ? DBNull.Value : Value));
                    }

                    _WhereClause = _CmdBldr.Text;
                }
            }

            return _WhereClause;
        }

        //
        // Summary:
        //     Creates the where clause internal.
        //
        // Parameters:
        //   entityWrapper:
        //     The entity wrapper.
        //
        //   cmd:
        //     The command.
        //
        //   _LogicalOperator:
        //     The logical operator.
        //
        // Returns:
        //     System.String
        private string CreateWhereClauseInternal(EntityWrapper entityWrapper, SQLiteCommand cmd, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND)
        {
            string _WhereClause = "";

            // A null wrapper or empty WhereClauseProperties yields an empty string.
            if (!(entityWrapper == null) && entityWrapper.WhereClauseProperties.Count > 0)
            {
                using (CCmdBldr _CmdBldr = new CCmdBldr())
                {
                    string _PropertyValue = "";
                    foreach (string _PropertyName in entityWrapper.WhereClauseProperties.Keys)
                    {
                        if (_CmdBldr.Length > 0)
                        {
                            _CmdBldr.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
                        }

                        _PropertyValue = string.Format("@p{0}", PARAM_NUMBER);
                        _CmdBldr.AppendFormat("{0}={1}", _PropertyName, _PropertyValue);

                        // Each condition's value comes straight from WhereClauseProperties under
                        // the same name used in the SQL text, with null bound as DBNull.
                        object Value = entityWrapper.WhereClauseProperties[_PropertyName];
                        cmd.Parameters.AddWithValue(_PropertyValue, (Value == null ? DBNull.Value : Value));
                    }

                    _WhereClause = _CmdBldr.Text;
                }
            }

            return _WhereClause;
        }
        #endregion
    }
}
