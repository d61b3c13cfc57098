/*
 * Downloads one file over FTP into a Staging folder while a dialog shows status text. Load starts
 * a background thread when VersionDownloadUrl is set, and cancels otherwise. The thread checks
 * internet access, then connects and downloads. It reports progress through CProgress, which
 * formats a percentage and passes it to UpdateStatusMessage; that method moves the update onto the
 * UI thread. The dialog closes with OK after a finished download, and with Cancel plus an error
 * box after a failed internet check or an exception during the transfer.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows.Theme;
using System.ComponentModel;
using FluentFTP;

namespace ElteRio.Windows
{
    public class FtpDownloadDialog : ThemedForm
    {
        /// <summary>
        /// Must be set before the form loads; it serves both as the FTP client's host argument and
        /// as the remote path, and its last path segment names the local file.
        /// </summary>
        private string m_VersionDownloadUrl = "";
        public string VersionDownloadUrl
        {
            get
            {
                return m_VersionDownloadUrl;
            }
            set
            {
                m_VersionDownloadUrl = value;
            }
        }

        private Version m_VersionDownload = new Version(1, 0, 0, 0);
        public Version VersionDownload
        {
            get
            {
                return m_VersionDownload;
            }
            set
            {
                m_VersionDownload = value;
            }
        }

        private Thread m_DownloadSoftwareThread;

        /// <summary>
        /// Resolved against the process's current directory at each read, not the application
        /// directory, so it moves if the working directory changes.
        /// </summary>
        public static string DownloadDirectory
        {
            get
            {
                return Path.Combine(Environment.CurrentDirectory, "Staging");
            }
        }

        private CProgress<double> m_ProgressReport;

        public FtpDownloadDialog()
        {
            // Layout direction is applied before InitializeComponent so the controls are created
            // with it.
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void DownloadSoftwareDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }

            Text = CLocale.GetTextByName("DOWNLOADING_SOFTWARE", "Downloading software...");

            // A blank URL ends the dialog at once with Cancel, and no thread is started.
            if (!String.IsNullOrWhiteSpace(VersionDownloadUrl))
            {
                if (m_DownloadSoftwareThread == null)
                {
                    m_DownloadSoftwareThread = new Thread(new ThreadStart(DownloadSoftwareThreadProc));

                    if (!m_DownloadSoftwareThread.CurrentCulture.Equals(System.Globalization.CultureInfo.InvariantCulture))
                    {
                        m_DownloadSoftwareThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                    }

                    m_DownloadSoftwareThread.IsBackground = true;
                    m_DownloadSoftwareThread.Start();
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Callable from any thread: off the UI thread, Invoke blocks the caller until the label is
        /// set, and an exception from a disposed form is swallowed.
        /// </summary>
        public void UpdateStatusMessage(string _StatusMessage)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    try
                    {
                        lblMessage.Text = _StatusMessage;
                    }
                    catch
                    {
                        // Ignore the OBject Disposed Exceptions
                    }
                });

                return;
            }

            lblMessage.Text = _StatusMessage;
        }

        private void DownloadSoftwareThreadProc()
        {
            string lOutputFilePath = Path.Combine(DownloadDirectory, Path.GetFileName(VersionDownloadUrl));

            UpdateStatusMessage(CLocale.GetTextByName("CONNNECTING", "Connecting to server..."));
            // The error box and close must run on the UI thread, so the same three steps appear in
            // both branches.
            if (!CUtility.IsInternetAvailable(null))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        try
                        {
                            Msg.Err(CLocale.GetTextByName("INTERNET_NOT_AVAILABLE", "Internet facility is not available"));
                            DialogResult = DialogResult.Cancel;
                            Close();
                        }
                        catch
                        {
                            // Ignore the OBject Disposed Exceptions
                        }
                    });
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName("INTERNET_NOT_AVAILABLE", "Internet facility is not available"));
                    DialogResult = DialogResult.Cancel;
                    Close();
                }

                return;
            }

            // The short pauses let each status message show before it is replaced.
            Thread.Sleep(100);
            UpdateStatusMessage(CLocale.GetTextByName("PREPARING_TO_DOWNLOAD", "Preparing to download software server..."));

            Thread.Sleep(100);
            UpdateStatusMessage(CLocale.GetTextByName("STARTING_TO_DOWNLOAD", "Starting to download software from server..."));
            try
            {
                using (FluentFTP.FtpClient lFtpClient = new FtpClient(m_VersionDownloadUrl))
                {
                    lFtpClient.Credentials = new System.Net.NetworkCredential();

                    lFtpClient.Connect();
                    if (lFtpClient.IsConnected)
                    {
                        // A new reporter is bound to this dialog for each download; DownloadFile
                        // calls its Report with the completed percentage.
                        m_ProgressReport = new CProgress<double>();
                        m_ProgressReport.SetProgressDialog(this);

                        // Overwrite replaces an existing local file; FtpVerify.Throw makes a
                        // failed verification throw, which lands in the catch below and ends with
                        // Cancel.
                        lFtpClient.DownloadFile(lOutputFilePath, m_VersionDownloadUrl, FtpLocalExists.Overwrite, FtpVerify.Throw, p => m_ProgressReport.Report(p.Progress));
                        lFtpClient.Disconnect();

                        UpdateStatusMessage(CLocale.GetTextByName("COMPLETED_DOWNLOAD", "Completed downloading project file from server."));

                        Thread.Sleep(100);

                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                try
                                {
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                                catch
                                {
                                    // Ignore the OBject Disposed Exceptions
                                }
                            });
                        }
                        else
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }
            }
            catch
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        try
                        {
                            Msg.Err(CLocale.GetTextByName("ERROR_DOWNLOAD", "Error downloading software from server."));
                            DialogResult = DialogResult.Cancel;
                            Close();
                        }
                        catch
                        {
                            // Ignore the OBject Disposed Exceptions
                        }
                    });
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName("ERROR_DOWNLOAD", "Error downloading software from server."));
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
        }

        #region - Windows Form Designer generated code -
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar pbProgress;
        /// <summary>
        /// ControlBox is off and the layout has no button, so the code closes the dialog only from
        /// Load or the worker thread.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpDownloadDialog));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 24);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(15);
            this.pnlMain.Size = new System.Drawing.Size(482, 136);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblMessage, 0, 1);
            this.tblMain.Controls.Add(this.pbProgress, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(15, 15);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblMain.Size = new System.Drawing.Size(452, 106);
            this.tblMain.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Location = new System.Drawing.Point(3, 18);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(446, 30);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Message.....";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbProgress
            // 
            this.pbProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbProgress.Location = new System.Drawing.Point(3, 51);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(446, 24);
            this.pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbProgress.TabIndex = 1;
            // 
            // DownloadProjectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 161);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 39);
            this.Name = "DownloadProjectDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DOWNLOADING_PROJECT";
            this.Load += new System.EventHandler(this.DownloadSoftwareDialog_Load);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// An IProgress&lt;T&gt; that turns each reported value into status text; Report does nothing
    /// until SetProgressDialog has been called.
    /// </summary>
    public class CProgress<T> : IProgress<T>
    {
        public void Report(T value)
        {
            if (m_ProgressDialog != null)
            {
                // The value is formatted with three decimals, e.g. 42.5 shows as "42.500%
                // completed"; a localized text must keep {0} for the number to appear.
                m_ProgressDialog.UpdateStatusMessage(String.Format(CLocale.GetTextByName("DOWNLOADING_PROJECT_PROGRESS", "Downloading software. {0:0.000}% completed...."), value));
            }
        }

        private FtpDownloadDialog m_ProgressDialog;
        public void SetProgressDialog(FtpDownloadDialog _ProgressDialog)
        {
            m_ProgressDialog = _ProgressDialog;
        }
    }
}
