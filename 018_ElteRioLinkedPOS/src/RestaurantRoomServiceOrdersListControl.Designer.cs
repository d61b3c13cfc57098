namespace ElteRio.LinkedPOS
{
    partial class RestaurantRoomServiceOrdersListControl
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
            ElteRio.Windows.CGridColumn colOrderNumber = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colFloorName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colTableOrRoomName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCreatedDate = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCreatedByName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colModifiedDate = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colModifiedByName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colSalesDeskName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colStageName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colStatusName = new ElteRio.Windows.CGridColumn();
            this.dgvOrdersList = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // dgvOrdersList
            // 
            this.dgvOrdersList._ActiveRow = null;
            colOrderNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderNumber.AllowFilter = true;
            colOrderNumber.AllowSorting = true;
            colOrderNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOrderNumber.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOrderNumber.DataPropertyName = "OrderNumber";
            colOrderNumber.DisplayFormat = "";
            colOrderNumber.DisplayName = "ORDER_NUMBER";
            colOrderNumber.DisplayOrder = 0;
            colOrderNumber.Expression = "";
            colOrderNumber.ReadOnly = true;
            colOrderNumber.Visible = true;
            colOrderNumber.Width = 125;
            colOrderNumber.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colFloorName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colFloorName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colFloorName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colFloorName.AllowFilter = true;
            colFloorName.AllowSorting = true;
            colFloorName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colFloorName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colFloorName.DataPropertyName = "FloorName";
            colFloorName.DisplayFormat = "";
            colFloorName.DisplayName = "FLOOR";
            colFloorName.DisplayOrder = 1;
            colFloorName.Expression = "";
            colFloorName.ReadOnly = true;
            colFloorName.Visible = true;
            colFloorName.Width = 150;
            colFloorName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colTableOrRoomName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colTableOrRoomName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colTableOrRoomName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colTableOrRoomName.AllowFilter = true;
            colTableOrRoomName.AllowSorting = true;
            colTableOrRoomName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colTableOrRoomName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colTableOrRoomName.DataPropertyName = "TableOrRoomName";
            colTableOrRoomName.DisplayFormat = "";
            colTableOrRoomName.DisplayName = "UNIT";
            colTableOrRoomName.DisplayOrder = 2;
            colTableOrRoomName.Expression = "";
            colTableOrRoomName.ReadOnly = true;
            colTableOrRoomName.Visible = true;
            colTableOrRoomName.Width = 150;
            colTableOrRoomName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCreatedDate._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCreatedDate._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCreatedDate._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCreatedDate.AllowFilter = true;
            colCreatedDate.AllowSorting = true;
            colCreatedDate.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colCreatedDate.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colCreatedDate.DataPropertyName = "CreatedDate";
            colCreatedDate.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colCreatedDate.DisplayName = "CREATED_DATE";
            colCreatedDate.DisplayOrder = 3;
            colCreatedDate.Expression = "";
            colCreatedDate.ReadOnly = true;
            colCreatedDate.Visible = true;
            colCreatedDate.Width = 175;
            colCreatedDate.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCreatedByName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCreatedByName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCreatedByName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCreatedByName.AllowFilter = true;
            colCreatedByName.AllowSorting = true;
            colCreatedByName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCreatedByName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCreatedByName.DataPropertyName = "CreatedByName";
            colCreatedByName.DisplayFormat = "";
            colCreatedByName.DisplayName = "CREATED_BY";
            colCreatedByName.DisplayOrder = 4;
            colCreatedByName.Expression = "";
            colCreatedByName.ReadOnly = true;
            colCreatedByName.Visible = true;
            colCreatedByName.Width = 100;
            colCreatedByName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colModifiedDate._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colModifiedDate._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colModifiedDate._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colModifiedDate.AllowFilter = true;
            colModifiedDate.AllowSorting = true;
            colModifiedDate.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colModifiedDate.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colModifiedDate.DataPropertyName = "ModifiedDate";
            colModifiedDate.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colModifiedDate.DisplayName = "MODIFIED_DATE";
            colModifiedDate.DisplayOrder = 5;
            colModifiedDate.Expression = "";
            colModifiedDate.ReadOnly = true;
            colModifiedDate.Visible = true;
            colModifiedDate.Width = 175;
            colModifiedDate.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colModifiedByName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colModifiedByName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colModifiedByName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colModifiedByName.AllowFilter = true;
            colModifiedByName.AllowSorting = true;
            colModifiedByName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colModifiedByName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colModifiedByName.DataPropertyName = "ModifiedByName";
            colModifiedByName.DisplayFormat = "";
            colModifiedByName.DisplayName = "MODIFIED_BY";
            colModifiedByName.DisplayOrder = 6;
            colModifiedByName.Expression = "";
            colModifiedByName.ReadOnly = true;
            colModifiedByName.Visible = true;
            colModifiedByName.Width = 100;
            colModifiedByName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colSalesDeskName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSalesDeskName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colSalesDeskName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSalesDeskName.AllowFilter = true;
            colSalesDeskName.AllowSorting = true;
            colSalesDeskName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colSalesDeskName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colSalesDeskName.DataPropertyName = "SalesDeskName";
            colSalesDeskName.DisplayFormat = "";
            colSalesDeskName.DisplayName = "SALES_DESK";
            colSalesDeskName.DisplayOrder = 7;
            colSalesDeskName.Expression = "";
            colSalesDeskName.ReadOnly = true;
            colSalesDeskName.Visible = true;
            colSalesDeskName.Width = 100;
            colSalesDeskName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colStageName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colStageName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colStageName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colStageName.AllowFilter = true;
            colStageName.AllowSorting = true;
            colStageName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colStageName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colStageName.DataPropertyName = "RestuOrderStageName";
            colStageName.DisplayFormat = "";
            colStageName.DisplayName = "STAGE";
            colStageName.DisplayOrder = 8;
            colStageName.Expression = "";
            colStageName.ReadOnly = true;
            colStageName.Visible = true;
            colStageName.Width = 100;
            colStageName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colStatusName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colStatusName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colStatusName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colStatusName.AllowFilter = true;
            colStatusName.AllowSorting = true;
            colStatusName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colStatusName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colStatusName.DataPropertyName = "RestuOrderStatusName";
            colStatusName.DisplayFormat = "";
            colStatusName.DisplayName = "STATUS";
            colStatusName.DisplayOrder = 9;
            colStatusName.Expression = "";
            colStatusName.ReadOnly = true;
            colStatusName.Visible = true;
            colStatusName.Width = 100;
            colStatusName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.dgvOrdersList._Columns = new ElteRio.Windows.CGridColumn[] {
        colOrderNumber,
        colFloorName,
        colTableOrRoomName,
        colCreatedDate,
        colCreatedByName,
        colModifiedDate,
        colModifiedByName,
        colSalesDeskName,
        colStageName,
        colStatusName};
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
            // RestaurantRoomServiceOrdersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvOrdersList);
            this.Name = "RestaurantRoomServiceOrdersListControl";
            this.Size = new System.Drawing.Size(750, 375);
            this.Load += new System.EventHandler(this.RestaurantRoomServiceOrdersListControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private ElteRio.Windows.GridViewSimple dgvOrdersList;
    }
}
