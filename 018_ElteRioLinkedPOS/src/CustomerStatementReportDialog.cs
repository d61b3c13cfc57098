using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Filter of the customer statement reports: the customer, picked from the customer lookup, and the date
    /// range.
    /// </summary>
    public partial class CustomerStatementReportDialog : ThemedForm
    {
        /// <summary>
        /// Static, so the lookup reopens with the filter used last in this process.
        /// </summary>
        private static List<CFilter> m_CustomersFilters;
        private static CSelectedFilter m_CustomersSelectedFilter;

        public CustomerStatementReportDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CustomerId = string.Empty;
        public string CustomerId
        {
            get { return m_CustomerId; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CustomerName = string.Empty;
        public string CustomerName
        {
            get { return m_CustomerName; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_FromDate = CTypeHelper.ToStartOfDay(DateTime.Today.AddMonths(-1)).Value;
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

        private void CustomerStatementReportDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            fldDateFrom._Value = m_FromDate;
            fldDateTo._Value = m_ToDate;
        }

        private void fldCustomer__OnBrowseClick(BrowseField _Field)
        {
            using (var dlg = new CustomerLookupDialog() { _Filters = m_CustomersFilters, _SelectedFilter = m_CustomersSelectedFilter })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.Account != null)
                {
                    m_CustomersFilters = dlg._Filters;
                    m_CustomersSelectedFilter = dlg._SelectedFilter;
                    fldCustomer._Value = dlg.Account.AccountName;
                    fldCustomer._ValueId = dlg.Account.AccountIdPK;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A statement needs a customer; without one the dialog stays open.
            if (fldCustomer._ValueId == null || string.IsNullOrWhiteSpace(fldCustomer._ValueId.ToString()))
            {
                Msg.Warn(CLocale.GetTextByName("ERR_SELECT_CUSTOMER", "Please select a customer."), this);
                return;
            }
            m_CustomerId = fldCustomer._ValueId.ToString();
            m_CustomerName = fldCustomer._Value;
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
