using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    partial class UserProfileEditor
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabPersonal = new System.Windows.Forms.TabPage();
            this.pnlClientArea = new ElteRio.Windows.PanelEx();
            this.tblPersonalInformation = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator14 = new ElteRio.Windows.Separator();
            this.cboGender = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldFixedLineNumber = new ElteRio.Windows.TextBoxField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldMobileNumber = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldEmail = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.cbPinCodeLoginAllowed = new ElteRio.Windows.CheckBoxEx();
            this.fldPinCode = new ElteRio.Windows.PasswordField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldPassword = new ElteRio.Windows.PasswordField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldSignInID = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldName = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldRegistrationNumber = new ElteRio.Windows.TextBoxField();
            this.tblRight = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.pnlPicture = new ElteRio.Windows.PanelEx();
            this.fldPicture = new ElteRio.Windows.ImageControl();
            this.pnlAddress = new ElteRio.Windows.PanelEx();
            this.fldReferredBy = new ElteRio.Windows.TextBoxField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.fldZipCode = new ElteRio.Windows.TextBoxField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.fldCountry = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator12 = new ElteRio.Windows.Separator();
            this.fldStateOrProvince = new ElteRio.Windows.TextBoxField();
            this.separator10 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.separator9 = new ElteRio.Windows.Separator();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.tabEmployment = new System.Windows.Forms.TabPage();
            this.tblEmploymentInformation = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.lblComments = new ElteRio.Windows.Heading2();
            this.pnlComments = new ElteRio.Windows.PanelEx();
            this.fldComments = new System.Windows.Forms.RichTextBox();
            this.pnlEmployeeId = new System.Windows.Forms.Panel();
            this.cboDesignation = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldEmployeeID = new ElteRio.Windows.TextBoxField();
            this.pnlEnrolmentDate = new ElteRio.Windows.PanelEx();
            this.fldEmploymentDate = new ElteRio.Windows.DateTimeField();
            this.tblSalaryInformation = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSalaryInfoLeft = new ElteRio.Windows.PanelEx();
            this.fldMiscAllowance = new ElteRio.Windows.NumericField();
            this.separator28 = new ElteRio.Windows.Separator();
            this.fldSpecialAllowance = new ElteRio.Windows.NumericField();
            this.separator27 = new ElteRio.Windows.Separator();
            this.fldConveyanceAllowance = new ElteRio.Windows.NumericField();
            this.separator21 = new ElteRio.Windows.Separator();
            this.fldMedicalAllowance = new ElteRio.Windows.NumericField();
            this.separator18 = new ElteRio.Windows.Separator();
            this.fldHouseRent = new ElteRio.Windows.NumericField();
            this.separator16 = new ElteRio.Windows.Separator();
            this.fldBasicSalary = new ElteRio.Windows.NumericField();
            this.pnlSalaryInfoRight = new ElteRio.Windows.PanelEx();
            this.fldOtherTax = new ElteRio.Windows.NumericField();
            this.separator17 = new ElteRio.Windows.Separator();
            this.fldNetSalary = new ElteRio.Windows.NumericField();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.fldLocalTax = new ElteRio.Windows.NumericField();
            this.separator25 = new ElteRio.Windows.Separator();
            this.fldStateTax = new ElteRio.Windows.NumericField();
            this.separator26 = new ElteRio.Windows.Separator();
            this.fldFedTax = new ElteRio.Windows.NumericField();
            this.tabUserRoles = new System.Windows.Forms.TabPage();
            this.pnlRoles = new ElteRio.Windows.PanelEx();
            this.tblRoles = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.gbExistingRoles = new System.Windows.Forms.GroupBox();
            this.lbExistingRoles = new System.Windows.Forms.ListBox();
            this.gbAssignedRoles = new System.Windows.Forms.GroupBox();
            this.lbAssignedRoles = new System.Windows.Forms.ListBox();
            this.tblAssignRevokeRoles = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.btnRevokeRole = new System.Windows.Forms.Button();
            this.btnAssignRole = new System.Windows.Forms.Button();
            this.tabUserOffices = new System.Windows.Forms.TabPage();
            this.pnlOffices = new ElteRio.Windows.PanelEx();
            this.tblOffices = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.gbExistingOffices = new System.Windows.Forms.GroupBox();
            this.lbExistingOffices = new System.Windows.Forms.ListBox();
            this.gbAssignedOffices = new System.Windows.Forms.GroupBox();
            this.lbAssignedOffices = new System.Windows.Forms.ListBox();
            this.tblAssignRevokeOffices = new ElteRio.Windows.TableLayoutPanelEx(components);
            this.btnRevokeOffice = new System.Windows.Forms.Button();
            this.btnAssignOffice = new System.Windows.Forms.Button();
            this.tabBiometric = new System.Windows.Forms.TabPage();
            this.pnlBiometric = new ElteRio.Windows.PanelEx();
            this.gbMagneticStripeCardInfo = new System.Windows.Forms.GroupBox();
            this.fldMagneticCardInfo = new ElteRio.Windows.TextBoxField();
            this.gbFaceImages = new System.Windows.Forms.GroupBox();
            this.tblFaceImages = new System.Windows.Forms.TableLayoutPanel();
            this.pbFaceImage1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEnrollFaceImages = new ElteRio.Windows.ButtonEx();
            this.gbFingerPrints = new System.Windows.Forms.GroupBox();
            this.tblFingerPrint = new System.Windows.Forms.TableLayoutPanel();
            this.pbFingerprint1 = new System.Windows.Forms.PictureBox();
            this.pbFingerprint2 = new System.Windows.Forms.PictureBox();
            this.pbFingerprint3 = new System.Windows.Forms.PictureBox();
            this.pbFingerprint4 = new System.Windows.Forms.PictureBox();
            this.tblFingerPrintButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnEnrollFingerPrint = new ElteRio.Windows.ButtonEx();
            this.separator24 = new ElteRio.Windows.Separator();
            this.separator19 = new ElteRio.Windows.Separator();
            this.separator15 = new ElteRio.Windows.Separator();
            this.separator22 = new ElteRio.Windows.Separator();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPersonal.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.tblPersonalInformation.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.tblRight.SuspendLayout();
            this.pnlPicture.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.tabEmployment.SuspendLayout();
            this.tblEmploymentInformation.SuspendLayout();
            this.pnlComments.SuspendLayout();
            this.pnlEmployeeId.SuspendLayout();
            this.pnlEnrolmentDate.SuspendLayout();
            this.tblSalaryInformation.SuspendLayout();
            this.pnlSalaryInfoLeft.SuspendLayout();
            this.pnlSalaryInfoRight.SuspendLayout();
            this.tabUserRoles.SuspendLayout();
            this.pnlRoles.SuspendLayout();
            this.tblRoles.SuspendLayout();
            this.gbExistingRoles.SuspendLayout();
            this.gbAssignedRoles.SuspendLayout();
            this.tblAssignRevokeRoles.SuspendLayout();
            this.tabUserOffices.SuspendLayout();
            this.pnlOffices.SuspendLayout();
            this.tblOffices.SuspendLayout();
            this.gbExistingOffices.SuspendLayout();
            this.gbAssignedOffices.SuspendLayout();
            this.tblAssignRevokeOffices.SuspendLayout();
            this.tabBiometric.SuspendLayout();
            this.pnlBiometric.SuspendLayout();
            this.gbMagneticStripeCardInfo.SuspendLayout();
            this.gbFaceImages.SuspendLayout();
            this.tblFaceImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFaceImage1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbFingerPrints.SuspendLayout();
            this.tblFingerPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint4)).BeginInit();
            this.tblFingerPrintButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(698, 610);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(698, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "NEW_USER_PROFILE";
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
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 570);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(698, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(227, 3);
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
            this.btnClose.Location = new System.Drawing.Point(352, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabPersonal);
            this.ctrlTab.Controls.Add(this.tabEmployment);
            this.ctrlTab.Controls.Add(this.tabUserRoles);
            this.ctrlTab.Controls.Add(this.tabUserOffices);
            this.ctrlTab.Controls.Add(this.tabBiometric);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(130, 40);
            this.ctrlTab.Location = new System.Drawing.Point(1, 31);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(696, 538);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 0;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabPersonal
            // 
            this.tabPersonal.BackColor = System.Drawing.Color.White;
            this.tabPersonal.Controls.Add(this.pnlClientArea);
            this.tabPersonal.Location = new System.Drawing.Point(4, 44);
            this.tabPersonal.Margin = new System.Windows.Forms.Padding(0);
            this.tabPersonal.Name = "tabPersonal";
            this.tabPersonal.Size = new System.Drawing.Size(688, 490);
            this.tabPersonal.TabIndex = 0;
            this.tabPersonal.Text = "PERSONAL";
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Controls.Add(this.tblPersonalInformation);
            this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClientArea.Location = new System.Drawing.Point(0, 0);
            this.pnlClientArea.Margin = new System.Windows.Forms.Padding(0);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Size = new System.Drawing.Size(688, 490);
            this.pnlClientArea.TabIndex = 0;
            // 
            // tblPersonalInformation
            // 
            this.tblPersonalInformation.ColumnCount = 2;
            this.tblPersonalInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPersonalInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPersonalInformation.Controls.Add(this.pnlLeft, 0, 0);
            this.tblPersonalInformation.Controls.Add(this.tblRight, 1, 0);
            this.tblPersonalInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPersonalInformation.Location = new System.Drawing.Point(6, 6);
            this.tblPersonalInformation.Name = "tblPersonalInformation";
            this.tblPersonalInformation.RowCount = 1;
            this.tblPersonalInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPersonalInformation.Size = new System.Drawing.Size(676, 478);
            this.tblPersonalInformation.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.cboStatus);
            this.pnlLeft.Controls.Add(this.separator14);
            this.pnlLeft.Controls.Add(this.cboGender);
            this.pnlLeft.Controls.Add(this.separator8);
            this.pnlLeft.Controls.Add(this.fldFixedLineNumber);
            this.pnlLeft.Controls.Add(this.separator7);
            this.pnlLeft.Controls.Add(this.fldMobileNumber);
            this.pnlLeft.Controls.Add(this.separator6);
            this.pnlLeft.Controls.Add(this.fldEmail);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.spacer2);
            this.pnlLeft.Controls.Add(this.cbPinCodeLoginAllowed);
            this.pnlLeft.Controls.Add(this.fldPinCode);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldPassword);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.fldSignInID);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldName);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldRegistrationNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(2, 2);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(1);
            this.pnlLeft.Size = new System.Drawing.Size(334, 474);
            this.pnlLeft.TabIndex = 0;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = false;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = int.MinValue;
            this.cboStatus._Sorted = false;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboStatus.Location = new System.Drawing.Point(3, 416);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(328, 41);
            this.cboStatus.TabIndex = 21;
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new System.Drawing.Point(3, 413);
            this.separator14.Margin = new System.Windows.Forms.Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator14.Size = new System.Drawing.Size(328, 3);
            this.separator14.TabIndex = 19;
            this.separator14.TabStop = false;
            // 
            // cboGender
            // 
            this.cboGender._AllowNewValues = false;
            this.cboGender._LabelText = "GENDER";
            this.cboGender._Mandatory = false;
            this.cboGender._ReadOnly = false;
            this.cboGender._SelectedIndex = -1;
            this.cboGender._SelectedText = "";
            this.cboGender._SelectedValue = int.MinValue;
            this.cboGender._Sorted = false;
            this.cboGender._ValueMaxLength = 100;
            this.cboGender.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboGender.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboGender.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboGender.Location = new System.Drawing.Point(3, 372);
            this.cboGender.Margin = new System.Windows.Forms.Padding(0);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(328, 41);
            this.cboGender.TabIndex = 8;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(3, 369);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(328, 3);
            this.separator8.TabIndex = 15;
            this.separator8.TabStop = false;
            // 
            // fldFixedLineNumber
            // 
            this.fldFixedLineNumber._AllowedCahracters = "";
            this.fldFixedLineNumber._BorderBottom = false;
            this.fldFixedLineNumber._LabelText = "LAND_LINE";
            this.fldFixedLineNumber._Mandatory = false;
            this.fldFixedLineNumber._NotAllowedCahracters = "";
            this.fldFixedLineNumber._ReadOnly = false;
            this.fldFixedLineNumber._Value = "";
            this.fldFixedLineNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFixedLineNumber._ValueMaxLength = 100;
            this.fldFixedLineNumber._ValueMinLength = 0;
            this.fldFixedLineNumber._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldFixedLineNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldFixedLineNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFixedLineNumber.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldFixedLineNumber.IsInputTranslateable = true;
            this.fldFixedLineNumber.Location = new System.Drawing.Point(3, 329);
            this.fldFixedLineNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldFixedLineNumber.Name = "fldFixedLineNumber";
            this.fldFixedLineNumber.Size = new System.Drawing.Size(328, 40);
            this.fldFixedLineNumber.TabIndex = 7;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(3, 326);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(328, 3);
            this.separator7.TabIndex = 13;
            this.separator7.TabStop = false;
            // 
            // fldMobileNumber
            // 
            this.fldMobileNumber._AllowedCahracters = "";
            this.fldMobileNumber._BorderBottom = false;
            this.fldMobileNumber._LabelText = "MOBILE";
            this.fldMobileNumber._Mandatory = true;
            this.fldMobileNumber._NotAllowedCahracters = "";
            this.fldMobileNumber._ReadOnly = false;
            this.fldMobileNumber._Value = "";
            this.fldMobileNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMobileNumber._ValueMaxLength = 100;
            this.fldMobileNumber._ValueMinLength = 1;
            this.fldMobileNumber._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldMobileNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobileNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobileNumber.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldMobileNumber.IsInputTranslateable = true;
            this.fldMobileNumber.Location = new System.Drawing.Point(3, 286);
            this.fldMobileNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobileNumber.Name = "fldMobileNumber";
            this.fldMobileNumber.Size = new System.Drawing.Size(328, 40);
            this.fldMobileNumber.TabIndex = 6;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(3, 283);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(328, 3);
            this.separator6.TabIndex = 11;
            this.separator6.TabStop = false;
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
            this.fldEmail._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldEmail._ValueMaxLength = 100;
            this.fldEmail._ValueMinLength = 1;
            this.fldEmail._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEmail.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldEmail.IsInputTranslateable = true;
            this.fldEmail.Location = new System.Drawing.Point(3, 243);
            this.fldEmail.Margin = new System.Windows.Forms.Padding(0);
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(328, 40);
            this.fldEmail.TabIndex = 5;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 5;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(3, 240);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator5.Size = new System.Drawing.Size(328, 3);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(3, 232);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(328, 8);
            this.spacer2.TabIndex = 22;
            this.spacer2.TabStop = false;
            // 
            // cbPinCodeLoginAllowed
            // 
            this.cbPinCodeLoginAllowed.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPinCodeLoginAllowed.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPinCodeLoginAllowed.Location = new System.Drawing.Point(3, 215);
            this.cbPinCodeLoginAllowed.Name = "cbPinCodeLoginAllowed";
            this.cbPinCodeLoginAllowed.Size = new System.Drawing.Size(328, 17);
            this.cbPinCodeLoginAllowed.TabIndex = 9;
            this.cbPinCodeLoginAllowed.Text = "PIN_CODE_LOGIN_ALLOWED";
            this.cbPinCodeLoginAllowed.UseVisualStyleBackColor = true;
            // 
            // fldPinCode
            // 
            this.fldPinCode._AllowedCahracters = "";
            this.fldPinCode._LabelText = "PIN_CODE";
            this.fldPinCode._Mandatory = false;
            this.fldPinCode._NotAllowedCahracters = "";
            this.fldPinCode._ReadOnly = false;
            this.fldPinCode._Value = "";
            this.fldPinCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPinCode._ValueMaxLength = 16;
            this.fldPinCode._ValueMinLength = 4;
            this.fldPinCode._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldPinCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPinCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPinCode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldPinCode.IsInputTranslateable = true;
            this.fldPinCode.Location = new System.Drawing.Point(3, 175);
            this.fldPinCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPinCode.Name = "fldPinCode";
            this.fldPinCode.Size = new System.Drawing.Size(328, 40);
            this.fldPinCode.TabIndex = 4;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(3, 172);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(328, 3);
            this.separator2.TabIndex = 17;
            this.separator2.TabStop = false;
            // 
            // fldPassword
            // 
            this.fldPassword._AllowedCahracters = "";
            this.fldPassword._LabelText = "PASSWORD";
            this.fldPassword._Mandatory = true;
            this.fldPassword._NotAllowedCahracters = "";
            this.fldPassword._ReadOnly = false;
            this.fldPassword._Value = "";
            this.fldPassword._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPassword._ValueMaxLength = 100;
            this.fldPassword._ValueMinLength = 1;
            this.fldPassword._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPassword.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldPassword.IsInputTranslateable = true;
            this.fldPassword.Location = new System.Drawing.Point(3, 132);
            this.fldPassword.Margin = new System.Windows.Forms.Padding(0);
            this.fldPassword.Name = "fldPassword";
            this.fldPassword.Size = new System.Drawing.Size(328, 40);
            this.fldPassword.TabIndex = 3;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(3, 129);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(328, 3);
            this.separator4.TabIndex = 7;
            this.separator4.TabStop = false;
            // 
            // fldSignInID
            // 
            this.fldSignInID._AllowedCahracters = "";
            this.fldSignInID._BorderBottom = false;
            this.fldSignInID._LabelText = "SIGN_IN_ID";
            this.fldSignInID._Mandatory = true;
            this.fldSignInID._NotAllowedCahracters = "";
            this.fldSignInID._ReadOnly = false;
            this.fldSignInID._Value = "";
            this.fldSignInID._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSignInID._ValueMaxLength = 100;
            this.fldSignInID._ValueMinLength = 1;
            this.fldSignInID._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldSignInID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSignInID.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSignInID.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldSignInID.IsInputTranslateable = true;
            this.fldSignInID.Location = new System.Drawing.Point(3, 89);
            this.fldSignInID.Margin = new System.Windows.Forms.Padding(0);
            this.fldSignInID.Name = "fldSignInID";
            this.fldSignInID.Size = new System.Drawing.Size(328, 40);
            this.fldSignInID.TabIndex = 2;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 5;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(3, 86);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(328, 3);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // fldName
            // 
            this.fldName._AllowedCahracters = "";
            this.fldName._BorderBottom = false;
            this.fldName._LabelText = "NAME";
            this.fldName._Mandatory = true;
            this.fldName._NotAllowedCahracters = "";
            this.fldName._ReadOnly = false;
            this.fldName._Value = "";
            this.fldName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldName._ValueMaxLength = 100;
            this.fldName._ValueMinLength = 1;
            this.fldName._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldName.IsInputTranslateable = true;
            this.fldName.Location = new System.Drawing.Point(3, 46);
            this.fldName.Margin = new System.Windows.Forms.Padding(0);
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(328, 40);
            this.fldName.TabIndex = 1;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(3, 43);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(328, 3);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldRegistrationNumber
            // 
            this.fldRegistrationNumber._AllowedCahracters = "";
            this.fldRegistrationNumber._BorderBottom = false;
            this.fldRegistrationNumber._LabelText = "REGISTRATION_NUMBER";
            this.fldRegistrationNumber._Mandatory = false;
            this.fldRegistrationNumber._NotAllowedCahracters = "";
            this.fldRegistrationNumber._ReadOnly = true;
            this.fldRegistrationNumber._Value = "";
            this.fldRegistrationNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRegistrationNumber._ValueMaxLength = 100;
            this.fldRegistrationNumber._ValueMinLength = 0;
            this.fldRegistrationNumber._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldRegistrationNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldRegistrationNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRegistrationNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRegistrationNumber.IsInputTranslateable = true;
            this.fldRegistrationNumber.Location = new System.Drawing.Point(3, 3);
            this.fldRegistrationNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldRegistrationNumber.Name = "fldRegistrationNumber";
            this.fldRegistrationNumber.Size = new System.Drawing.Size(328, 40);
            this.fldRegistrationNumber.TabIndex = 0;
            this.fldRegistrationNumber.TabStop = false;
            // 
            // tblRight
            // 
            this.tblRight.ColumnCount = 1;
            this.tblRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRight.Controls.Add(this.pnlPicture, 0, 0);
            this.tblRight.Controls.Add(this.pnlAddress, 0, 1);
            this.tblRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRight.Location = new System.Drawing.Point(338, 0);
            this.tblRight.Margin = new System.Windows.Forms.Padding(0);
            this.tblRight.Name = "tblRight";
            this.tblRight.RowCount = 2;
            this.tblRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tblRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRight.Size = new System.Drawing.Size(338, 478);
            this.tblRight.TabIndex = 1;
            // 
            // pnlPicture
            // 
            this.pnlPicture.Controls.Add(this.fldPicture);
            this.pnlPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicture.Location = new System.Drawing.Point(0, 0);
            this.pnlPicture.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPicture.Name = "pnlPicture";
            this.pnlPicture.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPicture.Size = new System.Drawing.Size(338, 165);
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
            this.fldPicture._PhotographFrameSize = new System.Drawing.Size(150, 114);
            this.fldPicture._ShowDownloadButton = true;
            this.fldPicture._ShowGallaryButton = true;
            this.fldPicture._ShowScanButton = true;
            this.fldPicture._ShowToolbar = true;
            this.fldPicture._ShowWebcamButton = true;
            this.fldPicture.BackColor = System.Drawing.Color.White;
            this.fldPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPicture.Location = new System.Drawing.Point(1, 1);
            this.fldPicture.Margin = new System.Windows.Forms.Padding(0);
            this.fldPicture.MinimumSize = new System.Drawing.Size(160, 160);
            this.fldPicture.Name = "fldPicture";
            this.fldPicture.Size = new System.Drawing.Size(336, 163);
            this.fldPicture.TabIndex = 0;
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.fldReferredBy);
            this.pnlAddress.Controls.Add(this.separator11);
            this.pnlAddress.Controls.Add(this.fldZipCode);
            this.pnlAddress.Controls.Add(this.separator13);
            this.pnlAddress.Controls.Add(this.fldCountry);
            this.pnlAddress.Controls.Add(this.separator12);
            this.pnlAddress.Controls.Add(this.fldStateOrProvince);
            this.pnlAddress.Controls.Add(this.separator10);
            this.pnlAddress.Controls.Add(this.fldCity);
            this.pnlAddress.Controls.Add(this.separator9);
            this.pnlAddress.Controls.Add(this.fldAddress);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddress.Location = new System.Drawing.Point(3, 168);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(332, 307);
            this.pnlAddress.TabIndex = 1;
            // 
            // fldReferredBy
            // 
            this.fldReferredBy._AllowedCahracters = "";
            this.fldReferredBy._BorderBottom = false;
            this.fldReferredBy._LabelText = "REFERRED_BY";
            this.fldReferredBy._Mandatory = false;
            this.fldReferredBy._NotAllowedCahracters = "";
            this.fldReferredBy._ReadOnly = false;
            this.fldReferredBy._Value = "";
            this.fldReferredBy._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferredBy._ValueMaxLength = 100;
            this.fldReferredBy._ValueMinLength = 0;
            this.fldReferredBy._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldReferredBy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferredBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReferredBy.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldReferredBy.IsInputTranslateable = true;
            this.fldReferredBy.Location = new System.Drawing.Point(6, 246);
            this.fldReferredBy.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferredBy.Name = "fldReferredBy";
            this.fldReferredBy.Size = new System.Drawing.Size(320, 40);
            this.fldReferredBy.TabIndex = 5;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new System.Drawing.Point(6, 243);
            this.separator11.Margin = new System.Windows.Forms.Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator11.Size = new System.Drawing.Size(320, 3);
            this.separator11.TabIndex = 8;
            this.separator11.TabStop = false;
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
            this.fldZipCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldZipCode._ValueMaxLength = 100;
            this.fldZipCode._ValueMinLength = 0;
            this.fldZipCode._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldZipCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldZipCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldZipCode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldZipCode.IsInputTranslateable = true;
            this.fldZipCode.Location = new System.Drawing.Point(6, 203);
            this.fldZipCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldZipCode.Name = "fldZipCode";
            this.fldZipCode.Size = new System.Drawing.Size(320, 40);
            this.fldZipCode.TabIndex = 4;
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 5;
            this.separator13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new System.Drawing.Point(6, 199);
            this.separator13.Margin = new System.Windows.Forms.Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator13.Size = new System.Drawing.Size(320, 4);
            this.separator13.TabIndex = 7;
            this.separator13.TabStop = false;
            // 
            // fldCountry
            // 
            this.fldCountry._AllowNewValues = false;
            this.fldCountry._LabelText = "COUNTRY";
            this.fldCountry._Mandatory = true;
            this.fldCountry._ReadOnly = false;
            this.fldCountry._SelectedIndex = -1;
            this.fldCountry._SelectedText = "";
            this.fldCountry._SelectedValue = global::System.String.Empty;
            this.fldCountry._Sorted = true;
            this.fldCountry._ValueMaxLength = 100;
            this.fldCountry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCountry.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldCountry.Location = new System.Drawing.Point(6, 158);
            this.fldCountry.Margin = new System.Windows.Forms.Padding(0);
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(320, 41);
            this.fldCountry.TabIndex = 3;
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 5;
            this.separator12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new System.Drawing.Point(6, 154);
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator12.Size = new System.Drawing.Size(320, 4);
            this.separator12.TabIndex = 5;
            this.separator12.TabStop = false;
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
            this.fldStateOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldStateOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStateOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStateOrProvince.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldStateOrProvince.IsInputTranslateable = true;
            this.fldStateOrProvince.Location = new System.Drawing.Point(6, 114);
            this.fldStateOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStateOrProvince.Name = "fldStateOrProvince";
            this.fldStateOrProvince.Size = new System.Drawing.Size(320, 40);
            this.fldStateOrProvince.TabIndex = 2;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 5;
            this.separator10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new System.Drawing.Point(6, 110);
            this.separator10.Margin = new System.Windows.Forms.Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator10.Size = new System.Drawing.Size(320, 4);
            this.separator10.TabIndex = 3;
            this.separator10.TabStop = false;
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
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(6, 70);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(320, 40);
            this.fldCity.TabIndex = 1;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 5;
            this.separator9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new System.Drawing.Point(6, 66);
            this.separator9.Margin = new System.Windows.Forms.Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator9.Size = new System.Drawing.Size(320, 4);
            this.separator9.TabIndex = 1;
            this.separator9.TabStop = false;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 2;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = false;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 100;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldAddress.Location = new System.Drawing.Point(6, 6);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(320, 60);
            this.fldAddress.TabIndex = 0;
            this.fldAddress.TextAfterChange = "";
            // 
            // tabEmployment
            // 
            this.tabEmployment.BackColor = System.Drawing.Color.White;
            this.tabEmployment.Controls.Add(this.tblEmploymentInformation);
            this.tabEmployment.Location = new System.Drawing.Point(4, 44);
            this.tabEmployment.Margin = new System.Windows.Forms.Padding(0);
            this.tabEmployment.Name = "tabEmployment";
            this.tabEmployment.Size = new System.Drawing.Size(688, 490);
            this.tabEmployment.TabIndex = 1;
            this.tabEmployment.Text = "EMPLOYMENT";
            // 
            // tblEmploymentInformation
            // 
            this.tblEmploymentInformation.ColumnCount = 1;
            this.tblEmploymentInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEmploymentInformation.Controls.Add(this.lblComments, 0, 3);
            this.tblEmploymentInformation.Controls.Add(this.pnlComments, 0, 4);
            this.tblEmploymentInformation.Controls.Add(this.pnlEmployeeId, 0, 0);
            this.tblEmploymentInformation.Controls.Add(this.pnlEnrolmentDate, 0, 1);
            this.tblEmploymentInformation.Controls.Add(this.tblSalaryInformation, 0, 2);
            this.tblEmploymentInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblEmploymentInformation.Location = new System.Drawing.Point(0, 0);
            this.tblEmploymentInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tblEmploymentInformation.Name = "tblEmploymentInformation";
            this.tblEmploymentInformation.RowCount = 5;
            this.tblEmploymentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblEmploymentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tblEmploymentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 278F));
            this.tblEmploymentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblEmploymentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEmploymentInformation.Size = new System.Drawing.Size(688, 490);
            this.tblEmploymentInformation.TabIndex = 0;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.BackColor = System.Drawing.Color.White;
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblComments.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblComments.Location = new System.Drawing.Point(0, 383);
            this.lblComments.Margin = new System.Windows.Forms.Padding(0);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(688, 22);
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "COMMENTS";
            this.lblComments.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlComments
            // 
            this.pnlComments.Controls.Add(this.fldComments);
            this.pnlComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComments.Location = new System.Drawing.Point(3, 408);
            this.pnlComments.Name = "pnlComments";
            this.pnlComments.Size = new System.Drawing.Size(682, 79);
            this.pnlComments.TabIndex = 2;
            // 
            // fldComments
            // 
            this.fldComments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComments.Location = new System.Drawing.Point(6, 6);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(670, 67);
            this.fldComments.TabIndex = 0;
            this.fldComments.Text = "";
            // 
            // pnlEmployeeId
            // 
            this.pnlEmployeeId.Controls.Add(this.cboDesignation);
            this.pnlEmployeeId.Controls.Add(this.fldEmployeeID);
            this.pnlEmployeeId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmployeeId.Location = new System.Drawing.Point(3, 3);
            this.pnlEmployeeId.Name = "pnlEmployeeId";
            this.pnlEmployeeId.Size = new System.Drawing.Size(682, 44);
            this.pnlEmployeeId.TabIndex = 0;
            // 
            // cboDesignation
            // 
            this.cboDesignation._AllowNewValues = false;
            this.cboDesignation._LabelText = "DESIGNATION";
            this.cboDesignation._Mandatory = false;
            this.cboDesignation._ReadOnly = false;
            this.cboDesignation._SelectedIndex = -1;
            this.cboDesignation._SelectedText = "";
            this.cboDesignation._SelectedValue = int.MinValue;
            this.cboDesignation._Sorted = true;
            this.cboDesignation._ValueMaxLength = 100;
            this.cboDesignation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboDesignation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDesignation.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboDesignation.Location = new System.Drawing.Point(236, 0);
            this.cboDesignation.Margin = new System.Windows.Forms.Padding(0);
            this.cboDesignation.Name = "cboDesignation";
            this.cboDesignation.Size = new System.Drawing.Size(446, 41);
            this.cboDesignation.TabIndex = 0;
            // 
            // fldEmployeeID
            // 
            this.fldEmployeeID._AllowedCahracters = "";
            this.fldEmployeeID._BorderBottom = false;
            this.fldEmployeeID._LabelText = "EMPLOYEE_ID";
            this.fldEmployeeID._Mandatory = true;
            this.fldEmployeeID._NotAllowedCahracters = "";
            this.fldEmployeeID._ReadOnly = false;
            this.fldEmployeeID._Value = "";
            this.fldEmployeeID._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldEmployeeID._ValueMaxLength = 100;
            this.fldEmployeeID._ValueMinLength = 1;
            this.fldEmployeeID._ValueType = ElteRio.Windows.enTextBoxContentType.AlphaNumeric;
            this.fldEmployeeID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEmployeeID.Dock = System.Windows.Forms.DockStyle.Left;
            this.fldEmployeeID.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldEmployeeID.IsInputTranslateable = true;
            this.fldEmployeeID.Location = new System.Drawing.Point(0, 0);
            this.fldEmployeeID.Margin = new System.Windows.Forms.Padding(0);
            this.fldEmployeeID.Name = "fldEmployeeID";
            this.fldEmployeeID.Size = new System.Drawing.Size(236, 40);
            this.fldEmployeeID.TabIndex = 0;
            // 
            // pnlEnrolmentDate
            // 
            this.pnlEnrolmentDate.Controls.Add(this.fldEmploymentDate);
            this.pnlEnrolmentDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnrolmentDate.Location = new System.Drawing.Point(3, 53);
            this.pnlEnrolmentDate.Name = "pnlEnrolmentDate";
            this.pnlEnrolmentDate.Padding = new System.Windows.Forms.Padding(0);
            this.pnlEnrolmentDate.Size = new System.Drawing.Size(682, 49);
            this.pnlEnrolmentDate.TabIndex = 4;
            // 
            // fldEmploymentDate
            // 
            this.fldEmploymentDate._AutoSetToday = true;
            this.fldEmploymentDate._CustomFormat = "dd/MM/yyyy";
            this.fldEmploymentDate._LabelText = "EMPLOYMENT_DATE";
            this.fldEmploymentDate._ReadOnly = false;
            this.fldEmploymentDate._Value = new System.DateTime(2023, 2, 5, 0, 0, 0, 0);
            this.fldEmploymentDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEmploymentDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEmploymentDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldEmploymentDate.Location = new System.Drawing.Point(3, 3);
            this.fldEmploymentDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldEmploymentDate.Name = "fldEmploymentDate";
            this.fldEmploymentDate.Size = new System.Drawing.Size(676, 40);
            this.fldEmploymentDate.TabIndex = 0;
            this.fldEmploymentDate.TextAfterChange = "";
            // 
            // tblSalaryInformation
            // 
            this.tblSalaryInformation.ColumnCount = 2;
            this.tblSalaryInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSalaryInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSalaryInformation.Controls.Add(this.pnlSalaryInfoLeft, 0, 0);
            this.tblSalaryInformation.Controls.Add(this.pnlSalaryInfoRight, 1, 0);
            this.tblSalaryInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSalaryInformation.Location = new System.Drawing.Point(0, 105);
            this.tblSalaryInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tblSalaryInformation.Name = "tblSalaryInformation";
            this.tblSalaryInformation.RowCount = 1;
            this.tblSalaryInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSalaryInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 278F));
            this.tblSalaryInformation.Size = new System.Drawing.Size(688, 278);
            this.tblSalaryInformation.TabIndex = 5;
            // 
            // pnlSalaryInfoLeft
            // 
            this.pnlSalaryInfoLeft.Controls.Add(this.fldMiscAllowance);
            this.pnlSalaryInfoLeft.Controls.Add(this.separator28);
            this.pnlSalaryInfoLeft.Controls.Add(this.fldSpecialAllowance);
            this.pnlSalaryInfoLeft.Controls.Add(this.separator27);
            this.pnlSalaryInfoLeft.Controls.Add(this.fldConveyanceAllowance);
            this.pnlSalaryInfoLeft.Controls.Add(this.separator21);
            this.pnlSalaryInfoLeft.Controls.Add(this.fldMedicalAllowance);
            this.pnlSalaryInfoLeft.Controls.Add(this.separator18);
            this.pnlSalaryInfoLeft.Controls.Add(this.fldHouseRent);
            this.pnlSalaryInfoLeft.Controls.Add(this.separator16);
            this.pnlSalaryInfoLeft.Controls.Add(this.fldBasicSalary);
            this.pnlSalaryInfoLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSalaryInfoLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlSalaryInfoLeft.Name = "pnlSalaryInfoLeft";
            this.pnlSalaryInfoLeft.Size = new System.Drawing.Size(338, 272);
            this.pnlSalaryInfoLeft.TabIndex = 0;
            // 
            // fldMiscAllowance
            // 
            this.fldMiscAllowance._DecimalPlaces = 2;
            this.fldMiscAllowance._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMiscAllowance._LabelText = "MISCELLANEOUS_ALLOWANCE";
            this.fldMiscAllowance._Mandatory = false;
            this.fldMiscAllowance._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldMiscAllowance._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldMiscAllowance._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldMiscAllowance._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldMiscAllowance._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMiscAllowance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMiscAllowance.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMiscAllowance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMiscAllowance.Location = new System.Drawing.Point(6, 221);
            this.fldMiscAllowance.Margin = new System.Windows.Forms.Padding(0);
            this.fldMiscAllowance.Name = "fldMiscAllowance";
            this.fldMiscAllowance.Size = new System.Drawing.Size(326, 40);
            this.fldMiscAllowance.TabIndex = 5;
            this.fldMiscAllowance._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldMiscAllowance__OnValueChanged);
            // 
            // separator28
            // 
            this.separator28._BorderStyle3D = true;
            this.separator28._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator28._SeparatorHeight = 3;
            this.separator28.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator28.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator28.Enabled = false;
            this.separator28.Location = new System.Drawing.Point(6, 218);
            this.separator28.Margin = new System.Windows.Forms.Padding(0);
            this.separator28.Name = "separator28";
            this.separator28.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator28.Size = new System.Drawing.Size(326, 3);
            this.separator28.TabIndex = 6;
            this.separator28.TabStop = false;
            // 
            // fldSpecialAllowance
            // 
            this.fldSpecialAllowance._DecimalPlaces = 2;
            this.fldSpecialAllowance._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldSpecialAllowance._LabelText = "SPECIAL_ALLOWANCE";
            this.fldSpecialAllowance._Mandatory = false;
            this.fldSpecialAllowance._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldSpecialAllowance._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSpecialAllowance._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldSpecialAllowance._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldSpecialAllowance._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSpecialAllowance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSpecialAllowance.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSpecialAllowance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSpecialAllowance.Location = new System.Drawing.Point(6, 178);
            this.fldSpecialAllowance.Margin = new System.Windows.Forms.Padding(0);
            this.fldSpecialAllowance.Name = "fldSpecialAllowance";
            this.fldSpecialAllowance.Size = new System.Drawing.Size(326, 40);
            this.fldSpecialAllowance.TabIndex = 4;
            this.fldSpecialAllowance._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldSpecialAllowance__OnValueChanged);
            // 
            // separator27
            // 
            this.separator27._BorderStyle3D = true;
            this.separator27._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator27._SeparatorHeight = 3;
            this.separator27.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator27.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator27.Enabled = false;
            this.separator27.Location = new System.Drawing.Point(6, 175);
            this.separator27.Margin = new System.Windows.Forms.Padding(0);
            this.separator27.Name = "separator27";
            this.separator27.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator27.Size = new System.Drawing.Size(326, 3);
            this.separator27.TabIndex = 5;
            this.separator27.TabStop = false;
            // 
            // fldConveyanceAllowance
            // 
            this.fldConveyanceAllowance._DecimalPlaces = 2;
            this.fldConveyanceAllowance._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldConveyanceAllowance._LabelText = "COVEYANCE_ALLOWANCE";
            this.fldConveyanceAllowance._Mandatory = false;
            this.fldConveyanceAllowance._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldConveyanceAllowance._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldConveyanceAllowance._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldConveyanceAllowance._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldConveyanceAllowance._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldConveyanceAllowance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldConveyanceAllowance.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldConveyanceAllowance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldConveyanceAllowance.Location = new System.Drawing.Point(6, 135);
            this.fldConveyanceAllowance.Margin = new System.Windows.Forms.Padding(0);
            this.fldConveyanceAllowance.Name = "fldConveyanceAllowance";
            this.fldConveyanceAllowance.Size = new System.Drawing.Size(326, 40);
            this.fldConveyanceAllowance.TabIndex = 3;
            this.fldConveyanceAllowance._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldConveyanceAllowance__OnValueChanged);
            // 
            // separator21
            // 
            this.separator21._BorderStyle3D = true;
            this.separator21._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator21._SeparatorHeight = 3;
            this.separator21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator21.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator21.Enabled = false;
            this.separator21.Location = new System.Drawing.Point(6, 132);
            this.separator21.Margin = new System.Windows.Forms.Padding(0);
            this.separator21.Name = "separator21";
            this.separator21.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator21.Size = new System.Drawing.Size(326, 3);
            this.separator21.TabIndex = 4;
            this.separator21.TabStop = false;
            // 
            // fldMedicalAllowance
            // 
            this.fldMedicalAllowance._DecimalPlaces = 2;
            this.fldMedicalAllowance._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldMedicalAllowance._LabelText = "MEDICAL_ALLOWANCE";
            this.fldMedicalAllowance._Mandatory = false;
            this.fldMedicalAllowance._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldMedicalAllowance._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldMedicalAllowance._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldMedicalAllowance._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldMedicalAllowance._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMedicalAllowance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMedicalAllowance.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMedicalAllowance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMedicalAllowance.Location = new System.Drawing.Point(6, 92);
            this.fldMedicalAllowance.Margin = new System.Windows.Forms.Padding(0);
            this.fldMedicalAllowance.Name = "fldMedicalAllowance";
            this.fldMedicalAllowance.Size = new System.Drawing.Size(326, 40);
            this.fldMedicalAllowance.TabIndex = 1;
            this.fldMedicalAllowance._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldMedicalAllowance__OnValueChanged);
            // 
            // separator18
            // 
            this.separator18._BorderStyle3D = true;
            this.separator18._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator18._SeparatorHeight = 3;
            this.separator18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator18.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator18.Enabled = false;
            this.separator18.Location = new System.Drawing.Point(6, 89);
            this.separator18.Margin = new System.Windows.Forms.Padding(0);
            this.separator18.Name = "separator18";
            this.separator18.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator18.Size = new System.Drawing.Size(326, 3);
            this.separator18.TabIndex = 3;
            this.separator18.TabStop = false;
            // 
            // fldHouseRent
            // 
            this.fldHouseRent._DecimalPlaces = 2;
            this.fldHouseRent._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldHouseRent._LabelText = "HOUSE_RENT";
            this.fldHouseRent._Mandatory = false;
            this.fldHouseRent._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldHouseRent._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldHouseRent._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldHouseRent._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldHouseRent._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldHouseRent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldHouseRent.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldHouseRent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHouseRent.Location = new System.Drawing.Point(6, 49);
            this.fldHouseRent.Margin = new System.Windows.Forms.Padding(0);
            this.fldHouseRent.Name = "fldHouseRent";
            this.fldHouseRent.Size = new System.Drawing.Size(326, 40);
            this.fldHouseRent.TabIndex = 2;
            this.fldHouseRent._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldHouseRent__OnValueChanged);
            // 
            // separator16
            // 
            this.separator16._BorderStyle3D = true;
            this.separator16._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator16._SeparatorHeight = 3;
            this.separator16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator16.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator16.Enabled = false;
            this.separator16.Location = new System.Drawing.Point(6, 46);
            this.separator16.Margin = new System.Windows.Forms.Padding(0);
            this.separator16.Name = "separator16";
            this.separator16.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator16.Size = new System.Drawing.Size(326, 3);
            this.separator16.TabIndex = 1;
            this.separator16.TabStop = false;
            // 
            // fldBasicSalary
            // 
            this.fldBasicSalary._DecimalPlaces = 2;
            this.fldBasicSalary._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldBasicSalary._LabelText = "BASIC_SALARY";
            this.fldBasicSalary._Mandatory = false;
            this.fldBasicSalary._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldBasicSalary._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldBasicSalary._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldBasicSalary._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldBasicSalary._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBasicSalary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBasicSalary.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBasicSalary.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldBasicSalary.Location = new System.Drawing.Point(6, 6);
            this.fldBasicSalary.Margin = new System.Windows.Forms.Padding(0);
            this.fldBasicSalary.Name = "fldBasicSalary";
            this.fldBasicSalary.Size = new System.Drawing.Size(326, 40);
            this.fldBasicSalary.TabIndex = 0;
            this.fldBasicSalary._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldBasicSalary__OnValueChanged);
            // 
            // pnlSalaryInfoRight
            // 
            this.pnlSalaryInfoRight.Controls.Add(this.fldOtherTax);
            this.pnlSalaryInfoRight.Controls.Add(this.separator17);
            this.pnlSalaryInfoRight.Controls.Add(this.fldNetSalary);
            this.pnlSalaryInfoRight.Controls.Add(this.spacer1);
            this.pnlSalaryInfoRight.Controls.Add(this.fldLocalTax);
            this.pnlSalaryInfoRight.Controls.Add(this.separator25);
            this.pnlSalaryInfoRight.Controls.Add(this.fldStateTax);
            this.pnlSalaryInfoRight.Controls.Add(this.separator26);
            this.pnlSalaryInfoRight.Controls.Add(this.fldFedTax);
            this.pnlSalaryInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSalaryInfoRight.Location = new System.Drawing.Point(347, 3);
            this.pnlSalaryInfoRight.Name = "pnlSalaryInfoRight";
            this.pnlSalaryInfoRight.Size = new System.Drawing.Size(338, 272);
            this.pnlSalaryInfoRight.TabIndex = 1;
            // 
            // fldOtherTax
            // 
            this.fldOtherTax._DecimalPlaces = 2;
            this.fldOtherTax._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldOtherTax._LabelText = "OTHER_TAX";
            this.fldOtherTax._Mandatory = false;
            this.fldOtherTax._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldOtherTax._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldOtherTax._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldOtherTax._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldOtherTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOtherTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOtherTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldOtherTax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOtherTax.Location = new System.Drawing.Point(6, 135);
            this.fldOtherTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldOtherTax.Name = "fldOtherTax";
            this.fldOtherTax.Size = new System.Drawing.Size(326, 40);
            this.fldOtherTax.TabIndex = 22;
            this.fldOtherTax._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldOtherTax__OnValueChanged);
            // 
            // separator17
            // 
            this.separator17._BorderStyle3D = true;
            this.separator17._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator17._SeparatorHeight = 3;
            this.separator17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator17.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator17.Enabled = false;
            this.separator17.Location = new System.Drawing.Point(6, 132);
            this.separator17.Margin = new System.Windows.Forms.Padding(0);
            this.separator17.Name = "separator17";
            this.separator17.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator17.Size = new System.Drawing.Size(326, 3);
            this.separator17.TabIndex = 21;
            this.separator17.TabStop = false;
            // 
            // fldNetSalary
            // 
            this.fldNetSalary._DecimalPlaces = 2;
            this.fldNetSalary._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldNetSalary._LabelText = "NET_SALARY";
            this.fldNetSalary._Mandatory = false;
            this.fldNetSalary._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldNetSalary._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldNetSalary._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldNetSalary._ReadOnly = true;
            this.fldNetSalary._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldNetSalary._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldNetSalary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldNetSalary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fldNetSalary.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldNetSalary.Location = new System.Drawing.Point(6, 220);
            this.fldNetSalary.Margin = new System.Windows.Forms.Padding(0);
            this.fldNetSalary.Name = "fldNetSalary";
            this.fldNetSalary.Size = new System.Drawing.Size(326, 40);
            this.fldNetSalary.TabIndex = 14;
            this.fldNetSalary.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.spacer1.Location = new System.Drawing.Point(6, 260);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(326, 6);
            this.spacer1.TabIndex = 20;
            this.spacer1.TabStop = false;
            // 
            // fldLocalTax
            // 
            this.fldLocalTax._DecimalPlaces = 2;
            this.fldLocalTax._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldLocalTax._LabelText = "LOCAL_TAX";
            this.fldLocalTax._Mandatory = false;
            this.fldLocalTax._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldLocalTax._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldLocalTax._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldLocalTax._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldLocalTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLocalTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLocalTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLocalTax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldLocalTax.Location = new System.Drawing.Point(6, 92);
            this.fldLocalTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldLocalTax.Name = "fldLocalTax";
            this.fldLocalTax.Size = new System.Drawing.Size(326, 40);
            this.fldLocalTax.TabIndex = 19;
            this.fldLocalTax._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldLocalTax__OnValueChanged);
            // 
            // separator25
            // 
            this.separator25._BorderStyle3D = true;
            this.separator25._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator25._SeparatorHeight = 3;
            this.separator25.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator25.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator25.Enabled = false;
            this.separator25.Location = new System.Drawing.Point(6, 89);
            this.separator25.Margin = new System.Windows.Forms.Padding(0);
            this.separator25.Name = "separator25";
            this.separator25.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator25.Size = new System.Drawing.Size(326, 3);
            this.separator25.TabIndex = 18;
            this.separator25.TabStop = false;
            // 
            // fldStateTax
            // 
            this.fldStateTax._DecimalPlaces = 2;
            this.fldStateTax._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldStateTax._LabelText = "STATE_TAX";
            this.fldStateTax._Mandatory = false;
            this.fldStateTax._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldStateTax._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldStateTax._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldStateTax._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldStateTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStateTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStateTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStateTax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStateTax.Location = new System.Drawing.Point(6, 49);
            this.fldStateTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldStateTax.Name = "fldStateTax";
            this.fldStateTax.Size = new System.Drawing.Size(326, 40);
            this.fldStateTax.TabIndex = 17;
            this.fldStateTax._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldStateTax__OnValueChanged);
            // 
            // separator26
            // 
            this.separator26._BorderStyle3D = true;
            this.separator26._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator26._SeparatorHeight = 3;
            this.separator26.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator26.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator26.Enabled = false;
            this.separator26.Location = new System.Drawing.Point(6, 46);
            this.separator26.Margin = new System.Windows.Forms.Padding(0);
            this.separator26.Name = "separator26";
            this.separator26.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator26.Size = new System.Drawing.Size(326, 3);
            this.separator26.TabIndex = 15;
            this.separator26.TabStop = false;
            // 
            // fldFedTax
            // 
            this.fldFedTax._DecimalPlaces = 2;
            this.fldFedTax._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldFedTax._LabelText = "FED_TAX";
            this.fldFedTax._Mandatory = false;
            this.fldFedTax._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldFedTax._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldFedTax._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldFedTax._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldFedTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFedTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldFedTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFedTax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFedTax.Location = new System.Drawing.Point(6, 6);
            this.fldFedTax.Margin = new System.Windows.Forms.Padding(0);
            this.fldFedTax.Name = "fldFedTax";
            this.fldFedTax.Size = new System.Drawing.Size(326, 40);
            this.fldFedTax.TabIndex = 9;
            this.fldFedTax._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldFedTax__OnValueChanged);
            // 
            // tabUserRoles
            // 
            this.tabUserRoles.BackColor = System.Drawing.Color.White;
            this.tabUserRoles.Controls.Add(this.pnlRoles);
            this.tabUserRoles.Location = new System.Drawing.Point(4, 44);
            this.tabUserRoles.Margin = new System.Windows.Forms.Padding(0);
            this.tabUserRoles.Name = "tabUserRoles";
            this.tabUserRoles.Size = new System.Drawing.Size(688, 490);
            this.tabUserRoles.TabIndex = 2;
            this.tabUserRoles.Text = "ROLES";
            // 
            // pnlRoles
            // 
            this.pnlRoles.Controls.Add(this.tblRoles);
            this.pnlRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoles.Location = new System.Drawing.Point(0, 0);
            this.pnlRoles.Name = "pnlRoles";
            this.pnlRoles.Size = new System.Drawing.Size(688, 490);
            this.pnlRoles.TabIndex = 0;
            // 
            // tblRoles
            // 
            this.tblRoles.ColumnCount = 3;
            this.tblRoles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRoles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tblRoles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRoles.Controls.Add(this.gbExistingRoles, 0, 0);
            this.tblRoles.Controls.Add(this.gbAssignedRoles, 2, 0);
            this.tblRoles.Controls.Add(this.tblAssignRevokeRoles, 1, 0);
            this.tblRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRoles.Location = new System.Drawing.Point(6, 6);
            this.tblRoles.Name = "tblRoles";
            this.tblRoles.RowCount = 1;
            this.tblRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRoles.Size = new System.Drawing.Size(676, 478);
            this.tblRoles.TabIndex = 0;
            // 
            // gbExistingRoles
            // 
            this.gbExistingRoles.Controls.Add(this.lbExistingRoles);
            this.gbExistingRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExistingRoles.Location = new System.Drawing.Point(3, 3);
            this.gbExistingRoles.Name = "gbExistingRoles";
            this.gbExistingRoles.Size = new System.Drawing.Size(304, 472);
            this.gbExistingRoles.TabIndex = 0;
            this.gbExistingRoles.TabStop = false;
            this.gbExistingRoles.Text = "EXISTING_ROLES";
            // 
            // lbExistingRoles
            // 
            this.lbExistingRoles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbExistingRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbExistingRoles.FormattingEnabled = true;
            this.lbExistingRoles.ItemHeight = 17;
            this.lbExistingRoles.Location = new System.Drawing.Point(3, 21);
            this.lbExistingRoles.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lbExistingRoles.Name = "lbExistingRoles";
            this.lbExistingRoles.Size = new System.Drawing.Size(298, 448);
            this.lbExistingRoles.TabIndex = 0;
            this.lbExistingRoles.SelectedIndexChanged += new System.EventHandler(this.lbExistingRoles_SelectedIndexChanged);
            this.lbExistingRoles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbExistingRoles_MouseDown);
            // 
            // gbAssignedRoles
            // 
            this.gbAssignedRoles.Controls.Add(this.lbAssignedRoles);
            this.gbAssignedRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAssignedRoles.Location = new System.Drawing.Point(369, 3);
            this.gbAssignedRoles.Name = "gbAssignedRoles";
            this.gbAssignedRoles.Size = new System.Drawing.Size(304, 472);
            this.gbAssignedRoles.TabIndex = 2;
            this.gbAssignedRoles.TabStop = false;
            this.gbAssignedRoles.Text = "ASSIGNED_ROLES";
            // 
            // lbAssignedRoles
            // 
            this.lbAssignedRoles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbAssignedRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAssignedRoles.FormattingEnabled = true;
            this.lbAssignedRoles.ItemHeight = 17;
            this.lbAssignedRoles.Location = new System.Drawing.Point(3, 21);
            this.lbAssignedRoles.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lbAssignedRoles.Name = "lbAssignedRoles";
            this.lbAssignedRoles.Size = new System.Drawing.Size(298, 448);
            this.lbAssignedRoles.TabIndex = 0;
            this.lbAssignedRoles.SelectedIndexChanged += new System.EventHandler(this.lbAssignedRoles_SelectedIndexChanged);
            this.lbAssignedRoles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbAssignedRoles_MouseDown);
            // 
            // tblAssignRevokeRoles
            // 
            this.tblAssignRevokeRoles.ColumnCount = 1;
            this.tblAssignRevokeRoles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAssignRevokeRoles.Controls.Add(this.btnRevokeRole, 0, 3);
            this.tblAssignRevokeRoles.Controls.Add(this.btnAssignRole, 0, 1);
            this.tblAssignRevokeRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAssignRevokeRoles.Location = new System.Drawing.Point(310, 0);
            this.tblAssignRevokeRoles.Margin = new System.Windows.Forms.Padding(0);
            this.tblAssignRevokeRoles.Name = "tblAssignRevokeRoles";
            this.tblAssignRevokeRoles.RowCount = 5;
            this.tblAssignRevokeRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblAssignRevokeRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblAssignRevokeRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tblAssignRevokeRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblAssignRevokeRoles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblAssignRevokeRoles.Size = new System.Drawing.Size(56, 478);
            this.tblAssignRevokeRoles.TabIndex = 1;
            // 
            // btnRevokeRole
            // 
            this.btnRevokeRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRevokeRole.Enabled = false;
            this.btnRevokeRole.Image = global::ElteRio.LinkedPOS.Properties.Resources.move_left_32x32;
            this.btnRevokeRole.Location = new System.Drawing.Point(3, 245);
            this.btnRevokeRole.Name = "btnRevokeRole";
            this.btnRevokeRole.Size = new System.Drawing.Size(50, 39);
            this.btnRevokeRole.TabIndex = 1;
            this.btnRevokeRole.UseVisualStyleBackColor = true;
            this.btnRevokeRole.Click += new System.EventHandler(this.btnRevokeRole_Click);
            // 
            // btnAssignRole
            // 
            this.btnAssignRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAssignRole.Enabled = false;
            this.btnAssignRole.Image = global::ElteRio.LinkedPOS.Properties.Resources.move_right_32x32;
            this.btnAssignRole.Location = new System.Drawing.Point(3, 194);
            this.btnAssignRole.Name = "btnAssignRole";
            this.btnAssignRole.Size = new System.Drawing.Size(50, 39);
            this.btnAssignRole.TabIndex = 0;
            this.btnAssignRole.UseVisualStyleBackColor = true;
            this.btnAssignRole.Click += new System.EventHandler(this.btnAssignRole_Click);
            // 
            // tabUserOffices
            // 
            this.tabUserOffices.BackColor = System.Drawing.Color.White;
            this.tabUserOffices.Controls.Add(this.pnlOffices);
            this.tabUserOffices.Location = new System.Drawing.Point(4, 44);
            this.tabUserOffices.Name = "tabUserOffices";
            this.tabUserOffices.Size = new System.Drawing.Size(688, 490);
            this.tabUserOffices.TabIndex = 3;
            this.tabUserOffices.Text = "OFFICES";
            // 
            // pnlOffices
            // 
            this.pnlOffices.Controls.Add(this.tblOffices);
            this.pnlOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOffices.Location = new System.Drawing.Point(0, 0);
            this.pnlOffices.Name = "pnlOffices";
            this.pnlOffices.Size = new System.Drawing.Size(688, 490);
            this.pnlOffices.TabIndex = 0;
            // 
            // tblOffices
            // 
            this.tblOffices.ColumnCount = 3;
            this.tblOffices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOffices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tblOffices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOffices.Controls.Add(this.gbExistingOffices, 0, 0);
            this.tblOffices.Controls.Add(this.gbAssignedOffices, 2, 0);
            this.tblOffices.Controls.Add(this.tblAssignRevokeOffices, 1, 0);
            this.tblOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOffices.Location = new System.Drawing.Point(6, 6);
            this.tblOffices.Name = "tblOffices";
            this.tblOffices.RowCount = 1;
            this.tblOffices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOffices.Size = new System.Drawing.Size(676, 478);
            this.tblOffices.TabIndex = 0;
            // 
            // gbExistingOffices
            // 
            this.gbExistingOffices.Controls.Add(this.lbExistingOffices);
            this.gbExistingOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExistingOffices.Location = new System.Drawing.Point(3, 3);
            this.gbExistingOffices.Name = "gbExistingOffices";
            this.gbExistingOffices.Size = new System.Drawing.Size(304, 472);
            this.gbExistingOffices.TabIndex = 0;
            this.gbExistingOffices.TabStop = false;
            this.gbExistingOffices.Text = "EXISTING_OFFICES";
            // 
            // lbExistingOffices
            // 
            this.lbExistingOffices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbExistingOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbExistingOffices.FormattingEnabled = true;
            this.lbExistingOffices.ItemHeight = 17;
            this.lbExistingOffices.Location = new System.Drawing.Point(3, 21);
            this.lbExistingOffices.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lbExistingOffices.Name = "lbExistingOffices";
            this.lbExistingOffices.Size = new System.Drawing.Size(298, 448);
            this.lbExistingOffices.TabIndex = 0;
            this.lbExistingOffices.SelectedIndexChanged += new System.EventHandler(this.lblExistingOffices_SelectedIndexChanged);
            this.lbExistingOffices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExistingOffices_MouseDown);
            // 
            // gbAssignedOffices
            // 
            this.gbAssignedOffices.Controls.Add(this.lbAssignedOffices);
            this.gbAssignedOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAssignedOffices.Location = new System.Drawing.Point(369, 3);
            this.gbAssignedOffices.Name = "gbAssignedOffices";
            this.gbAssignedOffices.Size = new System.Drawing.Size(304, 472);
            this.gbAssignedOffices.TabIndex = 2;
            this.gbAssignedOffices.TabStop = false;
            this.gbAssignedOffices.Text = "ASSIGNED_OFFICES";
            // 
            // lbAssignedOffices
            // 
            this.lbAssignedOffices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbAssignedOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAssignedOffices.FormattingEnabled = true;
            this.lbAssignedOffices.ItemHeight = 17;
            this.lbAssignedOffices.Location = new System.Drawing.Point(3, 21);
            this.lbAssignedOffices.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lbAssignedOffices.Name = "lbAssignedOffices";
            this.lbAssignedOffices.Size = new System.Drawing.Size(298, 448);
            this.lbAssignedOffices.TabIndex = 0;
            this.lbAssignedOffices.SelectedIndexChanged += new System.EventHandler(this.lbAssignedOffices_SelectedIndexChanged);
            this.lbAssignedOffices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbAssignedOffices_MouseDown);
            // 
            // tblAssignRevokeOffices
            // 
            this.tblAssignRevokeOffices.ColumnCount = 1;
            this.tblAssignRevokeOffices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAssignRevokeOffices.Controls.Add(this.btnRevokeOffice, 0, 3);
            this.tblAssignRevokeOffices.Controls.Add(this.btnAssignOffice, 0, 1);
            this.tblAssignRevokeOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAssignRevokeOffices.Location = new System.Drawing.Point(310, 0);
            this.tblAssignRevokeOffices.Margin = new System.Windows.Forms.Padding(0);
            this.tblAssignRevokeOffices.Name = "tblAssignRevokeOffices";
            this.tblAssignRevokeOffices.RowCount = 5;
            this.tblAssignRevokeOffices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblAssignRevokeOffices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblAssignRevokeOffices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tblAssignRevokeOffices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblAssignRevokeOffices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblAssignRevokeOffices.Size = new System.Drawing.Size(56, 478);
            this.tblAssignRevokeOffices.TabIndex = 1;
            // 
            // btnRevokeOffice
            // 
            this.btnRevokeOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRevokeOffice.Enabled = false;
            this.btnRevokeOffice.Image = global::ElteRio.LinkedPOS.Properties.Resources.move_left_32x32;
            this.btnRevokeOffice.Location = new System.Drawing.Point(3, 245);
            this.btnRevokeOffice.Name = "btnRevokeOffice";
            this.btnRevokeOffice.Size = new System.Drawing.Size(50, 39);
            this.btnRevokeOffice.TabIndex = 1;
            this.btnRevokeOffice.UseVisualStyleBackColor = true;
            this.btnRevokeOffice.Click += new System.EventHandler(this.btnRevokeOffice_Click);
            // 
            // btnAssignOffice
            // 
            this.btnAssignOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAssignOffice.Enabled = false;
            this.btnAssignOffice.Image = global::ElteRio.LinkedPOS.Properties.Resources.move_right_32x32;
            this.btnAssignOffice.Location = new System.Drawing.Point(3, 194);
            this.btnAssignOffice.Name = "btnAssignOffice";
            this.btnAssignOffice.Size = new System.Drawing.Size(50, 39);
            this.btnAssignOffice.TabIndex = 0;
            this.btnAssignOffice.UseVisualStyleBackColor = true;
            this.btnAssignOffice.Click += new System.EventHandler(this.btnAssignOffice_Click);
            // 
            // tabBiometric
            // 
            this.tabBiometric.Controls.Add(this.pnlBiometric);
            this.tabBiometric.Location = new System.Drawing.Point(4, 44);
            this.tabBiometric.Name = "tabBiometric";
            this.tabBiometric.Size = new System.Drawing.Size(688, 490);
            this.tabBiometric.TabIndex = 4;
            this.tabBiometric.Text = "BIOMETRIC";
            this.tabBiometric.UseVisualStyleBackColor = true;
            // 
            // pnlBiometric
            // 
            this.pnlBiometric.Controls.Add(this.gbMagneticStripeCardInfo);
            this.pnlBiometric.Controls.Add(this.gbFaceImages);
            this.pnlBiometric.Controls.Add(this.gbFingerPrints);
            this.pnlBiometric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiometric.Location = new System.Drawing.Point(0, 0);
            this.pnlBiometric.Name = "pnlBiometric";
            this.pnlBiometric.Size = new System.Drawing.Size(688, 490);
            this.pnlBiometric.TabIndex = 0;
            // 
            // gbMagneticStripeCardInfo
            // 
            this.gbMagneticStripeCardInfo.Controls.Add(this.fldMagneticCardInfo);
            this.gbMagneticStripeCardInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMagneticStripeCardInfo.Location = new System.Drawing.Point(6, 406);
            this.gbMagneticStripeCardInfo.Name = "gbMagneticStripeCardInfo";
            this.gbMagneticStripeCardInfo.Size = new System.Drawing.Size(676, 78);
            this.gbMagneticStripeCardInfo.TabIndex = 2;
            this.gbMagneticStripeCardInfo.TabStop = false;
            this.gbMagneticStripeCardInfo.Text = "MAGNETIC_STRIPE_CARD_INFO";
            // 
            // fldMagneticCardInfo
            // 
            this.fldMagneticCardInfo._AllowedCahracters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz _.=;";
            this.fldMagneticCardInfo._BorderBottom = false;
            this.fldMagneticCardInfo._LabelText = "CARD_INFO";
            this.fldMagneticCardInfo._Mandatory = false;
            this.fldMagneticCardInfo._NotAllowedCahracters = "";
            this.fldMagneticCardInfo._ReadOnly = false;
            this.fldMagneticCardInfo._Value = "";
            this.fldMagneticCardInfo._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMagneticCardInfo._ValueMaxLength = 100;
            this.fldMagneticCardInfo._ValueMinLength = 1;
            this.fldMagneticCardInfo._ValueType = ElteRio.Windows.enTextBoxContentType.Alphabets;
            this.fldMagneticCardInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMagneticCardInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMagneticCardInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.fldMagneticCardInfo.IsInputTranslateable = true;
            this.fldMagneticCardInfo.Location = new System.Drawing.Point(3, 21);
            this.fldMagneticCardInfo.Margin = new System.Windows.Forms.Padding(0);
            this.fldMagneticCardInfo.Name = "fldMagneticCardInfo";
            this.fldMagneticCardInfo.Size = new System.Drawing.Size(670, 40);
            this.fldMagneticCardInfo.TabIndex = 2;
            // 
            // gbFaceImages
            // 
            this.gbFaceImages.Controls.Add(this.tblFaceImages);
            this.gbFaceImages.Controls.Add(this.tableLayoutPanel2);
            this.gbFaceImages.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFaceImages.Location = new System.Drawing.Point(6, 201);
            this.gbFaceImages.Name = "gbFaceImages";
            this.gbFaceImages.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbFaceImages.Size = new System.Drawing.Size(676, 205);
            this.gbFaceImages.TabIndex = 1;
            this.gbFaceImages.TabStop = false;
            this.gbFaceImages.Text = "FACEIMAGES";
            // 
            // tblFaceImages
            // 
            this.tblFaceImages.ColumnCount = 3;
            this.tblFaceImages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tblFaceImages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tblFaceImages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tblFaceImages.Controls.Add(this.pbFaceImage1, 1, 0);
            this.tblFaceImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFaceImages.Location = new System.Drawing.Point(3, 18);
            this.tblFaceImages.Name = "tblFaceImages";
            this.tblFaceImages.RowCount = 1;
            this.tblFaceImages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFaceImages.Size = new System.Drawing.Size(670, 144);
            this.tblFaceImages.TabIndex = 0;
            // 
            // pbFaceImage1
            // 
            this.pbFaceImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFaceImage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFaceImage1.Location = new System.Drawing.Point(244, 3);
            this.pbFaceImage1.Name = "pbFaceImage1";
            this.pbFaceImage1.Size = new System.Drawing.Size(181, 138);
            this.pbFaceImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFaceImage1.TabIndex = 0;
            this.pbFaceImage1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnEnrollFaceImages, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 162);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(670, 40);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btnEnrollFaceImages
            // 
            this.btnEnrollFaceImages.BackColor = System.Drawing.Color.Transparent;
            this.btnEnrollFaceImages.DisplayText = "";
            this.btnEnrollFaceImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnrollFaceImages.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnEnrollFaceImages.Location = new System.Drawing.Point(238, 3);
            this.btnEnrollFaceImages.Name = "btnEnrollFaceImages";
            this.btnEnrollFaceImages.Size = new System.Drawing.Size(194, 34);
            this.btnEnrollFaceImages.TabIndex = 1;
            this.btnEnrollFaceImages.Text = "ENROLL_FACEIMAGES";
            this.btnEnrollFaceImages.UseVisualStyleBackColor = false;
            this.btnEnrollFaceImages.Click += new System.EventHandler(this.btnEnrollFaceImages_Click);
            // 
            // gbFingerPrints
            // 
            this.gbFingerPrints.Controls.Add(this.tblFingerPrint);
            this.gbFingerPrints.Controls.Add(this.tblFingerPrintButtons);
            this.gbFingerPrints.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFingerPrints.Location = new System.Drawing.Point(6, 6);
            this.gbFingerPrints.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbFingerPrints.Name = "gbFingerPrints";
            this.gbFingerPrints.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbFingerPrints.Size = new System.Drawing.Size(676, 195);
            this.gbFingerPrints.TabIndex = 0;
            this.gbFingerPrints.TabStop = false;
            this.gbFingerPrints.Text = "FINGERPRINTS";
            // 
            // tblFingerPrint
            // 
            this.tblFingerPrint.ColumnCount = 7;
            this.tblFingerPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblFingerPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblFingerPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblFingerPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblFingerPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblFingerPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblFingerPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblFingerPrint.Controls.Add(this.pbFingerprint1, 0, 0);
            this.tblFingerPrint.Controls.Add(this.pbFingerprint2, 2, 0);
            this.tblFingerPrint.Controls.Add(this.pbFingerprint3, 4, 0);
            this.tblFingerPrint.Controls.Add(this.pbFingerprint4, 6, 0);
            this.tblFingerPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFingerPrint.Location = new System.Drawing.Point(3, 18);
            this.tblFingerPrint.Name = "tblFingerPrint";
            this.tblFingerPrint.RowCount = 1;
            this.tblFingerPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFingerPrint.Size = new System.Drawing.Size(670, 134);
            this.tblFingerPrint.TabIndex = 0;
            // 
            // pbFingerprint1
            // 
            this.pbFingerprint1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFingerprint1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFingerprint1.Location = new System.Drawing.Point(3, 3);
            this.pbFingerprint1.Name = "pbFingerprint1";
            this.pbFingerprint1.Size = new System.Drawing.Size(157, 128);
            this.pbFingerprint1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFingerprint1.TabIndex = 0;
            this.pbFingerprint1.TabStop = false;
            // 
            // pbFingerprint2
            // 
            this.pbFingerprint2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFingerprint2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFingerprint2.Location = new System.Drawing.Point(171, 3);
            this.pbFingerprint2.Name = "pbFingerprint2";
            this.pbFingerprint2.Size = new System.Drawing.Size(157, 128);
            this.pbFingerprint2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFingerprint2.TabIndex = 1;
            this.pbFingerprint2.TabStop = false;
            // 
            // pbFingerprint3
            // 
            this.pbFingerprint3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFingerprint3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFingerprint3.Location = new System.Drawing.Point(339, 3);
            this.pbFingerprint3.Name = "pbFingerprint3";
            this.pbFingerprint3.Size = new System.Drawing.Size(157, 128);
            this.pbFingerprint3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFingerprint3.TabIndex = 2;
            this.pbFingerprint3.TabStop = false;
            // 
            // pbFingerprint4
            // 
            this.pbFingerprint4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFingerprint4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFingerprint4.Location = new System.Drawing.Point(507, 3);
            this.pbFingerprint4.Name = "pbFingerprint4";
            this.pbFingerprint4.Size = new System.Drawing.Size(160, 128);
            this.pbFingerprint4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFingerprint4.TabIndex = 3;
            this.pbFingerprint4.TabStop = false;
            // 
            // tblFingerPrintButtons
            // 
            this.tblFingerPrintButtons.ColumnCount = 3;
            this.tblFingerPrintButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFingerPrintButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblFingerPrintButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFingerPrintButtons.Controls.Add(this.btnEnrollFingerPrint, 1, 0);
            this.tblFingerPrintButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblFingerPrintButtons.Location = new System.Drawing.Point(3, 152);
            this.tblFingerPrintButtons.Name = "tblFingerPrintButtons";
            this.tblFingerPrintButtons.RowCount = 1;
            this.tblFingerPrintButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFingerPrintButtons.Size = new System.Drawing.Size(670, 40);
            this.tblFingerPrintButtons.TabIndex = 1;
            // 
            // btnEnrollFingerPrint
            // 
            this.btnEnrollFingerPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnEnrollFingerPrint.DisplayText = "";
            this.btnEnrollFingerPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnrollFingerPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnEnrollFingerPrint.Location = new System.Drawing.Point(238, 3);
            this.btnEnrollFingerPrint.Name = "btnEnrollFingerPrint";
            this.btnEnrollFingerPrint.Size = new System.Drawing.Size(194, 34);
            this.btnEnrollFingerPrint.TabIndex = 1;
            this.btnEnrollFingerPrint.Text = "ENROLL_FINGERPRINTS";
            this.btnEnrollFingerPrint.UseVisualStyleBackColor = false;
            this.btnEnrollFingerPrint.Click += new System.EventHandler(this.btnEnrollFingerPrint_Click);
            // 
            // separator24
            // 
            this.separator24._BorderStyle3D = true;
            this.separator24._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator24._SeparatorHeight = 3;
            this.separator24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator24.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator24.Enabled = false;
            this.separator24.Location = new System.Drawing.Point(6, 55);
            this.separator24.Margin = new System.Windows.Forms.Padding(0);
            this.separator24.Name = "separator24";
            this.separator24.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator24.Size = new System.Drawing.Size(314, 3);
            this.separator24.TabIndex = 12;
            this.separator24.TabStop = false;
            // 
            // separator19
            // 
            this.separator19._BorderStyle3D = true;
            this.separator19._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator19._SeparatorHeight = 3;
            this.separator19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator19.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator19.Enabled = false;
            this.separator19.Location = new System.Drawing.Point(6, 9);
            this.separator19.Margin = new System.Windows.Forms.Padding(0);
            this.separator19.Name = "separator19";
            this.separator19.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator19.Size = new System.Drawing.Size(314, 3);
            this.separator19.TabIndex = 4;
            this.separator19.TabStop = false;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 5;
            this.separator15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new System.Drawing.Point(0, 40);
            this.separator15.Margin = new System.Windows.Forms.Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator15.Size = new System.Drawing.Size(279, 4);
            this.separator15.TabIndex = 3;
            this.separator15.TabStop = false;
            // 
            // separator22
            // 
            this.separator22._BorderStyle3D = true;
            this.separator22._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator22._SeparatorHeight = 3;
            this.separator22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator22.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator22.Enabled = false;
            this.separator22.Location = new System.Drawing.Point(6, 101);
            this.separator22.Margin = new System.Windows.Forms.Padding(0);
            this.separator22.Name = "separator22";
            this.separator22.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator22.Size = new System.Drawing.Size(314, 3);
            this.separator22.TabIndex = 16;
            this.separator22.TabStop = false;
            // 
            // UserProfileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(700, 635);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserProfileEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " NEW_USER";
            this.Load += new System.EventHandler(this.UserProfileEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPersonal.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.tblPersonalInformation.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.tblRight.ResumeLayout(false);
            this.pnlPicture.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.tabEmployment.ResumeLayout(false);
            this.tblEmploymentInformation.ResumeLayout(false);
            this.tblEmploymentInformation.PerformLayout();
            this.pnlComments.ResumeLayout(false);
            this.pnlEmployeeId.ResumeLayout(false);
            this.pnlEnrolmentDate.ResumeLayout(false);
            this.tblSalaryInformation.ResumeLayout(false);
            this.pnlSalaryInfoLeft.ResumeLayout(false);
            this.pnlSalaryInfoRight.ResumeLayout(false);
            this.tabUserRoles.ResumeLayout(false);
            this.pnlRoles.ResumeLayout(false);
            this.tblRoles.ResumeLayout(false);
            this.gbExistingRoles.ResumeLayout(false);
            this.gbAssignedRoles.ResumeLayout(false);
            this.tblAssignRevokeRoles.ResumeLayout(false);
            this.tabUserOffices.ResumeLayout(false);
            this.pnlOffices.ResumeLayout(false);
            this.tblOffices.ResumeLayout(false);
            this.gbExistingOffices.ResumeLayout(false);
            this.gbAssignedOffices.ResumeLayout(false);
            this.tblAssignRevokeOffices.ResumeLayout(false);
            this.tabBiometric.ResumeLayout(false);
            this.pnlBiometric.ResumeLayout(false);
            this.gbMagneticStripeCardInfo.ResumeLayout(false);
            this.gbFaceImages.ResumeLayout(false);
            this.tblFaceImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFaceImage1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbFingerPrints.ResumeLayout(false);
            this.tblFingerPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFingerprint4)).EndInit();
            this.tblFingerPrintButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
