/*
 * Shows item purchase tax rules in a grid and opens editor dialogs for adding and changing them.
 * Loading and filtering share one handler. That handler checks permissions, then fetches the rows
 * for the current user's offices and passes them through a tax-definition transform. The New, Edit
 * and double-click handlers gate the dialogs on permission checks, and the grid is refreshed only
 * when a dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class ItemPurchaseTaxRulesControl : UserControl
    {
        #region Construction and Initialization

        public ItemPurchaseTaxRulesControl()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the locale layout applies to the grid that has
            // just been created.
            CLocale.SetLayout(this);
        }

        #endregion

        #region Grid View Events

        #region Load

        private void ItemPurchaseTaxRulesControl_Load(object sender, EventArgs e)
        {
            // Skips the edition check in the designer, where the client context is not set up.
            if (this.IsDesignMode())
                return;

            if (this.dgvItemPurchaseTaxRules._Columns != null)
            {
                // Shows an OfficeName column only in the Enterprise edition; if no column has that
                // DataPropertyName, nothing changes.
                if (this.dgvItemPurchaseTaxRules._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    this.dgvItemPurchaseTaxRules._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise;
                }
            }
        }

        #endregion

        #region nvDepot

        private void dgvItemPurchaseTaxRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Initial load is a filter with a null list, which reaches the data call as null
            // filters.
            this.dgvItemPurchaseTaxRules__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void dgvItemPurchaseTaxRules__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // On failure the error is shown and dataSource is returned unchanged, so the grid gets
            // no new rows.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 34 }) != enReturnCode.S_OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }

            List<VMTaxDefinitions> vmTaxDefinitionsList = new List<VMTaxDefinitions>();
            // Fills both the view-model list and dataSource in one call, scoped to
            // CurrentUser.Offices and to the transformed filters when any were given.
            CClientContext.Current.LinkedPOS.GetItemPurchaseTaxDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref vmTaxDefinitionsList, filtersList != null ? filtersList.Transform() : null, ref dataSource, true);
            // Runs after the fetch because it needs both the list and the filled table.
            CAppExtensionMethods.TransformTaxDefinitions(vmTaxDefinitionsList, dataSource);
        }

        private void dgvItemPurchaseTaxRules__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 35 }) != enReturnCode.S_OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }

            // Enterprise clients get the extended editor; every other edition or client mode gets
            // the plain one. Both use the same title, mode and Table value.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise && CLicenseInfo.INSTANCE.ClientMode == enClientMode.En_Client)
            {
                using (ItemPurchaseTaxRuleEditorEx itemTaxRuleEditor = new ItemPurchaseTaxRuleEditorEx() { Title = CLocale.GetTextByName("TAX", "Tax"), ObjectMode = ElteRio.Common.enObjectMode.eNEW, Table = 8 })
                {
                    if (itemTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                        this.dgvItemPurchaseTaxRules.RefreshCurrentPage(false);
                }
            }
            else
            {
                using (ItemPurchaseTaxRuleEditor itemTaxRuleEditor = new ItemPurchaseTaxRuleEditor() { Title = CLocale.GetTextByName("TAX", "Tax"), ObjectMode = enObjectMode.eNEW, Table = 8 })
                {
                    if (itemTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                        this.dgvItemPurchaseTaxRules.RefreshCurrentPage(false);
                }
            }
        }

        private void dgvItemPurchaseTaxRules__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared first so the grid is not refreshed when the permission check returns early.
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 36 }) != enReturnCode.S_OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ACCESS_DENIED]), null);
                return;
            }

            // The row only seeds the key; the next call reloads the full definition by
            // TaxDefinitionIdPK before editing.
            VMTaxDefinitions vmTaxDefinitions = new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(_RowData);

            CClientContext.Current.LinkedPOS.GetItemSaleTaxDefinition(vmTaxDefinitions.TaxDefinitionIdPK, ref vmTaxDefinitions);

            using (ItemPurchaseTaxRuleEditor itemTaxRuleEditor = new ItemPurchaseTaxRuleEditor()
            {
                ObjectMode = enObjectMode.eEDIT,
                _VMTaxDefn = vmTaxDefinitions
            })
            {
                // The grid refreshes only when the editor closes with OK.
                _ShouldRefreshGrid = itemTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK;
            }
        }

        private void dgvItemPurchaseTaxRules__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Goes through the Edit button path, so a double-click gets the same permission check
            // and refresh logic as Edit.
            this.dgvItemPurchaseTaxRules.PerformEditButtonClick();
        }

        #endregion


        #endregion
    }
}
