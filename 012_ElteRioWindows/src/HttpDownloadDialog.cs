/*
 * A modal WinForms dialog downloads one file from an HTTP URL into a local folder and reports how
 * it went. When the form loads it starts a background thread, which checks connectivity, posts
 * status text and starts an asynchronous WebClient download. The download's completion handler
 * raises OnFileDownloadCompleted with the local path or OnFileDownloadFailed with error text, then
 * sets DialogResult and closes the form. Set VersionDownloadUrl, and usually DownloadDirectory,
 * before showing the form, because an empty URL cancels it at once. The worker moves every UI
 * change onto the UI thread through Invoke whenever InvokeRequired is true.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using ElteRio.Common;
using System.Drawing;

namespace ElteRio.Windows
{
    /// <summary>
    /// The form has no control box, so the user cannot close it; it closes only from the code paths
    /// below. DialogResult is OK only after a download that finished with no error and was not
    /// cancelled.
    /// </summary>
    public class HttpDownloadDialog : ThemedForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar pbProgress;

        /// <summary>
        /// Both events are raised on the UI thread. Any exception a subscriber throws is caught and
        /// ignored, so a bad handler never stops the dialog from closing.
        /// </summary>
        public event FileDownloadCompleted OnFileDownloadCompleted;
        public event FileDownloadFailed OnFileDownloadFailed;

        /// <summary>
        /// Receives the full local path built from DownloadDirectory and DownloadFileName.
        /// </summary>
        public delegate void FileDownloadCompleted(string _DownloadedFilePath);
        /// <summary>
        /// Receives CUtility.GetExceptionAsString of the failure. A cancelled download can pass a
        /// null error to it.
        /// </summary>
        public delegate void FileDownloadFailed(string _Error);

        /// <summary>
        /// Joined with the file name through Path.Combine. The empty default gives a path relative
        /// to the process's current directory.
        /// </summary>
        private string m_DownloadDirectory = "";
        public string DownloadDirectory
        {
            get { return m_DownloadDirectory; }
            set { m_DownloadDirectory = value; }
        }

        private string m_DownloadFileName = "";
        public string DownloadFileName
        {
            get
            {
                return (m_DownloadFileName);
            }
            set
            {
                m_DownloadFileName = value;
            }
        }

        /// <summary>
        /// Must parse as an absolute URI. A value that does not parse makes the Uri constructor
        /// throw, and the worker's catch block reports that as a download error.
        /// </summary>
        private string m_VersionDownloadUrl = "";
        public string VersionDownloadUrl
        {
            get
            {
                return (m_VersionDownloadUrl);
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
                return (m_VersionDownload);
            }
            set
            {
                m_VersionDownload = value;
            }
        }


        /// <summary>
        /// Created on the worker thread, kept for disposal with the form.
        /// </summary>
        WebClient m_WebClient = null;
        /// <summary>
        /// Stays non-null after the first load, which stops a second load from starting another
        /// download thread.
        /// </summary>
        Thread m_DownloadThread = null;

        public HttpDownloadDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_WebClient != null)
                {
                    m_WebClient.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void DownloadSoftwareDialog_Load(object sender, EventArgs e)
        {
            // Stops the form designer from starting a real download.
            if (this.DesignMode) return;            
            Text = CLocale.GetTextByName("DOWNLOADING_SOFTWARE", "Downloading software...");
            if (!string.IsNullOrWhiteSpace(VersionDownloadUrl))
            {
                if (m_DownloadThread == null)
                {
                    m_DownloadThread = new Thread(new ThreadStart(DownloadThreadProc));
                    // The worker runs with the invariant culture, whatever culture the UI thread
                    // uses.
                    if(!m_DownloadThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                    {
                        m_DownloadThread.CurrentCulture = CultureInfo.InvariantCulture;
                    }
                    // Marks it as a background thread, so an unfinished download does not keep the
                    // process alive on exit.
                    m_DownloadThread.IsBackground = true;
                    m_DownloadThread.Start();
                }
            }
            else
            {
                // Without a URL there is nothing to fetch, so the dialog cancels before any thread
                // starts.
                DialogResult = DialogResult.Cancel;
                Close();
            }            
        }

        /// <summary>
        /// Can be called from any thread. The Invoke call is synchronous, so the worker waits until
        /// the label has changed. Exceptions inside the marshalled update are ignored, for example
        /// when the form is already being torn down.
        /// </summary>
        public void UpdateStatusMessage(string _StatusMessage)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate 
                {
                    try
                    {
                        lblMessage.Text = _StatusMessage;
                    }
                    catch
                    {
                    }
                });
            }
            else
            {
                lblMessage.Text = _StatusMessage;
            }
        }

        private void DownloadThreadProc()
        {            
            // Works out the target path once. The completion handler captures this path, and it is
            // the one passed to OnFileDownloadCompleted.
            if (string.IsNullOrWhiteSpace(DownloadFileName))
            {
                DownloadFileName = Path.GetFileName(VersionDownloadUrl);
            }
            string oFilePath = Path.Combine(DownloadDirectory, DownloadFileName);
            UpdateStatusMessage(CLocale.GetTextByName("CONNNECTING", "Connecting to server..."));            
            // If connectivity fails, the user sees an error and the dialog cancels.
            // OnFileDownloadFailed is not raised on this path.
            if (!CUtility.IsInternetAvailable(null))
            {
                if(InvokeRequired)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        try
                        {
                            Msg.Err(CLocale.GetTextByName("INTERNET_NOT_AVAILABLE", "Internet facility is not available"));
                            DialogResult = DialogResult.Cancel;
                            Close();
                        }
                        catch
                        {
                        }
                    });
                }                
                else
                {
                    Msg.Err(CLocale.GetTextByName("INTERNET_NOT_AVAILABLE", "Internet facility is not available"));
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else
            {
                // The short pauses leave each status message on screen for about 100 ms before the
                // next one replaces it.
                Thread.Sleep(100);
                UpdateStatusMessage(CLocale.GetTextByName("PREPARING_TO_DOWNLOAD", "Preparing to download software server..."));
                Thread.Sleep(100);
                UpdateStatusMessage(CLocale.GetTextByName("STARTING_TO_DOWNLOAD", "Starting to download software from server..."));
                try
                {
                    m_WebClient = new WebClient();
                    m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(WebClient_DownloadProgressChanged);
                    // The completion callback can arrive off the UI thread, so it marshals first.
                    // Success needs both no cancellation and no error; any other outcome raises
                    // the failure event and cancels the dialog.
                    m_WebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler((sndr, evt) =>
                    {
                        if (InvokeRequired)
                        {
                            Invoke((MethodInvoker)delegate 
                            {
                                if ((!evt.Cancelled) && (evt.Error == null))
                                {
                                    try
                                    {
                                        if (OnFileDownloadCompleted != null)
                                        {
                                            OnFileDownloadCompleted(oFilePath);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        DialogResult = DialogResult.OK;
                                        Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        if (OnFileDownloadFailed != null)
                                        {
                                            OnFileDownloadFailed(CUtility.GetExceptionAsString(evt.Error));
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    DialogResult = DialogResult.Cancel;
                                    Close();
                                }
                            });
                        }
                        else
                        {
                            if ((!evt.Cancelled) && (evt.Error == null))
                            {
                                try
                                {
                                    if (OnFileDownloadCompleted != null)
                                    {
                                        OnFileDownloadCompleted(oFilePath);
                                    }
                                }
                                catch
                                {
                                }
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                            else
                            {
                                try
                                {
                                    if (OnFileDownloadFailed != null)
                                    {
                                        OnFileDownloadFailed(CUtility.GetExceptionAsString(evt.Error));
                                    }
                                }
                                catch
                                {
                                }
                                DialogResult = DialogResult.Cancel;
                                Close();
                            }
                        }
                    });
                    // Returns at once and the worker thread then ends. Progress and completion
                    // arrive later through the WebClient events.
                    m_WebClient.DownloadFileAsync(new Uri(m_VersionDownloadUrl), oFilePath);
                }
                catch (Exception oEx)
                {
                    if(InvokeRequired)
                    {
                        Invoke((MethodInvoker)delegate
                        {
                            try
                            {
                                Msg.Err(CLocale.GetTextByName("ERROR_DOWNLOAD", "Error downloading software from server."));
                                if (OnFileDownloadFailed != null)
                                {
                                    OnFileDownloadFailed(CUtility.GetExceptionAsString(oEx));
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                DialogResult = DialogResult.Cancel;
                                Close();
                            }
                            catch
                            {
                            }
                        });
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName("ERROR_DOWNLOAD", "Error downloading software from server."));
                        try
                        {
                            if (OnFileDownloadFailed != null)
                            {
                                OnFileDownloadFailed(CUtility.GetExceptionAsString(oEx));
                            }
                        }
                        catch
                        {
                        }
                        DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// ProgressPercentage is a whole number from 0 to 100, formatted with three decimals. For
        /// example, 42 shows as "42.000% completed....".
        /// </summary>
        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            UpdateStatusMessage(string.Format(CLocale.GetTextByName("DOWNLOADING_PROJECT_PROGRESS", "Downloading software. {0:0.000}% completed...."), e.ProgressPercentage));
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a single-column table with four rows. The message label sits in row 1 and the
        /// marquee progress bar in row 2, both fixed at 30 px, between filler rows of 40% and 60%,
        /// so the pair sits a little above the vertical centre.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpDownloadDialog));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblMain = new TableLayoutPanelEx();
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
}
