using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS {
    partial class RedeemGiftVoucherDialog {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RedeemGiftVoucherDialog));
            this.tblMain = new Windows.TableLayoutPanelEx();
            this.lblHeading = new Windows.Heading1();
            this.pnlControl = new Windows.PanelEx();
            this.fldCanBeRedeemed = new Windows.TextBoxField();
            this.separator2 = new Windows.Separator();
            this.fldExpiryDate = new Windows.DateTimeField();
            this.separator1 = new Windows.Separator();
            this.fldIssuedOnDate = new Windows.DateTimeField();
            this.spacer6 = new Windows.Separator();
            this.fldAmount = new Windows.TextBoxField();
            this.spacer5 = new Windows.Separator();
            this.fldGiftVoucherCode = new Windows.SearchField();
            this.tblButtons = new Windows.TableLayoutPanelEx();
            this.btnCancel = new Windows.ButtonEx();
            this.btnOk = new Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlControl, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(445, 310);
            this.tblMain.TabIndex = 1;
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading._DisplayText = "";
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.6F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(445, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "REDEEM_GIFT_VOUCHER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeading._ThemeEnabled = true;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.fldCanBeRedeemed);
            this.pnlControl.Controls.Add(this.separator2);
            this.pnlControl.Controls.Add(this.fldExpiryDate);
            this.pnlControl.Controls.Add(this.separator1);
            this.pnlControl.Controls.Add(this.fldIssuedOnDate);
            this.pnlControl.Controls.Add(this.spacer6);
            this.pnlControl.Controls.Add(this.fldAmount);
            this.pnlControl.Controls.Add(this.spacer5);
            this.pnlControl.Controls.Add(this.fldGiftVoucherCode);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(3, 33);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Padding = new System.Windows.Forms.Padding(5);
            this.pnlControl.Size = new System.Drawing.Size(439, 239);
            this.pnlControl.TabIndex = 1;
            // 
            // fldCanBeRedeemed
            // 
            this.fldCanBeRedeemed._AllowedCahracters = "";
            this.fldCanBeRedeemed._BorderBottom = false;
            this.fldCanBeRedeemed._LabelText = "CAN_BE_REDEEMED";
            this.fldCanBeRedeemed._Mandatory = false;
            this.fldCanBeRedeemed._NotAllowedCahracters = "";
            this.fldCanBeRedeemed._ReadOnly = true;
            this.fldCanBeRedeemed._Value = "";
            this.fldCanBeRedeemed._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCanBeRedeemed._ValueMaxLength = 100;
            this.fldCanBeRedeemed._ValueMinLength = 0;
            this.fldCanBeRedeemed._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCanBeRedeemed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCanBeRedeemed.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCanBeRedeemed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldCanBeRedeemed.IsInputTranslateable = true;
            this.fldCanBeRedeemed.Location = new System.Drawing.Point(8, 184);
            this.fldCanBeRedeemed.Margin = new System.Windows.Forms.Padding(0);
            this.fldCanBeRedeemed.Name = "fldCanBeRedeemed";
            this.fldCanBeRedeemed.Size = new System.Drawing.Size(423, 40);
            this.fldCanBeRedeemed.TabIndex = 27;
            this.fldCanBeRedeemed.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 4;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Location = new System.Drawing.Point(8, 180);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(423, 4);
            this.separator2.TabIndex = 26;
            this.separator2.TabStop = false;
            // 
            // fldExpiryDate
            // 
            this.fldExpiryDate._AutoSetToday = true;
            this.fldExpiryDate._CustomFormat = "dd/MM/yyyy";
            this.fldExpiryDate._LabelText = "EXPIRY_DATE";
            this.fldExpiryDate._ReadOnly = true;
            this.fldExpiryDate._Value = new System.DateTime(2018, 12, 22, 0, 0, 0, 0);
            this.fldExpiryDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldExpiryDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldExpiryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldExpiryDate.Location = new System.Drawing.Point(8, 140);
            this.fldExpiryDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldExpiryDate.Name = "fldExpiryDate";
            this.fldExpiryDate.Size = new System.Drawing.Size(423, 40);
            this.fldExpiryDate.TabIndex = 25;
            this.fldExpiryDate.TabStop = false;
            this.fldExpiryDate.TextAfterChange = "";
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 4;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Location = new System.Drawing.Point(8, 136);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(423, 4);
            this.separator1.TabIndex = 24;
            this.separator1.TabStop = false;
            // 
            // fldIssuedOnDate
            // 
            this.fldIssuedOnDate._AutoSetToday = true;
            this.fldIssuedOnDate._CustomFormat = "dd/MM/yyyy";
            this.fldIssuedOnDate._LabelText = "ISSUED_ON_DATE";
            this.fldIssuedOnDate._ReadOnly = true;
            this.fldIssuedOnDate._Value = new System.DateTime(2018, 12, 22, 0, 0, 0, 0);
            this.fldIssuedOnDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldIssuedOnDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldIssuedOnDate.Enabled = false;
            this.fldIssuedOnDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldIssuedOnDate.Location = new System.Drawing.Point(8, 96);
            this.fldIssuedOnDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldIssuedOnDate.Name = "fldIssuedOnDate";
            this.fldIssuedOnDate.Size = new System.Drawing.Size(423, 40);
            this.fldIssuedOnDate.TabIndex = 3;
            this.fldIssuedOnDate.TabStop = false;
            this.fldIssuedOnDate.TextAfterChange = "";
            // 
            // spacer6
            // 
            this.spacer6._BorderStyle3D = true;
            this.spacer6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.spacer6._SeparatorHeight = 4;
            this.spacer6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer6.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer6.Location = new System.Drawing.Point(8, 92);
            this.spacer6.Margin = new System.Windows.Forms.Padding(0);
            this.spacer6.Name = "spacer6";
            this.spacer6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.spacer6.Size = new System.Drawing.Size(423, 4);
            this.spacer6.TabIndex = 23;
            this.spacer6.TabStop = false;
            // 
            // fldAmount
            // 
            this.fldAmount._AllowedCahracters = "";
            this.fldAmount._BorderBottom = false;
            this.fldAmount._LabelText = "AMOUNT";
            this.fldAmount._Mandatory = false;
            this.fldAmount._NotAllowedCahracters = "";
            this.fldAmount._ReadOnly = true;
            this.fldAmount._Value = "";
            this.fldAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAmount._ValueMaxLength = 100;
            this.fldAmount._ValueMinLength = 0;
            this.fldAmount._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAmount.Enabled = false;
            this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldAmount.IsInputTranslateable = true;
            this.fldAmount.Location = new System.Drawing.Point(8, 52);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(423, 40);
            this.fldAmount.TabIndex = 2;
            this.fldAmount.TabStop = false;
            // 
            // spacer5
            // 
            this.spacer5._BorderStyle3D = true;
            this.spacer5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.spacer5._SeparatorHeight = 4;
            this.spacer5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer5.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer5.Location = new System.Drawing.Point(8, 48);
            this.spacer5.Margin = new System.Windows.Forms.Padding(0);
            this.spacer5.Name = "spacer5";
            this.spacer5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.spacer5.Size = new System.Drawing.Size(423, 4);
            this.spacer5.TabIndex = 22;
            this.spacer5.TabStop = false;
            // 
            // fldGiftVoucherCode
            // 
            this.fldGiftVoucherCode._LabelText = "GIFT_VOUCHER_CODE";
            this.fldGiftVoucherCode._Mandatory = true;
            this.fldGiftVoucherCode._ReadOnly = false;
            this.fldGiftVoucherCode._Value = "";
            this.fldGiftVoucherCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldGiftVoucherCode._ValueId = null;
            this.fldGiftVoucherCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldGiftVoucherCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldGiftVoucherCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fldGiftVoucherCode.Location = new System.Drawing.Point(8, 8);
            this.fldGiftVoucherCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldGiftVoucherCode.Name = "fldGiftVoucherCode";
            this.fldGiftVoucherCode.Size = new System.Drawing.Size(423, 40);
            this.fldGiftVoucherCode.TabIndex = 3;
            this.fldGiftVoucherCode._OnSearchClick += new ElteRio.Windows.SearchFieldButtonClickHandler(this.fldCode__OnSearchClick);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Controls.Add(this.btnOk, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.tblButtons.Location = new System.Drawing.Point(0, 275);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(445, 35);
            this.tblButtons.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(225, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 31);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DisplayText = "";
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOk.Location = new System.Drawing.Point(100, 2);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(119, 31);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // GiftVoucherDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(447, 335);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GiftVoucherDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "REDEEM_GIFT_VOUCHER";
            this.Load += new System.EventHandler(this.GiftVoucherDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlControl.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Windows.Heading1 lblHeading;
        private Windows.PanelEx pnlControl;
        private Windows.DateTimeField fldIssuedOnDate;
        private Windows.Separator spacer6;
        private Windows.Separator spacer5;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private Windows.ButtonEx btnCancel;
        private Windows.ButtonEx btnOk;
        private Windows.SearchField fldGiftVoucherCode;
        private Windows.Separator separator1;
        private Windows.DateTimeField fldExpiryDate;
        private Windows.Separator separator2;
        private Windows.TextBoxField fldAmount;
        private Windows.TextBoxField fldCanBeRedeemed;
    }
}
