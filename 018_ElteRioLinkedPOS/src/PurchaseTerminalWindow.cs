/*
 * Hosts a purchase screen in a borderless form that, once loaded, fills the primary screen's
 * working area and shows one layout view. Callers set PurchaseOrder and ObjectMode before the form
 * loads. OnLoad then reads a stored layout name, resolves it to a view type by reflection, and
 * rebuilds the view with the order and mode. It docks the view into pnlMain and hands it settings
 * parsed from JSON. Errors are logged, and if no view was created a default view is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public class PurchaseTerminalWindow : Form
    {
        #region Private Fields

        /// <summary>
        /// Read only once, by OnLoad, which copies it into the view it creates, so it must be set
        /// before the form loads.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;

        /// <summary>
        /// Passed to the view in OnLoad. A value assigned after loading never reaches the view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPurchaseOrders m_PurchaseOrder;
        #endregion

        #region Public Properties
        public enObjectMode ObjectMode
        {
            get
            {
                return m_ObjectMode;
            }
            set
            {
                m_ObjectMode = value;
            }
        }

        public VMPurchaseOrders PurchaseOrder
        {
            get
            {
                return this.m_PurchaseOrder;
            }
            set
            {
                this.m_PurchaseOrder = value;
            }
        }

        /// <summary>
        /// Holds the hosted layout view. It is null until OnLoad runs and, once OnLoad finishes,
        /// holds either the configured view or a default one.
        /// </summary>
        public UserControl m_PurchaseTerminalView = null;

        #endregion

        #region Constructors
        public PurchaseTerminalWindow()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region Overridden Methods
        /// <summary>
        /// Chooses the layout view from the "PurchaseTerminalViewName" setting, docks it into
        /// pnlMain and configures it. Failures in creating the view are logged, not thrown. A view
        /// that is created but cannot take its settings stays on screen without them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer there is no settings store or screen to size against, so setup stops
            // here.
            if (this.DesignMode)
            {
                return;
            }
            this.Text = "PURCHASES";
            // The working area leaves out the taskbar. Together with the borderless style, this
            // makes the window cover the usable screen.
            this.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            this.Location = new System.Drawing.Point(0, 0);

            var PurchaseTerminalViewNameSettingValue = new VMSettings();

            try
            {
                if (PurchaseTerminalViewNameSettingValue.LoadSetting("PurchaseTerminalViewName") && string.IsNullOrWhiteSpace(PurchaseTerminalViewNameSettingValue.SettingValue) == false)
                {
                    // The layout is named by its bare class name and resolved in this form's
                    // namespace, so "PurchaseTerminalInvoiceGridTopView" becomes
                    // "ElteRio.LinkedPOS.PurchaseTerminalInvoiceGridTopView". Type.GetType
                    // searches only this assembly and mscorlib for a name without an assembly, so
                    // an unknown name yields null and CreateInstance throws. The outer catch logs
                    // it and the finally block shows the fallback view.
                    m_PurchaseTerminalView = (UserControl)(Activator.CreateInstance(Type.GetType((this.GetType().Namespace.EndsWith(".") ? this.GetType().Namespace : this.GetType().Namespace + ".") + PurchaseTerminalViewNameSettingValue.SettingValue)));
                    // The reflected instance only identifies the layout type. Each listed type is
                    // created again with the order and mode set, and any other type is used as
                    // created, without them.
                    if (m_PurchaseTerminalView != null)
                    {
                        if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridRightImagesLeftView)
                        {
                            m_PurchaseTerminalView = new PurchaseTerminalInvoiceGridRightImagesLeftView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                        }
                        else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridLeftImagesRightView)
                        {
                            m_PurchaseTerminalView = new PurchaseTerminalInvoiceGridLeftImagesRightView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                        }
                        else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridTopView)
                        {
                            m_PurchaseTerminalView = new PurchaseTerminalInvoiceGridTopView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                        }
                        else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridLeftImagesGroupsRightView)
                        {
                            m_PurchaseTerminalView = new PurchaseTerminalInvoiceGridLeftImagesGroupsRightView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                        }
                        else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridRightImagesGroupsLeftView)
                        {
                            m_PurchaseTerminalView = new PurchaseTerminalInvoiceGridRightImagesGroupsLeftView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                        }
                        else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridLeftView)
                        {
                            m_PurchaseTerminalView = new PurchaseTerminalInvoiceGridLeftView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                        }
                        else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridRightView)
                        {
                            m_PurchaseTerminalView = new PurchaseTerminalInvoiceGridRightView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                        }
                    }

                    // This adds the view to pnlMain. If the cast below fails because the view does
                    // not implement IPurchaseTerminalView, the inner catch logs it and the view
                    // stays.
                    this.pnlMain.Controls.Add(this.m_PurchaseTerminalView);
                    this.m_PurchaseTerminalView.Dock = DockStyle.Fill;
                    try
                    {
                        // SettingValueEx is read as a JSON object of string pairs, such as
                        // {"a":"b"}. Malformed JSON throws and is logged here, so the view keeps
                        // running with its own defaults.
                        if (this.m_PurchaseTerminalView != null)
                            ((IPurchaseTerminalView)(this.m_PurchaseTerminalView)).SetViewSettings(JsonConvert.DeserializeObject<Dictionary<string, string>>(PurchaseTerminalViewNameSettingValue.SettingValueEx));
                    }
                    catch (Exception exc)
                    {
                        CLoggingHelper.INSTANCE.Write(exc);
                    }
                }
                else
                {
                    // With no layout configured, the default view gets the order and mode, and the
                    // panel is cleared so it holds only this view.
                    m_PurchaseTerminalView = new PurchaseTerminalDefaultView() { PurchaseOrder = this.m_PurchaseOrder, ObjectMode = this.m_ObjectMode };
                    this.pnlMain.Controls.Clear();
                    this.pnlMain.Controls.Add(this.m_PurchaseTerminalView);
                    this.m_PurchaseTerminalView.Dock = DockStyle.Fill;
                    try
                    {
                        if (this.m_PurchaseTerminalView != null)
                            ((IPurchaseTerminalView)(this.m_PurchaseTerminalView)).SetViewSettings(new Dictionary<string, string>());
                    }
                    catch (Exception exc)
                    {
                        CLoggingHelper.INSTANCE.Write(exc);
                    }

                }
            }
            catch (Exception exc)
            {
                // This catches a failed type lookup, instantiation or cast. m_PurchaseTerminalView
                // then stays null, and the finally block fills the gap.
                CLoggingHelper.INSTANCE.Write(exc);
            }
            finally
            {
                // This runs after the try or catch, so a view is placed whenever none was
                // assigned. The fallback receives neither PurchaseOrder nor ObjectMode.
                if (m_PurchaseTerminalView == null)
                {
                    m_PurchaseTerminalView = new PurchaseTerminalDefaultView(false, false, false);
                    this.pnlMain.Controls.Add(this.m_PurchaseTerminalView);
                    this.m_PurchaseTerminalView.Dock = DockStyle.Fill;
                }

            }

            //Reset some of the split container sizes
            if (m_PurchaseTerminalView != null && string.IsNullOrWhiteSpace(PurchaseTerminalViewNameSettingValue.SettingValue))
            {
                if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridRightImagesLeftView)
                {
                    var viw = m_PurchaseTerminalView as PurchaseTerminalInvoiceGridRightImagesLeftView;
                    if ((viw != null) && (viw.splitterMain != null))
                        viw.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * .70);

                }
                else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridLeftImagesRightView)
                {
                    var viw = m_PurchaseTerminalView as PurchaseTerminalInvoiceGridLeftImagesRightView;
                    if ((viw != null) && (viw.splitterMain != null))
                        viw.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * .30);
                }
                else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridRightImagesGroupsLeftView)
                {
                    var viw = m_PurchaseTerminalView as PurchaseTerminalInvoiceGridRightImagesGroupsLeftView;
                    if ((viw != null) && (viw.splitterMain != null))
                        viw.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * .70);
                }
                else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridLeftImagesGroupsRightView)
                {
                    var viw = m_PurchaseTerminalView as PurchaseTerminalInvoiceGridLeftImagesGroupsRightView;
                    if ((viw != null) && (viw.splitterMain != null))
                        viw.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * .30);
                }
                else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridLeftView)
                {
                    var viw = m_PurchaseTerminalView as PurchaseTerminalInvoiceGridLeftView;
                    if ((viw != null) && (viw.splitterMain != null))
                        viw.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * .75);
                }
                else if (m_PurchaseTerminalView is PurchaseTerminalInvoiceGridRightView)
                {
                    var viw = m_PurchaseTerminalView as PurchaseTerminalInvoiceGridRightView;
                    if ((viw != null) && (viw.splitterMain != null))
                        viw.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * .25);
                }
            }
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// This follows the designer pattern. It disposes the components container only when
        /// disposing from code and the container exists, then lets Form release its controls and
        /// handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// This builds a single-cell table that holds pnlMain, the host for the layout view. The
        /// size, position and title set here are replaced by OnLoad at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PurchaseTerminalWindow));
            tblMain = new TableLayoutPanelEx();
            pnlMain = new PanelEx();
            tblMain.SuspendLayout();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.BackColor = System.Drawing.Color.White;
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblMain.Controls.Add(this.pnlMain, 0, 0);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new System.Drawing.Point(0, 0);
            tblMain.Margin = new Padding(0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 1;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblMain.Size = new System.Drawing.Size(800, 550);
            tblMain.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(0);
            this.pnlMain.Size = new System.Drawing.Size(800, 550);
            this.pnlMain.TabIndex = 0;
            // 
            // PurchaseTerminalWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 550);
            ControlBox = false;
            Controls.Add(tblMain);
            FormBorderStyle = FormBorderStyle.None;
            Icon = Resources.system_icon_16x16;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PurchaseTerminalWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PurchaseTerminalWindow";
            tblMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// This is disposed in Dispose only when it has been assigned.
        /// </summary>
        private IContainer components;

        private TableLayoutPanel tblMain;

        /// <summary>
        /// This is the only container OnLoad places layout views into.
        /// </summary>
        private PanelEx pnlMain;
    }
}
