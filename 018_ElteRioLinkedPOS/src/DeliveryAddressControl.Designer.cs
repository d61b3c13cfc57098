namespace ElteRio.LinkedPOS
{
    partial class DeliveryAddressControl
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
            this.pnlMain = new ElteRio.Windows.PanelEx();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblPhoneMobile = new System.Windows.Forms.TableLayoutPanel();
            this.separatorVertical1 = new ElteRio.Windows.SeparatorVertical();
            this.pnlLeft1 = new System.Windows.Forms.Panel();
            this.fldFlatOrHouse = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.pnlRight1 = new System.Windows.Forms.Panel();
            this.fldAreaOrBlock = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldMobile = new ElteRio.Windows.TextBoxField();
            this.tblCityProvince = new System.Windows.Forms.TableLayoutPanel();
            this.separatorVertical2 = new ElteRio.Windows.SeparatorVertical();
            this.pnlLeft2 = new System.Windows.Forms.Panel();
            this.fldZipOrPostalCode = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.pnlRight2 = new System.Windows.Forms.Panel();
            this.fldCountry = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldStatesOrProvince = new ElteRio.Windows.TextBoxField();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tbnSelect = new ElteRio.Windows.ButtonEx();
            this.btnModify = new ElteRio.Windows.ButtonEx();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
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
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(600, 367);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblPhoneMobile, 0, 0);
            this.tblMain.Controls.Add(this.tblCityProvince, 0, 2);
            this.tblMain.Controls.Add(this.pnlAddress, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(4, 4);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(592, 359);
            this.tblMain.TabIndex = 0;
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
            this.tblPhoneMobile.Size = new System.Drawing.Size(592, 105);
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
            this.separatorVertical1.Location = new System.Drawing.Point(293, 0);
            this.separatorVertical1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical1.Name = "separatorVertical1";
            this.separatorVertical1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separatorVertical1.Size = new System.Drawing.Size(3, 105);
            this.separatorVertical1.TabIndex = 2;
            this.separatorVertical1.TabStop = false;
            // 
            // pnlLeft1
            // 
            this.pnlLeft1.Controls.Add(this.fldFlatOrHouse);
            this.pnlLeft1.Controls.Add(this.separator1);
            this.pnlLeft1.Controls.Add(this.fldPhone);
            this.pnlLeft1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft1.Location = new System.Drawing.Point(1, 1);
            this.pnlLeft1.Margin = new System.Windows.Forms.Padding(1);
            this.pnlLeft1.Name = "pnlLeft1";
            this.pnlLeft1.Padding = new System.Windows.Forms.Padding(3);
            this.pnlLeft1.Size = new System.Drawing.Size(291, 103);
            this.pnlLeft1.TabIndex = 3;
            // 
            // fldFlatOrHouse
            // 
            this.fldFlatOrHouse._AllowedCahracters = "";
            this.fldFlatOrHouse._BorderBottom = false;
            this.fldFlatOrHouse._LabelText = "FLAT_OR_HOUSE";
            this.fldFlatOrHouse._Mandatory = false;
            this.fldFlatOrHouse._NotAllowedCahracters = "";
            this.fldFlatOrHouse._ReadOnly = true;
            this.fldFlatOrHouse._Value = "";
            this.fldFlatOrHouse._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFlatOrHouse._ValueMaxLength = 100;
            this.fldFlatOrHouse._ValueMinLength = 0;
            this.fldFlatOrHouse._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldFlatOrHouse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldFlatOrHouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFlatOrHouse.IsInputTranslateable = true;
            this.fldFlatOrHouse.Location = new System.Drawing.Point(3, 50);
            this.fldFlatOrHouse.Margin = new System.Windows.Forms.Padding(0);
            this.fldFlatOrHouse.Name = "fldFlatOrHouse";
            this.fldFlatOrHouse.Size = new System.Drawing.Size(285, 44);
            this.fldFlatOrHouse.TabIndex = 3;
            this.fldFlatOrHouse.TabStop = false;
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
            this.separator1.Size = new System.Drawing.Size(285, 3);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldPhone
            // 
            this.fldPhone._AllowedCahracters = "";
            this.fldPhone._BorderBottom = false;
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Mandatory = false;
            this.fldPhone._NotAllowedCahracters = "";
            this.fldPhone._ReadOnly = true;
            this.fldPhone._Value = "";
            this.fldPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhone._ValueMaxLength = 100;
            this.fldPhone._ValueMinLength = 0;
            this.fldPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.IsInputTranslateable = true;
            this.fldPhone.Location = new System.Drawing.Point(3, 3);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(285, 44);
            this.fldPhone.TabIndex = 1;
            this.fldPhone.TabStop = false;
            // 
            // pnlRight1
            // 
            this.pnlRight1.Controls.Add(this.fldAreaOrBlock);
            this.pnlRight1.Controls.Add(this.separator2);
            this.pnlRight1.Controls.Add(this.fldMobile);
            this.pnlRight1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight1.Location = new System.Drawing.Point(299, 1);
            this.pnlRight1.Margin = new System.Windows.Forms.Padding(1);
            this.pnlRight1.Name = "pnlRight1";
            this.pnlRight1.Padding = new System.Windows.Forms.Padding(3);
            this.pnlRight1.Size = new System.Drawing.Size(292, 103);
            this.pnlRight1.TabIndex = 4;
            // 
            // fldAreaOrBlock
            // 
            this.fldAreaOrBlock._AllowedCahracters = "";
            this.fldAreaOrBlock._BorderBottom = false;
            this.fldAreaOrBlock._LabelText = "AREA_OR_BLOCK";
            this.fldAreaOrBlock._Mandatory = false;
            this.fldAreaOrBlock._NotAllowedCahracters = "";
            this.fldAreaOrBlock._ReadOnly = true;
            this.fldAreaOrBlock._Value = "";
            this.fldAreaOrBlock._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAreaOrBlock._ValueMaxLength = 100;
            this.fldAreaOrBlock._ValueMinLength = 0;
            this.fldAreaOrBlock._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAreaOrBlock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAreaOrBlock.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAreaOrBlock.IsInputTranslateable = true;
            this.fldAreaOrBlock.Location = new System.Drawing.Point(3, 50);
            this.fldAreaOrBlock.Margin = new System.Windows.Forms.Padding(0);
            this.fldAreaOrBlock.Name = "fldAreaOrBlock";
            this.fldAreaOrBlock.Size = new System.Drawing.Size(286, 44);
            this.fldAreaOrBlock.TabIndex = 4;
            this.fldAreaOrBlock.TabStop = false;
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
            this.separator2.Size = new System.Drawing.Size(286, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldMobile
            // 
            this.fldMobile._AllowedCahracters = "";
            this.fldMobile._BorderBottom = false;
            this.fldMobile._LabelText = "MOBILE";
            this.fldMobile._Mandatory = false;
            this.fldMobile._NotAllowedCahracters = "";
            this.fldMobile._ReadOnly = true;
            this.fldMobile._Value = "";
            this.fldMobile._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMobile._ValueMaxLength = 100;
            this.fldMobile._ValueMinLength = 0;
            this.fldMobile._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMobile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobile.IsInputTranslateable = true;
            this.fldMobile.Location = new System.Drawing.Point(3, 3);
            this.fldMobile.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobile.Name = "fldMobile";
            this.fldMobile.Size = new System.Drawing.Size(286, 44);
            this.fldMobile.TabIndex = 2;
            this.fldMobile.TabStop = false;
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
            this.tblCityProvince.Location = new System.Drawing.Point(0, 214);
            this.tblCityProvince.Margin = new System.Windows.Forms.Padding(0);
            this.tblCityProvince.Name = "tblCityProvince";
            this.tblCityProvince.RowCount = 1;
            this.tblCityProvince.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCityProvince.Size = new System.Drawing.Size(592, 105);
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
            this.separatorVertical2.Location = new System.Drawing.Point(293, 0);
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
            this.pnlLeft2.Size = new System.Drawing.Size(291, 103);
            this.pnlLeft2.TabIndex = 7;
            // 
            // fldZipOrPostalCode
            // 
            this.fldZipOrPostalCode._AllowedCahracters = "";
            this.fldZipOrPostalCode._BorderBottom = false;
            this.fldZipOrPostalCode._LabelText = "ZIP_POSTAL_CODE";
            this.fldZipOrPostalCode._Mandatory = false;
            this.fldZipOrPostalCode._NotAllowedCahracters = "";
            this.fldZipOrPostalCode._ReadOnly = true;
            this.fldZipOrPostalCode._Value = "";
            this.fldZipOrPostalCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldZipOrPostalCode._ValueMaxLength = 100;
            this.fldZipOrPostalCode._ValueMinLength = 0;
            this.fldZipOrPostalCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldZipOrPostalCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldZipOrPostalCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldZipOrPostalCode.IsInputTranslateable = true;
            this.fldZipOrPostalCode.Location = new System.Drawing.Point(3, 50);
            this.fldZipOrPostalCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldZipOrPostalCode.Name = "fldZipOrPostalCode";
            this.fldZipOrPostalCode.Size = new System.Drawing.Size(285, 44);
            this.fldZipOrPostalCode.TabIndex = 2;
            this.fldZipOrPostalCode.TabStop = false;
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
            this.separator5.Size = new System.Drawing.Size(285, 3);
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
            this.fldCity._ReadOnly = true;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueMinLength = 0;
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(3, 3);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(285, 44);
            this.fldCity.TabIndex = 0;
            this.fldCity.TabStop = false;
            // 
            // pnlRight2
            // 
            this.pnlRight2.Controls.Add(this.fldCountry);
            this.pnlRight2.Controls.Add(this.separator6);
            this.pnlRight2.Controls.Add(this.fldStatesOrProvince);
            this.pnlRight2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight2.Location = new System.Drawing.Point(299, 1);
            this.pnlRight2.Margin = new System.Windows.Forms.Padding(1);
            this.pnlRight2.Name = "pnlRight2";
            this.pnlRight2.Padding = new System.Windows.Forms.Padding(3);
            this.pnlRight2.Size = new System.Drawing.Size(292, 103);
            this.pnlRight2.TabIndex = 8;
            // 
            // fldCountry
            // 
            this.fldCountry._AllowedCahracters = "";
            this.fldCountry._BorderBottom = false;
            this.fldCountry._LabelText = "COUNTRY";
            this.fldCountry._Mandatory = false;
            this.fldCountry._NotAllowedCahracters = "";
            this.fldCountry._ReadOnly = true;
            this.fldCountry._Value = "";
            this.fldCountry._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCountry._ValueMaxLength = 100;
            this.fldCountry._ValueMinLength = 0;
            this.fldCountry._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCountry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCountry.IsInputTranslateable = true;
            this.fldCountry.Location = new System.Drawing.Point(3, 50);
            this.fldCountry.Margin = new System.Windows.Forms.Padding(0);
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(286, 44);
            this.fldCountry.TabIndex = 2;
            this.fldCountry.TabStop = false;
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
            this.separator6.Size = new System.Drawing.Size(286, 3);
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
            this.fldStatesOrProvince._ReadOnly = true;
            this.fldStatesOrProvince._Value = "";
            this.fldStatesOrProvince._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStatesOrProvince._ValueMaxLength = 100;
            this.fldStatesOrProvince._ValueMinLength = 0;
            this.fldStatesOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldStatesOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStatesOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStatesOrProvince.IsInputTranslateable = true;
            this.fldStatesOrProvince.Location = new System.Drawing.Point(3, 3);
            this.fldStatesOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStatesOrProvince.Name = "fldStatesOrProvince";
            this.fldStatesOrProvince.Size = new System.Drawing.Size(286, 44);
            this.fldStatesOrProvince.TabIndex = 0;
            this.fldStatesOrProvince.TabStop = false;
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.separator4);
            this.pnlAddress.Controls.Add(this.fldAddress);
            this.pnlAddress.Controls.Add(this.separator3);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddress.Location = new System.Drawing.Point(1, 106);
            this.pnlAddress.Margin = new System.Windows.Forms.Padding(1);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Padding = new System.Windows.Forms.Padding(3);
            this.pnlAddress.Size = new System.Drawing.Size(590, 107);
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
            this.separator4.Size = new System.Drawing.Size(584, 3);
            this.separator4.TabIndex = 2;
            this.separator4.TabStop = false;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 3;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = true;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 100;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Location = new System.Drawing.Point(3, 6);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(584, 90);
            this.fldAddress.TabIndex = 1;
            this.fldAddress.TabStop = false;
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
            this.separator3.Size = new System.Drawing.Size(584, 3);
            this.separator3.TabIndex = 0;
            this.separator3.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.tbnSelect, 1, 0);
            this.tblButtons.Controls.Add(this.btnModify, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 319);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(592, 40);
            this.tblButtons.TabIndex = 4;
            // 
            // tbnSelect
            // 
            this.tbnSelect.DisplayText = "";
            this.tbnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbnSelect.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.tbnSelect.Location = new System.Drawing.Point(149, 3);
            this.tbnSelect.Name = "tbnSelect";
            this.tbnSelect.Size = new System.Drawing.Size(144, 34);
            this.tbnSelect.TabIndex = 0;
            this.tbnSelect.Text = "SELECT";
            this.tbnSelect.UseVisualStyleBackColor = true;
            this.tbnSelect.Click += new System.EventHandler(this.tbnSelect_Click);
            // 
            // btnModify
            // 
            this.btnModify.DisplayText = "";
            this.btnModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnModify.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnModify.Location = new System.Drawing.Point(299, 3);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(144, 34);
            this.btnModify.TabIndex = 1;
            this.btnModify.Text = "MODIFY";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // DeliveryAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DeliveryAddressControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Size = new System.Drawing.Size(600, 372);
            this.Load += new System.EventHandler(this.DeliveryAddressControl_Load);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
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

        private ElteRio.Windows.PanelEx pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblPhoneMobile;
        private ElteRio.Windows.SeparatorVertical separatorVertical1;
        private System.Windows.Forms.Panel pnlLeft1;
        private ElteRio.Windows.TextBoxField fldPhone;
        private System.Windows.Forms.Panel pnlRight1;
        private ElteRio.Windows.TextBoxField fldMobile;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldFlatOrHouse;
        private ElteRio.Windows.TextBoxField fldAreaOrBlock;
        private System.Windows.Forms.TableLayoutPanel tblCityProvince;
        private ElteRio.Windows.SeparatorVertical separatorVertical2;
        private System.Windows.Forms.Panel pnlAddress;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.MultilineField fldAddress;
        private ElteRio.Windows.Separator separator4;
        private System.Windows.Forms.Panel pnlLeft2;
        private ElteRio.Windows.TextBoxField fldCity;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.TextBoxField fldZipOrPostalCode;
        private System.Windows.Forms.Panel pnlRight2;
        private ElteRio.Windows.TextBoxField fldStatesOrProvince;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldCountry;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx tbnSelect;
        private ElteRio.Windows.ButtonEx btnModify;
    }
}
