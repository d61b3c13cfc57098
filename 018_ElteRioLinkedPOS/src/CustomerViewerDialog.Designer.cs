namespace ElteRio.LinkedPOS
{
    partial class CustomerViewerDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerViewerDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblDetails = new System.Windows.Forms.TableLayoutPanel();
            this.tblPhotograph = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPhotographWrapper = new global::ElteRio.Windows.PanelEx();
            this.ctrlPhotograph = new System.Windows.Forms.PictureBox();
            this.pnlLoyalty = new global::ElteRio.Windows.PanelEx();
            this.btnConsumeLoyaltyAmount = new global::ElteRio.Windows.ButtonFlat();
            this.spacer8 = new global::ElteRio.Windows.Spacer();
            this.nudConsumeAmount = new global::ElteRio.Windows.NumericBox();
            this.separatorSmooth2 = new global::ElteRio.Windows.SeparatorSmooth();
            this.lblLoyaltyAmountValue = new System.Windows.Forms.Label();
            this.lblLoyaltyAmountCaption = new System.Windows.Forms.Label();
            this.separatorSmooth1 = new global::ElteRio.Windows.SeparatorSmooth();
            this.lblLoyaltyPointsValue = new System.Windows.Forms.Label();
            this.lblLoyaltyPointsCaption = new System.Windows.Forms.Label();
            this.pnlCustomerInfo = new System.Windows.Forms.Panel();
            this.fldLoyaltyPoints = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.spacer7 = new global::ElteRio.Windows.Spacer();
            this.fldCreditLimit = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.spacer6 = new global::ElteRio.Windows.Spacer();
            this.fldEmail = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.spacer5 = new global::ElteRio.Windows.Spacer();
            this.fldMobile = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.spacer4 = new global::ElteRio.Windows.Spacer();
            this.fldPhone = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.spacer3 = new global::ElteRio.Windows.Spacer();
            this.fldBadge = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.spacer2 = new global::ElteRio.Windows.Spacer();
            this.fldCustomerName = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.spacer1 = new global::ElteRio.Windows.Spacer();
            this.fldAccountNumber = new global::ElteRio.Windows.TextBoxFieldReadOnly();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new global::ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblDetails.SuspendLayout();
            this.tblPhotograph.SuspendLayout();
            this.pnlPhotographWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPhotograph)).BeginInit();
            this.pnlLoyalty.SuspendLayout();
            this.pnlCustomerInfo.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblDetails, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(4);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(548, 475);
            this.tblMain.TabIndex = 0;
            // 
            // tblDetails
            // 
            this.tblDetails.ColumnCount = 2;
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblDetails.Controls.Add(this.tblPhotograph, 1, 0);
            this.tblDetails.Controls.Add(this.pnlCustomerInfo, 0, 0);
            this.tblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDetails.Location = new System.Drawing.Point(4, 4);
            this.tblDetails.Margin = new System.Windows.Forms.Padding(4);
            this.tblDetails.Name = "tblDetails";
            this.tblDetails.RowCount = 1;
            this.tblDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDetails.Size = new System.Drawing.Size(540, 427);
            this.tblDetails.TabIndex = 0;
            // 
            // tblPhotograph
            // 
            this.tblPhotograph.ColumnCount = 1;
            this.tblPhotograph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPhotograph.Controls.Add(this.pnlPhotographWrapper, 0, 1);
            this.tblPhotograph.Controls.Add(this.pnlLoyalty, 0, 2);
            this.tblPhotograph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPhotograph.Location = new System.Drawing.Point(340, 0);
            this.tblPhotograph.Margin = new System.Windows.Forms.Padding(0);
            this.tblPhotograph.Name = "tblPhotograph";
            this.tblPhotograph.RowCount = 3;
            this.tblPhotograph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblPhotograph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tblPhotograph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPhotograph.Size = new System.Drawing.Size(200, 427);
            this.tblPhotograph.TabIndex = 3;
            // 
            // pnlPhotographWrapper
            // 
            this.pnlPhotographWrapper.Controls.Add(this.ctrlPhotograph);
            this.pnlPhotographWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPhotographWrapper.Location = new System.Drawing.Point(3, 13);
            this.pnlPhotographWrapper.Name = "pnlPhotographWrapper";
            this.pnlPhotographWrapper.Size = new System.Drawing.Size(194, 154);
            this.pnlPhotographWrapper.TabIndex = 1;
            // 
            // ctrlPhotograph
            // 
            this.ctrlPhotograph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctrlPhotograph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPhotograph.Location = new System.Drawing.Point(6, 6);
            this.ctrlPhotograph.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlPhotograph.Name = "ctrlPhotograph";
            this.ctrlPhotograph.Size = new System.Drawing.Size(182, 142);
            this.ctrlPhotograph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlPhotograph.TabIndex = 0;
            this.ctrlPhotograph.TabStop = false;
            // 
            // pnlLoyalty
            // 
            this.pnlLoyalty.Controls.Add(this.btnConsumeLoyaltyAmount);
            this.pnlLoyalty.Controls.Add(this.spacer8);
            this.pnlLoyalty.Controls.Add(this.nudConsumeAmount);
            this.pnlLoyalty.Controls.Add(this.separatorSmooth2);
            this.pnlLoyalty.Controls.Add(this.lblLoyaltyAmountValue);
            this.pnlLoyalty.Controls.Add(this.lblLoyaltyAmountCaption);
            this.pnlLoyalty.Controls.Add(this.separatorSmooth1);
            this.pnlLoyalty.Controls.Add(this.lblLoyaltyPointsValue);
            this.pnlLoyalty.Controls.Add(this.lblLoyaltyPointsCaption);
            this.pnlLoyalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoyalty.Location = new System.Drawing.Point(3, 173);
            this.pnlLoyalty.Name = "pnlLoyalty";
            this.pnlLoyalty.Size = new System.Drawing.Size(194, 251);
            this.pnlLoyalty.TabIndex = 2;
            // 
            // btnConsumeLoyaltyAmount
            // 
            this.btnConsumeLoyaltyAmount._BorderRadius = 10;
            this.btnConsumeLoyaltyAmount._ButtonType = global::ElteRio.Windows.enButtonType.Default;
            this.btnConsumeLoyaltyAmount._DisplayText = "";
            this.btnConsumeLoyaltyAmount._WrapText = false;
            this.btnConsumeLoyaltyAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnConsumeLoyaltyAmount.Enabled = false;
            this.btnConsumeLoyaltyAmount.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnConsumeLoyaltyAmount.Location = new System.Drawing.Point(6, 185);
            this.btnConsumeLoyaltyAmount.Name = "btnConsumeLoyaltyAmount";
            this.btnConsumeLoyaltyAmount.Size = new System.Drawing.Size(182, 36);
            this.btnConsumeLoyaltyAmount.TabIndex = 6;
            this.btnConsumeLoyaltyAmount.Text = "CONSUME";
            this.btnConsumeLoyaltyAmount.UseVisualStyleBackColor = true;
            this.btnConsumeLoyaltyAmount.Click += new System.EventHandler(this.btnConsume_Click);
            // 
            // spacer8
            // 
            this.spacer8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer8.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer8.Location = new System.Drawing.Point(6, 179);
            this.spacer8.Margin = new System.Windows.Forms.Padding(0);
            this.spacer8.Name = "spacer8";
            this.spacer8.Size = new System.Drawing.Size(182, 6);
            this.spacer8.TabIndex = 12;
            this.spacer8.TabStop = false;
            // 
            // nudConsumeAmount
            // 
            this.nudConsumeAmount._DecimalPlaces = 2;
            this.nudConsumeAmount._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudConsumeAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudConsumeAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudConsumeAmount._NumericContentType = global::ElteRio.Windows.enDecimalContentType.Default;
            this.nudConsumeAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudConsumeAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.nudConsumeAmount.BackColor = System.Drawing.SystemColors.Window;
            this.nudConsumeAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.nudConsumeAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudConsumeAmount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nudConsumeAmount.Location = new System.Drawing.Point(6, 144);
            this.nudConsumeAmount.Name = "nudConsumeAmount";
            this.nudConsumeAmount.Size = new System.Drawing.Size(182, 35);
            this.nudConsumeAmount.TabIndex = 7;
            this.nudConsumeAmount.Text = "0";
            this.nudConsumeAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudConsumeAmount._OnValueChanged += new ElteRio.Windows.NumericBox.ValChanged(this.nudConsumeAmount__OnValueChanged);
            // 
            // separatorSmooth2
            // 
            this.separatorSmooth2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorSmooth2.BackColor = System.Drawing.Color.White;
            this.separatorSmooth2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorSmooth2.Enabled = false;
            this.separatorSmooth2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.separatorSmooth2.LineHeight = 1;
            this.separatorSmooth2.Location = new System.Drawing.Point(6, 127);
            this.separatorSmooth2.Margin = new System.Windows.Forms.Padding(0);
            this.separatorSmooth2.Name = "separatorSmooth2";
            this.separatorSmooth2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorSmooth2.Size = new System.Drawing.Size(182, 17);
            this.separatorSmooth2.TabIndex = 10;
            this.separatorSmooth2.TabStop = false;
            // 
            // lblLoyaltyAmountValue
            // 
            this.lblLoyaltyAmountValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLoyaltyAmountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoyaltyAmountValue.Location = new System.Drawing.Point(6, 97);
            this.lblLoyaltyAmountValue.Name = "lblLoyaltyAmountValue";
            this.lblLoyaltyAmountValue.Size = new System.Drawing.Size(182, 30);
            this.lblLoyaltyAmountValue.TabIndex = 4;
            this.lblLoyaltyAmountValue.Text = "0";
            this.lblLoyaltyAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoyaltyAmountCaption
            // 
            this.lblLoyaltyAmountCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLoyaltyAmountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoyaltyAmountCaption.Location = new System.Drawing.Point(6, 74);
            this.lblLoyaltyAmountCaption.Name = "lblLoyaltyAmountCaption";
            this.lblLoyaltyAmountCaption.Size = new System.Drawing.Size(182, 23);
            this.lblLoyaltyAmountCaption.TabIndex = 3;
            this.lblLoyaltyAmountCaption.Text = "LOYALTY_AMOUNT";
            this.lblLoyaltyAmountCaption.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // separatorSmooth1
            // 
            this.separatorSmooth1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorSmooth1.BackColor = System.Drawing.Color.White;
            this.separatorSmooth1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorSmooth1.Enabled = false;
            this.separatorSmooth1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.separatorSmooth1.LineHeight = 1;
            this.separatorSmooth1.Location = new System.Drawing.Point(6, 60);
            this.separatorSmooth1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorSmooth1.Name = "separatorSmooth1";
            this.separatorSmooth1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separatorSmooth1.Size = new System.Drawing.Size(182, 14);
            this.separatorSmooth1.TabIndex = 5;
            this.separatorSmooth1.TabStop = false;
            // 
            // lblLoyaltyPointsValue
            // 
            this.lblLoyaltyPointsValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLoyaltyPointsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoyaltyPointsValue.Location = new System.Drawing.Point(6, 29);
            this.lblLoyaltyPointsValue.Name = "lblLoyaltyPointsValue";
            this.lblLoyaltyPointsValue.Size = new System.Drawing.Size(182, 31);
            this.lblLoyaltyPointsValue.TabIndex = 9;
            this.lblLoyaltyPointsValue.Text = "0";
            this.lblLoyaltyPointsValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoyaltyPointsCaption
            // 
            this.lblLoyaltyPointsCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLoyaltyPointsCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoyaltyPointsCaption.Location = new System.Drawing.Point(6, 6);
            this.lblLoyaltyPointsCaption.Name = "lblLoyaltyPointsCaption";
            this.lblLoyaltyPointsCaption.Size = new System.Drawing.Size(182, 23);
            this.lblLoyaltyPointsCaption.TabIndex = 8;
            this.lblLoyaltyPointsCaption.Text = "LOYALTY_POINTS";
            this.lblLoyaltyPointsCaption.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCustomerInfo
            // 
            this.pnlCustomerInfo.Controls.Add(this.fldLoyaltyPoints);
            this.pnlCustomerInfo.Controls.Add(this.spacer7);
            this.pnlCustomerInfo.Controls.Add(this.fldCreditLimit);
            this.pnlCustomerInfo.Controls.Add(this.spacer6);
            this.pnlCustomerInfo.Controls.Add(this.fldEmail);
            this.pnlCustomerInfo.Controls.Add(this.spacer5);
            this.pnlCustomerInfo.Controls.Add(this.fldMobile);
            this.pnlCustomerInfo.Controls.Add(this.spacer4);
            this.pnlCustomerInfo.Controls.Add(this.fldPhone);
            this.pnlCustomerInfo.Controls.Add(this.spacer3);
            this.pnlCustomerInfo.Controls.Add(this.fldBadge);
            this.pnlCustomerInfo.Controls.Add(this.spacer2);
            this.pnlCustomerInfo.Controls.Add(this.fldCustomerName);
            this.pnlCustomerInfo.Controls.Add(this.spacer1);
            this.pnlCustomerInfo.Controls.Add(this.fldAccountNumber);
            this.pnlCustomerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCustomerInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlCustomerInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCustomerInfo.Name = "pnlCustomerInfo";
            this.pnlCustomerInfo.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlCustomerInfo.Size = new System.Drawing.Size(340, 427);
            this.pnlCustomerInfo.TabIndex = 4;
            // 
            // fldLoyaltyPoints
            // 
            this.fldLoyaltyPoints._LabelText = "LOYALTY_POINTS";
            this.fldLoyaltyPoints._Value = "";
            this.fldLoyaltyPoints.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLoyaltyPoints.BackColor = System.Drawing.Color.White;
            this.fldLoyaltyPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLoyaltyPoints.Location = new System.Drawing.Point(7, 370);
            this.fldLoyaltyPoints.Margin = new System.Windows.Forms.Padding(0);
            this.fldLoyaltyPoints.Name = "fldLoyaltyPoints";
            this.fldLoyaltyPoints.Size = new System.Drawing.Size(326, 42);
            this.fldLoyaltyPoints.TabIndex = 14;
            // 
            // spacer7
            // 
            this.spacer7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer7.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer7.Location = new System.Drawing.Point(7, 360);
            this.spacer7.Margin = new System.Windows.Forms.Padding(0);
            this.spacer7.Name = "spacer7";
            this.spacer7.Size = new System.Drawing.Size(326, 10);
            this.spacer7.TabIndex = 13;
            this.spacer7.TabStop = false;
            // 
            // fldCreditLimit
            // 
            this.fldCreditLimit._LabelText = "CREDIT_LIMIT";
            this.fldCreditLimit._Value = "";
            this.fldCreditLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCreditLimit.BackColor = System.Drawing.Color.White;
            this.fldCreditLimit.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCreditLimit.Location = new System.Drawing.Point(7, 318);
            this.fldCreditLimit.Margin = new System.Windows.Forms.Padding(0);
            this.fldCreditLimit.Name = "fldCreditLimit";
            this.fldCreditLimit.Size = new System.Drawing.Size(326, 42);
            this.fldCreditLimit.TabIndex = 12;
            // 
            // spacer6
            // 
            this.spacer6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer6.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer6.Location = new System.Drawing.Point(7, 308);
            this.spacer6.Margin = new System.Windows.Forms.Padding(0);
            this.spacer6.Name = "spacer6";
            this.spacer6.Size = new System.Drawing.Size(326, 10);
            this.spacer6.TabIndex = 11;
            this.spacer6.TabStop = false;
            // 
            // fldEmail
            // 
            this.fldEmail._LabelText = "EMAIL";
            this.fldEmail._Value = "";
            this.fldEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldEmail.BackColor = System.Drawing.Color.White;
            this.fldEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEmail.Location = new System.Drawing.Point(7, 266);
            this.fldEmail.Margin = new System.Windows.Forms.Padding(0);
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(326, 42);
            this.fldEmail.TabIndex = 10;
            // 
            // spacer5
            // 
            this.spacer5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer5.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer5.Location = new System.Drawing.Point(7, 256);
            this.spacer5.Margin = new System.Windows.Forms.Padding(0);
            this.spacer5.Name = "spacer5";
            this.spacer5.Size = new System.Drawing.Size(326, 10);
            this.spacer5.TabIndex = 9;
            this.spacer5.TabStop = false;
            // 
            // fldMobile
            // 
            this.fldMobile._LabelText = "MOBILE";
            this.fldMobile._Value = "";
            this.fldMobile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobile.BackColor = System.Drawing.Color.White;
            this.fldMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobile.Location = new System.Drawing.Point(7, 214);
            this.fldMobile.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobile.Name = "fldMobile";
            this.fldMobile.Size = new System.Drawing.Size(326, 42);
            this.fldMobile.TabIndex = 8;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer4.Location = new System.Drawing.Point(7, 204);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(326, 10);
            this.spacer4.TabIndex = 7;
            this.spacer4.TabStop = false;
            // 
            // fldPhone
            // 
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Value = "";
            this.fldPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhone.BackColor = System.Drawing.Color.White;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.Location = new System.Drawing.Point(7, 162);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(326, 42);
            this.fldPhone.TabIndex = 6;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(7, 152);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(326, 10);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
            // 
            // fldBadge
            // 
            this.fldBadge._LabelText = "BADGE";
            this.fldBadge._Value = "";
            this.fldBadge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBadge.BackColor = System.Drawing.Color.White;
            this.fldBadge.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBadge.Location = new System.Drawing.Point(7, 110);
            this.fldBadge.Margin = new System.Windows.Forms.Padding(0);
            this.fldBadge.Name = "fldBadge";
            this.fldBadge.Size = new System.Drawing.Size(326, 42);
            this.fldBadge.TabIndex = 4;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(7, 100);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(326, 10);
            this.spacer2.TabIndex = 3;
            this.spacer2.TabStop = false;
            // 
            // fldCustomerName
            // 
            this.fldCustomerName._LabelText = "NAME";
            this.fldCustomerName._Value = "";
            this.fldCustomerName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomerName.BackColor = System.Drawing.Color.White;
            this.fldCustomerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCustomerName.Location = new System.Drawing.Point(7, 58);
            this.fldCustomerName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerName.Name = "fldCustomerName";
            this.fldCustomerName.Size = new System.Drawing.Size(326, 42);
            this.fldCustomerName.TabIndex = 2;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(7, 48);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(326, 10);
            this.spacer1.TabIndex = 1;
            this.spacer1.TabStop = false;
            // 
            // fldAccountNumber
            // 
            this.fldAccountNumber._LabelText = "ACCOUNT_NO";
            this.fldAccountNumber._Value = "";
            this.fldAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAccountNumber.BackColor = System.Drawing.Color.White;
            this.fldAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAccountNumber.Location = new System.Drawing.Point(7, 6);
            this.fldAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldAccountNumber.Name = "fldAccountNumber";
            this.fldAccountNumber.Size = new System.Drawing.Size(326, 42);
            this.fldAccountNumber.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 435);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(548, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(215, 4);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(117, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CustomerViewerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(550, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 32);
            this.Name = "CustomerViewerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CUSTOMER";
            this.Load += new System.EventHandler(this.CustomerViewerDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblDetails.ResumeLayout(false);
            this.tblPhotograph.ResumeLayout(false);
            this.pnlPhotographWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPhotograph)).EndInit();
            this.pnlLoyalty.ResumeLayout(false);
            this.pnlLoyalty.PerformLayout();
            this.pnlCustomerInfo.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblDetails;
        private System.Windows.Forms.TableLayoutPanel tblPhotograph;
        private System.Windows.Forms.PictureBox ctrlPhotograph;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private Windows.ButtonEx btnClose;
        private System.Windows.Forms.Panel pnlCustomerInfo;
        private global::ElteRio.Windows.TextBoxFieldReadOnly fldAccountNumber;
        private global::ElteRio.Windows.TextBoxFieldReadOnly fldCustomerName;
        private global::ElteRio.Windows.Spacer spacer1;
        private Windows.PanelEx pnlPhotographWrapper;
        private Windows.Spacer spacer2;
        private global::ElteRio.Windows.TextBoxFieldReadOnly fldBadge;
        private global::ElteRio.Windows.Spacer spacer3;
        private global::ElteRio.Windows.TextBoxFieldReadOnly fldPhone;
        private Windows.Spacer spacer4;
        private global::ElteRio.Windows.TextBoxFieldReadOnly fldMobile;
        private global::ElteRio.Windows.Spacer spacer5;
        private global::ElteRio.Windows.TextBoxFieldReadOnly fldEmail;
        private Windows.Spacer spacer6;
        private Windows.TextBoxFieldReadOnly fldCreditLimit;
        private Windows.PanelEx pnlLoyalty;
        private System.Windows.Forms.Label lblLoyaltyAmountCaption;
        private System.Windows.Forms.Label lblLoyaltyAmountValue;
        private global::ElteRio.Windows.SeparatorSmooth separatorSmooth1;
        private Windows.ButtonFlat btnConsumeLoyaltyAmount;
        private global::ElteRio.Windows.Spacer spacer7;
        private global::ElteRio.Windows.TextBoxFieldReadOnly fldLoyaltyPoints;
        private global::ElteRio.Windows.NumericBox nudConsumeAmount;
        private System.Windows.Forms.Label lblLoyaltyPointsValue;
        private System.Windows.Forms.Label lblLoyaltyPointsCaption;
        private global::ElteRio.Windows.SeparatorSmooth separatorSmooth2;
        private Windows.Spacer spacer8;
    }
}
