/*
 * Holds an arbitrary entity object together with a state value. Dispose drops the entity reference
 * and marks the object as disposed, and a lock ensures that concurrent calls clear it only once.
 */
using System;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    [DebuggerDisplay("State = {State}, Info = {Entity}")]
    public class CDbObject : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enDbObjectState m_State = enDbObjectState.Unknown;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object m_Entity;
        private bool m_Disposed;
        private readonly object SyncLocker = new object();

        public enDbObjectState State
        {
            get => m_State;
            set => m_State = value;
        }

        public object Entity
        {
            get => m_Entity;
            set => m_Entity = value;
        }

        public CDbObject()
        {
        }

        public void Dispose()
        {
            // This unlocked check is a fast exit. The flag is checked again inside the lock, so
            // two callers racing past this point still clear the entity a single time.
            if (m_Disposed)
                return;
            lock (SyncLocker)
            {
                if (!m_Disposed)
                    m_Entity = null;
                m_Disposed = true;
            }
        }
    }
}
