namespace ElteRio.LinkedPOS
{
    partial class ItemNonStockEditor
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblItemDetails = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.cbPriceInclusiveTax = new ElteRio.Windows.CheckBoxEx();
            this.fldSellingPricePerUnit = new ElteRio.Windows.NumericField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.cbPriceInclusivePurchaseTax = new ElteRio.Windows.CheckBoxEx();
            this.fldPurchasePricePerUnit = new ElteRio.Windows.NumericField();
            this.separator9 = new ElteRio.Windows.Separator();
            this.cboManufacturer = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.cboItemBrand = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.cboItemSubCategory = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator14 = new ElteRio.Windows.Separator();
            this.cboItemCategory = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.cboUnitOfMeasure = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldItemName = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldItemCode = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.separator12 = new ElteRio.Windows.Separator();
            this.fldMinimumSellingQuantity = new ElteRio.Windows.NumericField();
            this.fldMaximumSellingQuantity = new ElteRio.Windows.NumericField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldDiscription = new ElteRio.Windows.MultilineField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.fldItemTags = new ElteRio.Windows.TextBoxField();
            this.separator10 = new ElteRio.Windows.Separator();
            this.tblPrintButton = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.btnBarCodePrint = new ElteRio.Windows.ButtonEx();
            this.pnlBarcode = new ElteRio.Windows.PanelEx();
            this.GS128BarcodeControl = new ElteRio.Windows.GS128BarcodeField();
            this.fldPicture = new ElteRio.Windows.ImageControl();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.separator8 = new ElteRio.Windows.Separator();
            this.tblMain.SuspendLayout();
            this.tblItemDetails.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.tblPrintButton.SuspendLayout();
            this.pnlBarcode.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblItemDetails, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(598, 585);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(598, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "NEW_ITEM_NON_STOCK";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblItemDetails
            // 
            this.tblItemDetails.ColumnCount = 2;
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblItemDetails.Controls.Add(this.pnlLeft, 0, 0);
            this.tblItemDetails.Controls.Add(this.pnlRight, 1, 0);
            this.tblItemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemDetails.Location = new System.Drawing.Point(3, 33);
            this.tblItemDetails.Name = "tblItemDetails";
            this.tblItemDetails.RowCount = 1;
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.Size = new System.Drawing.Size(592, 509);
            this.tblItemDetails.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.cboStatus);
            this.pnlLeft.Controls.Add(this.separator11);
            this.pnlLeft.Controls.Add(this.cbPriceInclusiveTax);
            this.pnlLeft.Controls.Add(this.fldSellingPricePerUnit);
            this.pnlLeft.Controls.Add(this.separator6);
            this.pnlLeft.Controls.Add(this.cbPriceInclusivePurchaseTax);
            this.pnlLeft.Controls.Add(this.fldPurchasePricePerUnit);
            this.pnlLeft.Controls.Add(this.separator9);
            this.pnlLeft.Controls.Add(this.cboManufacturer);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.cboItemBrand);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.cboItemSubCategory);
            this.pnlLeft.Controls.Add(this.separator14);
            this.pnlLeft.Controls.Add(this.cboItemCategory);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.cboUnitOfMeasure);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldItemName);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldItemCode);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(290, 503);
            this.pnlLeft.TabIndex = 0;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = ((long)(-9223372036854775808L));
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Location = new System.Drawing.Point(6, 449);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(278, 41);
            this.cboStatus.TabIndex = 11;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 5;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(6, 445);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator11.Size = new System.Drawing.Size(278, 4);
            this.separator11.TabIndex = 15;
            this.separator11.TabStop = false;
            // 
            // cbPriceInclusiveTax
            // 
            this.cbPriceInclusiveTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPriceInclusiveTax.Location = new System.Drawing.Point(6, 423);
            this.cbPriceInclusiveTax.Name = "cbPriceInclusiveTax";
            this.cbPriceInclusiveTax.Size = new System.Drawing.Size(278, 22);
            this.cbPriceInclusiveTax.TabIndex = 10;
            this.cbPriceInclusiveTax.Text = "PRICE_INCLUSIVE_SALE_TAX";
            this.cbPriceInclusiveTax.UseVisualStyleBackColor = true;
            // 
            // fldSellingPricePerUnit
            // 
            this.fldSellingPricePerUnit._DecimalPlaces = 2;
            this.fldSellingPricePerUnit._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldSellingPricePerUnit._LabelText = "SELLING_PRICE";
            this.fldSellingPricePerUnit._Mandatory = true;
            this.fldSellingPricePerUnit._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldSellingPricePerUnit._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSellingPricePerUnit._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldSellingPricePerUnit._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSellingPricePerUnit._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSellingPricePerUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSellingPricePerUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSellingPricePerUnit.Location = new System.Drawing.Point(6, 383);
            this.fldSellingPricePerUnit.Margin = new System.Windows.Forms.Padding(0);
            this.fldSellingPricePerUnit.Name = "fldSellingPricePerUnit";
            this.fldSellingPricePerUnit.Size = new System.Drawing.Size(278, 40);
            this.fldSellingPricePerUnit.TabIndex = 9;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 379);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(278, 4);
            this.separator6.TabIndex = 12;
            this.separator6.TabStop = false;
            // 
            // cbPriceInclusivePurchaseTax
            // 
            this.cbPriceInclusivePurchaseTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPriceInclusivePurchaseTax.Location = new System.Drawing.Point(6, 357);
            this.cbPriceInclusivePurchaseTax.Name = "cbPriceInclusivePurchaseTax";
            this.cbPriceInclusivePurchaseTax.Size = new System.Drawing.Size(278, 22);
            this.cbPriceInclusivePurchaseTax.TabIndex = 8;
            this.cbPriceInclusivePurchaseTax.Text = "PRICE_INCLUSIVE_PURCHASE_TAX";
            this.cbPriceInclusivePurchaseTax.UseVisualStyleBackColor = true;
            // 
            // fldPurchasePricePerUnit
            // 
            this.fldPurchasePricePerUnit._DecimalPlaces = 2;
            this.fldPurchasePricePerUnit._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldPurchasePricePerUnit._LabelText = "PURCHASE_PRICE";
            this.fldPurchasePricePerUnit._Mandatory = false;
            this.fldPurchasePricePerUnit._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldPurchasePricePerUnit._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldPurchasePricePerUnit._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldPurchasePricePerUnit._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldPurchasePricePerUnit._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPurchasePricePerUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPurchasePricePerUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPurchasePricePerUnit.Location = new System.Drawing.Point(6, 317);
            this.fldPurchasePricePerUnit.Margin = new System.Windows.Forms.Padding(0);
            this.fldPurchasePricePerUnit.Name = "fldPurchasePricePerUnit";
            this.fldPurchasePricePerUnit.Size = new System.Drawing.Size(278, 40);
            this.fldPurchasePricePerUnit.TabIndex = 7;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 3;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(6, 314);
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator9.Size = new System.Drawing.Size(278, 3);
            this.separator9.TabIndex = 18;
            this.separator9.TabStop = false;
            // 
            // cboManufacturer
            // 
            this.cboManufacturer._AllowNewValues = false;
            this.cboManufacturer._LabelText = "MANUFACTURER";
            this.cboManufacturer._Mandatory = false;
            this.cboManufacturer._ReadOnly = false;
            this.cboManufacturer._SelectedIndex = -1;
            this.cboManufacturer._SelectedText = "";
            this.cboManufacturer._SelectedValue = ((long)(-9223372036854775808L));
            this.cboManufacturer._Sorted = true;
            this.cboManufacturer._ValueMaxLength = 100;
            this.cboManufacturer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboManufacturer.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboManufacturer.Location = new System.Drawing.Point(6, 273);
            this.cboManufacturer.Margin = new System.Windows.Forms.Padding(0);
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.Size = new System.Drawing.Size(278, 41);
            this.cboManufacturer.TabIndex = 6;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 5;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 269);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator5.Size = new System.Drawing.Size(278, 4);
            this.separator5.TabIndex = 10;
            this.separator5.TabStop = false;
            // 
            // cboItemBrand
            // 
            this.cboItemBrand._AllowNewValues = false;
            this.cboItemBrand._LabelText = "ITEM_BRAND";
            this.cboItemBrand._Mandatory = false;
            this.cboItemBrand._ReadOnly = false;
            this.cboItemBrand._SelectedIndex = -1;
            this.cboItemBrand._SelectedText = "";
            this.cboItemBrand._SelectedValue = ((long)(-9223372036854775808L));
            this.cboItemBrand._Sorted = true;
            this.cboItemBrand._ValueMaxLength = 100;
            this.cboItemBrand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemBrand.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemBrand.Location = new System.Drawing.Point(6, 228);
            this.cboItemBrand.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemBrand.Name = "cboItemBrand";
            this.cboItemBrand.Size = new System.Drawing.Size(278, 41);
            this.cboItemBrand.TabIndex = 5;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 224);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(278, 4);
            this.separator4.TabIndex = 8;
            this.separator4.TabStop = false;
            // 
            // cboItemSubCategory
            // 
            this.cboItemSubCategory._AllowNewValues = false;
            this.cboItemSubCategory._LabelText = "ITEM_SUB_CATEGORY";
            this.cboItemSubCategory._Mandatory = false;
            this.cboItemSubCategory._ReadOnly = false;
            this.cboItemSubCategory._SelectedIndex = -1;
            this.cboItemSubCategory._SelectedText = "";
            this.cboItemSubCategory._SelectedValue = ((long)(-9223372036854775808L));
            this.cboItemSubCategory._Sorted = true;
            this.cboItemSubCategory._ValueMaxLength = 100;
            this.cboItemSubCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemSubCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemSubCategory.Location = new System.Drawing.Point(6, 183);
            this.cboItemSubCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemSubCategory.Name = "cboItemSubCategory";
            this.cboItemSubCategory.Size = new System.Drawing.Size(278, 41);
            this.cboItemSubCategory.TabIndex = 4;
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new System.Drawing.Point(6, 180);
            this.separator14.Margin = new System.Windows.Forms.Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator14.Size = new System.Drawing.Size(278, 3);
            this.separator14.TabIndex = 29;
            this.separator14.TabStop = false;
            // 
            // cboItemCategory
            // 
            this.cboItemCategory._AllowNewValues = false;
            this.cboItemCategory._LabelText = "ITEM_CATEGORY";
            this.cboItemCategory._Mandatory = false;
            this.cboItemCategory._ReadOnly = false;
            this.cboItemCategory._SelectedIndex = -1;
            this.cboItemCategory._SelectedText = "";
            this.cboItemCategory._SelectedValue = ((long)(-9223372036854775808L));
            this.cboItemCategory._Sorted = true;
            this.cboItemCategory._ValueMaxLength = 100;
            this.cboItemCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemCategory.Location = new System.Drawing.Point(6, 139);
            this.cboItemCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemCategory.Name = "cboItemCategory";
            this.cboItemCategory.Size = new System.Drawing.Size(278, 41);
            this.cboItemCategory.TabIndex = 3;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 5;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 135);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(278, 4);
            this.separator3.TabIndex = 6;
            this.separator3.TabStop = false;
            // 
            // cboUnitOfMeasure
            // 
            this.cboUnitOfMeasure._AllowNewValues = false;
            this.cboUnitOfMeasure._LabelText = "UNIT_OF_MEASURE";
            this.cboUnitOfMeasure._Mandatory = false;
            this.cboUnitOfMeasure._ReadOnly = false;
            this.cboUnitOfMeasure._SelectedIndex = -1;
            this.cboUnitOfMeasure._SelectedText = "";
            this.cboUnitOfMeasure._SelectedValue = ((long)(-9223372036854775808L));
            this.cboUnitOfMeasure._Sorted = true;
            this.cboUnitOfMeasure._ValueMaxLength = 100;
            this.cboUnitOfMeasure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboUnitOfMeasure.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboUnitOfMeasure.Location = new System.Drawing.Point(6, 94);
            this.cboUnitOfMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            this.cboUnitOfMeasure.Size = new System.Drawing.Size(278, 41);
            this.cboUnitOfMeasure.TabIndex = 2;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 90);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(278, 4);
            this.separator2.TabIndex = 4;
            this.separator2.TabStop = false;
            // 
            // fldItemName
            // 
            this.fldItemName._AllowedCahracters = "";
            this.fldItemName._BorderBottom = false;
            this.fldItemName._LabelText = "ITEM_NAME";
            this.fldItemName._Mandatory = true;
            this.fldItemName._NotAllowedCahracters = "";
            this.fldItemName._ReadOnly = false;
            this.fldItemName._Value = "";
            this.fldItemName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldItemName._ValueMaxLength = 100;
            this.fldItemName._ValueMinLength = 1;
            this.fldItemName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldItemName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemName.IsInputTranslateable = true;
            this.fldItemName.Location = new System.Drawing.Point(6, 50);
            this.fldItemName.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemName.Name = "fldItemName";
            this.fldItemName.Size = new System.Drawing.Size(278, 40);
            this.fldItemName.TabIndex = 1;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(278, 4);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldItemCode
            // 
            this.fldItemCode._AllowedCahracters = "";
            this.fldItemCode._BorderBottom = false;
            this.fldItemCode._LabelText = "ITEM_CODE";
            this.fldItemCode._Mandatory = false;
            this.fldItemCode._NotAllowedCahracters = "";
            this.fldItemCode._ReadOnly = false;
            this.fldItemCode._Value = "";
            this.fldItemCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldItemCode._ValueMaxLength = 100;
            this.fldItemCode._ValueMinLength = 0;
            this.fldItemCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldItemCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldItemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemCode.IsInputTranslateable = true;
            this.fldItemCode.Location = new System.Drawing.Point(6, 6);
            this.fldItemCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemCode.Name = "fldItemCode";
            this.fldItemCode.Size = new System.Drawing.Size(278, 40);
            this.fldItemCode.TabIndex = 0;
            this.fldItemCode._OnValueChanged += new ElteRio.Windows.ValueChanged(this.fldItemCode__OnValueChanged);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.separator12);
            this.pnlRight.Controls.Add(this.fldMinimumSellingQuantity);
            this.pnlRight.Controls.Add(this.fldMaximumSellingQuantity);
            this.pnlRight.Controls.Add(this.separator7);
            this.pnlRight.Controls.Add(this.fldDiscription);
            this.pnlRight.Controls.Add(this.separator13);
            this.pnlRight.Controls.Add(this.fldItemTags);
            this.pnlRight.Controls.Add(this.separator10);
            this.pnlRight.Controls.Add(this.tblPrintButton);
            this.pnlRight.Controls.Add(this.pnlBarcode);
            this.pnlRight.Controls.Add(this.fldPicture);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(299, 3);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(290, 503);
            this.pnlRight.TabIndex = 3;
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new System.Drawing.Point(6, 483);
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator12.Size = new System.Drawing.Size(278, 3);
            this.separator12.TabIndex = 15;
            this.separator12.TabStop = false;
            // 
            // fldMinimumSellingQuantity
            // 
            this.fldMinimumSellingQuantity._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMinimumSellingQuantity._LabelText = "MINIMUM_SELLING_QUANTITY";
            this.fldMinimumSellingQuantity._Mandatory = false;
            this.fldMinimumSellingQuantity._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldMinimumSellingQuantity._MinimumValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMinimumSellingQuantity._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldMinimumSellingQuantity._Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMinimumSellingQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMinimumSellingQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMinimumSellingQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMinimumSellingQuantity.Location = new System.Drawing.Point(6, 443);
            this.fldMinimumSellingQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldMinimumSellingQuantity.Name = "fldMinimumSellingQuantity";
            this.fldMinimumSellingQuantity.Size = new System.Drawing.Size(278, 40);
            this.fldMinimumSellingQuantity.TabIndex = 3;
            // 
            // fldMaximumSellingQuantity
            // 
            this.fldMaximumSellingQuantity._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMaximumSellingQuantity._LabelText = "MAXIMUM_SELLING_QUANTITY";
            this.fldMaximumSellingQuantity._Mandatory = false;
            this.fldMaximumSellingQuantity._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldMaximumSellingQuantity._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldMaximumSellingQuantity._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldMaximumSellingQuantity._Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.fldMaximumSellingQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMaximumSellingQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMaximumSellingQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMaximumSellingQuantity.Location = new System.Drawing.Point(6, 403);
            this.fldMaximumSellingQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.fldMaximumSellingQuantity.Name = "fldMaximumSellingQuantity";
            this.fldMaximumSellingQuantity.Size = new System.Drawing.Size(278, 40);
            this.fldMaximumSellingQuantity.TabIndex = 2;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 399);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(278, 4);
            this.separator7.TabIndex = 14;
            this.separator7.TabStop = false;
            // 
            // fldDiscription
            // 
            this.fldDiscription._AllowedCahracters = "";
            this.fldDiscription._LabelText = "DESCRIPTION";
            this.fldDiscription._LineCount = 3;
            this.fldDiscription._Mandatory = false;
            this.fldDiscription._NotAllowedCahracters = "";
            this.fldDiscription._ReadOnly = false;
            this.fldDiscription._Value = "";
            this.fldDiscription._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDiscription._ValueMaxLength = 255;
            this.fldDiscription._ValueMinLength = 0;
            this.fldDiscription._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDiscription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDiscription.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDiscription.Location = new System.Drawing.Point(6, 317);
            this.fldDiscription.Margin = new System.Windows.Forms.Padding(0);
            this.fldDiscription.Name = "fldDiscription";
            this.fldDiscription.Size = new System.Drawing.Size(278, 82);
            this.fldDiscription.TabIndex = 1;
            this.fldDiscription.TextAfterChange = "";
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 5;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(6, 313);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator13.Size = new System.Drawing.Size(278, 4);
            this.separator13.TabIndex = 3;
            this.separator13.TabStop = false;
            // 
            // fldItemTags
            // 
            this.fldItemTags._AllowedCahracters = "";
            this.fldItemTags._BorderBottom = false;
            this.fldItemTags._LabelText = "SEARCH_TAGS";
            this.fldItemTags._Mandatory = false;
            this.fldItemTags._NotAllowedCahracters = "";
            this.fldItemTags._ReadOnly = false;
            this.fldItemTags._Value = "";
            this.fldItemTags._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldItemTags._ValueMaxLength = 100;
            this.fldItemTags._ValueMinLength = 0;
            this.fldItemTags._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldItemTags.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldItemTags.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemTags.IsInputTranslateable = true;
            this.fldItemTags.Location = new System.Drawing.Point(6, 273);
            this.fldItemTags.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemTags.Name = "fldItemTags";
            this.fldItemTags.Size = new System.Drawing.Size(278, 40);
            this.fldItemTags.TabIndex = 0;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new System.Drawing.Point(6, 270);
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator10.Size = new System.Drawing.Size(278, 3);
            this.separator10.TabIndex = 4;
            this.separator10.TabStop = false;
            // 
            // tblPrintButton
            // 
            this.tblPrintButton.ColumnCount = 3;
            this.tblPrintButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPrintButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblPrintButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPrintButton.Controls.Add(this.btnBarCodePrint, 1, 0);
            this.tblPrintButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPrintButton.Location = new System.Drawing.Point(6, 238);
            this.tblPrintButton.Margin = new System.Windows.Forms.Padding(0);
            this.tblPrintButton.Name = "tblPrintButton";
            this.tblPrintButton.RowCount = 1;
            this.tblPrintButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintButton.Size = new System.Drawing.Size(278, 32);
            this.tblPrintButton.TabIndex = 1;
            // 
            // btnBarCodePrint
            // 
            this.btnBarCodePrint.BackColor = System.Drawing.Color.Transparent;
            this.btnBarCodePrint.DisplayText = "";
            this.btnBarCodePrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBarCodePrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnBarCodePrint.Location = new System.Drawing.Point(79, 1);
            this.btnBarCodePrint.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnBarCodePrint.Name = "btnBarCodePrint";
            this.btnBarCodePrint.Size = new System.Drawing.Size(119, 30);
            this.btnBarCodePrint.TabIndex = 0;
            this.btnBarCodePrint.Text = "PRINT";
            this.btnBarCodePrint.UseVisualStyleBackColor = false;
            this.btnBarCodePrint.Click += new System.EventHandler(this.btnBarCodePrint_Click);
            // 
            // pnlBarcode
            // 
            this.pnlBarcode.Controls.Add(this.GS128BarcodeControl);
            this.pnlBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBarcode.Location = new System.Drawing.Point(6, 179);
            this.pnlBarcode.Name = "pnlBarcode";
            this.pnlBarcode.Size = new System.Drawing.Size(278, 59);
            this.pnlBarcode.TabIndex = 0;
            // 
            // GS128BarcodeControl
            // 
            this.GS128BarcodeControl.BackColor = System.Drawing.Color.White;
            this.GS128BarcodeControl.Code = "0000000000000";
            this.GS128BarcodeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GS128BarcodeControl.Location = new System.Drawing.Point(6, 6);
            this.GS128BarcodeControl.Margin = new System.Windows.Forms.Padding(0);
            this.GS128BarcodeControl.Name = "GS128BarcodeControl";
            this.GS128BarcodeControl.Size = new System.Drawing.Size(266, 47);
            this.GS128BarcodeControl.TabIndex = 0;
            this.GS128BarcodeControl.TabStop = false;
            // 
            // fldPicture
            // 
            this.fldPicture._EnableDownloadButton = true;
            this.fldPicture._EnableGallaryButton = true;
            this.fldPicture._EnableScanButton = true;
            this.fldPicture._EnableWebcamButton = true;
            this.fldPicture._HasImage = false;
            this.fldPicture._ImageData = null;
            this.fldPicture._ImagePath = "";
            this.fldPicture._PhotographFrameSize = new System.Drawing.Size(150, 114);
            this.fldPicture._ShowDownloadButton = true;
            this.fldPicture._ShowGallaryButton = true;
            this.fldPicture._ShowScanButton = true;
            this.fldPicture._ShowToolbar = true;
            this.fldPicture._ShowWebcamButton = true;
            this.fldPicture.BackColor = System.Drawing.Color.White;
            this.fldPicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPicture.Location = new System.Drawing.Point(6, 6);
            this.fldPicture.Margin = new System.Windows.Forms.Padding(0);
            this.fldPicture.MinimumSize = new System.Drawing.Size(160, 160);
            this.fldPicture.Name = "fldPicture";
            this.fldPicture.Size = new System.Drawing.Size(278, 173);
            this.fldPicture.TabIndex = 4;
            this.fldPicture.TabStop = false;
            this.fldPicture._LoadOnlineImage += new ElteRio.Windows.ImageControl.LoadOnlineImage(this.fldPicture__LoadOnlineImage);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 545);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(598, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(177, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(302, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 358);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(278, 4);
            this.separator8.TabIndex = 16;
            this.separator8.TabStop = false;
            // 
            // ItemNonStockEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(600, 610);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.Name = "ItemNonStockEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NEW_ITEM_NON_STOCK";
            this.Load += new System.EventHandler(this.ItemNonStockEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblItemDetails.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tblPrintButton.ResumeLayout(false);
            this.pnlBarcode.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Windows.TableLayoutPanelEx tblMain;
        private Windows.Heading3 lblHeading;
        private Windows.TableLayoutPanelEx tblItemDetails;
        private Windows.PanelEx pnlLeft;
        private Windows.ComboBoxInt64ValueField cboStatus;
        private Windows.Separator separator8;
        private Windows.Separator separator11;
        private Windows.CheckBoxEx cbPriceInclusiveTax;
        private Windows.NumericField fldSellingPricePerUnit;
        private Windows.Separator separator6;
        private Windows.CheckBoxEx cbPriceInclusivePurchaseTax;
        private Windows.NumericField fldPurchasePricePerUnit;
        private Windows.Separator separator9;
        private Windows.ComboBoxInt64ValueField cboManufacturer;
        private Windows.Separator separator5;
        private Windows.ComboBoxInt64ValueField cboItemBrand;
        private Windows.Separator separator4;
        private Windows.ComboBoxInt64ValueField cboItemSubCategory;
        private Windows.Separator separator14;
        private Windows.ComboBoxInt64ValueField cboItemCategory;
        private Windows.Separator separator3;
        private Windows.ComboBoxInt64ValueField cboUnitOfMeasure;
        private Windows.Separator separator2;
        private Windows.TextBoxField fldItemName;
        private Windows.Separator separator1;
        private Windows.TextBoxField fldItemCode;
        private Windows.PanelEx pnlRight;
        private Windows.Separator separator12;
        private Windows.NumericField fldMinimumSellingQuantity;
        private Windows.NumericField fldMaximumSellingQuantity;
        private Windows.Separator separator7;
        private Windows.MultilineField fldDiscription;
        private Windows.Separator separator13;
        private Windows.TextBoxField fldItemTags;
        private Windows.Separator separator10;
        private Windows.TableLayoutPanelEx tblPrintButton;
        private Windows.ButtonEx btnBarCodePrint;
        private Windows.PanelEx pnlBarcode;
        private Windows.GS128BarcodeField GS128BarcodeControl;
        private Windows.ImageControl fldPicture;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.ButtonEx btnSave;
        private Windows.ButtonEx btnClose;
    }
}
