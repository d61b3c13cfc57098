namespace ElteRio.LinkedPOS
{
    partial class TelenorPKSMSSettings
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
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSettingsWrapper = new ElteRio.Windows.PanelEx();
            this.pnlInvoiceMessageSettings = new ElteRio.Windows.PanelEx();
            this.txtMessageText = new System.Windows.Forms.TextBox();
            this.smsMessageStatusBar = new System.Windows.Forms.StatusStrip();
            this.lblWordCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.smsMessageToolbar = new System.Windows.Forms.ToolStrip();
            this.lblPlaceHolder = new System.Windows.Forms.ToolStripLabel();
            this.cboPlaceHolders = new System.Windows.Forms.ToolStripComboBox();
            this.btnInsertPlaceHolder = new System.Windows.Forms.ToolStripButton();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldMask = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldPassword = new ElteRio.Windows.PasswordField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldMSISDN = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldSMSUrl = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldAuthUrl = new ElteRio.Windows.TextBoxField();
            this.tblMain.SuspendLayout();
            this.pnlSettingsWrapper.SuspendLayout();
            this.pnlInvoiceMessageSettings.SuspendLayout();
            this.smsMessageStatusBar.SuspendLayout();
            this.smsMessageToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlSettingsWrapper, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(450, 500);
            this.tblMain.TabIndex = 0;
            // 
            // pnlSettingsWrapper
            // 
            this.pnlSettingsWrapper.Controls.Add(this.pnlInvoiceMessageSettings);
            this.pnlSettingsWrapper.Controls.Add(this.separator5);
            this.pnlSettingsWrapper.Controls.Add(this.fldMask);
            this.pnlSettingsWrapper.Controls.Add(this.separator4);
            this.pnlSettingsWrapper.Controls.Add(this.fldPassword);
            this.pnlSettingsWrapper.Controls.Add(this.separator3);
            this.pnlSettingsWrapper.Controls.Add(this.fldMSISDN);
            this.pnlSettingsWrapper.Controls.Add(this.separator2);
            this.pnlSettingsWrapper.Controls.Add(this.fldSMSUrl);
            this.pnlSettingsWrapper.Controls.Add(this.separator1);
            this.pnlSettingsWrapper.Controls.Add(this.fldAuthUrl);
            this.pnlSettingsWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettingsWrapper.Location = new System.Drawing.Point(3, 3);
            this.pnlSettingsWrapper.Name = "pnlSettingsWrapper";
            this.pnlSettingsWrapper.Size = new System.Drawing.Size(444, 494);
            this.pnlSettingsWrapper.TabIndex = 0;
            // 
            // pnlInvoiceMessageSettings
            // 
            this.pnlInvoiceMessageSettings.Controls.Add(this.txtMessageText);
            this.pnlInvoiceMessageSettings.Controls.Add(this.smsMessageStatusBar);
            this.pnlInvoiceMessageSettings.Controls.Add(this.smsMessageToolbar);
            this.pnlInvoiceMessageSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInvoiceMessageSettings.Location = new System.Drawing.Point(6, 221);
            this.pnlInvoiceMessageSettings.Margin = new System.Windows.Forms.Padding(1);
            this.pnlInvoiceMessageSettings.Name = "pnlInvoiceMessageSettings";
            this.pnlInvoiceMessageSettings.Size = new System.Drawing.Size(432, 267);
            this.pnlInvoiceMessageSettings.TabIndex = 12;
            // 
            // txtMessageText
            // 
            this.txtMessageText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessageText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessageText.Location = new System.Drawing.Point(6, 31);
            this.txtMessageText.Multiline = true;
            this.txtMessageText.Name = "txtMessageText";
            this.txtMessageText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessageText.Size = new System.Drawing.Size(420, 206);
            this.txtMessageText.TabIndex = 2;
            this.txtMessageText.TextChanged += new System.EventHandler(this.txtMessageText_TextChanged);
            this.txtMessageText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMessageText_KeyDown);
            // 
            // smsMessageStatusBar
            // 
            this.smsMessageStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblWordCount});
            this.smsMessageStatusBar.Location = new System.Drawing.Point(6, 237);
            this.smsMessageStatusBar.Name = "smsMessageStatusBar";
            this.smsMessageStatusBar.Size = new System.Drawing.Size(420, 24);
            this.smsMessageStatusBar.TabIndex = 1;
            this.smsMessageStatusBar.Text = "smsStatusBar";
            // 
            // lblWordCount
            // 
            this.lblWordCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblWordCount.Name = "lblWordCount";
            this.lblWordCount.Size = new System.Drawing.Size(40, 19);
            this.lblWordCount.Text = "0/160";
            // 
            // smsMessageToolbar
            // 
            this.smsMessageToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPlaceHolder,
            this.cboPlaceHolders,
            this.btnInsertPlaceHolder});
            this.smsMessageToolbar.Location = new System.Drawing.Point(6, 6);
            this.smsMessageToolbar.Name = "smsMessageToolbar";
            this.smsMessageToolbar.Size = new System.Drawing.Size(420, 25);
            this.smsMessageToolbar.TabIndex = 0;
            this.smsMessageToolbar.Text = "toolStrip1";
            // 
            // lblPlaceHolder
            // 
            this.lblPlaceHolder.Name = "lblPlaceHolder";
            this.lblPlaceHolder.Size = new System.Drawing.Size(92, 22);
            this.lblPlaceHolder.Text = "PLACE_HOLDER";
            // 
            // cboPlaceHolders
            // 
            this.cboPlaceHolders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlaceHolders.Name = "cboPlaceHolders";
            this.cboPlaceHolders.Size = new System.Drawing.Size(121, 25);
            // 
            // btnInsertPlaceHolder
            // 
            this.btnInsertPlaceHolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertPlaceHolder.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_16x16;
            this.btnInsertPlaceHolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertPlaceHolder.Name = "btnInsertPlaceHolder";
            this.btnInsertPlaceHolder.Size = new System.Drawing.Size(23, 22);
            this.btnInsertPlaceHolder.Text = "toolStripButton1";
            this.btnInsertPlaceHolder.Click += new System.EventHandler(this.btnInsertPlaceHolder_Click);
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 218);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(432, 3);
            this.separator5.TabIndex = 15;
            this.separator5.TabStop = false;
            // 
            // fldMask
            // 
            this.fldMask._AllowedCahracters = "";
            this.fldMask._BorderBottom = false;
            this.fldMask._LabelText = "MASK";
            this.fldMask._Mandatory = false;
            this.fldMask._NotAllowedCahracters = "";
            this.fldMask._ReadOnly = false;
            this.fldMask._Value = "";
            this.fldMask._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMask._ValueMaxLength = 100;
            this.fldMask._ValueMinLength = 0;
            this.fldMask._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMask.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMask.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMask.IsInputTranslateable = true;
            this.fldMask.Location = new System.Drawing.Point(6, 178);
            this.fldMask.Margin = new System.Windows.Forms.Padding(0);
            this.fldMask.Name = "fldMask";
            this.fldMask.Size = new System.Drawing.Size(432, 40);
            this.fldMask.TabIndex = 14;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 175);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(432, 3);
            this.separator4.TabIndex = 13;
            this.separator4.TabStop = false;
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
            this.fldPassword._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPassword.IsInputTranslateable = true;
            this.fldPassword.Location = new System.Drawing.Point(6, 135);
            this.fldPassword.Margin = new System.Windows.Forms.Padding(0);
            this.fldPassword.Name = "fldPassword";
            this.fldPassword.Size = new System.Drawing.Size(432, 40);
            this.fldPassword.TabIndex = 10;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 132);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(432, 3);
            this.separator3.TabIndex = 11;
            this.separator3.TabStop = false;
            // 
            // fldMSISDN
            // 
            this.fldMSISDN._AllowedCahracters = "";
            this.fldMSISDN._BorderBottom = false;
            this.fldMSISDN._LabelText = "MOBILE";
            this.fldMSISDN._Mandatory = true;
            this.fldMSISDN._NotAllowedCahracters = "";
            this.fldMSISDN._ReadOnly = false;
            this.fldMSISDN._Value = "";
            this.fldMSISDN._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMSISDN._ValueMaxLength = 100;
            this.fldMSISDN._ValueMinLength = 1;
            this.fldMSISDN._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMSISDN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMSISDN.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMSISDN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMSISDN.IsInputTranslateable = true;
            this.fldMSISDN.Location = new System.Drawing.Point(6, 92);
            this.fldMSISDN.Margin = new System.Windows.Forms.Padding(0);
            this.fldMSISDN.Name = "fldMSISDN";
            this.fldMSISDN.Size = new System.Drawing.Size(432, 40);
            this.fldMSISDN.TabIndex = 8;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 89);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(432, 3);
            this.separator2.TabIndex = 9;
            this.separator2.TabStop = false;
            // 
            // fldSMSUrl
            // 
            this.fldSMSUrl._AllowedCahracters = "";
            this.fldSMSUrl._BorderBottom = false;
            this.fldSMSUrl._LabelText = "SMS_URL";
            this.fldSMSUrl._Mandatory = false;
            this.fldSMSUrl._NotAllowedCahracters = "";
            this.fldSMSUrl._ReadOnly = false;
            this.fldSMSUrl._Value = "";
            this.fldSMSUrl._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSMSUrl._ValueMaxLength = 100;
            this.fldSMSUrl._ValueMinLength = 0;
            this.fldSMSUrl._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldSMSUrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSMSUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSMSUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSMSUrl.IsInputTranslateable = true;
            this.fldSMSUrl.Location = new System.Drawing.Point(6, 49);
            this.fldSMSUrl.Margin = new System.Windows.Forms.Padding(0);
            this.fldSMSUrl.Name = "fldSMSUrl";
            this.fldSMSUrl.Size = new System.Drawing.Size(432, 40);
            this.fldSMSUrl.TabIndex = 16;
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
            this.separator1.Size = new System.Drawing.Size(432, 3);
            this.separator1.TabIndex = 7;
            this.separator1.TabStop = false;
            // 
            // fldAuthUrl
            // 
            this.fldAuthUrl._AllowedCahracters = "";
            this.fldAuthUrl._BorderBottom = false;
            this.fldAuthUrl._LabelText = "AUTH_URL";
            this.fldAuthUrl._Mandatory = true;
            this.fldAuthUrl._NotAllowedCahracters = "";
            this.fldAuthUrl._ReadOnly = false;
            this.fldAuthUrl._Value = "";
            this.fldAuthUrl._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAuthUrl._ValueMaxLength = 100;
            this.fldAuthUrl._ValueMinLength = 1;
            this.fldAuthUrl._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAuthUrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAuthUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAuthUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAuthUrl.IsInputTranslateable = true;
            this.fldAuthUrl.Location = new System.Drawing.Point(6, 6);
            this.fldAuthUrl.Margin = new System.Windows.Forms.Padding(0);
            this.fldAuthUrl.Name = "fldAuthUrl";
            this.fldAuthUrl.Size = new System.Drawing.Size(432, 40);
            this.fldAuthUrl.TabIndex = 6;
            // 
            // TelenorPKSMSSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblMain);
            this.Name = "TelenorPKSMSSettings";
            this.Size = new System.Drawing.Size(450, 500);
            this.Load += new System.EventHandler(this.TelenorPKSettings_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlSettingsWrapper.ResumeLayout(false);
            this.pnlInvoiceMessageSettings.ResumeLayout(false);
            this.pnlInvoiceMessageSettings.PerformLayout();
            this.smsMessageStatusBar.ResumeLayout(false);
            this.smsMessageStatusBar.PerformLayout();
            this.smsMessageToolbar.ResumeLayout(false);
            this.smsMessageToolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.PanelEx pnlSettingsWrapper;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.PasswordField fldPassword;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldMSISDN;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.PanelEx pnlInvoiceMessageSettings;
        private System.Windows.Forms.ToolStrip smsMessageToolbar;
        private System.Windows.Forms.StatusStrip smsMessageStatusBar;
        private System.Windows.Forms.ToolStripLabel lblPlaceHolder;
        private System.Windows.Forms.ToolStripComboBox cboPlaceHolders;
        private System.Windows.Forms.ToolStripButton btnInsertPlaceHolder;
        private System.Windows.Forms.ToolStripStatusLabel lblWordCount;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.TextBoxField fldMask;
        private System.Windows.Forms.TextBox txtMessageText;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.TextBoxField fldSMSUrl;
        private ElteRio.Windows.TextBoxField fldAuthUrl;
    }
}
