using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Filter of the sale and purchase order reports: the order type and the date range.
    /// </summary>
    public partial class SalePurchaseOrdersReportDialog : ThemedForm
    {
        public SalePurchaseOrdersReportDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_OrderType = (int)enOrderType.ALL;
        /// <summary>
        /// -1 means all order types; otherwise the enOrderType value (OFFLINE or ONLINE).
        /// </summary>
        public int OrderType
        {
            get { return m_OrderType; }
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

        private void SalePurchaseOrdersReportDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            fldDateFrom._Value = CTypeHelper.ToStartOfDay(DateTime.Today.AddMonths(-1));
            fldDateTo._Value = CTypeHelper.ToEndOfDay(DateTime.Today);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbOffline.Checked) m_OrderType = (int)enOrderType.OFFLINE;
            else if (rbOnline.Checked) m_OrderType = (int)enOrderType.ONLINE;
            else m_OrderType = (int)enOrderType.ALL;
            // The range always covers whole days, from the start of the first to the end of the last.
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
