namespace ElteRio.LinkedPOS
{
    public partial class PurchaseOrderDetailsDialog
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
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.pnlClientArea = new ElteRio.Windows.PanelEx();
            this.tblClientArea = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblControl = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlPurchaseOrderNumber = new ElteRio.Windows.PanelEx();
            this.fldOrderNumber = new ElteRio.Windows.TextBoxField();
            this.pnlSupplier = new ElteRio.Windows.PanelEx();
            this.fldSupplier = new ElteRio.Windows.BrowseField();
            this.pnlReferenceNumber = new ElteRio.Windows.PanelEx();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.pnlDGVPOItems = new ElteRio.Windows.PanelEx();
            this.GridPurchaseOrderItems = new ElteRio.Windows.GridViewSimple();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldGrandTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotalWrapper = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlTaxOrVATWrapper = new ElteRio.Windows.PanelEx();
            this.fldTaxOrTax = new ElteRio.Windows.NumericField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.tblClientArea.SuspendLayout();
            this.tblControl.SuspendLayout();
            this.pnlPurchaseOrderNumber.SuspendLayout();
            this.pnlSupplier.SuspendLayout();
            this.pnlReferenceNumber.SuspendLayout();
            this.pnlDGVPOItems.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotalWrapper.SuspendLayout();
            this.pnlTaxOrVATWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(798, 575);
            this.tblMain.TabIndex = 1;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(798, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "PURCHASE_ORDER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 6;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnClose, 4, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(666, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(541, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 34);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Controls.Add(this.tblClientArea);
            this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClientArea.Location = new System.Drawing.Point(3, 33);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Padding = new System.Windows.Forms.Padding(0);
            this.pnlClientArea.Size = new System.Drawing.Size(792, 499);
            this.pnlClientArea.TabIndex = 5;
            // 
            // tblClientArea
            // 
            this.tblClientArea.ColumnCount = 1;
            this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClientArea.Controls.Add(this.tblControl, 0, 0);
            this.tblClientArea.Controls.Add(this.pnlDGVPOItems, 0, 1);
            this.tblClientArea.Controls.Add(this.tblSummary, 0, 2);
            this.tblClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClientArea.Location = new System.Drawing.Point(3, 3);
            this.tblClientArea.Margin = new System.Windows.Forms.Padding(0);
            this.tblClientArea.Name = "tblClientArea";
            this.tblClientArea.RowCount = 3;
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tblClientArea.Size = new System.Drawing.Size(786, 493);
            this.tblClientArea.TabIndex = 0;
            // 
            // tblControl
            // 
            this.tblControl.ColumnCount = 3;
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tblControl.Controls.Add(this.pnlPurchaseOrderNumber, 0, 0);
            this.tblControl.Controls.Add(this.pnlSupplier, 2, 0);
            this.tblControl.Controls.Add(this.pnlReferenceNumber, 1, 0);
            this.tblControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControl.Location = new System.Drawing.Point(0, 0);
            this.tblControl.Margin = new System.Windows.Forms.Padding(0);
            this.tblControl.Name = "tblControl";
            this.tblControl.RowCount = 1;
            this.tblControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControl.Size = new System.Drawing.Size(786, 50);
            this.tblControl.TabIndex = 2;
            // 
            // pnlPurchaseOrderNumber
            // 
            this.pnlPurchaseOrderNumber.Controls.Add(this.fldOrderNumber);
            this.pnlPurchaseOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPurchaseOrderNumber.Location = new System.Drawing.Point(1, 1);
            this.pnlPurchaseOrderNumber.Margin = new System.Windows.Forms.Padding(1);
            this.pnlPurchaseOrderNumber.Name = "pnlPurchaseOrderNumber";
            this.pnlPurchaseOrderNumber.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPurchaseOrderNumber.Size = new System.Drawing.Size(194, 48);
            this.pnlPurchaseOrderNumber.TabIndex = 2;
            // 
            // fldOrderNumber
            // 
            this.fldOrderNumber._AllowedCahracters = "";
            this.fldOrderNumber._BorderBottom = false;
            this.fldOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldOrderNumber._Mandatory = false;
            this.fldOrderNumber._NotAllowedCahracters = "";
            this.fldOrderNumber._ReadOnly = true;
            this.fldOrderNumber._Value = "";
            this.fldOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOrderNumber._ValueMaxLength = 50;
            this.fldOrderNumber._ValueMinLength = 0;
            this.fldOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOrderNumber.IsInputTranslateable = true;
            this.fldOrderNumber.Location = new System.Drawing.Point(2, 2);
            this.fldOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldOrderNumber.Name = "fldOrderNumber";
            this.fldOrderNumber.Size = new System.Drawing.Size(190, 40);
            this.fldOrderNumber.TabIndex = 0;
            this.fldOrderNumber.TabStop = false;
            // 
            // pnlSupplier
            // 
            this.pnlSupplier.Controls.Add(this.fldSupplier);
            this.pnlSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSupplier.Location = new System.Drawing.Point(432, 1);
            this.pnlSupplier.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSupplier.Name = "pnlSupplier";
            this.pnlSupplier.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSupplier.Size = new System.Drawing.Size(353, 48);
            this.pnlSupplier.TabIndex = 3;
            // 
            // fldSupplier
            // 
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = false;
            this.fldSupplier._ReadOnly = true;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSupplier._ValueId = null;
            this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSupplier.Location = new System.Drawing.Point(2, 2);
            this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new System.Drawing.Size(349, 40);
            this.fldSupplier.TabIndex = 0;
            this.fldSupplier.TabStop = false;
            // 
            // pnlReferenceNumber
            // 
            this.pnlReferenceNumber.Controls.Add(this.fldReferenceNumber);
            this.pnlReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReferenceNumber.Location = new System.Drawing.Point(197, 1);
            this.pnlReferenceNumber.Margin = new System.Windows.Forms.Padding(1);
            this.pnlReferenceNumber.Name = "pnlReferenceNumber";
            this.pnlReferenceNumber.Padding = new System.Windows.Forms.Padding(2);
            this.pnlReferenceNumber.Size = new System.Drawing.Size(233, 48);
            this.pnlReferenceNumber.TabIndex = 4;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = true;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 50;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(3, 3);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(227, 40);
            this.fldReferenceNumber.TabIndex = 0;
            this.fldReferenceNumber.TabStop = false;
            // 
            // pnlDGVPOItems
            // 
            this.pnlDGVPOItems.Controls.Add(this.GridPurchaseOrderItems);
            this.pnlDGVPOItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDGVPOItems.Location = new System.Drawing.Point(1, 51);
            this.pnlDGVPOItems.Margin = new System.Windows.Forms.Padding(1);
            this.pnlDGVPOItems.Name = "pnlDGVPOItems";
            this.pnlDGVPOItems.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDGVPOItems.Size = new System.Drawing.Size(784, 389);
            this.pnlDGVPOItems.TabIndex = 3;
            // 
            // GridPurchaseOrderItems
            // 
            this.GridPurchaseOrderItems._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn1.DataPropertyName = "SerialNumber";
            cGridColumn1.DisplayFormat = "0";
            cGridColumn1.DisplayName = "SER_NO";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 50;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemCode";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "CODE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "ItemName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "ITEM_NAME";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 150;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn4.DataPropertyName = "PricePerUnit";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "UNIT_PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 85;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn5.DataPropertyName = "PriceTaxAmount";
            cGridColumn5.DisplayFormat = "0.00";
            cGridColumn5.DisplayName = "UNIT_TAX";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 80;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._DecimalPlaces = 2;
            cGridColumn6._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn6.DataPropertyName = "PriceNetPerUnit";
            cGridColumn6.DisplayFormat = "0.00";
            cGridColumn6.DisplayName = "UNIT_NET_PRICE";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "[PricePerUnit]+[PriceTaxAmount]";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Quantity;
            cGridColumn7.DataPropertyName = "PurchasedQuantity";
            cGridColumn7.DisplayFormat = "0";
            cGridColumn7.DisplayName = "PURCHASED_QUANTITY";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 150;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._DecimalPlaces = 2;
            cGridColumn8._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn8.DataPropertyName = "ItemSubTotal";
            cGridColumn8.DisplayFormat = "0.00";
            cGridColumn8.DisplayName = "SUB_TOTAL";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "[PurchasedQuantity]*[PricePerUnit]";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._DecimalPlaces = 2;
            cGridColumn9._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn9.DataPropertyName = "ItemTaxableSubTotal";
            cGridColumn9.DisplayFormat = "0.00";
            cGridColumn9.DisplayName = "ITEM_TAXABLE_SUBTOTAL";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "1*[ItemSubTotal]";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = false;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn10._DecimalPlaces = 2;
            cGridColumn10._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn10.DataPropertyName = "ItemTotalTax";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "TAX_VAT";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "[PurchasedQuantity]*[PriceTaxAmount]";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn11._DecimalPlaces = 2;
            cGridColumn11._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn11.DataPropertyName = "ItemTotal";
            cGridColumn11.DisplayFormat = "0.00";
            cGridColumn11.DisplayName = "ITEM_TOTAL";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "[PurchasedQuantity]*[PriceNetPerUnit]";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn12._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn12._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn12._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridColumn12.DataPropertyName = "ExpiryDate";
            cGridColumn12.DisplayFormat = "dd-MMM-yy";
            cGridColumn12.DisplayName = "EXPIRY_DATE";
            cGridColumn12.DisplayOrder = 11;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 125;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridPurchaseOrderItems._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9,
        cGridColumn10,
        cGridColumn11,
        cGridColumn12};
            this.GridPurchaseOrderItems._ShowDeleteButton = false;
            this.GridPurchaseOrderItems._ShowEditButton = false;
            this.GridPurchaseOrderItems._ShowHeading = false;
            this.GridPurchaseOrderItems._ShowNewButton = false;
            this.GridPurchaseOrderItems._ShowOkButton = false;
            this.GridPurchaseOrderItems._ShowViewButton = false;
            this.GridPurchaseOrderItems._StatusText = "Status";
            this.GridPurchaseOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPurchaseOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPurchaseOrderItems.IsActiveAcontrol = false;
            this.GridPurchaseOrderItems.Location = new System.Drawing.Point(2, 2);
            this.GridPurchaseOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridPurchaseOrderItems.MinimumSize = new System.Drawing.Size(177, 151);
            this.GridPurchaseOrderItems.Name = "GridPurchaseOrderItems";
            this.GridPurchaseOrderItems.Size = new System.Drawing.Size(780, 385);
            this.GridPurchaseOrderItems.TabIndex = 0;
            this.GridPurchaseOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridPurchaseOrderItems__OnGridViewLoad);
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 4;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblSummary.Controls.Add(this.pnlTotal, 3, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotalWrapper, 1, 0);
            this.tblSummary.Controls.Add(this.pnlTaxOrVATWrapper, 2, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(0, 441);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(786, 52);
            this.tblSummary.TabIndex = 2;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldGrandTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(612, 1);
            this.pnlTotal.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(173, 50);
            this.pnlTotal.TabIndex = 0;
            // 
            // fldGrandTotal
            // 
            this.fldGrandTotal._DecimalPlaces = 2;
            this.fldGrandTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldGrandTotal._LabelText = "GRAND_TOTAL";
            this.fldGrandTotal._Mandatory = false;
            this.fldGrandTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldGrandTotal._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldGrandTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldGrandTotal._ReadOnly = true;
            this.fldGrandTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldGrandTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldGrandTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrandTotal.Location = new System.Drawing.Point(6, 6);
            this.fldGrandTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldGrandTotal.Name = "fldGrandTotal";
            this.fldGrandTotal.Size = new System.Drawing.Size(161, 40);
            this.fldGrandTotal.TabIndex = 3;
            this.fldGrandTotal.TabStop = false;
            // 
            // pnlSubTotalWrapper
            // 
            this.pnlSubTotalWrapper.Controls.Add(this.fldSubTotal);
            this.pnlSubTotalWrapper.Location = new System.Drawing.Point(262, 1);
            this.pnlSubTotalWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
            this.pnlSubTotalWrapper.Size = new System.Drawing.Size(173, 50);
            this.pnlSubTotalWrapper.TabIndex = 8;
            // 
            // fldSubTotal
            // 
            this.fldSubTotal._DecimalPlaces = 2;
            this.fldSubTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldSubTotal._LabelText = "SUB_TOTAL";
            this.fldSubTotal._Mandatory = false;
            this.fldSubTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldSubTotal._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldSubTotal._ReadOnly = true;
            this.fldSubTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(161, 40);
            this.fldSubTotal.TabIndex = 9;
            this.fldSubTotal.TabStop = false;
            this.fldSubTotal._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldSubTotal__OnValueChanged);
            // 
            // pnlTaxOrVATWrapper
            // 
            this.pnlTaxOrVATWrapper.Controls.Add(this.fldTaxOrTax);
            this.pnlTaxOrVATWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxOrVATWrapper.Location = new System.Drawing.Point(437, 1);
            this.pnlTaxOrVATWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTaxOrVATWrapper.Name = "pnlTaxOrVATWrapper";
            this.pnlTaxOrVATWrapper.Size = new System.Drawing.Size(173, 50);
            this.pnlTaxOrVATWrapper.TabIndex = 9;
            // 
            // fldTaxOrTax
            // 
            this.fldTaxOrTax._DecimalPlaces = 2;
            this.fldTaxOrTax._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxOrTax._LabelText = "TAX_VAT";
            this.fldTaxOrTax._Mandatory = false;
            this.fldTaxOrTax._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxOrTax._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrTax._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldTaxOrTax._ReadOnly = true;
            this.fldTaxOrTax._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxOrTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxOrTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fldTaxOrTax.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxOrTax.Name = "fldTaxOrTax";
            this.fldTaxOrTax.Size = new System.Drawing.Size(161, 40);
            this.fldTaxOrTax.TabIndex = 8;
            this.fldTaxOrTax.TabStop = false;
            this.fldTaxOrTax._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldTaxOrTax__OnValueChanged);
            // 
            // PurchaseOrderDetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Name = "PurchaseOrderDetailsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PURCHASE_ORDER";
            this.Load += new System.EventHandler(this.PurchaseOrderDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.tblClientArea.ResumeLayout(false);
            this.tblControl.ResumeLayout(false);
            this.pnlPurchaseOrderNumber.ResumeLayout(false);
            this.pnlSupplier.ResumeLayout(false);
            this.pnlReferenceNumber.ResumeLayout(false);
            this.pnlDGVPOItems.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlTaxOrVATWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Windows.Heading2 lblHeading;
        private Windows.ButtonEx btnClose;
        private Windows.PanelEx pnlPurchaseOrderNumber;
        private Windows.TextBoxField fldOrderNumber;
        private Windows.PanelEx pnlSupplier;
        private Windows.BrowseField fldSupplier;
        private Windows.PanelEx pnlDGVPOItems;
        private Windows.GridViewSimple GridPurchaseOrderItems;
        private Windows.PanelEx pnlTotal;
        private Windows.ButtonEx btnPrint;
        private Windows.PanelEx pnlClientArea;
        private Windows.PanelEx pnlSubTotalWrapper;
        private Windows.NumericField fldSubTotal;
        private Windows.PanelEx pnlTaxOrVATWrapper;
        private Windows.NumericField fldTaxOrTax;
        private Windows.NumericField fldGrandTotal;
        private Windows.PanelEx pnlReferenceNumber;
        private Windows.TextBoxField fldReferenceNumber;
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.TableLayoutPanelEx tblControl;
        private Windows.TableLayoutPanelEx tblSummary;
        private Windows.TableLayoutPanelEx tblClientArea;
    }
}
