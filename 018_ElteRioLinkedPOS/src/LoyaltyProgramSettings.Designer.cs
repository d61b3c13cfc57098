namespace ElteRio.LinkedPOS
{
    partial class LoyaltyProgramSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new ElteRio.Windows.PanelEx();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.separator2 = new ElteRio.Windows.Separator();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCurrencySymbol2 = new System.Windows.Forms.Label();
            this.nudConvertToAmount = new ElteRio.Windows.NumericBox();
            this.lblRewardPointsInto = new System.Windows.Forms.Label();
            this.nudConvertRewardPoints = new ElteRio.Windows.NumericBox();
            this.lblConvert = new System.Windows.Forms.Label();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.separator1 = new ElteRio.Windows.Separator();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.pnlLoyaltyPointsDefintion = new System.Windows.Forms.Panel();
            this.lblSpent = new System.Windows.Forms.Label();
            this.lblCurrencySymbol = new System.Windows.Forms.Label();
            this.nudForEveryAmountSpent = new ElteRio.Windows.NumericBox();
            this.lblPointsForEvery = new System.Windows.Forms.Label();
            this.nudRewardLoyaltyPoints = new ElteRio.Windows.NumericBox();
            this.lblRewardCustomerWith = new System.Windows.Forms.Label();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.ctrlTabLoyaltyProgramSettings = new ElteRio.Windows.TabControlEx();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLoyaltyPointsDefintion.SuspendLayout();
            this.ctrlTabLoyaltyProgramSettings.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.spacer4);
            this.pnlMain.Controls.Add(this.separator2);
            this.pnlMain.Controls.Add(this.spacer3);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.spacer2);
            this.pnlMain.Controls.Add(this.separator1);
            this.pnlMain.Controls.Add(this.spacer1);
            this.pnlMain.Controls.Add(this.pnlLoyaltyPointsDefintion);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Size = new System.Drawing.Size(538, 215);
            this.pnlMain.TabIndex = 0;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer4.Location = new System.Drawing.Point(13, 90);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(512, 5);
            this.spacer4.TabIndex = 7;
            this.spacer4.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(13, 87);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(512, 3);
            this.separator2.TabIndex = 6;
            this.separator2.TabStop = false;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(13, 82);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(512, 5);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCurrencySymbol2);
            this.panel1.Controls.Add(this.nudConvertToAmount);
            this.panel1.Controls.Add(this.lblRewardPointsInto);
            this.panel1.Controls.Add(this.nudConvertRewardPoints);
            this.panel1.Controls.Add(this.lblConvert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(13, 54);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(512, 28);
            this.panel1.TabIndex = 4;
            // 
            // lblCurrencySymbol2
            // 
            this.lblCurrencySymbol2.AutoSize = true;
            this.lblCurrencySymbol2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrencySymbol2.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblCurrencySymbol2.Location = new System.Drawing.Point(340, 3);
            this.lblCurrencySymbol2.Margin = new System.Windows.Forms.Padding(3);
            this.lblCurrencySymbol2.Name = "lblCurrencySymbol2";
            this.lblCurrencySymbol2.Size = new System.Drawing.Size(17, 20);
            this.lblCurrencySymbol2.TabIndex = 4;
            this.lblCurrencySymbol2.Text = "$";
            this.lblCurrencySymbol2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudConvertToAmount
            // 
            this.nudConvertToAmount._DecimalPlaces = 2;
            this.nudConvertToAmount._Increment = 1m;
            this.nudConvertToAmount._MaximumValue = int.MaxValue;
            this.nudConvertToAmount._MinimumValue = 0m;
            this.nudConvertToAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.nudConvertToAmount._Value = 0m;
            this.nudConvertToAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.nudConvertToAmount.BackColor = System.Drawing.SystemColors.Window;
            this.nudConvertToAmount.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudConvertToAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudConvertToAmount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nudConvertToAmount.Location = new System.Drawing.Point(290, 3);
            this.nudConvertToAmount.Name = "nudConvertToAmount";
            this.nudConvertToAmount.Size = new System.Drawing.Size(50, 22);
            this.nudConvertToAmount.TabIndex = 3;
            this.nudConvertToAmount.Text = "0";
            this.nudConvertToAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRewardPointsInto
            // 
            this.lblRewardPointsInto.AutoSize = true;
            this.lblRewardPointsInto.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRewardPointsInto.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblRewardPointsInto.Location = new System.Drawing.Point(126, 3);
            this.lblRewardPointsInto.Margin = new System.Windows.Forms.Padding(3);
            this.lblRewardPointsInto.Name = "lblRewardPointsInto";
            this.lblRewardPointsInto.Size = new System.Drawing.Size(164, 20);
            this.lblRewardPointsInto.TabIndex = 2;
            this.lblRewardPointsInto.Text = "REWARD_POINTS_INTO";
            this.lblRewardPointsInto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudConvertRewardPoints
            // 
            this.nudConvertRewardPoints._Increment = 1m;
            this.nudConvertRewardPoints._MaximumValue = int.MaxValue;
            this.nudConvertRewardPoints._MinimumValue = 0m;
            this.nudConvertRewardPoints._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.nudConvertRewardPoints._Value = 0m;
            this.nudConvertRewardPoints._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.nudConvertRewardPoints.BackColor = System.Drawing.SystemColors.Window;
            this.nudConvertRewardPoints.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudConvertRewardPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudConvertRewardPoints.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nudConvertRewardPoints.Location = new System.Drawing.Point(76, 3);
            this.nudConvertRewardPoints.Name = "nudConvertRewardPoints";
            this.nudConvertRewardPoints.Size = new System.Drawing.Size(50, 22);
            this.nudConvertRewardPoints.TabIndex = 1;
            this.nudConvertRewardPoints.Text = "0";
            this.nudConvertRewardPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblConvert
            // 
            this.lblConvert.AutoSize = true;
            this.lblConvert.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblConvert.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblConvert.Location = new System.Drawing.Point(3, 3);
            this.lblConvert.Margin = new System.Windows.Forms.Padding(3);
            this.lblConvert.Name = "lblConvert";
            this.lblConvert.Size = new System.Drawing.Size(73, 20);
            this.lblConvert.TabIndex = 0;
            this.lblConvert.Text = "CONVERT";
            this.lblConvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(13, 49);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(512, 5);
            this.spacer2.TabIndex = 3;
            this.spacer2.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(13, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(512, 3);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(13, 41);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(512, 5);
            this.spacer1.TabIndex = 1;
            this.spacer1.TabStop = false;
            // 
            // pnlLoyaltyPointsDefintion
            // 
            this.pnlLoyaltyPointsDefintion.Controls.Add(this.lblSpent);
            this.pnlLoyaltyPointsDefintion.Controls.Add(this.lblCurrencySymbol);
            this.pnlLoyaltyPointsDefintion.Controls.Add(this.nudForEveryAmountSpent);
            this.pnlLoyaltyPointsDefintion.Controls.Add(this.lblPointsForEvery);
            this.pnlLoyaltyPointsDefintion.Controls.Add(this.nudRewardLoyaltyPoints);
            this.pnlLoyaltyPointsDefintion.Controls.Add(this.lblRewardCustomerWith);
            this.pnlLoyaltyPointsDefintion.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLoyaltyPointsDefintion.Location = new System.Drawing.Point(13, 13);
            this.pnlLoyaltyPointsDefintion.Name = "pnlLoyaltyPointsDefintion";
            this.pnlLoyaltyPointsDefintion.Padding = new System.Windows.Forms.Padding(3);
            this.pnlLoyaltyPointsDefintion.Size = new System.Drawing.Size(512, 28);
            this.pnlLoyaltyPointsDefintion.TabIndex = 0;
            // 
            // lblSpent
            // 
            this.lblSpent.AutoSize = true;
            this.lblSpent.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSpent.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblSpent.Location = new System.Drawing.Point(453, 3);
            this.lblSpent.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpent.Name = "lblSpent";
            this.lblSpent.Size = new System.Drawing.Size(52, 20);
            this.lblSpent.TabIndex = 4;
            this.lblSpent.Text = "SPENT";
            this.lblSpent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrencySymbol
            // 
            this.lblCurrencySymbol.AutoSize = true;
            this.lblCurrencySymbol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrencySymbol.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblCurrencySymbol.Location = new System.Drawing.Point(436, 3);
            this.lblCurrencySymbol.Margin = new System.Windows.Forms.Padding(3);
            this.lblCurrencySymbol.Name = "lblCurrencySymbol";
            this.lblCurrencySymbol.Size = new System.Drawing.Size(17, 20);
            this.lblCurrencySymbol.TabIndex = 5;
            this.lblCurrencySymbol.Text = "$";
            this.lblCurrencySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudForEveryAmountSpent
            // 
            this.nudForEveryAmountSpent._DecimalPlaces = 2;
            this.nudForEveryAmountSpent._Increment = 1m;
            this.nudForEveryAmountSpent._MaximumValue = int.MaxValue;
            this.nudForEveryAmountSpent._MinimumValue = 0m;
            this.nudForEveryAmountSpent._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.nudForEveryAmountSpent._Value = 1.00m;
            this.nudForEveryAmountSpent._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.nudForEveryAmountSpent.BackColor = System.Drawing.SystemColors.Window;
            this.nudForEveryAmountSpent.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudForEveryAmountSpent.Enabled = false;
            this.nudForEveryAmountSpent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudForEveryAmountSpent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nudForEveryAmountSpent.Location = new System.Drawing.Point(386, 3);
            this.nudForEveryAmountSpent.Name = "nudForEveryAmountSpent";
            this.nudForEveryAmountSpent.Size = new System.Drawing.Size(50, 22);
            this.nudForEveryAmountSpent.TabIndex = 3;
            this.nudForEveryAmountSpent.Text = "1.00";
            this.nudForEveryAmountSpent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPointsForEvery
            // 
            this.lblPointsForEvery.AutoSize = true;
            this.lblPointsForEvery.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPointsForEvery.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblPointsForEvery.Location = new System.Drawing.Point(246, 3);
            this.lblPointsForEvery.Margin = new System.Windows.Forms.Padding(3);
            this.lblPointsForEvery.Name = "lblPointsForEvery";
            this.lblPointsForEvery.Size = new System.Drawing.Size(140, 20);
            this.lblPointsForEvery.TabIndex = 2;
            this.lblPointsForEvery.Text = "POINTS_FOR_EVERY";
            this.lblPointsForEvery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudRewardLoyaltyPoints
            // 
            this.nudRewardLoyaltyPoints._Increment = 1m;
            this.nudRewardLoyaltyPoints._MaximumValue = int.MaxValue;
            this.nudRewardLoyaltyPoints._MinimumValue = 0m;
            this.nudRewardLoyaltyPoints._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.nudRewardLoyaltyPoints._Value = 0m;
            this.nudRewardLoyaltyPoints._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.nudRewardLoyaltyPoints.BackColor = System.Drawing.SystemColors.Window;
            this.nudRewardLoyaltyPoints.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudRewardLoyaltyPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudRewardLoyaltyPoints.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nudRewardLoyaltyPoints.Location = new System.Drawing.Point(196, 3);
            this.nudRewardLoyaltyPoints.Name = "nudRewardLoyaltyPoints";
            this.nudRewardLoyaltyPoints.Size = new System.Drawing.Size(50, 22);
            this.nudRewardLoyaltyPoints.TabIndex = 1;
            this.nudRewardLoyaltyPoints.Text = "0";
            this.nudRewardLoyaltyPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRewardCustomerWith
            // 
            this.lblRewardCustomerWith.AutoSize = true;
            this.lblRewardCustomerWith.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRewardCustomerWith.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblRewardCustomerWith.Location = new System.Drawing.Point(3, 3);
            this.lblRewardCustomerWith.Margin = new System.Windows.Forms.Padding(3);
            this.lblRewardCustomerWith.Name = "lblRewardCustomerWith";
            this.lblRewardCustomerWith.Size = new System.Drawing.Size(193, 20);
            this.lblRewardCustomerWith.TabIndex = 0;
            this.lblRewardCustomerWith.Text = "REWARD_CUSTOMER_WITH";
            this.lblRewardCustomerWith.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(552, 35);
            this.lblHeading.TabIndex = 35;
            this.lblHeading.Text = "LOYALTY_PROGRAM_SETTINGS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlTabLoyaltyProgramSettings
            // 
            this.ctrlTabLoyaltyProgramSettings._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabLoyaltyProgramSettings._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabLoyaltyProgramSettings.Controls.Add(this.tabSettings);
            this.ctrlTabLoyaltyProgramSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabLoyaltyProgramSettings.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabLoyaltyProgramSettings.ItemSize = new System.Drawing.Size(125, 40);
            this.ctrlTabLoyaltyProgramSettings.Location = new System.Drawing.Point(0, 35);
            this.ctrlTabLoyaltyProgramSettings.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabLoyaltyProgramSettings.Name = "ctrlTabLoyaltyProgramSettings";
            this.ctrlTabLoyaltyProgramSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabLoyaltyProgramSettings.SelectedIndex = 0;
            this.ctrlTabLoyaltyProgramSettings.Size = new System.Drawing.Size(552, 269);
            this.ctrlTabLoyaltyProgramSettings.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabLoyaltyProgramSettings.TabIndex = 36;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.pnlMain);
            this.tabSettings.Location = new System.Drawing.Point(4, 44);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(544, 221);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.Text = "SETTINGS";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // LoyaltyProgramSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTabLoyaltyProgramSettings);
            this.Controls.Add(this.lblHeading);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LoyaltyProgramSettings";
            this.Size = new System.Drawing.Size(552, 304);
            this.Load += new System.EventHandler(this.LoyaltyProgramSettings_Load);
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlLoyaltyPointsDefintion.ResumeLayout(false);
            this.pnlLoyaltyPointsDefintion.PerformLayout();
            this.ctrlTabLoyaltyProgramSettings.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.PanelEx pnlMain;
        private System.Windows.Forms.Label lblRewardCustomerWith;
        private System.Windows.Forms.Panel pnlLoyaltyPointsDefintion;
        private ElteRio.Windows.NumericBox nudRewardLoyaltyPoints;
        private ElteRio.Windows.NumericBox nudForEveryAmountSpent;
        private System.Windows.Forms.Label lblPointsForEvery;
        private System.Windows.Forms.Label lblSpent;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.TabControlEx ctrlTabLoyaltyProgramSettings;
        private System.Windows.Forms.TabPage tabSettings;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.Spacer spacer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCurrencySymbol2;
        private ElteRio.Windows.NumericBox nudConvertToAmount;
        private System.Windows.Forms.Label lblRewardPointsInto;
        private ElteRio.Windows.NumericBox nudConvertRewardPoints;
        private System.Windows.Forms.Label lblConvert;
        private System.Windows.Forms.Label lblCurrencySymbol;
        private ElteRio.Windows.Spacer spacer3;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.Spacer spacer4;
    }
}
