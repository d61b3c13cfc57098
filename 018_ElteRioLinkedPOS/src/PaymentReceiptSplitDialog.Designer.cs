namespace ElteRio.LinkedPOS
{
    partial class PaymentReceiptSplitDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.ctrlTabEqualAndSplitPayments = new ElteRio.Windows.TabControlEx();
            this.tabEqualSplit = new System.Windows.Forms.TabPage();
            this.pnlTabEqualSplit = new ElteRio.Windows.PanelEx();
            this.tblEqualSplit = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEqualSplitPaymentWrapper = new System.Windows.Forms.Panel();
            this.tblEqualSplitButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnEqualSplitClear = new ElteRio.Windows.ButtonFlat();
            this.btnEqualSplitClose = new ElteRio.Windows.ButtonFlat();
            this.btnEqualSplitComplete = new ElteRio.Windows.ButtonFlat();
            this.ctrlEqualSplitSummary = new SplittedOrderTotalControl();
            this.toolbarEqualSplit = new System.Windows.Forms.ToolStrip();
            this.lblEqualSplitGuests = new System.Windows.Forms.ToolStripLabel();
            this.btnEqualSplitRemoveGuest = new System.Windows.Forms.ToolStripButton();
            this.lblEqualSplitGuestCount = new System.Windows.Forms.ToolStripLabel();
            this.btnEqualSplitAddGuest = new System.Windows.Forms.ToolStripButton();
            this.tabItemsSplit = new System.Windows.Forms.TabPage();
            this.tblTabItemsSplitMain = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlItemsSplitSummary = new SplittedOrderTotalControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnItemsSplitClear = new ElteRio.Windows.ButtonFlat();
            this.btnItemsSplitClose = new ElteRio.Windows.ButtonFlat();
            this.btnItemsSplitComplete = new ElteRio.Windows.ButtonFlat();
            this.splitterItemsSplit = new System.Windows.Forms.SplitContainer();
            this.tblRestuOrderItemListWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.pnlChargesWarpper = new System.Windows.Forms.Panel();
            this.lblCharges = new System.Windows.Forms.Label();
            this.lblChargesAmount = new System.Windows.Forms.Label();
            this.dgvRestuOrder = new System.Windows.Forms.DataGridView();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTipWarpper = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblTipAmount = new System.Windows.Forms.Label();
            this.pnlTaxWarpper = new System.Windows.Forms.Panel();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.tblItemsSplittedBills = new System.Windows.Forms.TableLayoutPanel();
            this.toolbarItemsSplit = new System.Windows.Forms.ToolStrip();
            this.lblItemsSplitGuests = new System.Windows.Forms.ToolStripLabel();
            this.btnItemsSplitRemoveGuest = new System.Windows.Forms.ToolStripButton();
            this.lblItemsSplitGuestCount = new System.Windows.Forms.ToolStripLabel();
            this.btnItemsSplitAddGuest = new System.Windows.Forms.ToolStripButton();
            this.pnlBillSplitbuttons = new ElteRio.Windows.PanelEx();
            this.tblMoveLeftRightButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddToItemSplitPayment = new System.Windows.Forms.Button();
            this.ctrlTabSplittedPayments = new ElteRio.Windows.TabControlEx();
            this.tblMain.SuspendLayout();
            this.ctrlTabEqualAndSplitPayments.SuspendLayout();
            this.tabEqualSplit.SuspendLayout();
            this.pnlTabEqualSplit.SuspendLayout();
            this.tblEqualSplit.SuspendLayout();
            this.tblEqualSplitButtons.SuspendLayout();
            this.toolbarEqualSplit.SuspendLayout();
            this.tabItemsSplit.SuspendLayout();
            this.tblTabItemsSplitMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemsSplit)).BeginInit();
            this.splitterItemsSplit.Panel1.SuspendLayout();
            this.splitterItemsSplit.Panel2.SuspendLayout();
            this.splitterItemsSplit.SuspendLayout();
            this.tblRestuOrderItemListWrapper.SuspendLayout();
            this.pnlChargesWarpper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).BeginInit();
            this.pnlTipWarpper.SuspendLayout();
            this.pnlTaxWarpper.SuspendLayout();
            this.tblItemsSplittedBills.SuspendLayout();
            this.toolbarItemsSplit.SuspendLayout();
            this.pnlBillSplitbuttons.SuspendLayout();
            this.tblMoveLeftRightButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.ctrlTabEqualAndSplitPayments, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(823, 575);
            this.tblMain.TabIndex = 2;
            // 
            // lblHeading
            // 
            this.lblHeading._DisplayText = "Walk-In Customer";
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading._TranslationEnabled = false;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(823, 35);
            this.lblHeading.TabIndex = 3;
            this.lblHeading.Text = "Walk-In Customer";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlTabEqualAndSplitPayments
            // 
            this.ctrlTabEqualAndSplitPayments._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabEqualAndSplitPayments._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabEqualAndSplitPayments.Controls.Add(this.tabEqualSplit);
            this.ctrlTabEqualAndSplitPayments.Controls.Add(this.tabItemsSplit);
            this.ctrlTabEqualAndSplitPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabEqualAndSplitPayments.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabEqualAndSplitPayments.ItemSize = new System.Drawing.Size(300, 45);
            this.ctrlTabEqualAndSplitPayments.Location = new System.Drawing.Point(3, 38);
            this.ctrlTabEqualAndSplitPayments.Name = "ctrlTabEqualAndSplitPayments";
            this.ctrlTabEqualAndSplitPayments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabEqualAndSplitPayments.SelectedIndex = 0;
            this.ctrlTabEqualAndSplitPayments.Size = new System.Drawing.Size(817, 534);
            this.ctrlTabEqualAndSplitPayments.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabEqualAndSplitPayments.TabIndex = 0;
            this.ctrlTabEqualAndSplitPayments.SelectedIndexChanged += new System.EventHandler(this.ctrlTabSplit_SelectedIndexChanged);
            // 
            // tabEqualSplit
            // 
            this.tabEqualSplit.Controls.Add(this.pnlTabEqualSplit);
            this.tabEqualSplit.Location = new System.Drawing.Point(4, 49);
            this.tabEqualSplit.Margin = new System.Windows.Forms.Padding(0);
            this.tabEqualSplit.Name = "tabEqualSplit";
            this.tabEqualSplit.Size = new System.Drawing.Size(809, 481);
            this.tabEqualSplit.TabIndex = 0;
            this.tabEqualSplit.Text = "EQUAL_SPLIT";
            this.tabEqualSplit.UseVisualStyleBackColor = true;
            // 
            // pnlTabEqualSplit
            // 
            this.pnlTabEqualSplit.Controls.Add(this.tblEqualSplit);
            this.pnlTabEqualSplit.Controls.Add(this.toolbarEqualSplit);
            this.pnlTabEqualSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabEqualSplit.Location = new System.Drawing.Point(0, 0);
            this.pnlTabEqualSplit.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTabEqualSplit.Name = "pnlTabEqualSplit";
            this.pnlTabEqualSplit.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTabEqualSplit.Size = new System.Drawing.Size(809, 481);
            this.pnlTabEqualSplit.TabIndex = 0;
            // 
            // tblEqualSplit
            // 
            this.tblEqualSplit.ColumnCount = 1;
            this.tblEqualSplit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEqualSplit.Controls.Add(this.pnlEqualSplitPaymentWrapper, 0, 0);
            this.tblEqualSplit.Controls.Add(this.tblEqualSplitButtons, 0, 2);
            this.tblEqualSplit.Controls.Add(this.ctrlEqualSplitSummary, 0, 1);
            this.tblEqualSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblEqualSplit.Location = new System.Drawing.Point(2, 42);
            this.tblEqualSplit.Name = "tblEqualSplit";
            this.tblEqualSplit.RowCount = 3;
            this.tblEqualSplit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEqualSplit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblEqualSplit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblEqualSplit.Size = new System.Drawing.Size(805, 437);
            this.tblEqualSplit.TabIndex = 1;
            // 
            // pnlEqualSplitPaymentWrapper
            // 
            this.pnlEqualSplitPaymentWrapper.AutoScroll = true;
            this.pnlEqualSplitPaymentWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEqualSplitPaymentWrapper.Location = new System.Drawing.Point(0, 0);
            this.pnlEqualSplitPaymentWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEqualSplitPaymentWrapper.Name = "pnlEqualSplitPaymentWrapper";
            this.pnlEqualSplitPaymentWrapper.Padding = new System.Windows.Forms.Padding(3);
            this.pnlEqualSplitPaymentWrapper.Size = new System.Drawing.Size(805, 347);
            this.pnlEqualSplitPaymentWrapper.TabIndex = 2;
            // 
            // tblEqualSplitButtons
            // 
            this.tblEqualSplitButtons.ColumnCount = 4;
            this.tblEqualSplitButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tblEqualSplitButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEqualSplitButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tblEqualSplitButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tblEqualSplitButtons.Controls.Add(this.btnEqualSplitClear, 2, 0);
            this.tblEqualSplitButtons.Controls.Add(this.btnEqualSplitClose, 3, 0);
            this.tblEqualSplitButtons.Controls.Add(this.btnEqualSplitComplete, 0, 0);
            this.tblEqualSplitButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblEqualSplitButtons.Location = new System.Drawing.Point(0, 387);
            this.tblEqualSplitButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblEqualSplitButtons.Name = "tblEqualSplitButtons";
            this.tblEqualSplitButtons.RowCount = 1;
            this.tblEqualSplitButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEqualSplitButtons.Size = new System.Drawing.Size(805, 50);
            this.tblEqualSplitButtons.TabIndex = 4;
            // 
            // btnEqualSplitClear
            // 
            this.btnEqualSplitClear._BorderRadius = 10;
            this.btnEqualSplitClear._ButtonType = ElteRio.Windows.enButtonType.Warning;
            this.btnEqualSplitClear._DisplayText = "";
            this.btnEqualSplitClear._WrapText = false;
            this.btnEqualSplitClear.BackColor = System.Drawing.Color.Transparent;
            this.btnEqualSplitClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEqualSplitClear.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEqualSplitClear.ForeColor = System.Drawing.SystemColors.Info;
            this.btnEqualSplitClear.Location = new System.Drawing.Point(471, 2);
            this.btnEqualSplitClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnEqualSplitClear.Name = "btnEqualSplitClear";
            this.btnEqualSplitClear.Size = new System.Drawing.Size(164, 46);
            this.btnEqualSplitClear.TabIndex = 25;
            this.btnEqualSplitClear.Text = "CLEAR";
            this.btnEqualSplitClear.UseVisualStyleBackColor = false;
            this.btnEqualSplitClear.Click += new System.EventHandler(this.btnEqualSplitClear_Click);
            // 
            // btnEqualSplitClose
            // 
            this.btnEqualSplitClose._BorderRadius = 10;
            this.btnEqualSplitClose._ButtonType = ElteRio.Windows.enButtonType.Danger;
            this.btnEqualSplitClose._DisplayText = "";
            this.btnEqualSplitClose._WrapText = false;
            this.btnEqualSplitClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEqualSplitClose.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEqualSplitClose.Location = new System.Drawing.Point(639, 2);
            this.btnEqualSplitClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnEqualSplitClose.Name = "btnEqualSplitClose";
            this.btnEqualSplitClose.Size = new System.Drawing.Size(164, 46);
            this.btnEqualSplitClose.TabIndex = 24;
            this.btnEqualSplitClose.Text = "CLOSE";
            this.btnEqualSplitClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEqualSplitClose.UseVisualStyleBackColor = true;
            this.btnEqualSplitClose.Click += new System.EventHandler(this.btnEqualSplitClose_Click);
            // 
            // btnEqualSplitComplete
            // 
            this.btnEqualSplitComplete._BorderRadius = 10;
            this.btnEqualSplitComplete._ButtonType = ElteRio.Windows.enButtonType.Warning;
            this.btnEqualSplitComplete._DisplayText = "";
            this.btnEqualSplitComplete._WrapText = false;
            this.btnEqualSplitComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEqualSplitComplete.Enabled = false;
            this.btnEqualSplitComplete.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEqualSplitComplete.Location = new System.Drawing.Point(2, 2);
            this.btnEqualSplitComplete.Margin = new System.Windows.Forms.Padding(2);
            this.btnEqualSplitComplete.Name = "btnEqualSplitComplete";
            this.btnEqualSplitComplete.Size = new System.Drawing.Size(286, 46);
            this.btnEqualSplitComplete.TabIndex = 23;
            this.btnEqualSplitComplete.Text = "COMPLETE";
            this.btnEqualSplitComplete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEqualSplitComplete.UseVisualStyleBackColor = true;
            this.btnEqualSplitComplete.Click += new System.EventHandler(this.btnEqualSplitComplete_Click);
            // 
            // ctrlEqualSplitSummary
            // 
            this.ctrlEqualSplitSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.ctrlEqualSplitSummary.BalanceAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            this.ctrlEqualSplitSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEqualSplitSummary.Location = new System.Drawing.Point(0, 347);
            this.ctrlEqualSplitSummary.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlEqualSplitSummary.Name = "ctrlEqualSplitSummary";
            this.ctrlEqualSplitSummary.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlEqualSplitSummary.PaidAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            this.ctrlEqualSplitSummary.Size = new System.Drawing.Size(805, 40);
            this.ctrlEqualSplitSummary.TabIndex = 5;
            this.ctrlEqualSplitSummary.TotalAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            // 
            // toolbarEqualSplit
            // 
            this.toolbarEqualSplit.AutoSize = false;
            this.toolbarEqualSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblEqualSplitGuests,
            this.btnEqualSplitRemoveGuest,
            this.lblEqualSplitGuestCount,
            this.btnEqualSplitAddGuest});
            this.toolbarEqualSplit.Location = new System.Drawing.Point(2, 2);
            this.toolbarEqualSplit.Name = "toolbarEqualSplit";
            this.toolbarEqualSplit.Size = new System.Drawing.Size(805, 40);
            this.toolbarEqualSplit.TabIndex = 0;
            this.toolbarEqualSplit.Text = "toolStrip1";
            // 
            // lblEqualSplitGuests
            // 
            this.lblEqualSplitGuests.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEqualSplitGuests.Name = "lblEqualSplitGuests";
            this.lblEqualSplitGuests.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblEqualSplitGuests.Size = new System.Drawing.Size(110, 37);
            this.lblEqualSplitGuests.Text = "GUESTS";
            // 
            // btnEqualSplitRemoveGuest
            // 
            this.btnEqualSplitRemoveGuest.AutoSize = false;
            this.btnEqualSplitRemoveGuest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEqualSplitRemoveGuest.Font = new System.Drawing.Font("Segoe UI", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEqualSplitRemoveGuest.Image = global::ElteRio.LinkedPOS.Properties.Resources.remove_32x32;
            this.btnEqualSplitRemoveGuest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEqualSplitRemoveGuest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEqualSplitRemoveGuest.Name = "btnEqualSplitRemoveGuest";
            this.btnEqualSplitRemoveGuest.Size = new System.Drawing.Size(47, 47);
            this.btnEqualSplitRemoveGuest.Click += new System.EventHandler(this.btnEqualSplitRemoveGuest_Click);
            // 
            // lblEqualSplitGuestCount
            // 
            this.lblEqualSplitGuestCount.AutoSize = false;
            this.lblEqualSplitGuestCount.BackColor = System.Drawing.Color.White;
            this.lblEqualSplitGuestCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblEqualSplitGuestCount.Font = new System.Drawing.Font("Arial", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEqualSplitGuestCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblEqualSplitGuestCount.Name = "lblEqualSplitGuestCount";
            this.lblEqualSplitGuestCount.Size = new System.Drawing.Size(60, 47);
            this.lblEqualSplitGuestCount.Text = "2";
            // 
            // btnEqualSplitAddGuest
            // 
            this.btnEqualSplitAddGuest.AutoSize = false;
            this.btnEqualSplitAddGuest.BackColor = System.Drawing.Color.Transparent;
            this.btnEqualSplitAddGuest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEqualSplitAddGuest.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEqualSplitAddGuest.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_32x32;
            this.btnEqualSplitAddGuest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEqualSplitAddGuest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEqualSplitAddGuest.Name = "btnEqualSplitAddGuest";
            this.btnEqualSplitAddGuest.Size = new System.Drawing.Size(47, 47);
            this.btnEqualSplitAddGuest.Click += new System.EventHandler(this.btnEqualSplitAddGuest_Click);
            // 
            // tabItemsSplit
            // 
            this.tabItemsSplit.Controls.Add(this.tblTabItemsSplitMain);
            this.tabItemsSplit.Location = new System.Drawing.Point(4, 49);
            this.tabItemsSplit.Margin = new System.Windows.Forms.Padding(0);
            this.tabItemsSplit.Name = "tabItemsSplit";
            this.tabItemsSplit.Size = new System.Drawing.Size(809, 481);
            this.tabItemsSplit.TabIndex = 1;
            this.tabItemsSplit.Text = "ITEMS_SPLIT";
            this.tabItemsSplit.UseVisualStyleBackColor = true;
            // 
            // tblTabItemsSplitMain
            // 
            this.tblTabItemsSplitMain.ColumnCount = 1;
            this.tblTabItemsSplitMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabItemsSplitMain.Controls.Add(this.ctrlItemsSplitSummary, 0, 1);
            this.tblTabItemsSplitMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tblTabItemsSplitMain.Controls.Add(this.splitterItemsSplit, 0, 0);
            this.tblTabItemsSplitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabItemsSplitMain.Location = new System.Drawing.Point(0, 0);
            this.tblTabItemsSplitMain.Name = "tblTabItemsSplitMain";
            this.tblTabItemsSplitMain.RowCount = 3;
            this.tblTabItemsSplitMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabItemsSplitMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblTabItemsSplitMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblTabItemsSplitMain.Size = new System.Drawing.Size(809, 481);
            this.tblTabItemsSplitMain.TabIndex = 2;
            // 
            // ctrlItemsSplitSummary
            // 
            this.ctrlItemsSplitSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.ctrlItemsSplitSummary.BalanceAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            this.ctrlItemsSplitSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlItemsSplitSummary.Location = new System.Drawing.Point(0, 391);
            this.ctrlItemsSplitSummary.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlItemsSplitSummary.Name = "ctrlItemsSplitSummary";
            this.ctrlItemsSplitSummary.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlItemsSplitSummary.PaidAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            this.ctrlItemsSplitSummary.Size = new System.Drawing.Size(809, 40);
            this.ctrlItemsSplitSummary.TabIndex = 6;
            this.ctrlItemsSplitSummary.TotalAmount = new decimal(new int[] { 0, 0, 0, 65536 });
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableLayoutPanel1.Controls.Add(this.btnItemsSplitClear, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnItemsSplitClose, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnItemsSplitComplete, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 431);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(809, 50);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // btnItemsSplitClear
            // 
            this.btnItemsSplitClear._BorderRadius = 10;
            this.btnItemsSplitClear._ButtonType = ElteRio.Windows.enButtonType.Warning;
            this.btnItemsSplitClear._DisplayText = "";
            this.btnItemsSplitClear._WrapText = false;
            this.btnItemsSplitClear.BackColor = System.Drawing.Color.Transparent;
            this.btnItemsSplitClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnItemsSplitClear.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemsSplitClear.ForeColor = System.Drawing.SystemColors.Info;
            this.btnItemsSplitClear.Location = new System.Drawing.Point(475, 2);
            this.btnItemsSplitClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnItemsSplitClear.Name = "btnItemsSplitClear";
            this.btnItemsSplitClear.Size = new System.Drawing.Size(164, 46);
            this.btnItemsSplitClear.TabIndex = 25;
            this.btnItemsSplitClear.Text = "CLEAR";
            this.btnItemsSplitClear.UseVisualStyleBackColor = false;
            this.btnItemsSplitClear.Click += new System.EventHandler(this.btnItemsSplitClear_Click);
            // 
            // btnItemsSplitClose
            // 
            this.btnItemsSplitClose._BorderRadius = 10;
            this.btnItemsSplitClose._ButtonType = ElteRio.Windows.enButtonType.Danger;
            this.btnItemsSplitClose._DisplayText = "";
            this.btnItemsSplitClose._WrapText = false;
            this.btnItemsSplitClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnItemsSplitClose.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemsSplitClose.Location = new System.Drawing.Point(643, 2);
            this.btnItemsSplitClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnItemsSplitClose.Name = "btnItemsSplitClose";
            this.btnItemsSplitClose.Size = new System.Drawing.Size(164, 46);
            this.btnItemsSplitClose.TabIndex = 24;
            this.btnItemsSplitClose.Text = "CLOSE";
            this.btnItemsSplitClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnItemsSplitClose.UseVisualStyleBackColor = true;
            this.btnItemsSplitClose.Click += new System.EventHandler(this.btnItemsSplitClose_Click);
            // 
            // btnItemsSplitComplete
            // 
            this.btnItemsSplitComplete._BorderRadius = 10;
            this.btnItemsSplitComplete._ButtonType = ElteRio.Windows.enButtonType.Warning;
            this.btnItemsSplitComplete._DisplayText = "";
            this.btnItemsSplitComplete._WrapText = false;
            this.btnItemsSplitComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnItemsSplitComplete.Enabled = false;
            this.btnItemsSplitComplete.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemsSplitComplete.Location = new System.Drawing.Point(2, 2);
            this.btnItemsSplitComplete.Margin = new System.Windows.Forms.Padding(2);
            this.btnItemsSplitComplete.Name = "btnItemsSplitComplete";
            this.btnItemsSplitComplete.Size = new System.Drawing.Size(286, 46);
            this.btnItemsSplitComplete.TabIndex = 23;
            this.btnItemsSplitComplete.Text = "COMPLETE";
            this.btnItemsSplitComplete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnItemsSplitComplete.UseVisualStyleBackColor = true;
            this.btnItemsSplitComplete.Click += new System.EventHandler(this.btnItemsSplitComplete_Click);
            // 
            // splitterItemsSplit
            // 
            this.splitterItemsSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterItemsSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterItemsSplit.Location = new System.Drawing.Point(0, 0);
            this.splitterItemsSplit.Margin = new System.Windows.Forms.Padding(0);
            this.splitterItemsSplit.Name = "splitterItemsSplit";
            // 
            // splitterItemsSplit.Panel1
            // 
            this.splitterItemsSplit.Panel1.Controls.Add(this.tblRestuOrderItemListWrapper);
            // 
            // splitterItemsSplit.Panel2
            // 
            this.splitterItemsSplit.Panel2.Controls.Add(this.tblItemsSplittedBills);
            this.splitterItemsSplit.Size = new System.Drawing.Size(809, 391);
            this.splitterItemsSplit.SplitterDistance = 310;
            this.splitterItemsSplit.TabIndex = 1;
            // 
            // tblRestuOrderItemListWrapper
            // 
            this.tblRestuOrderItemListWrapper.ColumnCount = 1;
            this.tblRestuOrderItemListWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRestuOrderItemListWrapper.Controls.Add(this.pnlChargesWarpper, 0, 3);
            this.tblRestuOrderItemListWrapper.Controls.Add(this.dgvRestuOrder, 0, 0);
            this.tblRestuOrderItemListWrapper.Controls.Add(this.pnlTipWarpper, 0, 2);
            this.tblRestuOrderItemListWrapper.Controls.Add(this.pnlTaxWarpper, 0, 1);
            this.tblRestuOrderItemListWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRestuOrderItemListWrapper.Location = new System.Drawing.Point(0, 0);
            this.tblRestuOrderItemListWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tblRestuOrderItemListWrapper.Name = "tblRestuOrderItemListWrapper";
            this.tblRestuOrderItemListWrapper.RowCount = 4;
            this.tblRestuOrderItemListWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRestuOrderItemListWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblRestuOrderItemListWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblRestuOrderItemListWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblRestuOrderItemListWrapper.Size = new System.Drawing.Size(308, 389);
            this.tblRestuOrderItemListWrapper.TabIndex = 2;
            this.tblRestuOrderItemListWrapper.SizeChanged += new System.EventHandler(this.tblRestuOrderItemListWrapper_SizeChanged);
            // 
            // pnlChargesWarpper
            // 
            this.pnlChargesWarpper.Controls.Add(this.lblCharges);
            this.pnlChargesWarpper.Controls.Add(this.lblChargesAmount);
            this.pnlChargesWarpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChargesWarpper.Location = new System.Drawing.Point(0, 365);
            this.pnlChargesWarpper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChargesWarpper.Name = "pnlChargesWarpper";
            this.pnlChargesWarpper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlChargesWarpper.Size = new System.Drawing.Size(308, 24);
            this.pnlChargesWarpper.TabIndex = 4;
            // 
            // lblCharges
            // 
            this.lblCharges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCharges.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCharges.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharges.Location = new System.Drawing.Point(1, 1);
            this.lblCharges.Margin = new System.Windows.Forms.Padding(0);
            this.lblCharges.Name = "lblCharges";
            this.lblCharges.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblCharges.Size = new System.Drawing.Size(220, 22);
            this.lblCharges.TabIndex = 1;
            this.lblCharges.Text = "DELIVERY_CHARGES";
            this.lblCharges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChargesAmount
            // 
            this.lblChargesAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChargesAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblChargesAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblChargesAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChargesAmount.Location = new System.Drawing.Point(221, 1);
            this.lblChargesAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lblChargesAmount.Name = "lblChargesAmount";
            this.lblChargesAmount.Size = new System.Drawing.Size(86, 22);
            this.lblChargesAmount.TabIndex = 0;
            this.lblChargesAmount.Text = "0.00";
            this.lblChargesAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvRestuOrder
            // 
            this.dgvRestuOrder.AllowUserToAddRows = false;
            this.dgvRestuOrder.AllowUserToDeleteRows = false;
            this.dgvRestuOrder.AllowUserToResizeColumns = false;
            this.dgvRestuOrder.AllowUserToResizeRows = false;
            this.dgvRestuOrder.BackgroundColor = System.Drawing.Color.White;
            this.dgvRestuOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRestuOrder.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvRestuOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRestuOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRestuOrder.ColumnHeadersHeight = 26;
            this.dgvRestuOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemName,
            this.colQuantity,
            this.colPrice});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRestuOrder.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRestuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRestuOrder.Location = new System.Drawing.Point(1, 1);
            this.dgvRestuOrder.Margin = new System.Windows.Forms.Padding(1);
            this.dgvRestuOrder.MultiSelect = false;
            this.dgvRestuOrder.Name = "dgvRestuOrder";
            this.dgvRestuOrder.ReadOnly = true;
            this.dgvRestuOrder.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvRestuOrder.RowHeadersVisible = false;
            this.dgvRestuOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvRestuOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRestuOrder.Size = new System.Drawing.Size(306, 315);
            this.dgvRestuOrder.TabIndex = 1;
            this.dgvRestuOrder.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvRestuOrder_RowsAdded);
            this.dgvRestuOrder.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvRestuOrder_RowsRemoved);
            this.dgvRestuOrder.SizeChanged += new System.EventHandler(this.dgvRestuOrder_SizeChanged);
            this.dgvRestuOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRestuOrder_MouseDown);
            // 
            // colItemName
            // 
            this.colItemName.Frozen = true;
            this.colItemName.HeaderText = "NAME";
            this.colItemName.MinimumWidth = 100;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemName.Width = 150;
            // 
            // colQuantity
            // 
            this.colQuantity.HeaderText = "QTY";
            this.colQuantity.MinimumWidth = 50;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colQuantity.Width = 65;
            // 
            // colPrice
            // 
            this.colPrice.HeaderText = "PRICE";
            this.colPrice.MinimumWidth = 70;
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrice.Width = 80;
            // 
            // pnlTipWarpper
            // 
            this.pnlTipWarpper.Controls.Add(this.lblTip);
            this.pnlTipWarpper.Controls.Add(this.lblTipAmount);
            this.pnlTipWarpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTipWarpper.Location = new System.Drawing.Point(0, 341);
            this.pnlTipWarpper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTipWarpper.Name = "pnlTipWarpper";
            this.pnlTipWarpper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTipWarpper.Size = new System.Drawing.Size(308, 24);
            this.pnlTipWarpper.TabIndex = 2;
            // 
            // lblTip
            // 
            this.lblTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTip.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTip.Location = new System.Drawing.Point(1, 1);
            this.lblTip.Margin = new System.Windows.Forms.Padding(0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblTip.Size = new System.Drawing.Size(220, 22);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "TIP";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTipAmount
            // 
            this.lblTipAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTipAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTipAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTipAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipAmount.Location = new System.Drawing.Point(221, 1);
            this.lblTipAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lblTipAmount.Name = "lblTipAmount";
            this.lblTipAmount.Size = new System.Drawing.Size(86, 22);
            this.lblTipAmount.TabIndex = 0;
            this.lblTipAmount.Text = "0.00";
            this.lblTipAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTaxWarpper
            // 
            this.pnlTaxWarpper.Controls.Add(this.lblTax);
            this.pnlTaxWarpper.Controls.Add(this.lblTaxAmount);
            this.pnlTaxWarpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxWarpper.Location = new System.Drawing.Point(0, 317);
            this.pnlTaxWarpper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTaxWarpper.Name = "pnlTaxWarpper";
            this.pnlTaxWarpper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTaxWarpper.Size = new System.Drawing.Size(308, 24);
            this.pnlTaxWarpper.TabIndex = 3;
            // 
            // lblTax
            // 
            this.lblTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTax.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(1, 1);
            this.lblTax.Margin = new System.Windows.Forms.Padding(0);
            this.lblTax.Name = "lblTax";
            this.lblTax.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblTax.Size = new System.Drawing.Size(220, 22);
            this.lblTax.TabIndex = 2;
            this.lblTax.Text = "TAX";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTaxAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTaxAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTaxAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmount.Location = new System.Drawing.Point(221, 1);
            this.lblTaxAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(86, 22);
            this.lblTaxAmount.TabIndex = 1;
            this.lblTaxAmount.Text = "0.00";
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblItemsSplittedBills
            // 
            this.tblItemsSplittedBills.ColumnCount = 2;
            this.tblItemsSplittedBills.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblItemsSplittedBills.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemsSplittedBills.Controls.Add(this.toolbarItemsSplit, 1, 0);
            this.tblItemsSplittedBills.Controls.Add(this.pnlBillSplitbuttons, 0, 1);
            this.tblItemsSplittedBills.Controls.Add(this.ctrlTabSplittedPayments, 1, 1);
            this.tblItemsSplittedBills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemsSplittedBills.Location = new System.Drawing.Point(0, 0);
            this.tblItemsSplittedBills.Name = "tblItemsSplittedBills";
            this.tblItemsSplittedBills.RowCount = 2;
            this.tblItemsSplittedBills.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblItemsSplittedBills.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemsSplittedBills.Size = new System.Drawing.Size(493, 389);
            this.tblItemsSplittedBills.TabIndex = 0;
            // 
            // toolbarItemsSplit
            // 
            this.toolbarItemsSplit.AutoSize = false;
            this.toolbarItemsSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblItemsSplitGuests,
            this.btnItemsSplitRemoveGuest,
            this.lblItemsSplitGuestCount,
            this.btnItemsSplitAddGuest});
            this.toolbarItemsSplit.Location = new System.Drawing.Point(65, 0);
            this.toolbarItemsSplit.Name = "toolbarItemsSplit";
            this.toolbarItemsSplit.Size = new System.Drawing.Size(428, 40);
            this.toolbarItemsSplit.TabIndex = 2;
            // 
            // lblItemsSplitGuests
            // 
            this.lblItemsSplitGuests.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemsSplitGuests.Name = "lblItemsSplitGuests";
            this.lblItemsSplitGuests.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblItemsSplitGuests.Size = new System.Drawing.Size(122, 37);
            this.lblItemsSplitGuests.Text = "GUESTS";
            // 
            // btnItemsSplitRemoveGuest
            // 
            this.btnItemsSplitRemoveGuest.AutoSize = false;
            this.btnItemsSplitRemoveGuest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnItemsSplitRemoveGuest.Enabled = false;
            this.btnItemsSplitRemoveGuest.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemsSplitRemoveGuest.Image = global::ElteRio.LinkedPOS.Properties.Resources.remove_32x32;
            this.btnItemsSplitRemoveGuest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnItemsSplitRemoveGuest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnItemsSplitRemoveGuest.Name = "btnItemsSplitRemoveGuest";
            this.btnItemsSplitRemoveGuest.Size = new System.Drawing.Size(47, 47);
            this.btnItemsSplitRemoveGuest.Click += new System.EventHandler(this.btnItemsSplitRemoveGuest_Click);
            // 
            // lblItemsSplitGuestCount
            // 
            this.lblItemsSplitGuestCount.AutoSize = false;
            this.lblItemsSplitGuestCount.BackColor = System.Drawing.Color.White;
            this.lblItemsSplitGuestCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblItemsSplitGuestCount.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemsSplitGuestCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblItemsSplitGuestCount.Name = "lblItemsSplitGuestCount";
            this.lblItemsSplitGuestCount.Size = new System.Drawing.Size(60, 47);
            this.lblItemsSplitGuestCount.Text = "2";
            // 
            // btnItemsSplitAddGuest
            // 
            this.btnItemsSplitAddGuest.AutoSize = false;
            this.btnItemsSplitAddGuest.BackColor = System.Drawing.Color.Transparent;
            this.btnItemsSplitAddGuest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnItemsSplitAddGuest.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemsSplitAddGuest.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_32x32;
            this.btnItemsSplitAddGuest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnItemsSplitAddGuest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnItemsSplitAddGuest.Name = "btnItemsSplitAddGuest";
            this.btnItemsSplitAddGuest.Size = new System.Drawing.Size(47, 47);
            this.btnItemsSplitAddGuest.Click += new System.EventHandler(this.btnItemsSplitAddGuest_Click);
            // 
            // pnlBillSplitbuttons
            // 
            this.pnlBillSplitbuttons.Controls.Add(this.tblMoveLeftRightButtons);
            this.pnlBillSplitbuttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBillSplitbuttons.Location = new System.Drawing.Point(1, 41);
            this.pnlBillSplitbuttons.Margin = new System.Windows.Forms.Padding(1);
            this.pnlBillSplitbuttons.Name = "pnlBillSplitbuttons";
            this.pnlBillSplitbuttons.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBillSplitbuttons.Size = new System.Drawing.Size(63, 347);
            this.pnlBillSplitbuttons.TabIndex = 0;
            // 
            // tblMoveLeftRightButtons
            // 
            this.tblMoveLeftRightButtons.ColumnCount = 1;
            this.tblMoveLeftRightButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMoveLeftRightButtons.Controls.Add(this.btnAddToItemSplitPayment, 0, 1);
            this.tblMoveLeftRightButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMoveLeftRightButtons.Location = new System.Drawing.Point(2, 2);
            this.tblMoveLeftRightButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblMoveLeftRightButtons.Name = "tblMoveLeftRightButtons";
            this.tblMoveLeftRightButtons.RowCount = 3;
            this.tblMoveLeftRightButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblMoveLeftRightButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblMoveLeftRightButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblMoveLeftRightButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMoveLeftRightButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMoveLeftRightButtons.Size = new System.Drawing.Size(59, 343);
            this.tblMoveLeftRightButtons.TabIndex = 0;
            // 
            // btnAddToItemSplitPayment
            // 
            this.btnAddToItemSplitPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddToItemSplitPayment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddToItemSplitPayment.Image = global::ElteRio.LinkedPOS.Properties.Resources.move_right_blue_48x48;
            this.btnAddToItemSplitPayment.Location = new System.Drawing.Point(1, 114);
            this.btnAddToItemSplitPayment.Margin = new System.Windows.Forms.Padding(1);
            this.btnAddToItemSplitPayment.Name = "btnAddToItemSplitPayment";
            this.btnAddToItemSplitPayment.Size = new System.Drawing.Size(57, 58);
            this.btnAddToItemSplitPayment.TabIndex = 0;
            this.btnAddToItemSplitPayment.UseVisualStyleBackColor = true;
            this.btnAddToItemSplitPayment.Click += new System.EventHandler(this.btnAddToItemSplitPayment_Click);
            // 
            // ctrlTabSplittedPayments
            // 
            this.ctrlTabSplittedPayments._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabSplittedPayments._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabSplittedPayments.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.ctrlTabSplittedPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabSplittedPayments.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabSplittedPayments.ItemSize = new System.Drawing.Size(50, 50);
            this.ctrlTabSplittedPayments.Location = new System.Drawing.Point(65, 40);
            this.ctrlTabSplittedPayments.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabSplittedPayments.Multiline = true;
            this.ctrlTabSplittedPayments.Name = "ctrlTabSplittedPayments";
            this.ctrlTabSplittedPayments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabSplittedPayments.SelectedIndex = 0;
            this.ctrlTabSplittedPayments.Size = new System.Drawing.Size(428, 349);
            this.ctrlTabSplittedPayments.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabSplittedPayments.TabIndex = 1;
            // 
            // PaymentReceiptSplitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(245, 292);
            this.Name = "PaymentReceiptSplitDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT";
            this.Load += new System.EventHandler(this.PaymentReceiptSplitDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.ctrlTabEqualAndSplitPayments.ResumeLayout(false);
            this.tabEqualSplit.ResumeLayout(false);
            this.pnlTabEqualSplit.ResumeLayout(false);
            this.tblEqualSplit.ResumeLayout(false);
            this.tblEqualSplitButtons.ResumeLayout(false);
            this.toolbarEqualSplit.ResumeLayout(false);
            this.toolbarEqualSplit.PerformLayout();
            this.tabItemsSplit.ResumeLayout(false);
            this.tblTabItemsSplitMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitterItemsSplit.Panel1.ResumeLayout(false);
            this.splitterItemsSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemsSplit)).EndInit();
            this.splitterItemsSplit.ResumeLayout(false);
            this.tblRestuOrderItemListWrapper.ResumeLayout(false);
            this.pnlChargesWarpper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).EndInit();
            this.pnlTipWarpper.ResumeLayout(false);
            this.pnlTaxWarpper.ResumeLayout(false);
            this.tblItemsSplittedBills.ResumeLayout(false);
            this.toolbarItemsSplit.ResumeLayout(false);
            this.toolbarItemsSplit.PerformLayout();
            this.pnlBillSplitbuttons.ResumeLayout(false);
            this.tblMoveLeftRightButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.TabControlEx ctrlTabEqualAndSplitPayments;
        private System.Windows.Forms.TabPage tabEqualSplit;
        private System.Windows.Forms.TabPage tabItemsSplit;
        private ElteRio.Windows.PanelEx pnlTabEqualSplit;
        private System.Windows.Forms.ToolStrip toolbarEqualSplit;
        private System.Windows.Forms.ToolStripLabel lblEqualSplitGuests;
        private System.Windows.Forms.ToolStripButton btnEqualSplitRemoveGuest;
        private System.Windows.Forms.ToolStripLabel lblEqualSplitGuestCount;
        private System.Windows.Forms.ToolStripButton btnEqualSplitAddGuest;
        private System.Windows.Forms.TableLayoutPanel tblEqualSplit;
        private System.Windows.Forms.Panel pnlEqualSplitPaymentWrapper;
        private ElteRio.Windows.ButtonFlat btnEqualSplitComplete;
        private System.Windows.Forms.TableLayoutPanel tblEqualSplitButtons;
        private ElteRio.Windows.ButtonFlat btnEqualSplitClose;
        private ElteRio.Windows.ButtonFlat btnEqualSplitClear;
        private SplittedOrderTotalControl ctrlEqualSplitSummary;
        private System.Windows.Forms.SplitContainer splitterItemsSplit;
        private System.Windows.Forms.DataGridView dgvRestuOrder;
        private System.Windows.Forms.TableLayoutPanel tblItemsSplittedBills;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private ElteRio.Windows.PanelEx pnlBillSplitbuttons;
        private System.Windows.Forms.TableLayoutPanel tblMoveLeftRightButtons;
        private System.Windows.Forms.Button btnAddToItemSplitPayment;
        private ElteRio.Windows.TabControlEx ctrlTabSplittedPayments;
        private System.Windows.Forms.TableLayoutPanel tblTabItemsSplitMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ElteRio.Windows.ButtonFlat btnItemsSplitClear;
        private ElteRio.Windows.ButtonFlat btnItemsSplitClose;
        private ElteRio.Windows.ButtonFlat btnItemsSplitComplete;
        private SplittedOrderTotalControl ctrlItemsSplitSummary;
        private System.Windows.Forms.ToolStrip toolbarItemsSplit;
        private System.Windows.Forms.ToolStripLabel lblItemsSplitGuests;
        private System.Windows.Forms.ToolStripButton btnItemsSplitRemoveGuest;
        private System.Windows.Forms.ToolStripLabel lblItemsSplitGuestCount;
        private System.Windows.Forms.ToolStripButton btnItemsSplitAddGuest;
        private System.Windows.Forms.TableLayoutPanel tblRestuOrderItemListWrapper;
        private System.Windows.Forms.Panel pnlTipWarpper;
        private System.Windows.Forms.Label lblTipAmount;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel pnlTaxWarpper;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.Panel pnlChargesWarpper;
        private System.Windows.Forms.Label lblCharges;
        private System.Windows.Forms.Label lblChargesAmount;
    }
}
