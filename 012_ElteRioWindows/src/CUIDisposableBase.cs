using System;

namespace ElteRio.Windows {
    /// <summary>
    /// Base for disposable UI helpers. Derived classes override Dispose(bool) and call the base
    /// version last.
    /// </summary>
    public class CUIDisposableBase : IDisposable
    {
        private bool m_Disposed = false;

        /// <summary>
        /// used for locking purposes.
        /// </summary>
        protected object SyncLocker = new object();

        public CUIDisposableBase()
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Override this method to dispose the different objectes
        /// that the derived class has used in this class lifetime.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so cleanup runs at most once.
            if (m_Disposed)
                return;

            if (disposing)
            {
                lock (SyncLocker)
                {
                    m_Disposed = true;
                }
            }
        }

        /// <summary>
        /// A null argument is ignored, and any exception thrown by Dispose is swallowed.
        /// </summary>
        public static void DisposeObject(IDisposable disposableObject) { if (disposableObject != null) { try { disposableObject.Dispose(); disposableObject = null; } catch { } } }
    }
}
