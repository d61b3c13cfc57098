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
    /// Lookup of the customers of the user's offices. The caller keeps the filters between calls
    /// through _Filters and _SelectedFilter, and reads the picked customer from Account.
    /// </summary>
    public partial class CustomerLookupDialog : ThemedForm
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
        /// The picked customer; null until a row is confirmed.
        /// </summary>
        public VMAccounts Account { get { return m_Account; } }
        #endregion

        public CustomerLookupDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }

        private void CustomerLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }

            Text = CLocale.GetTextByName("CUSTOMERS", "Customers");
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
            DGVList._SelectedFilter = _SelectedFilter;
            DGVList__OnGridViewFilter(m_Filters, includeImages, ref dataSource);
        }

        private void DGVList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            CClientContext.Current.LinkedPOS.GetCustomerList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList?.Transform(), includeImages);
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
            // The customer editor closes itself after saving and tells so through OnOKDialog.
            bool saved = false;
            using (CustomerEditor dlg = new CustomerEditor() { ObjectMode = enObjectMode.Add })
            {
                dlg.OnOKDialog += () => { saved = true; };
                dlg.ShowDialog(this);
            }
            if (saved)
            {
                DGVList.RefreshCurrentPage(true);
            }
        }

        private void DGVList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            bool saved = false;
            using (CustomerEditor dlg = new CustomerEditor() { ObjectMode = enObjectMode.Edit, CustomerAccountId = CTypeHelper.ToStr(_RowData, "AccountIdPK", "") })
            {
                dlg.OnOKDialog += () => { saved = true; };
                dlg.ShowDialog(this);
            }
            _ShouldRefreshGrid = saved;
        }
    }
}
