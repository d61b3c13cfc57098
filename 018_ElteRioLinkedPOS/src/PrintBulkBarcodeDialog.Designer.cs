namespace ElteRio.LinkedPOS {
    partial class PrintBulkBarcodeDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            ElteRio.Windows.CGridColumn colItemCode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemColor = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colItemSize = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPricePerUnit = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPriceDiscountAmount = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPriceTaxAmount = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPriceNetPerUnit = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colPrintQuantity = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSearchAsType = new ElteRio.Windows.CGridColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintBulkBarcodeDialog));
            this.GridItems = new ElteRio.Windows.GridViewSimple();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnEdit = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridItems
            // 
            this.GridItems._ActiveRow = null;
            this.GridItems._AutoRereshOnEdit = false;
            colItemCode._Increment = 1M;
            colItemCode._MaximumValue = 2147483647M;
            colItemCode._MinimumValue = 0M;
            colItemCode.AllowFilter = true;
            colItemCode.AllowSorting = true;
            colItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemCode.DataPropertyName = COL_NAME_ItemCode;
            colItemCode.DisplayFormat = "";
            colItemCode.DisplayName = "COL_CODE";
            colItemCode.DisplayOrder = 0;
            colItemCode.Expression = "";
            colItemCode.ReadOnly = true;
            colItemCode.Visible = true;
            colItemCode.Width = 125;
            colItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemName._Increment = 1M;
            colItemName._MaximumValue = 2147483647M;
            colItemName._MinimumValue = 0M;
            colItemName.AllowFilter = true;
            colItemName.AllowSorting = true;
            colItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemName.DataPropertyName = COL_NAME_ItemName;
            colItemName.DisplayFormat = "";
            colItemName.DisplayName = "COL_NAME";
            colItemName.DisplayOrder = 1;
            colItemName.Expression = "";
            colItemName.ReadOnly = true;
            colItemName.Visible = true;
            colItemName.Width = 200;
            colItemName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemColor._Increment = 1M;
            colItemColor._MaximumValue = 2147483647M;
            colItemColor._MinimumValue = 0M;
            colItemColor.AllowFilter = true;
            colItemColor.AllowSorting = true;
            colItemColor.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemColor.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemColor.DataPropertyName = COL_NAME_ItemColor;
            colItemColor.DisplayFormat = "";
            colItemColor.DisplayName = "COL_COLOR";
            colItemColor.DisplayOrder = 2;
            colItemColor.Expression = "";
            colItemColor.ReadOnly = true;
            colItemColor.Visible = true;
            colItemColor.Width = 100;
            colItemColor.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colItemSize._Increment = 1M;
            colItemSize._MaximumValue = 2147483647M;
            colItemSize._MinimumValue = 0M;
            colItemSize.AllowFilter = true;
            colItemSize.AllowSorting = true;
            colItemSize.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colItemSize.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colItemSize.DataPropertyName = COL_NAME_ItemSize;
            colItemSize.DisplayFormat = "";
            colItemSize.DisplayName = "COL_SIZE";
            colItemSize.DisplayOrder = 3;
            colItemSize.Expression = "";
            colItemSize.ReadOnly = true;
            colItemSize.Visible = true;
            colItemSize.Width = 100;
            colItemSize.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPricePerUnit._DecimalPlaces = 2;
            colPricePerUnit._Increment = 0.05M;
            colPricePerUnit._MaximumValue = 2147483647M;
            colPricePerUnit._MinimumValue = 0M;
            colPricePerUnit.AllowFilter = true;
            colPricePerUnit.AllowSorting = true;
            colPricePerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPricePerUnit.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colPricePerUnit.DataPropertyName = COL_NAME_PricePerUnit;
            colPricePerUnit.DisplayFormat = "0.00";
            colPricePerUnit.DisplayName = "COL_UNIT_PRICE";
            colPricePerUnit.DisplayOrder = 4;
            colPricePerUnit.Expression = "";
            colPricePerUnit.ReadOnly = true;
            colPricePerUnit.Visible = true;
            colPricePerUnit.Width = 100;
            colPricePerUnit.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPriceDiscountAmount._DecimalPlaces = 2;
            colPriceDiscountAmount._Increment = 0.05M;
            colPriceDiscountAmount._MaximumValue = 2147483647M;
            colPriceDiscountAmount._MinimumValue = 0M;
            colPriceDiscountAmount.AllowFilter = true;
            colPriceDiscountAmount.AllowSorting = true;
            colPriceDiscountAmount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPriceDiscountAmount.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colPriceDiscountAmount.DataPropertyName = COL_NAME_PriceDiscountAmount;
            colPriceDiscountAmount.DisplayFormat = "0.00";
            colPriceDiscountAmount.DisplayName = "COL_UNIT_DISCOUNT";
            colPriceDiscountAmount.DisplayOrder = 5;
            colPriceDiscountAmount.Expression = "";
            colPriceDiscountAmount.ReadOnly = true;
            colPriceDiscountAmount.Visible = true;
            colPriceDiscountAmount.Width = 100;
            colPriceDiscountAmount.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPriceTaxAmount._DecimalPlaces = 2;
            colPriceTaxAmount._Increment = 0.05M;
            colPriceTaxAmount._MaximumValue = 2147483647M;
            colPriceTaxAmount._MinimumValue = 0M;
            colPriceTaxAmount.AllowFilter = true;
            colPriceTaxAmount.AllowSorting = true;
            colPriceTaxAmount.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPriceTaxAmount.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colPriceTaxAmount.DataPropertyName = COL_NAME_PriceTaxAmount;
            colPriceTaxAmount.DisplayFormat = "0.00";
            colPriceTaxAmount.DisplayName = "COL_UNIT_TAX";
            colPriceTaxAmount.DisplayOrder = 6;
            colPriceTaxAmount.Expression = "";
            colPriceTaxAmount.ReadOnly = true;
            colPriceTaxAmount.Visible = true;
            colPriceTaxAmount.Width = 100;
            colPriceTaxAmount.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPriceNetPerUnit._DecimalPlaces = 2;
            colPriceNetPerUnit._Increment = 0.05M;
            colPriceNetPerUnit._MaximumValue = 2147483647M;
            colPriceNetPerUnit._MinimumValue = 0M;
            colPriceNetPerUnit.AllowFilter = true;
            colPriceNetPerUnit.AllowSorting = true;
            colPriceNetPerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPriceNetPerUnit.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colPriceNetPerUnit.DataPropertyName = COL_NAME_PriceNetPerUnit;
            colPriceNetPerUnit.DisplayFormat = "0.00";
            colPriceNetPerUnit.DisplayName = "COL_UNIT_NET_PRICE";
            colPriceNetPerUnit.DisplayOrder = 7;
            colPriceNetPerUnit.Expression = "";
            colPriceNetPerUnit.ReadOnly = true;
            colPriceNetPerUnit.Visible = true;
            colPriceNetPerUnit.Width = 100;
            colPriceNetPerUnit.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colPrintQuantity._AggregateType = ElteRio.Windows.enAggregateType.Sum;
            colPrintQuantity._Increment = 1M;
            colPrintQuantity._MaximumValue = 2147483647M;
            colPrintQuantity._MinimumValue = 0M;
            colPrintQuantity.AllowFilter = false;
            colPrintQuantity.AllowSorting = false;
            colPrintQuantity.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colPrintQuantity.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            colPrintQuantity.DataPropertyName = COL_NAME_PrintQuantity;
            colPrintQuantity.DisplayFormat = "0";
            colPrintQuantity.DisplayName = "PRINT_QUANTITY";
            colPrintQuantity.DisplayOrder = 8;
            colPrintQuantity.Expression = "";
            colPrintQuantity.ReadOnly = false;
            colPrintQuantity.Visible = true;
            colPrintQuantity.Width = 125;
            colPrintQuantity.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSearchAsType._Increment = 1M;
            colSearchAsType._MaximumValue = 2147483647M;
            colSearchAsType._MinimumValue = 0M;
            colSearchAsType._SearchAsTypeEnabled = true;
            colSearchAsType.AllowFilter = true;
            colSearchAsType.AllowSorting = true;
            colSearchAsType.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSearchAsType.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSearchAsType.DataPropertyName = COL_NAME_SearchAsType;
            colSearchAsType.DisplayFormat = "";
            colSearchAsType.DisplayName = "SEARCH";
            colSearchAsType.DisplayOrder = 9;
            colSearchAsType.Expression = "";
            colSearchAsType.ReadOnly = true;
            colSearchAsType.Visible = true;
            colSearchAsType.Width = 0;
            colSearchAsType.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridItems._Columns = new ElteRio.Windows.CGridColumn[] {
                colItemCode,
                colItemName,
                colItemColor,
                colItemSize,
                colPricePerUnit,
                colPriceDiscountAmount,
                colPriceTaxAmount,
                colPriceNetPerUnit,
                colPrintQuantity,
                colSearchAsType};
            this.GridItems._HeadingText = "PRINT_BARCODES";
            this.GridItems._SelectedFilter = null;
            this.GridItems._ShowDefaultImageButton = false;
            this.GridItems._ShowDeleteButton = false;
            this.GridItems._ShowEditButton = false;
            this.GridItems._ShowOkButton = false;
            this.GridItems._ShowRemoveAllButton = true;
            this.GridItems._ShowRemoveButton = true;
            this.GridItems._ShowViewButton = false;
            this.GridItems._StatusText = "Status";
            this.GridItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItems.IsActiveAcontrol = false;
            this.GridItems.Location = new System.Drawing.Point(0, 0);
            this.GridItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridItems.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridItems.Name = "GridItems";
            this.GridItems.Size = new System.Drawing.Size(798, 385);
            this.GridItems.TabIndex = 0;
            this.GridItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridItems__OnGridViewLoad);
            this.GridItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridItems__OnGridViewFilter);
            this.GridItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridItems__OnNewButtonClicked);
            this.GridItems._OnRemoveButtonClicked += new ElteRio.Windows.RemoveButtonClicked(this.GridItems__OnRemoveButtonClicked);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.GridItems, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(798, 425);
            this.tblMain.TabIndex = 1;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnEdit, 2, 0);
            this.tblButtons.Controls.Add(this.btnClose, 3, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 385);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayText = "";
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnEdit.Location = new System.Drawing.Point(541, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(119, 34);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "EDIT";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(666, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(416, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 34);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // PrintBulkBarcodeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintBulkBarcodeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRINT_BARCODES";
            this.Load += new System.EventHandler(this.PrintBulkBarcodeDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridItems;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.ButtonEx btnPrint;
        private ElteRio.Windows.ButtonEx btnEdit;
    }
}
