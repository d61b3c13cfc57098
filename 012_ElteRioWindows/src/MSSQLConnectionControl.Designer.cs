namespace ElteRio.Windows
{
    partial class MSSQLConnectionControl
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
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.pnlMain = new ElteRio.Windows.PanelEx();
            this.fldDbPassword = new ElteRio.Windows.PasswordField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldDbUser = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldDatabase = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldDbHost = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldAuthentication = new ElteRio.Windows.ComboBoxStringValueField();
            this.tblButton = new ElteRio.Windows.TableLayoutPanelEx();
            this.btnTestConnection = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlMain, 0, 0);
            this.tblMain.Controls.Add(this.tblButton, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 212F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(250, 254);
            this.tblMain.TabIndex = 1;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.fldDbPassword);
            this.pnlMain.Controls.Add(this.separator3);
            this.pnlMain.Controls.Add(this.fldDbUser);
            this.pnlMain.Controls.Add(this.separator2);
            this.pnlMain.Controls.Add(this.fldDatabase);
            this.pnlMain.Controls.Add(this.separator1);
            this.pnlMain.Controls.Add(this.fldDbHost);
            this.pnlMain.Controls.Add(this.separator4);
            this.pnlMain.Controls.Add(this.fldAuthentication);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(250, 212);
            this.pnlMain.TabIndex = 0;
            // 
            // fldDbPassword
            // 
            this.fldDbPassword._AllowedCahracters = "";
            this.fldDbPassword._LabelText = "PASSWORD";
            this.fldDbPassword._Mandatory = true;
            this.fldDbPassword._NotAllowedCahracters = "";
            this.fldDbPassword._ReadOnly = false;
            this.fldDbPassword._Value = "";
            this.fldDbPassword._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDbPassword._ValueMaxLength = 100;
            this.fldDbPassword._ValueMinLength = 1;
            this.fldDbPassword._ValueType = ElteRio.Windows.enTextBoxContentType.Password;
            this.fldDbPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDbPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDbPassword.IsInputTranslateable = true;
            this.fldDbPassword.Location = new System.Drawing.Point(6, 173);
            this.fldDbPassword.Margin = new System.Windows.Forms.Padding(0);
            this.fldDbPassword.Name = "fldDbPassword";
            this.fldDbPassword.Size = new System.Drawing.Size(238, 37);
            this.fldDbPassword.TabIndex = 6;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 4;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Location = new System.Drawing.Point(6, 169);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator3.Size = new System.Drawing.Size(238, 4);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // fldDbUser
            // 
            this.fldDbUser._AllowedCahracters = "";
            this.fldDbUser._LabelText = "USER";
            this.fldDbUser._Mandatory = true;
            this.fldDbUser._NotAllowedCahracters = "";
            this.fldDbUser._ReadOnly = false;
            this.fldDbUser._Value = "";
            this.fldDbUser._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDbUser._ValueMaxLength = 100;
            this.fldDbUser._ValueMinLength = 1;
            this.fldDbUser._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDbUser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDbUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDbUser.IsInputTranslateable = true;
            this.fldDbUser.Location = new System.Drawing.Point(6, 132);
            this.fldDbUser.Margin = new System.Windows.Forms.Padding(0);
            this.fldDbUser.Name = "fldDbUser";
            this.fldDbUser.Size = new System.Drawing.Size(238, 37);
            this.fldDbUser.TabIndex = 4;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 4;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Location = new System.Drawing.Point(6, 128);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(238, 4);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldDatabase
            // 
            this.fldDatabase._AllowedCahracters = "";
            this.fldDatabase._LabelText = "DATABASE";
            this.fldDatabase._Mandatory = true;
            this.fldDatabase._NotAllowedCahracters = "";
            this.fldDatabase._ReadOnly = false;
            this.fldDatabase._Value = "";
            this.fldDatabase._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDatabase._ValueMaxLength = 100;
            this.fldDatabase._ValueMinLength = 1;
            this.fldDatabase._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDatabase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDatabase.IsInputTranslateable = true;
            this.fldDatabase.Location = new System.Drawing.Point(6, 91);
            this.fldDatabase.Margin = new System.Windows.Forms.Padding(0);
            this.fldDatabase.Name = "fldDatabase";
            this.fldDatabase.Size = new System.Drawing.Size(238, 37);
            this.fldDatabase.TabIndex = 2;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 4;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Location = new System.Drawing.Point(6, 87);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(238, 4);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldDbHost
            // 
            this.fldDbHost._AllowedCahracters = "";
            this.fldDbHost._LabelText = "HOST";
            this.fldDbHost._Mandatory = true;
            this.fldDbHost._NotAllowedCahracters = "";
            this.fldDbHost._ReadOnly = false;
            this.fldDbHost._Value = "localhost";
            this.fldDbHost._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDbHost._ValueMaxLength = 100;
            this.fldDbHost._ValueMinLength = 1;
            this.fldDbHost._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDbHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDbHost.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDbHost.IsInputTranslateable = true;
            this.fldDbHost.Location = new System.Drawing.Point(6, 50);
            this.fldDbHost.Margin = new System.Windows.Forms.Padding(0);
            this.fldDbHost.Name = "fldDbHost";
            this.fldDbHost.Size = new System.Drawing.Size(238, 37);
            this.fldDbHost.TabIndex = 0;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 4;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Location = new System.Drawing.Point(6, 46);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(238, 4);
            this.separator4.TabIndex = 8;
            this.separator4.TabStop = false;
            // 
            // fldAuthentication
            // 
            this.fldAuthentication._AllowNewValues = false;
            this.fldAuthentication._LabelText = "AUTHENTICATION";
            this.fldAuthentication._Mandatory = false;
            this.fldAuthentication._SelectedIndex = -1;
            this.fldAuthentication._SelectedText = "";
            this.fldAuthentication._SelectedValue = "";
            this.fldAuthentication._Sorted = true;
            this.fldAuthentication._ValueMaxLength = 100;
            this.fldAuthentication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAuthentication.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAuthentication.Location = new System.Drawing.Point(6, 6);
            this.fldAuthentication.Margin = new System.Windows.Forms.Padding(0);
            this.fldAuthentication.Name = "fldAuthentication";
            this.fldAuthentication.Size = new System.Drawing.Size(238, 40);
            this.fldAuthentication.TabIndex = 7;
            this.fldAuthentication._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.fldAuthentication__OnSelectedItemChanged);
            // 
            // tblButton
            // 
            this.tblButton.ColumnCount = 3;
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButton.Controls.Add(this.btnTestConnection, 1, 0);
            this.tblButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButton.Location = new System.Drawing.Point(0, 217);
            this.tblButton.Margin = new System.Windows.Forms.Padding(0);
            this.tblButton.Name = "tblButton";
            this.tblButton.RowCount = 1;
            this.tblButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButton.Size = new System.Drawing.Size(250, 33);
            this.tblButton.TabIndex = 1;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.BackColor = System.Drawing.Color.Transparent;
            this.btnTestConnection.DisplayText = "";
            this.btnTestConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTestConnection.Location = new System.Drawing.Point(93, 3);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(144, 27);
            this.btnTestConnection.TabIndex = 0;
            this.btnTestConnection.Text = "TEST CONNECTION";
            this.btnTestConnection.UseVisualStyleBackColor = false;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // MSSQLConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MSSQLConnectionControl";
            this.Size = new System.Drawing.Size(250, 254);
            this.Load += new System.EventHandler(this.MSSQLConnectionControl_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.PanelEx pnlMain;
        private ElteRio.Windows.TextBoxField fldDbHost;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldDatabase;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldDbUser;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.PasswordField fldDbPassword;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblButton;
        private ElteRio.Windows.ButtonEx btnTestConnection;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.ComboBoxStringValueField fldAuthentication;
    }
}
