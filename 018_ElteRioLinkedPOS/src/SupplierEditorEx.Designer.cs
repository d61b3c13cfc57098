using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class SupplierEditorEx
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fldZipCode = new TextBoxField();
            this.cboCountry = new ComboBoxStringValueField();
            this.fldStatesOrProvince = new TextBoxField();
            this.cboStatus = new ComboBoxInt32ValueField();
            this.fldCity = new TextBoxField();
            this.fldAddress = new MultilineField();
            this.fldEmail = new TextBoxField();
            this.fldPhone = new TextBoxField();
            this.fldFax = new TextBoxField();
            this.pnlPicture = new PanelEx();
            this.fldPicture = new ImageControl();
            this.fldContactPersonName = new TextBoxField();
            this.lblHeading = new Heading1();
            this.fldSupplierAccountNumber = new TextBoxField();
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnPrint = new ButtonEx();
            this.btnSave = new ButtonEx();
            this.btnLedger = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.tblClientArea = new TableLayoutPanelEx(this.components);
            this.pnlLeft = new PanelEx();
            this.fldContactPersonMobile = new TextBoxField();
            this.separator12 = new Separator();
            this.separator9 = new Separator();
            this.fldSupplierName = new TextBoxField();
            this.separator1 = new Separator();
            this.tblRight = new TableLayoutPanelEx(this.components);
            this.pnlDetailsWrapper = new PanelEx();
            this.ctrlDetailsWrapper = new TabControlEx();
            this.tabGeneral = new TabPage();
            this.tab1Table = new TableLayoutPanel();
            this.panelEx3 = new PanelEx();
            this.separator18 = new Separator();
            this.separator17 = new Separator();
            this.separator16 = new Separator();
            this.fldOfficeNumber = new TextBoxField();
            this.separator11 = new Separator();
            this.panelEx11 = new PanelEx();
            this.fldEmail2 = new TextBoxField();
            this.tabTax = new TabPage();
            this.tabTaxTable = new TableLayoutPanel();
            this.panelEx4 = new PanelEx();
            this.cboTaxStatus = new ComboBoxInt32ValueField();
            this.separator2 = new Separator();
            this.fldWithholdingTax = new TextBoxField();
            this.separator15 = new Separator();
            this.fldSTRN = new TextBoxField();
            this.separator14 = new Separator();
            this.fldNTN = new TextBoxField();
            this.separator10 = new Separator();
            this.fldIdentityDocumentnNumber = new TextBoxField();
            this.tabAddress = new TabPage();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelEx1 = new PanelEx();
            this.separator19 = new Separator();
            this.fldDistrict = new TextBoxField();
            this.separator8 = new Separator();
            this.separator7 = new Separator();
            this.separator5 = new Separator();
            this.panelEx2 = new PanelEx();
            this.separator4 = new Separator();
            this.separator3 = new Separator();
            this.tabBank = new TabPage();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panelEx7 = new PanelEx();
            this.separator25 = new Separator();
            this.fldBranchAddress = new MultilineField();
            this.separator13 = new Separator();
            this.fldBranchCode = new TextBoxField();
            this.separator23 = new Separator();
            this.fldBankName = new TextBoxField();
            this.panelEx5 = new PanelEx();
            this.panelEx6 = new PanelEx();
            this.fldIBAN = new TextBoxField();
            this.separator21 = new Separator();
            this.fldBankAccountNumber = new TextBoxField();
            this.separator22 = new Separator();
            this.fldBankAccountTitle = new TextBoxField();
            this.tabPayment = new TabPage();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panelEx8 = new PanelEx();
            this.fldOrderReceiveingReferenceTool = new MultilineField();
            this.panelEx9 = new PanelEx();
            this.panelEx10 = new PanelEx();
            this.fldPaymentReceivingPersonCNIC = new TextBoxField();
            this.separator27 = new Separator();
            this.fldPaymentReceivingPersonName = new TextBoxField();
            this.separator26 = new Separator();
            this.cboPaymentRecevingMethod = new ComboBoxInt32ValueField();
            this.separator29 = new Separator();
            this.fldPaymentPeriod = new TextBoxField();
            this.tabComments = new TabPage();
            this.pnlComments = new PanelEx();
            this.fldComment = new MultilineField();
            this.separator6 = new Separator();
            this.separator20 = new Separator();
            this.fldCreditLimit = new NumericField();
            this.pnlPicture.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tblClientArea.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.tblRight.SuspendLayout();
            this.pnlDetailsWrapper.SuspendLayout();
            this.ctrlDetailsWrapper.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tab1Table.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.tabTax.SuspendLayout();
            this.tabTaxTable.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.tabAddress.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.tabBank.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.tabPayment.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.tabComments.SuspendLayout();
            this.pnlComments.SuspendLayout();
            this.SuspendLayout();
            // 
            // fldZipCode
            // 
            this.fldZipCode._AllowedCahracters = "";
            this.fldZipCode._BorderBottom = false;
            this.fldZipCode._LabelText = "ZIP_POSTAL_CODE";
            this.fldZipCode._Mandatory = false;
            this.fldZipCode._NotAllowedCahracters = "";
            this.fldZipCode._ReadOnly = false;
            this.fldZipCode._Value = "";
            this.fldZipCode._ValueForeColor = SystemColors.ControlText;
            this.fldZipCode._ValueMaxLength = 50;
            this.fldZipCode._ValueMinLength = 0;
            this.fldZipCode._ValueType = enTextBoxContentType.Text;
            this.fldZipCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldZipCode.Dock = DockStyle.Top;
            this.fldZipCode.IsInputTranslateable = true;
            this.fldZipCode.Location = new Point(6, 9);
            this.fldZipCode.Margin = new Padding(0);
            this.fldZipCode.Name = "fldZipCode";
            this.fldZipCode.Size = new Size(361, 46);
            this.fldZipCode.TabIndex = 3;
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
            this.cboCountry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboCountry.Dock = DockStyle.Top;
            this.cboCountry.Location = new Point(6, 58);
            this.cboCountry.Margin = new Padding(0);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new Size(361, 47);
            this.cboCountry.TabIndex = 4;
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
            this.fldStatesOrProvince._ValueForeColor = SystemColors.ControlText;
            this.fldStatesOrProvince._ValueMaxLength = 255;
            this.fldStatesOrProvince._ValueMinLength = 0;
            this.fldStatesOrProvince._ValueType = enTextBoxContentType.Text;
            this.fldStatesOrProvince.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldStatesOrProvince.Dock = DockStyle.Top;
            this.fldStatesOrProvince.IsInputTranslateable = true;
            this.fldStatesOrProvince.Location = new Point(6, 206);
            this.fldStatesOrProvince.Margin = new Padding(0);
            this.fldStatesOrProvince.Name = "fldStatesOrProvince";
            this.fldStatesOrProvince.Size = new Size(360, 46);
            this.fldStatesOrProvince.TabIndex = 2;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = int.MinValue;
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = DockStyle.Top;
            this.cboStatus.Location = new Point(6, 202);
            this.cboStatus.Margin = new Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new Size(357, 47);
            this.cboStatus.TabIndex = 9;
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
            this.fldCity._ValueForeColor = SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100255;
            this.fldCity._ValueMinLength = 0;
            this.fldCity._ValueType = enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = DockStyle.Top;
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new Point(6, 108);
            this.fldCity.Margin = new Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new Size(360, 46);
            this.fldCity.TabIndex = 1;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 3;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = false;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 255;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = DockStyle.Top;
            this.fldAddress.Location = new Point(6, 6);
            this.fldAddress.Margin = new Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new Size(360, 94);
            this.fldAddress.TabIndex = 0;
            this.fldAddress.TextAfterChange = "";
            // 
            // fldEmail
            // 
            this.fldEmail._AllowedCahracters = "";
            this.fldEmail._BorderBottom = false;
            this.fldEmail._LabelText = "EMAIL";
            this.fldEmail._Mandatory = true;
            this.fldEmail._NotAllowedCahracters = "";
            this.fldEmail._ReadOnly = false;
            this.fldEmail._Value = "";
            this.fldEmail._ValueForeColor = SystemColors.ControlText;
            this.fldEmail._ValueMaxLength = 255;
            this.fldEmail._ValueMinLength = 1;
            this.fldEmail._ValueType = enTextBoxContentType.Text;
            this.fldEmail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldEmail.Dock = DockStyle.Top;
            this.fldEmail.IsInputTranslateable = true;
            this.fldEmail.Location = new Point(6, 153);
            this.fldEmail.Margin = new Padding(0);
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new Size(357, 46);
            this.fldEmail.TabIndex = 7;
            // 
            // fldPhone
            // 
            this.fldPhone._AllowedCahracters = "";
            this.fldPhone._BorderBottom = false;
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Mandatory = true;
            this.fldPhone._NotAllowedCahracters = "";
            this.fldPhone._ReadOnly = false;
            this.fldPhone._Value = "";
            this.fldPhone._ValueForeColor = SystemColors.ControlText;
            this.fldPhone._ValueMaxLength = 255;
            this.fldPhone._ValueMinLength = 1;
            this.fldPhone._ValueType = enTextBoxContentType.Text;
            this.fldPhone.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPhone.Dock = DockStyle.Top;
            this.fldPhone.IsInputTranslateable = true;
            this.fldPhone.Location = new Point(6, 6);
            this.fldPhone.Margin = new Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new Size(357, 46);
            this.fldPhone.TabIndex = 3;
            // 
            // fldFax
            // 
            this.fldFax._AllowedCahracters = "";
            this.fldFax._BorderBottom = false;
            this.fldFax._LabelText = "FAX";
            this.fldFax._Mandatory = false;
            this.fldFax._NotAllowedCahracters = "";
            this.fldFax._ReadOnly = false;
            this.fldFax._Value = "";
            this.fldFax._ValueForeColor = SystemColors.ControlText;
            this.fldFax._ValueMaxLength = 100;
            this.fldFax._ValueMinLength = 0;
            this.fldFax._ValueType = enTextBoxContentType.Text;
            this.fldFax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldFax.Dock = DockStyle.Top;
            this.fldFax.IsInputTranslateable = true;
            this.fldFax.Location = new Point(6, 104);
            this.fldFax.Margin = new Padding(0);
            this.fldFax.Name = "fldFax";
            this.fldFax.Size = new Size(357, 46);
            this.fldFax.TabIndex = 4;
            // 
            // pnlPicture
            // 
            this.pnlPicture.Controls.Add(this.fldPicture);
            this.pnlPicture.Dock = DockStyle.Fill;
            this.pnlPicture.Location = new Point(3, 3);
            this.pnlPicture.Name = "pnlPicture";
            this.pnlPicture.Size = new Size(386, 197);
            this.pnlPicture.TabIndex = 0;
            // 
            // fldPicture
            // 
            this.fldPicture._EnableDownloadButton = false;
            this.fldPicture._EnableGallaryButton = true;
            this.fldPicture._EnableScanButton = true;
            this.fldPicture._EnableWebcamButton = true;
            this.fldPicture._HasImage = false;
            this.fldPicture._ImageData = null;
            this.fldPicture._ImagePath = "";
            this.fldPicture._PhotographFrameSize = new Size(150, 114);
            this.fldPicture._ShowDownloadButton = true;
            this.fldPicture._ShowGallaryButton = true;
            this.fldPicture._ShowScanButton = true;
            this.fldPicture._ShowToolbar = true;
            this.fldPicture._ShowWebcamButton = true;
            this.fldPicture.BackColor = Color.White;
            this.fldPicture.Dock = DockStyle.Fill;
            this.fldPicture.Location = new Point(6, 6);
            this.fldPicture.Margin = new Padding(0);
            this.fldPicture.MinimumSize = new Size(160, 160);
            this.fldPicture.Name = "fldPicture";
            this.fldPicture.Size = new Size(374, 185);
            this.fldPicture.TabIndex = 0;
            // 
            // fldContactPersonName
            // 
            this.fldContactPersonName._AllowedCahracters = "";
            this.fldContactPersonName._BorderBottom = false;
            this.fldContactPersonName._LabelText = "CONTACT_PERSON_NAME";
            this.fldContactPersonName._Mandatory = false;
            this.fldContactPersonName._NotAllowedCahracters = "";
            this.fldContactPersonName._ReadOnly = false;
            this.fldContactPersonName._Value = "";
            this.fldContactPersonName._ValueForeColor = SystemColors.ControlText;
            this.fldContactPersonName._ValueMaxLength = 100;
            this.fldContactPersonName._ValueMinLength = 0;
            this.fldContactPersonName._ValueType = enTextBoxContentType.Text;
            this.fldContactPersonName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldContactPersonName.Dock = DockStyle.Top;
            this.fldContactPersonName.Font = new Font("Segoe UI", 10F);
            this.fldContactPersonName.IsInputTranslateable = true;
            this.fldContactPersonName.Location = new Point(6, 102);
            this.fldContactPersonName.Margin = new Padding(0);
            this.fldContactPersonName.Name = "fldContactPersonName";
            this.fldContactPersonName.Size = new Size(373, 46);
            this.fldContactPersonName.TabIndex = 5;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 15.6F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(783, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "SUPPLIER";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fldSupplierAccountNumber
            // 
            this.fldSupplierAccountNumber._AllowedCahracters = "";
            this.fldSupplierAccountNumber._BorderBottom = false;
            this.fldSupplierAccountNumber._LabelText = "ACCOUNT_NO";
            this.fldSupplierAccountNumber._Mandatory = true;
            this.fldSupplierAccountNumber._NotAllowedCahracters = "";
            this.fldSupplierAccountNumber._ReadOnly = false;
            this.fldSupplierAccountNumber._Value = "";
            this.fldSupplierAccountNumber._ValueForeColor = SystemColors.ControlText;
            this.fldSupplierAccountNumber._ValueMaxLength = 50;
            this.fldSupplierAccountNumber._ValueMinLength = 1;
            this.fldSupplierAccountNumber._ValueType = enTextBoxContentType.Text;
            this.fldSupplierAccountNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSupplierAccountNumber.Dock = DockStyle.Top;
            this.fldSupplierAccountNumber.Font = new Font("Segoe UI", 10F);
            this.fldSupplierAccountNumber.IsInputTranslateable = true;
            this.fldSupplierAccountNumber.Location = new Point(6, 3);
            this.fldSupplierAccountNumber.Margin = new Padding(0);
            this.fldSupplierAccountNumber.Name = "fldSupplierAccountNumber";
            this.fldSupplierAccountNumber.Size = new Size(373, 46);
            this.fldSupplierAccountNumber.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 7;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnPrint, 2, 0);
            this.tblButtons.Controls.Add(this.btnSave, 4, 0);
            this.tblButtons.Controls.Add(this.btnLedger, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 5, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 565);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(783, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.Transparent;
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = DockStyle.Fill;
            this.btnPrint.Font = new Font("Tahoma", 9.5F);
            this.btnPrint.Location = new Point(137, 2);
            this.btnPrint.Margin = new Padding(2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(121, 36);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = DockStyle.Fill;
            this.btnSave.Font = new Font("Tahoma", 9.5F);
            this.btnSave.Location = new Point(525, 2);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(121, 36);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLedger
            // 
            this.btnLedger.BackColor = Color.Transparent;
            this.btnLedger.DisplayText = "";
            this.btnLedger.Dock = DockStyle.Fill;
            this.btnLedger.Font = new Font("Tahoma", 9.5F);
            this.btnLedger.Location = new Point(12, 2);
            this.btnLedger.Margin = new Padding(2);
            this.btnLedger.Name = "btnLedger";
            this.btnLedger.Size = new Size(121, 36);
            this.btnLedger.TabIndex = 2;
            this.btnLedger.Text = "LEDGER";
            this.btnLedger.UseVisualStyleBackColor = false;
            this.btnLedger.Click += new System.EventHandler(this.btnLedger_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Tahoma", 9.5F);
            this.btnClose.Location = new Point(650, 2);
            this.btnClose.Margin = new Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(121, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tblMain
            // 
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.tblClientArea, 0, 1);
            this.tblMain.Controls.Add(this.pnlDetailsWrapper, 0, 2);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 203F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new Size(783, 605);
            this.tblMain.TabIndex = 1;
            // 
            // tblClientArea
            // 
            this.tblClientArea.ColumnCount = 2;
            this.tblClientArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblClientArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblClientArea.Controls.Add(this.pnlLeft, 0, 0);
            this.tblClientArea.Controls.Add(this.tblRight, 1, 0);
            this.tblClientArea.Dock = DockStyle.Fill;
            this.tblClientArea.Location = new Point(0, 30);
            this.tblClientArea.Margin = new Padding(0);
            this.tblClientArea.Name = "tblClientArea";
            this.tblClientArea.RowCount = 1;
            this.tblClientArea.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblClientArea.Size = new Size(783, 203);
            this.tblClientArea.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldContactPersonMobile);
            this.pnlLeft.Controls.Add(this.separator12);
            this.pnlLeft.Controls.Add(this.fldContactPersonName);
            this.pnlLeft.Controls.Add(this.separator9);
            this.pnlLeft.Controls.Add(this.fldSupplierName);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldSupplierAccountNumber);
            this.pnlLeft.Dock = DockStyle.Fill;
            this.pnlLeft.Location = new Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new Padding(3, 0, 3, 3);
            this.pnlLeft.Size = new Size(385, 197);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldContactPersonMobile
            // 
            this.fldContactPersonMobile._AllowedCahracters = "";
            this.fldContactPersonMobile._BorderBottom = false;
            this.fldContactPersonMobile._LabelText = "CONTACT_PERSON_MOBILE";
            this.fldContactPersonMobile._Mandatory = false;
            this.fldContactPersonMobile._NotAllowedCahracters = "";
            this.fldContactPersonMobile._ReadOnly = false;
            this.fldContactPersonMobile._Value = "";
            this.fldContactPersonMobile._ValueForeColor = SystemColors.ControlText;
            this.fldContactPersonMobile._ValueMaxLength = 100;
            this.fldContactPersonMobile._ValueMinLength = 1;
            this.fldContactPersonMobile._ValueType = enTextBoxContentType.Text;
            this.fldContactPersonMobile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldContactPersonMobile.Dock = DockStyle.Top;
            this.fldContactPersonMobile.Font = new Font("Segoe UI", 10F);
            this.fldContactPersonMobile.IsInputTranslateable = true;
            this.fldContactPersonMobile.Location = new Point(6, 151);
            this.fldContactPersonMobile.Margin = new Padding(0);
            this.fldContactPersonMobile.Name = "fldContactPersonMobile";
            this.fldContactPersonMobile.Size = new Size(373, 46);
            this.fldContactPersonMobile.TabIndex = 6;
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new Point(6, 148);
            this.separator12.Margin = new Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new Padding(1, 0, 1, 0);
            this.separator12.Size = new Size(373, 3);
            this.separator12.TabIndex = 6;
            this.separator12.TabStop = false;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 3;
            this.separator9.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new Point(6, 99);
            this.separator9.Margin = new Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new Padding(1, 0, 1, 0);
            this.separator9.Size = new Size(373, 3);
            this.separator9.TabIndex = 3;
            this.separator9.TabStop = false;
            // 
            // fldSupplierName
            // 
            this.fldSupplierName._AllowedCahracters = "";
            this.fldSupplierName._BorderBottom = false;
            this.fldSupplierName._LabelText = "SUPPLIER_NAME";
            this.fldSupplierName._Mandatory = true;
            this.fldSupplierName._NotAllowedCahracters = "";
            this.fldSupplierName._ReadOnly = false;
            this.fldSupplierName._Value = "";
            this.fldSupplierName._ValueForeColor = SystemColors.ControlText;
            this.fldSupplierName._ValueMaxLength = 50;
            this.fldSupplierName._ValueMinLength = 1;
            this.fldSupplierName._ValueType = enTextBoxContentType.Text;
            this.fldSupplierName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSupplierName.Dock = DockStyle.Top;
            this.fldSupplierName.Font = new Font("Segoe UI", 10F);
            this.fldSupplierName.IsInputTranslateable = true;
            this.fldSupplierName.Location = new Point(6, 53);
            this.fldSupplierName.Margin = new Padding(0);
            this.fldSupplierName.Name = "fldSupplierName";
            this.fldSupplierName.Size = new Size(373, 46);
            this.fldSupplierName.TabIndex = 2;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new Point(6, 49);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(0, 1, 0, 1);
            this.separator1.Size = new Size(373, 4);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // tblRight
            // 
            this.tblRight.ColumnCount = 1;
            this.tblRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblRight.Controls.Add(this.pnlPicture, 0, 0);
            this.tblRight.Dock = DockStyle.Fill;
            this.tblRight.Location = new Point(391, 0);
            this.tblRight.Margin = new Padding(0);
            this.tblRight.Name = "tblRight";
            this.tblRight.RowCount = 1;
            this.tblRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 203F));
            this.tblRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 203F));
            this.tblRight.Size = new Size(392, 203);
            this.tblRight.TabIndex = 1;
            // 
            // pnlDetailsWrapper
            // 
            this.pnlDetailsWrapper.Controls.Add(this.ctrlDetailsWrapper);
            this.pnlDetailsWrapper.Dock = DockStyle.Fill;
            this.pnlDetailsWrapper.Location = new Point(3, 236);
            this.pnlDetailsWrapper.Name = "pnlDetailsWrapper";
            this.pnlDetailsWrapper.Size = new Size(777, 326);
            this.pnlDetailsWrapper.TabIndex = 3;
            // 
            // ctrlDetailsWrapper
            // 
            this.ctrlDetailsWrapper._ActiveColor = Color.FromArgb(35, 168, 109);
            this.ctrlDetailsWrapper._BaseColor = Color.FromArgb(45, 47, 49);
            this.ctrlDetailsWrapper.Controls.Add(this.tabGeneral);
            this.ctrlDetailsWrapper.Controls.Add(this.tabTax);
            this.ctrlDetailsWrapper.Controls.Add(this.tabAddress);
            this.ctrlDetailsWrapper.Controls.Add(this.tabBank);
            this.ctrlDetailsWrapper.Controls.Add(this.tabPayment);
            this.ctrlDetailsWrapper.Controls.Add(this.tabComments);
            this.ctrlDetailsWrapper.Dock = DockStyle.Fill;
            this.ctrlDetailsWrapper.Font = new Font("Segoe UI", 10F);
            this.ctrlDetailsWrapper.ItemSize = new Size(120, 40);
            this.ctrlDetailsWrapper.Location = new Point(6, 6);
            this.ctrlDetailsWrapper.Margin = new Padding(3, 0, 3, 3);
            this.ctrlDetailsWrapper.Name = "ctrlDetailsWrapper";
            this.ctrlDetailsWrapper.RightToLeft = RightToLeft.No;
            this.ctrlDetailsWrapper.SelectedIndex = 0;
            this.ctrlDetailsWrapper.Size = new Size(765, 314);
            this.ctrlDetailsWrapper.SizeMode = TabSizeMode.Fixed;
            this.ctrlDetailsWrapper.TabIndex = 0;
            this.ctrlDetailsWrapper.SelectedIndexChanged += new System.EventHandler(this.ctrlDetailsWrapper_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tab1Table);
            this.tabGeneral.Location = new Point(4, 44);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new Padding(3);
            this.tabGeneral.Size = new Size(757, 266);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "GENERAL";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tab1Table
            // 
            this.tab1Table.ColumnCount = 2;
            this.tab1Table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tab1Table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tab1Table.Controls.Add(this.panelEx3, 0, 0);
            this.tab1Table.Controls.Add(this.panelEx11, 1, 0);
            this.tab1Table.Dock = DockStyle.Fill;
            this.tab1Table.Location = new Point(3, 3);
            this.tab1Table.Name = "tab1Table";
            this.tab1Table.RowCount = 1;
            this.tab1Table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tab1Table.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
            this.tab1Table.Size = new Size(751, 260);
            this.tab1Table.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.cboStatus);
            this.panelEx3.Controls.Add(this.separator18);
            this.panelEx3.Controls.Add(this.fldEmail);
            this.panelEx3.Controls.Add(this.separator17);
            this.panelEx3.Controls.Add(this.fldFax);
            this.panelEx3.Controls.Add(this.separator16);
            this.panelEx3.Controls.Add(this.fldOfficeNumber);
            this.panelEx3.Controls.Add(this.separator11);
            this.panelEx3.Controls.Add(this.fldPhone);
            this.panelEx3.Dock = DockStyle.Fill;
            this.panelEx3.Location = new Point(3, 3);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(369, 254);
            this.panelEx3.TabIndex = 0;
            // 
            // separator18
            // 
            this.separator18._BorderStyle3D = true;
            this.separator18._LineColor = SystemColors.ControlDark;
            this.separator18._SeparatorHeight = 3;
            this.separator18.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator18.Dock = DockStyle.Top;
            this.separator18.Enabled = false;
            this.separator18.Location = new Point(6, 199);
            this.separator18.Margin = new Padding(0);
            this.separator18.Name = "separator18";
            this.separator18.Padding = new Padding(1, 0, 1, 0);
            this.separator18.Size = new Size(357, 3);
            this.separator18.TabIndex = 8;
            this.separator18.TabStop = false;
            // 
            // separator17
            // 
            this.separator17._BorderStyle3D = true;
            this.separator17._LineColor = SystemColors.ControlDark;
            this.separator17._SeparatorHeight = 3;
            this.separator17.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator17.Dock = DockStyle.Top;
            this.separator17.Enabled = false;
            this.separator17.Location = new Point(6, 150);
            this.separator17.Margin = new Padding(0);
            this.separator17.Name = "separator17";
            this.separator17.Padding = new Padding(1, 0, 1, 0);
            this.separator17.Size = new Size(357, 3);
            this.separator17.TabIndex = 7;
            this.separator17.TabStop = false;
            // 
            // separator16
            // 
            this.separator16._BorderStyle3D = true;
            this.separator16._LineColor = SystemColors.ControlDark;
            this.separator16._SeparatorHeight = 3;
            this.separator16.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator16.Dock = DockStyle.Top;
            this.separator16.Enabled = false;
            this.separator16.Location = new Point(6, 101);
            this.separator16.Margin = new Padding(0);
            this.separator16.Name = "separator16";
            this.separator16.Padding = new Padding(1, 0, 1, 0);
            this.separator16.Size = new Size(357, 3);
            this.separator16.TabIndex = 6;
            this.separator16.TabStop = false;
            // 
            // fldOfficeNumber
            // 
            this.fldOfficeNumber._AllowedCahracters = "";
            this.fldOfficeNumber._BorderBottom = false;
            this.fldOfficeNumber._LabelText = "OFFICE_NUMBER";
            this.fldOfficeNumber._Mandatory = false;
            this.fldOfficeNumber._NotAllowedCahracters = "";
            this.fldOfficeNumber._ReadOnly = false;
            this.fldOfficeNumber._Value = "";
            this.fldOfficeNumber._ValueForeColor = SystemColors.ControlText;
            this.fldOfficeNumber._ValueMaxLength = 255;
            this.fldOfficeNumber._ValueMinLength = 1;
            this.fldOfficeNumber._ValueType = enTextBoxContentType.Text;
            this.fldOfficeNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldOfficeNumber.Dock = DockStyle.Top;
            this.fldOfficeNumber.IsInputTranslateable = true;
            this.fldOfficeNumber.Location = new Point(6, 55);
            this.fldOfficeNumber.Margin = new Padding(0);
            this.fldOfficeNumber.Name = "fldOfficeNumber";
            this.fldOfficeNumber.Size = new Size(357, 46);
            this.fldOfficeNumber.TabIndex = 5;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new Point(6, 52);
            this.separator11.Margin = new Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new Padding(1, 0, 1, 0);
            this.separator11.Size = new Size(357, 3);
            this.separator11.TabIndex = 4;
            this.separator11.TabStop = false;
            // 
            // panelEx11
            // 
            this.panelEx11.Controls.Add(this.fldCreditLimit);
            this.panelEx11.Controls.Add(this.separator20);
            this.panelEx11.Controls.Add(this.fldEmail2);
            this.panelEx11.Dock = DockStyle.Fill;
            this.panelEx11.Location = new Point(378, 3);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new Size(370, 254);
            this.panelEx11.TabIndex = 1;
            // 
            // fldEmail2
            // 
            this.fldEmail2._AllowedCahracters = "";
            this.fldEmail2._BorderBottom = false;
            this.fldEmail2._LabelText = "ORDERING_EMAIL";
            this.fldEmail2._Mandatory = false;
            this.fldEmail2._NotAllowedCahracters = "";
            this.fldEmail2._ReadOnly = false;
            this.fldEmail2._Value = "";
            this.fldEmail2._ValueForeColor = SystemColors.ControlText;
            this.fldEmail2._ValueMaxLength = 255;
            this.fldEmail2._ValueMinLength = 1;
            this.fldEmail2._ValueType = enTextBoxContentType.Text;
            this.fldEmail2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldEmail2.Dock = DockStyle.Top;
            this.fldEmail2.IsInputTranslateable = true;
            this.fldEmail2.Location = new Point(6, 6);
            this.fldEmail2.Margin = new Padding(0);
            this.fldEmail2.Name = "fldEmail2";
            this.fldEmail2.Size = new Size(358, 46);
            this.fldEmail2.TabIndex = 10;
            // 
            // tabTax
            // 
            this.tabTax.Controls.Add(this.tabTaxTable);
            this.tabTax.Location = new Point(4, 44);
            this.tabTax.Name = "tabTax";
            this.tabTax.Size = new Size(757, 266);
            this.tabTax.TabIndex = 5;
            this.tabTax.Text = "TAX";
            this.tabTax.UseVisualStyleBackColor = true;
            // 
            // tabTaxTable
            // 
            this.tabTaxTable.ColumnCount = 2;
            this.tabTaxTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tabTaxTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tabTaxTable.Controls.Add(this.panelEx4, 0, 0);
            this.tabTaxTable.Dock = DockStyle.Fill;
            this.tabTaxTable.Location = new Point(0, 0);
            this.tabTaxTable.Name = "tabTaxTable";
            this.tabTaxTable.RowCount = 1;
            this.tabTaxTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tabTaxTable.Size = new Size(757, 266);
            this.tabTaxTable.TabIndex = 0;
            // 
            // panelEx4
            // 
            this.panelEx4.Controls.Add(this.cboTaxStatus);
            this.panelEx4.Controls.Add(this.separator2);
            this.panelEx4.Controls.Add(this.fldWithholdingTax);
            this.panelEx4.Controls.Add(this.separator15);
            this.panelEx4.Controls.Add(this.fldSTRN);
            this.panelEx4.Controls.Add(this.separator14);
            this.panelEx4.Controls.Add(this.fldNTN);
            this.panelEx4.Controls.Add(this.separator10);
            this.panelEx4.Controls.Add(this.fldIdentityDocumentnNumber);
            this.panelEx4.Dock = DockStyle.Fill;
            this.panelEx4.Location = new Point(3, 3);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(372, 260);
            this.panelEx4.TabIndex = 2;
            // 
            // cboTaxStatus
            // 
            this.cboTaxStatus._AllowNewValues = false;
            this.cboTaxStatus._LabelText = "TAX_STATUS";
            this.cboTaxStatus._Mandatory = true;
            this.cboTaxStatus._ReadOnly = false;
            this.cboTaxStatus._SelectedIndex = -1;
            this.cboTaxStatus._SelectedText = "";
            this.cboTaxStatus._SelectedValue = int.MinValue;
            this.cboTaxStatus._Sorted = true;
            this.cboTaxStatus._ValueMaxLength = 100;
            this.cboTaxStatus.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboTaxStatus.Dock = DockStyle.Top;
            this.cboTaxStatus.Location = new Point(6, 202);
            this.cboTaxStatus.Margin = new Padding(0);
            this.cboTaxStatus.Name = "cboTaxStatus";
            this.cboTaxStatus.Size = new Size(360, 47);
            this.cboTaxStatus.TabIndex = 10;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new Point(6, 199);
            this.separator2.Margin = new Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new Padding(1, 0, 1, 0);
            this.separator2.Size = new Size(360, 3);
            this.separator2.TabIndex = 9;
            this.separator2.TabStop = false;
            // 
            // fldWithholdingTax
            // 
            this.fldWithholdingTax._AllowedCahracters = "";
            this.fldWithholdingTax._BorderBottom = false;
            this.fldWithholdingTax._LabelText = "WITHHOLDING_TAX";
            this.fldWithholdingTax._Mandatory = false;
            this.fldWithholdingTax._NotAllowedCahracters = "";
            this.fldWithholdingTax._ReadOnly = false;
            this.fldWithholdingTax._Value = "";
            this.fldWithholdingTax._ValueForeColor = SystemColors.ControlText;
            this.fldWithholdingTax._ValueMaxLength = 50;
            this.fldWithholdingTax._ValueMinLength = 0;
            this.fldWithholdingTax._ValueType = enTextBoxContentType.Text;
            this.fldWithholdingTax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldWithholdingTax.Dock = DockStyle.Top;
            this.fldWithholdingTax.IsInputTranslateable = true;
            this.fldWithholdingTax.Location = new Point(6, 153);
            this.fldWithholdingTax.Margin = new Padding(0);
            this.fldWithholdingTax.Name = "fldWithholdingTax";
            this.fldWithholdingTax.Size = new Size(360, 46);
            this.fldWithholdingTax.TabIndex = 8;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 3;
            this.separator15.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new Point(6, 150);
            this.separator15.Margin = new Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new Padding(1, 0, 1, 0);
            this.separator15.Size = new Size(360, 3);
            this.separator15.TabIndex = 7;
            this.separator15.TabStop = false;
            // 
            // fldSTRN
            // 
            this.fldSTRN._AllowedCahracters = "";
            this.fldSTRN._BorderBottom = false;
            this.fldSTRN._LabelText = "STRN";
            this.fldSTRN._Mandatory = false;
            this.fldSTRN._NotAllowedCahracters = "";
            this.fldSTRN._ReadOnly = false;
            this.fldSTRN._Value = "";
            this.fldSTRN._ValueForeColor = SystemColors.ControlText;
            this.fldSTRN._ValueMaxLength = 50;
            this.fldSTRN._ValueMinLength = 0;
            this.fldSTRN._ValueType = enTextBoxContentType.Text;
            this.fldSTRN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSTRN.Dock = DockStyle.Top;
            this.fldSTRN.IsInputTranslateable = true;
            this.fldSTRN.Location = new Point(6, 104);
            this.fldSTRN.Margin = new Padding(0);
            this.fldSTRN.Name = "fldSTRN";
            this.fldSTRN.Size = new Size(360, 46);
            this.fldSTRN.TabIndex = 6;
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new Point(6, 101);
            this.separator14.Margin = new Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new Padding(1, 0, 1, 0);
            this.separator14.Size = new Size(360, 3);
            this.separator14.TabIndex = 5;
            this.separator14.TabStop = false;
            // 
            // fldNTN
            // 
            this.fldNTN._AllowedCahracters = "";
            this.fldNTN._BorderBottom = false;
            this.fldNTN._LabelText = "NTN";
            this.fldNTN._Mandatory = false;
            this.fldNTN._NotAllowedCahracters = "";
            this.fldNTN._ReadOnly = false;
            this.fldNTN._Value = "";
            this.fldNTN._ValueForeColor = SystemColors.ControlText;
            this.fldNTN._ValueMaxLength = 50;
            this.fldNTN._ValueMinLength = 0;
            this.fldNTN._ValueType = enTextBoxContentType.Text;
            this.fldNTN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldNTN.Dock = DockStyle.Top;
            this.fldNTN.IsInputTranslateable = true;
            this.fldNTN.Location = new Point(6, 55);
            this.fldNTN.Margin = new Padding(0);
            this.fldNTN.Name = "fldNTN";
            this.fldNTN.Size = new Size(360, 46);
            this.fldNTN.TabIndex = 4;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 3;
            this.separator10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new Point(6, 52);
            this.separator10.Margin = new Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new Padding(1, 0, 1, 0);
            this.separator10.Size = new Size(360, 3);
            this.separator10.TabIndex = 3;
            this.separator10.TabStop = false;
            // 
            // fldIdentityDocumentnNumber
            // 
            this.fldIdentityDocumentnNumber._AllowedCahracters = "";
            this.fldIdentityDocumentnNumber._BorderBottom = false;
            this.fldIdentityDocumentnNumber._LabelText = "REGISTRATION_DOCUMENT_NUMBER";
            this.fldIdentityDocumentnNumber._Mandatory = false;
            this.fldIdentityDocumentnNumber._NotAllowedCahracters = "";
            this.fldIdentityDocumentnNumber._ReadOnly = false;
            this.fldIdentityDocumentnNumber._Value = "";
            this.fldIdentityDocumentnNumber._ValueForeColor = SystemColors.ControlText;
            this.fldIdentityDocumentnNumber._ValueMaxLength = 50;
            this.fldIdentityDocumentnNumber._ValueMinLength = 0;
            this.fldIdentityDocumentnNumber._ValueType = enTextBoxContentType.Text;
            this.fldIdentityDocumentnNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldIdentityDocumentnNumber.Dock = DockStyle.Top;
            this.fldIdentityDocumentnNumber.IsInputTranslateable = true;
            this.fldIdentityDocumentnNumber.Location = new Point(6, 6);
            this.fldIdentityDocumentnNumber.Margin = new Padding(0);
            this.fldIdentityDocumentnNumber.Name = "fldIdentityDocumentnNumber";
            this.fldIdentityDocumentnNumber.Size = new Size(360, 46);
            this.fldIdentityDocumentnNumber.TabIndex = 2;
            // 
            // tabAddress
            // 
            this.tabAddress.Controls.Add(this.tableLayoutPanel1);
            this.tabAddress.Location = new Point(4, 44);
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.Size = new Size(757, 266);
            this.tabAddress.TabIndex = 3;
            this.tabAddress.Text = "ADDRESS";
            this.tabAddress.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelEx2, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 266F));
            this.tableLayoutPanel1.Size = new Size(757, 266);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.fldStatesOrProvince);
            this.panelEx1.Controls.Add(this.separator19);
            this.panelEx1.Controls.Add(this.fldDistrict);
            this.panelEx1.Controls.Add(this.separator8);
            this.panelEx1.Controls.Add(this.fldCity);
            this.panelEx1.Controls.Add(this.separator7);
            this.panelEx1.Controls.Add(this.separator5);
            this.panelEx1.Controls.Add(this.fldAddress);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(3, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(372, 260);
            this.panelEx1.TabIndex = 0;
            // 
            // separator19
            // 
            this.separator19._BorderStyle3D = true;
            this.separator19._LineColor = SystemColors.ControlDark;
            this.separator19._SeparatorHeight = 3;
            this.separator19.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator19.Dock = DockStyle.Top;
            this.separator19.Enabled = false;
            this.separator19.Location = new Point(6, 203);
            this.separator19.Margin = new Padding(0);
            this.separator19.Name = "separator19";
            this.separator19.Padding = new Padding(1, 0, 1, 0);
            this.separator19.Size = new Size(360, 3);
            this.separator19.TabIndex = 6;
            this.separator19.TabStop = false;
            // 
            // fldDistrict
            // 
            this.fldDistrict._AllowedCahracters = "";
            this.fldDistrict._BorderBottom = false;
            this.fldDistrict._LabelText = "DISTRICT";
            this.fldDistrict._Mandatory = false;
            this.fldDistrict._NotAllowedCahracters = "";
            this.fldDistrict._ReadOnly = false;
            this.fldDistrict._Value = "";
            this.fldDistrict._ValueForeColor = SystemColors.ControlText;
            this.fldDistrict._ValueMaxLength = 100255;
            this.fldDistrict._ValueMinLength = 0;
            this.fldDistrict._ValueType = enTextBoxContentType.Text;
            this.fldDistrict.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldDistrict.Dock = DockStyle.Top;
            this.fldDistrict.IsInputTranslateable = true;
            this.fldDistrict.Location = new Point(6, 157);
            this.fldDistrict.Margin = new Padding(0);
            this.fldDistrict.Name = "fldDistrict";
            this.fldDistrict.Size = new Size(360, 46);
            this.fldDistrict.TabIndex = 5;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 3;
            this.separator8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new Point(6, 154);
            this.separator8.Margin = new Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new Padding(1, 0, 1, 0);
            this.separator8.Size = new Size(360, 3);
            this.separator8.TabIndex = 4;
            this.separator8.TabStop = false;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new Point(6, 105);
            this.separator7.Margin = new Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new Padding(1, 0, 1, 0);
            this.separator7.Size = new Size(360, 3);
            this.separator7.TabIndex = 3;
            this.separator7.TabStop = false;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 5;
            this.separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new Point(6, 100);
            this.separator5.Margin = new Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new Padding(0, 1, 0, 1);
            this.separator5.Size = new Size(360, 5);
            this.separator5.TabIndex = 2;
            this.separator5.TabStop = false;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.cboCountry);
            this.panelEx2.Controls.Add(this.separator4);
            this.panelEx2.Controls.Add(this.fldZipCode);
            this.panelEx2.Controls.Add(this.separator3);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(381, 3);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(373, 260);
            this.panelEx2.TabIndex = 1;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new Point(6, 55);
            this.separator4.Margin = new Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new Padding(1, 0, 1, 0);
            this.separator4.Size = new Size(361, 3);
            this.separator4.TabIndex = 4;
            this.separator4.TabStop = false;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new Point(6, 6);
            this.separator3.Margin = new Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new Padding(1, 0, 1, 0);
            this.separator3.Size = new Size(361, 3);
            this.separator3.TabIndex = 2;
            this.separator3.TabStop = false;
            // 
            // tabBank
            // 
            this.tabBank.Controls.Add(this.tableLayoutPanel2);
            this.tabBank.Location = new Point(4, 44);
            this.tabBank.Name = "tabBank";
            this.tabBank.Padding = new Padding(3);
            this.tabBank.Size = new Size(757, 266);
            this.tabBank.TabIndex = 1;
            this.tabBank.Text = "BANK";
            this.tabBank.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panelEx7, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelEx5, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(751, 260);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panelEx7
            // 
            this.panelEx7.Controls.Add(this.separator25);
            this.panelEx7.Controls.Add(this.fldBranchAddress);
            this.panelEx7.Controls.Add(this.separator13);
            this.panelEx7.Controls.Add(this.fldBranchCode);
            this.panelEx7.Controls.Add(this.separator23);
            this.panelEx7.Controls.Add(this.fldBankName);
            this.panelEx7.Dock = DockStyle.Fill;
            this.panelEx7.Location = new Point(378, 3);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new Size(370, 254);
            this.panelEx7.TabIndex = 2;
            // 
            // separator25
            // 
            this.separator25._BorderStyle3D = true;
            this.separator25._LineColor = SystemColors.ControlDark;
            this.separator25._SeparatorHeight = 3;
            this.separator25.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator25.Dock = DockStyle.Top;
            this.separator25.Enabled = false;
            this.separator25.Location = new Point(6, 198);
            this.separator25.Margin = new Padding(0);
            this.separator25.Name = "separator25";
            this.separator25.Padding = new Padding(1, 0, 1, 0);
            this.separator25.Size = new Size(358, 3);
            this.separator25.TabIndex = 12;
            this.separator25.TabStop = false;
            // 
            // fldBranchAddress
            // 
            this.fldBranchAddress._AllowedCahracters = "";
            this.fldBranchAddress._LabelText = "BRANCH_ADDRESS";
            this.fldBranchAddress._LineCount = 3;
            this.fldBranchAddress._Mandatory = false;
            this.fldBranchAddress._NotAllowedCahracters = "";
            this.fldBranchAddress._ReadOnly = false;
            this.fldBranchAddress._Value = "";
            this.fldBranchAddress._ValueForeColor = SystemColors.ControlText;
            this.fldBranchAddress._ValueMaxLength = 100;
            this.fldBranchAddress._ValueMinLength = 0;
            this.fldBranchAddress._ValueType = enTextBoxContentType.Text;
            this.fldBranchAddress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldBranchAddress.Dock = DockStyle.Top;
            this.fldBranchAddress.Location = new Point(6, 104);
            this.fldBranchAddress.Margin = new Padding(0);
            this.fldBranchAddress.Name = "fldBranchAddress";
            this.fldBranchAddress.Size = new Size(358, 94);
            this.fldBranchAddress.TabIndex = 11;
            this.fldBranchAddress.TextAfterChange = "";
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 3;
            this.separator13.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new Point(6, 101);
            this.separator13.Margin = new Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new Padding(1, 0, 1, 0);
            this.separator13.Size = new Size(358, 3);
            this.separator13.TabIndex = 10;
            this.separator13.TabStop = false;
            // 
            // fldBranchCode
            // 
            this.fldBranchCode._AllowedCahracters = "";
            this.fldBranchCode._BorderBottom = false;
            this.fldBranchCode._LabelText = "BRANCH_CODE";
            this.fldBranchCode._Mandatory = false;
            this.fldBranchCode._NotAllowedCahracters = "";
            this.fldBranchCode._ReadOnly = false;
            this.fldBranchCode._Value = "";
            this.fldBranchCode._ValueForeColor = SystemColors.ControlText;
            this.fldBranchCode._ValueMaxLength = 100;
            this.fldBranchCode._ValueMinLength = 0;
            this.fldBranchCode._ValueType = enTextBoxContentType.Text;
            this.fldBranchCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldBranchCode.Dock = DockStyle.Top;
            this.fldBranchCode.IsInputTranslateable = true;
            this.fldBranchCode.Location = new Point(6, 55);
            this.fldBranchCode.Margin = new Padding(0);
            this.fldBranchCode.Name = "fldBranchCode";
            this.fldBranchCode.Size = new Size(358, 46);
            this.fldBranchCode.TabIndex = 9;
            // 
            // separator23
            // 
            this.separator23._BorderStyle3D = true;
            this.separator23._LineColor = SystemColors.ControlDark;
            this.separator23._SeparatorHeight = 3;
            this.separator23.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator23.Dock = DockStyle.Top;
            this.separator23.Enabled = false;
            this.separator23.Location = new Point(6, 52);
            this.separator23.Margin = new Padding(0);
            this.separator23.Name = "separator23";
            this.separator23.Padding = new Padding(1, 0, 1, 0);
            this.separator23.Size = new Size(358, 3);
            this.separator23.TabIndex = 8;
            this.separator23.TabStop = false;
            // 
            // fldBankName
            // 
            this.fldBankName._AllowedCahracters = "";
            this.fldBankName._BorderBottom = false;
            this.fldBankName._LabelText = "BANK_NAME";
            this.fldBankName._Mandatory = false;
            this.fldBankName._NotAllowedCahracters = "";
            this.fldBankName._ReadOnly = false;
            this.fldBankName._Value = "";
            this.fldBankName._ValueForeColor = SystemColors.ControlText;
            this.fldBankName._ValueMaxLength = 100;
            this.fldBankName._ValueMinLength = 0;
            this.fldBankName._ValueType = enTextBoxContentType.Text;
            this.fldBankName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldBankName.Dock = DockStyle.Top;
            this.fldBankName.IsInputTranslateable = true;
            this.fldBankName.Location = new Point(6, 6);
            this.fldBankName.Margin = new Padding(0);
            this.fldBankName.Name = "fldBankName";
            this.fldBankName.Size = new Size(358, 46);
            this.fldBankName.TabIndex = 4;
            // 
            // panelEx5
            // 
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Dock = DockStyle.Fill;
            this.panelEx5.Location = new Point(3, 3);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(369, 254);
            this.panelEx5.TabIndex = 0;
            // 
            // panelEx6
            // 
            this.panelEx6.Controls.Add(this.fldIBAN);
            this.panelEx6.Controls.Add(this.separator21);
            this.panelEx6.Controls.Add(this.fldBankAccountNumber);
            this.panelEx6.Controls.Add(this.separator22);
            this.panelEx6.Controls.Add(this.fldBankAccountTitle);
            this.panelEx6.Dock = DockStyle.Fill;
            this.panelEx6.Location = new Point(6, 6);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new Size(357, 242);
            this.panelEx6.TabIndex = 1;
            // 
            // fldIBAN
            // 
            this.fldIBAN._AllowedCahracters = "";
            this.fldIBAN._BorderBottom = false;
            this.fldIBAN._LabelText = "IBAN";
            this.fldIBAN._Mandatory = false;
            this.fldIBAN._NotAllowedCahracters = "";
            this.fldIBAN._ReadOnly = false;
            this.fldIBAN._Value = "";
            this.fldIBAN._ValueForeColor = SystemColors.ControlText;
            this.fldIBAN._ValueMaxLength = 255;
            this.fldIBAN._ValueMinLength = 1;
            this.fldIBAN._ValueType = enTextBoxContentType.Text;
            this.fldIBAN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldIBAN.Dock = DockStyle.Top;
            this.fldIBAN.IsInputTranslateable = true;
            this.fldIBAN.Location = new Point(6, 104);
            this.fldIBAN.Margin = new Padding(0);
            this.fldIBAN.Name = "fldIBAN";
            this.fldIBAN.Size = new Size(345, 46);
            this.fldIBAN.TabIndex = 7;
            // 
            // separator21
            // 
            this.separator21._BorderStyle3D = true;
            this.separator21._LineColor = SystemColors.ControlDark;
            this.separator21._SeparatorHeight = 3;
            this.separator21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator21.Dock = DockStyle.Top;
            this.separator21.Enabled = false;
            this.separator21.Location = new Point(6, 101);
            this.separator21.Margin = new Padding(0);
            this.separator21.Name = "separator21";
            this.separator21.Padding = new Padding(1, 0, 1, 0);
            this.separator21.Size = new Size(345, 3);
            this.separator21.TabIndex = 6;
            this.separator21.TabStop = false;
            // 
            // fldBankAccountNumber
            // 
            this.fldBankAccountNumber._AllowedCahracters = "";
            this.fldBankAccountNumber._BorderBottom = false;
            this.fldBankAccountNumber._LabelText = "ACCOUNT_NUMBER";
            this.fldBankAccountNumber._Mandatory = false;
            this.fldBankAccountNumber._NotAllowedCahracters = "";
            this.fldBankAccountNumber._ReadOnly = false;
            this.fldBankAccountNumber._Value = "";
            this.fldBankAccountNumber._ValueForeColor = SystemColors.ControlText;
            this.fldBankAccountNumber._ValueMaxLength = 255;
            this.fldBankAccountNumber._ValueMinLength = 1;
            this.fldBankAccountNumber._ValueType = enTextBoxContentType.Text;
            this.fldBankAccountNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldBankAccountNumber.Dock = DockStyle.Top;
            this.fldBankAccountNumber.IsInputTranslateable = true;
            this.fldBankAccountNumber.Location = new Point(6, 55);
            this.fldBankAccountNumber.Margin = new Padding(0);
            this.fldBankAccountNumber.Name = "fldBankAccountNumber";
            this.fldBankAccountNumber.Size = new Size(345, 46);
            this.fldBankAccountNumber.TabIndex = 5;
            // 
            // separator22
            // 
            this.separator22._BorderStyle3D = true;
            this.separator22._LineColor = SystemColors.ControlDark;
            this.separator22._SeparatorHeight = 3;
            this.separator22.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator22.Dock = DockStyle.Top;
            this.separator22.Enabled = false;
            this.separator22.Location = new Point(6, 52);
            this.separator22.Margin = new Padding(0);
            this.separator22.Name = "separator22";
            this.separator22.Padding = new Padding(1, 0, 1, 0);
            this.separator22.Size = new Size(345, 3);
            this.separator22.TabIndex = 4;
            this.separator22.TabStop = false;
            // 
            // fldBankAccountTitle
            // 
            this.fldBankAccountTitle._AllowedCahracters = "";
            this.fldBankAccountTitle._BorderBottom = false;
            this.fldBankAccountTitle._LabelText = "ACCOUNT_TITLE";
            this.fldBankAccountTitle._Mandatory = false;
            this.fldBankAccountTitle._NotAllowedCahracters = "";
            this.fldBankAccountTitle._ReadOnly = false;
            this.fldBankAccountTitle._Value = "";
            this.fldBankAccountTitle._ValueForeColor = SystemColors.ControlText;
            this.fldBankAccountTitle._ValueMaxLength = 255;
            this.fldBankAccountTitle._ValueMinLength = 1;
            this.fldBankAccountTitle._ValueType = enTextBoxContentType.Text;
            this.fldBankAccountTitle.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldBankAccountTitle.Dock = DockStyle.Top;
            this.fldBankAccountTitle.IsInputTranslateable = true;
            this.fldBankAccountTitle.Location = new Point(6, 6);
            this.fldBankAccountTitle.Margin = new Padding(0);
            this.fldBankAccountTitle.Name = "fldBankAccountTitle";
            this.fldBankAccountTitle.Size = new Size(345, 46);
            this.fldBankAccountTitle.TabIndex = 3;
            // 
            // tabPayment
            // 
            this.tabPayment.Controls.Add(this.tableLayoutPanel3);
            this.tabPayment.Location = new Point(4, 44);
            this.tabPayment.Name = "tabPayment";
            this.tabPayment.Size = new Size(757, 266);
            this.tabPayment.TabIndex = 4;
            this.tabPayment.Text = "PAYMENT";
            this.tabPayment.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.panelEx8, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelEx9, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new Size(757, 266);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // panelEx8
            // 
            this.panelEx8.Controls.Add(this.fldOrderReceiveingReferenceTool);
            this.panelEx8.Dock = DockStyle.Fill;
            this.panelEx8.Location = new Point(381, 3);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new Size(373, 260);
            this.panelEx8.TabIndex = 2;
            // 
            // fldOrderReceiveingReferenceTool
            // 
            this.fldOrderReceiveingReferenceTool._AllowedCahracters = "";
            this.fldOrderReceiveingReferenceTool._LabelText = "ORDER_RECEIVING_REFERENCE_TOOL";
            this.fldOrderReceiveingReferenceTool._LineCount = 3;
            this.fldOrderReceiveingReferenceTool._Mandatory = false;
            this.fldOrderReceiveingReferenceTool._NotAllowedCahracters = "";
            this.fldOrderReceiveingReferenceTool._ReadOnly = false;
            this.fldOrderReceiveingReferenceTool._Value = "";
            this.fldOrderReceiveingReferenceTool._ValueForeColor = SystemColors.ControlText;
            this.fldOrderReceiveingReferenceTool._ValueMaxLength = 100;
            this.fldOrderReceiveingReferenceTool._ValueMinLength = 0;
            this.fldOrderReceiveingReferenceTool._ValueType = enTextBoxContentType.Text;
            this.fldOrderReceiveingReferenceTool.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldOrderReceiveingReferenceTool.Dock = DockStyle.Top;
            this.fldOrderReceiveingReferenceTool.Location = new Point(6, 6);
            this.fldOrderReceiveingReferenceTool.Margin = new Padding(0);
            this.fldOrderReceiveingReferenceTool.Name = "fldOrderReceiveingReferenceTool";
            this.fldOrderReceiveingReferenceTool.Size = new Size(361, 94);
            this.fldOrderReceiveingReferenceTool.TabIndex = 0;
            this.fldOrderReceiveingReferenceTool.TextAfterChange = "";
            // 
            // panelEx9
            // 
            this.panelEx9.Controls.Add(this.panelEx10);
            this.panelEx9.Dock = DockStyle.Fill;
            this.panelEx9.Location = new Point(3, 3);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new Size(372, 260);
            this.panelEx9.TabIndex = 0;
            // 
            // panelEx10
            // 
            this.panelEx10.Controls.Add(this.fldPaymentReceivingPersonCNIC);
            this.panelEx10.Controls.Add(this.separator27);
            this.panelEx10.Controls.Add(this.fldPaymentReceivingPersonName);
            this.panelEx10.Controls.Add(this.separator26);
            this.panelEx10.Controls.Add(this.cboPaymentRecevingMethod);
            this.panelEx10.Controls.Add(this.separator29);
            this.panelEx10.Controls.Add(this.fldPaymentPeriod);
            this.panelEx10.Dock = DockStyle.Fill;
            this.panelEx10.Location = new Point(6, 6);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new Size(360, 248);
            this.panelEx10.TabIndex = 1;
            // 
            // fldPaymentReceivingPersonCNIC
            // 
            this.fldPaymentReceivingPersonCNIC._AllowedCahracters = "";
            this.fldPaymentReceivingPersonCNIC._BorderBottom = false;
            this.fldPaymentReceivingPersonCNIC._LabelText = "PAYMENT_RECEIVING_PERSON_CNIC";
            this.fldPaymentReceivingPersonCNIC._Mandatory = false;
            this.fldPaymentReceivingPersonCNIC._NotAllowedCahracters = "";
            this.fldPaymentReceivingPersonCNIC._ReadOnly = false;
            this.fldPaymentReceivingPersonCNIC._Value = "";
            this.fldPaymentReceivingPersonCNIC._ValueForeColor = SystemColors.ControlText;
            this.fldPaymentReceivingPersonCNIC._ValueMaxLength = 255;
            this.fldPaymentReceivingPersonCNIC._ValueMinLength = 1;
            this.fldPaymentReceivingPersonCNIC._ValueType = enTextBoxContentType.Text;
            this.fldPaymentReceivingPersonCNIC.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPaymentReceivingPersonCNIC.Dock = DockStyle.Top;
            this.fldPaymentReceivingPersonCNIC.IsInputTranslateable = true;
            this.fldPaymentReceivingPersonCNIC.Location = new Point(6, 154);
            this.fldPaymentReceivingPersonCNIC.Margin = new Padding(0);
            this.fldPaymentReceivingPersonCNIC.Name = "fldPaymentReceivingPersonCNIC";
            this.fldPaymentReceivingPersonCNIC.Size = new Size(348, 46);
            this.fldPaymentReceivingPersonCNIC.TabIndex = 17;
            // 
            // separator27
            // 
            this.separator27._BorderStyle3D = true;
            this.separator27._LineColor = SystemColors.ControlDark;
            this.separator27._SeparatorHeight = 3;
            this.separator27.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator27.Dock = DockStyle.Top;
            this.separator27.Enabled = false;
            this.separator27.Location = new Point(6, 151);
            this.separator27.Margin = new Padding(0);
            this.separator27.Name = "separator27";
            this.separator27.Padding = new Padding(1, 0, 1, 0);
            this.separator27.Size = new Size(348, 3);
            this.separator27.TabIndex = 16;
            this.separator27.TabStop = false;
            // 
            // fldPaymentReceivingPersonName
            // 
            this.fldPaymentReceivingPersonName._AllowedCahracters = "";
            this.fldPaymentReceivingPersonName._BorderBottom = false;
            this.fldPaymentReceivingPersonName._LabelText = "PAYMENT_RECEIVING_PERSON_NAME";
            this.fldPaymentReceivingPersonName._Mandatory = false;
            this.fldPaymentReceivingPersonName._NotAllowedCahracters = "";
            this.fldPaymentReceivingPersonName._ReadOnly = false;
            this.fldPaymentReceivingPersonName._Value = "";
            this.fldPaymentReceivingPersonName._ValueForeColor = SystemColors.ControlText;
            this.fldPaymentReceivingPersonName._ValueMaxLength = 255;
            this.fldPaymentReceivingPersonName._ValueMinLength = 1;
            this.fldPaymentReceivingPersonName._ValueType = enTextBoxContentType.Text;
            this.fldPaymentReceivingPersonName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPaymentReceivingPersonName.Dock = DockStyle.Top;
            this.fldPaymentReceivingPersonName.IsInputTranslateable = true;
            this.fldPaymentReceivingPersonName.Location = new Point(6, 105);
            this.fldPaymentReceivingPersonName.Margin = new Padding(0);
            this.fldPaymentReceivingPersonName.Name = "fldPaymentReceivingPersonName";
            this.fldPaymentReceivingPersonName.Size = new Size(348, 46);
            this.fldPaymentReceivingPersonName.TabIndex = 12;
            // 
            // separator26
            // 
            this.separator26._BorderStyle3D = true;
            this.separator26._LineColor = SystemColors.ControlDark;
            this.separator26._SeparatorHeight = 3;
            this.separator26.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator26.Dock = DockStyle.Top;
            this.separator26.Enabled = false;
            this.separator26.Location = new Point(6, 102);
            this.separator26.Margin = new Padding(0);
            this.separator26.Name = "separator26";
            this.separator26.Padding = new Padding(1, 0, 1, 0);
            this.separator26.Size = new Size(348, 3);
            this.separator26.TabIndex = 15;
            this.separator26.TabStop = false;
            // 
            // cboPaymentRecevingMethod
            // 
            this.cboPaymentRecevingMethod._AllowNewValues = false;
            this.cboPaymentRecevingMethod._LabelText = "PAYMENT_RECEIVING_METHOD";
            this.cboPaymentRecevingMethod._Mandatory = false;
            this.cboPaymentRecevingMethod._ReadOnly = false;
            this.cboPaymentRecevingMethod._SelectedIndex = -1;
            this.cboPaymentRecevingMethod._SelectedText = "";
            this.cboPaymentRecevingMethod._SelectedValue = int.MinValue;
            this.cboPaymentRecevingMethod._Sorted = true;
            this.cboPaymentRecevingMethod._ValueMaxLength = 100;
            this.cboPaymentRecevingMethod.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboPaymentRecevingMethod.Dock = DockStyle.Top;
            this.cboPaymentRecevingMethod.Location = new Point(6, 55);
            this.cboPaymentRecevingMethod.Margin = new Padding(0);
            this.cboPaymentRecevingMethod.Name = "cboPaymentRecevingMethod";
            this.cboPaymentRecevingMethod.Size = new Size(348, 47);
            this.cboPaymentRecevingMethod.TabIndex = 10;
            // 
            // separator29
            // 
            this.separator29._BorderStyle3D = true;
            this.separator29._LineColor = SystemColors.ControlDark;
            this.separator29._SeparatorHeight = 3;
            this.separator29.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator29.Dock = DockStyle.Top;
            this.separator29.Enabled = false;
            this.separator29.Location = new Point(6, 52);
            this.separator29.Margin = new Padding(0);
            this.separator29.Name = "separator29";
            this.separator29.Padding = new Padding(1, 0, 1, 0);
            this.separator29.Size = new Size(348, 3);
            this.separator29.TabIndex = 11;
            this.separator29.TabStop = false;
            // 
            // fldPaymentPeriod
            // 
            this.fldPaymentPeriod._AllowedCahracters = "";
            this.fldPaymentPeriod._BorderBottom = false;
            this.fldPaymentPeriod._LabelText = "PAYMENT_PERIOD";
            this.fldPaymentPeriod._Mandatory = false;
            this.fldPaymentPeriod._NotAllowedCahracters = "";
            this.fldPaymentPeriod._ReadOnly = false;
            this.fldPaymentPeriod._Value = "";
            this.fldPaymentPeriod._ValueForeColor = SystemColors.ControlText;
            this.fldPaymentPeriod._ValueMaxLength = 100;
            this.fldPaymentPeriod._ValueMinLength = 0;
            this.fldPaymentPeriod._ValueType = enTextBoxContentType.Text;
            this.fldPaymentPeriod.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPaymentPeriod.Dock = DockStyle.Top;
            this.fldPaymentPeriod.IsInputTranslateable = true;
            this.fldPaymentPeriod.Location = new Point(6, 6);
            this.fldPaymentPeriod.Margin = new Padding(0);
            this.fldPaymentPeriod.Name = "fldPaymentPeriod";
            this.fldPaymentPeriod.Size = new Size(348, 46);
            this.fldPaymentPeriod.TabIndex = 14;
            // 
            // tabComments
            // 
            this.tabComments.Controls.Add(this.pnlComments);
            this.tabComments.Location = new Point(4, 44);
            this.tabComments.Name = "tabComments";
            this.tabComments.Size = new Size(757, 266);
            this.tabComments.TabIndex = 2;
            this.tabComments.Text = "COMMENTS";
            this.tabComments.UseVisualStyleBackColor = true;
            // 
            // pnlComments
            // 
            this.pnlComments.Controls.Add(this.fldComment);
            this.pnlComments.Dock = DockStyle.Fill;
            this.pnlComments.Location = new Point(0, 0);
            this.pnlComments.Name = "pnlComments";
            this.pnlComments.Padding = new Padding(1);
            this.pnlComments.Size = new Size(757, 266);
            this.pnlComments.TabIndex = 2;
            // 
            // fldComment
            // 
            this.fldComment._AllowedCahracters = "";
            this.fldComment._LabelText = "COMMENTS";
            this.fldComment._LineCount = 9;
            this.fldComment._Mandatory = false;
            this.fldComment._NotAllowedCahracters = "";
            this.fldComment._ReadOnly = false;
            this.fldComment._Value = "";
            this.fldComment._ValueForeColor = SystemColors.ControlText;
            this.fldComment._ValueMaxLength = 255;
            this.fldComment._ValueMinLength = 0;
            this.fldComment._ValueType = enTextBoxContentType.Text;
            this.fldComment.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldComment.Dock = DockStyle.Top;
            this.fldComment.Location = new Point(4, 4);
            this.fldComment.Margin = new Padding(0);
            this.fldComment.Name = "fldComment";
            this.fldComment.Size = new Size(749, 244);
            this.fldComment.TabIndex = 0;
            this.fldComment.TextAfterChange = "";
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new Point(6, 101);
            this.separator6.Margin = new Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new Padding(1, 0, 1, 0);
            this.separator6.Size = new Size(318, 3);
            this.separator6.TabIndex = 3;
            this.separator6.TabStop = false;
            // 
            // separator20
            // 
            this.separator20._BorderStyle3D = true;
            this.separator20._LineColor = SystemColors.ControlDark;
            this.separator20._SeparatorHeight = 3;
            this.separator20.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator20.Dock = DockStyle.Top;
            this.separator20.Enabled = false;
            this.separator20.Location = new Point(6, 52);
            this.separator20.Margin = new Padding(0);
            this.separator20.Name = "separator20";
            this.separator20.Padding = new Padding(1, 0, 1, 0);
            this.separator20.Size = new Size(358, 3);
            this.separator20.TabIndex = 11;
            this.separator20.TabStop = false;
            // 
            // fldCreditLimit
            // 
            this.fldCreditLimit._DecimalPlaces = 2;
            this.fldCreditLimit._Increment = 0.05M;
            this.fldCreditLimit._LabelText = "CREDIT_LIMIT";
            this.fldCreditLimit._Mandatory = false;
            this.fldCreditLimit._MaximumValue = 2147483647M;
            this.fldCreditLimit._MinimumValue = 0M;
            this.fldCreditLimit._NumericContentType = enDecimalContentType.Amount;
            this.fldCreditLimit._Value = 0M;
            this.fldCreditLimit._ValueForeColor = SystemColors.ControlText;
            this.fldCreditLimit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldCreditLimit.Dock = DockStyle.Top;
            this.fldCreditLimit.Location = new Point(6, 55);
            this.fldCreditLimit.Margin = new Padding(0);
            this.fldCreditLimit.Name = "fldCreditLimit";
            this.fldCreditLimit.Size = new Size(358, 46);
            this.fldCreditLimit.TabIndex = 27;
            // 
            // SupplierEditorEx
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(785, 630);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new Padding(2);
            this.Name = "SupplierEditorEx";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SUPPLIER";
            this.Load += new System.EventHandler(this.SupplierEditorDialog_Load);
            this.pnlPicture.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblClientArea.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.tblRight.ResumeLayout(false);
            this.pnlDetailsWrapper.ResumeLayout(false);
            this.ctrlDetailsWrapper.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tab1Table.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.tabTax.ResumeLayout(false);
            this.tabTaxTable.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.tabAddress.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.tabBank.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.tabPayment.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.tabComments.ResumeLayout(false);
            this.pnlComments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Heading1 lblHeading;
        private TextBoxField fldSupplierAccountNumber;
        private PanelEx pnlPicture;
        private ImageControl fldPicture;
        private TextBoxField fldEmail;
        private TextBoxField fldPhone;
        private TextBoxField fldFax;
        private MultilineField fldAddress;
        private TextBoxField fldCity;
        private TextBoxField fldStatesOrProvince;
        private ButtonEx btnSave;
        private ButtonEx btnLedger;
        private ButtonEx btnClose;
        private TextBoxField fldZipCode;
        private ComboBoxStringValueField cboCountry;
        private TextBoxField fldContactPersonName;
        private ComboBoxInt32ValueField cboStatus;
        private PanelEx pnlLeft;
        private Separator separator1;
        private TextBoxField fldContactPersonMobile;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblClientArea;
        private TableLayoutPanelEx tblRight;
        private PanelEx pnlDetailsWrapper;
        private TabControlEx ctrlDetailsWrapper;
        private TabPage tabGeneral;
        private TabPage tabBank;
        private TabPage tabComments;
        private PanelEx pnlComments;
        private MultilineField fldComment;
        private TableLayoutPanel tab1Table;
        private TabPage tabAddress;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private Separator separator5;
        private Separator separator3;
        private Separator separator6;
        private PanelEx panelEx3;
        private TableLayoutPanel tableLayoutPanel2;
        private PanelEx panelEx5;
        private Separator separator4;
        private Separator separator7;
        private Separator separator8;
        private TextBoxField fldDistrict;
        private Separator separator11;
        private TextBoxField fldOfficeNumber;
        private Separator separator16;
        private Separator separator17;
        private Separator separator18;
        private TextBoxField fldSupplierName;
        private Separator separator9;
        private Separator separator12;
        private Separator separator19;
        private PanelEx panelEx6;
        private TextBoxField fldIBAN;
        private Separator separator21;
        private TextBoxField fldBankAccountNumber;
        private Separator separator22;
        private TextBoxField fldBankAccountTitle;
        private PanelEx panelEx7;
        private Separator separator23;
        private TextBoxField fldBankName;
        private TextBoxField fldBranchCode;
        private Separator separator13;
        private MultilineField fldBranchAddress;
        private Separator separator25;
        private ButtonEx btnPrint;
        private TabPage tabPayment;
        private TableLayoutPanel tableLayoutPanel3;
        private PanelEx panelEx8;
        private PanelEx panelEx9;
        private PanelEx panelEx10;
        private TextBoxField fldPaymentReceivingPersonName;
        private Separator separator29;
        private ComboBoxInt32ValueField cboPaymentRecevingMethod;
        private TextBoxField fldPaymentPeriod;
        private Separator separator26;
        private Separator separator27;
        private TextBoxField fldPaymentReceivingPersonCNIC;
        private MultilineField fldOrderReceiveingReferenceTool;
        private TabPage tabTax;
        private TableLayoutPanel tabTaxTable;
        private PanelEx panelEx4;
        private ComboBoxInt32ValueField cboTaxStatus;
        private Separator separator2;
        private TextBoxField fldWithholdingTax;
        private Separator separator15;
        private TextBoxField fldSTRN;
        private Separator separator14;
        private TextBoxField fldNTN;
        private Separator separator10;
        private TextBoxField fldIdentityDocumentnNumber;
        private PanelEx panelEx11;
        private TextBoxField fldEmail2;
        private NumericField fldCreditLimit;
        private Separator separator20;
    }
}
