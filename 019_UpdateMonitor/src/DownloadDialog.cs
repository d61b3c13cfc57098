using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace UpdateMonitor
{
    public delegate void DownloadCompleted(string downloadFileFullPath);
    public delegate void DownloadCancelled(string downloadFileFullPath);
    public delegate void DownloadFailed(string downloadFileFullPath);

    /// <summary>
    /// Downloads DownloadUrl into CAppConfig.DOWNLOAD_DIRECTORY, shows the progress, and closes
    /// after raising one of its three events with the full path of the file.
    /// </summary>
    public class DownloadDialog : Form
    {
        private Label lblMessage;
        private ProgressBar pbProgress;
        private Button btnCancel;
        private WebClient m_WebClient = null;
        private string m_DownloadFileFullPath = "";

        public event DownloadCompleted OnDownloadCompleted;
        public event DownloadCancelled OnDownloadCancelled;
        public event DownloadFailed OnDownloadFailed;

        public string DownloadUrl { get; set; }

        public DownloadDialog()
        {
            if (string.Compare(CAppConfig.RIGHTTOLEFT, "Yes", true) == 0 || string.Compare(CAppConfig.RIGHTTOLEFT, "True", true) == 0)
            {
                this.RightToLeftLayout = true;
                this.RightToLeft = RightToLeft.Yes;
            }

            InitializeComponent();

            this.Text = CAppConfig.APP_TITLE;
            lblMessage.Text = CAppConfig.MSG_STARTING_TO_DOWNLOAD;
            btnCancel.Text = CAppConfig.BTN_CANCEL;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_WebClient != null)
            {
                m_WebClient.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DownloadDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Uri downloadUri = new Uri(DownloadUrl);
                m_DownloadFileFullPath = Path.Combine(Path.GetFullPath(CAppConfig.DOWNLOAD_DIRECTORY), Path.GetFileName(downloadUri.LocalPath));

                m_WebClient = new WebClient();
                m_WebClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                m_WebClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
                m_WebClient.DownloadFileAsync(downloadUri, m_DownloadFileFullPath);
            }
            catch
            {
                OnDownloadFailed?.Invoke(m_DownloadFileFullPath);
                Close();
            }
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            pbProgress.Value = e.ProgressPercentage;
            lblMessage.Text = String.Format(CAppConfig.MSG_DOWNLOADING_PROGRESS, e.ProgressPercentage, 100);
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                OnDownloadCancelled?.Invoke(m_DownloadFileFullPath);
            }
            else if (e.Error != null)
            {
                OnDownloadFailed?.Invoke(m_DownloadFileFullPath);
            }
            else
            {
                OnDownloadCompleted?.Invoke(m_DownloadFileFullPath);
            }

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (m_WebClient != null && m_WebClient.IsBusy)
            {
                m_WebClient.CancelAsync();
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.pbProgress = new ProgressBar();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(400, 36);
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new Point(12, 52);
            this.pbProgress.Size = new Size(400, 22);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(312, 84);
            this.btnCancel.Size = new Size(100, 26);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // DownloadDialog
            // 
            this.ClientSize = new Size(424, 130);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnCancel);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.DownloadDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
