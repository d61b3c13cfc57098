/*
 * A disposable list of CDbObject items. Dispose empties the list once, and any later call returns
 * immediately.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    [DebuggerDisplay("Count = {Count}")]
    public class CDbObjectList : List<CDbObject>, IDisposable
    {
        private bool m_Disposed;
        private readonly object SyncLocker = new object();

        public CDbObjectList()
        {
        }

        public void Dispose()
        {
            if (m_Disposed)
                return;
            m_Disposed = true;
            // Clear only removes the references. The contained CDbObject items are not disposed
            // here.
            Clear();
        }
    }
}
