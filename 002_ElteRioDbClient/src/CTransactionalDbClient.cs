using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Collects entities with Entry and writes them together in SaveChanges; pending transactions
    /// end on dispose.
    /// </summary>
    public class CTransactionalDbClient : CDbClient
    {
        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CDbObjectList m_DbObjectList = new CDbObjectList();

        public CDbObjectList DbObjectList
        {
            get { return m_DbObjectList; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool m_ShouldCommitTransaction;

        /// <summary>
        /// Nothing shown sets this flag, so an open transaction is rolled back on dispose unless
        /// committed beforehand.
        /// </summary>
        public bool ShouldCommitTransaction
        {
            get { return m_ShouldCommitTransaction; }
        }

        bool m_Disposed;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CTransactionalDbClient"/> class.
        /// </summary>
        protected CTransactionalDbClient() { }

        public CTransactionalDbClient(CDbSettings _DbSettings)
            : base(_DbSettings)
        {
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// Releases the unmanaged resources used by an instance of the <see cref="CTransactionalDbClient"/> class and optionally releases the managed resources.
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
                                // dispose of managed resources.
                                if (this.IsTransactionOpen)
                                {
                                    try
                                    {
                                        if (this.m_ShouldCommitTransaction)
                                            this.CommitTransaction();
                                        else
                                            this.RollbackTransaction();
                                    }
                                    catch (Exception)
                                    {
                                        // A failed commit or rollback is followed by a best-effort
                                        // rollback whose own failure is swallowed so dispose does
                                        // not throw.
                                        try { this.RollbackTransaction(); }
                                        catch { }
                                    }
                                }
                            }
                        }
                        m_Disposed = true; // Marks this instance as disposed.
                    }
                }
            }
            base.Dispose(disposing); // calls Dispose() on base class passing in the disposing parameter.
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A null object is not queued and null is returned; otherwise the returned entry can be
        /// changed before SaveChanges.
        /// </summary>
        public CDbObject Entry(Object _DbObject, enDbObjectState _State = enDbObjectState.Unknown)
        {
            CDbObject _DbTableObject = null;
            if (_DbObject != null)
            {
                m_DbObjectList.Add(_DbTableObject = new CDbObject() { Entity = _DbObject, State = _State });
            }
            return _DbTableObject;
        }

        public int SaveChanges()
        {
            int changes = 0;


            if (this.m_DbObjectList != null && this.m_DbObjectList.Count > 0)
            {
                // States are resolved only when the connection opens; otherwise unresolved states
                // go straight to the inner client.
                if (this.OpenConnection())
                {
                    try
                    {
                        foreach (var _DbObject in m_DbObjectList)
                        {
                            switch (_DbObject.State)
                            {
                                case enDbObjectState.Unknown:
                                    // Unknown and InsertOrUpdate become Update or Insert by
                                    // checking for an existing row; InsertIfNotExists becomes
                                    // Unknown when a row exists, so that entry is not written.
                                    _DbObject.State = (this.Exists(_DbObject.Entity, enDbLogicalOperator.AND)) ? enDbObjectState.Update : enDbObjectState.Insert;
                                    break;
                                case enDbObjectState.InsertOrUpdate:
                                    _DbObject.State = (this.Exists(_DbObject.Entity, enDbLogicalOperator.AND)) ? enDbObjectState.Update : enDbObjectState.Insert;
                                    break;
                                case enDbObjectState.InsertIfNotExists:
                                    _DbObject.State = (this.Exists(_DbObject.Entity, enDbLogicalOperator.AND)) ? enDbObjectState.Unknown : enDbObjectState.Insert;
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    { throw ex; }
                }
            }

            try
            {
                // Runs even with an empty list; the inner client empties the list afterwards, so
                // a second call does not submit the entries again.
                changes = this.m_iDbClient.SaveChanges(this.m_DbObjectList);
            }
            catch (System.Exception ex)
            { throw ex; }
            return changes;
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <param name="tableNameDDLCollection">The table name DDL collection.</param>
        /// <returns>System.Int32.</returns>
        public int SaveChanges(Dictionary<string, string> tableNameDDLCollection)
        {
            int changes = 0;

            // The schema is created before states are resolved and rows are written so the
            // target tables exist; only Unknown states are resolved in this overload.
            this.OpenConnection();
            this.m_iDbClient.CreateSchema(tableNameDDLCollection);

            if (this.m_DbObjectList != null && this.m_DbObjectList.Count > 0)
            {
                if (this.OpenConnection())
                {
                    try
                    {
                        foreach (var _DbObject in m_DbObjectList)
                        {
                            if (_DbObject.State == enDbObjectState.Unknown)
                                _DbObject.State = (this.Exists(_DbObject.Entity, enDbLogicalOperator.AND)) ? enDbObjectState.Update : enDbObjectState.Insert;
                        }
                    }
                    catch (Exception ex)
                    { throw ex; }
                }
            }

            try
            {
                changes = this.m_iDbClient.SaveChanges(this.m_DbObjectList);
            }
            catch (Exception ex)
            { throw ex; }
            return changes;
        }
        #endregion
    }
}
