namespace ElteRio.LinkedPOS
{
    partial class DepositItemsListControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           ElteRio.Windows.CGridColumn pgc_SerialNumber = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_ItemCode = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_InternalItemCode = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_International_Code = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_ExternalItemCode = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SKU = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_ItemName = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_ItemDescription = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_UnitOfMeasureName = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SellingPricePerUnit = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_IsPriceInclusiveSaleTaxes = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_IsPriceInclusivePurchaseTaxes = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Department = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Section = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Category = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SubCategory = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Brand = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Manufacturer = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Color = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Size = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_ForGenderGroup = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_ForAgeGroup = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_ForSeason = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Formula = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Ingredients = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_QualityGroup = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Rack = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SerialNumber1 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SerialNumber2 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SerialNumber3 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Property1 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Property2 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Property3 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Property4 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Property5 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Property6 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SearchTags = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_Status1 = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SupplierAccountNo = new ElteRio.Windows.CGridColumn();
           ElteRio.Windows.CGridColumn pgc_SupplierName = new ElteRio.Windows.CGridColumn();
            this.GridItems = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridItems
            // 
            this.GridItems._ActiveRow = null;
            pgc_SerialNumber._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SerialNumber._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SerialNumber._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SerialNumber.AllowFilter = true;
            pgc_SerialNumber.AllowSorting = true;
            pgc_SerialNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            pgc_SerialNumber.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            pgc_SerialNumber.DataPropertyName = "SequenceNumber";
            pgc_SerialNumber.DisplayFormat = "0";
            pgc_SerialNumber.DisplayName = "COL_SEQ_NO";
            pgc_SerialNumber.DisplayOrder = 0;
            pgc_SerialNumber.Expression = "";
            pgc_SerialNumber.ReadOnly = true;
            pgc_SerialNumber.Visible = true;
            pgc_SerialNumber.Width = 100;
            pgc_SerialNumber.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_ItemCode._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_ItemCode._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_ItemCode._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_ItemCode.AllowFilter = true;
            pgc_ItemCode.AllowSorting = true;
            pgc_ItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_ItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_ItemCode.DataPropertyName = "ItemCode";
            pgc_ItemCode.DisplayFormat = "";
            pgc_ItemCode.DisplayName = "COL_ITEM_CODE";
            pgc_ItemCode.DisplayOrder = 1;
            pgc_ItemCode.Expression = "";
            pgc_ItemCode.ReadOnly = true;
            pgc_ItemCode.Visible = true;
            pgc_ItemCode.Width = 100;
            pgc_ItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_InternalItemCode._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_InternalItemCode._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_InternalItemCode._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_InternalItemCode.AllowFilter = true;
            pgc_InternalItemCode.AllowSorting = true;
            pgc_InternalItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_InternalItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_InternalItemCode.DataPropertyName = "InternalItemCode";
            pgc_InternalItemCode.DisplayFormat = "";
            pgc_InternalItemCode.DisplayName = "COL_INT_ITEM_CODE";
            pgc_InternalItemCode.DisplayOrder = 2;
            pgc_InternalItemCode.Expression = "";
            pgc_InternalItemCode.ReadOnly = true;
            pgc_InternalItemCode.Visible = true;
            pgc_InternalItemCode.Width = 100;
            pgc_InternalItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_International_Code._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_International_Code._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_International_Code._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_International_Code.AllowFilter = true;
            pgc_International_Code.AllowSorting = true;
            pgc_International_Code.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_International_Code.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_International_Code.DataPropertyName = "InternationalItemCode";
            pgc_International_Code.DisplayFormat = "";
            pgc_International_Code.DisplayName = "COL_INTL_ITEM_CODE";
            pgc_International_Code.DisplayOrder = 3;
            pgc_International_Code.Expression = "";
            pgc_International_Code.ReadOnly = true;
            pgc_International_Code.Visible = true;
            pgc_International_Code.Width = 100;
            pgc_International_Code.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_ExternalItemCode._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_ExternalItemCode._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_ExternalItemCode._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_ExternalItemCode.AllowFilter = true;
            pgc_ExternalItemCode.AllowSorting = true;
            pgc_ExternalItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_ExternalItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_ExternalItemCode.DataPropertyName = "ExternalItemCode";
            pgc_ExternalItemCode.DisplayFormat = "";
            pgc_ExternalItemCode.DisplayName = "COL_EXTERNAL_CODE";
            pgc_ExternalItemCode.DisplayOrder = 4;
            pgc_ExternalItemCode.Expression = "";
            pgc_ExternalItemCode.ReadOnly = false;
            pgc_ExternalItemCode.Visible = true;
            pgc_ExternalItemCode.Width = 100;
            pgc_ExternalItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SKU._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SKU._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SKU._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SKU.AllowFilter = true;
            pgc_SKU.AllowSorting = true;
            pgc_SKU.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SKU.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SKU.DataPropertyName = "SKU";
            pgc_SKU.DisplayFormat = "";
            pgc_SKU.DisplayName = "COL_SKU";
            pgc_SKU.DisplayOrder = 5;
            pgc_SKU.Expression = "";
            pgc_SKU.ReadOnly = false;
            pgc_SKU.Visible = false;
            pgc_SKU.Width = 100;
            pgc_SKU.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_ItemName._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_ItemName._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_ItemName._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_ItemName.AllowFilter = true;
            pgc_ItemName.AllowSorting = true;
            pgc_ItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_ItemName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_ItemName.DataPropertyName = "ItemName";
            pgc_ItemName.DisplayFormat = "";
            pgc_ItemName.DisplayName = "COL_NAME";
            pgc_ItemName.DisplayOrder = 6;
            pgc_ItemName.Expression = "";
            pgc_ItemName.ReadOnly = true;
            pgc_ItemName.Visible = true;
            pgc_ItemName.Width = 200;
            pgc_ItemName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_ItemDescription._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_ItemDescription._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_ItemDescription._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_ItemDescription.AllowFilter = true;
            pgc_ItemDescription.AllowSorting = true;
            pgc_ItemDescription.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_ItemDescription.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_ItemDescription.DataPropertyName = "ItemDescription";
            pgc_ItemDescription.DisplayFormat = "";
            pgc_ItemDescription.DisplayName = "COL_DESCRIPTION";
            pgc_ItemDescription.DisplayOrder = 7;
            pgc_ItemDescription.Expression = "";
            pgc_ItemDescription.ReadOnly = false;
            pgc_ItemDescription.Visible = false;
            pgc_ItemDescription.Width = 100;
            pgc_ItemDescription.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_UnitOfMeasureName._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_UnitOfMeasureName._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_UnitOfMeasureName._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_UnitOfMeasureName.AllowFilter = true;
            pgc_UnitOfMeasureName.AllowSorting = true;
            pgc_UnitOfMeasureName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_UnitOfMeasureName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_UnitOfMeasureName.DataPropertyName = "UnitOfMeasureName";
            pgc_UnitOfMeasureName.DisplayFormat = "";
            pgc_UnitOfMeasureName.DisplayName = "COL_UOM";
            pgc_UnitOfMeasureName.DisplayOrder = 8;
            pgc_UnitOfMeasureName.Expression = "";
            pgc_UnitOfMeasureName.ReadOnly = true;
            pgc_UnitOfMeasureName.Visible = false;
            pgc_UnitOfMeasureName.Width = 100;
            pgc_UnitOfMeasureName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SellingPricePerUnit._DecimalPlaces = 2;
            pgc_SellingPricePerUnit._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            pgc_SellingPricePerUnit._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SellingPricePerUnit._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SellingPricePerUnit.AllowFilter = true;
            pgc_SellingPricePerUnit.AllowSorting = true;
            pgc_SellingPricePerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            pgc_SellingPricePerUnit.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            pgc_SellingPricePerUnit.DataPropertyName = "SellingPricePerUnit";
            pgc_SellingPricePerUnit.DisplayFormat = "0.00";
            pgc_SellingPricePerUnit.DisplayName = "COL_SELL_PRICE";
            pgc_SellingPricePerUnit.DisplayOrder = 9;
            pgc_SellingPricePerUnit.Expression = "";
            pgc_SellingPricePerUnit.ReadOnly = true;
            pgc_SellingPricePerUnit.Visible = true;
            pgc_SellingPricePerUnit.Width = 200;
            pgc_SellingPricePerUnit.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_IsPriceInclusiveSaleTaxes._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_IsPriceInclusiveSaleTaxes._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_IsPriceInclusiveSaleTaxes._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_IsPriceInclusiveSaleTaxes.AllowFilter = true;
            pgc_IsPriceInclusiveSaleTaxes.AllowSorting = true;
            pgc_IsPriceInclusiveSaleTaxes.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
            pgc_IsPriceInclusiveSaleTaxes.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_IsPriceInclusiveSaleTaxes.DataPropertyName = "IsPriceInclusiveSaleTaxes";
            pgc_IsPriceInclusiveSaleTaxes.DisplayFormat = "";
            pgc_IsPriceInclusiveSaleTaxes.DisplayName = "COL_PRICE_INC_SALE_TAX";
            pgc_IsPriceInclusiveSaleTaxes.DisplayOrder = 10;
            pgc_IsPriceInclusiveSaleTaxes.Expression = "";
            pgc_IsPriceInclusiveSaleTaxes.ReadOnly = true;
            pgc_IsPriceInclusiveSaleTaxes.Visible = true;
            pgc_IsPriceInclusiveSaleTaxes.Width = 150;
            pgc_IsPriceInclusiveSaleTaxes.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_IsPriceInclusivePurchaseTaxes._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_IsPriceInclusivePurchaseTaxes._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_IsPriceInclusivePurchaseTaxes._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_IsPriceInclusivePurchaseTaxes.AllowFilter = true;
            pgc_IsPriceInclusivePurchaseTaxes.AllowSorting = true;
            pgc_IsPriceInclusivePurchaseTaxes.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
            pgc_IsPriceInclusivePurchaseTaxes.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_IsPriceInclusivePurchaseTaxes.DataPropertyName = "IsPriceInclusivePurchaseTaxes";
            pgc_IsPriceInclusivePurchaseTaxes.DisplayFormat = "";
            pgc_IsPriceInclusivePurchaseTaxes.DisplayName = "COL_PRICE_INC_PURCH_TAX";
            pgc_IsPriceInclusivePurchaseTaxes.DisplayOrder = 11;
            pgc_IsPriceInclusivePurchaseTaxes.Expression = "";
            pgc_IsPriceInclusivePurchaseTaxes.ReadOnly = true;
            pgc_IsPriceInclusivePurchaseTaxes.Visible = true;
            pgc_IsPriceInclusivePurchaseTaxes.Width = 150;
            pgc_IsPriceInclusivePurchaseTaxes.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Department._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Department._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Department._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Department.AllowFilter = true;
            pgc_Department.AllowSorting = true;
            pgc_Department.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Department.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Department.DataPropertyName = "DepartmentName";
            pgc_Department.DisplayFormat = "";
            pgc_Department.DisplayName = "COL_DEPARTMENT";
            pgc_Department.DisplayOrder = 12;
            pgc_Department.Expression = "";
            pgc_Department.ReadOnly = true;
            pgc_Department.Visible = true;
            pgc_Department.Width = 100;
            pgc_Department.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Section._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Section._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Section._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Section.AllowFilter = true;
            pgc_Section.AllowSorting = true;
            pgc_Section.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Section.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Section.DataPropertyName = "SectionName";
            pgc_Section.DisplayFormat = "";
            pgc_Section.DisplayName = "COL_SECTION";
            pgc_Section.DisplayOrder = 13;
            pgc_Section.Expression = "";
            pgc_Section.ReadOnly = true;
            pgc_Section.Visible = true;
            pgc_Section.Width = 100;
            pgc_Section.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Category._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Category._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Category._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Category.AllowFilter = true;
            pgc_Category.AllowSorting = true;
            pgc_Category.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Category.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Category.DataPropertyName = "CategoryName";
            pgc_Category.DisplayFormat = "";
            pgc_Category.DisplayName = "COL_CATEGORY";
            pgc_Category.DisplayOrder = 14;
            pgc_Category.Expression = "";
            pgc_Category.ReadOnly = true;
            pgc_Category.Visible = true;
            pgc_Category.Width = 100;
            pgc_Category.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SubCategory._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SubCategory._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SubCategory._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SubCategory.AllowFilter = true;
            pgc_SubCategory.AllowSorting = true;
            pgc_SubCategory.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SubCategory.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SubCategory.DataPropertyName = "SubCategoryName";
            pgc_SubCategory.DisplayFormat = "";
            pgc_SubCategory.DisplayName = "COL_SUBCATEGORY";
            pgc_SubCategory.DisplayOrder = 15;
            pgc_SubCategory.Expression = "";
            pgc_SubCategory.ReadOnly = true;
            pgc_SubCategory.Visible = true;
            pgc_SubCategory.Width = 100;
            pgc_SubCategory.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Brand._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Brand._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Brand._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Brand.AllowFilter = true;
            pgc_Brand.AllowSorting = true;
            pgc_Brand.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Brand.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Brand.DataPropertyName = "BrandName";
            pgc_Brand.DisplayFormat = "";
            pgc_Brand.DisplayName = "COL_BRAND";
            pgc_Brand.DisplayOrder = 16;
            pgc_Brand.Expression = "";
            pgc_Brand.ReadOnly = true;
            pgc_Brand.Visible = true;
            pgc_Brand.Width = 100;
            pgc_Brand.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Manufacturer._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Manufacturer._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Manufacturer._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Manufacturer.AllowFilter = true;
            pgc_Manufacturer.AllowSorting = true;
            pgc_Manufacturer.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Manufacturer.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Manufacturer.DataPropertyName = "ManufacturerName";
            pgc_Manufacturer.DisplayFormat = "";
            pgc_Manufacturer.DisplayName = "COL_MANUFACTURER";
            pgc_Manufacturer.DisplayOrder = 17;
            pgc_Manufacturer.Expression = "";
            pgc_Manufacturer.ReadOnly = true;
            pgc_Manufacturer.Visible = true;
            pgc_Manufacturer.Width = 150;
            pgc_Manufacturer.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Color._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Color._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Color._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Color.AllowFilter = true;
            pgc_Color.AllowSorting = true;
            pgc_Color.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Color.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Color.DataPropertyName = "ItemColor";
            pgc_Color.DisplayFormat = "";
            pgc_Color.DisplayName = "COL_COLOR";
            pgc_Color.DisplayOrder = 18;
            pgc_Color.Expression = "";
            pgc_Color.ReadOnly = false;
            pgc_Color.Visible = false;
            pgc_Color.Width = 100;
            pgc_Color.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Size._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Size._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Size._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Size.AllowFilter = true;
            pgc_Size.AllowSorting = true;
            pgc_Size.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Size.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Size.DataPropertyName = "ItemSize";
            pgc_Size.DisplayFormat = "";
            pgc_Size.DisplayName = "COL_SIZE";
            pgc_Size.DisplayOrder = 19;
            pgc_Size.Expression = "";
            pgc_Size.ReadOnly = false;
            pgc_Size.Visible = false;
            pgc_Size.Width = 100;
            pgc_Size.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_ForGenderGroup._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_ForGenderGroup._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_ForGenderGroup._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_ForGenderGroup.AllowFilter = true;
            pgc_ForGenderGroup.AllowSorting = true;
            pgc_ForGenderGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_ForGenderGroup.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_ForGenderGroup.DataPropertyName = "ForGenderGroup";
            pgc_ForGenderGroup.DisplayFormat = "";
            pgc_ForGenderGroup.DisplayName = "COL_FOR_GNDR_GP";
            pgc_ForGenderGroup.DisplayOrder = 20;
            pgc_ForGenderGroup.Expression = "";
            pgc_ForGenderGroup.ReadOnly = false;
            pgc_ForGenderGroup.Visible = false;
            pgc_ForGenderGroup.Width = 100;
            pgc_ForGenderGroup.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_ForAgeGroup._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_ForAgeGroup._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_ForAgeGroup._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_ForAgeGroup.AllowFilter = true;
            pgc_ForAgeGroup.AllowSorting = true;
            pgc_ForAgeGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_ForAgeGroup.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_ForAgeGroup.DataPropertyName = "ForAgeGroup";
            pgc_ForAgeGroup.DisplayFormat = "";
            pgc_ForAgeGroup.DisplayName = "COL_FOR_AGE_GP";
            pgc_ForAgeGroup.DisplayOrder = 21;
            pgc_ForAgeGroup.Expression = "";
            pgc_ForAgeGroup.ReadOnly = false;
            pgc_ForAgeGroup.Visible = false;
            pgc_ForAgeGroup.Width = 100;
            pgc_ForAgeGroup.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_ForSeason._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_ForSeason._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_ForSeason._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_ForSeason.AllowFilter = true;
            pgc_ForSeason.AllowSorting = true;
            pgc_ForSeason.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_ForSeason.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_ForSeason.DataPropertyName = "ForSeason";
            pgc_ForSeason.DisplayFormat = "";
            pgc_ForSeason.DisplayName = "COL_FOR_SEASON";
            pgc_ForSeason.DisplayOrder = 22;
            pgc_ForSeason.Expression = "";
            pgc_ForSeason.ReadOnly = false;
            pgc_ForSeason.Visible = false;
            pgc_ForSeason.Width = 100;
            pgc_ForSeason.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Formula._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Formula._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Formula._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Formula.AllowFilter = true;
            pgc_Formula.AllowSorting = true;
            pgc_Formula.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Formula.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Formula.DataPropertyName = "ItemFormula";
            pgc_Formula.DisplayFormat = "";
            pgc_Formula.DisplayName = "COL_FORMULA";
            pgc_Formula.DisplayOrder = 23;
            pgc_Formula.Expression = "";
            pgc_Formula.ReadOnly = false;
            pgc_Formula.Visible = false;
            pgc_Formula.Width = 100;
            pgc_Formula.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Ingredients._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Ingredients._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Ingredients._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Ingredients.AllowFilter = true;
            pgc_Ingredients.AllowSorting = true;
            pgc_Ingredients.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Ingredients.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Ingredients.DataPropertyName = "ItemIngredients";
            pgc_Ingredients.DisplayFormat = "";
            pgc_Ingredients.DisplayName = "COL_INGREDIENTS";
            pgc_Ingredients.DisplayOrder = 24;
            pgc_Ingredients.Expression = "";
            pgc_Ingredients.ReadOnly = false;
            pgc_Ingredients.Visible = false;
            pgc_Ingredients.Width = 100;
            pgc_Ingredients.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_QualityGroup._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_QualityGroup._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_QualityGroup._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_QualityGroup.AllowFilter = true;
            pgc_QualityGroup.AllowSorting = true;
            pgc_QualityGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_QualityGroup.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_QualityGroup.DataPropertyName = "QualityGroup";
            pgc_QualityGroup.DisplayFormat = "";
            pgc_QualityGroup.DisplayName = "COL_QUALITY_GP";
            pgc_QualityGroup.DisplayOrder = 25;
            pgc_QualityGroup.Expression = "";
            pgc_QualityGroup.ReadOnly = false;
            pgc_QualityGroup.Visible = false;
            pgc_QualityGroup.Width = 100;
            pgc_QualityGroup.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Rack._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Rack._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Rack._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Rack.AllowFilter = true;
            pgc_Rack.AllowSorting = true;
            pgc_Rack.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Rack.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Rack.DataPropertyName = "ItemRack";
            pgc_Rack.DisplayFormat = "";
            pgc_Rack.DisplayName = "COL_RACK";
            pgc_Rack.DisplayOrder = 26;
            pgc_Rack.Expression = "";
            pgc_Rack.ReadOnly = false;
            pgc_Rack.Visible = true;
            pgc_Rack.Width = 100;
            pgc_Rack.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SerialNumber1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SerialNumber1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SerialNumber1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SerialNumber1.AllowFilter = true;
            pgc_SerialNumber1.AllowSorting = true;
            pgc_SerialNumber1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SerialNumber1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SerialNumber1.DataPropertyName = "SerialNumber1";
            pgc_SerialNumber1.DisplayFormat = "";
            pgc_SerialNumber1.DisplayName = "COL_SER_NO1";
            pgc_SerialNumber1.DisplayOrder = 27;
            pgc_SerialNumber1.Expression = "";
            pgc_SerialNumber1.ReadOnly = false;
            pgc_SerialNumber1.Visible = false;
            pgc_SerialNumber1.Width = 100;
            pgc_SerialNumber1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SerialNumber2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SerialNumber2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SerialNumber2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SerialNumber2.AllowFilter = true;
            pgc_SerialNumber2.AllowSorting = true;
            pgc_SerialNumber2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SerialNumber2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SerialNumber2.DataPropertyName = "SerialNumber2";
            pgc_SerialNumber2.DisplayFormat = "";
            pgc_SerialNumber2.DisplayName = "COL_SER_NO2";
            pgc_SerialNumber2.DisplayOrder = 28;
            pgc_SerialNumber2.Expression = "";
            pgc_SerialNumber2.ReadOnly = false;
            pgc_SerialNumber2.Visible = false;
            pgc_SerialNumber2.Width = 100;
            pgc_SerialNumber2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SerialNumber3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SerialNumber3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SerialNumber3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SerialNumber3.AllowFilter = true;
            pgc_SerialNumber3.AllowSorting = true;
            pgc_SerialNumber3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SerialNumber3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SerialNumber3.DataPropertyName = "SerialNumber3";
            pgc_SerialNumber3.DisplayFormat = "";
            pgc_SerialNumber3.DisplayName = "COL_SER_NO3";
            pgc_SerialNumber3.DisplayOrder = 29;
            pgc_SerialNumber3.Expression = "";
            pgc_SerialNumber3.ReadOnly = false;
            pgc_SerialNumber3.Visible = false;
            pgc_SerialNumber3.Width = 100;
            pgc_SerialNumber3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Property1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Property1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Property1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Property1.AllowFilter = true;
            pgc_Property1.AllowSorting = true;
            pgc_Property1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Property1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Property1.DataPropertyName = "Property1";
            pgc_Property1.DisplayFormat = "";
            pgc_Property1.DisplayName = "COL_PROPERTY1";
            pgc_Property1.DisplayOrder = 31;
            pgc_Property1.Expression = "";
            pgc_Property1.ReadOnly = false;
            pgc_Property1.Visible = false;
            pgc_Property1.Width = 100;
            pgc_Property1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Property2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Property2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Property2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Property2.AllowFilter = true;
            pgc_Property2.AllowSorting = true;
            pgc_Property2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Property2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Property2.DataPropertyName = "Property2";
            pgc_Property2.DisplayFormat = "";
            pgc_Property2.DisplayName = "COL_PROPERTY2";
            pgc_Property2.DisplayOrder = 32;
            pgc_Property2.Expression = "";
            pgc_Property2.ReadOnly = false;
            pgc_Property2.Visible = false;
            pgc_Property2.Width = 100;
            pgc_Property2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Property3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Property3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Property3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Property3.AllowFilter = true;
            pgc_Property3.AllowSorting = true;
            pgc_Property3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Property3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Property3.DataPropertyName = "Property3";
            pgc_Property3.DisplayFormat = "";
            pgc_Property3.DisplayName = "COL_PROPERTY3";
            pgc_Property3.DisplayOrder = 33;
            pgc_Property3.Expression = "";
            pgc_Property3.ReadOnly = false;
            pgc_Property3.Visible = false;
            pgc_Property3.Width = 100;
            pgc_Property3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Property4._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Property4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Property4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Property4.AllowFilter = true;
            pgc_Property4.AllowSorting = true;
            pgc_Property4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Property4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Property4.DataPropertyName = "Property4";
            pgc_Property4.DisplayFormat = "";
            pgc_Property4.DisplayName = "COL_PROPERTY4";
            pgc_Property4.DisplayOrder = 34;
            pgc_Property4.Expression = "";
            pgc_Property4.ReadOnly = false;
            pgc_Property4.Visible = false;
            pgc_Property4.Width = 100;
            pgc_Property4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Property5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Property5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Property5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Property5.AllowFilter = true;
            pgc_Property5.AllowSorting = true;
            pgc_Property5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Property5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Property5.DataPropertyName = "Property5";
            pgc_Property5.DisplayFormat = "";
            pgc_Property5.DisplayName = "COL_PROPERTY5";
            pgc_Property5.DisplayOrder = 35;
            pgc_Property5.Expression = "";
            pgc_Property5.ReadOnly = false;
            pgc_Property5.Visible = false;
            pgc_Property5.Width = 100;
            pgc_Property5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Property6._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Property6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Property6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Property6.AllowFilter = true;
            pgc_Property6.AllowSorting = true;
            pgc_Property6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Property6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Property6.DataPropertyName = "Property6";
            pgc_Property6.DisplayFormat = "";
            pgc_Property6.DisplayName = "COL_PROPERTY6";
            pgc_Property6.DisplayOrder = 36;
            pgc_Property6.Expression = "";
            pgc_Property6.ReadOnly = false;
            pgc_Property6.Visible = false;
            pgc_Property6.Width = 100;
            pgc_Property6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SearchTags._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SearchTags._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SearchTags._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SearchTags.AllowFilter = true;
            pgc_SearchTags.AllowSorting = true;
            pgc_SearchTags.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SearchTags.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SearchTags.DataPropertyName = "ItemTags";
            pgc_SearchTags.DisplayFormat = "";
            pgc_SearchTags.DisplayName = "COL_SEARCH_TAGS";
            pgc_SearchTags.DisplayOrder = 30;
            pgc_SearchTags.Expression = "";
            pgc_SearchTags.ReadOnly = false;
            pgc_SearchTags.Visible = true;
            pgc_SearchTags.Width = 150;
            pgc_SearchTags.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_Status1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_Status1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_Status1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_Status1.AllowFilter = true;
            pgc_Status1.AllowSorting = true;
            pgc_Status1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_Status1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_Status1.DataPropertyName = "StatusName";
            pgc_Status1.DisplayFormat = "";
            pgc_Status1.DisplayName = "COL_STATUS";
            pgc_Status1.DisplayOrder = 37;
            pgc_Status1.Expression = "";
            pgc_Status1.ReadOnly = true;
            pgc_Status1.Visible = true;
            pgc_Status1.Width = 100;
            pgc_Status1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SupplierAccountNo._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SupplierAccountNo._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SupplierAccountNo._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SupplierAccountNo.AllowFilter = true;
            pgc_SupplierAccountNo.AllowSorting = true;
            pgc_SupplierAccountNo.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SupplierAccountNo.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SupplierAccountNo.DataPropertyName = "DefaultSupplierAccountNumber";
            pgc_SupplierAccountNo.DisplayFormat = "";
            pgc_SupplierAccountNo.DisplayName = "SUPPLIER_ACCOUNT_NO";
            pgc_SupplierAccountNo.DisplayOrder = 38;
            pgc_SupplierAccountNo.Expression = "";
            pgc_SupplierAccountNo.ReadOnly = true;
            pgc_SupplierAccountNo.Visible = true;
            pgc_SupplierAccountNo.Width = 100;
            pgc_SupplierAccountNo.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            pgc_SupplierName._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            pgc_SupplierName._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            pgc_SupplierName._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            pgc_SupplierName.AllowFilter = true;
            pgc_SupplierName.AllowSorting = true;
            pgc_SupplierName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            pgc_SupplierName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            pgc_SupplierName.DataPropertyName = "DefaultSupplierAccountName";
            pgc_SupplierName.DisplayFormat = "";
            pgc_SupplierName.DisplayName = "SUPPLIER_NAME";
            pgc_SupplierName.DisplayOrder = 39;
            pgc_SupplierName.Expression = "";
            pgc_SupplierName.ReadOnly = true;
            pgc_SupplierName.Visible = true;
            pgc_SupplierName.Width = 100;
            pgc_SupplierName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridItems._Columns = new ElteRio.Windows.CGridColumn[] {
        pgc_SerialNumber,
        pgc_ItemCode,
        pgc_InternalItemCode,
        pgc_International_Code,
        pgc_ExternalItemCode,
        pgc_SKU,
        pgc_ItemName,
        pgc_ItemDescription,
        pgc_UnitOfMeasureName,
        pgc_SellingPricePerUnit,
        pgc_IsPriceInclusiveSaleTaxes,
        pgc_IsPriceInclusivePurchaseTaxes,
        pgc_Department,
        pgc_Section,
        pgc_Category,
        pgc_SubCategory,
        pgc_Brand,
        pgc_Manufacturer,
        pgc_Color,
        pgc_Size,
        pgc_ForGenderGroup,
        pgc_ForAgeGroup,
        pgc_ForSeason,
        pgc_Formula,
        pgc_Ingredients,
        pgc_QualityGroup,
        pgc_Rack,
        pgc_SerialNumber1,
        pgc_SerialNumber2,
        pgc_SerialNumber3,
        pgc_SearchTags,
        pgc_Property1,
        pgc_Property2,
        pgc_Property3,
        pgc_Property4,
        pgc_Property5,
        pgc_Property6,
        pgc_Status1,
        pgc_SupplierAccountNo,
        pgc_SupplierName};
            this.GridItems._HeadingText = "DEPOSIT_ITEMS";
            this.GridItems._SelectedFilter = null;
            this.GridItems._SettingsFileName = "ItemsListControl";
            this.GridItems._ShowColumnsButton = true;
            this.GridItems._ShowCopyButton = true;
            this.GridItems._ShowDeleteButton = false;
            this.GridItems._ShowImportExportButton = true;
            this.GridItems._ShowOkButton = false;
            this.GridItems._ShowOnlineButton = true;
            this.GridItems._ShowViewButton = false;
            this.GridItems._StatusText = "Status";
            this.GridItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItems.IsActiveAcontrol = false;
            this.GridItems.Location = new System.Drawing.Point(0, 0);
            this.GridItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridItems.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridItems.Name = "GridItems";
            this.GridItems.Size = new System.Drawing.Size(700, 450);
            this.GridItems.TabIndex = 0;
            this.GridItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridItems__OnGridViewLoad);
            this.GridItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridItems__OnGridViewFilter);
            this.GridItems._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridItems__OnOnlineButtonClicked);
            this.GridItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridItems__OnNewButtonClicked);
            this.GridItems._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridItems__OnEditButtonClicked);
            this.GridItems._OnCopyButtonClicked += new ElteRio.Windows.CopyButtonClicked(this.GridItems__OnCopyButtonClicked);
            this.GridItems._OnImport += new ElteRio.Windows.Import(this.GridItems__OnImport);
            this.GridItems._OnExport += new ElteRio.Windows.Export(this.GridItems__OnExport);
            this.GridItems._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridItems__OnRowDoubleClicked);
            this.GridItems._OnCellValueChangeCompleted += new ElteRio.Windows.CellValueChangeCompleted(this.GridItems__OnCellValueChangeCompleted);
            // 
            // DepositItemsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridItems);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DepositItemsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemsListControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public ElteRio.Windows.GridViewSimple GridItems;

    }
}
