/*
 * Shows the office list in a grid and controls who may add or edit offices. On load, the New and
 * Edit buttons are shown only for the enterprise edition running in MLSERVER client mode. The
 * grid's first load calls the filter handler with no filters. That handler checks view rights,
 * fetches the offices and turns them into a DataTable. Add and edit each open an OrgOfficeEditor
 * dialog, and the grid is refreshed only when the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.ComponentModel;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class OrgOfficesListControl : System.Windows.Forms.UserControl
    {
        #region Constructors

        public OrgOfficesListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region Methods - Events From UI

        private void OrgOfficesControl_Load(object sender, EventArgs e)
        {
            // Leaves the buttons alone in the designer, so only running instances read the
            // license.
            if (DesignMode)
                return;

            if (CLicenseInfo.INSTANCE.Edition == enEdition.ENT)
            {
                // Only Machine Learning Server can manage offices.
                if (CLicenseInfo.INSTANCE.ClientMode == enClientMode.MLSERVER)
                {
                    // New starts hidden from the designer setup, so any other edition or mode
                    // keeps it hidden.
                    this.GridOffices._ShowNewButton = true;
                    this.GridOffices._ShowEditButton = true;
                }
            }
        }

        #endregion

        #region Methods - Events From UI Grids
        private void GridOffices__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load has no filter, so it reuses the filter path with null, which asks for
            // the full list.
            this.GridOffices__OnGridViewFilter(null, includeImages, ref dataSource);
        }
        private void GridOffices__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Either the view-office right or system administrator is enough. On failure
            // dataSource is left as the grid passed it in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_OFFICE_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.MSG_NO_RIGHTS_ACCESS.ToString(),
                                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.MSG_NO_RIGHTS_ACCESS]));
                return;
            }

          
            List<VMOrgOffices> lstOffices = new List<VMOrgOffices>();
            // A null filter list is passed on as null rather than transformed. The grid's
            // DataPropertyName values such as StateOrProvince must match VMOrgOffices property
            // names.
            CClientContext.Current.LinkedPOS.GetOfficesList(ref lstOffices, filtersList == null ? null : filtersList.Transform());
            dataSource = lstOffices.ToDataTable(true);
        }
        private void GridOffices__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_OFFICE_PROFILE.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale. GetTextByName(enReturnCode.MSG_NO_RIGHTS_ACCESS.ToString(),
                                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.MSG_NO_RIGHTS_ACCESS]));
                return;
            }
            using (var newOffice = new OrgOfficeEditor { OfficeProfile = new VMOrgOffices {Action = enAction.Create }})
            {
               if( newOffice.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    // Cancelling the dialog leaves the current page as it was.
                    GridOffices.RefreshCurrentPage();
                }
            }
        }
        private void GridOffices__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Set to false first, so every early return, whether for missing rights or the wrong
            // edition or mode, tells the grid not to refresh.
            _ShouldRefreshGrid = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_OFFICE_PROFILE.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.MSG_NO_RIGHTS_ACCESS.ToString(),
                                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.MSG_NO_RIGHTS_ACCESS]));
                return;
            }
            // Repeats the load-time license check, so this handler opens no editor outside
            // enterprise MLSERVER, however it is reached.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.ENT)
            {
                // Only Machine Learning Server can manage offices.
                if (CLicenseInfo.INSTANCE.ClientMode == enClientMode.MLSERVER)
                {
                    // Copies the row's values into a fresh view model, and Update makes the editor
                    // modify this office instead of creating one.
                    var vmOffice = CValueIjector.InjectFrom<VMOrgOffices>(new VMOrgOffices(), _RowData);
                    vmOffice.Action = enAction.Update;

                    using (var office = new OrgOfficeEditor() { OfficeProfile = vmOffice })
                    {
                        _ShouldRefreshGrid = office.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
        }

        private void GridOffices__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click does the same as pressing the grid's edit button.
            GridOffices.PerformEditButtonClick();
        }
        #endregion
    }
}
