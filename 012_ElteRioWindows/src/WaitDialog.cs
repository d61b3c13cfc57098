/*
 * Shows a modal "please wait" form with a marquee progress bar, driven mostly through static
 * methods that act on the most recently created instance kept in m_WaitDialog. Given a method, the
 * form runs it on a thread-pool task once it first becomes visible, then closes itself through
 * HideWaitDialog. The blocked ShowWaitDialog call returns, and any exception the method threw is
 * rethrown there. Title and message changes from any thread go through InvokeUIMethod, and
 * failures in those UI updates are swallowed.
 */
using ElteRio.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public class WaitDialog : ThemedForm
    {
        /// <summary>
        /// Latest dialog created by ShowWaitDialog. It is never reset to null, so after a close the
        /// static Hide and Update calls still target the closed instance.
        /// </summary>
        private static WaitDialog m_WaitDialog;
        private DialogResult m_Result;
        /// <summary>
        /// Set only by the three-argument constructor, so a dialog without a method stays open
        /// until HideWaitDialog is called from elsewhere.
        /// </summary>
        private bool m_InvokeMethod;
        private UIMethodDelegate m_Method;
        /// <summary>
        /// Exception caught on the worker task, read by RethrowError after ShowDialog returns.
        /// </summary>
        private Exception m_Error;
        private IContainer components;
        private Panel pnlMain;
        private TableLayoutPanel tblMain;
        private Label lblMessage;
        private ProgressBar progressBar1;

        public WaitDialog()
        {
            InitializeComponent();
        }

        public WaitDialog(string _Title = "Please wait...", string _Message = "Please wait...")
            : this()
        {
            this.InvokeUIMethod(() =>
            {
                try
                {
                    this.Text = _Title;
                    this.lblMessage.Text = _Message;
                }
                catch { }
            });
        }

        public WaitDialog(string _Title, string _Message, UIMethodDelegate _Method)
            : this()
        {
            this.InvokeUIMethod(() =>
            {
                try
                {
                    this.Text = _Title;
                    this.lblMessage.Text = _Message;
                    m_Method = _Method;
                    m_InvokeMethod = true;
                }
                catch { }
            });
        }

        private void WaitDialog_Load(object sender, EventArgs e)
        {
            // Skips icon setup while the form is hosted in the designer.
            if (this.DesignMode)
                return;

            this.Icon = CEnvironment.ICON;
            this.BringToFront();
        }

        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            if (m_InvokeMethod)
            {
                // The finally closes the dialog even when m_Method throws. The exception is
                // kept and rethrown to the caller once ShowDialog returns.
                Task.Run(() =>
                {
                    try
                    {
                        // Reposts the current label text before the work starts.
                        this.UpdateMessage(this.lblMessage.Text);
                        m_Method();
                    }
                    catch (Exception ex)
                    {
                        m_Error = ex;
                    }
                    finally
                    {
                        HideWaitDialog();
                    }
                });
            }                
        }

        private void RethrowError()
        {
            // ExceptionDispatchInfo rethrows the worker's exception with its original stack trace
            // intact.
            if (m_Error != null)
                ExceptionDispatchInfo.Capture(m_Error).Throw();
        }

        private void CloseWaitDialog()
        {
            this.InvokeUIMethod(() =>
            {
                try
                {
                    m_Result = DialogResult.OK;
                    this.Close();
                }
                catch{}
            });            
        }

        private void UpdateTitle(string _Title)
        {
            this.InvokeUIMethod(() =>
            {
                try
                {
                    this.Text = _Title;
                }
                catch { }
            });
        }

        private void UpdateMessage(string _Message)
        {
            this.InvokeUIMethod(() =>
            {
                try
                {
                    this.lblMessage.Text = _Message;
                }
                catch { }
            });
        }

        public static void ShowWaitDialog(string _Title = "Please wait...", string _Message = "Please wait...")
        {
            m_WaitDialog = new WaitDialog(_Title, _Message);
            m_WaitDialog.ShowDialog();
        }

        public static void ShowWaitDialog(string _Title, string _Message, UIMethodDelegate _Method)
        {
            // The local copy lets the error be read from this dialog even if m_WaitDialog is
            // replaced by another call while ShowDialog blocks.
            WaitDialog dialog = m_WaitDialog = new WaitDialog(_Title, _Message, _Method);
            m_WaitDialog.ShowDialog();
            dialog.RethrowError();
        }

        public static void ShowWaitDialog(IWin32Window _Owner, string _Title, string _Message, UIMethodDelegate _Method)
        {
            WaitDialog dialog = m_WaitDialog = new WaitDialog(_Title, _Message, _Method);
            m_WaitDialog.ShowDialog(_Owner);
            dialog.RethrowError();
        }

        public static void HideWaitDialog()
        {
            // Before any dialog has been created, these static calls do nothing.
            if (m_WaitDialog != null)
                m_WaitDialog.CloseWaitDialog();
        }

        public static void UpdateWaitDialogTitle(string _Title)
        {
            if (m_WaitDialog != null)
                m_WaitDialog.UpdateTitle(_Title);
        }

        public static void UpdateWaitDialogMessage(string _Message)
        {
            if (m_WaitDialog != null)
                m_WaitDialog.UpdateMessage(_Message);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four table rows are 50%, 30px, 28px and 50%. The two percentage rows share the
        /// leftover height and center the label and progress bar vertically: for a height of 70, 70
        /// - 58 = 12 leaves 6 above, matching the label's y of 6.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitDialog));
            this.pnlMain = new Panel();
            this.tblMain = new TableLayoutPanelEx();
            this.lblMessage = new Label();
            this.progressBar1 = new ProgressBar();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(1, 24);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(15);
            this.pnlMain.Size = new Size(448, 100);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblMessage, 0, 1);
            this.tblMain.Controls.Add(this.progressBar1, 0, 2);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(15, 15);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblMain.Size = new Size(418, 70);
            this.tblMain.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Location = new Point(3, 6);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(412, 30);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Please wait...";
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Location = new Point(3, 39);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(412, 22);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // WaitDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(450, 125);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(450, 125);
            this.Name = "WaitDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please wait...";
            this.Load += new EventHandler(this.WaitDialog_Load);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
