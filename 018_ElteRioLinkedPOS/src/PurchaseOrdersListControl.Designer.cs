namespace ElteRio.LinkedPOS
{
    partial class PurchaseOrdersListControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn orderNumberColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn referenceNumberColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn supplierColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn totalQuantityColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn createdDateColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn subTotalColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn taxColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn totalColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn statusColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn typeColumn = new ElteRio.Windows.CGridColumn();
            this.PurchasesGrid = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // PurchasesGrid
            // 
            this.PurchasesGrid._ActiveRow = null;
            this.PurchasesGrid._AllowMultipleRowSelection = false;
            orderNumberColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            orderNumberColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            orderNumberColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            orderNumberColumn.AllowFilter = true;
            orderNumberColumn.AllowSorting = true;
            orderNumberColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            orderNumberColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            orderNumberColumn.DataPropertyName = "PurchaseOrderNumber";
            orderNumberColumn.DisplayFormat = "";
            orderNumberColumn.DisplayName = "ORDER_NUMBER";
            orderNumberColumn.DisplayOrder = 0;
            orderNumberColumn.Expression = "";
            orderNumberColumn.ReadOnly = true;
            orderNumberColumn.Visible = true;
            orderNumberColumn.Width = 125;
            orderNumberColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            referenceNumberColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            referenceNumberColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            referenceNumberColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            referenceNumberColumn.AllowFilter = true;
            referenceNumberColumn.AllowSorting = true;
            referenceNumberColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            referenceNumberColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            referenceNumberColumn.DataPropertyName = "ReferenceNumber";
            referenceNumberColumn.DisplayFormat = "";
            referenceNumberColumn.DisplayName = "REFERENCE_NUMBER";
            referenceNumberColumn.DisplayOrder = 1;
            referenceNumberColumn.Expression = "";
            referenceNumberColumn.ReadOnly = true;
            referenceNumberColumn.Visible = true;
            referenceNumberColumn.Width = 125;
            referenceNumberColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            supplierColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            supplierColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            supplierColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            supplierColumn.AllowFilter = true;
            supplierColumn.AllowSorting = true;
            supplierColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            supplierColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            supplierColumn.DataPropertyName = "PurchasedFromAccountName";
            supplierColumn.DisplayFormat = "";
            supplierColumn.DisplayName = "SUPPLIER";
            supplierColumn.DisplayOrder = 2;
            supplierColumn.Expression = "";
            supplierColumn.ReadOnly = true;
            supplierColumn.Visible = true;
            supplierColumn.Width = 200;
            supplierColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            totalQuantityColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            totalQuantityColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            totalQuantityColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            totalQuantityColumn.AllowFilter = true;
            totalQuantityColumn.AllowSorting = true;
            totalQuantityColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            totalQuantityColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            totalQuantityColumn.DataPropertyName = "TotalQuantity";
            totalQuantityColumn.DisplayFormat = "0";
            totalQuantityColumn.DisplayName = "TOTAL_QUANTITY";
            totalQuantityColumn.DisplayOrder = 3;
            totalQuantityColumn.Expression = "";
            totalQuantityColumn.ReadOnly = true;
            totalQuantityColumn.Visible = true;
            totalQuantityColumn.Width = 100;
            totalQuantityColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            createdDateColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            createdDateColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            createdDateColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            createdDateColumn.AllowFilter = true;
            createdDateColumn.AllowSorting = true;
            createdDateColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            createdDateColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            createdDateColumn.DataPropertyName = "CreatedOnDateTime";
            createdDateColumn.DisplayFormat = "M/d/yyyy";
            createdDateColumn.DisplayName = "CREATED_DATE";
            createdDateColumn.DisplayOrder = 4;
            createdDateColumn.Expression = "";
            createdDateColumn.ReadOnly = true;
            createdDateColumn.Visible = true;
            createdDateColumn.Width = 125;
            createdDateColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            subTotalColumn._DecimalPlaces = 2;
            subTotalColumn._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            subTotalColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            subTotalColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            subTotalColumn.AllowFilter = true;
            subTotalColumn.AllowSorting = true;
            subTotalColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            subTotalColumn.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            subTotalColumn.DataPropertyName = "GrandSubTotal";
            subTotalColumn.DisplayFormat = "0.00";
            subTotalColumn.DisplayName = "SUB_TOTAL";
            subTotalColumn.DisplayOrder = 5;
            subTotalColumn.Expression = "";
            subTotalColumn.ReadOnly = true;
            subTotalColumn.Visible = true;
            subTotalColumn.Width = 100;
            subTotalColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            taxColumn._DecimalPlaces = 2;
            taxColumn._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            taxColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            taxColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            taxColumn.AllowFilter = true;
            taxColumn.AllowSorting = true;
            taxColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            taxColumn.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            taxColumn.DataPropertyName = "GrandTaxAmount";
            taxColumn.DisplayFormat = "0.00";
            taxColumn.DisplayName = "TAX_VAT";
            taxColumn.DisplayOrder = 6;
            taxColumn.Expression = "";
            taxColumn.ReadOnly = true;
            taxColumn.Visible = true;
            taxColumn.Width = 100;
            taxColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            totalColumn._DecimalPlaces = 2;
            totalColumn._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            totalColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            totalColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            totalColumn.AllowFilter = true;
            totalColumn.AllowSorting = true;
            totalColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            totalColumn.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            totalColumn.DataPropertyName = "GrandTotal";
            totalColumn.DisplayFormat = "0.00";
            totalColumn.DisplayName = "TOTAL";
            totalColumn.DisplayOrder = 7;
            totalColumn.Expression = "";
            totalColumn.ReadOnly = true;
            totalColumn.Visible = true;
            totalColumn.Width = 100;
            totalColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            statusColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            statusColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            statusColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            statusColumn.AllowFilter = true;
            statusColumn.AllowSorting = true;
            statusColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            statusColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            statusColumn.DataPropertyName = "PurchaseOrderStatusName";
            statusColumn.DisplayFormat = "";
            statusColumn.DisplayName = "STATUS";
            statusColumn.DisplayOrder = 8;
            statusColumn.Expression = "";
            statusColumn.ReadOnly = true;
            statusColumn.Visible = true;
            statusColumn.Width = 100;
            statusColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            typeColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            typeColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            typeColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            typeColumn.AllowFilter = true;
            typeColumn.AllowSorting = true;
            typeColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            typeColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            typeColumn.DataPropertyName = "OrderTypeName";
            typeColumn.DisplayFormat = "";
            typeColumn.DisplayName = "TYPE";
            typeColumn.DisplayOrder = 9;
            typeColumn.Expression = "";
            typeColumn.ReadOnly = true;
            typeColumn.Visible = true;
            typeColumn.Width = 100;
            typeColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.PurchasesGrid._Columns = new ElteRio.Windows.CGridColumn[] {
                orderNumberColumn,
                referenceNumberColumn,
                supplierColumn,
                totalQuantityColumn,
                createdDateColumn,
                subTotalColumn,
                taxColumn,
                totalColumn,
                statusColumn,
                typeColumn};
            this.PurchasesGrid._HeadingText = "PURCHASES";
            this.PurchasesGrid._SelectedFilter = null;
            this.PurchasesGrid._ShowCopyButton = true;
            this.PurchasesGrid._ShowDefaultImageButton = false;
            this.PurchasesGrid._ShowDeleteButton = false;
            this.PurchasesGrid._ShowOkButton = false;
            this.PurchasesGrid._ShowOnlineButton = false;
            this.PurchasesGrid._ShowViewButton = false;
            this.PurchasesGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PurchasesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PurchasesGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PurchasesGrid.IsActiveAcontrol = false;
            this.PurchasesGrid.Location = new System.Drawing.Point(0, 0);
            this.PurchasesGrid.Margin = new System.Windows.Forms.Padding(0);
            this.PurchasesGrid.MinimumSize = new System.Drawing.Size(117, 115);
            this.PurchasesGrid.Name = "PurchasesGrid";
            this.PurchasesGrid.Size = new System.Drawing.Size(700, 450);
            this.PurchasesGrid.TabIndex = 0;
            this.PurchasesGrid._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.PurchasesGrid__OnGridViewLoad);
            this.PurchasesGrid._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.PurchasesGrid__OnPageDataNeeded);
            this.PurchasesGrid._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.PurchasesGrid__OnGridViewFilter);
            this.PurchasesGrid._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.PurchasesGrid__OnNewButtonClicked);
            this.PurchasesGrid._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.PurchasesGrid__OnEditButtonClicked);
            this.PurchasesGrid._OnCopyButtonClicked += new ElteRio.Windows.CopyButtonClicked(this.PurchasesGrid__OnCopyButtonClicked);
            this.PurchasesGrid._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.PurchasesGrid__OnRowDoubleClicked);
            // 
            // PurchaseOrdersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PurchasesGrid);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PurchaseOrdersListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewPaged PurchasesGrid;
    }
}
