/*
 * Gives subclasses a dispose pattern in which Dispose marks the object disposed once, under
 * SyncLocker, and subclasses extend Dispose(Boolean).
 */
using System;

namespace ElteRio.MessagingCommon {
    public class CDisposable : IDisposable {
        bool m_Disposed = false;
        protected Object SyncLocker = new Object();

        public CDisposable() {
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is set only when disposing is true, so once it is set, later calls skip the
        /// body.
        /// </summary>
        protected virtual void Dispose(Boolean disposing) {
            if (!this.m_Disposed) {
                if (disposing) {
                    lock (SyncLocker) {
                        this.m_Disposed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Null is ignored, and any exception thrown by Dispose is swallowed, so the caller never
        /// sees it.
        /// </summary>
        public static void DisposeSafe(IDisposable disposableObject) {
            try {
                if (disposableObject != null) {
                    disposableObject.Dispose();
                }
            } catch {
            }
        }
    }
}
