namespace ElteRio.LinkedPOS
{
	partial class RestaurantSalesTerminalView
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts1 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts2 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts3 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts4 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            this.ctrlTabMain = new ElteRio.Windows.TabControlEx();
            this.tabDineIn = new System.Windows.Forms.TabPage();
            this.ctrlTabDineIn = new ElteRio.Windows.TabControlEx();
            this.tabDineInOrderScreen = new System.Windows.Forms.TabPage();
            this.tblFloorTableOrder = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlSaleScreenDineIn = new RestaurantSaleOrderControl();
            this.tabDineInFloorsTables = new System.Windows.Forms.TabPage();
            this.ctrlTablFloorTableLayout = new ElteRio.Windows.TabControlEx();
            this.tbTables = new ElteRio.Windows.ToolStripEx();
            this.btnTransferTable = new System.Windows.Forms.ToolStripButton();
            this.tabDineInOrdersList = new System.Windows.Forms.TabPage();
            this.ctrlDineInOrdersList = new RestaurantDineInOrdersListControl();
            this.tabDineInKitchen = new System.Windows.Forms.TabPage();
            this.ctrlDineInKitchenOrdersList = new RestaurantDineInOrdersListControl();
            this.tabDineInServed = new System.Windows.Forms.TabPage();
            this.ctrlDineInServedOrdersList = new RestaurantDineInOrdersListControl();
            this.tabTakeAway = new System.Windows.Forms.TabPage();
            this.ctrlTabTakeAway = new ElteRio.Windows.TabControlEx();
            this.tabTakeAwayOrderScreen = new System.Windows.Forms.TabPage();
            this.ctrlSaleScreenTakeAway = new RestaurantSaleOrderControl();
            this.tabTakeAwayOrdersList = new System.Windows.Forms.TabPage();
            this.ctrlTakeAwayOrdersList = new RestaurantTakeAwayOrdersListControl();
            this.tabTakeAwayKitchen = new System.Windows.Forms.TabPage();
            this.ctrlTakeAwayKitchenOrdersList = new RestaurantTakeAwayOrdersListControl();
            this.tabTakeAwayPickUp = new System.Windows.Forms.TabPage();
            this.ctrlTakeAwayPickupOrdersList = new RestaurantTakeAwayOrdersListControl();
            this.tabRoomService = new System.Windows.Forms.TabPage();
            this.ctrlTabRoomService = new ElteRio.Windows.TabControlEx();
            this.tabRoomServiceOrderScreen = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlSaleScreenRoomService = new RestaurantSaleOrderControl();
            this.tabRoomServiceFloorsRooms = new System.Windows.Forms.TabPage();
            this.ctrlTablPropertyFloorLayout = new ElteRio.Windows.TabControlEx();
            this.tbRooms = new ElteRio.Windows.ToolStripEx();
            this.btnTransferRoom = new System.Windows.Forms.ToolStripButton();
            this.tabRoomServiceOrderList = new System.Windows.Forms.TabPage();
            this.ctrlRoomServiceOrdersList = new RestaurantRoomServiceOrdersListControl();
            this.tabRoomServiceKitchen = new System.Windows.Forms.TabPage();
            this.ctrlRoomServiceKitchenOrdersList = new RestaurantRoomServiceOrdersListControl();
            this.tabRoomServiceServed = new System.Windows.Forms.TabPage();
            this.ctrlRoomServiceServedOrdersList = new RestaurantRoomServiceOrdersListControl();
            this.tabDelivery = new System.Windows.Forms.TabPage();
            this.ctrlTabDelivery = new ElteRio.Windows.TabControlEx();
            this.tabDeliveryOrderScreen = new System.Windows.Forms.TabPage();
            this.tblDeliveryOrder = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlSaleScreenDelivery = new RestaurantSaleOrderControl();
            this.pnlDeliveryAddress = new ElteRio.Windows.PanelEx();
            this.tblDeliveryAddress = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCustomerAccount = new System.Windows.Forms.Panel();
            this.fldDeliveryRider = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldAccountNumber = new ElteRio.Windows.TextBoxField();
            this.pnlPhoneEmail = new System.Windows.Forms.Panel();
            this.fldMobileNumber = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldPhoneNumber = new ElteRio.Windows.TextBoxField();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.separatorVertical1 = new ElteRio.Windows.SeparatorVertical();
            this.separatorVertical2 = new ElteRio.Windows.SeparatorVertical();
            this.btnPrintDeliveryOrder = new System.Windows.Forms.Button();
            this.tabDeliveryOrdersList = new System.Windows.Forms.TabPage();
            this.ctrlDeliveryOrdersList = new RestaurantDeliveryOrdersListControl();
            this.tabDeliveryKitchen = new System.Windows.Forms.TabPage();
            this.ctrlDeliveryKitchenOrdersList = new RestaurantDeliveryOrdersListControl();
            this.tabDeliveryDelivery = new System.Windows.Forms.TabPage();
            this.ctrlDeliveryDeliveryOrdersList = new RestaurantDeliveryOrdersListControl();
            this.tabAllOrders = new System.Windows.Forms.TabPage();
            this.GridAllOrders = new ElteRio.Windows.GridViewSimple();
            this.tabMainFloor = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.ctrlTabMain.SuspendLayout();
            this.tabDineIn.SuspendLayout();
            this.ctrlTabDineIn.SuspendLayout();
            this.tabDineInOrderScreen.SuspendLayout();
            this.tblFloorTableOrder.SuspendLayout();
            this.tabDineInFloorsTables.SuspendLayout();
            this.tbTables.SuspendLayout();
            this.tabDineInOrdersList.SuspendLayout();
            this.tabDineInKitchen.SuspendLayout();
            this.tabDineInServed.SuspendLayout();
            this.tabTakeAway.SuspendLayout();
            this.ctrlTabTakeAway.SuspendLayout();
            this.tabTakeAwayOrderScreen.SuspendLayout();
            this.tabTakeAwayOrdersList.SuspendLayout();
            this.tabTakeAwayKitchen.SuspendLayout();
            this.tabTakeAwayPickUp.SuspendLayout();
            this.tabRoomService.SuspendLayout();
            this.ctrlTabRoomService.SuspendLayout();
            this.tabRoomServiceOrderScreen.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabRoomServiceFloorsRooms.SuspendLayout();
            this.tbRooms.SuspendLayout();
            this.tabRoomServiceOrderList.SuspendLayout();
            this.tabRoomServiceKitchen.SuspendLayout();
            this.tabRoomServiceServed.SuspendLayout();
            this.tabDelivery.SuspendLayout();
            this.ctrlTabDelivery.SuspendLayout();
            this.tabDeliveryOrderScreen.SuspendLayout();
            this.tblDeliveryOrder.SuspendLayout();
            this.pnlDeliveryAddress.SuspendLayout();
            this.tblDeliveryAddress.SuspendLayout();
            this.pnlCustomerAccount.SuspendLayout();
            this.pnlPhoneEmail.SuspendLayout();
            this.tabDeliveryOrdersList.SuspendLayout();
            this.tabDeliveryKitchen.SuspendLayout();
            this.tabDeliveryDelivery.SuspendLayout();
            this.tabAllOrders.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTabMain
            // 
            this.ctrlTabMain._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabMain._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabMain.Controls.Add(this.tabTakeAway);
            this.ctrlTabMain.Controls.Add(this.tabDineIn);
            this.ctrlTabMain.Controls.Add(this.tabRoomService);
            this.ctrlTabMain.Controls.Add(this.tabDelivery);
            this.ctrlTabMain.Controls.Add(this.tabAllOrders);
            this.ctrlTabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlTabMain.ItemSize = new System.Drawing.Size(150, 50);
            this.ctrlTabMain.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabMain.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabMain.Name = "ctrlTabMain";
            this.ctrlTabMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabMain.SelectedIndex = 0;
            this.ctrlTabMain.Size = new System.Drawing.Size(900, 600);
            this.ctrlTabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabMain.TabIndex = 0;
            this.ctrlTabMain.SelectedIndexChanged += new System.EventHandler(this.ctrlTabMain_SelectedIndexChanged);
            // 
            // tabDineIn
            // 
            this.tabDineIn.BackColor = System.Drawing.Color.Transparent;
            this.tabDineIn.Controls.Add(this.ctrlTabDineIn);
            this.tabDineIn.Location = new System.Drawing.Point(4, 54);
            this.tabDineIn.Margin = new System.Windows.Forms.Padding(0);
            this.tabDineIn.Name = "tabDineIn";
            this.tabDineIn.Size = new System.Drawing.Size(892, 542);
            this.tabDineIn.TabIndex = 0;
            this.tabDineIn.Text = "DINE_IN";
            // 
            // ctrlTabDineIn
            // 
            this.ctrlTabDineIn._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabDineIn._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabDineIn.Controls.Add(this.tabDineInOrderScreen);
            this.ctrlTabDineIn.Controls.Add(this.tabDineInFloorsTables);
            this.ctrlTabDineIn.Controls.Add(this.tabDineInOrdersList);
            this.ctrlTabDineIn.Controls.Add(this.tabDineInKitchen);
            this.ctrlTabDineIn.Controls.Add(this.tabDineInServed);
            this.ctrlTabDineIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabDineIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlTabDineIn.ItemSize = new System.Drawing.Size(150, 45);
            this.ctrlTabDineIn.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabDineIn.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabDineIn.Multiline = true;
            this.ctrlTabDineIn.Name = "ctrlTabDineIn";
            this.ctrlTabDineIn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabDineIn.SelectedIndex = 0;
            this.ctrlTabDineIn.Size = new System.Drawing.Size(892, 542);
            this.ctrlTabDineIn.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabDineIn.TabIndex = 1;
            this.ctrlTabDineIn.SelectedIndexChanged += new System.EventHandler(this.ctrlTabDineIn_SelectedIndexChanged);
            // 
            // tabDineInOrderScreen
            // 
            this.tabDineInOrderScreen.Controls.Add(this.tblFloorTableOrder);
            this.tabDineInOrderScreen.Location = new System.Drawing.Point(4, 49);
            this.tabDineInOrderScreen.Margin = new System.Windows.Forms.Padding(0);
            this.tabDineInOrderScreen.Name = "tabDineInOrderScreen";
            this.tabDineInOrderScreen.Size = new System.Drawing.Size(884, 489);
            this.tabDineInOrderScreen.TabIndex = 2;
            this.tabDineInOrderScreen.Text = "ORDER";
            this.tabDineInOrderScreen.UseVisualStyleBackColor = true;
            // 
            // tblFloorTableOrder
            // 
            this.tblFloorTableOrder.ColumnCount = 1;
            this.tblFloorTableOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFloorTableOrder.Controls.Add(this.ctrlSaleScreenDineIn, 0, 0);
            this.tblFloorTableOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFloorTableOrder.Location = new System.Drawing.Point(0, 0);
            this.tblFloorTableOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tblFloorTableOrder.Name = "tblFloorTableOrder";
            this.tblFloorTableOrder.RowCount = 1;
            this.tblFloorTableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFloorTableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblFloorTableOrder.Size = new System.Drawing.Size(884, 489);
            this.tblFloorTableOrder.TabIndex = 2;
            // 
            // ctrlSaleScreenDineIn
            // 
            this.ctrlSaleScreenDineIn._ViewMode = ElteRio.LinkedPOS.IntegrationKit.enView.grid;
            this.ctrlSaleScreenDineIn._ViewOnly = false;
            this.ctrlSaleScreenDineIn._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.standard;
            this.ctrlSaleScreenDineIn.BackColor = System.Drawing.Color.White;
            vmAccounts2.AccountCode = "1000.1000.2000.1000.000000000109";
            vmAccounts2.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            vmAccounts2.AccountName = "Walk-In Customer";
            vmAccounts2.AccountNumber = "109";
            vmAccounts2.AccountStatusIdFK = 1;
            vmAccounts2.AccountStatusName = null;
            vmAccounts2.AccountTextId = null;
            vmAccounts2.AccountTypeIdFK = 1;
            vmAccounts2.AccountTypeName = null;
            vmAccounts2.Action = ElteRio.Common.enAction.none;
            vmAccounts2.BadgeIdFK = 0;
            vmAccounts2.BadgeName = null;
            vmAccounts2.BankAccountNumber = null;
            vmAccounts2.BankAccountTitle = null;
            vmAccounts2.BankName = null;
            vmAccounts2.BranchAddress = null;
            vmAccounts2.BranchCode = null;
            vmAccounts2.BusinessName = null;
            vmAccounts2.City = null;
            vmAccounts2.Comments = "Walk-In Customer";
            vmAccounts2.ContactPersonMobile = null;
            vmAccounts2.ContactPersonName = null;
            vmAccounts2.CountryISOFK = "GB";
            vmAccounts2.CountryName = null;
            vmAccounts2.CreatedBy = null;
            vmAccounts2.CreatedDate = new System.DateTime(2021, 1, 15, 20, 16, 54, 625);
            vmAccounts2.DefaultImage = null;
            vmAccounts2.District = null;
            vmAccounts2.Editable = 1;
            vmAccounts2.EffectsBalanceSheet = 1;
            vmAccounts2.Email = null;
            vmAccounts2.Email2 = null;
            vmAccounts2.Fax = null;
            vmAccounts2.GenderIdFK = 2;
            vmAccounts2.GenderName = null;
            vmAccounts2.IBAN = null;
            vmAccounts2.IdentityExpiry = null;
            vmAccounts2.IdentityNumber = null;
            vmAccounts2.IdentityTypeIdFK = 0;
            vmAccounts2.IdentityTypeName = null;
            vmAccounts2.LangauageISO = null;
            vmAccounts2.LangTextList = null;
            vmAccounts2.LinkedAccountIdFK = null;
            vmAccounts2.MainHeadIdFK = 0;
            vmAccounts2.MainHeadName = null;
            vmAccounts2.Mobile = null;
            vmAccounts2.ModifiedBy = null;
            vmAccounts2.ModifiedDate = new System.DateTime(2021, 1, 15, 20, 16, 54, 625);
            vmAccounts2.OfficeIdFK = 1;
            vmAccounts2.OfficeName = null;
            vmAccounts2.OfficeNumber = null;
            vmAccounts2.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts2.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts2.Ora_Rowscn = null;
            vmAccounts2.OrderReceivingReferenceTool = null;
            vmAccounts2.PaymentPeriod = null;
            vmAccounts2.PaymentReceivingMethod = null;
            vmAccounts2.PaymentReceivingMethodName = null;
            vmAccounts2.PaymentReceivingPersonName = null;
            vmAccounts2.PaymentReceivingPersonNIC = null;
            vmAccounts2.Phone = null;
            vmAccounts2.Photograph = null;
            vmAccounts2.PostalAddress = null;
            vmAccounts2.ProfileId = null;
            vmAccounts2.Rating = null;
            vmAccounts2.RegistrationNumber = 109L;
            vmAccounts2.RowCRC = null;
            vmAccounts2.RowVersion = 1;
            vmAccounts2.SaleTaxNumber = null;
            vmAccounts2.StateOrProvince = null;
            vmAccounts2.SubHeadIdFK = 102;
            vmAccounts2.SubHeadName = null;
            vmAccounts2.TaxStatus = null;
            vmAccounts2.TaxStatusName = null;
            vmAccounts2.TINNumber = null;
            vmAccounts2.Visible = 1;
            vmAccounts2.WithHoldingTax = null;
            vmAccounts2.ZipCode = null;
            this.ctrlSaleScreenDineIn.Customer = vmAccounts2;
            this.ctrlSaleScreenDineIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSaleScreenDineIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlSaleScreenDineIn.Location = new System.Drawing.Point(0, 0);
            this.ctrlSaleScreenDineIn.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlSaleScreenDineIn.Name = "ctrlSaleScreenDineIn";
            this.ctrlSaleScreenDineIn.Size = new System.Drawing.Size(884, 489);
            this.ctrlSaleScreenDineIn.TabIndex = 2;
            this.ctrlSaleScreenDineIn.OnRestuOrderChanged += new RestuOrderChanged(this.ctrlSaleScreenDineIn_OnRestuOrderChanged);
            // 
            // tabDineInFloorsTables
            // 
            this.tabDineInFloorsTables.Controls.Add(this.ctrlTablFloorTableLayout);
            this.tabDineInFloorsTables.Controls.Add(this.tbTables);
            this.tabDineInFloorsTables.Location = new System.Drawing.Point(4, 229);
            this.tabDineInFloorsTables.Margin = new System.Windows.Forms.Padding(0);
            this.tabDineInFloorsTables.Name = "tabDineInFloorsTables";
            this.tabDineInFloorsTables.Size = new System.Drawing.Size(184, 0);
            this.tabDineInFloorsTables.TabIndex = 0;
            this.tabDineInFloorsTables.Text = "TABLES";
            this.tabDineInFloorsTables.UseVisualStyleBackColor = true;
            // 
            // ctrlTablFloorTableLayout
            // 
            this.ctrlTablFloorTableLayout._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTablFloorTableLayout._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTablFloorTableLayout.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.ctrlTablFloorTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTablFloorTableLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlTablFloorTableLayout.ItemSize = new System.Drawing.Size(50, 150);
            this.ctrlTablFloorTableLayout.Location = new System.Drawing.Point(0, 40);
            this.ctrlTablFloorTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTablFloorTableLayout.Multiline = true;
            this.ctrlTablFloorTableLayout.Name = "ctrlTablFloorTableLayout";
            this.ctrlTablFloorTableLayout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTablFloorTableLayout.SelectedIndex = 0;
            this.ctrlTablFloorTableLayout.Size = new System.Drawing.Size(184, 0);
            this.ctrlTablFloorTableLayout.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTablFloorTableLayout.TabIndex = 0;
            this.ctrlTablFloorTableLayout.SelectedIndexChanged += new System.EventHandler(this.ctrlTablFloorTableLayout_SelectedIndexChanged);
            // 
            // tbTables
            // 
            this.tbTables.AutoSize = false;
            this.tbTables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.tbTables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTransferTable});
            this.tbTables.Location = new System.Drawing.Point(0, 0);
            this.tbTables.Name = "tbTables";
            this.tbTables.Size = new System.Drawing.Size(184, 40);
            this.tbTables.TabIndex = 1;
            this.tbTables.Text = ".";
            // 
            // btnTransferTable
            // 
            this.btnTransferTable.AutoSize = false;
            this.btnTransferTable.CheckOnClick = true;
            this.btnTransferTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTransferTable.Image = global::ElteRio.LinkedPOS.Properties.Resources.transfer_32x32;
            this.btnTransferTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTransferTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTransferTable.Name = "btnTransferTable";
            this.btnTransferTable.Size = new System.Drawing.Size(50, 40);
            this.btnTransferTable.Text = "TRANSFER";
            // 
            // tabDineInOrdersList
            // 
            this.tabDineInOrdersList.Controls.Add(this.ctrlDineInOrdersList);
            this.tabDineInOrdersList.Location = new System.Drawing.Point(4, 229);
            this.tabDineInOrdersList.Name = "tabDineInOrdersList";
            this.tabDineInOrdersList.Size = new System.Drawing.Size(184, 0);
            this.tabDineInOrdersList.TabIndex = 3;
            this.tabDineInOrdersList.Text = "ORDERS_LIST";
            this.tabDineInOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInOrdersList
            // 
            this.ctrlDineInOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDineInOrdersList.Heading = "ORDERS_LIST";
            this.ctrlDineInOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlDineInOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlDineInOrdersList.Name = "ctrlDineInOrdersList";
            this.ctrlDineInOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlDineInOrdersList.TabIndex = 0;
            // 
            // tabDineInKitchen
            // 
            this.tabDineInKitchen.Controls.Add(this.ctrlDineInKitchenOrdersList);
            this.tabDineInKitchen.Location = new System.Drawing.Point(4, 229);
            this.tabDineInKitchen.Margin = new System.Windows.Forms.Padding(0);
            this.tabDineInKitchen.Name = "tabDineInKitchen";
            this.tabDineInKitchen.Size = new System.Drawing.Size(184, 0);
            this.tabDineInKitchen.TabIndex = 1;
            this.tabDineInKitchen.Text = "KITCHEN";
            this.tabDineInKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInKitchenOrdersList
            // 
            this.ctrlDineInKitchenOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDineInKitchenOrdersList.Heading = "KITCHEN";
            this.ctrlDineInKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlDineInKitchenOrdersList.Margin = new System.Windows.Forms.Padding(5);
            this.ctrlDineInKitchenOrdersList.Name = "ctrlDineInKitchenOrdersList";
            this.ctrlDineInKitchenOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlDineInKitchenOrdersList.TabIndex = 1;
            // 
            // tabDineInServed
            // 
            this.tabDineInServed.Controls.Add(this.ctrlDineInServedOrdersList);
            this.tabDineInServed.Location = new System.Drawing.Point(4, 229);
            this.tabDineInServed.Name = "tabDineInServed";
            this.tabDineInServed.Size = new System.Drawing.Size(184, 0);
            this.tabDineInServed.TabIndex = 4;
            this.tabDineInServed.Text = "SERVED";
            this.tabDineInServed.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInServedOrdersList
            // 
            this.ctrlDineInServedOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDineInServedOrdersList.Heading = "SERVED";
            this.ctrlDineInServedOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlDineInServedOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlDineInServedOrdersList.Name = "ctrlDineInServedOrdersList";
            this.ctrlDineInServedOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlDineInServedOrdersList.TabIndex = 0;
            // 
            // tabTakeAway
            // 
            this.tabTakeAway.Controls.Add(this.ctrlTabTakeAway);
            this.tabTakeAway.Location = new System.Drawing.Point(4, 54);
            this.tabTakeAway.Margin = new System.Windows.Forms.Padding(0);
            this.tabTakeAway.Name = "tabTakeAway";
            this.tabTakeAway.Size = new System.Drawing.Size(892, 542);
            this.tabTakeAway.TabIndex = 1;
            this.tabTakeAway.Text = "TAKE_AWAY";
            this.tabTakeAway.UseVisualStyleBackColor = true;
            // 
            // ctrlTabTakeAway
            // 
            this.ctrlTabTakeAway._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabTakeAway._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabTakeAway.Controls.Add(this.tabTakeAwayOrderScreen);
            this.ctrlTabTakeAway.Controls.Add(this.tabTakeAwayOrdersList);
            this.ctrlTabTakeAway.Controls.Add(this.tabTakeAwayKitchen);
            this.ctrlTabTakeAway.Controls.Add(this.tabTakeAwayPickUp);
            this.ctrlTabTakeAway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabTakeAway.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlTabTakeAway.ItemSize = new System.Drawing.Size(150, 45);
            this.ctrlTabTakeAway.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabTakeAway.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabTakeAway.Name = "ctrlTabTakeAway";
            this.ctrlTabTakeAway.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabTakeAway.SelectedIndex = 0;
            this.ctrlTabTakeAway.Size = new System.Drawing.Size(892, 542);
            this.ctrlTabTakeAway.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabTakeAway.TabIndex = 0;
            this.ctrlTabTakeAway.SelectedIndexChanged += new System.EventHandler(this.ctrlTabTakeAway_SelectedIndexChanged);
            // 
            // tabTakeAwayOrderScreen
            // 
            this.tabTakeAwayOrderScreen.Controls.Add(this.ctrlSaleScreenTakeAway);
            this.tabTakeAwayOrderScreen.Location = new System.Drawing.Point(4, 49);
            this.tabTakeAwayOrderScreen.Margin = new System.Windows.Forms.Padding(0);
            this.tabTakeAwayOrderScreen.Name = "tabTakeAwayOrderScreen";
            this.tabTakeAwayOrderScreen.Size = new System.Drawing.Size(884, 489);
            this.tabTakeAwayOrderScreen.TabIndex = 0;
            this.tabTakeAwayOrderScreen.Text = "ORDER";
            this.tabTakeAwayOrderScreen.UseVisualStyleBackColor = true;
            // 
            // ctrlSaleScreenTakeAway
            // 
            this.ctrlSaleScreenTakeAway._ViewMode = ElteRio.LinkedPOS.IntegrationKit.enView.grid;
            this.ctrlSaleScreenTakeAway._ViewOnly = false;
            this.ctrlSaleScreenTakeAway._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.standard;
            this.ctrlSaleScreenTakeAway.BackColor = System.Drawing.Color.White;
            vmAccounts1.AccountCode = "1000.1000.2000.1000.000000000109";
            vmAccounts1.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            vmAccounts1.AccountName = "Walk-In Customer";
            vmAccounts1.AccountNumber = "109";
            vmAccounts1.AccountStatusIdFK = 1;
            vmAccounts1.AccountStatusName = null;
            vmAccounts1.AccountTextId = null;
            vmAccounts1.AccountTypeIdFK = 1;
            vmAccounts1.AccountTypeName = null;
            vmAccounts1.Action = ElteRio.Common.enAction.none;
            vmAccounts1.BadgeIdFK = 0;
            vmAccounts1.BadgeName = null;
            vmAccounts1.BankAccountNumber = null;
            vmAccounts1.BankAccountTitle = null;
            vmAccounts1.BankName = null;
            vmAccounts1.BranchAddress = null;
            vmAccounts1.BranchCode = null;
            vmAccounts1.BusinessName = null;
            vmAccounts1.City = null;
            vmAccounts1.Comments = "Walk-In Customer";
            vmAccounts1.ContactPersonMobile = null;
            vmAccounts1.ContactPersonName = null;
            vmAccounts1.CountryISOFK = "GB";
            vmAccounts1.CountryName = null;
            vmAccounts1.CreatedBy = null;
            vmAccounts1.CreatedDate = new System.DateTime(2021, 1, 15, 12, 19, 16, 422);
            vmAccounts1.DefaultImage = null;
            vmAccounts1.District = null;
            vmAccounts1.Editable = 1;
            vmAccounts1.EffectsBalanceSheet = 1;
            vmAccounts1.Email = null;
            vmAccounts1.Email2 = null;
            vmAccounts1.Fax = null;
            vmAccounts1.GenderIdFK = 2;
            vmAccounts1.GenderName = null;
            vmAccounts1.IBAN = null;
            vmAccounts1.IdentityExpiry = null;
            vmAccounts1.IdentityNumber = null;
            vmAccounts1.IdentityTypeIdFK = 0;
            vmAccounts1.IdentityTypeName = null;
            vmAccounts1.LangauageISO = null;
            vmAccounts1.LangTextList = null;
            vmAccounts1.LinkedAccountIdFK = null;
            vmAccounts1.MainHeadIdFK = 0;
            vmAccounts1.MainHeadName = null;
            vmAccounts1.Mobile = null;
            vmAccounts1.ModifiedBy = null;
            vmAccounts1.ModifiedDate = new System.DateTime(2021, 1, 15, 12, 19, 16, 422);
            vmAccounts1.OfficeIdFK = 1;
            vmAccounts1.OfficeName = null;
            vmAccounts1.OfficeNumber = null;
            vmAccounts1.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts1.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts1.Ora_Rowscn = null;
            vmAccounts1.OrderReceivingReferenceTool = null;
            vmAccounts1.PaymentPeriod = null;
            vmAccounts1.PaymentReceivingMethod = null;
            vmAccounts1.PaymentReceivingMethodName = null;
            vmAccounts1.PaymentReceivingPersonName = null;
            vmAccounts1.PaymentReceivingPersonNIC = null;
            vmAccounts1.Phone = null;
            vmAccounts1.Photograph = null;
            vmAccounts1.PostalAddress = null;
            vmAccounts1.ProfileId = null;
            vmAccounts1.Rating = null;
            vmAccounts1.RegistrationNumber = 109L;
            vmAccounts1.RowCRC = null;
            vmAccounts1.RowVersion = 1;
            vmAccounts1.SaleTaxNumber = null;
            vmAccounts1.StateOrProvince = null;
            vmAccounts1.SubHeadIdFK = 102;
            vmAccounts1.SubHeadName = null;
            vmAccounts1.TaxStatus = null;
            vmAccounts1.TaxStatusName = null;
            vmAccounts1.TINNumber = null;
            vmAccounts1.Visible = 1;
            vmAccounts1.WithHoldingTax = null;
            vmAccounts1.ZipCode = null;
            this.ctrlSaleScreenTakeAway.Customer = vmAccounts1;
            this.ctrlSaleScreenTakeAway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSaleScreenTakeAway.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlSaleScreenTakeAway.Location = new System.Drawing.Point(0, 0);
            this.ctrlSaleScreenTakeAway.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlSaleScreenTakeAway.Name = "ctrlSaleScreenTakeAway";
            this.ctrlSaleScreenTakeAway.Size = new System.Drawing.Size(884, 489);
            this.ctrlSaleScreenTakeAway.TabIndex = 0;
            // 
            // tabTakeAwayOrdersList
            // 
            this.tabTakeAwayOrdersList.Controls.Add(this.ctrlTakeAwayOrdersList);
            this.tabTakeAwayOrdersList.Location = new System.Drawing.Point(4, 49);
            this.tabTakeAwayOrdersList.Margin = new System.Windows.Forms.Padding(0);
            this.tabTakeAwayOrdersList.Name = "tabTakeAwayOrdersList";
            this.tabTakeAwayOrdersList.Size = new System.Drawing.Size(884, 489);
            this.tabTakeAwayOrdersList.TabIndex = 3;
            this.tabTakeAwayOrdersList.Text = "ORDERS_LIST";
            this.tabTakeAwayOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayOrdersList
            // 
            this.ctrlTakeAwayOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTakeAwayOrdersList.Heading = "ORDERS_LIST";
            this.ctrlTakeAwayOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlTakeAwayOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlTakeAwayOrdersList.Name = "ctrlTakeAwayOrdersList";
            this.ctrlTakeAwayOrdersList.Size = new System.Drawing.Size(884, 489);
            this.ctrlTakeAwayOrdersList.TabIndex = 0;
            // 
            // tabTakeAwayKitchen
            // 
            this.tabTakeAwayKitchen.Controls.Add(this.ctrlTakeAwayKitchenOrdersList);
            this.tabTakeAwayKitchen.Location = new System.Drawing.Point(4, 49);
            this.tabTakeAwayKitchen.Margin = new System.Windows.Forms.Padding(0);
            this.tabTakeAwayKitchen.Name = "tabTakeAwayKitchen";
            this.tabTakeAwayKitchen.Size = new System.Drawing.Size(884, 489);
            this.tabTakeAwayKitchen.TabIndex = 1;
            this.tabTakeAwayKitchen.Text = "KITCHEN";
            this.tabTakeAwayKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayKitchenOrdersList
            // 
            this.ctrlTakeAwayKitchenOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTakeAwayKitchenOrdersList.Heading = "KITCHEN";
            this.ctrlTakeAwayKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlTakeAwayKitchenOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlTakeAwayKitchenOrdersList.Name = "ctrlTakeAwayKitchenOrdersList";
            this.ctrlTakeAwayKitchenOrdersList.Size = new System.Drawing.Size(884, 489);
            this.ctrlTakeAwayKitchenOrdersList.TabIndex = 0;
            // 
            // tabTakeAwayPickUp
            // 
            this.tabTakeAwayPickUp.Controls.Add(this.ctrlTakeAwayPickupOrdersList);
            this.tabTakeAwayPickUp.Location = new System.Drawing.Point(4, 49);
            this.tabTakeAwayPickUp.Margin = new System.Windows.Forms.Padding(0);
            this.tabTakeAwayPickUp.Name = "tabTakeAwayPickUp";
            this.tabTakeAwayPickUp.Size = new System.Drawing.Size(884, 489);
            this.tabTakeAwayPickUp.TabIndex = 2;
            this.tabTakeAwayPickUp.Text = "PICKUP";
            this.tabTakeAwayPickUp.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayPickupOrdersList
            // 
            this.ctrlTakeAwayPickupOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTakeAwayPickupOrdersList.Heading = "PICKUP";
            this.ctrlTakeAwayPickupOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlTakeAwayPickupOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlTakeAwayPickupOrdersList.Name = "ctrlTakeAwayPickupOrdersList";
            this.ctrlTakeAwayPickupOrdersList.Size = new System.Drawing.Size(884, 489);
            this.ctrlTakeAwayPickupOrdersList.TabIndex = 0;
            // 
            // tabRoomService
            // 
            this.tabRoomService.Controls.Add(this.ctrlTabRoomService);
            this.tabRoomService.Location = new System.Drawing.Point(4, 54);
            this.tabRoomService.Name = "tabRoomService";
            this.tabRoomService.Size = new System.Drawing.Size(892, 542);
            this.tabRoomService.TabIndex = 4;
            this.tabRoomService.Text = "ROOMSERVICE";
            this.tabRoomService.UseVisualStyleBackColor = true;
            // 
            // ctrlTabRoomService
            // 
            this.ctrlTabRoomService._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabRoomService._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabRoomService.Controls.Add(this.tabRoomServiceOrderScreen);
            this.ctrlTabRoomService.Controls.Add(this.tabRoomServiceFloorsRooms);
            this.ctrlTabRoomService.Controls.Add(this.tabRoomServiceOrderList);
            this.ctrlTabRoomService.Controls.Add(this.tabRoomServiceKitchen);
            this.ctrlTabRoomService.Controls.Add(this.tabRoomServiceServed);
            this.ctrlTabRoomService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabRoomService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlTabRoomService.ItemSize = new System.Drawing.Size(150, 45);
            this.ctrlTabRoomService.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabRoomService.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabRoomService.Multiline = true;
            this.ctrlTabRoomService.Name = "ctrlTabRoomService";
            this.ctrlTabRoomService.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabRoomService.SelectedIndex = 0;
            this.ctrlTabRoomService.Size = new System.Drawing.Size(892, 542);
            this.ctrlTabRoomService.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabRoomService.TabIndex = 2;
            this.ctrlTabRoomService.SelectedIndexChanged += new System.EventHandler(this.ctrlTabRoomService_SelectedIndexChanged);
            // 
            // tabRoomServiceOrderScreen
            // 
            this.tabRoomServiceOrderScreen.Controls.Add(this.tableLayoutPanel1);
            this.tabRoomServiceOrderScreen.Location = new System.Drawing.Point(4, 49);
            this.tabRoomServiceOrderScreen.Margin = new System.Windows.Forms.Padding(0);
            this.tabRoomServiceOrderScreen.Name = "tabRoomServiceOrderScreen";
            this.tabRoomServiceOrderScreen.Size = new System.Drawing.Size(884, 489);
            this.tabRoomServiceOrderScreen.TabIndex = 2;
            this.tabRoomServiceOrderScreen.Text = "ORDER";
            this.tabRoomServiceOrderScreen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ctrlSaleScreenRoomService, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 489);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // ctrlSaleScreenRoomService
            // 
            this.ctrlSaleScreenRoomService._ViewMode = ElteRio.LinkedPOS.IntegrationKit.enView.grid;
            this.ctrlSaleScreenRoomService._ViewOnly = false;
            this.ctrlSaleScreenRoomService._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.standard;
            this.ctrlSaleScreenRoomService.BackColor = System.Drawing.Color.White;
            vmAccounts3.AccountCode = "1000.1000.2000.1000.000000000109";
            vmAccounts3.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            vmAccounts3.AccountName = "Walk-In Customer";
            vmAccounts3.AccountNumber = "109";
            vmAccounts3.AccountStatusIdFK = 1;
            vmAccounts3.AccountStatusName = null;
            vmAccounts3.AccountTextId = null;
            vmAccounts3.AccountTypeIdFK = 1;
            vmAccounts3.AccountTypeName = null;
            vmAccounts3.Action = ElteRio.Common.enAction.none;
            vmAccounts3.BadgeIdFK = 0;
            vmAccounts3.BadgeName = null;
            vmAccounts3.BankAccountNumber = null;
            vmAccounts3.BankAccountTitle = null;
            vmAccounts3.BankName = null;
            vmAccounts3.BranchAddress = null;
            vmAccounts3.BranchCode = null;
            vmAccounts3.BusinessName = null;
            vmAccounts3.City = null;
            vmAccounts3.Comments = "Walk-In Customer";
            vmAccounts3.ContactPersonMobile = null;
            vmAccounts3.ContactPersonName = null;
            vmAccounts3.CountryISOFK = "GB";
            vmAccounts3.CountryName = null;
            vmAccounts3.CreatedBy = null;
            vmAccounts3.CreatedDate = new System.DateTime(2021, 1, 15, 20, 16, 54, 625);
            vmAccounts3.DefaultImage = null;
            vmAccounts3.District = null;
            vmAccounts3.Editable = 1;
            vmAccounts3.EffectsBalanceSheet = 1;
            vmAccounts3.Email = null;
            vmAccounts3.Email2 = null;
            vmAccounts3.Fax = null;
            vmAccounts3.GenderIdFK = 2;
            vmAccounts3.GenderName = null;
            vmAccounts3.IBAN = null;
            vmAccounts3.IdentityExpiry = null;
            vmAccounts3.IdentityNumber = null;
            vmAccounts3.IdentityTypeIdFK = 0;
            vmAccounts3.IdentityTypeName = null;
            vmAccounts3.LangauageISO = null;
            vmAccounts3.LangTextList = null;
            vmAccounts3.LinkedAccountIdFK = null;
            vmAccounts3.MainHeadIdFK = 0;
            vmAccounts3.MainHeadName = null;
            vmAccounts3.Mobile = null;
            vmAccounts3.ModifiedBy = null;
            vmAccounts3.ModifiedDate = new System.DateTime(2021, 1, 15, 20, 16, 54, 625);
            vmAccounts3.OfficeIdFK = 1;
            vmAccounts3.OfficeName = null;
            vmAccounts3.OfficeNumber = null;
            vmAccounts3.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts3.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts3.Ora_Rowscn = null;
            vmAccounts3.OrderReceivingReferenceTool = null;
            vmAccounts3.PaymentPeriod = null;
            vmAccounts3.PaymentReceivingMethod = null;
            vmAccounts3.PaymentReceivingMethodName = null;
            vmAccounts3.PaymentReceivingPersonName = null;
            vmAccounts3.PaymentReceivingPersonNIC = null;
            vmAccounts3.Phone = null;
            vmAccounts3.Photograph = null;
            vmAccounts3.PostalAddress = null;
            vmAccounts3.ProfileId = null;
            vmAccounts3.Rating = null;
            vmAccounts3.RegistrationNumber = 109L;
            vmAccounts3.RowCRC = null;
            vmAccounts3.RowVersion = 1;
            vmAccounts3.SaleTaxNumber = null;
            vmAccounts3.StateOrProvince = null;
            vmAccounts3.SubHeadIdFK = 102;
            vmAccounts3.SubHeadName = null;
            vmAccounts3.TaxStatus = null;
            vmAccounts3.TaxStatusName = null;
            vmAccounts3.TINNumber = null;
            vmAccounts3.Visible = 1;
            vmAccounts3.WithHoldingTax = null;
            vmAccounts3.ZipCode = null;
            this.ctrlSaleScreenRoomService.Customer = vmAccounts3;
            this.ctrlSaleScreenRoomService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSaleScreenRoomService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlSaleScreenRoomService.Location = new System.Drawing.Point(0, 0);
            this.ctrlSaleScreenRoomService.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlSaleScreenRoomService.Name = "ctrlSaleScreenRoomService";
            this.ctrlSaleScreenRoomService.Size = new System.Drawing.Size(884, 489);
            this.ctrlSaleScreenRoomService.TabIndex = 2;
            // 
            // tabRoomServiceFloorsRooms
            // 
            this.tabRoomServiceFloorsRooms.Controls.Add(this.ctrlTablPropertyFloorLayout);
            this.tabRoomServiceFloorsRooms.Controls.Add(this.tbRooms);
            this.tabRoomServiceFloorsRooms.Location = new System.Drawing.Point(4, 229);
            this.tabRoomServiceFloorsRooms.Margin = new System.Windows.Forms.Padding(0);
            this.tabRoomServiceFloorsRooms.Name = "tabRoomServiceFloorsRooms";
            this.tabRoomServiceFloorsRooms.Size = new System.Drawing.Size(184, 0);
            this.tabRoomServiceFloorsRooms.TabIndex = 0;
            this.tabRoomServiceFloorsRooms.Text = "PROPERTY_MAP";
            this.tabRoomServiceFloorsRooms.UseVisualStyleBackColor = true;
            // 
            // ctrlTablPropertyFloorLayout
            // 
            this.ctrlTablPropertyFloorLayout._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTablPropertyFloorLayout._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTablPropertyFloorLayout.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.ctrlTablPropertyFloorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTablPropertyFloorLayout.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTablPropertyFloorLayout.ItemSize = new System.Drawing.Size(50, 150);
            this.ctrlTablPropertyFloorLayout.Location = new System.Drawing.Point(0, 40);
            this.ctrlTablPropertyFloorLayout.Multiline = true;
            this.ctrlTablPropertyFloorLayout.Name = "ctrlTablPropertyFloorLayout";
            this.ctrlTablPropertyFloorLayout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTablPropertyFloorLayout.SelectedIndex = 0;
            this.ctrlTablPropertyFloorLayout.Size = new System.Drawing.Size(184, 0);
            this.ctrlTablPropertyFloorLayout.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTablPropertyFloorLayout.TabIndex = 2;
            this.ctrlTablPropertyFloorLayout.SelectedIndexChanged += new System.EventHandler(this.ctrlTablPropertyFloorLayout_SelectedIndexChanged);
            // 
            // tbRooms
            // 
            this.tbRooms.AutoSize = false;
            this.tbRooms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.tbRooms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTransferRoom});
            this.tbRooms.Location = new System.Drawing.Point(0, 0);
            this.tbRooms.Name = "tbRooms";
            this.tbRooms.Size = new System.Drawing.Size(184, 40);
            this.tbRooms.TabIndex = 3;
            this.tbRooms.Text = ".";
            // 
            // btnTransferRoom
            // 
            this.btnTransferRoom.AutoSize = false;
            this.btnTransferRoom.CheckOnClick = true;
            this.btnTransferRoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTransferRoom.Image = global::ElteRio.LinkedPOS.Properties.Resources.transfer_32x32;
            this.btnTransferRoom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTransferRoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTransferRoom.Name = "btnTransferRoom";
            this.btnTransferRoom.Size = new System.Drawing.Size(50, 40);
            this.btnTransferRoom.Text = "TRANSFER";
            // 
            // tabRoomServiceOrderList
            // 
            this.tabRoomServiceOrderList.Controls.Add(this.ctrlRoomServiceOrdersList);
            this.tabRoomServiceOrderList.Location = new System.Drawing.Point(4, 229);
            this.tabRoomServiceOrderList.Name = "tabRoomServiceOrderList";
            this.tabRoomServiceOrderList.Size = new System.Drawing.Size(184, 0);
            this.tabRoomServiceOrderList.TabIndex = 3;
            this.tabRoomServiceOrderList.Text = "ORDERS_LIST";
            this.tabRoomServiceOrderList.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceOrdersList
            // 
            this.ctrlRoomServiceOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRoomServiceOrdersList.Heading = "ORDERS_LIST";
            this.ctrlRoomServiceOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlRoomServiceOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlRoomServiceOrdersList.Name = "ctrlRoomServiceOrdersList";
            this.ctrlRoomServiceOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlRoomServiceOrdersList.TabIndex = 0;
            // 
            // tabRoomServiceKitchen
            // 
            this.tabRoomServiceKitchen.Controls.Add(this.ctrlRoomServiceKitchenOrdersList);
            this.tabRoomServiceKitchen.Location = new System.Drawing.Point(4, 229);
            this.tabRoomServiceKitchen.Margin = new System.Windows.Forms.Padding(0);
            this.tabRoomServiceKitchen.Name = "tabRoomServiceKitchen";
            this.tabRoomServiceKitchen.Size = new System.Drawing.Size(184, 0);
            this.tabRoomServiceKitchen.TabIndex = 1;
            this.tabRoomServiceKitchen.Text = "KITCHEN";
            this.tabRoomServiceKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceKitchenOrdersList
            // 
            this.ctrlRoomServiceKitchenOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRoomServiceKitchenOrdersList.Heading = "KITCHEN";
            this.ctrlRoomServiceKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlRoomServiceKitchenOrdersList.Margin = new System.Windows.Forms.Padding(5);
            this.ctrlRoomServiceKitchenOrdersList.Name = "ctrlRoomServiceKitchenOrdersList";
            this.ctrlRoomServiceKitchenOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlRoomServiceKitchenOrdersList.TabIndex = 1;
            // 
            // tabRoomServiceServed
            // 
            this.tabRoomServiceServed.Controls.Add(this.ctrlRoomServiceServedOrdersList);
            this.tabRoomServiceServed.Location = new System.Drawing.Point(4, 229);
            this.tabRoomServiceServed.Name = "tabRoomServiceServed";
            this.tabRoomServiceServed.Size = new System.Drawing.Size(184, 0);
            this.tabRoomServiceServed.TabIndex = 4;
            this.tabRoomServiceServed.Text = "SERVED";
            this.tabRoomServiceServed.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceServedOrdersList
            // 
            this.ctrlRoomServiceServedOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRoomServiceServedOrdersList.Heading = "SERVED";
            this.ctrlRoomServiceServedOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlRoomServiceServedOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlRoomServiceServedOrdersList.Name = "ctrlRoomServiceServedOrdersList";
            this.ctrlRoomServiceServedOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlRoomServiceServedOrdersList.TabIndex = 0;
            // 
            // tabDelivery
            // 
            this.tabDelivery.Controls.Add(this.ctrlTabDelivery);
            this.tabDelivery.Location = new System.Drawing.Point(4, 54);
            this.tabDelivery.Margin = new System.Windows.Forms.Padding(0);
            this.tabDelivery.Name = "tabDelivery";
            this.tabDelivery.Size = new System.Drawing.Size(892, 542);
            this.tabDelivery.TabIndex = 2;
            this.tabDelivery.Text = "DELIVERY";
            this.tabDelivery.UseVisualStyleBackColor = true;
            // 
            // ctrlTabDelivery
            // 
            this.ctrlTabDelivery._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabDelivery._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabDelivery.Controls.Add(this.tabDeliveryOrderScreen);
            this.ctrlTabDelivery.Controls.Add(this.tabDeliveryOrdersList);
            this.ctrlTabDelivery.Controls.Add(this.tabDeliveryKitchen);
            this.ctrlTabDelivery.Controls.Add(this.tabDeliveryDelivery);
            this.ctrlTabDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlTabDelivery.ItemSize = new System.Drawing.Size(150, 45);
            this.ctrlTabDelivery.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabDelivery.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabDelivery.Name = "ctrlTabDelivery";
            this.ctrlTabDelivery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabDelivery.SelectedIndex = 0;
            this.ctrlTabDelivery.Size = new System.Drawing.Size(892, 542);
            this.ctrlTabDelivery.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabDelivery.TabIndex = 0;
            this.ctrlTabDelivery.SelectedIndexChanged += new System.EventHandler(this.ctrlTabDelivery_SelectedIndexChanged);
            // 
            // tabDeliveryOrderScreen
            // 
            this.tabDeliveryOrderScreen.Controls.Add(this.tblDeliveryOrder);
            this.tabDeliveryOrderScreen.Location = new System.Drawing.Point(4, 49);
            this.tabDeliveryOrderScreen.Margin = new System.Windows.Forms.Padding(0);
            this.tabDeliveryOrderScreen.Name = "tabDeliveryOrderScreen";
            this.tabDeliveryOrderScreen.Size = new System.Drawing.Size(884, 489);
            this.tabDeliveryOrderScreen.TabIndex = 0;
            this.tabDeliveryOrderScreen.Text = "ORDER";
            this.tabDeliveryOrderScreen.UseVisualStyleBackColor = true;
            // 
            // tblDeliveryOrder
            // 
            this.tblDeliveryOrder.ColumnCount = 1;
            this.tblDeliveryOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOrder.Controls.Add(this.ctrlSaleScreenDelivery, 0, 0);
            this.tblDeliveryOrder.Controls.Add(this.pnlDeliveryAddress, 0, 1);
            this.tblDeliveryOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryOrder.Location = new System.Drawing.Point(0, 0);
            this.tblDeliveryOrder.Name = "tblDeliveryOrder";
            this.tblDeliveryOrder.RowCount = 2;
            this.tblDeliveryOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblDeliveryOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOrder.Size = new System.Drawing.Size(884, 489);
            this.tblDeliveryOrder.TabIndex = 1;
            // 
            // ctrlSaleScreenDelivery
            // 
            this.ctrlSaleScreenDelivery._ViewMode = ElteRio.LinkedPOS.IntegrationKit.enView.grid;
            this.ctrlSaleScreenDelivery._ViewOnly = false;
            this.ctrlSaleScreenDelivery._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.standard;
            this.ctrlSaleScreenDelivery.BackColor = System.Drawing.Color.White;
            vmAccounts4.AccountCode = "1000.1000.2000.1000.000000000109";
            vmAccounts4.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            vmAccounts4.AccountName = "Walk-In Customer";
            vmAccounts4.AccountNumber = "109";
            vmAccounts4.AccountStatusIdFK = 1;
            vmAccounts4.AccountStatusName = null;
            vmAccounts4.AccountTextId = null;
            vmAccounts4.AccountTypeIdFK = 1;
            vmAccounts4.AccountTypeName = null;
            vmAccounts4.Action = ElteRio.Common.enAction.none;
            vmAccounts4.BadgeIdFK = 0;
            vmAccounts4.BadgeName = null;
            vmAccounts4.BankAccountNumber = null;
            vmAccounts4.BankAccountTitle = null;
            vmAccounts4.BankName = null;
            vmAccounts4.BranchAddress = null;
            vmAccounts4.BranchCode = null;
            vmAccounts4.BusinessName = null;
            vmAccounts4.City = null;
            vmAccounts4.Comments = "Walk-In Customer";
            vmAccounts4.ContactPersonMobile = null;
            vmAccounts4.ContactPersonName = null;
            vmAccounts4.CountryISOFK = "GB";
            vmAccounts4.CountryName = null;
            vmAccounts4.CreatedBy = null;
            vmAccounts4.CreatedDate = new System.DateTime(2021, 1, 15, 20, 29, 11, 435);
            vmAccounts4.DefaultImage = null;
            vmAccounts4.District = null;
            vmAccounts4.Editable = 1;
            vmAccounts4.EffectsBalanceSheet = 1;
            vmAccounts4.Email = null;
            vmAccounts4.Email2 = null;
            vmAccounts4.Fax = null;
            vmAccounts4.GenderIdFK = 2;
            vmAccounts4.GenderName = null;
            vmAccounts4.IBAN = null;
            vmAccounts4.IdentityExpiry = null;
            vmAccounts4.IdentityNumber = null;
            vmAccounts4.IdentityTypeIdFK = 0;
            vmAccounts4.IdentityTypeName = null;
            vmAccounts4.LangauageISO = null;
            vmAccounts4.LangTextList = null;
            vmAccounts4.LinkedAccountIdFK = null;
            vmAccounts4.MainHeadIdFK = 0;
            vmAccounts4.MainHeadName = null;
            vmAccounts4.Mobile = null;
            vmAccounts4.ModifiedBy = null;
            vmAccounts4.ModifiedDate = new System.DateTime(2021, 1, 15, 20, 29, 11, 435);
            vmAccounts4.OfficeIdFK = 1;
            vmAccounts4.OfficeName = null;
            vmAccounts4.OfficeNumber = null;
            vmAccounts4.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts4.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            vmAccounts4.Ora_Rowscn = null;
            vmAccounts4.OrderReceivingReferenceTool = null;
            vmAccounts4.PaymentPeriod = null;
            vmAccounts4.PaymentReceivingMethod = null;
            vmAccounts4.PaymentReceivingMethodName = null;
            vmAccounts4.PaymentReceivingPersonName = null;
            vmAccounts4.PaymentReceivingPersonNIC = null;
            vmAccounts4.Phone = null;
            vmAccounts4.Photograph = null;
            vmAccounts4.PostalAddress = null;
            vmAccounts4.ProfileId = null;
            vmAccounts4.Rating = null;
            vmAccounts4.RegistrationNumber = 109L;
            vmAccounts4.RowCRC = null;
            vmAccounts4.RowVersion = 1;
            vmAccounts4.SaleTaxNumber = null;
            vmAccounts4.StateOrProvince = null;
            vmAccounts4.SubHeadIdFK = 102;
            vmAccounts4.SubHeadName = null;
            vmAccounts4.TaxStatus = null;
            vmAccounts4.TaxStatusName = null;
            vmAccounts4.TINNumber = null;
            vmAccounts4.Visible = 1;
            vmAccounts4.WithHoldingTax = null;
            vmAccounts4.ZipCode = null;
            this.ctrlSaleScreenDelivery.Customer = vmAccounts4;
            this.ctrlSaleScreenDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSaleScreenDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ctrlSaleScreenDelivery.Location = new System.Drawing.Point(0, 0);
            this.ctrlSaleScreenDelivery.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlSaleScreenDelivery.Name = "ctrlSaleScreenDelivery";
            this.ctrlSaleScreenDelivery.Size = new System.Drawing.Size(884, 379);
            this.ctrlSaleScreenDelivery.TabIndex = 0;
            this.ctrlSaleScreenDelivery.OnCustomerChanged += new OrderCustomerChanged(this.ctrlSaleScreenDelivery_OnCustomerChanged);
            // 
            // pnlDeliveryAddress
            // 
            this.pnlDeliveryAddress.Controls.Add(this.tblDeliveryAddress);
            this.pnlDeliveryAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeliveryAddress.Location = new System.Drawing.Point(1, 380);
            this.pnlDeliveryAddress.Margin = new System.Windows.Forms.Padding(1, 1, 1, 3);
            this.pnlDeliveryAddress.Name = "pnlDeliveryAddress";
            this.pnlDeliveryAddress.Padding = new System.Windows.Forms.Padding(2);
            this.pnlDeliveryAddress.Size = new System.Drawing.Size(882, 106);
            this.pnlDeliveryAddress.TabIndex = 1;
            // 
            // tblDeliveryAddress
            // 
            this.tblDeliveryAddress.ColumnCount = 6;
            this.tblDeliveryAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblDeliveryAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblDeliveryAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblDeliveryAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblDeliveryAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblDeliveryAddress.Controls.Add(this.pnlCustomerAccount, 0, 0);
            this.tblDeliveryAddress.Controls.Add(this.pnlPhoneEmail, 2, 0);
            this.tblDeliveryAddress.Controls.Add(this.fldAddress, 4, 0);
            this.tblDeliveryAddress.Controls.Add(this.separatorVertical1, 1, 0);
            this.tblDeliveryAddress.Controls.Add(this.separatorVertical2, 3, 0);
            this.tblDeliveryAddress.Controls.Add(this.btnPrintDeliveryOrder, 5, 0);
            this.tblDeliveryAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryAddress.Location = new System.Drawing.Point(3, 3);
            this.tblDeliveryAddress.Margin = new System.Windows.Forms.Padding(0);
            this.tblDeliveryAddress.Name = "tblDeliveryAddress";
            this.tblDeliveryAddress.RowCount = 1;
            this.tblDeliveryAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryAddress.Size = new System.Drawing.Size(876, 98);
            this.tblDeliveryAddress.TabIndex = 0;
            // 
            // pnlCustomerAccount
            // 
            this.pnlCustomerAccount.Controls.Add(this.fldDeliveryRider);
            this.pnlCustomerAccount.Controls.Add(this.separator1);
            this.pnlCustomerAccount.Controls.Add(this.fldAccountNumber);
            this.pnlCustomerAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCustomerAccount.Location = new System.Drawing.Point(0, 0);
            this.pnlCustomerAccount.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCustomerAccount.Name = "pnlCustomerAccount";
            this.pnlCustomerAccount.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCustomerAccount.Size = new System.Drawing.Size(250, 98);
            this.pnlCustomerAccount.TabIndex = 1;
            // 
            // fldDeliveryRider
            // 
            this.fldDeliveryRider._AllowedCahracters = "";
            this.fldDeliveryRider._BorderBottom = false;
            this.fldDeliveryRider._LabelText = "DELIVERY_RIDER";
            this.fldDeliveryRider._Mandatory = false;
            this.fldDeliveryRider._NotAllowedCahracters = "";
            this.fldDeliveryRider._ReadOnly = true;
            this.fldDeliveryRider._Value = "";
            this.fldDeliveryRider._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryRider._ValueMaxLength = 100;
            this.fldDeliveryRider._ValueMinLength = 0;
            this.fldDeliveryRider._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryRider.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryRider.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDeliveryRider.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldDeliveryRider.IsInputTranslateable = true;
            this.fldDeliveryRider.Location = new System.Drawing.Point(2, 49);
            this.fldDeliveryRider.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryRider.Name = "fldDeliveryRider";
            this.fldDeliveryRider.Size = new System.Drawing.Size(246, 44);
            this.fldDeliveryRider.TabIndex = 6;
            this.fldDeliveryRider.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(2, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(246, 3);
            this.separator1.TabIndex = 3;
            this.separator1.TabStop = false;
            // 
            // fldAccountNumber
            // 
            this.fldAccountNumber._AllowedCahracters = "";
            this.fldAccountNumber._BorderBottom = false;
            this.fldAccountNumber._LabelText = "ACCOUNT_NO";
            this.fldAccountNumber._Mandatory = false;
            this.fldAccountNumber._NotAllowedCahracters = "";
            this.fldAccountNumber._ReadOnly = true;
            this.fldAccountNumber._Value = "";
            this.fldAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountNumber._ValueMaxLength = 100;
            this.fldAccountNumber._ValueMinLength = 0;
            this.fldAccountNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldAccountNumber.IsInputTranslateable = true;
            this.fldAccountNumber.Location = new System.Drawing.Point(2, 2);
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(246, 44);
            this.fldAccountNumber.TabIndex = 5;
            this.fldAccountNumber.TabStop = false;
            // 
            // pnlPhoneEmail
            // 
            this.pnlPhoneEmail.Controls.Add(this.fldMobileNumber);
            this.pnlPhoneEmail.Controls.Add(this.separator2);
            this.pnlPhoneEmail.Controls.Add(this.fldPhoneNumber);
            this.pnlPhoneEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPhoneEmail.Location = new System.Drawing.Point(255, 0);
            this.pnlPhoneEmail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPhoneEmail.Name = "pnlPhoneEmail";
            this.pnlPhoneEmail.Padding = new System.Windows.Forms.Padding(2);
            this.pnlPhoneEmail.Size = new System.Drawing.Size(250, 98);
            this.pnlPhoneEmail.TabIndex = 2;
            // 
            // fldMobileNumber
            // 
            this.fldMobileNumber._AllowedCahracters = "";
            this.fldMobileNumber._BorderBottom = false;
            this.fldMobileNumber._LabelText = "MOBILE";
            this.fldMobileNumber._Mandatory = false;
            this.fldMobileNumber._NotAllowedCahracters = "";
            this.fldMobileNumber._ReadOnly = true;
            this.fldMobileNumber._Value = "";
            this.fldMobileNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMobileNumber._ValueMaxLength = 100;
            this.fldMobileNumber._ValueMinLength = 0;
            this.fldMobileNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMobileNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobileNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobileNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldMobileNumber.IsInputTranslateable = true;
            this.fldMobileNumber.Location = new System.Drawing.Point(2, 49);
            this.fldMobileNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobileNumber.Name = "fldMobileNumber";
            this.fldMobileNumber.Size = new System.Drawing.Size(246, 44);
            this.fldMobileNumber.TabIndex = 2;
            this.fldMobileNumber.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(2, 46);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(246, 3);
            this.separator2.TabIndex = 1;
            this.separator2.TabStop = false;
            // 
            // fldPhoneNumber
            // 
            this.fldPhoneNumber._AllowedCahracters = "";
            this.fldPhoneNumber._BorderBottom = false;
            this.fldPhoneNumber._LabelText = "PHONE";
            this.fldPhoneNumber._Mandatory = false;
            this.fldPhoneNumber._NotAllowedCahracters = "";
            this.fldPhoneNumber._ReadOnly = true;
            this.fldPhoneNumber._Value = "";
            this.fldPhoneNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhoneNumber._ValueMaxLength = 100;
            this.fldPhoneNumber._ValueMinLength = 0;
            this.fldPhoneNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhoneNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhoneNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldPhoneNumber.IsInputTranslateable = true;
            this.fldPhoneNumber.Location = new System.Drawing.Point(2, 2);
            this.fldPhoneNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhoneNumber.Name = "fldPhoneNumber";
            this.fldPhoneNumber.Size = new System.Drawing.Size(246, 44);
            this.fldPhoneNumber.TabIndex = 0;
            this.fldPhoneNumber.TabStop = false;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 3;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = true;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 100;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.fldAddress.Location = new System.Drawing.Point(510, 0);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(266, 90);
            this.fldAddress.TabIndex = 3;
            this.fldAddress.TabStop = false;
            this.fldAddress.TextAfterChange = "";
            // 
            // separatorVertical1
            // 
            this.separatorVertical1._BorderStyle3D = true;
            this.separatorVertical1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical1._SeparatorWidth = 3;
            this.separatorVertical1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical1.Dock = System.Windows.Forms.DockStyle.Left;
            this.separatorVertical1.Enabled = false;
            this.separatorVertical1.Location = new System.Drawing.Point(250, 0);
            this.separatorVertical1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical1.Name = "separatorVertical1";
            this.separatorVertical1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorVertical1.Size = new System.Drawing.Size(3, 98);
            this.separatorVertical1.TabIndex = 4;
            this.separatorVertical1.TabStop = false;
            // 
            // separatorVertical2
            // 
            this.separatorVertical2._BorderStyle3D = true;
            this.separatorVertical2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical2._SeparatorWidth = 3;
            this.separatorVertical2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical2.Dock = System.Windows.Forms.DockStyle.Left;
            this.separatorVertical2.Enabled = false;
            this.separatorVertical2.Location = new System.Drawing.Point(505, 0);
            this.separatorVertical2.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical2.Name = "separatorVertical2";
            this.separatorVertical2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorVertical2.Size = new System.Drawing.Size(3, 98);
            this.separatorVertical2.TabIndex = 5;
            this.separatorVertical2.TabStop = false;
            // 
            // btnPrintDeliveryOrder
            // 
            this.btnPrintDeliveryOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintDeliveryOrder.Enabled = false;
            this.btnPrintDeliveryOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintDeliveryOrder.Image = global::ElteRio.LinkedPOS.Properties.Resources.print_32x32;
            this.btnPrintDeliveryOrder.Location = new System.Drawing.Point(779, 3);
            this.btnPrintDeliveryOrder.Name = "btnPrintDeliveryOrder";
            this.btnPrintDeliveryOrder.Size = new System.Drawing.Size(94, 92);
            this.btnPrintDeliveryOrder.TabIndex = 6;
            this.btnPrintDeliveryOrder.Text = "PRINT_DELIVERY_ORDER";
            this.btnPrintDeliveryOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrintDeliveryOrder.UseVisualStyleBackColor = true;
            this.btnPrintDeliveryOrder.Click += new System.EventHandler(this.btnPrintDeliveryOrder_Click);
            // 
            // tabDeliveryOrdersList
            // 
            this.tabDeliveryOrdersList.Controls.Add(this.ctrlDeliveryOrdersList);
            this.tabDeliveryOrdersList.Location = new System.Drawing.Point(4, 49);
            this.tabDeliveryOrdersList.Name = "tabDeliveryOrdersList";
            this.tabDeliveryOrdersList.Size = new System.Drawing.Size(184, 0);
            this.tabDeliveryOrdersList.TabIndex = 3;
            this.tabDeliveryOrdersList.Text = "ORDERS_LIST";
            this.tabDeliveryOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryOrdersList
            // 
            this.ctrlDeliveryOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDeliveryOrdersList.Heading = "ORDERS_LIST";
            this.ctrlDeliveryOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlDeliveryOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlDeliveryOrdersList.Name = "ctrlDeliveryOrdersList";
            this.ctrlDeliveryOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlDeliveryOrdersList.TabIndex = 0;
            // 
            // tabDeliveryKitchen
            // 
            this.tabDeliveryKitchen.Controls.Add(this.ctrlDeliveryKitchenOrdersList);
            this.tabDeliveryKitchen.Location = new System.Drawing.Point(4, 49);
            this.tabDeliveryKitchen.Margin = new System.Windows.Forms.Padding(0);
            this.tabDeliveryKitchen.Name = "tabDeliveryKitchen";
            this.tabDeliveryKitchen.Size = new System.Drawing.Size(184, 0);
            this.tabDeliveryKitchen.TabIndex = 1;
            this.tabDeliveryKitchen.Text = "KITCHEN";
            this.tabDeliveryKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryKitchenOrdersList
            // 
            this.ctrlDeliveryKitchenOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDeliveryKitchenOrdersList.Heading = "KITCHEN";
            this.ctrlDeliveryKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlDeliveryKitchenOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlDeliveryKitchenOrdersList.Name = "ctrlDeliveryKitchenOrdersList";
            this.ctrlDeliveryKitchenOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlDeliveryKitchenOrdersList.TabIndex = 0;
            // 
            // tabDeliveryDelivery
            // 
            this.tabDeliveryDelivery.Controls.Add(this.ctrlDeliveryDeliveryOrdersList);
            this.tabDeliveryDelivery.Location = new System.Drawing.Point(4, 49);
            this.tabDeliveryDelivery.Margin = new System.Windows.Forms.Padding(0);
            this.tabDeliveryDelivery.Name = "tabDeliveryDelivery";
            this.tabDeliveryDelivery.Size = new System.Drawing.Size(184, 0);
            this.tabDeliveryDelivery.TabIndex = 2;
            this.tabDeliveryDelivery.Text = "DELIVERY";
            this.tabDeliveryDelivery.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryDeliveryOrdersList
            // 
            this.ctrlDeliveryDeliveryOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDeliveryDeliveryOrdersList.Heading = "DELIVERY";
            this.ctrlDeliveryDeliveryOrdersList.Location = new System.Drawing.Point(0, 0);
            this.ctrlDeliveryDeliveryOrdersList.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlDeliveryDeliveryOrdersList.Name = "ctrlDeliveryDeliveryOrdersList";
            this.ctrlDeliveryDeliveryOrdersList.Size = new System.Drawing.Size(184, 0);
            this.ctrlDeliveryDeliveryOrdersList.TabIndex = 0;
            // 
            // tabAllOrders
            // 
            this.tabAllOrders.Controls.Add(this.GridAllOrders);
            this.tabAllOrders.Location = new System.Drawing.Point(4, 54);
            this.tabAllOrders.Name = "tabAllOrders";
            this.tabAllOrders.Size = new System.Drawing.Size(892, 542);
            this.tabAllOrders.TabIndex = 3;
            this.tabAllOrders.Text = "ALL_ORDERS";
            this.tabAllOrders.UseVisualStyleBackColor = true;
            // 
            // GridAllOrders
            // 
            this.GridAllOrders._ActiveRow = null;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "OrderNumber";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "ORDER_NUMBER";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "OrderSourceTypeName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "ORDER_TYPE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 125;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "AccountName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "CUSTOMER";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 200;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "FloorName";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "FLOOR";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "TableOrRoomName";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "TABLE";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn6.DataPropertyName = "CreatedDate";
            cGridColumn6.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn6.DisplayName = "CREATED_DATE";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 150;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "CreatedByName";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "CREATED_BY";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 150;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn8.DataPropertyName = "ModifiedDate";
            cGridColumn8.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn8.DisplayName = "MODIFIED_DATE";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn9.DataPropertyName = "ModifiedByName";
            cGridColumn9.DisplayFormat = "";
            cGridColumn9.DisplayName = "MODIFIED_BY";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn10._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn10.DataPropertyName = "SalesDeskName";
            cGridColumn10.DisplayFormat = "";
            cGridColumn10.DisplayName = "SALES_DESK";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "RestuOrderStatusName";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "STATUS";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn12._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn12._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn12._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn12.DataPropertyName = "RestuOrderStageName";
            cGridColumn12.DisplayFormat = "";
            cGridColumn12.DisplayName = "STAGE";
            cGridColumn12.DisplayOrder = 11;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 100;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridAllOrders._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9,
        cGridColumn10,
        cGridColumn11,
        cGridColumn12};
            this.GridAllOrders._HeadingText = "ALL_ORDERS";
            this.GridAllOrders._SelectedFilter = null;
            this.GridAllOrders._ShowDefaultImageButton = false;
            this.GridAllOrders._ShowDeleteButton = false;
            this.GridAllOrders._ShowEditButton = false;
            this.GridAllOrders._ShowExportButton = false;
            this.GridAllOrders._ShowImportButton = false;
            this.GridAllOrders._ShowNewButton = false;
            this.GridAllOrders._ShowOkButton = false;
            this.GridAllOrders._StatusText = "Status";
            this.GridAllOrders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridAllOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAllOrders.IsActiveAcontrol = false;
            this.GridAllOrders.Location = new System.Drawing.Point(0, 0);
            this.GridAllOrders.Margin = new System.Windows.Forms.Padding(0);
            this.GridAllOrders.MinimumSize = new System.Drawing.Size(133, 123);
            this.GridAllOrders.Name = "GridAllOrders";
            this.GridAllOrders.Size = new System.Drawing.Size(892, 542);
            this.GridAllOrders.TabIndex = 0;
            this.GridAllOrders._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAllOrders__OnGridViewLoad);
            this.GridAllOrders._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridAllOrders__OnGridViewFilter);
            this.GridAllOrders._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridAllOrders__OnViewButtonClicked);
            this.GridAllOrders._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridAllOrders__OnRowDoubleClicked);
            // 
            // tabMainFloor
            // 
            this.tabMainFloor.Location = new System.Drawing.Point(4, 44);
            this.tabMainFloor.Name = "tabMainFloor";
            this.tabMainFloor.Padding = new System.Windows.Forms.Padding(3);
            this.tabMainFloor.Size = new System.Drawing.Size(778, 398);
            this.tabMainFloor.TabIndex = 0;
            this.tabMainFloor.Text = "MAIN";
            this.tabMainFloor.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            this.tabMain.Location = new System.Drawing.Point(4, 44);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabMain.Size = new System.Drawing.Size(778, 398);
            this.tabMain.TabIndex = 0;
            this.tabMain.Text = "MAIN";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // RestaurantSalesTerminalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTabMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Name = "RestaurantSalesTerminalView";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.RestaurantSalesTerminalView_Load);
            this.ctrlTabMain.ResumeLayout(false);
            this.tabDineIn.ResumeLayout(false);
            this.ctrlTabDineIn.ResumeLayout(false);
            this.tabDineInOrderScreen.ResumeLayout(false);
            this.tblFloorTableOrder.ResumeLayout(false);
            this.tabDineInFloorsTables.ResumeLayout(false);
            this.tbTables.ResumeLayout(false);
            this.tbTables.PerformLayout();
            this.tabDineInOrdersList.ResumeLayout(false);
            this.tabDineInKitchen.ResumeLayout(false);
            this.tabDineInServed.ResumeLayout(false);
            this.tabTakeAway.ResumeLayout(false);
            this.ctrlTabTakeAway.ResumeLayout(false);
            this.tabTakeAwayOrderScreen.ResumeLayout(false);
            this.tabTakeAwayOrdersList.ResumeLayout(false);
            this.tabTakeAwayKitchen.ResumeLayout(false);
            this.tabTakeAwayPickUp.ResumeLayout(false);
            this.tabRoomService.ResumeLayout(false);
            this.ctrlTabRoomService.ResumeLayout(false);
            this.tabRoomServiceOrderScreen.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabRoomServiceFloorsRooms.ResumeLayout(false);
            this.tbRooms.ResumeLayout(false);
            this.tbRooms.PerformLayout();
            this.tabRoomServiceOrderList.ResumeLayout(false);
            this.tabRoomServiceKitchen.ResumeLayout(false);
            this.tabRoomServiceServed.ResumeLayout(false);
            this.tabDelivery.ResumeLayout(false);
            this.ctrlTabDelivery.ResumeLayout(false);
            this.tabDeliveryOrderScreen.ResumeLayout(false);
            this.tblDeliveryOrder.ResumeLayout(false);
            this.pnlDeliveryAddress.ResumeLayout(false);
            this.tblDeliveryAddress.ResumeLayout(false);
            this.pnlCustomerAccount.ResumeLayout(false);
            this.pnlPhoneEmail.ResumeLayout(false);
            this.tabDeliveryOrdersList.ResumeLayout(false);
            this.tabDeliveryKitchen.ResumeLayout(false);
            this.tabDeliveryDelivery.ResumeLayout(false);
            this.tabAllOrders.ResumeLayout(false);
            this.ResumeLayout(false);

		}

	}
}
