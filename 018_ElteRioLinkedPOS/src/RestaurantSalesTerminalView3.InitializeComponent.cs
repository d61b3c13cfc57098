/*
 * Builds the terminal's tab layout: take-away, dine-in, room-service, delivery and all-orders
 * tabs, with each sale screen preset to its own walk-in customer account.
 */
#region Imports

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion Imports

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView3 : UserControl, ISalesTerminalView
    {
        #region Designer

        /// <summary>
        /// Layout is suspended on the containers before they are configured and resumed only at the
        /// end, so nothing is laid out while half-built.
        /// </summary>
        private void InitializeComponent()
        {
            VMAccounts walkInCustomerTakeAway = new VMAccounts();
            VMAccounts walkInCustomerDineIn = new VMAccounts();
            VMAccounts walkInCustomerRoomService = new VMAccounts();
            VMAccounts walkInCustomerDelivery = new VMAccounts();
            CGridColumn colOrderNumber = new CGridColumn();
            CGridColumn colOrderType = new CGridColumn();
            CGridColumn colCustomer = new CGridColumn();
            CGridColumn colFloor = new CGridColumn();
            CGridColumn colTable = new CGridColumn();
            CGridColumn colCreatedDate = new CGridColumn();
            CGridColumn colCreatedBy = new CGridColumn();
            CGridColumn colSalesDesk = new CGridColumn();
            CGridColumn colStatus = new CGridColumn();
            CGridColumn colStage = new CGridColumn();
            ctrlTabMain = new TabControlEx();
            tabTakeAway = new TabPage();
            ctrlTabTakeAway = new TabControlEx();
            tabTakeAwayOrderScreen = new TabPage();
            ctrlSaleScreenTakeAway = new RestaurantSaleOrderControl3();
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
            ctrlSaleScreenDineIn = new RestaurantSaleOrderControl3();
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
            ctrlSaleScreenDelivery = new RestaurantSaleOrderControl3();
            pnlDeliveryAddress = new PanelEx();
            tblDeliveryAddress = new TableLayoutPanel();
            pnlCustomerAccount = new Panel();
            fldDeliveryRider = new TextBoxField();
            separator1 = new Separator();
            fldAccountNumber = new TextBoxField();
            pnlPhoneEmail = new Panel();
            fldMobileNumber = new TextBoxField();
            separator2 = new Separator();
            fldPhoneNumber = new TextBoxField();
            fldAddress = new MultilineField();
            separatorVertical1 = new SeparatorVertical();
            separatorVertical2 = new SeparatorVertical();
            btnPrintDeliveryOrder = new Button();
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
            this.SuspendLayout();
            // 
            // ctrlTabMain
            // 
            ctrlTabMain._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTabMain._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTabMain.Controls.Add(tabTakeAway);
            ctrlTabMain.Controls.Add(tabDineIn);
            ctrlTabMain.Controls.Add(tabRoomService);
            ctrlTabMain.Controls.Add(tabDelivery);
            ctrlTabMain.Controls.Add(tabAllOrders);
            ctrlTabMain.Dock = DockStyle.Fill;
            ctrlTabMain.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlTabMain.ItemSize = new Size(150, 50);
            ctrlTabMain.Location = new Point(0, 0);
            ctrlTabMain.Margin = new Padding(0);
            ctrlTabMain.Name = "ctrlTabMain";
            ctrlTabMain.RightToLeft = RightToLeft.No;
            ctrlTabMain.SelectedIndex = 0;
            ctrlTabMain.Size = new Size(900, 600);
            ctrlTabMain.SizeMode = TabSizeMode.Fixed;
            ctrlTabMain.TabIndex = 0;
            ctrlTabMain.SelectedIndexChanged += new EventHandler(ctrlTabMain_SelectedIndexChanged);
            // 
            // tabTakeAway
            // 
            tabTakeAway.Controls.Add(ctrlTabTakeAway);
            tabTakeAway.Location = new Point(4, 54);
            tabTakeAway.Margin = new Padding(0);
            tabTakeAway.Name = "tabTakeAway";
            tabTakeAway.Size = new Size(892, 542);
            tabTakeAway.TabIndex = 1;
            tabTakeAway.Text = "TAKE_AWAY";
            tabTakeAway.UseVisualStyleBackColor = true;
            // 
            // ctrlTabTakeAway
            // 
            ctrlTabTakeAway._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTabTakeAway._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayOrderScreen);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayOrdersList);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayKitchen);
            ctrlTabTakeAway.Controls.Add(tabTakeAwayPickUp);
            ctrlTabTakeAway.Dock = DockStyle.Fill;
            ctrlTabTakeAway.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlTabTakeAway.ItemSize = new Size(150, 45);
            ctrlTabTakeAway.Location = new Point(0, 0);
            ctrlTabTakeAway.Margin = new Padding(0);
            ctrlTabTakeAway.Name = "ctrlTabTakeAway";
            ctrlTabTakeAway.RightToLeft = RightToLeft.No;
            ctrlTabTakeAway.SelectedIndex = 0;
            ctrlTabTakeAway.Size = new Size(892, 542);
            ctrlTabTakeAway.SizeMode = TabSizeMode.Fixed;
            ctrlTabTakeAway.TabIndex = 0;
            ctrlTabTakeAway.SelectedIndexChanged += new EventHandler(ctrlTabTakeAway_SelectedIndexChanged);
            // 
            // tabTakeAwayOrderScreen
            // 
            tabTakeAwayOrderScreen.Controls.Add(ctrlSaleScreenTakeAway);
            tabTakeAwayOrderScreen.Location = new Point(4, 49);
            tabTakeAwayOrderScreen.Margin = new Padding(0);
            tabTakeAwayOrderScreen.Name = "tabTakeAwayOrderScreen";
            tabTakeAwayOrderScreen.Size = new Size(884, 489);
            tabTakeAwayOrderScreen.TabIndex = 0;
            tabTakeAwayOrderScreen.Text = "ORDER";
            tabTakeAwayOrderScreen.UseVisualStyleBackColor = true;
            // 
            // ctrlSaleScreenTakeAway
            // 
            ctrlSaleScreenTakeAway._ViewMode = enView.Default;
            ctrlSaleScreenTakeAway._ViewOnly = false;
            ctrlSaleScreenTakeAway._ViewSize = enSize.Medium;
            ctrlSaleScreenTakeAway.BackColor = Color.White;
            walkInCustomerTakeAway.AccountCode = "1000.1000.2000.1000.000000000109";
            walkInCustomerTakeAway.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            walkInCustomerTakeAway.AccountName = "Walk-In Customer";
            walkInCustomerTakeAway.AccountNumber = "109";
            walkInCustomerTakeAway.AccountStatusIdFK = 1;
            walkInCustomerTakeAway.AccountStatusName = null;
            walkInCustomerTakeAway.AccountTextId = null;
            walkInCustomerTakeAway.AccountTypeIdFK = 1;
            walkInCustomerTakeAway.AccountTypeName = null;
            walkInCustomerTakeAway.Action = enAction.None;
            walkInCustomerTakeAway.BadgeIdFK = ((byte)(0));
            walkInCustomerTakeAway.BadgeName = null;
            walkInCustomerTakeAway.BankAccountNumber = null;
            walkInCustomerTakeAway.BankAccountTitle = null;
            walkInCustomerTakeAway.BankName = null;
            walkInCustomerTakeAway.BranchAddress = null;
            walkInCustomerTakeAway.BranchCode = null;
            walkInCustomerTakeAway.BusinessName = null;
            walkInCustomerTakeAway.City = null;
            walkInCustomerTakeAway.Comments = "Walk-In Customer";
            walkInCustomerTakeAway.ContactPersonMobile = null;
            walkInCustomerTakeAway.ContactPersonName = null;
            walkInCustomerTakeAway.CountryISOFK = "GB";
            walkInCustomerTakeAway.CountryName = null;
            walkInCustomerTakeAway.CreatedBy = null;
            walkInCustomerTakeAway.CreatedDate = new DateTime(2021, 1, 15, 12, 19, 16, 422);
            walkInCustomerTakeAway.DefaultImage = null;
            walkInCustomerTakeAway.District = null;
            walkInCustomerTakeAway.Editable = ((byte)(1));
            walkInCustomerTakeAway.EffectsBalanceSheet = ((byte)(1));
            walkInCustomerTakeAway.Email = null;
            walkInCustomerTakeAway.Email2 = null;
            walkInCustomerTakeAway.Fax = null;
            walkInCustomerTakeAway.GenderIdFK = 2;
            walkInCustomerTakeAway.GenderName = null;
            walkInCustomerTakeAway.IBAN = null;
            walkInCustomerTakeAway.IdentityExpiry = null;
            walkInCustomerTakeAway.IdentityNumber = null;
            walkInCustomerTakeAway.IdentityTypeIdFK = 0;
            walkInCustomerTakeAway.IdentityTypeName = null;
            walkInCustomerTakeAway.LangauageISO = null;
            walkInCustomerTakeAway.LangTextList = null;
            walkInCustomerTakeAway.LinkedAccountIdFK = null;
            walkInCustomerTakeAway.MainHeadIdFK = 0;
            walkInCustomerTakeAway.MainHeadName = null;
            walkInCustomerTakeAway.Mobile = null;
            walkInCustomerTakeAway.ModifiedBy = null;
            walkInCustomerTakeAway.ModifiedDate = new DateTime(2021, 1, 15, 12, 19, 16, 422);
            walkInCustomerTakeAway.OfficeIdFK = 1;
            walkInCustomerTakeAway.OfficeName = null;
            walkInCustomerTakeAway.OfficeNumber = null;
            walkInCustomerTakeAway.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerTakeAway.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerTakeAway.Ora_Rowscn = null;
            walkInCustomerTakeAway.OrderReceivingReferenceTool = null;
            walkInCustomerTakeAway.PaymentPeriod = null;
            walkInCustomerTakeAway.PaymentReceivingMethod = null;
            walkInCustomerTakeAway.PaymentReceivingMethodName = null;
            walkInCustomerTakeAway.PaymentReceivingPersonName = null;
            walkInCustomerTakeAway.PaymentReceivingPersonNIC = null;
            walkInCustomerTakeAway.Phone = null;
            walkInCustomerTakeAway.Photograph = null;
            walkInCustomerTakeAway.PostalAddress = null;
            walkInCustomerTakeAway.ProfileId = null;
            walkInCustomerTakeAway.Rating = null;
            walkInCustomerTakeAway.RegistrationNumber = 109L;
            walkInCustomerTakeAway.RowCRC = null;
            walkInCustomerTakeAway.RowVersion = ((byte)(1));
            walkInCustomerTakeAway.SaleTaxNumber = null;
            walkInCustomerTakeAway.StateOrProvince = null;
            walkInCustomerTakeAway.SubHeadIdFK = 102;
            walkInCustomerTakeAway.SubHeadName = null;
            walkInCustomerTakeAway.TaxStatus = null;
            walkInCustomerTakeAway.TaxStatusName = null;
            walkInCustomerTakeAway.TINNumber = null;
            walkInCustomerTakeAway.Visible = ((byte)(1));
            walkInCustomerTakeAway.WithHoldingTax = null;
            walkInCustomerTakeAway.ZipCode = null;
            ctrlSaleScreenTakeAway.Customer = walkInCustomerTakeAway;
            ctrlSaleScreenTakeAway.Dock = DockStyle.Fill;
            ctrlSaleScreenTakeAway.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlSaleScreenTakeAway.Location = new Point(0, 0);
            ctrlSaleScreenTakeAway.Margin = new Padding(0);
            ctrlSaleScreenTakeAway.Name = "ctrlSaleScreenTakeAway";
            ctrlSaleScreenTakeAway.Size = new Size(884, 489);
            ctrlSaleScreenTakeAway.TabIndex = 0;
            // 
            // tabTakeAwayOrdersList
            // 
            tabTakeAwayOrdersList.Controls.Add(ctrlTakeAwayOrdersList);
            tabTakeAwayOrdersList.Location = new Point(4, 49);
            tabTakeAwayOrdersList.Margin = new Padding(0);
            tabTakeAwayOrdersList.Name = "tabTakeAwayOrdersList";
            tabTakeAwayOrdersList.Size = new Size(884, 489);
            tabTakeAwayOrdersList.TabIndex = 3;
            tabTakeAwayOrdersList.Text = "ORDERS_LIST";
            tabTakeAwayOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayOrdersList
            // 
            ctrlTakeAwayOrdersList.Dock = DockStyle.Fill;
            ctrlTakeAwayOrdersList.Heading = "ORDERS_LIST";
            ctrlTakeAwayOrdersList.Location = new Point(0, 0);
            ctrlTakeAwayOrdersList.Margin = new Padding(4);
            ctrlTakeAwayOrdersList.Name = "ctrlTakeAwayOrdersList";
            ctrlTakeAwayOrdersList.Size = new Size(884, 489);
            ctrlTakeAwayOrdersList.TabIndex = 0;
            // 
            // tabTakeAwayKitchen
            // 
            tabTakeAwayKitchen.Controls.Add(ctrlTakeAwayKitchenOrdersList);
            tabTakeAwayKitchen.Location = new Point(4, 49);
            tabTakeAwayKitchen.Margin = new Padding(0);
            tabTakeAwayKitchen.Name = "tabTakeAwayKitchen";
            tabTakeAwayKitchen.Size = new Size(884, 489);
            tabTakeAwayKitchen.TabIndex = 1;
            tabTakeAwayKitchen.Text = "KITCHEN";
            tabTakeAwayKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayKitchenOrdersList
            // 
            ctrlTakeAwayKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlTakeAwayKitchenOrdersList.Heading = "KITCHEN";
            ctrlTakeAwayKitchenOrdersList.Location = new Point(0, 0);
            ctrlTakeAwayKitchenOrdersList.Margin = new Padding(4);
            ctrlTakeAwayKitchenOrdersList.Name = "ctrlTakeAwayKitchenOrdersList";
            ctrlTakeAwayKitchenOrdersList.Size = new Size(884, 489);
            ctrlTakeAwayKitchenOrdersList.TabIndex = 0;
            // 
            // tabTakeAwayPickUp
            // 
            tabTakeAwayPickUp.Controls.Add(ctrlTakeAwayPickupOrdersList);
            tabTakeAwayPickUp.Location = new Point(4, 49);
            tabTakeAwayPickUp.Margin = new Padding(0);
            tabTakeAwayPickUp.Name = "tabTakeAwayPickUp";
            tabTakeAwayPickUp.Size = new Size(884, 489);
            tabTakeAwayPickUp.TabIndex = 2;
            tabTakeAwayPickUp.Text = "PICKUP";
            tabTakeAwayPickUp.UseVisualStyleBackColor = true;
            // 
            // ctrlTakeAwayPickupOrdersList
            // 
            ctrlTakeAwayPickupOrdersList.Dock = DockStyle.Fill;
            ctrlTakeAwayPickupOrdersList.Heading = "PICKUP";
            ctrlTakeAwayPickupOrdersList.Location = new Point(0, 0);
            ctrlTakeAwayPickupOrdersList.Margin = new Padding(4);
            ctrlTakeAwayPickupOrdersList.Name = "ctrlTakeAwayPickupOrdersList";
            ctrlTakeAwayPickupOrdersList.Size = new Size(884, 489);
            ctrlTakeAwayPickupOrdersList.TabIndex = 0;
            // 
            // tabDineIn
            // 
            tabDineIn.BackColor = Color.Transparent;
            tabDineIn.Controls.Add(ctrlTabDineIn);
            tabDineIn.Location = new Point(4, 54);
            tabDineIn.Margin = new Padding(0);
            tabDineIn.Name = "tabDineIn";
            tabDineIn.Size = new Size(892, 542);
            tabDineIn.TabIndex = 0;
            tabDineIn.Text = "DINE_IN";
            // 
            // ctrlTabDineIn
            // 
            ctrlTabDineIn._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTabDineIn._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTabDineIn.Controls.Add(tabDineInOrderScreen);
            ctrlTabDineIn.Controls.Add(tabDineInFloorsTables);
            ctrlTabDineIn.Controls.Add(tabDineInOrdersList);
            ctrlTabDineIn.Controls.Add(tabDineInKitchen);
            ctrlTabDineIn.Controls.Add(tabDineInServed);
            ctrlTabDineIn.Dock = DockStyle.Fill;
            ctrlTabDineIn.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlTabDineIn.ItemSize = new Size(150, 45);
            ctrlTabDineIn.Location = new Point(0, 0);
            ctrlTabDineIn.Margin = new Padding(0);
            ctrlTabDineIn.Multiline = true;
            ctrlTabDineIn.Name = "ctrlTabDineIn";
            ctrlTabDineIn.RightToLeft = RightToLeft.No;
            ctrlTabDineIn.SelectedIndex = 0;
            ctrlTabDineIn.Size = new Size(892, 542);
            ctrlTabDineIn.SizeMode = TabSizeMode.Fixed;
            ctrlTabDineIn.TabIndex = 1;
            ctrlTabDineIn.SelectedIndexChanged += new EventHandler(ctrlTabDineIn_SelectedIndexChanged);
            // 
            // tabDineInOrderScreen
            // 
            tabDineInOrderScreen.Controls.Add(tblFloorTableOrder);
            tabDineInOrderScreen.Location = new Point(4, 49);
            tabDineInOrderScreen.Margin = new Padding(0);
            tabDineInOrderScreen.Name = "tabDineInOrderScreen";
            tabDineInOrderScreen.Size = new Size(884, 489);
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
            tblFloorTableOrder.Location = new Point(0, 0);
            tblFloorTableOrder.Margin = new Padding(0);
            tblFloorTableOrder.Name = "tblFloorTableOrder";
            tblFloorTableOrder.RowCount = 1;
            tblFloorTableOrder.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblFloorTableOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            tblFloorTableOrder.Size = new Size(884, 489);
            tblFloorTableOrder.TabIndex = 2;
            // 
            // ctrlSaleScreenDineIn
            // 
            ctrlSaleScreenDineIn._ViewMode = enView.Default;
            ctrlSaleScreenDineIn._ViewOnly = false;
            ctrlSaleScreenDineIn._ViewSize = enSize.Medium;
            ctrlSaleScreenDineIn.BackColor = Color.White;
            walkInCustomerDineIn.AccountCode = "1000.1000.2000.1000.000000000109";
            walkInCustomerDineIn.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            walkInCustomerDineIn.AccountName = "Walk-In Customer";
            walkInCustomerDineIn.AccountNumber = "109";
            walkInCustomerDineIn.AccountStatusIdFK = 1;
            walkInCustomerDineIn.AccountStatusName = null;
            walkInCustomerDineIn.AccountTextId = null;
            walkInCustomerDineIn.AccountTypeIdFK = 1;
            walkInCustomerDineIn.AccountTypeName = null;
            walkInCustomerDineIn.Action = enAction.None;
            walkInCustomerDineIn.BadgeIdFK = ((byte)(0));
            walkInCustomerDineIn.BadgeName = null;
            walkInCustomerDineIn.BankAccountNumber = null;
            walkInCustomerDineIn.BankAccountTitle = null;
            walkInCustomerDineIn.BankName = null;
            walkInCustomerDineIn.BranchAddress = null;
            walkInCustomerDineIn.BranchCode = null;
            walkInCustomerDineIn.BusinessName = null;
            walkInCustomerDineIn.City = null;
            walkInCustomerDineIn.Comments = "Walk-In Customer";
            walkInCustomerDineIn.ContactPersonMobile = null;
            walkInCustomerDineIn.ContactPersonName = null;
            walkInCustomerDineIn.CountryISOFK = "GB";
            walkInCustomerDineIn.CountryName = null;
            walkInCustomerDineIn.CreatedBy = null;
            walkInCustomerDineIn.CreatedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625);
            walkInCustomerDineIn.DefaultImage = null;
            walkInCustomerDineIn.District = null;
            walkInCustomerDineIn.Editable = ((byte)(1));
            walkInCustomerDineIn.EffectsBalanceSheet = ((byte)(1));
            walkInCustomerDineIn.Email = null;
            walkInCustomerDineIn.Email2 = null;
            walkInCustomerDineIn.Fax = null;
            walkInCustomerDineIn.GenderIdFK = 2;
            walkInCustomerDineIn.GenderName = null;
            walkInCustomerDineIn.IBAN = null;
            walkInCustomerDineIn.IdentityExpiry = null;
            walkInCustomerDineIn.IdentityNumber = null;
            walkInCustomerDineIn.IdentityTypeIdFK = 0;
            walkInCustomerDineIn.IdentityTypeName = null;
            walkInCustomerDineIn.LangauageISO = null;
            walkInCustomerDineIn.LangTextList = null;
            walkInCustomerDineIn.LinkedAccountIdFK = null;
            walkInCustomerDineIn.MainHeadIdFK = 0;
            walkInCustomerDineIn.MainHeadName = null;
            walkInCustomerDineIn.Mobile = null;
            walkInCustomerDineIn.ModifiedBy = null;
            walkInCustomerDineIn.ModifiedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625);
            walkInCustomerDineIn.OfficeIdFK = 1;
            walkInCustomerDineIn.OfficeName = null;
            walkInCustomerDineIn.OfficeNumber = null;
            walkInCustomerDineIn.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerDineIn.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerDineIn.Ora_Rowscn = null;
            walkInCustomerDineIn.OrderReceivingReferenceTool = null;
            walkInCustomerDineIn.PaymentPeriod = null;
            walkInCustomerDineIn.PaymentReceivingMethod = null;
            walkInCustomerDineIn.PaymentReceivingMethodName = null;
            walkInCustomerDineIn.PaymentReceivingPersonName = null;
            walkInCustomerDineIn.PaymentReceivingPersonNIC = null;
            walkInCustomerDineIn.Phone = null;
            walkInCustomerDineIn.Photograph = null;
            walkInCustomerDineIn.PostalAddress = null;
            walkInCustomerDineIn.ProfileId = null;
            walkInCustomerDineIn.Rating = null;
            walkInCustomerDineIn.RegistrationNumber = 109L;
            walkInCustomerDineIn.RowCRC = null;
            walkInCustomerDineIn.RowVersion = ((byte)(1));
            walkInCustomerDineIn.SaleTaxNumber = null;
            walkInCustomerDineIn.StateOrProvince = null;
            walkInCustomerDineIn.SubHeadIdFK = 102;
            walkInCustomerDineIn.SubHeadName = null;
            walkInCustomerDineIn.TaxStatus = null;
            walkInCustomerDineIn.TaxStatusName = null;
            walkInCustomerDineIn.TINNumber = null;
            walkInCustomerDineIn.Visible = ((byte)(1));
            walkInCustomerDineIn.WithHoldingTax = null;
            walkInCustomerDineIn.ZipCode = null;
            ctrlSaleScreenDineIn.Customer = walkInCustomerDineIn;
            ctrlSaleScreenDineIn.Dock = DockStyle.Fill;
            ctrlSaleScreenDineIn.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlSaleScreenDineIn.Location = new Point(0, 0);
            ctrlSaleScreenDineIn.Margin = new Padding(0);
            ctrlSaleScreenDineIn.Name = "ctrlSaleScreenDineIn";
            ctrlSaleScreenDineIn.Size = new Size(884, 489);
            ctrlSaleScreenDineIn.TabIndex = 2;
            ctrlSaleScreenDineIn.OnRestuOrderChanged += new RestuOrderChanged(ctrlSaleScreenDineIn_OnRestuOrderChanged);
            // 
            // tabDineInFloorsTables
            // 
            tabDineInFloorsTables.Controls.Add(ctrlTablFloorTableLayout);
            tabDineInFloorsTables.Controls.Add(tbTables);
            tabDineInFloorsTables.Location = new Point(4, 229);
            tabDineInFloorsTables.Margin = new Padding(0);
            tabDineInFloorsTables.Name = "tabDineInFloorsTables";
            tabDineInFloorsTables.Size = new Size(184, 0);
            tabDineInFloorsTables.TabIndex = 0;
            tabDineInFloorsTables.Text = "TABLES";
            tabDineInFloorsTables.UseVisualStyleBackColor = true;
            // 
            // ctrlTablFloorTableLayout
            // 
            ctrlTablFloorTableLayout._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTablFloorTableLayout._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTablFloorTableLayout.Alignment = TabAlignment.Right;
            ctrlTablFloorTableLayout.Dock = DockStyle.Fill;
            ctrlTablFloorTableLayout.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlTablFloorTableLayout.ItemSize = new Size(50, 150);
            ctrlTablFloorTableLayout.Location = new Point(0, 40);
            ctrlTablFloorTableLayout.Margin = new Padding(0);
            ctrlTablFloorTableLayout.Multiline = true;
            ctrlTablFloorTableLayout.Name = "ctrlTablFloorTableLayout";
            ctrlTablFloorTableLayout.RightToLeft = RightToLeft.No;
            ctrlTablFloorTableLayout.SelectedIndex = 0;
            ctrlTablFloorTableLayout.Size = new Size(184, 0);
            ctrlTablFloorTableLayout.SizeMode = TabSizeMode.Fixed;
            ctrlTablFloorTableLayout.TabIndex = 0;
            ctrlTablFloorTableLayout.SelectedIndexChanged += new EventHandler(ctrlTablFloorTableLayout_SelectedIndexChanged);
            // 
            // tbTables
            // 
            tbTables.AutoSize = false;
            tbTables.ForeColor = Color.FromArgb(8, 8, 8);
            tbTables.Items.AddRange(new ToolStripItem[] { btnTransferTable });
            tbTables.Location = new Point(0, 0);
            tbTables.Name = "tbTables";
            tbTables.Size = new Size(184, 40);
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
            btnTransferTable.ImageTransparentColor = Color.Magenta;
            btnTransferTable.Name = "btnTransferTable";
            btnTransferTable.Size = new Size(50, 40);
            btnTransferTable.Text = "TRANSFER";
            // 
            // tabDineInOrdersList
            // 
            tabDineInOrdersList.Controls.Add(ctrlDineInOrdersList);
            tabDineInOrdersList.Location = new Point(4, 229);
            tabDineInOrdersList.Name = "tabDineInOrdersList";
            tabDineInOrdersList.Size = new Size(184, 0);
            tabDineInOrdersList.TabIndex = 3;
            tabDineInOrdersList.Text = "ORDERS_LIST";
            tabDineInOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInOrdersList
            // 
            ctrlDineInOrdersList.Dock = DockStyle.Fill;
            ctrlDineInOrdersList.Heading = "ORDERS_LIST";
            ctrlDineInOrdersList.Location = new Point(0, 0);
            ctrlDineInOrdersList.Margin = new Padding(4);
            ctrlDineInOrdersList.Name = "ctrlDineInOrdersList";
            ctrlDineInOrdersList.Size = new Size(184, 0);
            ctrlDineInOrdersList.TabIndex = 0;
            // 
            // tabDineInKitchen
            // 
            tabDineInKitchen.Controls.Add(ctrlDineInKitchenOrdersList);
            tabDineInKitchen.Location = new Point(4, 229);
            tabDineInKitchen.Margin = new Padding(0);
            tabDineInKitchen.Name = "tabDineInKitchen";
            tabDineInKitchen.Size = new Size(184, 0);
            tabDineInKitchen.TabIndex = 1;
            tabDineInKitchen.Text = "KITCHEN";
            tabDineInKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInKitchenOrdersList
            // 
            ctrlDineInKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlDineInKitchenOrdersList.Heading = "KITCHEN";
            ctrlDineInKitchenOrdersList.Location = new Point(0, 0);
            ctrlDineInKitchenOrdersList.Margin = new Padding(5);
            ctrlDineInKitchenOrdersList.Name = "ctrlDineInKitchenOrdersList";
            ctrlDineInKitchenOrdersList.Size = new Size(184, 0);
            ctrlDineInKitchenOrdersList.TabIndex = 1;
            // 
            // tabDineInServed
            // 
            tabDineInServed.Controls.Add(ctrlDineInServedOrdersList);
            tabDineInServed.Location = new Point(4, 229);
            tabDineInServed.Name = "tabDineInServed";
            tabDineInServed.Size = new Size(184, 0);
            tabDineInServed.TabIndex = 4;
            tabDineInServed.Text = "SERVED";
            tabDineInServed.UseVisualStyleBackColor = true;
            // 
            // ctrlDineInServedOrdersList
            // 
            ctrlDineInServedOrdersList.Dock = DockStyle.Fill;
            ctrlDineInServedOrdersList.Heading = "SERVED";
            ctrlDineInServedOrdersList.Location = new Point(0, 0);
            ctrlDineInServedOrdersList.Margin = new Padding(4);
            ctrlDineInServedOrdersList.Name = "ctrlDineInServedOrdersList";
            ctrlDineInServedOrdersList.Size = new Size(184, 0);
            ctrlDineInServedOrdersList.TabIndex = 0;
            // 
            // tabRoomService
            // 
            tabRoomService.Controls.Add(ctrlTabRoomService);
            tabRoomService.Location = new Point(4, 54);
            tabRoomService.Name = "tabRoomService";
            tabRoomService.Size = new Size(892, 542);
            tabRoomService.TabIndex = 4;
            tabRoomService.Text = "ROOMSERVICE";
            tabRoomService.UseVisualStyleBackColor = true;
            // 
            // ctrlTabRoomService
            // 
            ctrlTabRoomService._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTabRoomService._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTabRoomService.Controls.Add(tabRoomServiceOrderScreen);
            ctrlTabRoomService.Controls.Add(tabRoomServiceFloorsRooms);
            ctrlTabRoomService.Controls.Add(tabRoomServiceOrderList);
            ctrlTabRoomService.Controls.Add(tabRoomServiceKitchen);
            ctrlTabRoomService.Controls.Add(tabRoomServiceServed);
            ctrlTabRoomService.Dock = DockStyle.Fill;
            ctrlTabRoomService.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlTabRoomService.ItemSize = new Size(150, 45);
            ctrlTabRoomService.Location = new Point(0, 0);
            ctrlTabRoomService.Margin = new Padding(0);
            ctrlTabRoomService.Multiline = true;
            ctrlTabRoomService.Name = "ctrlTabRoomService";
            ctrlTabRoomService.RightToLeft = RightToLeft.No;
            ctrlTabRoomService.SelectedIndex = 0;
            ctrlTabRoomService.Size = new Size(892, 542);
            ctrlTabRoomService.SizeMode = TabSizeMode.Fixed;
            ctrlTabRoomService.TabIndex = 3;
            ctrlTabRoomService.SelectedIndexChanged += new EventHandler(ctrlTabRoomService_SelectedIndexChanged);
            // 
            // tabRoomServiceOrderScreen
            // 
            tabRoomServiceOrderScreen.Controls.Add(tableLayoutPanel1);
            tabRoomServiceOrderScreen.Location = new Point(4, 49);
            tabRoomServiceOrderScreen.Margin = new Padding(0);
            tabRoomServiceOrderScreen.Name = "tabRoomServiceOrderScreen";
            tabRoomServiceOrderScreen.Size = new Size(884, 489);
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
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            tableLayoutPanel1.Size = new Size(884, 489);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // ctrlSaleScreenRoomService
            // 
            ctrlSaleScreenRoomService._ViewMode = enView.Default;
            ctrlSaleScreenRoomService._ViewOnly = false;
            ctrlSaleScreenRoomService._ViewSize = enSize.Medium;
            ctrlSaleScreenRoomService.BackColor = Color.White;
            walkInCustomerRoomService.AccountCode = "1000.1000.2000.1000.000000000109";
            walkInCustomerRoomService.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            walkInCustomerRoomService.AccountName = "Walk-In Customer";
            walkInCustomerRoomService.AccountNumber = "109";
            walkInCustomerRoomService.AccountStatusIdFK = 1;
            walkInCustomerRoomService.AccountStatusName = null;
            walkInCustomerRoomService.AccountTextId = null;
            walkInCustomerRoomService.AccountTypeIdFK = 1;
            walkInCustomerRoomService.AccountTypeName = null;
            walkInCustomerRoomService.Action = enAction.None;
            walkInCustomerRoomService.BadgeIdFK = ((byte)(0));
            walkInCustomerRoomService.BadgeName = null;
            walkInCustomerRoomService.BankAccountNumber = null;
            walkInCustomerRoomService.BankAccountTitle = null;
            walkInCustomerRoomService.BankName = null;
            walkInCustomerRoomService.BranchAddress = null;
            walkInCustomerRoomService.BranchCode = null;
            walkInCustomerRoomService.BusinessName = null;
            walkInCustomerRoomService.City = null;
            walkInCustomerRoomService.Comments = "Walk-In Customer";
            walkInCustomerRoomService.ContactPersonMobile = null;
            walkInCustomerRoomService.ContactPersonName = null;
            walkInCustomerRoomService.CountryISOFK = "GB";
            walkInCustomerRoomService.CountryName = null;
            walkInCustomerRoomService.CreatedBy = null;
            walkInCustomerRoomService.CreatedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625);
            walkInCustomerRoomService.DefaultImage = null;
            walkInCustomerRoomService.District = null;
            walkInCustomerRoomService.Editable = ((byte)(1));
            walkInCustomerRoomService.EffectsBalanceSheet = ((byte)(1));
            walkInCustomerRoomService.Email = null;
            walkInCustomerRoomService.Email2 = null;
            walkInCustomerRoomService.Fax = null;
            walkInCustomerRoomService.GenderIdFK = 2;
            walkInCustomerRoomService.GenderName = null;
            walkInCustomerRoomService.IBAN = null;
            walkInCustomerRoomService.IdentityExpiry = null;
            walkInCustomerRoomService.IdentityNumber = null;
            walkInCustomerRoomService.IdentityTypeIdFK = 0;
            walkInCustomerRoomService.IdentityTypeName = null;
            walkInCustomerRoomService.LangauageISO = null;
            walkInCustomerRoomService.LangTextList = null;
            walkInCustomerRoomService.LinkedAccountIdFK = null;
            walkInCustomerRoomService.MainHeadIdFK = 0;
            walkInCustomerRoomService.MainHeadName = null;
            walkInCustomerRoomService.Mobile = null;
            walkInCustomerRoomService.ModifiedBy = null;
            walkInCustomerRoomService.ModifiedDate = new DateTime(2021, 1, 15, 20, 16, 54, 625);
            walkInCustomerRoomService.OfficeIdFK = 1;
            walkInCustomerRoomService.OfficeName = null;
            walkInCustomerRoomService.OfficeNumber = null;
            walkInCustomerRoomService.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerRoomService.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerRoomService.Ora_Rowscn = null;
            walkInCustomerRoomService.OrderReceivingReferenceTool = null;
            walkInCustomerRoomService.PaymentPeriod = null;
            walkInCustomerRoomService.PaymentReceivingMethod = null;
            walkInCustomerRoomService.PaymentReceivingMethodName = null;
            walkInCustomerRoomService.PaymentReceivingPersonName = null;
            walkInCustomerRoomService.PaymentReceivingPersonNIC = null;
            walkInCustomerRoomService.Phone = null;
            walkInCustomerRoomService.Photograph = null;
            walkInCustomerRoomService.PostalAddress = null;
            walkInCustomerRoomService.ProfileId = null;
            walkInCustomerRoomService.Rating = null;
            walkInCustomerRoomService.RegistrationNumber = 109L;
            walkInCustomerRoomService.RowCRC = null;
            walkInCustomerRoomService.RowVersion = ((byte)(1));
            walkInCustomerRoomService.SaleTaxNumber = null;
            walkInCustomerRoomService.StateOrProvince = null;
            walkInCustomerRoomService.SubHeadIdFK = 102;
            walkInCustomerRoomService.SubHeadName = null;
            walkInCustomerRoomService.TaxStatus = null;
            walkInCustomerRoomService.TaxStatusName = null;
            walkInCustomerRoomService.TINNumber = null;
            walkInCustomerRoomService.Visible = ((byte)(1));
            walkInCustomerRoomService.WithHoldingTax = null;
            walkInCustomerRoomService.ZipCode = null;
            ctrlSaleScreenRoomService.Customer = walkInCustomerRoomService;
            ctrlSaleScreenRoomService.Dock = DockStyle.Fill;
            ctrlSaleScreenRoomService.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlSaleScreenRoomService.Location = new Point(0, 0);
            ctrlSaleScreenRoomService.Margin = new Padding(0);
            ctrlSaleScreenRoomService.Name = "ctrlSaleScreenRoomService";
            ctrlSaleScreenRoomService.Size = new Size(884, 489);
            ctrlSaleScreenRoomService.TabIndex = 2;
            // 
            // tabRoomServiceFloorsRooms
            // 
            tabRoomServiceFloorsRooms.Controls.Add(ctrlTablPropertyFloorLayout);
            tabRoomServiceFloorsRooms.Controls.Add(tbRooms);
            tabRoomServiceFloorsRooms.Location = new Point(4, 49);
            tabRoomServiceFloorsRooms.Margin = new Padding(0);
            tabRoomServiceFloorsRooms.Name = "tabRoomServiceFloorsRooms";
            tabRoomServiceFloorsRooms.Size = new Size(884, 489);
            tabRoomServiceFloorsRooms.TabIndex = 0;
            tabRoomServiceFloorsRooms.Text = "PROPERTY_MAP";
            tabRoomServiceFloorsRooms.UseVisualStyleBackColor = true;
            // 
            // ctrlTablPropertyFloorLayout
            // 
            ctrlTablPropertyFloorLayout._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTablPropertyFloorLayout._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTablPropertyFloorLayout.Alignment = TabAlignment.Right;
            ctrlTablPropertyFloorLayout.Dock = DockStyle.Fill;
            ctrlTablPropertyFloorLayout.Font = new Font("Segoe UI", 10F);
            ctrlTablPropertyFloorLayout.ItemSize = new Size(50, 150);
            ctrlTablPropertyFloorLayout.Location = new Point(0, 40);
            ctrlTablPropertyFloorLayout.Margin = new Padding(0);
            ctrlTablPropertyFloorLayout.Multiline = true;
            ctrlTablPropertyFloorLayout.Name = "ctrlTablPropertyFloorLayout";
            ctrlTablPropertyFloorLayout.RightToLeft = RightToLeft.No;
            ctrlTablPropertyFloorLayout.SelectedIndex = 0;
            ctrlTablPropertyFloorLayout.Size = new Size(884, 449);
            ctrlTablPropertyFloorLayout.SizeMode = TabSizeMode.Fixed;
            ctrlTablPropertyFloorLayout.TabIndex = 2;
            ctrlTablPropertyFloorLayout.SelectedIndexChanged += new EventHandler(ctrlTablPropertyFloorLayout_SelectedIndexChanged);
            // 
            // tbRooms
            // 
            tbRooms.AutoSize = false;
            tbRooms.ForeColor = Color.FromArgb(8, 8, 8);
            tbRooms.Items.AddRange(new ToolStripItem[] { btnTransferRoom });
            tbRooms.Location = new Point(0, 0);
            tbRooms.Name = "tbRooms";
            tbRooms.Size = new Size(884, 40);
            tbRooms.TabIndex = 5;
            tbRooms.Text = ".";
            // 
            // btnTransferRoom
            // 
            btnTransferRoom.AutoSize = false;
            btnTransferRoom.CheckOnClick = true;
            btnTransferRoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnTransferRoom.Image = Properties.Resources.transfer_32x32;
            btnTransferRoom.ImageScaling = ToolStripItemImageScaling.None;
            btnTransferRoom.ImageTransparentColor = Color.Magenta;
            btnTransferRoom.Name = "btnTransferRoom";
            btnTransferRoom.Size = new Size(50, 40);
            btnTransferRoom.Text = "TRANSFER";
            // 
            // tabRoomServiceOrderList
            // 
            tabRoomServiceOrderList.Controls.Add(ctrlRoomServiceOrdersList);
            tabRoomServiceOrderList.Location = new Point(4, 229);
            tabRoomServiceOrderList.Name = "tabRoomServiceOrderList";
            tabRoomServiceOrderList.Size = new Size(184, 0);
            tabRoomServiceOrderList.TabIndex = 3;
            tabRoomServiceOrderList.Text = "ORDERS_LIST";
            tabRoomServiceOrderList.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceOrdersList
            // 
            ctrlRoomServiceOrdersList.Dock = DockStyle.Fill;
            ctrlRoomServiceOrdersList.Heading = "ORDERS_LIST";
            ctrlRoomServiceOrdersList.Location = new Point(0, 0);
            ctrlRoomServiceOrdersList.Margin = new Padding(4);
            ctrlRoomServiceOrdersList.Name = "ctrlRoomServiceOrdersList";
            ctrlRoomServiceOrdersList.Size = new Size(184, 0);
            ctrlRoomServiceOrdersList.TabIndex = 0;
            // 
            // tabRoomServiceKitchen
            // 
            tabRoomServiceKitchen.Controls.Add(ctrlRoomServiceKitchenOrdersList);
            tabRoomServiceKitchen.Location = new Point(4, 229);
            tabRoomServiceKitchen.Margin = new Padding(0);
            tabRoomServiceKitchen.Name = "tabRoomServiceKitchen";
            tabRoomServiceKitchen.Size = new Size(184, 0);
            tabRoomServiceKitchen.TabIndex = 1;
            tabRoomServiceKitchen.Text = "KITCHEN";
            tabRoomServiceKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceKitchenOrdersList
            // 
            ctrlRoomServiceKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlRoomServiceKitchenOrdersList.Heading = "KITCHEN";
            ctrlRoomServiceKitchenOrdersList.Location = new Point(0, 0);
            ctrlRoomServiceKitchenOrdersList.Margin = new Padding(5);
            ctrlRoomServiceKitchenOrdersList.Name = "ctrlRoomServiceKitchenOrdersList";
            ctrlRoomServiceKitchenOrdersList.Size = new Size(184, 0);
            ctrlRoomServiceKitchenOrdersList.TabIndex = 1;
            // 
            // tabRoomServiceServed
            // 
            tabRoomServiceServed.Controls.Add(ctrlRoomServiceServedOrdersList);
            tabRoomServiceServed.Location = new Point(4, 229);
            tabRoomServiceServed.Name = "tabRoomServiceServed";
            tabRoomServiceServed.Size = new Size(184, 0);
            tabRoomServiceServed.TabIndex = 4;
            tabRoomServiceServed.Text = "SERVED";
            tabRoomServiceServed.UseVisualStyleBackColor = true;
            // 
            // ctrlRoomServiceServedOrdersList
            // 
            ctrlRoomServiceServedOrdersList.Dock = DockStyle.Fill;
            ctrlRoomServiceServedOrdersList.Heading = "SERVED";
            ctrlRoomServiceServedOrdersList.Location = new Point(0, 0);
            ctrlRoomServiceServedOrdersList.Margin = new Padding(4);
            ctrlRoomServiceServedOrdersList.Name = "ctrlRoomServiceServedOrdersList";
            ctrlRoomServiceServedOrdersList.Size = new Size(184, 0);
            ctrlRoomServiceServedOrdersList.TabIndex = 0;
            // 
            // tabDelivery
            // 
            tabDelivery.Controls.Add(ctrlTabDelivery);
            tabDelivery.Location = new Point(4, 54);
            tabDelivery.Margin = new Padding(0);
            tabDelivery.Name = "tabDelivery";
            tabDelivery.Size = new Size(892, 542);
            tabDelivery.TabIndex = 2;
            tabDelivery.Text = "DELIVERY";
            tabDelivery.UseVisualStyleBackColor = true;
            // 
            // ctrlTabDelivery
            // 
            ctrlTabDelivery._ActiveColor = Color.FromArgb(35, 168, 109);
            ctrlTabDelivery._BaseColor = Color.FromArgb(45, 47, 49);
            ctrlTabDelivery.Controls.Add(tabDeliveryOrderScreen);
            ctrlTabDelivery.Controls.Add(tabDeliveryOrdersList);
            ctrlTabDelivery.Controls.Add(tabDeliveryKitchen);
            ctrlTabDelivery.Controls.Add(tabDeliveryDelivery);
            ctrlTabDelivery.Dock = DockStyle.Fill;
            ctrlTabDelivery.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlTabDelivery.ItemSize = new Size(150, 45);
            ctrlTabDelivery.Location = new Point(0, 0);
            ctrlTabDelivery.Margin = new Padding(0);
            ctrlTabDelivery.Name = "ctrlTabDelivery";
            ctrlTabDelivery.RightToLeft = RightToLeft.No;
            ctrlTabDelivery.SelectedIndex = 0;
            ctrlTabDelivery.Size = new Size(892, 542);
            ctrlTabDelivery.SizeMode = TabSizeMode.Fixed;
            ctrlTabDelivery.TabIndex = 0;
            ctrlTabDelivery.SelectedIndexChanged += new EventHandler(ctrlTabDelivery_SelectedIndexChanged);
            // 
            // tabDeliveryOrderScreen
            // 
            tabDeliveryOrderScreen.Controls.Add(tblDeliveryOrder);
            tabDeliveryOrderScreen.Location = new Point(4, 49);
            tabDeliveryOrderScreen.Margin = new Padding(0);
            tabDeliveryOrderScreen.Name = "tabDeliveryOrderScreen";
            tabDeliveryOrderScreen.Size = new Size(884, 489);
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
            tblDeliveryOrder.Location = new Point(0, 0);
            tblDeliveryOrder.Name = "tblDeliveryOrder";
            tblDeliveryOrder.RowCount = 2;
            tblDeliveryOrder.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblDeliveryOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            tblDeliveryOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblDeliveryOrder.Size = new Size(884, 489);
            tblDeliveryOrder.TabIndex = 1;
            // 
            // ctrlSaleScreenDelivery
            // 
            ctrlSaleScreenDelivery._ViewMode = enView.Default;
            ctrlSaleScreenDelivery._ViewOnly = false;
            ctrlSaleScreenDelivery._ViewSize = enSize.Medium;
            ctrlSaleScreenDelivery.BackColor = Color.White;
            walkInCustomerDelivery.AccountCode = "1000.1000.2000.1000.000000000109";
            walkInCustomerDelivery.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            walkInCustomerDelivery.AccountName = "Walk-In Customer";
            walkInCustomerDelivery.AccountNumber = "109";
            walkInCustomerDelivery.AccountStatusIdFK = 1;
            walkInCustomerDelivery.AccountStatusName = null;
            walkInCustomerDelivery.AccountTextId = null;
            walkInCustomerDelivery.AccountTypeIdFK = 1;
            walkInCustomerDelivery.AccountTypeName = null;
            walkInCustomerDelivery.Action = enAction.None;
            walkInCustomerDelivery.BadgeIdFK = ((byte)(0));
            walkInCustomerDelivery.BadgeName = null;
            walkInCustomerDelivery.BankAccountNumber = null;
            walkInCustomerDelivery.BankAccountTitle = null;
            walkInCustomerDelivery.BankName = null;
            walkInCustomerDelivery.BranchAddress = null;
            walkInCustomerDelivery.BranchCode = null;
            walkInCustomerDelivery.BusinessName = null;
            walkInCustomerDelivery.City = null;
            walkInCustomerDelivery.Comments = "Walk-In Customer";
            walkInCustomerDelivery.ContactPersonMobile = null;
            walkInCustomerDelivery.ContactPersonName = null;
            walkInCustomerDelivery.CountryISOFK = "GB";
            walkInCustomerDelivery.CountryName = null;
            walkInCustomerDelivery.CreatedBy = null;
            walkInCustomerDelivery.CreatedDate = new DateTime(2021, 1, 15, 20, 29, 11, 435);
            walkInCustomerDelivery.DefaultImage = null;
            walkInCustomerDelivery.District = null;
            walkInCustomerDelivery.Editable = ((byte)(1));
            walkInCustomerDelivery.EffectsBalanceSheet = ((byte)(1));
            walkInCustomerDelivery.Email = null;
            walkInCustomerDelivery.Email2 = null;
            walkInCustomerDelivery.Fax = null;
            walkInCustomerDelivery.GenderIdFK = 2;
            walkInCustomerDelivery.GenderName = null;
            walkInCustomerDelivery.IBAN = null;
            walkInCustomerDelivery.IdentityExpiry = null;
            walkInCustomerDelivery.IdentityNumber = null;
            walkInCustomerDelivery.IdentityTypeIdFK = 0;
            walkInCustomerDelivery.IdentityTypeName = null;
            walkInCustomerDelivery.LangauageISO = null;
            walkInCustomerDelivery.LangTextList = null;
            walkInCustomerDelivery.LinkedAccountIdFK = null;
            walkInCustomerDelivery.MainHeadIdFK = 0;
            walkInCustomerDelivery.MainHeadName = null;
            walkInCustomerDelivery.Mobile = null;
            walkInCustomerDelivery.ModifiedBy = null;
            walkInCustomerDelivery.ModifiedDate = new DateTime(2021, 1, 15, 20, 29, 11, 435);
            walkInCustomerDelivery.OfficeIdFK = 1;
            walkInCustomerDelivery.OfficeName = null;
            walkInCustomerDelivery.OfficeNumber = null;
            walkInCustomerDelivery.OpeningCR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerDelivery.OpeningDR = new decimal(new int[] { 0, 0, 0, 65536 });
            walkInCustomerDelivery.Ora_Rowscn = null;
            walkInCustomerDelivery.OrderReceivingReferenceTool = null;
            walkInCustomerDelivery.PaymentPeriod = null;
            walkInCustomerDelivery.PaymentReceivingMethod = null;
            walkInCustomerDelivery.PaymentReceivingMethodName = null;
            walkInCustomerDelivery.PaymentReceivingPersonName = null;
            walkInCustomerDelivery.PaymentReceivingPersonNIC = null;
            walkInCustomerDelivery.Phone = null;
            walkInCustomerDelivery.Photograph = null;
            walkInCustomerDelivery.PostalAddress = null;
            walkInCustomerDelivery.ProfileId = null;
            walkInCustomerDelivery.Rating = null;
            walkInCustomerDelivery.RegistrationNumber = 109L;
            walkInCustomerDelivery.RowCRC = null;
            walkInCustomerDelivery.RowVersion = ((byte)(1));
            walkInCustomerDelivery.SaleTaxNumber = null;
            walkInCustomerDelivery.StateOrProvince = null;
            walkInCustomerDelivery.SubHeadIdFK = 102;
            walkInCustomerDelivery.SubHeadName = null;
            walkInCustomerDelivery.TaxStatus = null;
            walkInCustomerDelivery.TaxStatusName = null;
            walkInCustomerDelivery.TINNumber = null;
            walkInCustomerDelivery.Visible = ((byte)(1));
            walkInCustomerDelivery.WithHoldingTax = null;
            walkInCustomerDelivery.ZipCode = null;
            ctrlSaleScreenDelivery.Customer = walkInCustomerDelivery;
            ctrlSaleScreenDelivery.Dock = DockStyle.Fill;
            ctrlSaleScreenDelivery.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctrlSaleScreenDelivery.Location = new Point(0, 0);
            ctrlSaleScreenDelivery.Margin = new Padding(0);
            ctrlSaleScreenDelivery.Name = "ctrlSaleScreenDelivery";
            ctrlSaleScreenDelivery.Size = new Size(884, 379);
            ctrlSaleScreenDelivery.TabIndex = 0;
            ctrlSaleScreenDelivery.OnCustomerChanged += new OrderCustomerChanged(ctrlSaleScreenDelivery_OnCustomerChanged);
            // 
            // pnlDeliveryAddress
            // 
            pnlDeliveryAddress.Controls.Add(tblDeliveryAddress);
            pnlDeliveryAddress.Dock = DockStyle.Fill;
            pnlDeliveryAddress.Location = new Point(1, 380);
            pnlDeliveryAddress.Margin = new Padding(1, 1, 1, 3);
            pnlDeliveryAddress.Name = "pnlDeliveryAddress";
            pnlDeliveryAddress.Padding = new Padding(2);
            pnlDeliveryAddress.Size = new Size(882, 106);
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
            tblDeliveryAddress.Location = new Point(3, 3);
            tblDeliveryAddress.Margin = new Padding(0);
            tblDeliveryAddress.Name = "tblDeliveryAddress";
            tblDeliveryAddress.RowCount = 1;
            tblDeliveryAddress.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblDeliveryAddress.Size = new Size(876, 98);
            tblDeliveryAddress.TabIndex = 0;
            // 
            // pnlCustomerAccount
            // 
            pnlCustomerAccount.Controls.Add(fldDeliveryRider);
            pnlCustomerAccount.Controls.Add(separator1);
            pnlCustomerAccount.Controls.Add(fldAccountNumber);
            pnlCustomerAccount.Dock = DockStyle.Fill;
            pnlCustomerAccount.Location = new Point(0, 0);
            pnlCustomerAccount.Margin = new Padding(0);
            pnlCustomerAccount.Name = "pnlCustomerAccount";
            pnlCustomerAccount.Padding = new Padding(2);
            pnlCustomerAccount.Size = new Size(250, 98);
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
            fldDeliveryRider._ValueForeColor = SystemColors.ControlText;
            fldDeliveryRider._ValueMaxLength = 100;
            fldDeliveryRider._ValueMinLength = 0;
            fldDeliveryRider._ValueType = enTextBoxContentType.Text;
            fldDeliveryRider.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldDeliveryRider.Dock = DockStyle.Top;
            fldDeliveryRider.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            fldDeliveryRider.IsInputTranslateable = true;
            fldDeliveryRider.Location = new Point(2, 49);
            fldDeliveryRider.Margin = new Padding(0);
            fldDeliveryRider.Name = "fldDeliveryRider";
            fldDeliveryRider.Size = new Size(246, 44);
            fldDeliveryRider.TabIndex = 6;
            fldDeliveryRider.TabStop = false;
            // 
            // separator1
            // 
            separator1._BorderStyle3D = true;
            separator1._LineColor = SystemColors.ControlDark;
            separator1._SeparatorHeight = 3;
            separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator1.Dock = DockStyle.Top;
            separator1.Enabled = false;
            separator1.Location = new Point(2, 46);
            separator1.Margin = new Padding(0);
            separator1.Name = "separator1";
            separator1.Padding = new Padding(1, 0, 1, 0);
            separator1.Size = new Size(246, 3);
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
            fldAccountNumber._ValueForeColor = SystemColors.ControlText;
            fldAccountNumber._ValueMaxLength = 100;
            fldAccountNumber._ValueMinLength = 0;
            fldAccountNumber._ValueType = enTextBoxContentType.Text;
            fldAccountNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldAccountNumber.Dock = DockStyle.Top;
            fldAccountNumber.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            fldAccountNumber.IsInputTranslateable = true;
            fldAccountNumber.Location = new Point(2, 2);
            fldAccountNumber.Margin = new Padding(0);
            fldAccountNumber.Name = "fldAccountNumber";
            fldAccountNumber.Size = new Size(246, 44);
            fldAccountNumber.TabIndex = 5;
            fldAccountNumber.TabStop = false;
            // 
            // pnlPhoneEmail
            // 
            pnlPhoneEmail.Controls.Add(fldMobileNumber);
            pnlPhoneEmail.Controls.Add(separator2);
            pnlPhoneEmail.Controls.Add(fldPhoneNumber);
            pnlPhoneEmail.Dock = DockStyle.Fill;
            pnlPhoneEmail.Location = new Point(255, 0);
            pnlPhoneEmail.Margin = new Padding(0);
            pnlPhoneEmail.Name = "pnlPhoneEmail";
            pnlPhoneEmail.Padding = new Padding(2);
            pnlPhoneEmail.Size = new Size(250, 98);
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
            fldMobileNumber._ValueForeColor = SystemColors.ControlText;
            fldMobileNumber._ValueMaxLength = 100;
            fldMobileNumber._ValueMinLength = 0;
            fldMobileNumber._ValueType = enTextBoxContentType.Text;
            fldMobileNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldMobileNumber.Dock = DockStyle.Top;
            fldMobileNumber.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            fldMobileNumber.IsInputTranslateable = true;
            fldMobileNumber.Location = new Point(2, 49);
            fldMobileNumber.Margin = new Padding(0);
            fldMobileNumber.Name = "fldMobileNumber";
            fldMobileNumber.Size = new Size(246, 44);
            fldMobileNumber.TabIndex = 2;
            fldMobileNumber.TabStop = false;
            // 
            // separator2
            // 
            separator2._BorderStyle3D = true;
            separator2._LineColor = SystemColors.ControlDark;
            separator2._SeparatorHeight = 3;
            separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator2.Dock = DockStyle.Top;
            separator2.Enabled = false;
            separator2.Location = new Point(2, 46);
            separator2.Margin = new Padding(0);
            separator2.Name = "separator2";
            separator2.Padding = new Padding(1, 0, 1, 0);
            separator2.Size = new Size(246, 3);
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
            fldPhoneNumber._ValueForeColor = SystemColors.ControlText;
            fldPhoneNumber._ValueMaxLength = 100;
            fldPhoneNumber._ValueMinLength = 0;
            fldPhoneNumber._ValueType = enTextBoxContentType.Text;
            fldPhoneNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPhoneNumber.Dock = DockStyle.Top;
            fldPhoneNumber.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            fldPhoneNumber.IsInputTranslateable = true;
            fldPhoneNumber.Location = new Point(2, 2);
            fldPhoneNumber.Margin = new Padding(0);
            fldPhoneNumber.Name = "fldPhoneNumber";
            fldPhoneNumber.Size = new Size(246, 44);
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
            fldAddress._ValueForeColor = SystemColors.ControlText;
            fldAddress._ValueMaxLength = 100;
            fldAddress._ValueMinLength = 0;
            fldAddress._ValueType = enTextBoxContentType.Text;
            fldAddress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldAddress.Dock = DockStyle.Fill;
            fldAddress.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            fldAddress.Location = new Point(510, 0);
            fldAddress.Margin = new Padding(0);
            fldAddress.Name = "fldAddress";
            fldAddress.Size = new Size(266, 90);
            fldAddress.TabIndex = 3;
            fldAddress.TabStop = false;
            fldAddress.TextAfterChange = "";
            // 
            // separatorVertical1
            // 
            separatorVertical1._BorderStyle3D = true;
            separatorVertical1._LineColor = SystemColors.ControlDark;
            separatorVertical1._SeparatorWidth = 3;
            separatorVertical1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separatorVertical1.Dock = DockStyle.Left;
            separatorVertical1.Enabled = false;
            separatorVertical1.Location = new Point(250, 0);
            separatorVertical1.Margin = new Padding(0);
            separatorVertical1.Name = "separatorVertical1";
            separatorVertical1.Padding = new Padding(1, 0, 1, 0);
            separatorVertical1.Size = new Size(3, 98);
            separatorVertical1.TabIndex = 4;
            separatorVertical1.TabStop = false;
            // 
            // separatorVertical2
            // 
            separatorVertical2._BorderStyle3D = true;
            separatorVertical2._LineColor = SystemColors.ControlDark;
            separatorVertical2._SeparatorWidth = 3;
            separatorVertical2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separatorVertical2.Dock = DockStyle.Left;
            separatorVertical2.Enabled = false;
            separatorVertical2.Location = new Point(505, 0);
            separatorVertical2.Margin = new Padding(0);
            separatorVertical2.Name = "separatorVertical2";
            separatorVertical2.Padding = new Padding(1, 0, 1, 0);
            separatorVertical2.Size = new Size(3, 98);
            separatorVertical2.TabIndex = 5;
            separatorVertical2.TabStop = false;
            // 
            // btnPrintDeliveryOrder
            // 
            btnPrintDeliveryOrder.Dock = DockStyle.Fill;
            btnPrintDeliveryOrder.Enabled = false;
            btnPrintDeliveryOrder.FlatStyle = FlatStyle.Flat;
            btnPrintDeliveryOrder.Image = Properties.Resources.print_32x32;
            btnPrintDeliveryOrder.Location = new Point(779, 3);
            btnPrintDeliveryOrder.Name = "btnPrintDeliveryOrder";
            btnPrintDeliveryOrder.Size = new Size(94, 92);
            btnPrintDeliveryOrder.TabIndex = 6;
            btnPrintDeliveryOrder.Text = "PRINT_DELIVERY_ORDER";
            btnPrintDeliveryOrder.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrintDeliveryOrder.UseVisualStyleBackColor = true;
            btnPrintDeliveryOrder.Click += new EventHandler(btnPrintDeliveryOrder_Click);
            // 
            // tabDeliveryOrdersList
            // 
            tabDeliveryOrdersList.Controls.Add(ctrlDeliveryOrdersList);
            tabDeliveryOrdersList.Location = new Point(4, 49);
            tabDeliveryOrdersList.Name = "tabDeliveryOrdersList";
            tabDeliveryOrdersList.Size = new Size(184, 0);
            tabDeliveryOrdersList.TabIndex = 3;
            tabDeliveryOrdersList.Text = "ORDERS_LIST";
            tabDeliveryOrdersList.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryOrdersList
            // 
            ctrlDeliveryOrdersList.Dock = DockStyle.Fill;
            ctrlDeliveryOrdersList.Heading = "ORDERS_LIST";
            ctrlDeliveryOrdersList.Location = new Point(0, 0);
            ctrlDeliveryOrdersList.Margin = new Padding(4);
            ctrlDeliveryOrdersList.Name = "ctrlDeliveryOrdersList";
            ctrlDeliveryOrdersList.Size = new Size(184, 0);
            ctrlDeliveryOrdersList.TabIndex = 0;
            // 
            // tabDeliveryKitchen
            // 
            tabDeliveryKitchen.Controls.Add(ctrlDeliveryKitchenOrdersList);
            tabDeliveryKitchen.Location = new Point(4, 49);
            tabDeliveryKitchen.Margin = new Padding(0);
            tabDeliveryKitchen.Name = "tabDeliveryKitchen";
            tabDeliveryKitchen.Size = new Size(184, 0);
            tabDeliveryKitchen.TabIndex = 1;
            tabDeliveryKitchen.Text = "KITCHEN";
            tabDeliveryKitchen.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryKitchenOrdersList
            // 
            ctrlDeliveryKitchenOrdersList.Dock = DockStyle.Fill;
            ctrlDeliveryKitchenOrdersList.Heading = "KITCHEN";
            ctrlDeliveryKitchenOrdersList.Location = new Point(0, 0);
            ctrlDeliveryKitchenOrdersList.Margin = new Padding(4);
            ctrlDeliveryKitchenOrdersList.Name = "ctrlDeliveryKitchenOrdersList";
            ctrlDeliveryKitchenOrdersList.Size = new Size(184, 0);
            ctrlDeliveryKitchenOrdersList.TabIndex = 0;
            // 
            // tabDeliveryDelivery
            // 
            tabDeliveryDelivery.Controls.Add(ctrlDeliveryDeliveryOrdersList);
            tabDeliveryDelivery.Location = new Point(4, 49);
            tabDeliveryDelivery.Margin = new Padding(0);
            tabDeliveryDelivery.Name = "tabDeliveryDelivery";
            tabDeliveryDelivery.Size = new Size(184, 0);
            tabDeliveryDelivery.TabIndex = 2;
            tabDeliveryDelivery.Text = "DELIVERY";
            tabDeliveryDelivery.UseVisualStyleBackColor = true;
            // 
            // ctrlDeliveryDeliveryOrdersList
            // 
            ctrlDeliveryDeliveryOrdersList.Dock = DockStyle.Fill;
            ctrlDeliveryDeliveryOrdersList.Heading = "DELIVERY";
            ctrlDeliveryDeliveryOrdersList.Location = new Point(0, 0);
            ctrlDeliveryDeliveryOrdersList.Margin = new Padding(4);
            ctrlDeliveryDeliveryOrdersList.Name = "ctrlDeliveryDeliveryOrdersList";
            ctrlDeliveryDeliveryOrdersList.Size = new Size(184, 0);
            ctrlDeliveryDeliveryOrdersList.TabIndex = 0;
            // 
            // tabAllOrders
            // 
            tabAllOrders.Controls.Add(GridAllOrders);
            tabAllOrders.Location = new Point(4, 54);
            tabAllOrders.Name = "tabAllOrders";
            tabAllOrders.Size = new Size(892, 542);
            tabAllOrders.TabIndex = 3;
            tabAllOrders.Text = "ALL_ORDERS";
            tabAllOrders.UseVisualStyleBackColor = true;
            // 
            // GridAllOrders
            // 
            GridAllOrders._ActiveRow = null;
            colOrderNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderNumber._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colOrderNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderNumber.AllowFilter = true;
            colOrderNumber.AllowSorting = true;
            colOrderNumber.ContentAlign = HorizontalAlignment.Left;
            colOrderNumber.ContentType = enGridColumnContentType.Text;
            colOrderNumber.DataPropertyName = "OrderNumber";
            colOrderNumber.DisplayFormat = "";
            colOrderNumber.DisplayName = "ORDER_NUMBER";
            colOrderNumber.DisplayOrder = 0;
            colOrderNumber.Expression = "";
            colOrderNumber.ReadOnly = true;
            colOrderNumber.Visible = true;
            colOrderNumber.Width = 150;
            colOrderNumber.WidthStyle = enColumnWidthStyle.Fixed;
            colOrderType._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOrderType._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colOrderType._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOrderType.AllowFilter = true;
            colOrderType.AllowSorting = true;
            colOrderType.ContentAlign = HorizontalAlignment.Left;
            colOrderType.ContentType = enGridColumnContentType.Text;
            colOrderType.DataPropertyName = "OrderSourceTypeName";
            colOrderType.DisplayFormat = "";
            colOrderType.DisplayName = "ORDER_TYPE";
            colOrderType.DisplayOrder = 1;
            colOrderType.Expression = "";
            colOrderType.ReadOnly = true;
            colOrderType.Visible = true;
            colOrderType.Width = 125;
            colOrderType.WidthStyle = enColumnWidthStyle.Fixed;
            colCustomer._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCustomer._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colCustomer._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCustomer.AllowFilter = true;
            colCustomer.AllowSorting = true;
            colCustomer.ContentAlign = HorizontalAlignment.Left;
            colCustomer.ContentType = enGridColumnContentType.Text;
            colCustomer.DataPropertyName = "AccountName";
            colCustomer.DisplayFormat = "";
            colCustomer.DisplayName = "CUSTOMER";
            colCustomer.DisplayOrder = 2;
            colCustomer.Expression = "";
            colCustomer.ReadOnly = true;
            colCustomer.Visible = true;
            colCustomer.Width = 200;
            colCustomer.WidthStyle = enColumnWidthStyle.Fixed;
            colFloor._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colFloor._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colFloor._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colFloor.AllowFilter = true;
            colFloor.AllowSorting = true;
            colFloor.ContentAlign = HorizontalAlignment.Left;
            colFloor.ContentType = enGridColumnContentType.Text;
            colFloor.DataPropertyName = "FloorName";
            colFloor.DisplayFormat = "";
            colFloor.DisplayName = "FLOOR";
            colFloor.DisplayOrder = 3;
            colFloor.Expression = "";
            colFloor.ReadOnly = true;
            colFloor.Visible = true;
            colFloor.Width = 100;
            colFloor.WidthStyle = enColumnWidthStyle.Fixed;
            colTable._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colTable._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colTable._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colTable.AllowFilter = true;
            colTable.AllowSorting = true;
            colTable.ContentAlign = HorizontalAlignment.Left;
            colTable.ContentType = enGridColumnContentType.Text;
            colTable.DataPropertyName = "TableOrRoomName";
            colTable.DisplayFormat = "";
            colTable.DisplayName = "TABLE";
            colTable.DisplayOrder = 4;
            colTable.Expression = "";
            colTable.ReadOnly = true;
            colTable.Visible = true;
            colTable.Width = 100;
            colTable.WidthStyle = enColumnWidthStyle.Fixed;
            colCreatedDate._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCreatedDate._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colCreatedDate._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCreatedDate.AllowFilter = true;
            colCreatedDate.AllowSorting = true;
            colCreatedDate.ContentAlign = HorizontalAlignment.Right;
            colCreatedDate.ContentType = enGridColumnContentType.DateTime;
            colCreatedDate.DataPropertyName = "CreatedDate";
            colCreatedDate.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            colCreatedDate.DisplayName = "CREATED_DATE";
            colCreatedDate.DisplayOrder = 5;
            colCreatedDate.Expression = "";
            colCreatedDate.ReadOnly = true;
            colCreatedDate.Visible = true;
            colCreatedDate.Width = 150;
            colCreatedDate.WidthStyle = enColumnWidthStyle.Fixed;
            colCreatedBy._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colCreatedBy._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colCreatedBy._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colCreatedBy.AllowFilter = true;
            colCreatedBy.AllowSorting = true;
            colCreatedBy.ContentAlign = HorizontalAlignment.Left;
            colCreatedBy.ContentType = enGridColumnContentType.Text;
            colCreatedBy.DataPropertyName = "CreatedByName";
            colCreatedBy.DisplayFormat = "";
            colCreatedBy.DisplayName = "CREATED_BY";
            colCreatedBy.DisplayOrder = 6;
            colCreatedBy.Expression = "";
            colCreatedBy.ReadOnly = true;
            colCreatedBy.Visible = true;
            colCreatedBy.Width = 150;
            colCreatedBy.WidthStyle = enColumnWidthStyle.Fixed;
            colSalesDesk._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colSalesDesk._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colSalesDesk._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colSalesDesk.AllowFilter = true;
            colSalesDesk.AllowSorting = true;
            colSalesDesk.ContentAlign = HorizontalAlignment.Left;
            colSalesDesk.ContentType = enGridColumnContentType.Text;
            colSalesDesk.DataPropertyName = "SalesDeskName";
            colSalesDesk.DisplayFormat = "";
            colSalesDesk.DisplayName = "SALES_DESK";
            colSalesDesk.DisplayOrder = 7;
            colSalesDesk.Expression = "";
            colSalesDesk.ReadOnly = true;
            colSalesDesk.Visible = true;
            colSalesDesk.Width = 100;
            colSalesDesk.WidthStyle = enColumnWidthStyle.Fixed;
            colStatus._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colStatus._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colStatus._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colStatus.AllowFilter = true;
            colStatus.AllowSorting = true;
            colStatus.ContentAlign = HorizontalAlignment.Left;
            colStatus.ContentType = enGridColumnContentType.Text;
            colStatus.DataPropertyName = "RestuOrderStatusName";
            colStatus.DisplayFormat = "";
            colStatus.DisplayName = "STATUS";
            colStatus.DisplayOrder = 8;
            colStatus.Expression = "";
            colStatus.ReadOnly = true;
            colStatus.Visible = true;
            colStatus.Width = 100;
            colStatus.WidthStyle = enColumnWidthStyle.Fixed;
            colStage._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colStage._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colStage._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colStage.AllowFilter = true;
            colStage.AllowSorting = true;
            colStage.ContentAlign = HorizontalAlignment.Left;
            colStage.ContentType = enGridColumnContentType.Text;
            colStage.DataPropertyName = "RestuOrderStageName";
            colStage.DisplayFormat = "";
            colStage.DisplayName = "STAGE";
            colStage.DisplayOrder = 9;
            colStage.Expression = "";
            colStage.ReadOnly = true;
            colStage.Visible = true;
            colStage.Width = 100;
            colStage.WidthStyle = enColumnWidthStyle.Fixed;
            GridAllOrders._Columns = new CGridColumn[] { colOrderNumber, colOrderType, colCustomer, colFloor, colTable, colCreatedDate, colCreatedBy, colSalesDesk, colStatus, colStage };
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
            GridAllOrders.Location = new Point(0, 0);
            GridAllOrders.Margin = new Padding(0);
            GridAllOrders.MinimumSize = new Size(177, 151);
            GridAllOrders.Name = "GridAllOrders";
            GridAllOrders.Size = new Size(892, 542);
            GridAllOrders.TabIndex = 1;
            GridAllOrders._OnGridViewLoad += new GridViewLoad(GridAllOrders__OnGridViewLoad);
            GridAllOrders._OnGridViewFilter += new GridViewFilter(GridAllOrders__OnGridViewFilter);
            GridAllOrders._OnViewButtonClicked += new ViewButtonClicked(GridAllOrders__OnViewButtonClicked);
            GridAllOrders._OnRowDoubleClicked += new RowDoubleClicked(GridAllOrders__OnRowDoubleClicked);
            // 
            // tabMainFloor
            // 
            tabMainFloor.Location = new Point(4, 44);
            tabMainFloor.Name = "tabMainFloor";
            tabMainFloor.Padding = new Padding(3);
            tabMainFloor.Size = new Size(778, 398);
            tabMainFloor.TabIndex = 0;
            tabMainFloor.Text = "MAIN";
            tabMainFloor.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            tabMain.Location = new Point(4, 44);
            tabMain.Name = "tabMain";
            tabMain.Padding = new Padding(3);
            tabMain.Size = new Size(778, 398);
            tabMain.TabIndex = 0;
            tabMain.Text = "MAIN";
            tabMain.UseVisualStyleBackColor = true;
            // 
            // RestaurantSalesTerminalView3
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(ctrlTabMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RestaurantSalesTerminalView3";
            this.Size = new Size(900, 600);
            this.Load += new EventHandler(RestaurantSalesTerminalView_Load);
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
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
