namespace ElteRio.LinkedPOS
{
    partial class MultiCurrencyWithdrawalDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.fldExchangedAmount = new ElteRio.Windows.NumericField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldExchangeRate = new ElteRio.Windows.NumericField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldAmount = new ElteRio.Windows.NumericField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldCurrencyName = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldCurrencyCode = new ElteRio.Windows.TextBoxField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlControls, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(398, 328);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(398, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "WITHDRAWAL";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 288);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(398, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DisplayText = "";
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Location = new System.Drawing.Point(77, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(202, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.fldExchangedAmount);
            this.pnlControls.Controls.Add(this.separator4);
            this.pnlControls.Controls.Add(this.fldExchangeRate);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldAmount);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldCurrencyName);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldCurrencyCode);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(3, 33);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(392, 252);
            this.pnlControls.TabIndex = 0;
            // 
            // fldExchangedAmount
            // 
            this.fldExchangedAmount._DecimalPlaces = 2;
            this.fldExchangedAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldExchangedAmount._LabelText = "EXCHANGED_AMOUNT";
            this.fldExchangedAmount._Mandatory = false;
            this.fldExchangedAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldExchangedAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldExchangedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldExchangedAmount._ReadOnly = true;
            this.fldExchangedAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldExchangedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldExchangedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldExchangedAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldExchangedAmount.Location = new System.Drawing.Point(6, 179);
            this.fldExchangedAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldExchangedAmount.Name = "fldExchangedAmount";
            this.fldExchangedAmount.Size = new System.Drawing.Size(380, 40);
            this.fldExchangedAmount.TabIndex = 21;
            this.fldExchangedAmount.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 176);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(380, 3);
            this.separator4.TabIndex = 20;
            this.separator4.TabStop = false;
            // 
            // fldExchangeRate
            // 
            this.fldExchangeRate._DecimalPlaces = 2;
            this.fldExchangeRate._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldExchangeRate._LabelText = "EXCHANGE_RATE";
            this.fldExchangeRate._Mandatory = false;
            this.fldExchangeRate._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldExchangeRate._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldExchangeRate._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldExchangeRate._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldExchangeRate._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldExchangeRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldExchangeRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldExchangeRate.Location = new System.Drawing.Point(6, 136);
            this.fldExchangeRate.Margin = new System.Windows.Forms.Padding(0);
            this.fldExchangeRate.Name = "fldExchangeRate";
            this.fldExchangeRate.Size = new System.Drawing.Size(380, 40);
            this.fldExchangeRate.TabIndex = 19;
            this.fldExchangeRate._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldExchangeRate__OnValueChanged);
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 133);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(380, 3);
            this.separator3.TabIndex = 18;
            this.separator3.TabStop = false;
            // 
            // fldAmount
            // 
            this.fldAmount._DecimalPlaces = 2;
            this.fldAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldAmount._LabelText = "AMOUNT";
            this.fldAmount._Mandatory = false;
            this.fldAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAmount.Location = new System.Drawing.Point(6, 93);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(380, 40);
            this.fldAmount.TabIndex = 2;
            this.fldAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldPaidAmount__OnValueChanged);
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 89);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(380, 4);
            this.separator2.TabIndex = 15;
            this.separator2.TabStop = false;
            // 
            // fldCurrencyName
            // 
            this.fldCurrencyName._AllowedCahracters = "";
            this.fldCurrencyName._BorderBottom = false;
            this.fldCurrencyName._LabelText = "NAME";
            this.fldCurrencyName._Mandatory = false;
            this.fldCurrencyName._NotAllowedCahracters = "";
            this.fldCurrencyName._ReadOnly = true;
            this.fldCurrencyName._Value = "";
            this.fldCurrencyName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCurrencyName._ValueMaxLength = 100;
            this.fldCurrencyName._ValueMinLength = 0;
            this.fldCurrencyName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCurrencyName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCurrencyName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCurrencyName.IsInputTranslateable = true;
            this.fldCurrencyName.Location = new System.Drawing.Point(6, 49);
            this.fldCurrencyName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCurrencyName.Name = "fldCurrencyName";
            this.fldCurrencyName.Size = new System.Drawing.Size(380, 40);
            this.fldCurrencyName.TabIndex = 17;
            this.fldCurrencyName.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(380, 3);
            this.separator1.TabIndex = 16;
            this.separator1.TabStop = false;
            // 
            // fldCurrencyCode
            // 
            this.fldCurrencyCode._AllowedCahracters = "";
            this.fldCurrencyCode._BorderBottom = false;
            this.fldCurrencyCode._LabelText = "CODE";
            this.fldCurrencyCode._Mandatory = false;
            this.fldCurrencyCode._NotAllowedCahracters = "";
            this.fldCurrencyCode._ReadOnly = true;
            this.fldCurrencyCode._Value = "";
            this.fldCurrencyCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCurrencyCode._ValueMaxLength = 100;
            this.fldCurrencyCode._ValueMinLength = 0;
            this.fldCurrencyCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCurrencyCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCurrencyCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCurrencyCode.IsInputTranslateable = true;
            this.fldCurrencyCode.Location = new System.Drawing.Point(6, 6);
            this.fldCurrencyCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldCurrencyCode.Name = "fldCurrencyCode";
            this.fldCurrencyCode.Size = new System.Drawing.Size(380, 40);
            this.fldCurrencyCode.TabIndex = 0;
            this.fldCurrencyCode.TabStop = false;
            // 
            // MultiCurrencyWithdrawalDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(400, 353);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiCurrencyWithdrawalDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WITHDRAWAL";
            this.Load += new System.EventHandler(this.MultiCurrencyWithdrawalDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.NumericField fldAmount;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TextBoxField fldCurrencyName;
        private ElteRio.Windows.Separator separator1;
        public ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldCurrencyCode;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.NumericField fldExchangeRate;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.NumericField fldExchangedAmount;
    }
}
