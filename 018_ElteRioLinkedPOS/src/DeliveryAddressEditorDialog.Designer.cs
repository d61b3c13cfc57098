namespace ElteRio.LinkedPOS
{
    partial class DeliveryAddressEditorDialog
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryAddressEditorDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMain = new ElteRio.Windows.PanelEx();
            this.tblContent = new System.Windows.Forms.TableLayoutPanel();
            this.tblPhoneMobile = new System.Windows.Forms.TableLayoutPanel();
            this.separatorVertical1 = new ElteRio.Windows.SeparatorVertical();
            this.pnlLeft1 = new System.Windows.Forms.Panel();
            this.fldFlatOrHouse = new ElteRio.Windows.TextBoxField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldCustomerName = new ElteRio.Windows.TextBoxField();
            this.pnlRight1 = new System.Windows.Forms.Panel();
            this.fldAreaOrBlock = new ElteRio.Windows.TextBoxField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldMobile = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldAccountNumber = new ElteRio.Windows.TextBoxField();
            this.tblCityProvince = new System.Windows.Forms.TableLayoutPanel();
            this.separatorVertical2 = new ElteRio.Windows.SeparatorVertical();
            this.pnlLeft2 = new System.Windows.Forms.Panel();
            this.fldZipOrPostalCode = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.pnlRight2 = new System.Windows.Forms.Panel();
            this.cboCountry = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldStatesOrProvince = new ElteRio.Windows.TextBoxField();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblContent.SuspendLayout();
            this.tblPhoneMobile.SuspendLayout();
            this.pnlLeft1.SuspendLayout();
            this.pnlRight1.SuspendLayout();
            this.tblCityProvince.SuspendLayout();
            this.pnlLeft2.SuspendLayout();
            this.pnlRight2.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Controls.Add(this.pnlMain, 0, 1);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(598, 450);
            this.tblMain.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tblContent);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(592, 374);
            this.pnlMain.TabIndex = 2;
            // 
            // tblContent
            // 
            this.tblContent.ColumnCount = 1;
            this.tblContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContent.Controls.Add(this.tblPhoneMobile, 0, 0);
            this.tblContent.Controls.Add(this.tblCityProvince, 0, 2);
            this.tblContent.Controls.Add(this.pnlAddress, 0, 1);
            this.tblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContent.Location = new System.Drawing.Point(4, 4);
            this.tblContent.Margin = new System.Windows.Forms.Padding(0);
            this.tblContent.Name = "tblContent";
            this.tblContent.RowCount = 3;
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tblContent.Size = new System.Drawing.Size(584, 366);
            this.tblContent.TabIndex = 0;
            // 
            // tblPhoneMobile
            // 
            this.tblPhoneMobile.ColumnCount = 3;
            this.tblPhoneMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPhoneMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblPhoneMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPhoneMobile.Controls.Add(this.separatorVertical1, 1, 0);
            this.tblPhoneMobile.Controls.Add(this.pnlLeft1, 0, 0);
            this.tblPhoneMobile.Controls.Add(this.pnlRight1, 2, 0);
            this.tblPhoneMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPhoneMobile.Location = new System.Drawing.Point(0, 0);
            this.tblPhoneMobile.Margin = new System.Windows.Forms.Padding(0);
            this.tblPhoneMobile.Name = "tblPhoneMobile";
            this.tblPhoneMobile.RowCount = 1;
            this.tblPhoneMobile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPhoneMobile.Size = new System.Drawing.Size(584, 155);
            this.tblPhoneMobile.TabIndex = 0;
            // 
            // separatorVertical1
            // 
            this.separatorVertical1._BorderStyle3D = true;
            this.separatorVertical1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical1._SeparatorWidth = 3;
            this.separatorVertical1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical1.Dock = System.Windows.Forms.DockStyle.Left;
            this.separatorVertical1.Enabled = false;
            this.separatorVertical1.Location = new System.Drawing.Point(289, 0);
            this.separatorVertical1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical1.Name = "separatorVertical1";
            this.separatorVertical1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separatorVertical1.Size = new System.Drawing.Size(3, 155);
            this.separatorVertical1.TabIndex = 2;
            this.separatorVertical1.TabStop = false;
            // 
            // pnlLeft1
            // 
            this.pnlLeft1.Controls.Add(this.fldFlatOrHouse);
            this.pnlLeft1.Controls.Add(this.separator7);
            this.pnlLeft1.Controls.Add(this.fldPhone);
            this.pnlLeft1.Controls.Add(this.separator1);
            this.pnlLeft1.Controls.Add(this.fldCustomerName);
            this.pnlLeft1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft1.Location = new System.Drawing.Point(1, 1);
            this.pnlLeft1.Margin = new System.Windows.Forms.Padding(1);
            this.pnlLeft1.Name = "pnlLeft1";
            this.pnlLeft1.Padding = new System.Windows.Forms.Padding(3);
            this.pnlLeft1.Size = new System.Drawing.Size(287, 153);
            this.pnlLeft1.TabIndex = 3;
            // 
            // fldFlatOrHouse
            // 
            this.fldFlatOrHouse._AllowedCahracters = "";
            this.fldFlatOrHouse._BorderBottom = false;
            this.fldFlatOrHouse._LabelText = "FLAT_OR_HOUSE";
            this.fldFlatOrHouse._Mandatory = false;
            this.fldFlatOrHouse._NotAllowedCahracters = "";
            this.fldFlatOrHouse._ReadOnly = false;
            this.fldFlatOrHouse._Value = "";
            this.fldFlatOrHouse._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFlatOrHouse._ValueMaxLength = 100;
            this.fldFlatOrHouse._ValueMinLength = 0;
            this.fldFlatOrHouse._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldFlatOrHouse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldFlatOrHouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFlatOrHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFlatOrHouse.IsInputTranslateable = true;
            this.fldFlatOrHouse.Location = new System.Drawing.Point(3, 97);
            this.fldFlatOrHouse.Margin = new System.Windows.Forms.Padding(0);
            this.fldFlatOrHouse.Name = "fldFlatOrHouse";
            this.fldFlatOrHouse.Size = new System.Drawing.Size(281, 44);
            this.fldFlatOrHouse.TabIndex = 3;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(3, 94);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator7.Size = new System.Drawing.Size(281, 3);
            this.separator7.TabIndex = 4;
            this.separator7.TabStop = false;
            // 
            // fldPhone
            // 
            this.fldPhone._AllowedCahracters = "";
            this.fldPhone._BorderBottom = false;
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Mandatory = false;
            this.fldPhone._NotAllowedCahracters = "";
            this.fldPhone._ReadOnly = false;
            this.fldPhone._Value = "";
            this.fldPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhone._ValueMaxLength = 100;
            this.fldPhone._ValueMinLength = 0;
            this.fldPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPhone.IsInputTranslateable = true;
            this.fldPhone.Location = new System.Drawing.Point(3, 50);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(281, 44);
            this.fldPhone.TabIndex = 1;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(3, 47);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator1.Size = new System.Drawing.Size(281, 3);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldCustomerName
            // 
            this.fldCustomerName._AllowedCahracters = "";
            this.fldCustomerName._BorderBottom = false;
            this.fldCustomerName._LabelText = "CUSTOMER";
            this.fldCustomerName._Mandatory = false;
            this.fldCustomerName._NotAllowedCahracters = "";
            this.fldCustomerName._ReadOnly = true;
            this.fldCustomerName._Value = "";
            this.fldCustomerName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomerName._ValueMaxLength = 100;
            this.fldCustomerName._ValueMinLength = 0;
            this.fldCustomerName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCustomerName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCustomerName.IsInputTranslateable = true;
            this.fldCustomerName.Location = new System.Drawing.Point(3, 3);
            this.fldCustomerName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerName.Name = "fldCustomerName";
            this.fldCustomerName.Size = new System.Drawing.Size(281, 44);
            this.fldCustomerName.TabIndex = 5;
            this.fldCustomerName.TabStop = false;
            // 
            // pnlRight1
            // 
            this.pnlRight1.Controls.Add(this.fldAreaOrBlock);
            this.pnlRight1.Controls.Add(this.separator8);
            this.pnlRight1.Controls.Add(this.fldMobile);
            this.pnlRight1.Controls.Add(this.separator2);
            this.pnlRight1.Controls.Add(this.fldAccountNumber);
            this.pnlRight1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight1.Location = new System.Drawing.Point(295, 1);
            this.pnlRight1.Margin = new System.Windows.Forms.Padding(1);
            this.pnlRight1.Name = "pnlRight1";
            this.pnlRight1.Padding = new System.Windows.Forms.Padding(3);
            this.pnlRight1.Size = new System.Drawing.Size(288, 153);
            this.pnlRight1.TabIndex = 4;
            // 
            // fldAreaOrBlock
            // 
            this.fldAreaOrBlock._AllowedCahracters = "";
            this.fldAreaOrBlock._BorderBottom = false;
            this.fldAreaOrBlock._LabelText = "AREA_OR_BLOCK";
            this.fldAreaOrBlock._Mandatory = false;
            this.fldAreaOrBlock._NotAllowedCahracters = "";
            this.fldAreaOrBlock._ReadOnly = false;
            this.fldAreaOrBlock._Value = "";
            this.fldAreaOrBlock._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAreaOrBlock._ValueMaxLength = 100;
            this.fldAreaOrBlock._ValueMinLength = 0;
            this.fldAreaOrBlock._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAreaOrBlock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAreaOrBlock.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAreaOrBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAreaOrBlock.IsInputTranslateable = true;
            this.fldAreaOrBlock.Location = new System.Drawing.Point(3, 97);
            this.fldAreaOrBlock.Margin = new System.Windows.Forms.Padding(0);
            this.fldAreaOrBlock.Name = "fldAreaOrBlock";
            this.fldAreaOrBlock.Size = new System.Drawing.Size(282, 44);
            this.fldAreaOrBlock.TabIndex = 4;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 3;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(3, 94);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator8.Size = new System.Drawing.Size(282, 3);
            this.separator8.TabIndex = 5;
            this.separator8.TabStop = false;
            // 
            // fldMobile
            // 
            this.fldMobile._AllowedCahracters = "";
            this.fldMobile._BorderBottom = false;
            this.fldMobile._LabelText = "MOBILE";
            this.fldMobile._Mandatory = false;
            this.fldMobile._NotAllowedCahracters = "";
            this.fldMobile._ReadOnly = false;
            this.fldMobile._Value = "";
            this.fldMobile._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMobile._ValueMaxLength = 100;
            this.fldMobile._ValueMinLength = 0;
            this.fldMobile._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMobile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMobile.IsInputTranslateable = true;
            this.fldMobile.Location = new System.Drawing.Point(3, 50);
            this.fldMobile.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobile.Name = "fldMobile";
            this.fldMobile.Size = new System.Drawing.Size(282, 44);
            this.fldMobile.TabIndex = 2;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(3, 47);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator2.Size = new System.Drawing.Size(282, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldAccountNumber
            // 
            this.fldAccountNumber._AllowedCahracters = "";
            this.fldAccountNumber._BorderBottom = false;
            this.fldAccountNumber._LabelText = "ACCOUNT_NO";
            this.fldAccountNumber._Mandatory = false;
            this.fldAccountNumber._NotAllowedCahracters = "";
            this.fldAccountNumber._ReadOnly = true;
            this.fldAccountNumber._Value = "";
            this.fldAccountNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAccountNumber._ValueMaxLength = 100;
            this.fldAccountNumber._ValueMinLength = 0;
            this.fldAccountNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAccountNumber.IsInputTranslateable = true;
            this.fldAccountNumber.Location = new System.Drawing.Point(3, 3);
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(282, 44);
            this.fldAccountNumber.TabIndex = 6;
            this.fldAccountNumber.TabStop = false;
            // 
            // tblCityProvince
            // 
            this.tblCityProvince.ColumnCount = 3;
            this.tblCityProvince.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCityProvince.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblCityProvince.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCityProvince.Controls.Add(this.separatorVertical2, 1, 0);
            this.tblCityProvince.Controls.Add(this.pnlLeft2, 0, 0);
            this.tblCityProvince.Controls.Add(this.pnlRight2, 2, 0);
            this.tblCityProvince.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCityProvince.Location = new System.Drawing.Point(0, 261);
            this.tblCityProvince.Margin = new System.Windows.Forms.Padding(0);
            this.tblCityProvince.Name = "tblCityProvince";
            this.tblCityProvince.RowCount = 1;
            this.tblCityProvince.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCityProvince.Size = new System.Drawing.Size(584, 105);
            this.tblCityProvince.TabIndex = 2;
            // 
            // separatorVertical2
            // 
            this.separatorVertical2._BorderStyle3D = true;
            this.separatorVertical2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical2._SeparatorWidth = 3;
            this.separatorVertical2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical2.Dock = System.Windows.Forms.DockStyle.Left;
            this.separatorVertical2.Enabled = false;
            this.separatorVertical2.Location = new System.Drawing.Point(289, 0);
            this.separatorVertical2.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical2.Name = "separatorVertical2";
            this.separatorVertical2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separatorVertical2.Size = new System.Drawing.Size(3, 105);
            this.separatorVertical2.TabIndex = 0;
            this.separatorVertical2.TabStop = false;
            // 
            // pnlLeft2
            // 
            this.pnlLeft2.Controls.Add(this.fldZipOrPostalCode);
            this.pnlLeft2.Controls.Add(this.separator5);
            this.pnlLeft2.Controls.Add(this.fldCity);
            this.pnlLeft2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft2.Location = new System.Drawing.Point(1, 1);
            this.pnlLeft2.Margin = new System.Windows.Forms.Padding(1);
            this.pnlLeft2.Name = "pnlLeft2";
            this.pnlLeft2.Padding = new System.Windows.Forms.Padding(3);
            this.pnlLeft2.Size = new System.Drawing.Size(287, 103);
            this.pnlLeft2.TabIndex = 7;
            // 
            // fldZipOrPostalCode
            // 
            this.fldZipOrPostalCode._AllowedCahracters = "";
            this.fldZipOrPostalCode._BorderBottom = false;
            this.fldZipOrPostalCode._LabelText = "ZIP_POSTAL_CODE";
            this.fldZipOrPostalCode._Mandatory = false;
            this.fldZipOrPostalCode._NotAllowedCahracters = "";
            this.fldZipOrPostalCode._ReadOnly = false;
            this.fldZipOrPostalCode._Value = "";
            this.fldZipOrPostalCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldZipOrPostalCode._ValueMaxLength = 100;
            this.fldZipOrPostalCode._ValueMinLength = 0;
            this.fldZipOrPostalCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldZipOrPostalCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldZipOrPostalCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldZipOrPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldZipOrPostalCode.IsInputTranslateable = true;
            this.fldZipOrPostalCode.Location = new System.Drawing.Point(3, 50);
            this.fldZipOrPostalCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldZipOrPostalCode.Name = "fldZipOrPostalCode";
            this.fldZipOrPostalCode.Size = new System.Drawing.Size(281, 44);
            this.fldZipOrPostalCode.TabIndex = 2;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(3, 47);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator5.Size = new System.Drawing.Size(281, 3);
            this.separator5.TabIndex = 1;
            this.separator5.TabStop = false;
            // 
            // fldCity
            // 
            this.fldCity._AllowedCahracters = "";
            this.fldCity._BorderBottom = false;
            this.fldCity._LabelText = "CITY";
            this.fldCity._Mandatory = false;
            this.fldCity._NotAllowedCahracters = "";
            this.fldCity._ReadOnly = false;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueMinLength = 0;
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(3, 3);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(281, 44);
            this.fldCity.TabIndex = 0;
            // 
            // pnlRight2
            // 
            this.pnlRight2.Controls.Add(this.cboCountry);
            this.pnlRight2.Controls.Add(this.separator6);
            this.pnlRight2.Controls.Add(this.fldStatesOrProvince);
            this.pnlRight2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight2.Location = new System.Drawing.Point(295, 1);
            this.pnlRight2.Margin = new System.Windows.Forms.Padding(1);
            this.pnlRight2.Name = "pnlRight2";
            this.pnlRight2.Padding = new System.Windows.Forms.Padding(3);
            this.pnlRight2.Size = new System.Drawing.Size(288, 103);
            this.pnlRight2.TabIndex = 8;
            // 
            // cboCountry
            // 
            this.cboCountry._AllowNewValues = false;
            this.cboCountry._LabelText = "COUNTRY";
            this.cboCountry._Mandatory = false;
            this.cboCountry._ReadOnly = false;
            this.cboCountry._SelectedIndex = -1;
            this.cboCountry._SelectedText = "";
            this.cboCountry._SelectedValue = "";
            this.cboCountry._Sorted = true;
            this.cboCountry._ValueMaxLength = 100;
            this.cboCountry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCountry.Location = new System.Drawing.Point(3, 50);
            this.cboCountry.Margin = new System.Windows.Forms.Padding(0);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(282, 45);
            this.cboCountry.TabIndex = 5;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(3, 47);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator6.Size = new System.Drawing.Size(282, 3);
            this.separator6.TabIndex = 1;
            this.separator6.TabStop = false;
            // 
            // fldStatesOrProvince
            // 
            this.fldStatesOrProvince._AllowedCahracters = "";
            this.fldStatesOrProvince._BorderBottom = false;
            this.fldStatesOrProvince._LabelText = "STATE_OR_PROVINCE";
            this.fldStatesOrProvince._Mandatory = false;
            this.fldStatesOrProvince._NotAllowedCahracters = "";
            this.fldStatesOrProvince._ReadOnly = false;
            this.fldStatesOrProvince._Value = "";
            this.fldStatesOrProvince._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStatesOrProvince._ValueMaxLength = 100;
            this.fldStatesOrProvince._ValueMinLength = 0;
            this.fldStatesOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldStatesOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStatesOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStatesOrProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStatesOrProvince.IsInputTranslateable = true;
            this.fldStatesOrProvince.Location = new System.Drawing.Point(3, 3);
            this.fldStatesOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStatesOrProvince.Name = "fldStatesOrProvince";
            this.fldStatesOrProvince.Size = new System.Drawing.Size(282, 44);
            this.fldStatesOrProvince.TabIndex = 0;
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.separator4);
            this.pnlAddress.Controls.Add(this.fldAddress);
            this.pnlAddress.Controls.Add(this.separator3);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddress.Location = new System.Drawing.Point(1, 156);
            this.pnlAddress.Margin = new System.Windows.Forms.Padding(1);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Padding = new System.Windows.Forms.Padding(3);
            this.pnlAddress.Size = new System.Drawing.Size(582, 104);
            this.pnlAddress.TabIndex = 3;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(3, 96);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator4.Size = new System.Drawing.Size(576, 3);
            this.separator4.TabIndex = 2;
            this.separator4.TabStop = false;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 3;
            this.fldAddress._Mandatory = true;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = false;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 100;
            this.fldAddress._ValueMinLength = 1;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddress.Location = new System.Drawing.Point(3, 6);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(576, 90);
            this.fldAddress.TabIndex = 1;
            this.fldAddress.TextAfterChange = "";
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(3, 3);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator3.Size = new System.Drawing.Size(576, 3);
            this.separator3.TabIndex = 0;
            this.separator3.TabStop = false;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(598, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "DELIVERY_ADDRESS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 410);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(598, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(466, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(341, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DeliveryAddressEditorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 475);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 32);
            this.Name = "DeliveryAddressEditorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DELIVERY_ADDRESS";
            this.Load += new System.EventHandler(this.DeliveryAddressEditorDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblContent.ResumeLayout(false);
            this.tblPhoneMobile.ResumeLayout(false);
            this.pnlLeft1.ResumeLayout(false);
            this.pnlRight1.ResumeLayout(false);
            this.tblCityProvince.ResumeLayout(false);
            this.pnlLeft2.ResumeLayout(false);
            this.pnlRight2.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private Windows.ButtonEx btnCancel;
        private Windows.ButtonEx btnSave;
        private Windows.PanelEx pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblContent;
        private System.Windows.Forms.TableLayoutPanel tblPhoneMobile;
        private Windows.SeparatorVertical separatorVertical1;
        private System.Windows.Forms.Panel pnlLeft1;
        private Windows.TextBoxField fldFlatOrHouse;
        private Windows.Separator separator1;
        private Windows.TextBoxField fldPhone;
        private System.Windows.Forms.Panel pnlRight1;
        private Windows.TextBoxField fldAreaOrBlock;
        private Windows.Separator separator2;
        private Windows.TextBoxField fldMobile;
        private System.Windows.Forms.TableLayoutPanel tblCityProvince;
        private Windows.SeparatorVertical separatorVertical2;
        private System.Windows.Forms.Panel pnlLeft2;
        private Windows.TextBoxField fldZipOrPostalCode;
        private Windows.Separator separator5;
        private Windows.TextBoxField fldCity;
        private System.Windows.Forms.Panel pnlRight2;
        private Windows.ComboBoxStringValueField cboCountry;
        private Windows.Separator separator6;
        private Windows.TextBoxField fldStatesOrProvince;
        private System.Windows.Forms.Panel pnlAddress;
        private Windows.Separator separator4;
        private Windows.MultilineField fldAddress;
        private Windows.Separator separator3;
        private Windows.Separator separator7;
        private Windows.Separator separator8;
        private Windows.TextBoxField fldCustomerName;
        private Windows.TextBoxField fldAccountNumber;

    }
}
