using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    partial class DarazSettingsControl : UserControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboDaraMarkets = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldUserID = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldAPIKey = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldEndPoint = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldAPIVersion = new ElteRio.Windows.TextBoxField();
            this.SuspendLayout();
            // 
            // cboDaraMarkets
            // 
            this.cboDaraMarkets._AllowNewValues = false;
            this.cboDaraMarkets._LabelText = "DARAZ_MARKETS";
            this.cboDaraMarkets._Mandatory = false;
            this.cboDaraMarkets._ReadOnly = false;
            this.cboDaraMarkets._SelectedIndex = -1;
            this.cboDaraMarkets._SelectedText = "";
            this.cboDaraMarkets._SelectedValue = "";
            this.cboDaraMarkets._Sorted = true;
            this.cboDaraMarkets._ValueMaxLength = 100;
            this.cboDaraMarkets.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboDaraMarkets.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboDaraMarkets.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDaraMarkets.Location = new System.Drawing.Point(0, 0);
            this.cboDaraMarkets.Margin = new System.Windows.Forms.Padding(0);
            this.cboDaraMarkets.Name = "cboDaraMarkets";
            this.cboDaraMarkets.Size = new System.Drawing.Size(450, 45);
            this.cboDaraMarkets.TabIndex = 7;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(0, 45);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(450, 3);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldUserID
            // 
            this.fldUserID._AllowedCahracters = "";
            this.fldUserID._BorderBottom = false;
            this.fldUserID._LabelText = "USER_ID";
            this.fldUserID._Mandatory = false;
            this.fldUserID._NotAllowedCahracters = "";
            this.fldUserID._ReadOnly = false;
            this.fldUserID._Value = "";
            this.fldUserID._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldUserID._ValueMaxLength = 100;
            this.fldUserID._ValueMinLength = 0;
            this.fldUserID._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldUserID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldUserID.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUserID.IsInputTranslateable = true;
            this.fldUserID.Location = new System.Drawing.Point(0, 95);
            this.fldUserID.Margin = new System.Windows.Forms.Padding(0);
            this.fldUserID.Name = "fldUserID";
            this.fldUserID.Size = new System.Drawing.Size(450, 44);
            this.fldUserID.TabIndex = 2;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(0, 92);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(450, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldAPIKey
            // 
            this.fldAPIKey._AllowedCahracters = "";
            this.fldAPIKey._BorderBottom = false;
            this.fldAPIKey._LabelText = "API_KEY";
            this.fldAPIKey._Mandatory = false;
            this.fldAPIKey._NotAllowedCahracters = "";
            this.fldAPIKey._ReadOnly = false;
            this.fldAPIKey._Value = "";
            this.fldAPIKey._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAPIKey._ValueMaxLength = 100;
            this.fldAPIKey._ValueMinLength = 0;
            this.fldAPIKey._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAPIKey.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAPIKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAPIKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAPIKey.IsInputTranslateable = true;
            this.fldAPIKey.Location = new System.Drawing.Point(0, 142);
            this.fldAPIKey.Margin = new System.Windows.Forms.Padding(0);
            this.fldAPIKey.Name = "fldAPIKey";
            this.fldAPIKey.Size = new System.Drawing.Size(450, 44);
            this.fldAPIKey.TabIndex = 4;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(0, 139);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(450, 3);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // fldEndPoint
            // 
            this.fldEndPoint._AllowedCahracters = "";
            this.fldEndPoint._BorderBottom = false;
            this.fldEndPoint._LabelText = "END_POINT";
            this.fldEndPoint._Mandatory = false;
            this.fldEndPoint._NotAllowedCahracters = "";
            this.fldEndPoint._ReadOnly = true;
            this.fldEndPoint._Value = "https://api.daraz.pk/rest";
            this.fldEndPoint._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldEndPoint._ValueMaxLength = 100;
            this.fldEndPoint._ValueMinLength = 0;
            this.fldEndPoint._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldEndPoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEndPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEndPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldEndPoint.IsInputTranslateable = true;
            this.fldEndPoint.Location = new System.Drawing.Point(0, 48);
            this.fldEndPoint.Margin = new System.Windows.Forms.Padding(0);
            this.fldEndPoint.Name = "fldEndPoint";
            this.fldEndPoint.Size = new System.Drawing.Size(450, 44);
            this.fldEndPoint.TabIndex = 6;
            this.fldEndPoint.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(0, 186);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(450, 3);
            this.separator4.TabIndex = 8;
            this.separator4.TabStop = false;
            // 
            // fldAPIVersion
            // 
            this.fldAPIVersion._AllowedCahracters = "";
            this.fldAPIVersion._BorderBottom = false;
            this.fldAPIVersion._LabelText = "API_VERSION";
            this.fldAPIVersion._Mandatory = false;
            this.fldAPIVersion._NotAllowedCahracters = "";
            this.fldAPIVersion._ReadOnly = true;
            this.fldAPIVersion._Value = "1.0";
            this.fldAPIVersion._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAPIVersion._ValueMaxLength = 100;
            this.fldAPIVersion._ValueMinLength = 0;
            this.fldAPIVersion._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAPIVersion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAPIVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAPIVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAPIVersion.IsInputTranslateable = true;
            this.fldAPIVersion.Location = new System.Drawing.Point(0, 189);
            this.fldAPIVersion.Margin = new System.Windows.Forms.Padding(0);
            this.fldAPIVersion.Name = "fldAPIVersion";
            this.fldAPIVersion.Size = new System.Drawing.Size(450, 44);
            this.fldAPIVersion.TabIndex = 9;
            this.fldAPIVersion.TabStop = false;
            // 
            // DarazSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fldAPIVersion);
            this.Controls.Add(this.separator4);
            this.Controls.Add(this.fldAPIKey);
            this.Controls.Add(this.separator3);
            this.Controls.Add(this.fldUserID);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.fldEndPoint);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.cboDaraMarkets);
            this.Name = "DarazSettingsControl";
            this.Size = new System.Drawing.Size(450, 256);
            this.Load += new System.EventHandler(this.DarazSettingsControl_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private ComboBoxStringValueField cboDaraMarkets;
        private Separator separator1;
        private TextBoxField fldUserID;
        private Separator separator2;
        private TextBoxField fldAPIKey;
        private Separator separator3;
        private TextBoxField fldEndPoint;
        private Separator separator4;
        private TextBoxField fldAPIVersion;
    }
}
