/*
 * A user control that lists customer item discount definitions in a grid and handles the grid's
 * load, filter, new, edit and double-click events. Loading and filtering share one path: after a
 * permission check, the rows come from the LinkedPOS context and are then written into the grid's
 * DataTable. New and edit open one of two editor dialogs, chosen by the licensed edition, and the
 * grid is refreshed only when the dialog returns OK. On load, a column bound to OfficeName is
 * shown only for the Enterprise edition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class CustomerItemDiscountRulesControl : UserControl
    {
        private IContainer components;
        public GridViewSimple GridCustomerDiscountDefinitions;

        public CustomerItemDiscountRulesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void CustomerDiscountControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so the client context is never read there.
            if (this.IsDesignMode())
                return;

            if (GridCustomerDiscountDefinitions._Columns != null)
            {
                // The lookup is repeated on the next line, and this null check is what keeps that
                // second lookup from throwing.
                if (GridCustomerDiscountDefinitions._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    // The edition here is read from the client context's LinkedPOS, while the new
                    // and edit handlers read it from CLicenseInfo.INSTANCE.
                    GridCustomerDiscountDefinitions._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise;
                }
            }
        }

        private void GridCustomerDiscountDefinitions__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Initial load reuses the filter path with a null filter list, which reaches the
            // backend as a null filter.
            GridCustomerDiscountDefinitions__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridCustomerDiscountDefinitions__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            var ret = enReturnCode.OK;
            ILinkedPOS lcontext = CClientContext.Current.LinkedPOS;
           
            // If the permission check does not return OK, an error message is shown and dataSource
            // is left untouched.
            if ((ret = lcontext.CheckAnyPermissions(new ushort[] { 0, 37 })) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]));
                return;
            }

            var discounts = new List<VMDiscountDefinitions>();
            // Fills both the discounts list and dataSource by reference, limited to the current
            // user's offices.
            lcontext.GetCustomerItemDiscountDefinitionList(lcontext.CurrentUser.Offices, ref discounts, filtersList != null ? filtersList.Transform() : null, ref dataSource, true);

            // Runs after the fetch so the loaded discount rows can be written into the table the
            // grid binds to.
            discounts.TransformDiscountDefinitions(dataSource);
        }

        private void GridCustomerDiscountDefinitions__OnNewButtonClicked(ref DataRow _DataRow)
        {
            var ret = enReturnCode.OK;
            ILinkedPOS lcontext = CClientContext.Current.LinkedPOS;
            
            if ((ret = lcontext.CheckAnyPermissions(new ushort[] { 0, 38 })) !=  enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]));
                return;
            }

            // Enterprise uses the extended editor and other editions use the item editor, with the
            // same title, mode, state and table settings.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise)
            {
                using (var dlg = new CustomerDiscountRuleEditorEx() { Title = CLocale.GetTextByName("DISCOUNT", "Discount"), ObjectMode = enObjectMode.New, EntityState = enEntityState.New, Table = 7 })
                {
                    if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // This handler refreshes the current page itself, while the edit handler
                        // instead reports back through _ShouldRefreshGrid.
                        GridCustomerDiscountDefinitions.RefreshCurrentPage(false);
                    }
                }
            }
            else
            {
                using (var dlg = new CustomerItemDiscountRuleEditor() { Title = CLocale.GetTextByName("DISCOUNT", "Discount"), ObjectMode = enObjectMode.New, EntityState = enEntityState.New, Table = 7 })
                {
                    if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        GridCustomerDiscountDefinitions.RefreshCurrentPage(false);
                    }
                }
            }
        }

        private void GridCustomerDiscountDefinitions__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared first so that a failed permission check or a cancelled dialog leaves the
            // grid unrefreshed.
            _ShouldRefreshGrid = false;

            var ret = enReturnCode.OK;
            ILinkedPOS lcontext = CClientContext.Current.LinkedPOS;
            
            if ((ret = lcontext.CheckAnyPermissions(new ushort[] { 0, 39 })) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]));
                return;
            }

            // Copies the row values into a view model to get its primary key, then the next line
            // reloads the full definition into that same object by key.
            var discount = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(_RowData);
            lcontext.GetCustomerDiscountDefinition(discount.DiscountDefinitionIdPK, ref discount);

            if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise)
            {
                using (var dlg = new CustomerDiscountRuleEditorEx() { ObjectMode = enObjectMode.Edit, _DiscountDefinition = discount })
                {
                    _ShouldRefreshGrid = dlg.ShowDialog(this.FindForm()) == DialogResult.OK;
                }
            }
            else
            {
                using (var dlg = new CustomerItemDiscountRuleEditor() { ObjectMode = enObjectMode.Edit, _DiscountDefinition = discount })
                {
                    _ShouldRefreshGrid = dlg.ShowDialog(this.FindForm()) == DialogResult.OK;
                }
            }
        }

        private void GridCustomerDiscountDefinitions__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Routes through the edit button so a double-click gets the same permission check and
            // refresh handling.
            GridCustomerDiscountDefinitions.PerformEditButtonClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eight fixed-width, read-only, filterable and sortable columns, with the two date
        /// columns using a long date-time format. It hides the delete, view, OK and default-image
        /// buttons, then wires the grid events to the handlers above and the control's Load event
        /// to the column-visibility handler.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn columnName = new CGridColumn();
            CGridColumn columnType = new CGridColumn();
            CGridColumn columnAmount = new CGridColumn();
            CGridColumn columnPercent = new CGridColumn();
            CGridColumn columnCondition = new CGridColumn();
            CGridColumn columnStartedAt = new CGridColumn();
            CGridColumn columnEndedAt = new CGridColumn();
            CGridColumn columnStatus = new CGridColumn();
            this.GridCustomerDiscountDefinitions = new GridViewSimple();
            this.SuspendLayout();
            // 
            // GridCustomerDiscountDefinitions
            // 
            this.GridCustomerDiscountDefinitions._ActiveRow = null;
            columnName._Increment = 1m;
            columnName._MaximumValue = 2147483647m;
            columnName._MinimumValue = 0m;
            columnName.AllowFilter = true;
            columnName.AllowSorting = true;
            columnName.ContentAlign = HorizontalAlignment.Left;
            columnName.ContentType = enGridColumnContentType.Text;
            columnName.DataPropertyName = "DiscountDefinitionName";
            columnName.DisplayFormat = "";
            columnName.DisplayName = "NAME";
            columnName.DisplayOrder = 0;
            columnName.Expression = "";
            columnName.ReadOnly = true;
            columnName.Visible = true;
            columnName.Width = 200;
            columnName.WidthStyle = enColumnWidthStyle.Fixed;
            columnType._Increment = 1m;
            columnType._MaximumValue = 2147483647m;
            columnType._MinimumValue = 0m;
            columnType.AllowFilter = true;
            columnType.AllowSorting = true;
            columnType.ContentAlign = HorizontalAlignment.Left;
            columnType.ContentType = enGridColumnContentType.Text;
            columnType.DataPropertyName = "DiscountTypeName";
            columnType.DisplayFormat = "";
            columnType.DisplayName = "TYPE";
            columnType.DisplayOrder = 1;
            columnType.Expression = "";
            columnType.ReadOnly = true;
            columnType.Visible = true;
            columnType.Width = 100;
            columnType.WidthStyle = enColumnWidthStyle.Fixed;
            columnAmount._Increment = 0.05m;
            columnAmount._MaximumValue = 2147483647m;
            columnAmount._MinimumValue = 0m;
            columnAmount.AllowFilter = true;
            columnAmount.AllowSorting = true;
            columnAmount.ContentAlign = HorizontalAlignment.Right;
            columnAmount.ContentType = enGridColumnContentType.Text;
            columnAmount.DataPropertyName = "DiscAmountText";
            columnAmount.DisplayFormat = "";
            columnAmount.DisplayName = "AMOUNT";
            columnAmount.DisplayOrder = 2;
            columnAmount.Expression = "";
            columnAmount.ReadOnly = true;
            columnAmount.Visible = true;
            columnAmount.Width = 100;
            columnAmount.WidthStyle = enColumnWidthStyle.Fixed;
            columnPercent._Increment = 1m;
            columnPercent._MaximumValue = 2147483647m;
            columnPercent._MinimumValue = 0m;
            columnPercent.AllowFilter = true;
            columnPercent.AllowSorting = true;
            columnPercent.ContentAlign = HorizontalAlignment.Right;
            columnPercent.ContentType = enGridColumnContentType.Text;
            columnPercent.DataPropertyName = "DiscPercenttText";
            columnPercent.DisplayFormat = "";
            columnPercent.DisplayName = "PERCENT";
            columnPercent.DisplayOrder = 3;
            columnPercent.Expression = "";
            columnPercent.ReadOnly = true;
            columnPercent.Visible = true;
            columnPercent.Width = 100;
            columnPercent.WidthStyle = enColumnWidthStyle.Fixed;
            columnCondition._Increment = 1m;
            columnCondition._MaximumValue = 2147483647m;
            columnCondition._MinimumValue = 0m;
            columnCondition.AllowFilter = true;
            columnCondition.AllowSorting = true;
            columnCondition.ContentAlign = HorizontalAlignment.Left;
            columnCondition.ContentType = enGridColumnContentType.Text;
            columnCondition.DataPropertyName = "ConditionText";
            columnCondition.DisplayFormat = "";
            columnCondition.DisplayName = "CONDITION";
            columnCondition.DisplayOrder = 4;
            columnCondition.Expression = "";
            columnCondition.ReadOnly = true;
            columnCondition.Visible = true;
            columnCondition.Width = 100;
            columnCondition.WidthStyle = enColumnWidthStyle.Fixed;
            columnStartedAt._Increment = 1m;
            columnStartedAt._MaximumValue = 2147483647m;
            columnStartedAt._MinimumValue = 0m;
            columnStartedAt.AllowFilter = true;
            columnStartedAt.AllowSorting = true;
            columnStartedAt.ContentAlign = HorizontalAlignment.Right;
            columnStartedAt.ContentType = enGridColumnContentType.DateTime;
            columnStartedAt.DataPropertyName = "StartedAt";
            columnStartedAt.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            columnStartedAt.DisplayName = "STARTED_AT";
            columnStartedAt.DisplayOrder = 5;
            columnStartedAt.Expression = "";
            columnStartedAt.ReadOnly = true;
            columnStartedAt.Visible = true;
            columnStartedAt.Width = 100;
            columnStartedAt.WidthStyle = enColumnWidthStyle.Fixed;
            columnEndedAt._Increment = 1m;
            columnEndedAt._MaximumValue = 2147483647m;
            columnEndedAt._MinimumValue = 0m;
            columnEndedAt.AllowFilter = true;
            columnEndedAt.AllowSorting = true;
            columnEndedAt.ContentAlign = HorizontalAlignment.Right;
            columnEndedAt.ContentType = enGridColumnContentType.DateTime;
            columnEndedAt.DataPropertyName = "EndedAt";
            columnEndedAt.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            columnEndedAt.DisplayName = "ENDED_AT";
            columnEndedAt.DisplayOrder = 6;
            columnEndedAt.Expression = "";
            columnEndedAt.ReadOnly = true;
            columnEndedAt.Visible = true;
            columnEndedAt.Width = 100;
            columnEndedAt.WidthStyle = enColumnWidthStyle.Fixed;
            columnStatus._Increment = 1m;
            columnStatus._MaximumValue = 2147483647m;
            columnStatus._MinimumValue = 0m;
            columnStatus.AllowFilter = true;
            columnStatus.AllowSorting = true;
            columnStatus.ContentAlign = HorizontalAlignment.Left;
            columnStatus.ContentType = enGridColumnContentType.Text;
            columnStatus.DataPropertyName = "StatusName";
            columnStatus.DisplayFormat = "";
            columnStatus.DisplayName = "STATUS";
            columnStatus.DisplayOrder = 7;
            columnStatus.Expression = "";
            columnStatus.ReadOnly = true;
            columnStatus.Visible = true;
            columnStatus.Width = 100;
            columnStatus.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridCustomerDiscountDefinitions._Columns = new CGridColumn[] {
                columnName,
                columnType,
                columnAmount,
                columnPercent,
                columnCondition,
                columnStartedAt,
                columnEndedAt,
                columnStatus};
            this.GridCustomerDiscountDefinitions._HeadingText = "CUSTOMER_ITEM_DISCOUNT_RULES";
            this.GridCustomerDiscountDefinitions._SelectedFilter = null;
            this.GridCustomerDiscountDefinitions._ShowDefaultImageButton = false;
            this.GridCustomerDiscountDefinitions._ShowDeleteButton = false;
            this.GridCustomerDiscountDefinitions._ShowOkButton = false;
            this.GridCustomerDiscountDefinitions._ShowViewButton = false;
            this.GridCustomerDiscountDefinitions._StatusText = "Status";
            this.GridCustomerDiscountDefinitions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridCustomerDiscountDefinitions.Dock = DockStyle.Fill;
            this.GridCustomerDiscountDefinitions.IsActiveAcontrol = false;
            this.GridCustomerDiscountDefinitions.Location = new Point(0, 0);
            this.GridCustomerDiscountDefinitions.Margin = new Padding(0);
            this.GridCustomerDiscountDefinitions.MinimumSize = new Size(136, 133);
            this.GridCustomerDiscountDefinitions.Name = "GridCustomerDiscountDefinitions";
            this.GridCustomerDiscountDefinitions.Size = new Size(700, 450);
            this.GridCustomerDiscountDefinitions.TabIndex = 1;
            this.GridCustomerDiscountDefinitions._OnGridViewLoad += new GridViewLoad(this.GridCustomerDiscountDefinitions__OnGridViewLoad);
            this.GridCustomerDiscountDefinitions._OnGridViewFilter += new GridViewFilter(this.GridCustomerDiscountDefinitions__OnGridViewFilter);
            this.GridCustomerDiscountDefinitions._OnNewButtonClicked += new NewButtonClicked(this.GridCustomerDiscountDefinitions__OnNewButtonClicked);
            this.GridCustomerDiscountDefinitions._OnEditButtonClicked += new EditButtonClicked(this.GridCustomerDiscountDefinitions__OnEditButtonClicked);
            this.GridCustomerDiscountDefinitions._OnRowDoubleClicked += new RowDoubleClicked(this.GridCustomerDiscountDefinitions__OnRowDoubleClicked);
            // 
            // CustomerItemDiscountRulesControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridCustomerDiscountDefinitions);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "CustomerItemDiscountRulesControl";
            this.Size = new Size(700, 450);
            this.Load += new EventHandler(this.CustomerDiscountControl_Load);
            this.ResumeLayout(false);
        }
    }
}
