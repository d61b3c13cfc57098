/*
 * Keeps one lazily created instance that raises _OnTimerTick with DateTime.Now about once a second
 * from a background thread. The private constructor starts that thread, so the first read of
 * INSTANCE also starts the ticks. Stop sets m_Stop, which the loop reads only between sleeps. It
 * then waits up to 2.5 seconds and aborts the thread if it has not ended. Handlers run on the
 * worker thread, not on the thread that subscribed.
 */
using System;
using System.Diagnostics;
using System.Threading;


namespace ElteRio.Windows {
    public sealed class CClock : CUIDisposableBase {
        public delegate void TimerTick(DateTime _CurrentDateTime);
        public event TimerTick _OnTimerTick;

        private Thread m_Thead;
        private Boolean m_Stop;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static CClock m_INSTANCE;
        /// <summary>
        /// Created on first read. Any later read returns the same object, so there is one ticking
        /// thread per process.
        /// </summary>
        public static CClock INSTANCE {
            get {
                if (m_INSTANCE == null) {
                    m_INSTANCE = new CClock();
                }

                return m_INSTANCE;
            }
        }

        private Boolean m_Disposed = false;

        private CClock() : base() {
            Start();
        }

        protected override void Dispose(Boolean disposing) {
            if (!m_Disposed && disposing) {
                lock (SyncLocker) {
                    m_Disposed = true;
                }
            }

            base.Dispose(disposing);
        }

        private void Start() {
            // A new thread is started only when none exists or the current one is not in the
            // Running state.
            if (m_Thead == null || (m_Thead.ThreadState != System.Threading.ThreadState.Running)) {
                m_Thead = new Thread(new ThreadStart(TicksThreadProc));
                // As a background thread it does not keep the process alive at exit.
                m_Thead.IsBackground = true;
                m_Thead.Start();
                m_Stop = false;
            }
        }

        private void TicksThreadProc() {
            while (!m_Stop) {
                // Handlers run synchronously, so each period is 1000 ms plus the handlers' time.
                if (_OnTimerTick != null) _OnTimerTick(DateTime.Now);
                Thread.Sleep(1000);
            }
        }

        public void Stop() {
            // The thread spends most of its time in Sleep, so this check accepts any live
            // thread, sleeping or running.
            if (m_Thead != null && m_Thead.IsAlive) {
                try {
                    m_Stop = true;
                    // The wait is longer than one 1000 ms sleep, so a loop that is sleeping
                    // normally has time to see m_Stop and exit.
                    m_Thead.Join(2500);
                    if (m_Thead.ThreadState != System.Threading.ThreadState.Stopped) {
                        m_Thead.Abort();
                    }
                    m_Thead = null;
                }
                catch {
                }
            }
        }
    }
}
