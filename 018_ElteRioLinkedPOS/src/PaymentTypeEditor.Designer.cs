namespace ElteRio.LinkedPOS
{
    partial class PaymentTypeEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentTypeEditor));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.pnlPaymentTypeNameWrapper = new System.Windows.Forms.Panel();
            this.fldPaymentTypeName = new ElteRio.Windows.TextBoxField();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.separator1 = new ElteRio.Windows.Separator();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.tblSelectIcon = new System.Windows.Forms.TableLayoutPanel();
            this.rbEFT = new System.Windows.Forms.RadioButton();
            this.rbCheque = new System.Windows.Forms.RadioButton();
            this.pbEFT = new System.Windows.Forms.PictureBox();
            this.pbCheque = new System.Windows.Forms.PictureBox();
            this.rbMobileMoney = new System.Windows.Forms.RadioButton();
            this.rbCreditCard = new System.Windows.Forms.RadioButton();
            this.pbMobileMoney = new System.Windows.Forms.PictureBox();
            this.pbCreditCard = new System.Windows.Forms.PictureBox();
            this.pbDebitCard = new System.Windows.Forms.PictureBox();
            this.rbCash = new System.Windows.Forms.RadioButton();
            this.rbDebitCard = new System.Windows.Forms.RadioButton();
            this.pbCash = new System.Windows.Forms.PictureBox();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.pnlPaymentTypeNameWrapper.SuspendLayout();
            this.tblSelectIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMobileMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDebitCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCash)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlControls, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(476, 266);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(476, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "PAYMENT_TYPE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 226);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(476, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(116, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(241, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.pnlPaymentTypeNameWrapper);
            this.pnlControls.Controls.Add(this.spacer2);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.spacer1);
            this.pnlControls.Controls.Add(this.tblSelectIcon);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(2, 32);
            this.pnlControls.Margin = new System.Windows.Forms.Padding(2);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Padding = new System.Windows.Forms.Padding(1);
            this.pnlControls.Size = new System.Drawing.Size(472, 192);
            this.pnlControls.TabIndex = 2;
            // 
            // pnlPaymentTypeNameWrapper
            // 
            this.pnlPaymentTypeNameWrapper.Controls.Add(this.fldPaymentTypeName);
            this.pnlPaymentTypeNameWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPaymentTypeNameWrapper.Location = new System.Drawing.Point(3, 126);
            this.pnlPaymentTypeNameWrapper.Name = "pnlPaymentTypeNameWrapper";
            this.pnlPaymentTypeNameWrapper.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlPaymentTypeNameWrapper.Size = new System.Drawing.Size(466, 50);
            this.pnlPaymentTypeNameWrapper.TabIndex = 8;
            // 
            // fldPaymentTypeName
            // 
            this.fldPaymentTypeName._AllowedCahracters = "";
            this.fldPaymentTypeName._BorderBottom = false;
            this.fldPaymentTypeName._LabelText = "PAYMENT_TYPE_NAME";
            this.fldPaymentTypeName._Mandatory = false;
            this.fldPaymentTypeName._NotAllowedCahracters = "";
            this.fldPaymentTypeName._ReadOnly = false;
            this.fldPaymentTypeName._Value = "";
            this.fldPaymentTypeName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaymentTypeName._ValueMaxLength = 100;
            this.fldPaymentTypeName._ValueMinLength = 0;
            this.fldPaymentTypeName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPaymentTypeName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentTypeName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentTypeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPaymentTypeName.IsInputTranslateable = true;
            this.fldPaymentTypeName.Location = new System.Drawing.Point(5, 0);
            this.fldPaymentTypeName.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentTypeName.Name = "fldPaymentTypeName";
            this.fldPaymentTypeName.Size = new System.Drawing.Size(456, 44);
            this.fldPaymentTypeName.TabIndex = 5;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(3, 118);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(466, 8);
            this.spacer2.TabIndex = 7;
            this.spacer2.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(3, 115);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(466, 3);
            this.separator1.TabIndex = 4;
            this.separator1.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(3, 107);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(466, 8);
            this.spacer1.TabIndex = 6;
            this.spacer1.TabStop = false;
            // 
            // tblSelectIcon
            // 
            this.tblSelectIcon.ColumnCount = 8;
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSelectIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSelectIcon.Controls.Add(this.rbEFT, 6, 1);
            this.tblSelectIcon.Controls.Add(this.rbCheque, 5, 1);
            this.tblSelectIcon.Controls.Add(this.pbEFT, 6, 0);
            this.tblSelectIcon.Controls.Add(this.pbCheque, 5, 0);
            this.tblSelectIcon.Controls.Add(this.rbMobileMoney, 4, 1);
            this.tblSelectIcon.Controls.Add(this.rbCreditCard, 3, 1);
            this.tblSelectIcon.Controls.Add(this.pbMobileMoney, 4, 0);
            this.tblSelectIcon.Controls.Add(this.pbCreditCard, 3, 0);
            this.tblSelectIcon.Controls.Add(this.pbDebitCard, 2, 0);
            this.tblSelectIcon.Controls.Add(this.rbCash, 1, 1);
            this.tblSelectIcon.Controls.Add(this.rbDebitCard, 2, 1);
            this.tblSelectIcon.Controls.Add(this.pbCash, 1, 0);
            this.tblSelectIcon.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSelectIcon.Location = new System.Drawing.Point(3, 3);
            this.tblSelectIcon.Name = "tblSelectIcon";
            this.tblSelectIcon.RowCount = 2;
            this.tblSelectIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSelectIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblSelectIcon.Size = new System.Drawing.Size(466, 104);
            this.tblSelectIcon.TabIndex = 3;
            // 
            // rbEFT
            // 
            this.rbEFT.AutoSize = true;
            this.rbEFT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbEFT.Location = new System.Drawing.Point(386, 77);
            this.rbEFT.Name = "rbEFT";
            this.rbEFT.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this.rbEFT.Size = new System.Drawing.Size(69, 24);
            this.rbEFT.TabIndex = 1;
            this.rbEFT.TabStop = true;
            this.rbEFT.UseVisualStyleBackColor = true;
            this.rbEFT.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbCheque
            // 
            this.rbCheque.AutoSize = true;
            this.rbCheque.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbCheque.Location = new System.Drawing.Point(311, 77);
            this.rbCheque.Name = "rbCheque";
            this.rbCheque.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this.rbCheque.Size = new System.Drawing.Size(69, 24);
            this.rbCheque.TabIndex = 1;
            this.rbCheque.TabStop = true;
            this.rbCheque.UseVisualStyleBackColor = true;
            this.rbCheque.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // pbEFT
            // 
            this.pbEFT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbEFT.Image = global::ElteRio.LinkedPOS.Properties.Resources.eft_32x32;
            this.pbEFT.Location = new System.Drawing.Point(386, 3);
            this.pbEFT.Name = "pbEFT";
            this.pbEFT.Size = new System.Drawing.Size(69, 68);
            this.pbEFT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbEFT.TabIndex = 0;
            this.pbEFT.TabStop = false;
            // 
            // pbCheque
            // 
            this.pbCheque.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCheque.Image = global::ElteRio.LinkedPOS.Properties.Resources.cheque_32x32;
            this.pbCheque.Location = new System.Drawing.Point(311, 3);
            this.pbCheque.Name = "pbCheque";
            this.pbCheque.Size = new System.Drawing.Size(69, 68);
            this.pbCheque.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbCheque.TabIndex = 0;
            this.pbCheque.TabStop = false;
            // 
            // rbMobileMoney
            // 
            this.rbMobileMoney.AutoSize = true;
            this.rbMobileMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbMobileMoney.Location = new System.Drawing.Point(236, 77);
            this.rbMobileMoney.Name = "rbMobileMoney";
            this.rbMobileMoney.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this.rbMobileMoney.Size = new System.Drawing.Size(69, 24);
            this.rbMobileMoney.TabIndex = 1;
            this.rbMobileMoney.TabStop = true;
            this.rbMobileMoney.UseVisualStyleBackColor = true;
            this.rbMobileMoney.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbCreditCard
            // 
            this.rbCreditCard.AutoSize = true;
            this.rbCreditCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbCreditCard.Location = new System.Drawing.Point(161, 77);
            this.rbCreditCard.Name = "rbCreditCard";
            this.rbCreditCard.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this.rbCreditCard.Size = new System.Drawing.Size(69, 24);
            this.rbCreditCard.TabIndex = 1;
            this.rbCreditCard.TabStop = true;
            this.rbCreditCard.UseVisualStyleBackColor = true;
            this.rbCreditCard.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // pbMobileMoney
            // 
            this.pbMobileMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMobileMoney.Image = global::ElteRio.LinkedPOS.Properties.Resources.mobile_32x32;
            this.pbMobileMoney.Location = new System.Drawing.Point(236, 3);
            this.pbMobileMoney.Name = "pbMobileMoney";
            this.pbMobileMoney.Size = new System.Drawing.Size(69, 68);
            this.pbMobileMoney.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMobileMoney.TabIndex = 0;
            this.pbMobileMoney.TabStop = false;
            // 
            // pbCreditCard
            // 
            this.pbCreditCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCreditCard.Image = global::ElteRio.LinkedPOS.Properties.Resources.credit_32x32;
            this.pbCreditCard.Location = new System.Drawing.Point(161, 3);
            this.pbCreditCard.Name = "pbCreditCard";
            this.pbCreditCard.Size = new System.Drawing.Size(69, 68);
            this.pbCreditCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbCreditCard.TabIndex = 0;
            this.pbCreditCard.TabStop = false;
            // 
            // pbDebitCard
            // 
            this.pbDebitCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDebitCard.Image = global::ElteRio.LinkedPOS.Properties.Resources.debit_32x32;
            this.pbDebitCard.Location = new System.Drawing.Point(86, 3);
            this.pbDebitCard.Name = "pbDebitCard";
            this.pbDebitCard.Size = new System.Drawing.Size(69, 68);
            this.pbDebitCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbDebitCard.TabIndex = 0;
            this.pbDebitCard.TabStop = false;
            // 
            // rbCash
            // 
            this.rbCash.AutoSize = true;
            this.rbCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbCash.Location = new System.Drawing.Point(11, 77);
            this.rbCash.Name = "rbCash";
            this.rbCash.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this.rbCash.Size = new System.Drawing.Size(69, 24);
            this.rbCash.TabIndex = 1;
            this.rbCash.TabStop = true;
            this.rbCash.UseVisualStyleBackColor = true;
            this.rbCash.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbDebitCard
            // 
            this.rbDebitCard.AutoSize = true;
            this.rbDebitCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbDebitCard.Location = new System.Drawing.Point(86, 77);
            this.rbDebitCard.Name = "rbDebitCard";
            this.rbDebitCard.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this.rbDebitCard.Size = new System.Drawing.Size(69, 24);
            this.rbDebitCard.TabIndex = 1;
            this.rbDebitCard.TabStop = true;
            this.rbDebitCard.UseVisualStyleBackColor = true;
            this.rbDebitCard.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // pbCash
            // 
            this.pbCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCash.Image = global::ElteRio.LinkedPOS.Properties.Resources.cash_32x32;
            this.pbCash.Location = new System.Drawing.Point(11, 3);
            this.pbCash.Name = "pbCash";
            this.pbCash.Size = new System.Drawing.Size(69, 68);
            this.pbCash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbCash.TabIndex = 0;
            this.pbCash.TabStop = false;
            // 
            // PaymentTypeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(478, 291);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PaymentTypeEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT_TYPE";
            this.Load += new System.EventHandler(this.PaymentTypeEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlPaymentTypeNameWrapper.ResumeLayout(false);
            this.tblSelectIcon.ResumeLayout(false);
            this.tblSelectIcon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMobileMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDebitCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCash)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.TextBoxField fldPaymentTypeName;
        private ElteRio.Windows.Separator separator1;
        private System.Windows.Forms.TableLayoutPanel tblSelectIcon;
        private ElteRio.Windows.Spacer spacer2;
        private System.Windows.Forms.Panel pnlPaymentTypeNameWrapper;
        private System.Windows.Forms.PictureBox pbCash;
        private System.Windows.Forms.RadioButton rbCash;
        private System.Windows.Forms.PictureBox pbDebitCard;
        private System.Windows.Forms.RadioButton rbDebitCard;
        private System.Windows.Forms.PictureBox pbCreditCard;
        private System.Windows.Forms.RadioButton rbCreditCard;
        private System.Windows.Forms.PictureBox pbMobileMoney;
        private System.Windows.Forms.RadioButton rbMobileMoney;
        private System.Windows.Forms.PictureBox pbCheque;
        private System.Windows.Forms.RadioButton rbCheque;
        private System.Windows.Forms.PictureBox pbEFT;
        private System.Windows.Forms.RadioButton rbEFT;
    }
}
