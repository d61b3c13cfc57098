using ElteRio.Windows;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ItemEditorEx : ThemedForm
    {
        #region INITIALIZE
        //field definations


        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var GridSuppliers_AccountNumberColumn = new CGridColumn();
            var GridSuppliers_AccountNameColumn = new CGridColumn();
            var GridItemCodes_ItemCodeColumn = new CGridColumn();
            tblMain = new TableLayoutPanelEx(components);
            lblHeading = new Heading3();
            tblItemDetails = new TableLayoutPanelEx(components);
            pnlLeft = new PanelEx();
            cboUnitOfMeasure = new ComboBoxInt32ValueField();
            separator5 = new Separator();
            fldItemShortName = new TextBoxField();
            separator4 = new Separator();
            fldItemName = new TextBoxField();
            separator3 = new Separator();
            fldInternationalItemCode = new TextBoxField();
            separator2 = new Separator();
            fldInternalItemCode = new TextBoxField();
            separator1 = new Separator();
            fldItemCode = new TextBoxField();
            pnlRight = new PanelEx();
            separator10 = new Separator();
            tblPrintButton = new TableLayoutPanelEx(components);
            btnBarCodePrint = new ButtonEx();
            pnlBarcode = new PanelEx();
            GS128BarcodeControl = new GS128BarcodeField();
            fldPicture = new ImageControl();
            pnlMiddle = new PanelEx();
            cboManufacturer = new ComboBoxInt32ValueField();
            separator32 = new Separator();
            cboItemBrand = new ComboBoxInt32ValueField();
            separator31 = new Separator();
            cboItemSubCategory = new ComboBoxInt32ValueField();
            separator30 = new Separator();
            cboItemCategory = new ComboBoxInt32ValueField();
            separator12 = new Separator();
            cboItemSection = new ComboBoxInt32ValueField();
            separator11 = new Separator();
            cboItemDepartment = new ComboBoxInt32ValueField();
            tblButtons = new TableLayoutPanelEx(components);
            btnSave = new ButtonEx();
            btnClose = new ButtonEx();
            ctrlTab = new TabControlEx();
            PRICE = new TabPage();
            tblTabPage1 = new TableLayoutPanel();
            panelEx1 = new PanelEx();
            fldPurchasePriceAfterDiscount = new NumericField();
            separator13 = new Separator();
            fldPurchaseDiscountAmount = new NumericField();
            separator26 = new Separator();
            fldPurchaseDiscountPercent = new NumericField();
            separator7 = new Separator();
            fldPurchasePricePerUnit = new NumericField();
            panelEx2 = new PanelEx();
            fldPurchaseQuantitySize = new NumericField();
            separator21 = new Separator();
            fldPurchasePricePerUnitAfterTax = new NumericField();
            separator35 = new Separator();
            fldPurchaseTaxAmount = new NumericField();
            separator27 = new Separator();
            fldPurchaseTaxPercent = new NumericField();
            panelEx7 = new PanelEx();
            cboStatus = new ComboBoxInt32ValueField();
            separator25 = new Separator();
            fldMargin = new NumericField();
            separator22 = new Separator();
            cbSkipDiscountRules = new CheckBoxEx();
            cbPriceInclusiveTax = new CheckBoxEx();
            fldSellingPricePerUnit = new NumericField();
            PROPERTIES = new TabPage();
            tblTabPage2 = new TableLayoutPanel();
            panelEx3 = new PanelEx();
            fldReOrderLevel = new NumericField();
            separator17 = new Separator();
            fldSellingQuantitySize = new NumericField();
            separator20 = new Separator();
            fldMaximumSellingQuantity = new NumericField();
            separator23 = new Separator();
            fldMinimumSellingQuantity = new NumericField();
            panelEx5 = new PanelEx();
            fldItemTags = new TextBoxField();
            separator19 = new Separator();
            fldRack = new TextBoxField();
            separator16 = new Separator();
            cboSize = new ComboBoxStringValueField();
            separator6 = new Separator();
            cboColor = new ComboBoxStringValueField();
            panelEx6 = new PanelEx();
            fldDiscription = new MultilineField();
            separator18 = new Separator();
            fldExpiryCheckDays = new NumericField();
            SUPPLIERS = new TabPage();
            panelEx4 = new PanelEx();
            GridSuppliers = new GridViewSimple();
            ADDITIONAL_ITEM_CODES = new TabPage();  
            panelEx8 = new PanelEx();
            GridItemCodes = new GridViewSimple();
            CONVERSIONS = new TabPage();
            tblTabPage5 = new TableLayoutPanel();
            panelEx10 = new PanelEx();
            fldBaseItemQuantity = new NumericField();
            separator33 = new Separator();
            fldBaseItem = new BrowseField();
            separator14 = new Separator();
            separator24 = new Separator();
            separator15 = new Separator();
            separator9 = new Separator();
            separator8 = new Separator();
            separator29 = new Separator();
            separator28 = new Separator();
            tblMain.SuspendLayout();
            tblItemDetails.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlRight.SuspendLayout();
            tblPrintButton.SuspendLayout();
            pnlBarcode.SuspendLayout();
            pnlMiddle.SuspendLayout();
            tblButtons.SuspendLayout();
            ctrlTab.SuspendLayout();
            PRICE.SuspendLayout();
            tblTabPage1.SuspendLayout();
            panelEx1.SuspendLayout();
            panelEx2.SuspendLayout();
            panelEx7.SuspendLayout();
            PROPERTIES.SuspendLayout();
            tblTabPage2.SuspendLayout();
            panelEx3.SuspendLayout();
            panelEx5.SuspendLayout();
            panelEx6.SuspendLayout();
            SUPPLIERS.SuspendLayout();
            panelEx4.SuspendLayout();
            ADDITIONAL_ITEM_CODES.SuspendLayout();
            panelEx8.SuspendLayout();
            CONVERSIONS.SuspendLayout();
            tblTabPage5.SuspendLayout();
            panelEx10.SuspendLayout();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.BackColor = Color.White;
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(lblHeading, 0, 0);
            tblMain.Controls.Add(tblItemDetails, 0, 1);
            tblMain.Controls.Add(tblButtons, 0, 3);
            tblMain.Controls.Add(ctrlTab, 0, 2);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(1, 24);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 4;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 292F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblMain.Size = new Size(898, 625);
            tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            lblHeading._ThemeEnabled = true;
            lblHeading.AutoSize = true;
            lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            lblHeading.Dock = DockStyle.Fill;
            lblHeading.Font = new Font("Microsoft Sans Serif", 12.375F);
            lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            lblHeading.Location = new Point(0, 0);
            lblHeading.Margin = new Padding(0);
            lblHeading.Name = "lblHeading";
            lblHeading.Size = new Size(898, 30);
            lblHeading.TabIndex = 0;
            lblHeading.Text = "NEW_ITEM";
            lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tblItemDetails
            // 
            tblItemDetails.ColumnCount = 3;
            tblItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33444F));
            tblItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33112F));
            tblItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33444F));
            tblItemDetails.Controls.Add(pnlLeft, 0, 0);
            tblItemDetails.Controls.Add(pnlRight, 2, 0);
            tblItemDetails.Controls.Add(pnlMiddle, 1, 0);
            tblItemDetails.Dock = DockStyle.Fill;
            tblItemDetails.Location = new Point(3, 33);
            tblItemDetails.Name = "tblItemDetails";
            tblItemDetails.RowCount = 1;
            tblItemDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 286F));
            tblItemDetails.Size = new Size(892, 286);
            tblItemDetails.TabIndex = 0;
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(cboUnitOfMeasure);
            pnlLeft.Controls.Add(separator5);
            pnlLeft.Controls.Add(fldItemShortName);
            pnlLeft.Controls.Add(separator4);
            pnlLeft.Controls.Add(fldItemName);
            pnlLeft.Controls.Add(separator3);
            pnlLeft.Controls.Add(fldInternationalItemCode);
            pnlLeft.Controls.Add(separator2);
            pnlLeft.Controls.Add(fldInternalItemCode);
            pnlLeft.Controls.Add(separator1);
            pnlLeft.Controls.Add(fldItemCode);
            pnlLeft.Dock = DockStyle.Fill;
            pnlLeft.Location = new Point(3, 3);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(291, 280);
            pnlLeft.TabIndex = 0;
            // 
            // cboUnitOfMeasure
            // 
            cboUnitOfMeasure._AllowNewValues = false;
            cboUnitOfMeasure._LabelText = "UNIT_OF_MEASURE";
            cboUnitOfMeasure._Mandatory = false;
            cboUnitOfMeasure._ReadOnly = false;
            cboUnitOfMeasure._SelectedIndex = -1;
            cboUnitOfMeasure._SelectedText = "";
            cboUnitOfMeasure._SelectedValue = Int32.MinValue;
            cboUnitOfMeasure._Sorted = true;
            cboUnitOfMeasure._ValueMaxLength = 100;
            cboUnitOfMeasure.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboUnitOfMeasure.Dock = DockStyle.Top;
            cboUnitOfMeasure.Location = new Point(6, 228);
            cboUnitOfMeasure.Margin = new Padding(0);
            cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            cboUnitOfMeasure.Size = new Size(279, 41);
            cboUnitOfMeasure.TabIndex = 2;
            // 
            // separator5
            // 
            separator5._BorderStyle3D = true;
            separator5._LineColor = SystemColors.ControlDark;
            separator5._SeparatorHeight = 3;
            separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator5.Dock = DockStyle.Top;
            separator5.Enabled = false;
            separator5.Location = new Point(6, 225);
            separator5.Margin = new Padding(0);
            separator5.Name = "separator5";
            separator5.Padding = new Padding(1, 0, 1, 0);
            separator5.Size = new Size(279, 3);
            separator5.TabIndex = 10;
            separator5.TabStop = false;
            // 
            // fldItemShortName
            // 
            fldItemShortName._AllowedCahracters = "";
            fldItemShortName._BorderBottom = false;
            fldItemShortName._LabelText = "ITEM_SHORT_NAME";
            fldItemShortName._Mandatory = false;
            fldItemShortName._NotAllowedCahracters = "";
            fldItemShortName._ReadOnly = false;
            fldItemShortName._Value = "";
            fldItemShortName._ValueForeColor = SystemColors.ControlText;
            fldItemShortName._ValueMaxLength = 30;
            fldItemShortName._ValueMinLength = 1;
            fldItemShortName._ValueType = enTextBoxContentType.Text;
            fldItemShortName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldItemShortName.Dock = DockStyle.Top;
            fldItemShortName.IsInputTranslateable = true;
            fldItemShortName.Location = new Point(6, 185);
            fldItemShortName.Margin = new Padding(0);
            fldItemShortName.Name = "fldItemShortName";
            fldItemShortName.Size = new Size(279, 40);
            fldItemShortName.TabIndex = 9;
            // 
            // separator4
            // 
            separator4._BorderStyle3D = true;
            separator4._LineColor = SystemColors.ControlDark;
            separator4._SeparatorHeight = 3;
            separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator4.Dock = DockStyle.Top;
            separator4.Enabled = false;
            separator4.Location = new Point(6, 182);
            separator4.Margin = new Padding(0);
            separator4.Name = "separator4";
            separator4.Padding = new Padding(1, 0, 1, 0);
            separator4.Size = new Size(279, 3);
            separator4.TabIndex = 8;
            separator4.TabStop = false;
            // 
            // fldItemName
            // 
            fldItemName._AllowedCahracters = "";
            fldItemName._BorderBottom = false;
            fldItemName._LabelText = "ITEM_FULL_NAME";
            fldItemName._Mandatory = false;
            fldItemName._NotAllowedCahracters = "";
            fldItemName._ReadOnly = false;
            fldItemName._Value = "";
            fldItemName._ValueForeColor = SystemColors.ControlText;
            fldItemName._ValueMaxLength = 100;
            fldItemName._ValueMinLength = 1;
            fldItemName._ValueType = enTextBoxContentType.Text;
            fldItemName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldItemName.Dock = DockStyle.Top;
            fldItemName.IsInputTranslateable = true;
            fldItemName.Location = new Point(6, 142);
            fldItemName.Margin = new Padding(0);
            fldItemName.Name = "fldItemName";
            fldItemName.Size = new Size(279, 40);
            fldItemName.TabIndex = 11;
            // 
            // separator3
            // 
            separator3._BorderStyle3D = true;
            separator3._LineColor = SystemColors.ControlDark;
            separator3._SeparatorHeight = 3;
            separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator3.Dock = DockStyle.Top;
            separator3.Enabled = false;
            separator3.Location = new Point(6, 136);
            separator3.Margin = new Padding(0);
            separator3.Name = "separator3";
            separator3.Padding = new Padding(1, 0, 1, 0);
            separator3.Size = new Size(279, 6);
            separator3.TabIndex = 6;
            separator3.TabStop = false;
            // 
            // fldInternationalItemCode
            // 
            fldInternationalItemCode._AllowedCahracters = "";
            fldInternationalItemCode._BorderBottom = false;
            fldInternationalItemCode._LabelText = "INTERNATIONAL_ITEM_CODE";
            fldInternationalItemCode._Mandatory = false;
            fldInternationalItemCode._NotAllowedCahracters = "";
            fldInternationalItemCode._ReadOnly = false;
            fldInternationalItemCode._Value = "";
            fldInternationalItemCode._ValueForeColor = SystemColors.ControlText;
            fldInternationalItemCode._ValueMaxLength = 13;
            fldInternationalItemCode._ValueMinLength = 0;
            fldInternationalItemCode._ValueType = enTextBoxContentType.Text;
            fldInternationalItemCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldInternationalItemCode.Dock = DockStyle.Top;
            fldInternationalItemCode.IsInputTranslateable = true;
            fldInternationalItemCode.Location = new Point(6, 96);
            fldInternationalItemCode.Margin = new Padding(0);
            fldInternationalItemCode.Name = "fldInternationalItemCode";
            fldInternationalItemCode.Size = new Size(279, 40);
            fldInternationalItemCode.TabIndex = 5;
            fldInternationalItemCode._OnValueChanged += fldInternationalItemCode__OnValueChanged;
            // 
            // separator2
            // 
            separator2._BorderStyle3D = true;
            separator2._LineColor = SystemColors.ControlDark;
            separator2._SeparatorHeight = 5;
            separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator2.Dock = DockStyle.Top;
            separator2.Enabled = false;
            separator2.Location = new Point(6, 89);
            separator2.Margin = new Padding(0);
            separator2.Name = "separator2";
            separator2.Padding = new Padding(0, 1, 0, 1);
            separator2.Size = new Size(279, 7);
            separator2.TabIndex = 4;
            separator2.TabStop = false;
            // 
            // fldInternalItemCode
            // 
            fldInternalItemCode._AllowedCahracters = "";
            fldInternalItemCode._BorderBottom = false;
            fldInternalItemCode._LabelText = "INTERNAL_ITEM_CODE";
            fldInternalItemCode._Mandatory = false;
            fldInternalItemCode._NotAllowedCahracters = "";
            fldInternalItemCode._ReadOnly = false;
            fldInternalItemCode._Value = "";
            fldInternalItemCode._ValueForeColor = SystemColors.ControlText;
            fldInternalItemCode._ValueMaxLength = 100;
            fldInternalItemCode._ValueMinLength = 0;
            fldInternalItemCode._ValueType = enTextBoxContentType.Text;
            fldInternalItemCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldInternalItemCode.Dock = DockStyle.Top;
            fldInternalItemCode.IsInputTranslateable = true;
            fldInternalItemCode.Location = new Point(6, 49);
            fldInternalItemCode.Margin = new Padding(0);
            fldInternalItemCode.Name = "fldInternalItemCode";
            fldInternalItemCode.Size = new Size(279, 40);
            fldInternalItemCode.TabIndex = 7;
            fldInternalItemCode._OnValueChanged += fldInternalItemCode__OnValueChanged;
            // 
            // separator1
            // 
            separator1._BorderStyle3D = true;
            separator1._LineColor = SystemColors.ControlDark;
            separator1._SeparatorHeight = 5;
            separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator1.Dock = DockStyle.Top;
            separator1.Enabled = false;
            separator1.Location = new Point(6, 46);
            separator1.Margin = new Padding(0);
            separator1.Name = "separator1";
            separator1.Padding = new Padding(0, 1, 0, 1);
            separator1.Size = new Size(279, 3);
            separator1.TabIndex = 2;
            separator1.TabStop = false;
            // 
            // fldItemCode
            // 
            fldItemCode._AllowedCahracters = "";
            fldItemCode._BorderBottom = false;
            fldItemCode._LabelText = "ITEM_CODE";
            fldItemCode._Mandatory = false;
            fldItemCode._NotAllowedCahracters = "";
            fldItemCode._ReadOnly = true;
            fldItemCode._Value = "";
            fldItemCode._ValueForeColor = SystemColors.ControlText;
            fldItemCode._ValueMaxLength = 100;
            fldItemCode._ValueMinLength = 0;
            fldItemCode._ValueType = enTextBoxContentType.Text;
            fldItemCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldItemCode.Dock = DockStyle.Top;
            fldItemCode.IsInputTranslateable = true;
            fldItemCode.Location = new Point(6, 6);
            fldItemCode.Margin = new Padding(0);
            fldItemCode.Name = "fldItemCode";
            fldItemCode.Size = new Size(279, 40);
            fldItemCode.TabIndex = 0;
            fldItemCode.TabStop = false;
            fldItemCode._OnValueChanged += fldItemCode__OnValueChanged;
            // 
            // pnlRight
            // 
            pnlRight.Controls.Add(separator10);
            pnlRight.Controls.Add(tblPrintButton);
            pnlRight.Controls.Add(pnlBarcode);
            pnlRight.Controls.Add(fldPicture);
            pnlRight.Dock = DockStyle.Fill;
            pnlRight.Location = new Point(597, 3);
            pnlRight.Name = "pnlRight";
            pnlRight.Size = new Size(292, 280);
            pnlRight.TabIndex = 3;
            // 
            // separator10
            // 
            separator10._BorderStyle3D = true;
            separator10._LineColor = SystemColors.ControlDark;
            separator10._SeparatorHeight = 3;
            separator10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator10.Dock = DockStyle.Top;
            separator10.Enabled = false;
            separator10.Location = new Point(6, 274);
            separator10.Margin = new Padding(0);
            separator10.Name = "separator10";
            separator10.Padding = new Padding(1, 0, 1, 0);
            separator10.Size = new Size(280, 2);
            separator10.TabIndex = 4;
            separator10.TabStop = false;
            // 
            // tblPrintButton
            // 
            tblPrintButton.ColumnCount = 3;
            tblPrintButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblPrintButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblPrintButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblPrintButton.Controls.Add(btnBarCodePrint, 1, 0);
            tblPrintButton.Dock = DockStyle.Top;
            tblPrintButton.Location = new Point(6, 242);
            tblPrintButton.Margin = new Padding(0);
            tblPrintButton.Name = "tblPrintButton";
            tblPrintButton.RowCount = 1;
            tblPrintButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblPrintButton.Size = new Size(280, 32);
            tblPrintButton.TabIndex = 1;
            // 
            // btnBarCodePrint
            // 
            btnBarCodePrint.BackColor = Color.Transparent;
            btnBarCodePrint.DisplayText = "";
            btnBarCodePrint.Dock = DockStyle.Fill;
            btnBarCodePrint.Font = new Font("Tahoma", 9.5F);
            btnBarCodePrint.Location = new Point(80, 1);
            btnBarCodePrint.Margin = new Padding(3, 1, 3, 1);
            btnBarCodePrint.Name = "btnBarCodePrint";
            btnBarCodePrint.Size = new Size(119, 30);
            btnBarCodePrint.TabIndex = 0;
            btnBarCodePrint.Text = "PRINT";
            btnBarCodePrint.UseVisualStyleBackColor = false;
            btnBarCodePrint.Click += btnBarCodePrint_Click;
            // 
            // pnlBarcode
            // 
            pnlBarcode.Controls.Add(GS128BarcodeControl);
            pnlBarcode.Dock = DockStyle.Top;
            pnlBarcode.Location = new Point(6, 183);
            pnlBarcode.Name = "pnlBarcode";
            pnlBarcode.Size = new Size(280, 59);
            pnlBarcode.TabIndex = 0;
            // 
            // GS128BarcodeControl
            // 
            GS128BarcodeControl.BackColor = Color.White;
            GS128BarcodeControl.Code = "0000000000000";
            GS128BarcodeControl.Dock = DockStyle.Fill;
            GS128BarcodeControl.Location = new Point(6, 6);
            GS128BarcodeControl.Margin = new Padding(0);
            GS128BarcodeControl.Name = "GS128BarcodeControl";
            GS128BarcodeControl.Size = new Size(268, 47);
            GS128BarcodeControl.TabIndex = 0;
            GS128BarcodeControl.TabStop = false;
            // 
            // fldPicture
            // 
            fldPicture._EnableDownloadButton = true;
            fldPicture._EnableGallaryButton = true;
            fldPicture._EnableScanButton = true;
            fldPicture._EnableWebcamButton = true;
            fldPicture._HasImage = false;
            fldPicture._ImageData = null;
            fldPicture._ImagePath = "";
            fldPicture._PhotographFrameSize = new Size(150, 114);
            fldPicture._ShowDownloadButton = true;
            fldPicture._ShowGallaryButton = true;
            fldPicture._ShowScanButton = true;
            fldPicture._ShowToolbar = true;
            fldPicture._ShowWebcamButton = true;
            fldPicture.BackColor = Color.White;
            fldPicture.Dock = DockStyle.Top;
            fldPicture.Location = new Point(6, 6);
            fldPicture.Margin = new Padding(0);
            fldPicture.MinimumSize = new Size(160, 160);
            fldPicture.Name = "fldPicture";
            fldPicture.Size = new Size(280, 177);
            fldPicture.TabIndex = 4;
            fldPicture.TabStop = false;
            fldPicture._LoadOnlineImage += fldPicture__LoadOnlineImage;
            // 
            // pnlMiddle
            // 
            pnlMiddle.Controls.Add(cboManufacturer);
            pnlMiddle.Controls.Add(separator32);
            pnlMiddle.Controls.Add(cboItemBrand);
            pnlMiddle.Controls.Add(separator31);
            pnlMiddle.Controls.Add(cboItemSubCategory);
            pnlMiddle.Controls.Add(separator30);
            pnlMiddle.Controls.Add(cboItemCategory);
            pnlMiddle.Controls.Add(separator12);
            pnlMiddle.Controls.Add(cboItemSection);
            pnlMiddle.Controls.Add(separator11);
            pnlMiddle.Controls.Add(cboItemDepartment);
            pnlMiddle.Dock = DockStyle.Fill;
            pnlMiddle.Location = new Point(300, 3);
            pnlMiddle.Name = "pnlMiddle";
            pnlMiddle.Size = new Size(291, 280);
            pnlMiddle.TabIndex = 0;
            // 
            // cboManufacturer
            // 
            cboManufacturer._AllowNewValues = false;
            cboManufacturer._LabelText = "MANUFACTURER";
            cboManufacturer._Mandatory = false;
            cboManufacturer._ReadOnly = false;
            cboManufacturer._SelectedIndex = -1;
            cboManufacturer._SelectedText = "";
            cboManufacturer._SelectedValue = Int32.MinValue;
            cboManufacturer._Sorted = true;
            cboManufacturer._ValueMaxLength = 100;
            cboManufacturer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboManufacturer.Dock = DockStyle.Top;
            cboManufacturer.Location = new Point(6, 228);
            cboManufacturer.Margin = new Padding(0);
            cboManufacturer.Name = "cboManufacturer";
            cboManufacturer.Size = new Size(279, 41);
            cboManufacturer.TabIndex = 6;
            // 
            // separator32
            // 
            separator32._BorderStyle3D = true;
            separator32._LineColor = SystemColors.ControlDark;
            separator32._SeparatorHeight = 3;
            separator32.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator32.Dock = DockStyle.Top;
            separator32.Enabled = false;
            separator32.Location = new Point(6, 225);
            separator32.Margin = new Padding(0);
            separator32.Name = "separator32";
            separator32.Padding = new Padding(1, 0, 1, 0);
            separator32.Size = new Size(279, 3);
            separator32.TabIndex = 24;
            separator32.TabStop = false;
            // 
            // cboItemBrand
            // 
            cboItemBrand._AllowNewValues = false;
            cboItemBrand._LabelText = "ITEM_BRAND";
            cboItemBrand._Mandatory = false;
            cboItemBrand._ReadOnly = false;
            cboItemBrand._SelectedIndex = -1;
            cboItemBrand._SelectedText = "";
            cboItemBrand._SelectedValue = Int32.MinValue;
            cboItemBrand._Sorted = true;
            cboItemBrand._ValueMaxLength = 100;
            cboItemBrand.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboItemBrand.Dock = DockStyle.Top;
            cboItemBrand.Location = new Point(6, 184);
            cboItemBrand.Margin = new Padding(0);
            cboItemBrand.Name = "cboItemBrand";
            cboItemBrand.Size = new Size(279, 41);
            cboItemBrand.TabIndex = 5;
            // 
            // separator31
            // 
            separator31._BorderStyle3D = true;
            separator31._LineColor = SystemColors.ControlDark;
            separator31._SeparatorHeight = 3;
            separator31.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator31.Dock = DockStyle.Top;
            separator31.Enabled = false;
            separator31.Location = new Point(6, 181);
            separator31.Margin = new Padding(0);
            separator31.Name = "separator31";
            separator31.Padding = new Padding(1, 0, 1, 0);
            separator31.Size = new Size(279, 3);
            separator31.TabIndex = 23;
            separator31.TabStop = false;
            // 
            // cboItemSubCategory
            // 
            cboItemSubCategory._AllowNewValues = false;
            cboItemSubCategory._LabelText = "ITEM_SUB_CATEGORY";
            cboItemSubCategory._Mandatory = false;
            cboItemSubCategory._ReadOnly = false;
            cboItemSubCategory._SelectedIndex = -1;
            cboItemSubCategory._SelectedText = "";
            cboItemSubCategory._SelectedValue = Int32.MinValue;
            cboItemSubCategory._Sorted = true;
            cboItemSubCategory._ValueMaxLength = 100;
            cboItemSubCategory.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboItemSubCategory.Dock = DockStyle.Top;
            cboItemSubCategory.Location = new Point(6, 140);
            cboItemSubCategory.Margin = new Padding(0);
            cboItemSubCategory.Name = "cboItemSubCategory";
            cboItemSubCategory.Size = new Size(279, 41);
            cboItemSubCategory.TabIndex = 4;
            // 
            // separator30
            // 
            separator30._BorderStyle3D = true;
            separator30._LineColor = SystemColors.ControlDark;
            separator30._SeparatorHeight = 3;
            separator30.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator30.Dock = DockStyle.Top;
            separator30.Enabled = false;
            separator30.Location = new Point(6, 137);
            separator30.Margin = new Padding(0);
            separator30.Name = "separator30";
            separator30.Padding = new Padding(1, 0, 1, 0);
            separator30.Size = new Size(279, 3);
            separator30.TabIndex = 22;
            separator30.TabStop = false;
            // 
            // cboItemCategory
            // 
            cboItemCategory._AllowNewValues = false;
            cboItemCategory._LabelText = "ITEM_CATEGORY";
            cboItemCategory._Mandatory = false;
            cboItemCategory._ReadOnly = false;
            cboItemCategory._SelectedIndex = -1;
            cboItemCategory._SelectedText = "";
            cboItemCategory._SelectedValue = Int32.MinValue;
            cboItemCategory._Sorted = true;
            cboItemCategory._ValueMaxLength = 100;
            cboItemCategory.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboItemCategory.Dock = DockStyle.Top;
            cboItemCategory.Location = new Point(6, 96);
            cboItemCategory.Margin = new Padding(0);
            cboItemCategory.Name = "cboItemCategory";
            cboItemCategory.Size = new Size(279, 41);
            cboItemCategory.TabIndex = 3;
            cboItemCategory._OnSelectedItemChanged += cboItemCategory__OnSelectedItemChanged;
            // 
            // separator12
            // 
            separator12._BorderStyle3D = true;
            separator12._LineColor = SystemColors.ControlDark;
            separator12._SeparatorHeight = 5;
            separator12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator12.Dock = DockStyle.Top;
            separator12.Enabled = false;
            separator12.Location = new Point(6, 92);
            separator12.Margin = new Padding(0);
            separator12.Name = "separator12";
            separator12.Padding = new Padding(0, 1, 0, 1);
            separator12.Size = new Size(279, 4);
            separator12.TabIndex = 17;
            separator12.TabStop = false;
            // 
            // cboItemSection
            // 
            cboItemSection._AllowNewValues = false;
            cboItemSection._LabelText = "ITEM_SECTION";
            cboItemSection._Mandatory = false;
            cboItemSection._ReadOnly = false;
            cboItemSection._SelectedIndex = -1;
            cboItemSection._SelectedText = "";
            cboItemSection._SelectedValue = Int32.MinValue;
            cboItemSection._Sorted = true;
            cboItemSection._ValueMaxLength = 100;
            cboItemSection.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboItemSection.Dock = DockStyle.Top;
            cboItemSection.Location = new Point(6, 51);
            cboItemSection.Margin = new Padding(0);
            cboItemSection.Name = "cboItemSection";
            cboItemSection.Size = new Size(279, 41);
            cboItemSection.TabIndex = 21;
            cboItemSection._OnSelectedItemChanged += cboItemSection__OnSelectedItemChanged;
            // 
            // separator11
            // 
            separator11._BorderStyle3D = true;
            separator11._LineColor = SystemColors.ControlDark;
            separator11._SeparatorHeight = 5;
            separator11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator11.Dock = DockStyle.Top;
            separator11.Enabled = false;
            separator11.Location = new Point(6, 47);
            separator11.Margin = new Padding(0);
            separator11.Name = "separator11";
            separator11.Padding = new Padding(0, 1, 0, 1);
            separator11.Size = new Size(279, 4);
            separator11.TabIndex = 15;
            separator11.TabStop = false;
            // 
            // cboItemDepartment
            // 
            cboItemDepartment._AllowNewValues = false;
            cboItemDepartment._LabelText = "ITEM_DEPARTMENT";
            cboItemDepartment._Mandatory = false;
            cboItemDepartment._ReadOnly = false;
            cboItemDepartment._SelectedIndex = -1;
            cboItemDepartment._SelectedText = "";
            cboItemDepartment._SelectedValue = Int32.MinValue;
            cboItemDepartment._Sorted = true;
            cboItemDepartment._ValueMaxLength = 100;
            cboItemDepartment.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboItemDepartment.Dock = DockStyle.Top;
            cboItemDepartment.Location = new Point(6, 6);
            cboItemDepartment.Margin = new Padding(0);
            cboItemDepartment.Name = "cboItemDepartment";
            cboItemDepartment.Size = new Size(279, 41);
            cboItemDepartment.TabIndex = 20;
            cboItemDepartment._OnSelectedItemChanged += cboItemDepartment__OnSelectedItemChanged;
            // 
            // tblButtons
            // 
            tblButtons.ColumnCount = 4;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.Controls.Add(btnSave, 1, 0);
            tblButtons.Controls.Add(btnClose, 2, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new Point(0, 585);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblButtons.Size = new Size(898, 40);
            tblButtons.TabIndex = 2;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.Transparent;
            btnSave.DisplayText = "";
            btnSave.Dock = DockStyle.Fill;
            btnSave.Font = new Font("Tahoma", 9.5F);
            btnSave.Location = new Point(327, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(119, 34);
            btnSave.TabIndex = 0;
            btnSave.Text = "SAVE";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.Transparent;
            btnClose.DisplayText = "";
            btnClose.Dock = DockStyle.Fill;
            btnClose.Font = new Font("Tahoma", 9.5F);
            btnClose.Location = new Point(452, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(119, 34);
            btnClose.TabIndex = 1;
            btnClose.Text = "CLOSE";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // ctrlTab
            // 
            ctrlTab._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTab._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTab.Controls.Add(PRICE);
            ctrlTab.Controls.Add(PROPERTIES);
            ctrlTab.Controls.Add(SUPPLIERS);
            ctrlTab.Controls.Add(ADDITIONAL_ITEM_CODES);
            ctrlTab.Controls.Add(CONVERSIONS);
            ctrlTab.Dock = DockStyle.Fill;
            ctrlTab.Font = new Font("Segoe UI", 10F);
            ctrlTab.ItemSize = new Size(175, 35);
            ctrlTab.Location = new Point(0, 322);
            ctrlTab.Margin = new Padding(0);
            ctrlTab.Name = "ctrlTab";
            ctrlTab.RightToLeft = RightToLeft.No;
            ctrlTab.SelectedIndex = 0;
            ctrlTab.Size = new Size(898, 263);
            ctrlTab.SizeMode = TabSizeMode.Fixed;
            ctrlTab.TabIndex = 3;
            ctrlTab.SelectedIndexChanged += ctrlTab_SelectedIndexChanged;
            // 
            // PRICE
            // 
            PRICE.Controls.Add(tblTabPage1);
            PRICE.Location = new Point(4, 39);
            PRICE.Name = "PRICE";
            PRICE.Padding = new Padding(3);
            PRICE.Size = new Size(890, 220);
            PRICE.TabIndex = 0;
            PRICE.Text = "PRICE";
            PRICE.UseVisualStyleBackColor = true;
            // 
            // tblTabPage1
            // 
            tblTabPage1.ColumnCount = 3;
            tblTabPage1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage1.Controls.Add(panelEx1, 0, 0);
            tblTabPage1.Controls.Add(panelEx2, 1, 0);
            tblTabPage1.Controls.Add(panelEx7, 2, 0);
            tblTabPage1.Dock = DockStyle.Fill;
            tblTabPage1.Location = new Point(3, 3);
            tblTabPage1.Name = "tblTabPage1";
            tblTabPage1.RowCount = 1;
            tblTabPage1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblTabPage1.Size = new Size(884, 214);
            tblTabPage1.TabIndex = 0;
            // 
            // panelEx1
            // 
            panelEx1.Controls.Add(fldPurchasePriceAfterDiscount);
            panelEx1.Controls.Add(separator13);
            panelEx1.Controls.Add(fldPurchaseDiscountAmount);
            panelEx1.Controls.Add(separator26);
            panelEx1.Controls.Add(fldPurchaseDiscountPercent);
            panelEx1.Controls.Add(separator7);
            panelEx1.Controls.Add(fldPurchasePricePerUnit);
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Location = new Point(3, 3);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(288, 208);
            panelEx1.TabIndex = 3;
            // 
            // fldPurchasePriceAfterDiscount
            // 
            fldPurchasePriceAfterDiscount._DecimalPlaces = 2;
            fldPurchasePriceAfterDiscount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchasePriceAfterDiscount._LabelText = "PURCHASE_PRICE_AFTER_DISCOUNT";
            fldPurchasePriceAfterDiscount._Mandatory = false;
            fldPurchasePriceAfterDiscount._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchasePriceAfterDiscount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchasePriceAfterDiscount._NumericContentType = enDecimalContentType.Default;
            fldPurchasePriceAfterDiscount._ReadOnly = true;
            fldPurchasePriceAfterDiscount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchasePriceAfterDiscount._ValueForeColor = SystemColors.ControlText;
            fldPurchasePriceAfterDiscount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchasePriceAfterDiscount.Dock = DockStyle.Top;
            fldPurchasePriceAfterDiscount.Location = new Point(6, 153);
            fldPurchasePriceAfterDiscount.Margin = new Padding(0);
            fldPurchasePriceAfterDiscount.Name = "fldPurchasePriceAfterDiscount";
            fldPurchasePriceAfterDiscount.Size = new Size(276, 46);
            fldPurchasePriceAfterDiscount.TabIndex = 17;
            fldPurchasePriceAfterDiscount.TabStop = false;
            // 
            // separator13
            // 
            separator13._BorderStyle3D = true;
            separator13._LineColor = SystemColors.ControlDark;
            separator13._SeparatorHeight = 3;
            separator13.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator13.Dock = DockStyle.Top;
            separator13.Enabled = false;
            separator13.Location = new Point(6, 150);
            separator13.Margin = new Padding(0);
            separator13.Name = "separator13";
            separator13.Padding = new Padding(1, 0, 1, 0);
            separator13.Size = new Size(276, 3);
            separator13.TabIndex = 12;
            separator13.TabStop = false;
            // 
            // fldPurchaseDiscountAmount
            // 
            fldPurchaseDiscountAmount._DecimalPlaces = 2;
            fldPurchaseDiscountAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchaseDiscountAmount._LabelText = "DISCOUNT_AMOUNT";
            fldPurchaseDiscountAmount._Mandatory = false;
            fldPurchaseDiscountAmount._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchaseDiscountAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseDiscountAmount._NumericContentType = enDecimalContentType.Default;
            fldPurchaseDiscountAmount._ReadOnly = true;
            fldPurchaseDiscountAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseDiscountAmount._ValueForeColor = SystemColors.ControlText;
            fldPurchaseDiscountAmount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchaseDiscountAmount.Dock = DockStyle.Top;
            fldPurchaseDiscountAmount.Location = new Point(6, 104);
            fldPurchaseDiscountAmount.Margin = new Padding(0);
            fldPurchaseDiscountAmount.Name = "fldPurchaseDiscountAmount";
            fldPurchaseDiscountAmount.Size = new Size(276, 46);
            fldPurchaseDiscountAmount.TabIndex = 19;
            fldPurchaseDiscountAmount.TabStop = false;
            // 
            // separator26
            // 
            separator26._BorderStyle3D = true;
            separator26._LineColor = SystemColors.ControlDark;
            separator26._SeparatorHeight = 3;
            separator26.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator26.Dock = DockStyle.Top;
            separator26.Enabled = false;
            separator26.Location = new Point(6, 101);
            separator26.Margin = new Padding(0);
            separator26.Name = "separator26";
            separator26.Padding = new Padding(1, 0, 1, 0);
            separator26.Size = new Size(276, 3);
            separator26.TabIndex = 18;
            separator26.TabStop = false;
            // 
            // fldPurchaseDiscountPercent
            // 
            fldPurchaseDiscountPercent._DecimalPlaces = 2;
            fldPurchaseDiscountPercent._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchaseDiscountPercent._LabelText = "DISCOUNT_PCT";
            fldPurchaseDiscountPercent._Mandatory = false;
            fldPurchaseDiscountPercent._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchaseDiscountPercent._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseDiscountPercent._NumericContentType = enDecimalContentType.Default;
            fldPurchaseDiscountPercent._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseDiscountPercent._ValueForeColor = SystemColors.ControlText;
            fldPurchaseDiscountPercent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchaseDiscountPercent.Dock = DockStyle.Top;
            fldPurchaseDiscountPercent.Location = new Point(6, 55);
            fldPurchaseDiscountPercent.Margin = new Padding(0);
            fldPurchaseDiscountPercent.Name = "fldPurchaseDiscountPercent";
            fldPurchaseDiscountPercent.Size = new Size(276, 46);
            fldPurchaseDiscountPercent.TabIndex = 16;
            fldPurchaseDiscountPercent._OnValueChanged += fldPurchaseDiscountPercent__OnValueChanged;
            // 
            // separator7
            // 
            separator7._BorderStyle3D = true;
            separator7._LineColor = SystemColors.ControlDark;
            separator7._SeparatorHeight = 3;
            separator7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator7.Dock = DockStyle.Top;
            separator7.Enabled = false;
            separator7.Location = new Point(6, 52);
            separator7.Margin = new Padding(0);
            separator7.Name = "separator7";
            separator7.Padding = new Padding(1, 0, 1, 0);
            separator7.Size = new Size(276, 3);
            separator7.TabIndex = 10;
            separator7.TabStop = false;
            // 
            // fldPurchasePricePerUnit
            // 
            fldPurchasePricePerUnit._DecimalPlaces = 2;
            fldPurchasePricePerUnit._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchasePricePerUnit._LabelText = "PURCHASE_PRICE";
            fldPurchasePricePerUnit._Mandatory = false;
            fldPurchasePricePerUnit._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchasePricePerUnit._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchasePricePerUnit._NumericContentType = enDecimalContentType.Default;
            fldPurchasePricePerUnit._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchasePricePerUnit._ValueForeColor = SystemColors.ControlText;
            fldPurchasePricePerUnit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchasePricePerUnit.Dock = DockStyle.Top;
            fldPurchasePricePerUnit.Location = new Point(6, 6);
            fldPurchasePricePerUnit.Margin = new Padding(0);
            fldPurchasePricePerUnit.Name = "fldPurchasePricePerUnit";
            fldPurchasePricePerUnit.Size = new Size(276, 46);
            fldPurchasePricePerUnit.TabIndex = 9;
            fldPurchasePricePerUnit._OnValueChanged += fldPurchasePricePerUnit__OnValueChanged;
            // 
            // panelEx2
            // 
            panelEx2.Controls.Add(fldPurchaseQuantitySize);
            panelEx2.Controls.Add(separator21);
            panelEx2.Controls.Add(fldPurchasePricePerUnitAfterTax);
            panelEx2.Controls.Add(separator35);
            panelEx2.Controls.Add(fldPurchaseTaxAmount);
            panelEx2.Controls.Add(separator27);
            panelEx2.Controls.Add(fldPurchaseTaxPercent);
            panelEx2.Dock = DockStyle.Fill;
            panelEx2.Location = new Point(297, 3);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new Size(288, 208);
            panelEx2.TabIndex = 4;
            // 
            // fldPurchaseQuantitySize
            // 
            fldPurchaseQuantitySize._DecimalPlaces = 2;
            fldPurchaseQuantitySize._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchaseQuantitySize._LabelText = "PURCHASE_QUANTITY_SIZE";
            fldPurchaseQuantitySize._Mandatory = false;
            fldPurchaseQuantitySize._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchaseQuantitySize._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseQuantitySize._NumericContentType = enDecimalContentType.Default;
            fldPurchaseQuantitySize._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseQuantitySize._ValueForeColor = SystemColors.ControlText;
            fldPurchaseQuantitySize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchaseQuantitySize.Dock = DockStyle.Top;
            fldPurchaseQuantitySize.Location = new Point(6, 153);
            fldPurchaseQuantitySize.Margin = new Padding(0);
            fldPurchaseQuantitySize.Name = "fldPurchaseQuantitySize";
            fldPurchaseQuantitySize.Size = new Size(276, 46);
            fldPurchaseQuantitySize.TabIndex = 18;
            // 
            // separator21
            // 
            separator21._BorderStyle3D = true;
            separator21._LineColor = SystemColors.ControlDark;
            separator21._SeparatorHeight = 3;
            separator21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator21.Dock = DockStyle.Top;
            separator21.Enabled = false;
            separator21.Location = new Point(6, 150);
            separator21.Margin = new Padding(0);
            separator21.Name = "separator21";
            separator21.Padding = new Padding(1, 0, 1, 0);
            separator21.Size = new Size(276, 3);
            separator21.TabIndex = 17;
            separator21.TabStop = false;
            // 
            // fldPurchasePricePerUnitAfterTax
            // 
            fldPurchasePricePerUnitAfterTax._DecimalPlaces = 2;
            fldPurchasePricePerUnitAfterTax._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchasePricePerUnitAfterTax._LabelText = "PURCHASE_PRICE_AFTER_TAX";
            fldPurchasePricePerUnitAfterTax._Mandatory = false;
            fldPurchasePricePerUnitAfterTax._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchasePricePerUnitAfterTax._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchasePricePerUnitAfterTax._NumericContentType = enDecimalContentType.Default;
            fldPurchasePricePerUnitAfterTax._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchasePricePerUnitAfterTax._ValueForeColor = SystemColors.ControlText;
            fldPurchasePricePerUnitAfterTax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchasePricePerUnitAfterTax.Dock = DockStyle.Top;
            fldPurchasePricePerUnitAfterTax.Location = new Point(6, 104);
            fldPurchasePricePerUnitAfterTax.Margin = new Padding(0);
            fldPurchasePricePerUnitAfterTax.Name = "fldPurchasePricePerUnitAfterTax";
            fldPurchasePricePerUnitAfterTax.Size = new Size(276, 46);
            fldPurchasePricePerUnitAfterTax.TabIndex = 15;
            fldPurchasePricePerUnitAfterTax._OnValueChanged += fldPurchasePricePerUnitAfterTax__OnValueChanged;
            // 
            // separator35
            // 
            separator35._BorderStyle3D = true;
            separator35._LineColor = SystemColors.ControlDark;
            separator35._SeparatorHeight = 3;
            separator35.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator35.Dock = DockStyle.Top;
            separator35.Enabled = false;
            separator35.Location = new Point(6, 101);
            separator35.Margin = new Padding(0);
            separator35.Name = "separator35";
            separator35.Padding = new Padding(1, 0, 1, 0);
            separator35.Size = new Size(276, 3);
            separator35.TabIndex = 16;
            separator35.TabStop = false;
            // 
            // fldPurchaseTaxAmount
            // 
            fldPurchaseTaxAmount._DecimalPlaces = 2;
            fldPurchaseTaxAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchaseTaxAmount._LabelText = "TAX_AMOUNT";
            fldPurchaseTaxAmount._Mandatory = false;
            fldPurchaseTaxAmount._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchaseTaxAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseTaxAmount._NumericContentType = enDecimalContentType.Default;
            fldPurchaseTaxAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseTaxAmount._ValueForeColor = SystemColors.ControlText;
            fldPurchaseTaxAmount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchaseTaxAmount.Dock = DockStyle.Top;
            fldPurchaseTaxAmount.Location = new Point(6, 55);
            fldPurchaseTaxAmount.Margin = new Padding(0);
            fldPurchaseTaxAmount.Name = "fldPurchaseTaxAmount";
            fldPurchaseTaxAmount.Size = new Size(276, 46);
            fldPurchaseTaxAmount.TabIndex = 13;
            fldPurchaseTaxAmount._OnValueChanged += fldPurchaseTaxAmount__OnValueChanged;
            // 
            // separator27
            // 
            separator27._BorderStyle3D = true;
            separator27._LineColor = SystemColors.ControlDark;
            separator27._SeparatorHeight = 3;
            separator27.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator27.Dock = DockStyle.Top;
            separator27.Enabled = false;
            separator27.Location = new Point(6, 52);
            separator27.Margin = new Padding(0);
            separator27.Name = "separator27";
            separator27.Padding = new Padding(1, 0, 1, 0);
            separator27.Size = new Size(276, 3);
            separator27.TabIndex = 15;
            separator27.TabStop = false;
            // 
            // fldPurchaseTaxPercent
            // 
            fldPurchaseTaxPercent._DecimalPlaces = 2;
            fldPurchaseTaxPercent._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldPurchaseTaxPercent._LabelText = "TAX_PCT";
            fldPurchaseTaxPercent._Mandatory = false;
            fldPurchaseTaxPercent._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldPurchaseTaxPercent._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseTaxPercent._NumericContentType = enDecimalContentType.Default;
            fldPurchaseTaxPercent._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldPurchaseTaxPercent._ValueForeColor = SystemColors.ControlText;
            fldPurchaseTaxPercent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPurchaseTaxPercent.Dock = DockStyle.Top;
            fldPurchaseTaxPercent.Location = new Point(6, 6);
            fldPurchaseTaxPercent.Margin = new Padding(0);
            fldPurchaseTaxPercent.Name = "fldPurchaseTaxPercent";
            fldPurchaseTaxPercent.Size = new Size(276, 46);
            fldPurchaseTaxPercent.TabIndex = 11;
            fldPurchaseTaxPercent._OnValueChanged += fldPurchaseTaxPercent__OnValueChanged;
            // 
            // panelEx7
            // 
            panelEx7.Controls.Add(cboStatus);
            panelEx7.Controls.Add(separator25);
            panelEx7.Controls.Add(fldMargin);
            panelEx7.Controls.Add(separator22);
            panelEx7.Controls.Add(cbSkipDiscountRules);
            panelEx7.Controls.Add(cbPriceInclusiveTax);
            panelEx7.Controls.Add(fldSellingPricePerUnit);
            panelEx7.Dock = DockStyle.Fill;
            panelEx7.Location = new Point(591, 3);
            panelEx7.Name = "panelEx7";
            panelEx7.Size = new Size(290, 208);
            panelEx7.TabIndex = 5;
            // 
            // cboStatus
            // 
            cboStatus._AllowNewValues = false;
            cboStatus._LabelText = "STATUS";
            cboStatus._Mandatory = true;
            cboStatus._ReadOnly = false;
            cboStatus._SelectedIndex = -1;
            cboStatus._SelectedText = "";
            cboStatus._SelectedValue = Int32.MinValue;
            cboStatus._Sorted = true;
            cboStatus._ValueMaxLength = 100;
            cboStatus.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboStatus.Dock = DockStyle.Top;
            cboStatus.Location = new Point(6, 153);
            cboStatus.Margin = new Padding(0);
            cboStatus.Name = "cboStatus";
            cboStatus.Size = new Size(278, 47);
            cboStatus.TabIndex = 18;
            // 
            // separator25
            // 
            separator25._BorderStyle3D = true;
            separator25._LineColor = SystemColors.ControlDark;
            separator25._SeparatorHeight = 3;
            separator25.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator25.Dock = DockStyle.Top;
            separator25.Enabled = false;
            separator25.Location = new Point(6, 150);
            separator25.Margin = new Padding(0);
            separator25.Name = "separator25";
            separator25.Padding = new Padding(1, 0, 1, 0);
            separator25.Size = new Size(278, 3);
            separator25.TabIndex = 17;
            separator25.TabStop = false;
            // 
            // fldMargin
            // 
            fldMargin._DecimalPlaces = 2;
            fldMargin._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldMargin._LabelText = "MARGIN";
            fldMargin._Mandatory = false;
            fldMargin._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldMargin._MinimumValue = new decimal(new int[] { int.MaxValue, 0, 0, int.MinValue });
            fldMargin._NumericContentType = enDecimalContentType.Default;
            fldMargin._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldMargin._ValueForeColor = SystemColors.ControlText;
            fldMargin.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldMargin.Dock = DockStyle.Top;
            fldMargin.Location = new Point(6, 104);
            fldMargin.Margin = new Padding(0);
            fldMargin.Name = "fldMargin";
            fldMargin.Size = new Size(278, 46);
            fldMargin.TabIndex = 14;
            fldMargin._OnValueChanged += fldMargin__OnValueChanged;
            // 
            // separator22
            // 
            separator22._BorderStyle3D = true;
            separator22._LineColor = SystemColors.ControlDark;
            separator22._SeparatorHeight = 3;
            separator22.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator22.Dock = DockStyle.Top;
            separator22.Enabled = false;
            separator22.Location = new Point(6, 101);
            separator22.Margin = new Padding(0);
            separator22.Name = "separator22";
            separator22.Padding = new Padding(1, 0, 1, 0);
            separator22.Size = new Size(278, 3);
            separator22.TabIndex = 9;
            separator22.TabStop = false;
            // 
            // cbSkipDiscountRules
            // 
            cbSkipDiscountRules.Dock = DockStyle.Top;
            cbSkipDiscountRules.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbSkipDiscountRules.Location = new Point(6, 78);
            cbSkipDiscountRules.Name = "cbSkipDiscountRules";
            cbSkipDiscountRules.Size = new Size(278, 23);
            cbSkipDiscountRules.TabIndex = 10;
            cbSkipDiscountRules.Text = "SKIP_DISCOUNT_RULES";
            cbSkipDiscountRules.UseVisualStyleBackColor = true;
            // 
            // cbPriceInclusiveTax
            // 
            cbPriceInclusiveTax.Dock = DockStyle.Top;
            cbPriceInclusiveTax.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbPriceInclusiveTax.Location = new Point(6, 52);
            cbPriceInclusiveTax.Name = "cbPriceInclusiveTax";
            cbPriceInclusiveTax.Size = new Size(278, 26);
            cbPriceInclusiveTax.TabIndex = 11;
            cbPriceInclusiveTax.Text = "PRICE_INCLUSIVE_SALE_TAX";
            cbPriceInclusiveTax.UseVisualStyleBackColor = true;
            // 
            // fldSellingPricePerUnit
            // 
            fldSellingPricePerUnit._DecimalPlaces = 2;
            fldSellingPricePerUnit._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            fldSellingPricePerUnit._LabelText = "SELLING_PRICE";
            fldSellingPricePerUnit._Mandatory = true;
            fldSellingPricePerUnit._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldSellingPricePerUnit._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldSellingPricePerUnit._NumericContentType = enDecimalContentType.Default;
            fldSellingPricePerUnit._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldSellingPricePerUnit._ValueForeColor = SystemColors.ControlText;
            fldSellingPricePerUnit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldSellingPricePerUnit.Dock = DockStyle.Top;
            fldSellingPricePerUnit.Location = new Point(6, 6);
            fldSellingPricePerUnit.Margin = new Padding(0);
            fldSellingPricePerUnit.Name = "fldSellingPricePerUnit";
            fldSellingPricePerUnit.Size = new Size(278, 46);
            fldSellingPricePerUnit.TabIndex = 8;
            fldSellingPricePerUnit._OnValueChanged += fldSellingPricePerUnit__OnValueChanged;
            // 
            // PROPERTIES
            // 
            PROPERTIES.Controls.Add(tblTabPage2);
            PROPERTIES.Location = new Point(4, 39);
            PROPERTIES.Name = "PROPERTIES";
            PROPERTIES.Padding = new Padding(3);
            PROPERTIES.Size = new Size(890, 220);
            PROPERTIES.TabIndex = 1;
            PROPERTIES.Text = "PROPERTIES";
            PROPERTIES.UseVisualStyleBackColor = true;
            // 
            // tblTabPage2
            // 
            tblTabPage2.ColumnCount = 3;
            tblTabPage2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage2.Controls.Add(panelEx3, 0, 0);
            tblTabPage2.Controls.Add(panelEx5, 0, 0);
            tblTabPage2.Controls.Add(panelEx6, 2, 0);
            tblTabPage2.Dock = DockStyle.Fill;
            tblTabPage2.Location = new Point(3, 3);
            tblTabPage2.Name = "tblTabPage2";
            tblTabPage2.RowCount = 1;
            tblTabPage2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblTabPage2.Size = new Size(884, 214);
            tblTabPage2.TabIndex = 8;
            // 
            // panelEx3
            // 
            panelEx3.Controls.Add(fldReOrderLevel);
            panelEx3.Controls.Add(separator17);
            panelEx3.Controls.Add(fldSellingQuantitySize);
            panelEx3.Controls.Add(separator20);
            panelEx3.Controls.Add(fldMaximumSellingQuantity);
            panelEx3.Controls.Add(separator23);
            panelEx3.Controls.Add(fldMinimumSellingQuantity);
            panelEx3.Location = new Point(297, 3);
            panelEx3.Name = "panelEx3";
            panelEx3.Size = new Size(288, 208);
            panelEx3.TabIndex = 11;
            // 
            // fldReOrderLevel
            // 
            fldReOrderLevel._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            fldReOrderLevel._LabelText = "RE_ORDER_LEVEL";
            fldReOrderLevel._Mandatory = false;
            fldReOrderLevel._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldReOrderLevel._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldReOrderLevel._NumericContentType = enDecimalContentType.Default;
            fldReOrderLevel._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldReOrderLevel._ValueForeColor = SystemColors.ControlText;
            fldReOrderLevel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldReOrderLevel.Dock = DockStyle.Top;
            fldReOrderLevel.Location = new Point(6, 153);
            fldReOrderLevel.Margin = new Padding(0);
            fldReOrderLevel.Name = "fldReOrderLevel";
            fldReOrderLevel.Size = new Size(276, 46);
            fldReOrderLevel.TabIndex = 11;
            // 
            // separator17
            // 
            separator17._BorderStyle3D = true;
            separator17._LineColor = SystemColors.ControlDark;
            separator17._SeparatorHeight = 3;
            separator17.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator17.Dock = DockStyle.Top;
            separator17.Enabled = false;
            separator17.Location = new Point(6, 150);
            separator17.Margin = new Padding(0);
            separator17.Name = "separator17";
            separator17.Padding = new Padding(1, 0, 1, 0);
            separator17.Size = new Size(276, 3);
            separator17.TabIndex = 33;
            separator17.TabStop = false;
            // 
            // fldSellingQuantitySize
            // 
            fldSellingQuantitySize._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            fldSellingQuantitySize._LabelText = "SELLING_QUANTITY_SIZE";
            fldSellingQuantitySize._Mandatory = false;
            fldSellingQuantitySize._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldSellingQuantitySize._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldSellingQuantitySize._NumericContentType = enDecimalContentType.Default;
            fldSellingQuantitySize._Value = new decimal(new int[] { 1, 0, 0, 0 });
            fldSellingQuantitySize._ValueForeColor = SystemColors.ControlText;
            fldSellingQuantitySize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldSellingQuantitySize.Dock = DockStyle.Top;
            fldSellingQuantitySize.Location = new Point(6, 104);
            fldSellingQuantitySize.Margin = new Padding(0);
            fldSellingQuantitySize.Name = "fldSellingQuantitySize";
            fldSellingQuantitySize.Size = new Size(276, 46);
            fldSellingQuantitySize.TabIndex = 34;
            // 
            // separator20
            // 
            separator20._BorderStyle3D = true;
            separator20._LineColor = SystemColors.ControlDark;
            separator20._SeparatorHeight = 3;
            separator20.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator20.Dock = DockStyle.Top;
            separator20.Enabled = false;
            separator20.Location = new Point(6, 101);
            separator20.Margin = new Padding(0);
            separator20.Name = "separator20";
            separator20.Padding = new Padding(1, 0, 1, 0);
            separator20.Size = new Size(276, 3);
            separator20.TabIndex = 32;
            separator20.TabStop = false;
            // 
            // fldMaximumSellingQuantity
            // 
            fldMaximumSellingQuantity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            fldMaximumSellingQuantity._LabelText = "MAXIMUM_SELLING_QUANTITY";
            fldMaximumSellingQuantity._Mandatory = false;
            fldMaximumSellingQuantity._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldMaximumSellingQuantity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldMaximumSellingQuantity._NumericContentType = enDecimalContentType.Default;
            fldMaximumSellingQuantity._Value = new decimal(new int[] { 100, 0, 0, 0 });
            fldMaximumSellingQuantity._ValueForeColor = SystemColors.ControlText;
            fldMaximumSellingQuantity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldMaximumSellingQuantity.Dock = DockStyle.Top;
            fldMaximumSellingQuantity.Location = new Point(6, 55);
            fldMaximumSellingQuantity.Margin = new Padding(0);
            fldMaximumSellingQuantity.Name = "fldMaximumSellingQuantity";
            fldMaximumSellingQuantity.Size = new Size(276, 46);
            fldMaximumSellingQuantity.TabIndex = 9;
            // 
            // separator23
            // 
            separator23._BorderStyle3D = true;
            separator23._LineColor = SystemColors.ControlDark;
            separator23._SeparatorHeight = 3;
            separator23.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator23.Dock = DockStyle.Top;
            separator23.Enabled = false;
            separator23.Location = new Point(6, 52);
            separator23.Margin = new Padding(0);
            separator23.Name = "separator23";
            separator23.Padding = new Padding(1, 0, 1, 0);
            separator23.Size = new Size(276, 3);
            separator23.TabIndex = 31;
            separator23.TabStop = false;
            // 
            // fldMinimumSellingQuantity
            // 
            fldMinimumSellingQuantity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            fldMinimumSellingQuantity._LabelText = "MINIMUM_SELLING_QUANTITY";
            fldMinimumSellingQuantity._Mandatory = false;
            fldMinimumSellingQuantity._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldMinimumSellingQuantity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldMinimumSellingQuantity._NumericContentType = enDecimalContentType.Default;
            fldMinimumSellingQuantity._Value = new decimal(new int[] { 1, 0, 0, 0 });
            fldMinimumSellingQuantity._ValueForeColor = SystemColors.ControlText;
            fldMinimumSellingQuantity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldMinimumSellingQuantity.Dock = DockStyle.Top;
            fldMinimumSellingQuantity.Location = new Point(6, 6);
            fldMinimumSellingQuantity.Margin = new Padding(0);
            fldMinimumSellingQuantity.Name = "fldMinimumSellingQuantity";
            fldMinimumSellingQuantity.Size = new Size(276, 46);
            fldMinimumSellingQuantity.TabIndex = 10;
            // 
            // panelEx5
            // 
            panelEx5.Controls.Add(fldItemTags);
            panelEx5.Controls.Add(separator19);
            panelEx5.Controls.Add(fldRack);
            panelEx5.Controls.Add(separator16);
            panelEx5.Controls.Add(cboSize);
            panelEx5.Controls.Add(separator6);
            panelEx5.Controls.Add(cboColor);
            panelEx5.Dock = DockStyle.Fill;
            panelEx5.Location = new Point(3, 3);
            panelEx5.Name = "panelEx5";
            panelEx5.Size = new Size(288, 208);
            panelEx5.TabIndex = 9;
            // 
            // fldItemTags
            // 
            fldItemTags._AllowedCahracters = "";
            fldItemTags._BorderBottom = false;
            fldItemTags._LabelText = "SEARCH_TAGS";
            fldItemTags._Mandatory = false;
            fldItemTags._NotAllowedCahracters = "";
            fldItemTags._ReadOnly = false;
            fldItemTags._Value = "";
            fldItemTags._ValueForeColor = SystemColors.ControlText;
            fldItemTags._ValueMaxLength = 100;
            fldItemTags._ValueMinLength = 0;
            fldItemTags._ValueType = enTextBoxContentType.Text;
            fldItemTags.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldItemTags.Dock = DockStyle.Top;
            fldItemTags.IsInputTranslateable = true;
            fldItemTags.Location = new Point(6, 155);
            fldItemTags.Margin = new Padding(0);
            fldItemTags.Name = "fldItemTags";
            fldItemTags.Size = new Size(276, 46);
            fldItemTags.TabIndex = 11;
            // 
            // separator19
            // 
            separator19._BorderStyle3D = true;
            separator19._LineColor = SystemColors.ControlDark;
            separator19._SeparatorHeight = 3;
            separator19.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator19.Dock = DockStyle.Top;
            separator19.Enabled = false;
            separator19.Location = new Point(6, 152);
            separator19.Margin = new Padding(0);
            separator19.Name = "separator19";
            separator19.Padding = new Padding(1, 0, 1, 0);
            separator19.Size = new Size(276, 3);
            separator19.TabIndex = 4;
            separator19.TabStop = false;
            // 
            // fldRack
            // 
            fldRack._AllowedCahracters = "";
            fldRack._BorderBottom = false;
            fldRack._LabelText = "COL_RACK";
            fldRack._Mandatory = false;
            fldRack._NotAllowedCahracters = "";
            fldRack._ReadOnly = false;
            fldRack._Value = "";
            fldRack._ValueForeColor = SystemColors.ControlText;
            fldRack._ValueMaxLength = 100;
            fldRack._ValueMinLength = 0;
            fldRack._ValueType = enTextBoxContentType.Text;
            fldRack.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldRack.Dock = DockStyle.Top;
            fldRack.IsInputTranslateable = true;
            fldRack.Location = new Point(6, 106);
            fldRack.Margin = new Padding(0);
            fldRack.Name = "fldRack";
            fldRack.Size = new Size(276, 46);
            fldRack.TabIndex = 8;
            // 
            // separator16
            // 
            separator16._BorderStyle3D = true;
            separator16._LineColor = SystemColors.ControlDark;
            separator16._SeparatorHeight = 3;
            separator16.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator16.Dock = DockStyle.Top;
            separator16.Enabled = false;
            separator16.Location = new Point(6, 103);
            separator16.Margin = new Padding(0);
            separator16.Name = "separator16";
            separator16.Padding = new Padding(1, 0, 1, 0);
            separator16.Size = new Size(276, 3);
            separator16.TabIndex = 3;
            separator16.TabStop = false;
            // 
            // cboSize
            // 
            cboSize._AllowNewValues = false;
            cboSize._LabelText = "COL_SIZE";
            cboSize._Mandatory = false;
            cboSize._ReadOnly = false;
            cboSize._SelectedIndex = -1;
            cboSize._SelectedText = "";
            cboSize._SelectedValue = "";
            cboSize._Sorted = true;
            cboSize._ValueMaxLength = 100;
            cboSize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboSize.Dock = DockStyle.Top;
            cboSize.Location = new Point(6, 56);
            cboSize.Margin = new Padding(0);
            cboSize.Name = "cboSize";
            cboSize.Size = new Size(276, 47);
            cboSize.TabIndex = 1;
            // 
            // separator6
            // 
            separator6._BorderStyle3D = true;
            separator6._LineColor = SystemColors.ControlDark;
            separator6._SeparatorHeight = 3;
            separator6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator6.Dock = DockStyle.Top;
            separator6.Enabled = false;
            separator6.Location = new Point(6, 53);
            separator6.Margin = new Padding(0);
            separator6.Name = "separator6";
            separator6.Padding = new Padding(1, 0, 1, 0);
            separator6.Size = new Size(276, 3);
            separator6.TabIndex = 2;
            separator6.TabStop = false;
            // 
            // cboColor
            // 
            cboColor._AllowNewValues = false;
            cboColor._LabelText = "COL_COLOR";
            cboColor._Mandatory = false;
            cboColor._ReadOnly = false;
            cboColor._SelectedIndex = -1;
            cboColor._SelectedText = "";
            cboColor._SelectedValue = "";
            cboColor._Sorted = true;
            cboColor._ValueMaxLength = 100;
            cboColor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboColor.Dock = DockStyle.Top;
            cboColor.Location = new Point(6, 6);
            cboColor.Margin = new Padding(0);
            cboColor.Name = "cboColor";
            cboColor.Size = new Size(276, 47);
            cboColor.TabIndex = 1;
            // 
            // panelEx6
            // 
            panelEx6.Controls.Add(fldDiscription);
            panelEx6.Controls.Add(separator18);
            panelEx6.Controls.Add(fldExpiryCheckDays);
            panelEx6.Dock = DockStyle.Fill;
            panelEx6.Location = new Point(591, 3);
            panelEx6.Name = "panelEx6";
            panelEx6.Size = new Size(290, 208);
            panelEx6.TabIndex = 10;
            // 
            // fldDiscription
            // 
            fldDiscription._AllowedCahracters = "";
            fldDiscription._LabelText = "DESCRIPTION";
            fldDiscription._LineCount = 3;
            fldDiscription._Mandatory = false;
            fldDiscription._NotAllowedCahracters = "";
            fldDiscription._ReadOnly = false;
            fldDiscription._Value = "";
            fldDiscription._ValueForeColor = SystemColors.ControlText;
            fldDiscription._ValueMaxLength = 255;
            fldDiscription._ValueMinLength = 0;
            fldDiscription._ValueType = enTextBoxContentType.Text;
            fldDiscription.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldDiscription.Dock = DockStyle.Top;
            fldDiscription.Location = new Point(6, 49);
            fldDiscription.Margin = new Padding(0);
            fldDiscription.Name = "fldDiscription";
            fldDiscription.Size = new Size(278, 94);
            fldDiscription.TabIndex = 16;
            fldDiscription.TextAfterChange = "";
            // 
            // separator18
            // 
            separator18._BorderStyle3D = true;
            separator18._LineColor = SystemColors.ControlDark;
            separator18._SeparatorHeight = 3;
            separator18.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator18.Dock = DockStyle.Top;
            separator18.Enabled = false;
            separator18.Location = new Point(6, 46);
            separator18.Margin = new Padding(0);
            separator18.Name = "separator18";
            separator18.Padding = new Padding(1, 0, 1, 0);
            separator18.Size = new Size(278, 3);
            separator18.TabIndex = 4;
            separator18.TabStop = false;
            // 
            // fldExpiryCheckDays
            // 
            fldExpiryCheckDays._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldExpiryCheckDays._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            fldExpiryCheckDays._LabelText = "WARNING_DAYS_BEFORE_EXPIRY";
            fldExpiryCheckDays._Mandatory = false;
            fldExpiryCheckDays._MaximumValue = new decimal(new int[] { 10000, 0, 0, 0 });
            fldExpiryCheckDays._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldExpiryCheckDays._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldExpiryCheckDays._ValueForeColor = SystemColors.ControlText;
            fldExpiryCheckDays.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldExpiryCheckDays.Dock = DockStyle.Top;
            fldExpiryCheckDays.Font = new Font("Arial", 9.75F);
            fldExpiryCheckDays.Location = new Point(6, 6);
            fldExpiryCheckDays.Margin = new Padding(0);
            fldExpiryCheckDays.Name = "fldExpiryCheckDays";
            fldExpiryCheckDays.Size = new Size(278, 40);
            fldExpiryCheckDays.TabIndex = 3;
            // 
            // SUPPLIERS
            // 
            SUPPLIERS.Controls.Add(panelEx4);
            SUPPLIERS.Location = new Point(4, 39);
            SUPPLIERS.Name = "SUPPLIERS";
            SUPPLIERS.Size = new Size(890, 220);
            SUPPLIERS.TabIndex = 2;
            SUPPLIERS.Text = "SUPPLIERS";
            SUPPLIERS.UseVisualStyleBackColor = true;
            // 
            // panelEx4
            // 
            panelEx4.Controls.Add(GridSuppliers);
            panelEx4.Dock = DockStyle.Fill;
            panelEx4.Location = new Point(0, 0);
            panelEx4.Name = "panelEx4";
            panelEx4.Size = new Size(890, 220);
            panelEx4.TabIndex = 0;
            // 
            // GridSuppliers
            // 
            GridSuppliers._ActiveRow = null;
            GridSuppliers._AllowColumnGrouping = false;
            GridSuppliers_AccountNumberColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            GridSuppliers_AccountNumberColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            GridSuppliers_AccountNumberColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            GridSuppliers_AccountNumberColumn.AllowFilter = true;
            GridSuppliers_AccountNumberColumn.AllowSorting = true;
            GridSuppliers_AccountNumberColumn.ContentAlign = HorizontalAlignment.Left;
            GridSuppliers_AccountNumberColumn.ContentType = enGridColumnContentType.Text;
            GridSuppliers_AccountNumberColumn.DataPropertyName = "AccountNumber";
            GridSuppliers_AccountNumberColumn.DisplayFormat = "";
            GridSuppliers_AccountNumberColumn.DisplayName = "ACCOUNT_NO";
            GridSuppliers_AccountNumberColumn.DisplayOrder = 0;
            GridSuppliers_AccountNumberColumn.Expression = "";
            GridSuppliers_AccountNumberColumn.ReadOnly = true;
            GridSuppliers_AccountNumberColumn.Visible = true;
            GridSuppliers_AccountNumberColumn.Width = 200;
            GridSuppliers_AccountNumberColumn.WidthStyle = enColumnWidthStyle.Resizable;
            GridSuppliers_AccountNameColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            GridSuppliers_AccountNameColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            GridSuppliers_AccountNameColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            GridSuppliers_AccountNameColumn.AllowFilter = true;
            GridSuppliers_AccountNameColumn.AllowSorting = true;
            GridSuppliers_AccountNameColumn.ContentAlign = HorizontalAlignment.Left;
            GridSuppliers_AccountNameColumn.ContentType = enGridColumnContentType.Text;
            GridSuppliers_AccountNameColumn.DataPropertyName = "AccountName";
            GridSuppliers_AccountNameColumn.DisplayFormat = "";
            GridSuppliers_AccountNameColumn.DisplayName = "SUPPLIER_NAME";
            GridSuppliers_AccountNameColumn.DisplayOrder = 1;
            GridSuppliers_AccountNameColumn.Expression = "";
            GridSuppliers_AccountNameColumn.ReadOnly = true;
            GridSuppliers_AccountNameColumn.Visible = true;
            GridSuppliers_AccountNameColumn.Width = 500;
            GridSuppliers_AccountNameColumn.WidthStyle = enColumnWidthStyle.Resizable;
            GridSuppliers._Columns = new CGridColumn[] { GridSuppliers_AccountNumberColumn, GridSuppliers_AccountNameColumn };
            GridSuppliers._SelectedFilter = null;
            GridSuppliers._ShowDefaultImageButton = false;
            GridSuppliers._ShowEditButton = false;
            GridSuppliers._ShowHeading = false;
            GridSuppliers._ShowPagingbar = false;
            GridSuppliers._ShowViewButton = false;
            GridSuppliers._StatusText = "Status";
            GridSuppliers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            GridSuppliers.Dock = DockStyle.Fill;
            GridSuppliers.IsActiveAcontrol = false;
            GridSuppliers.Location = new Point(6, 6);
            GridSuppliers.Margin = new Padding(0);
            GridSuppliers.MinimumSize = new Size(117, 131);
            GridSuppliers.Name = "GridSuppliers";
            GridSuppliers.Size = new Size(878, 208);
            GridSuppliers.TabIndex = 0;
            GridSuppliers._OnGridViewLoad += GridSuppliers__OnGridViewLoad;
            GridSuppliers._OnGridViewFilter += GridSuppliers__OnGridViewFilter;
            GridSuppliers._OnNewButtonClicked += GridSuppliers__OnNewButtonClicked;
            GridSuppliers._OnDeleteButtonClicked += GridSuppliers__OnDeleteButtonClicked;
            GridSuppliers._OnRowOkButtonClicked += GridSuppliers__OnRowOkButtonClicked;
            // 
            // ADDITIONAL_ITEM_CODES
            // 
            ADDITIONAL_ITEM_CODES.Controls.Add(panelEx8);
            ADDITIONAL_ITEM_CODES.Location = new Point(4, 39);
            ADDITIONAL_ITEM_CODES.Name = "ADDITIONAL_ITEM_CODES";
            ADDITIONAL_ITEM_CODES.Size = new Size(890, 220);
            ADDITIONAL_ITEM_CODES.TabIndex = 3;
            ADDITIONAL_ITEM_CODES.Text = "ADDITIONAL_ITEM_CODES";
            ADDITIONAL_ITEM_CODES.UseVisualStyleBackColor = true;
            // 
            // panelEx8
            // 
            panelEx8.Controls.Add(GridItemCodes);
            panelEx8.Dock = DockStyle.Fill;
            panelEx8.Location = new Point(0, 0);
            panelEx8.Name = "panelEx8";
            panelEx8.Size = new Size(890, 220);
            panelEx8.TabIndex = 0;
            // 
            // GridItemCodes
            // 
            GridItemCodes._ActiveRow = null;
            GridItemCodes._AllowColumnGrouping = false;
            GridItemCodes_ItemCodeColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            GridItemCodes_ItemCodeColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            GridItemCodes_ItemCodeColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            GridItemCodes_ItemCodeColumn._SearchAsTypeEnabled = true;
            GridItemCodes_ItemCodeColumn.AllowFilter = true;
            GridItemCodes_ItemCodeColumn.AllowSorting = true;
            GridItemCodes_ItemCodeColumn.ContentAlign = HorizontalAlignment.Left;
            GridItemCodes_ItemCodeColumn.ContentType = enGridColumnContentType.Text;
            GridItemCodes_ItemCodeColumn.DataPropertyName = "ItemCode";
            GridItemCodes_ItemCodeColumn.DisplayFormat = "";
            GridItemCodes_ItemCodeColumn.DisplayName = "ITEM_CODE";
            GridItemCodes_ItemCodeColumn.DisplayOrder = 0;
            GridItemCodes_ItemCodeColumn.Expression = "";
            GridItemCodes_ItemCodeColumn.ReadOnly = true;
            GridItemCodes_ItemCodeColumn.Visible = true;
            GridItemCodes_ItemCodeColumn.Width = 300;
            GridItemCodes_ItemCodeColumn.WidthStyle = enColumnWidthStyle.Resizable;
            GridItemCodes._Columns = new CGridColumn[] { GridItemCodes_ItemCodeColumn };
            GridItemCodes._SelectedFilter = null;
            GridItemCodes._ShowDefaultImageButton = false;
            GridItemCodes._ShowEditButton = false;
            GridItemCodes._ShowHeading = false;
            GridItemCodes._ShowOkButton = false;
            GridItemCodes._ShowPagingbar = false;
            GridItemCodes._ShowViewButton = false;
            GridItemCodes._StatusText = "Status";
            GridItemCodes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            GridItemCodes.Dock = DockStyle.Fill;
            GridItemCodes.IsActiveAcontrol = false;
            GridItemCodes.Location = new Point(6, 6);
            GridItemCodes.Margin = new Padding(0);
            GridItemCodes.MinimumSize = new Size(159, 224);
            GridItemCodes.Name = "GridItemCodes";
            GridItemCodes.Size = new Size(878, 224);
            GridItemCodes.TabIndex = 2;
            GridItemCodes._OnGridViewLoad += GridItemCodes__OnGridViewLoad;
            GridItemCodes._OnGridViewFilter += GridItemCodes__OnGridViewFilter;
            GridItemCodes._OnNewButtonClicked += GridItemCodes__OnNewButtonClicked;
            GridItemCodes._OnDeleteButtonClicked += GridItemCodes__OnDeleteButtonClicked;
            // 
            // CONVERSIONS
            // 
            CONVERSIONS.Controls.Add(tblTabPage5);
            CONVERSIONS.Location = new Point(4, 39);
            CONVERSIONS.Name = "CONVERSIONS";
            CONVERSIONS.Padding = new Padding(3);
            CONVERSIONS.Size = new Size(890, 220);
            CONVERSIONS.TabIndex = 4;
            CONVERSIONS.Text = "CONVERSIONS";
            CONVERSIONS.UseVisualStyleBackColor = true;
            // 
            // tblTabPage5
            // 
            tblTabPage5.ColumnCount = 3;
            tblTabPage5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tblTabPage5.Controls.Add(panelEx10, 0, 0);
            tblTabPage5.Dock = DockStyle.Fill;
            tblTabPage5.Location = new Point(3, 3);
            tblTabPage5.Name = "tblTabPage5";
            tblTabPage5.RowCount = 1;
            tblTabPage5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblTabPage5.RowStyles.Add(new RowStyle(SizeType.Absolute, 214F));
            tblTabPage5.Size = new Size(884, 214);
            tblTabPage5.TabIndex = 0;
            // 
            // panelEx10
            // 
            panelEx10.Controls.Add(fldBaseItemQuantity);
            panelEx10.Controls.Add(separator33);
            panelEx10.Controls.Add(fldBaseItem);
            panelEx10.Dock = DockStyle.Fill;
            panelEx10.Location = new Point(3, 3);
            panelEx10.Name = "panelEx10";
            panelEx10.Size = new Size(288, 208);
            panelEx10.TabIndex = 0;
            // 
            // fldBaseItemQuantity
            // 
            fldBaseItemQuantity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            fldBaseItemQuantity._LabelText = "BASE_ITEM_QUANTITY";
            fldBaseItemQuantity._Mandatory = false;
            fldBaseItemQuantity._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            fldBaseItemQuantity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            fldBaseItemQuantity._NumericContentType = enDecimalContentType.Default;
            fldBaseItemQuantity._Value = new decimal(new int[] { 0, 0, 0, 0 });
            fldBaseItemQuantity._ValueForeColor = SystemColors.ControlText;
            fldBaseItemQuantity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldBaseItemQuantity.Dock = DockStyle.Top;
            fldBaseItemQuantity.Location = new Point(6, 55);
            fldBaseItemQuantity.Margin = new Padding(0);
            fldBaseItemQuantity.Name = "fldBaseItemQuantity";
            fldBaseItemQuantity.Size = new Size(276, 46);
            fldBaseItemQuantity.TabIndex = 10;
            // 
            // separator33
            // 
            separator33._BorderStyle3D = true;
            separator33._LineColor = SystemColors.ControlDark;
            separator33._SeparatorHeight = 3;
            separator33.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator33.Dock = DockStyle.Top;
            separator33.Enabled = false;
            separator33.Location = new Point(6, 52);
            separator33.Margin = new Padding(0);
            separator33.Name = "separator33";
            separator33.Padding = new Padding(1, 0, 1, 0);
            separator33.Size = new Size(276, 3);
            separator33.TabIndex = 1;
            separator33.TabStop = false;
            // 
            // fldBaseItem
            // 
            fldBaseItem._LabelText = "BASE_ITEM";
            fldBaseItem._Mandatory = false;
            fldBaseItem._ReadOnly = false;
            fldBaseItem._Value = "";
            fldBaseItem._ValueForeColor = SystemColors.ControlText;
            fldBaseItem._ValueId = null;
            fldBaseItem.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldBaseItem.Dock = DockStyle.Top;
            fldBaseItem.Location = new Point(6, 6);
            fldBaseItem.Margin = new Padding(0);
            fldBaseItem.Name = "fldBaseItem";
            fldBaseItem.Size = new Size(276, 46);
            fldBaseItem.TabIndex = 0;
            fldBaseItem._OnBrowseClick += fldBaseItem__OnBrowseClick;
            // 
            // separator14
            // 
            separator14._BorderStyle3D = true;
            separator14._LineColor = SystemColors.ControlDark;
            separator14._SeparatorHeight = 3;
            separator14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator14.Dock = DockStyle.Top;
            separator14.Enabled = false;
            separator14.Location = new Point(6, 58);
            separator14.Margin = new Padding(0);
            separator14.Name = "separator14";
            separator14.Padding = new Padding(1, 0, 1, 0);
            separator14.Size = new Size(276, 3);
            separator14.TabIndex = 14;
            separator14.TabStop = false;
            // 
            // separator24
            // 
            separator24._BorderStyle3D = true;
            separator24._LineColor = SystemColors.ControlDark;
            separator24._SeparatorHeight = 3;
            separator24.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator24.Enabled = false;
            separator24.Location = new Point(6, 105);
            separator24.Margin = new Padding(0);
            separator24.Name = "separator24";
            separator24.Padding = new Padding(1, 0, 1, 0);
            separator24.Size = new Size(276, 4);
            separator24.TabIndex = 28;
            separator24.TabStop = false;
            // 
            // separator15
            // 
            separator15._BorderStyle3D = true;
            separator15._LineColor = SystemColors.ControlDark;
            separator15._SeparatorHeight = 3;
            separator15.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator15.Dock = DockStyle.Top;
            separator15.Enabled = false;
            separator15.Location = new Point(6, 133);
            separator15.Margin = new Padding(0);
            separator15.Name = "separator15";
            separator15.Padding = new Padding(1, 0, 1, 0);
            separator15.Size = new Size(279, 2);
            separator15.TabIndex = 19;
            separator15.TabStop = false;
            // 
            // separator9
            // 
            separator9._BorderStyle3D = true;
            separator9._LineColor = SystemColors.ControlDark;
            separator9._SeparatorHeight = 5;
            separator9.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator9.Dock = DockStyle.Top;
            separator9.Enabled = false;
            separator9.Location = new Point(6, 391);
            separator9.Margin = new Padding(0);
            separator9.Name = "separator9";
            separator9.Padding = new Padding(0, 1, 0, 1);
            separator9.Size = new Size(279, 4);
            separator9.TabIndex = 18;
            separator9.TabStop = false;
            // 
            // separator8
            // 
            separator8._BorderStyle3D = true;
            separator8._LineColor = SystemColors.ControlDark;
            separator8._SeparatorHeight = 5;
            separator8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator8.Dock = DockStyle.Top;
            separator8.Enabled = false;
            separator8.Location = new Point(6, 358);
            separator8.Margin = new Padding(0);
            separator8.Name = "separator8";
            separator8.Padding = new Padding(0, 1, 0, 1);
            separator8.Size = new Size(278, 4);
            separator8.TabIndex = 16;
            separator8.TabStop = false;
            // 
            // separator29
            // 
            separator29._BorderStyle3D = true;
            separator29._LineColor = SystemColors.ControlDark;
            separator29._SeparatorHeight = 3;
            separator29.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator29.Dock = DockStyle.Top;
            separator29.Enabled = false;
            separator29.Location = new Point(6, 180);
            separator29.Margin = new Padding(0);
            separator29.Name = "separator29";
            separator29.Padding = new Padding(1, 0, 1, 0);
            separator29.Size = new Size(279, 3);
            separator29.TabIndex = 22;
            separator29.TabStop = false;
            // 
            // separator28
            // 
            separator28._BorderStyle3D = true;
            separator28._LineColor = SystemColors.ControlDark;
            separator28._SeparatorHeight = 3;
            separator28.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator28.Dock = DockStyle.Top;
            separator28.Enabled = false;
            separator28.Location = new Point(6, 156);
            separator28.Margin = new Padding(0);
            separator28.Name = "separator28";
            separator28.Padding = new Padding(1, 0, 1, 0);
            separator28.Size = new Size(278, 3);
            separator28.TabIndex = 13;
            separator28.TabStop = false;
            // 
            // ItemEditorEx
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Highlight;
            ClientSize = new Size(900, 650);
            Controls.Add(tblMain);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            MaximizeBox = false;
            Name = "ItemEditorEx";
            Sizable = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "NEW ITEM";
            Load += ItemEditor_Load;
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            tblItemDetails.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            pnlRight.ResumeLayout(false);
            tblPrintButton.ResumeLayout(false);
            pnlBarcode.ResumeLayout(false);
            pnlMiddle.ResumeLayout(false);
            tblButtons.ResumeLayout(false);
            ctrlTab.ResumeLayout(false);
            PRICE.ResumeLayout(false);
            tblTabPage1.ResumeLayout(false);
            panelEx1.ResumeLayout(false);
            panelEx2.ResumeLayout(false);
            panelEx7.ResumeLayout(false);
            PROPERTIES.ResumeLayout(false);
            tblTabPage2.ResumeLayout(false);
            panelEx3.ResumeLayout(false);
            panelEx5.ResumeLayout(false);
            panelEx6.ResumeLayout(false);
            SUPPLIERS.ResumeLayout(false);
            panelEx4.ResumeLayout(false);
            ADDITIONAL_ITEM_CODES.ResumeLayout(false);
            panelEx8.ResumeLayout(false);
            CONVERSIONS.ResumeLayout(false);
            tblTabPage5.ResumeLayout(false);
            panelEx10.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
