using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Lets the cashier pick the invoice tax rules of the restaurant order, as the discount
    /// selection does for discount rules. The rules already applied start checked; OK replaces
    /// the order's invoice tax rules with the checked ones and marks them as customised, and the
    /// caller then totals the order again.
    /// </summary>
    public class RestuOrderTaxSelectionDialog : ThemedForm
    {
        private VMRestuOrder m_RestuOrder;
        public VMRestuOrder RestuOrder
        {
            get { return m_RestuOrder; }
            set { m_RestuOrder = value; }
        }

        private List<VMTaxDefinitions> m_TaxDefinitions = new List<VMTaxDefinitions>();
        private CheckedListBox lstTaxRules;
        private Button btnOK;
        private Button btnCancel;

        public RestuOrderTaxSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void RestuOrderTaxSelectionDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("INVOICE_TAXES", "Invoice Taxes");
            btnOK.Text = CLocale.GetTextByName("OK", "OK");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");

            DataTable dataTable = null;
            CClientContext.Current.LinkedPOS.GetInvoiceTaxDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref m_TaxDefinitions, (List<CDFilter>)null, ref dataTable, false);
            if (m_TaxDefinitions == null) m_TaxDefinitions = new List<VMTaxDefinitions>();

            foreach (VMTaxDefinitions taxDefinition in m_TaxDefinitions)
            {
                bool applied = m_RestuOrder?.AppliedInvoiceTaxRuleList?.Exists(t => t.TaxDefinition != null && t.TaxDefinition.TaxDefinitionIdPK == taxDefinition.TaxDefinitionIdPK) == true;
                lstTaxRules.Items.Add(string.Format("{0} ({1})", taxDefinition.TaxDefinitionName, taxDefinition.TaxAmountOrPercentText), applied);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_RestuOrder != null)
            {
                if (m_RestuOrder.AppliedInvoiceTaxRuleList == null)
                    m_RestuOrder.AppliedInvoiceTaxRuleList = new List<VMTaxDefinitionSold>();

                m_RestuOrder.AppliedInvoiceTaxRuleList.Clear();
                m_RestuOrder.HasCustomizedOrderTaxRules = 1;
                foreach (int index in lstTaxRules.CheckedIndices)
                    m_RestuOrder.AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(m_TaxDefinitions[index]));
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            TableLayoutPanel tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(8) };
            this.lstTaxRules = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Font = new Font("Arial", 12F), Name = "lstTaxRules" };
            this.btnOK = new Button { Dock = DockStyle.Fill, Text = "OK", Name = "btnOK" };
            this.btnCancel = new Button { Dock = DockStyle.Fill, Text = "CANCEL", Name = "btnCancel" };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            tblMain.SuspendLayout();
            this.SuspendLayout();
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tblMain.Controls.Add(this.lstTaxRules, 0, 0);
            tblMain.SetColumnSpan(this.lstTaxRules, 2);
            tblMain.Controls.Add(this.btnOK, 0, 1);
            tblMain.Controls.Add(this.btnCancel, 1, 1);
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 360);
            this.Controls.Add(tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestuOrderTaxSelectionDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "INVOICE_TAXES";
            this.Load += new EventHandler(this.RestuOrderTaxSelectionDialog_Load);
            tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
