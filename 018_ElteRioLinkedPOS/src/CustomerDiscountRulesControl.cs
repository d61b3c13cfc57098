/*
 * A Windows Forms control that hosts a single grid listing customer discount definitions and
 * answers the grid's events. Both the initial load and filtering run one path: it checks the view
 * permission, then fills the grid's data table with definitions for the current user's offices.
 * The new and edit handlers check their own permissions and open one of two editor dialogs, chosen
 * by the licensed edition. The grid is refreshed only when the dialog returns OK. A double-click
 * goes through the edit button, so it takes the same path as editing.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{

    [System.ComponentModel.ToolboxItem(false)]
    public class CustomerDiscountRulesControl : UserControl
    {

        private System.ComponentModel.IContainer components;


        public CustomerDiscountRulesControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void CustomerDiscountControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so that the client context and the grid columns are
            // not touched at design time.
            if (this.IsDesignMode()) return;

            // Both lookups are guarded: nothing changes when the column array is null or when no
            // column is bound to OfficeName. When the column exists, it is shown only for the
            // Enterprise edition.
            if (this.GridCustomerDiscountDefinitions._Columns != null)
            {
                if (this.GridCustomerDiscountDefinitions._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    this.GridCustomerDiscountDefinitions._Columns
                        .FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0)
                        .Visible = CClientContext.Current.LinkedPOS.Edition == ElteRio.Common.enEdition.Enterprise;
                }
            }
        }

        /// <summary>
        /// Loading is filtering with a null filter list, so the first fill uses the same permission
        /// check and fetch as a filtered fill.
        /// </summary>
        private void GridCustomerDiscountDefinitions__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {
            GridCustomerDiscountDefinitions__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridCustomerDiscountDefinitions__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, ref System.Data.DataTable dataSource)
        {
            // The check passes with either the administrator or the view-rules permission. On any
            // other result an error is shown and dataSource is left as it was.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_DISCOUNT_RULES.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ERROR_YOU_DO_NOT_HAVE_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ERROR_YOU_DO_NOT_HAVE_PERMISSION]), null);

                return;
            }

            System.Collections.Generic.List<VMDiscountDefinitions> lstDiscountDefinitions = new System.Collections.Generic.List<VMDiscountDefinitions>();
            // A null filter list is passed through as null, giving an unfiltered fetch. Otherwise
            // the filters are transformed first. The call fills both the list and the data table
            // by reference.
            CClientContext.Current.LinkedPOS.GetCustomerDiscountDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref lstDiscountDefinitions,
                (filtersList == null ? null : filtersList.Transform()),
                ref dataSource,
                true
                );

            // The returned list is then applied to the table that was just filled, before the grid
            // shows it.
            lstDiscountDefinitions.TransformDiscountDefinitions(dataSource);
        }

        private void GridCustomerDiscountDefinitions__OnNewButtonClicked(ref System.Data.DataRow _DataRow)
        {
            // Adding needs the administrator or the add-rule permission.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_DISCOUNT_RULE.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ERROR_YOU_DO_NOT_HAVE_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ERROR_YOU_DO_NOT_HAVE_PERMISSION]), null);

                return;
            }

            // Both editors open in NEW mode with the same title and settings; only the editor type
            // depends on the edition. On OK, the current page is reloaded.
            if (ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.Enterprise)
            {
                using (CustomerDiscountRuleEditorEx _editor = new CustomerDiscountRuleEditorEx { Title = CLocale.GetTextByName("DISCOUNT", "Discount"), ObjectMode = enObjectMode.NEW, EntityState = enEntityState.None, Table = 7 })
                {
                    if (_editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        GridCustomerDiscountDefinitions.RefreshCurrentPage(false);
                    }
                }
            }
            else
            {
                using (CustomerDiscountRuleEditor _editor = new CustomerDiscountRuleEditor { Title = CLocale.GetTextByName("DISCOUNT", "Discount"), ObjectMode = enObjectMode.NEW, EntityState = enEntityState.None, Table = 7 })
                {
                    if (_editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        GridCustomerDiscountDefinitions.RefreshCurrentPage(false);
                    }
                }

            }
        }

        private void GridCustomerDiscountDefinitions__OnEditButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared first so that a denied permission or a cancelled dialog leaves the grid as
            // it is.
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_DISCOUNT_RULE.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ERROR_YOU_DO_NOT_HAVE_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ERROR_YOU_DO_NOT_HAVE_PERMISSION]), null);

                return;
            }


            // The row values are copied into a view model for the key. The full definition is then
            // reloaded by that key, so the editor gets stored data rather than only the displayed
            // columns.
            VMDiscountDefinitions _discountDefinitions = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(_RowData);
            CClientContext.Current.LinkedPOS.GetCustomerDiscountDefinition(_discountDefinitions.DiscountDefinitionIdPK, ref _discountDefinitions);


            if (ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.Enterprise)
            {
                using (CustomerDiscountRuleEditorEx _editor = new CustomerDiscountRuleEditorEx { ObjectMode = enObjectMode.EDIT, _DiscountDefinition = _discountDefinitions })
                {
                    // The dialog result tells the grid whether to refresh after the edit.
                    _ShouldRefreshGrid = (_editor.ShowDialog(this.FindForm()) == DialogResult.OK);
                }
            }
            else
            {
                using (CustomerDiscountRuleEditor _editor = new CustomerDiscountRuleEditor { ObjectMode = enObjectMode.EDIT, _DiscountDefinition = _discountDefinitions })
                {
                    _ShouldRefreshGrid = (_editor.ShowDialog(this.FindForm()) == DialogResult.OK);
                }
            }
        }

        private void GridCustomerDiscountDefinitions__OnRowDoubleClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            // Routing through the edit button reuses its permission check and editor choice.
            GridCustomerDiscountDefinitions.PerformEditButtonClick();
        }

        public GridViewSimple GridCustomerDiscountDefinitions;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// All columns are read-only and bound by DataPropertyName to the table that the filter
        /// handler fills. The delete, view and OK buttons are hidden, leaving new and edit. The
        /// event wiring at the end connects the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.GridCustomerDiscountDefinitions = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridCustomerDiscountDefinitions
            // 
            this.GridCustomerDiscountDefinitions._ActiveRow = null;
            this.GridCustomerDiscountDefinitions._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() {_Increment=1M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="DiscountDefinitionName", DisplayFormat="", DisplayName="NAME", DisplayOrder=0, Expression="", ReadOnly=true, Visible=true, Width=200, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=1M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="DiscountTypeName", DisplayFormat="", DisplayName="TYPE", DisplayOrder=1, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=0.05M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Right, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="DiscAmountText", DisplayFormat="", DisplayName="AMOUNT", DisplayOrder=2, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=1M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Right, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="DiscPercenttText", DisplayFormat="", DisplayName="PERCENT", DisplayOrder=3, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=1M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="ConditionText", DisplayFormat="", DisplayName="CONDITION", DisplayOrder=4, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=1M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Right, ContentType=ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName="StartedAt", DisplayFormat="dddd, MMMM d, yyyy h:mm:ss tt", DisplayName="STARTED_AT", DisplayOrder=5, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=1M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Right, ContentType=ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName="EndedAt", DisplayFormat="dddd, MMMM d, yyyy h:mm:ss tt", DisplayName="ENDED_AT", DisplayOrder=6, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {_Increment=1M, _MaximumValue=2147483647M, _MinimumValue=0M, AllowFilter=true, AllowSorting=true, ContentAlign=System.Windows.Forms.HorizontalAlignment.Left, ContentType=ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName="StatusName", DisplayFormat="", DisplayName="STATUS", DisplayOrder=7, Expression="", ReadOnly=true, Visible=true, Width=100, WidthStyle=ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.GridCustomerDiscountDefinitions._HeadingText = "CUSTOMER_INVOICE_DISCOUNT_RULES";
            this.GridCustomerDiscountDefinitions._SelectedFilter = null;
            this.GridCustomerDiscountDefinitions._ShowDefaultImageButton = false;
            this.GridCustomerDiscountDefinitions._ShowDeleteButton = false;
            this.GridCustomerDiscountDefinitions._ShowOkButton = false;
            this.GridCustomerDiscountDefinitions._ShowViewButton = false;
            this.GridCustomerDiscountDefinitions._StatusText = "Status";
            this.GridCustomerDiscountDefinitions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridCustomerDiscountDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCustomerDiscountDefinitions.IsActiveAcontrol = false;
            this.GridCustomerDiscountDefinitions.Location = new System.Drawing.Point(0, 0);
            this.GridCustomerDiscountDefinitions.Margin = new System.Windows.Forms.Padding(0);
            this.GridCustomerDiscountDefinitions.MinimumSize = new System.Drawing.Size(136, 133);
            this.GridCustomerDiscountDefinitions.Name = "GridCustomerDiscountDefinitions";
            this.GridCustomerDiscountDefinitions.Size = new System.Drawing.Size(700, 450);
            this.GridCustomerDiscountDefinitions.TabIndex = 1;
            this.GridCustomerDiscountDefinitions._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(GridCustomerDiscountDefinitions__OnGridViewLoad);
            this.GridCustomerDiscountDefinitions._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(GridCustomerDiscountDefinitions__OnGridViewFilter);
            this.GridCustomerDiscountDefinitions._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(GridCustomerDiscountDefinitions__OnNewButtonClicked);
            this.GridCustomerDiscountDefinitions._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(GridCustomerDiscountDefinitions__OnEditButtonClicked);
            this.GridCustomerDiscountDefinitions._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(GridCustomerDiscountDefinitions__OnRowDoubleClicked);
            // 
            // CustomerDiscountRulesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridCustomerDiscountDefinitions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CustomerDiscountRulesControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.CustomerDiscountControl_Load);
            this.ResumeLayout(false);

        }
    }
}
