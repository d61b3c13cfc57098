/*
 * Runs one background worker that polls the LinkedPOS service for due alerts and notifications and
 * shows each one as a modal reminder dialog over the main window. Start creates the worker or
 * replaces a finished one, and Stop clears m_ContinueMonitoring so that both the polling loop and
 * its wait end. IsEngineSpinning reports whether the worker is alive. Between polls the worker
 * waits the configured reminder interval, given in minutes, in quarter-second steps.
 */
using System;
using System.Collections.Generic;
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
    /// Monitors due and overdue alerts and notifications
    /// </summary>
    public class CAlertsAndNotificationsMonitoringEngine
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly CAlertsAndNotificationsMonitoringEngine m_INSTANCE = new CAlertsAndNotificationsMonitoringEngine();
        /// <summary>
        /// Null until the first Start, then holds the last worker, alive or finished, so Start can
        /// tell whether to replace it.
        /// </summary>
        private Thread m_MonitoringThread = null;
        /// <summary>
        /// Shared with the worker: Start sets it true before each new worker, and Stop sets it
        /// false. The worker reads it at the top of each cycle and on every wait tick.
        /// </summary>
        private bool m_ContinueMonitoring = true;
        /// <summary>
        /// The private constructor keeps the static INSTANCE the only instance of this class.
        /// </summary>
        private CAlertsAndNotificationsMonitoringEngine() { }
        /// <summary>
        /// Gets a singleton of CAlertsAndNotificationsMonitoringEngine
        /// </summary>
        public static CAlertsAndNotificationsMonitoringEngine INSTANCE { get { return CAlertsAndNotificationsMonitoringEngine.m_INSTANCE; } }
        /// <summary>
        /// Gets whether the Monitoring engine is active
        /// </summary>
        public bool IsEngineSpinning { get { return (m_MonitoringThread != null) ? m_MonitoringThread.IsAlive : false; } }

        /// <summary>
        /// Starts the Monitoring engine
        /// </summary>
        public void Start()
        {
            // Start does nothing while a worker is still alive, so repeated calls never create a
            // second worker.
            if (m_MonitoringThread == null)
            {
                m_ContinueMonitoring = true;
                m_MonitoringThread = new Thread(MonitoringThreadProc);
                // The worker runs under the invariant culture, so its formatting and parsing do
                // not follow the user's regional settings.
                if (!m_MonitoringThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                {
                    m_MonitoringThread.CurrentCulture = CultureInfo.InvariantCulture;
                }
                // A background thread does not keep the process alive once the foreground threads
                // end.
                m_MonitoringThread.IsBackground = true;
                m_MonitoringThread.Start();
            }
            else
            {
                // A worker that has finished, for example because the interval setting was zero or
                // less, is replaced here.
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
            // Clearing the flag first lets the worker's 250 ms wait loop notice within one tick.
            m_ContinueMonitoring = false;
            CUtility.StopThreadSafely(m_MonitoringThread, 30);
        }

        private void MonitoringThreadProc()
        {
            // With no positive interval the worker returns at once and never polls, and
            // IsEngineSpinning then reports false.
            if (CAppConfig.ReminderNotificationInterval <= 0)
                return;
            // Converts minutes to seconds, so an interval of 5 gives 300 seconds between polls.
            int cycleInterval = CAppConfig.ReminderNotificationInterval * 60;
            CLoggingHelper.INSTANCE.Write("Starting Alerts and Notifications monitoring engine....");
            while (m_ContinueMonitoring)
            {
                List<VMAlertsAndNotifications> dueAlertsAndNotifications = null;
                // The list starts null and is filled through the ref argument. A null or empty
                // result shows nothing this cycle.
                CClientContext.Current.LinkedPOS.GetDueAlertsAndNotificationsList(ref dueAlertsAndNotifications);
                if (dueAlertsAndNotifications?.Count > 0)
                {
                    foreach (var dueAlertAndNotification in dueAlertsAndNotifications)
                    {
                        // Each dialog is built on the UI thread that owns the main window. The
                        // foreach variable is fresh on each iteration, so each callback shows its
                        // own item.
                        CUtility.InvokeUIMethod(CClientGlobal.MainWindowInstance, () =>
                        {
                            // Exceptions from building or showing a dialog are swallowed, so none
                            // of them leaves the callback.
                            try
                            {
                                using (var dlg = new AlertAndNotificationReminderDialog
                                {
                                    AlertAndNotification = dueAlertAndNotification
                                })
                                {
                                    dlg.ShowDialog(CClientGlobal.MainWindowInstance);
                                }
                            }
                            catch { }
                        });
                    }
                }
                // Wait until configured split monitoring interval
                DateTime startedAt = CDT.GetCurrentDateTime();
                // Waits until cycleInterval seconds pass or Stop clears the flag, checking every
                // 250 ms so that Stop takes effect quickly.
                while ((CDT.GetCurrentDateTime() - startedAt).TotalSeconds < cycleInterval && m_ContinueMonitoring)
                    Thread.Sleep(250);
            }
        }
    }
}
