/*
 * Hosts a grid of profit margin definitions and handles its events. Loading and filtering fetch
 * rows for the current user's offices into the grid's table. New and edit open a modal
 * ProfitMarginRuleEditor and reload the current page only when it returns OK. Double-clicking a
 * row goes through the same path as the edit button. Each data or editor path first runs a
 * permission check and stops with a localized error if the check fails.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{


    [ToolboxItem(false)]
    public partial class ProfitMarginItemRulesControl : UserControl
    {
        public ProfitMarginItemRulesControl()
        {
            // The locale layout is applied before InitializeComponent creates the grid.
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        #region Control Events

        private void ProfitMarginItemRulesControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer; at run time the handler has no further work.
            if (ExtensionMethods.IsDesignMode(this)) return;
        }


        #region Profit Margin Definitions Grid View

        private void GridProfitMarginDefinitions__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {
            // An initial load is a filter with no filters, so null reaches the service through
            // filtersList?.Transform().
            GridProfitMarginDefinitions__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridProfitMarginDefinitions__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, ref System.Data.DataTable dataSource)
        {
            // Any result other than Success shows the error and returns, leaving dataSource as it
            // was.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ITEMS.PermissionIdPK }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.EndUserInsufficientPrivileges.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.EndUserInsufficientPrivileges]));
                return;
            }
            System.Collections.Generic.List<VMProfitMarginDefinition> _VMProfitMarginDefinitions = new System.Collections.Generic.List<VMProfitMarginDefinition>();
            // Fills both the view-model list and the grid's table by ref for the current user's
            // offices.
            CClientContext.Current.LinkedPOS.GetProfitMarginDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                                                     ref _VMProfitMarginDefinitions,
                                                     filtersList?.Transform(),
                                                     ref dataSource,
                                                     true);

            // Hands the filled list and the same table to the extension, after the service call.
            _VMProfitMarginDefinitions.TransformProfitMarginDefinitions(dataSource);
        }

        private void GridProfitMarginDefinitions__OnNewButtonClicked(ref System.Data.DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_ITEM.PermissionIdPK }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.EndUserInsufficientPrivileges.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.EndUserInsufficientPrivileges]));
                return;
            }

            // The using block disposes the dialog once it closes, whatever its result.
            using (ProfitMarginRuleEditor profitMarginRuleEditor = new ProfitMarginRuleEditor() { ObjectMode = enObjectMode.Create })
            {
                if (profitMarginRuleEditor.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    GridProfitMarginDefinitions.RefreshCurrentPage(false);
                }
            }
        }

        private void GridProfitMarginDefinitions__OnEditButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Set before the permission check, so the grid does not refresh on its own even when
            // the check fails; refreshing is done only after the editor returns OK.
            _ShouldRefreshGrid = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_ITEM.PermissionIdPK }) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.EndUserInsufficientPrivileges.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.EndUserInsufficientPrivileges]));
                return;
            }
            // Copies the row's columns into a new view model, chiefly to obtain its
            // ProfitMarginDefinitionIdPK.
            VMProfitMarginDefinition _VMProfitMarginDefinition = CValueIjector.InjectFrom<VMProfitMarginDefinition>(new VMProfitMarginDefinition(), _RowData);
            // Reloads the definition by that id, so the editor gets the service's record and not
            // only the grid columns.
            CClientContext.Current.LinkedPOS.GetProfitMarginDefination(_VMProfitMarginDefinition.ProfitMarginDefinitionIdPK, ref _VMProfitMarginDefinition);
            using (ProfitMarginRuleEditor profitMarginRuleEditor = new ProfitMarginRuleEditor() { ObjectMode = enObjectMode.Edit, _ProfitMarginDefinition = _VMProfitMarginDefinition })
            {
                if (profitMarginRuleEditor.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    GridProfitMarginDefinitions.RefreshCurrentPage(false);
                }
            }
        }

        private void GridProfitMarginDefinitions__OnRowDoubleClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            // Routes through the edit button, so the same modify permission check and editor flow
            // apply.
            GridProfitMarginDefinitions.PerformEditButtonClick();
        }

        #endregion
        #endregion
    }
}
