using System;
using Dapper;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Describes one column of a generated statement: table, name, alias, data type, value and
    /// size.
    /// </summary>
    public class CDbColumn : CDisposable
    {
        #region Public Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_TableName;

        public string TableName
        {
            get { return m_TableName; }
            set { this.m_TableName = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_Name;

        public string Name
        {
            get { return m_Name; }
            set { this.m_Name = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string m_AliasName;

        public string AliasName
        {
            get { return m_AliasName; }
            set { this.m_AliasName = value; }
        }
        /// <summary>
        /// Columns default to NVarChar until a type is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        enDbDataType m_Type = enDbDataType.NVarChar;

        public enDbDataType Type
        {
            get { return m_Type; }
            set { this.m_Type = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Object m_Value;

        public Object Value
        {
            get { return m_Value; }
            set { this.m_Value = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int m_Size;

        public int Size
        {
            get { return m_Size; }
            set { this.m_Size = value; }
        }
        #endregion

        bool m_Disposed;

        #region Constructors

        public CDbColumn() { }

        #endregion

        #region Overriden Methods

        
        /// <summary>
        /// Releases the unmanaged resources used by an instance of the <see cref="CDbColumn"/> class and optionally releases the managed resources.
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
            // The unlocked check lets repeated Dispose calls return without taking the shared
            // lock; the check inside the lock prevents disposing twice when two threads race.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // CDisposable.SyncLocker is shared by every disposable in this layer, so
                    // disposals across all instances are serialized.
                    lock (SyncLocker) // Only one thread can finalize this object.
                    {
                        if (!m_Disposed) // Tests for a second (or later) Dispose call.
                        {
                            if (disposing) // Tests to see if this is part of a managed finalization call.
                            {
                                // dispose of managed resources.
                                this.m_TableName = null;
                                // Only the string fields are cleared; Value keeps its reference.
                                this.m_Name = null;
                                this.m_AliasName = null;
                            }
                        }
                        // The instance is marked disposed only when disposing is true; a finalizer
                        // call leaves the flag unset and passes straight to the base class.
                        m_Disposed = true; // Marks this instance as disposed.
                    }
                }
            }
            base.Dispose(disposing); // calls Dispose() on base class passing in the disposing parameter.
        }

        public override string ToString()
        {
            return string.Format("Column Name = {0}, Alias Name = {1}, Data Type = {2}", this.m_Name, this.m_AliasName, this.m_Type);
        }
        #endregion
    }
  
}
