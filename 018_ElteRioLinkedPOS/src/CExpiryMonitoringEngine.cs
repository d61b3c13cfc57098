/*
 * Runs one background worker that periodically checks whether the current user's office has items
 * about to expire and, if so, raises a system tray warning with localized text. Start creates the
 * worker or replaces a finished one, and Stop clears m_ContinueMonitoring so the loop and its wait
 * end. IsEngineSpinning reports whether the worker is alive. Each check sits in a try/catch that
 * logs failures, so a failed check is tried again after the next interval and the loop keeps
 * running.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Monitors expiry of serialized items
    /// </summary>
    public class CExpiryMonitoringEngine : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly CExpiryMonitoringEngine m_INSTANCE = new CExpiryMonitoringEngine();
        private Thread m_MonitoringThread = null;
        private bool m_ContinueMonitoring = true;
        private bool m_Disposed = false;
        private object SyncLocker = new object();
        /// <summary>
        /// The private constructor keeps the static INSTANCE the only instance of this class.
        /// </summary>
        private CExpiryMonitoringEngine() { }
        /// <summary>
        /// Gets a singleton of CExpiryMonitoringEngine
        /// </summary>
        public static CExpiryMonitoringEngine INSTANCE { get { return CExpiryMonitoringEngine.m_INSTANCE; } }
        /// <summary>
        /// Gets whether the Monitoring engine is active
        /// </summary>
        public bool IsEngineSpinning { get { return (m_MonitoringThread != null) ? m_MonitoringThread.IsAlive : false; } }

        /// <summary>
        /// Dispose only marks the instance as disposed. It does not stop the worker, so Stop is
        /// what ends monitoring.
        /// </summary>
        public void Dispose()
        {
            if (!m_Disposed)
            {
                lock (SyncLocker)
                {
                    // The flag is checked again inside the lock, so two concurrent calls still set
                    // it only once.
                    if (!m_Disposed)
                    {
                        m_Disposed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the Monitoring engine
        /// </summary>
        public void Start()
        {
            // A live worker makes Start a no-op. Only a missing or finished worker is replaced.
            if (m_MonitoringThread == null)
            {
                m_ContinueMonitoring = true;
                m_MonitoringThread = new Thread(MonitoringThreadProc);
                // The worker runs under the invariant culture, so its formatting does not follow
                // the user's regional settings.
                if (!m_MonitoringThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                {
                    m_MonitoringThread.CurrentCulture = CultureInfo.InvariantCulture;
                }
                m_MonitoringThread.IsBackground = true;
                m_MonitoringThread.Start();
            }
            else
            {
                // A worker that ended because the interval setting was zero or less is replaced
                // here, and the new one exits again for the same reason.
                if (!m_MonitoringThread.IsAlive)
                {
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
        }

        public void Stop()
        {
            // Clearing the flag first lets the 250 ms wait loop notice within one tick.
            m_ContinueMonitoring = false;
            CUtility.StopThreadSafely(m_MonitoringThread, 30);
        }

        private void MonitoringThreadProc()
        {
            // A non-positive interval makes the worker return at once, so no expiry checks run.
            if (CAppConfig.ReminderNotificationInterval <= 0)
                return;
            // Converts minutes to seconds, so 10 gives 600 seconds between checks.
            int cycleInterval = CAppConfig.ReminderNotificationInterval * 60;
            CLoggingHelper.INSTANCE.Write("Starting expiry monitoring engine....");
            while (m_ContinueMonitoring)
            {
                try
                {
                // The office is read from the current user on every cycle, not once at start.
                bool itemsExpired = CClientContext.Current.LinkedPOS.HasItemsAboutToExpire(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice);
                if (itemsExpired)
                {
                    // The warning repeats every cycle for as long as the check keeps returning
                    // true.
                    CEvents.FireShowSystemTrayNotification(
                        CLocale.GetTextByName("WARN_ITEMS_EXPIRY", "Items Expiry"),
                        CLocale.GetTextByName("WARN_ITEMS_EXPIRY_APPROACHING_NOTIFICATION", "Expiry of items is approaching. Please check items expiry report for more details."), MessageBoxIcon.Exclamation);
                }
                }
                catch (Exception ex)
                {
                    // Logging and carrying on keeps the worker alive, and the check runs again
                    // after the normal wait.
                    CLoggingHelper.INSTANCE.Write("Expiry monitoring check failed: " + ex.ToString());
                }
                // Wait until configured split monitoring interval
                DateTime startedAt = CDT.GetCurrentDateTime();
                // Waits until cycleInterval seconds pass or Stop clears the flag, polling every
                // 250 ms.
                while ((CDT.GetCurrentDateTime() - startedAt).TotalSeconds < cycleInterval && m_ContinueMonitoring)
                    Thread.Sleep(250);
            }
        }
    }
}
