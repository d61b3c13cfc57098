/*
 * Builds a list of SQL Server instance names while a marquee dialog stays on top of other windows.
 * On first activation a background thread is started. It merges three sources: network enumeration
 * through SqlDataSourceEnumerator, then the 32-bit and then the 64-bit registry views of the local
 * machine. The thread then sets DialogResult to OK and closes the form on the UI thread, after
 * which callers read SQLServerInstances. The caption and message text come from
 * DbConnectionControl.Translation when it has the key, otherwise from CLocale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.Windows.Theme;

using Microsoft.Win32;

namespace ElteRio.Windows
{
    public class DbInstancesExplorerProgressBox : ThemedForm
    {
        /// <summary>
        /// Case-insensitive keys collapse network rows that differ only in letter case, e.g.
        /// "HOST\SQLEXPRESS" and "host\sqlexpress" give one entry; ThreadProc fills it and then
        /// copies its values into m_SQLServerInstances.
        /// </summary>
        private Dictionary<string, string> m_SqlServerInstancesCollection = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Returns the list object itself, which the worker thread fills; every network and
        /// registry entry is in it by the time the dialog result becomes OK.
        /// </summary>
        public List<string> SQLServerInstances
        {
            get
            {
                return m_SQLServerInstances;
            }
        }

        private List<string> m_SQLServerInstances = new List<string>();

        /// <summary>
        /// Holds the enumeration worker; while it is non-null, OnActivatedFirstTime does not start
        /// another one.
        /// </summary>
        private Thread m_Thread;

        /// <summary>
        /// Asks CLocale when it is loaded; otherwise reads the RightToLeft element under the root
        /// of ElteRio.Windows.xml in the application directory, and answers false when that file is
        /// absent.
        /// </summary>
        private bool IsRightToLeft
        {
            get
            {
                bool lIsRTL = false;
                if (CLocale.IsLoaded)
                {
                    lIsRTL = CLocale.RightToLeft;
                }
                else
                {
                    string pInputXmlFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "ElteRio.Windows.xml");
                    if (File.Exists(pInputXmlFilePath))
                    {
                        using (FileStream fs = File.Open(pInputXmlFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            lIsRTL = CTypeHelper.ToBoolean(System.Xml.Linq.XDocument.Load(fs).Root.TryGetXElementValue("RightToLeft", "").Value, false).Value;
                        }
                    }
                }
                return lIsRTL;
            }
        }

        public DbInstancesExplorerProgressBox()
        {
            // Direction is set before InitializeComponent so the designer controls are created
            // under the mirrored layout.
            if (IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }

            InitializeComponent();
        }

        private void DbInstancesExplorerProgressBox_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode) { return; }

            // A key in DbConnectionControl.Translation wins over CLocale, whose lookup falls back
            // to the English text given here.
            if (DbConnectionControl.Translation.ContainsKey("SQLSERVER_INSTALLATIONS"))
            {
                this.Text = DbConnectionControl.Translation["SQLSERVER_INSTALLATIONS"];
            }
            else
            {
                this.Text = CLocale.GetTextByName("SQLSERVER_INSTALLATIONS", "SQL Server Installations");
            }

            if (DbConnectionControl.Translation.ContainsKey("DISCOVERING_SQLSERVER_INSTALLATIONS"))
            {
                this.lblMessage.Text = DbConnectionControl.Translation["DISCOVERING_SQLSERVER_INSTALLATIONS"];
            }
            else
            {
                this.lblMessage.Text = CLocale.GetTextByName("DISCOVERING_SQLSERVER_INSTALLATIONS", "Discovering SQL Server installations. Please wait...");
            }

            // The window is raised both through the native call and through TopMost, TopLevel and
            // BringToFront; the Deactivate handler repeats the same steps whenever focus leaves.
            CWin32NativeMethods.SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 3u);
            this.TopMost = true;
            this.TopLevel = true;
            this.BringToFront();
        }

        protected override void OnActivatedFirstTime(EventArgs e)
        {
            base.OnActivatedFirstTime(e);

            // The null check starts enumeration only once per form.
            if (m_Thread == null)
            {
                m_Thread = new Thread(new ThreadStart(ThreadProc));

                // Invariant culture keeps the worker's string formatting independent of the user's
                // regional settings.
                if (!m_Thread.CurrentCulture.Equals(System.Globalization.CultureInfo.InvariantCulture))
                {
                    m_Thread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                }

                // A background thread does not keep the process alive if the application exits
                // while enumeration still runs.
                m_Thread.IsBackground = true;
                m_Thread.Start();
            }
        }

        private void DbConnectionProgressBox_Deactivate(object sender, System.EventArgs e)
        {
            CWin32NativeMethods.SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 3u);
            this.TopMost = true;
            this.TopLevel = true;
            this.BringToFront();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; the worker keeps running, and its
            // final Invoke is guarded by IsDisposed and a catch.
            DialogResult = DialogResult.Cancel;
        }

        private void ThreadProc()
        {
            // This call blocks until the network enumeration finishes, which is why it runs off
            // the UI thread behind the marquee bar.
            System.Data.DataTable lTable = SqlDataSourceEnumerator.Instance.GetDataSources();
            if (lTable == null) { return; }

            string lServerName = "";
            string lInstanceName = "";
            foreach (DataRow lRow in lTable.Rows)
            {
                lServerName = CTypeHelper.ToStr(lRow["ServerName"], "");
                lInstanceName = CTypeHelper.ToStr(lRow["InstanceName"], "");

                // Rows with no server name are dropped; a blank instance name stores the server
                // alone, e.g. "DBHOST" with "SQLEXPRESS" gives "DBHOST\SQLEXPRESS", while "DBHOST"
                // with no instance gives "DBHOST".
                if (!String.IsNullOrWhiteSpace(lServerName))
                {
                    if (!String.IsNullOrWhiteSpace(lInstanceName))
                    {
                        m_SqlServerInstancesCollection[String.Format("{0}\\{1}", lServerName, lInstanceName)] = String.Format("{0}\\{1}", lServerName, lInstanceName);
                    }
                    else
                    {
                        m_SqlServerInstancesCollection[lServerName] = lServerName;
                    }
                }
            }

            m_SQLServerInstances.AddRange(m_SqlServerInstancesCollection.Values);

            // Each value name under Instance Names\SQL is read as an installed instance; scanning
            // both views covers 32-bit and 64-bit installations.
            using (RegistryKey lRegistryKey_32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                RegistryKey lSqlSrvVersionKey = lRegistryKey_32.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", false);
                if (lSqlSrvVersionKey != null)
                {
                    foreach (String lValueName in lSqlSrvVersionKey.GetValueNames())
                    {
                        if (!String.IsNullOrWhiteSpace(lValueName))
                        {
                            // MSSQLSERVER, compared without case, becomes the computer name alone;
                            // any other name becomes computer\name.
                            if (String.Compare(lValueName, "MSSQLSERVER", true) == 0)
                            {
                                m_SQLServerInstances.Add(CUtility.GetComputerName());
                            }
                            else
                            {
                                m_SQLServerInstances.Add(String.Format("{0}\\{1}", CUtility.GetComputerName(), lValueName));
                            }
                        }
                    }
                }
            }

            // Same scan against the 64-bit view; its results are appended straight to the list.
            using (RegistryKey lRegistryKey_64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                RegistryKey lSqlSrvVersionKey = lRegistryKey_64.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", false);
                if (lSqlSrvVersionKey != null)
                {
                    foreach (String lValueName in lSqlSrvVersionKey.GetValueNames())
                    {
                        if (!String.IsNullOrWhiteSpace(lValueName))
                        {
                            if (String.Compare(lValueName, "MSSQLSERVER", true) == 0)
                            {
                                m_SQLServerInstances.Add(CUtility.GetComputerName());
                            }
                            else
                            {
                                m_SQLServerInstances.Add(String.Format("{0}\\{1}", CUtility.GetComputerName(), lValueName));
                            }
                        }
                    }
                }
            }

            try
            {
                // Invoke runs the close on the UI thread; it is skipped once the form is disposed,
                // and the catches absorb disposal that happens between the check and the call.
                if (!IsDisposed)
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
            }
            catch
            {
                // Ignore the OBject Disposed Exceptions
                // It will be thrown when we close the Database connection App. Not an Issue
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblMsg;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// The layout gives tblMsg fixed 20-pixel side columns, with the message in row 1 and a
        /// marquee progress bar in row 2, since the enumeration gives no count to measure progress
        /// by.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbInstancesExplorerProgressBox));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.tblMsg = new ElteRio.Windows.TableLayoutPanelEx();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.tblMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblMsg, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(4);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(398, 100);
            this.tblMain.TabIndex = 0;
            // 
            // tblMsg
            // 
            this.tblMsg.ColumnCount = 3;
            this.tblMsg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMsg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMsg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMsg.Controls.Add(this.progressBar, 1, 2);
            this.tblMsg.Controls.Add(this.lblMessage, 1, 1);
            this.tblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMsg.Location = new System.Drawing.Point(3, 3);
            this.tblMsg.Name = "tblMsg";
            this.tblMsg.RowCount = 4;
            this.tblMsg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblMsg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMsg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMsg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMsg.Size = new System.Drawing.Size(392, 94);
            this.tblMsg.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar.Location = new System.Drawing.Point(23, 43);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(346, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Location = new System.Drawing.Point(23, 13);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(346, 24);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Finding MSSQL Server installations...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DbConnectionProgressSelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 125);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DbConnectionProgressSelectBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MSSQL Server";
            this.Deactivate += new System.EventHandler(this.DbConnectionProgressBox_Deactivate);
            this.Load += new System.EventHandler(this.DbInstancesExplorerProgressBox_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMsg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
