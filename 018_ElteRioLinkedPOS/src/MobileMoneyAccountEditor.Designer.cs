namespace ElteRio.LinkedPOS {
    partial class MobileMoneyAccountEditor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblItemDetails = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldProviderFax = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldProviderPhone = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldProviderEmail = new ElteRio.Windows.TextBoxField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.fldProviderName = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldAccountTitle = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldAccountNumber = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt64ValueField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldStateOrProvince = new ElteRio.Windows.TextBoxField();
            this.separator15 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.separator14 = new ElteRio.Windows.Separator();
            this.fldProviderAddress = new ElteRio.Windows.MultilineField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.separator8 = new ElteRio.Windows.Separator();
            this.tblMain.SuspendLayout();
            this.tblItemDetails.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblItemDetails, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(528, 362);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(528, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "MOBILE_MONEY_ACCOUNT";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblItemDetails
            // 
            this.tblItemDetails.ColumnCount = 2;
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblItemDetails.Controls.Add(this.pnlLeft, 0, 0);
            this.tblItemDetails.Controls.Add(this.pnlRight, 1, 0);
            this.tblItemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemDetails.Location = new System.Drawing.Point(3, 33);
            this.tblItemDetails.Name = "tblItemDetails";
            this.tblItemDetails.RowCount = 1;
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.Size = new System.Drawing.Size(522, 286);
            this.tblItemDetails.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldProviderFax);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.fldProviderPhone);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldProviderEmail);
            this.pnlLeft.Controls.Add(this.separator11);
            this.pnlLeft.Controls.Add(this.fldProviderName);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldAccountTitle);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldAccountNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(255, 280);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldProviderFax
            // 
            this.fldProviderFax._AllowedCahracters = "";
            this.fldProviderFax._BorderBottom = false;
            this.fldProviderFax._LabelText = "PROVIDER_FAX";
            this.fldProviderFax._Mandatory = false;
            this.fldProviderFax._NotAllowedCahracters = "";
            this.fldProviderFax._ReadOnly = false;
            this.fldProviderFax._Value = "";
            this.fldProviderFax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderFax._ValueMaxLength = 100;
            this.fldProviderFax._ValueMinLength = 0;
            this.fldProviderFax._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProviderFax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderFax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderFax.IsInputTranslateable = true;
            this.fldProviderFax.Location = new System.Drawing.Point(6, 222);
            this.fldProviderFax.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderFax.Name = "fldProviderFax";
            this.fldProviderFax.Size = new System.Drawing.Size(243, 40);
            this.fldProviderFax.TabIndex = 5;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 219);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(243, 3);
            this.separator4.TabIndex = 17;
            this.separator4.TabStop = false;
            // 
            // fldProviderPhone
            // 
            this.fldProviderPhone._AllowedCahracters = "";
            this.fldProviderPhone._BorderBottom = false;
            this.fldProviderPhone._LabelText = "PROVIDER_PHONE";
            this.fldProviderPhone._Mandatory = true;
            this.fldProviderPhone._NotAllowedCahracters = "";
            this.fldProviderPhone._ReadOnly = false;
            this.fldProviderPhone._Value = "";
            this.fldProviderPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderPhone._ValueMaxLength = 100;
            this.fldProviderPhone._ValueMinLength = 1;
            this.fldProviderPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProviderPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderPhone.IsInputTranslateable = true;
            this.fldProviderPhone.Location = new System.Drawing.Point(6, 179);
            this.fldProviderPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderPhone.Name = "fldProviderPhone";
            this.fldProviderPhone.Size = new System.Drawing.Size(243, 40);
            this.fldProviderPhone.TabIndex = 4;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 176);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(243, 3);
            this.separator2.TabIndex = 16;
            this.separator2.TabStop = false;
            // 
            // fldProviderEmail
            // 
            this.fldProviderEmail._AllowedCahracters = "";
            this.fldProviderEmail._BorderBottom = false;
            this.fldProviderEmail._LabelText = "PROVIDER_EMAIL";
            this.fldProviderEmail._Mandatory = false;
            this.fldProviderEmail._NotAllowedCahracters = "";
            this.fldProviderEmail._ReadOnly = false;
            this.fldProviderEmail._Value = "";
            this.fldProviderEmail._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderEmail._ValueMaxLength = 100;
            this.fldProviderEmail._ValueMinLength = 0;
            this.fldProviderEmail._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProviderEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderEmail.IsInputTranslateable = true;
            this.fldProviderEmail.Location = new System.Drawing.Point(6, 136);
            this.fldProviderEmail.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderEmail.Name = "fldProviderEmail";
            this.fldProviderEmail.Size = new System.Drawing.Size(243, 40);
            this.fldProviderEmail.TabIndex = 3;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(6, 133);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator11.Size = new System.Drawing.Size(243, 3);
            this.separator11.TabIndex = 15;
            this.separator11.TabStop = false;
            // 
            // fldProviderName
            // 
            this.fldProviderName._AllowedCahracters = "";
            this.fldProviderName._BorderBottom = false;
            this.fldProviderName._LabelText = "PROVIDER_NAME";
            this.fldProviderName._Mandatory = false;
            this.fldProviderName._NotAllowedCahracters = "";
            this.fldProviderName._ReadOnly = false;
            this.fldProviderName._Value = "";
            this.fldProviderName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderName._ValueMaxLength = 100;
            this.fldProviderName._ValueMinLength = 1;
            this.fldProviderName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProviderName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderName.IsInputTranslateable = true;
            this.fldProviderName.Location = new System.Drawing.Point(6, 93);
            this.fldProviderName.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderName.Name = "fldProviderName";
            this.fldProviderName.Size = new System.Drawing.Size(243, 40);
            this.fldProviderName.TabIndex = 2;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 90);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(243, 3);
            this.separator3.TabIndex = 6;
            this.separator3.TabStop = false;
            // 
            // fldAccountTitle
            // 
            this.fldAccountTitle._AllowedCahracters = "";
            this.fldAccountTitle._BorderBottom = false;
            this.fldAccountTitle._LabelText = "ACCOUNT_TITLE";
            this.fldAccountTitle._Mandatory = false;
            this.fldAccountTitle._NotAllowedCahracters = "";
            this.fldAccountTitle._ReadOnly = false;
            this.fldAccountTitle._Value = "";
            this.fldAccountTitle._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountTitle._ValueMaxLength = 100;
            this.fldAccountTitle._ValueMinLength = 1;
            this.fldAccountTitle._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAccountTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountTitle.IsInputTranslateable = true;
            this.fldAccountTitle.Location = new System.Drawing.Point(6, 50);
            this.fldAccountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountTitle.Name = "fldAccountTitle";
            this.fldAccountTitle.Size = new System.Drawing.Size(243, 40);
            this.fldAccountTitle.TabIndex = 1;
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
            this.separator1.Size = new System.Drawing.Size(243, 4);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldAccountNumber
            // 
            this.fldAccountNumber._AllowedCahracters = "";
            this.fldAccountNumber._BorderBottom = false;
            this.fldAccountNumber._LabelText = "ACCOUNT_NUMBER";
            this.fldAccountNumber._Mandatory = true;
            this.fldAccountNumber._NotAllowedCahracters = "";
            this.fldAccountNumber._ReadOnly = false;
            this.fldAccountNumber._Value = "";
            this.fldAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountNumber._ValueMaxLength = 100;
            this.fldAccountNumber._ValueMinLength = 1;
            this.fldAccountNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.IsInputTranslateable = true;
            this.fldAccountNumber.Location = new System.Drawing.Point(6, 6);
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(243, 40);
            this.fldAccountNumber.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.cboStatus);
            this.pnlRight.Controls.Add(this.separator7);
            this.pnlRight.Controls.Add(this.fldStateOrProvince);
            this.pnlRight.Controls.Add(this.separator15);
            this.pnlRight.Controls.Add(this.fldCity);
            this.pnlRight.Controls.Add(this.separator14);
            this.pnlRight.Controls.Add(this.fldProviderAddress);
            this.pnlRight.Controls.Add(this.separator13);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(264, 3);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(255, 280);
            this.pnlRight.TabIndex = 3;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = ((long)(-9223372036854775808));
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Location = new System.Drawing.Point(6, 226);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(243, 41);
            this.cboStatus.TabIndex = 3;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 222);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(243, 4);
            this.separator7.TabIndex = 14;
            this.separator7.TabStop = false;
            // 
            // fldStateOrProvince
            // 
            this.fldStateOrProvince._AllowedCahracters = "";
            this.fldStateOrProvince._BorderBottom = false;
            this.fldStateOrProvince._LabelText = "STATE_OR_PROVINCE";
            this.fldStateOrProvince._Mandatory = false;
            this.fldStateOrProvince._NotAllowedCahracters = "";
            this.fldStateOrProvince._ReadOnly = false;
            this.fldStateOrProvince._Value = "";
            this.fldStateOrProvince._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStateOrProvince._ValueMaxLength = 100;
            this.fldStateOrProvince._ValueMinLength = 0;
            this.fldStateOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldStateOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStateOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStateOrProvince.IsInputTranslateable = true;
            this.fldStateOrProvince.Location = new System.Drawing.Point(6, 182);
            this.fldStateOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStateOrProvince.Name = "fldStateOrProvince";
            this.fldStateOrProvince.Size = new System.Drawing.Size(243, 40);
            this.fldStateOrProvince.TabIndex = 2;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 3;
            this.separator15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new System.Drawing.Point(6, 179);
            this.separator15.Margin = new System.Windows.Forms.Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator15.Size = new System.Drawing.Size(243, 3);
            this.separator15.TabIndex = 21;
            this.separator15.TabStop = false;
            // 
            // fldCity
            // 
            this.fldCity._AllowedCahracters = "";
            this.fldCity._BorderBottom = false;
            this.fldCity._LabelText = "CITY";
            this.fldCity._Mandatory = true;
            this.fldCity._NotAllowedCahracters = "";
            this.fldCity._ReadOnly = false;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueMinLength = 1;
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(6, 139);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(243, 40);
            this.fldCity.TabIndex = 1;
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new System.Drawing.Point(6, 136);
            this.separator14.Margin = new System.Windows.Forms.Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator14.Size = new System.Drawing.Size(243, 3);
            this.separator14.TabIndex = 19;
            this.separator14.TabStop = false;
            // 
            // fldProviderAddress
            // 
            this.fldProviderAddress._AllowedCahracters = "";
            this.fldProviderAddress._LabelText = "ADDRESS";
            this.fldProviderAddress._LineCount = 5;
            this.fldProviderAddress._Mandatory = false;
            this.fldProviderAddress._NotAllowedCahracters = "";
            this.fldProviderAddress._ReadOnly = false;
            this.fldProviderAddress._Value = "";
            this.fldProviderAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldProviderAddress._ValueMaxLength = 255;
            this.fldProviderAddress._ValueMinLength = 0;
            this.fldProviderAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldProviderAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldProviderAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProviderAddress.Location = new System.Drawing.Point(6, 10);
            this.fldProviderAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldProviderAddress.Name = "fldProviderAddress";
            this.fldProviderAddress.Size = new System.Drawing.Size(243, 126);
            this.fldProviderAddress.TabIndex = 0;
            this.fldProviderAddress.TextAfterChange = "";
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 5;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(6, 6);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator13.Size = new System.Drawing.Size(243, 4);
            this.separator13.TabIndex = 3;
            this.separator13.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 322);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(528, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(142, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(267, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 358);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(278, 4);
            this.separator8.TabIndex = 16;
            this.separator8.TabStop = false;
            // 
            // MobileMoneyAccountEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(530, 387);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MobileMoneyAccountEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MOBILE_MONEY_ACCOUNT";
            this.Load += new System.EventHandler(this.DebitCardAccountEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblItemDetails.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private global::ElteRio.Windows.Heading3 lblHeading;
        private global::ElteRio.Windows.MultilineField fldProviderAddress;
        private global::ElteRio.Windows.ButtonEx btnSave;
        private global::ElteRio.Windows.ButtonEx btnClose;
        private global::ElteRio.Windows.PanelEx pnlLeft;
        private global::ElteRio.Windows.ComboBoxInt64ValueField cboStatus;
        private global::ElteRio.Windows.Separator separator8;
        private global::ElteRio.Windows.Separator separator7;
        private global::ElteRio.Windows.Separator separator1;
        private global::ElteRio.Windows.TextBoxField fldAccountNumber;
        private global::ElteRio.Windows.PanelEx pnlRight;
        private global::ElteRio.Windows.Separator separator13;
        private global::ElteRio.Windows.TextBoxField fldProviderEmail;
        private global::ElteRio.Windows.Separator separator14;
        private global::ElteRio.Windows.TableLayoutPanelEx tblMain;
        private global::ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private global::ElteRio.Windows.TableLayoutPanelEx tblItemDetails;
        private global::ElteRio.Windows.TextBoxField fldAccountTitle;
        private global::ElteRio.Windows.Separator separator3;
        private global::ElteRio.Windows.TextBoxField fldProviderName;
        private global::ElteRio.Windows.Separator separator11;
        private global::ElteRio.Windows.TextBoxField fldProviderPhone;
        private global::ElteRio.Windows.TextBoxField fldProviderFax;
        private global::ElteRio.Windows.TextBoxField fldStateOrProvince;
        private global::ElteRio.Windows.Separator separator15;
        private global::ElteRio.Windows.TextBoxField fldCity;
        private global::ElteRio.Windows.Separator separator2;
        private global::ElteRio.Windows.Separator separator4;        
    }
}
