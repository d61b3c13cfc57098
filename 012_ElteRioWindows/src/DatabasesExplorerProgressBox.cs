/*
 * Shows a progress dialog that lists the user databases on a SQL Server host and closes itself
 * once the lookup ends. When the window is first activated it starts a background thread. That
 * thread queries the host's master database, first with Windows authentication and then, if
 * nothing was found, with the stored user name and password. The names go into DatabasesList, and
 * the thread marshals back to the UI thread to set DialogResult to OK and close. The caller reads
 * DatabasesList after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.DbClient;

namespace ElteRio.Windows
{
    public class DatabasesExplorerProgressBox : ThemedForm
    {
        #region Fields

        /// <summary>
        /// Filled only by the worker thread and read by callers through DatabasesList once the
        /// dialog has closed; an empty list means neither connection attempt returned any names.
        /// </summary>
        private readonly List<string> m_DatabasesList = new List<string>();
        /// <summary>
        /// Stays null until the first activation, so only one lookup thread is ever started per
        /// dialog.
        /// </summary>
        private System.Threading.Thread m_Thread;

        #endregion

        #region Properties

        public List<string> DatabasesList
        {
            get { return m_DatabasesList; }
        }

        #endregion

        #region PROPERTY: DBMSType

        private string m_DBMSType = enDBMSType.SQLServer.ToString();

        [DefaultValue(nameof(enDBMSType.SQLServer))]
        public string DBMSType
        {
            get { return m_DBMSType; }
            set { m_DBMSType = value; }
        }

        #endregion

        #region PROPERTY: AuthenticationType

        private string m_AuthenticationType = enAuthenticationType.Windows.ToString();

        [DefaultValue(nameof(enAuthenticationType.Windows))]
        public string AuthenticationType
        {
            get { return m_AuthenticationType; }
            set { m_AuthenticationType = value; }
        }

        #endregion

        #region PROPERTY: DbHost

        private string m_DbHost = "localhost";

        [DefaultValue("localhost")]
        public string DbHost
        {
            get { return m_DbHost; }
            set { m_DbHost = value; }
        }

        #endregion

        #region PROPERTY: Database

        private string m_Database = "";

        [DefaultValue("")]
        public string Database
        {
            get { return m_Database; }
            set { m_Database = value; }
        }

        #endregion

        #region PROPERTY: DbUser

        private string m_DbUser = "";

        [DefaultValue("")]
        public string DbUser
        {
            get { return m_DbUser; }
            set { m_DbUser = value; }
        }

        #endregion

        #region PROPERTY: DbPassword

        private string m_DbPassword = "";

        [Browsable(false)]
        public string DbPassword
        {
            get { return m_DbPassword; }
            set { m_DbPassword = value; }
        }

        #endregion

        #region PROPERTY: IsRightToLeft

        /// <summary>
        /// Uses the loaded locale when one is available; otherwise it reads the RightToLeft element
        /// of ElteRio.Windows.xml in the application directory. If that file is missing the result
        /// is false.
        /// </summary>
        private bool IsRightToLeft
        {
            get
            {
                var rightToLeft = false;

                if (CLocale.IsLoaded)
                    rightToLeft = CLocale.RightToLeft;
                else
                {
                    var elteRioXmlPath = System.IO.Path.Combine(CUtility.ApplicationDirectory.FullName, "ElteRio.Windows.xml");
                    if (System.IO.File.Exists(elteRioXmlPath))
                    {
                        using (var stream = System.IO.File.Open(elteRioXmlPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            var xml = System.Xml.Linq.XDocument.Load(stream);
                            var rightToLeftValue = xml.Root.TryGetXElementValue("RightToLeft", "").Value;
                            rightToLeft = CTypeHelper.ToBoolean(rightToLeftValue, false).Value;
                        }
                    }
                }

                return rightToLeft;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The direction is applied before InitializeComponent creates the child controls, so they
        /// are built under the right-to-left layout.
        /// </summary>
        public DatabasesExplorerProgressBox()
        {
            if (IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }

            InitializeComponent();
        }

        #endregion

        #region Events

        private void DbConnectionProgressBox_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // Captions come from DbConnectionControl.Translation when it has the key, and from
            // CLocale with an English fallback otherwise.
            if (DbConnectionControl.Translation.ContainsKey("SELECT_DATABASE"))
                Text = DbConnectionControl.Translation["SELECT_DATABASE"];
            else
                Text = CLocale.GetTextByName("SELECT_DATABASE", "Please select database...");

            if (DbConnectionControl.Translation.ContainsKey("DISCOVERING_DATABASES"))
                lblMessage.Text = DbConnectionControl.Translation["DISCOVERING_DATABASES"];
            else
                lblMessage.Text = CLocale.GetTextByName("DISCOVERING_DATABASES", "Discovering databases. Please wait...");

            // Pins the window above other windows and brings it forward, so the wait message stays
            // visible while the lookup runs.
            CWin32NativeMethods.SetWindowPos(Handle, -1, 0, 0, 0, 0, 3u);
            TopMost = true;
            TopLevel = true;
            BringToFront();
        }

        protected override void OnActivatedFirstTime(EventArgs e)
        {
            base.OnActivatedFirstTime(e);
            if (m_Thread == null)
            {
                m_Thread = new System.Threading.Thread(ThreadProc);
                // The worker runs under the invariant culture, whatever culture the UI thread
                // uses.
                if (!m_Thread.CurrentCulture.Equals(System.Globalization.CultureInfo.InvariantCulture))
                    m_Thread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

                // As a background thread, the lookup does not keep the process alive if the
                // application exits while it runs.
                m_Thread.IsBackground = true;
                m_Thread.Start();
            }
        }

        /// <summary>
        /// Reasserts the topmost placement each time the dialog loses activation.
        /// </summary>
        private void DbConnectionProgressBox_Deactivate(object sender, EventArgs e)
        {
            CWin32NativeMethods.SetWindowPos(Handle, -1, 0, 0, 0, 0, 3u);
            TopMost = true;
            TopLevel = true;
            BringToFront();
        }

        /// <summary>
        /// Sets DialogResult only; the worker thread keeps running, and its final Invoke is guarded
        /// by the IsDisposed check and the catch blocks in ThreadProc.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Methods

        private void ThreadProc()
        {
            // A blank or whitespace host skips both queries, and the dialog still closes with OK
            // and an empty list.
            if (!string.IsNullOrWhiteSpace(DbHost))
            {
                using (var dbClient = new CDbClient(new CDbSettings
                {
                    DBMSType = enDBMSType.SQLServer,
                    AuthenticationType = enAuthenticationType.Windows,
                    DBMSHost = DbHost,
                    DbName = "master"
                }))
                {
                    if (dbClient.TestConnection())
                    {
                        // System databases are excluded, so only user databases are listed.
                        var databases = dbClient.QueryList<string>("SELECT [name] FROM sys.databases WHERE [name] NOT IN('master','model','msdb','tempdb')");
                        if (databases?.Count > 0)
                            m_DatabasesList.AddRange(databases);
                    }
                }

                // The database-authentication attempt runs only when Windows authentication
                // produced no names and both the user and the password are non-blank.
                if (m_DatabasesList.Count == 0 && !string.IsNullOrWhiteSpace(DbUser) && !string.IsNullOrWhiteSpace(DbPassword))
                {
                    using (var dbClient = new CDbClient(new CDbSettings
                    {
                        DBMSType = enDBMSType.SQLServer,
                        AuthenticationType = enAuthenticationType.Database,
                        DBMSHost = DbHost,
                        DbName = "master",
                        DbUser = DbUser,
                        DbPwd = DbPassword
                    }))
                    {
                        if (dbClient.TestConnection())
                        {
                            var databases = dbClient.QueryList<string>("SELECT [name] FROM sys.databases WHERE [name] NOT IN('master','model','msdb','tempdb')");
                            if (databases?.Count > 0)
                                m_DatabasesList.AddRange(databases);
                        }
                    }
                }
            }

            try
            {
                // Invoke moves the close onto the UI thread, because DialogResult and Close must
                // not be called from the worker thread. The empty catch blocks absorb failures if
                // the form is torn down between the check and the call.
                if (!IsDisposed)
                {
                    Invoke(new MethodInvoker(delegate ()
                    {
                        try
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        catch
                        {
                        }
                    }));
                }
            }
            catch
            {

            }
        }

        #endregion

        #region Designer

        private IContainer components;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblMsg;
        private ProgressBar progressBar;
        private Label lblMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the message label and a marquee progress bar inside a centred column between
        /// two fixed 20-pixel margins.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DbInstancesExplorerProgressBox));
            this.tblMain = new TableLayoutPanelEx();
            this.tblMsg = new TableLayoutPanelEx();
            this.progressBar = new ProgressBar();
            this.lblMessage = new Label();
            this.tblMain.SuspendLayout();
            this.tblMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblMsg, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new Padding(4);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(398, 100);
            this.tblMain.TabIndex = 0;
            // 
            // tblMsg
            // 
            this.tblMsg.ColumnCount = 3;
            this.tblMsg.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblMsg.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMsg.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblMsg.Controls.Add(this.progressBar, 1, 2);
            this.tblMsg.Controls.Add(this.lblMessage, 1, 1);
            this.tblMsg.Dock = DockStyle.Fill;
            this.tblMsg.Location = new System.Drawing.Point(3, 3);
            this.tblMsg.Name = "tblMsg";
            this.tblMsg.RowCount = 4;
            this.tblMsg.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tblMsg.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMsg.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMsg.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMsg.Size = new System.Drawing.Size(392, 94);
            this.tblMsg.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Top;
            this.progressBar.Location = new System.Drawing.Point(23, 43);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(346, 23);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Location = new System.Drawing.Point(23, 13);
            this.lblMessage.Margin = new Padding(3);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(346, 24);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Finding MSSQL Server installations...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DatabasesExplorerProgressBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 125);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DbConnectionProgressSelectBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MSSQL Server";
            this.Deactivate += new EventHandler(this.DbConnectionProgressBox_Deactivate);
            this.Load += new EventHandler(this.DbConnectionProgressBox_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMsg.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
