namespace ElteRio.LinkedPOS
{
    partial class AboutDialog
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
            this.tblClient = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlFields = new ElteRio.Windows.PanelEx();
            this.fldLicenseStatus = new ElteRio.Windows.TextBoxField();
            this.fldLicensedTo = new ElteRio.Windows.TextBoxField();
            this.fldEdition = new ElteRio.Windows.TextBoxField();
            this.fldVersion = new ElteRio.Windows.TextBoxField();
            this.fldProgram = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlFields.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblClient, 0, 1);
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
            this.lblHeading.Text = "ABOUT";
            // 
            // tblClient
            // 
            this.tblClient.ColumnCount = 2;
            this.tblClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tblClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClient.Controls.Add(this.picLogo, 0, 0);
            this.tblClient.Controls.Add(this.pnlFields, 1, 0);
            this.tblClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClient.Margin = new System.Windows.Forms.Padding(0);
            this.tblClient.Name = "tblClient";
            this.tblClient.RowCount = 1;
            this.tblClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClient.TabIndex = 0;
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(124, 120);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.fldLicenseStatus);
            this.pnlFields.Controls.Add(this.fldLicensedTo);
            this.pnlFields.Controls.Add(this.fldEdition);
            this.pnlFields.Controls.Add(this.fldVersion);
            this.pnlFields.Controls.Add(this.fldProgram);
            this.pnlFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Padding = new System.Windows.Forms.Padding(6);
            this.pnlFields.TabIndex = 0;
            // 
            // fldProgram
            // 
            this.fldProgram._LabelText = "PROGRAM";
            this.fldProgram._ReadOnly = true;
            this.fldProgram.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldProgram.Name = "fldProgram";
            this.fldProgram.Size = new System.Drawing.Size(300, 41);
            this.fldProgram.TabIndex = 0;
            // 
            // fldVersion
            // 
            this.fldVersion._LabelText = "VERSION";
            this.fldVersion._ReadOnly = true;
            this.fldVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldVersion.Name = "fldVersion";
            this.fldVersion.Size = new System.Drawing.Size(300, 41);
            this.fldVersion.TabIndex = 1;
            // 
            // fldEdition
            // 
            this.fldEdition._LabelText = "EDITION";
            this.fldEdition._ReadOnly = true;
            this.fldEdition.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEdition.Name = "fldEdition";
            this.fldEdition.Size = new System.Drawing.Size(300, 41);
            this.fldEdition.TabIndex = 2;
            // 
            // fldLicensedTo
            // 
            this.fldLicensedTo._LabelText = "LICENSED_TO";
            this.fldLicensedTo._ReadOnly = true;
            this.fldLicensedTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLicensedTo.Name = "fldLicensedTo";
            this.fldLicensedTo.Size = new System.Drawing.Size(300, 41);
            this.fldLicensedTo.TabIndex = 3;
            // 
            // fldLicenseStatus
            // 
            this.fldLicenseStatus._LabelText = "LICENSE_STATUS";
            this.fldLicenseStatus._ReadOnly = true;
            this.fldLicenseStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLicenseStatus.Name = "fldLicenseStatus";
            this.fldLicenseStatus.Size = new System.Drawing.Size(300, 41);
            this.fldLicenseStatus.TabIndex = 4;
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
            // AboutDialog
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ABOUT";
            this.Load += new System.EventHandler(this.AboutDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlFields.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.TableLayoutPanelEx tblClient;
        private System.Windows.Forms.PictureBox picLogo;
        private ElteRio.Windows.PanelEx pnlFields;
        private ElteRio.Windows.TextBoxField fldProgram;
        private ElteRio.Windows.TextBoxField fldVersion;
        private ElteRio.Windows.TextBoxField fldEdition;
        private ElteRio.Windows.TextBoxField fldLicensedTo;
        private ElteRio.Windows.TextBoxField fldLicenseStatus;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}
