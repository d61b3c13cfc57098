namespace ElteRio.LinkedPOS
{
    partial class PurchaseOrderReturnDetailsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblOrderInfo = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldSaleOrderNumber = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.fldSupplier = new ElteRio.Windows.TextBoxField();
            this.pnlItems = new ElteRio.Windows.PanelEx();
            this.GridPurchaseOrderItems = new ElteRio.Windows.GridViewSimple();
            this.pnlSummary = new ElteRio.Windows.PanelEx();
            this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlTotal = new ElteRio.Windows.PanelEx();
            this.fldGrandTotal = new ElteRio.Windows.NumericField();
            this.pnlSubTotal = new ElteRio.Windows.PanelEx();
            this.fldSubTotal = new ElteRio.Windows.NumericField();
            this.pnlExpenses = new ElteRio.Windows.PanelEx();
            this.fldTaxOrVAT = new ElteRio.Windows.NumericField();
            this.pnlComment = new ElteRio.Windows.PanelEx();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblOrderInfo.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlExpenses.SuspendLayout();
            this.pnlComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 5);
            this.tblMain.Controls.Add(this.tblOrderInfo, 0, 1);
            this.tblMain.Controls.Add(this.pnlItems, 0, 2);
            this.tblMain.Controls.Add(this.pnlSummary, 0, 3);
            this.tblMain.Controls.Add(this.pnlComment, 0, 4);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 6;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(798, 575);
            this.tblMain.TabIndex = 2;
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
            this.lblHeading.Text = "PURCHASE_RETURN";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnClose.Location = new System.Drawing.Point(665, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tblOrderInfo
            // 
            this.tblOrderInfo.ColumnCount = 2;
            this.tblOrderInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOrderInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOrderInfo.Controls.Add(this.pnlLeft, 0, 0);
            this.tblOrderInfo.Controls.Add(this.pnlRight, 1, 0);
            this.tblOrderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOrderInfo.Location = new System.Drawing.Point(0, 30);
            this.tblOrderInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tblOrderInfo.Name = "tblOrderInfo";
            this.tblOrderInfo.RowCount = 1;
            this.tblOrderInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOrderInfo.Size = new System.Drawing.Size(798, 60);
            this.tblOrderInfo.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldSaleOrderNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(2, 2);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(395, 56);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldSaleOrderNumber
            // 
            this.fldSaleOrderNumber._AllowedCahracters = "";
            this.fldSaleOrderNumber._BorderBottom = false;
            this.fldSaleOrderNumber._LabelText = "PURCHASE_ORDER_NUMBER";
            this.fldSaleOrderNumber._Mandatory = true;
            this.fldSaleOrderNumber._NotAllowedCahracters = "";
            this.fldSaleOrderNumber._ReadOnly = true;
            this.fldSaleOrderNumber._Value = "";
            this.fldSaleOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSaleOrderNumber._ValueMaxLength = 100;
            this.fldSaleOrderNumber._ValueMinLength = 1;
            this.fldSaleOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSaleOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSaleOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSaleOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldSaleOrderNumber.IsInputTranslateable = true;
            this.fldSaleOrderNumber.Location = new System.Drawing.Point(6, 6);
            this.fldSaleOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldSaleOrderNumber.Name = "fldSaleOrderNumber";
            this.fldSaleOrderNumber.Size = new System.Drawing.Size(383, 40);
            this.fldSaleOrderNumber.TabIndex = 0;
            this.fldSaleOrderNumber.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.fldSupplier);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(401, 2);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(2);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(395, 56);
            this.pnlRight.TabIndex = 1;
            // 
            // fldSupplier
            // 
            this.fldSupplier._AllowedCahracters = "";
            this.fldSupplier._BorderBottom = false;
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._NotAllowedCahracters = "";
            this.fldSupplier._ReadOnly = true;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSupplier._ValueMaxLength = 100;
            this.fldSupplier._ValueMinLength = 1;
            this.fldSupplier._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldSupplier.IsInputTranslateable = true;
            this.fldSupplier.Location = new System.Drawing.Point(6, 6);
            this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new System.Drawing.Size(383, 40);
            this.fldSupplier.TabIndex = 0;
            this.fldSupplier.TabStop = false;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.GridPurchaseOrderItems);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(2, 92);
            this.pnlItems.Margin = new System.Windows.Forms.Padding(2);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(794, 286);
            this.pnlItems.TabIndex = 1;
            // 
            // GridPurchaseOrderItems
            // 
            this.GridPurchaseOrderItems._ActiveRow = null;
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
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "SerialNumber";
            cGridColumn1.DisplayFormat = "";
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
            cGridColumn4.DisplayName = "PRICE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 75;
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
            cGridColumn6.Expression = "";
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
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn7.DataPropertyName = "PurchasedQuantity";
            cGridColumn7.DisplayFormat = "0";
            cGridColumn7.DisplayName = "RECEIVED";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 80;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn8.DataPropertyName = "ReturnedQuantity";
            cGridColumn8.DisplayFormat = "0";
            cGridColumn8.DisplayName = "RETURN";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 80;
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
            cGridColumn9.DataPropertyName = "ReturnedItemSubTotal";
            cGridColumn9.DisplayFormat = "0.00";
            cGridColumn9.DisplayName = "SUB_TOTAL";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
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
            cGridColumn10.DataPropertyName = "ReturnedItemTotalTax";
            cGridColumn10.DisplayFormat = "0.00";
            cGridColumn10.DisplayName = "TAX_VAT";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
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
            cGridColumn11.DataPropertyName = "ReturnedItemTotal";
            cGridColumn11.DisplayFormat = "0.00";
            cGridColumn11.DisplayName = "ITEM_TOTAL";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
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
        cGridColumn11};
            this.GridPurchaseOrderItems._SelectedFilter = null;
            this.GridPurchaseOrderItems._ShowDeleteButton = false;
            this.GridPurchaseOrderItems._ShowEditButton = false;
            this.GridPurchaseOrderItems._ShowHeading = false;
            this.GridPurchaseOrderItems._ShowNewButton = false;
            this.GridPurchaseOrderItems._ShowOkButton = false;
            this.GridPurchaseOrderItems._ShowPagingbar = false;
            this.GridPurchaseOrderItems._ShowRefreshButton = false;
            this.GridPurchaseOrderItems._ShowToolbar = false;
            this.GridPurchaseOrderItems._ShowViewButton = false;
            this.GridPurchaseOrderItems._StatusText = "Status";
            this.GridPurchaseOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridPurchaseOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPurchaseOrderItems.IsActiveAcontrol = false;
            this.GridPurchaseOrderItems.Location = new System.Drawing.Point(6, 6);
            this.GridPurchaseOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridPurchaseOrderItems.MinimumSize = new System.Drawing.Size(200, 186);
            this.GridPurchaseOrderItems.Name = "GridPurchaseOrderItems";
            this.GridPurchaseOrderItems.Size = new System.Drawing.Size(782, 274);
            this.GridPurchaseOrderItems.TabIndex = 1;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.tblSummary);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSummary.Location = new System.Drawing.Point(3, 383);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Padding = new System.Windows.Forms.Padding(0);
            this.pnlSummary.Size = new System.Drawing.Size(792, 69);
            this.pnlSummary.TabIndex = 2;
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 4;
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSummary.Controls.Add(this.pnlTotal, 3, 0);
            this.tblSummary.Controls.Add(this.pnlSubTotal, 1, 0);
            this.tblSummary.Controls.Add(this.pnlExpenses, 2, 0);
            this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new System.Drawing.Point(3, 3);
            this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new System.Drawing.Size(786, 63);
            this.tblSummary.TabIndex = 2;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.fldGrandTotal);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal.Location = new System.Drawing.Point(590, 2);
            this.pnlTotal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(194, 59);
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
            -1,
            -1,
            -1,
            -2147483648});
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
            this.fldGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrandTotal.Location = new System.Drawing.Point(6, 6);
            this.fldGrandTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldGrandTotal.Name = "fldGrandTotal";
            this.fldGrandTotal.Size = new System.Drawing.Size(182, 48);
            this.fldGrandTotal.TabIndex = 2;
            this.fldGrandTotal.TabStop = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.fldSubTotal);
            this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotal.Location = new System.Drawing.Point(198, 2);
            this.pnlSubTotal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(192, 59);
            this.pnlSubTotal.TabIndex = 1;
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
            -1,
            -1,
            -1,
            -2147483648});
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
            this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
            this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubTotal.Name = "fldSubTotal";
            this.fldSubTotal.Size = new System.Drawing.Size(180, 44);
            this.fldSubTotal.TabIndex = 0;
            this.fldSubTotal.TabStop = false;
            // 
            // pnlExpenses
            // 
            this.pnlExpenses.Controls.Add(this.fldTaxOrVAT);
            this.pnlExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpenses.Location = new System.Drawing.Point(394, 2);
            this.pnlExpenses.Margin = new System.Windows.Forms.Padding(2);
            this.pnlExpenses.Name = "pnlExpenses";
            this.pnlExpenses.Size = new System.Drawing.Size(192, 59);
            this.pnlExpenses.TabIndex = 2;
            // 
            // fldTaxOrVAT
            // 
            this.fldTaxOrVAT._DecimalPlaces = 2;
            this.fldTaxOrVAT._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTaxOrVAT._LabelText = "TAX_VAT";
            this.fldTaxOrVAT._Mandatory = false;
            this.fldTaxOrVAT._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.fldTaxOrVAT._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.fldTaxOrVAT._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldTaxOrVAT._ReadOnly = true;
            this.fldTaxOrVAT._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTaxOrVAT._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTaxOrVAT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTaxOrVAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTaxOrVAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxOrVAT.Location = new System.Drawing.Point(6, 6);
            this.fldTaxOrVAT.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxOrVAT.Name = "fldTaxOrVAT";
            this.fldTaxOrVAT.Size = new System.Drawing.Size(180, 44);
            this.fldTaxOrVAT.TabIndex = 1;
            this.fldTaxOrVAT.TabStop = false;
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.fldComments);
            this.pnlComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComment.Location = new System.Drawing.Point(3, 458);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlComment.Size = new System.Drawing.Size(792, 74);
            this.pnlComment.TabIndex = 3;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "Comments";
            this.fldComments._LineCount = 2;
            this.fldComments._Mandatory = false;
            this.fldComments._NotAllowedCahracters = "";
            this.fldComments._ReadOnly = true;
            this.fldComments._Value = "";
            this.fldComments._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 100;
            this.fldComments._ValueMinLength = 0;
            this.fldComments._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldComments.Location = new System.Drawing.Point(6, 4);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(780, 60);
            this.fldComments.TabIndex = 0;
            this.fldComments.TabStop = false;
            this.fldComments.TextAfterChange = "";
            // 
            // PurchaseOrderReturnDetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimizeBox = false;
            this.Name = "PurchaseOrderReturnDetailsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PURCHASE_RETURN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PurchaseOrderReturnDetailsDialog_FormClosing);
            this.Load += new System.EventHandler(this.PurchaseOrderReturnDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblOrderInfo.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlExpenses.ResumeLayout(false);
            this.pnlComment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.PanelEx pnlLeft;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.PanelEx pnlItems;
        private ElteRio.Windows.PanelEx pnlSummary;
        private ElteRio.Windows.PanelEx pnlTotal;
        private ElteRio.Windows.NumericField fldGrandTotal;
        private ElteRio.Windows.PanelEx pnlSubTotal;
        private ElteRio.Windows.NumericField fldSubTotal;
        private ElteRio.Windows.PanelEx pnlExpenses;
        private ElteRio.Windows.NumericField fldTaxOrVAT;
        private ElteRio.Windows.PanelEx pnlComment;
        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.GridViewSimple GridPurchaseOrderItems;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.TextBoxField fldSupplier;
        private ElteRio.Windows.TextBoxField fldSaleOrderNumber;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblOrderInfo;
        private ElteRio.Windows.TableLayoutPanelEx tblSummary;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
    }
}
