/*
 * Builds the sales terminal's nested tab screens for take-away, dine-in, room service, delivery
 * and all orders, and wires their events.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView2 : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// Layout is suspended on every container before configuration and resumed afterwards, so
        /// children are added without repeated intermediate relayouts.
        /// </summary>
        private void InitializeComponent()
        {
            ctrlTabMain = new TabControlEx();
            tabTakeAway = new TabPage();
            ctrlTabTakeAway = new TabControlEx();
            tabTakeAwayOrderScreen = new TabPage();
            ctrlSaleScreenTakeAway = new RestaurantSaleOrderControl2();
            tabTakeAwayOrdersList = new TabPage();
            ctrlTakeAwayOrdersList = new RestaurantTakeAwayOrdersListControl();
            tabTakeAwayKitchen = new TabPage();
            ctrlTakeAwayKitchenOrdersList = new RestaurantTakeAwayOrdersListControl();
            tabTakeAwayPickUp = new TabPage();
            ctrlTakeAwayPickupOrdersList = new RestaurantTakeAwayOrdersListControl();
            tabDineIn = new TabPage();
            ctrlTabDineIn = new TabControlEx();
            tabDineInOrderScreen = new TabPage();
            tblFloorTableOrder = new TableLayoutPanel();
            ctrlSaleScreenDineIn = new RestaurantSaleOrderControl2();
            tabDineInFloorsTables = new TabPage();
            ctrlTablFloorTableLayout = new TabControlEx();
            tbTables = new ToolStripEx();
            btnTransferTable = new ToolStripButton();
            tabDineInOrdersList = new TabPage();
            ctrlDineInOrdersList = new RestaurantDineInOrdersListControl();
            tabDineInKitchen = new TabPage();
            ctrlDineInKitchenOrdersList = new RestaurantDineInOrdersListControl();
            tabDineInServed = new TabPage();
            ctrlDineInServedOrdersList = new RestaurantDineInOrdersListControl();
            tabRoomService = new TabPage();
            ctrlTabRoomService = new TabControlEx();
            tabRoomServiceOrderScreen = new TabPage();
            tableLayoutPanel1 = new TableLayoutPanel();
            ctrlSaleScreenRoomService = new RestaurantSaleOrderControl();
            tabRoomServiceFloorsRooms = new TabPage();
            ctrlTablPropertyFloorLayout = new TabControlEx();
            tbRooms = new ToolStripEx();
            btnTransferRoom = new ToolStripButton();
            tabRoomServiceOrderList = new TabPage();
            ctrlRoomServiceOrdersList = new RestaurantRoomServiceOrdersListControl();
            tabRoomServiceKitchen = new TabPage();
            ctrlRoomServiceKitchenOrdersList = new RestaurantRoomServiceOrdersListControl();
            tabRoomServiceServed = new TabPage();
            ctrlRoomServiceServedOrdersList = new RestaurantRoomServiceOrdersListControl();
            tabDelivery = new TabPage();
            ctrlTabDelivery = new TabControlEx();
            tabDeliveryOrderScreen = new TabPage();
            tblDeliveryOrder = new TableLayoutPanel();
            ctrlSaleScreenDelivery = new RestaurantSaleOrderControl2();
            pnlDeliveryAddress = new PanelEx();
            tblDeliveryAddress = new TableLayoutPanel();
            pnlCustomerAccount = new System.Windows.Forms.Panel();
            fldDeliveryRider = new TextBoxField();
            separator1 = new Separator();
            fldAccountNumber = new TextBoxField();
            pnlPhoneEmail = new System.Windows.Forms.Panel();
            fldMobileNumber = new TextBoxField();
            separator2 = new Separator();
            fldPhoneNumber = new TextBoxField();
            fldAddress = new MultilineField();
            separatorVertical1 = new SeparatorVertical();
            separatorVertical2 = new SeparatorVertical();
            btnPrintDeliveryOrder = new System.Windows.Forms.Button();
            tabDeliveryOrdersList = new TabPage();
            ctrlDeliveryOrdersList = new RestaurantDeliveryOrdersListControl();
            tabDeliveryKitchen = new TabPage();
            ctrlDeliveryKitchenOrdersList = new RestaurantDeliveryOrdersListControl();
            tabDeliveryDelivery = new TabPage();
            ctrlDeliveryDeliveryOrdersList = new RestaurantDeliveryOrdersListControl();
            tabAllOrders = new TabPage();
            GridAllOrders = new GridViewSimple();
            tabMainFloor = new TabPage();
            tabMain = new TabPage();
            ctrlTabMain.SuspendLayout();
            tabTakeAway.SuspendLayout();
            ctrlTabTakeAway.SuspendLayout();
            tabTakeAwayOrderScreen.SuspendLayout();
            tabTakeAwayOrdersList.SuspendLayout();
            tabTakeAwayKitchen.SuspendLayout();
            tabTakeAwayPickUp.SuspendLayout();
            tabDineIn.SuspendLayout();
            ctrlTabDineIn.SuspendLayout();
            tabDineInOrderScreen.SuspendLayout();
            tblFloorTableOrder.SuspendLayout();
            tabDineInFloorsTables.SuspendLayout();
            tbTables.SuspendLayout();
            tabDineInOrdersList.SuspendLayout();
            tabDineInKitchen.SuspendLayout();
            tabDineInServed.SuspendLayout();
            tabRoomService.SuspendLayout();
            ctrlTabRoomService.SuspendLayout();
            tabRoomServiceOrderScreen.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tabRoomServiceFloorsRooms.SuspendLayout();
            tbRooms.SuspendLayout();
            tabRoomServiceOrderList.SuspendLayout();
            tabRoomServiceKitchen.SuspendLayout();
            tabRoomServiceServed.SuspendLayout();
            tabDelivery.SuspendLayout();
            ctrlTabDelivery.SuspendLayout();
            tabDeliveryOrderScreen.SuspendLayout();
            tblDeliveryOrder.SuspendLayout();
            pnlDeliveryAddress.SuspendLayout();
            tblDeliveryAddress.SuspendLayout();
            pnlCustomerAccount.SuspendLayout();
            pnlPhoneEmail.SuspendLayout();
            tabDeliveryOrdersList.SuspendLayout();
            tabDeliveryKitchen.SuspendLayout();
            tabDeliveryDelivery.SuspendLayout();
            tabAllOrders.SuspendLayout();
            SuspendLayout();
            // 
            // ctrlTabMain
            // 
            ctrlTabMain._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            ctrlTabMain._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            ctrlTabMain.Controls.Add(tabTakeAway);
            ctrlTabMain.Controls.Add(tabDineIn);
            ctrlTabMain.Controls.Add(tabRoomService);
            ctrlTabMain.Controls.Add(tabDelivery);
            ctrlTabMain.Controls.Add(tabAllOrders);
            ctrlTabMain.Dock = DockStyle.Fill;
            ctrlTabMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlTabMain.ItemSize = new System.Drawing.Size(150, 50);
            ctrlTabMain.Location = new System.Drawing.Point(0, 0);
            ctrlTabMain.Margin = new Padding(0);
            ctrlTabMain.Name = "ctrlTabMain";
            ctrlTabMain.RightToLeft = RightToLeft.No;
            ctrlTabMain.SelectedIndex = 0;
            ctrlTabMain.Size = new System.Drawing.Size(900, 600);
            ctrlTabMain.SizeMode = TabSizeMode.Fixed;
            ctrlTabMain.TabIndex = 0;
            ctrlTabMain.SelectedIndexChanged += ctrlTabMain_SelectedIndexChanged;
            // 
            // tabTakeAway
            // 
            tabTakeAway.Controls.Add(ctrlTabTakeAway);
            tabTakeAway.Location = new System.Drawing.Point(4, 54);
            tabTakeAway.Margin = new Padding(0);
            tabTakeAway.Name = "tabTakeAway";
            tabTakeAway.Size = new System.Drawing.Size(892, 542);
            tabTakeAway.TabIndex = 1;
            tabTakeAway.Text = "TAKE_AWAY";
            tabTakeAway.UseVisualStyleBackColor = true;
            // 
            // ctrlTabTakeAway
            // 
            ctrlTabTakeAway._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            ctrlTabTakeAway._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayOrderScreen);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayOrdersList);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayKitchen);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayPickUp);
            ctrlTabTakeAway.Dock = DockStyle.Fill;
            ctrlTabTakeAway.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlTabTakeAway.ItemSize = new System.Drawing.Size(150, 45);
            ctrlTabTakeAway.Location = new System.Drawing.Point(0, 0);
            ctrlTabTakeAway.Margin = new Padding(0);
            ctrlTabTakeAway.Name = "ctrlTabTakeAway";
            ctrlTabTakeAway.RightToLeft = RightToLeft.No;
            ctrlTabTakeAway.SelectedIndex = 0;
            ctrlTabTakeAway.Size = new System.Drawing.Size(892, 542);
            ctrlTabTakeAway.SizeMode = TabSizeMode.Fixed;
            ctrlTabTakeAway.TabIndex = 0;
            ctrlTabTakeAway.SelectedIndexChanged += ctrlTabTakeAway_SelectedIndexChanged;
            // 
            // tabTakeAwayOrderScreen
            // 
            tabTakeAwayOrderScreen.Controls.Add(ctrlSaleScreenTakeAway);
            tabTakeAwayOrderScreen.Location = new System.Drawing.Point(4, 49);
            tabTakeAwayOrderScreen.Margin = new Padding(0);
            tabTakeAwayOrderScreen.Name = "tabTakeAwayOrderScreen";
            tabTakeAwayOrderScreen.Size = new System.Drawing.Size(884, 489);
            tabTakeAwayOrderScreen.TabIndex = 0;
            tabTakeAwayOrderScreen.Text = "ORDER";
            tabTakeAwayOrderScreen.UseVisualStyleBackColor = true;
            // 
            // ctrlSaleScreenTakeAway
            // 
            ctrlSaleScreenTakeAway._ViewMode = enView.NEW;
            ctrlSaleScreenTakeAway._ViewOnly = false;
            ctrlSaleScreenTakeAway._ViewSize = enSize.NORMAL;
            ctrlSaleScreenTakeAway.BackColor = System.Drawing.Color.White;
            ctrlSaleScreenTakeAway.Customer = new VMAccounts() { AccountCode = "1000.1000.2000.1000.000000000109", AccountIdPK = "10000000-1000-2000-1000-000000000109", AccountName = "Walk-In Customer", AccountNumber = "109", AccountStatusIdFK = 1, AccountStatusName = null, AccountTextId = null, AccountTypeIdFK = 1, AccountTypeName = null, Action = enAction.New, BadgeIdFK = 0, BadgeName = null, BankAccountNumber = null, BankAccountTitle = null, BankName = null, BranchAddress = null, BranchCode = null, BusinessName = null, City = null, Comments = "Walk-In Customer", ContactPersonMobile = null, ContactPersonName = null, CountryISOFK = "GB", CountryName = null, CreatedBy = null, CreatedDate = new DateTime(2021, 1, 15, 12, 19, 16, 422), DefaultImage = null, District = null, Editable = 1, EffectsBalanceSheet = 1, Email = null, Email2 = null, Fax = null, GenderIdFK = 2, GenderName = null, IBAN = null, IdentityExpiry = null, IdentityNumber = null, IdentityTypeIdFK = 0, IdentityTypeName = null, LangauageISO = null, LangTextList = null, LinkedAccountIdFK = null, MainHeadIdFK = 0, MainHeadName = null, Mobile = null, ModifiedBy = null, ModifiedDate = new DateTime(2021, 1, 15, 12, 19, 16, 422), OfficeIdFK = 1, OfficeName = null, OfficeNumber = null, OpeningCR = 0.0m, OpeningDR = 0.0m, Ora_Rowscn = null, OrderReceivingReferenceTool = null, PaymentPeriod = null, PaymentReceivingMethod = null, PaymentReceivingMethodName = null, PaymentReceivingPersonName = null, PaymentReceivingPersonNIC = null, Phone = null, Photograph = null, PostalAddress = null, ProfileId = null, Rating = null, RegistrationNumber = 109, RowCRC = null, RowVersion = 1, SaleTaxNumber = null, StateOrProvince = null, SubHeadIdFK = 102, SubHeadName = null, TaxStatus = null, TaxStatusName = null, TINNumber = null, Visible = 1, WithHoldingTax = null, ZipCode = null };
            ctrlSaleScreenTakeAway.Dock = DockStyle.Fill;
            ctrlSaleScreenTakeAway.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlSaleScreenTakeAway.Location = new System.Drawing.Point(0, 0);
            ctrlSaleScreenTakeAway.Margin = new Padding(0);
            ctrlSaleScreenTakeAway.Name = "ctrlSaleScreenTakeAway";
            ctrlSaleScreenTakeAway.Size = new System.Drawing.Size(884, 489);
            ctrlSaleScreenTakeAway.TabIndex = 0;
            // 
            // tabTakeAwayOrdersList
            // 
            tabTakeAwayOrdersList.Controls.Add(ctrlTakeAwayOrdersList);
            tabTakeAwayOrdersList.Location = new System.Drawing.Point(4, 49);
            tabTakeAwayOrdersList.Margin = new Padding(0);
            tabTakeAwayOrdersList.Name = "tabTakeAwayOrdersList";
            tabTakeAwayOrdersList.Size = new System.Drawing.Size(884, 489);
            tabTakeAwayOrdersList.TabIndex = 3;
            tabTakeAwayOrdersList.Text = "ORDERS_LIST";
            tabTakeAwayOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayOrdersList
            // 
            ctrlTakeAwayOrdersList.Dock = DockStyle.Fill;
            ctrlTakeAwayOrdersList.Heading = "ORDERS_LIST";
            ctrlTakeAwayOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlTakeAwayOrdersList.Margin = new Padding(4);
            ctrlTakeAwayOrdersList.Name = "ctrlTakeAwayOrdersList";
            ctrlTakeAwayOrdersList.Size = new System.Drawing.Size(884, 489);
            ctrlTakeAwayOrdersList.TabIndex = 0;
            // 
            // tabTakeAwayKitchen
            // 
            tabTakeAwayKitchen.Controls.Add(ctrlTakeAwayKitchenOrdersList);
            tabTakeAwayKitchen.Location = new System.Drawing.Point(4, 49);
            tabTakeAwayKitchen.Margin = new Padding(0);
            tabTakeAwayKitchen.Name = "tabTakeAwayKitchen";
            tabTakeAwayKitchen.Size = new System.Drawing.Size(884, 489);
            tabTakeAwayKitchen.TabIndex = 1;
            tabTakeAwayKitchen.Text = "KITCHEN";
            tabTakeAwayKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayKitchenOrdersList
            // 
            ctrlTakeAwayKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlTakeAwayKitchenOrdersList.Heading = "KITCHEN";
            ctrlTakeAwayKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlTakeAwayKitchenOrdersList.Margin = new Padding(4);
            ctrlTakeAwayKitchenOrdersList.Name = "ctrlTakeAwayKitchenOrdersList";
            ctrlTakeAwayKitchenOrdersList.Size = new System.Drawing.Size(884, 489);
            ctrlTakeAwayKitchenOrdersList.TabIndex = 0;
            // 
            // tabTakeAwayPickUp
            // 
            tabTakeAwayPickUp.Controls.Add(ctrlTakeAwayPickupOrdersList);
            tabTakeAwayPickUp.Location = new System.Drawing.Point(4, 49);
            tabTakeAwayPickUp.Margin = new Padding(0);
            tabTakeAwayPickUp.Name = "tabTakeAwayPickUp";
            tabTakeAwayPickUp.Size = new System.Drawing.Size(884, 489);
            tabTakeAwayPickUp.TabIndex = 2;
            tabTakeAwayPickUp.Text = "PICKUP";
            tabTakeAwayPickUp.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayPickupOrdersList
            // 
            ctrlTakeAwayPickupOrdersList.Dock = DockStyle.Fill;
            ctrlTakeAwayPickupOrdersList.Heading = "PICKUP";
            ctrlTakeAwayPickupOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlTakeAwayPickupOrdersList.Margin = new Padding(4);
            ctrlTakeAwayPickupOrdersList.Name = "ctrlTakeAwayPickupOrdersList";
            ctrlTakeAwayPickupOrdersList.Size = new System.Drawing.Size(884, 489);
            ctrlTakeAwayPickupOrdersList.TabIndex = 0;
            // 
            // tabDineIn
            // 
            tabDineIn.BackColor = System.Drawing.Color.Transparent;
            tabDineIn.Controls.Add(ctrlTabDineIn);
            tabDineIn.Location = new System.Drawing.Point(4, 54);
            tabDineIn.Margin = new Padding(0);
            tabDineIn.Name = "tabDineIn";
            tabDineIn.Size = new System.Drawing.Size(892, 542);
            tabDineIn.TabIndex = 0;
            tabDineIn.Text = "DINE_IN";
            // 
            // ctrlTabDineIn
            // 
            ctrlTabDineIn._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            ctrlTabDineIn._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            ctrlTabDineIn.Controls.Add(tabDineInOrderScreen);
            ctrlTabDineIn.Controls.Add(tabDineInFloorsTables);
            ctrlTabDineIn.Controls.Add(tabDineInOrdersList);
            ctrlTabDineIn.Controls.Add(tabDineInKitchen);
            ctrlTabDineIn.Controls.Add(tabDineInServed);
            ctrlTabDineIn.Dock = DockStyle.Fill;
            ctrlTabDineIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlTabDineIn.ItemSize = new System.Drawing.Size(150, 45);
            ctrlTabDineIn.Location = new System.Drawing.Point(0, 0);
            ctrlTabDineIn.Margin = new Padding(0);
            ctrlTabDineIn.Multiline = true;
            ctrlTabDineIn.Name = "ctrlTabDineIn";
            ctrlTabDineIn.RightToLeft = RightToLeft.No;
            ctrlTabDineIn.SelectedIndex = 0;
            ctrlTabDineIn.Size = new System.Drawing.Size(892, 542);
            ctrlTabDineIn.SizeMode = TabSizeMode.Fixed;
            ctrlTabDineIn.TabIndex = 1;
            ctrlTabDineIn.SelectedIndexChanged += ctrlTabDineIn_SelectedIndexChanged;
            // 
            // tabDineInOrderScreen
            // 
            tabDineInOrderScreen.Controls.Add(tblFloorTableOrder);
            tabDineInOrderScreen.Location = new System.Drawing.Point(4, 49);
            tabDineInOrderScreen.Margin = new Padding(0);
            tabDineInOrderScreen.Name = "tabDineInOrderScreen";
            tabDineInOrderScreen.Size = new System.Drawing.Size(884, 489);
            tabDineInOrderScreen.TabIndex = 2;
            tabDineInOrderScreen.Text = "ORDER";
            tabDineInOrderScreen.UseVisualStyleBackColor = true;
            // 
            // tblFloorTableOrder
            // 
            tblFloorTableOrder.ColumnCount = 1;
            tblFloorTableOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblFloorTableOrder.Controls.Add(ctrlSaleScreenDineIn, 0, 0);
            tblFloorTableOrder.Dock = DockStyle.Fill;
            tblFloorTableOrder.Location = new System.Drawing.Point(0, 0);
            tblFloorTableOrder.Margin = new Padding(0);
            tblFloorTableOrder.Name = "tblFloorTableOrder";
            tblFloorTableOrder.RowCount = 1;
            tblFloorTableOrder.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblFloorTableOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            tblFloorTableOrder.Size = new System.Drawing.Size(884, 489);
            tblFloorTableOrder.TabIndex = 2;
            // 
            // ctrlSaleScreenDineIn
            // 
            ctrlSaleScreenDineIn._ViewMode = enView.NEW;
            ctrlSaleScreenDineIn._ViewOnly = false;
            ctrlSaleScreenDineIn._ViewSize = enSize.NORMAL;
            ctrlSaleScreenDineIn.BackColor = System.Drawing.Color.White;
            ctrlSaleScreenDineIn.Customer = new VMAccounts() { AccountCode = "1000.1000.2000.1000.000000000109", AccountIdPK = "10000000-1000-2000-1000-000000000109", AccountName = "Walk-In Customer", AccountNumber = "109", AccountStatusIdFK = 1, AccountStatusName = null, AccountTextId = null, AccountTypeIdFK = 1, AccountTypeName = null, Action = enAction.New, BadgeIdFK = 0, BadgeName = null, BankAccountNumber = null, BankAccountTitle = null, BankName = null, BranchAddress = null, BranchCode = null, BusinessName = null, City = null, Comments = "Walk-In Customer", ContactPersonMobile = null, ContactPersonName = null, CountryISOFK = "GB", CountryName = null, CreatedBy = null, CreatedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625), DefaultImage = null, District = null, Editable = 1, EffectsBalanceSheet = 1, Email = null, Email2 = null, Fax = null, GenderIdFK = 2, GenderName = null, IBAN = null, IdentityExpiry = null, IdentityNumber = null, IdentityTypeIdFK = 0, IdentityTypeName = null, LangauageISO = null, LangTextList = null, LinkedAccountIdFK = null, MainHeadIdFK = 0, MainHeadName = null, Mobile = null, ModifiedBy = null, ModifiedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625), OfficeIdFK = 1, OfficeName = null, OfficeNumber = null, OpeningCR = 0.0m, OpeningDR = 0.0m, Ora_Rowscn = null, OrderReceivingReferenceTool = null, PaymentPeriod = null, PaymentReceivingMethod = null, PaymentReceivingMethodName = null, PaymentReceivingPersonName = null, PaymentReceivingPersonNIC = null, Phone = null, Photograph = null, PostalAddress = null, ProfileId = null, Rating = null, RegistrationNumber = 109, RowCRC = null, RowVersion = 1, SaleTaxNumber = null, StateOrProvince = null, SubHeadIdFK = 102, SubHeadName = null, TaxStatus = null, TaxStatusName = null, TINNumber = null, Visible = 1, WithHoldingTax = null, ZipCode = null };
            ctrlSaleScreenDineIn.Dock = DockStyle.Fill;
            ctrlSaleScreenDineIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlSaleScreenDineIn.Location = new System.Drawing.Point(0, 0);
            ctrlSaleScreenDineIn.Margin = new Padding(0);
            ctrlSaleScreenDineIn.Name = "ctrlSaleScreenDineIn";
            ctrlSaleScreenDineIn.Size = new System.Drawing.Size(884, 489);
            ctrlSaleScreenDineIn.TabIndex = 2;
            ctrlSaleScreenDineIn.OnRestuOrderChanged += ctrlSaleScreenDineIn_OnRestuOrderChanged;
            // 
            // tabDineInFloorsTables
            // 
            tabDineInFloorsTables.Controls.Add(ctrlTablFloorTableLayout);
            tabDineInFloorsTables.Controls.Add(tbTables);
            tabDineInFloorsTables.Location = new System.Drawing.Point(4, 229);
            tabDineInFloorsTables.Margin = new Padding(0);
            tabDineInFloorsTables.Name = "tabDineInFloorsTables";
            tabDineInFloorsTables.Size = new System.Drawing.Size(184, 0);
            tabDineInFloorsTables.TabIndex = 0;
            tabDineInFloorsTables.Text = "TABLES";
            tabDineInFloorsTables.UseVisualStyleBackColor = true;
            // 
            // ctrlTablFloorTableLayout
            // 
            ctrlTablFloorTableLayout._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            ctrlTablFloorTableLayout._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            ctrlTablFloorTableLayout.Alignment = TabAlignment.Right;
            ctrlTablFloorTableLayout.Dock = DockStyle.Fill;
            ctrlTablFloorTableLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlTablFloorTableLayout.ItemSize = new System.Drawing.Size(50, 150);
            ctrlTablFloorTableLayout.Location = new System.Drawing.Point(0, 40);
            ctrlTablFloorTableLayout.Margin = new Padding(0);
            ctrlTablFloorTableLayout.Multiline = true;
            ctrlTablFloorTableLayout.Name = "ctrlTablFloorTableLayout";
            ctrlTablFloorTableLayout.RightToLeft = RightToLeft.No;
            ctrlTablFloorTableLayout.SelectedIndex = 0;
            ctrlTablFloorTableLayout.Size = new System.Drawing.Size(184, 0);
            ctrlTablFloorTableLayout.SizeMode = TabSizeMode.Fixed;
            ctrlTablFloorTableLayout.TabIndex = 0;
            ctrlTablFloorTableLayout.SelectedIndexChanged += ctrlTablFloorTableLayout_SelectedIndexChanged;
            // 
            // tbTables
            // 
            tbTables.AutoSize = false;
            tbTables.ForeColor = System.Drawing.Color.FromArgb(8, 8, 8);
            tbTables.Items.AddRange(new ToolStripItem[] { btnTransferTable });
            tbTables.Location = new System.Drawing.Point(0, 0);
            tbTables.Name = "tbTables";
            tbTables.Size = new System.Drawing.Size(184, 40);
            tbTables.TabIndex = 2;
            tbTables.Text = ".";
            // 
            // btnTransferTable
            // 
            btnTransferTable.AutoSize = false;
            btnTransferTable.CheckOnClick = true;
            btnTransferTable.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnTransferTable.Image = Properties.Resources.transfer_32x32;
            btnTransferTable.ImageScaling = ToolStripItemImageScaling.None;
            btnTransferTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnTransferTable.Name = "btnTransferTable";
            btnTransferTable.Size = new System.Drawing.Size(50, 40);
            btnTransferTable.Text = "TRANSFER";
            // 
            // tabDineInOrdersList
            // 
            tabDineInOrdersList.Controls.Add(ctrlDineInOrdersList);
            tabDineInOrdersList.Location = new System.Drawing.Point(4, 229);
            tabDineInOrdersList.Name = "tabDineInOrdersList";
            tabDineInOrdersList.Size = new System.Drawing.Size(184, 0);
            tabDineInOrdersList.TabIndex = 3;
            tabDineInOrdersList.Text = "ORDERS_LIST";
            tabDineInOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInOrdersList
            // 
            ctrlDineInOrdersList.Dock = DockStyle.Fill;
            ctrlDineInOrdersList.Heading = "ORDERS_LIST";
            ctrlDineInOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlDineInOrdersList.Margin = new Padding(4);
            ctrlDineInOrdersList.Name = "ctrlDineInOrdersList";
            ctrlDineInOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlDineInOrdersList.TabIndex = 0;
            // 
            // tabDineInKitchen
            // 
            tabDineInKitchen.Controls.Add(ctrlDineInKitchenOrdersList);
            tabDineInKitchen.Location = new System.Drawing.Point(4, 229);
            tabDineInKitchen.Margin = new Padding(0);
            tabDineInKitchen.Name = "tabDineInKitchen";
            tabDineInKitchen.Size = new System.Drawing.Size(184, 0);
            tabDineInKitchen.TabIndex = 1;
            tabDineInKitchen.Text = "KITCHEN";
            tabDineInKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInKitchenOrdersList
            // 
            ctrlDineInKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlDineInKitchenOrdersList.Heading = "KITCHEN";
            ctrlDineInKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlDineInKitchenOrdersList.Margin = new Padding(5);
            ctrlDineInKitchenOrdersList.Name = "ctrlDineInKitchenOrdersList";
            ctrlDineInKitchenOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlDineInKitchenOrdersList.TabIndex = 1;
            // 
            // tabDineInServed
            // 
            tabDineInServed.Controls.Add(ctrlDineInServedOrdersList);
            tabDineInServed.Location = new System.Drawing.Point(4, 229);
            tabDineInServed.Name = "tabDineInServed";
            tabDineInServed.Size = new System.Drawing.Size(184, 0);
            tabDineInServed.TabIndex = 4;
            tabDineInServed.Text = "SERVED";
            tabDineInServed.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInServedOrdersList
            // 
            ctrlDineInServedOrdersList.Dock = DockStyle.Fill;
            ctrlDineInServedOrdersList.Heading = "SERVED";
            ctrlDineInServedOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlDineInServedOrdersList.Margin = new Padding(4);
            ctrlDineInServedOrdersList.Name = "ctrlDineInServedOrdersList";
            ctrlDineInServedOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlDineInServedOrdersList.TabIndex = 0;
            // 
            // tabRoomService
            // 
            tabRoomService.Controls.Add(ctrlTabRoomService);
            tabRoomService.Location = new System.Drawing.Point(4, 54);
            tabRoomService.Name = "tabRoomService";
            tabRoomService.Size = new System.Drawing.Size(892, 542);
            tabRoomService.TabIndex = 4;
            tabRoomService.Text = "ROOMSERVICE";
            tabRoomService.UseVisualStyleBackColor = true;
            // 
            // ctrlTabRoomService
            // 
            ctrlTabRoomService._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            ctrlTabRoomService._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            ctrlTabRoomService.Controls.Add(tabRoomServiceOrderScreen);
            ctrlTabRoomService.Controls.Add(tabRoomServiceFloorsRooms);
            ctrlTabRoomService.Controls.Add(tabRoomServiceOrderList);
            ctrlTabRoomService.Controls.Add(tabRoomServiceKitchen);
            ctrlTabRoomService.Controls.Add(tabRoomServiceServed);
            ctrlTabRoomService.Dock = DockStyle.Fill;
            ctrlTabRoomService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlTabRoomService.ItemSize = new System.Drawing.Size(150, 45);
            ctrlTabRoomService.Location = new System.Drawing.Point(0, 0);
            ctrlTabRoomService.Margin = new Padding(0);
            ctrlTabRoomService.Multiline = true;
            ctrlTabRoomService.Name = "ctrlTabRoomService";
            ctrlTabRoomService.RightToLeft = RightToLeft.No;
            ctrlTabRoomService.SelectedIndex = 0;
            ctrlTabRoomService.Size = new System.Drawing.Size(892, 542);
            ctrlTabRoomService.SizeMode = TabSizeMode.Fixed;
            ctrlTabRoomService.TabIndex = 3;
            ctrlTabRoomService.SelectedIndexChanged += ctrlTabRoomService_SelectedIndexChanged;
            // 
            // tabRoomServiceOrderScreen
            // 
            tabRoomServiceOrderScreen.Controls.Add(tableLayoutPanel1);
            tabRoomServiceOrderScreen.Location = new System.Drawing.Point(4, 49);
            tabRoomServiceOrderScreen.Margin = new Padding(0);
            tabRoomServiceOrderScreen.Name = "tabRoomServiceOrderScreen";
            tabRoomServiceOrderScreen.Size = new System.Drawing.Size(884, 489);
            tabRoomServiceOrderScreen.TabIndex = 2;
            tabRoomServiceOrderScreen.Text = "ORDER";
            tabRoomServiceOrderScreen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(ctrlSaleScreenRoomService, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            tableLayoutPanel1.Size = new System.Drawing.Size(884, 489);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // ctrlSaleScreenRoomService
            // 
            ctrlSaleScreenRoomService._ViewMode = enView.NEW;
            ctrlSaleScreenRoomService._ViewOnly = false;
            ctrlSaleScreenRoomService._ViewSize = enSize.NORMAL;
            ctrlSaleScreenRoomService.BackColor = System.Drawing.Color.White;
            ctrlSaleScreenRoomService.Customer = new VMAccounts() { AccountCode = "1000.1000.2000.1000.000000000109", AccountIdPK = "10000000-1000-2000-1000-000000000109", AccountName = "Walk-In Customer", AccountNumber = "109", AccountStatusIdFK = 1, AccountStatusName = null, AccountTextId = null, AccountTypeIdFK = 1, AccountTypeName = null, Action = enAction.New, BadgeIdFK = 0, BadgeName = null, BankAccountNumber = null, BankAccountTitle = null, BankName = null, BranchAddress = null, BranchCode = null, BusinessName = null, City = null, Comments = "Walk-In Customer", ContactPersonMobile = null, ContactPersonName = null, CountryISOFK = "GB", CountryName = null, CreatedBy = null, CreatedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625), DefaultImage = null, District = null, Editable = 1, EffectsBalanceSheet = 1, Email = null, Email2 = null, Fax = null, GenderIdFK = 2, GenderName = null, IBAN = null, IdentityExpiry = null, IdentityNumber = null, IdentityTypeIdFK = 0, IdentityTypeName = null, LangauageISO = null, LangTextList = null, LinkedAccountIdFK = null, MainHeadIdFK = 0, MainHeadName = null, Mobile = null, ModifiedBy = null, ModifiedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625), OfficeIdFK = 1, OfficeName = null, OfficeNumber = null, OpeningCR = 0.0m, OpeningDR = 0.0m, Ora_Rowscn = null, OrderReceivingReferenceTool = null, PaymentPeriod = null, PaymentReceivingMethod = null, PaymentReceivingMethodName = null, PaymentReceivingPersonName = null, PaymentReceivingPersonNIC = null, Phone = null, Photograph = null, PostalAddress = null, ProfileId = null, Rating = null, RegistrationNumber = 109, RowCRC = null, RowVersion = 1, SaleTaxNumber = null, StateOrProvince = null, SubHeadIdFK = 102, SubHeadName = null, TaxStatus = null, TaxStatusName = null, TINNumber = null, Visible = 1, WithHoldingTax = null, ZipCode = null };
            ctrlSaleScreenRoomService.Dock = DockStyle.Fill;
            ctrlSaleScreenRoomService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlSaleScreenRoomService.Location = new System.Drawing.Point(0, 0);
            ctrlSaleScreenRoomService.Margin = new Padding(0);
            ctrlSaleScreenRoomService.Name = "ctrlSaleScreenRoomService";
            ctrlSaleScreenRoomService.Size = new System.Drawing.Size(884, 489);
            ctrlSaleScreenRoomService.TabIndex = 2;
            // 
            // tabRoomServiceFloorsRooms
            // 
            tabRoomServiceFloorsRooms.Controls.Add(ctrlTablPropertyFloorLayout);
            tabRoomServiceFloorsRooms.Controls.Add(tbRooms);
            tabRoomServiceFloorsRooms.Location = new System.Drawing.Point(4, 49);
            tabRoomServiceFloorsRooms.Margin = new Padding(0);
            tabRoomServiceFloorsRooms.Name = "tabRoomServiceFloorsRooms";
            tabRoomServiceFloorsRooms.Size = new System.Drawing.Size(884, 489);
            tabRoomServiceFloorsRooms.TabIndex = 0;
            tabRoomServiceFloorsRooms.Text = "PROPERTY_MAP";
            tabRoomServiceFloorsRooms.UseVisualStyleBackColor = true;
            // 
            // ctrlTablPropertyFloorLayout
            // 
            ctrlTablPropertyFloorLayout._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            ctrlTablPropertyFloorLayout._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            ctrlTablPropertyFloorLayout.Alignment = TabAlignment.Right;
            ctrlTablPropertyFloorLayout.Dock = DockStyle.Fill;
            ctrlTablPropertyFloorLayout.Font = new System.Drawing.Font("Segoe UI", 10F);
            ctrlTablPropertyFloorLayout.ItemSize = new System.Drawing.Size(50, 150);
            ctrlTablPropertyFloorLayout.Location = new System.Drawing.Point(0, 40);
            ctrlTablPropertyFloorLayout.Margin = new Padding(0);
            ctrlTablPropertyFloorLayout.Multiline = true;
            ctrlTablPropertyFloorLayout.Name = "ctrlTablPropertyFloorLayout";
            ctrlTablPropertyFloorLayout.RightToLeft = RightToLeft.No;
            ctrlTablPropertyFloorLayout.SelectedIndex = 0;
            ctrlTablPropertyFloorLayout.Size = new System.Drawing.Size(884, 449);
            ctrlTablPropertyFloorLayout.SizeMode = TabSizeMode.Fixed;
            ctrlTablPropertyFloorLayout.TabIndex = 2;
            ctrlTablPropertyFloorLayout.SelectedIndexChanged += ctrlTablPropertyFloorLayout_SelectedIndexChanged;
            // 
            // tbRooms
            // 
            tbRooms.AutoSize = false;
            tbRooms.ForeColor = System.Drawing.Color.FromArgb(8, 8, 8);
            tbRooms.Items.AddRange(new ToolStripItem[] { btnTransferRoom });
            tbRooms.Location = new System.Drawing.Point(0, 0);
            tbRooms.Name = "tbRooms";
            tbRooms.Size = new System.Drawing.Size(884, 40);
            tbRooms.TabIndex = 4;
            tbRooms.Text = ".";
            // 
            // btnTransferRoom
            // 
            btnTransferRoom.AutoSize = false;
            btnTransferRoom.CheckOnClick = true;
            btnTransferRoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnTransferRoom.Image = Properties.Resources.transfer_32x32;
            btnTransferRoom.ImageScaling = ToolStripItemImageScaling.None;
            btnTransferRoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnTransferRoom.Name = "btnTransferRoom";
            btnTransferRoom.Size = new System.Drawing.Size(50, 40);
            btnTransferRoom.Text = "TRANSFER";
            // 
            // tabRoomServiceOrderList
            // 
            tabRoomServiceOrderList.Controls.Add(ctrlRoomServiceOrdersList);
            tabRoomServiceOrderList.Location = new System.Drawing.Point(4, 229);
            tabRoomServiceOrderList.Name = "tabRoomServiceOrderList";
            tabRoomServiceOrderList.Size = new System.Drawing.Size(184, 0);
            tabRoomServiceOrderList.TabIndex = 3;
            tabRoomServiceOrderList.Text = "ORDERS_LIST";
            tabRoomServiceOrderList.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceOrdersList
            // 
            ctrlRoomServiceOrdersList.Dock = DockStyle.Fill;
            ctrlRoomServiceOrdersList.Heading = "ORDERS_LIST";
            ctrlRoomServiceOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlRoomServiceOrdersList.Margin = new Padding(4);
            ctrlRoomServiceOrdersList.Name = "ctrlRoomServiceOrdersList";
            ctrlRoomServiceOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlRoomServiceOrdersList.TabIndex = 0;
            // 
            // tabRoomServiceKitchen
            // 
            tabRoomServiceKitchen.Controls.Add(ctrlRoomServiceKitchenOrdersList);
            tabRoomServiceKitchen.Location = new System.Drawing.Point(4, 229);
            tabRoomServiceKitchen.Margin = new Padding(0);
            tabRoomServiceKitchen.Name = "tabRoomServiceKitchen";
            tabRoomServiceKitchen.Size = new System.Drawing.Size(184, 0);
            tabRoomServiceKitchen.TabIndex = 1;
            tabRoomServiceKitchen.Text = "KITCHEN";
            tabRoomServiceKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceKitchenOrdersList
            // 
            ctrlRoomServiceKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlRoomServiceKitchenOrdersList.Heading = "KITCHEN";
            ctrlRoomServiceKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlRoomServiceKitchenOrdersList.Margin = new Padding(5);
            ctrlRoomServiceKitchenOrdersList.Name = "ctrlRoomServiceKitchenOrdersList";
            ctrlRoomServiceKitchenOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlRoomServiceKitchenOrdersList.TabIndex = 1;
            // 
            // tabRoomServiceServed
            // 
            tabRoomServiceServed.Controls.Add(ctrlRoomServiceServedOrdersList);
            tabRoomServiceServed.Location = new System.Drawing.Point(4, 229);
            tabRoomServiceServed.Name = "tabRoomServiceServed";
            tabRoomServiceServed.Size = new System.Drawing.Size(184, 0);
            tabRoomServiceServed.TabIndex = 4;
            tabRoomServiceServed.Text = "SERVED";
            tabRoomServiceServed.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceServedOrdersList
            // 
            ctrlRoomServiceServedOrdersList.Dock = DockStyle.Fill;
            ctrlRoomServiceServedOrdersList.Heading = "SERVED";
            ctrlRoomServiceServedOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlRoomServiceServedOrdersList.Margin = new Padding(4);
            ctrlRoomServiceServedOrdersList.Name = "ctrlRoomServiceServedOrdersList";
            ctrlRoomServiceServedOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlRoomServiceServedOrdersList.TabIndex = 0;
            // 
            // tabDelivery
            // 
            tabDelivery.Controls.Add(ctrlTabDelivery);
            tabDelivery.Location = new System.Drawing.Point(4, 54);
            tabDelivery.Margin = new Padding(0);
            tabDelivery.Name = "tabDelivery";
            tabDelivery.Size = new System.Drawing.Size(892, 542);
            tabDelivery.TabIndex = 2;
            tabDelivery.Text = "DELIVERY";
            tabDelivery.UseVisualStyleBackColor = true;
            // 
            // ctrlTabDelivery
            // 
            ctrlTabDelivery._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            ctrlTabDelivery._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            ctrlTabDelivery.Controls.Add(tabDeliveryOrderScreen);
            ctrlTabDelivery.Controls.Add(tabDeliveryOrdersList);
            ctrlTabDelivery.Controls.Add(tabDeliveryKitchen);
            ctrlTabDelivery.Controls.Add(tabDeliveryDelivery);
            ctrlTabDelivery.Dock = DockStyle.Fill;
            ctrlTabDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlTabDelivery.ItemSize = new System.Drawing.Size(150, 45);
            ctrlTabDelivery.Location = new System.Drawing.Point(0, 0);
            ctrlTabDelivery.Margin = new Padding(0);
            ctrlTabDelivery.Name = "ctrlTabDelivery";
            ctrlTabDelivery.RightToLeft = RightToLeft.No;
            ctrlTabDelivery.SelectedIndex = 0;
            ctrlTabDelivery.Size = new System.Drawing.Size(892, 542);
            ctrlTabDelivery.SizeMode = TabSizeMode.Fixed;
            ctrlTabDelivery.TabIndex = 0;
            ctrlTabDelivery.SelectedIndexChanged += ctrlTabDelivery_SelectedIndexChanged;
            // 
            // tabDeliveryOrderScreen
            // 
            tabDeliveryOrderScreen.Controls.Add(tblDeliveryOrder);
            tabDeliveryOrderScreen.Location = new System.Drawing.Point(4, 49);
            tabDeliveryOrderScreen.Margin = new Padding(0);
            tabDeliveryOrderScreen.Name = "tabDeliveryOrderScreen";
            tabDeliveryOrderScreen.Size = new System.Drawing.Size(884, 489);
            tabDeliveryOrderScreen.TabIndex = 0;
            tabDeliveryOrderScreen.Text = "ORDER";
            tabDeliveryOrderScreen.UseVisualStyleBackColor = true;
            // 
            // tblDeliveryOrder
            // 
            tblDeliveryOrder.ColumnCount = 1;
            tblDeliveryOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDeliveryOrder.Controls.Add(ctrlSaleScreenDelivery, 0, 0);
            tblDeliveryOrder.Controls.Add(pnlDeliveryAddress, 0, 1);
            tblDeliveryOrder.Dock = DockStyle.Fill;
            tblDeliveryOrder.Location = new System.Drawing.Point(0, 0);
            tblDeliveryOrder.Name = "tblDeliveryOrder";
            tblDeliveryOrder.RowCount = 2;
            tblDeliveryOrder.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblDeliveryOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            tblDeliveryOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblDeliveryOrder.Size = new System.Drawing.Size(884, 489);
            tblDeliveryOrder.TabIndex = 1;
            // 
            // ctrlSaleScreenDelivery
            // 
            ctrlSaleScreenDelivery._ViewMode = enView.NEW;
            ctrlSaleScreenDelivery._ViewOnly = false;
            ctrlSaleScreenDelivery._ViewSize = enSize.NORMAL;
            ctrlSaleScreenDelivery.BackColor = System.Drawing.Color.White;
            ctrlSaleScreenDelivery.Customer = new VMAccounts() { AccountCode = "1000.1000.2000.1000.000000000109", AccountIdPK = "10000000-1000-2000-1000-000000000109", AccountName = "Walk-In Customer", AccountNumber = "109", AccountStatusIdFK = 1, AccountStatusName = null, AccountTextId = null, AccountTypeIdFK = 1, AccountTypeName = null, Action = enAction.New, BadgeIdFK = 0, BadgeName = null, BankAccountNumber = null, BankAccountTitle = null, BankName = null, BranchAddress = null, BranchCode = null, BusinessName = null, City = null, Comments = "Walk-In Customer", ContactPersonMobile = null, ContactPersonName = null, CountryISOFK = "GB", CountryName = null, CreatedBy = null, CreatedDate = new DateTime(2021, 1, 15, 20, 29, 11, 435), DefaultImage = null, District = null, Editable = 1, EffectsBalanceSheet = 1, Email = null, Email2 = null, Fax = null, GenderIdFK = 2, GenderName = null, IBAN = null, IdentityExpiry = null, IdentityNumber = null, IdentityTypeIdFK = 0, IdentityTypeName = null, LangauageISO = null, LangTextList = null, LinkedAccountIdFK = null, MainHeadIdFK = 0, MainHeadName = null, Mobile = null, ModifiedBy = null, ModifiedDate = new DateTime(2021, 1, 15, 20, 29, 11, 435), OfficeIdFK = 1, OfficeName = null, OfficeNumber = null, OpeningCR = 0.0m, OpeningDR = 0.0m, Ora_Rowscn = null, OrderReceivingReferenceTool = null, PaymentPeriod = null, PaymentReceivingMethod = null, PaymentReceivingMethodName = null, PaymentReceivingPersonName = null, PaymentReceivingPersonNIC = null, Phone = null, Photograph = null, PostalAddress = null, ProfileId = null, Rating = null, RegistrationNumber = 109, RowCRC = null, RowVersion = 1, SaleTaxNumber = null, StateOrProvince = null, SubHeadIdFK = 102, SubHeadName = null, TaxStatus = null, TaxStatusName = null, TINNumber = null, Visible = 1, WithHoldingTax = null, ZipCode = null };
            ctrlSaleScreenDelivery.Dock = DockStyle.Fill;
            ctrlSaleScreenDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ctrlSaleScreenDelivery.Location = new System.Drawing.Point(0, 0);
            ctrlSaleScreenDelivery.Margin = new Padding(0);
            ctrlSaleScreenDelivery.Name = "ctrlSaleScreenDelivery";
            ctrlSaleScreenDelivery.Size = new System.Drawing.Size(884, 379);
            ctrlSaleScreenDelivery.TabIndex = 0;
            ctrlSaleScreenDelivery.OnCustomerChanged += ctrlSaleScreenDelivery_OnCustomerChanged;
            // 
            // pnlDeliveryAddress
            // 
            pnlDeliveryAddress.Controls.Add(tblDeliveryAddress);
            pnlDeliveryAddress.Dock = DockStyle.Fill;
            pnlDeliveryAddress.Location = new System.Drawing.Point(1, 380);
            pnlDeliveryAddress.Margin = new Padding(1, 1, 1, 3);
            pnlDeliveryAddress.Name = "pnlDeliveryAddress";
            pnlDeliveryAddress.Padding = new Padding(2);
            pnlDeliveryAddress.Size = new System.Drawing.Size(882, 106);
            pnlDeliveryAddress.TabIndex = 1;
            // 
            // tblDeliveryAddress
            // 
            tblDeliveryAddress.ColumnCount = 6;
            tblDeliveryAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tblDeliveryAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tblDeliveryAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tblDeliveryAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tblDeliveryAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDeliveryAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tblDeliveryAddress.Controls.Add(pnlCustomerAccount, 0, 0);
            tblDeliveryAddress.Controls.Add(pnlPhoneEmail, 2, 0);
            tblDeliveryAddress.Controls.Add(fldAddress, 4, 0);
            tblDeliveryAddress.Controls.Add(separatorVertical1, 1, 0);
            tblDeliveryAddress.Controls.Add(separatorVertical2, 3, 0);
            tblDeliveryAddress.Controls.Add(btnPrintDeliveryOrder, 5, 0);
            tblDeliveryAddress.Dock = DockStyle.Fill;
            tblDeliveryAddress.Location = new System.Drawing.Point(3, 3);
            tblDeliveryAddress.Margin = new Padding(0);
            tblDeliveryAddress.Name = "tblDeliveryAddress";
            tblDeliveryAddress.RowCount = 1;
            tblDeliveryAddress.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblDeliveryAddress.Size = new System.Drawing.Size(876, 98);
            tblDeliveryAddress.TabIndex = 0;
            // 
            // pnlCustomerAccount
            // 
            pnlCustomerAccount.Controls.Add(fldDeliveryRider);
            pnlCustomerAccount.Controls.Add(separator1);
            pnlCustomerAccount.Controls.Add(fldAccountNumber);
            pnlCustomerAccount.Dock = DockStyle.Fill;
            pnlCustomerAccount.Location = new System.Drawing.Point(0, 0);
            pnlCustomerAccount.Margin = new Padding(0);
            pnlCustomerAccount.Name = "pnlCustomerAccount";
            pnlCustomerAccount.Padding = new Padding(2);
            pnlCustomerAccount.Size = new System.Drawing.Size(250, 98);
            pnlCustomerAccount.TabIndex = 1;
            // 
            // fldDeliveryRider
            // 
            fldDeliveryRider._AllowedCahracters = "";
            fldDeliveryRider._BorderBottom = false;
            fldDeliveryRider._LabelText = "DELIVERY_RIDER";
            fldDeliveryRider._Mandatory = false;
            fldDeliveryRider._NotAllowedCahracters = "";
            fldDeliveryRider._ReadOnly = true;
            fldDeliveryRider._Value = "";
            fldDeliveryRider._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldDeliveryRider._ValueMaxLength = 100;
            fldDeliveryRider._ValueMinLength = 0;
            fldDeliveryRider._ValueType = enTextBoxContentType.Text;
            fldDeliveryRider.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldDeliveryRider.Dock = DockStyle.Top;
            fldDeliveryRider.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fldDeliveryRider.IsInputTranslateable = true;
            fldDeliveryRider.Location = new System.Drawing.Point(2, 49);
            fldDeliveryRider.Margin = new Padding(0);
            fldDeliveryRider.Name = "fldDeliveryRider";
            fldDeliveryRider.Size = new System.Drawing.Size(246, 44);
            fldDeliveryRider.TabIndex = 6;
            fldDeliveryRider.TabStop = false;
            // 
            // separator1
            // 
            separator1._BorderStyle3D = true;
            separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            separator1._SeparatorHeight = 3;
            separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator1.Dock = DockStyle.Top;
            separator1.Enabled = false;
            separator1.Location = new System.Drawing.Point(2, 46);
            separator1.Margin = new Padding(0);
            separator1.Name = "separator1";
            separator1.Padding = new Padding(1, 0, 1, 0);
            separator1.Size = new System.Drawing.Size(246, 3);
            separator1.TabIndex = 3;
            separator1.TabStop = false;
            // 
            // fldAccountNumber
            // 
            fldAccountNumber._AllowedCahracters = "";
            fldAccountNumber._BorderBottom = false;
            fldAccountNumber._LabelText = "ACCOUNT_NO";
            fldAccountNumber._Mandatory = false;
            fldAccountNumber._NotAllowedCahracters = "";
            fldAccountNumber._ReadOnly = true;
            fldAccountNumber._Value = "";
            fldAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldAccountNumber._ValueMaxLength = 100;
            fldAccountNumber._ValueMinLength = 0;
            fldAccountNumber._ValueType = enTextBoxContentType.Text;
            fldAccountNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldAccountNumber.Dock = DockStyle.Top;
            fldAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fldAccountNumber.IsInputTranslateable = true;
            fldAccountNumber.Location = new System.Drawing.Point(2, 2);
            fldAccountNumber.Margin = new Padding(0);
            fldAccountNumber.Name = "fldAccountNumber";
            fldAccountNumber.Size = new System.Drawing.Size(246, 44);
            fldAccountNumber.TabIndex = 5;
            fldAccountNumber.TabStop = false;
            // 
            // pnlPhoneEmail
            // 
            pnlPhoneEmail.Controls.Add(fldMobileNumber);
            pnlPhoneEmail.Controls.Add(separator2);
            pnlPhoneEmail.Controls.Add(fldPhoneNumber);
            pnlPhoneEmail.Dock = DockStyle.Fill;
            pnlPhoneEmail.Location = new System.Drawing.Point(255, 0);
            pnlPhoneEmail.Margin = new Padding(0);
            pnlPhoneEmail.Name = "pnlPhoneEmail";
            pnlPhoneEmail.Padding = new Padding(2);
            pnlPhoneEmail.Size = new System.Drawing.Size(250, 98);
            pnlPhoneEmail.TabIndex = 2;
            // 
            // fldMobileNumber
            // 
            fldMobileNumber._AllowedCahracters = "";
            fldMobileNumber._BorderBottom = false;
            fldMobileNumber._LabelText = "MOBILE";
            fldMobileNumber._Mandatory = false;
            fldMobileNumber._NotAllowedCahracters = "";
            fldMobileNumber._ReadOnly = true;
            fldMobileNumber._Value = "";
            fldMobileNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldMobileNumber._ValueMaxLength = 100;
            fldMobileNumber._ValueMinLength = 0;
            fldMobileNumber._ValueType = enTextBoxContentType.Text;
            fldMobileNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldMobileNumber.Dock = DockStyle.Top;
            fldMobileNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fldMobileNumber.IsInputTranslateable = true;
            fldMobileNumber.Location = new System.Drawing.Point(2, 49);
            fldMobileNumber.Margin = new Padding(0);
            fldMobileNumber.Name = "fldMobileNumber";
            fldMobileNumber.Size = new System.Drawing.Size(246, 44);
            fldMobileNumber.TabIndex = 2;
            fldMobileNumber.TabStop = false;
            // 
            // separator2
            // 
            separator2._BorderStyle3D = true;
            separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            separator2._SeparatorHeight = 3;
            separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator2.Dock = DockStyle.Top;
            separator2.Enabled = false;
            separator2.Location = new System.Drawing.Point(2, 46);
            separator2.Margin = new Padding(0);
            separator2.Name = "separator2";
            separator2.Padding = new Padding(1, 0, 1, 0);
            separator2.Size = new System.Drawing.Size(246, 3);
            separator2.TabIndex = 1;
            separator2.TabStop = false;
            // 
            // fldPhoneNumber
            // 
            fldPhoneNumber._AllowedCahracters = "";
            fldPhoneNumber._BorderBottom = false;
            fldPhoneNumber._LabelText = "PHONE";
            fldPhoneNumber._Mandatory = false;
            fldPhoneNumber._NotAllowedCahracters = "";
            fldPhoneNumber._ReadOnly = true;
            fldPhoneNumber._Value = "";
            fldPhoneNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldPhoneNumber._ValueMaxLength = 100;
            fldPhoneNumber._ValueMinLength = 0;
            fldPhoneNumber._ValueType = enTextBoxContentType.Text;
            fldPhoneNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPhoneNumber.Dock = DockStyle.Top;
            fldPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fldPhoneNumber.IsInputTranslateable = true;
            fldPhoneNumber.Location = new System.Drawing.Point(2, 2);
            fldPhoneNumber.Margin = new Padding(0);
            fldPhoneNumber.Name = "fldPhoneNumber";
            fldPhoneNumber.Size = new System.Drawing.Size(246, 44);
            fldPhoneNumber.TabIndex = 0;
            fldPhoneNumber.TabStop = false;
            // 
            // fldAddress
            // 
            fldAddress._AllowedCahracters = "";
            fldAddress._LabelText = "ADDRESS";
            fldAddress._LineCount = 3;
            fldAddress._Mandatory = false;
            fldAddress._NotAllowedCahracters = "";
            fldAddress._ReadOnly = true;
            fldAddress._Value = "";
            fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldAddress._ValueMaxLength = 100;
            fldAddress._ValueMinLength = 0;
            fldAddress._ValueType = enTextBoxContentType.Text;
            fldAddress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldAddress.Dock = DockStyle.Fill;
            fldAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fldAddress.Location = new System.Drawing.Point(510, 0);
            fldAddress.Margin = new Padding(0);
            fldAddress.Name = "fldAddress";
            fldAddress.Size = new System.Drawing.Size(266, 90);
            fldAddress.TabIndex = 3;
            fldAddress.TabStop = false;
            fldAddress.TextAfterChange = "";
            // 
            // separatorVertical1
            // 
            separatorVertical1._BorderStyle3D = true;
            separatorVertical1._LineColor = System.Drawing.SystemColors.ControlDark;
            separatorVertical1._SeparatorWidth = 3;
            separatorVertical1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separatorVertical1.Dock = DockStyle.Left;
            separatorVertical1.Enabled = false;
            separatorVertical1.Location = new System.Drawing.Point(250, 0);
            separatorVertical1.Margin = new Padding(0);
            separatorVertical1.Name = "separatorVertical1";
            separatorVertical1.Padding = new Padding(1, 0, 1, 0);
            separatorVertical1.Size = new System.Drawing.Size(3, 98);
            separatorVertical1.TabIndex = 4;
            separatorVertical1.TabStop = false;
            // 
            // separatorVertical2
            // 
            separatorVertical2._BorderStyle3D = true;
            separatorVertical2._LineColor = System.Drawing.SystemColors.ControlDark;
            separatorVertical2._SeparatorWidth = 3;
            separatorVertical2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separatorVertical2.Dock = DockStyle.Left;
            separatorVertical2.Enabled = false;
            separatorVertical2.Location = new System.Drawing.Point(505, 0);
            separatorVertical2.Margin = new Padding(0);
            separatorVertical2.Name = "separatorVertical2";
            separatorVertical2.Padding = new Padding(1, 0, 1, 0);
            separatorVertical2.Size = new System.Drawing.Size(3, 98);
            separatorVertical2.TabIndex = 5;
            separatorVertical2.TabStop = false;
            // 
            // btnPrintDeliveryOrder
            // 
            btnPrintDeliveryOrder.Dock = DockStyle.Fill;
            btnPrintDeliveryOrder.Enabled = false;
            btnPrintDeliveryOrder.FlatStyle = FlatStyle.Flat;
            btnPrintDeliveryOrder.Image = Properties.Resources.print_32x32;
            btnPrintDeliveryOrder.Location = new System.Drawing.Point(779, 3);
            btnPrintDeliveryOrder.Name = "btnPrintDeliveryOrder";
            btnPrintDeliveryOrder.Size = new System.Drawing.Size(94, 92);
            btnPrintDeliveryOrder.TabIndex = 6;
            btnPrintDeliveryOrder.Text = "PRINT_DELIVERY_ORDER";
            btnPrintDeliveryOrder.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrintDeliveryOrder.UseVisualStyleBackColor = true;
            btnPrintDeliveryOrder.Click += btnPrintDeliveryOrder_Click;
            // 
            // tabDeliveryOrdersList
            // 
            tabDeliveryOrdersList.Controls.Add(ctrlDeliveryOrdersList);
            tabDeliveryOrdersList.Location = new System.Drawing.Point(4, 49);
            tabDeliveryOrdersList.Name = "tabDeliveryOrdersList";
            tabDeliveryOrdersList.Size = new System.Drawing.Size(184, 0);
            tabDeliveryOrdersList.TabIndex = 3;
            tabDeliveryOrdersList.Text = "ORDERS_LIST";
            tabDeliveryOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryOrdersList
            // 
            ctrlDeliveryOrdersList.Dock = DockStyle.Fill;
            ctrlDeliveryOrdersList.Heading = "ORDERS_LIST";
            ctrlDeliveryOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlDeliveryOrdersList.Margin = new Padding(4);
            ctrlDeliveryOrdersList.Name = "ctrlDeliveryOrdersList";
            ctrlDeliveryOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlDeliveryOrdersList.TabIndex = 0;
            // 
            // tabDeliveryKitchen
            // 
            tabDeliveryKitchen.Controls.Add(ctrlDeliveryKitchenOrdersList);
            tabDeliveryKitchen.Location = new System.Drawing.Point(4, 49);
            tabDeliveryKitchen.Margin = new Padding(0);
            tabDeliveryKitchen.Name = "tabDeliveryKitchen";
            tabDeliveryKitchen.Size = new System.Drawing.Size(184, 0);
            tabDeliveryKitchen.TabIndex = 1;
            tabDeliveryKitchen.Text = "KITCHEN";
            tabDeliveryKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryKitchenOrdersList
            // 
            ctrlDeliveryKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlDeliveryKitchenOrdersList.Heading = "KITCHEN";
            ctrlDeliveryKitchenOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlDeliveryKitchenOrdersList.Margin = new Padding(4);
            ctrlDeliveryKitchenOrdersList.Name = "ctrlDeliveryKitchenOrdersList";
            ctrlDeliveryKitchenOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlDeliveryKitchenOrdersList.TabIndex = 0;
            // 
            // tabDeliveryDelivery
            // 
            tabDeliveryDelivery.Controls.Add(ctrlDeliveryDeliveryOrdersList);
            tabDeliveryDelivery.Location = new System.Drawing.Point(4, 49);
            tabDeliveryDelivery.Margin = new Padding(0);
            tabDeliveryDelivery.Name = "tabDeliveryDelivery";
            tabDeliveryDelivery.Size = new System.Drawing.Size(184, 0);
            tabDeliveryDelivery.TabIndex = 2;
            tabDeliveryDelivery.Text = "DELIVERY";
            tabDeliveryDelivery.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryDeliveryOrdersList
            // 
            ctrlDeliveryDeliveryOrdersList.Dock = DockStyle.Fill;
            ctrlDeliveryDeliveryOrdersList.Heading = "DELIVERY";
            ctrlDeliveryDeliveryOrdersList.Location = new System.Drawing.Point(0, 0);
            ctrlDeliveryDeliveryOrdersList.Margin = new Padding(4);
            ctrlDeliveryDeliveryOrdersList.Name = "ctrlDeliveryDeliveryOrdersList";
            ctrlDeliveryDeliveryOrdersList.Size = new System.Drawing.Size(184, 0);
            ctrlDeliveryDeliveryOrdersList.TabIndex = 0;
            // 
            // tabAllOrders
            // 
            tabAllOrders.Controls.Add(GridAllOrders);
            tabAllOrders.Location = new System.Drawing.Point(4, 54);
            tabAllOrders.Name = "tabAllOrders";
            tabAllOrders.Size = new System.Drawing.Size(892, 542);
            tabAllOrders.TabIndex = 3;
            tabAllOrders.Text = "ALL_ORDERS";
            tabAllOrders.UseVisualStyleBackColor = true;
            // 
            // GridAllOrders
            // 
            GridAllOrders._ActiveRow = null;
            GridAllOrders._Columns = new CGridColumn[] { new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "OrderNumber", DisplayFormat = "", DisplayName = "ORDER_NUMBER", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "OrderSourceTypeName", DisplayFormat = "", DisplayName = "ORDER_TYPE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 125, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "AccountName", DisplayFormat = "", DisplayName = "CUSTOMER", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 200, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "FloorName", DisplayFormat = "", DisplayName = "FLOOR", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "TableOrRoomName", DisplayFormat = "", DisplayName = "TABLE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Right, ContentType = enGridColumnContentType.DateTime, DataPropertyName = "CreatedDate", DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt", DisplayName = "CREATED_DATE", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "CreatedByName", DisplayFormat = "", DisplayName = "CREATED_BY", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "SalesDeskName", DisplayFormat = "", DisplayName = "SALES_DESK", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "RestuOrderStatusName", DisplayFormat = "", DisplayName = "STATUS", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Resizable }, new CGridColumn { _Increment = 1m, _MaximumValue = 2147483647m, _MinimumValue = 0m, AllowFilter = true, AllowSorting = true, ContentAlign = HorizontalAlignment.Left, ContentType = enGridColumnContentType.Text, DataPropertyName = "RestuOrderStageName", DisplayFormat = "", DisplayName = "STAGE", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = enColumnWidthStyle.Resizable } };
            GridAllOrders._HeadingText = "ALL_ORDERS";
            GridAllOrders._SelectedFilter = null;
            GridAllOrders._ShowDefaultImageButton = false;
            GridAllOrders._ShowDeleteButton = false;
            GridAllOrders._ShowEditButton = false;
            GridAllOrders._ShowExportButton = false;
            GridAllOrders._ShowImportButton = false;
            GridAllOrders._ShowNewButton = false;
            GridAllOrders._ShowOkButton = false;
            GridAllOrders._StatusText = "Status";
            GridAllOrders.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            GridAllOrders.Dock = DockStyle.Fill;
            GridAllOrders.IsActiveAcontrol = false;
            GridAllOrders.Location = new System.Drawing.Point(0, 0);
            GridAllOrders.Margin = new Padding(0);
            GridAllOrders.MinimumSize = new System.Drawing.Size(177, 151);
            GridAllOrders.Name = "GridAllOrders";
            GridAllOrders.Size = new System.Drawing.Size(892, 542);
            GridAllOrders.TabIndex = 1;
            GridAllOrders._OnGridViewLoad += GridAllOrders__OnGridViewLoad;
            GridAllOrders._OnGridViewFilter += GridAllOrders__OnGridViewFilter;
            GridAllOrders._OnViewButtonClicked += GridAllOrders__OnViewButtonClicked;
            GridAllOrders._OnRowDoubleClicked += GridAllOrders__OnRowDoubleClicked;
            // 
            // tabMainFloor
            // 
            tabMainFloor.Location = new System.Drawing.Point(4, 44);
            tabMainFloor.Name = "tabMainFloor";
            tabMainFloor.Padding = new Padding(3);
            tabMainFloor.Size = new System.Drawing.Size(778, 398);
            tabMainFloor.TabIndex = 0;
            tabMainFloor.Text = "MAIN";
            tabMainFloor.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            tabMain.Location = new System.Drawing.Point(4, 44);
            tabMain.Name = "tabMain";
            tabMain.Padding = new Padding(3);
            tabMain.Size = new System.Drawing.Size(778, 398);
            tabMain.TabIndex = 0;
            tabMain.Text = "MAIN";
            tabMain.UseVisualStyleBackColor = true;
            // 
            // RestaurantSalesTerminalView2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(ctrlTabMain);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "RestaurantSalesTerminalView2";
            Size = new System.Drawing.Size(900, 600);
            Load += RestaurantSalesTerminalView_Load;
            ctrlTabMain.ResumeLayout(false);
            tabTakeAway.ResumeLayout(false);
            ctrlTabTakeAway.ResumeLayout(false);
            tabTakeAwayOrderScreen.ResumeLayout(false);
            tabTakeAwayOrdersList.ResumeLayout(false);
            tabTakeAwayKitchen.ResumeLayout(false);
            tabTakeAwayPickUp.ResumeLayout(false);
            tabDineIn.ResumeLayout(false);
            ctrlTabDineIn.ResumeLayout(false);
            tabDineInOrderScreen.ResumeLayout(false);
            tblFloorTableOrder.ResumeLayout(false);
            tabDineInFloorsTables.ResumeLayout(false);
            tbTables.ResumeLayout(false);
            tbTables.PerformLayout();
            tabDineInOrdersList.ResumeLayout(false);
            tabDineInKitchen.ResumeLayout(false);
            tabDineInServed.ResumeLayout(false);
            tabRoomService.ResumeLayout(false);
            ctrlTabRoomService.ResumeLayout(false);
            tabRoomServiceOrderScreen.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tabRoomServiceFloorsRooms.ResumeLayout(false);
            tbRooms.ResumeLayout(false);
            tbRooms.PerformLayout();
            tabRoomServiceOrderList.ResumeLayout(false);
            tabRoomServiceKitchen.ResumeLayout(false);
            tabRoomServiceServed.ResumeLayout(false);
            tabDelivery.ResumeLayout(false);
            ctrlTabDelivery.ResumeLayout(false);
            tabDeliveryOrderScreen.ResumeLayout(false);
            tblDeliveryOrder.ResumeLayout(false);
            pnlDeliveryAddress.ResumeLayout(false);
            tblDeliveryAddress.ResumeLayout(false);
            pnlCustomerAccount.ResumeLayout(false);
            pnlPhoneEmail.ResumeLayout(false);
            tabDeliveryOrdersList.ResumeLayout(false);
            tabDeliveryKitchen.ResumeLayout(false);
            tabDeliveryDelivery.ResumeLayout(false);
            tabAllOrders.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
