/*
 * Lists item sale tax rules in a grid and opens add or edit dialogs for them. Grid load and grid
 * filtering both go through one handler, which checks a permission and then fetches the list for
 * the current user's offices. New and Edit each check their own permission first. They then pick
 * one of two editor dialogs based on the license edition and client mode, and the grid refreshes
 * only when the dialog returns OK. A row double-click triggers the grid's edit-button action.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;


#endregion // Using Directives

namespace ElteRio.LinkedPOS
{
  ////////////////////////////////////////////////////////////////////////////////////////////////////

  /// <summary>
  /// ItemSaleTaxRulesControl
  /// </summary>
  [ToolboxItem(false)]
  public partial class ItemSaleTaxRulesControl : UserControl
  {
    public ItemSaleTaxRulesControl()
    {
      InitializeComponent();
      CLocale.SetLayout(this);
    }

    #region GridViewSimple

    private void ItemSaleTaxRulesControl_Load(object sender, EventArgs e)
    {
      // Returns early in design mode so the client-context edition lookup below runs only at
      // runtime.
      if (this.IsDesignMode())
        return;

      if (this.dgvItemSaleTaxRules._Columns != null)
      {
        // FirstOrDefault returns null when no column has the OfficeName DataPropertyName, so the
        // null check guards the Visible assignment. When the column is found, it is shown only for
        // the Enterprise edition.
        if (this.dgvItemSaleTaxRules._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
          this.dgvItemSaleTaxRules._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise;
      }
    }

    private void dgvItemSaleTaxRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
    {
      // The initial load sends a null filter list, so the fetch below receives null instead of
      // transformed filters.
      this.dgvItemSaleTaxRules__OnGridViewFilter(null, includeImages, ref dataSource);
    }

    private void dgvItemSaleTaxRules__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
    {
      // Any one of the listed permissions is enough. On failure a localized denial message is
      // shown and dataSource is left as it was passed in.
      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 34 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.PermissionDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]), null);
        return;
      }

      List<VMTaxDefinitions> taxDefinitionList = new List<VMTaxDefinitions>();
      // One call fills both the list and dataSource by ref. The next line hands both of them to
      // TransformTaxDefinitions.
      CClientContext.Current.LinkedPOS.GetItemSaleTaxDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref taxDefinitionList, filtersList != null ? filtersList.Transform() : null, ref dataSource, true);
      taxDefinitionList.TransformTaxDefinitions(dataSource);
    }

    private void dgvItemSaleTaxRules__OnNewButtonClicked(ref DataRow _DataRow)
    {
      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 35 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.PermissionDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]), null);
        return;
      }

      // Enterprise edition together with Default client mode uses the extended editor. Every other
      // edition or mode combination uses the base editor.
      if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Default)
      {
        using (ItemSaleTaxRuleEditorEx itemSaleTaxRuleEditor = new ItemSaleTaxRuleEditorEx
        {
          Title = CLocale.GetTextByName("TAX","Tax"),
          ObjectMode = enObjectMode.Add,
          Table = 8,
        })
        {
          if (itemSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
          {
            // The current page is refreshed only after the dialog returns OK; cancelling leaves
            // the grid as it was.
            this.dgvItemSaleTaxRules.RefreshCurrentPage(false);
          }
        }
      }
      else
      {
        using (ItemSaleTaxRuleEditor itemSaleTaxRuleEditor = new ItemSaleTaxRuleEditor
        {
          Title = CLocale.GetTextByName("TAX","Tax"),
          ObjectMode = enObjectMode.Add,
          Table = 8,
        })
        {
          if (itemSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
          {
            this.dgvItemSaleTaxRules.RefreshCurrentPage(false);
          }
        }
      }
    }

    private void dgvItemSaleTaxRules__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
    {
      // Cleared up front so the permission-denied return leaves the grid unrefreshed.
      _ShouldRefreshGrid = false;

      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 36 }) != enReturnCode.OK)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.PermissionDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermissionDenied]), null);
        return;
      }

      // Copies the row's fields into a view model to get its key. The definition is then reloaded
      // by TaxDefinitionIdPK instead of relying only on the grid row's values.
      VMTaxDefinitions taxDefinition = new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(_RowData);
      CClientContext.Current.LinkedPOS.GetItemSaleTaxDefinition(taxDefinition.TaxDefinitionIdPK, ref taxDefinition);

      // The two editors receive the definition through differently named properties,
      // _TaxDefinition and _VMTaxDefn.
      if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Default)
      {
        using (ItemSaleTaxRuleEditorEx itemSaleTaxRuleEditor = new ItemSaleTaxRuleEditorEx
        {
          ObjectMode = enObjectMode.Edit,
          _TaxDefinition = taxDefinition
        })
        {
          // The grid is asked to refresh only when the dialog result is OK.
          _ShouldRefreshGrid = itemSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK;
        }
      }
      else
      {
        using (ItemSaleTaxRuleEditor itemSaleTaxRuleEditor = new ItemSaleTaxRuleEditor
        {
          ObjectMode = enObjectMode.Edit,
          _VMTaxDefn = taxDefinition
        })
        {
          _ShouldRefreshGrid = itemSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK;
        }
      }
    }

    private void dgvItemSaleTaxRules__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
    {
      this.dgvItemSaleTaxRules.PerformEditButtonClick();
    }

    #endregion // GridViewSimple
  }
}
