/*
 * Base for database clients that hold one ADO.NET connection and at most one open transaction, and
 * run SQL through Dapper. This class never sets m_Connection to a live connection. OpenConnection
 * and the transaction methods manage its state, and the Query* helpers pass the current
 * m_Transaction, so their statements join any open transaction. The Ex query methods build a
 * SELECT for a type and turn the public properties of a parameter object into an AND-joined WHERE
 * clause. BuildWhereClause turns CDbFilter objects into SQL text, writing each value as a literal
 * formatted by its data-type group from DataTypeMap. Many schema and paging members here only
 * return false, null or empty results or throw NotSupportedException, and disposal rolls back any
 * open transaction before closing the connection.
 */
using System;
using System.Collections.Generic;
using Dapper;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    public abstract class CDBMSBase : IDbClient, IDisposable
    {
        /// <summary>
        /// Group codes stored in DataTypeMap. BuildWhereClause switches on them to choose how a
        /// filter value is written into SQL: 0 as a number, 1 as a quoted char, 2 as a quoted date
        /// range, 3 as a tick range, 4 and 5 as numbers, and 6 as text.
        /// </summary>
        protected const int DATA_TYPE_GROUP0 = 0;
        protected const int DATA_TYPE_GROUP1 = 1;
        protected const int DATA_TYPE_GROUP2 = 2;
        protected const int DATA_TYPE_GROUP3 = 3;
        protected const int DATA_TYPE_GROUP4 = 4;
        protected const int DATA_TYPE_GROUP5 = 5;
        protected const int DATA_TYPE_GROUP6 = 6;

        /// <summary>
        /// Maps short type names ('Int32'), full runtime names ('System.Int32') and a few logical
        /// names such as 'DateAsTicks' to a group code. Lookups ignore case, so 'int32' also finds
        /// group 4. BuildWhereClause turns a name missing from this map into -1, which falls into
        /// the text branch.
        /// </summary>
        protected static Dictionary<String, Int32> DataTypeMap = new Dictionary<String, Int32>(StringComparer.OrdinalIgnoreCase);       
        /// <summary>
        /// Maps the same kinds of names to ADO.NET DbType values. InsertRow looks names up from a
        /// value's runtime type, so there only full names such as 'System.Decimal' or
        /// 'System.Byte[]' match. Single maps to DbType.Double and Char maps to StringFixedLength.
        /// </summary>
        protected static Dictionary<String, DbType> DbTypeMap = new Dictionary<String, DbType>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Public, writable map from each CLR numeric type and its nullable form to a DbType.
        /// Unlike DbTypeMap, float maps to DbType.Single here.
        /// </summary>
        public static Dictionary<Type, DbType> NumericTypeMap = new Dictionary<Type, DbType>();

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, and fills
        /// all three maps. Keys are set through the indexer, so assigning the same key again
        /// replaces the earlier entry instead of throwing.
        /// </summary>
        static CDBMSBase()
        {
            DataTypeMap["Boolean"] = DATA_TYPE_GROUP0;
            DataTypeMap["System.Boolean"] = DATA_TYPE_GROUP0;
            DataTypeMap["Char"] = DATA_TYPE_GROUP1;
            DataTypeMap["System.Char"] = DATA_TYPE_GROUP1;
            DataTypeMap["Date"] = DATA_TYPE_GROUP2;
            DataTypeMap["DateTime"] = DATA_TYPE_GROUP2;
            DataTypeMap["System.DateTime"] = DATA_TYPE_GROUP2;
            DataTypeMap["DateAsTicks"] = DATA_TYPE_GROUP3;
            DataTypeMap["DateTimeAsTicks"] = DATA_TYPE_GROUP3;
            DataTypeMap["Numeric"] = DATA_TYPE_GROUP4;
            DataTypeMap["Byte"] = DATA_TYPE_GROUP4;
            DataTypeMap["SByte"] = DATA_TYPE_GROUP4;
            DataTypeMap["Int16"] = DATA_TYPE_GROUP4;
            DataTypeMap["UInt16"] = DATA_TYPE_GROUP4;
            DataTypeMap["Int32"] = DATA_TYPE_GROUP4;
            DataTypeMap["UInt32"] = DATA_TYPE_GROUP4;
            DataTypeMap["Int64"] = DATA_TYPE_GROUP4;
            DataTypeMap["UInt64"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.Byte"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.SByte"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.Int16"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.UInt16"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.Int32"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.UInt32"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.Int64"] = DATA_TYPE_GROUP4;
            DataTypeMap["System.UInt64"] = DATA_TYPE_GROUP4;
            DataTypeMap["NumericWithDecimal"] = DATA_TYPE_GROUP5;
            DataTypeMap["Single"] = DATA_TYPE_GROUP5;
            DataTypeMap["Double"] = DATA_TYPE_GROUP5;
            DataTypeMap["Decimal"] = DATA_TYPE_GROUP5;
            DataTypeMap["System.Single"] = DATA_TYPE_GROUP5;
            DataTypeMap["System.Double"] = DATA_TYPE_GROUP5;
            DataTypeMap["System.Decimal"] = DATA_TYPE_GROUP5;
            DataTypeMap["Text"] = DATA_TYPE_GROUP6;
            DataTypeMap["String"] = DATA_TYPE_GROUP6;
            DataTypeMap["System.String"] = DATA_TYPE_GROUP6;

            DbTypeMap["Numeric"] = DbType.Decimal;
            DbTypeMap["Byte"] = DbType.Byte;
            DbTypeMap["System.Byte"] = DbType.Byte;
            DbTypeMap["SByte"] = DbType.SByte;
            DbTypeMap["System.SByte"] = DbType.SByte;
            DbTypeMap["Int16"] = DbType.Int16;
            DbTypeMap["System.Int16"] = DbType.Int16;
            DbTypeMap["UInt16"] = DbType.UInt16;
            DbTypeMap["System.UInt16"] = DbType.UInt16;
            DbTypeMap["Int32"] = DbType.Int32;
            DbTypeMap["System.Int32"] = DbType.Int32;
            DbTypeMap["UInt32"] = DbType.UInt32;
            DbTypeMap["System.UInt32"] = DbType.UInt32;
            DbTypeMap["Int64"] = DbType.Int64;
            DbTypeMap["System.Int64"] = DbType.Int64;
            DbTypeMap["UInt64"] = DbType.UInt64;
            DbTypeMap["System.UInt64"] = DbType.UInt64;
            DbTypeMap["NumericWithDecimal"] = DbType.Decimal;
            DbTypeMap["Single"] = DbType.Double;
            DbTypeMap["System.Single"] = DbType.Double;
            DbTypeMap["Double"] = DbType.Double;
            DbTypeMap["System.Double"] = DbType.Double;
            DbTypeMap["Decimal"] = DbType.Decimal;
            DbTypeMap["System.Decimal"] = DbType.Decimal;
            DbTypeMap["Char"] = DbType.StringFixedLength;
            DbTypeMap["System.Char"] = DbType.StringFixedLength;
            DbTypeMap["Date"] = DbType.Date;
            DbTypeMap["DateTime"] = DbType.DateTime;
            DbTypeMap["System.DateTime"] = DbType.DateTime;
            DbTypeMap["Text"] = DbType.String;
            DbTypeMap["String"] = DbType.String;
            DbTypeMap["System.String"] = DbType.String;
            DbTypeMap["Byte[]"] = DbType.Binary;
            DbTypeMap["System.Byte[]"] = DbType.Binary;

            NumericTypeMap[typeof(byte)] = DbType.Byte;
            NumericTypeMap[typeof(byte?)] = DbType.Byte;

            NumericTypeMap[typeof(sbyte)] = DbType.SByte;
            NumericTypeMap[typeof(sbyte?)] = DbType.SByte;

            NumericTypeMap[typeof(short)] = DbType.Int16;
            NumericTypeMap[typeof(short?)] = DbType.Int16;

            NumericTypeMap[typeof(ushort)] = DbType.UInt16;
            NumericTypeMap[typeof(ushort?)] = DbType.UInt16;

            NumericTypeMap[typeof(int)] = DbType.Int32;
            NumericTypeMap[typeof(int?)] = DbType.Int32;

            NumericTypeMap[typeof(uint)] = DbType.UInt32;
            NumericTypeMap[typeof(uint?)] = DbType.UInt32;

            NumericTypeMap[typeof(long)] = DbType.Int64;
            NumericTypeMap[typeof(long?)] = DbType.Int64;

            NumericTypeMap[typeof(ulong)] = DbType.UInt64;
            NumericTypeMap[typeof(ulong?)] = DbType.UInt64;

            NumericTypeMap[typeof(float)] = DbType.Single;
            NumericTypeMap[typeof(float?)] = DbType.Single;

            NumericTypeMap[typeof(double)] = DbType.Double;
            NumericTypeMap[typeof(double?)] = DbType.Double;

            NumericTypeMap[typeof(decimal)] = DbType.Decimal;
            NumericTypeMap[typeof(decimal?)] = DbType.Decimal;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CDbSettings m_DbSettings = null;

        /// <summary>
        /// This class never assigns a connection here; Dispose only resets it to null. While it is
        /// null the query helpers return empty or default results and OpenConnection returns null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected IDbConnection m_Connection = null;

        /// <summary>
        /// The single tracked transaction, or null. OpenTransaction sets it, and CommitTransaction,
        /// RollbackTransaction, CloseConnection and Dispose clear it, so at most one transaction is
        /// held at a time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected IDbTransaction m_Transaction = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_ConnectionString = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_HasFunctions = false;

        /// <summary>
        /// When true, CreateParameters replaces the parameter object with DynamicParameters and
        /// sends each DbParameterString value as a Dapper DbString.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_HasAnsiString = false;
        public CDbSettings DbSettings
        {

            get { return m_DbSettings; }
            set { m_DbSettings = value; }
        }

        public virtual IDbConnection Connection
        {
            get { return m_Connection; }
        }

        public virtual IDbTransaction Transaction
        {
            get { return m_Transaction; }
        }

        public virtual string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        public bool HasFunctions
        {
            get { return m_HasFunctions; }
            set { m_HasFunctions = value; }
        }

        public bool HasAnsiString
        {
            get { return m_HasAnsiString; }
            set { m_HasAnsiString = value; }
        }

        /// <summary>
        /// Backed by m_CommandTimeout, which starts at 180.
        /// </summary>
        public Int32 CommandTimeout
        {
            get { return m_CommandTimeout; }
            set { m_CommandTimeout = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 m_CommandTimeout = 180;

        /// <summary>
        /// Switches the calling thread's culture to InvariantCulture. Later formatting on that
        /// thread, such as the DateTime and decimal text that BuildWhereClause writes into SQL,
        /// then follows invariant rules, for example '.' as the decimal separator. Other threads
        /// that use the instance keep their own culture.
        /// </summary>
        protected CDBMSBase()
        {
           if (!Thread.CurrentThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }
        /// <summary>
        /// Chains to the parameterless constructor, which already sets the culture, then keeps the
        /// given settings as passed, including null.
        /// </summary>
        protected CDBMSBase(CDbSettings _DbSettings) : this()
        {
           if (!Thread.CurrentThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            m_DbSettings = _DbSettings;
        }

        /// <summary>
        /// Used by Dispose so that two threads cannot run the close-and-release steps at the same
        /// time.
        /// </summary>
        protected readonly Object SyncLocker = new Object();

        private bool m_Disposed = false;
        /// <summary>
        /// Releases everything through Dispose(true), then tells the GC not to finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// m_Disposed is checked before taking the lock and again inside it, so a repeated or
        /// concurrent call returns without doing any work. CloseConnection rolls back any open
        /// transaction before closing. Any exception is swallowed, and the finally block still
        /// nulls both fields. With disposing false nothing is done and m_Disposed stays false.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (m_Disposed)
                return;

            if (disposing)
            {
                lock (SyncLocker)
                {
                    if (m_Disposed)
                        return;

                    if (disposing)
                    {
                        try
                        {
                            CloseConnection();

                            CDisposable.DisposeSafely(m_Transaction);
                            CDisposable.DisposeSafely(m_Connection);
                        }
                        catch { }
                        finally
                        {
                            m_Transaction = null;
                            m_Connection = null;
                        }
                    }

                    m_Disposed = true;
                }
            }
        }

        /// <summary>
        /// Opens the connection only when it is not already open, then returns it. Any failure,
        /// including a null m_Connection, is swallowed and yields null, so callers must test the
        /// result.
        /// </summary>
        public virtual IDbConnection OpenConnection()
        {
            try
            {
                if (m_Connection.State != ConnectionState.Open)
                    m_Connection.Open();
            }
            catch { return null; }

            return m_Connection;
        }
        /// <summary>
        /// Rolls back a pending transaction first, so uncommitted work is discarded. m_Transaction
        /// is cleared even if the rollback throws, and errors from rollback or close are ignored.
        /// The connection object is kept, so OpenConnection can reopen it.
        /// </summary>
        public virtual void CloseConnection()
        {
            if (m_Transaction != null)
            {
                try { m_Transaction.Rollback(); }
                catch { }
                finally { m_Transaction = null; }

            }

            if (m_Connection != null && m_Connection.State != ConnectionState.Closed)
            {
                try { m_Connection.Close(); }
                catch { }
            }
        }


        /// <summary>
        /// Reuses the current transaction if there is one; otherwise it opens the connection and
        /// begins a new transaction. If opening fails, the tuple holds the connection and a null
        /// transaction, so callers should check Item2.
        /// </summary>
        public virtual Tuple<IDbConnection, IDbTransaction> OpenTransaction()
        {
            if (m_Transaction == null && OpenConnection() != null)
            {
                m_Transaction = m_Connection.BeginTransaction();
            }

            return new Tuple<IDbConnection, IDbTransaction>(m_Connection, m_Transaction);
        }
        /// <summary>
        /// Returns true only when a transaction existed and Commit succeeded. It returns false when
        /// there was no transaction or when Commit threw. Either way m_Transaction is null
        /// afterwards, so the next OpenTransaction begins a fresh transaction.
        /// </summary>
        public virtual Boolean CommitTransaction()
        {
            Boolean bRet = false;
            if (m_Transaction != null)
            {
                try
                {
                    m_Transaction.Commit();
                    CDisposable.DisposeSafely(m_Transaction);
                    bRet = true;
                }
                catch { bRet = false; }
                finally { m_Transaction = null; }
            }

            return bRet;
        }
        /// <summary>
        /// Mirrors CommitTransaction: true only when a transaction existed and was rolled back, and
        /// the reference is always cleared.
        /// </summary>
        public virtual Boolean RollbackTransaction()
        {
            Boolean bRet = false;
            if (m_Transaction != null)
            {
                try
                {
                    m_Transaction.Rollback();
                    CDisposable.DisposeSafely(m_Transaction);
                    bRet = true;
                }
                catch { bRet = false; }
                finally { m_Transaction = null; }
            }

            return bRet;
        }


        /// <summary>
        /// Throws NotSupportedException unless a derived class overrides it.
        /// </summary>
        public virtual Boolean CreateSchema(Dictionary<String, String> tableNameDDLCollection)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Runs sql through Dapper inside the current transaction and returns the only row, or
        /// default(TDbObject) when no row comes back. LINQ SingleOrDefault throws
        /// InvalidOperationException if more than one row is returned. With a null connection it
        /// returns default without running anything.
        /// </summary>
        public virtual TDbObject Query<TDbObject>(String sql, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_Connection != null)
            {
                return m_Connection.Query<TDbObject>(sql, param, m_Transaction, buffered, commandTimeout, commandType).SingleOrDefault();
            }
            else
            {
                return default(TDbObject);
            }
        }
        /// <summary>
        /// Returns every mapped row as a list. With a null connection it returns the empty list
        /// created above instead.
        /// </summary>
        public virtual List<TDbObject> QueryList<TDbObject>(String sql, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            List<TDbObject> result = new List<TDbObject>();

            if (m_Connection != null)
            {
                return m_Connection.Query<TDbObject>(sql, param, m_Transaction, buffered, commandTimeout, commandType).ToList();
            }
            return result;
        }
        public virtual List<TDbObject> QueryListEx<TDbObject>(Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            List<TDbObject> result = new List<TDbObject>();

            if (m_Connection != null)
            {
                String Sql = "";
                using (CCmdBldr cmd = new CCmdBldr(255))
                {
                    cmd.Append(CDbCmdBldr.CreateSelectCommand(typeof(TDbObject)));
                    param = CreateParameters(cmd, param);
                    Sql = cmd.Text;
                }
                return m_Connection.Query<TDbObject>(Sql, param, m_Transaction, buffered, commandTimeout, commandType).ToList();
            }
            return result;
        }
        /// <summary>
        /// Dapper's QueryFirst throws when no row comes back; a null connection gives default
        /// instead.
        /// </summary>
        public virtual TDbObject QueryFirst<TDbObject>(String sql, Object param = null, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_Connection != null)
            {
                return m_Connection.QueryFirst<TDbObject>(sql, param, m_Transaction, commandTimeout, commandType);
            }
            else
            {
                return default(TDbObject);
            }
        }
        /// <summary>
        /// Returns the first row, or default when there is none or the connection is null.
        /// </summary>
        public virtual TDbObject QueryFirstOrDefault<TDbObject>(String sql, Object param = null, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_Connection != null)
            {
                return m_Connection.QueryFirstOrDefault<TDbObject>(sql, param, m_Transaction, commandTimeout, commandType);
            }
            else
            {
                return default(TDbObject);
            }
        }
        /// <summary>
        /// Builds its SQL the same way as QueryListEx, but returns only the first row, or default.
        /// </summary>
        public virtual TDbObject QueryFirstOrDefaultEx<TDbObject>(Object param = null, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_Connection != null)
            {
                String Sql = "";
                using (CCmdBldr cmd = new CCmdBldr(255))
                {
                    cmd.Append(CDbCmdBldr.CreateSelectCommand(typeof(TDbObject)));
                    param = CreateParameters(cmd, param);
                    Sql = cmd.Text;
                }
                return m_Connection.QueryFirstOrDefault<TDbObject>(Sql, param, m_Transaction, commandTimeout, commandType);
            }
            else
            {
                return default(TDbObject);
            }
        }
        
        /// <summary>
        /// Dapper's QuerySingle throws unless exactly one row comes back.
        /// </summary>
        public virtual TDbObject QuerySingle<TDbObject>(String sql, Object param = null, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_Connection != null)
            {
                return m_Connection.QuerySingle<TDbObject>(sql, param, m_Transaction, commandTimeout, commandType);
            }
            else
            {
                return default(TDbObject);
            }
        }
        /// <summary>
        /// Returns default when no row comes back, but Dapper still throws when more than one row
        /// does.
        /// </summary>
        public virtual TDbObject QuerySingleOrDefault<TDbObject>(String sql, Object param = null, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_Connection != null)
            {
                return m_Connection.QuerySingleOrDefault<TDbObject>(sql, param, m_Transaction, commandTimeout, commandType);
            }
            else
            {
                return default(TDbObject);
            }
        }
        /// <summary>
        /// Wraps sql as a derived table and counts its rows. For example, 'SELECT * FROM T WHERE A
        /// = 1' becomes 'SELECT COUNT(0) FROM (SELECT * FROM T WHERE A = 1) AS tblFoundRecords', so
        /// sql must be valid as a subquery on the target database.
        /// </summary>
        public virtual Int32 GetRecordCount(String sql, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            return m_Connection.QuerySingle<Int32>(String.Format("SELECT COUNT(0) FROM ({0}) AS tblFoundRecords", sql), param, m_Transaction, commandTimeout, commandType);
        }
        public virtual Int32 GetPageCount(Int32 recordsPerPage, String sql, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            Int32 recordCount = 0;
            return recordCount;
        }
        /// <summary>
        /// Throws NotSupportedException here, as the generic QueryPage below does.
        /// </summary>
        public virtual Int32 SaveChanges(CDbObjectList _DbObjectList)
        {
            throw new NotSupportedException();
        }
        public virtual IEnumerable<TDbObject> QueryPage<TDbObject>(Int32 pageNumber, Int32 maxRecords, ref Int32 foundRecordsCount, String sql, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// The non-generic QueryPage, Query and QueryDataTable return null here. The existence
        /// checks, column and table changes and migration helpers below all return false, so
        /// callers of the base class get a 'not found' or 'not done' result.
        /// </summary>
        public virtual DataTable QueryPage(Int32 pageNumber, Int32 maxRecords, ref Int32 foundRecordsCount, String sql, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            return null;
        }
        public virtual DataTable Query(String sql, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            return null;
        }
        public virtual DataTable QueryDataTable<TDbObject>(Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            return null;
        }
        public virtual Boolean IsTableExist(String TableName, Object param = null, Boolean buffered = true, Int32? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            return false;
        }
        public virtual Boolean IsColumnExists(String TableName, String ColumnName)
        {
            return false;
        }
        public virtual Boolean CreateColumn(String TableName, String ColumnName, String DataType, Int32 Size, Int32 Precision, Boolean IsNullable)
        {
            return false;
        }
        public virtual Boolean DropAndCreateTable(String TableName, String CreateTableScript, Boolean PreserveTableData)
        {
            return false;
        }

        public virtual Boolean IsIndexExists(String TableName, String IndexName)
        {
            return false;
        }
        public virtual Boolean IsIndexExists(String TableName, String[] ColumnName)
        {
            return false;
        }
        public virtual Boolean MigrateDataFrom(CDbSettings _SourceDbSettings)
        {
            return false;
        }
        public virtual Boolean MigrateDataFrom(CDbSettings _SourceDbSettings, String TableName)
        {
            return false;
        }
        /// <summary>
        /// Returns an empty list, so the base class reports no tables.
        /// </summary>
        public virtual List<String> GetListOfTables()
        {
            return new List<String>();
        }
        /// <summary>
        /// Runs sql with Dapper's ExecuteReader. Any failure, including a null connection, returns
        /// null. The caller owns the returned reader and must dispose it.
        /// </summary>
        public virtual IDataReader OpenDataReader(String sql, Object param = null)
        {
            try
            {
                return m_Connection.ExecuteReader(sql, param);
            }
            catch { }

            return null;
        }
        /// <summary>
        /// Binds rowData as named parameters and runs insertCommand inside the current transaction.
        /// A null or empty rowData sends no parameters. Returns true on success and false if
        /// anything throws.
        /// </summary>
        public virtual Boolean InsertRow(String insertCommand, Dictionary<String, Object> rowData)
        {
            try
            {
                DynamicParameters param = null;
                if (rowData != null && rowData.Count > 0)
                {
                    param = new DynamicParameters();
                    foreach (String key in rowData.Keys)
                    {
                        // Null values are added by name only, so they go out as null without a
                        // DbType.
                        if (rowData[key] == null)
                        {
                            param.Add(key);
                        }
                        else
                        {
                            // Chooses the DbType from the value's full runtime type name. A double
                            // gives 'System.Double' and maps to DbType.Double, and a byte[] gives
                            // 'System.Byte[]' and maps to DbType.Binary. Types missing from
                            // DbTypeMap, such as Guid, leave the choice to Dapper.
                            DbType dbType;
                            if (DbTypeMap.TryGetValue(rowData[key].GetType().ToString(), out dbType))
                                param.Add(key, rowData[key], dbType, ParameterDirection.Input);
                            else
                                param.Add(key, rowData[key]);
                        }
                    }
                }
                m_Connection.Execute(insertCommand, param, m_Transaction);
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Turns one filter into a SQL fragment, writing its values inline as literals rather than
        /// as parameters. The group found in DataTypeMap decides the format. Returns an empty
        /// string for a null filter.
        /// </summary>
        public virtual String BuildWhereClause(CDbFilter _Filter)
        {
            // Passed as the fallback value to CDbTypeHelper.ToDecimal in the integral branch.
            Int64 lngDefault = Int64.MinValue;

            String sqlFilter = "";

            if (_Filter != null)
            {
                using (CCmdBldr cmd = new CCmdBldr(255))
                {
                    Int32 dataTypeGroup;
                    if (!DataTypeMap.TryGetValue(_Filter.CLRDataType, out dataTypeGroup))
                        dataTypeGroup = -1;

                    switch (dataTypeGroup)
                    {
                        // Writes the value through CDbTypeHelper.ToByte with a fallback of 0,
                        // giving a numeric comparison such as ' (col = 1) ', where col is the
                        // GetFQNColumnName result.
                        case DATA_TYPE_GROUP0: //Boolean
                            cmd.AppendFormat(" ({0} = {1}) ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToByte(_Filter.Values[0], 0).Value);
                            break;

                        // Quotes the value and doubles each single quote, so it's is written as
                        // 'it''s'.
                        case DATA_TYPE_GROUP1: //Char
                            cmd.AppendFormat(" ({0} = '{1}') ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                            break;

                        // Needs two entries in Values. Each bound goes through
                        // CDbTypeHelper.ToDateTime, with a fallback of ToStartOfDay or ToEndOfDay
                        // of DateTime.Now. The dates are written with ToString, so their text
                        // follows the thread culture, which the constructors set to invariant.
                        case DATA_TYPE_GROUP2: //Date and DateTime
                            cmd.AppendFormat(" ({0} BETWEEN '{1}' AND '{2}') ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToDateTime(_Filter.Values[0], CDbTypeHelper.ToStartOfDay(DateTime.Now)).ToString(), CDbTypeHelper.ToDateTime(_Filter.Values[1], CDbTypeHelper.ToEndOfDay(DateTime.Now)).ToString());
                            break;

                        // Both bounds are written as DateTime tick counts (100-nanosecond units),
                        // so the comparison is numeric and unquoted.
                        case DATA_TYPE_GROUP3: //DateAsTicks and DateTimeAsTicks
                            cmd.AppendFormat(" ({0} BETWEEN {1} AND {2}) ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToDateTime(_Filter.Values[0], CDbTypeHelper.ToStartOfDay(DateTime.Now)).Value.Ticks, CDbTypeHelper.ToDateTime(_Filter.Values[1], CDbTypeHelper.ToStartOfDay(DateTime.Now)).Value.Ticks);
                            break;

                        // Operator is compared ignoring case. EqualTo, In and NotIn are handled,
                        // and any other operator becomes BETWEEN Values[0] AND Values[1], which
                        // needs two values. For example, In with values 1, 2 and 3 gives ' (col IN
                        // (1,2,3)) '.
                        case DATA_TYPE_GROUP4: //Byte, Int16, Int32, and Int64       
                            if (String.Compare(_Filter.Operator, "EqualTo", true) == 0)
                            {
                                cmd.AppendFormat(" ({0} = {1}) ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToDecimal(_Filter.Values[0], (Decimal)lngDefault).Value);
                            }
                            else if (String.Compare(_Filter.Operator, "In", true) == 0)
                            {
                                cmd.AppendFormat(" ({0} IN ({1})) ", _Filter.GetFQNColumnName(), String.Join(",", _Filter.Values.Select(v => CDbTypeHelper.ToDecimal(v, (Decimal)lngDefault).Value)));
                            }
                            else if (String.Compare(_Filter.Operator, "NotIn", true) == 0)
                            {
                                cmd.AppendFormat(" ({0} NOT IN ({1})) ", _Filter.GetFQNColumnName(), String.Join(",", _Filter.Values.Select(v => CDbTypeHelper.ToDecimal(v, (Decimal)lngDefault).Value)));
                            }
                            else
                            {
                                cmd.AppendFormat(" ({0} BETWEEN {1} AND {2}) ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToDecimal(_Filter.Values[0], (Decimal)lngDefault).Value, CDbTypeHelper.ToDecimal(_Filter.Values[1], (Decimal)lngDefault).Value);
                            }
                            break;

                        // Uses the same operators as the integral group, with Decimal.MinValue as
                        // the conversion fallback. The IN and NOT IN lists are joined with
                        // String.Join, which formats each decimal with the current culture.
                        case DATA_TYPE_GROUP5: //Float, Double, Numeric decimal
                            if (String.Compare(_Filter.Operator, "EqualTo", true) == 0)
                            {
                                cmd.AppendFormat(" ({0} = {1}) ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToDecimal(_Filter.Values[0], Decimal.MinValue).Value);
                            }
                            else if (String.Compare(_Filter.Operator, "In", true) == 0)
                            {
                                cmd.AppendFormat(" ({0} IN ({1})) ", _Filter.GetFQNColumnName(), String.Join(",", _Filter.Values.Select(v => CDbTypeHelper.ToDecimal(v, Decimal.MinValue).Value)));
                            }
                            else if (String.Compare(_Filter.Operator, "NotIn", true) == 0)
                            {
                                cmd.AppendFormat(" ({0} NOT IN ({1})) ", _Filter.GetFQNColumnName(), String.Join(",", _Filter.Values.Select(v => CDbTypeHelper.ToDecimal(v, Decimal.MinValue).Value)));
                            }
                            else
                            {
                                cmd.AppendFormat(" ({0} BETWEEN {1} AND {2}) ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToDecimal(_Filter.Values[0], Decimal.MinValue).Value, CDbTypeHelper.ToDecimal(_Filter.Values[1], Decimal.MinValue).Value);
                            }
                            break;

                        // Handles text and any type name not found in DataTypeMap. EqualTo maps to
                        // '=', StartsWith and EndsWith map to LIKE patterns, and any other
                        // operator becomes a contains test, LIKE '%v%'. Single quotes are doubled,
                        // and unlike the other groups these fragments are not wrapped in
                        // parentheses. For example, StartsWith ab gives col LIKE N'ab%'.
                        case DATA_TYPE_GROUP6: //Text
                        default:

                            if (String.Compare(_Filter.Operator, "EqualTo", true) == 0)
                            {
                                // The N prefix marks a Unicode literal. The check uses the runtime
                                // type, so subclasses of CSQLite or CMemSQLite also get plain
                                // quoted literals.
                                if (!(this is CSQLite || this is CMemSQLite))
                                    cmd.AppendFormat(" {0} = N'{1}' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                                else
                                    cmd.AppendFormat(" {0} = '{1}' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                            }
                            else if (String.Compare(_Filter.Operator, "StartsWith", true) == 0)
                            {
                                if (!(this is CSQLite || this is CMemSQLite))
                                    cmd.AppendFormat(" {0} LIKE N'{1}%' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                                else
                                    cmd.AppendFormat(" {0} LIKE '{1}%' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                            }
                            else if (String.Compare(_Filter.Operator, "EndsWith", true) == 0)
                            {
                                if (!(this is CSQLite || this is CMemSQLite))
                                    cmd.AppendFormat(" {0} LIKE N'%{1}' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                                else
                                    cmd.AppendFormat(" {0} LIKE '%{1}' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                            }
                            else
                            {
                                if (!(this is CSQLite || this is CMemSQLite))
                                    cmd.AppendFormat(" {0} LIKE N'%{1}%' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                                else
                                    cmd.AppendFormat(" {0} LIKE '%{1}%' ", _Filter.GetFQNColumnName(), CDbTypeHelper.ToStr(_Filter.Values[0], "").Replace("'", "''"));
                            }
                            break;
                    }

                    sqlFilter = cmd.Text;
                }
            }
            return sqlFilter;
        }

        /// <summary>
        /// Joins the fragments of each filter with ' AND ' in list order and returns them without a
        /// leading WHERE; a null or empty list gives ''. For example, two filters give ' (a = 1)
        /// AND  b LIKE N'%x%' ', keeping the spaces from each fragment.
        /// </summary>
        public virtual String BuildWhereClause(List<CDbFilter> _Filter)
        {
            String sqlFilter = "";
            if (_Filter != null && _Filter.Count > 0)
            {
                using (CCmdBldr cmd = new CCmdBldr(255))
                {
                    for (Int32 idx = 0; idx < _Filter.Count; idx++)
                    {
                        if (idx >= 1)
                            cmd.Append(" AND ");

                        cmd.Append(BuildWhereClause(_Filter[idx]));
                    }

                    sqlFilter = cmd.Text;
                }
            }
            return sqlFilter;
        }
        /// <summary>
        /// Returns a BETWEEN fragment for one date column, prefixed with tableName and a dot when
        /// tableName is given; a blank columnName gives ''. The dates are written with
        /// DateTime.ToString, so their text depends on the thread culture.
        /// </summary>
        public virtual String BuildWhereClause(String tableName, String columnName, DateTime fromDate, DateTime toDate)
        {
            if (!String.IsNullOrWhiteSpace(columnName))
            {
                String Name = columnName;
                if (!String.IsNullOrWhiteSpace(tableName))
                    Name = tableName + "." + columnName;

                return String.Format(" ({0} BETWEEN '{1}' AND '{2}') ", Name, fromDate.ToString(), toDate.ToString());
            }

            return "";
        }
        private Object CreateParameters(CCmdBldr cmdBldr, Object param)
        {
            if (param != null)
            {
                PropertyInfo[] pInfos = param.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                if (pInfos != null && pInfos.Length > 0)
                {
                    DynamicParameters dynParams = null;
                    if (HasAnsiString)
                    {
                        dynParams = new DynamicParameters();
                    }

                    cmdBldr.Append(" WHERE ");

                    String sName = null;
                    Object oValue = null;
                    for (Int32 idx = 0; idx < pInfos.Length; idx++)
                    {
                        sName = pInfos[idx].Name;
                        oValue = pInfos[idx].GetValue(param, null);

                        if (idx > 0)
                            cmdBldr.Append(" AND ");

                        cmdBldr.AppendFormat("{0}=@{0}", sName);

                        if (HasAnsiString)
                        {
                            // A DbParameterString becomes a DbString carrying its IsAnsi,
                            // IsFixedLength, Length and Value, so Dapper sends it with those
                            // string settings. All other values are added unchanged.
                            DbParameterString sValue = oValue as DbParameterString;
                            if (sValue == null)
                            {
                                dynParams.Add(sName, oValue);
                            }
                            else
                            {
                                DbString dbString = new DbString();
                                dbString.IsAnsi = sValue.IsAnsi;
                                dbString.IsFixedLength = sValue.IsFixedLength;
                                dbString.Length = sValue.Length;
                                dbString.Value = sValue.Value;
                                dynParams.Add(sName, dbString);
                            }
                        }
                    }

                    if (HasAnsiString)
                        param = dynParams;
                }
            }
            return param;
        }
    }
}
