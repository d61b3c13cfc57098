namespace ElteRio.LinkedPOS
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ElteRio.LinkedPOS.Properties;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.Common;
    using ElteRio.Barcoder;
    using ElteRio.Windows;

    partial class SaleOrderGrid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleOrderGrid));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GridSaleOrderItems = new System.Windows.Forms.DataGridView();
            this.DeleteImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddlInfo = new System.Windows.Forms.DataGridViewImageColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GridSaleOrderItems)).BeginInit();
            this.SuspendLayout();
            // 
            // GridSaleOrderItems
            // 
            this.GridSaleOrderItems.AllowUserToAddRows = false;
            this.GridSaleOrderItems.AllowUserToDeleteRows = false;
            this.GridSaleOrderItems.AllowUserToResizeRows = false;
            this.GridSaleOrderItems.BackgroundColor = System.Drawing.Color.White;
            this.GridSaleOrderItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridSaleOrderItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GridSaleOrderItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.GridSaleOrderItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.GridSaleOrderItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeleteImage,
            this.Serial,
            this.Item_Code,
            this.ItemName,
            this.AddlInfo,
            this.Price,
            this.Qty,
            this.DiscountAmt,
            this.TaxAmt,
            this.ItemTotal});
            this.GridSaleOrderItems.Dock = DockStyle.Fill;
            this.GridSaleOrderItems.EditMode = DataGridViewEditMode.EditOnEnter;
            this.GridSaleOrderItems.Location = new System.Drawing.Point(0, 0);
            this.GridSaleOrderItems.MultiSelect = false;
            this.GridSaleOrderItems.Name = "GridSaleOrderItems";
            this.GridSaleOrderItems.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.GridSaleOrderItems.RowHeadersVisible = false;
            this.GridSaleOrderItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridSaleOrderItems.Size = new System.Drawing.Size(689, 300);
            this.GridSaleOrderItems.TabIndex = 2;
            this.GridSaleOrderItems.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.SaleOrderItems_CellMouseClick);
            this.GridSaleOrderItems.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.SaleOrderItems_CellMouseEnter);
            this.GridSaleOrderItems.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.SaleOrderItems_CellMouseLeave);
            this.GridSaleOrderItems.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.SaleOrderItems_RowsAdded);
            this.GridSaleOrderItems.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.SaleOrderItems_RowsRemoved);
            this.GridSaleOrderItems.MouseMove += new MouseEventHandler(this.SaleOrderItems_MouseMove);
            // 
            // DeleteImage
            // 
            this.DeleteImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle9.NullValue")));
            this.DeleteImage.DefaultCellStyle = dataGridViewCellStyle1;
            this.DeleteImage.Frozen = true;
            this.DeleteImage.HeaderText = "";
            this.DeleteImage.MinimumWidth = 18;
            this.DeleteImage.Name = "DeleteImage";
            this.DeleteImage.ReadOnly = true;
            this.DeleteImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeleteImage.ToolTipText = "Remove Item";
            this.DeleteImage.Width = 18;
            // 
            // Serial
            // 
            this.Serial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Serial.Frozen = true;
            this.Serial.HeaderText = "Serial";
            this.Serial.Name = "Serial";
            this.Serial.ReadOnly = true;
            this.Serial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Serial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Serial.Width = 60;
            // 
            // Item_Code
            // 
            this.Item_Code.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Item_Code.Frozen = true;
            this.Item_Code.HeaderText = "Item_Code";
            this.Item_Code.Name = "Item_Code";
            this.Item_Code.ReadOnly = true;
            // 
            // ItemName
            // 
            this.ItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ItemName.Frozen = true;
            this.ItemName.HeaderText = "Item_Name";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemName.Width = 200;
            // 
            // AddlInfo
            // 
            this.AddlInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle10.NullValue")));
            this.AddlInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.AddlInfo.Frozen = true;
            this.AddlInfo.HeaderText = "";
            this.AddlInfo.MinimumWidth = 18;
            this.AddlInfo.Name = "AddlInfo";
            this.AddlInfo.ReadOnly = true;
            this.AddlInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AddlInfo.ToolTipText = "Additional Information";
            this.AddlInfo.Width = 18;
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Price.Frozen = true;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Price.ToolTipText = "Price";
            this.Price.Width = 65;
            // 
            // Qty
            // 
            this.Qty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Qty.Frozen = true;
            this.Qty.HeaderText = "Quantity";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Qty.ToolTipText = "Quantity";
            this.Qty.Width = 75;
            // 
            // DiscountAmt
            // 
            this.DiscountAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DiscountAmt.Frozen = true;
            this.DiscountAmt.HeaderText = "Discount";
            this.DiscountAmt.Name = "DiscountAmt";
            this.DiscountAmt.ReadOnly = true;
            this.DiscountAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DiscountAmt.ToolTipText = "Discount";
            // 
            // TaxAmt
            // 
            this.TaxAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TaxAmt.Frozen = true;
            this.TaxAmt.HeaderText = "Tax";
            this.TaxAmt.Name = "TaxAmt";
            this.TaxAmt.ReadOnly = true;
            this.TaxAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TaxAmt.ToolTipText = "Tax";
            this.TaxAmt.Width = 65;
            // 
            // ItemTotal
            // 
            this.ItemTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ItemTotal.Frozen = true;
            this.ItemTotal.HeaderText = "Item_Total";
            this.ItemTotal.Name = "ItemTotal";
            this.ItemTotal.ReadOnly = true;
            this.ItemTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemTotal.ToolTipText = "Item Total";
            // 
            // SaleOrderGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.GridSaleOrderItems);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SaleOrderGrid";
            this.Size = new System.Drawing.Size(689, 300);
            this.Load += new System.EventHandler(this.SaleOrderGrid_Load);
            this.ParentChanged += new System.EventHandler(this.SaleOrderGrid_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.GridSaleOrderItems)).EndInit();
            this.ResumeLayout(false);

       }
        #endregion

        private System.Windows.Forms.DataGridView GridSaleOrderItems;
        private DataGridViewImageColumn DeleteImage;
        private DataGridViewTextBoxColumn Serial;
        private DataGridViewTextBoxColumn Item_Code;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewImageColumn AddlInfo;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn DiscountAmt;
        private DataGridViewTextBoxColumn TaxAmt;
        private DataGridViewTextBoxColumn ItemTotal;
    }
}
