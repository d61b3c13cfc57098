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
    /// Filter of the supplier statement reports: the supplier, picked from the supplier lookup, and the date
    /// range.
    /// </summary>
    public partial class SupplierStatementReportDialog : ThemedForm
    {
        /// <summary>
        /// Static, so the lookup reopens with the filter used last in this process.
        /// </summary>
        private static List<CFilter> m_SuppliersFilters;
        private static CSelectedFilter m_SuppliersSelectedFilter;

        public SupplierStatementReportDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierId = string.Empty;
        public string SupplierId
        {
            get { return m_SupplierId; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierName = string.Empty;
        public string SupplierName
        {
            get { return m_SupplierName; }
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

        private void SupplierStatementReportDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            fldDateFrom._Value = m_FromDate;
            fldDateTo._Value = m_ToDate;
        }

        private void fldSupplier__OnBrowseClick(BrowseField _Field)
        {
            using (var dlg = new AllSupplierLookupDialog() { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.Account != null)
                {
                    m_SuppliersFilters = dlg._Filters;
                    m_SuppliersSelectedFilter = dlg._SelectedFilter;
                    fldSupplier._Value = dlg.Account.AccountName;
                    fldSupplier._ValueId = dlg.Account.AccountIdPK;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A statement needs a supplier; without one the dialog stays open.
            if (fldSupplier._ValueId == null || string.IsNullOrWhiteSpace(fldSupplier._ValueId.ToString()))
            {
                Msg.Warn(CLocale.GetTextByName("ERR_SELECT_SUPPLIER", "Please select a supplier."), this);
                return;
            }
            m_SupplierId = fldSupplier._ValueId.ToString();
            m_SupplierName = fldSupplier._Value;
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
