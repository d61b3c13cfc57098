namespace ElteRio.LinkedPOS
{
    partial class PurchaseOrderGrid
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseOrderGrid));
            this.DGVItems = new System.Windows.Forms.DataGridView();
            this.DeleteImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxIncl = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colUnitTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitNetPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemSubTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemTotalTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemExpiryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGVItems)).BeginInit();
            this.SuspendLayout();
            // 
            // DGVItems
            // 
            this.DGVItems.AllowUserToAddRows = false;
            this.DGVItems.AllowUserToDeleteRows = false;
            this.DGVItems.AllowUserToResizeRows = false;
            this.DGVItems.BackgroundColor = System.Drawing.Color.White;
            this.DGVItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGVItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DGVItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeleteImage,
            this.colSerial,
            this.colItemCode,
            this.colItemName,
            this.colUnitPrice,
            this.colTaxIncl,
            this.colUnitTax,
            this.colUnitNetPrice,
            this.colQuantity,
            this.colItemSubTotal,
            this.colItemTotalTax,
            this.colItemTotal,
            this.colItemExpiryDate});
            this.DGVItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DGVItems.Location = new System.Drawing.Point(0, 0);
            this.DGVItems.Name = "DGVItems";
            this.DGVItems.RowHeadersVisible = false;
            this.DGVItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGVItems.Size = new System.Drawing.Size(800, 400);
            this.DGVItems.TabIndex = 2;
            this.DGVItems.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVItems_CellClick);
            this.DGVItems.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVItems_CellMouseClick);
            this.DGVItems.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVItems_CellMouseEnter);
            this.DGVItems.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVItems_CellMouseLeave);
            this.DGVItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVItems_CellValueChanged);
            this.DGVItems.CurrentCellDirtyStateChanged += new System.EventHandler(this.SaleOrderControlL_CurrentCellDirtyStateChanged);
            this.DGVItems.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGVItems_EditingControlShowing);
            this.DGVItems.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DGVItems_RowsAdded);
            this.DGVItems.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.DGVItems_RowsRemoved);
            this.DGVItems.Leave += new System.EventHandler(this.DGVItems_Leave);
            // 
            // DeleteImage
            // 
            this.DeleteImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            this.DeleteImage.DefaultCellStyle = dataGridViewCellStyle1;
            this.DeleteImage.Frozen = true;
            this.DeleteImage.HeaderText = "";
            this.DeleteImage.Name = "DeleteImage";
            this.DeleteImage.ReadOnly = true;
            this.DeleteImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeleteImage.ToolTipText = "Remove Item";
            this.DeleteImage.Width = 18;
            // 
            // colSerial
            // 
            this.colSerial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSerial.Frozen = true;
            this.colSerial.HeaderText = "SERIAL";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            this.colSerial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSerial.Width = 60;
            // 
            // colItemCode
            // 
            this.colItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colItemCode.Frozen = true;
            this.colItemCode.HeaderText = "ITEM_CODE";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemCode.Width = 200;
            // 
            // colItemName
            // 
            this.colItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colItemName.Frozen = true;
            this.colItemName.HeaderText = "ITEM_NAME";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemName.Width = 200;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colUnitPrice.Frozen = true;
            this.colUnitPrice.HeaderText = "UNIT_PRICE";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitPrice.Width = 65;
            // 
            // colTaxIncl
            // 
            this.colTaxIncl.Frozen = true;
            this.colTaxIncl.HeaderText = "TAX_INCL";
            this.colTaxIncl.Name = "colTaxIncl";
            // 
            // colUnitTax
            // 
            this.colUnitTax.Frozen = true;
            this.colUnitTax.HeaderText = "UNIT_TAX";
            this.colUnitTax.Name = "colUnitTax";
            this.colUnitTax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUnitNetPrice
            // 
            this.colUnitNetPrice.HeaderText = "UNIT_NET_PRICE";
            this.colUnitNetPrice.Name = "colUnitNetPrice";
            this.colUnitNetPrice.ReadOnly = true;
            this.colUnitNetPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colQuantity
            // 
            this.colQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colQuantity.HeaderText = "PURCHASED_QUANTITY";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colQuantity.Width = 75;
            // 
            // colItemSubTotal
            // 
            this.colItemSubTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colItemSubTotal.HeaderText = "SUB_TOTAL";
            this.colItemSubTotal.Name = "colItemSubTotal";
            this.colItemSubTotal.ReadOnly = true;
            this.colItemSubTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemSubTotal.Width = 85;
            // 
            // colItemTotalTax
            // 
            this.colItemTotalTax.HeaderText = "TAX_VAT";
            this.colItemTotalTax.Name = "colItemTotalTax";
            this.colItemTotalTax.ReadOnly = true;
            this.colItemTotalTax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colItemTotal
            // 
            this.colItemTotal.HeaderText = "ITEM_TOTAL";
            this.colItemTotal.Name = "colItemTotal";
            this.colItemTotal.ReadOnly = true;
            this.colItemTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colItemExpiryDate
            // 
            this.colItemExpiryDate.HeaderText = "EXPIRY_DATE";
            this.colItemExpiryDate.Name = "colItemExpiryDate";
            this.colItemExpiryDate.ReadOnly = true;
            this.colItemExpiryDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PurchaseOrderGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.DGVItems);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PurchaseOrderGrid";
            this.Size = new System.Drawing.Size(800, 400);
            this.Load += new System.EventHandler(this.SaleOrderControlL_Load);
            this.ParentChanged += new System.EventHandler(this.SaleOrderControl_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.DGVItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView DGVItems;
        private System.Windows.Forms.DataGridViewImageColumn DeleteImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitPrice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTaxIncl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitNetPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemSubTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemTotalTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemExpiryDate;
    }
}
