/*
 * Shows bank accounts in a docked grid. Rows are fetched from the LinkedPOS client context on load
 * and on each filter, but only after a permission check. A refused check shows an error and leaves
 * the data source as it was. New and Edit open a modal BankAccountEditor, and a row double-click
 * is routed through the Edit handler. When the editor closes with OK, RefreshListControl reloads
 * the grid's current page on the owning form's UI thread.
 */
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.ComponentModel;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class HeadOfficeBankAccountsControl : UserControl
    {
        #region Constructors
        public HeadOfficeBankAccountsControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        #endregion
        #region EventHandlers

        private void HeadOfficeBankAccountsControl_Load(object sender, System.EventArgs e)
        {
            // Skips the client context lookup while the control is hosted in the designer.
            if (DesignMode)
                return;

            if (GridAccounts._Columns != null)
            {
                // Only acts if a column bound to OfficeName exists; that column is shown only for
                // EnterpriseEditionNG, and without it the grid is left unchanged.
                if (GridAccounts._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    GridAccounts._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.EnterpriseEditionNG;
                }
            }
        }

        private void GridAccounts__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load reuses the filter handler with a null filter list, so both paths
            // share one permission check and fetch.
            GridAccounts__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridAccounts__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // On refusal the method returns without assigning dataSource, so the grid keeps the
            // table it passed in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 123 }) != Exceptions.enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.NOT_ENOUGH_RIGHTS.ToString(), Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.NOT_ENOUGH_RIGHTS]));
                return;
            }
            var accounts = new System.Collections.Generic.List<VMBankAccounts>();
            // A null filter list is passed on as null rather than being transformed.
            CClientContext.Current.LinkedPOS.GetBankAccountsList(filtersList == null ? null : filtersList.Transform(), ref accounts);
            // Property names of VMBankAccounts must match the columns' DataPropertyName values,
            // such as AccountNumber or StatusName, for cells to fill.
            dataSource = CTypeHelper.ToDataTable<VMBankAccounts>(accounts, true);
        }

        private void GridAccounts__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 124 }) != Exceptions.enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.NOT_ENOUGH_RIGHTS.ToString(), Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.NOT_ENOUGH_RIGHTS]));
                return;
            }

            using (var editor = new BankAccountEditor())
            {
                if (editor.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    RefreshListControl();
                }
            }
        }

        private void GridAccounts__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 125 }) != Exceptions.enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.NOT_ENOUGH_RIGHTS.ToString(), Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.NOT_ENOUGH_RIGHTS]));
                return;
            }

            // Rows failing IsValid are ignored silently, with no message.
            if (!_RowData.IsValid())
                return;

            // Copies the row's values into a fresh VMBankAccounts, which the editor receives in
            // EXIST mode.
            var _SelBankAccount = CValueIjector.InjectFrom(new VMBankAccounts(), _RowData);

            using (var dlg = new BankAccountEditor()
            {
                ObjectMode = enObjectMode.EXIST,
                _BankAccount = _SelBankAccount
            })
            {
                // _ShouldRefreshGrid is never set; the reload happens through RefreshListControl
                // instead.
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    RefreshListControl();
                }
            }
        }

        private void GridAccounts__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Routes a double-click through the Edit handler, so the same permission and row
            // checks apply.
            GridAccounts.PerformEditButtonClick();
        }

        #endregion
        #region Methods

        public void RefreshListControl()
        {
            // Marshals the refresh to the form's thread; any exception from the refresh is
            // swallowed.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try
                {
                    if (GridAccounts != null)
                        GridAccounts.RefreshCurrentPage(false);
                }
                catch
                {
                }
            });
        }

        #endregion
    }
}
