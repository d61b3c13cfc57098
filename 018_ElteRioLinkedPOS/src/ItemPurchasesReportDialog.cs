using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Filter of the items purchases reports: all items, taxable items or tax exempt items, and the
    /// date range.
    /// </summary>
    public partial class ItemPurchasesReportDialog : ThemedForm
    {
        public ItemPurchasesReportDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enItemSalesReportType m_ItemSalesReportType = enItemSalesReportType.ALL;
        public enItemSalesReportType ItemSalesReportType
        {
            get { return m_ItemSalesReportType; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_FromDate = CTypeHelper.ToStartOfDay(DateTime.Today).Value;
        public DateTime FromDate
        {
            get { return m_FromDate; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_ToDate = CTypeHelper.ToEndOfDay(DateTime.Today).Value;
        public DateTime ToDate
        {
            get { return m_ToDate; }
        }

        private void ItemPurchasesReportDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            fldDateFrom._Value = m_FromDate;
            fldDateTo._Value = m_ToDate;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbTaxable.Checked) m_ItemSalesReportType = enItemSalesReportType.TAXABLE;
            else if (rbTaxExempt.Checked) m_ItemSalesReportType = enItemSalesReportType.TAX_EXEMPT;
            else m_ItemSalesReportType = enItemSalesReportType.ALL;
            m_FromDate = CTypeHelper.ToStartOfDay(fldDateFrom._Value ?? DateTime.Today).Value;
            m_ToDate = CTypeHelper.ToEndOfDay(fldDateTo._Value ?? DateTime.Today).Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
