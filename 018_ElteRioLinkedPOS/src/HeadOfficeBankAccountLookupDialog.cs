using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Picks one head-office bank account from the list kept under Accounting, Head-Office Accounts.
    /// </summary>
    public partial class HeadOfficeBankAccountLookupDialog : ThemedForm
    {
        private VMBankAccounts m_SelectedBankAccount = null;

        /// <summary>
        /// Stays null unless a row is confirmed with OK or a double-click.
        /// </summary>
        public VMBankAccounts SelectedBankAccount
        {
            get { return m_SelectedBankAccount; }
        }

        public HeadOfficeBankAccountLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void GridAccounts__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridAccounts__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridAccounts__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            var accounts = new List<VMBankAccounts>();
            CClientContext.Current.LinkedPOS.GetBankAccountsList(filtersList == null ? null : filtersList.Transform(), ref accounts);
            dataSource = CTypeHelper.ToDataTable<VMBankAccounts>(accounts, true);
        }

        private void GridAccounts__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // An invalid row leaves the dialog open.
            if (!_RowData.IsValid())
                return;
            m_SelectedBankAccount = CValueIjector.InjectFrom(new VMBankAccounts(), _RowData);
            DialogResult = DialogResult.OK;
        }

        private void GridAccounts__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridAccounts__OnOkButtonClicked(_RowIndex, _RowData);
        }
    }
}
