namespace ElteRio.LinkedPOS
{
    partial class MultiCurrencyPaymentDialog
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblClearCloseOk = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnFxCancelNormal = new ElteRio.Windows.ButtonFlat();
            this.btnFxClearNormal = new ElteRio.Windows.ButtonFlat();
            this.btnFxCompleteNormal = new ElteRio.Windows.ButtonFlat();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTabNormal = new ElteRio.Windows.PanelEx();
            this.tblSections = new System.Windows.Forms.TableLayoutPanel();
            this.pnlNumPadWrapper = new ElteRio.Windows.PanelEx();
            this.tblNumPad = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlNumScreen = new System.Windows.Forms.Panel();
            this.lblFxNumScreen = new ElteRio.Windows.LabelBordered();
            this.tblNumKeys = new ElteRio.Windows.TableLayoutPanelEx(this.components);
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
            this.pnlPaymentModes = new ElteRio.Windows.PanelEx();
            this.tblPaymentModes = new System.Windows.Forms.TableLayoutPanel();
            this.tblPaid = new System.Windows.Forms.TableLayoutPanel();
            this.lblFxTotalValue = new ElteRio.Windows.LabelBordered();
            this.lblFxTotalCaption = new System.Windows.Forms.Label();
            this.tblBalance = new System.Windows.Forms.TableLayoutPanel();
            this.lblFxBalanceValue = new ElteRio.Windows.LabelBordered();
            this.lblFxBalCaption = new System.Windows.Forms.Label();
            this.dgvFxPayments = new System.Windows.Forms.DataGridView();
            this.PaymentMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DUE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LOCAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblDueAmount = new System.Windows.Forms.TableLayoutPanel();
            this.lblFxDueValue = new ElteRio.Windows.LabelBordered();
            this.lblFxDueCaption = new System.Windows.Forms.Label();
            this.pnlPaymentMethods = new ElteRio.Windows.PanelEx();
            this.tblFxPaymentMethods = new System.Windows.Forms.TableLayoutPanel();
            this.btnLocalCurrency = new ElteRio.Windows.ButtonFlat();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblClearCloseOk.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tblControls.SuspendLayout();
            this.pnlTabNormal.SuspendLayout();
            this.tblSections.SuspendLayout();
            this.pnlNumPadWrapper.SuspendLayout();
            this.tblNumPad.SuspendLayout();
            this.pnlNumScreen.SuspendLayout();
            this.tblNumKeys.SuspendLayout();
            this.pnlPaymentModes.SuspendLayout();
            this.tblPaymentModes.SuspendLayout();
            this.tblPaid.SuspendLayout();
            this.tblBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFxPayments)).BeginInit();
            this.tblDueAmount.SuspendLayout();
            this.pnlPaymentMethods.SuspendLayout();
            this.tblFxPaymentMethods.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblClearCloseOk
            // 
            this.tblClearCloseOk.ColumnCount = 2;
            this.tblClearCloseOk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClearCloseOk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblClearCloseOk.Controls.Add(this.btnFxCancelNormal, 1, 0);
            this.tblClearCloseOk.Controls.Add(this.btnFxClearNormal, 0, 0);
            this.tblClearCloseOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClearCloseOk.Location = new System.Drawing.Point(477, 0);
            this.tblClearCloseOk.Margin = new System.Windows.Forms.Padding(0);
            this.tblClearCloseOk.Name = "tblClearCloseOk";
            this.tblClearCloseOk.RowCount = 1;
            this.tblClearCloseOk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClearCloseOk.Size = new System.Drawing.Size(340, 48);
            this.tblClearCloseOk.TabIndex = 6;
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
            this.btnFxCancelNormal.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFxClearNormal
            // 
            this.btnFxClearNormal._BorderRadius = 10;
            this.btnFxClearNormal._ButtonType = ElteRio.Windows.enButtonType.Warning;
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
            this.btnFxClearNormal.Click += new System.EventHandler(this.btnClear_Click);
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
            this.btnFxCompleteNormal.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblControls, 0, 2);
            this.tblMain.Controls.Add(this.pnlTabNormal, 0, 1);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblMain.Size = new System.Drawing.Size(823, 475);
            this.tblMain.TabIndex = 2;
            // 
            // tblControls
            // 
            this.tblControls.ColumnCount = 3;
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tblControls.Controls.Add(this.btnFxCompleteNormal, 0, 0);
            this.tblControls.Controls.Add(this.tblClearCloseOk, 2, 0);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.Location = new System.Drawing.Point(3, 424);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 1;
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.Size = new System.Drawing.Size(817, 48);
            this.tblControls.TabIndex = 2;
            // 
            // pnlTabNormal
            // 
            this.pnlTabNormal.Controls.Add(this.tblSections);
            this.pnlTabNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabNormal.Location = new System.Drawing.Point(2, 37);
            this.pnlTabNormal.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTabNormal.Name = "pnlTabNormal";
            this.pnlTabNormal.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTabNormal.Size = new System.Drawing.Size(819, 382);
            this.pnlTabNormal.TabIndex = 0;
            // 
            // tblSections
            // 
            this.tblSections.BackColor = System.Drawing.Color.White;
            this.tblSections.ColumnCount = 3;
            this.tblSections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblSections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tblSections.Controls.Add(this.pnlNumPadWrapper, 2, 0);
            this.tblSections.Controls.Add(this.pnlPaymentModes, 0, 0);
            this.tblSections.Controls.Add(this.pnlPaymentMethods, 1, 0);
            this.tblSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSections.Location = new System.Drawing.Point(3, 3);
            this.tblSections.Margin = new System.Windows.Forms.Padding(2);
            this.tblSections.Name = "tblSections";
            this.tblSections.RowCount = 1;
            this.tblSections.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSections.Size = new System.Drawing.Size(813, 376);
            this.tblSections.TabIndex = 1;
            // 
            // pnlNumPadWrapper
            // 
            this.pnlNumPadWrapper.Controls.Add(this.tblNumPad);
            this.pnlNumPadWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNumPadWrapper.Location = new System.Drawing.Point(545, 2);
            this.pnlNumPadWrapper.Margin = new System.Windows.Forms.Padding(2);
            this.pnlNumPadWrapper.Name = "pnlNumPadWrapper";
            this.pnlNumPadWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlNumPadWrapper.Size = new System.Drawing.Size(266, 372);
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
            this.tblNumPad.Size = new System.Drawing.Size(260, 366);
            this.tblNumPad.TabIndex = 1;
            // 
            // pnlNumScreen
            // 
            this.pnlNumScreen.Controls.Add(this.lblFxNumScreen);
            this.pnlNumScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNumScreen.Location = new System.Drawing.Point(0, 0);
            this.pnlNumScreen.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNumScreen.Name = "pnlNumScreen";
            this.pnlNumScreen.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNumScreen.Size = new System.Drawing.Size(260, 40);
            this.pnlNumScreen.TabIndex = 1;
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
            // tblNumKeys
            // 
            this.tblNumKeys.ColumnCount = 3;
            this.tblNumKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblNumKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tblNumKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tblNumKeys.Controls.Add(this.btnFx7, 0, 2);
            this.tblNumKeys.Controls.Add(this.btnFx4, 0, 1);
            this.tblNumKeys.Controls.Add(this.btnFx1, 0, 0);
            this.tblNumKeys.Controls.Add(this.btnFx9, 2, 2);
            this.tblNumKeys.Controls.Add(this.btnFx8, 1, 2);
            this.tblNumKeys.Controls.Add(this.btnFx6, 2, 1);
            this.tblNumKeys.Controls.Add(this.btnFx5, 1, 1);
            this.tblNumKeys.Controls.Add(this.btnFx3, 2, 0);
            this.tblNumKeys.Controls.Add(this.btnFx2, 1, 0);
            this.tblNumKeys.Controls.Add(this.btnFx00, 0, 3);
            this.tblNumKeys.Controls.Add(this.btnFxDot, 1, 3);
            this.tblNumKeys.Controls.Add(this.btnFx0, 2, 3);
            this.tblNumKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNumKeys.Location = new System.Drawing.Point(0, 40);
            this.tblNumKeys.Margin = new System.Windows.Forms.Padding(0);
            this.tblNumKeys.Name = "tblNumKeys";
            this.tblNumKeys.RowCount = 4;
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblNumKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblNumKeys.Size = new System.Drawing.Size(260, 326);
            this.tblNumKeys.TabIndex = 3;
            // 
            // btnFx7
            // 
            this.btnFx7._BorderRadius = 10;
            this.btnFx7._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx7._DisplayText = "";
            this.btnFx7._WrapText = false;
            this.btnFx7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx7.ForeColor = System.Drawing.Color.White;
            this.btnFx7.Location = new System.Drawing.Point(2, 164);
            this.btnFx7.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx7.Name = "btnFx7";
            this.btnFx7.Size = new System.Drawing.Size(82, 77);
            this.btnFx7.TabIndex = 22;
            this.btnFx7.Text = "7";
            this.btnFx7.UseVisualStyleBackColor = false;
            this.btnFx7.Click += new System.EventHandler(this.btnFx7_Click);
            // 
            // btnFx4
            // 
            this.btnFx4._BorderRadius = 10;
            this.btnFx4._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx4._DisplayText = "";
            this.btnFx4._WrapText = false;
            this.btnFx4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx4.ForeColor = System.Drawing.Color.White;
            this.btnFx4.Location = new System.Drawing.Point(2, 83);
            this.btnFx4.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx4.Name = "btnFx4";
            this.btnFx4.Size = new System.Drawing.Size(82, 77);
            this.btnFx4.TabIndex = 21;
            this.btnFx4.Text = "4";
            this.btnFx4.UseVisualStyleBackColor = false;
            this.btnFx4.Click += new System.EventHandler(this.btnFx4_Click);
            // 
            // btnFx1
            // 
            this.btnFx1._BorderRadius = 10;
            this.btnFx1._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx1._DisplayText = "";
            this.btnFx1._WrapText = false;
            this.btnFx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx1.ForeColor = System.Drawing.Color.White;
            this.btnFx1.Location = new System.Drawing.Point(2, 2);
            this.btnFx1.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx1.Name = "btnFx1";
            this.btnFx1.Size = new System.Drawing.Size(82, 77);
            this.btnFx1.TabIndex = 12;
            this.btnFx1.Text = "1";
            this.btnFx1.UseVisualStyleBackColor = false;
            this.btnFx1.Click += new System.EventHandler(this.btnFx1_Click);
            // 
            // btnFx9
            // 
            this.btnFx9._BorderRadius = 10;
            this.btnFx9._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx9._DisplayText = "";
            this.btnFx9._WrapText = false;
            this.btnFx9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx9.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx9.ForeColor = System.Drawing.Color.White;
            this.btnFx9.Location = new System.Drawing.Point(174, 164);
            this.btnFx9.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx9.Name = "btnFx9";
            this.btnFx9.Size = new System.Drawing.Size(84, 77);
            this.btnFx9.TabIndex = 8;
            this.btnFx9.Text = "9";
            this.btnFx9.UseVisualStyleBackColor = false;
            this.btnFx9.Click += new System.EventHandler(this.btnFx9_Click);
            // 
            // btnFx8
            // 
            this.btnFx8._BorderRadius = 10;
            this.btnFx8._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx8._DisplayText = "";
            this.btnFx8._WrapText = false;
            this.btnFx8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx8.ForeColor = System.Drawing.Color.White;
            this.btnFx8.Location = new System.Drawing.Point(88, 164);
            this.btnFx8.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx8.Name = "btnFx8";
            this.btnFx8.Size = new System.Drawing.Size(82, 77);
            this.btnFx8.TabIndex = 7;
            this.btnFx8.Text = "8";
            this.btnFx8.UseVisualStyleBackColor = false;
            this.btnFx8.Click += new System.EventHandler(this.btnFx8_Click);
            // 
            // btnFx6
            // 
            this.btnFx6._BorderRadius = 10;
            this.btnFx6._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx6._DisplayText = "";
            this.btnFx6._WrapText = false;
            this.btnFx6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx6.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx6.ForeColor = System.Drawing.Color.White;
            this.btnFx6.Location = new System.Drawing.Point(174, 83);
            this.btnFx6.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx6.Name = "btnFx6";
            this.btnFx6.Size = new System.Drawing.Size(84, 77);
            this.btnFx6.TabIndex = 5;
            this.btnFx6.Text = "6";
            this.btnFx6.UseVisualStyleBackColor = false;
            this.btnFx6.Click += new System.EventHandler(this.btnFx6_Click);
            // 
            // btnFx5
            // 
            this.btnFx5._BorderRadius = 10;
            this.btnFx5._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx5._DisplayText = "";
            this.btnFx5._WrapText = false;
            this.btnFx5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx5.ForeColor = System.Drawing.Color.White;
            this.btnFx5.Location = new System.Drawing.Point(88, 83);
            this.btnFx5.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx5.Name = "btnFx5";
            this.btnFx5.Size = new System.Drawing.Size(82, 77);
            this.btnFx5.TabIndex = 4;
            this.btnFx5.Text = "5";
            this.btnFx5.UseVisualStyleBackColor = false;
            this.btnFx5.Click += new System.EventHandler(this.btnFx5_Click);
            // 
            // btnFx3
            // 
            this.btnFx3._BorderRadius = 10;
            this.btnFx3._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx3._DisplayText = "";
            this.btnFx3._WrapText = false;
            this.btnFx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx3.ForeColor = System.Drawing.Color.White;
            this.btnFx3.Location = new System.Drawing.Point(174, 2);
            this.btnFx3.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx3.Name = "btnFx3";
            this.btnFx3.Size = new System.Drawing.Size(84, 77);
            this.btnFx3.TabIndex = 2;
            this.btnFx3.Text = "3";
            this.btnFx3.UseVisualStyleBackColor = false;
            this.btnFx3.Click += new System.EventHandler(this.btnFx3_Click);
            // 
            // btnFx2
            // 
            this.btnFx2._BorderRadius = 10;
            this.btnFx2._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx2._DisplayText = "";
            this.btnFx2._WrapText = false;
            this.btnFx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx2.ForeColor = System.Drawing.Color.White;
            this.btnFx2.Location = new System.Drawing.Point(88, 2);
            this.btnFx2.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx2.Name = "btnFx2";
            this.btnFx2.Size = new System.Drawing.Size(82, 77);
            this.btnFx2.TabIndex = 1;
            this.btnFx2.Text = "2";
            this.btnFx2.UseVisualStyleBackColor = false;
            this.btnFx2.Click += new System.EventHandler(this.btnFx2_Click);
            // 
            // btnFx00
            // 
            this.btnFx00._BorderRadius = 10;
            this.btnFx00._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx00._DisplayText = "";
            this.btnFx00._WrapText = false;
            this.btnFx00.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx00.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx00.ForeColor = System.Drawing.Color.White;
            this.btnFx00.Location = new System.Drawing.Point(2, 245);
            this.btnFx00.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx00.Name = "btnFx00";
            this.btnFx00.Size = new System.Drawing.Size(82, 79);
            this.btnFx00.TabIndex = 11;
            this.btnFx00.Text = "00";
            this.btnFx00.UseVisualStyleBackColor = false;
            this.btnFx00.Click += new System.EventHandler(this.btnFx00_Click);
            // 
            // btnFxDot
            // 
            this.btnFxDot._BorderRadius = 10;
            this.btnFxDot._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFxDot._DisplayText = "";
            this.btnFxDot._WrapText = false;
            this.btnFxDot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFxDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFxDot.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFxDot.ForeColor = System.Drawing.Color.White;
            this.btnFxDot.Location = new System.Drawing.Point(88, 245);
            this.btnFxDot.Margin = new System.Windows.Forms.Padding(2);
            this.btnFxDot.Name = "btnFxDot";
            this.btnFxDot.Size = new System.Drawing.Size(82, 79);
            this.btnFxDot.TabIndex = 10;
            this.btnFxDot.Text = ".";
            this.btnFxDot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFxDot.UseVisualStyleBackColor = false;
            this.btnFxDot.Click += new System.EventHandler(this.btnFxDot_Click);
            // 
            // btnFx0
            // 
            this.btnFx0._BorderRadius = 10;
            this.btnFx0._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnFx0._DisplayText = "";
            this.btnFx0._WrapText = false;
            this.btnFx0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.btnFx0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFx0.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFx0.ForeColor = System.Drawing.Color.White;
            this.btnFx0.Location = new System.Drawing.Point(174, 245);
            this.btnFx0.Margin = new System.Windows.Forms.Padding(2);
            this.btnFx0.Name = "btnFx0";
            this.btnFx0.Size = new System.Drawing.Size(84, 79);
            this.btnFx0.TabIndex = 11;
            this.btnFx0.Text = "0";
            this.btnFx0.UseVisualStyleBackColor = false;
            this.btnFx0.Click += new System.EventHandler(this.btnFx0_Click);
            // 
            // pnlPaymentModes
            // 
            this.pnlPaymentModes.Controls.Add(this.tblPaymentModes);
            this.pnlPaymentModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentModes.Location = new System.Drawing.Point(2, 2);
            this.pnlPaymentModes.Margin = new System.Windows.Forms.Padding(2);
            this.pnlPaymentModes.Name = "pnlPaymentModes";
            this.pnlPaymentModes.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPaymentModes.Size = new System.Drawing.Size(414, 372);
            this.pnlPaymentModes.TabIndex = 3;
            // 
            // tblPaymentModes
            // 
            this.tblPaymentModes.ColumnCount = 1;
            this.tblPaymentModes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentModes.Controls.Add(this.tblPaid, 0, 2);
            this.tblPaymentModes.Controls.Add(this.tblBalance, 0, 3);
            this.tblPaymentModes.Controls.Add(this.dgvFxPayments, 0, 1);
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
            this.tblPaymentModes.Size = new System.Drawing.Size(408, 366);
            this.tblPaymentModes.TabIndex = 0;
            // 
            // tblPaid
            // 
            this.tblPaid.ColumnCount = 2;
            this.tblPaid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblPaid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaid.Controls.Add(this.lblFxTotalValue, 1, 0);
            this.tblPaid.Controls.Add(this.lblFxTotalCaption, 0, 0);
            this.tblPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPaid.Location = new System.Drawing.Point(0, 298);
            this.tblPaid.Margin = new System.Windows.Forms.Padding(0);
            this.tblPaid.Name = "tblPaid";
            this.tblPaid.RowCount = 1;
            this.tblPaid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaid.Size = new System.Drawing.Size(408, 34);
            this.tblPaid.TabIndex = 11;
            // 
            // lblFxTotalValue
            // 
            this.lblFxTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxTotalValue.Location = new System.Drawing.Point(112, 2);
            this.lblFxTotalValue.Margin = new System.Windows.Forms.Padding(2);
            this.lblFxTotalValue.Name = "lblFxTotalValue";
            this.lblFxTotalValue.Size = new System.Drawing.Size(294, 30);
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
            // tblBalance
            // 
            this.tblBalance.ColumnCount = 2;
            this.tblBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBalance.Controls.Add(this.lblFxBalanceValue, 1, 0);
            this.tblBalance.Controls.Add(this.lblFxBalCaption, 0, 0);
            this.tblBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBalance.Location = new System.Drawing.Point(0, 332);
            this.tblBalance.Margin = new System.Windows.Forms.Padding(0);
            this.tblBalance.Name = "tblBalance";
            this.tblBalance.RowCount = 1;
            this.tblBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBalance.Size = new System.Drawing.Size(408, 34);
            this.tblBalance.TabIndex = 10;
            // 
            // lblFxBalanceValue
            // 
            this.lblFxBalanceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxBalanceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxBalanceValue.Location = new System.Drawing.Point(112, 2);
            this.lblFxBalanceValue.Margin = new System.Windows.Forms.Padding(2);
            this.lblFxBalanceValue.Name = "lblFxBalanceValue";
            this.lblFxBalanceValue.Size = new System.Drawing.Size(294, 30);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFxPayments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFxPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFxPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaymentMode,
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
            this.dgvFxPayments.Size = new System.Drawing.Size(404, 260);
            this.dgvFxPayments.TabIndex = 8;
            // 
            // PaymentMode
            // 
            this.PaymentMode.Frozen = true;
            this.PaymentMode.HeaderText = "CURRENCY";
            this.PaymentMode.Name = "PaymentMode";
            this.PaymentMode.ReadOnly = true;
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
            // tblDueAmount
            // 
            this.tblDueAmount.ColumnCount = 2;
            this.tblDueAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblDueAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDueAmount.Controls.Add(this.lblFxDueValue, 1, 0);
            this.tblDueAmount.Controls.Add(this.lblFxDueCaption, 0, 0);
            this.tblDueAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDueAmount.Location = new System.Drawing.Point(0, 0);
            this.tblDueAmount.Margin = new System.Windows.Forms.Padding(0);
            this.tblDueAmount.Name = "tblDueAmount";
            this.tblDueAmount.RowCount = 1;
            this.tblDueAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDueAmount.Size = new System.Drawing.Size(408, 34);
            this.tblDueAmount.TabIndex = 9;
            // 
            // lblFxDueValue
            // 
            this.lblFxDueValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFxDueValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFxDueValue.Location = new System.Drawing.Point(101, 1);
            this.lblFxDueValue.Name = "lblFxDueValue";
            this.lblFxDueValue.Size = new System.Drawing.Size(306, 32);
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
            // pnlPaymentMethods
            // 
            this.pnlPaymentMethods.Controls.Add(this.tblFxPaymentMethods);
            this.pnlPaymentMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentMethods.Location = new System.Drawing.Point(420, 2);
            this.pnlPaymentMethods.Margin = new System.Windows.Forms.Padding(2);
            this.pnlPaymentMethods.Name = "pnlPaymentMethods";
            this.pnlPaymentMethods.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPaymentMethods.Size = new System.Drawing.Size(121, 372);
            this.pnlPaymentMethods.TabIndex = 4;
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
            this.tblFxPaymentMethods.Size = new System.Drawing.Size(115, 366);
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
            this.btnLocalCurrency.Location = new System.Drawing.Point(0, 20);
            this.btnLocalCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.btnLocalCurrency.Name = "btnLocalCurrency";
            this.btnLocalCurrency.Size = new System.Drawing.Size(115, 48);
            this.btnLocalCurrency.TabIndex = 6;
            this.btnLocalCurrency.Text = "GBP (£)";
            this.btnLocalCurrency.UseVisualStyleBackColor = true;
            this.btnLocalCurrency.Click += new System.EventHandler(this.btnFxCurrency_Click);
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
            // MultiCurrencyPaymentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(245, 292);
            this.Name = "MultiCurrencyPaymentDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT";
            this.Load += new System.EventHandler(this.MultiCurrencyPaymentDialog_Load);
            this.tblClearCloseOk.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblControls.ResumeLayout(false);
            this.pnlTabNormal.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvFxPayments)).EndInit();
            this.tblDueAmount.ResumeLayout(false);
            this.tblDueAmount.PerformLayout();
            this.pnlPaymentMethods.ResumeLayout(false);
            this.tblFxPaymentMethods.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.ButtonFlat btnFxClearNormal;
        private ElteRio.Windows.TableLayoutPanelEx tblClearCloseOk;
        private ElteRio.Windows.ButtonFlat btnFxCompleteNormal;
        private ElteRio.Windows.ButtonFlat btnFxCancelNormal;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblControls;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.PanelEx pnlTabNormal;
        private System.Windows.Forms.TableLayoutPanel tblSections;
        private ElteRio.Windows.PanelEx pnlNumPadWrapper;
        private ElteRio.Windows.TableLayoutPanelEx tblNumPad;
        private System.Windows.Forms.Panel pnlNumScreen;
        private ElteRio.Windows.LabelBordered lblFxNumScreen;
        private ElteRio.Windows.TableLayoutPanelEx tblNumKeys;
        private ElteRio.Windows.ButtonFlat btnFx7;
        private ElteRio.Windows.ButtonFlat btnFx4;
        private ElteRio.Windows.ButtonFlat btnFx1;
        private ElteRio.Windows.ButtonFlat btnFx9;
        private ElteRio.Windows.ButtonFlat btnFx8;
        private ElteRio.Windows.ButtonFlat btnFx6;
        private ElteRio.Windows.ButtonFlat btnFx5;
        private ElteRio.Windows.ButtonFlat btnFx3;
        private ElteRio.Windows.ButtonFlat btnFx2;
        private ElteRio.Windows.ButtonFlat btnFx00;
        private ElteRio.Windows.ButtonFlat btnFxDot;
        private ElteRio.Windows.ButtonFlat btnFx0;
        private ElteRio.Windows.PanelEx pnlPaymentModes;
        private System.Windows.Forms.TableLayoutPanel tblPaymentModes;
        private System.Windows.Forms.TableLayoutPanel tblPaid;
        private ElteRio.Windows.LabelBordered lblFxTotalValue;
        private System.Windows.Forms.Label lblFxTotalCaption;
        private System.Windows.Forms.TableLayoutPanel tblBalance;
        private ElteRio.Windows.LabelBordered lblFxBalanceValue;
        private System.Windows.Forms.Label lblFxBalCaption;
        private System.Windows.Forms.DataGridView dgvFxPayments;
        private System.Windows.Forms.TableLayoutPanel tblDueAmount;
        private ElteRio.Windows.LabelBordered lblFxDueValue;
        private System.Windows.Forms.Label lblFxDueCaption;
        private ElteRio.Windows.PanelEx pnlPaymentMethods;
        private System.Windows.Forms.TableLayoutPanel tblFxPaymentMethods;
        private ElteRio.Windows.ButtonFlat btnLocalCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DUE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LOCAL;
    }
}
