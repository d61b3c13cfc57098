namespace ElteRio.LinkedPOS
{
    partial class ItemNonStockServicesLookupDialog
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
            ElteRio.Windows.CGridColumn colItemCode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSku = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemDescription = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colUnitOfMeasure = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPurchasePrice = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSellingPrice = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPriceIncSaleTax = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCategory = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSubCategory = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colBrand = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colManufacturer = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colColor = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSize = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colGenderGroup = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colAgeGroup = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSeason = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colFormula = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colIngredients = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colQualityGroup = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colRack = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSerialNumber1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSerialNumber2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSerialNumber3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colTags = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProperty6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colStatus = new ElteRio.Windows.CGridColumn();
            this.DGVItems = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // DGVItems
            // 
            this.DGVItems._AllowMultipleRowSelection = true;
            this.DGVItems._AutoRereshOnEdit = false;
            colItemCode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colItemCode._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colItemCode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemCode.AllowFilter = true;
            colItemCode.AllowSorting = true;
            colItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemCode.DataPropertyName = "ItemCode";
            colItemCode.DisplayFormat = "";
            colItemCode.DisplayName = "COL_CODE";
            colItemCode.DisplayOrder = 0;
            colItemCode.Expression = "";
            colItemCode.ReadOnly = true;
            colItemCode.Visible = true;
            colItemCode.Width = 150;
            colItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSku._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSku._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSku._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSku.AllowFilter = true;
            colSku.AllowSorting = true;
            colSku.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSku.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSku.DataPropertyName = "SKU";
            colSku.DisplayFormat = "";
            colSku.DisplayName = "COL_SKU";
            colSku.DisplayOrder = 1;
            colSku.Expression = "";
            colSku.ReadOnly = true;
            colSku.Visible = false;
            colSku.Width = 100;
            colSku.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colItemName._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colItemName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemName.AllowFilter = true;
            colItemName.AllowSorting = true;
            colItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemName.DataPropertyName = "ItemName";
            colItemName.DisplayFormat = "";
            colItemName.DisplayName = "COL_NAME";
            colItemName.DisplayOrder = 2;
            colItemName.Expression = "";
            colItemName.ReadOnly = true;
            colItemName.Visible = true;
            colItemName.Width = 200;
            colItemName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemDescription._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colItemDescription._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colItemDescription._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colItemDescription.AllowFilter = true;
            colItemDescription.AllowSorting = true;
            colItemDescription.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemDescription.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemDescription.DataPropertyName = "ItemDescription";
            colItemDescription.DisplayFormat = "";
            colItemDescription.DisplayName = "COL_DESCRIPTION";
            colItemDescription.DisplayOrder = 3;
            colItemDescription.Expression = "";
            colItemDescription.ReadOnly = true;
            colItemDescription.Visible = false;
            colItemDescription.Width = 100;
            colItemDescription.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colUnitOfMeasure._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colUnitOfMeasure._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colUnitOfMeasure._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colUnitOfMeasure.AllowFilter = true;
            colUnitOfMeasure.AllowSorting = true;
            colUnitOfMeasure.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colUnitOfMeasure.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colUnitOfMeasure.DataPropertyName = "UnitOfMeasureName";
            colUnitOfMeasure.DisplayFormat = "";
            colUnitOfMeasure.DisplayName = "COL_UOM";
            colUnitOfMeasure.DisplayOrder = 4;
            colUnitOfMeasure.Expression = "";
            colUnitOfMeasure.ReadOnly = true;
            colUnitOfMeasure.Visible = false;
            colUnitOfMeasure.Width = 100;
            colUnitOfMeasure.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPurchasePrice._DecimalPlaces = 2;
            colPurchasePrice._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colPurchasePrice._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colPurchasePrice._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPurchasePrice.AllowFilter = true;
            colPurchasePrice.AllowSorting = true;
            colPurchasePrice.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPurchasePrice.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colPurchasePrice.DataPropertyName = "PurchasePricePerUnit";
            colPurchasePrice.DisplayFormat = "0.00";
            colPurchasePrice.DisplayName = "COL_PURCHASE_PRICE";
            colPurchasePrice.DisplayOrder = 5;
            colPurchasePrice.Expression = "";
            colPurchasePrice.ReadOnly = true;
            colPurchasePrice.Visible = false;
            colPurchasePrice.Width = 150;
            colPurchasePrice.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSellingPrice._DecimalPlaces = 2;
            colSellingPrice._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colSellingPrice._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSellingPrice._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSellingPrice.AllowFilter = true;
            colSellingPrice.AllowSorting = true;
            colSellingPrice.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colSellingPrice.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colSellingPrice.DataPropertyName = "SellingPricePerUnit";
            colSellingPrice.DisplayFormat = "0.00";
            colSellingPrice.DisplayName = "COL_SELL_PRICE";
            colSellingPrice.DisplayOrder = 6;
            colSellingPrice.Expression = "";
            colSellingPrice.ReadOnly = true;
            colSellingPrice.Visible = true;
            colSellingPrice.Width = 150;
            colSellingPrice.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPriceIncSaleTax._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colPriceIncSaleTax._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colPriceIncSaleTax._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colPriceIncSaleTax.AllowFilter = true;
            colPriceIncSaleTax.AllowSorting = true;
            colPriceIncSaleTax.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colPriceIncSaleTax.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colPriceIncSaleTax.DataPropertyName = "IsPriceInclusiveSaleTaxes";
            colPriceIncSaleTax.DisplayFormat = "";
            colPriceIncSaleTax.DisplayName = "COL_PRICE_INC_SALE_TAX";
            colPriceIncSaleTax.DisplayOrder = 7;
            colPriceIncSaleTax.Expression = "";
            colPriceIncSaleTax.ReadOnly = true;
            colPriceIncSaleTax.Visible = true;
            colPriceIncSaleTax.Width = 100;
            colPriceIncSaleTax.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCategory._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCategory._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colCategory._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCategory.AllowFilter = true;
            colCategory.AllowSorting = true;
            colCategory.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCategory.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCategory.DataPropertyName = "CategoryName";
            colCategory.DisplayFormat = "";
            colCategory.DisplayName = "COL_CATEGORY";
            colCategory.DisplayOrder = 8;
            colCategory.Expression = "";
            colCategory.ReadOnly = true;
            colCategory.Visible = true;
            colCategory.Width = 100;
            colCategory.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSubCategory._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSubCategory._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSubCategory._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSubCategory.AllowFilter = true;
            colSubCategory.AllowSorting = true;
            colSubCategory.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSubCategory.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSubCategory.DataPropertyName = "SubCategoryName";
            colSubCategory.DisplayFormat = "";
            colSubCategory.DisplayName = "COL_SUBCATEGORY";
            colSubCategory.DisplayOrder = 9;
            colSubCategory.Expression = "";
            colSubCategory.ReadOnly = true;
            colSubCategory.Visible = false;
            colSubCategory.Width = 100;
            colSubCategory.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colBrand._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colBrand._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colBrand._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colBrand.AllowFilter = true;
            colBrand.AllowSorting = true;
            colBrand.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colBrand.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colBrand.DataPropertyName = "BrandName";
            colBrand.DisplayFormat = "";
            colBrand.DisplayName = "COL_BRAND";
            colBrand.DisplayOrder = 10;
            colBrand.Expression = "";
            colBrand.ReadOnly = true;
            colBrand.Visible = true;
            colBrand.Width = 100;
            colBrand.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colManufacturer._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colManufacturer._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colManufacturer._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colManufacturer.AllowFilter = true;
            colManufacturer.AllowSorting = true;
            colManufacturer.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colManufacturer.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colManufacturer.DataPropertyName = "ManufacturerName";
            colManufacturer.DisplayFormat = "";
            colManufacturer.DisplayName = "COL_MANUFACTURER";
            colManufacturer.DisplayOrder = 11;
            colManufacturer.Expression = "";
            colManufacturer.ReadOnly = true;
            colManufacturer.Visible = true;
            colManufacturer.Width = 100;
            colManufacturer.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colColor._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colColor._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colColor._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colColor.AllowFilter = true;
            colColor.AllowSorting = true;
            colColor.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colColor.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colColor.DataPropertyName = "ItemColor";
            colColor.DisplayFormat = "";
            colColor.DisplayName = "COL_COLOR";
            colColor.DisplayOrder = 12;
            colColor.Expression = "";
            colColor.ReadOnly = true;
            colColor.Visible = false;
            colColor.Width = 100;
            colColor.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSize._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSize._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSize._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSize.AllowFilter = true;
            colSize.AllowSorting = true;
            colSize.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSize.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSize.DataPropertyName = "ItemSize";
            colSize.DisplayFormat = "";
            colSize.DisplayName = "COL_SIZE";
            colSize.DisplayOrder = 13;
            colSize.Expression = "";
            colSize.ReadOnly = true;
            colSize.Visible = false;
            colSize.Width = 100;
            colSize.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colGenderGroup._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colGenderGroup._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colGenderGroup._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colGenderGroup.AllowFilter = true;
            colGenderGroup.AllowSorting = true;
            colGenderGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colGenderGroup.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colGenderGroup.DataPropertyName = "ForGenderGroup";
            colGenderGroup.DisplayFormat = "";
            colGenderGroup.DisplayName = "COL_FOR_GNDR_GP";
            colGenderGroup.DisplayOrder = 14;
            colGenderGroup.Expression = "";
            colGenderGroup.ReadOnly = true;
            colGenderGroup.Visible = false;
            colGenderGroup.Width = 100;
            colGenderGroup.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colAgeGroup._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colAgeGroup._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colAgeGroup._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colAgeGroup.AllowFilter = true;
            colAgeGroup.AllowSorting = true;
            colAgeGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colAgeGroup.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colAgeGroup.DataPropertyName = "ForAgeGroup";
            colAgeGroup.DisplayFormat = "";
            colAgeGroup.DisplayName = "COL_FOR_AGE_GP";
            colAgeGroup.DisplayOrder = 15;
            colAgeGroup.Expression = "";
            colAgeGroup.ReadOnly = true;
            colAgeGroup.Visible = false;
            colAgeGroup.Width = 100;
            colAgeGroup.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSeason._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSeason._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSeason._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSeason.AllowFilter = true;
            colSeason.AllowSorting = true;
            colSeason.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSeason.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSeason.DataPropertyName = "ForSeason";
            colSeason.DisplayFormat = "";
            colSeason.DisplayName = "COL_FOR_SEASON";
            colSeason.DisplayOrder = 16;
            colSeason.Expression = "";
            colSeason.ReadOnly = true;
            colSeason.Visible = false;
            colSeason.Width = 100;
            colSeason.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colFormula._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colFormula._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colFormula._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colFormula.AllowFilter = true;
            colFormula.AllowSorting = true;
            colFormula.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colFormula.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colFormula.DataPropertyName = "ItemFormula";
            colFormula.DisplayFormat = "";
            colFormula.DisplayName = "COL_FORMULA";
            colFormula.DisplayOrder = 17;
            colFormula.Expression = "";
            colFormula.ReadOnly = true;
            colFormula.Visible = false;
            colFormula.Width = 100;
            colFormula.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colIngredients._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colIngredients._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colIngredients._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colIngredients.AllowFilter = true;
            colIngredients.AllowSorting = true;
            colIngredients.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colIngredients.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colIngredients.DataPropertyName = "ItemIngredients";
            colIngredients.DisplayFormat = "";
            colIngredients.DisplayName = "COL_INGREDIENTS";
            colIngredients.DisplayOrder = 18;
            colIngredients.Expression = "";
            colIngredients.ReadOnly = true;
            colIngredients.Visible = false;
            colIngredients.Width = 100;
            colIngredients.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colQualityGroup._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colQualityGroup._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colQualityGroup._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colQualityGroup.AllowFilter = true;
            colQualityGroup.AllowSorting = true;
            colQualityGroup.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colQualityGroup.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colQualityGroup.DataPropertyName = "QualityGroup";
            colQualityGroup.DisplayFormat = "";
            colQualityGroup.DisplayName = "COL_QUALITY_GP";
            colQualityGroup.DisplayOrder = 19;
            colQualityGroup.Expression = "";
            colQualityGroup.ReadOnly = true;
            colQualityGroup.Visible = false;
            colQualityGroup.Width = 100;
            colQualityGroup.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colRack._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colRack._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colRack._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colRack.AllowFilter = true;
            colRack.AllowSorting = true;
            colRack.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colRack.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colRack.DataPropertyName = "ItemRack";
            colRack.DisplayFormat = "";
            colRack.DisplayName = "COL_RACK";
            colRack.DisplayOrder = 20;
            colRack.Expression = "";
            colRack.ReadOnly = true;
            colRack.Visible = true;
            colRack.Width = 100;
            colRack.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSerialNumber1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSerialNumber1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSerialNumber1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSerialNumber1.AllowFilter = true;
            colSerialNumber1.AllowSorting = true;
            colSerialNumber1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSerialNumber1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSerialNumber1.DataPropertyName = "SerialNumber1";
            colSerialNumber1.DisplayFormat = "";
            colSerialNumber1.DisplayName = "COL_SER_NO1";
            colSerialNumber1.DisplayOrder = 21;
            colSerialNumber1.Expression = "";
            colSerialNumber1.ReadOnly = true;
            colSerialNumber1.Visible = false;
            colSerialNumber1.Width = 100;
            colSerialNumber1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSerialNumber2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSerialNumber2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSerialNumber2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSerialNumber2.AllowFilter = true;
            colSerialNumber2.AllowSorting = true;
            colSerialNumber2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSerialNumber2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSerialNumber2.DataPropertyName = "SerialNumber2";
            colSerialNumber2.DisplayFormat = "";
            colSerialNumber2.DisplayName = "COL_SER_NO2";
            colSerialNumber2.DisplayOrder = 22;
            colSerialNumber2.Expression = "";
            colSerialNumber2.ReadOnly = true;
            colSerialNumber2.Visible = false;
            colSerialNumber2.Width = 100;
            colSerialNumber2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSerialNumber3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSerialNumber3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSerialNumber3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSerialNumber3.AllowFilter = true;
            colSerialNumber3.AllowSorting = true;
            colSerialNumber3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSerialNumber3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSerialNumber3.DataPropertyName = "SerialNumber3";
            colSerialNumber3.DisplayFormat = "";
            colSerialNumber3.DisplayName = "COL_SER_NO3";
            colSerialNumber3.DisplayOrder = 23;
            colSerialNumber3.Expression = "";
            colSerialNumber3.ReadOnly = true;
            colSerialNumber3.Visible = false;
            colSerialNumber3.Width = 100;
            colSerialNumber3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colTags._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colTags._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colTags._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colTags.AllowFilter = true;
            colTags.AllowSorting = true;
            colTags.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colTags.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colTags.DataPropertyName = "ItemTags";
            colTags.DisplayFormat = "";
            colTags.DisplayName = "COL_SEARCH_TAGS";
            colTags.DisplayOrder = 24;
            colTags.Expression = "";
            colTags.ReadOnly = true;
            colTags.Visible = true;
            colTags.Width = 100;
            colTags.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProperty1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProperty1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colProperty1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProperty1.AllowFilter = true;
            colProperty1.AllowSorting = true;
            colProperty1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProperty1.DataPropertyName = "Property1";
            colProperty1.DisplayFormat = "";
            colProperty1.DisplayName = "COL_PROPERTY1";
            colProperty1.DisplayOrder = 25;
            colProperty1.Expression = "";
            colProperty1.ReadOnly = true;
            colProperty1.Visible = false;
            colProperty1.Width = 100;
            colProperty1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProperty2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProperty2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colProperty2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProperty2.AllowFilter = true;
            colProperty2.AllowSorting = true;
            colProperty2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProperty2.DataPropertyName = "Property2";
            colProperty2.DisplayFormat = "";
            colProperty2.DisplayName = "COL_PROPERTY2";
            colProperty2.DisplayOrder = 26;
            colProperty2.Expression = "";
            colProperty2.ReadOnly = true;
            colProperty2.Visible = false;
            colProperty2.Width = 100;
            colProperty2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProperty3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProperty3._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colProperty3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProperty3.AllowFilter = true;
            colProperty3.AllowSorting = true;
            colProperty3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProperty3.DataPropertyName = "Property3";
            colProperty3.DisplayFormat = "";
            colProperty3.DisplayName = "COL_PROPERTY3";
            colProperty3.DisplayOrder = 27;
            colProperty3.Expression = "";
            colProperty3.ReadOnly = true;
            colProperty3.Visible = false;
            colProperty3.Width = 100;
            colProperty3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProperty4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProperty4._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colProperty4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProperty4.AllowFilter = true;
            colProperty4.AllowSorting = true;
            colProperty4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProperty4.DataPropertyName = "Property4";
            colProperty4.DisplayFormat = "";
            colProperty4.DisplayName = "COL_PROPERTY4";
            colProperty4.DisplayOrder = 28;
            colProperty4.Expression = "";
            colProperty4.ReadOnly = true;
            colProperty4.Visible = false;
            colProperty4.Width = 100;
            colProperty4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProperty5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProperty5._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colProperty5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProperty5.AllowFilter = true;
            colProperty5.AllowSorting = true;
            colProperty5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProperty5.DataPropertyName = "Property5";
            colProperty5.DisplayFormat = "";
            colProperty5.DisplayName = "COL_PROPERTY5";
            colProperty5.DisplayOrder = 29;
            colProperty5.Expression = "";
            colProperty5.ReadOnly = true;
            colProperty5.Visible = false;
            colProperty5.Width = 100;
            colProperty5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProperty6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProperty6._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colProperty6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProperty6.AllowFilter = true;
            colProperty6.AllowSorting = true;
            colProperty6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProperty6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProperty6.DataPropertyName = "Property6";
            colProperty6.DisplayFormat = "";
            colProperty6.DisplayName = "COL_PROPERTY6";
            colProperty6.DisplayOrder = 30;
            colProperty6.Expression = "";
            colProperty6.ReadOnly = true;
            colProperty6.Visible = false;
            colProperty6.Width = 100;
            colProperty6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colStatus._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colStatus._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colStatus._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colStatus.AllowFilter = true;
            colStatus.AllowSorting = true;
            colStatus.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colStatus.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colStatus.DataPropertyName = "StatusName";
            colStatus.DisplayFormat = "0.00";
            colStatus.DisplayName = "COL_STATUS";
            colStatus.DisplayOrder = 31;
            colStatus.Expression = "";
            colStatus.ReadOnly = true;
            colStatus.Visible = true;
            colStatus.Width = 100;
            colStatus.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVItems._Columns = new ElteRio.Windows.CGridColumn[] {
        colItemCode,
        colSku,
        colItemName,
        colItemDescription,
        colUnitOfMeasure,
        colPurchasePrice,
        colSellingPrice,
        colPriceIncSaleTax,
        colCategory,
        colSubCategory,
        colBrand,
        colManufacturer,
        colColor,
        colSize,
        colGenderGroup,
        colAgeGroup,
        colSeason,
        colFormula,
        colIngredients,
        colQualityGroup,
        colRack,
        colSerialNumber1,
        colSerialNumber2,
        colSerialNumber3,
        colTags,
        colProperty1,
        colProperty2,
        colProperty3,
        colProperty4,
        colProperty5,
        colProperty6,
        colStatus};
            this.DGVItems._HeadingText = "ITEMS";
            this.DGVItems._SelectedFilter = null;
            this.DGVItems._SettingsFileName = "ItemNonStockServicesLookupDialog";
            this.DGVItems._ShowColumnsButton = true;
            this.DGVItems._ShowDeleteButton = false;
            this.DGVItems._ShowEditButton = false;
            this.DGVItems._ShowNewButton = false;
            this.DGVItems._ShowOnlineButton = false;
            this.DGVItems._ShowViewButton = false;
            this.DGVItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVItems.IsActiveAcontrol = false;
            this.DGVItems.Location = new System.Drawing.Point(1, 24);
            this.DGVItems.Margin = new System.Windows.Forms.Padding(0);
            this.DGVItems.MinimumSize = new System.Drawing.Size(116, 115);
            this.DGVItems.Name = "DGVItems";
            this.DGVItems.Size = new System.Drawing.Size(798, 436);
            this.DGVItems.TabIndex = 0;
            this.DGVItems._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.DGVItems__OnGridViewLoad);
            this.DGVItems._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.DGVItems__OnPageDataNeeded);
            this.DGVItems._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.DGVItems__OnGridViewFilter);
            this.DGVItems._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.DGVItems__OnOkButtonClicked);
            this.DGVItems._OnOkButtonClickedEx += new ElteRio.Windows.OkButtonClickedEx(this.DGVItems__OnOkButtonClickedEx);
            this.DGVItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.DGVItems__OnNewButtonClicked);
            this.DGVItems._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.DGVItems__OnEditButtonClicked);
            this.DGVItems._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.DGVItems__OnRowDoubleClicked);
            // 
            // ItemNonStockServicesLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 461);
            this.Controls.Add(this.DGVItems);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ItemNonStockServicesLookupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEMS";
            this.Load += new System.EventHandler(this.ItemLookupDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewPaged DGVItems;
    }
}
