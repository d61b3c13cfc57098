/*
 * Hosts a full-screen sales terminal form that loads a configurable view control into its main
 * panel and keeps a status bar refreshed from a shared clock. On load it records the configured
 * sales desk, fills the desk and office labels, and starts terminal preparation on a background
 * task. It then resolves a view name from the desk's station record or a fallback setting and
 * builds that view by reflection inside this namespace. Clock ticks refresh the user, the time and
 * one queued status message per tick; the tick handler is attached on Load and detached on
 * FormClosing.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class RestaurantSalesTerminalWindow : ThemedForm
    {
        private UserControl m_RestaurantSalesTerminalView;
        private System.ComponentModel.IContainer components;
        private Panel pnlMain;
        private TableLayoutPanelEx tblMain;
        private StatusStripEx statusBar;
        private ToolStripStatusLabel statusMessage;
        private ToolStripStatusLabel lblSpring;
        private ToolStripStatusLabel lblUser;
        private ToolStripStatusLabel lblOffice;
        private ToolStripStatusLabel lblSaleDesk;
        private ToolStripStatusLabel lblCurrentDateTime;
        /// <summary>
        /// Shared by every instance; producers enqueue text, and each clock tick shows at most one
        /// entry, so a backlog of three messages takes three ticks to drain in arrival order.
        /// </summary>
        public static readonly System.Collections.Generic.Queue<string> StatusMessages = new System.Collections.Generic.Queue<string>();
        /// <summary>
        /// Captured from the first native handle only; a recreated handle does not replace it.
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;

        public RestaurantSalesTerminalWindow()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void RestaurantSalesTerminalWindow_Load(object sender, EventArgs e)
        {
            // Skips clock subscription and configuration calls when the form is hosted in the
            // designer.
            if (this.DesignMode) return;

            // Removed in FormClosing with a new delegate, which works because delegate equality
            // compares target and method.
            CClock.INSTANCE._OnTimerTick += new CClock.TimerTick(StatusBarClock);

            // A desk id of zero or less skips the lookup, leaving the desk and office labels with
            // their designer text.
            if (CAppConfig.SalesDeskId > 0)//Check that the app is configured for current sales desk before prepare business logic layer.
            {
                CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

                VMOrgOfficeSalesDesks vmoffice = null;
                // Passed by ref as null, so the desk label changes only if the lookup assigns a
                // record.
                CClientContext.Current.LinkedPOS.GetClientStation(CAppConfig.SalesDeskId, ref vmoffice);                

                if (vmoffice != null)
                {
                    CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDeskName = vmoffice.SalesDeskName;
                    lblSaleDesk.Text = vmoffice.SalesDeskName;
                }

                // The configured office name is shown first and overridden below by the user's
                // office name when that is non-empty.
                lblOffice.Text = CAppConfig.OfficeName;

                // Uddate office name in status
                if (!string.IsNullOrEmpty(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName))
                {
                    lblOffice.Text = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName;
                }
            }
            
            // Not awaited, so the window keeps building its view while preparation runs.
            Task t = Task.Run(() => { return CClientContext.Current.LinkedPOS.PrepareSalesTerminal(); });

            // Written even when the id is zero, so the station lookup below always uses the
            // configured value.
            CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

            this.Text = CLocale.GetTextByName("TERMINAL");

            // Fills the primary screen's working area from the origin, overriding the designer's
            // CenterScreen start position.
            this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            this.Location = new Point(0, 0);

            var viewName = "";
            var viewSettings = "";
            try
            {
                //To get sales view layoud name from sales desk station
                VMOrgOfficeSalesDesks terminal = new VMOrgOfficeSalesDesks();
                // Although initialized, the ref argument can come back null, which the next check
                // handles.
                CClientContext.Current.LinkedPOS.GetClientStation(CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref terminal);

                if (terminal != null && !string.IsNullOrWhiteSpace(terminal.ViewName))
                {
                    viewName = terminal.ViewName;
                    viewSettings = terminal.Settings;
                }
                // if no layout for POS Sales Desk, use DEFAULT layout
                else
                {
                    VMSettings vmSetting = new VMSettings();
                    // Fallback layout when the station has no view name; SettingValueEx supplies
                    // its settings.
                    if (vmSetting.LoadSetting("RestaurantSalesTerminalViewName") && !string.IsNullOrWhiteSpace(vmSetting.SettingValue))
                    {
                        viewName = vmSetting.SettingValue;
                        viewSettings = vmSetting.SettingValueEx;
                    }
                }

                if (!string.IsNullOrWhiteSpace(viewName))
                {
                    // The type name is this namespace plus a dot plus viewName, e.g.
                    // ElteRio.LinkedPOS.RestaurantSalesTerminalView2; an unknown name makes
                    // Type.GetType return null and CreateInstance throw, which is logged and
                    // replaced by the default view in finally.
                    m_RestaurantSalesTerminalView = (UserControl)Activator.CreateInstance(
                                                                    Type.GetType((GetType().Namespace.EndsWith(".") ? GetType().Namespace : (GetType().Namespace + ".")) + viewName));

                    if (m_RestaurantSalesTerminalView != null)
                    {
                        // The reflected instance only identifies the class; it is swapped for a
                        // fresh instance of the matching view, and any other UserControl type
                        // becomes the default view.
                        if (m_RestaurantSalesTerminalView is RestaurantSalesTerminalView)
                        {
                            m_RestaurantSalesTerminalView = new RestaurantSalesTerminalView();
                        }
                        else if (m_RestaurantSalesTerminalView is RestaurantSalesTerminalView2)
                        {
                            m_RestaurantSalesTerminalView = new RestaurantSalesTerminalView2();
                        }
                        else if (m_RestaurantSalesTerminalView is RestaurantSalesTerminalView3)
                        {
                            m_RestaurantSalesTerminalView = new RestaurantSalesTerminalView3();
                        }
                        else if (m_RestaurantSalesTerminalView is RestaurantSalesTerminalView4)
                        {
                            m_RestaurantSalesTerminalView = new RestaurantSalesTerminalView4();
                        }
                        else
                        {
                            m_RestaurantSalesTerminalView = new RestaurantSalesTerminalView();
                        }
                    }


                    this.pnlMain.Controls.Add(m_RestaurantSalesTerminalView);

                    m_RestaurantSalesTerminalView.Dock = DockStyle.Fill;

                    // Settings are JSON parsed as a string-to-string dictionary, e.g.
                    // {"key":"value"}; a view that does not implement ISalesTerminalView throws on
                    // this cast after it has already been added.
                    if (m_RestaurantSalesTerminalView != null && !string.IsNullOrWhiteSpace(viewSettings))
                    {
                        ((ISalesTerminalView)m_RestaurantSalesTerminalView).SetViewSettings(JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(viewSettings));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed so the window still opens.
                CLoggingHelper.INSTANCE.Write(ex);
            }
            finally
            {
                // Guarantees a view in the panel when no view name was found or the failure
                // happened before one was assigned.
                if (m_RestaurantSalesTerminalView == null)
                {
                    m_RestaurantSalesTerminalView = new RestaurantSalesTerminalView();
                    this.pnlMain.Controls.Add(m_RestaurantSalesTerminalView);
                    m_RestaurantSalesTerminalView.Dock = DockStyle.Fill;
                }
            }
        }

        private void RestaurantSalesTerminalWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            CClock.INSTANCE._OnTimerTick -= new CClock.TimerTick(StatusBarClock);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Records the handle only on the first creation.
            if (m_OwnerFormHandle == IntPtr.Zero && this.Handle != IntPtr.Zero)
            {
                m_OwnerFormHandle = this.Handle;
            }
        }

        private void StatusBarClock(DateTime _CurrentDateTime)
        {
            try
            {
                // Every UI change runs inside the delegate handed to InvokeUIMethod, and each
                // label update has its own try so one failing update does not stop the others.
                CUtility.InvokeUIMethod(this, new UIMethodDelegate(() =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        try
                        {
                            if (lblUser != null && !lblUser.IsDisposed)
                            {
                                lblUser.Text = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                            }
                        }
                        catch { }

                        try
                        {
                            if (lblCurrentDateTime != null && !lblCurrentDateTime.IsDisposed)
                            {
                                lblCurrentDateTime.Text = _CurrentDateTime.ToString(CLocale.DateTimeFormat);
                            }
                        }
                        catch { }

                        // Update Status bar message, if any buffered
                        try
                        {
                            // Dequeues only one message per tick, so messages stay visible for at
                            // least one clock interval.
                            if (StatusMessages.Count > 0)
                            {
                                this.statusMessage.Text = StatusMessages.Dequeue();
                            }
                        }
                        catch { }
                    }
                }));
            }
            catch { }
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-cell table that hosts the main panel, plus a status bar whose spring
        /// label absorbs leftover width and pushes the user, office, desk and time labels to the
        /// right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new Panel();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.statusBar = new StatusStripEx();
            this.statusMessage = new ToolStripStatusLabel();
            this.lblSpring = new ToolStripStatusLabel();
            this.lblUser = new ToolStripStatusLabel();
            this.lblOffice = new ToolStripStatusLabel();
            this.lblSaleDesk = new ToolStripStatusLabel();
            this.lblCurrentDateTime = new ToolStripStatusLabel();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(798, 525);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlMain, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblMain.Size = new Size(798, 525);
            this.tblMain.TabIndex = 1;
            // 
            // statusBar
            // 
            this.statusBar._TranslationEnabled = true;
            this.statusBar.ForeColor = Color.FromArgb(8, 8, 8);
            this.statusBar.Items.AddRange(new ToolStripItem[] {
            this.statusMessage,
            this.lblSpring,
            this.lblUser,
            this.lblOffice,
            this.lblSaleDesk,
            this.lblCurrentDateTime});
            this.statusBar.Location = new Point(0, 494);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(798, 31);
            this.statusBar.TabIndex = 2;
            this.statusBar.Text = "Status Bar";
            // 
            // statusMessage
            // 
            this.statusMessage.AutoSize = false;
            this.statusMessage.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.statusMessage.Name = "statusMessage";
            this.statusMessage.Size = new Size(400, 26);
            this.statusMessage.Text = "Ready...";
            this.statusMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSpring
            // 
            this.lblSpring.Name = "lblSpring";
            this.lblSpring.Size = new Size(69, 26);
            this.lblSpring.Spring = true;
            this.lblSpring.Text = " ";
            // 
            // lblUser
            // 
            this.lblUser.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(34, 26);
            this.lblUser.Text = "User";
            // 
            // lblOffice
            // 
            this.lblOffice.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.lblOffice.Name = "lblOffice";
            this.lblOffice.Size = new Size(43, 26);
            this.lblOffice.Text = "Office";
            // 
            // lblSaleDesk
            // 
            this.lblSaleDesk.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.lblSaleDesk.Name = "lblSaleDesk";
            this.lblSaleDesk.Size = new Size(60, 26);
            this.lblSaleDesk.Text = "Sale Desk";
            // 
            // lblCurrentDateTime
            // 
            this.lblCurrentDateTime.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.lblCurrentDateTime.Name = "lblCurrentDateTime";
            this.lblCurrentDateTime.Size = new Size(146, 26);
            this.lblCurrentDateTime.Text = "14-Aug-2018 08:30:00 AM";
            // 
            // RestaurantSalesTerminalWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 550);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.statusBar);
            this.Font = new Font("Arial Narrow", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Properties.Resources.system_icon_16x16;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestaurantSalesTerminalWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sales Terminal";
            this.FormClosing += new FormClosingEventHandler(this.RestaurantSalesTerminalWindow_FormClosing);
            this.Load += new EventHandler(this.RestaurantSalesTerminalWindow_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
        }

    }

}
