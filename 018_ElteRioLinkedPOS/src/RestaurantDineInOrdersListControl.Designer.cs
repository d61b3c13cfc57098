namespace ElteRio.LinkedPOS
{
    partial class RestaurantDineInOrdersListControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvOrdersList = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // dgvOrdersList
            // 
            this.dgvOrdersList._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "OrderNumber",
        DisplayFormat = "",
        DisplayName = "ORDER_NUMBER",
        DisplayOrder = 0,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 125,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "FloorName",
        DisplayFormat = "",
        DisplayName = "FLOOR",
        DisplayOrder = 1,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 150,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "TableOrRoomName",
        DisplayFormat = "",
        DisplayName = "TABLE",
        DisplayOrder = 2,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 150,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
        ContentType = ElteRio.Windows.enGridColumnContentType.DateTime,
        DataPropertyName = "CreatedDate",
        DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt",
        DisplayName = "CREATED_DATE",
        DisplayOrder = 3,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 175,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "CreatedByName",
        DisplayFormat = "",
        DisplayName = "CREATED_BY",
        DisplayOrder = 4,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 100,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
        ContentType = ElteRio.Windows.enGridColumnContentType.DateTime,
        DataPropertyName = "ModifiedDate",
        DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt",
        DisplayName = "MODIFIED_DATE",
        DisplayOrder = 5,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 175,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "ModifiedByName",
        DisplayFormat = "",
        DisplayName = "MODIFIED_BY",
        DisplayOrder = 6,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 100,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "SalesDeskName",
        DisplayFormat = "",
        DisplayName = "SALES_DESK",
        DisplayOrder = 7,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 100,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "RestuOrderStageName",
        DisplayFormat = "",
        DisplayName = "STAGE",
        DisplayOrder = 8,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 100,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() {
        AllowFilter = true,
        AllowSorting = true,
        ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
        ContentType = ElteRio.Windows.enGridColumnContentType.Text,
        DataPropertyName = "RestuOrderStatusName",
        DisplayFormat = "",
        DisplayName = "STATUS",
        DisplayOrder = 9,
        _Increment = new decimal(new int[] {
        1,
        0,
        0,
        0}),
        Expression = "",
        _MaximumValue = new decimal(new int[] {
        2147483647,
        0,
        0,
        0}),
        _MinimumValue = new decimal(new int[] {
        0,
        0,
        0,
        0}),
        ReadOnly = true,
        Visible = true,
        Width = 100,
        WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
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
            // RestaurantDineInOrdersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvOrdersList);
            this.Name = "RestaurantDineInOrdersListControl";
            this.Size = new System.Drawing.Size(750, 375);
            this.Load += new System.EventHandler(this.RestaurantDineInOrdersListControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple dgvOrdersList;
    }
}
