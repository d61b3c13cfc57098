/*
 * Full-screen, borderless window that hosts one quotation terminal view, chosen at load time from
 * the "QuotationTerminalViewName" setting. Callers set Quotation and ObjectMode before the form
 * loads, because OnLoad copies them into the view it builds. The setting value names a type in the
 * window's own namespace. That type is created by reflection; a known view type is then rebuilt
 * with the quotation and mode, and the view gets the JSON dictionary stored in the setting's
 * extended value. If setup fails before a view exists, the error is logged and a default view is
 * shown. A last step sizes the splitters of known views as a fraction of the screen width when the
 * setting value is blank.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Form that holds pnlMain inside a single-cell table; OnLoad fills pnlMain with the chosen
    /// view.
    /// </summary>
    public class QuotationTerminalWindow : Form
    {
        #region Form Objects..
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMQuotations m_Quotation;
        [Browsable(false)]
        [ReadOnly(false)]
        public VMQuotations Quotation { get { return m_Quotation; } set { m_Quotation = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        public enObjectMode ObjectMode { get { return m_ObjectMode; } set { m_ObjectMode = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_QuotationId = string.Empty;
        public string QuotationId { get { return m_QuotationId; } set { m_QuotationId = value; } }
        #endregion

        /// <summary>
        /// Hosted view; null until OnLoad runs, then either the configured view or the default
        /// view.
        /// </summary>
        private UserControl m_QuotationTerminalView;

        public QuotationTerminalWindow()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer there is no client context or setting store, so building the view is
            // skipped.
            if (DesignMode)
            {
                return;
            }

            // Points the current user's sale desk at this machine's configured desk before any
            // view is built.
            CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

            Text = CLocale.GetTextByName("QUOTATION");

            // The form has no border, so sizing it to the primary screen's working area from the
            // top-left corner makes it cover the screen except the taskbar.
            Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

            Location = new Point(0, 0);

            // Declared outside the try so the finally block and the splitter step below can still
            // read SettingValue.
            VMSettings setting = new VMSettings();
            try
            {
                //load type of saletiminal we want to use for this window
                if (setting.LoadSetting("QuotationTerminalViewName")
                    && !string.IsNullOrWhiteSpace(setting.SettingValue))
                {
                    // Builds the full type name by appending a dot to the namespace only when it
                    // lacks one; for example, "QuotationTerminalInvoiceGridTopView" becomes
                    // "ElteRio.LinkedPOS.QuotationTerminalInvoiceGridTopView". If no such type is
                    // found, GetType returns null, CreateInstance throws, and the catch block logs
                    // the error.
                    m_QuotationTerminalView = (UserControl)Activator.CreateInstance(System.Type.GetType((GetType().Namespace.EndsWith(".") ? GetType().Namespace : GetType().Namespace + ".") + setting.SettingValue));

                    if (m_QuotationTerminalView != null)
                    {
                        // The reflected instance only identifies the type. Known types are
                        // replaced by a new instance that carries Quotation and ObjectMode, while
                        // any other UserControl type is kept as created, without them.
                        if (m_QuotationTerminalView is QuotationTerminalInvoiceGridLeftImagesGroupsRightView)
                        {
                            m_QuotationTerminalView = new QuotationTerminalInvoiceGridLeftImagesGroupsRightView() { Quotation = m_Quotation, ObjectMode = m_ObjectMode };
                        }
                        else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridRightImagesGroupsLeftView)
                        {
                            m_QuotationTerminalView = new QuotationTerminalInvoiceGridRightImagesGroupsLeftView() { Quotation = m_Quotation, ObjectMode = m_ObjectMode };
                        }
                        else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridTopView)
                        {
                            m_QuotationTerminalView = new QuotationTerminalInvoiceGridTopView() { Quotation = m_Quotation, ObjectMode = m_ObjectMode };
                        }
                        else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridLeftImagesRightView)
                        {
                            m_QuotationTerminalView = new QuotationTerminalInvoiceGridLeftImagesRightView() { Quotation = m_Quotation, ObjectMode = m_ObjectMode };
                        }
                        else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridRightImagesLeftView)
                        {
                            m_QuotationTerminalView = new QuotationTerminalInvoiceGridRightImagesLeftView() { Quotation = m_Quotation, ObjectMode = m_ObjectMode };
                        }
                        else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridRightView)
                        {
                            m_QuotationTerminalView = new QuotationTerminalInvoiceGridRightView() { Quotation = m_Quotation, ObjectMode = m_ObjectMode };
                        }
                        else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridLeftView)
                        {
                            m_QuotationTerminalView = new QuotationTerminalInvoiceGridLeftView() { Quotation = m_Quotation, ObjectMode = m_ObjectMode };
                        }
                    }

                    // The view is added to the panel before its settings are applied.
                    pnlMain.Controls.Add(m_QuotationTerminalView);
                    m_QuotationTerminalView.Dock = DockStyle.Fill;

                    // The cast to IQuotationTerminalView and the JSON parse of SettingValueEx can
                    // throw. The error is then logged, but the view already in the panel stays,
                    // because the finally block acts only when the view is null.
                    if (m_QuotationTerminalView != null)
                    {
                        ((IQuotationTerminalView)m_QuotationTerminalView).SetViewSettings(JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(setting.SettingValueEx));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the window still opens.
                CLoggingHelper.INSTANCE.Write(ex);
            }
            finally
            {
                //If no view is selected, load default ones
                if (m_QuotationTerminalView == null)
                {
                    // Runs when the setting is missing or blank, or when creation failed before a
                    // view was assigned.
                    m_QuotationTerminalView = new QuotationTerminalDefaultView(                               
                                true,
                                true,
                                true,
                                false);
                    // The default view is docked into the same panel as a configured view would
                    // be.
                    pnlMain.Controls.Add(m_QuotationTerminalView);
                    m_QuotationTerminalView.Dock = DockStyle.Fill;
                }
            }

            if (m_QuotationTerminalView != null 
                && string.IsNullOrWhiteSpace(setting.SettingValue))
            {
                if (m_QuotationTerminalView is QuotationTerminalInvoiceGridRightImagesLeftView)
                {
                    var view = m_QuotationTerminalView as QuotationTerminalInvoiceGridRightImagesLeftView;

                    // Splitter distance is a fraction of the working-area width, truncated by the
                    // int cast; for example, 0.7 × 1920 gives 1344 pixels for the images or groups
                    // side on the right.
                    if (view != null && view.splitterMain != null)
                        view.splitterMain.SplitterDistance = (int)((float)Screen.PrimaryScreen.WorkingArea.Width * 0.7);
                }
                else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridLeftImagesRightView)
                {
                    var view = m_QuotationTerminalView as QuotationTerminalInvoiceGridLeftImagesRightView;

                    // A width of 0.3 × 1920 = 576 pixels places the splitter near the left edge.
                    if (view != null && view.splitterMain != null)
                        view.splitterMain.SplitterDistance = (int)((float)Screen.PrimaryScreen.WorkingArea.Width * 0.3);
                }
                else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridRightImagesGroupsLeftView)
                {
                    var view = m_QuotationTerminalView as QuotationTerminalInvoiceGridRightImagesGroupsLeftView;

                    if (view != null && view.splitterMain != null)
                        view.splitterMain.SplitterDistance = (int)((float)Screen.PrimaryScreen.WorkingArea.Width * 0.7);
                }
                else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridLeftImagesGroupsRightView)
                {
                    var view = m_QuotationTerminalView as QuotationTerminalInvoiceGridLeftImagesGroupsRightView;

                    if (view != null && view.splitterMain != null)
                        view.splitterMain.SplitterDistance = (int)((float)Screen.PrimaryScreen.WorkingArea.Width * 0.3);
                }
                else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridRightView)
                {
                    var view = m_QuotationTerminalView as QuotationTerminalInvoiceGridRightView;

                    // A width of 0.25 × 1366 = 341.5 pixels is truncated to 341.
                    if (view != null && view.splitterMain != null)
                        view.splitterMain.SplitterDistance = (int)((float)Screen.PrimaryScreen.WorkingArea.Width * 0.25);
                }
                else if (m_QuotationTerminalView is QuotationTerminalInvoiceGridLeftView)
                {
                    var view = m_QuotationTerminalView as QuotationTerminalInvoiceGridLeftView;

                    // A width of 0.75 × 1920 gives 1440 pixels.
                    if (view != null && view.splitterMain != null)
                        view.splitterMain.SplitterDistance = (int)((float)Screen.PrimaryScreen.WorkingArea.Width * 0.75);
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when called from Dispose(), then lets the base
        /// form release its controls.
        /// </summary>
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
        /// <summary>
        /// Single-row, single-column table that fills the form and holds pnlMain in its only cell.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMain;

        /// <summary>
        /// Creates the panel and table, places the panel in cell (0,0), and sets the form to
        /// borderless with no minimise or maximise box. The 800x550 client size is replaced by the
        /// screen size in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesTerminalWindow));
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
            // QuotationTerminalWindow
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
