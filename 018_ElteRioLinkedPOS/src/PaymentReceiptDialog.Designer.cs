namespace ElteRio.LinkedPOS
{
    partial class PaymentReceiptDialog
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
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.fldApprovalDateTime = new ElteRio.Windows.DateTimeField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldApprovalNumber = new ElteRio.Windows.TextBoxField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldCardOrChequeOrVoucherNo = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldCardOrBankOrVoucherName = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldPaymentMode = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldBalanceAmount = new ElteRio.Windows.NumericField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldPaidOrReceivedAmount = new ElteRio.Windows.NumericField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldDueAmount = new ElteRio.Windows.NumericField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldPaidToOrReceivedFrom = new ElteRio.Windows.TextBoxField();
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
            this.tblMain.Size = new System.Drawing.Size(398, 487);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(398, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "PAYMENT_VOUCHER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeading._ThemeEnabled = true;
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
            this.tblButtons.Location = new System.Drawing.Point(0, 447);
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
            this.pnlControls.Controls.Add(this.fldApprovalDateTime);
            this.pnlControls.Controls.Add(this.separator8);
            this.pnlControls.Controls.Add(this.fldApprovalNumber);
            this.pnlControls.Controls.Add(this.separator7);
            this.pnlControls.Controls.Add(this.fldCardOrChequeOrVoucherNo);
            this.pnlControls.Controls.Add(this.separator6);
            this.pnlControls.Controls.Add(this.fldCardOrBankOrVoucherName);
            this.pnlControls.Controls.Add(this.separator5);
            this.pnlControls.Controls.Add(this.fldPaymentMode);
            this.pnlControls.Controls.Add(this.separator4);
            this.pnlControls.Controls.Add(this.fldBalanceAmount);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldPaidOrReceivedAmount);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldDueAmount);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldPaidToOrReceivedFrom);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(3, 33);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(392, 411);
            this.pnlControls.TabIndex = 0;
            // 
            // fldApprovalDateTime
            // 
            this.fldApprovalDateTime._AutoSetToday = false;
            this.fldApprovalDateTime._CustomFormat = "dd/MM/yyyy";
            this.fldApprovalDateTime._LabelText = "APPROVAL_DATE";
            this.fldApprovalDateTime._ReadOnly = false;
            this.fldApprovalDateTime._Value = new System.DateTime(2017, 1, 6, 6, 35, 52, 886);
            this.fldApprovalDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldApprovalDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldApprovalDateTime.Location = new System.Drawing.Point(6, 360);
            this.fldApprovalDateTime.Margin = new System.Windows.Forms.Padding(0);
            this.fldApprovalDateTime.Name = "fldApprovalDateTime";
            this.fldApprovalDateTime.Size = new System.Drawing.Size(380, 40);
            this.fldApprovalDateTime.TabIndex = 7;
            this.fldApprovalDateTime.TextAfterChange = "";
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 356);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(380, 4);
            this.separator8.TabIndex = 13;
            this.separator8.TabStop = false;
            // 
            // fldApprovalNumber
            // 
            this.fldApprovalNumber._AllowedCahracters = "";
            this.fldApprovalNumber._BorderBottom = false;
            this.fldApprovalNumber._LabelText = "APPROVAL_NUMBER";
            this.fldApprovalNumber._Mandatory = false;
            this.fldApprovalNumber._NotAllowedCahracters = "";
            this.fldApprovalNumber._ReadOnly = false;
            this.fldApprovalNumber._Value = "";
            this.fldApprovalNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldApprovalNumber._ValueMaxLength = 100;
            this.fldApprovalNumber._ValueMinLength = 0;
            this.fldApprovalNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldApprovalNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldApprovalNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldApprovalNumber.IsInputTranslateable = true;
            this.fldApprovalNumber.Location = new System.Drawing.Point(6, 316);
            this.fldApprovalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldApprovalNumber.Name = "fldApprovalNumber";
            this.fldApprovalNumber.Size = new System.Drawing.Size(380, 40);
            this.fldApprovalNumber.TabIndex = 6;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 312);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(380, 4);
            this.separator7.TabIndex = 11;
            this.separator7.TabStop = false;
            // 
            // fldCardOrChequeOrVoucherNo
            // 
            this.fldCardOrChequeOrVoucherNo._AllowedCahracters = "";
            this.fldCardOrChequeOrVoucherNo._BorderBottom = false;
            this.fldCardOrChequeOrVoucherNo._LabelText = "CARD_NUMBER";
            this.fldCardOrChequeOrVoucherNo._Mandatory = false;
            this.fldCardOrChequeOrVoucherNo._NotAllowedCahracters = "";
            this.fldCardOrChequeOrVoucherNo._ReadOnly = false;
            this.fldCardOrChequeOrVoucherNo._Value = "";
            this.fldCardOrChequeOrVoucherNo._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCardOrChequeOrVoucherNo._ValueMaxLength = 100;
            this.fldCardOrChequeOrVoucherNo._ValueMinLength = 0;
            this.fldCardOrChequeOrVoucherNo._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCardOrChequeOrVoucherNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCardOrChequeOrVoucherNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCardOrChequeOrVoucherNo.IsInputTranslateable = true;
            this.fldCardOrChequeOrVoucherNo.Location = new System.Drawing.Point(6, 272);
            this.fldCardOrChequeOrVoucherNo.Margin = new System.Windows.Forms.Padding(0);
            this.fldCardOrChequeOrVoucherNo.Name = "fldCardOrChequeOrVoucherNo";
            this.fldCardOrChequeOrVoucherNo.Size = new System.Drawing.Size(380, 40);
            this.fldCardOrChequeOrVoucherNo.TabIndex = 5;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 268);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(380, 4);
            this.separator6.TabIndex = 9;
            this.separator6.TabStop = false;
            // 
            // fldCardOrBankOrVoucherName
            // 
            this.fldCardOrBankOrVoucherName._AllowNewValues = false;
            this.fldCardOrBankOrVoucherName._LabelText = "CARD_NAME";
            this.fldCardOrBankOrVoucherName._Mandatory = false;
            this.fldCardOrBankOrVoucherName._ReadOnly = false;
            this.fldCardOrBankOrVoucherName._SelectedIndex = -1;
            this.fldCardOrBankOrVoucherName._SelectedText = "";
            this.fldCardOrBankOrVoucherName._SelectedValue = "";
            this.fldCardOrBankOrVoucherName._Sorted = true;
            this.fldCardOrBankOrVoucherName._ValueMaxLength = 100;
            this.fldCardOrBankOrVoucherName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCardOrBankOrVoucherName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCardOrBankOrVoucherName.Location = new System.Drawing.Point(6, 227);
            this.fldCardOrBankOrVoucherName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCardOrBankOrVoucherName.Name = "fldCardOrBankOrVoucherName";
            this.fldCardOrBankOrVoucherName.Size = new System.Drawing.Size(380, 41);
            this.fldCardOrBankOrVoucherName.TabIndex = 4;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 5;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 223);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator5.Size = new System.Drawing.Size(380, 4);
            this.separator5.TabIndex = 7;
            this.separator5.TabStop = false;
            // 
            // fldPaymentMode
            // 
            this.fldPaymentMode._AllowNewValues = false;
            this.fldPaymentMode._LabelText = "PAYMENT_MODE";
            this.fldPaymentMode._Mandatory = false;
            this.fldPaymentMode._ReadOnly = false;
            this.fldPaymentMode._SelectedIndex = -1;
            this.fldPaymentMode._SelectedText = "";
            this.fldPaymentMode._SelectedValue = int.MinValue;
            this.fldPaymentMode._Sorted = false;
            this.fldPaymentMode._ValueMaxLength = 100;
            this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentMode.Location = new System.Drawing.Point(6, 182);
            this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.Size = new System.Drawing.Size(380, 41);
            this.fldPaymentMode.TabIndex = 3;
            this.fldPaymentMode._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.fldPaymentMode__OnSelectedItemChanged);
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 178);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(380, 4);
            this.separator4.TabIndex = 5;
            this.separator4.TabStop = false;
            // 
            // fldBalanceAmount
            // 
            this.fldBalanceAmount._DecimalPlaces = 2;
            this.fldBalanceAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldBalanceAmount._LabelText = "BALANCE";
            this.fldBalanceAmount._Mandatory = false;
            this.fldBalanceAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldBalanceAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldBalanceAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldBalanceAmount._ReadOnly = true;
            this.fldBalanceAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldBalanceAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBalanceAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBalanceAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBalanceAmount.Location = new System.Drawing.Point(6, 138);
            this.fldBalanceAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldBalanceAmount.Name = "fldBalanceAmount";
            this.fldBalanceAmount.Size = new System.Drawing.Size(380, 40);
            this.fldBalanceAmount.TabIndex = 2;
            this.fldBalanceAmount.TabStop = false;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 5;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 134);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(380, 4);
            this.separator3.TabIndex = 17;
            this.separator3.TabStop = false;
            // 
            // fldPaidOrReceivedAmount
            // 
            this.fldPaidOrReceivedAmount._DecimalPlaces = 2;
            this.fldPaidOrReceivedAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldPaidOrReceivedAmount._LabelText = "PAID";
            this.fldPaidOrReceivedAmount._Mandatory = false;
            this.fldPaidOrReceivedAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldPaidOrReceivedAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldPaidOrReceivedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldPaidOrReceivedAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldPaidOrReceivedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaidOrReceivedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaidOrReceivedAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaidOrReceivedAmount.Location = new System.Drawing.Point(6, 94);
            this.fldPaidOrReceivedAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaidOrReceivedAmount.Name = "fldPaidOrReceivedAmount";
            this.fldPaidOrReceivedAmount.Size = new System.Drawing.Size(380, 40);
            this.fldPaidOrReceivedAmount.TabIndex = 1;
            this.fldPaidOrReceivedAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldPaidAmount__OnValueChanged);
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 90);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(380, 4);
            this.separator2.TabIndex = 15;
            this.separator2.TabStop = false;
            // 
            // fldDueAmount
            // 
            this.fldDueAmount._DecimalPlaces = 2;
            this.fldDueAmount._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.fldDueAmount._LabelText = "AMOUNT";
            this.fldDueAmount._Mandatory = false;
            this.fldDueAmount._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldDueAmount._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldDueAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldDueAmount._ReadOnly = true;
            this.fldDueAmount._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldDueAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDueAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDueAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDueAmount.Enabled = false;
            this.fldDueAmount.Location = new System.Drawing.Point(6, 50);
            this.fldDueAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDueAmount.Name = "fldDueAmount";
            this.fldDueAmount.Size = new System.Drawing.Size(380, 40);
            this.fldDueAmount.TabIndex = 0;
            this.fldDueAmount.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(380, 4);
            this.separator1.TabIndex = 18;
            this.separator1.TabStop = false;
            // 
            // fldPaidToOrReceivedFrom
            // 
            this.fldPaidToOrReceivedFrom._AllowedCahracters = "";
            this.fldPaidToOrReceivedFrom._BorderBottom = false;
            this.fldPaidToOrReceivedFrom._LabelText = "PAID_TO";
            this.fldPaidToOrReceivedFrom._Mandatory = false;
            this.fldPaidToOrReceivedFrom._NotAllowedCahracters = "";
            this.fldPaidToOrReceivedFrom._ReadOnly = true;
            this.fldPaidToOrReceivedFrom._Value = "";
            this.fldPaidToOrReceivedFrom._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaidToOrReceivedFrom._ValueMaxLength = 100;
            this.fldPaidToOrReceivedFrom._ValueMinLength = 0;
            this.fldPaidToOrReceivedFrom._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPaidToOrReceivedFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaidToOrReceivedFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaidToOrReceivedFrom.IsInputTranslateable = true;
            this.fldPaidToOrReceivedFrom.Location = new System.Drawing.Point(6, 6);
            this.fldPaidToOrReceivedFrom.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaidToOrReceivedFrom.Name = "fldPaidToOrReceivedFrom";
            this.fldPaidToOrReceivedFrom.Size = new System.Drawing.Size(380, 40);
            this.fldPaidToOrReceivedFrom.TabIndex = 19;
            this.fldPaidToOrReceivedFrom.TabStop = false;
            // 
            // PaymentReceiptDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(400, 512);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaymentReceiptDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PAYMENT_VOUCHER";
            this.Load += new System.EventHandler(this.PaymentReceiptDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading2 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.ComboBoxInt32ValueField fldPaymentMode;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.ComboBoxStringValueField fldCardOrBankOrVoucherName;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldCardOrChequeOrVoucherNo;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.TextBoxField fldApprovalNumber;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.DateTimeField fldApprovalDateTime;
        public ElteRio.Windows.Separator separator2;
        public ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.NumericField fldBalanceAmount;
        private ElteRio.Windows.NumericField fldPaidOrReceivedAmount;
        private ElteRio.Windows.NumericField fldDueAmount;
        private ElteRio.Windows.TextBoxField fldPaidToOrReceivedFrom;
    }
}
