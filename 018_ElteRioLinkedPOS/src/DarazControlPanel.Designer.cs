namespace ElteRio.LinkedPOS
{
    partial class DarazControlPanel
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
            ElteRio.Windows.CGridColumn colOrderSerial = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderNumber = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderTotal = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderCreatedAt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderUpdatedAt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderCancelledAt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderFinancialStatus = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colOrderFulfillmentStatus = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCustomerFirstName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCustomerLastName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCustomerPhone = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCustomerEmail = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colCustomerState = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProductTitle = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProductType = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProductCreatedAt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProductPublishedAt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProductModifiedAt = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colProductStatus = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventorySku = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventoryBarcode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventoryTitle = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventoryPrice = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventoryQuantity = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventoryItemCode = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventoryItemName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colInventoryStockAvailable = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colLocationName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colLocationPhone = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colLocationCity = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colLocationProvince = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn colLocationCountry = new ElteRio.Windows.CGridColumn();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabOrders = new System.Windows.Forms.TabPage();
            this.pnlTabOrders = new ElteRio.Windows.PanelEx();
            this.GridOrders = new ElteRio.Windows.GridViewPaged();
            this.tabCustomers = new System.Windows.Forms.TabPage();
            this.pnlTabCustomers = new ElteRio.Windows.PanelEx();
            this.GridCustomers = new ElteRio.Windows.GridViewPaged();
            this.tabProducts = new System.Windows.Forms.TabPage();
            this.pnlTabProducts = new ElteRio.Windows.PanelEx();
            this.GridProducts = new ElteRio.Windows.GridViewPaged();
            this.tabInventory = new System.Windows.Forms.TabPage();
            this.pnlTabInventory = new ElteRio.Windows.PanelEx();
            this.GridInventory = new ElteRio.Windows.GridViewPaged();
            this.tabLocations = new System.Windows.Forms.TabPage();
            this.pnlTabLocations = new ElteRio.Windows.PanelEx();
            this.GridLocations = new ElteRio.Windows.GridViewPaged();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.ctrlTab.SuspendLayout();
            this.tabOrders.SuspendLayout();
            this.pnlTabOrders.SuspendLayout();
            this.tabCustomers.SuspendLayout();
            this.pnlTabCustomers.SuspendLayout();
            this.tabProducts.SuspendLayout();
            this.pnlTabProducts.SuspendLayout();
            this.tabInventory.SuspendLayout();
            this.pnlTabInventory.SuspendLayout();
            this.tabLocations.SuspendLayout();
            this.pnlTabLocations.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            this.ctrlTab.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlTab.Controls.Add(this.tabOrders);
            this.ctrlTab.Controls.Add(this.tabCustomers);
            this.ctrlTab.Controls.Add(this.tabProducts);
            this.ctrlTab.Controls.Add(this.tabInventory);
            this.ctrlTab.Controls.Add(this.tabLocations);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(50, 100);
            this.ctrlTab.Location = new System.Drawing.Point(0, 32);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Multiline = true;
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(800, 468);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 0;
            // 
            // tabOrders
            // 
            this.tabOrders.Controls.Add(this.pnlTabOrders);
            this.tabOrders.Location = new System.Drawing.Point(104, 4);
            this.tabOrders.Margin = new System.Windows.Forms.Padding(0);
            this.tabOrders.Name = "tabOrders";
            this.tabOrders.Size = new System.Drawing.Size(692, 460);
            this.tabOrders.TabIndex = 0;
            this.tabOrders.Text = "ORDERS";
            this.tabOrders.UseVisualStyleBackColor = true;
            // 
            // pnlTabOrders
            // 
            this.pnlTabOrders.Controls.Add(this.GridOrders);
            this.pnlTabOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabOrders.Location = new System.Drawing.Point(0, 0);
            this.pnlTabOrders.Name = "pnlTabOrders";
            this.pnlTabOrders.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabOrders.Size = new System.Drawing.Size(692, 460);
            this.pnlTabOrders.TabIndex = 0;
            // 
            // GridOrders
            // 
            this.GridOrders._ActiveRow = null;
            this.GridOrders._AllowMultipleRowSelection = false;
            colOrderSerial._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderSerial._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderSerial._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderSerial.AllowFilter = true;
            colOrderSerial.AllowSorting = true;
            colOrderSerial.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOrderSerial.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOrderSerial.DataPropertyName = "Number";
            colOrderSerial.DisplayFormat = "";
            colOrderSerial.DisplayName = "SERIAL";
            colOrderSerial.DisplayOrder = 0;
            colOrderSerial.Expression = "";
            colOrderSerial.ReadOnly = true;
            colOrderSerial.Visible = true;
            colOrderSerial.Width = 80;
            colOrderSerial.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderNumber.AllowFilter = true;
            colOrderNumber.AllowSorting = true;
            colOrderNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOrderNumber.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOrderNumber.DataPropertyName = "OrderNumber";
            colOrderNumber.DisplayFormat = "0";
            colOrderNumber.DisplayName = "ORDER_NUMBER";
            colOrderNumber.DisplayOrder = 1;
            colOrderNumber.Expression = "";
            colOrderNumber.ReadOnly = true;
            colOrderNumber.Visible = true;
            colOrderNumber.Width = 150;
            colOrderNumber.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderName.AllowFilter = true;
            colOrderName.AllowSorting = true;
            colOrderName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOrderName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOrderName.DataPropertyName = "Name";
            colOrderName.DisplayFormat = "";
            colOrderName.DisplayName = "NAME";
            colOrderName.DisplayOrder = 2;
            colOrderName.Expression = "";
            colOrderName.ReadOnly = true;
            colOrderName.Visible = true;
            colOrderName.Width = 200;
            colOrderName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderTotal._DecimalPlaces = 2;
            colOrderTotal._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colOrderTotal._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderTotal.AllowFilter = true;
            colOrderTotal.AllowSorting = true;
            colOrderTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colOrderTotal.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colOrderTotal.DataPropertyName = "CurrentTotalPrice";
            colOrderTotal.DisplayFormat = "0.00";
            colOrderTotal.DisplayName = "TOTAL";
            colOrderTotal.DisplayOrder = 3;
            colOrderTotal.Expression = "";
            colOrderTotal.ReadOnly = true;
            colOrderTotal.Visible = true;
            colOrderTotal.Width = 100;
            colOrderTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderCreatedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderCreatedAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderCreatedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderCreatedAt.AllowFilter = true;
            colOrderCreatedAt.AllowSorting = true;
            colOrderCreatedAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colOrderCreatedAt.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colOrderCreatedAt.DataPropertyName = "CreatedAt";
            colOrderCreatedAt.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colOrderCreatedAt.DisplayName = "CREATED_DATE";
            colOrderCreatedAt.DisplayOrder = 4;
            colOrderCreatedAt.Expression = "";
            colOrderCreatedAt.ReadOnly = true;
            colOrderCreatedAt.Visible = true;
            colOrderCreatedAt.Width = 100;
            colOrderCreatedAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderUpdatedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderUpdatedAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderUpdatedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderUpdatedAt.AllowFilter = true;
            colOrderUpdatedAt.AllowSorting = true;
            colOrderUpdatedAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colOrderUpdatedAt.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colOrderUpdatedAt.DataPropertyName = "UpdatedAt";
            colOrderUpdatedAt.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colOrderUpdatedAt.DisplayName = "MODIFIED_DATE";
            colOrderUpdatedAt.DisplayOrder = 5;
            colOrderUpdatedAt.Expression = "";
            colOrderUpdatedAt.ReadOnly = true;
            colOrderUpdatedAt.Visible = true;
            colOrderUpdatedAt.Width = 100;
            colOrderUpdatedAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderCancelledAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderCancelledAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderCancelledAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderCancelledAt.AllowFilter = true;
            colOrderCancelledAt.AllowSorting = true;
            colOrderCancelledAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOrderCancelledAt.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOrderCancelledAt.DataPropertyName = "CancelledAt";
            colOrderCancelledAt.DisplayFormat = "";
            colOrderCancelledAt.DisplayName = "CANCELLED_DATE";
            colOrderCancelledAt.DisplayOrder = 6;
            colOrderCancelledAt.Expression = "";
            colOrderCancelledAt.ReadOnly = true;
            colOrderCancelledAt.Visible = true;
            colOrderCancelledAt.Width = 100;
            colOrderCancelledAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderFinancialStatus._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderFinancialStatus._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderFinancialStatus._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderFinancialStatus.AllowFilter = true;
            colOrderFinancialStatus.AllowSorting = true;
            colOrderFinancialStatus.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOrderFinancialStatus.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOrderFinancialStatus.DataPropertyName = "FinancialStatus";
            colOrderFinancialStatus.DisplayFormat = "";
            colOrderFinancialStatus.DisplayName = "FINANCIAL_STATUS";
            colOrderFinancialStatus.DisplayOrder = 7;
            colOrderFinancialStatus.Expression = "";
            colOrderFinancialStatus.ReadOnly = true;
            colOrderFinancialStatus.Visible = true;
            colOrderFinancialStatus.Width = 100;
            colOrderFinancialStatus.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colOrderFulfillmentStatus._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderFulfillmentStatus._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colOrderFulfillmentStatus._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderFulfillmentStatus.AllowFilter = true;
            colOrderFulfillmentStatus.AllowSorting = true;
            colOrderFulfillmentStatus.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colOrderFulfillmentStatus.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colOrderFulfillmentStatus.DataPropertyName = "FulfillmentStatus";
            colOrderFulfillmentStatus.DisplayFormat = "";
            colOrderFulfillmentStatus.DisplayName = "FULFILLMENT_STATUS";
            colOrderFulfillmentStatus.DisplayOrder = 8;
            colOrderFulfillmentStatus.Expression = "";
            colOrderFulfillmentStatus.ReadOnly = true;
            colOrderFulfillmentStatus.Visible = true;
            colOrderFulfillmentStatus.Width = 100;
            colOrderFulfillmentStatus.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridOrders._Columns = new ElteRio.Windows.CGridColumn[] {
                colOrderSerial,
                colOrderNumber,
                colOrderName,
                colOrderTotal,
                colOrderCreatedAt,
                colOrderUpdatedAt,
                colOrderCancelledAt,
                colOrderFinancialStatus,
                colOrderFulfillmentStatus};
            this.GridOrders._HeadingText = "ORDERS";
            this.GridOrders._SelectedFilter = null;
            this.GridOrders._ShowDefaultImageButton = false;
            this.GridOrders._ShowDeleteButton = false;
            this.GridOrders._ShowEditButton = false;
            this.GridOrders._ShowNewButton = false;
            this.GridOrders._ShowOkButton = false;
            this.GridOrders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOrders.IsActiveAcontrol = false;
            this.GridOrders.Location = new System.Drawing.Point(3, 3);
            this.GridOrders.Margin = new System.Windows.Forms.Padding(0);
            this.GridOrders.MinimumSize = new System.Drawing.Size(159, 196);
            this.GridOrders.Name = "GridOrders";
            this.GridOrders.Size = new System.Drawing.Size(686, 454);
            this.GridOrders.TabIndex = 2;
            this.GridOrders._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridOrders__OnGridViewLoad);
            this.GridOrders._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridOrders__OnPageDataNeeded);
            this.GridOrders._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridOrders__OnGridViewFilter);
            this.GridOrders._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridOrders__OnViewButtonClicked);
            this.GridOrders._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridOrders__OnOnlineButtonClicked);
            // 
            // tabCustomers
            // 
            this.tabCustomers.Controls.Add(this.pnlTabCustomers);
            this.tabCustomers.Location = new System.Drawing.Point(104, 4);
            this.tabCustomers.Margin = new System.Windows.Forms.Padding(0);
            this.tabCustomers.Name = "tabCustomers";
            this.tabCustomers.Size = new System.Drawing.Size(692, 460);
            this.tabCustomers.TabIndex = 1;
            this.tabCustomers.Text = "CUSTOMERS";
            this.tabCustomers.UseVisualStyleBackColor = true;
            // 
            // pnlTabCustomers
            // 
            this.pnlTabCustomers.Controls.Add(this.GridCustomers);
            this.pnlTabCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabCustomers.Location = new System.Drawing.Point(0, 0);
            this.pnlTabCustomers.Name = "pnlTabCustomers";
            this.pnlTabCustomers.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabCustomers.Size = new System.Drawing.Size(692, 460);
            this.pnlTabCustomers.TabIndex = 1;
            // 
            // GridCustomers
            // 
            this.GridCustomers._ActiveRow = null;
            this.GridCustomers._AllowMultipleRowSelection = false;
            colCustomerFirstName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCustomerFirstName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCustomerFirstName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCustomerFirstName.AllowFilter = true;
            colCustomerFirstName.AllowSorting = true;
            colCustomerFirstName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCustomerFirstName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCustomerFirstName.DataPropertyName = "FirstName";
            colCustomerFirstName.DisplayFormat = "";
            colCustomerFirstName.DisplayName = "FIRST_NAME";
            colCustomerFirstName.DisplayOrder = 0;
            colCustomerFirstName.Expression = "";
            colCustomerFirstName.ReadOnly = true;
            colCustomerFirstName.Visible = true;
            colCustomerFirstName.Width = 200;
            colCustomerFirstName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCustomerLastName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCustomerLastName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCustomerLastName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCustomerLastName.AllowFilter = true;
            colCustomerLastName.AllowSorting = true;
            colCustomerLastName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCustomerLastName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCustomerLastName.DataPropertyName = "LastName";
            colCustomerLastName.DisplayFormat = "";
            colCustomerLastName.DisplayName = "LAST_NAME";
            colCustomerLastName.DisplayOrder = 1;
            colCustomerLastName.Expression = "";
            colCustomerLastName.ReadOnly = true;
            colCustomerLastName.Visible = true;
            colCustomerLastName.Width = 200;
            colCustomerLastName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCustomerPhone._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCustomerPhone._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCustomerPhone._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCustomerPhone.AllowFilter = true;
            colCustomerPhone.AllowSorting = true;
            colCustomerPhone.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCustomerPhone.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCustomerPhone.DataPropertyName = "Phone";
            colCustomerPhone.DisplayFormat = "";
            colCustomerPhone.DisplayName = "PHONE";
            colCustomerPhone.DisplayOrder = 2;
            colCustomerPhone.Expression = "";
            colCustomerPhone.ReadOnly = true;
            colCustomerPhone.Visible = true;
            colCustomerPhone.Width = 100;
            colCustomerPhone.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCustomerEmail._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCustomerEmail._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCustomerEmail._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCustomerEmail.AllowFilter = true;
            colCustomerEmail.AllowSorting = true;
            colCustomerEmail.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCustomerEmail.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCustomerEmail.DataPropertyName = "Email";
            colCustomerEmail.DisplayFormat = "";
            colCustomerEmail.DisplayName = "EMAIL";
            colCustomerEmail.DisplayOrder = 3;
            colCustomerEmail.Expression = "";
            colCustomerEmail.ReadOnly = true;
            colCustomerEmail.Visible = true;
            colCustomerEmail.Width = 100;
            colCustomerEmail.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colCustomerState._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCustomerState._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colCustomerState._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCustomerState.AllowFilter = true;
            colCustomerState.AllowSorting = true;
            colCustomerState.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colCustomerState.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colCustomerState.DataPropertyName = "State";
            colCustomerState.DisplayFormat = "";
            colCustomerState.DisplayName = "STATE";
            colCustomerState.DisplayOrder = 4;
            colCustomerState.Expression = "";
            colCustomerState.ReadOnly = true;
            colCustomerState.Visible = true;
            colCustomerState.Width = 100;
            colCustomerState.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridCustomers._Columns = new ElteRio.Windows.CGridColumn[] {
                colCustomerFirstName,
                colCustomerLastName,
                colCustomerPhone,
                colCustomerEmail,
                colCustomerState};
            this.GridCustomers._HeadingText = "CUSTOMERS";
            this.GridCustomers._SelectedFilter = null;
            this.GridCustomers._ShowDefaultImageButton = false;
            this.GridCustomers._ShowDeleteButton = false;
            this.GridCustomers._ShowEditButton = false;
            this.GridCustomers._ShowNewButton = false;
            this.GridCustomers._ShowOkButton = false;
            this.GridCustomers._ShowViewButton = false;
            this.GridCustomers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCustomers.IsActiveAcontrol = false;
            this.GridCustomers.Location = new System.Drawing.Point(3, 3);
            this.GridCustomers.Margin = new System.Windows.Forms.Padding(0);
            this.GridCustomers.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridCustomers.Name = "GridCustomers";
            this.GridCustomers.Size = new System.Drawing.Size(686, 454);
            this.GridCustomers.TabIndex = 1;
            this.GridCustomers._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridCustomers__OnGridViewLoad);
            this.GridCustomers._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridCustomers__OnPageDataNeeded);
            this.GridCustomers._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridCustomers__OnGridViewFilter);
            this.GridCustomers._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridCustomers__OnOnlineButtonClicked);
            // 
            // tabProducts
            // 
            this.tabProducts.Controls.Add(this.pnlTabProducts);
            this.tabProducts.Location = new System.Drawing.Point(104, 4);
            this.tabProducts.Name = "tabProducts";
            this.tabProducts.Size = new System.Drawing.Size(692, 460);
            this.tabProducts.TabIndex = 2;
            this.tabProducts.Text = "PRODUCTS";
            this.tabProducts.UseVisualStyleBackColor = true;
            // 
            // pnlTabProducts
            // 
            this.pnlTabProducts.Controls.Add(this.GridProducts);
            this.pnlTabProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabProducts.Location = new System.Drawing.Point(0, 0);
            this.pnlTabProducts.Name = "pnlTabProducts";
            this.pnlTabProducts.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabProducts.Size = new System.Drawing.Size(692, 460);
            this.pnlTabProducts.TabIndex = 2;
            // 
            // GridProducts
            // 
            this.GridProducts._ActiveRow = null;
            this.GridProducts._AllowMultipleRowSelection = false;
            colProductTitle._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProductTitle._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colProductTitle._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProductTitle.AllowFilter = true;
            colProductTitle.AllowSorting = true;
            colProductTitle.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProductTitle.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProductTitle.DataPropertyName = "Title";
            colProductTitle.DisplayFormat = "";
            colProductTitle.DisplayName = "NAME";
            colProductTitle.DisplayOrder = 0;
            colProductTitle.Expression = "";
            colProductTitle.ReadOnly = true;
            colProductTitle.Visible = true;
            colProductTitle.Width = 200;
            colProductTitle.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProductType._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProductType._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colProductType._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProductType.AllowFilter = true;
            colProductType.AllowSorting = true;
            colProductType.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProductType.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProductType.DataPropertyName = "ProductType";
            colProductType.DisplayFormat = "";
            colProductType.DisplayName = "PRODUCT_TYPE";
            colProductType.DisplayOrder = 1;
            colProductType.Expression = "";
            colProductType.ReadOnly = true;
            colProductType.Visible = true;
            colProductType.Width = 150;
            colProductType.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProductCreatedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProductCreatedAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colProductCreatedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProductCreatedAt.AllowFilter = true;
            colProductCreatedAt.AllowSorting = true;
            colProductCreatedAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colProductCreatedAt.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colProductCreatedAt.DataPropertyName = "CreatedAt";
            colProductCreatedAt.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colProductCreatedAt.DisplayName = "CREATED_DATE";
            colProductCreatedAt.DisplayOrder = 2;
            colProductCreatedAt.Expression = "";
            colProductCreatedAt.ReadOnly = true;
            colProductCreatedAt.Visible = true;
            colProductCreatedAt.Width = 100;
            colProductCreatedAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProductPublishedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProductPublishedAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colProductPublishedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProductPublishedAt.AllowFilter = true;
            colProductPublishedAt.AllowSorting = true;
            colProductPublishedAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colProductPublishedAt.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colProductPublishedAt.DataPropertyName = "PublishedAt";
            colProductPublishedAt.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colProductPublishedAt.DisplayName = "PUBLISHED_DATE";
            colProductPublishedAt.DisplayOrder = 3;
            colProductPublishedAt.Expression = "";
            colProductPublishedAt.ReadOnly = true;
            colProductPublishedAt.Visible = true;
            colProductPublishedAt.Width = 100;
            colProductPublishedAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProductModifiedAt._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProductModifiedAt._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colProductModifiedAt._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProductModifiedAt.AllowFilter = true;
            colProductModifiedAt.AllowSorting = true;
            colProductModifiedAt.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colProductModifiedAt.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            colProductModifiedAt.DataPropertyName = "ModifiedAt";
            colProductModifiedAt.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colProductModifiedAt.DisplayName = "MODIFIED_DATE";
            colProductModifiedAt.DisplayOrder = 4;
            colProductModifiedAt.Expression = "";
            colProductModifiedAt.ReadOnly = true;
            colProductModifiedAt.Visible = true;
            colProductModifiedAt.Width = 100;
            colProductModifiedAt.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colProductStatus._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colProductStatus._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colProductStatus._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colProductStatus.AllowFilter = true;
            colProductStatus.AllowSorting = true;
            colProductStatus.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colProductStatus.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colProductStatus.DataPropertyName = "Status";
            colProductStatus.DisplayFormat = "";
            colProductStatus.DisplayName = "STATUS";
            colProductStatus.DisplayOrder = 5;
            colProductStatus.Expression = "";
            colProductStatus.ReadOnly = true;
            colProductStatus.Visible = true;
            colProductStatus.Width = 100;
            colProductStatus.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridProducts._Columns = new ElteRio.Windows.CGridColumn[] {
                colProductTitle,
                colProductType,
                colProductCreatedAt,
                colProductPublishedAt,
                colProductModifiedAt,
                colProductStatus};
            this.GridProducts._HeadingText = "PRODUCTS";
            this.GridProducts._SelectedFilter = null;
            this.GridProducts._ShowDefaultImageButton = false;
            this.GridProducts._ShowDeleteButton = false;
            this.GridProducts._ShowEditButton = false;
            this.GridProducts._ShowNewButton = false;
            this.GridProducts._ShowOkButton = false;
            this.GridProducts._ShowViewButton = false;
            this.GridProducts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProducts.IsActiveAcontrol = false;
            this.GridProducts.Location = new System.Drawing.Point(3, 3);
            this.GridProducts.Margin = new System.Windows.Forms.Padding(0);
            this.GridProducts.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridProducts.Name = "GridProducts";
            this.GridProducts.Size = new System.Drawing.Size(686, 454);
            this.GridProducts.TabIndex = 1;
            this.GridProducts._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridProducts__OnGridViewLoad);
            this.GridProducts._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridProducts__OnPageDataNeeded);
            this.GridProducts._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridProducts__OnGridViewFilter);
            this.GridProducts._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridProducts__OnOnlineButtonClicked);
            // 
            // tabInventory
            // 
            this.tabInventory.Controls.Add(this.pnlTabInventory);
            this.tabInventory.Location = new System.Drawing.Point(104, 4);
            this.tabInventory.Name = "tabInventory";
            this.tabInventory.Size = new System.Drawing.Size(692, 460);
            this.tabInventory.TabIndex = 3;
            this.tabInventory.Text = "INVENTORY";
            this.tabInventory.UseVisualStyleBackColor = true;
            // 
            // pnlTabInventory
            // 
            this.pnlTabInventory.Controls.Add(this.GridInventory);
            this.pnlTabInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabInventory.Location = new System.Drawing.Point(0, 0);
            this.pnlTabInventory.Name = "pnlTabInventory";
            this.pnlTabInventory.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabInventory.Size = new System.Drawing.Size(692, 460);
            this.pnlTabInventory.TabIndex = 3;
            // 
            // GridInventory
            // 
            this.GridInventory._ActiveRow = null;
            this.GridInventory._AllowMultipleRowSelection = false;
            colInventorySku._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInventorySku._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventorySku._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventorySku.AllowFilter = true;
            colInventorySku.AllowSorting = true;
            colInventorySku.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInventorySku.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInventorySku.DataPropertyName = "SKU";
            colInventorySku.DisplayFormat = "";
            colInventorySku.DisplayName = "SKU";
            colInventorySku.DisplayOrder = 0;
            colInventorySku.Expression = "";
            colInventorySku.ReadOnly = true;
            colInventorySku.Visible = true;
            colInventorySku.Width = 125;
            colInventorySku.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colInventoryBarcode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInventoryBarcode._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventoryBarcode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventoryBarcode.AllowFilter = true;
            colInventoryBarcode.AllowSorting = true;
            colInventoryBarcode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInventoryBarcode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInventoryBarcode.DataPropertyName = "Barcode";
            colInventoryBarcode.DisplayFormat = "";
            colInventoryBarcode.DisplayName = "BARCODE";
            colInventoryBarcode.DisplayOrder = 1;
            colInventoryBarcode.Expression = "";
            colInventoryBarcode.ReadOnly = true;
            colInventoryBarcode.Visible = true;
            colInventoryBarcode.Width = 125;
            colInventoryBarcode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colInventoryTitle._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInventoryTitle._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventoryTitle._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventoryTitle.AllowFilter = true;
            colInventoryTitle.AllowSorting = true;
            colInventoryTitle.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInventoryTitle.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInventoryTitle.DataPropertyName = "Title";
            colInventoryTitle.DisplayFormat = "";
            colInventoryTitle.DisplayName = "NAME";
            colInventoryTitle.DisplayOrder = 2;
            colInventoryTitle.Expression = "";
            colInventoryTitle.ReadOnly = true;
            colInventoryTitle.Visible = true;
            colInventoryTitle.Width = 200;
            colInventoryTitle.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colInventoryPrice._DecimalPlaces = 2;
            colInventoryPrice._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            colInventoryPrice._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventoryPrice._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventoryPrice.AllowFilter = true;
            colInventoryPrice.AllowSorting = true;
            colInventoryPrice.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colInventoryPrice.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            colInventoryPrice.DataPropertyName = "Price";
            colInventoryPrice.DisplayFormat = "0.00";
            colInventoryPrice.DisplayName = "PRICE";
            colInventoryPrice.DisplayOrder = 3;
            colInventoryPrice.Expression = "";
            colInventoryPrice.ReadOnly = true;
            colInventoryPrice.Visible = true;
            colInventoryPrice.Width = 100;
            colInventoryPrice.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colInventoryQuantity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInventoryQuantity._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventoryQuantity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventoryQuantity.AllowFilter = true;
            colInventoryQuantity.AllowSorting = true;
            colInventoryQuantity.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInventoryQuantity.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInventoryQuantity.DataPropertyName = "InventoryQuantity";
            colInventoryQuantity.DisplayFormat = "";
            colInventoryQuantity.DisplayName = "QUANTITY";
            colInventoryQuantity.DisplayOrder = 4;
            colInventoryQuantity.Expression = "";
            colInventoryQuantity.ReadOnly = true;
            colInventoryQuantity.Visible = true;
            colInventoryQuantity.Width = 100;
            colInventoryQuantity.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colInventoryItemCode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInventoryItemCode._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventoryItemCode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventoryItemCode.AllowFilter = true;
            colInventoryItemCode.AllowSorting = true;
            colInventoryItemCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInventoryItemCode.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInventoryItemCode.DataPropertyName = "ItemCode";
            colInventoryItemCode.DisplayFormat = "";
            colInventoryItemCode.DisplayName = "COL_CODE";
            colInventoryItemCode.DisplayOrder = 5;
            colInventoryItemCode.Expression = "";
            colInventoryItemCode.ReadOnly = true;
            colInventoryItemCode.Visible = true;
            colInventoryItemCode.Width = 100;
            colInventoryItemCode.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colInventoryItemName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInventoryItemName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventoryItemName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventoryItemName.AllowFilter = true;
            colInventoryItemName.AllowSorting = true;
            colInventoryItemName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colInventoryItemName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colInventoryItemName.DataPropertyName = "ItemName";
            colInventoryItemName.DisplayFormat = "";
            colInventoryItemName.DisplayName = "COL_NAME";
            colInventoryItemName.DisplayOrder = 6;
            colInventoryItemName.Expression = "";
            colInventoryItemName.ReadOnly = true;
            colInventoryItemName.Visible = true;
            colInventoryItemName.Width = 100;
            colInventoryItemName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colInventoryStockAvailable._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colInventoryStockAvailable._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colInventoryStockAvailable._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colInventoryStockAvailable.AllowFilter = true;
            colInventoryStockAvailable.AllowSorting = true;
            colInventoryStockAvailable.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colInventoryStockAvailable.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            colInventoryStockAvailable.DataPropertyName = "StockAvailable";
            colInventoryStockAvailable.DisplayFormat = "0";
            colInventoryStockAvailable.DisplayName = "COL_STOCK_AVAILABLE";
            colInventoryStockAvailable.DisplayOrder = 7;
            colInventoryStockAvailable.Expression = "";
            colInventoryStockAvailable.ReadOnly = true;
            colInventoryStockAvailable.Visible = true;
            colInventoryStockAvailable.Width = 100;
            colInventoryStockAvailable.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridInventory._Columns = new ElteRio.Windows.CGridColumn[] {
                colInventorySku,
                colInventoryBarcode,
                colInventoryTitle,
                colInventoryPrice,
                colInventoryQuantity,
                colInventoryItemCode,
                colInventoryItemName,
                colInventoryStockAvailable};
            this.GridInventory._HeadingText = "INVENTORY";
            this.GridInventory._SelectedFilter = null;
            this.GridInventory._ShowDefaultImageButton = false;
            this.GridInventory._ShowDeleteButton = false;
            this.GridInventory._ShowEditButton = false;
            this.GridInventory._ShowNewButton = false;
            this.GridInventory._ShowOkButton = false;
            this.GridInventory._ShowOnlineButton = false;
            this.GridInventory._ShowViewButton = false;
            this.GridInventory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInventory.IsActiveAcontrol = false;
            this.GridInventory.Location = new System.Drawing.Point(3, 3);
            this.GridInventory.Margin = new System.Windows.Forms.Padding(0);
            this.GridInventory.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridInventory.Name = "GridInventory";
            this.GridInventory.Size = new System.Drawing.Size(686, 454);
            this.GridInventory.TabIndex = 1;
            this.GridInventory._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridInventory__OnGridViewLoad);
            this.GridInventory._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridInventory__OnPageDataNeeded);
            this.GridInventory._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridInventory__OnGridViewFilter);
            // 
            // tabLocations
            // 
            this.tabLocations.Controls.Add(this.pnlTabLocations);
            this.tabLocations.Location = new System.Drawing.Point(104, 4);
            this.tabLocations.Name = "tabLocations";
            this.tabLocations.Size = new System.Drawing.Size(692, 460);
            this.tabLocations.TabIndex = 4;
            this.tabLocations.Text = "LOCATIONS";
            this.tabLocations.UseVisualStyleBackColor = true;
            // 
            // pnlTabLocations
            // 
            this.pnlTabLocations.Controls.Add(this.GridLocations);
            this.pnlTabLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabLocations.Location = new System.Drawing.Point(0, 0);
            this.pnlTabLocations.Name = "pnlTabLocations";
            this.pnlTabLocations.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabLocations.Size = new System.Drawing.Size(692, 460);
            this.pnlTabLocations.TabIndex = 4;
            // 
            // GridLocations
            // 
            this.GridLocations._ActiveRow = null;
            this.GridLocations._AllowMultipleRowSelection = false;
            colLocationName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colLocationName._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colLocationName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colLocationName.AllowFilter = true;
            colLocationName.AllowSorting = true;
            colLocationName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colLocationName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colLocationName.DataPropertyName = "Name";
            colLocationName.DisplayFormat = "";
            colLocationName.DisplayName = "NAME";
            colLocationName.DisplayOrder = 0;
            colLocationName.Expression = "";
            colLocationName.ReadOnly = true;
            colLocationName.Visible = true;
            colLocationName.Width = 200;
            colLocationName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colLocationPhone._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colLocationPhone._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colLocationPhone._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colLocationPhone.AllowFilter = true;
            colLocationPhone.AllowSorting = true;
            colLocationPhone.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colLocationPhone.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colLocationPhone.DataPropertyName = "Phone";
            colLocationPhone.DisplayFormat = "";
            colLocationPhone.DisplayName = "PHONE";
            colLocationPhone.DisplayOrder = 1;
            colLocationPhone.Expression = "";
            colLocationPhone.ReadOnly = true;
            colLocationPhone.Visible = true;
            colLocationPhone.Width = 100;
            colLocationPhone.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colLocationCity._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colLocationCity._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colLocationCity._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colLocationCity.AllowFilter = true;
            colLocationCity.AllowSorting = true;
            colLocationCity.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colLocationCity.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colLocationCity.DataPropertyName = "City";
            colLocationCity.DisplayFormat = "";
            colLocationCity.DisplayName = "CITY";
            colLocationCity.DisplayOrder = 2;
            colLocationCity.Expression = "";
            colLocationCity.ReadOnly = true;
            colLocationCity.Visible = true;
            colLocationCity.Width = 200;
            colLocationCity.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colLocationProvince._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colLocationProvince._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colLocationProvince._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colLocationProvince.AllowFilter = true;
            colLocationProvince.AllowSorting = true;
            colLocationProvince.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colLocationProvince.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colLocationProvince.DataPropertyName = "Province";
            colLocationProvince.DisplayFormat = "";
            colLocationProvince.DisplayName = "STATE";
            colLocationProvince.DisplayOrder = 3;
            colLocationProvince.Expression = "";
            colLocationProvince.ReadOnly = true;
            colLocationProvince.Visible = true;
            colLocationProvince.Width = 200;
            colLocationProvince.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            colLocationCountry._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colLocationCountry._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            colLocationCountry._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colLocationCountry.AllowFilter = true;
            colLocationCountry.AllowSorting = true;
            colLocationCountry.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            colLocationCountry.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            colLocationCountry.DataPropertyName = "CountryName";
            colLocationCountry.DisplayFormat = "";
            colLocationCountry.DisplayName = "COUNTRY";
            colLocationCountry.DisplayOrder = 4;
            colLocationCountry.Expression = "";
            colLocationCountry.ReadOnly = true;
            colLocationCountry.Visible = true;
            colLocationCountry.Width = 200;
            colLocationCountry.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridLocations._Columns = new ElteRio.Windows.CGridColumn[] {
                colLocationName,
                colLocationPhone,
                colLocationCity,
                colLocationProvince,
                colLocationCountry};
            this.GridLocations._HeadingText = "LOCATIONS";
            this.GridLocations._SelectedFilter = null;
            this.GridLocations._ShowDefaultImageButton = false;
            this.GridLocations._ShowDeleteButton = false;
            this.GridLocations._ShowEditButton = false;
            this.GridLocations._ShowNewButton = false;
            this.GridLocations._ShowOkButton = false;
            this.GridLocations._ShowViewButton = false;
            this.GridLocations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLocations.IsActiveAcontrol = false;
            this.GridLocations.Location = new System.Drawing.Point(3, 3);
            this.GridLocations.Margin = new System.Windows.Forms.Padding(0);
            this.GridLocations.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridLocations.Name = "GridLocations";
            this.GridLocations.Size = new System.Drawing.Size(686, 454);
            this.GridLocations.TabIndex = 1;
            this.GridLocations._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridLocations__OnGridViewLoad);
            this.GridLocations._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridLocations__OnPageDataNeeded);
            this.GridLocations._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridLocations__OnGridViewFilter);
            this.GridLocations._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridLocations__OnOnlineButtonClicked);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(800, 32);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "DARAZ";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DarazControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTab);
            this.Controls.Add(this.lblHeading);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DarazControlPanel";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.DarazControlPanel_Load);
            this.ctrlTab.ResumeLayout(false);
            this.tabOrders.ResumeLayout(false);
            this.pnlTabOrders.ResumeLayout(false);
            this.tabCustomers.ResumeLayout(false);
            this.pnlTabCustomers.ResumeLayout(false);
            this.tabProducts.ResumeLayout(false);
            this.pnlTabProducts.ResumeLayout(false);
            this.tabInventory.ResumeLayout(false);
            this.pnlTabInventory.ResumeLayout(false);
            this.tabLocations.ResumeLayout(false);
            this.pnlTabLocations.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabOrders;
        private System.Windows.Forms.TabPage tabCustomers;
        private ElteRio.Windows.PanelEx pnlTabOrders;
        private ElteRio.Windows.PanelEx pnlTabCustomers;
        private ElteRio.Windows.GridViewPaged GridCustomers;
        private ElteRio.Windows.GridViewPaged GridOrders;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.TabPage tabProducts;
        private System.Windows.Forms.TabPage tabInventory;
        private ElteRio.Windows.PanelEx pnlTabProducts;
        private ElteRio.Windows.GridViewPaged GridProducts;
        private ElteRio.Windows.PanelEx pnlTabInventory;
        private ElteRio.Windows.GridViewPaged GridInventory;
        private System.Windows.Forms.TabPage tabLocations;
        private ElteRio.Windows.PanelEx pnlTabLocations;
        private ElteRio.Windows.GridViewPaged GridLocations;
    }
}
