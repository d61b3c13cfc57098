namespace ElteRio.LinkedPOS
{
    partial class RestaurantSaleOrderControl2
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
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.ctrlRestuOrderGrid = new RestuOrderGrid();
            this.tblMenu = new System.Windows.Forms.TableLayoutPanel();
            this.tabCtrlAllMenus = new ElteRio.Windows.TabControlEx();
            this.pnlModifiers = new ElteRio.Windows.PanelEx();
            this.tblModifiers = new System.Windows.Forms.TableLayoutPanel();
            this.btnLIGHT = new ElteRio.Windows.ButtonFlat();
            this.btnADD = new ElteRio.Windows.ButtonFlat();
            this.btnEXTRA = new ElteRio.Windows.ButtonFlat();
            this.btnNO = new ElteRio.Windows.ButtonFlat();
            this.btnFREE = new ElteRio.Windows.ButtonFlat();
            this.btnFlipMenu = new System.Windows.Forms.Button();
            this.lblMenuName = new ElteRio.Windows.Heading1();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlButtons = new ElteRio.Windows.PanelEx();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSwitchUser = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrepare = new System.Windows.Forms.Button();
            this.btnPickOrDeliverOrServe = new System.Windows.Forms.Button();
            this.btnPrintOrder = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnVoid = new System.Windows.Forms.Button();
            this.btnPrintKOT = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblMenu.SuspendLayout();
            this.pnlModifiers.SuspendLayout();
            this.tblModifiers.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.Location = new System.Drawing.Point(0, 0);
            this.splitterMain.Margin = new System.Windows.Forms.Padding(0);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.ctrlRestuOrderGrid);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.tblMenu);
            this.splitterMain.Size = new System.Drawing.Size(850, 408);
            this.splitterMain.SplitterDistance = 325;
            this.splitterMain.SplitterWidth = 5;
            this.splitterMain.TabIndex = 0;
            // 
            // ctrlRestuOrderGrid
            // 
            this.ctrlRestuOrderGrid._ViewMode = ElteRio.LinkedPOS.IntegrationKit.enView.Charge;
            this.ctrlRestuOrderGrid._ViewOnly = false;
            this.ctrlRestuOrderGrid._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize._90p;
            this.ctrlRestuOrderGrid.BackColor = System.Drawing.Color.White;
            this.ctrlRestuOrderGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRestuOrderGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlRestuOrderGrid.Location = new System.Drawing.Point(0, 0);
            this.ctrlRestuOrderGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlRestuOrderGrid.Name = "ctrlRestuOrderGrid";
            this.ctrlRestuOrderGrid.Size = new System.Drawing.Size(323, 406);
            this.ctrlRestuOrderGrid.TabIndex = 0;
            this.ctrlRestuOrderGrid.OnCustomerChanged += new OrderCustomerChanged(this.ctrlRestuOrderGrid_OnCustomerChanged);
            this.ctrlRestuOrderGrid.OnRestuOrderReset += new RestuOrderReset(this.ctrlRestuOrderGrid_OnRestuOrderReset);
            this.ctrlRestuOrderGrid.OnRestuOrderChanged += new RestuOrderChanged(this.ctrlRestuOrderGrid_OnRestuOrderChanged);
            this.ctrlRestuOrderGrid.OnRestuOrderCancelled += new RestuOrderCancelled(this.ctrlRestuOrderGrid_OnRestuOrderCancelled);
            this.ctrlRestuOrderGrid.OnOrderDeliveryRiderSelected += new OrderDeliveryRiderSelected(this.ctrlRestuOrderGrid_OnOrderDeliveryRiderSelected);
            // 
            // tblMenu
            // 
            this.tblMenu.ColumnCount = 1;
            this.tblMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMenu.Controls.Add(this.tabCtrlAllMenus, 0, 2);
            this.tblMenu.Controls.Add(this.pnlModifiers, 0, 1);
            this.tblMenu.Controls.Add(this.lblMenuName, 0, 0);
            this.tblMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMenu.Location = new System.Drawing.Point(0, 0);
            this.tblMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tblMenu.Name = "tblMenu";
            this.tblMenu.RowCount = 3;
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMenu.Size = new System.Drawing.Size(518, 406);
            this.tblMenu.TabIndex = 0;
            // 
            // tabCtrlAllMenus
            // 
            this.tabCtrlAllMenus._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.tabCtrlAllMenus._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.tabCtrlAllMenus.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabCtrlAllMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlAllMenus.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabCtrlAllMenus.ItemSize = new System.Drawing.Size(0, 1);
            this.tabCtrlAllMenus.Location = new System.Drawing.Point(0, 105);
            this.tabCtrlAllMenus.Margin = new System.Windows.Forms.Padding(0);
            this.tabCtrlAllMenus.Multiline = true;
            this.tabCtrlAllMenus.Name = "tabCtrlAllMenus";
            this.tabCtrlAllMenus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabCtrlAllMenus.SelectedIndex = 0;
            this.tabCtrlAllMenus.Size = new System.Drawing.Size(518, 301);
            this.tabCtrlAllMenus.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCtrlAllMenus.TabIndex = 0;
            this.tabCtrlAllMenus.SelectedIndexChanged += new System.EventHandler(this.tabCtrlAllMenus_SelectedIndexChanged);
            // 
            // pnlModifiers
            // 
            this.pnlModifiers.Controls.Add(this.tblModifiers);
            this.pnlModifiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModifiers.Location = new System.Drawing.Point(3, 33);
            this.pnlModifiers.Name = "pnlModifiers";
            this.pnlModifiers.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlModifiers.Size = new System.Drawing.Size(512, 69);
            this.pnlModifiers.TabIndex = 1;
            // 
            // tblModifiers
            // 
            this.tblModifiers.ColumnCount = 13;
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblModifiers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblModifiers.Controls.Add(this.btnLIGHT, 1, 0);
            this.tblModifiers.Controls.Add(this.btnADD, 3, 0);
            this.tblModifiers.Controls.Add(this.btnEXTRA, 5, 0);
            this.tblModifiers.Controls.Add(this.btnNO, 7, 0);
            this.tblModifiers.Controls.Add(this.btnFREE, 9, 0);
            this.tblModifiers.Controls.Add(this.btnFlipMenu, 11, 0);
            this.tblModifiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblModifiers.Location = new System.Drawing.Point(6, 4);
            this.tblModifiers.Name = "tblModifiers";
            this.tblModifiers.RowCount = 1;
            this.tblModifiers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblModifiers.Size = new System.Drawing.Size(500, 59);
            this.tblModifiers.TabIndex = 0;
            // 
            // btnLIGHT
            // 
            this.btnLIGHT._BorderRadius = 10;
            this.btnLIGHT._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btnLIGHT._DisplayText = "";
            this.btnLIGHT._WrapText = false;
            this.btnLIGHT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLIGHT.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnLIGHT.Location = new System.Drawing.Point(125, 0);
            this.btnLIGHT.Margin = new System.Windows.Forms.Padding(0);
            this.btnLIGHT.Name = "btnLIGHT";
            this.btnLIGHT.Size = new System.Drawing.Size(39, 59);
            this.btnLIGHT.TabIndex = 3;
            this.btnLIGHT.Text = "LIGHT";
            this.btnLIGHT.UseVisualStyleBackColor = true;
            this.btnLIGHT.Click += new System.EventHandler(this.btnLIGHT_Click);
            // 
            // btnADD
            // 
            this.btnADD._BorderRadius = 10;
            this.btnADD._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btnADD._DisplayText = "";
            this.btnADD._WrapText = false;
            this.btnADD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnADD.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnADD.Location = new System.Drawing.Point(169, 0);
            this.btnADD.Margin = new System.Windows.Forms.Padding(0);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(39, 59);
            this.btnADD.TabIndex = 0;
            this.btnADD.Text = "ADD";
            this.btnADD.UseVisualStyleBackColor = true;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // btnEXTRA
            // 
            this.btnEXTRA._BorderRadius = 10;
            this.btnEXTRA._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btnEXTRA._DisplayText = "";
            this.btnEXTRA._WrapText = false;
            this.btnEXTRA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEXTRA.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnEXTRA.Location = new System.Drawing.Point(213, 0);
            this.btnEXTRA.Margin = new System.Windows.Forms.Padding(0);
            this.btnEXTRA.Name = "btnEXTRA";
            this.btnEXTRA.Size = new System.Drawing.Size(39, 59);
            this.btnEXTRA.TabIndex = 1;
            this.btnEXTRA.Text = "EXTRA";
            this.btnEXTRA.UseVisualStyleBackColor = true;
            this.btnEXTRA.Click += new System.EventHandler(this.btnEXTRA_Click);
            // 
            // btnNO
            // 
            this.btnNO._BorderRadius = 10;
            this.btnNO._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btnNO._DisplayText = "";
            this.btnNO._WrapText = false;
            this.btnNO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNO.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnNO.Location = new System.Drawing.Point(257, 0);
            this.btnNO.Margin = new System.Windows.Forms.Padding(0);
            this.btnNO.Name = "btnNO";
            this.btnNO.Size = new System.Drawing.Size(39, 59);
            this.btnNO.TabIndex = 2;
            this.btnNO.Text = "NO";
            this.btnNO.UseVisualStyleBackColor = true;
            this.btnNO.Click += new System.EventHandler(this.btnNO_Click);
            // 
            // btnFREE
            // 
            this.btnFREE._BorderRadius = 10;
            this.btnFREE._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btnFREE._DisplayText = "";
            this.btnFREE._WrapText = false;
            this.btnFREE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFREE.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnFREE.Location = new System.Drawing.Point(301, 0);
            this.btnFREE.Margin = new System.Windows.Forms.Padding(0);
            this.btnFREE.Name = "btnFREE";
            this.btnFREE.Size = new System.Drawing.Size(39, 59);
            this.btnFREE.TabIndex = 5;
            this.btnFREE.Text = "FREE";
            this.btnFREE.UseVisualStyleBackColor = true;
            this.btnFREE.Click += new System.EventHandler(this.btnFREE_Click);
            // 
            // btnFlipMenu
            // 
            this.btnFlipMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFlipMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFlipMenu.Image = global::ElteRio.LinkedPOS.Properties.Resources.flip_32x32;
            this.btnFlipMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFlipMenu.Location = new System.Drawing.Point(390, 0);
            this.btnFlipMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btnFlipMenu.Name = "btnFlipMenu";
            this.btnFlipMenu.Size = new System.Drawing.Size(90, 59);
            this.btnFlipMenu.TabIndex = 4;
            this.btnFlipMenu.Text = "MENU";
            this.btnFlipMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFlipMenu.UseVisualStyleBackColor = true;
            this.btnFlipMenu.Click += new System.EventHandler(this.btnFlipMenu_Click);
            // 
            // lblMenuName
            // 
            this.lblMenuName._ThemeEnabled = true;
            this.lblMenuName.AutoSize = true;
            this.lblMenuName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblMenuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMenuName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblMenuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblMenuName.Location = new System.Drawing.Point(0, 0);
            this.lblMenuName.Margin = new System.Windows.Forms.Padding(0);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(518, 30);
            this.lblMenuName.TabIndex = 2;
            this.lblMenuName.Text = "MENU_NAME";
            this.lblMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlButtons, 0, 1);
            this.tblMain.Controls.Add(this.splitterMain, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblMain.Size = new System.Drawing.Size(850, 483);
            this.tblMain.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.tblButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(1, 409);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(1);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(848, 73);
            this.pnlButtons.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 11;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnSwitchUser, 10, 0);
            this.tblButtons.Controls.Add(this.btnPay, 0, 0);
            this.tblButtons.Controls.Add(this.btnSave, 2, 0);
            this.tblButtons.Controls.Add(this.btnPrepare, 3, 0);
            this.tblButtons.Controls.Add(this.btnPickOrDeliverOrServe, 4, 0);
            this.tblButtons.Controls.Add(this.btnPrintOrder, 5, 0);
            this.tblButtons.Controls.Add(this.btnClear, 6, 0);
            this.tblButtons.Controls.Add(this.btnVoid, 8, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(6, 6);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(836, 61);
            this.tblButtons.TabIndex = 0;
            // 
            // btnSwitchUser
            // 
            this.btnSwitchUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSwitchUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSwitchUser.Image = global::ElteRio.LinkedPOS.Properties.Resources.switchuser_32x32;
            this.btnSwitchUser.Location = new System.Drawing.Point(796, 0);
            this.btnSwitchUser.Margin = new System.Windows.Forms.Padding(0);
            this.btnSwitchUser.Name = "btnSwitchUser";
            this.btnSwitchUser.Size = new System.Drawing.Size(40, 61);
            this.btnSwitchUser.TabIndex = 11;
            this.btnSwitchUser.UseVisualStyleBackColor = true;
            this.btnSwitchUser.Click += new System.EventHandler(this.btnSwitchUser_Click);
            // 
            // btnPay
            // 
            this.btnPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPay.Enabled = false;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Image = global::ElteRio.LinkedPOS.Properties.Resources.cash_32x32;
            this.btnPay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPay.Location = new System.Drawing.Point(0, 0);
            this.btnPay.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(107, 61);
            this.btnPay.TabIndex = 4;
            this.btnPay.Text = "PAY";
            this.btnPay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::ElteRio.LinkedPOS.Properties.Resources.save_32x32;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(181, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 61);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrepare
            // 
            this.btnPrepare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrepare.Enabled = false;
            this.btnPrepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrepare.Image = global::ElteRio.LinkedPOS.Properties.Resources.kitchen_32x32;
            this.btnPrepare.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrepare.Location = new System.Drawing.Point(271, 0);
            this.btnPrepare.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPrepare.Name = "btnPrepare";
            this.btnPrepare.Size = new System.Drawing.Size(84, 61);
            this.btnPrepare.TabIndex = 3;
            this.btnPrepare.Text = "PREPARE";
            this.btnPrepare.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrepare.UseVisualStyleBackColor = true;
            this.btnPrepare.Click += new System.EventHandler(this.btnPrepare_Click);
            // 
            // btnPickOrDeliverOrServe
            // 
            this.btnPickOrDeliverOrServe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPickOrDeliverOrServe.Enabled = false;
            this.btnPickOrDeliverOrServe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPickOrDeliverOrServe.Image = global::ElteRio.LinkedPOS.Properties.Resources.serve32x32;
            this.btnPickOrDeliverOrServe.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPickOrDeliverOrServe.Location = new System.Drawing.Point(361, 0);
            this.btnPickOrDeliverOrServe.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPickOrDeliverOrServe.Name = "btnPickOrDeliverOrServe";
            this.btnPickOrDeliverOrServe.Size = new System.Drawing.Size(84, 61);
            this.btnPickOrDeliverOrServe.TabIndex = 8;
            this.btnPickOrDeliverOrServe.Tag = "";
            this.btnPickOrDeliverOrServe.Text = "SERVE";
            this.btnPickOrDeliverOrServe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPickOrDeliverOrServe.UseVisualStyleBackColor = true;
            this.btnPickOrDeliverOrServe.Click += new System.EventHandler(this.btnPickOrDeliverOrServe_Click);
            // 
            // btnPrintOrder
            // 
            this.btnPrintOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintOrder.Enabled = false;
            this.btnPrintOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintOrder.Image = global::ElteRio.LinkedPOS.Properties.Resources.print_32x32;
            this.btnPrintOrder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrintOrder.Location = new System.Drawing.Point(451, 0);
            this.btnPrintOrder.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPrintOrder.Name = "btnPrintOrder";
            this.btnPrintOrder.Size = new System.Drawing.Size(84, 61);
            this.btnPrintOrder.TabIndex = 9;
            this.btnPrintOrder.Text = "PRINT";
            this.btnPrintOrder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrintOrder.UseVisualStyleBackColor = true;
            this.btnPrintOrder.Click += new System.EventHandler(this.btnPrintOrder_Click);
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Enabled = false;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Image = global::ElteRio.LinkedPOS.Properties.Resources.refresh_32x32;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClear.Location = new System.Drawing.Point(541, 0);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(84, 61);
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
            this.btnVoid.Location = new System.Drawing.Point(699, 0);
            this.btnVoid.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Size = new System.Drawing.Size(84, 61);
            this.btnVoid.TabIndex = 2;
            this.btnVoid.Text = "VOID";
            this.btnVoid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVoid.UseVisualStyleBackColor = true;
            this.btnVoid.Click += new System.EventHandler(this.btnVoid_Click);
            // 
            // btnPrintKOT
            // 
            this.btnPrintKOT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintKOT.Enabled = false;
            this.btnPrintKOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintKOT.Image = global::ElteRio.LinkedPOS.Properties.Resources.print_32x32;
            this.btnPrintKOT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrintKOT.Location = new System.Drawing.Point(336, 0);
            this.btnPrintKOT.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnPrintKOT.Name = "btnPrintKOT";
            this.btnPrintKOT.Size = new System.Drawing.Size(104, 61);
            this.btnPrintKOT.TabIndex = 6;
            this.btnPrintKOT.Tag = "";
            this.btnPrintKOT.Text = "PRINT_KOT";
            this.btnPrintKOT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrintKOT.UseVisualStyleBackColor = true;
            this.btnPrintKOT.Click += new System.EventHandler(this.btnPrintKOT_Click);
            // 
            // RestaurantSaleOrderControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RestaurantSaleOrderControl2";
            this.Size = new System.Drawing.Size(850, 483);
            this.Load += new System.EventHandler(this.RestuSaleOrderControl_Load);
            this.FontChanged += new System.EventHandler(this.RestuSaleOrderControl_FontChanged);
            this.SizeChanged += new System.EventHandler(this.RestuSaleOrderControl_SizeChanged);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblMenu.ResumeLayout(false);
            this.tblMenu.PerformLayout();
            this.pnlModifiers.ResumeLayout(false);
            this.tblModifiers.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitterMain;
        private System.Windows.Forms.TableLayoutPanel tblMenu;
        private ElteRio.Windows.TabControlEx tabCtrlAllMenus;
        private ElteRio.Windows.ButtonFlat btnNO;
        private ElteRio.Windows.ButtonFlat btnLIGHT;
        private ElteRio.Windows.ButtonFlat btnEXTRA;
        private ElteRio.Windows.ButtonFlat btnADD;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.PanelEx pnlButtons;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private System.Windows.Forms.Button btnVoid;
        private System.Windows.Forms.Button btnPrepare;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrintKOT;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPickOrDeliverOrServe;
        private System.Windows.Forms.Button btnPrintOrder;
        private ElteRio.Windows.PanelEx pnlModifiers;
        private System.Windows.Forms.TableLayoutPanel tblModifiers;
        private System.Windows.Forms.Button btnFlipMenu;
        private ElteRio.Windows.Heading1 lblMenuName;
        private ElteRio.Windows.ButtonFlat btnFREE;
        private RestuOrderGrid ctrlRestuOrderGrid;
        private System.Windows.Forms.Button btnSwitchUser;
    }
}
