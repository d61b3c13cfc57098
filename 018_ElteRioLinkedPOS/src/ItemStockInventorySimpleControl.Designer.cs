namespace ElteRio.LinkedPOS
{
    partial class ItemStockInventorySimpleControl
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
            global::ElteRio.Windows.CGridColumn _ColumnItemCode = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn _ColumnItemName = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn _ColumnSellingPricePerUnit = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn _ColumnStockAvailable = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn _ColumnStockInShop = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn _ColumnStockInStoreroom = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn _ColumnStatus = new global::ElteRio.Windows.CGridColumn();
            this.GridInventory = new global::ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridInventory
            // 
            this.GridInventory._AllowMultipleRowSelection = false;
            _ColumnItemCode._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _ColumnItemCode._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _ColumnItemCode._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _ColumnItemCode.AllowFilter = true;
            _ColumnItemCode.AllowSorting = true;
            _ColumnItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ColumnItemCode.ContentType = global::ElteRio.Windows.enGridColumnContentType.Text;
            _ColumnItemCode.DataPropertyName = "ItemCode";
            _ColumnItemCode.DisplayFormat = "";
            _ColumnItemCode.DisplayName = "CODE";
            _ColumnItemCode.DisplayOrder = 0;
            _ColumnItemCode.Expression = "";
            _ColumnItemCode.ReadOnly = true;
            _ColumnItemCode.Visible = true;
            _ColumnItemCode.Width = 150;
            _ColumnItemCode.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            _ColumnItemName._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _ColumnItemName._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _ColumnItemName._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _ColumnItemName.AllowFilter = true;
            _ColumnItemName.AllowSorting = true;
            _ColumnItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ColumnItemName.ContentType = global::ElteRio.Windows.enGridColumnContentType.Text;
            _ColumnItemName.DataPropertyName = "ItemName";
            _ColumnItemName.DisplayFormat = "";
            _ColumnItemName.DisplayName = "NAME";
            _ColumnItemName.DisplayOrder = 1;
            _ColumnItemName.Expression = "";
            _ColumnItemName.ReadOnly = true;
            _ColumnItemName.Visible = true;
            _ColumnItemName.Width = 250;
            _ColumnItemName.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            _ColumnSellingPricePerUnit._DecimalPlaces = 2;
            _ColumnSellingPricePerUnit._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            _ColumnSellingPricePerUnit._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _ColumnSellingPricePerUnit._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _ColumnSellingPricePerUnit.AllowFilter = true;
            _ColumnSellingPricePerUnit.AllowSorting = true;
            _ColumnSellingPricePerUnit.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ColumnSellingPricePerUnit.ContentType = global::ElteRio.Windows.enGridColumnContentType.Number;
            _ColumnSellingPricePerUnit.DataPropertyName = "SellingPricePerUnit";
            _ColumnSellingPricePerUnit.DisplayFormat = "0.00";
            _ColumnSellingPricePerUnit.DisplayName = "SELLING_PRICE";
            _ColumnSellingPricePerUnit.DisplayOrder = 2;
            _ColumnSellingPricePerUnit.Expression = "";
            _ColumnSellingPricePerUnit.ReadOnly = true;
            _ColumnSellingPricePerUnit.Visible = true;
            _ColumnSellingPricePerUnit.Width = 100;
            _ColumnSellingPricePerUnit.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            _ColumnStockAvailable._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _ColumnStockAvailable._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _ColumnStockAvailable._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _ColumnStockAvailable.AllowFilter = true;
            _ColumnStockAvailable.AllowSorting = true;
            _ColumnStockAvailable.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ColumnStockAvailable.ContentType = global::ElteRio.Windows.enGridColumnContentType.Number;
            _ColumnStockAvailable.DataPropertyName = "StockAvailable";
            _ColumnStockAvailable.DisplayFormat = "0";
            _ColumnStockAvailable.DisplayName = "STOCK_AVAILABLE";
            _ColumnStockAvailable.DisplayOrder = 3;
            _ColumnStockAvailable.Expression = "";
            _ColumnStockAvailable.ReadOnly = true;
            _ColumnStockAvailable.Visible = true;
            _ColumnStockAvailable.Width = 100;
            _ColumnStockAvailable.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            _ColumnStockInShop._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _ColumnStockInShop._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _ColumnStockInShop._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _ColumnStockInShop.AllowFilter = true;
            _ColumnStockInShop.AllowSorting = true;
            _ColumnStockInShop.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ColumnStockInShop.ContentType = global::ElteRio.Windows.enGridColumnContentType.Number;
            _ColumnStockInShop.DataPropertyName = "StockInShop";
            _ColumnStockInShop.DisplayFormat = "0";
            _ColumnStockInShop.DisplayName = "IN_SHOP";
            _ColumnStockInShop.DisplayOrder = 4;
            _ColumnStockInShop.Expression = "";
            _ColumnStockInShop.ReadOnly = true;
            _ColumnStockInShop.Visible = true;
            _ColumnStockInShop.Width = 100;
            _ColumnStockInShop.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            _ColumnStockInStoreroom._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _ColumnStockInStoreroom._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _ColumnStockInStoreroom._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _ColumnStockInStoreroom.AllowFilter = true;
            _ColumnStockInStoreroom.AllowSorting = true;
            _ColumnStockInStoreroom.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _ColumnStockInStoreroom.ContentType = global::ElteRio.Windows.enGridColumnContentType.Number;
            _ColumnStockInStoreroom.DataPropertyName = "StockInStoreroom";
            _ColumnStockInStoreroom.DisplayFormat = "0";
            _ColumnStockInStoreroom.DisplayName = "IN_STOREROOM";
            _ColumnStockInStoreroom.DisplayOrder = 5;
            _ColumnStockInStoreroom.Expression = "";
            _ColumnStockInStoreroom.ReadOnly = true;
            _ColumnStockInStoreroom.Visible = true;
            _ColumnStockInStoreroom.Width = 100;
            _ColumnStockInStoreroom.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            _ColumnStatus._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            _ColumnStatus._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            _ColumnStatus._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            _ColumnStatus.AllowFilter = true;
            _ColumnStatus.AllowSorting = true;
            _ColumnStatus.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            _ColumnStatus.ContentType = global::ElteRio.Windows.enGridColumnContentType.Text;
            _ColumnStatus.DataPropertyName = "StatusName";
            _ColumnStatus.DisplayFormat = "";
            _ColumnStatus.DisplayName = "STATUS";
            _ColumnStatus.DisplayOrder = 6;
            _ColumnStatus.Expression = "";
            _ColumnStatus.ReadOnly = true;
            _ColumnStatus.Visible = true;
            _ColumnStatus.Width = 100;
            _ColumnStatus.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridInventory._Columns = new global::ElteRio.Windows.CGridColumn[] {
        _ColumnItemCode,
        _ColumnItemName,
        _ColumnSellingPricePerUnit,
        _ColumnStockAvailable,
        _ColumnStockInShop,
        _ColumnStockInStoreroom,
        _ColumnStatus};
            this.GridInventory._HeadingText = "INVENTORY";
            this.GridInventory._ShowDeleteButton = false;
            this.GridInventory._ShowEditButton = false;
            this.GridInventory._ShowImportExportButton = true;
            this.GridInventory._ShowNewButton = false;
            this.GridInventory._ShowOkButton = false;
            this.GridInventory._ShowOnlineButton = false;
            this.GridInventory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInventory.IsActiveAcontrol = false;
            this.GridInventory.Location = new System.Drawing.Point(0, 0);
            this.GridInventory.Margin = new System.Windows.Forms.Padding(0);
            this.GridInventory.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridInventory.Name = "GridInventory";
            this.GridInventory.Size = new System.Drawing.Size(700, 450);
            this.GridInventory.TabIndex = 1;
            this.GridInventory._OnGridViewLoad += new global::ElteRio.Windows.GridViewPagedLoad(this.GridInventory__OnGridViewLoad);
            this.GridInventory._OnGridViewPageDataNeeded += new global::ElteRio.Windows.GridViewPagedDataNeeded(this.GridInventory__OnPageDataNeeded);
            this.GridInventory._OnViewButtonClicked += new global::ElteRio.Windows.ViewButtonClicked(this.GridInventory__OnViewButtonClicked);
            this.GridInventory._OnImport += new global::ElteRio.Windows.Import(this.GridInventory__OnImport);
            this.GridInventory._OnExport += new global::ElteRio.Windows.Export(this.GridInventory__OnExport);
            this.GridInventory._OnRowDoubleClicked += new global::ElteRio.Windows.RowDoubleClicked(this.GridInventory__OnRowDoubleClicked);
            this.GridInventory._OnGridViewFilter += new global::ElteRio.Windows.GridViewPagedFilter(this.GridInventory__OnGridViewFilter);
            // 
            // ItemStockInventorySimpleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridInventory);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemStockInventorySimpleControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemStockControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public ElteRio.Windows.GridViewPaged GridInventory;
    }
}
