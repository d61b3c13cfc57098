/*
 * A user control that lists invoice sale tax rules in a GridViewSimple and answers its load,
 * filter, new, edit and double-click events. Loading reuses the filter handler with no filters.
 * After a permission check, that handler fills the grid's DataTable with tax definitions for the
 * current user's offices. New and edit each check their own permission, then open one of two modal
 * editors chosen by license edition and client mode, and refresh the grid only when the dialog
 * returns OK.
 */
using System;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class InvoiceSaleTaxRulesControl : UserControl
    {
        private IContainer components;
        public GridViewSimple GridInvoiceTaxRules;

        public InvoiceSaleTaxRulesControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the grid this control hosts already exists when
            // the layout is applied.
            CLocale.SetLayout(this);
        }

        #region Methods

        #region Event Handlers

        private void InvoiceSaleTaxRulesControl_Load(object sender, EventArgs e)
        {
            // Returns in the designer before anything reads CClientContext.Current.
            if (this.IsDesignMode())
                return;
            if (GridInvoiceTaxRules._Columns != null)
            {
                // Acts only if some column is bound to OfficeName; with none, nothing changes.
                if (GridInvoiceTaxRules._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    GridInvoiceTaxRules._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.FOOD_BEVERAGE;
                }
            }
        }

        private void GridInvoiceTaxRules__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Passing null filters makes the filter handler send null instead of calling
            // Transform.
            GridInvoiceTaxRules__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridInvoiceTaxRules__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Unless the check returns Acceptable for the administrator or view-tax-rules
            // permission ids, a localized denial is shown and dataSource is left as the grid
            // passed it.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_TAX_RULES.PermissionIdPK) != enReturnCode.Acceptable)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.CLIENT_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.CLIENT_PERMISSION_DENIED]));
                return;
            }

            List<VMTaxDefinitions> taxDefinitionList = new List<VMTaxDefinitions>();
            // Fills both taxDefinitionList and dataSource by reference, scoped to the current
            // user's offices.
            CClientContext.Current.LinkedPOS.GetInvoiceTaxDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref taxDefinitionList, filtersList != null ? filtersList.Transform() : null, ref dataSource, true);
            // Must follow the fetch, since it works on the list and table that call just filled.
            taxDefinitionList.TransformTaxDefinitions(dataSource);
        }

        private void GridInvoiceTaxRules__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TAX_RULE.PermissionIdPK) != enReturnCode.Acceptable)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.CLIENT_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.CLIENT_PERMISSION_DENIED]));
                return;
            }

            // Core version
            if (!(CLicenseInfo.INSTANCE.Edition == enEdition.FOOD_BEVERAGE && CLicenseInfo.INSTANCE.ClientMode == enClientMode.NONE))
            {
                // This editor is used unless the edition is FOOD_BEVERAGE and ClientMode is NONE,
                // so FOOD_BEVERAGE with any other client mode still lands here.
                InvoiceSaleTaxRuleEditor invoiceSaleTaxRuleEditor = new InvoiceSaleTaxRuleEditor();
                invoiceSaleTaxRuleEditor.Title = CLocale.GetTextByName("TAX", "Tax");
                invoiceSaleTaxRuleEditor.ObjectMode = enObjectMode.ADD;
                invoiceSaleTaxRuleEditor.Table = 7;
                // ShowDialog does not dispose a modal form when it closes, so the using block
                // disposes it.
                using (invoiceSaleTaxRuleEditor)
                {
                    if (invoiceSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // Only an OK result reloads the current page; cancelling leaves the grid
                        // as it was.
                        GridInvoiceTaxRules.RefreshCurrentPage(false);
                    }
                }
            }
            else // hospitality version
            {
                // Reached only for FOOD_BEVERAGE with ClientMode NONE.
                InvoiceSaleTaxRuleEditorEx invoiceSaleTaxRuleEditor = new InvoiceSaleTaxRuleEditorEx();
                invoiceSaleTaxRuleEditor.Title = CLocale.GetTextByName("TAX", "Tax");
                invoiceSaleTaxRuleEditor.ObjectMode = enObjectMode.ADD;
                invoiceSaleTaxRuleEditor.Table = 7;
                using (invoiceSaleTaxRuleEditor)
                {
                    if (invoiceSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        GridInvoiceTaxRules.RefreshCurrentPage(false);
                    }
                }
            }
        }

        private void GridInvoiceTaxRules__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared first so the permission-denied return tells the grid not to refresh.
            _ShouldRefreshGrid = false;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_TAX_RULE.PermissionIdPK) != enReturnCode.Acceptable)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.CLIENT_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.CLIENT_PERMISSION_DENIED]));
                return;
            }

            // Copies the row's values into a new view model, mainly to obtain TaxDefinitionIdPK
            // for the next call.
            VMTaxDefinitions taxDefinition = new VMTaxDefinitions().InjectFrom<VMTaxDefinitions>(_RowData) as VMTaxDefinitions;
            // Reloads the full definition by id into the same reference, so the editor gets stored
            // data rather than the grid row's display text.
            CClientContext.Current.LinkedPOS.GetInvoiceTaxDefinition(taxDefinition.TaxDefinitionIdPK, ref taxDefinition);

            // Core version
            if (!(CLicenseInfo.INSTANCE.Edition == enEdition.FOOD_BEVERAGE && CLicenseInfo.INSTANCE.ClientMode == enClientMode.NONE))
            {
                InvoiceSaleTaxRuleEditor invoiceSaleTaxRuleEditor = null;
                
                invoiceSaleTaxRuleEditor = new InvoiceSaleTaxRuleEditor();
                invoiceSaleTaxRuleEditor.ObjectMode = enObjectMode.EDIT;
                invoiceSaleTaxRuleEditor._TaxDefinition = taxDefinition;
                using (invoiceSaleTaxRuleEditor)
                {
                    // The grid uses this flag after the handler returns to decide whether to
                    // reload.
                    _ShouldRefreshGrid = invoiceSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK;
                }
            }
            else // hospitality version
            {
                InvoiceSaleTaxRuleEditorEx invoiceSaleTaxRuleEditor = null;

                invoiceSaleTaxRuleEditor = new InvoiceSaleTaxRuleEditorEx();
                invoiceSaleTaxRuleEditor.ObjectMode = enObjectMode.EDIT;
                invoiceSaleTaxRuleEditor._TaxDefinition = taxDefinition;
                using (invoiceSaleTaxRuleEditor)
                {
                    _ShouldRefreshGrid = invoiceSaleTaxRuleEditor.ShowDialog(this.FindForm()) == DialogResult.OK;
                }
            }
        }

        private void GridInvoiceTaxRules__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Routes double-clicks through the edit handler, so the same permission check and
            // editor choice apply.
            GridInvoiceTaxRules.PerformEditButtonClick();
        }

        #endregion

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the designer container; the grid itself is disposed with the control's
                // Controls collection by base.Dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten read-only, fixed-width columns bound to tax definition properties and hides
        /// the delete, OK, view and default-image buttons. This leaves new and edit as the only
        /// actions. The grid events are wired to this control's handlers only here.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn columnName = new CGridColumn();
            CGridColumn columnType = new CGridColumn();
            CGridColumn columnAmount = new CGridColumn();
            CGridColumn columnPercent = new CGridColumn();
            CGridColumn columnAppliesTo = new CGridColumn();
            CGridColumn columnCondition = new CGridColumn();
            CGridColumn columnLimit = new CGridColumn();
            CGridColumn columnStartedAt = new CGridColumn();
            CGridColumn columnEndedAt = new CGridColumn();
            CGridColumn columnStatus = new CGridColumn();
            this.GridInvoiceTaxRules = new GridViewSimple();
            this.SuspendLayout();
            // 
            // GridInvoiceTaxRules
            // 
            this.GridInvoiceTaxRules._AllowMultipleRowSelection = false;
            columnName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnName._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnName.AllowFilter = true;
            columnName.AllowSorting = true;
            columnName.ContentAlign = HorizontalAlignment.Left;
            columnName.ContentType = enGridColumnContentType.Text;
            columnName.DataPropertyName = "TaxDefinitionName";
            columnName.DisplayFormat = "";
            columnName.DisplayName = "NAME";
            columnName.DisplayOrder = 0;
            columnName.Expression = "";
            columnName.ReadOnly = true;
            columnName.Visible = true;
            columnName.Width = 200;
            columnName.WidthStyle = enColumnWidthStyle.Fixed;
            columnType._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnType._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnType._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnType.AllowFilter = true;
            columnType.AllowSorting = true;
            columnType.ContentAlign = HorizontalAlignment.Left;
            columnType.ContentType = enGridColumnContentType.Text;
            columnType.DataPropertyName = "TaxTypeName";
            columnType.DisplayFormat = "";
            columnType.DisplayName = "TYPE";
            columnType.DisplayOrder = 1;
            columnType.Expression = "";
            columnType.ReadOnly = true;
            columnType.Visible = true;
            columnType.Width = 100;
            columnType.WidthStyle = enColumnWidthStyle.Fixed;
            columnAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            columnAmount._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnAmount.AllowFilter = true;
            columnAmount.AllowSorting = true;
            columnAmount.ContentAlign = HorizontalAlignment.Right;
            columnAmount.ContentType = enGridColumnContentType.Text;
            columnAmount.DataPropertyName = "TaxAmountText";
            columnAmount.DisplayFormat = "";
            columnAmount.DisplayName = "AMOUNT";
            columnAmount.DisplayOrder = 2;
            columnAmount.Expression = "";
            columnAmount.ReadOnly = true;
            columnAmount.Visible = true;
            columnAmount.Width = 100;
            columnAmount.WidthStyle = enColumnWidthStyle.Fixed;
            columnPercent._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnPercent._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnPercent._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnPercent.AllowFilter = true;
            columnPercent.AllowSorting = true;
            columnPercent.ContentAlign = HorizontalAlignment.Left;
            columnPercent.ContentType = enGridColumnContentType.Text;
            columnPercent.DataPropertyName = "TaxPercentText";
            columnPercent.DisplayFormat = "";
            columnPercent.DisplayName = "PERCENT";
            columnPercent.DisplayOrder = 3;
            columnPercent.Expression = "";
            columnPercent.ReadOnly = true;
            columnPercent.Visible = true;
            columnPercent.Width = 100;
            columnPercent.WidthStyle = enColumnWidthStyle.Fixed;
            columnAppliesTo._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnAppliesTo._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnAppliesTo._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnAppliesTo.AllowFilter = true;
            columnAppliesTo.AllowSorting = true;
            columnAppliesTo.ContentAlign = HorizontalAlignment.Left;
            columnAppliesTo.ContentType = enGridColumnContentType.Text;
            columnAppliesTo.DataPropertyName = "AppliesToText";
            columnAppliesTo.DisplayFormat = "";
            columnAppliesTo.DisplayName = "APPLIES_TO";
            columnAppliesTo.DisplayOrder = 4;
            columnAppliesTo.Expression = "";
            columnAppliesTo.ReadOnly = true;
            columnAppliesTo.Visible = true;
            columnAppliesTo.Width = 100;
            columnAppliesTo.WidthStyle = enColumnWidthStyle.Fixed;
            columnCondition._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnCondition._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnCondition._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnCondition.AllowFilter = true;
            columnCondition.AllowSorting = true;
            columnCondition.ContentAlign = HorizontalAlignment.Left;
            columnCondition.ContentType = enGridColumnContentType.Text;
            columnCondition.DataPropertyName = "ConditionText";
            columnCondition.DisplayFormat = "";
            columnCondition.DisplayName = "CONDITION";
            columnCondition.DisplayOrder = 5;
            columnCondition.Expression = "";
            columnCondition.ReadOnly = true;
            columnCondition.Visible = true;
            columnCondition.Width = 100;
            columnCondition.WidthStyle = enColumnWidthStyle.Fixed;
            columnLimit._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnLimit._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnLimit._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnLimit.AllowFilter = true;
            columnLimit.AllowSorting = true;
            columnLimit.ContentAlign = HorizontalAlignment.Left;
            columnLimit.ContentType = enGridColumnContentType.Text;
            columnLimit.DataPropertyName = "MaxLimitText";
            columnLimit.DisplayFormat = "";
            columnLimit.DisplayName = "LIMIT";
            columnLimit.DisplayOrder = 6;
            columnLimit.Expression = "";
            columnLimit.ReadOnly = true;
            columnLimit.Visible = true;
            columnLimit.Width = 100;
            columnLimit.WidthStyle = enColumnWidthStyle.Fixed;
            columnStartedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnStartedAt._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnStartedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnStartedAt.AllowFilter = true;
            columnStartedAt.AllowSorting = true;
            columnStartedAt.ContentAlign = HorizontalAlignment.Right;
            columnStartedAt.ContentType = enGridColumnContentType.Date;
            columnStartedAt.DataPropertyName = "StartedAt";
            columnStartedAt.DisplayFormat = "M/d/yyyy";
            columnStartedAt.DisplayName = "STARTED_AT";
            columnStartedAt.DisplayOrder = 7;
            columnStartedAt.Expression = "";
            columnStartedAt.ReadOnly = true;
            columnStartedAt.Visible = true;
            columnStartedAt.Width = 100;
            columnStartedAt.WidthStyle = enColumnWidthStyle.Fixed;
            columnEndedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnEndedAt._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnEndedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnEndedAt.AllowFilter = true;
            columnEndedAt.AllowSorting = true;
            columnEndedAt.ContentAlign = HorizontalAlignment.Right;
            columnEndedAt.ContentType = enGridColumnContentType.Date;
            columnEndedAt.DataPropertyName = "EndedAt";
            columnEndedAt.DisplayFormat = "M/d/yyyy";
            columnEndedAt.DisplayName = "ENDED_AT";
            columnEndedAt.DisplayOrder = 8;
            columnEndedAt.Expression = "";
            columnEndedAt.ReadOnly = true;
            columnEndedAt.Visible = true;
            columnEndedAt.Width = 100;
            columnEndedAt.WidthStyle = enColumnWidthStyle.Fixed;
            columnStatus._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            columnStatus._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            columnStatus._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            columnStatus.AllowFilter = true;
            columnStatus.AllowSorting = true;
            columnStatus.ContentAlign = HorizontalAlignment.Left;
            columnStatus.ContentType = enGridColumnContentType.Text;
            columnStatus.DataPropertyName = "StatusName";
            columnStatus.DisplayFormat = "";
            columnStatus.DisplayName = "STATUS";
            columnStatus.DisplayOrder = 9;
            columnStatus.Expression = "";
            columnStatus.ReadOnly = true;
            columnStatus.Visible = true;
            columnStatus.Width = 100;
            columnStatus.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridInvoiceTaxRules._Columns = new CGridColumn[] {
                columnName,
                columnType,
                columnAmount,
                columnPercent,
                columnAppliesTo,
                columnCondition,
                columnLimit,
                columnStartedAt,
                columnEndedAt,
                columnStatus};
            this.GridInvoiceTaxRules._HeadingText = "INVOICE_SALE_TAX_RULES";
            this.GridInvoiceTaxRules._SelectedFilter = null;
            this.GridInvoiceTaxRules._ShowDefaultImageButton = false;
            this.GridInvoiceTaxRules._ShowDeleteButton = false;
            this.GridInvoiceTaxRules._ShowOkButton = false;
            this.GridInvoiceTaxRules._ShowViewButton = false;
            this.GridInvoiceTaxRules._StatusText = "Status";
            this.GridInvoiceTaxRules.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridInvoiceTaxRules.Dock = DockStyle.Fill;
            this.GridInvoiceTaxRules.IsActiveAcontrol = false;
            this.GridInvoiceTaxRules.Location = new System.Drawing.Point(0, 0);
            this.GridInvoiceTaxRules.Margin = new Padding(0);
            this.GridInvoiceTaxRules.MinimumSize = new System.Drawing.Size(136, 133);
            this.GridInvoiceTaxRules.Name = "GridInvoiceTaxRules";
            this.GridInvoiceTaxRules.Size = new System.Drawing.Size(700, 450);
            this.GridInvoiceTaxRules.TabIndex = 1;
            this.GridInvoiceTaxRules._OnGridViewLoad += new GridViewLoad(this.GridInvoiceTaxRules__OnGridViewLoad);
            this.GridInvoiceTaxRules._OnNewButtonClicked += new NewButtonClicked(this.GridInvoiceTaxRules__OnNewButtonClicked);
            this.GridInvoiceTaxRules._OnEditButtonClicked += new EditButtonClicked(this.GridInvoiceTaxRules__OnEditButtonClicked);
            this.GridInvoiceTaxRules._OnRowDoubleClicked += new RowDoubleClicked(this.GridInvoiceTaxRules__OnRowDoubleClicked);
            this.GridInvoiceTaxRules._OnGridViewFilter += new GridViewFilter(this.GridInvoiceTaxRules__OnGridViewFilter);
            // 
            // InvoiceSaleTaxRulesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridInvoiceTaxRules);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "InvoiceSaleTaxRulesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new EventHandler(this.InvoiceSaleTaxRulesControl_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
