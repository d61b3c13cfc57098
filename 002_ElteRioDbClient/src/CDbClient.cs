/*
 * Wraps a provider-specific IDbClient that CDbFactory picks from CDbSettings, and forwards
 * connection, transaction, query, schema, paging, migration and where-clause calls to it. Each
 * forwarding method first checks for the inner client and, when the factory returned none, gives a
 * neutral result instead: false, null, default(T), 0, an empty string or an empty table list. The
 * class keeps its own open-connection and open-transaction flags and its own copies of the
 * HasFunctions, HasAnsiString and CommandTimeout options, and pushes option changes down to the
 * inner client. Exists, Find and SaveUpdate build SQL from an entity's type through CDbCmdBldr and
 * bind the entity itself as the parameter object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    public class CDbClient : CDisposable
    {
        #region Public Properties

        /// <summary>
        /// Inner client created once in the public constructor and disposed in Dispose. It is null
        /// when the protected constructor is used or when the factory has no client for the
        /// settings. It is internal so that derived classes such as CTransactionalDbClient can call
        /// it directly.
        /// </summary>
        internal IDbClient m_iDbClient;

        /// <summary>
        /// Starts at 180 seconds and is copied into the inner client by the constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int m_CommandTimeout = 180;

        /// <summary>
        /// Setting this does not rebuild the inner client. It changes the settings that Exists and
        /// Find pass to the short-lived clients they create, and the null check at the start of
        /// SaveUpdate.
        /// </summary>
        public CDbSettings DbSettings
        {
            get { return m_DbSettings; }
            set { this.m_DbSettings = value; }
        }

        /// <summary>
        /// Null when there is no inner client, so callers must check before reading members such as
        /// State.
        /// </summary>
        public virtual IDbConnection Connection
        {
            get { return m_iDbClient == null? null : m_iDbClient.Connection; }
        }

        public virtual IDbTransaction Transaction
        {
            get { return m_iDbClient == null ? null : m_iDbClient.Transaction; }
        }

        public virtual string ConnectionString
        {
            get { return m_iDbClient == null ? null : m_iDbClient.ConnectionString; }
        }

        /// <summary>
        /// Changed only by OpenConnection and CloseConnection on this instance. It is not read from
        /// Connection.State.
        /// </summary>
        public bool IsConnectionOpen
        {
            get { return m_IsConnectionOpen; }
        }
        
        /// <summary>
        /// Changed only by OpenTransaction, CommitTransaction and RollbackTransaction on this
        /// instance.
        /// </summary>
        public bool IsTransactionOpen
        {
            get { return m_IsTransactionOpen; }
        }

        public bool HasFunctions
        {
            get { return m_HasFunctions; }
            // The value is stored locally even when there is no inner client, so the getter still
            // returns what was set.
            set 
            { 
                this.m_HasFunctions = value;
                if (m_iDbClient != null) m_iDbClient.HasFunctions = value; 
            }
        }
        public bool HasAnsiString
        {
            get { return m_HasAnsiString; }
            set
            {
                this.m_HasAnsiString = value;
                if (m_iDbClient != null) m_iDbClient.HasAnsiString = value;
            }
        }
        /// <summary>
        /// command timeout, in seconds
        /// </summary>
        public int CommandTimeout
        {
            get { return m_CommandTimeout; }
            // The local copy is the value the constructor hands to the inner client; later changes
            // are forwarded at once.
            set
            {
                this.m_CommandTimeout = value;
                if (m_iDbClient != null) m_iDbClient.CommandTimeout = value;
            }
        }
        #endregion

        #region Private Members

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CDbSettings m_DbSettings;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_IsConnectionOpen;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_IsTransactionOpen;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_HasFunctions;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_HasAnsiString;

        bool m_Disposed;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of class <see cref="CDbClient"/> class.
        /// </summary>
        protected CDbClient() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CDbClient" /> class.
        /// </summary>
        /// <param name="_DbSettings">The database settings.</param>
        public CDbClient(CDbSettings _DbSettings)
        {
            // A null argument becomes in-memory settings with host "." and database
            // authentication, so the factory always receives settings.
            if (_DbSettings == null)
                _DbSettings = new CDbSettings() { DBMSHost = ".", AuthenticationType = enAuthenticationType.Database, DBMSType = enDBMSType.Memory };

            m_DbSettings = _DbSettings;
            m_iDbClient = CDbFactory.GetDbClient(_DbSettings);
            // The options are copied in their current state. For a new instance that means
            // HasFunctions false and the 180-second timeout.
            if (m_iDbClient != null)
            {
                m_iDbClient.HasFunctions = this.HasFunctions;
                m_iDbClient.CommandTimeout = this.CommandTimeout;
            }
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Releases the unmanaged resources used by an instance of the <see cref="CDbClient"/> class and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged 
        /// resources.</param>
        /// <remarks>For exception safe, check the contents and type of the member variables before applying Disposable(). For example, if a member variable is an IDispose interface, 
        /// you should first cast it to IDispose interface and then checks that object for null value before applying Disposable() on it. 
        /// <para>Dont write override destructors for this class (and for exception safety, check whether it is disposed already before disposing the object in Dispose() method. Use
        /// pattern of Standard Dispose provided by Microsoft.
        /// </para></remarks>
        protected override void Dispose(Boolean disposing)
        {
            // The first check skips the lock after disposal has happened. The check inside the
            // lock stops two threads that passed it together from disposing the inner client
            // twice.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    lock (SyncLocker) // Only one thread can finalize this object.
                    {
                        if (!m_Disposed) // Tests for a second (or later) Dispose call.
                        {
                            if (disposing) // Tests to see if this is part of a managed finalization call.
                            {
                                // Releases the inner client only on the managed path (disposing
                                // true). A later call sees m_Disposed and does nothing here.
                                DisposeSafely(this.m_iDbClient);
                                // dispose of managed resources.
                            }
                        }
                        m_Disposed = true; // Marks this instance as disposed.
                    }
                }
            }
            // Runs on every call, repeated calls and disposing false included, so the base class
            // applies its own guard.
            base.Dispose(disposing); // calls Dispose() on base class passing in the disposing parameter.
        }

        #endregion
        #region Public Methods

        public bool OpenConnection()
        {
            // Success means the inner client returned a non-null connection. The result is stored
            // in the flag and also returned.
            if (m_iDbClient != null) return m_IsConnectionOpen =  (m_iDbClient.OpenConnection() != null);
            return false;
        }

        /// <summary>
        /// With no inner client nothing happens and the flag keeps its value.
        /// </summary>
        public void CloseConnection()
        {
            if (m_iDbClient != null)
            {
                m_iDbClient.CloseConnection();
                m_IsConnectionOpen = false;
            }
        }

        public bool OpenTransaction()
        {
            if (m_iDbClient != null)
            {
                // When the flag already says a transaction is open, the method returns true
                // without asking the inner client again. Repeated calls therefore share one
                // transaction until a commit or rollback.
                if (!m_IsTransactionOpen)
                    return m_IsTransactionOpen = (m_iDbClient.OpenTransaction() != null);
                else
                    return m_IsTransactionOpen;
            }
            return false;
        }

        public bool CommitTransaction()
        {
            if (m_iDbClient != null)
            {
                // The flag is cleared before the inner call, so it reads closed even if the commit
                // returns false or throws.
                m_IsTransactionOpen = false;
                return m_iDbClient.CommitTransaction();
            }
            return false;
        }

        public bool RollbackTransaction()
        {
            if (m_iDbClient != null)
            {
                // As with commit, the flag is cleared first, whatever the rollback returns.
                m_IsTransactionOpen = false;
                return m_iDbClient.RollbackTransaction();
            }
            return false;
        }

        /// <summary>
        /// Opens and then closes through this instance, so a connection that was already open is
        /// closed afterwards. Returns false when no connection could be opened.
        /// </summary>
        public bool TestConnection()
        {
            var m_isConnected = false;
            if (OpenConnection())
            {
                m_isConnected = true;
                CloseConnection();
            }
            return m_isConnected;
        }

        /// <summary>
        /// With no inner client this gives default(TDbObject): 0 for int, null for reference types.
        /// </summary>
        public TDbObject Query<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.Query<TDbObject>(sql, param, buffered, commandTimeout, commandType, filters);
            }

            return default(TDbObject);
        }

        public List<TDbObject> QueryList<TDbObject>(string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QueryList<TDbObject>(sql, param, buffered, commandTimeout, commandType, filters);
            }

            // Null rather than an empty list when there is no inner client, so callers must check
            // the result before enumerating it.
            return null;
        }

        /// <summary>
        /// Queries the list ex. It uses Entity Type to form the source table name hence no need to pass the SQL parameter.
        /// </summary>
        /// <typeparam name="TDbObject">The type of the DB object.</typeparam>
        /// <param name="param">The parameter.</param>
        /// <param name="buffered">if set to <c>true</c> [buffered].</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>List&lt;TDbObject&gt;.</returns>
        public List<TDbObject> QueryListEx<TDbObject>( object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                // No SQL text is passed; the inner client builds the statement from TDbObject
                // itself.
                return m_iDbClient.QueryListEx<TDbObject>( param, buffered, commandTimeout, commandType, filters);
            }

            return null;
        }

        /// <summary>
        /// QueryFirst, QueryFirstOrDefault and their variants differ only in what the inner client
        /// does with zero or several rows. Without an inner client all of them return
        /// default(TDbObject).
        /// </summary>
        public TDbObject QueryFirst<TDbObject>(string sql, object param = null, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QueryFirst<TDbObject>(sql, param, commandTimeout, commandType, filters);
            }

            return default(TDbObject);
        }

        public TDbObject QueryFirstOrDefault<TDbObject>(string sql, object param = null, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QueryFirstOrDefault<TDbObject>(sql, param, commandTimeout, commandType, filters);
            }

            return default(TDbObject);
        }


        /// <summary>
        /// Queries the first or default ex. It uses Entity Type to form the source table name hence no need to pass the SQL parameter.
        /// </summary>
        /// <typeparam name="TDbObject">The type of the DB object.</typeparam>
        /// <param name="param">The parameter.</param>
        /// <param name="commandTimeout">The command timeout.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>TDbObject.</returns>
        public TDbObject QueryFirstOrDefaultEx<TDbObject>( object param = null, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QueryFirstOrDefaultEx<TDbObject>(param, commandTimeout, commandType, filters);
            }

            return default(TDbObject);
        }


        public TDbObject QuerySingle<TDbObject>(string sql, object param = null, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QuerySingle<TDbObject>(sql, param, commandTimeout, commandType, filters);
            }

            return default(TDbObject);
        }

        public TDbObject QuerySingleOrDefault<TDbObject>(string sql, object param = null, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QuerySingleOrDefault<TDbObject>(sql, param, commandTimeout, commandType, filters);
            }

            return default(TDbObject);
        }

        /// <summary>
        /// Non-generic overload that returns the rows as a DataTable, or null without an inner
        /// client.
        /// </summary>
        public DataTable Query(string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.Query(sql, param, buffered, commandTimeout, commandType, filters);
            }

            return null;
        }

        /// <summary>
        /// It returns the Source's data in memory as DataTable.
        /// </summary>
        /// <typeparam name="TDbObject"></typeparam>
        /// <param name="param"></param>
        /// <param name="buffered"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public DataTable QueryDataTable<TDbObject>(object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            // Like QueryListEx, TDbObject chooses the source and no SQL text is given.
            if (m_iDbClient != null)
            {
                return m_iDbClient.QueryDataTable<TDbObject>(param, buffered, commandTimeout, commandType, filters);
            }

            return null;
        }

        public bool IsTableExist(string TableName, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            // The && short-circuits, so without an inner client the schema check is never
            // attempted and the answer is false. The methods below that return bool follow the
            // same pattern.
            return ((m_iDbClient != null) && (m_iDbClient.IsTableExist(TableName, param, buffered, commandTimeout, commandType, filters)));
        }

        public bool IsColumnExists(string TableName, string ColumnName)
        {
            return ((m_iDbClient != null) && (m_iDbClient.IsColumnExists(TableName, ColumnName)));
        }
        public bool CreateColumn(string TableName, string ColumnName, string DataType, int Size, int Precision, bool IsNullable)
        {
            return ((m_iDbClient != null) && (m_iDbClient.CreateColumn(TableName, ColumnName, DataType, Size, Precision, IsNullable)));
        }
        /// <summary>
        /// Drops and creates the table, optionally preserving the table data.
        /// </summary>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="CreateTableScript">The create table script.</param>
        /// <param name="PreserveTableData">Whether the table data is preserved.</param>
        /// <returns></returns>
        public bool DropAndCreateTable(string TableName, string CreateTableScript, bool PreserveTableData)
        {
            return ((m_iDbClient != null) && (m_iDbClient.DropAndCreateTable(TableName, CreateTableScript, PreserveTableData)));
        }
        public bool IsIndexExists(string TableName, string IndexName)
        {
            return ((m_iDbClient != null) && (m_iDbClient.IsIndexExists(TableName, IndexName)));
        }
        public bool IsIndexExists(string TableName, string[] ColumnNames)
        {
            return ((m_iDbClient != null) && (m_iDbClient.IsIndexExists(TableName, ColumnNames)));
        }

        /// <summary>
        /// Migrates the data from one another.
        /// </summary>
        /// <param name="_SourceDbSettings">The _ source database settings.</param>
        /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
        public bool MigrateDataFrom(CDbSettings _SourceDbSettings)
        {
            // Copies data from the database described by _SourceDbSettings into this client's
            // database. The second overload limits the copy to one table.
            return ((m_iDbClient != null) && (m_iDbClient.MigrateDataFrom(_SourceDbSettings)));
        }

        public bool MigrateDataFrom(CDbSettings _SourceDbSettings, string TableName)
        {
            return ((m_iDbClient != null) && (m_iDbClient.MigrateDataFrom(_SourceDbSettings, TableName)));
        }

        public List<string> GetListOfTables()
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.GetListOfTables();
            }

            // Unlike QueryList, this returns an empty list rather than null when there is no inner
            // client.
            return new List<string>();
        }

        /// <summary>
        /// The reader comes straight from the inner client; this method neither closes nor disposes
        /// it.
        /// </summary>
        public IDataReader OpenDataReader(string sql, object param = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.OpenDataReader(sql, param);
            }

            return null;
        }
        public virtual bool InsertRow(string insertCommand, Dictionary<string, object> rowData)
        {
            return ((m_iDbClient != null) && (m_iDbClient.InsertRow(insertCommand, rowData)));
        }

        /// <summary>
        /// totalPages is written only by the inner client. Without one it keeps the caller's value
        /// and the result is null.
        /// </summary>
        public IEnumerable<TDbObject> QueryPage<TDbObject>(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QueryPage<TDbObject>(pageNumber, maxRecords, ref totalPages, sql, param, buffered, commandTimeout, commandType, filters);
            }

            return null;
        }

        public DataTable QueryPage(int pageNumber, int maxRecords, ref int totalPages, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.QueryPage(pageNumber, maxRecords, ref totalPages, sql, param, buffered, commandTimeout, commandType, filters);
            }

            return null;
        }
        /// <summary>
        /// Returns false for a null object or for a type that CDbTypeCache has no entry for,
        /// without touching the database. Otherwise it builds a count command from the object's
        /// type, the operator and the where columns, binds the object's own property values, and
        /// treats a count above 0 as existing.
        /// </summary>
        public bool Exists(object _DbObject, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            var isExists = false;
            if (_DbObject == null || CDbTypeCache.INSTANCE[_DbObject.GetType()] == null)
                return isExists;

            // The count runs on a second CDbClient created from the same settings and disposed at
            // once, not through this instance's inner client.
            using (var db = new CDbClient(this.DbSettings))
            {
                var recordCount = db.QuerySingle<int>(CDbCmdBldr.CreateExistsCommand(_DbObject.GetType(), _LogicalOperator, _WhereClauseColumns), _DbObject);
                isExists = recordCount > 0;
            }
            return isExists;
        }
        /// <summary>
        /// Overload that splits the condition into columns that must equal the object's values and
        /// columns that must differ from them. For example, a matching name with a different key
        /// finds other rows that share the name.
        /// </summary>
        public bool Exists(object _DbObject, enDbLogicalOperator _LogicalOperator, string[] _WhereEqualToColumns, string[] _WhereNotEqualToColumns)
        {
            var isExists = false;
            if (_DbObject == null || CDbTypeCache.INSTANCE[_DbObject.GetType()] == null)
                return isExists;

            using (var db = new CDbClient(this.DbSettings))
            {
                var recordCount = db.QuerySingle<int>(CDbCmdBldr.CreateExistsCommand(_DbObject.GetType(), _LogicalOperator, _WhereEqualToColumns, _WhereNotEqualToColumns), _DbObject);
                isExists = recordCount > 0;
            }
            return isExists;
        }

        /// <summary>
        /// Returns an empty list for a null or uncached type. Otherwise it returns whatever
        /// QueryList gives on a separate client built from the same settings, which is null if that
        /// client has no inner client.
        /// </summary>
        public List<TDbObject> Find<TDbObject>(TDbObject _DbObject, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns)
        {
            var records = new List<TDbObject>();
            if (_DbObject == null || CDbTypeCache.INSTANCE[_DbObject.GetType()] == null)
                return records;

            using (var db = new CDbClient(this.DbSettings))
            {
                using (var cmdBldr = new CCmdBldr(255))
                {
                    records = db.QueryList<TDbObject>(CDbCmdBldr.CreateSelectCommand(_DbObject.GetType(), _LogicalOperator, _WhereClauseColumns), _DbObject);
                }
            }
            return records;
        }

        /// <summary>
        /// Returns 0 when DbSettings is null. DbOject must be non-null because its type is read
        /// first.
        /// </summary>
        public int SaveUpdate(object DbOject, enDbObjectState EntityState = enDbObjectState.Unknown)
        {
            int inserted = 0;
            if (this.DbSettings != null)
            {
                // This is an exact type match, so subclasses of EntityWrapper take the entity path
                // below.
                if (DbOject.GetType() == typeof(EntityWrapper))
                {
                    // An EntityWrapper needs an explicit state because Exists cannot resolve one
                    // for it. This branch returns before the connection handling below.
                    if (EntityState == enDbObjectState.Unknown)
                        throw new Exception("EntityWrapper DbObjectState is Unknown. .");

                    switch (EntityState)
                    {
                        case enDbObjectState.Insert:
                            break;
                        case enDbObjectState.Update:
                            // The command is built from the wrapper, but parameter values come
                            // from its DynamicEntity.
                            inserted = this.Query<int>(CDbCmdBldr.CreateUpdateCommand((EntityWrapper)DbOject, enDbLogicalOperator.AND), (DbOject as EntityWrapper).DynamicEntity);
                            break;
                        case enDbObjectState.Delete:
                            inserted = this.Query<int>(CDbCmdBldr.CreateDeleteCommand((EntityWrapper)DbOject, enDbLogicalOperator.AND), (DbOject as EntityWrapper).DynamicEntity);
                            break;
                    }
                    return inserted;
                }

                // An unknown state is resolved with a separate existence check that passes no
                // where columns: Update if a match is found, otherwise Insert.
                if (EntityState == enDbObjectState.Unknown)
                {
                    EntityState = Exists(DbOject, enDbLogicalOperator.AND) ? enDbObjectState.Update : enDbObjectState.Insert;
                }

                var connectionOpenedHere = false;
                // Assumes the inner client, when present, has a non-null connection; a connection opened
                // here is closed after the statement, and an already open one is left open.
                if (m_iDbClient != null && m_iDbClient.Connection.State != ConnectionState.Open)
                    connectionOpenedHere = OpenConnection();

                // The result is the int the generated command yields through Query<int>. States
                // not listed here, such as InsertOrUpdate, run no command and leave 0.
                switch (EntityState)
                {
                    case enDbObjectState.Insert:
                        inserted = this.Query<int>(CDbCmdBldr.CreateInsertCommand(DbOject.GetType()), DbOject);
                        break;
                    case enDbObjectState.Update:
                        inserted = this.Query<int>(CDbCmdBldr.CreateUpdateCommand(DbOject.GetType(), enDbLogicalOperator.AND), DbOject);
                        break;
                    case enDbObjectState.Delete:
                        inserted = this.Query<int>(CDbCmdBldr.CreateDeleteCommand(DbOject.GetType(), enDbLogicalOperator.AND), DbOject);
                        break;
                }

                if (connectionOpenedHere) CloseConnection();
            }
            return inserted;
        }

        /// <summary>
        /// Returns 0 without an inner client.
        /// </summary>
        public int GetRecordCount(string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.GetRecordCount(sql, param, buffered, commandTimeout, commandType, filters);
            }

            return 0;
        }

        /// <summary>
        /// Counting and division are left to the inner client; without one the result is 0.
        /// </summary>
        public int GetPageCount(int recordsPerPage, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            if (m_iDbClient != null)
            {
                return m_iDbClient.GetPageCount(recordsPerPage, sql, param, buffered, commandTimeout, commandType, filters);
            }

            return 0;
        }

        public string BuildWhereClause(CDbFilter _Filter)
        {
            // Starts empty, so with no inner client an empty clause is returned.
            string _WhereClause = "";
            if (m_iDbClient != null)
            {
                _WhereClause = m_iDbClient.BuildWhereClause(_Filter);
            }
            return _WhereClause;
        }

        public string BuildWhereClause(List<CDbFilter> _Filter)
        {
            string _WhereClause = "";
            if (m_iDbClient != null)
            {
                _WhereClause = m_iDbClient.BuildWhereClause(_Filter);
            }
            return _WhereClause;
        }
        public string BuildWhereClause(string tableName, string columnName, System.DateTime fromDate, System.DateTime toDate)
        {
            string _WhereClause = "";
            // A null or whitespace column name gives an empty clause without calling the inner
            // client.
            if (!string.IsNullOrWhiteSpace(columnName) && m_iDbClient != null)
            {
                _WhereClause = m_iDbClient.BuildWhereClause(tableName, columnName, fromDate, toDate);
            }
            return _WhereClause;
        }
        #endregion

    }
}
