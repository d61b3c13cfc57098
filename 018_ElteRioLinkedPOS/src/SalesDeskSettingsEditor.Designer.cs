namespace ElteRio.LinkedPOS
{
    partial class SalesDeskSettingsEditor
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
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabSETTINGS = new System.Windows.Forms.TabPage();
            this.pnlBody = new ElteRio.Windows.PanelEx();
            this.fldOffice = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldStation = new ElteRio.Windows.BrowseField();
            this.tabDATABASE = new System.Windows.Forms.TabPage();
            this.ctrlDbConnection = new ElteRio.Windows.DbConnectionControl();
            this.tabSIGN_IN = new System.Windows.Forms.TabPage();
            this.pnlSignIn = new ElteRio.Windows.PanelEx();
            this.pnlMagnetricStripeCardReader = new System.Windows.Forms.Panel();
            this.cbAllowMagnetricStripeCardSignIn = new ElteRio.Windows.CheckBoxEx();
            this.gbMagnetricStripeCardReader = new System.Windows.Forms.GroupBox();
            this.cboMagneticStripeCardReader = new ElteRio.Windows.ComboBoxField();
            this.spacer9 = new ElteRio.Windows.Spacer();
            this.pnlAllowFingerPrintSignIn = new System.Windows.Forms.Panel();
            this.cbAllowFingerPrintSignIn = new ElteRio.Windows.CheckBoxEx();
            this.gbAllowFingerPrintSignIn = new System.Windows.Forms.GroupBox();
            this.cboFingerPrintDevice = new ElteRio.Windows.ComboBoxStringValueField();
            this.spacer8 = new ElteRio.Windows.Spacer();
            this.pnlAllowFaceRecognitionSignIn = new System.Windows.Forms.Panel();
            this.cbAllowFaceRecognitionSignIn = new ElteRio.Windows.CheckBoxEx();
            this.gbAllowFaceRecognitionSignIn = new System.Windows.Forms.GroupBox();
            this.cboVideoDevice = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabSETTINGS.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.tabDATABASE.SuspendLayout();
            this.tabSIGN_IN.SuspendLayout();
            this.pnlSignIn.SuspendLayout();
            this.pnlMagnetricStripeCardReader.SuspendLayout();
            this.gbMagnetricStripeCardReader.SuspendLayout();
            this.pnlAllowFingerPrintSignIn.SuspendLayout();
            this.gbAllowFingerPrintSignIn.SuspendLayout();
            this.pnlAllowFaceRecognitionSignIn.SuspendLayout();
            this.gbAllowFaceRecognitionSignIn.SuspendLayout();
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
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblMain.Size = new System.Drawing.Size(448, 505);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(448, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "SETTINGS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 460);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(448, 45);
            this.tblButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(227, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 39);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(102, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 39);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            this.ctrlTab.Controls.Add(this.tabSETTINGS);
            this.ctrlTab.Controls.Add(this.tabDATABASE);
            this.ctrlTab.Controls.Add(this.tabSIGN_IN);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(125, 32);
            this.ctrlTab.Location = new System.Drawing.Point(3, 33);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(442, 424);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 0;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabSETTINGS
            // 
            this.tabSETTINGS.BackColor = System.Drawing.Color.White;
            this.tabSETTINGS.Controls.Add(this.pnlBody);
            this.tabSETTINGS.Location = new System.Drawing.Point(4, 36);
            this.tabSETTINGS.Name = "tabSETTINGS";
            this.tabSETTINGS.Padding = new System.Windows.Forms.Padding(3);
            this.tabSETTINGS.Size = new System.Drawing.Size(409, 386);
            this.tabSETTINGS.TabIndex = 0;
            this.tabSETTINGS.Text = "SETTINGS";
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.fldOffice);
            this.pnlBody.Controls.Add(this.separator1);
            this.pnlBody.Controls.Add(this.fldStation);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(3, 3);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(403, 380);
            this.pnlBody.TabIndex = 0;
            // 
            // fldOffice
            // 
            this.fldOffice._AllowedCahracters = "";
            this.fldOffice._BorderBottom = false;
            this.fldOffice._LabelText = "OFFICE";
            this.fldOffice._Mandatory = false;
            this.fldOffice._NotAllowedCahracters = "";
            this.fldOffice._ReadOnly = true;
            this.fldOffice._Value = "";
            this.fldOffice._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOffice._ValueMaxLength = 100;
            this.fldOffice._ValueMinLength = 0;
            this.fldOffice._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOffice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOffice.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldOffice.IsInputTranslateable = true;
            this.fldOffice.Location = new System.Drawing.Point(6, 56);
            this.fldOffice.Margin = new System.Windows.Forms.Padding(0);
            this.fldOffice.Name = "fldOffice";
            this.fldOffice.Size = new System.Drawing.Size(391, 46);
            this.fldOffice.TabIndex = 1;
            this.fldOffice.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 52);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(391, 4);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldStation
            // 
            this.fldStation._LabelText = "SALES_DESK";
            this.fldStation._Mandatory = false;
            this.fldStation._ReadOnly = false;
            this.fldStation._Value = "";
            this.fldStation._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStation._ValueId = null;
            this.fldStation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStation.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStation.Location = new System.Drawing.Point(6, 6);
            this.fldStation.Margin = new System.Windows.Forms.Padding(0);
            this.fldStation.Name = "fldStation";
            this.fldStation.Size = new System.Drawing.Size(391, 46);
            this.fldStation.TabIndex = 0;
            this.fldStation._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldStation__OnBrowseClick);
            // 
            // tabDATABASE
            // 
            this.tabDATABASE.BackColor = System.Drawing.Color.White;
            this.tabDATABASE.Controls.Add(this.ctrlDbConnection);
            this.tabDATABASE.Location = new System.Drawing.Point(4, 36);
            this.tabDATABASE.Name = "tabDATABASE";
            this.tabDATABASE.Padding = new System.Windows.Forms.Padding(3);
            this.tabDATABASE.Size = new System.Drawing.Size(409, 386);
            this.tabDATABASE.TabIndex = 1;
            this.tabDATABASE.Text = "DATABASE";
            // 
            // ctrlDbConnection
            // 
            this.ctrlDbConnection._AllowChangingAuthenticationType = true;
            this.ctrlDbConnection._AllowChangingDBMSServer = true;
            this.ctrlDbConnection._AllowChangingDBMSType = true;
            this.ctrlDbConnection.DbHost = "dbserver.example";
            this.ctrlDbConnection.DbPassword = "";
            this.ctrlDbConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDbConnection.Location = new System.Drawing.Point(3, 3);
            this.ctrlDbConnection.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDbConnection.Name = "ctrlDbConnection";
            this.ctrlDbConnection.Size = new System.Drawing.Size(403, 380);
            this.ctrlDbConnection.TabIndex = 0;
            // 
            // tabSIGN_IN
            // 
            this.tabSIGN_IN.Controls.Add(this.pnlSignIn);
            this.tabSIGN_IN.Location = new System.Drawing.Point(4, 36);
            this.tabSIGN_IN.Name = "tabSIGN_IN";
            this.tabSIGN_IN.Size = new System.Drawing.Size(434, 384);
            this.tabSIGN_IN.TabIndex = 2;
            this.tabSIGN_IN.Text = "SIGN_IN";
            this.tabSIGN_IN.UseVisualStyleBackColor = true;
            // 
            // pnlSignIn
            // 
            this.pnlSignIn.Controls.Add(this.pnlMagnetricStripeCardReader);
            this.pnlSignIn.Controls.Add(this.spacer9);
            this.pnlSignIn.Controls.Add(this.pnlAllowFingerPrintSignIn);
            this.pnlSignIn.Controls.Add(this.spacer8);
            this.pnlSignIn.Controls.Add(this.pnlAllowFaceRecognitionSignIn);
            this.pnlSignIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignIn.Location = new System.Drawing.Point(0, 0);
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.Padding = new System.Windows.Forms.Padding(10);
            this.pnlSignIn.Size = new System.Drawing.Size(434, 384);
            this.pnlSignIn.TabIndex = 1;
            // 
            // pnlMagnetricStripeCardReader
            // 
            this.pnlMagnetricStripeCardReader.Controls.Add(this.cbAllowMagnetricStripeCardSignIn);
            this.pnlMagnetricStripeCardReader.Controls.Add(this.gbMagnetricStripeCardReader);
            this.pnlMagnetricStripeCardReader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMagnetricStripeCardReader.Location = new System.Drawing.Point(13, 211);
            this.pnlMagnetricStripeCardReader.Name = "pnlMagnetricStripeCardReader";
            this.pnlMagnetricStripeCardReader.Size = new System.Drawing.Size(408, 95);
            this.pnlMagnetricStripeCardReader.TabIndex = 9;
            // 
            // cbAllowMagnetricStripeCardSignIn
            // 
            this.cbAllowMagnetricStripeCardSignIn.AutoSize = true;
            this.cbAllowMagnetricStripeCardSignIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowMagnetricStripeCardSignIn.Location = new System.Drawing.Point(0, 5);
            this.cbAllowMagnetricStripeCardSignIn.Name = "cbAllowMagnetricStripeCardSignIn";
            this.cbAllowMagnetricStripeCardSignIn.Size = new System.Drawing.Size(311, 24);
            this.cbAllowMagnetricStripeCardSignIn.TabIndex = 8;
            this.cbAllowMagnetricStripeCardSignIn.Text = "ALLOW_MAGNETIC_STRIPE_CARD_SIGN_IN";
            this.cbAllowMagnetricStripeCardSignIn.UseVisualStyleBackColor = true;
            this.cbAllowMagnetricStripeCardSignIn.CheckedChanged += new System.EventHandler(this.cbAllowMagnetricStripeCardSignIn_CheckedChanged);
            // 
            // gbMagnetricStripeCardReader
            // 
            this.gbMagnetricStripeCardReader.Controls.Add(this.cboMagneticStripeCardReader);
            this.gbMagnetricStripeCardReader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbMagnetricStripeCardReader.Enabled = false;
            this.gbMagnetricStripeCardReader.Location = new System.Drawing.Point(0, 11);
            this.gbMagnetricStripeCardReader.Name = "gbMagnetricStripeCardReader";
            this.gbMagnetricStripeCardReader.Padding = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.gbMagnetricStripeCardReader.Size = new System.Drawing.Size(408, 84);
            this.gbMagnetricStripeCardReader.TabIndex = 9;
            this.gbMagnetricStripeCardReader.TabStop = false;
            // 
            // cboMagneticStripeCardReader
            // 
            this.cboMagneticStripeCardReader._AllowNewValues = false;
            this.cboMagneticStripeCardReader._LabelText = "MAGNETIC_STRIPE_CARD_READER";
            this.cboMagneticStripeCardReader._Mandatory = false;
            this.cboMagneticStripeCardReader._ReadOnly = false;
            this.cboMagneticStripeCardReader._SelectedIndex = -1;
            this.cboMagneticStripeCardReader._SelectedText = "";
            this.cboMagneticStripeCardReader._Sorted = true;
            this.cboMagneticStripeCardReader._ValueMaxLength = 100;
            this.cboMagneticStripeCardReader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMagneticStripeCardReader.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboMagneticStripeCardReader.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMagneticStripeCardReader.Location = new System.Drawing.Point(10, 24);
            this.cboMagneticStripeCardReader.Margin = new System.Windows.Forms.Padding(0);
            this.cboMagneticStripeCardReader.Name = "cboMagneticStripeCardReader";
            this.cboMagneticStripeCardReader.Size = new System.Drawing.Size(395, 50);
            this.cboMagneticStripeCardReader.TabIndex = 0;
            // 
            // spacer9
            // 
            this.spacer9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer9.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer9.Location = new System.Drawing.Point(13, 201);
            this.spacer9.Margin = new System.Windows.Forms.Padding(0);
            this.spacer9.Name = "spacer9";
            this.spacer9.Size = new System.Drawing.Size(408, 10);
            this.spacer9.TabIndex = 12;
            this.spacer9.TabStop = false;
            // 
            // pnlAllowFingerPrintSignIn
            // 
            this.pnlAllowFingerPrintSignIn.Controls.Add(this.cbAllowFingerPrintSignIn);
            this.pnlAllowFingerPrintSignIn.Controls.Add(this.gbAllowFingerPrintSignIn);
            this.pnlAllowFingerPrintSignIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllowFingerPrintSignIn.Location = new System.Drawing.Point(13, 111);
            this.pnlAllowFingerPrintSignIn.Name = "pnlAllowFingerPrintSignIn";
            this.pnlAllowFingerPrintSignIn.Size = new System.Drawing.Size(408, 90);
            this.pnlAllowFingerPrintSignIn.TabIndex = 11;
            // 
            // cbAllowFingerPrintSignIn
            // 
            this.cbAllowFingerPrintSignIn.AutoSize = true;
            this.cbAllowFingerPrintSignIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowFingerPrintSignIn.Location = new System.Drawing.Point(0, 5);
            this.cbAllowFingerPrintSignIn.Name = "cbAllowFingerPrintSignIn";
            this.cbAllowFingerPrintSignIn.Size = new System.Drawing.Size(231, 24);
            this.cbAllowFingerPrintSignIn.TabIndex = 8;
            this.cbAllowFingerPrintSignIn.Text = "ALLOW_FINGERPRINT_SIGN_IN";
            this.cbAllowFingerPrintSignIn.UseVisualStyleBackColor = true;
            this.cbAllowFingerPrintSignIn.CheckedChanged += new System.EventHandler(this.cbAllowFingerPrintSignIn_CheckedChanged);
            // 
            // gbAllowFingerPrintSignIn
            // 
            this.gbAllowFingerPrintSignIn.Controls.Add(this.cboFingerPrintDevice);
            this.gbAllowFingerPrintSignIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbAllowFingerPrintSignIn.Enabled = false;
            this.gbAllowFingerPrintSignIn.Location = new System.Drawing.Point(0, 6);
            this.gbAllowFingerPrintSignIn.Name = "gbAllowFingerPrintSignIn";
            this.gbAllowFingerPrintSignIn.Padding = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.gbAllowFingerPrintSignIn.Size = new System.Drawing.Size(408, 84);
            this.gbAllowFingerPrintSignIn.TabIndex = 9;
            this.gbAllowFingerPrintSignIn.TabStop = false;
            // 
            // cboFingerPrintDevice
            // 
            this.cboFingerPrintDevice._AllowNewValues = false;
            this.cboFingerPrintDevice._LabelText = "FINGERPRINT_READER";
            this.cboFingerPrintDevice._Mandatory = false;
            this.cboFingerPrintDevice._ReadOnly = false;
            this.cboFingerPrintDevice._SelectedIndex = -1;
            this.cboFingerPrintDevice._SelectedText = "";
            this.cboFingerPrintDevice._SelectedValue = "";
            this.cboFingerPrintDevice._Sorted = true;
            this.cboFingerPrintDevice._ValueMaxLength = 100;
            this.cboFingerPrintDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboFingerPrintDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboFingerPrintDevice.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFingerPrintDevice.Location = new System.Drawing.Point(10, 24);
            this.cboFingerPrintDevice.Margin = new System.Windows.Forms.Padding(0);
            this.cboFingerPrintDevice.Name = "cboFingerPrintDevice";
            this.cboFingerPrintDevice.Size = new System.Drawing.Size(395, 50);
            this.cboFingerPrintDevice.TabIndex = 1;
            // 
            // spacer8
            // 
            this.spacer8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer8.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer8.Location = new System.Drawing.Point(13, 103);
            this.spacer8.Margin = new System.Windows.Forms.Padding(0);
            this.spacer8.Name = "spacer8";
            this.spacer8.Size = new System.Drawing.Size(408, 8);
            this.spacer8.TabIndex = 10;
            this.spacer8.TabStop = false;
            // 
            // pnlAllowFaceRecognitionSignIn
            // 
            this.pnlAllowFaceRecognitionSignIn.Controls.Add(this.cbAllowFaceRecognitionSignIn);
            this.pnlAllowFaceRecognitionSignIn.Controls.Add(this.gbAllowFaceRecognitionSignIn);
            this.pnlAllowFaceRecognitionSignIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllowFaceRecognitionSignIn.Location = new System.Drawing.Point(13, 13);
            this.pnlAllowFaceRecognitionSignIn.Name = "pnlAllowFaceRecognitionSignIn";
            this.pnlAllowFaceRecognitionSignIn.Size = new System.Drawing.Size(408, 90);
            this.pnlAllowFaceRecognitionSignIn.TabIndex = 13;
            // 
            // cbAllowFaceRecognitionSignIn
            // 
            this.cbAllowFaceRecognitionSignIn.AutoSize = true;
            this.cbAllowFaceRecognitionSignIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllowFaceRecognitionSignIn.Location = new System.Drawing.Point(0, 5);
            this.cbAllowFaceRecognitionSignIn.Name = "cbAllowFaceRecognitionSignIn";
            this.cbAllowFaceRecognitionSignIn.Size = new System.Drawing.Size(277, 24);
            this.cbAllowFaceRecognitionSignIn.TabIndex = 8;
            this.cbAllowFaceRecognitionSignIn.Text = "ALLOW_FACE_RECOGNITION_SIGN_IN";
            this.cbAllowFaceRecognitionSignIn.UseVisualStyleBackColor = true;
            this.cbAllowFaceRecognitionSignIn.CheckedChanged += new System.EventHandler(this.cbAllowFaceRecognitionSignIn_CheckedChanged);
            // 
            // gbAllowFaceRecognitionSignIn
            // 
            this.gbAllowFaceRecognitionSignIn.Controls.Add(this.cboVideoDevice);
            this.gbAllowFaceRecognitionSignIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbAllowFaceRecognitionSignIn.Enabled = false;
            this.gbAllowFaceRecognitionSignIn.Location = new System.Drawing.Point(0, 5);
            this.gbAllowFaceRecognitionSignIn.Name = "gbAllowFaceRecognitionSignIn";
            this.gbAllowFaceRecognitionSignIn.Padding = new System.Windows.Forms.Padding(10, 6, 3, 3);
            this.gbAllowFaceRecognitionSignIn.Size = new System.Drawing.Size(408, 85);
            this.gbAllowFaceRecognitionSignIn.TabIndex = 9;
            this.gbAllowFaceRecognitionSignIn.TabStop = false;
            // 
            // cboVideoDevice
            // 
            this.cboVideoDevice._AllowNewValues = false;
            this.cboVideoDevice._LabelText = "VIDEO_DEVICE";
            this.cboVideoDevice._Mandatory = false;
            this.cboVideoDevice._ReadOnly = false;
            this.cboVideoDevice._SelectedIndex = -1;
            this.cboVideoDevice._SelectedText = "";
            this.cboVideoDevice._SelectedValue = int.MinValue;
            this.cboVideoDevice._Sorted = true;
            this.cboVideoDevice._ValueMaxLength = 100;
            this.cboVideoDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboVideoDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboVideoDevice.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVideoDevice.Location = new System.Drawing.Point(10, 24);
            this.cboVideoDevice.Margin = new System.Windows.Forms.Padding(0);
            this.cboVideoDevice.Name = "cboVideoDevice";
            this.cboVideoDevice.Size = new System.Drawing.Size(395, 50);
            this.cboVideoDevice.TabIndex = 1;
            // 
            // SalesDeskSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(450, 530);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SalesDeskSettingsEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SETTINGS";
            this.Load += new System.EventHandler(this.SalesDeskSettingsEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabSETTINGS.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.tabDATABASE.ResumeLayout(false);
            this.tabSIGN_IN.ResumeLayout(false);
            this.pnlSignIn.ResumeLayout(false);
            this.pnlMagnetricStripeCardReader.ResumeLayout(false);
            this.pnlMagnetricStripeCardReader.PerformLayout();
            this.gbMagnetricStripeCardReader.ResumeLayout(false);
            this.pnlAllowFingerPrintSignIn.ResumeLayout(false);
            this.pnlAllowFingerPrintSignIn.PerformLayout();
            this.gbAllowFingerPrintSignIn.ResumeLayout(false);
            this.pnlAllowFaceRecognitionSignIn.ResumeLayout(false);
            this.pnlAllowFaceRecognitionSignIn.PerformLayout();
            this.gbAllowFaceRecognitionSignIn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabSETTINGS;
        private System.Windows.Forms.TabPage tabDATABASE;
        private ElteRio.Windows.PanelEx pnlBody;
        private ElteRio.Windows.TextBoxField fldOffice;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.BrowseField fldStation;
        private ElteRio.Windows.DbConnectionControl ctrlDbConnection;
        private System.Windows.Forms.TabPage tabSIGN_IN;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.PanelEx pnlSignIn;
        private System.Windows.Forms.Panel pnlMagnetricStripeCardReader;
        private ElteRio.Windows.CheckBoxEx cbAllowMagnetricStripeCardSignIn;
        private System.Windows.Forms.GroupBox gbMagnetricStripeCardReader;
        private ElteRio.Windows.ComboBoxField cboMagneticStripeCardReader;
        private ElteRio.Windows.Spacer spacer9;
        private System.Windows.Forms.Panel pnlAllowFingerPrintSignIn;
        private ElteRio.Windows.CheckBoxEx cbAllowFingerPrintSignIn;
        private System.Windows.Forms.GroupBox gbAllowFingerPrintSignIn;
        private ElteRio.Windows.ComboBoxStringValueField cboFingerPrintDevice;
        private ElteRio.Windows.Spacer spacer8;
        private System.Windows.Forms.Panel pnlAllowFaceRecognitionSignIn;
        private ElteRio.Windows.CheckBoxEx cbAllowFaceRecognitionSignIn;
        private System.Windows.Forms.GroupBox gbAllowFaceRecognitionSignIn;
        private ElteRio.Windows.ComboBoxInt32ValueField cboVideoDevice;
    }
}
