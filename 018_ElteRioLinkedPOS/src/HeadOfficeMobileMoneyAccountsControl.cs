/*
 * Lists head-office mobile money accounts in a grid and opens a modal editor to add or change one.
 * The grid's load and filter events are both answered by GridCustomers__OnGridViewFilter, which
 * checks view permission, fills a list of VMMobileMoneyAccounts through
 * CClientContext.Current.LinkedPOS and hands it back as a DataTable. The new and edit handlers
 * each check their own permission, open MobileMoneyAccountEditor over the owning form and call
 * RefreshListControl only when the dialog returns OK. A row double-click is sent to the edit
 * button, so it follows the same path as editing.
 */
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class HeadOfficeMobileMoneyAccountsControl : UserControl
    {
        public HeadOfficeMobileMoneyAccountsControl()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void CustomerControl_Load(object sender, EventArgs e)
        {
            // When hosted by the designer the handler returns here, before anything reads
            // CClientContext.Current.
            if (DesignMode)
            {
                return;
            }

            // A column bound to "OfficeName" is shown only in the LinkedPOS_Plus edition; if
            // _Columns has no such column, FirstOrDefault returns null and no column changes.
            if (GridAccounts._Columns != null)
            {
                if (GridAccounts._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    GridAccounts._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.LinkedPOS_Plus;
                }
            }
        }

        private void GridCustomers__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load is a filter call with no filters, so loading and filtering share one
            // permission check and one data path.
            GridCustomers__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridCustomers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Unless the check returns OK, an error is shown and dataSource keeps whatever the
            // grid passed in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK) != enReturnCode.OK)
            {
                // The message is looked up by the return code's name, with the MsgMap entry for
                // the current language as the second argument.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ClientRequestNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ClientRequestNotAllowed]));

                return;
            }

            List<VMMobileMoneyAccounts> _AccountsList = new List<VMMobileMoneyAccounts>();

            // With a null filtersList the ?. operator passes null instead of calling Transform, so
            // the load path requests the list without filters; results come back through the ref
            // list.
            CClientContext.Current.LinkedPOS.GetMobileMoneyAccountsList(filtersList?.Transform(), ref _AccountsList);

            dataSource = _AccountsList.ToDataTable();
        }

        private void GridAccounts__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_CREATE_ACCOUNTS.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ClientRequestNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ClientRequestNotAllowed]));

                return;
            }

            // The editor is disposed when the using block ends, whatever the dialog result; only
            // OK reloads the grid.
            using (MobileMoneyAccountEditor _CurrentObjectEditor = new MobileMoneyAccountEditor())
            {
                if (_CurrentObjectEditor.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    RefreshListControl();
                }
            }
        }

        private void GridAccounts__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_ACCOUNTS.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ClientRequestNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ClientRequestNotAllowed]));

                return;
            }

            // The handler returns without a message when CTypeHelper.IsValid rejects the row.
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            // InjectFrom fills a new VMMobileMoneyAccounts from the row's values, and the editor
            // gets that object in ReadWrite mode.
            VMMobileMoneyAccounts _MmAccount = new VMMobileMoneyAccounts().InjectFrom<VMMobileMoneyAccounts>(_RowData);

            using (MobileMoneyAccountEditor _CurrentObjectEditor = new MobileMoneyAccountEditor() { ObjectMode = enObjectMode.ReadWrite, _MobileMoneyAccount = _MmAccount })
            {
                if (_CurrentObjectEditor.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // The reload happens here; _ShouldRefreshGrid is left as the grid passed it.
                    RefreshListControl();
                }
            }
        }

        private void GridCustomers__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // The double-click is handed to the grid's edit button, so editing from either gesture
            // goes through the same handler.
            GridAccounts.PerformEditButtonClick();
        }

        public void RefreshListControl()
        {
            // The refresh is run through CUtility.InvokeUIMethod with the owning form, and any
            // exception from RefreshCurrentPage is caught and discarded.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try
                {
                    if (GridAccounts != null)
                    {
                        GridAccounts.RefreshCurrentPage(false);
                    }
                }
                catch { }
            });
        }
    }
}
