namespace ElteRio.LinkedPOS {
    partial class RestaurantTakeAwayOrdersListControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ElteRio.Windows.CGridColumn orderNumberColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn customerColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn createdDateColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn createdByColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn modifiedDateColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn modifiedByColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn salesDeskColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn stageColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn statusColumn = new ElteRio.Windows.CGridColumn();
            this.dgvOrdersList = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // orderNumberColumn
            // 
            orderNumberColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            orderNumberColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            orderNumberColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            orderNumberColumn.AllowFilter = true;
            orderNumberColumn.AllowSorting = true;
            orderNumberColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            orderNumberColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            orderNumberColumn.DataPropertyName = "OrderNumber";
            orderNumberColumn.DisplayFormat = "";
            orderNumberColumn.DisplayName = "ORDER_NUMBER";
            orderNumberColumn.DisplayOrder = 0;
            orderNumberColumn.Expression = "";
            orderNumberColumn.ReadOnly = true;
            orderNumberColumn.Visible = true;
            orderNumberColumn.Width = 125;
            orderNumberColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // customerColumn
            // 
            customerColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            customerColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            customerColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            customerColumn.AllowFilter = true;
            customerColumn.AllowSorting = true;
            customerColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            customerColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            customerColumn.DataPropertyName = "AccountName";
            customerColumn.DisplayFormat = "";
            customerColumn.DisplayName = "CUSTOMER";
            customerColumn.DisplayOrder = 1;
            customerColumn.Expression = "";
            customerColumn.ReadOnly = true;
            customerColumn.Visible = true;
            customerColumn.Width = 200;
            customerColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // createdDateColumn
            // 
            createdDateColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            createdDateColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            createdDateColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            createdDateColumn.AllowFilter = true;
            createdDateColumn.AllowSorting = true;
            createdDateColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            createdDateColumn.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            createdDateColumn.DataPropertyName = "CreatedDate";
            createdDateColumn.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            createdDateColumn.DisplayName = "CREATED_DATE";
            createdDateColumn.DisplayOrder = 2;
            createdDateColumn.Expression = "";
            createdDateColumn.ReadOnly = true;
            createdDateColumn.Visible = true;
            createdDateColumn.Width = 175;
            createdDateColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // createdByColumn
            // 
            createdByColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            createdByColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            createdByColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            createdByColumn.AllowFilter = true;
            createdByColumn.AllowSorting = true;
            createdByColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            createdByColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            createdByColumn.DataPropertyName = "CreatedByName";
            createdByColumn.DisplayFormat = "";
            createdByColumn.DisplayName = "CREATED_BY";
            createdByColumn.DisplayOrder = 3;
            createdByColumn.Expression = "";
            createdByColumn.ReadOnly = true;
            createdByColumn.Visible = true;
            createdByColumn.Width = 100;
            createdByColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // modifiedDateColumn
            // 
            modifiedDateColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            modifiedDateColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            modifiedDateColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            modifiedDateColumn.AllowFilter = true;
            modifiedDateColumn.AllowSorting = true;
            modifiedDateColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            modifiedDateColumn.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            modifiedDateColumn.DataPropertyName = "ModifiedDate";
            modifiedDateColumn.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            modifiedDateColumn.DisplayName = "MODIFIED_DATE";
            modifiedDateColumn.DisplayOrder = 4;
            modifiedDateColumn.Expression = "";
            modifiedDateColumn.ReadOnly = true;
            modifiedDateColumn.Visible = true;
            modifiedDateColumn.Width = 175;
            modifiedDateColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // modifiedByColumn
            // 
            modifiedByColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            modifiedByColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            modifiedByColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            modifiedByColumn.AllowFilter = true;
            modifiedByColumn.AllowSorting = true;
            modifiedByColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            modifiedByColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            modifiedByColumn.DataPropertyName = "ModifiedByName";
            modifiedByColumn.DisplayFormat = "";
            modifiedByColumn.DisplayName = "MODIFIED_BY";
            modifiedByColumn.DisplayOrder = 5;
            modifiedByColumn.Expression = "";
            modifiedByColumn.ReadOnly = true;
            modifiedByColumn.Visible = true;
            modifiedByColumn.Width = 100;
            modifiedByColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // salesDeskColumn
            // 
            salesDeskColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            salesDeskColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            salesDeskColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            salesDeskColumn.AllowFilter = true;
            salesDeskColumn.AllowSorting = true;
            salesDeskColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            salesDeskColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            salesDeskColumn.DataPropertyName = "SalesDeskName";
            salesDeskColumn.DisplayFormat = "";
            salesDeskColumn.DisplayName = "SALES_DESK";
            salesDeskColumn.DisplayOrder = 6;
            salesDeskColumn.Expression = "";
            salesDeskColumn.ReadOnly = true;
            salesDeskColumn.Visible = true;
            salesDeskColumn.Width = 100;
            salesDeskColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // stageColumn
            // 
            stageColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            stageColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            stageColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            stageColumn.AllowFilter = true;
            stageColumn.AllowSorting = true;
            stageColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            stageColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            stageColumn.DataPropertyName = "RestuOrderStageName";
            stageColumn.DisplayFormat = "";
            stageColumn.DisplayName = "STAGE";
            stageColumn.DisplayOrder = 7;
            stageColumn.Expression = "";
            stageColumn.ReadOnly = true;
            stageColumn.Visible = true;
            stageColumn.Width = 100;
            stageColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // statusColumn
            // 
            statusColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            statusColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            statusColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            statusColumn.AllowFilter = true;
            statusColumn.AllowSorting = true;
            statusColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            statusColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            statusColumn.DataPropertyName = "RestuOrderStatusName";
            statusColumn.DisplayFormat = "";
            statusColumn.DisplayName = "STATUS";
            statusColumn.DisplayOrder = 8;
            statusColumn.Expression = "";
            statusColumn.ReadOnly = true;
            statusColumn.Visible = true;
            statusColumn.Width = 100;
            statusColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // dgvOrdersList
            // 
            this.dgvOrdersList._Columns = new ElteRio.Windows.CGridColumn[] {
                orderNumberColumn,
                customerColumn,
                createdDateColumn,
                createdByColumn,
                modifiedDateColumn,
                modifiedByColumn,
                salesDeskColumn,
                stageColumn,
                statusColumn};
            this.dgvOrdersList._HeadingText = "ORDERS_LIST";
            this.dgvOrdersList._SelectedFilter = null;
            this.dgvOrdersList._ShowDefaultImageButton = false;
            this.dgvOrdersList._ShowDeleteButton = false;
            this.dgvOrdersList._ShowNewButton = false;
            this.dgvOrdersList._ShowOkButton = false;
            this.dgvOrdersList._ShowViewButton = false;
            this.dgvOrdersList._StatusText = "Status";
            this.dgvOrdersList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dgvOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrdersList.IsActiveAcontrol = false;
            this.dgvOrdersList.Location = new System.Drawing.Point(0, 0);
            this.dgvOrdersList.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOrdersList.MinimumSize = new System.Drawing.Size(208, 198);
            this.dgvOrdersList.Name = "dgvOrdersList";
            this.dgvOrdersList.Size = new System.Drawing.Size(750, 375);
            this.dgvOrdersList.TabIndex = 2;
            this.dgvOrdersList._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.dgvOrdersList__OnGridViewLoad);
            this.dgvOrdersList._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.dgvOrdersList__OnGridViewFilter);
            this.dgvOrdersList._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.dgvOrdersList__OnEditButtonClicked);
            this.dgvOrdersList._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.dgvOrdersList__OnRowDoubleClicked);
            // 
            // RestaurantTakeAwayOrdersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvOrdersList);
            this.Name = "RestaurantTakeAwayOrdersListControl";
            this.Size = new System.Drawing.Size(750, 375);
            this.Load += new System.EventHandler(this.RestaurantTakeAwayOrdersListControl_Load);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.GridViewSimple dgvOrdersList;
    }
}
