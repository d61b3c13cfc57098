namespace ElteRio.LinkedPOS
{
    partial class QuickItemListDialog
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
            var COL_ITEM_CODE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemCode", DisplayFormat = "", DisplayName = "COL_ITEM_CODE", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 130, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_NAME = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemName", DisplayFormat = "", DisplayName = "COL_NAME", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 260, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_UOM = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "UnitOfMeasureName", DisplayFormat = "", DisplayName = "COL_UOM", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_STOCK_AVAILABLE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "InStockQuantity", DisplayFormat = "", DisplayName = "COL_STOCK_AVAILABLE", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_PURCHASE_PRICE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "PurchasePricePerUnit", DisplayFormat = "", DisplayName = "COL_PURCHASE_PRICE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_SELL_PRICE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "SellingPricePerUnit", DisplayFormat = "", DisplayName = "COL_SELL_PRICE", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_QUANTITY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "Quantity", DisplayFormat = "", DisplayName = "QUANTITY", DisplayOrder = 6, Expression = "", ReadOnly = false, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.GridItems = new ElteRio.Windows.GridViewSimple();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.GridItems, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "ITEMS";
            // 
            // GridItems
            // 
            this.GridItems._Columns = new ElteRio.Windows.CGridColumn[] { COL_ITEM_CODE, COL_NAME, COL_UOM, COL_STOCK_AVAILABLE, COL_PURCHASE_PRICE, COL_SELL_PRICE, COL_QUANTITY };
            this.GridItems._HeadingText = "ITEMS";
            this.GridItems._SettingsFileName = "QuickItemListDialog";
            this.GridItems._ShowNewButton = false;
            this.GridItems._ShowEditButton = false;
            this.GridItems._ShowDeleteButton = false;
            this.GridItems._ShowViewButton = false;
            this.GridItems._ShowOkButton = false;
            this.GridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridItems.Name = "GridItems";
            this.GridItems.TabIndex = 1;
            this.GridItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridItems__OnGridViewLoad);
            this.GridItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridItems__OnGridViewFilter);
            this.GridItems._OnCellValueChanged += new ElteRio.Windows.CellValueChanged(this.GridItems__OnCellValueChanged);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // QuickItemListDialog
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.Name = "QuickItemListDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ITEMS";
            this.Load += new System.EventHandler(this.QuickItemListDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.GridViewSimple GridItems;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
    }
}
