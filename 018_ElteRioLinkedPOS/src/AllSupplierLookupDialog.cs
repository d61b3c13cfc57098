using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Lookup of every supplier of the user's offices. The caller keeps the filters between
    /// calls through _Filters and _SelectedFilter, and reads the picked supplier from Account.
    /// </summary>
    public partial class AllSupplierLookupDialog : ThemedForm
    {
        #region Variable Declarations
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CSelectedFilter m_SelectedFilter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<CFilter> m_Filters;
        public CSelectedFilter _SelectedFilter { get { return m_SelectedFilter; } set { m_SelectedFilter = value; } }
        public List<CFilter> _Filters { get { return m_Filters; } set { m_Filters = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Account;
        /// <summary>
        /// The picked supplier; null until a row is confirmed.
        /// </summary>
        public VMAccounts Account { get { return m_Account; } }
        #endregion

        public AllSupplierLookupDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }

        private void AllSupplierLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }

            Text = CLocale.GetTextByName("SUPPLIERS", "Suppliers");
            DGVList.ShowColumn("OfficeName", CClientContext.Current.LinkedPOS.Edition == enEdition.Hub);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void DGVList__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The last filter is put back before loading, so the lookup reopens as it was left.
            DGVList._SelectedFilter = _SelectedFilter;
            DGVList__OnGridViewFilter(m_Filters, includeImages, ref dataSource);
        }

        private void DGVList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            CClientContext.Current.LinkedPOS.GetSupplierList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList?.Transform(), includeImages);
            m_Filters = filtersList;
            m_SelectedFilter = DGVList._SelectedFilter;
        }

        private void DGVList__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (!CTypeHelper.IsValid(_RowData)) { return; }
            m_Account = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _RowData);
            DialogResult = DialogResult.OK;
        }

        private void DGVList__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            DGVList__OnOkButtonClicked(_RowIndex, _RowData);
        }

        private void DGVList__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (SupplierEditor dlg = new SupplierEditor() { IsModal = true, ObjectMode = enObjectMode.Add })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    DGVList.RefreshCurrentPage(true);
                }
            }
        }

        private void DGVList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            _ShouldRefreshGrid = false;
            using (SupplierEditor dlg = new SupplierEditor()
            {
                IsModal = true,
                ObjectMode = enObjectMode.Edit,
                SupplierAccount = new VMAccounts() { AccountIdPK = CTypeHelper.ToStr(_RowData, "AccountIdPK", "") }
            })
            {
                _ShouldRefreshGrid = dlg.ShowDialog(this) == DialogResult.OK;
            }
        }
    }
}
