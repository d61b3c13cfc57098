using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class ItemLookupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DGVItems = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // DGVItems
            // 
            this.DGVItems._ActiveRow = null;
            this.DGVItems._AllowMultipleRowSelection = true;
            this.DGVItems._AutoRereshOnEdit = false;
            this.DGVItems._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Number, DataPropertyName = "SequenceNumber", DisplayFormat = "0", DisplayName = "COL_SEQ_NO", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemCode", DisplayFormat = "", DisplayName = "COL_ITEM_CODE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "InternalItemCode", DisplayFormat = "", DisplayName = "COL_INT_ITEM_CODE", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "InternationalItemCode", DisplayFormat = "", DisplayName = "COL_INTL_ITEM_CODE", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ExternalItemCode", DisplayFormat = "", DisplayName = "COL_EXTERNAL_CODE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SKU", DisplayFormat = "", DisplayName = "COL_SKU", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemName", DisplayFormat = "", DisplayName = "COL_NAME", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 200, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemDescription", DisplayFormat = "", DisplayName = "COL_DESCRIPTION", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "UnitOfMeasureName", DisplayFormat = "", DisplayName = "COL_UOM", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _DecimalPlaces = 2, _Increment = new decimal(new int[] {
                    5,
                    0,
                    0,
                    131072}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "PurchasePricePerUnit", DisplayFormat = "0.00", DisplayName = "COL_PURCHASE_PRICE", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = false, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _DecimalPlaces = 2, _Increment = new decimal(new int[] {
                    5,
                    0,
                    0,
                    131072}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "SellingPricePerUnit", DisplayFormat = "0.00", DisplayName = "COL_SELL_PRICE", DisplayOrder = 10, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "IsPriceInclusiveSaleTaxes", DisplayFormat = "", DisplayName = "COL_PRICE_INC_SALE_TAX", DisplayOrder = 11, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "CategoryName", DisplayFormat = "", DisplayName = "COL_CATEGORY", DisplayOrder = 12, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SubCategoryName", DisplayFormat = "", DisplayName = "COL_SUBCATEGORY", DisplayOrder = 13, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "BrandName", DisplayFormat = "", DisplayName = "COL_BRAND", DisplayOrder = 14, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ManufacturerName", DisplayFormat = "", DisplayName = "COL_MANUFACTURER", DisplayOrder = 15, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemColor", DisplayFormat = "", DisplayName = "COL_COLOR", DisplayOrder = 16, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemSize", DisplayFormat = "", DisplayName = "COL_SIZE", DisplayOrder = 17, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ForGenderGroup", DisplayFormat = "", DisplayName = "COL_FOR_GNDR_GP", DisplayOrder = 18, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ForAgeGroup", DisplayFormat = "", DisplayName = "COL_FOR_AGE_GP", DisplayOrder = 19, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ForSeason", DisplayFormat = "", DisplayName = "COL_FOR_SEASON", DisplayOrder = 20, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemFormula", DisplayFormat = "", DisplayName = "COL_FORMULA", DisplayOrder = 21, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemIngredients", DisplayFormat = "", DisplayName = "COL_INGREDIENTS", DisplayOrder = 22, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "QualityGroup", DisplayFormat = "", DisplayName = "COL_QUALITY_GP", DisplayOrder = 23, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemRack", DisplayFormat = "", DisplayName = "COL_RACK", DisplayOrder = 24, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SerialNumber1", DisplayFormat = "", DisplayName = "COL_SER_NO1", DisplayOrder = 25, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SerialNumber2", DisplayFormat = "", DisplayName = "COL_SER_NO2", DisplayOrder = 26, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SerialNumber3", DisplayFormat = "", DisplayName = "COL_SER_NO3", DisplayOrder = 27, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemTags", DisplayFormat = "", DisplayName = "COL_SEARCH_TAGS", DisplayOrder = 28, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property1", DisplayFormat = "", DisplayName = "COL_PROPERTY1", DisplayOrder = 29, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property2", DisplayFormat = "", DisplayName = "COL_PROPERTY2", DisplayOrder = 30, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property3", DisplayFormat = "", DisplayName = "COL_PROPERTY3", DisplayOrder = 31, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property4", DisplayFormat = "", DisplayName = "COL_PROPERTY4", DisplayOrder = 32, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property5", DisplayFormat = "", DisplayName = "COL_PROPERTY5", DisplayOrder = 33, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    0}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "Property6", DisplayFormat = "", DisplayName = "COL_PROPERTY6", DisplayOrder = 34, Expression = "", ReadOnly = true, Visible = false, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                    5,
                    0,
                    0,
                    131072}), _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}), _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "StatusName", DisplayFormat = "0.00", DisplayName = "COL_STATUS", DisplayOrder = 35, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.DGVItems._HeadingText = "ITEMS";
            this.DGVItems._SelectedFilter = null;
            this.DGVItems._SettingsFileName = "ItemLookupDialog";
            this.DGVItems._ShowColumnsButton = true;
            this.DGVItems._ShowDeleteButton = false;
            this.DGVItems._ShowEditButton = false;
            this.DGVItems._ShowNewButton = false;
            this.DGVItems._ShowViewButton = false;
            this.DGVItems._StatusText = "Status";
            this.DGVItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVItems.IsActiveAcontrol = false;
            this.DGVItems.Location = new System.Drawing.Point(1, 24);
            this.DGVItems.Margin = new System.Windows.Forms.Padding(0);
            this.DGVItems.MinimumSize = new System.Drawing.Size(116, 115);
            this.DGVItems.Name = "DGVItems";
            this.DGVItems.Size = new System.Drawing.Size(798, 436);
            this.DGVItems.TabIndex = 0;
            this.DGVItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVItems__OnGridViewLoad);
            this.DGVItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.DGVItems__OnGridViewFilter);
            this.DGVItems._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.DGVItems__OnOkButtonClicked);
            this.DGVItems._OnOkButtonClickedEx += new ElteRio.Windows.OkButtonClickedEx(this.DGVItems__OnOkButtonClickedEx);
            this.DGVItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.DGVItems__OnNewButtonClicked);
            this.DGVItems._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.DGVItems__OnEditButtonClicked);
            this.DGVItems._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.DGVItems__OnRowDoubleClicked);
            // 
            // ItemLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 461);
            this.Controls.Add(this.DGVItems);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ItemLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEMS";
            this.Load += new System.EventHandler(this.ItemLookupDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple DGVItems;
    }
}
