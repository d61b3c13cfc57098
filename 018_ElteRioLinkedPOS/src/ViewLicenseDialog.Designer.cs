namespace ElteRio.LinkedPOS
{
    partial class ViewLicenseDialog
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
            this.pnlClient = new ElteRio.Windows.PanelEx();
            this.fldCountry = new ElteRio.Windows.TextBoxField();
            this.fldAddress = new ElteRio.Windows.TextBoxField();
            this.fldMobile = new ElteRio.Windows.TextBoxField();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.fldEmail = new ElteRio.Windows.TextBoxField();
            this.fldBusinessName = new ElteRio.Windows.TextBoxField();
            this.fldLicensePeriodType = new ElteRio.Windows.TextBoxField();
            this.fldRegistrationNumber = new ElteRio.Windows.TextBoxField();
            this.fldLicenseId = new ElteRio.Windows.TextBoxField();
            this.fldEdition = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlClient, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "LICENSE";
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.fldCountry);
            this.pnlClient.Controls.Add(this.fldAddress);
            this.pnlClient.Controls.Add(this.fldMobile);
            this.pnlClient.Controls.Add(this.fldPhone);
            this.pnlClient.Controls.Add(this.fldEmail);
            this.pnlClient.Controls.Add(this.fldBusinessName);
            this.pnlClient.Controls.Add(this.fldLicensePeriodType);
            this.pnlClient.Controls.Add(this.fldRegistrationNumber);
            this.pnlClient.Controls.Add(this.fldLicenseId);
            this.pnlClient.Controls.Add(this.fldEdition);
            this.pnlClient.AutoScroll = true;
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(6);
            this.pnlClient.TabIndex = 0;
            // 
            // fldEdition
            // 
            this.fldEdition._LabelText = "EDITION";
            this.fldEdition._ReadOnly = true;
            this.fldEdition.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEdition.Name = "fldEdition";
            this.fldEdition.Size = new System.Drawing.Size(388, 41);
            this.fldEdition.TabIndex = 0;
            // 
            // fldLicenseId
            // 
            this.fldLicenseId._LabelText = "LICENSE_ID";
            this.fldLicenseId._ReadOnly = true;
            this.fldLicenseId.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLicenseId.Name = "fldLicenseId";
            this.fldLicenseId.Size = new System.Drawing.Size(388, 41);
            this.fldLicenseId.TabIndex = 1;
            // 
            // fldRegistrationNumber
            // 
            this.fldRegistrationNumber._LabelText = "REGISTRATION_NUMBER";
            this.fldRegistrationNumber._ReadOnly = true;
            this.fldRegistrationNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRegistrationNumber.Name = "fldRegistrationNumber";
            this.fldRegistrationNumber.Size = new System.Drawing.Size(388, 41);
            this.fldRegistrationNumber.TabIndex = 2;
            // 
            // fldLicensePeriodType
            // 
            this.fldLicensePeriodType._LabelText = "LICENSE_PERIOD_TYPE";
            this.fldLicensePeriodType._ReadOnly = true;
            this.fldLicensePeriodType.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLicensePeriodType.Name = "fldLicensePeriodType";
            this.fldLicensePeriodType.Size = new System.Drawing.Size(388, 41);
            this.fldLicensePeriodType.TabIndex = 3;
            // 
            // fldBusinessName
            // 
            this.fldBusinessName._LabelText = "BUSINESS_NAME";
            this.fldBusinessName._ReadOnly = true;
            this.fldBusinessName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBusinessName.Name = "fldBusinessName";
            this.fldBusinessName.Size = new System.Drawing.Size(388, 41);
            this.fldBusinessName.TabIndex = 4;
            // 
            // fldEmail
            // 
            this.fldEmail._LabelText = "EMAIL";
            this.fldEmail._ReadOnly = true;
            this.fldEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(388, 41);
            this.fldEmail.TabIndex = 5;
            // 
            // fldPhone
            // 
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._ReadOnly = true;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(388, 41);
            this.fldPhone.TabIndex = 6;
            // 
            // fldMobile
            // 
            this.fldMobile._LabelText = "MOBILE";
            this.fldMobile._ReadOnly = true;
            this.fldMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobile.Name = "fldMobile";
            this.fldMobile.Size = new System.Drawing.Size(388, 41);
            this.fldMobile.TabIndex = 7;
            // 
            // fldAddress
            // 
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._ReadOnly = true;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(388, 41);
            this.fldAddress.TabIndex = 8;
            // 
            // fldCountry
            // 
            this.fldCountry._LabelText = "COUNTRY";
            this.fldCountry._ReadOnly = true;
            this.fldCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(388, 41);
            this.fldCountry.TabIndex = 9;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ViewLicenseDialog
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 540);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewLicenseDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LICENSE";
            this.Load += new System.EventHandler(this.ViewLicenseDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldEdition;
        private ElteRio.Windows.TextBoxField fldLicenseId;
        private ElteRio.Windows.TextBoxField fldRegistrationNumber;
        private ElteRio.Windows.TextBoxField fldLicensePeriodType;
        private ElteRio.Windows.TextBoxField fldBusinessName;
        private ElteRio.Windows.TextBoxField fldEmail;
        private ElteRio.Windows.TextBoxField fldPhone;
        private ElteRio.Windows.TextBoxField fldMobile;
        private ElteRio.Windows.TextBoxField fldAddress;
        private ElteRio.Windows.TextBoxField fldCountry;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}
