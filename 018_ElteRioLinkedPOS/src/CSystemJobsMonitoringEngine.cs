/*
 * Runs one background thread that polls the current client context's LinkedPOS for its system job
 * list and automatically runs each job whose status key is 1. Start creates the thread, or
 * replaces one that has died. Stop clears the shared continue flag and passes the thread to
 * CUtility.StopThreadSafely. Any exception during a polling pass is swallowed, so the loop carries
 * on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public sealed class CSystemJobsMonitoringEngine : IDisposable
    {
        public static CSystemJobsMonitoringEngine INSTANCE
        {
            get { return m_INSTANCE; }
        }

        /// <summary>
        /// Shared instance exposed through INSTANCE; the constructor is public, so other instances
        /// can still be created.
        /// </summary>
        private static readonly CSystemJobsMonitoringEngine m_INSTANCE = new CSystemJobsMonitoringEngine();

        private Thread m_SystemJobsExecutionThread = null;

        public bool IsEngineSpinning
        {
            get { return m_SystemJobsExecutionThread != null && m_SystemJobsExecutionThread.IsAlive; }
        }

        /// <summary>
        /// The worker loop reads this flag on each pass; Stop sets it false so the loop ends after
        /// its current sleep or poll.
        /// </summary>
        private bool m_ContinueSystemJobsExecution = true;
        public CSystemJobsMonitoringEngine()
        {
            
        }

        public void Dispose()
        {

        }

        public void Start()
        {
            // While the thread is alive neither branch runs, so calling Start again does not add a
            // second worker.
            if (m_SystemJobsExecutionThread == null)
            {
                m_ContinueSystemJobsExecution = true;
                m_SystemJobsExecutionThread = new Thread(SystemJobsExecThreadProc);
                m_SystemJobsExecutionThread.IsBackground = true;
                m_SystemJobsExecutionThread.Start();
            }
            else if (!m_SystemJobsExecutionThread.IsAlive)
            {
                CUtility.StopThreadSafely(m_SystemJobsExecutionThread, 30);
                m_ContinueSystemJobsExecution = true;
                m_SystemJobsExecutionThread = new Thread(SystemJobsExecThreadProc);
                // The restart path also pins the new thread to the invariant culture.
                if (!m_SystemJobsExecutionThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                {
                    m_SystemJobsExecutionThread.CurrentCulture = CultureInfo.InvariantCulture;
                }
                m_SystemJobsExecutionThread.IsBackground = true;
                m_SystemJobsExecutionThread.Start();
            }
        }

        public void Stop()
        {
            m_ContinueSystemJobsExecution = false;
            CUtility.StopThreadSafely(m_SystemJobsExecutionThread, 30);
        }
        
        private void SystemJobsExecThreadProc()
        {
            int iteration = 1;
            while (m_ContinueSystemJobsExecution)
            {
                while (m_ContinueSystemJobsExecution)
                {
                    Thread.Sleep(1000);
                    iteration++;
                    // iteration grows by two per one-second sleep, so the value checked runs 2, 4,
                    // … 102, and the break comes on the 51st sleep, about 51 seconds between
                    // polls.
                    if (iteration++ > 100)
                    {
                        iteration = 1;
                        break;
                    }
                }

                try
                {
                    var data = new DataTable("SystemJobs");
                    // data is passed by ref and the call may replace it, hence the
                    // null-conditional row check below.
                    CClientContext.Current.LinkedPOS.GetSystemJobList((List<CDFilter>)null, ref data);
                    if (data?.Rows.Count > 0)
                    {
                        VMSystemJobs systemJob = null;
                        foreach (DataRow dr in data.Rows)
                        {
                            systemJob = CValueIjector.InjectFrom<VMSystemJobs>(new VMSystemJobs(), dr);
                            // Rows with any other status are mapped but not run.
                            if (systemJob.SystemJobStatusIdFK == 1)
                            {
                                CClientContext.Current.LinkedPOS.RunSystemJobAuto(systemJob);
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }
    }
}
