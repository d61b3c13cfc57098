using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class AllItemsLookupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GridViewSimple DGVItems;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var COL_SEQ_NO = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Right, ContentType = enGridColumnContentType.Number, DataPropertyName = "SequenceNumber", DisplayFormat = "0", DisplayName = "COL_SEQ_NO", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_ITEM_CODE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemCode", DisplayFormat = "", DisplayName = "COL_ITEM_CODE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_INT_ITEM_CODE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "InternalItemCode", DisplayFormat = "", DisplayName = "COL_INT_ITEM_CODE", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_INTL_ITEM_CODE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "InternationalItemCode", DisplayFormat = "", DisplayName = "COL_INTL_ITEM_CODE", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_EXTERNAL_CODE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ExternalItemCode", DisplayFormat = "", DisplayName = "COL_EXTERNAL_CODE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SKU = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "SKU", DisplayFormat = "", DisplayName = "COL_SKU", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_NAME = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemName", DisplayFormat = "", DisplayName = "COL_NAME", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 200, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_DESCRIPTION = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemDescription", DisplayFormat = "", DisplayName = "COL_DESCRIPTION", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_UOM = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "UnitOfMeasureName", DisplayFormat = "", DisplayName = "COL_UOM", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_STOCK_AVAILABLE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Right, ContentType = enGridColumnContentType.Number, DataPropertyName = "InStockQuantity", DisplayFormat = "0", DisplayName = "COL_STOCK_AVAILABLE", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PURCHASE_PRICE = new CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Right, ContentType = enGridColumnContentType.Amount, DataPropertyName = "PurchasePricePerUnit", DisplayFormat = "0.00", DisplayName = "COL_PURCHASE_PRICE", DisplayOrder = 10, Expression = "", ReadOnly = true, Visible = false, Width = 150, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SELL_PRICE = new CGridColumn { _DecimalPlaces = 2, _Increment = 0.05M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Right, ContentType = enGridColumnContentType.Amount, DataPropertyName = "SellingPricePerUnit", DisplayFormat = "0.00", DisplayName = "COL_SELL_PRICE", DisplayOrder = 11, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_CATEGORY = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "CategoryName", DisplayFormat = "", DisplayName = "COL_CATEGORY", DisplayOrder = 12, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SUBCATEGORY = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "SubCategoryName", DisplayFormat = "", DisplayName = "COL_SUBCATEGORY", DisplayOrder = 13, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_BRAND = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "BrandName", DisplayFormat = "", DisplayName = "COL_BRAND", DisplayOrder = 14, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_MANUFACTURER = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ManufacturerName", DisplayFormat = "", DisplayName = "COL_MANUFACTURER", DisplayOrder = 15, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_COLOR = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemColor", DisplayFormat = "", DisplayName = "COL_COLOR", DisplayOrder = 16, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SIZE = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemSize", DisplayFormat = "", DisplayName = "COL_SIZE", DisplayOrder = 17, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_FOR_GNDR_GP = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ForGenderGroup", DisplayFormat = "", DisplayName = "COL_FOR_GNDR_GP", DisplayOrder = 18, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_FOR_AGE_GP = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ForAgeGroup", DisplayFormat = "", DisplayName = "COL_FOR_AGE_GP", DisplayOrder = 19, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_FOR_SEASON = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ForSeason", DisplayFormat = "", DisplayName = "COL_FOR_SEASON", DisplayOrder = 20, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_FORMULA = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemFormula", DisplayFormat = "", DisplayName = "COL_FORMULA", DisplayOrder = 21, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_INGREDIENTS = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemIngredients", DisplayFormat = "", DisplayName = "COL_INGREDIENTS", DisplayOrder = 22, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_QUALITY_GP = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "QualityGroup", DisplayFormat = "", DisplayName = "COL_QUALITY_GP", DisplayOrder = 23, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_RACK = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemRack", DisplayFormat = "", DisplayName = "COL_RACK", DisplayOrder = 24, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SER_NO1 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "SerialNumber1", DisplayFormat = "", DisplayName = "COL_SER_NO1", DisplayOrder = 25, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SER_NO2 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "SerialNumber2", DisplayFormat = "", DisplayName = "COL_SER_NO2", DisplayOrder = 26, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SER_NO3 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "SerialNumber3", DisplayFormat = "", DisplayName = "COL_SER_NO3", DisplayOrder = 27, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_SEARCH_TAGS = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "ItemTags", DisplayFormat = "", DisplayName = "COL_SEARCH_TAGS", DisplayOrder = 28, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PROPERTY1 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Property1", DisplayFormat = "", DisplayName = "COL_PROPERTY1", DisplayOrder = 29, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PROPERTY2 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Property2", DisplayFormat = "", DisplayName = "COL_PROPERTY2", DisplayOrder = 30, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PROPERTY3 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Property3", DisplayFormat = "", DisplayName = "COL_PROPERTY3", DisplayOrder = 31, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PROPERTY4 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Property4", DisplayFormat = "", DisplayName = "COL_PROPERTY4", DisplayOrder = 32, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PROPERTY5 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Property5", DisplayFormat = "", DisplayName = "COL_PROPERTY5", DisplayOrder = 33, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_PROPERTY6 = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "Property6", DisplayFormat = "", DisplayName = "COL_PROPERTY6", DisplayOrder = 34, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            var COL_STATUS = new CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "StatusName", DisplayFormat = "", DisplayName = "COL_STATUS", DisplayOrder = 35, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Fixed };
            this.DGVItems = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // DGVItems
            // 
            GridViewSimple gridViewSimple1 = this.DGVItems;
            TenTec.Windows.iGridLib.iGRow iGRow1 = null;
            gridViewSimple1._ActiveRow = iGRow1;
            this.DGVItems._Columns = new ElteRio.Windows.CGridColumn[] {
        COL_SEQ_NO,
        COL_ITEM_CODE,
        COL_INT_ITEM_CODE,
        COL_INTL_ITEM_CODE,
        COL_EXTERNAL_CODE,
        COL_SKU,
        COL_NAME,
        COL_DESCRIPTION,
        COL_UOM,
        COL_STOCK_AVAILABLE,
        COL_PURCHASE_PRICE,
        COL_SELL_PRICE,
        COL_CATEGORY,
        COL_SUBCATEGORY,
        COL_BRAND,
        COL_MANUFACTURER,
        COL_COLOR,
        COL_SIZE,
        COL_FOR_GNDR_GP,
        COL_FOR_AGE_GP,
        COL_FOR_SEASON,
        COL_FORMULA,
        COL_INGREDIENTS,
        COL_QUALITY_GP,
        COL_RACK,
        COL_SER_NO1,
        COL_SER_NO2,
        COL_SER_NO3,
        COL_SEARCH_TAGS,
        COL_PROPERTY1,
        COL_PROPERTY2,
        COL_PROPERTY3,
        COL_PROPERTY4,
        COL_PROPERTY5,
        COL_PROPERTY6,
        COL_STATUS};
            this.DGVItems._HeadingText = "ITEMS";
            this.DGVItems._SelectedFilter = null;
            this.DGVItems._SettingsFileName = "AllItemsLookupDialog";
            this.DGVItems._ShowColumnsButton = true;
            this.DGVItems._ShowDeleteButton = false;
            this.DGVItems._ShowViewButton = false;
            this.DGVItems._StatusText = "Status";
            this.DGVItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVItems.IsActiveAcontrol = false;
            this.DGVItems.Location = new System.Drawing.Point(1, 24);
            this.DGVItems.Margin = new System.Windows.Forms.Padding(0);
            this.DGVItems.MinimumSize = new System.Drawing.Size(116, 115);
            this.DGVItems.Name = "DGVItems";
            this.DGVItems.Size = new System.Drawing.Size(798, 475);
            this.DGVItems.TabIndex = 0;
            this.DGVItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVItems__OnGridViewLoad);
            this.DGVItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.DGVItems__OnGridViewFilter);
            this.DGVItems._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.DGVItems__OnOkButtonClicked);
            this.DGVItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.DGVItems__OnNewButtonClicked);
            this.DGVItems._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.DGVItems__OnEditButtonClicked);
            this.DGVItems._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.DGVItems__OnRowDoubleClicked);
            // 
            // AllItemsLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.DGVItems);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AllItemsLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEMS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AllItemsLookupDialog_FormClosing);
            this.Load += new System.EventHandler(this.AllItemsLookupDialog_Load);
            this.ResumeLayout(false);

        }
    }
}
