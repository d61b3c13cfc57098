/*
 * Builds the payment dialog's normal, split and foreign-currency tabs and wires control events to
 * handlers.
 */
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantPaymentDialog : ThemedForm
    {
        /// <summary>
        /// Layouts are suspended before configuration and resumed at the end, so children get
        /// placed in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblClearCloseOk = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancelNormal = new ElteRio.Windows.ButtonFlat();
            this.btnClearNormal = new ElteRio.Windows.ButtonFlat();
            this.btnCompleteNormal = new ElteRio.Windows.ButtonFlat();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.ctrlTabMain = new ElteRio.Windows.TabControlEx();
            this.tabNormal = new System.Windows.Forms.TabPage();
            this.pnlTabNormal = new ElteRio.Windows.PanelEx();
            this.tblNormalPayment = new System.Windows.Forms.TableLayoutPanel();
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.tblSections = new System.Windows.Forms.TableLayoutPanel();
            this.pnlNumPadWrapper = new ElteRio.Windows.PanelEx();
            this.tblNumPad = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlNumScreen = new System.Windows.Forms.Panel();
            this.lblNumScreen = new ElteRio.Windows.LabelBordered();
            this.tblNumKeys = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btn10 = new ElteRio.Windows.ButtonFlat();
            this.btn20 = new ElteRio.Windows.ButtonFlat();
            this.btn50 = new ElteRio.Windows.ButtonFlat();
            this.btn100 = new ElteRio.Windows.ButtonFlat();
            this.btn500 = new ElteRio.Windows.ButtonFlat();
            this.btn1000 = new ElteRio.Windows.ButtonFlat();
            this.btn5000 = new ElteRio.Windows.ButtonFlat();
            this.btnDueAmount = new ElteRio.Windows.ButtonFlat();
            this.btn7 = new ElteRio.Windows.ButtonFlat();
            this.btn4 = new ElteRio.Windows.ButtonFlat();
            this.btn1 = new ElteRio.Windows.ButtonFlat();
            this.btn9 = new ElteRio.Windows.ButtonFlat();
            this.btn8 = new ElteRio.Windows.ButtonFlat();
            this.btn6 = new ElteRio.Windows.ButtonFlat();
            this.btn5 = new ElteRio.Windows.ButtonFlat();
            this.btn3 = new ElteRio.Windows.ButtonFlat();
            this.btn2 = new ElteRio.Windows.ButtonFlat();
            this.btn00 = new ElteRio.Windows.ButtonFlat();
            this.btnDot = new ElteRio.Windows.ButtonFlat();
            this.btn0 = new ElteRio.Windows.ButtonFlat();
            this.pnlPaymentModes = new ElteRio.Windows.PanelEx();
            this.tblPaymentModes = new System.Windows.Forms.TableLayoutPanel();
            this.tblPaid = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalValue = new ElteRio.Windows.LabelBordered();
            this.lblTotalCaption = new System.Windows.Forms.Label();
            this.tblBalance = new System.Windows.Forms.TableLayoutPanel();
            this.lblBalanceValue = new ElteRio.Windows.LabelBordered();
            this.lblBalCaption = new System.Windows.Forms.Label();
            this.dgvPayments = new System.Windows.Forms.DataGridView();
            this.PaymentMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblDueAmount = new System.Windows.Forms.TableLayoutPanel();
            this.lblDueValue = new ElteRio.Windows.LabelBordered();
            this.lblDueCaption = new System.Windows.Forms.Label();
            this.pnlPaymentMethods = new ElteRio.Windows.PanelEx();
            this.tblPaymentMethods = new System.Windows.Forms.TableLayoutPanel();
            this.btnZapper = new System.Windows.Forms.Button();
            this.btnMobileMoney = new System.Windows.Forms.Button();
            this.btnCash = new System.Windows.Forms.Button();
            this.btnDebitCard = new System.Windows.Forms.Button();
            this.btnCreditCard = new System.Windows.Forms.Button();
            this.tabSplit = new System.Windows.Forms.TabPage();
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
            this.tabFxCurrency = new System.Windows.Forms.TabPage();
            this.tblFxSections = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFxCompleteNormal = new ElteRio.Windows.ButtonFlat();
            this.tableLayoutPanelEx1 = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnFxCancelNormal = new ElteRio.Windows.ButtonFlat();
            this.btnFxClearNormal = new ElteRio.Windows.ButtonFlat();
            this.pnlFxPaymentModes = new ElteRio.Windows.PanelEx();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx2 = new ElteRio.Windows.PanelEx();
            this.tableLayoutPanelEx2 = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFxNumScreen = new ElteRio.Windows.LabelBordered();
            this.tableLayoutPanelEx3 = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnFx7 = new ElteRio.Windows.ButtonFlat();
            this.btnFx4 = new ElteRio.Windows.ButtonFlat();
            this.btnFx1 = new ElteRio.Windows.ButtonFlat();
            this.btnFx9 = new ElteRio.Windows.ButtonFlat();
            this.btnFx8 = new ElteRio.Windows.ButtonFlat();
            this.btnFx6 = new ElteRio.Windows.ButtonFlat();
            this.btnFx5 = new ElteRio.Windows.ButtonFlat();
            this.btnFx3 = new ElteRio.Windows.ButtonFlat();
            this.btnFx2 = new ElteRio.Windows.ButtonFlat();
            this.btnFx00 = new ElteRio.Windows.ButtonFlat();
            this.btnFxDot = new ElteRio.Windows.ButtonFlat();
            this.btnFx0 = new ElteRio.Windows.ButtonFlat();
            this.panelEx3 = new ElteRio.Windows.PanelEx();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFxTotalValue = new ElteRio.Windows.LabelBordered();
            this.lblFxTotalCaption = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFxBalanceValue = new ElteRio.Windows.LabelBordered();
            this.lblFxBalCaption = new System.Windows.Forms.Label();
            this.dgvFxPayments = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DUE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LOCAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFxDueValue = new ElteRio.Windows.LabelBordered();
            this.lblFxDueCaption = new System.Windows.Forms.Label();
            this.panelEx4 = new ElteRio.Windows.PanelEx();
            this.tblFxPaymentMethods = new System.Windows.Forms.TableLayoutPanel();
            this.btnLocalCurrency = new ElteRio.Windows.ButtonFlat();
            this.tblClearCloseOk.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.ctrlTabMain.SuspendLayout();
            this.tabNormal.SuspendLayout();
            this.pnlTabNormal.SuspendLayout();
            this.tblNormalPayment.SuspendLayout();
            this.tblControls.SuspendLayout();
            this.tblSections.SuspendLayout();
            this.pnlNumPadWrapper.SuspendLayout();
            this.tblNumPad.SuspendLayout();
            this.pnlNumScreen.SuspendLayout();
            this.tblNumKeys.SuspendLayout();
            this.pnlPaymentModes.SuspendLayout();
            this.tblPaymentModes.SuspendLayout();
            this.tblPaid.SuspendLayout();
            this.tblBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayments)).BeginInit();
            this.tblDueAmount.SuspendLayout();
            this.pnlPaymentMethods.SuspendLayout();
            this.tblPaymentMethods.SuspendLayout();
            this.tabSplit.SuspendLayout();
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
            this.tabFxCurrency.SuspendLayout();
            this.tblFxSections.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.pnlFxPaymentModes.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.tableLayoutPanelEx2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanelEx3.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFxPayments)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.tblFxPaymentMethods.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblClearCloseOk
            // 
            this.tblClearCloseOk.ColumnCount = 2;
            this.tblClearCloseOk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClearCloseOk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClearCloseOk.Controls.Add(this.btnCancelNormal, 1, 0);
            this.tblClearCloseOk.Controls.Add(this.btnClearNormal, 0, 0);
            this.tblClearCloseOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClearCloseOk.Location = new System.Drawing.Point(459, 0);
            this.tblClearCloseOk.Margin = new System.Windows.Forms.Padding(0);
            this.tblClearCloseOk.Name = "tblClearCloseOk";
            this.tblClearCloseOk.RowCount = 1;
            this.tblClearCloseOk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClearCloseOk.Size = new System.Drawing.Size(340, 48);
            this.tblClearCloseOk.TabIndex = 6;
            // 
            // btnCancelNormal
            // 
            this.btnCancelNormal._BorderRadius = 10;
            this.btnCancelNormal._ButtonType = ElteRio.Windows.enButtonType.Danger;
            this.btnCancelNormal._DisplayText = "";
            this.btnCancelNormal._WrapText = false;
            this.btnCancelNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelNormal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelNormal.Location = new System.Drawing.Point(170, 0);
            this.btnCancelNormal.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelNormal.Name = "btnCancelNormal";
            this.btnCancelNormal.Size = new System.Drawing.Size(170, 48);
            this.btnCancelNormal.TabIndex = 21;
            this.btnCancelNormal.Text = "CANCEL";
            this.btnCancelNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelNormal.UseVisualStyleBackColor = true;
            this.btnCancelNormal.Click += new System.EventHandler(this.btnCancelNormal_Click);
            // 
            // btnClearNormal
            // 
            this.btnClearNormal._BorderRadius = 10;
            this.btnClearNormal._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnClearNormal._DisplayText = "";
            this.btnClearNormal._WrapText = false;
            this.btnClearNormal.BackColor = System.Drawing.Color.Transparent;
            this.btnClearNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearNormal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearNormal.ForeColor = System.Drawing.SystemColors.Info;
            this.btnClearNormal.Location = new System.Drawing.Point(0, 0);
            this.btnClearNormal.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearNormal.Name = "btnClearNormal";
            this.btnClearNormal.Size = new System.Drawing.Size(170, 48);
            this.btnClearNormal.TabIndex = 20;
            this.btnClearNormal.Text = "CLEAR";
            this.btnClearNormal.UseVisualStyleBackColor = false;
            this.btnClearNormal.Click += new System.EventHandler(this.btnClearNormal_Click);
            // 
            // btnCompleteNormal
            // 
            this.btnCompleteNormal._BorderRadius = 10;
            this.btnCompleteNormal._ButtonType = ElteRio.Windows.enButtonType.Success;
            this.btnCompleteNormal._DisplayText = "";
            this.btnCompleteNormal._WrapText = false;
            this.btnCompleteNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCompleteNormal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCompleteNormal.Location = new System.Drawing.Point(0, 0);
            this.btnCompleteNormal.Margin = new System.Windows.Forms.Padding(0);
            this.btnCompleteNormal.Name = "btnCompleteNormal";
            this.btnCompleteNormal.Size = new System.Drawing.Size(290, 48);
            this.btnCompleteNormal.TabIndex = 22;
            this.btnCompleteNormal.Text = "COMPLETE";
            this.btnCompleteNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCompleteNormal.UseVisualStyleBackColor = true;
            this.btnCompleteNormal.Click += new System.EventHandler(this.btnCompleteNormal_Click);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.ctrlTabMain, 0, 1);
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
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(823, 35);
            this.lblHeading.TabIndex = 3;
            this.lblHeading.Text = "Walk-In Customer";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlTabMain
            // 
            this.ctrlTabMain._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTabMain._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            this.ctrlTabMain.Controls.Add(this.tabNormal);
            this.ctrlTabMain.Controls.Add(this.tabSplit);
            this.ctrlTabMain.Controls.Add(this.tabFxCurrency);
            this.ctrlTabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabMain.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabMain.ItemSize = new System.Drawing.Size(200, 45);
            this.ctrlTabMain.Location = new System.Drawing.Point(1, 36);
            this.ctrlTabMain.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlTabMain.Name = "ctrlTabMain";
            this.ctrlTabMain.Padding = new System.Drawing.Point(0, 0);
            this.ctrlTabMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabMain.SelectedIndex = 0;
            this.ctrlTabMain.Size = new System.Drawing.Size(821, 538);
            this.ctrlTabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabMain.TabIndex = 4;
            this.ctrlTabMain.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            this.ctrlTabMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRestuOrder_MouseDown);
            // 
            // tabNormal
            // 
            this.tabNormal.Controls.Add(this.pnlTabNormal);
            this.tabNormal.Location = new System.Drawing.Point(4, 49);
            this.tabNormal.Margin = new System.Windows.Forms.Padding(0);
            this.tabNormal.Name = "tabNormal";
            this.tabNormal.Size = new System.Drawing.Size(813, 485);
            this.tabNormal.TabIndex = 0;
            this.tabNormal.Text = "NORMAL";
            this.tabNormal.UseVisualStyleBackColor = true;
            // 
            // pnlTabNormal
            // 
            this.pnlTabNormal.Controls.Add(this.tblNormalPayment);
            this.pnlTabNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabNormal.Location = new System.Drawing.Point(0, 0);
            this.pnlTabNormal.Name = "pnlTabNormal";
            this.pnlTabNormal.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTabNormal.Size = new System.Drawing.Size(813, 485);
            this.pnlTabNormal.TabIndex = 0;
            // 
            // tblNormalPayment
            // 
            this.tblNormalPayment.ColumnCount = 1;
            this.tblNormalPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNormalPayment.Controls.Add(this.tblControls, 0, 1);
            this.tblNormalPayment.Controls.Add(this.tblSections, 0, 0);
            this.tblNormalPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNormalPayment.Location = new System.Drawing.Point(4, 4);
            this.tblNormalPayment.Name = "tblNormalPayment";
            this.tblNormalPayment.RowCount = 2;
            this.tblNormalPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNormalPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblNormalPayment.Size = new System.Drawing.Size(805, 477);
            this.tblNormalPayment.TabIndex = 0;
            // 
            // tblControls
            // 
            this.tblControls.ColumnCount = 3;
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tblControls.Controls.Add(this.btnCompleteNormal, 0, 0);
            this.tblControls.Controls.Add(this.tblClearCloseOk, 2, 0);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.Location = new System.Drawing.Point(3, 426);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 1;
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.Size = new System.Drawing.Size(799, 48);
            this.tblControls.TabIndex = 2;
            // 
            // tblSections
            // 
            this.tblSections.BackColor = System.Drawing.Color.White;
            this.tblSections.ColumnCount = 3;
            this.tblSections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblSections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tblSections.Controls.Add(this.pnlNumPadWrapper, 2, 0);
            this.tblSections.Controls.Add(this.pnlPaymentModes, 0, 0);
            this.tblSections.Controls.Add(this.pnlPaymentMethods, 1, 0);
            this.tblSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSections.Location = new System.Drawing.Point(2, 2);
            this.tblSections.Margin = new System.Windows.Forms.Padding(2);
            this.tblSections.Name = "tblSections";
            this.tblSections.RowCount = 1;
            this.tblSections.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSections.Size = new System.Drawing.Size(801, 419);
            this.tblSections.TabIndex = 1;
            // 
            // pnlNumPadWrapper
            // 
            this.pnlNumPadWrapper.Controls.Add(this.tblNumPad);
            this.pnlNumPadWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNumPadWrapper.Location = new System.Drawing.Point(463, 2);
            this.pnlNumPadWrapper.Margin = new System.Windows.Forms.Padding(2);
            this.pnlNumPadWrapper.Name = "pnlNumPadWrapper";
            this.pnlNumPadWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlNumPadWrapper.Size = new System.Drawing.Size(336, 415);
            this.pnlNumPadWrapper.TabIndex = 2;
            // 
            // tblNumPad
            // 
            this.tblNumPad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblNumPad.BackColor = System.Drawing.Color.White;
            this.tblNumPad.ColumnCount = 1;
            this.tblNumPad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNumPad.Controls.Add(this.pnlNumScreen, 0, 0);
            this.tblNumPad.Controls.Add(this.tblNumKeys, 0, 1);
            this.tblNumPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNumPad.Location = new System.Drawing.Point(3, 3);
            this.tblNumPad.Margin = new System.Windows.Forms.Padding(0);
            this.tblNumPad.Name = "tblNumPad";
            this.tblNumPad.RowCount = 2;
            this.tblNumPad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblNumPad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNumPad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblNumPad.Size = new System.Drawing.Size(330, 409);
            this.tblNumPad.TabIndex = 1;
            // 
            // pnlNumScreen
            // 
            this.pnlNumScreen.Controls.Add(this.lblNumScreen);
            this.pnlNumScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNumScreen.Location = new System.Drawing.Point(0, 0);
            this.pnlNumScreen.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNumScreen.Name = "pnlNumScreen";
            this.pnlNumScreen.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNumScreen.Size = new System.Drawing.Size(330, 40);
            this.pnlNumScreen.TabIndex = 1;
            // 
            // lblNumScreen
            // 
            this.lblNumScreen.BackColor = System.Drawing.Color.White;
            this.lblNumScreen.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblNumScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumScreen.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumScreen.Location = new System.Drawing.Point(2, 2);
            this.lblNumScreen.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumScreen.Name = "lblNumScreen";
            this.lblNumScreen.Size = new System.Drawing.Size(326, 36);
            this.lblNumScreen.TabIndex = 0;
            this.lblNumScreen.Text = "0";
            this.lblNumScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblNumKeys
            // 
            this.tblNumKeys.ColumnCount = 4;
            this.tblNumKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31F));
            this.tblNumKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tblNumKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tblNumKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tblNumKeys.Controls.Add(this.btn10, 3, 4);
            this.tblNumKeys.Controls.Add(this.btn20, 2, 4);
            this.tblNumKeys.Controls.Add(this.btn50, 1, 4);
            this.tblNumKeys.Controls.Add(this.btn100, 0, 4);
            this.tblNumKeys.Controls.Add(this.btn500, 0, 3);
            this.tblNumKeys.Controls.Add(this.btn1000, 0, 2);
            this.tblNumKeys.Controls.Add(this.btn5000, 0, 1);
            this.tblNumKeys.Controls.Add(this.btnDueAmount, 0, 0);
            this.tblNumKeys.Controls.Add(this.btn7, 1, 2);
            this.tblNumKeys.Controls.Add(this.btn4, 1, 1);
            this.tblNumKeys.Controls.Add(this.btn1, 1, 0);
            this.tblNumKeys.Controls.Add(this.btn9, 3, 2);
            this.tblNumKeys.Controls.Add(this.btn8, 2, 2);
            this.tblNumKeys.Controls.Add(this.btn6, 3, 1);
            this.tblNumKeys.Controls.Add(this.btn5, 2, 1);
            this.tblNumKeys.Controls.Add(this.btn3, 3, 0);
            this.tblNumKeys.Controls.Add(this.btn2, 2, 0);
            this.tblNumKeys.Controls.Add(this.btn00, 1, 3);
            this.tblNumKeys.Controls.Add(this.btnDot, 2, 3);
            this.tblNumKeys.Controls.Add(this.btn0, 3, 3);
            this.tblNumKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNumKeys.Location = new System.Drawing.Point(0, 40);
            this.tblNumKeys.Margin = new System.Windows.Forms.Padding(0);
            this.tblNumKeys.Name = "tblNumKeys";
            this.tblNumKeys.RowCount = 5;
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblNumKeys.Size = new System.Drawing.Size(330, 369);
            this.tblNumKeys.TabIndex = 3;
            // 
            // btn10
            // 
            this.btn10._BorderRadius = 10;
            this.btn10._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btn10._DisplayText = "";
            this.btn10._WrapText = false;
            this.btn10.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn10.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn10.Location = new System.Drawing.Point(254, 294);
            this.btn10.Margin = new System.Windows.Forms.Padding(2);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(74, 73);
            this.btn10.TabIndex = 29;
            this.btn10.Text = "10";
            this.btn10.UseVisualStyleBackColor = false;
            this.btn10.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn20
            // 
            this.btn20._BorderRadius = 10;
            this.btn20._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btn20._DisplayText = "";
            this.btn20._WrapText = false;
            this.btn20.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn20.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn20.Location = new System.Drawing.Point(179, 294);
            this.btn20.Margin = new System.Windows.Forms.Padding(2);
            this.btn20.Name = "btn20";
            this.btn20.Size = new System.Drawing.Size(71, 73);
            this.btn20.TabIndex = 28;
            this.btn20.Text = "20";
            this.btn20.UseVisualStyleBackColor = false;
            this.btn20.Click += new System.EventHandler(this.btn20_Click);
            // 
            // btn50
            // 
            this.btn50._BorderRadius = 10;
            this.btn50._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btn50._DisplayText = "";
            this.btn50._WrapText = false;
            this.btn50.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn50.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn50.Location = new System.Drawing.Point(104, 294);
            this.btn50.Margin = new System.Windows.Forms.Padding(2);
            this.btn50.Name = "btn50";
            this.btn50.Size = new System.Drawing.Size(71, 73);
            this.btn50.TabIndex = 30;
            this.btn50.Text = "50";
            this.btn50.UseVisualStyleBackColor = false;
            this.btn50.Click += new System.EventHandler(this.btn50_Click);
            // 
            // btn100
            // 
            this.btn100._BorderRadius = 10;
            this.btn100._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btn100._DisplayText = "";
            this.btn100._WrapText = false;
            this.btn100.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn100.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn100.Location = new System.Drawing.Point(2, 294);
            this.btn100.Margin = new System.Windows.Forms.Padding(2);
            this.btn100.Name = "btn100";
            this.btn100.Size = new System.Drawing.Size(98, 73);
            this.btn100.TabIndex = 27;
            this.btn100.Text = "100";
            this.btn100.UseVisualStyleBackColor = false;
            this.btn100.Click += new System.EventHandler(this.btn100_Click);
            // 
            // btn500
            // 
            this.btn500._BorderRadius = 10;
            this.btn500._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btn500._DisplayText = "";
            this.btn500._WrapText = false;
            this.btn500.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn500.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn500.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn500.Location = new System.Drawing.Point(2, 221);
            this.btn500.Margin = new System.Windows.Forms.Padding(2);
            this.btn500.Name = "btn500";
            this.btn500.Size = new System.Drawing.Size(98, 69);
            this.btn500.TabIndex = 26;
            this.btn500.Text = "500";
            this.btn500.UseVisualStyleBackColor = false;
            this.btn500.Click += new System.EventHandler(this.btn500_Click);
            // 
            // btn1000
            // 
            this.btn1000._BorderRadius = 10;
            this.btn1000._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btn1000._DisplayText = "";
            this.btn1000._WrapText = false;
            this.btn1000.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn1000.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1000.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1000.Location = new System.Drawing.Point(2, 148);
            this.btn1000.Margin = new System.Windows.Forms.Padding(2);
            this.btn1000.Name = "btn1000";
            this.btn1000.Size = new System.Drawing.Size(98, 69);
            this.btn1000.TabIndex = 25;
            this.btn1000.Text = "1000";
            this.btn1000.UseVisualStyleBackColor = false;
            this.btn1000.Click += new System.EventHandler(this.btn1000_Click);
            // 
            // btn5000
            // 
            this.btn5000._BorderRadius = 10;
            this.btn5000._ButtonType = ElteRio.Windows.enButtonType.Secondary;
            this.btn5000._DisplayText = "";
            this.btn5000._WrapText = false;
            this.btn5000.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn5000.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5000.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5000.Location = new System.Drawing.Point(2, 75);
            this.btn5000.Margin = new System.Windows.Forms.Padding(2);
            this.btn5000.Name = "btn5000";
            this.btn5000.Size = new System.Drawing.Size(98, 69);
            this.btn5000.TabIndex = 24;
            this.btn5000.Text = "5000";
            this.btn5000.UseVisualStyleBackColor = false;
            this.btn5000.Click += new System.EventHandler(this.btn5000_Click);
            // 
            // btnDueAmount
            // 
            this.btnDueAmount._BorderRadius = 10;
            this.btnDueAmount._ButtonType = ElteRio.Windows.enButtonType.Success;
            this.btnDueAmount._DisplayText = "";
            this.btnDueAmount._WrapText = false;
            this.btnDueAmount.BackColor = System.Drawing.Color.LimeGreen;
            this.btnDueAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDueAmount.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDueAmount.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.btnDueAmount.Location = new System.Drawing.Point(2, 2);
            this.btnDueAmount.Margin = new System.Windows.Forms.Padding(2);
            this.btnDueAmount.Name = "btnDueAmount";
            this.btnDueAmount.Size = new System.Drawing.Size(98, 69);
            this.btnDueAmount.TabIndex = 23;
            this.btnDueAmount.Text = "0.00";
            this.btnDueAmount.UseVisualStyleBackColor = false;
            this.btnDueAmount.Click += new System.EventHandler(this.btnDueAmount_Click);
            // 
            // btn7
            // 
            this.btn7._BorderRadius = 10;
            this.btn7._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn7._DisplayText = "";
            this.btn7._WrapText = false;
            this.btn7.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7.ForeColor = System.Drawing.Color.White;
            this.btn7.Location = new System.Drawing.Point(104, 148);
            this.btn7.Margin = new System.Windows.Forms.Padding(2);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(71, 69);
            this.btn7.TabIndex = 22;
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new System.EventHandler(this.btn7_Click);
            // 
            // btn4
            // 
            this.btn4._BorderRadius = 10;
            this.btn4._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn4._DisplayText = "";
            this.btn4._WrapText = false;
            this.btn4.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4.ForeColor = System.Drawing.Color.White;
            this.btn4.Location = new System.Drawing.Point(104, 75);
            this.btn4.Margin = new System.Windows.Forms.Padding(2);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(71, 69);
            this.btn4.TabIndex = 21;
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new System.EventHandler(this.btn4_Click);
            // 
            // btn1
            // 
            this.btn1._BorderRadius = 10;
            this.btn1._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn1._DisplayText = "";
            this.btn1._WrapText = false;
            this.btn1.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.ForeColor = System.Drawing.Color.White;
            this.btn1.Location = new System.Drawing.Point(104, 2);
            this.btn1.Margin = new System.Windows.Forms.Padding(2);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(71, 69);
            this.btn1.TabIndex = 12;
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn9
            // 
            this.btn9._BorderRadius = 10;
            this.btn9._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn9._DisplayText = "";
            this.btn9._WrapText = false;
            this.btn9.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn9.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn9.ForeColor = System.Drawing.Color.White;
            this.btn9.Location = new System.Drawing.Point(254, 148);
            this.btn9.Margin = new System.Windows.Forms.Padding(2);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(74, 69);
            this.btn9.TabIndex = 8;
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.Click += new System.EventHandler(this.btn9_Click);
            // 
            // btn8
            // 
            this.btn8._BorderRadius = 10;
            this.btn8._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn8._DisplayText = "";
            this.btn8._WrapText = false;
            this.btn8.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn8.ForeColor = System.Drawing.Color.White;
            this.btn8.Location = new System.Drawing.Point(179, 148);
            this.btn8.Margin = new System.Windows.Forms.Padding(2);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(71, 69);
            this.btn8.TabIndex = 7;
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.Click += new System.EventHandler(this.btn8_Click);
            // 
            // btn6
            // 
            this.btn6._BorderRadius = 10;
            this.btn6._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn6._DisplayText = "";
            this.btn6._WrapText = false;
            this.btn6.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn6.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6.ForeColor = System.Drawing.Color.White;
            this.btn6.Location = new System.Drawing.Point(254, 75);
            this.btn6.Margin = new System.Windows.Forms.Padding(2);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(74, 69);
            this.btn6.TabIndex = 5;
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.Click += new System.EventHandler(this.btn6_Click);
            // 
            // btn5
            // 
            this.btn5._BorderRadius = 10;
            this.btn5._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn5._DisplayText = "";
            this.btn5._WrapText = false;
            this.btn5.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5.ForeColor = System.Drawing.Color.White;
            this.btn5.Location = new System.Drawing.Point(179, 75);
            this.btn5.Margin = new System.Windows.Forms.Padding(2);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(71, 69);
            this.btn5.TabIndex = 4;
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new System.EventHandler(this.btn5_Click);
            // 
            // btn3
            // 
            this.btn3._BorderRadius = 10;
            this.btn3._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn3._DisplayText = "";
            this.btn3._WrapText = false;
            this.btn3.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn3.ForeColor = System.Drawing.Color.White;
            this.btn3.Location = new System.Drawing.Point(254, 2);
            this.btn3.Margin = new System.Windows.Forms.Padding(2);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(74, 69);
            this.btn3.TabIndex = 2;
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2._BorderRadius = 10;
            this.btn2._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn2._DisplayText = "";
            this.btn2._WrapText = false;
            this.btn2.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.ForeColor = System.Drawing.Color.White;
            this.btn2.Location = new System.Drawing.Point(179, 2);
            this.btn2.Margin = new System.Windows.Forms.Padding(2);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(71, 69);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn00
            // 
            this.btn00._BorderRadius = 10;
            this.btn00._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn00._DisplayText = "";
            this.btn00._WrapText = false;
            this.btn00.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn00.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn00.ForeColor = System.Drawing.Color.White;
            this.btn00.Location = new System.Drawing.Point(104, 221);
            this.btn00.Margin = new System.Windows.Forms.Padding(2);
            this.btn00.Name = "btn00";
            this.btn00.Size = new System.Drawing.Size(71, 69);
            this.btn00.TabIndex = 11;
            this.btn00.Text = "00";
            this.btn00.UseVisualStyleBackColor = false;
            this.btn00.Click += new System.EventHandler(this.btn00_Click);
            // 
            // btnDot
            // 
            this.btnDot._BorderRadius = 10;
            this.btnDot._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnDot._DisplayText = "";
            this.btnDot._WrapText = false;
            this.btnDot.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDot.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDot.ForeColor = System.Drawing.Color.White;
            this.btnDot.Location = new System.Drawing.Point(179, 221);
            this.btnDot.Margin = new System.Windows.Forms.Padding(2);
            this.btnDot.Name = "btnDot";
            this.btnDot.Size = new System.Drawing.Size(71, 69);
            this.btnDot.TabIndex = 10;
            this.btnDot.Text = ".";
            this.btnDot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDot.UseVisualStyleBackColor = false;
            this.btnDot.Click += new System.EventHandler(this.btnDecimal_Click);
            // 
            // btn0
            // 
            this.btn0._BorderRadius = 10;
            this.btn0._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btn0._DisplayText = "";
            this.btn0._WrapText = false;
            this.btn0.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btn0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn0.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0.ForeColor = System.Drawing.Color.White;
            this.btn0.Location = new System.Drawing.Point(254, 221);
            this.btn0.Margin = new System.Windows.Forms.Padding(2);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(74, 69);
            this.btn0.TabIndex = 11;
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = false;
            this.btn0.Click += new System.EventHandler(this.btn0_Click);
            // 
            // pnlPaymentModes
            // 
            this.pnlPaymentModes.Controls.Add(this.tblPaymentModes);
            this.pnlPaymentModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentModes.Location = new System.Drawing.Point(2, 2);
            this.pnlPaymentModes.Margin = new System.Windows.Forms.Padding(2);
            this.pnlPaymentModes.Name = "pnlPaymentModes";
            this.pnlPaymentModes.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPaymentModes.Size = new System.Drawing.Size(307, 415);
            this.pnlPaymentModes.TabIndex = 3;
            // 
            // tblPaymentModes
            // 
            this.tblPaymentModes.ColumnCount = 1;
            this.tblPaymentModes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentModes.Controls.Add(this.tblPaid, 0, 2);
            this.tblPaymentModes.Controls.Add(this.tblBalance, 0, 3);
            this.tblPaymentModes.Controls.Add(this.dgvPayments, 0, 1);
            this.tblPaymentModes.Controls.Add(this.tblDueAmount, 0, 0);
            this.tblPaymentModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPaymentModes.Location = new System.Drawing.Point(3, 3);
            this.tblPaymentModes.Margin = new System.Windows.Forms.Padding(2);
            this.tblPaymentModes.Name = "tblPaymentModes";
            this.tblPaymentModes.RowCount = 4;
            this.tblPaymentModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblPaymentModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblPaymentModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblPaymentModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPaymentModes.Size = new System.Drawing.Size(301, 409);
            this.tblPaymentModes.TabIndex = 0;
            // 
            // tblPaid
            // 
            this.tblPaid.ColumnCount = 2;
            this.tblPaid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblPaid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaid.Controls.Add(this.lblTotalValue, 1, 0);
            this.tblPaid.Controls.Add(this.lblTotalCaption, 0, 0);
            this.tblPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPaid.Location = new System.Drawing.Point(0, 341);
            this.tblPaid.Margin = new System.Windows.Forms.Padding(0);
            this.tblPaid.Name = "tblPaid";
            this.tblPaid.RowCount = 1;
            this.tblPaid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaid.Size = new System.Drawing.Size(301, 34);
            this.tblPaid.TabIndex = 11;
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalValue.Location = new System.Drawing.Point(112, 2);
            this.lblTotalValue.Margin = new System.Windows.Forms.Padding(2);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(187, 30);
            this.lblTotalValue.TabIndex = 8;
            this.lblTotalValue.Text = "0";
            this.lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.AutoSize = true;
            this.lblTotalCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCaption.Location = new System.Drawing.Point(3, 3);
            this.lblTotalCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(104, 28);
            this.lblTotalCaption.TabIndex = 9;
            this.lblTotalCaption.Text = "TOTAL";
            this.lblTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblBalance
            // 
            this.tblBalance.ColumnCount = 2;
            this.tblBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBalance.Controls.Add(this.lblBalanceValue, 1, 0);
            this.tblBalance.Controls.Add(this.lblBalCaption, 0, 0);
            this.tblBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBalance.Location = new System.Drawing.Point(0, 375);
            this.tblBalance.Margin = new System.Windows.Forms.Padding(0);
            this.tblBalance.Name = "tblBalance";
            this.tblBalance.RowCount = 1;
            this.tblBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBalance.Size = new System.Drawing.Size(301, 34);
            this.tblBalance.TabIndex = 10;
            // 
            // lblBalanceValue
            // 
            this.lblBalanceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalanceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceValue.Location = new System.Drawing.Point(112, 2);
            this.lblBalanceValue.Margin = new System.Windows.Forms.Padding(2);
            this.lblBalanceValue.Name = "lblBalanceValue";
            this.lblBalanceValue.Size = new System.Drawing.Size(187, 30);
            this.lblBalanceValue.TabIndex = 8;
            this.lblBalanceValue.Text = "0";
            this.lblBalanceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalCaption
            // 
            this.lblBalCaption.AutoSize = true;
            this.lblBalCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalCaption.Location = new System.Drawing.Point(3, 3);
            this.lblBalCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblBalCaption.Name = "lblBalCaption";
            this.lblBalCaption.Size = new System.Drawing.Size(104, 28);
            this.lblBalCaption.TabIndex = 9;
            this.lblBalCaption.Text = "BALANCE";
            this.lblBalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvPayments
            // 
            this.dgvPayments.AllowUserToAddRows = false;
            this.dgvPayments.AllowUserToDeleteRows = false;
            this.dgvPayments.AllowUserToResizeColumns = false;
            this.dgvPayments.AllowUserToResizeRows = false;
            this.dgvPayments.BackgroundColor = System.Drawing.Color.White;
            this.dgvPayments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPayments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaymentMode,
            this.AMOUNT});
            this.dgvPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPayments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPayments.Location = new System.Drawing.Point(2, 36);
            this.dgvPayments.Margin = new System.Windows.Forms.Padding(2);
            this.dgvPayments.Name = "dgvPayments";
            this.dgvPayments.ReadOnly = true;
            this.dgvPayments.RowHeadersVisible = false;
            this.dgvPayments.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPayments.Size = new System.Drawing.Size(297, 303);
            this.dgvPayments.TabIndex = 8;
            // 
            // PaymentMode
            // 
            this.PaymentMode.FillWeight = 140F;
            this.PaymentMode.Frozen = true;
            this.PaymentMode.HeaderText = "PAYMENT_MODE";
            this.PaymentMode.Name = "PaymentMode";
            this.PaymentMode.ReadOnly = true;
            this.PaymentMode.Width = 140;
            // 
            // AMOUNT
            // 
            this.AMOUNT.FillWeight = 144F;
            this.AMOUNT.Frozen = true;
            this.AMOUNT.HeaderText = "AMOUNT";
            this.AMOUNT.Name = "AMOUNT";
            this.AMOUNT.ReadOnly = true;
            this.AMOUNT.Width = 144;
            // 
            // tblDueAmount
            // 
            this.tblDueAmount.ColumnCount = 2;
            this.tblDueAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblDueAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDueAmount.Controls.Add(this.lblDueValue, 0, 0);
            this.tblDueAmount.Controls.Add(this.lblDueCaption, 0, 0);
            this.tblDueAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDueAmount.Location = new System.Drawing.Point(0, 0);
            this.tblDueAmount.Margin = new System.Windows.Forms.Padding(0);
            this.tblDueAmount.Name = "tblDueAmount";
            this.tblDueAmount.RowCount = 1;
            this.tblDueAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDueAmount.Size = new System.Drawing.Size(301, 34);
            this.tblDueAmount.TabIndex = 9;
            // 
            // lblDueValue
            // 
            this.lblDueValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDueValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDueValue.Location = new System.Drawing.Point(101, 1);
            this.lblDueValue.Name = "lblDueValue";
            this.lblDueValue.Size = new System.Drawing.Size(199, ROW_HEIGHT);
            this.lblDueValue.TabIndex = 10;
            this.lblDueValue.Text = "0";
            this.lblDueValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDueCaption
            // 
            this.lblDueCaption.AutoSize = true;
            this.lblDueCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDueCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDueCaption.Location = new System.Drawing.Point(3, 3);
            this.lblDueCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblDueCaption.Name = "lblDueCaption";
            this.lblDueCaption.Size = new System.Drawing.Size(94, 28);
            this.lblDueCaption.TabIndex = 9;
            this.lblDueCaption.Text = "DUE";
            this.lblDueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPaymentMethods
            // 
            this.pnlPaymentMethods.Controls.Add(this.tblPaymentMethods);
            this.pnlPaymentMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentMethods.Location = new System.Drawing.Point(313, 2);
            this.pnlPaymentMethods.Margin = new System.Windows.Forms.Padding(2);
            this.pnlPaymentMethods.Name = "pnlPaymentMethods";
            this.pnlPaymentMethods.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPaymentMethods.Size = new System.Drawing.Size(146, 415);
            this.pnlPaymentMethods.TabIndex = 4;
            // 
            // tblPaymentMethods
            // 
            this.tblPaymentMethods.ColumnCount = 1;
            this.tblPaymentMethods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentMethods.Controls.Add(this.btnZapper, 0, 5);
            this.tblPaymentMethods.Controls.Add(this.btnMobileMoney, 0, 1);
            this.tblPaymentMethods.Controls.Add(this.btnCash, 0, 4);
            this.tblPaymentMethods.Controls.Add(this.btnDebitCard, 0, 3);
            this.tblPaymentMethods.Controls.Add(this.btnCreditCard, 0, 2);
            this.tblPaymentMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPaymentMethods.Location = new System.Drawing.Point(3, 3);
            this.tblPaymentMethods.Margin = new System.Windows.Forms.Padding(0);
            this.tblPaymentMethods.Name = "tblPaymentMethods";
            this.tblPaymentMethods.RowCount = 7;
            this.tblPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPaymentMethods.Size = new System.Drawing.Size(140, 409);
            this.tblPaymentMethods.TabIndex = 0;
            // 
            // btnZapper
            // 
            this.btnZapper.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnZapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnZapper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZapper.Font = new System.Drawing.Font("Arial Rounded MT Bold", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZapper.ForeColor = System.Drawing.Color.White;
            this.btnZapper.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnZapper.Location = new System.Drawing.Point(2, 321);
            this.btnZapper.Margin = new System.Windows.Forms.Padding(2);
            this.btnZapper.Name = "btnZapper";
            this.btnZapper.Size = new System.Drawing.Size(136, 46);
            this.btnZapper.TabIndex = 4;
            this.btnZapper.Text = "ZAPPER";
            this.btnZapper.UseVisualStyleBackColor = false;
            this.btnZapper.Click += new System.EventHandler(this.btnZapper_Click);
            // 
            // btnMobileMoney
            // 
            this.btnMobileMoney.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnMobileMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMobileMoney.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMobileMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMobileMoney.ForeColor = System.Drawing.Color.White;
            this.btnMobileMoney.Image = global::ElteRio.LinkedPOS.Properties.Resources.mobile_32x32;
            this.btnMobileMoney.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMobileMoney.Location = new System.Drawing.Point(2, 41);
            this.btnMobileMoney.Margin = new System.Windows.Forms.Padding(2);
            this.btnMobileMoney.Name = "btnMobileMoney";
            this.btnMobileMoney.Size = new System.Drawing.Size(136, 66);
            this.btnMobileMoney.TabIndex = 3;
            this.btnMobileMoney.Text = "MOBILEMONEY";
            this.btnMobileMoney.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMobileMoney.UseVisualStyleBackColor = false;
            this.btnMobileMoney.Click += new System.EventHandler(this.btnMobileMoney_Click);
            // 
            // btnCash
            // 
            this.btnCash.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCash.ForeColor = System.Drawing.Color.White;
            this.btnCash.Image = global::ElteRio.LinkedPOS.Properties.Resources.cash_32x32;
            this.btnCash.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCash.Location = new System.Drawing.Point(2, 251);
            this.btnCash.Margin = new System.Windows.Forms.Padding(2);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(136, 66);
            this.btnCash.TabIndex = 2;
            this.btnCash.Text = "CASH";
            this.btnCash.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCash.UseVisualStyleBackColor = false;
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            // 
            // btnDebitCard
            // 
            this.btnDebitCard.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnDebitCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDebitCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDebitCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDebitCard.ForeColor = System.Drawing.Color.White;
            this.btnDebitCard.Image = global::ElteRio.LinkedPOS.Properties.Resources.debit_32x32;
            this.btnDebitCard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDebitCard.Location = new System.Drawing.Point(2, 181);
            this.btnDebitCard.Margin = new System.Windows.Forms.Padding(2);
            this.btnDebitCard.Name = "btnDebitCard";
            this.btnDebitCard.Size = new System.Drawing.Size(136, 66);
            this.btnDebitCard.TabIndex = 1;
            this.btnDebitCard.Text = "DEBITCARD";
            this.btnDebitCard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDebitCard.UseVisualStyleBackColor = false;
            this.btnDebitCard.Click += new System.EventHandler(this.btnDebitCard_Click);
            // 
            // btnCreditCard
            // 
            this.btnCreditCard.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnCreditCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreditCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreditCard.ForeColor = System.Drawing.Color.White;
            this.btnCreditCard.Image = global::ElteRio.LinkedPOS.Properties.Resources.credit_32x32;
            this.btnCreditCard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCreditCard.Location = new System.Drawing.Point(2, 111);
            this.btnCreditCard.Margin = new System.Windows.Forms.Padding(2);
            this.btnCreditCard.Name = "btnCreditCard";
            this.btnCreditCard.Size = new System.Drawing.Size(136, 66);
            this.btnCreditCard.TabIndex = 0;
            this.btnCreditCard.Text = "CREDITCARD";
            this.btnCreditCard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCreditCard.UseVisualStyleBackColor = false;
            this.btnCreditCard.Click += new System.EventHandler(this.btnCreditCard_Click);
            // 
            // tabSplit
            // 
            this.tabSplit.Controls.Add(this.ctrlTabEqualAndSplitPayments);
            this.tabSplit.Location = new System.Drawing.Point(4, 49);
            this.tabSplit.Margin = new System.Windows.Forms.Padding(0);
            this.tabSplit.Name = "tabSplit";
            this.tabSplit.Size = new System.Drawing.Size(813, 485);
            this.tabSplit.TabIndex = 1;
            this.tabSplit.Text = "SPLIT";
            this.tabSplit.UseVisualStyleBackColor = true;
            // 
            // ctrlTabEqualAndSplitPayments
            // 
            this.ctrlTabEqualAndSplitPayments._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTabEqualAndSplitPayments._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            this.ctrlTabEqualAndSplitPayments.Controls.Add(this.tabEqualSplit);
            this.ctrlTabEqualAndSplitPayments.Controls.Add(this.tabItemsSplit);
            this.ctrlTabEqualAndSplitPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabEqualAndSplitPayments.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabEqualAndSplitPayments.ItemSize = new System.Drawing.Size(300, 45);
            this.ctrlTabEqualAndSplitPayments.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabEqualAndSplitPayments.Name = "ctrlTabEqualAndSplitPayments";
            this.ctrlTabEqualAndSplitPayments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabEqualAndSplitPayments.SelectedIndex = 0;
            this.ctrlTabEqualAndSplitPayments.Size = new System.Drawing.Size(813, 485);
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
            this.tabEqualSplit.Size = new System.Drawing.Size(805, 432);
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
            this.pnlTabEqualSplit.Size = new System.Drawing.Size(805, 432);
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
            this.tblEqualSplit.Size = new System.Drawing.Size(801, 388);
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
            this.pnlEqualSplitPaymentWrapper.Size = new System.Drawing.Size(801, 298);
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
            this.tblEqualSplitButtons.Location = new System.Drawing.Point(0, 338);
            this.tblEqualSplitButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblEqualSplitButtons.Name = "tblEqualSplitButtons";
            this.tblEqualSplitButtons.RowCount = 1;
            this.tblEqualSplitButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEqualSplitButtons.Size = new System.Drawing.Size(801, 50);
            this.tblEqualSplitButtons.TabIndex = 4;
            // 
            // btnEqualSplitClear
            // 
            this.btnEqualSplitClear._BorderRadius = 10;
            this.btnEqualSplitClear._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnEqualSplitClear._DisplayText = "";
            this.btnEqualSplitClear._WrapText = false;
            this.btnEqualSplitClear.BackColor = System.Drawing.Color.Transparent;
            this.btnEqualSplitClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEqualSplitClear.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEqualSplitClear.ForeColor = System.Drawing.SystemColors.Info;
            this.btnEqualSplitClear.Location = new System.Drawing.Point(467, 2);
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
            this.btnEqualSplitClose.Location = new System.Drawing.Point(635, 2);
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
            this.btnEqualSplitComplete._ButtonType = ElteRio.Windows.enButtonType.Success;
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
            this.ctrlEqualSplitSummary.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.ctrlEqualSplitSummary.BalanceAmount = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ctrlEqualSplitSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEqualSplitSummary.Location = new System.Drawing.Point(0, 298);
            this.ctrlEqualSplitSummary.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlEqualSplitSummary.Name = "ctrlEqualSplitSummary";
            this.ctrlEqualSplitSummary.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlEqualSplitSummary.PaidAmount = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ctrlEqualSplitSummary.Size = new System.Drawing.Size(801, 40);
            this.ctrlEqualSplitSummary.TabIndex = 5;
            this.ctrlEqualSplitSummary.TotalAmount = new decimal(new int[] {
            0,
            0,
            0,
            65536});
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
            this.toolbarEqualSplit.Size = new System.Drawing.Size(801, 40);
            this.toolbarEqualSplit.TabIndex = 0;
            this.toolbarEqualSplit.Text = "toolStrip1";
            // 
            // lblEqualSplitGuests
            // 
            this.lblEqualSplitGuests.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEqualSplitGuests.Name = "lblEqualSplitGuests";
            this.lblEqualSplitGuests.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblEqualSplitGuests.Size = new System.Drawing.Size(122, 37);
            this.lblEqualSplitGuests.Text = "GUESTS";
            // 
            // btnEqualSplitRemoveGuest
            // 
            this.btnEqualSplitRemoveGuest.AutoSize = false;
            this.btnEqualSplitRemoveGuest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEqualSplitRemoveGuest.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblEqualSplitGuestCount.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEqualSplitGuestCount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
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
            this.tabItemsSplit.Size = new System.Drawing.Size(805, 432);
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
            this.tblTabItemsSplitMain.Size = new System.Drawing.Size(805, 432);
            this.tblTabItemsSplitMain.TabIndex = 2;
            // 
            // ctrlItemsSplitSummary
            // 
            this.ctrlItemsSplitSummary.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.ctrlItemsSplitSummary.BalanceAmount = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ctrlItemsSplitSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlItemsSplitSummary.Location = new System.Drawing.Point(0, 342);
            this.ctrlItemsSplitSummary.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlItemsSplitSummary.Name = "ctrlItemsSplitSummary";
            this.ctrlItemsSplitSummary.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlItemsSplitSummary.PaidAmount = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ctrlItemsSplitSummary.Size = new System.Drawing.Size(805, 40);
            this.ctrlItemsSplitSummary.TabIndex = 6;
            this.ctrlItemsSplitSummary.TotalAmount = new decimal(new int[] {
            0,
            0,
            0,
            65536});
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 382);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(805, 50);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // btnItemsSplitClear
            // 
            this.btnItemsSplitClear._BorderRadius = 10;
            this.btnItemsSplitClear._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnItemsSplitClear._DisplayText = "";
            this.btnItemsSplitClear._WrapText = false;
            this.btnItemsSplitClear.BackColor = System.Drawing.Color.Transparent;
            this.btnItemsSplitClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnItemsSplitClear.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItemsSplitClear.ForeColor = System.Drawing.SystemColors.Info;
            this.btnItemsSplitClear.Location = new System.Drawing.Point(471, 2);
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
            this.btnItemsSplitClose.Location = new System.Drawing.Point(639, 2);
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
            this.btnItemsSplitComplete._ButtonType = ElteRio.Windows.enButtonType.Success;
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
            this.splitterItemsSplit.Size = new System.Drawing.Size(805, 342);
            this.splitterItemsSplit.SplitterDistance = 309;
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
            this.tblRestuOrderItemListWrapper.Size = new System.Drawing.Size(307, 340);
            this.tblRestuOrderItemListWrapper.TabIndex = 2;
            this.tblRestuOrderItemListWrapper.SizeChanged += new System.EventHandler(this.tblRestuOrderItemListWrapper_SizeChanged);
            // 
            // pnlChargesWarpper
            // 
            this.pnlChargesWarpper.Controls.Add(this.lblCharges);
            this.pnlChargesWarpper.Controls.Add(this.lblChargesAmount);
            this.pnlChargesWarpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChargesWarpper.Location = new System.Drawing.Point(0, 316);
            this.pnlChargesWarpper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChargesWarpper.Name = "pnlChargesWarpper";
            this.pnlChargesWarpper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlChargesWarpper.Size = new System.Drawing.Size(307, 24);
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
            this.lblCharges.Size = new System.Drawing.Size(219, 22);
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
            this.lblChargesAmount.Location = new System.Drawing.Point(220, 1);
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
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRestuOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRestuOrder.ColumnHeadersHeight = 26;
            this.dgvRestuOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemName,
            this.colQuantity,
            this.colPrice});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRestuOrder.DefaultCellStyle = dataGridViewCellStyle5;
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
            this.dgvRestuOrder.Size = new System.Drawing.Size(305, 266);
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
            this.pnlTipWarpper.Location = new System.Drawing.Point(0, 292);
            this.pnlTipWarpper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTipWarpper.Name = "pnlTipWarpper";
            this.pnlTipWarpper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTipWarpper.Size = new System.Drawing.Size(307, 24);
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
            this.lblTip.Size = new System.Drawing.Size(219, 22);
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
            this.lblTipAmount.Location = new System.Drawing.Point(220, 1);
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
            this.pnlTaxWarpper.Location = new System.Drawing.Point(0, 268);
            this.pnlTaxWarpper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTaxWarpper.Name = "pnlTaxWarpper";
            this.pnlTaxWarpper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTaxWarpper.Size = new System.Drawing.Size(307, 24);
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
            this.lblTax.Size = new System.Drawing.Size(219, 22);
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
            this.lblTaxAmount.Location = new System.Drawing.Point(220, 1);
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
            this.tblItemsSplittedBills.Size = new System.Drawing.Size(490, 340);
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
            this.toolbarItemsSplit.Size = new System.Drawing.Size(425, 40);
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
            this.lblItemsSplitGuestCount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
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
            this.pnlBillSplitbuttons.Size = new System.Drawing.Size(63, 298);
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
            this.tblMoveLeftRightButtons.Size = new System.Drawing.Size(59, 294);
            this.tblMoveLeftRightButtons.TabIndex = 0;
            // 
            // btnAddToItemSplitPayment
            // 
            this.btnAddToItemSplitPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddToItemSplitPayment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddToItemSplitPayment.Image = global::ElteRio.LinkedPOS.Properties.Resources.move_right_blue_48x48;
            this.btnAddToItemSplitPayment.Location = new System.Drawing.Point(1, 94);
            this.btnAddToItemSplitPayment.Margin = new System.Windows.Forms.Padding(1);
            this.btnAddToItemSplitPayment.Name = "btnAddToItemSplitPayment";
            this.btnAddToItemSplitPayment.Size = new System.Drawing.Size(57, 58);
            this.btnAddToItemSplitPayment.TabIndex = 0;
            this.btnAddToItemSplitPayment.UseVisualStyleBackColor = true;
            this.btnAddToItemSplitPayment.Click += new System.EventHandler(this.btnAddToItemSplitPayment_Click);
            // 
            // ctrlTabSplittedPayments
            // 
            this.ctrlTabSplittedPayments._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTabSplittedPayments._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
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
            this.ctrlTabSplittedPayments.Size = new System.Drawing.Size(425, 300);
            this.ctrlTabSplittedPayments.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabSplittedPayments.TabIndex = 1;
            // 
            // tabFxCurrency
            // 
            this.tabFxCurrency.Controls.Add(this.tblFxSections);
            this.tabFxCurrency.Location = new System.Drawing.Point(4, 49);
            this.tabFxCurrency.Name = "tabFxCurrency";
            this.tabFxCurrency.Size = new System.Drawing.Size(813, 485);
            this.tabFxCurrency.TabIndex = 2;
            this.tabFxCurrency.Text = "FOREIGN_CURRENCY";
            this.tabFxCurrency.UseVisualStyleBackColor = true;
            // 
            // tblFxSections
            // 
            this.tblFxSections.ColumnCount = 1;
            this.tblFxSections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFxSections.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tblFxSections.Controls.Add(this.pnlFxPaymentModes, 0, 0);
            this.tblFxSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFxSections.Location = new System.Drawing.Point(0, 0);
            this.tblFxSections.Margin = new System.Windows.Forms.Padding(0);
            this.tblFxSections.Name = "tblFxSections";
            this.tblFxSections.RowCount = 2;
            this.tblFxSections.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFxSections.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblFxSections.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblFxSections.Size = new System.Drawing.Size(813, 485);
            this.tblFxSections.TabIndex = 3;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel3.Controls.Add(this.btnFxCompleteNormal, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanelEx1, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 434);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(807, 48);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // btnFxCompleteNormal
            // 
            this.btnFxCompleteNormal._BorderRadius = 10;
            this.btnFxCompleteNormal._ButtonType = ElteRio.Windows.enButtonType.Success;
            this.btnFxCompleteNormal._DisplayText = "";
            this.btnFxCompleteNormal._WrapText = false;
            this.btnFxCompleteNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFxCompleteNormal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFxCompleteNormal.Location = new System.Drawing.Point(0, 0);
            this.btnFxCompleteNormal.Margin = new System.Windows.Forms.Padding(0);
            this.btnFxCompleteNormal.Name = "btnFxCompleteNormal";
            this.btnFxCompleteNormal.Size = new System.Drawing.Size(250, 48);
            this.btnFxCompleteNormal.TabIndex = 22;
            this.btnFxCompleteNormal.Text = "COMPLETE";
            this.btnFxCompleteNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFxCompleteNormal.UseVisualStyleBackColor = true;
            this.btnFxCompleteNormal.Click += new System.EventHandler(this.btnFxCompleteNormal_Click);
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEx1.Controls.Add(this.btnFxCancelNormal, 1, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnFxClearNormal, 0, 0);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(467, 0);
            this.tableLayoutPanelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 1;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(340, 48);
            this.tableLayoutPanelEx1.TabIndex = 6;
            // 
            // btnFxCancelNormal
            // 
            this.btnFxCancelNormal._BorderRadius = 10;
            this.btnFxCancelNormal._ButtonType = ElteRio.Windows.enButtonType.Danger;
            this.btnFxCancelNormal._DisplayText = "";
            this.btnFxCancelNormal._WrapText = false;
            this.btnFxCancelNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFxCancelNormal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFxCancelNormal.Location = new System.Drawing.Point(170, 0);
            this.btnFxCancelNormal.Margin = new System.Windows.Forms.Padding(0);
            this.btnFxCancelNormal.Name = "btnFxCancelNormal";
            this.btnFxCancelNormal.Size = new System.Drawing.Size(170, 48);
            this.btnFxCancelNormal.TabIndex = 21;
            this.btnFxCancelNormal.Text = "CANCEL";
            this.btnFxCancelNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFxCancelNormal.UseVisualStyleBackColor = true;
            this.btnFxCancelNormal.Click += new System.EventHandler(this.btnFxCancelNormal_Click);
            // 
            // btnFxClearNormal
            // 
            this.btnFxClearNormal._BorderRadius = 10;
            this.btnFxClearNormal._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFxClearNormal._DisplayText = "";
            this.btnFxClearNormal._WrapText = false;
            this.btnFxClearNormal.BackColor = System.Drawing.Color.Transparent;
            this.btnFxClearNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFxClearNormal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFxClearNormal.ForeColor = System.Drawing.SystemColors.Info;
            this.btnFxClearNormal.Location = new System.Drawing.Point(0, 0);
            this.btnFxClearNormal.Margin = new System.Windows.Forms.Padding(0);
            this.btnFxClearNormal.Name = "btnFxClearNormal";
            this.btnFxClearNormal.Size = new System.Drawing.Size(170, 48);
            this.btnFxClearNormal.TabIndex = 20;
            this.btnFxClearNormal.Text = "CLEAR";
            this.btnFxClearNormal.UseVisualStyleBackColor = false;
            this.btnFxClearNormal.Click += new System.EventHandler(this.btnFxClearNormal_Click);
            // 
            // pnlFxPaymentModes
            // 
            this.pnlFxPaymentModes.Controls.Add(this.tableLayoutPanel4);
            this.pnlFxPaymentModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFxPaymentModes.Location = new System.Drawing.Point(2, 2);
            this.pnlFxPaymentModes.Margin = new System.Windows.Forms.Padding(2);
            this.pnlFxPaymentModes.Name = "pnlFxPaymentModes";
            this.pnlFxPaymentModes.Padding = new System.Windows.Forms.Padding(1);
            this.pnlFxPaymentModes.Size = new System.Drawing.Size(809, 427);
            this.pnlFxPaymentModes.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tableLayoutPanel4.Controls.Add(this.panelEx2, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.panelEx3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panelEx4, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(803, 421);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.tableLayoutPanelEx2);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(535, 2);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(266, 417);
            this.panelEx2.TabIndex = 2;
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelEx2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelEx2.ColumnCount = 1;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanelEx2.Controls.Add(this.tableLayoutPanelEx3, 0, 1);
            this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEx2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 2;
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.Size = new System.Drawing.Size(260, 411);
            this.tableLayoutPanelEx2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFxNumScreen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(260, 40);
            this.panel1.TabIndex = 1;
            // 
            // lblFxNumScreen
            // 
            this.lblFxNumScreen.BackColor = System.Drawing.Color.White;
            this.lblFxNumScreen.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblFxNumScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxNumScreen.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxNumScreen.Location = new System.Drawing.Point(2, 2);
            this.lblFxNumScreen.Margin = new System.Windows.Forms.Padding(0);
            this.lblFxNumScreen.Name = "lblFxNumScreen";
            this.lblFxNumScreen.Size = new System.Drawing.Size(256, 36);
            this.lblFxNumScreen.TabIndex = 0;
            this.lblFxNumScreen.Text = "0";
            this.lblFxNumScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanelEx3
            // 
            this.tableLayoutPanelEx3.ColumnCount = 3;
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx7, 0, 2);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx4, 0, 1);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx1, 0, 0);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx9, 2, 2);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx8, 1, 2);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx6, 2, 1);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx5, 1, 1);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx3, 2, 0);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx2, 1, 0);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx00, 0, 3);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFxDot, 1, 3);
            this.tableLayoutPanelEx3.Controls.Add(this.btnFx0, 2, 3);
            this.tableLayoutPanelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEx3.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelEx3.Name = "tableLayoutPanelEx3";
            this.tableLayoutPanelEx3.RowCount = 4;
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelEx3.Size = new System.Drawing.Size(260, 371);
            this.tableLayoutPanelEx3.TabIndex = 3;
            // 
            // btnFx7
            // 
            this.btnFx7._BorderRadius = 10;
            this.btnFx7._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx7._DisplayText = "";
            this.btnFx7._WrapText = false;
            this.btnFx7.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx7.ForeColor = System.Drawing.Color.White;
            this.btnFx7.Location = new System.Drawing.Point(2, 186);
            this.btnFx7.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx7.Name = "btnFx7";
            this.btnFx7.Size = new System.Drawing.Size(82, 88);
            this.btnFx7.TabIndex = 22;
            this.btnFx7.Text = "7";
            this.btnFx7.UseVisualStyleBackColor = false;
            this.btnFx7.Click += new System.EventHandler(this.btnFx7_Click);
            // 
            // btnFx4
            // 
            this.btnFx4._BorderRadius = 10;
            this.btnFx4._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx4._DisplayText = "";
            this.btnFx4._WrapText = false;
            this.btnFx4.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx4.ForeColor = System.Drawing.Color.White;
            this.btnFx4.Location = new System.Drawing.Point(2, 94);
            this.btnFx4.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx4.Name = "btnFx4";
            this.btnFx4.Size = new System.Drawing.Size(82, 88);
            this.btnFx4.TabIndex = 21;
            this.btnFx4.Text = "4";
            this.btnFx4.UseVisualStyleBackColor = false;
            this.btnFx4.Click += new System.EventHandler(this.btnFx4_Click);
            // 
            // btnFx1
            // 
            this.btnFx1._BorderRadius = 10;
            this.btnFx1._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx1._DisplayText = "";
            this.btnFx1._WrapText = false;
            this.btnFx1.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx1.ForeColor = System.Drawing.Color.White;
            this.btnFx1.Location = new System.Drawing.Point(2, 2);
            this.btnFx1.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx1.Name = "btnFx1";
            this.btnFx1.Size = new System.Drawing.Size(82, 88);
            this.btnFx1.TabIndex = 12;
            this.btnFx1.Text = "1";
            this.btnFx1.UseVisualStyleBackColor = false;
            this.btnFx1.Click += new System.EventHandler(this.btnFx1_Click);
            // 
            // btnFx9
            // 
            this.btnFx9._BorderRadius = 10;
            this.btnFx9._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx9._DisplayText = "";
            this.btnFx9._WrapText = false;
            this.btnFx9.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx9.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx9.ForeColor = System.Drawing.Color.White;
            this.btnFx9.Location = new System.Drawing.Point(174, 186);
            this.btnFx9.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx9.Name = "btnFx9";
            this.btnFx9.Size = new System.Drawing.Size(84, 88);
            this.btnFx9.TabIndex = 8;
            this.btnFx9.Text = "9";
            this.btnFx9.UseVisualStyleBackColor = false;
            this.btnFx9.Click += new System.EventHandler(this.btnFx9_Click);
            // 
            // btnFx8
            // 
            this.btnFx8._BorderRadius = 10;
            this.btnFx8._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx8._DisplayText = "";
            this.btnFx8._WrapText = false;
            this.btnFx8.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx8.ForeColor = System.Drawing.Color.White;
            this.btnFx8.Location = new System.Drawing.Point(88, 186);
            this.btnFx8.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx8.Name = "btnFx8";
            this.btnFx8.Size = new System.Drawing.Size(82, 88);
            this.btnFx8.TabIndex = 7;
            this.btnFx8.Text = "8";
            this.btnFx8.UseVisualStyleBackColor = false;
            this.btnFx8.Click += new System.EventHandler(this.btnFx8_Click);
            // 
            // btnFx6
            // 
            this.btnFx6._BorderRadius = 10;
            this.btnFx6._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx6._DisplayText = "";
            this.btnFx6._WrapText = false;
            this.btnFx6.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx6.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx6.ForeColor = System.Drawing.Color.White;
            this.btnFx6.Location = new System.Drawing.Point(174, 94);
            this.btnFx6.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx6.Name = "btnFx6";
            this.btnFx6.Size = new System.Drawing.Size(84, 88);
            this.btnFx6.TabIndex = 5;
            this.btnFx6.Text = "6";
            this.btnFx6.UseVisualStyleBackColor = false;
            this.btnFx6.Click += new System.EventHandler(this.btnFx6_Click);
            // 
            // btnFx5
            // 
            this.btnFx5._BorderRadius = 10;
            this.btnFx5._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx5._DisplayText = "";
            this.btnFx5._WrapText = false;
            this.btnFx5.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx5.ForeColor = System.Drawing.Color.White;
            this.btnFx5.Location = new System.Drawing.Point(88, 94);
            this.btnFx5.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx5.Name = "btnFx5";
            this.btnFx5.Size = new System.Drawing.Size(82, 88);
            this.btnFx5.TabIndex = 4;
            this.btnFx5.Text = "5";
            this.btnFx5.UseVisualStyleBackColor = false;
            this.btnFx5.Click += new System.EventHandler(this.btnFx5_Click);
            // 
            // btnFx3
            // 
            this.btnFx3._BorderRadius = 10;
            this.btnFx3._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx3._DisplayText = "";
            this.btnFx3._WrapText = false;
            this.btnFx3.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx3.ForeColor = System.Drawing.Color.White;
            this.btnFx3.Location = new System.Drawing.Point(174, 2);
            this.btnFx3.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx3.Name = "btnFx3";
            this.btnFx3.Size = new System.Drawing.Size(84, 88);
            this.btnFx3.TabIndex = 2;
            this.btnFx3.Text = "3";
            this.btnFx3.UseVisualStyleBackColor = false;
            this.btnFx3.Click += new System.EventHandler(this.btnFx3_Click);
            // 
            // btnFx2
            // 
            this.btnFx2._BorderRadius = 10;
            this.btnFx2._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx2._DisplayText = "";
            this.btnFx2._WrapText = false;
            this.btnFx2.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx2.ForeColor = System.Drawing.Color.White;
            this.btnFx2.Location = new System.Drawing.Point(88, 2);
            this.btnFx2.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx2.Name = "btnFx2";
            this.btnFx2.Size = new System.Drawing.Size(82, 88);
            this.btnFx2.TabIndex = 1;
            this.btnFx2.Text = "2";
            this.btnFx2.UseVisualStyleBackColor = false;
            this.btnFx2.Click += new System.EventHandler(this.btnFx2_Click);
            // 
            // btnFx00
            // 
            this.btnFx00._BorderRadius = 10;
            this.btnFx00._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx00._DisplayText = "";
            this.btnFx00._WrapText = false;
            this.btnFx00.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx00.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx00.ForeColor = System.Drawing.Color.White;
            this.btnFx00.Location = new System.Drawing.Point(2, 278);
            this.btnFx00.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx00.Name = "btnFx00";
            this.btnFx00.Size = new System.Drawing.Size(82, 91);
            this.btnFx00.TabIndex = 11;
            this.btnFx00.Text = "00";
            this.btnFx00.UseVisualStyleBackColor = false;
            this.btnFx00.Click += new System.EventHandler(this.btnFx00_Click);
            // 
            // btnFxDot
            // 
            this.btnFxDot._BorderRadius = 10;
            this.btnFxDot._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFxDot._DisplayText = "";
            this.btnFxDot._WrapText = false;
            this.btnFxDot.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFxDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFxDot.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFxDot.ForeColor = System.Drawing.Color.White;
            this.btnFxDot.Location = new System.Drawing.Point(88, 278);
            this.btnFxDot.Margin = new System.Windows.Forms.Padding(2);
            this.btnFxDot.Name = "btnFxDot";
            this.btnFxDot.Size = new System.Drawing.Size(82, 91);
            this.btnFxDot.TabIndex = 10;
            this.btnFxDot.Text = ".";
            this.btnFxDot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFxDot.UseVisualStyleBackColor = false;
            this.btnFxDot.Click += new System.EventHandler(this.btnFxDot_Click);
            // 
            // btnFx0
            // 
            this.btnFx0._BorderRadius = 10;
            this.btnFx0._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnFx0._DisplayText = "";
            this.btnFx0._WrapText = false;
            this.btnFx0.BackColor = System.Drawing.Color.FromArgb(21, 141, 213);
            this.btnFx0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx0.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx0.ForeColor = System.Drawing.Color.White;
            this.btnFx0.Location = new System.Drawing.Point(174, 278);
            this.btnFx0.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx0.Name = "btnFx0";
            this.btnFx0.Size = new System.Drawing.Size(84, 91);
            this.btnFx0.TabIndex = 11;
            this.btnFx0.Text = "0";
            this.btnFx0.UseVisualStyleBackColor = false;
            this.btnFx0.Click += new System.EventHandler(this.btnFx0_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.tableLayoutPanel5);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(2, 2);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx3.Size = new System.Drawing.Size(404, 417);
            this.panelEx3.TabIndex = 3;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.dgvFxPayments, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(398, 411);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lblFxTotalValue, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblFxTotalCaption, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 343);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(398, 34);
            this.tableLayoutPanel6.TabIndex = 11;
            // 
            // lblFxTotalValue
            // 
            this.lblFxTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxTotalValue.Location = new System.Drawing.Point(112, 2);
            this.lblFxTotalValue.Margin = new System.Windows.Forms.Padding(2);
            this.lblFxTotalValue.Name = "lblFxTotalValue";
            this.lblFxTotalValue.Size = new System.Drawing.Size(284, 30);
            this.lblFxTotalValue.TabIndex = 8;
            this.lblFxTotalValue.Text = "0";
            this.lblFxTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFxTotalCaption
            // 
            this.lblFxTotalCaption.AutoSize = true;
            this.lblFxTotalCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxTotalCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxTotalCaption.Location = new System.Drawing.Point(3, 3);
            this.lblFxTotalCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblFxTotalCaption.Name = "lblFxTotalCaption";
            this.lblFxTotalCaption.Size = new System.Drawing.Size(104, 28);
            this.lblFxTotalCaption.TabIndex = 9;
            this.lblFxTotalCaption.Text = "TOTAL";
            this.lblFxTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.lblFxBalanceValue, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblFxBalCaption, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 377);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(398, 34);
            this.tableLayoutPanel7.TabIndex = 10;
            // 
            // lblFxBalanceValue
            // 
            this.lblFxBalanceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxBalanceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxBalanceValue.Location = new System.Drawing.Point(112, 2);
            this.lblFxBalanceValue.Margin = new System.Windows.Forms.Padding(2);
            this.lblFxBalanceValue.Name = "lblFxBalanceValue";
            this.lblFxBalanceValue.Size = new System.Drawing.Size(284, 30);
            this.lblFxBalanceValue.TabIndex = 8;
            this.lblFxBalanceValue.Text = "0";
            this.lblFxBalanceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFxBalCaption
            // 
            this.lblFxBalCaption.AutoSize = true;
            this.lblFxBalCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxBalCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxBalCaption.Location = new System.Drawing.Point(3, 3);
            this.lblFxBalCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblFxBalCaption.Name = "lblFxBalCaption";
            this.lblFxBalCaption.Size = new System.Drawing.Size(104, 28);
            this.lblFxBalCaption.TabIndex = 9;
            this.lblFxBalCaption.Text = "BALANCE";
            this.lblFxBalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvFxPayments
            // 
            this.dgvFxPayments.AllowUserToAddRows = false;
            this.dgvFxPayments.AllowUserToDeleteRows = false;
            this.dgvFxPayments.AllowUserToResizeColumns = false;
            this.dgvFxPayments.AllowUserToResizeRows = false;
            this.dgvFxPayments.BackgroundColor = System.Drawing.Color.White;
            this.dgvFxPayments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFxPayments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvFxPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFxPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.DUE,
            this.PAID,
            this.LOCAL});
            this.dgvFxPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFxPayments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvFxPayments.Location = new System.Drawing.Point(2, 36);
            this.dgvFxPayments.Margin = new System.Windows.Forms.Padding(2);
            this.dgvFxPayments.Name = "dgvFxPayments";
            this.dgvFxPayments.ReadOnly = true;
            this.dgvFxPayments.RowHeadersVisible = false;
            this.dgvFxPayments.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFxPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFxPayments.Size = new System.Drawing.Size(394, 305);
            this.dgvFxPayments.TabIndex = 8;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "CURRENCY";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // DUE
            // 
            this.DUE.HeaderText = "DUE";
            this.DUE.Name = "DUE";
            this.DUE.ReadOnly = true;
            // 
            // PAID
            // 
            this.PAID.HeaderText = "PAID";
            this.PAID.Name = "PAID";
            this.PAID.ReadOnly = true;
            // 
            // LOCAL
            // 
            this.LOCAL.HeaderText = "LOCAL";
            this.LOCAL.Name = "LOCAL";
            this.LOCAL.ReadOnly = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.lblFxDueValue, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblFxDueCaption, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(398, 34);
            this.tableLayoutPanel8.TabIndex = 9;
            // 
            // lblFxDueValue
            // 
            this.lblFxDueValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxDueValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxDueValue.Location = new System.Drawing.Point(101, 1);
            this.lblFxDueValue.Name = "lblFxDueValue";
            this.lblFxDueValue.Size = new System.Drawing.Size(296, ROW_HEIGHT);
            this.lblFxDueValue.TabIndex = 10;
            this.lblFxDueValue.Text = "0";
            this.lblFxDueValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFxDueCaption
            // 
            this.lblFxDueCaption.AutoSize = true;
            this.lblFxDueCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxDueCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxDueCaption.Location = new System.Drawing.Point(3, 3);
            this.lblFxDueCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblFxDueCaption.Name = "lblFxDueCaption";
            this.lblFxDueCaption.Size = new System.Drawing.Size(94, 28);
            this.lblFxDueCaption.TabIndex = 9;
            this.lblFxDueCaption.Text = "DUE";
            this.lblFxDueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx4
            // 
            this.panelEx4.Controls.Add(this.tblFxPaymentMethods);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(410, 2);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx4.Size = new System.Drawing.Size(121, 417);
            this.panelEx4.TabIndex = 4;
            // 
            // tblFxPaymentMethods
            // 
            this.tblFxPaymentMethods.ColumnCount = 1;
            this.tblFxPaymentMethods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFxPaymentMethods.Controls.Add(this.btnLocalCurrency, 0, 2);
            this.tblFxPaymentMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFxPaymentMethods.Location = new System.Drawing.Point(3, 3);
            this.tblFxPaymentMethods.Margin = new System.Windows.Forms.Padding(0);
            this.tblFxPaymentMethods.Name = "tblFxPaymentMethods";
            this.tblFxPaymentMethods.RowCount = 10;
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblFxPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFxPaymentMethods.Size = new System.Drawing.Size(115, 411);
            this.tblFxPaymentMethods.TabIndex = 0;
            // 
            // btnLocalCurrency
            // 
            this.btnLocalCurrency._BorderRadius = 0;
            this.btnLocalCurrency._ButtonType = ElteRio.Windows.enButtonType.Success;
            this.btnLocalCurrency._DisplayText = "";
            this.btnLocalCurrency._WrapText = false;
            this.btnLocalCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLocalCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocalCurrency.Location = new System.Drawing.Point(0, 42);
            this.btnLocalCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.btnLocalCurrency.Name = "btnLocalCurrency";
            this.btnLocalCurrency.Size = new System.Drawing.Size(115, 48);
            this.btnLocalCurrency.TabIndex = 6;
            this.btnLocalCurrency.Text = "GBP (£)";
            this.btnLocalCurrency.UseVisualStyleBackColor = true;
            // 
            // RestaurantPaymentDialog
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
            this.Name = "RestaurantPaymentDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT";
            this.Load += new System.EventHandler(this.RestaurantPaymentDialog_Load);
            this.tblClearCloseOk.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.ctrlTabMain.ResumeLayout(false);
            this.tabNormal.ResumeLayout(false);
            this.pnlTabNormal.ResumeLayout(false);
            this.tblNormalPayment.ResumeLayout(false);
            this.tblControls.ResumeLayout(false);
            this.tblSections.ResumeLayout(false);
            this.pnlNumPadWrapper.ResumeLayout(false);
            this.tblNumPad.ResumeLayout(false);
            this.pnlNumScreen.ResumeLayout(false);
            this.tblNumKeys.ResumeLayout(false);
            this.pnlPaymentModes.ResumeLayout(false);
            this.tblPaymentModes.ResumeLayout(false);
            this.tblPaid.ResumeLayout(false);
            this.tblPaid.PerformLayout();
            this.tblBalance.ResumeLayout(false);
            this.tblBalance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayments)).EndInit();
            this.tblDueAmount.ResumeLayout(false);
            this.tblDueAmount.PerformLayout();
            this.pnlPaymentMethods.ResumeLayout(false);
            this.tblPaymentMethods.ResumeLayout(false);
            this.tabSplit.ResumeLayout(false);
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
            this.tabFxCurrency.ResumeLayout(false);
            this.tblFxSections.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.pnlFxPaymentModes.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.tableLayoutPanelEx2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanelEx3.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFxPayments)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.tblFxPaymentMethods.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
