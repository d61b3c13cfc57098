using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The cashier's terminal: a borderless window over the working area that hosts the sales
    /// layout stored for the current sales desk (or the "SalesTerminalViewName" setting). The
    /// layout does the selling itself and closes this window through its Close button.
    /// </summary>
    public class SalesTerminalWindow : Form
    {
        /// <summary>
        /// This is null until OnLoad picks a layout or falls back to the default.
        /// </summary>
        private UserControl m_SalesTerminalView;

        public SalesTerminalWindow()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skipping this in design mode keeps the designer away from settings and client
            // context.
            if (DesignMode)
            {
                return;
            }

            // The user's sales desk is set from configuration before any view is created.
            CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

            // Preparation runs on a thread-pool thread without being awaited, so the window
            // finishes loading while it runs.
            Task.Run(() => { return CClientContext.Current.LinkedPOS.PrepareSalesTerminal(); });

            Text = CLocale.GetTextByName("TERMINAL");

            // The size comes from the working area, so the borderless window covers the primary
            // screen without the taskbar.
            Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            Location = new Point(0, 0);

            string viewName = "";
            string viewSettings = "";
            try
            {
                // The desk's own layout takes precedence. The shared "SalesTerminalViewName"
                // setting is used only when the desk has no view name.
                VMOrgOfficeSalesDesks terminal = new VMOrgOfficeSalesDesks();
                CClientContext.Current.LinkedPOS.GetClientStation(CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref terminal);

                if (terminal != null && !string.IsNullOrWhiteSpace(terminal.ViewName))
                {
                    viewName = terminal.ViewName;
                    viewSettings = terminal.Settings;
                }
                else
                {
                    VMSettings setting = new VMSettings();
                    if (setting.LoadSetting("SalesTerminalViewName") && !string.IsNullOrWhiteSpace(setting.SettingValue))
                    {
                        viewName = setting.SettingValue;
                        viewSettings = setting.SettingValueEx;
                    }
                }

                if (!string.IsNullOrWhiteSpace(viewName))
                {
                    // The type name is this form's namespace plus the stored name, so only
                    // classes in this namespace can be chosen. An unknown name ends in the catch,
                    // and the default view is loaded.
                    m_SalesTerminalView = (UserControl)Activator.CreateInstance(System.Type.GetType((GetType().Namespace.EndsWith(".") ? GetType().Namespace : GetType().Namespace + ".") + viewName));

                    // The settings screen builds its previews view-only; a fresh editable
                    // instance of each retail layout replaces the reflected one. Restaurant and
                    // front desk layouts are used as created.
                    if (m_SalesTerminalView is SalesTerminalDefaultView)
                        m_SalesTerminalView = new SalesTerminalDefaultView(true, true, false, false);
                    else if (m_SalesTerminalView is SalesTerminalInvoiceGridRightImagesLeftView)
                        m_SalesTerminalView = new SalesTerminalInvoiceGridRightImagesLeftView(true, true, false, false);
                    else if (m_SalesTerminalView is SalesTerminalInvoiceGridLeftImagesRightView)
                        m_SalesTerminalView = new SalesTerminalInvoiceGridLeftImagesRightView(true, true, false, false);
                    else if (m_SalesTerminalView is SalesTerminalInvoiceGridRightImagesGroupsLeftView)
                        m_SalesTerminalView = new SalesTerminalInvoiceGridRightImagesGroupsLeftView(true, true, true, false);
                    else if (m_SalesTerminalView is SalesTerminalInvoiceGridLeftImagesGroupsRightView)
                        m_SalesTerminalView = new SalesTerminalInvoiceGridLeftImagesGroupsRightView(true, true, true, false);
                    else if (m_SalesTerminalView is SalesTerminalInvoiceGridRightView)
                        m_SalesTerminalView = new SalesTerminalInvoiceGridRightView(true, true, false, false);
                    else if (m_SalesTerminalView is SalesTerminalInvoiceGridTopView)
                        m_SalesTerminalView = new SalesTerminalInvoiceGridTopView(true, true, false, false);
                    else if (m_SalesTerminalView is SalesTerminalInvoiceGridLeftView)
                        m_SalesTerminalView = new SalesTerminalInvoiceGridLeftView(true, true, false, false);

                    pnlMain.Controls.Add(m_SalesTerminalView);
                    m_SalesTerminalView.Dock = DockStyle.Fill;

                    // Settings must be a JSON object whose values are all strings. If parsing
                    // fails the view stays and the error is only logged.
                    if (!string.IsNullOrWhiteSpace(viewSettings) && m_SalesTerminalView is ISalesTerminalView)
                    {
                        ((ISalesTerminalView)m_SalesTerminalView).SetViewSettings(JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(viewSettings));
                    }
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }
            finally
            {
                //If no view is selected, load default ones
                if (m_SalesTerminalView == null)
                {
                    m_SalesTerminalView = new SalesTerminalDefaultView(true, true, false, false);
                    pnlMain.Controls.Add(m_SalesTerminalView);
                    m_SalesTerminalView.Dock = DockStyle.Fill;
                }
            }

            // Splitter proportions are only set when no layout settings are stored. They are
            // fractions of the primary screen's working width.
            if (string.IsNullOrWhiteSpace(viewSettings) && m_SalesTerminalView is SaleOrderControl)
            {
                SplitContainer splitter = ((SaleOrderControl)m_SalesTerminalView).splitterMain;
                double share = 0.0;

                if (m_SalesTerminalView is SalesTerminalInvoiceGridRightImagesLeftView || m_SalesTerminalView is SalesTerminalInvoiceGridRightImagesGroupsLeftView)
                    share = 0.7;
                else if (m_SalesTerminalView is SalesTerminalInvoiceGridLeftImagesRightView || m_SalesTerminalView is SalesTerminalInvoiceGridLeftImagesGroupsRightView)
                    share = 0.3;
                else if (m_SalesTerminalView is SalesTerminalInvoiceGridRightView)
                    share = 0.25;
                else if (m_SalesTerminalView is SalesTerminalInvoiceGridLeftView)
                    share = 0.75;

                // The distance has to fit the splitter as it is laid out now.
                int distance = (int)(Screen.PrimaryScreen.WorkingArea.Width * share);
                if (splitter != null && share > 0.0 && distance > splitter.Panel1MinSize && distance < splitter.Width - splitter.Panel2MinSize)
                    splitter.SplitterDistance = distance;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblMain;

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblMain = new TableLayoutPanelEx();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 550);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMain.Controls.Add(this.pnlMain, 0, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMain.Size = new System.Drawing.Size(800, 550);
            this.tblMain.TabIndex = 1;
            // 
            // SalesTerminalWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SalesTerminalWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sales Terminal";
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
