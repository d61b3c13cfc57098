/*
 * Shows the head office's debit card accounts in a grid and opens an editor dialog to create or
 * change them. The grid asks for rows through its load and filter events, and both go through one
 * handler that checks permissions and fetches a fresh list from the LinkedPOS client context. The
 * new and edit handlers also check permissions before opening DebitCardAccountEditor, and an OK
 * result reloads the grid's current page. A double-clicked row is sent through the edit button, so
 * it follows the same path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;


namespace ElteRio.LinkedPOS
{
	[ToolboxItem(false)]
	public partial class HeadOfficeDebitCardAccountsControl : UserControl
	{
		public HeadOfficeDebitCardAccountsControl()
		{
            CLocale.SetLayout(this);

            InitializeComponent();
		}

        private void HeadOfficeCreditCardAccountsControl_Load(object sender, EventArgs e)
        {
            // Returns in the designer so that it never reaches CClientContext at design time.
            if (this.DesignMode) return;

            if (GridAccounts._Columns != null)
            {
                // The OfficeName column is shown only when the edition is Standard, and only if
                // the grid defines a column bound to that property.
                if (GridAccounts._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    GridAccounts._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = (CClientContext.Current.LinkedPOS.Edition == enEdition.Standard);
                }
                
            }
        }

        #region Integration
        private void GridAccounts__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // A null filter list means no filtering, and the handler below passes null on
            // unchanged instead of calling Transform.
            GridAccounts__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridAccounts__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // If the check does not return Success for either the administrator or the
            // view-accounts permission, an access-denied message is shown and dataSource is left
            // untouched.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
                return;
            }


            var vm = new List<VMCardAccounts>();
            CClientContext.Current.LinkedPOS.GetDebitCardAccountsList(filtersList == null ? null : filtersList.Transform(), ref vm);

            // Replaces the grid's data with the fetched list; the true argument is passed to
            // ToDataTable as it stands.
            dataSource = vm.ToDataTable(true);
        }

        private void GridAccounts__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_CREATE_ACCOUNTS.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
                return;
            }

            using (var dlg = new DebitCardAccountEditor())
            {
                // The grid is refreshed only when the dialog returns OK; a cancelled dialog leaves
                // the current page as it is.
                if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    RefreshListControl();
                }
            }
        }

        private void GridAccounts__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_ACCOUNTS.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
                return;
            }

            // Rows that fail IsValid are skipped silently and open no dialog.
            if (_RowData.IsValid() == false) return;

            // Copies the row's values into a new view model, which the editor receives in Edit
            // mode.
            var v = new VMCardAccounts().InjectFrom(_RowData);
            using (var dlg = new DebitCardAccountEditor { ObjectMode = enObjectMode.Edit, _DebitCardAccount = v })
            {
                if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    RefreshListControl();
                }
            }
        }
        private void GridAccounts__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Goes through the edit button so the modify-accounts permission check still applies.
            GridAccounts.PerformEditButtonClick();
        }
        #endregion

        #region Particular Implementation
        public void RefreshListControl()
        {
            // Runs through the parent form's InvokeUIMethod, and any exception from the refresh is
            // swallowed so that it never reaches the caller.
            this.FindForm().InvokeUIMethod((UIMethodDelegate)(() =>
            {
                try
                {
                    if (GridAccounts != null)
                        GridAccounts.RefreshCurrentPage(false);
                }
                catch
                {
                }
            }));
        }
        #endregion
    }
}
