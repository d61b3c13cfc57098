namespace ElteRio.LinkedPOS
{
    partial class ProductsListControl
    {
        #region VARIABLES
        private System.ComponentModel.IContainer components = null;
        public ElteRio.Windows.GridViewSimple GridProducts;
        

        #endregion
        

        #region METHODS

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cgridcolumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn12 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn13 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn14 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn15 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn16 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn17 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn18 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn19 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn20 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn21 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn22 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn23 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn24 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn25 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn26 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn27 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn28 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn29 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn30 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cgridcolumn31 = new ElteRio.Windows.CGridColumn();
            this.GridProducts = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridProducts
            // 
            this.GridProducts._ActiveRow = null;
            cgridcolumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn1.AllowFilter = true;
            cgridcolumn1.AllowSorting = true;
            cgridcolumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn1.DataPropertyName = "ItemCode";
            cgridcolumn1.DisplayFormat = "";
            cgridcolumn1.DisplayName = "COL_CODE";
            cgridcolumn1.DisplayOrder = 0;
            cgridcolumn1.Expression = "";
            cgridcolumn1.ReadOnly = true;
            cgridcolumn1.Visible = true;
            cgridcolumn1.Width = 100;
            cgridcolumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn2.AllowFilter = true;
            cgridcolumn2.AllowSorting = true;
            cgridcolumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn2.DataPropertyName = "ExternalItemCode";
            cgridcolumn2.DisplayFormat = "";
            cgridcolumn2.DisplayName = "COL_EXTERNAL_CODE";
            cgridcolumn2.DisplayOrder = 1;
            cgridcolumn2.Expression = "";
            cgridcolumn2.ReadOnly = false;
            cgridcolumn2.Visible = true;
            cgridcolumn2.Width = 100;
            cgridcolumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn3.AllowFilter = true;
            cgridcolumn3.AllowSorting = true;
            cgridcolumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn3.DataPropertyName = "SKU";
            cgridcolumn3.DisplayFormat = "";
            cgridcolumn3.DisplayName = "COL_SKU";
            cgridcolumn3.DisplayOrder = 2;
            cgridcolumn3.Expression = "";
            cgridcolumn3.ReadOnly = false;
            cgridcolumn3.Visible = false;
            cgridcolumn3.Width = 100;
            cgridcolumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn4._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn4.AllowFilter = true;
            cgridcolumn4.AllowSorting = true;
            cgridcolumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn4.DataPropertyName = "ItemName";
            cgridcolumn4.DisplayFormat = "";
            cgridcolumn4.DisplayName = "COL_NAME";
            cgridcolumn4.DisplayOrder = 3;
            cgridcolumn4.Expression = "";
            cgridcolumn4.ReadOnly = true;
            cgridcolumn4.Visible = true;
            cgridcolumn4.Width = 200;
            cgridcolumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn5.AllowFilter = true;
            cgridcolumn5.AllowSorting = true;
            cgridcolumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn5.DataPropertyName = "ItemDescription";
            cgridcolumn5.DisplayFormat = "";
            cgridcolumn5.DisplayName = "COL_DESCRIPTION";
            cgridcolumn5.DisplayOrder = 4;
            cgridcolumn5.Expression = "";
            cgridcolumn5.ReadOnly = false;
            cgridcolumn5.Visible = false;
            cgridcolumn5.Width = 100;
            cgridcolumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn6._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn6.AllowFilter = true;
            cgridcolumn6.AllowSorting = true;
            cgridcolumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn6.DataPropertyName = "UnitOfMeasureName";
            cgridcolumn6.DisplayFormat = "";
            cgridcolumn6.DisplayName = "COL_UOM";
            cgridcolumn6.DisplayOrder = 5;
            cgridcolumn6.Expression = "";
            cgridcolumn6.ReadOnly = true;
            cgridcolumn6.Visible = false;
            cgridcolumn6.Width = 100;
            cgridcolumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn7._DecimalPlaces = 2;
            cgridcolumn7._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cgridcolumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn7.AllowFilter = true;
            cgridcolumn7.AllowSorting = true;
            cgridcolumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cgridcolumn7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cgridcolumn7.DataPropertyName = "SellingPricePerUnit";
            cgridcolumn7.DisplayFormat = "0.00";
            cgridcolumn7.DisplayName = "COL_SELL_PRICE";
            cgridcolumn7.DisplayOrder = 6;
            cgridcolumn7.Expression = "";
            cgridcolumn7.ReadOnly = true;
            cgridcolumn7.Visible = true;
            cgridcolumn7.Width = 200;
            cgridcolumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn8._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn8.AllowFilter = true;
            cgridcolumn8.AllowSorting = true;
            cgridcolumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
            cgridcolumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn8.DataPropertyName = "IsPriceInclusiveSaleTaxes";
            cgridcolumn8.DisplayFormat = "";
            cgridcolumn8.DisplayName = "COL_PRICE_INC_SALE_TAX";
            cgridcolumn8.DisplayOrder = 7;
            cgridcolumn8.Expression = "";
            cgridcolumn8.ReadOnly = true;
            cgridcolumn8.Visible = true;
            cgridcolumn8.Width = 140;
            cgridcolumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn9._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn9.AllowFilter = true;
            cgridcolumn9.AllowSorting = true;
            cgridcolumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn9.DataPropertyName = "CategoryName";
            cgridcolumn9.DisplayFormat = "";
            cgridcolumn9.DisplayName = "COL_CATEGORY";
            cgridcolumn9.DisplayOrder = 8;
            cgridcolumn9.Expression = "";
            cgridcolumn9.ReadOnly = true;
            cgridcolumn9.Visible = true;
            cgridcolumn9.Width = 100;
            cgridcolumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn10._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn10.AllowFilter = true;
            cgridcolumn10.AllowSorting = true;
            cgridcolumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn10.DataPropertyName = "SubCategoryName";
            cgridcolumn10.DisplayFormat = "";
            cgridcolumn10.DisplayName = "COL_SUBCATEGORY";
            cgridcolumn10.DisplayOrder = 9;
            cgridcolumn10.Expression = "";
            cgridcolumn10.ReadOnly = true;
            cgridcolumn10.Visible = true;
            cgridcolumn10.Width = 100;
            cgridcolumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn11._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn11.AllowFilter = true;
            cgridcolumn11.AllowSorting = true;
            cgridcolumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn11.DataPropertyName = "BrandName";
            cgridcolumn11.DisplayFormat = "";
            cgridcolumn11.DisplayName = "COL_BRAND";
            cgridcolumn11.DisplayOrder = 10;
            cgridcolumn11.Expression = "";
            cgridcolumn11.ReadOnly = true;
            cgridcolumn11.Visible = true;
            cgridcolumn11.Width = 100;
            cgridcolumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn12._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn12._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn12._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn12.AllowFilter = true;
            cgridcolumn12.AllowSorting = true;
            cgridcolumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn12.DataPropertyName = "ManufacturerName";
            cgridcolumn12.DisplayFormat = "";
            cgridcolumn12.DisplayName = "COL_MANUFACTURER";
            cgridcolumn12.DisplayOrder = 11;
            cgridcolumn12.Expression = "";
            cgridcolumn12.ReadOnly = true;
            cgridcolumn12.Visible = true;
            cgridcolumn12.Width = 150;
            cgridcolumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn13._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn13._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn13._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn13.AllowFilter = true;
            cgridcolumn13.AllowSorting = true;
            cgridcolumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn13.DataPropertyName = "ItemColor";
            cgridcolumn13.DisplayFormat = "";
            cgridcolumn13.DisplayName = "COL_COLOR";
            cgridcolumn13.DisplayOrder = 12;
            cgridcolumn13.Expression = "";
            cgridcolumn13.ReadOnly = false;
            cgridcolumn13.Visible = false;
            cgridcolumn13.Width = 100;
            cgridcolumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn14._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn14._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn14._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn14.AllowFilter = true;
            cgridcolumn14.AllowSorting = true;
            cgridcolumn14.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn14.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn14.DataPropertyName = "ItemSize";
            cgridcolumn14.DisplayFormat = "";
            cgridcolumn14.DisplayName = "COL_SIZE";
            cgridcolumn14.DisplayOrder = 13;
            cgridcolumn14.Expression = "";
            cgridcolumn14.ReadOnly = false;
            cgridcolumn14.Visible = false;
            cgridcolumn14.Width = 100;
            cgridcolumn14.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn15._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn15._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn15._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn15.AllowFilter = true;
            cgridcolumn15.AllowSorting = true;
            cgridcolumn15.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn15.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn15.DataPropertyName = "ForGenderGroup";
            cgridcolumn15.DisplayFormat = "";
            cgridcolumn15.DisplayName = "COL_FOR_GNDR_GP";
            cgridcolumn15.DisplayOrder = 14;
            cgridcolumn15.Expression = "";
            cgridcolumn15.ReadOnly = false;
            cgridcolumn15.Visible = false;
            cgridcolumn15.Width = 100;
            cgridcolumn15.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn16._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn16._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn16._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn16.AllowFilter = true;
            cgridcolumn16.AllowSorting = true;
            cgridcolumn16.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn16.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn16.DataPropertyName = "ForAgeGroup";
            cgridcolumn16.DisplayFormat = "";
            cgridcolumn16.DisplayName = "COL_FOR_AGE_GP";
            cgridcolumn16.DisplayOrder = 15;
            cgridcolumn16.Expression = "";
            cgridcolumn16.ReadOnly = false;
            cgridcolumn16.Visible = false;
            cgridcolumn16.Width = 100;
            cgridcolumn16.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn17._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn17._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn17._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn17.AllowFilter = true;
            cgridcolumn17.AllowSorting = true;
            cgridcolumn17.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn17.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn17.DataPropertyName = "ForSeason";
            cgridcolumn17.DisplayFormat = "";
            cgridcolumn17.DisplayName = "COL_FOR_SEASON";
            cgridcolumn17.DisplayOrder = 16;
            cgridcolumn17.Expression = "";
            cgridcolumn17.ReadOnly = false;
            cgridcolumn17.Visible = false;
            cgridcolumn17.Width = 100;
            cgridcolumn17.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn18._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn18._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn18._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn18.AllowFilter = true;
            cgridcolumn18.AllowSorting = true;
            cgridcolumn18.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn18.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn18.DataPropertyName = "ItemFormula";
            cgridcolumn18.DisplayFormat = "";
            cgridcolumn18.DisplayName = "COL_FORMULA";
            cgridcolumn18.DisplayOrder = 17;
            cgridcolumn18.Expression = "";
            cgridcolumn18.ReadOnly = false;
            cgridcolumn18.Visible = false;
            cgridcolumn18.Width = 100;
            cgridcolumn18.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn19._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn19._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn19._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn19.AllowFilter = true;
            cgridcolumn19.AllowSorting = true;
            cgridcolumn19.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn19.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn19.DataPropertyName = "ItemIngredients";
            cgridcolumn19.DisplayFormat = "";
            cgridcolumn19.DisplayName = "COL_INGREDIENTS";
            cgridcolumn19.DisplayOrder = 18;
            cgridcolumn19.Expression = "";
            cgridcolumn19.ReadOnly = false;
            cgridcolumn19.Visible = false;
            cgridcolumn19.Width = 100;
            cgridcolumn19.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn20._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn20._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn20._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn20.AllowFilter = true;
            cgridcolumn20.AllowSorting = true;
            cgridcolumn20.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn20.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn20.DataPropertyName = "QualityGroup";
            cgridcolumn20.DisplayFormat = "";
            cgridcolumn20.DisplayName = "COL_QUALITY_GP";
            cgridcolumn20.DisplayOrder = 19;
            cgridcolumn20.Expression = "";
            cgridcolumn20.ReadOnly = false;
            cgridcolumn20.Visible = false;
            cgridcolumn20.Width = 100;
            cgridcolumn20.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn21._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn21._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn21._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn21.AllowFilter = true;
            cgridcolumn21.AllowSorting = true;
            cgridcolumn21.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn21.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn21.DataPropertyName = "ItemRack";
            cgridcolumn21.DisplayFormat = "";
            cgridcolumn21.DisplayName = "COL_RACK";
            cgridcolumn21.DisplayOrder = 20;
            cgridcolumn21.Expression = "";
            cgridcolumn21.ReadOnly = false;
            cgridcolumn21.Visible = true;
            cgridcolumn21.Width = 100;
            cgridcolumn21.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn22._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn22._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn22._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn22.AllowFilter = true;
            cgridcolumn22.AllowSorting = true;
            cgridcolumn22.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn22.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn22.DataPropertyName = "SerialNumber1";
            cgridcolumn22.DisplayFormat = "";
            cgridcolumn22.DisplayName = "COL_SER_NO1";
            cgridcolumn22.DisplayOrder = 21;
            cgridcolumn22.Expression = "";
            cgridcolumn22.ReadOnly = false;
            cgridcolumn22.Visible = false;
            cgridcolumn22.Width = 100;
            cgridcolumn22.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn23._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn23._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn23._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn23.AllowFilter = true;
            cgridcolumn23.AllowSorting = true;
            cgridcolumn23.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn23.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn23.DataPropertyName = "SerialNumber2";
            cgridcolumn23.DisplayFormat = "";
            cgridcolumn23.DisplayName = "COL_SER_NO2";
            cgridcolumn23.DisplayOrder = 22;
            cgridcolumn23.Expression = "";
            cgridcolumn23.ReadOnly = false;
            cgridcolumn23.Visible = false;
            cgridcolumn23.Width = 100;
            cgridcolumn23.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn24._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn24._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn24._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn24.AllowFilter = true;
            cgridcolumn24.AllowSorting = true;
            cgridcolumn24.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn24.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn24.DataPropertyName = "SerialNumber3";
            cgridcolumn24.DisplayFormat = "";
            cgridcolumn24.DisplayName = "COL_SER_NO3";
            cgridcolumn24.DisplayOrder = 23;
            cgridcolumn24.Expression = "";
            cgridcolumn24.ReadOnly = false;
            cgridcolumn24.Visible = false;
            cgridcolumn24.Width = 100;
            cgridcolumn24.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn25._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn25._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn25._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn25.AllowFilter = true;
            cgridcolumn25.AllowSorting = true;
            cgridcolumn25.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn25.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn25.DataPropertyName = "ItemTags";
            cgridcolumn25.DisplayFormat = "";
            cgridcolumn25.DisplayName = "COL_SEARCH_TAGS";
            cgridcolumn25.DisplayOrder = 24;
            cgridcolumn25.Expression = "";
            cgridcolumn25.ReadOnly = false;
            cgridcolumn25.Visible = true;
            cgridcolumn25.Width = 150;
            cgridcolumn25.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn26._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn26._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn26._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn26.AllowFilter = true;
            cgridcolumn26.AllowSorting = true;
            cgridcolumn26.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn26.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn26.DataPropertyName = "Property1";
            cgridcolumn26.DisplayFormat = "";
            cgridcolumn26.DisplayName = "COL_PROPERTY1";
            cgridcolumn26.DisplayOrder = 25;
            cgridcolumn26.Expression = "";
            cgridcolumn26.ReadOnly = false;
            cgridcolumn26.Visible = false;
            cgridcolumn26.Width = 100;
            cgridcolumn26.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn27._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn27._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn27._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn27.AllowFilter = true;
            cgridcolumn27.AllowSorting = true;
            cgridcolumn27.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn27.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn27.DataPropertyName = "Property2";
            cgridcolumn27.DisplayFormat = "";
            cgridcolumn27.DisplayName = "COL_PROPERTY2";
            cgridcolumn27.DisplayOrder = 26;
            cgridcolumn27.Expression = "";
            cgridcolumn27.ReadOnly = false;
            cgridcolumn27.Visible = false;
            cgridcolumn27.Width = 100;
            cgridcolumn27.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn28._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn28._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn28._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn28.AllowFilter = true;
            cgridcolumn28.AllowSorting = true;
            cgridcolumn28.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn28.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn28.DataPropertyName = "Property3";
            cgridcolumn28.DisplayFormat = "";
            cgridcolumn28.DisplayName = "COL_PROPERTY3";
            cgridcolumn28.DisplayOrder = 27;
            cgridcolumn28.Expression = "";
            cgridcolumn28.ReadOnly = false;
            cgridcolumn28.Visible = false;
            cgridcolumn28.Width = 100;
            cgridcolumn28.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn29._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn29._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn29._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn29.AllowFilter = true;
            cgridcolumn29.AllowSorting = true;
            cgridcolumn29.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn29.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn29.DataPropertyName = "Property4";
            cgridcolumn29.DisplayFormat = "";
            cgridcolumn29.DisplayName = "COL_PROPERTY4";
            cgridcolumn29.DisplayOrder = 28;
            cgridcolumn29.Expression = "";
            cgridcolumn29.ReadOnly = false;
            cgridcolumn29.Visible = false;
            cgridcolumn29.Width = 100;
            cgridcolumn29.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn30._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn30._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn30._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn30.AllowFilter = true;
            cgridcolumn30.AllowSorting = true;
            cgridcolumn30.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn30.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn30.DataPropertyName = "Property5";
            cgridcolumn30.DisplayFormat = "";
            cgridcolumn30.DisplayName = "COL_PROPERTY5";
            cgridcolumn30.DisplayOrder = 29;
            cgridcolumn30.Expression = "";
            cgridcolumn30.ReadOnly = false;
            cgridcolumn30.Visible = false;
            cgridcolumn30.Width = 100;
            cgridcolumn30.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cgridcolumn31._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn31._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn31._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn31.AllowFilter = true;
            cgridcolumn31.AllowSorting = true;
            cgridcolumn31.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn31.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn31.DataPropertyName = "Property6";
            cgridcolumn31.DisplayFormat = "";
            cgridcolumn31.DisplayName = "COL_PROPERTY6";
            cgridcolumn31.DisplayOrder = 30;
            cgridcolumn31.Expression = "";
            cgridcolumn31.ReadOnly = false;
            cgridcolumn31.Visible = false;
            cgridcolumn31.Width = 100;
            cgridcolumn31.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            ElteRio.Windows.CGridColumn cgridcolumn32 = new ElteRio.Windows.CGridColumn();
            cgridcolumn32._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cgridcolumn32._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cgridcolumn32._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cgridcolumn32.AllowFilter = true;
            cgridcolumn32.AllowSorting = true;
            cgridcolumn32.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cgridcolumn32.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cgridcolumn32.DataPropertyName = "StatusName";
            cgridcolumn32.DisplayFormat = "";
            cgridcolumn32.DisplayName = "COL_STATUS";
            cgridcolumn32.DisplayOrder = 31;
            cgridcolumn32.Expression = "";
            cgridcolumn32.ReadOnly = true;
            cgridcolumn32.Visible = true;
            cgridcolumn32.Width = 100;
            cgridcolumn32.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridProducts._Columns = new ElteRio.Windows.CGridColumn[] {
        cgridcolumn1,
        cgridcolumn2,
        cgridcolumn3,
        cgridcolumn4,
        cgridcolumn5,
        cgridcolumn6,
        cgridcolumn7,
        cgridcolumn8,
        cgridcolumn9,
        cgridcolumn10,
        cgridcolumn11,
        cgridcolumn12,
        cgridcolumn13,
        cgridcolumn14,
        cgridcolumn15,
        cgridcolumn16,
        cgridcolumn17,
        cgridcolumn18,
        cgridcolumn19,
        cgridcolumn20,
        cgridcolumn21,
        cgridcolumn22,
        cgridcolumn23,
        cgridcolumn24,
        cgridcolumn25,
        cgridcolumn26,
        cgridcolumn27,
        cgridcolumn28,
        cgridcolumn29,
        cgridcolumn30,
        cgridcolumn31,
        cgridcolumn32};
            this.GridProducts._HeadingText = "PRODUCTS";
            this.GridProducts._SelectedFilter = null;
            this.GridProducts._SettingsFileName = "ProductsListControl";
            this.GridProducts._ShowColumnsButton = true;
            this.GridProducts._ShowDeleteButton = false;
            this.GridProducts._ShowOkButton = false;
            this.GridProducts._ShowViewButton = false;
            this.GridProducts._StatusText = "Status";
            this.GridProducts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProducts.IsActiveAcontrol = false;
            this.GridProducts.Location = new System.Drawing.Point(0, 0);
            this.GridProducts.Margin = new System.Windows.Forms.Padding(0);
            this.GridProducts.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridProducts.Name = "GridProducts";
            this.GridProducts.Size = new System.Drawing.Size(700, 450);
            this.GridProducts.TabIndex = 1;
            this.GridProducts._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.PGIProduct__OnGridViewLoad);
            this.GridProducts._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.PGIProduct__OnGridViewFilter);
            this.GridProducts._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.PGIProduct__OnNewButtonClicked);
            this.GridProducts._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.PGIProduct__OnEditButtonClicked);
            this.GridProducts._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.PGIProduct__OnRowDoubleClicked);
            this.GridProducts._OnCellValueChangeCompleted += new ElteRio.Windows.CellValueChangeCompleted(this.dgvProducts__OnCellValueChangeCompleted);
            // 
            // ProductsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridProducts);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ProductsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ProductControl_Load);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
