/*
 * Checks whether a newer build of a monitored application exists, downloads its setup program and
 * launches it elevated. The constructor applies layout direction and configured texts, and the
 * Load handler parses the current version, reveals the form and starts one background worker. The
 * worker queries a version URL, compares versions, asks the user, queries a download-path URL,
 * stores the result in CAppConfig.PARAM_SETUP_DOWNLOAD_URL and opens the download dialog. Download
 * events record the installer path and re-enable buttons, and Continue then waits for the updated
 * program to close before starting the installer. Worker code reaches controls only through
 * synchronous Invoke calls, so the worker blocks on each UI step.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace UpdateMonitor
{
    public partial class MainWindow : Form
    {
        #region Variables and Properties

        /// <summary>
        /// Static lock guarding creation of the monitor thread; because it is static, every
        /// MainWindow instance shares it.
        /// </summary>
        private static Object SyncLocker = new Object();
        /// <summary>
        /// Stays null until the first Load starts the worker, so a repeated Load does not start a
        /// second thread.
        /// </summary>
        private Thread m_UpdateMonitorThread = null;
        /// <summary>
        /// Parsed in Load and compared with m_AppVersionAvailable; System.Version compares each
        /// component as a number, so 1.10 counts as newer than 1.2.
        /// </summary>
        private System.Version m_AppVersionCurrent = null;
        private System.Version m_AppVersionAvailable = null;
        /// <summary>
        /// Installer path reported by a download event handler; btnContinue_Click uses it as the
        /// file to run and derives the working directory from it.
        /// </summary>
        private String m_DownloadedFileName = "";
        /// <summary>
        /// Lets a dialog shown through Invoke pass its result back to the worker thread; it is
        /// reset to None before each dialog.
        /// </summary>
        private DialogResult m_DialogResult = DialogResult.None;

        #endregion

        #region Constructor and onLoad

        /// <summary>
        /// RightToLeft is enabled only when the setting is "Yes" or "True" in any letter case; any
        /// other value, or a blank one, keeps left-to-right layout.
        /// </summary>
        public MainWindow()
        {
            if (!string.IsNullOrWhiteSpace(CAppConfig.RIGHTTOLEFT))
            {
                if (string.Compare(CAppConfig.RIGHTTOLEFT, "Yes", true) == 0 || string.Compare(CAppConfig.RIGHTTOLEFT, "True", true) == 0)
                {
                    this.RightToLeftLayout = true;
                    this.RightToLeft = RightToLeft.Yes;
                }
            }

            InitializeComponent();

            this.Text = String.Format("{0} {1}.{2}", CAppConfig.APP_TITLE, Program.Version.Major, Program.Version.Minor);
            lblHeading.Text = CAppConfig.APP_TITLE;
            btnExit.Text = CAppConfig.BTN_EXIT;
            btnContinue.Text = CAppConfig.BTN_CONTINUE;
        }
        private void MainWindow_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return; // Don't mess with the form while in design mode.
            }

            // The designer starts the form invisible (opacity 0, no icon, no taskbar entry), so
            // quitting here never shows a window.
            if (string.IsNullOrWhiteSpace(CAppConfig.PARAM_MONITOR_APP_CURRRENT_VERSION))
            {
                this.Visible = false;
                Application.Exit();
                return;
            }

            try
            {
                // System.Version needs at least major.minor, so a value such as "5" or "abc"
                // throws and the app quits just as it does for a blank value.
                m_AppVersionCurrent = new Version(CAppConfig.PARAM_MONITOR_APP_CURRRENT_VERSION);
            }
            catch
            {
                this.Visible = false;
                Application.Exit();
                return;
            }

            // The form clamps opacity above 1, so this shows the form fully opaque; icon and
            // taskbar entry are turned on with it.
            Opacity = 100;
            ShowIcon = true;
            ShowInTaskbar = true;

            AppendLogMessage(enMessageType.Information, CAppConfig.MSG_CHECKING_FOR_UPDATE);

            #region Start Monitoring Thread

            // Double-checked locking: the outer test skips the lock once a thread exists, and the
            // inner test stops a second thread from being created between the check and the lock.
            if (m_UpdateMonitorThread == null)
            {
                lock(SyncLocker)
                {
                    if (m_UpdateMonitorThread == null)
                    {
                        m_UpdateMonitorThread = new Thread(UpdateMonitorThreadProc);
                        // As a background thread it does not keep the process alive after
                        // Application.Exit.
                        m_UpdateMonitorThread.IsBackground = true;
                        m_UpdateMonitorThread.Start();
                    }
                }
            }
            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// A newline is added only when the box already has text, so "A" then "B" gives "A" and "B"
        /// on two lines with no leading blank line. When called from the worker, Invoke blocks it
        /// until the text is appended.
        /// </summary>
        private void AppendLogMessage(enMessageType _MessageType, string _MessageText)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                    {
                        if(txlLog.Text.Length > 0)
                        {
                            txlLog.AppendText(Environment.NewLine); // Separate wit a new line.
                        }

                        txlLog.AppendText(_MessageText);
                    }));

                return;
            }

            if (txlLog.Text.Length > 0)
            {
                txlLog.AppendText(Environment.NewLine); // Separate wit a new line.
            }

            txlLog.AppendText(_MessageText);
        }
        /// <summary>
        /// Callers pass the title before the text, and the arguments are reordered into
        /// MessageDialog.Show's text-then-title order. Invoke waits for the modal dialog to close,
        /// so m_DialogResult is set before it is returned.
        /// </summary>
        private DialogResult ShowMessageDialog(enMessageType _MessageType, string _MessageTitle = "Information", string _MessageText = "")
        {
            m_DialogResult = DialogResult.None;

            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                    {
                        m_DialogResult = MessageDialog.Show(_MessageType, _MessageText, _MessageTitle);
                    }));

            }
            else
            {
                m_DialogResult = MessageDialog.Show(_MessageType, _MessageText, _MessageTitle);
            }

            return m_DialogResult;
        }
        /// <summary>
        /// From the worker, the whole body runs on the UI thread through Invoke, so the worker
        /// waits there until the modal download dialog closes.
        /// </summary>
        private void StartDownload()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    using (DownloadDialog newDownloadDialog = new DownloadDialog())
                    {
                        newDownloadDialog.DownloadUrl = CAppConfig.PARAM_SETUP_DOWNLOAD_URL;

                        // Completion re-enables Exit and Continue, while cancel and failure
                        // re-enable only Exit, so Continue can be pressed only after a finished
                        // download.
                        newDownloadDialog.OnDownloadCompleted +=
                            new DownloadCompleted(delegate (string downloadFileFullPath)
                            {
                                m_DownloadedFileName = downloadFileFullPath;

                                if (InvokeRequired)
                                {
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        btnExit.Enabled = true;
                                        btnContinue.Enabled = true;
                                    }));
                                }
                                else
                                {
                                    btnExit.Enabled = true;
                                    btnContinue.Enabled = true;
                                }
                                AppendLogMessage(enMessageType.Information, CAppConfig.MSG_FINISHED_DOWNLOADING);
                            });

                        newDownloadDialog.OnDownloadCancelled +=
                            new DownloadCancelled(delegate (string downloadFileFullPath)
                            {
                                m_DownloadedFileName = downloadFileFullPath;

                                if (InvokeRequired)
                                {
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        btnExit.Enabled = true;
                                    }));
                                }
                                else
                                {
                                    btnExit.Enabled = true;
                                }

                                AppendLogMessage(enMessageType.Warning, CAppConfig.MSG_CANCELLED_DOWNLOADING);
                            });

                        newDownloadDialog.OnDownloadFailed +=
                            new DownloadFailed(delegate (string downloadFileFullPath)
                            {
                                m_DownloadedFileName = downloadFileFullPath;

                                if (InvokeRequired)
                                {
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        btnExit.Enabled = true;
                                    }));
                                }
                                else
                                {
                                    btnExit.Enabled = true;
                                }

                                AppendLogMessage(enMessageType.Warning, CAppConfig.MSG_ERROR_DOWNLOADING);
                            });

                        // This code already runs inside the UI-thread delegate, so the else branch
                        // is the one taken.
                        if (InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                btnExit.Enabled = false;
                                btnContinue.Enabled = false;
                            }));

                        }
                        else
                        {
                            btnExit.Enabled = false;
                            btnContinue.Enabled = false;
                        }

                        // Modal call; the using block disposes the dialog once it closes and its
                        // event handler has run.
                        newDownloadDialog.ShowDialog();
                    }

                }));
                return;
            }

            // Same dialog flow for a caller already on the UI thread; these handlers update the
            // buttons and log directly.
            using (DownloadDialog newDownloadDialog = new DownloadDialog())
            {
                newDownloadDialog.DownloadUrl = CAppConfig.PARAM_SETUP_DOWNLOAD_URL;

                newDownloadDialog.OnDownloadCompleted +=
                    new DownloadCompleted(delegate (string downloadFileFullPath)
                    {
                        btnExit.Enabled = true;
                        btnContinue.Enabled = true;
                        AppendLogMessage(enMessageType.Information, CAppConfig.MSG_FINISHED_DOWNLOADING);
                    });

                newDownloadDialog.OnDownloadCancelled +=
                    new DownloadCancelled(delegate (string downloadFileFullPath)
                    {
                        btnExit.Enabled = true;
                        AppendLogMessage(enMessageType.Warning, CAppConfig.MSG_CANCELLED_DOWNLOADING);
                    });

                newDownloadDialog.OnDownloadFailed +=
                    new DownloadFailed(delegate (string downloadFileFullPath)
                    {
                        btnExit.Enabled = true;
                        AppendLogMessage(enMessageType.Warning, CAppConfig.MSG_ERROR_DOWNLOADING);
                    });

                btnExit.Enabled = false;
                btnContinue.Enabled = false;
                newDownloadDialog.ShowDialog();
            }
        }
        /// <summary>
        /// Shuts down through the Exit button's handler, marshalled to the UI thread when called
        /// from the worker.
        /// </summary>
        private void ExitApplication()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    btnExit_Click(null, null);
                }));
                return;
            }

            btnExit_Click(null, null);
        }

        #endregion

        #region Event Procedures

        /// <summary>
        /// Starts with OK, so with no PROGRAM_TO_UPDATE configured the installer runs at once.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            DialogResult userDialogResult = DialogResult.OK;

            if (!string.IsNullOrWhiteSpace(CAppConfig.PROGRAM_TO_UPDATE))
            {
                userDialogResult = DialogResult.None;
                // GetProcessesByName takes names without the extension, so a configured
                // "C:\Apps\Tool.exe" is looked up as "Tool".
                String updateProgram = Path.GetFileNameWithoutExtension(CAppConfig.PROGRAM_TO_UPDATE);

                // The loop asks again while copies are running and the user picks anything but
                // Cancel. It ends with OK once no process matches, or with Cancel, which launches
                // nothing and leaves the window open.
                do
                {
                    Process[] processes = Process.GetProcessesByName(updateProgram);
                    
                    if (processes != null && processes.Length > 0) // The program may be running, warn the user about what to do with it.
                    {
                        userDialogResult = MessageDialog.Show(enMessageType.Retry, String.Format(CAppConfig.MSG_WARN_APP_RUNNING, updateProgram), CAppConfig.MSG_TITLE_WARNING);
                    }
                    else
                    {
                        userDialogResult = DialogResult.OK;
                        break;
                    }

                }while (userDialogResult != DialogResult.Cancel);
            }

            if (userDialogResult == DialogResult.OK)
            {
                // The "runas" verb takes effect only with UseShellExecute set to true; it asks
                // Windows to start the installer elevated, in the installer's own folder.
                ProcessStartInfo installerApplication = new ProcessStartInfo
                {
                    FileName = m_DownloadedFileName,
                    ErrorDialog = false,
                    RedirectStandardError = false,
                    RedirectStandardInput = false,
                    RedirectStandardOutput = false,
                    CreateNoWindow = false,
                    Verb = "runas",
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Normal,
                    WorkingDirectory = System.IO.Path.GetDirectoryName(m_DownloadedFileName)
                };

                Process.Start(installerApplication);

                // After launching the installer, the monitor quits through the same path as the
                // Exit button.
                btnExit_Click(sender, e);
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion

        #region Thread Procedures

        /// <summary>
        /// Worker body that runs the version check, the user prompt and the download. Network,
        /// parsing and URL errors all fall into the catch block, which reports a download error and
        /// exits.
        /// </summary>
        private void UpdateMonitorThreadProc()
        {
            try
            {
                using (System.Net.WebClient wc = new WebClient())
                {
                    #region GET LATEST APPLICATION VERSION

                    string requestURL = CAppConfig.PARAM_GET_LATEST_VERSION_FROM_URL;

                    // Placeholders in the configured URL are replaced by plain text substitution;
                    // the language token is matched in two spellings because Replace is
                    // case-sensitive.
                    requestURL = requestURL.Replace("{PARAM_MONITOR_APP_NAME}", CAppConfig.PARAM_MONITOR_APP_NAME);
                    requestURL = requestURL.Replace("{PARAM_MONITOR_APP_CURRRENT_VERSION}", CAppConfig.PARAM_MONITOR_APP_CURRRENT_VERSION);
                    requestURL = requestURL.Replace("{LanguageISO2}", CAppConfig.LANGUAGEISO2);
                    requestURL = requestURL.Replace("{LANGUAGEISO2}", CAppConfig.LANGUAGEISO2);

                    String jsonVersionResults = wc.DownloadString(requestURL);

                    if (string.IsNullOrWhiteSpace(jsonVersionResults))
                    {
                        AppendLogMessage(enMessageType.Error, CAppConfig.MSG_UPDATE_CONTINUE_YES_NO);
                        ShowMessageDialog(enMessageType.Error, CAppConfig.MSG_TITLE_ERROR, CAppConfig.MSG_UPDATE_CONTINUE_YES_NO);
                        ExitApplication();
                        return;
                    }

                    // The response must be a bare version string; trimming turns " 2.1.0\n" into
                    // "2.1.0", and any other text makes the constructor throw into the catch
                    // block.
                    m_AppVersionAvailable = new Version(jsonVersionResults.Trim());

                    // An equal or older available version ends the app silently, with no dialog.
                    if (m_AppVersionAvailable <= m_AppVersionCurrent)
                    {
                        ExitApplication();
                        return;
                    }

                    #endregion

                    #region ASK USER TO STAR UPDATING PROCEDURE

                    // Any answer other than Yes, including closing the dialog, ends the app.
                    if (ShowMessageDialog(enMessageType.Question, CAppConfig.MSG_TITLE_QUESTION, CAppConfig.MSG_UPDATE_CONTINUE_YES_NO) != DialogResult.Yes)
                    {
                        ExitApplication();
                        return;
                    }

                    AppendLogMessage(enMessageType.Information, CAppConfig.MSG_STARTING_TO_DOWNLOAD);

                    #region wait for 1 second

                        Thread.Sleep(1000);

                    #endregion

                    #endregion

                    #region GET LATEST DOWNLOAD PATH

                    // Same placeholder substitution as the version URL; this response is taken as
                    // the setup download location.
                    String requestDownloadPathURL = CAppConfig.PARAM_GET_DOWNLOAD_PATH_FROM_URL;

                    requestDownloadPathURL = requestDownloadPathURL.Replace("{PARAM_MONITOR_APP_NAME}", CAppConfig.PARAM_MONITOR_APP_NAME);
                    requestDownloadPathURL = requestDownloadPathURL.Replace("{PARAM_MONITOR_APP_CURRRENT_VERSION}", CAppConfig.PARAM_MONITOR_APP_CURRRENT_VERSION);
                    requestDownloadPathURL = requestDownloadPathURL.Replace("{LANGUAGEISO2}", CAppConfig.LANGUAGEISO2);
                    requestDownloadPathURL = requestDownloadPathURL.Replace("{LanguageISO2}", CAppConfig.LANGUAGEISO2);

                    jsonVersionResults = wc.DownloadString(requestDownloadPathURL);

                    if (string.IsNullOrWhiteSpace(jsonVersionResults))
                    {
                        AppendLogMessage(enMessageType.Error, CAppConfig.MSG_ERROR_DOWNLOADING);
                        ShowMessageDialog(enMessageType.Error, CAppConfig.MSG_TITLE_ERROR, CAppConfig.MSG_ERROR_DOWNLOADING);
                        ExitApplication();
                        return;
                    }

                    // Stored in the shared configuration because StartDownload reads the URL from
                    // there.
                    CAppConfig.PARAM_SETUP_DOWNLOAD_URL = jsonVersionResults.Trim();

                    #endregion

                    #region START DOWNLOADING

                    // Blocks until the download dialog closes; the worker then ends, and the
                    // window waits for Continue or Exit.
                    StartDownload();

                    #endregion
                }
            }
            catch
            {
                // Reports the error in the log and in a dialog before exiting through the UI
                // thread.
                AppendLogMessage(enMessageType.Error, CAppConfig.MSG_ERROR_DOWNLOADING);
                ShowMessageDialog(enMessageType.Error, CAppConfig.MSG_TITLE_ERROR, CAppConfig.MSG_ERROR_DOWNLOADING);
                ExitApplication();
            }

        }

        #endregion
    }
}
