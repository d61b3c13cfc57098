namespace ElteRio.LinkedPOS
{
    partial class ItemStockBatches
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

        private void InitializeComponent()
        {
            var COL_DATE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.DateTime, DataPropertyName = "CreatedDate", DisplayFormat = "", DisplayName = "DATE", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 130, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_SOURCE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "StockSourceName", DisplayFormat = "", DisplayName = "SOURCE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_REFERENCE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "StockReferenceNumber", DisplayFormat = "", DisplayName = "REFERENCE_NUMBER", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_SUPPLIER = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "AccountName", DisplayFormat = "", DisplayName = "SUPPLIER", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_BATCH = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "BatchInformation", DisplayFormat = "", DisplayName = "BATCH", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_EXPIRY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName = "ExpiryDate", DisplayFormat = "", DisplayName = "EXPIRY_DATE", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_COST = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "CostNetPerUnit", DisplayFormat = "", DisplayName = "COST_PER_UNIT", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_PRICE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "SellingPricePerUnit", DisplayFormat = "", DisplayName = "SELLING_PRICE", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_RECEIVED = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "StockReceived", DisplayFormat = "", DisplayName = "STOCK_RECEIVED", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_IN_SHOP = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "StockInShop", DisplayFormat = "", DisplayName = "STOCK_IN_SHOP", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_IN_STOREROOM = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "StockInStoreroom", DisplayFormat = "", DisplayName = "STOCK_IN_STOREROOM", DisplayOrder = 10, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_AVAILABLE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "StockAvailable", DisplayFormat = "", DisplayName = "STOCK_AVAILABLE", DisplayOrder = 11, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.GridBatches = new ElteRio.Windows.GridViewSimple();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.fldQuantity = new ElteRio.Windows.NumericField();
            this.btnMoveToShop = new ElteRio.Windows.ButtonEx();
            this.btnMoveToStoreroom = new ElteRio.Windows.ButtonEx();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.GridBatches, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "ITEM_STOCK_BATCHES";
            // 
            // GridBatches
            // 
            this.GridBatches._Columns = new ElteRio.Windows.CGridColumn[] { COL_DATE, COL_SOURCE, COL_REFERENCE, COL_SUPPLIER, COL_BATCH, COL_EXPIRY, COL_COST, COL_PRICE, COL_RECEIVED, COL_IN_SHOP, COL_IN_STOREROOM, COL_AVAILABLE };
            this.GridBatches._HeadingText = "ITEM_STOCK_BATCHES";
            this.GridBatches._SettingsFileName = "ItemStockBatches";
            this.GridBatches._ShowNewButton = false;
            this.GridBatches._ShowEditButton = false;
            this.GridBatches._ShowDeleteButton = false;
            this.GridBatches._ShowViewButton = false;
            this.GridBatches._ShowOkButton = false;
            this.GridBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridBatches.Margin = new System.Windows.Forms.Padding(0);
            this.GridBatches.Name = "GridBatches";
            this.GridBatches.TabIndex = 0;
            this.GridBatches._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridBatches__OnGridViewLoad);
            this.GridBatches._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridBatches__OnGridViewFilter);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 6;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.Controls.Add(this.fldQuantity, 0, 0);
            this.tblButtons.Controls.Add(this.btnMoveToShop, 1, 0);
            this.tblButtons.Controls.Add(this.btnMoveToStoreroom, 2, 0);
            this.tblButtons.Controls.Add(this.btnOK, 4, 0);
            this.tblButtons.Controls.Add(this.btnClose, 5, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // fldQuantity
            // 
            this.fldQuantity._LabelText = "QUANTITY";
            this.fldQuantity._MinimumValue = 0M;
            this.fldQuantity._MaximumValue = 2147483647M;
            this.fldQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldQuantity.Name = "fldQuantity";
            this.fldQuantity.TabIndex = 0;
            // 
            // btnMoveToShop
            // 
            this.btnMoveToShop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveToShop.Name = "btnMoveToShop";
            this.btnMoveToShop.TabIndex = 1;
            this.btnMoveToShop.Text = "MOVE_TO_SHOP";
            this.btnMoveToShop.Click += new System.EventHandler(this.btnMoveToShop_Click);
            // 
            // btnMoveToStoreroom
            // 
            this.btnMoveToStoreroom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveToStoreroom.Name = "btnMoveToStoreroom";
            this.btnMoveToStoreroom.TabIndex = 2;
            this.btnMoveToStoreroom.Text = "MOVE_TO_STOREROOM";
            this.btnMoveToStoreroom.Click += new System.EventHandler(this.btnMoveToStoreroom_Click);
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ItemStockBatches
            // 
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.Name = "ItemStockBatches";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ITEM_STOCK_BATCHES";
            this.Load += new System.EventHandler(this.ItemStockBatches_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItemStockBatches_FormClosed);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.GridViewSimple GridBatches;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.NumericField fldQuantity;
        private ElteRio.Windows.ButtonEx btnMoveToShop;
        private ElteRio.Windows.ButtonEx btnMoveToStoreroom;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}
