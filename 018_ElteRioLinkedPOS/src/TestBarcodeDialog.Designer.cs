namespace ElteRio.LinkedPOS
{
    partial class TestBarcodeDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestBarcodeDialog));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.pnlMain = new ElteRio.Windows.PanelEx();
            this.gbBarcodeDetails = new System.Windows.Forms.GroupBox();
            this.fldQuantityFromBarcode = new ElteRio.Windows.NumericField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldPriceFromBarcode = new ElteRio.Windows.NumericField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldItemCode = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.lblBarcodeFormatted = new System.Windows.Forms.Label();
            this.separator2 = new ElteRio.Windows.Separator();
            this.lbBarcodeParts = new System.Windows.Forms.ListView();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldScanOrEnterBarcode = new ElteRio.Windows.TextBoxField();
            this.gbItemDetails = new System.Windows.Forms.GroupBox();
            this.fldSellingPricePerUnit = new ElteRio.Windows.NumericField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldItemName = new ElteRio.Windows.TextBoxField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.gbBarcodeDetails.SuspendLayout();
            this.gbItemDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlMain, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(498, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(498, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "TEST_BARCODE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(498, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(177, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(144, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gbBarcodeDetails);
            this.pnlMain.Controls.Add(this.gbItemDetails);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMain.Size = new System.Drawing.Size(492, 499);
            this.pnlMain.TabIndex = 2;
            // 
            // gbBarcodeDetails
            // 
            this.gbBarcodeDetails.Controls.Add(this.fldQuantityFromBarcode);
            this.gbBarcodeDetails.Controls.Add(this.separator5);
            this.gbBarcodeDetails.Controls.Add(this.fldPriceFromBarcode);
            this.gbBarcodeDetails.Controls.Add(this.separator4);
            this.gbBarcodeDetails.Controls.Add(this.fldItemCode);
            this.gbBarcodeDetails.Controls.Add(this.separator3);
            this.gbBarcodeDetails.Controls.Add(this.lblBarcodeFormatted);
            this.gbBarcodeDetails.Controls.Add(this.separator2);
            this.gbBarcodeDetails.Controls.Add(this.lbBarcodeParts);
            this.gbBarcodeDetails.Controls.Add(this.separator1);
            this.gbBarcodeDetails.Controls.Add(this.fldScanOrEnterBarcode);
            this.gbBarcodeDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBarcodeDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbBarcodeDetails.Location = new System.Drawing.Point(8, 8);
            this.gbBarcodeDetails.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbBarcodeDetails.Name = "gbBarcodeDetails";
            this.gbBarcodeDetails.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.gbBarcodeDetails.Size = new System.Drawing.Size(476, 340);
            this.gbBarcodeDetails.TabIndex = 15;
            this.gbBarcodeDetails.TabStop = false;
            this.gbBarcodeDetails.Text = "BARCODE_DETAILS";
            // 
            // fldQuantityFromBarcode
            // 
            this.fldQuantityFromBarcode._DecimalPlacesMode = ElteRio.Windows.enDecimalPlacesMode.Custom;
            this.fldQuantityFromBarcode._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldQuantityFromBarcode._LabelText = "QUANTITY";
            this.fldQuantityFromBarcode._Mandatory = false;
            this.fldQuantityFromBarcode._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldQuantityFromBarcode._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldQuantityFromBarcode._ReadOnly = true;
            this.fldQuantityFromBarcode._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldQuantityFromBarcode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldQuantityFromBarcode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldQuantityFromBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldQuantityFromBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldQuantityFromBarcode.Location = new System.Drawing.Point(3, 266);
            this.fldQuantityFromBarcode.Margin = new System.Windows.Forms.Padding(0);
            this.fldQuantityFromBarcode.Name = "fldQuantityFromBarcode";
            this.fldQuantityFromBarcode.Size = new System.Drawing.Size(470, 44);
            this.fldQuantityFromBarcode.TabIndex = 15;
            this.fldQuantityFromBarcode.TabStop = false;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(3, 263);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator5.Size = new System.Drawing.Size(470, 3);
            this.separator5.TabIndex = 22;
            this.separator5.TabStop = false;
            // 
            // fldPriceFromBarcode
            // 
            this.fldPriceFromBarcode._DecimalPlacesMode = ElteRio.Windows.enDecimalPlacesMode.Custom;
            this.fldPriceFromBarcode._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldPriceFromBarcode._LabelText = "PRICE_FROM_BARCODE";
            this.fldPriceFromBarcode._Mandatory = false;
            this.fldPriceFromBarcode._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldPriceFromBarcode._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldPriceFromBarcode._ReadOnly = true;
            this.fldPriceFromBarcode._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldPriceFromBarcode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPriceFromBarcode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPriceFromBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPriceFromBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldPriceFromBarcode.Location = new System.Drawing.Point(3, 219);
            this.fldPriceFromBarcode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPriceFromBarcode.Name = "fldPriceFromBarcode";
            this.fldPriceFromBarcode.Size = new System.Drawing.Size(470, 44);
            this.fldPriceFromBarcode.TabIndex = 13;
            this.fldPriceFromBarcode.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(3, 216);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator4.Size = new System.Drawing.Size(470, 3);
            this.separator4.TabIndex = 21;
            this.separator4.TabStop = false;
            // 
            // fldItemCode
            // 
            this.fldItemCode._AllowedCahracters = "";
            this.fldItemCode._BorderBottom = false;
            this.fldItemCode._LabelText = "ITEM_CODE";
            this.fldItemCode._Mandatory = false;
            this.fldItemCode._NotAllowedCahracters = "";
            this.fldItemCode._ReadOnly = true;
            this.fldItemCode._Value = "";
            this.fldItemCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldItemCode._ValueMaxLength = 100;
            this.fldItemCode._ValueMinLength = 0;
            this.fldItemCode._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldItemCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldItemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldItemCode.IsInputTranslateable = true;
            this.fldItemCode.Location = new System.Drawing.Point(3, 172);
            this.fldItemCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemCode.Name = "fldItemCode";
            this.fldItemCode.Size = new System.Drawing.Size(470, 44);
            this.fldItemCode.TabIndex = 12;
            this.fldItemCode.TabStop = false;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(3, 169);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator3.Size = new System.Drawing.Size(470, 3);
            this.separator3.TabIndex = 20;
            this.separator3.TabStop = false;
            // 
            // lblBarcodeFormatted
            // 
            this.lblBarcodeFormatted.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBarcodeFormatted.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
            this.lblBarcodeFormatted.Location = new System.Drawing.Point(3, 126);
            this.lblBarcodeFormatted.Name = "lblBarcodeFormatted";
            this.lblBarcodeFormatted.Size = new System.Drawing.Size(470, 43);
            this.lblBarcodeFormatted.TabIndex = 17;
            this.lblBarcodeFormatted.Text = "0000000000000";
            this.lblBarcodeFormatted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(3, 123);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator2.Size = new System.Drawing.Size(470, 3);
            this.separator2.TabIndex = 19;
            this.separator2.TabStop = false;
            // 
            // lbBarcodeParts
            // 
            this.lbBarcodeParts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbBarcodeParts.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBarcodeParts.GridLines = true;
            this.lbBarcodeParts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lbBarcodeParts.Location = new System.Drawing.Point(3, 72);
            this.lbBarcodeParts.MultiSelect = false;
            this.lbBarcodeParts.Name = "lbBarcodeParts";
            this.lbBarcodeParts.Scrollable = false;
            this.lbBarcodeParts.ShowGroups = false;
            this.lbBarcodeParts.Size = new System.Drawing.Size(470, 51);
            this.lbBarcodeParts.TabIndex = 23;
            this.lbBarcodeParts.UseCompatibleStateImageBehavior = false;
            this.lbBarcodeParts.View = System.Windows.Forms.View.Details;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(3, 69);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator1.Size = new System.Drawing.Size(470, 3);
            this.separator1.TabIndex = 18;
            this.separator1.TabStop = false;
            // 
            // fldScanOrEnterBarcode
            // 
            this.fldScanOrEnterBarcode._AllowedCahracters = "";
            this.fldScanOrEnterBarcode._BorderBottom = false;
            this.fldScanOrEnterBarcode._LabelText = "SCAN_OR_ENTER_BARCODE";
            this.fldScanOrEnterBarcode._Mandatory = false;
            this.fldScanOrEnterBarcode._NotAllowedCahracters = "";
            this.fldScanOrEnterBarcode._ReadOnly = false;
            this.fldScanOrEnterBarcode._Value = "";
            this.fldScanOrEnterBarcode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldScanOrEnterBarcode._ValueMaxLength = 100;
            this.fldScanOrEnterBarcode._ValueMinLength = 0;
            this.fldScanOrEnterBarcode._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldScanOrEnterBarcode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldScanOrEnterBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldScanOrEnterBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldScanOrEnterBarcode.IsInputTranslateable = true;
            this.fldScanOrEnterBarcode.Location = new System.Drawing.Point(3, 25);
            this.fldScanOrEnterBarcode.Margin = new System.Windows.Forms.Padding(0);
            this.fldScanOrEnterBarcode.Name = "fldScanOrEnterBarcode";
            this.fldScanOrEnterBarcode.Size = new System.Drawing.Size(470, 44);
            this.fldScanOrEnterBarcode.TabIndex = 10;
            this.fldScanOrEnterBarcode._OnKeyUp += new System.Windows.Forms.KeyEventHandler(this.fldScanBarcode__OnKeyUp);
            // 
            // gbItemDetails
            // 
            this.gbItemDetails.Controls.Add(this.fldSellingPricePerUnit);
            this.gbItemDetails.Controls.Add(this.separator6);
            this.gbItemDetails.Controls.Add(this.fldItemName);
            this.gbItemDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbItemDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbItemDetails.Location = new System.Drawing.Point(8, 354);
            this.gbItemDetails.Name = "gbItemDetails";
            this.gbItemDetails.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.gbItemDetails.Size = new System.Drawing.Size(476, 137);
            this.gbItemDetails.TabIndex = 13;
            this.gbItemDetails.TabStop = false;
            this.gbItemDetails.Text = "ITEM_DETAILS";
            // 
            // fldSellingPricePerUnit
            // 
            this.fldSellingPricePerUnit._DecimalPlaces = 2;
            this.fldSellingPricePerUnit._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldSellingPricePerUnit._LabelText = "SELLING_PRICE_PER_UNIT";
            this.fldSellingPricePerUnit._Mandatory = false;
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
            this.fldSellingPricePerUnit._ReadOnly = true;
            this.fldSellingPricePerUnit._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSellingPricePerUnit._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSellingPricePerUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSellingPricePerUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSellingPricePerUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldSellingPricePerUnit.Location = new System.Drawing.Point(3, 72);
            this.fldSellingPricePerUnit.Margin = new System.Windows.Forms.Padding(0);
            this.fldSellingPricePerUnit.Name = "fldSellingPricePerUnit";
            this.fldSellingPricePerUnit.Size = new System.Drawing.Size(470, 44);
            this.fldSellingPricePerUnit.TabIndex = 13;
            this.fldSellingPricePerUnit.TabStop = false;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(3, 69);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator6.Size = new System.Drawing.Size(470, 3);
            this.separator6.TabIndex = 12;
            this.separator6.TabStop = false;
            // 
            // fldItemName
            // 
            this.fldItemName._AllowedCahracters = "";
            this.fldItemName._BorderBottom = false;
            this.fldItemName._LabelText = "ITEM_NAME";
            this.fldItemName._Mandatory = false;
            this.fldItemName._NotAllowedCahracters = "";
            this.fldItemName._ReadOnly = true;
            this.fldItemName._Value = "";
            this.fldItemName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldItemName._ValueMaxLength = 100;
            this.fldItemName._ValueMinLength = 0;
            this.fldItemName._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldItemName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldItemName.IsInputTranslateable = true;
            this.fldItemName.Location = new System.Drawing.Point(3, 25);
            this.fldItemName.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemName.Name = "fldItemName";
            this.fldItemName.Size = new System.Drawing.Size(470, 44);
            this.fldItemName.TabIndex = 11;
            this.fldItemName.TabStop = false;
            // 
            // TestBarcodeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TestBarcodeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TEST_BARCODE";
            this.Load += new System.EventHandler(this.TextBarcodeDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.gbBarcodeDetails.ResumeLayout(false);
            this.gbItemDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.PanelEx pnlMain;
        private System.Windows.Forms.GroupBox gbItemDetails;
        private ElteRio.Windows.TextBoxField fldItemName;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.NumericField fldSellingPricePerUnit;
        private System.Windows.Forms.GroupBox gbBarcodeDetails;
        private System.Windows.Forms.Label lblBarcodeFormatted;
        private ElteRio.Windows.NumericField fldQuantityFromBarcode;
        private ElteRio.Windows.NumericField fldPriceFromBarcode;
        private ElteRio.Windows.TextBoxField fldItemCode;
        private ElteRio.Windows.TextBoxField fldScanOrEnterBarcode;
        private ElteRio.Windows.Separator separator1;
        private System.Windows.Forms.ListView lbBarcodeParts;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.Separator separator2;
    }
}
