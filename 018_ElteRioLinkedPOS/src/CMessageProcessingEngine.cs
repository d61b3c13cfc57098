/*
 * Runs a single shared background thread that polls the POS client every 60 seconds for two kinds
 * of server message: one sent to all, and one sent to the license. Each non-blank message is
 * raised as a server notification and then marked through its matching Mark call. Start creates
 * the thread with invariant culture only when none exists or the last one has ended. Stop clears
 * the loop flag and passes the thread to CUtility.StopThreadSafely. Exceptions in a pass are
 * logged, and the loop goes on.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;


namespace ElteRio.LinkedPOS
{
    public sealed class CMessageProcessingEngine : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static readonly CMessageProcessingEngine m_INSTANCE = new CMessageProcessingEngine();
        public static CMessageProcessingEngine INSTANCE
        {
            get { return m_INSTANCE; }
        }

        private bool m_Disposed; // To detect redundant calls

        /// <summary>
        /// Read by the processing thread before each pass and during each 250 ms sleep; Stop sets
        /// it to false.
        /// </summary>
        private bool m_ContinueProcessingServerMessages = true;
        private Thread m_ServerMessageProcessingThread;
        private object SyncLocker = new object();

        private CMessageProcessingEngine()
        {

        }

        /// <summary>
        /// The check is repeated inside the lock so concurrent calls set m_Disposed only once;
        /// later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (!m_Disposed)
            {
                lock (SyncLocker)
                {
                    if (!m_Disposed)
                    {
                        m_Disposed = true;
                    }
                }
            }
        }

        public void Start()
        {
            // An alive thread matches neither branch, so calling Start while running has no
            // effect.
            if (m_ServerMessageProcessingThread == null)
            {
                m_ContinueProcessingServerMessages = true;
                m_ServerMessageProcessingThread = new Thread(ServerMessageProcessingThreadProc);
                // Invariant culture keeps formatting and parsing on this thread independent of the
                // machine's regional settings.
                if (!m_ServerMessageProcessingThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                {
                    m_ServerMessageProcessingThread.CurrentCulture = CultureInfo.InvariantCulture;
                }
                m_ServerMessageProcessingThread.IsBackground = true;
                m_ServerMessageProcessingThread.Start();
            }
            else if (!m_ServerMessageProcessingThread.IsAlive)
            {
                // The finished thread is passed to StopThreadSafely with 30 before a fresh thread
                // replaces it.
                CUtility.StopThreadSafely(m_ServerMessageProcessingThread, 30);
                m_ContinueProcessingServerMessages = true;
                m_ServerMessageProcessingThread = new Thread(ServerMessageProcessingThreadProc);
                if (!m_ServerMessageProcessingThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                {
                    m_ServerMessageProcessingThread.CurrentCulture = CultureInfo.InvariantCulture;
                }
                m_ServerMessageProcessingThread.IsBackground = true;
                m_ServerMessageProcessingThread.Start();
            }
        }

        public void Stop()
        {
            m_ContinueProcessingServerMessages = false;
            CUtility.StopThreadSafely(m_ServerMessageProcessingThread, 30);
        }

        #region Private Methods

        void ServerMessageProcessingThreadProc()
        {
            // Fixed at 60 seconds, unlike the inventory engine, which reads its interval from
            // configuration.
            int serverMessageProcessingIntervalInSeconds = 60;

            CLoggingHelper.INSTANCE.Write("Starting message processing engine....");

            while (m_ContinueProcessingServerMessages)
            {
                try
                {
                    // A message is marked only after its notification has been fired; if receiving
                    // or firing throws, the Mark call is skipped.
                    string serverMessageToAll = CPOSClient.INSTANCE.ReceiveServerMessageToAll();
                    if (!string.IsNullOrWhiteSpace(serverMessageToAll))
                    {
                        CEvents.FireOnShowServerNotification(serverMessageToAll);
                        CPOSClient.INSTANCE.MarkServerMessageToAll();
                    }

                    // Both channels share one try block, so an exception while handling the
                    // message to all skips the license check for that pass.
                    string serverMessageToLicense = CPOSClient.INSTANCE.ReceiveServerMessageToLicense();
                    if (!string.IsNullOrWhiteSpace(serverMessageToLicense))
                    {
                        CEvents.FireOnShowServerNotification(serverMessageToLicense);
                        CPOSClient.INSTANCE.MarkServerMessageToLicense();
                    }
                }
                catch (Exception ex)
                {
                    // Logging here instead of rethrowing keeps the thread alive, so a failed pass
                    // is retried on the next cycle.
                    CLoggingHelper.INSTANCE.Write(ex);
                }

                // Wait for "serverMessageProcessingIntervalInSeconds" seconds
                DateTime dtSleepStart = CDT.GetCurrentDateTime();
                // The wait is after the try, so a failed pass also waits before the next attempt.
                while ((CDT.GetCurrentDateTime() - dtSleepStart).TotalSeconds < serverMessageProcessingIntervalInSeconds && m_ContinueProcessingServerMessages)
                {
                    // Sleeping in 250 ms slices lets a cleared flag end the 60-second wait within
                    // about a quarter second.
                    Thread.Sleep(250);
                }
            }

            // Reached only after the loop flag is cleared, since every exception inside a pass is
            // caught.
            CLoggingHelper.INSTANCE.Write("Stopping message processing engine....");
        } //End of ServerMessageProcessingThreadProc
        #endregion
    }
}
