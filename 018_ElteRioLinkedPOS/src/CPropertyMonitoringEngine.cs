/*
 * Runs one background worker, only while the property management feature is enabled. On each cycle
 * it queries property reservations twice and raises a system tray warning for each query that
 * returns rows. The first query finds checked-in units due or overdue for check-out, and the
 * second finds reserved units due or overdue for check-in. Each query is a list of two CFilter
 * conditions, a status match and a date range, which is transformed and passed to
 * GetPropertyReservations. Start creates the worker or replaces a finished one, Stop clears
 * m_ContinueMonitoring, and the worker waits the configured reminder interval between cycles in
 * quarter-second steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Monitors due and overdue property units of serialized items
    /// </summary>
    public class CPropertyMonitoringEngine : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly CPropertyMonitoringEngine m_INSTANCE = new CPropertyMonitoringEngine();
        private Thread m_MonitoringThread = null;
        private bool m_ContinueMonitoring = true;
        private bool m_Disposed = false;
        private object SyncLocker = new object();
        /// <summary>
        /// The private constructor keeps the static INSTANCE the only instance of this class.
        /// </summary>
        private CPropertyMonitoringEngine() { }
        /// <summary>
        /// Gets a singleton of CPropertyMonitoringEngine
        /// </summary>
        public static CPropertyMonitoringEngine INSTANCE { get { return CPropertyMonitoringEngine.m_INSTANCE; } }
        /// <summary>
        /// Gets whether the Monitoring engine is active
        /// </summary>
        public bool IsEngineSpinning { get { return (m_MonitoringThread != null) ? m_MonitoringThread.IsAlive : false; } }

        /// <summary>
        /// Dispose only marks the instance as disposed, and the worker keeps running until Stop is
        /// called.
        /// </summary>
        public void Dispose()
        {
            if (!m_Disposed)
            {
                lock (SyncLocker)
                {
                    // The flag is checked again inside the lock, so concurrent calls set it only
                    // once.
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
            // With the feature off, Start returns before touching the thread, so IsEngineSpinning
            // stays false.
            if (!CRuntimeSettings.PropertyManagementFeatureEnabled)
                return;
            // A live worker makes Start a no-op. Only a missing or finished worker is replaced.
            if (m_MonitoringThread == null)
            {
                m_ContinueMonitoring = true;
                m_MonitoringThread = new Thread(MonitoringThreadProc);
                m_MonitoringThread.IsBackground = true;
                m_MonitoringThread.Start();
            }
            else
            {
                // A finished worker is cleaned up through StopThreadSafely and a new one is
                // started in its place.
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
            // The feature flag is read again when the worker actually runs, so a worker that
            // starts after the feature is switched off ends at once.
            if (!CRuntimeSettings.PropertyManagementFeatureEnabled)
                return;
            // Converts minutes to seconds, so 15 gives 900 seconds between cycles.
            int cycleInterval = CAppConfig.ReminderNotificationInterval * 60;
            CLoggingHelper.INSTANCE.Write("Starting property monitoring engine....");
            // These variables are reused across cycles, but each query gets a new list and new
            // CFilter objects, so no condition carries over from the previous query.
            CFilter filter = null;
            List<CFilter> filters = null;
            while (m_ContinueMonitoring)
            {
                // Check for check outs due
                filters = new List<CFilter>();
                // Check-out query: units currently checked in whose reservation end falls by the
                // end of tomorrow, overdue ones included.
                filter = new CFilter {
                    ColumnName = "PropertyReservationStatusIdFK",
                    ContentType = enGridColumnContentType.ComboBox,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                // The status is sent as the enum's integer value in text form, matching a
                // CLRDataType of "System.Int32".
                filter.Values.Add(((int)enPropertyReservationStatus.CheckedIn).ToString());
                filters.Add(filter);
                // The second condition limits the same query by the reservation's end date.
                filter = new CFilter {
                    ColumnName = "ReserveTo",
                    ContentType = enGridColumnContentType.Date,
                    CLRDataType = typeof(DateTime).ToString(),
                    Operator = "Between"
                };
                // The range runs from the earliest date a database holds to the end of tomorrow, so
                // a stay that ended before today counts as overdue and one ending late tomorrow
                // already counts as due.
                filter.Values.Add(SqlDateTime.MinValue.Value);
                // DateTime.Today.AddDays(1) is tomorrow at midnight, and ToEndOfDay moves the
                // bound to the end of that day, so every stay ending at any hour tomorrow is
                // included.
                filter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today.AddDays(1)));
                filters.Add(filter);
                // dt is filled through the ref argument. A null or empty table means nothing is
                // due.
                DataTable dt = null;
                CClientContext.Current.LinkedPOS.GetPropertyReservations(filters?.Transform(), false, ref dt);
                // Only the presence of rows matters, and the message does not say how many units
                // or which ones.
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    // The alert repeats every cycle while any matching reservation stays checked
                    // in within the range.
                    CEvents.FireShowSystemTrayNotification(
                        CLocale.GetTextByName("CHECK_OUT_DUE_ALERT", "Check Out Alert"),
                        CLocale.GetTextByName("CHECK_OUT_DUE_ALERT_MESSAGE", "Few property units are due/overdue for check out. Please pay attention."), MessageBoxIcon.Exclamation);
                }
                // Check for reservations due/overdue
                filters = new List<CFilter>();
                // Check-in query: reservations still in Reserved status whose start falls within
                // the same range.
                filter = new CFilter {
                    ColumnName = "PropertyReservationStatusIdFK",
                    ContentType = enGridColumnContentType.ComboBox,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                // Uses the Reserved status, compared as integer text in the same way as the
                // checked-in status above.
                filter.Values.Add(((int)enPropertyReservationStatus.Reserved).ToString());
                filters.Add(filter);
                filter = new CFilter {
                    ColumnName = "ReserveFrom",
                    ContentType = enGridColumnContentType.Date,
                    CLRDataType = typeof(DateTime).ToString(),
                    Operator = "Between"
                };
                // The range is the same as in the check-out query but is applied to ReserveFrom,
                // so a reservation whose start has passed while it is still Reserved counts as
                // overdue.
                filter.Values.Add(SqlDateTime.MinValue.Value);
                filter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today.AddDays(1)));
                filters.Add(filter);
                // Resetting dt stops a table left over from the check-out query being read as the
                // check-in result if the call does not assign dt.
                dt = null;
                CClientContext.Current.LinkedPOS.GetPropertyReservations(filters?.Transform(), false, ref dt);
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    // This is a separate notification with its own title, so both alerts can
                    // appear in one cycle.
                    CEvents.FireShowSystemTrayNotification(
                        CLocale.GetTextByName("RESERVATION_DUE_ALERT", "Reservation Due Alert"),
                        CLocale.GetTextByName("RESERVATION_DUE_ALERT_MESSAGE", "Few reserved property units are due/overdue for check in. Please pay attention."), MessageBoxIcon.Exclamation);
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
