/*
 * Runs a single shared background thread that checks the linked POS for items under stock at the
 * current user's office and raises a warning tray notification when any are found. Start creates
 * the thread only when none exists or the last one has ended. Stop clears the loop flag and passes
 * the thread to CUtility.StopThreadSafely. Between checks the thread waits the configured reminder
 * interval in 250 ms slices, so a cleared flag ends the wait quickly.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;


namespace ElteRio.LinkedPOS
{
    public class CInventoryMonitoringEngine : IDisposable
    {
        /// <summary>
        /// Created once when the class is initialised; with the constructor private, INSTANCE is
        /// the only object of this type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static readonly CInventoryMonitoringEngine m_INSTANCE = new CInventoryMonitoringEngine();
        public static CInventoryMonitoringEngine INSTANCE
        {
            get { return m_INSTANCE; }
        }

        private bool m_Disposed; // To detect redundant calls

        /// <summary>
        /// False before the first Start, and again once the loop ends or exits early because the
        /// interval is not positive.
        /// </summary>
        public bool IsEngineSpinning
        {
            get { return m_MonitoringThread != null && m_MonitoringThread.IsAlive; }
        }

        /// <summary>
        /// Shared with the monitoring thread, which reads it before each check and during each 250
        /// ms sleep; Stop sets it to false.
        /// </summary>
        private bool m_ContinueMonitoring = true;
        private Thread m_MonitoringThread;
        private object SyncLocker = new object();

        private CInventoryMonitoringEngine()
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
            // A thread that exists and is still alive falls through both branches, so repeated
            // Start calls never spawn a second monitor.
            if (m_MonitoringThread == null)
            {
                m_ContinueMonitoring = true;
                m_MonitoringThread = new Thread(MonitoringThreadProc);
                m_MonitoringThread.IsBackground = true;
                m_MonitoringThread.Start();
            }
            else if (!m_MonitoringThread.IsAlive)
            {
                // The finished thread is passed to StopThreadSafely with 30 before a fresh thread
                // replaces it.
                CUtility.StopThreadSafely(m_MonitoringThread, 30);
                m_ContinueMonitoring = true;
                m_MonitoringThread = new Thread(MonitoringThreadProc);
                if (!m_MonitoringThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                {
                    m_MonitoringThread.CurrentCulture = CultureInfo.InvariantCulture;
                }
                m_MonitoringThread.IsBackground = true;
                m_MonitoringThread.Start();
            }
        }

        public void Stop()
        {
            m_ContinueMonitoring = false;
            CUtility.StopThreadSafely(m_MonitoringThread, 30);
        }

        #region Private Methods

        void MonitoringThreadProc()
        {
            // A zero or negative interval ends the thread at once without logging, leaving
            // IsEngineSpinning false.
            if (CAppConfig.ReminderNotificationInterval <= 0)
            {
                return;
            }

            // The setting is in minutes, so an interval of 5 gives 300 seconds between checks.
            int iReminderNotificationIntervalInSeconds = 60 * CAppConfig.ReminderNotificationInterval;

            CLoggingHelper.INSTANCE.Write("Starting inventory monitoring engine....");

            while (m_ContinueMonitoring)
            {
                DataTable itemsUndStock = null;
                // The table is filled through the ref argument; if it stays null or has no rows,
                // no notification is raised.
                CClientContext.Current.LinkedPOS.ItemsUnderStock(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, ref itemsUndStock);

                if (itemsUndStock != null && itemsUndStock.Rows.Count > 0)
                {
                    CEvents.FireShowSystemTrayNotification(CLocale.GetTextByName("LOW_STOCK_INVENTORY", "Low Stock/Inventory"), CLocale.GetTextByName("LowInventAlertMsg", "Stock/Inventory of few items has crossed the lower limit. Please pay attention."), MessageBoxIcon.Warning);
                }

                // Wait for "interval" seconds
                DateTime dtSleepStart = CDT.GetCurrentDateTime();
                // Polling in short sleeps instead of one long sleep lets Stop end a 300-second
                // wait within about a quarter second.
                while ((CDT.GetCurrentDateTime() - dtSleepStart).TotalSeconds < iReminderNotificationIntervalInSeconds && m_ContinueMonitoring) {
                    Thread.Sleep(250);
                }
            }
        }
        #endregion
    }
}
