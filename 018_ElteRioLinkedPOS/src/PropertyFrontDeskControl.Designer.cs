namespace ElteRio.LinkedPOS
{
    partial class PropertyFrontDeskControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            ElteRio.Windows.CGridColumn cGridColumn57 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn58 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn59 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn60 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn61 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn62 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn63 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn64 = new ElteRio.Windows.CGridColumn();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ctrlTabFrontDesk = new ElteRio.Windows.TabControlEx();
            this.FRONT_DESK = new System.Windows.Forms.TabPage();
            this.tblMainFrontDesk = new System.Windows.Forms.TableLayoutPanel();
            this.pnlButtons = new ElteRio.Windows.PanelEx();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnReserve = new System.Windows.Forms.Button();
            this.btnCheckOut = new System.Windows.Forms.Button();
            this.btnCheckIn = new System.Windows.Forms.Button();
            this.btnPrintReservation = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnVoid = new System.Windows.Forms.Button();
            this.btnSwitchUser = new System.Windows.Forms.Button();
            this.pnlDetails = new ElteRio.Windows.PanelEx();
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblBillingGrid = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlBilling = new ElteRio.Windows.TabControlEx();
            this.CHARGES = new System.Windows.Forms.TabPage();
            this.tblBillAndTotal = new System.Windows.Forms.TableLayoutPanel();
            this.tbCharges = new System.Windows.Forms.ToolStrip();
            this.btnDeleteCharges = new System.Windows.Forms.ToolStripButton();
            this.btnAdjustPrice = new System.Windows.Forms.ToolStripButton();
            this.GridPropertyCharges = new System.Windows.Forms.DataGridView();
            this.DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCharges = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TAXABLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TAX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NET_CHARGES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSubTotalTaxTotal = new ElteRio.Windows.PanelEx();
            this.tblSubTotalTaxTotal = new System.Windows.Forms.TableLayoutPanel();
            this.lblDiscountValue = new ElteRio.Windows.LabelBordered();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblTaxValue = new ElteRio.Windows.LabelBordered();
            this.lblSubTotalValue = new ElteRio.Windows.LabelBordered();
            this.lblTaxable = new System.Windows.Forms.Label();
            this.lblTaxableValue = new ElteRio.Windows.LabelBordered();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblTotalValue = new ElteRio.Windows.LabelBordered();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.PAYMENTS = new System.Windows.Forms.TabPage();
            this.tblPaymentAndTotal = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPaymentSummary = new ElteRio.Windows.PanelEx();
            this.tblPaymentSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblPaidValue = new ElteRio.Windows.LabelBordered();
            this.lblDueValue = new ElteRio.Windows.LabelBordered();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblBalanceValue = new ElteRio.Windows.LabelBordered();
            this.lblPaid = new System.Windows.Forms.Label();
            this.lblDue = new System.Windows.Forms.Label();
            this.tbPayments = new System.Windows.Forms.ToolStrip();
            this.btnAddGuestPayment = new System.Windows.Forms.ToolStripButton();
            this.GridGuestPayments = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbOrderInfo = new System.Windows.Forms.ToolStrip();
            this.lblReservationNo = new System.Windows.Forms.ToolStripLabel();
            this.lblUnitName = new System.Windows.Forms.ToolStripLabel();
            this.lblUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblFloorName = new System.Windows.Forms.ToolStripLabel();
            this.lblFloor = new System.Windows.Forms.ToolStripLabel();
            this.lblCustomer = new ElteRio.Windows.LabelBordered();
            this.lblBookingOrCheckedIn = new ElteRio.Windows.Heading1();
            this.pnlServicesWrapper = new System.Windows.Forms.FlowLayoutPanel();
            this.PROPERTY_CHART = new System.Windows.Forms.TabPage();
            this.pnlRoomChartWrapper = new ElteRio.Windows.PanelEx();
            this.tblTabPropertyChart = new System.Windows.Forms.TableLayoutPanel();
            this.GridPropertyChart = new TenTec.Windows.iGridLib.iGrid();
            this.tblPropertyChartMonth = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrevMonth = new System.Windows.Forms.Button();
            this.lblPropertyChartMonth = new ElteRio.Windows.Heading1();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.PROPERTY_MAP = new System.Windows.Forms.TabPage();
            this.ctrlTablPropertyFloorLayout = new ElteRio.Windows.TabControlEx();
            this.RESERVATIONS = new System.Windows.Forms.TabPage();
            this.GridReservations = new ElteRio.Windows.GridViewSimple();
            this.SEARCH = new System.Windows.Forms.TabPage();
            this.tblSearch = new System.Windows.Forms.TableLayoutPanel();
            this.GridPropertySearchChart = new TenTec.Windows.iGridLib.iGrid();
            this.tblSearchCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.nudSearchGuestCount = new System.Windows.Forms.NumericUpDown();
            this.lblGuests = new ElteRio.Windows.Heading5();
            this.lblSearchTo = new ElteRio.Windows.Heading5();
            this.lblSearchFrom = new ElteRio.Windows.Heading5();
            this.cboSearchPropertyUnitTypes = new System.Windows.Forms.ComboBox();
            this.lblSearchUnitType = new ElteRio.Windows.Heading5();
            this.dtpSearchFrom = new ElteRio.Windows.DateTimePickerEx();
            this.dtpSearchTo = new ElteRio.Windows.DateTimePickerEx();
            this.btnSearch = new ElteRio.Windows.ButtonEx();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlMain.SuspendLayout();
            this.ctrlTabFrontDesk.SuspendLayout();
            this.FRONT_DESK.SuspendLayout();
            this.tblMainFrontDesk.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblBillingGrid.SuspendLayout();
            this.ctrlBilling.SuspendLayout();
            this.CHARGES.SuspendLayout();
            this.tblBillAndTotal.SuspendLayout();
            this.tbCharges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPropertyCharges)).BeginInit();
            this.pnlSubTotalTaxTotal.SuspendLayout();
            this.tblSubTotalTaxTotal.SuspendLayout();
            this.PAYMENTS.SuspendLayout();
            this.tblPaymentAndTotal.SuspendLayout();
            this.pnlPaymentSummary.SuspendLayout();
            this.tblPaymentSummary.SuspendLayout();
            this.tbPayments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGuestPayments)).BeginInit();
            this.tbOrderInfo.SuspendLayout();
            this.PROPERTY_CHART.SuspendLayout();
            this.pnlRoomChartWrapper.SuspendLayout();
            this.tblTabPropertyChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPropertyChart)).BeginInit();
            this.tblPropertyChartMonth.SuspendLayout();
            this.PROPERTY_MAP.SuspendLayout();
            this.RESERVATIONS.SuspendLayout();
            this.SEARCH.SuspendLayout();
            this.tblSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPropertySearchChart)).BeginInit();
            this.tblSearchCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchGuestCount)).BeginInit();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.ctrlTabFrontDesk);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 550);
            this.pnlMain.TabIndex = 0;
            // 
            // ctrlTabFrontDesk
            // 
            this.ctrlTabFrontDesk._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabFrontDesk._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabFrontDesk.Controls.Add(this.FRONT_DESK);
            this.ctrlTabFrontDesk.Controls.Add(this.PROPERTY_CHART);
            this.ctrlTabFrontDesk.Controls.Add(this.PROPERTY_MAP);
            this.ctrlTabFrontDesk.Controls.Add(this.RESERVATIONS);
            this.ctrlTabFrontDesk.Controls.Add(this.SEARCH);
            this.ctrlTabFrontDesk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabFrontDesk.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabFrontDesk.ItemSize = new System.Drawing.Size(150, 40);
            this.ctrlTabFrontDesk.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabFrontDesk.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabFrontDesk.Name = "ctrlTabFrontDesk";
            this.ctrlTabFrontDesk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabFrontDesk.SelectedIndex = 0;
            this.ctrlTabFrontDesk.Size = new System.Drawing.Size(800, 550);
            this.ctrlTabFrontDesk.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabFrontDesk.TabIndex = 0;
            this.ctrlTabFrontDesk.SelectedIndexChanged += new System.EventHandler(this.ctrlTabFrontDesk_SelectedIndexChanged);
            // 
            // FRONT_DESK
            // 
            this.FRONT_DESK.Controls.Add(this.tblMainFrontDesk);
            this.FRONT_DESK.Location = new System.Drawing.Point(4, 44);
            this.FRONT_DESK.Margin = new System.Windows.Forms.Padding(0);
            this.FRONT_DESK.Name = "FRONT_DESK";
            this.FRONT_DESK.Size = new System.Drawing.Size(792, 502);
            this.FRONT_DESK.TabIndex = 0;
            this.FRONT_DESK.Text = "FRONT_DESK";
            this.FRONT_DESK.UseVisualStyleBackColor = true;
            // 
            // tblMainFrontDesk
            // 
            this.tblMainFrontDesk.ColumnCount = 1;
            this.tblMainFrontDesk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainFrontDesk.Controls.Add(this.pnlButtons, 0, 1);
            this.tblMainFrontDesk.Controls.Add(this.pnlDetails, 0, 0);
            this.tblMainFrontDesk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainFrontDesk.Location = new System.Drawing.Point(0, 0);
            this.tblMainFrontDesk.Name = "tblMainFrontDesk";
            this.tblMainFrontDesk.RowCount = 2;
            this.tblMainFrontDesk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainFrontDesk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblMainFrontDesk.Size = new System.Drawing.Size(792, 502);
            this.tblMainFrontDesk.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.tblButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 428);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.pnlButtons.Size = new System.Drawing.Size(786, 71);
            this.pnlButtons.TabIndex = 2;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 10;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnReserve, 3, 0);
            this.tblButtons.Controls.Add(this.btnCheckOut, 0, 0);
            this.tblButtons.Controls.Add(this.btnCheckIn, 2, 0);
            this.tblButtons.Controls.Add(this.btnPrintReservation, 4, 0);
            this.tblButtons.Controls.Add(this.btnClear, 5, 0);
            this.tblButtons.Controls.Add(this.btnVoid, 7, 0);
            this.tblButtons.Controls.Add(this.btnSwitchUser, 9, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(6, 4);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(774, COL_WIDTH_TAX);
            this.tblButtons.TabIndex = 1;
            // 
            // btnReserve
            // 
            this.btnReserve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReserve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReserve.Image = global::ElteRio.LinkedPOS.Properties.Resources.reserve_32x32;
            this.btnReserve.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReserve.Location = new System.Drawing.Point(285, 0);
            this.btnReserve.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnReserve.Name = "btnReserve";
            this.btnReserve.Size = new System.Drawing.Size(84, COL_WIDTH_TAX);
            this.btnReserve.TabIndex = 11;
            this.btnReserve.Text = "RESERVE";
            this.btnReserve.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReserve.UseVisualStyleBackColor = true;
            this.btnReserve.Click += new System.EventHandler(this.btnReserve_Click);
            // 
            // btnCheckOut
            // 
            this.btnCheckOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCheckOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckOut.Image = global::ElteRio.LinkedPOS.Properties.Resources.checkout_32x32;
            this.btnCheckOut.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCheckOut.Location = new System.Drawing.Point(0, 0);
            this.btnCheckOut.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnCheckOut.Name = "btnCheckOut";
            this.btnCheckOut.Size = new System.Drawing.Size(107, COL_WIDTH_TAX);
            this.btnCheckOut.TabIndex = 4;
            this.btnCheckOut.Text = "CHECK_OUT";
            this.btnCheckOut.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCheckOut.UseVisualStyleBackColor = true;
            this.btnCheckOut.Click += new System.EventHandler(this.btnCheckOut_Click);
            // 
            // btnCheckIn
            // 
            this.btnCheckIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCheckIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckIn.Image = global::ElteRio.LinkedPOS.Properties.Resources.checkin_32x32;
            this.btnCheckIn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCheckIn.Location = new System.Drawing.Point(195, 0);
            this.btnCheckIn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnCheckIn.Name = "btnCheckIn";
            this.btnCheckIn.Size = new System.Drawing.Size(84, COL_WIDTH_TAX);
            this.btnCheckIn.TabIndex = 3;
            this.btnCheckIn.Text = "CHECK_IN";
            this.btnCheckIn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCheckIn.UseVisualStyleBackColor = true;
            this.btnCheckIn.Click += new System.EventHandler(this.btnCheckIn_Click);
            // 
            // btnPrintReservation
            // 
            this.btnPrintReservation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintReservation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintReservation.Image = global::ElteRio.LinkedPOS.Properties.Resources.print_32x32;
            this.btnPrintReservation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrintReservation.Location = new System.Drawing.Point(375, 0);
            this.btnPrintReservation.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPrintReservation.Name = "btnPrintReservation";
            this.btnPrintReservation.Size = new System.Drawing.Size(84, COL_WIDTH_TAX);
            this.btnPrintReservation.TabIndex = 9;
            this.btnPrintReservation.Text = "PRINT";
            this.btnPrintReservation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrintReservation.UseVisualStyleBackColor = true;
            this.btnPrintReservation.Click += new System.EventHandler(this.btnPrintOrder_Click);
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Image = global::ElteRio.LinkedPOS.Properties.Resources.refresh_32x32;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClear.Location = new System.Drawing.Point(465, 0);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(84, COL_WIDTH_TAX);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "CLEAR";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnVoid
            // 
            this.btnVoid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVoid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVoid.Image = global::ElteRio.LinkedPOS.Properties.Resources.cancel_32x32;
            this.btnVoid.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVoid.Location = new System.Drawing.Point(637, 0);
            this.btnVoid.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Size = new System.Drawing.Size(84, COL_WIDTH_TAX);
            this.btnVoid.TabIndex = 2;
            this.btnVoid.Text = "VOID";
            this.btnVoid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVoid.UseVisualStyleBackColor = true;
            this.btnVoid.Click += new System.EventHandler(this.btnVoid_Click);
            // 
            // btnSwitchUser
            // 
            this.btnSwitchUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSwitchUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSwitchUser.Image = global::ElteRio.LinkedPOS.Properties.Resources.switchuser_32x32;
            this.btnSwitchUser.Location = new System.Drawing.Point(734, 0);
            this.btnSwitchUser.Margin = new System.Windows.Forms.Padding(0);
            this.btnSwitchUser.Name = "btnSwitchUser";
            this.btnSwitchUser.Size = new System.Drawing.Size(40, COL_WIDTH_TAX);
            this.btnSwitchUser.TabIndex = 10;
            this.btnSwitchUser.UseVisualStyleBackColor = true;
            this.btnSwitchUser.Click += new System.EventHandler(this.btnSwitchUser_Click);
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.splitterMain);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetails.Location = new System.Drawing.Point(3, 3);
            this.pnlDetails.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Padding = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.pnlDetails.Size = new System.Drawing.Size(786, 422);
            this.pnlDetails.TabIndex = 3;
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.Location = new System.Drawing.Point(6, 6);
            this.splitterMain.Margin = new System.Windows.Forms.Padding(0);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.tblBillingGrid);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.pnlServicesWrapper);
            this.splitterMain.Size = new System.Drawing.Size(774, 411);
            this.splitterMain.SplitterDistance = 317;
            this.splitterMain.TabIndex = 0;
            // 
            // tblBillingGrid
            // 
            this.tblBillingGrid.ColumnCount = 1;
            this.tblBillingGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBillingGrid.Controls.Add(this.ctrlBilling, 0, 2);
            this.tblBillingGrid.Controls.Add(this.tbOrderInfo, 0, 1);
            this.tblBillingGrid.Controls.Add(this.lblCustomer, 0, 3);
            this.tblBillingGrid.Controls.Add(this.lblBookingOrCheckedIn, 0, 0);
            this.tblBillingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBillingGrid.Location = new System.Drawing.Point(0, 0);
            this.tblBillingGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tblBillingGrid.Name = "tblBillingGrid";
            this.tblBillingGrid.RowCount = 4;
            this.tblBillingGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblBillingGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblBillingGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBillingGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblBillingGrid.Size = new System.Drawing.Size(315, 407);
            this.tblBillingGrid.TabIndex = 0;
            // 
            // ctrlBilling
            // 
            this.ctrlBilling._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlBilling._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlBilling.Controls.Add(this.CHARGES);
            this.ctrlBilling.Controls.Add(this.PAYMENTS);
            this.ctrlBilling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBilling.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlBilling.ItemSize = new System.Drawing.Size(125, 40);
            this.ctrlBilling.Location = new System.Drawing.Point(0, 70);
            this.ctrlBilling.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlBilling.Name = "ctrlBilling";
            this.ctrlBilling.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlBilling.SelectedIndex = 0;
            this.ctrlBilling.Size = new System.Drawing.Size(315, 302);
            this.ctrlBilling.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlBilling.TabIndex = 1;
            // 
            // CHARGES
            // 
            this.CHARGES.Controls.Add(this.tblBillAndTotal);
            this.CHARGES.Location = new System.Drawing.Point(4, 44);
            this.CHARGES.Margin = new System.Windows.Forms.Padding(0);
            this.CHARGES.Name = "CHARGES";
            this.CHARGES.Size = new System.Drawing.Size(307, 254);
            this.CHARGES.TabIndex = 0;
            this.CHARGES.Text = "CHARGES";
            this.CHARGES.UseVisualStyleBackColor = true;
            // 
            // tblBillAndTotal
            // 
            this.tblBillAndTotal.ColumnCount = 1;
            this.tblBillAndTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBillAndTotal.Controls.Add(this.tbCharges, 0, 0);
            this.tblBillAndTotal.Controls.Add(this.GridPropertyCharges, 0, 1);
            this.tblBillAndTotal.Controls.Add(this.pnlSubTotalTaxTotal, 0, 2);
            this.tblBillAndTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBillAndTotal.Location = new System.Drawing.Point(0, 0);
            this.tblBillAndTotal.Name = "tblBillAndTotal";
            this.tblBillAndTotal.RowCount = 3;
            this.tblBillAndTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblBillAndTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBillAndTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblBillAndTotal.Size = new System.Drawing.Size(307, 254);
            this.tblBillAndTotal.TabIndex = 9;
            // 
            // tbCharges
            // 
            this.tbCharges.AutoSize = false;
            this.tbCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCharges.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteCharges,
            this.btnAdjustPrice});
            this.tbCharges.Location = new System.Drawing.Point(0, 0);
            this.tbCharges.Name = "tbCharges";
            this.tbCharges.Size = new System.Drawing.Size(307, 40);
            this.tbCharges.TabIndex = 8;
            this.tbCharges.Text = "tbCharges";
            // 
            // btnDeleteCharges
            // 
            this.btnDeleteCharges.AutoSize = false;
            this.btnDeleteCharges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteCharges.Image = global::ElteRio.LinkedPOS.Properties.Resources.delete_32x32;
            this.btnDeleteCharges.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteCharges.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteCharges.Name = "btnDeleteCharges";
            this.btnDeleteCharges.Size = new System.Drawing.Size(50, 40);
            this.btnDeleteCharges.Text = "DELETE";
            this.btnDeleteCharges.Click += new System.EventHandler(this.btnDeleteCharges_Click);
            // 
            // btnAdjustPrice
            // 
            this.btnAdjustPrice.AutoSize = false;
            this.btnAdjustPrice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdjustPrice.Image = global::ElteRio.LinkedPOS.Properties.Resources.dollar_32x32;
            this.btnAdjustPrice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdjustPrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdjustPrice.Name = "btnAdjustPrice";
            this.btnAdjustPrice.Size = new System.Drawing.Size(50, 40);
            this.btnAdjustPrice.Text = "PRICE";
            this.btnAdjustPrice.Click += new System.EventHandler(this.btnAdjustPrice_Click);
            // 
            // GridPropertyCharges
            // 
            this.GridPropertyCharges.AllowUserToAddRows = false;
            this.GridPropertyCharges.AllowUserToDeleteRows = false;
            this.GridPropertyCharges.AllowUserToResizeColumns = false;
            this.GridPropertyCharges.AllowUserToResizeRows = false;
            this.GridPropertyCharges.BackgroundColor = System.Drawing.Color.White;
            this.GridPropertyCharges.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridPropertyCharges.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GridPropertyCharges.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridPropertyCharges.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridPropertyCharges.ColumnHeadersHeight = 26;
            this.GridPropertyCharges.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DATE,
            this.colDescription,
            this.colCharges,
            this.TAXABLE,
            this.TAX,
            this.NET_CHARGES});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridPropertyCharges.DefaultCellStyle = dataGridViewCellStyle2;
            this.GridPropertyCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertyCharges.Location = new System.Drawing.Point(4, 44);
            this.GridPropertyCharges.Margin = new System.Windows.Forms.Padding(4);
            this.GridPropertyCharges.MultiSelect = false;
            this.GridPropertyCharges.Name = "GridPropertyCharges";
            this.GridPropertyCharges.ReadOnly = true;
            this.GridPropertyCharges.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.GridPropertyCharges.RowHeadersVisible = false;
            this.GridPropertyCharges.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GridPropertyCharges.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridPropertyCharges.Size = new System.Drawing.Size(299, 146);
            this.GridPropertyCharges.TabIndex = 8;
            this.GridPropertyCharges.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridPropertyCharges_CellMouseDoubleClick);
            this.GridPropertyCharges.SizeChanged += new System.EventHandler(this.GridPropertyCharges_SizeChanged);
            // 
            // DATE
            // 
            this.DATE.FillWeight = 80F;
            this.DATE.HeaderText = "DATE";
            this.DATE.Name = "DATE";
            this.DATE.ReadOnly = true;
            this.DATE.Width = COL_WIDTH_TAX;
            // 
            // colDescription
            // 
            this.colDescription.FillWeight = 130F;
            this.colDescription.HeaderText = "DESCRIPTION";
            this.colDescription.MinimumWidth = 50;
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Width = 90;
            // 
            // colCharges
            // 
            this.colCharges.FillWeight = 80F;
            this.colCharges.HeaderText = "CHARGES";
            this.colCharges.Name = "colCharges";
            this.colCharges.ReadOnly = true;
            this.colCharges.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCharges.Width = COL_WIDTH_TAX;
            // 
            // TAXABLE
            // 
            this.TAXABLE.FillWeight = 80F;
            this.TAXABLE.HeaderText = "TAXABLE";
            this.TAXABLE.Name = "TAXABLE";
            this.TAXABLE.ReadOnly = true;
            this.TAXABLE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TAXABLE.Width = 80;
            // 
            // TAX
            // 
            this.TAX.FillWeight = 80F;
            this.TAX.HeaderText = "TAX";
            this.TAX.Name = "TAX";
            this.TAX.ReadOnly = true;
            this.TAX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TAX.Width = COL_WIDTH_TAX;
            // 
            // NET_CHARGES
            // 
            this.NET_CHARGES.HeaderText = "NET_CHARGES";
            this.NET_CHARGES.Name = "NET_CHARGES";
            this.NET_CHARGES.ReadOnly = true;
            this.NET_CHARGES.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NET_CHARGES.Width = COL_WIDTH_TAX;
            // 
            // pnlSubTotalTaxTotal
            // 
            this.pnlSubTotalTaxTotal.Controls.Add(this.tblSubTotalTaxTotal);
            this.pnlSubTotalTaxTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubTotalTaxTotal.Location = new System.Drawing.Point(2, 196);
            this.pnlSubTotalTaxTotal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSubTotalTaxTotal.Name = "pnlSubTotalTaxTotal";
            this.pnlSubTotalTaxTotal.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSubTotalTaxTotal.Size = new System.Drawing.Size(303, 56);
            this.pnlSubTotalTaxTotal.TabIndex = 10;
            // 
            // tblSubTotalTaxTotal
            // 
            this.tblSubTotalTaxTotal.ColumnCount = 5;
            this.tblSubTotalTaxTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSubTotalTaxTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSubTotalTaxTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSubTotalTaxTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblSubTotalTaxTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tblSubTotalTaxTotal.Controls.Add(this.lblDiscountValue, 1, 1);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblDiscount, 1, 0);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblTaxValue, 3, 1);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblSubTotalValue, 0, 1);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblTaxable, 2, 0);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblTaxableValue, 2, 1);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblTotal, 4, 0);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblTax, 3, 0);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblTotalValue, 4, 1);
            this.tblSubTotalTaxTotal.Controls.Add(this.lblSubTotal, 0, 0);
            this.tblSubTotalTaxTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSubTotalTaxTotal.Location = new System.Drawing.Point(3, 3);
            this.tblSubTotalTaxTotal.Name = "tblSubTotalTaxTotal";
            this.tblSubTotalTaxTotal.RowCount = 2;
            this.tblSubTotalTaxTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblSubTotalTaxTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSubTotalTaxTotal.Size = new System.Drawing.Size(297, 50);
            this.tblSubTotalTaxTotal.TabIndex = 9;
            // 
            // lblDiscountValue
            // 
            this.lblDiscountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiscountValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscountValue.Location = new System.Drawing.Point(65, 18);
            this.lblDiscountValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblDiscountValue.Name = "lblDiscountValue";
            this.lblDiscountValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblDiscountValue.Size = new System.Drawing.Size(50, 32);
            this.lblDiscountValue.TabIndex = 6;
            this.lblDiscountValue.Text = "0.00";
            this.lblDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiscount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscount.Location = new System.Drawing.Point(68, 0);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblDiscount.Size = new System.Drawing.Size(44, 18);
            this.lblDiscount.TabIndex = 5;
            this.lblDiscount.Text = "DISCOUNT";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblTaxValue
            // 
            this.lblTaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxValue.Location = new System.Drawing.Point(180, 18);
            this.lblTaxValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblTaxValue.Name = "lblTaxValue";
            this.lblTaxValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblTaxValue.Size = new System.Drawing.Size(50, 32);
            this.lblTaxValue.TabIndex = 4;
            this.lblTaxValue.Text = "0.00";
            this.lblTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubTotalValue
            // 
            this.lblSubTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubTotalValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotalValue.Location = new System.Drawing.Point(0, 18);
            this.lblSubTotalValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblSubTotalValue.Name = "lblSubTotalValue";
            this.lblSubTotalValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblSubTotalValue.Size = new System.Drawing.Size(65, 32);
            this.lblSubTotalValue.TabIndex = 3;
            this.lblSubTotalValue.Text = "0.00";
            this.lblSubTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxable
            // 
            this.lblTaxable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxable.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxable.Location = new System.Drawing.Point(118, 0);
            this.lblTaxable.Name = "lblTaxable";
            this.lblTaxable.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblTaxable.Size = new System.Drawing.Size(59, 18);
            this.lblTaxable.TabIndex = 1;
            this.lblTaxable.Text = "TAXABLE";
            this.lblTaxable.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblTaxableValue
            // 
            this.lblTaxableValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxableValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxableValue.Location = new System.Drawing.Point(115, 18);
            this.lblTaxableValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblTaxableValue.Name = "lblTaxableValue";
            this.lblTaxableValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblTaxableValue.Size = new System.Drawing.Size(65, 32);
            this.lblTaxableValue.TabIndex = 4;
            this.lblTaxableValue.Text = "0.00";
            this.lblTaxableValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(233, 0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblTotal.Size = new System.Drawing.Size(61, 18);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.Text = "TOTAL";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblTax
            // 
            this.lblTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTax.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(183, 0);
            this.lblTax.Name = "lblTax";
            this.lblTax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblTax.Size = new System.Drawing.Size(44, 18);
            this.lblTax.TabIndex = 1;
            this.lblTax.Text = "TAX";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalValue.Location = new System.Drawing.Point(230, 18);
            this.lblTotalValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblTotalValue.Size = new System.Drawing.Size(67, 32);
            this.lblTotalValue.TabIndex = 2;
            this.lblTotalValue.Text = "0.00";
            this.lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubTotal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(3, 0);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblSubTotal.Size = new System.Drawing.Size(59, 18);
            this.lblSubTotal.TabIndex = 0;
            this.lblSubTotal.Text = "SUB_TOTAL";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // PAYMENTS
            // 
            this.PAYMENTS.Controls.Add(this.tblPaymentAndTotal);
            this.PAYMENTS.Location = new System.Drawing.Point(4, 44);
            this.PAYMENTS.Margin = new System.Windows.Forms.Padding(0);
            this.PAYMENTS.Name = "PAYMENTS";
            this.PAYMENTS.Size = new System.Drawing.Size(307, 254);
            this.PAYMENTS.TabIndex = 1;
            this.PAYMENTS.Text = "PAYMENTS";
            this.PAYMENTS.UseVisualStyleBackColor = true;
            // 
            // tblPaymentAndTotal
            // 
            this.tblPaymentAndTotal.ColumnCount = 1;
            this.tblPaymentAndTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentAndTotal.Controls.Add(this.pnlPaymentSummary, 0, 2);
            this.tblPaymentAndTotal.Controls.Add(this.tbPayments, 0, 0);
            this.tblPaymentAndTotal.Controls.Add(this.GridGuestPayments, 0, 1);
            this.tblPaymentAndTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPaymentAndTotal.Location = new System.Drawing.Point(0, 0);
            this.tblPaymentAndTotal.Margin = new System.Windows.Forms.Padding(0);
            this.tblPaymentAndTotal.Name = "tblPaymentAndTotal";
            this.tblPaymentAndTotal.RowCount = 3;
            this.tblPaymentAndTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblPaymentAndTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentAndTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblPaymentAndTotal.Size = new System.Drawing.Size(307, 254);
            this.tblPaymentAndTotal.TabIndex = 10;
            // 
            // pnlPaymentSummary
            // 
            this.pnlPaymentSummary.Controls.Add(this.tblPaymentSummary);
            this.pnlPaymentSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentSummary.Location = new System.Drawing.Point(2, 196);
            this.pnlPaymentSummary.Margin = new System.Windows.Forms.Padding(2);
            this.pnlPaymentSummary.Name = "pnlPaymentSummary";
            this.pnlPaymentSummary.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPaymentSummary.Size = new System.Drawing.Size(303, 56);
            this.pnlPaymentSummary.TabIndex = 11;
            // 
            // tblPaymentSummary
            // 
            this.tblPaymentSummary.ColumnCount = 3;
            this.tblPaymentSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblPaymentSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblPaymentSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblPaymentSummary.Controls.Add(this.lblPaidValue, 1, 1);
            this.tblPaymentSummary.Controls.Add(this.lblDueValue, 0, 1);
            this.tblPaymentSummary.Controls.Add(this.lblBalance, 2, 0);
            this.tblPaymentSummary.Controls.Add(this.lblBalanceValue, 2, 1);
            this.tblPaymentSummary.Controls.Add(this.lblPaid, 1, 0);
            this.tblPaymentSummary.Controls.Add(this.lblDue, 0, 0);
            this.tblPaymentSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPaymentSummary.Location = new System.Drawing.Point(3, 3);
            this.tblPaymentSummary.Name = "tblPaymentSummary";
            this.tblPaymentSummary.RowCount = 2;
            this.tblPaymentSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblPaymentSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentSummary.Size = new System.Drawing.Size(297, 50);
            this.tblPaymentSummary.TabIndex = 9;
            // 
            // lblPaidValue
            // 
            this.lblPaidValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPaidValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaidValue.Location = new System.Drawing.Point(103, 18);
            this.lblPaidValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblPaidValue.Name = "lblPaidValue";
            this.lblPaidValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblPaidValue.Size = new System.Drawing.Size(89, 32);
            this.lblPaidValue.TabIndex = 4;
            this.lblPaidValue.Text = "0.00";
            this.lblPaidValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDueValue
            // 
            this.lblDueValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDueValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDueValue.Location = new System.Drawing.Point(0, 18);
            this.lblDueValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblDueValue.Name = "lblDueValue";
            this.lblDueValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblDueValue.Size = new System.Drawing.Size(103, 32);
            this.lblDueValue.TabIndex = 3;
            this.lblDueValue.Text = "0.00";
            this.lblDueValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalance
            // 
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new System.Drawing.Point(195, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblBalance.Size = new System.Drawing.Size(99, 18);
            this.lblBalance.TabIndex = 2;
            this.lblBalance.Text = "BALANCE";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblBalanceValue
            // 
            this.lblBalanceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalanceValue.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceValue.Location = new System.Drawing.Point(192, 18);
            this.lblBalanceValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblBalanceValue.Name = "lblBalanceValue";
            this.lblBalanceValue.Padding = new System.Windows.Forms.Padding(0);
            this.lblBalanceValue.Size = new System.Drawing.Size(105, 32);
            this.lblBalanceValue.TabIndex = 2;
            this.lblBalanceValue.Text = "0.00";
            this.lblBalanceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPaid
            // 
            this.lblPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPaid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaid.Location = new System.Drawing.Point(106, 0);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblPaid.Size = new System.Drawing.Size(83, 18);
            this.lblPaid.TabIndex = 1;
            this.lblPaid.Text = "PAID";
            this.lblPaid.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblDue
            // 
            this.lblDue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDue.Location = new System.Drawing.Point(3, 0);
            this.lblDue.Name = "lblDue";
            this.lblDue.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblDue.Size = new System.Drawing.Size(97, 18);
            this.lblDue.TabIndex = 0;
            this.lblDue.Text = "DUE";
            this.lblDue.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbPayments
            // 
            this.tbPayments.AutoSize = false;
            this.tbPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPayments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddGuestPayment});
            this.tbPayments.Location = new System.Drawing.Point(0, 0);
            this.tbPayments.Name = "tbPayments";
            this.tbPayments.Size = new System.Drawing.Size(307, 40);
            this.tbPayments.TabIndex = 9;
            this.tbPayments.Text = "tbPayments";
            // 
            // btnAddGuestPayment
            // 
            this.btnAddGuestPayment.AutoSize = false;
            this.btnAddGuestPayment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddGuestPayment.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_32x32;
            this.btnAddGuestPayment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddGuestPayment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddGuestPayment.Name = "btnAddGuestPayment";
            this.btnAddGuestPayment.Size = new System.Drawing.Size(50, 40);
            this.btnAddGuestPayment.Text = "PAYMENT";
            this.btnAddGuestPayment.Click += new System.EventHandler(this.btnAddGuestPayment_Click);
            // 
            // GridGuestPayments
            // 
            this.GridGuestPayments.AllowUserToAddRows = false;
            this.GridGuestPayments.AllowUserToDeleteRows = false;
            this.GridGuestPayments.AllowUserToResizeColumns = false;
            this.GridGuestPayments.AllowUserToResizeRows = false;
            this.GridGuestPayments.BackgroundColor = System.Drawing.Color.White;
            this.GridGuestPayments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridGuestPayments.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GridGuestPayments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridGuestPayments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.GridGuestPayments.ColumnHeadersHeight = 26;
            this.GridGuestPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.MODE,
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridGuestPayments.DefaultCellStyle = dataGridViewCellStyle4;
            this.GridGuestPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridGuestPayments.Location = new System.Drawing.Point(4, 44);
            this.GridGuestPayments.Margin = new System.Windows.Forms.Padding(4);
            this.GridGuestPayments.MultiSelect = false;
            this.GridGuestPayments.Name = "GridGuestPayments";
            this.GridGuestPayments.ReadOnly = true;
            this.GridGuestPayments.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.GridGuestPayments.RowHeadersVisible = false;
            this.GridGuestPayments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GridGuestPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridGuestPayments.Size = new System.Drawing.Size(299, 146);
            this.GridGuestPayments.TabIndex = 8;
            this.GridGuestPayments.SizeChanged += new System.EventHandler(this.GridPayments_SizeChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 80F;
            this.dataGridViewTextBoxColumn1.HeaderText = "DATE";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 130F;
            this.dataGridViewTextBoxColumn2.HeaderText = "DESCRIPTION";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 130;
            // 
            // MODE
            // 
            this.MODE.HeaderText = "MODE";
            this.MODE.Name = "MODE";
            this.MODE.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 80F;
            this.dataGridViewTextBoxColumn3.HeaderText = "AMOUNT";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // tbOrderInfo
            // 
            this.tbOrderInfo.AutoSize = false;
            this.tbOrderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOrderInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblReservationNo,
            this.lblUnitName,
            this.lblUnit,
            this.toolStripSeparator2,
            this.lblFloorName,
            this.lblFloor});
            this.tbOrderInfo.Location = new System.Drawing.Point(0, 30);
            this.tbOrderInfo.Name = "tbOrderInfo";
            this.tbOrderInfo.Size = new System.Drawing.Size(315, 40);
            this.tbOrderInfo.TabIndex = 7;
            this.tbOrderInfo.Text = "toolStrip1";
            // 
            // lblReservationNo
            // 
            this.lblReservationNo.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReservationNo.Name = "lblReservationNo";
            this.lblReservationNo.Size = new System.Drawing.Size(29, 37);
            this.lblReservationNo.Text = "0";
            // 
            // lblUnitName
            // 
            this.lblUnitName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblUnitName.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(54, 37);
            this.lblUnitName.Text = "N/A";
            // 
            // lblUnit
            // 
            this.lblUnit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblUnit.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(COL_WIDTH_TAX, 37);
            this.lblUnit.Text = "UNIT";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // lblFloorName
            // 
            this.lblFloorName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblFloorName.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFloorName.Name = "lblFloorName";
            this.lblFloorName.Size = new System.Drawing.Size(54, 37);
            this.lblFloorName.Text = "N/A";
            // 
            // lblFloor
            // 
            this.lblFloor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblFloor.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(77, 37);
            this.lblFloor.Text = "FLOOR";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomer.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(3, 375);
            this.lblCustomer.Margin = new System.Windows.Forms.Padding(3);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Padding = new System.Windows.Forms.Padding(0);
            this.lblCustomer.Size = new System.Drawing.Size(309, 29);
            this.lblCustomer.TabIndex = 3;
            this.lblCustomer.Text = "Walk-In Customer";
            // 
            // lblBookingOrCheckedIn
            // 
            this.lblBookingOrCheckedIn._ThemeEnabled = true;
            this.lblBookingOrCheckedIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblBookingOrCheckedIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBookingOrCheckedIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblBookingOrCheckedIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblBookingOrCheckedIn.Location = new System.Drawing.Point(0, 0);
            this.lblBookingOrCheckedIn.Margin = new System.Windows.Forms.Padding(0);
            this.lblBookingOrCheckedIn.Name = "lblBookingOrCheckedIn";
            this.lblBookingOrCheckedIn.Size = new System.Drawing.Size(315, 30);
            this.lblBookingOrCheckedIn.TabIndex = 8;
            this.lblBookingOrCheckedIn.Text = "N/A";
            this.lblBookingOrCheckedIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlServicesWrapper
            // 
            this.pnlServicesWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlServicesWrapper.Location = new System.Drawing.Point(0, 0);
            this.pnlServicesWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlServicesWrapper.Name = "pnlServicesWrapper";
            this.pnlServicesWrapper.Size = new System.Drawing.Size(451, 407);
            this.pnlServicesWrapper.TabIndex = 0;
            // 
            // PROPERTY_CHART
            // 
            this.PROPERTY_CHART.Controls.Add(this.pnlRoomChartWrapper);
            this.PROPERTY_CHART.Location = new System.Drawing.Point(4, 44);
            this.PROPERTY_CHART.Margin = new System.Windows.Forms.Padding(0);
            this.PROPERTY_CHART.Name = "PROPERTY_CHART";
            this.PROPERTY_CHART.Size = new System.Drawing.Size(792, 502);
            this.PROPERTY_CHART.TabIndex = 1;
            this.PROPERTY_CHART.Text = "PROPERTY_CHART";
            this.PROPERTY_CHART.UseVisualStyleBackColor = true;
            // 
            // pnlRoomChartWrapper
            // 
            this.pnlRoomChartWrapper.Controls.Add(this.tblTabPropertyChart);
            this.pnlRoomChartWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoomChartWrapper.Location = new System.Drawing.Point(0, 0);
            this.pnlRoomChartWrapper.Margin = new System.Windows.Forms.Padding(2);
            this.pnlRoomChartWrapper.Name = "pnlRoomChartWrapper";
            this.pnlRoomChartWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.pnlRoomChartWrapper.Size = new System.Drawing.Size(792, 502);
            this.pnlRoomChartWrapper.TabIndex = 0;
            // 
            // tblTabPropertyChart
            // 
            this.tblTabPropertyChart.ColumnCount = 1;
            this.tblTabPropertyChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabPropertyChart.Controls.Add(this.GridPropertyChart, 0, 1);
            this.tblTabPropertyChart.Controls.Add(this.tblPropertyChartMonth, 0, 0);
            this.tblTabPropertyChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabPropertyChart.Location = new System.Drawing.Point(4, 4);
            this.tblTabPropertyChart.Margin = new System.Windows.Forms.Padding(0);
            this.tblTabPropertyChart.Name = "tblTabPropertyChart";
            this.tblTabPropertyChart.RowCount = 2;
            this.tblTabPropertyChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblTabPropertyChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabPropertyChart.Size = new System.Drawing.Size(784, 494);
            this.tblTabPropertyChart.TabIndex = 2;
            // 
            // GridPropertyChart
            // 
            this.GridPropertyChart.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.GridPropertyChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertyChart.Header.Height = 21;
            this.GridPropertyChart.Location = new System.Drawing.Point(3, 38);
            this.GridPropertyChart.Name = "GridPropertyChart";
            this.GridPropertyChart.Size = new System.Drawing.Size(778, 453);
            this.GridPropertyChart.TabIndex = 1;
            // 
            // tblPropertyChartMonth
            // 
            this.tblPropertyChartMonth.ColumnCount = 3;
            this.tblPropertyChartMonth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblPropertyChartMonth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPropertyChartMonth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblPropertyChartMonth.Controls.Add(this.btnPrevMonth, 0, 0);
            this.tblPropertyChartMonth.Controls.Add(this.lblPropertyChartMonth, 1, 0);
            this.tblPropertyChartMonth.Controls.Add(this.btnNextMonth, 2, 0);
            this.tblPropertyChartMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPropertyChartMonth.Location = new System.Drawing.Point(0, 0);
            this.tblPropertyChartMonth.Margin = new System.Windows.Forms.Padding(0);
            this.tblPropertyChartMonth.Name = "tblPropertyChartMonth";
            this.tblPropertyChartMonth.RowCount = 1;
            this.tblPropertyChartMonth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPropertyChartMonth.Size = new System.Drawing.Size(784, 35);
            this.tblPropertyChartMonth.TabIndex = 2;
            // 
            // btnPrevMonth
            // 
            this.btnPrevMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrevMonth.FlatAppearance.BorderSize = 0;
            this.btnPrevMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevMonth.Image = global::ElteRio.LinkedPOS.Properties.Resources.prevpage_24x24;
            this.btnPrevMonth.Location = new System.Drawing.Point(0, 0);
            this.btnPrevMonth.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new System.Drawing.Size(30, 35);
            this.btnPrevMonth.TabIndex = 2;
            this.btnPrevMonth.UseVisualStyleBackColor = true;
            this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            // 
            // lblPropertyChartMonth
            // 
            this.lblPropertyChartMonth._ThemeEnabled = true;
            this.lblPropertyChartMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblPropertyChartMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPropertyChartMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblPropertyChartMonth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblPropertyChartMonth.Location = new System.Drawing.Point(30, 0);
            this.lblPropertyChartMonth.Margin = new System.Windows.Forms.Padding(0);
            this.lblPropertyChartMonth.Name = "lblPropertyChartMonth";
            this.lblPropertyChartMonth.Size = new System.Drawing.Size(724, 35);
            this.lblPropertyChartMonth.TabIndex = 0;
            this.lblPropertyChartMonth.Text = "Apr-2022";
            this.lblPropertyChartMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNextMonth.FlatAppearance.BorderSize = 0;
            this.btnNextMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextMonth.Image = global::ElteRio.LinkedPOS.Properties.Resources.nextpage_24x24;
            this.btnNextMonth.Location = new System.Drawing.Point(754, 0);
            this.btnNextMonth.Margin = new System.Windows.Forms.Padding(0);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(30, 35);
            this.btnNextMonth.TabIndex = 1;
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // PROPERTY_MAP
            // 
            this.PROPERTY_MAP.Controls.Add(this.ctrlTablPropertyFloorLayout);
            this.PROPERTY_MAP.Location = new System.Drawing.Point(4, 44);
            this.PROPERTY_MAP.Margin = new System.Windows.Forms.Padding(0);
            this.PROPERTY_MAP.Name = "PROPERTY_MAP";
            this.PROPERTY_MAP.Size = new System.Drawing.Size(792, 502);
            this.PROPERTY_MAP.TabIndex = 2;
            this.PROPERTY_MAP.Text = "PROPERTY_MAP";
            this.PROPERTY_MAP.UseVisualStyleBackColor = true;
            // 
            // ctrlTablPropertyFloorLayout
            // 
            this.ctrlTablPropertyFloorLayout._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTablPropertyFloorLayout._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTablPropertyFloorLayout.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlTablPropertyFloorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTablPropertyFloorLayout.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTablPropertyFloorLayout.ItemSize = new System.Drawing.Size(50, COL_WIDTH_NET_CHARGES);
            this.ctrlTablPropertyFloorLayout.Location = new System.Drawing.Point(0, 0);
            this.ctrlTablPropertyFloorLayout.Multiline = true;
            this.ctrlTablPropertyFloorLayout.Name = "ctrlTablPropertyFloorLayout";
            this.ctrlTablPropertyFloorLayout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTablPropertyFloorLayout.SelectedIndex = 0;
            this.ctrlTablPropertyFloorLayout.Size = new System.Drawing.Size(792, 502);
            this.ctrlTablPropertyFloorLayout.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTablPropertyFloorLayout.TabIndex = 0;
            this.ctrlTablPropertyFloorLayout.SelectedIndexChanged += new System.EventHandler(this.ctrlTablPropertyFloorLayout_SelectedIndexChanged);
            // 
            // RESERVATIONS
            // 
            this.RESERVATIONS.Controls.Add(this.GridReservations);
            this.RESERVATIONS.Location = new System.Drawing.Point(4, 44);
            this.RESERVATIONS.Margin = new System.Windows.Forms.Padding(0);
            this.RESERVATIONS.Name = "RESERVATIONS";
            this.RESERVATIONS.Size = new System.Drawing.Size(792, 502);
            this.RESERVATIONS.TabIndex = 3;
            this.RESERVATIONS.Text = "RESERVATIONS";
            this.RESERVATIONS.UseVisualStyleBackColor = true;
            // 
            // GridReservations
            // 
            this.GridReservations._ActiveRow = null;
            cGridColumn57._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn57._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn57._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn57.AllowFilter = true;
            cGridColumn57.AllowSorting = true;
            cGridColumn57.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn57.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn57.DataPropertyName = "ReservationNumber";
            cGridColumn57.DisplayFormat = "0";
            cGridColumn57.DisplayName = "SER#";
            cGridColumn57.DisplayOrder = 0;
            cGridColumn57.Expression = "";
            cGridColumn57.ReadOnly = true;
            cGridColumn57.Visible = true;
            cGridColumn57.Width = 100;
            cGridColumn57.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn58._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn58._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn58._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn58.AllowFilter = true;
            cGridColumn58.AllowSorting = true;
            cGridColumn58.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn58.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn58.DataPropertyName = "ReservationReference";
            cGridColumn58.DisplayFormat = "";
            cGridColumn58.DisplayName = "REFERENCE";
            cGridColumn58.DisplayOrder = 1;
            cGridColumn58.Expression = "";
            cGridColumn58.ReadOnly = true;
            cGridColumn58.Visible = true;
            cGridColumn58.Width = 100;
            cGridColumn58.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn59._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn59._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn59._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn59.AllowFilter = true;
            cGridColumn59.AllowSorting = true;
            cGridColumn59.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn59.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn59.DataPropertyName = "PropertyFloorName";
            cGridColumn59.DisplayFormat = "";
            cGridColumn59.DisplayName = "FLOOR";
            cGridColumn59.DisplayOrder = 2;
            cGridColumn59.Expression = "";
            cGridColumn59.ReadOnly = true;
            cGridColumn59.Visible = true;
            cGridColumn59.Width = 100;
            cGridColumn59.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn60._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn60._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn60._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn60.AllowFilter = true;
            cGridColumn60.AllowSorting = true;
            cGridColumn60.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn60.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn60.DataPropertyName = "PropertyUnitName";
            cGridColumn60.DisplayFormat = "";
            cGridColumn60.DisplayName = "UNIT";
            cGridColumn60.DisplayOrder = 3;
            cGridColumn60.Expression = "";
            cGridColumn60.ReadOnly = true;
            cGridColumn60.Visible = true;
            cGridColumn60.Width = 100;
            cGridColumn60.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn61._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn61._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn61._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn61.AllowFilter = true;
            cGridColumn61.AllowSorting = true;
            cGridColumn61.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn61.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn61.DataPropertyName = "AccountName";
            cGridColumn61.DisplayFormat = "";
            cGridColumn61.DisplayName = "GUEST";
            cGridColumn61.DisplayOrder = 4;
            cGridColumn61.Expression = "";
            cGridColumn61.ReadOnly = true;
            cGridColumn61.Visible = true;
            cGridColumn61.Width = 100;
            cGridColumn61.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn62._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn62._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn62._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn62.AllowFilter = true;
            cGridColumn62.AllowSorting = true;
            cGridColumn62.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn62.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn62.DataPropertyName = "ReserveFrom";
            cGridColumn62.DisplayFormat = "M/d/yyyy";
            cGridColumn62.DisplayName = "FROM";
            cGridColumn62.DisplayOrder = 5;
            cGridColumn62.Expression = "";
            cGridColumn62.ReadOnly = true;
            cGridColumn62.Visible = true;
            cGridColumn62.Width = 100;
            cGridColumn62.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn63._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn63._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn63._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn63.AllowFilter = true;
            cGridColumn63.AllowSorting = true;
            cGridColumn63.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn63.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn63.DataPropertyName = "ReserveTo";
            cGridColumn63.DisplayFormat = "M/d/yyyy";
            cGridColumn63.DisplayName = "TO";
            cGridColumn63.DisplayOrder = 6;
            cGridColumn63.Expression = "";
            cGridColumn63.ReadOnly = true;
            cGridColumn63.Visible = true;
            cGridColumn63.Width = 100;
            cGridColumn63.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn64._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn64._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn64._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn64.AllowFilter = true;
            cGridColumn64.AllowSorting = true;
            cGridColumn64.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn64.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn64.DataPropertyName = "PropertyReservationStatusName";
            cGridColumn64.DisplayFormat = "";
            cGridColumn64.DisplayName = "STATUS";
            cGridColumn64.DisplayOrder = 7;
            cGridColumn64.Expression = "";
            cGridColumn64.ReadOnly = true;
            cGridColumn64.Visible = true;
            cGridColumn64.Width = 100;
            cGridColumn64.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridReservations._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn57,
        cGridColumn58,
        cGridColumn59,
        cGridColumn60,
        cGridColumn61,
        cGridColumn62,
        cGridColumn63,
        cGridColumn64};
            this.GridReservations._HeadingText = "RESERVATIONS";
            this.GridReservations._SelectedFilter = null;
            this.GridReservations._ShowDefaultImageButton = false;
            this.GridReservations._ShowDeleteButton = false;
            this.GridReservations._ShowEditButton = false;
            this.GridReservations._ShowExportButton = false;
            this.GridReservations._ShowImportButton = false;
            this.GridReservations._ShowNewButton = false;
            this.GridReservations._ShowOkButton = false;
            this.GridReservations._StatusText = "Status";
            this.GridReservations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridReservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridReservations.IsActiveAcontrol = false;
            this.GridReservations.Location = new System.Drawing.Point(0, 0);
            this.GridReservations.Margin = new System.Windows.Forms.Padding(0);
            this.GridReservations.MinimumSize = new System.Drawing.Size(159, 224);
            this.GridReservations.Name = "GridReservations";
            this.GridReservations.Size = new System.Drawing.Size(792, 502);
            this.GridReservations.TabIndex = 2;
            this.GridReservations._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridReservations__OnGridViewLoad);
            this.GridReservations._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridReservations__OnGridViewFilter);
            this.GridReservations._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridReservations__OnViewButtonClicked);
            this.GridReservations._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridReservations__OnRowDoubleClicked);
            // 
            // SEARCH
            // 
            this.SEARCH.Controls.Add(this.tblSearch);
            this.SEARCH.Location = new System.Drawing.Point(4, 44);
            this.SEARCH.Name = "SEARCH";
            this.SEARCH.Size = new System.Drawing.Size(792, 502);
            this.SEARCH.TabIndex = 4;
            this.SEARCH.Text = "SEARCH";
            this.SEARCH.UseVisualStyleBackColor = true;
            // 
            // tblSearch
            // 
            this.tblSearch.ColumnCount = 1;
            this.tblSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSearch.Controls.Add(this.GridPropertySearchChart, 0, 1);
            this.tblSearch.Controls.Add(this.tblSearchCriteria, 0, 0);
            this.tblSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSearch.Location = new System.Drawing.Point(0, 0);
            this.tblSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tblSearch.Name = "tblSearch";
            this.tblSearch.RowCount = 2;
            this.tblSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSearch.Size = new System.Drawing.Size(792, 502);
            this.tblSearch.TabIndex = 3;
            // 
            // GridPropertySearchChart
            // 
            this.GridPropertySearchChart.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.GridPropertySearchChart.DefaultAutoGroupRow.Height = 20;
            this.GridPropertySearchChart.DefaultRow.Height = 20;
            this.GridPropertySearchChart.DefaultRow.NormalCellHeight = 20;
            this.GridPropertySearchChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPropertySearchChart.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridPropertySearchChart.Header.Height = 18;
            this.GridPropertySearchChart.Location = new System.Drawing.Point(3, 31);
            this.GridPropertySearchChart.Name = "GridPropertySearchChart";
            this.GridPropertySearchChart.Size = new System.Drawing.Size(786, 468);
            this.GridPropertySearchChart.TabIndex = 1;
            this.GridPropertySearchChart.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.GridPropertySearchChart_CellDoubleClick);
            // 
            // tblSearchCriteria
            // 
            this.tblSearchCriteria.ColumnCount = 10;
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblSearchCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSearchCriteria.Controls.Add(this.nudSearchGuestCount, 7, 0);
            this.tblSearchCriteria.Controls.Add(this.lblGuests, 6, 0);
            this.tblSearchCriteria.Controls.Add(this.lblSearchTo, 4, 0);
            this.tblSearchCriteria.Controls.Add(this.lblSearchFrom, 2, 0);
            this.tblSearchCriteria.Controls.Add(this.cboSearchPropertyUnitTypes, 1, 0);
            this.tblSearchCriteria.Controls.Add(this.lblSearchUnitType, 0, 0);
            this.tblSearchCriteria.Controls.Add(this.dtpSearchFrom, 3, 0);
            this.tblSearchCriteria.Controls.Add(this.dtpSearchTo, 5, 0);
            this.tblSearchCriteria.Controls.Add(this.btnSearch, 8, 0);
            this.tblSearchCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSearchCriteria.Location = new System.Drawing.Point(0, 0);
            this.tblSearchCriteria.Margin = new System.Windows.Forms.Padding(0);
            this.tblSearchCriteria.Name = "tblSearchCriteria";
            this.tblSearchCriteria.RowCount = 1;
            this.tblSearchCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSearchCriteria.Size = new System.Drawing.Size(792, 28);
            this.tblSearchCriteria.TabIndex = 2;
            // 
            // nudSearchGuestCount
            // 
            this.nudSearchGuestCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudSearchGuestCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudSearchGuestCount.Location = new System.Drawing.Point(613, 3);
            this.nudSearchGuestCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudSearchGuestCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSearchGuestCount.Name = "nudSearchGuestCount";
            this.nudSearchGuestCount.Size = new System.Drawing.Size(64, 26);
            this.nudSearchGuestCount.TabIndex = 9;
            this.nudSearchGuestCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSearchGuestCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblGuests
            // 
            this.lblGuests._ThemeEnabled = true;
            this.lblGuests.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblGuests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuests.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblGuests.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblGuests.Location = new System.Drawing.Point(540, 0);
            this.lblGuests.Margin = new System.Windows.Forms.Padding(0);
            this.lblGuests.Name = "lblGuests";
            this.lblGuests.Size = new System.Drawing.Size(70, 28);
            this.lblGuests.TabIndex = 6;
            this.lblGuests.Text = "GUESTS";
            this.lblGuests.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSearchTo
            // 
            this.lblSearchTo._ThemeEnabled = true;
            this.lblSearchTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblSearchTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearchTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSearchTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblSearchTo.Location = new System.Drawing.Point(385, 0);
            this.lblSearchTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchTo.Name = "lblSearchTo";
            this.lblSearchTo.Size = new System.Drawing.Size(40, 28);
            this.lblSearchTo.TabIndex = 5;
            this.lblSearchTo.Text = "TO";
            this.lblSearchTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSearchFrom
            // 
            this.lblSearchFrom._ThemeEnabled = true;
            this.lblSearchFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblSearchFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearchFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSearchFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblSearchFrom.Location = new System.Drawing.Point(210, 0);
            this.lblSearchFrom.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchFrom.Name = "lblSearchFrom";
            this.lblSearchFrom.Size = new System.Drawing.Size(COL_WIDTH_TAX, 28);
            this.lblSearchFrom.TabIndex = 4;
            this.lblSearchFrom.Text = "FROM";
            this.lblSearchFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSearchPropertyUnitTypes
            // 
            this.cboSearchPropertyUnitTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboSearchPropertyUnitTypes.DropDownHeight = 200;
            this.cboSearchPropertyUnitTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchPropertyUnitTypes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboSearchPropertyUnitTypes.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSearchPropertyUnitTypes.FormattingEnabled = true;
            this.cboSearchPropertyUnitTypes.IntegralHeight = false;
            this.cboSearchPropertyUnitTypes.Location = new System.Drawing.Point(80, 0);
            this.cboSearchPropertyUnitTypes.Margin = new System.Windows.Forms.Padding(0);
            this.cboSearchPropertyUnitTypes.Name = "cboSearchPropertyUnitTypes";
            this.cboSearchPropertyUnitTypes.Size = new System.Drawing.Size(130, 28);
            this.cboSearchPropertyUnitTypes.Sorted = true;
            this.cboSearchPropertyUnitTypes.TabIndex = 3;
            // 
            // lblSearchUnitType
            // 
            this.lblSearchUnitType._ThemeEnabled = true;
            this.lblSearchUnitType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblSearchUnitType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearchUnitType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSearchUnitType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblSearchUnitType.Location = new System.Drawing.Point(0, 0);
            this.lblSearchUnitType.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchUnitType.Name = "lblSearchUnitType";
            this.lblSearchUnitType.Size = new System.Drawing.Size(80, 28);
            this.lblSearchUnitType.TabIndex = 0;
            this.lblSearchUnitType.Text = "UNIT_TYPE";
            this.lblSearchUnitType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpSearchFrom
            // 
            this.dtpSearchFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpSearchFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpSearchFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSearchFrom.Location = new System.Drawing.Point(273, 3);
            this.dtpSearchFrom.Name = "dtpSearchFrom";
            this.dtpSearchFrom.Size = new System.Drawing.Size(109, 25);
            this.dtpSearchFrom.TabIndex = 7;
            this.dtpSearchFrom.ValueChanged += new System.EventHandler(this.dtpSearchFrom_ValueChanged);
            // 
            // dtpSearchTo
            // 
            this.dtpSearchTo.CustomFormat = "dd/MM/yyyy";
            this.dtpSearchTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSearchTo.Location = new System.Drawing.Point(428, 3);
            this.dtpSearchTo.Name = "dtpSearchTo";
            this.dtpSearchTo.Size = new System.Drawing.Size(109, 25);
            this.dtpSearchTo.TabIndex = 8;
            this.dtpSearchTo.ValueChanged += new System.EventHandler(this.dtpSearchTo_ValueChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayText = "";
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSearch.Location = new System.Drawing.Point(681, 1);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(98, 26);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "SEARCH";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlMain, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 494F));
            this.tblMain.Size = new System.Drawing.Size(800, 550);
            this.tblMain.TabIndex = 1;
            // 
            // PropertyFrontDeskControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PropertyFrontDeskControl";
            this.Size = new System.Drawing.Size(800, 550);
            this.Load += new System.EventHandler(this.PropertyFrontDeskControl_Load);
            this.pnlMain.ResumeLayout(false);
            this.ctrlTabFrontDesk.ResumeLayout(false);
            this.FRONT_DESK.ResumeLayout(false);
            this.tblMainFrontDesk.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblBillingGrid.ResumeLayout(false);
            this.ctrlBilling.ResumeLayout(false);
            this.CHARGES.ResumeLayout(false);
            this.tblBillAndTotal.ResumeLayout(false);
            this.tbCharges.ResumeLayout(false);
            this.tbCharges.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPropertyCharges)).EndInit();
            this.pnlSubTotalTaxTotal.ResumeLayout(false);
            this.tblSubTotalTaxTotal.ResumeLayout(false);
            this.PAYMENTS.ResumeLayout(false);
            this.tblPaymentAndTotal.ResumeLayout(false);
            this.pnlPaymentSummary.ResumeLayout(false);
            this.tblPaymentSummary.ResumeLayout(false);
            this.tbPayments.ResumeLayout(false);
            this.tbPayments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGuestPayments)).EndInit();
            this.tbOrderInfo.ResumeLayout(false);
            this.tbOrderInfo.PerformLayout();
            this.PROPERTY_CHART.ResumeLayout(false);
            this.pnlRoomChartWrapper.ResumeLayout(false);
            this.tblTabPropertyChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPropertyChart)).EndInit();
            this.tblPropertyChartMonth.ResumeLayout(false);
            this.PROPERTY_MAP.ResumeLayout(false);
            this.RESERVATIONS.ResumeLayout(false);
            this.SEARCH.ResumeLayout(false);
            this.tblSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPropertySearchChart)).EndInit();
            this.tblSearchCriteria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchGuestCount)).EndInit();
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
