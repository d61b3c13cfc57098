using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows the supplier of a purchase and lets the user pick another one through the supplier
    /// lookup. Starts with the walk-in supplier.
    /// </summary>
    public class SupplierSelectionControl : UserControl
    {
        private IContainer components;
        private PanelEx pnlSupplierWrapper;
        private Button btnBrowseSupplier;
        private TableLayoutPanelEx tblSupplierWrapper;
        public Label lblSupplierName;

        /// <summary>
        /// Raised when the user picks a supplier in the lookup; Reset and the Supplier setter do
        /// not raise it.
        /// </summary>
        public event BrowseSupplierClickHandler _TextChanged;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Supplier;
        [Browsable(false)]
        public VMAccounts Supplier
        {
            get { return m_Supplier; }
            set
            {
                m_Supplier = value;
                if (m_Supplier != null && lblSupplierName != null && !string.IsNullOrWhiteSpace(m_Supplier.AccountName))
                    lblSupplierName.Text = m_Supplier.AccountName;
            }
        }

        public SupplierSelectionControl()
        {
            InitializeComponent();
        }

        private void SupplierSelectionControl_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            btnBrowseSupplier.Text = CLocale.GetTextByName(btnBrowseSupplier.Text);
            if (m_Supplier == null)
                Reset();
        }

        /// <summary>
        /// Static, so every instance shares the last lookup filters.
        /// </summary>
        private static List<CFilter> m_SuppliersFilters;
        private static CSelectedFilter m_SuppliersSelectedFilter;

        private void btnBrowseSupplier_Click(object sender, EventArgs e)
        {
            using (AllSupplierLookupDialog dlg = new AllSupplierLookupDialog() { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    m_SuppliersFilters = dlg._Filters;
                    m_SuppliersSelectedFilter = dlg._SelectedFilter;

                    // Only an active account can be picked.
                    if (dlg.Account.AccountStatusIdFK != (int)enAccountStatus.Active)
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NOT_ACTIVE", "The Account is not active."));
                        return;
                    }

                    m_Supplier = dlg.Account;
                    lblSupplierName.Text = m_Supplier.AccountName;

                    if (_TextChanged != null)
                        _TextChanged.Invoke(this);
                }
            }
        }

        public void Reset()
        {
            Supplier = new VMAccounts(POSConstants.ACCOUNT_Walk_In_Supplier);
            btnBrowseSupplier.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tblSupplierWrapper = new TableLayoutPanelEx(this.components);
            this.btnBrowseSupplier = new Button();
            this.lblSupplierName = new Label();
            this.pnlSupplierWrapper = new PanelEx();
            this.tblSupplierWrapper.SuspendLayout();
            this.pnlSupplierWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblSupplierWrapper
            // 
            this.tblSupplierWrapper.ColumnCount = 2;
            this.tblSupplierWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblSupplierWrapper.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tblSupplierWrapper.Controls.Add(this.btnBrowseSupplier, 1, 0);
            this.tblSupplierWrapper.Controls.Add(this.lblSupplierName, 0, 0);
            this.tblSupplierWrapper.Dock = DockStyle.Fill;
            this.tblSupplierWrapper.Margin = new Padding(0);
            this.tblSupplierWrapper.Name = "tblSupplierWrapper";
            this.tblSupplierWrapper.RowCount = 1;
            this.tblSupplierWrapper.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblSupplierWrapper.TabIndex = 0;
            // 
            // btnBrowseSupplier
            // 
            this.btnBrowseSupplier.Dock = DockStyle.Fill;
            this.btnBrowseSupplier.FlatStyle = FlatStyle.Flat;
            this.btnBrowseSupplier.Margin = new Padding(0);
            this.btnBrowseSupplier.Name = "btnBrowseSupplier";
            this.btnBrowseSupplier.TabIndex = 2;
            this.btnBrowseSupplier.Text = "SUPPLIER";
            this.btnBrowseSupplier.UseVisualStyleBackColor = true;
            this.btnBrowseSupplier.Click += new EventHandler(this.btnBrowseSupplier_Click);
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.Dock = DockStyle.Fill;
            this.lblSupplierName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplierName.Margin = new Padding(3);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.TabIndex = 3;
            this.lblSupplierName.Text = "...";
            this.lblSupplierName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlSupplierWrapper
            // 
            this.pnlSupplierWrapper.Controls.Add(this.tblSupplierWrapper);
            this.pnlSupplierWrapper.Dock = DockStyle.Fill;
            this.pnlSupplierWrapper.Margin = new Padding(0);
            this.pnlSupplierWrapper.Name = "pnlSupplierWrapper";
            this.pnlSupplierWrapper.TabIndex = 1;
            // 
            // SupplierSelectionControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlSupplierWrapper);
            this.Margin = new Padding(0);
            this.Name = "SupplierSelectionControl";
            this.Size = new Size(350, 48);
            this.Load += new EventHandler(this.SupplierSelectionControl_Load);
            this.tblSupplierWrapper.ResumeLayout(false);
            this.pnlSupplierWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
