namespace ElteRio.LinkedPOS
{
    partial class PinCodeLoginDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PinCodeLoginDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlScreen = new System.Windows.Forms.Panel();
            this.txtScreen = new ElteRio.Windows.TextBoxEx();
            this.pnlKeyPad = new System.Windows.Forms.Panel();
            this.tblKeyPad = new System.Windows.Forms.TableLayoutPanel();
            this.btn0 = new ElteRio.Windows.ButtonEx();
            this.btn9 = new ElteRio.Windows.ButtonEx();
            this.btn8 = new ElteRio.Windows.ButtonEx();
            this.btn7 = new ElteRio.Windows.ButtonEx();
            this.btn6 = new ElteRio.Windows.ButtonEx();
            this.btn5 = new ElteRio.Windows.ButtonEx();
            this.btn4 = new ElteRio.Windows.ButtonEx();
            this.btn3 = new ElteRio.Windows.ButtonEx();
            this.btn2 = new ElteRio.Windows.ButtonEx();
            this.btn1 = new ElteRio.Windows.ButtonEx();
            this.btnEnter = new ElteRio.Windows.ButtonFlat();
            this.btnClear = new ElteRio.Windows.ButtonFlat();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.pnlOtherSignInOptions = new System.Windows.Forms.Panel();
            this.tblOtherSignInOptions = new System.Windows.Forms.TableLayoutPanel();
            this.linkSignIn = new System.Windows.Forms.LinkLabel();
            this.btnSignIn = new System.Windows.Forms.Button();
            this.lblFace = new System.Windows.Forms.LinkLabel();
            this.btnFace = new System.Windows.Forms.Button();
            this.btnFinger = new System.Windows.Forms.Button();
            this.lblFinger = new System.Windows.Forms.LinkLabel();
            this.btnMSC = new System.Windows.Forms.Button();
            this.lblMSC = new System.Windows.Forms.LinkLabel();
            this.timerHighlighter = new System.Windows.Forms.Timer(this.components);
            this.tblMain.SuspendLayout();
            this.pnlScreen.SuspendLayout();
            this.pnlKeyPad.SuspendLayout();
            this.tblKeyPad.SuspendLayout();
            this.pnlOtherSignInOptions.SuspendLayout();
            this.tblOtherSignInOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlScreen, 0, 1);
            this.tblMain.Controls.Add(this.pnlKeyPad, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlOtherSignInOptions, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblMain.Size = new System.Drawing.Size(398, 525);
            this.tblMain.TabIndex = 0;
            // 
            // pnlScreen
            // 
            this.pnlScreen.Controls.Add(this.txtScreen);
            this.pnlScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScreen.Location = new System.Drawing.Point(3, 38);
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.Padding = new System.Windows.Forms.Padding(25);
            this.pnlScreen.Size = new System.Drawing.Size(392, 94);
            this.pnlScreen.TabIndex = 0;
            // 
            // txtScreen
            // 
            this.txtScreen.BackColor = System.Drawing.SystemColors.Control;
            this.txtScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScreen.Enabled = false;
            this.txtScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScreen.Location = new System.Drawing.Point(25, 25);
            this.txtScreen.Name = "txtScreen";
            this.txtScreen.PasswordChar = '*';
            this.txtScreen.Size = new System.Drawing.Size(342, 49);
            this.txtScreen.TabIndex = 0;
            this.txtScreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlKeyPad
            // 
            this.pnlKeyPad.Controls.Add(this.tblKeyPad);
            this.pnlKeyPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKeyPad.Location = new System.Drawing.Point(3, 138);
            this.pnlKeyPad.Name = "pnlKeyPad";
            this.pnlKeyPad.Padding = new System.Windows.Forms.Padding(20, 20, 20, 5);
            this.pnlKeyPad.Size = new System.Drawing.Size(392, 319);
            this.pnlKeyPad.TabIndex = 1;
            // 
            // tblKeyPad
            // 
            this.tblKeyPad.ColumnCount = 3;
            this.tblKeyPad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblKeyPad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tblKeyPad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tblKeyPad.Controls.Add(this.btn0, 1, 3);
            this.tblKeyPad.Controls.Add(this.btn9, 2, 2);
            this.tblKeyPad.Controls.Add(this.btn8, 1, 2);
            this.tblKeyPad.Controls.Add(this.btn7, 0, 2);
            this.tblKeyPad.Controls.Add(this.btn6, 2, 1);
            this.tblKeyPad.Controls.Add(this.btn5, 1, 1);
            this.tblKeyPad.Controls.Add(this.btn4, 0, 1);
            this.tblKeyPad.Controls.Add(this.btn3, 2, 0);
            this.tblKeyPad.Controls.Add(this.btn2, 1, 0);
            this.tblKeyPad.Controls.Add(this.btn1, 0, 0);
            this.tblKeyPad.Controls.Add(this.btnEnter, 0, 3);
            this.tblKeyPad.Controls.Add(this.btnClear, 2, 3);
            this.tblKeyPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblKeyPad.Location = new System.Drawing.Point(20, 20);
            this.tblKeyPad.Name = "tblKeyPad";
            this.tblKeyPad.RowCount = 4;
            this.tblKeyPad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblKeyPad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblKeyPad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblKeyPad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblKeyPad.Size = new System.Drawing.Size(352, 294);
            this.tblKeyPad.TabIndex = 0;
            // 
            // btn0
            // 
            this.btn0.DisplayText = "";
            this.btn0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn0.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0.Location = new System.Drawing.Point(127, 229);
            this.btn0.Margin = new System.Windows.Forms.Padding(10);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(97, 55);
            this.btn0.TabIndex = 9;
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = true;
            this.btn0.Click += new System.EventHandler(this.btn0_Click);
            // 
            // btn9
            // 
            this.btn9.DisplayText = "";
            this.btn9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn9.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn9.Location = new System.Drawing.Point(244, 156);
            this.btn9.Margin = new System.Windows.Forms.Padding(10);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(98, 53);
            this.btn9.TabIndex = 8;
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = true;
            this.btn9.Click += new System.EventHandler(this.btn9_Click);
            // 
            // btn8
            // 
            this.btn8.DisplayText = "";
            this.btn8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn8.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn8.Location = new System.Drawing.Point(127, 156);
            this.btn8.Margin = new System.Windows.Forms.Padding(10);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(97, 53);
            this.btn8.TabIndex = 7;
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = true;
            this.btn8.Click += new System.EventHandler(this.btn8_Click);
            // 
            // btn7
            // 
            this.btn7.DisplayText = "";
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7.Location = new System.Drawing.Point(10, 156);
            this.btn7.Margin = new System.Windows.Forms.Padding(10);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(97, 53);
            this.btn7.TabIndex = 6;
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = true;
            this.btn7.Click += new System.EventHandler(this.btn7_Click);
            // 
            // btn6
            // 
            this.btn6.DisplayText = "";
            this.btn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn6.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6.Location = new System.Drawing.Point(244, 83);
            this.btn6.Margin = new System.Windows.Forms.Padding(10);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(98, 53);
            this.btn6.TabIndex = 5;
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.btn6_Click);
            // 
            // btn5
            // 
            this.btn5.DisplayText = "";
            this.btn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5.Location = new System.Drawing.Point(127, 83);
            this.btn5.Margin = new System.Windows.Forms.Padding(10);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(97, 53);
            this.btn5.TabIndex = 4;
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = true;
            this.btn5.Click += new System.EventHandler(this.btn5_Click);
            // 
            // btn4
            // 
            this.btn4.DisplayText = "";
            this.btn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn4.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4.Location = new System.Drawing.Point(10, 83);
            this.btn4.Margin = new System.Windows.Forms.Padding(10);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(97, 53);
            this.btn4.TabIndex = 3;
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.btn4_Click);
            // 
            // btn3
            // 
            this.btn3.DisplayText = "";
            this.btn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn3.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn3.Location = new System.Drawing.Point(244, 10);
            this.btn3.Margin = new System.Windows.Forms.Padding(10);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(98, 53);
            this.btn3.TabIndex = 2;
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2.DisplayText = "";
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.Location = new System.Drawing.Point(127, 10);
            this.btn2.Margin = new System.Windows.Forms.Padding(10);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(97, 53);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.DisplayText = "";
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Location = new System.Drawing.Point(10, 10);
            this.btn1.Margin = new System.Windows.Forms.Padding(10);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(97, 53);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btnEnter
            // 
            this.btnEnter._BorderRadius = 10;
            this.btnEnter._ButtonType = ElteRio.Windows.enButtonType.Info;
            this.btnEnter._DisplayText = "";
            this.btnEnter._WrapText = false;
            this.btnEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnter.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnEnter.Location = new System.Drawing.Point(10, 229);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(10);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(97, 55);
            this.btnEnter.TabIndex = 10;
            this.btnEnter.Text = "ENTER";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnClear
            // 
            this.btnClear._BorderRadius = 10;
            this.btnClear._ButtonType = ElteRio.Windows.enButtonType.Warning;
            this.btnClear._DisplayText = "";
            this.btnClear._WrapText = false;
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClear.Location = new System.Drawing.Point(244, 229);
            this.btnClear.Margin = new System.Windows.Forms.Padding(10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(98, 55);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "CLEAR";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._DisplayText = "PIN_CODE";
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading._TranslationEnabled = false;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(398, 35);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "PIN_CODE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOtherSignInOptions
            // 
            this.pnlOtherSignInOptions.Controls.Add(this.tblOtherSignInOptions);
            this.pnlOtherSignInOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOtherSignInOptions.Location = new System.Drawing.Point(3, 463);
            this.pnlOtherSignInOptions.Name = "pnlOtherSignInOptions";
            this.pnlOtherSignInOptions.Size = new System.Drawing.Size(392, 59);
            this.pnlOtherSignInOptions.TabIndex = 3;
            // 
            // tblOtherSignInOptions
            // 
            this.tblOtherSignInOptions.ColumnCount = 4;
            this.tblOtherSignInOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblOtherSignInOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblOtherSignInOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblOtherSignInOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblOtherSignInOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblOtherSignInOptions.Controls.Add(this.linkSignIn, 0, 1);
            this.tblOtherSignInOptions.Controls.Add(this.btnSignIn, 0, 0);
            this.tblOtherSignInOptions.Controls.Add(this.lblFace, 3, 1);
            this.tblOtherSignInOptions.Controls.Add(this.btnFace, 3, 0);
            this.tblOtherSignInOptions.Controls.Add(this.btnFinger, 2, 0);
            this.tblOtherSignInOptions.Controls.Add(this.lblFinger, 2, 1);
            this.tblOtherSignInOptions.Controls.Add(this.btnMSC, 1, 0);
            this.tblOtherSignInOptions.Controls.Add(this.lblMSC, 1, 1);
            this.tblOtherSignInOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOtherSignInOptions.Location = new System.Drawing.Point(0, 0);
            this.tblOtherSignInOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tblOtherSignInOptions.Name = "tblOtherSignInOptions";
            this.tblOtherSignInOptions.RowCount = 2;
            this.tblOtherSignInOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOtherSignInOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblOtherSignInOptions.Size = new System.Drawing.Size(392, 59);
            this.tblOtherSignInOptions.TabIndex = 12;
            // 
            // linkSignIn
            // 
            this.linkSignIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkSignIn.Location = new System.Drawing.Point(1, 40);
            this.linkSignIn.Margin = new System.Windows.Forms.Padding(1);
            this.linkSignIn.Name = "linkSignIn";
            this.linkSignIn.Size = new System.Drawing.Size(96, 18);
            this.linkSignIn.TabIndex = 0;
            this.linkSignIn.TabStop = true;
            this.linkSignIn.Text = "SIGN_IN";
            this.linkSignIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkSignIn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSignIn_LinkClicked);
            // 
            // btnSignIn
            // 
            this.btnSignIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSignIn.FlatAppearance.BorderColor = System.Drawing.Color.Lime;
            this.btnSignIn.FlatAppearance.BorderSize = 0;
            this.btnSignIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignIn.Image = global::ElteRio.LinkedPOS.Properties.Resources.signin_32x32;
            this.btnSignIn.Location = new System.Drawing.Point(1, 1);
            this.btnSignIn.Margin = new System.Windows.Forms.Padding(1);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(96, 37);
            this.btnSignIn.TabIndex = 0;
            this.btnSignIn.UseVisualStyleBackColor = true;
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            // 
            // lblFace
            // 
            this.lblFace.AutoSize = true;
            this.lblFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFace.Enabled = false;
            this.lblFace.Location = new System.Drawing.Point(295, 40);
            this.lblFace.Margin = new System.Windows.Forms.Padding(1);
            this.lblFace.Name = "lblFace";
            this.lblFace.Size = new System.Drawing.Size(96, 18);
            this.lblFace.TabIndex = 4;
            this.lblFace.TabStop = true;
            this.lblFace.Text = "FACE";
            this.lblFace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFace.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFace_LinkClicked);
            // 
            // btnFace
            // 
            this.btnFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFace.Enabled = false;
            this.btnFace.FlatAppearance.BorderColor = System.Drawing.Color.Lime;
            this.btnFace.FlatAppearance.BorderSize = 0;
            this.btnFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFace.Image = global::ElteRio.LinkedPOS.Properties.Resources.face_32x32;
            this.btnFace.Location = new System.Drawing.Point(294, 0);
            this.btnFace.Margin = new System.Windows.Forms.Padding(0);
            this.btnFace.Name = "btnFace";
            this.btnFace.Size = new System.Drawing.Size(98, 39);
            this.btnFace.TabIndex = 5;
            this.btnFace.UseVisualStyleBackColor = true;
            this.btnFace.Click += new System.EventHandler(this.btnFace_Click);
            // 
            // btnFinger
            // 
            this.btnFinger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFinger.Enabled = false;
            this.btnFinger.FlatAppearance.BorderColor = System.Drawing.Color.Lime;
            this.btnFinger.FlatAppearance.BorderSize = 0;
            this.btnFinger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinger.Image = global::ElteRio.LinkedPOS.Properties.Resources.fingerprint_32x32;
            this.btnFinger.Location = new System.Drawing.Point(199, 3);
            this.btnFinger.Name = "btnFinger";
            this.btnFinger.Size = new System.Drawing.Size(92, 33);
            this.btnFinger.TabIndex = 6;
            this.btnFinger.UseVisualStyleBackColor = true;
            this.btnFinger.Click += new System.EventHandler(this.btnFinger_Click);
            // 
            // lblFinger
            // 
            this.lblFinger.AutoSize = true;
            this.lblFinger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFinger.Enabled = false;
            this.lblFinger.Location = new System.Drawing.Point(197, 40);
            this.lblFinger.Margin = new System.Windows.Forms.Padding(1);
            this.lblFinger.Name = "lblFinger";
            this.lblFinger.Size = new System.Drawing.Size(96, 18);
            this.lblFinger.TabIndex = 7;
            this.lblFinger.TabStop = true;
            this.lblFinger.Text = "FINGER";
            this.lblFinger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFinger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFinger_LinkClicked);
            // 
            // btnMSC
            // 
            this.btnMSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMSC.Enabled = false;
            this.btnMSC.FlatAppearance.BorderColor = System.Drawing.Color.Lime;
            this.btnMSC.FlatAppearance.BorderSize = 0;
            this.btnMSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMSC.Image = global::ElteRio.LinkedPOS.Properties.Resources.msc_32x32;
            this.btnMSC.Location = new System.Drawing.Point(101, 3);
            this.btnMSC.Name = "btnMSC";
            this.btnMSC.Size = new System.Drawing.Size(92, 33);
            this.btnMSC.TabIndex = 8;
            this.btnMSC.UseVisualStyleBackColor = true;
            this.btnMSC.Click += new System.EventHandler(this.btnMSC_Click);
            // 
            // lblMSC
            // 
            this.lblMSC.AutoSize = true;
            this.lblMSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMSC.Enabled = false;
            this.lblMSC.Location = new System.Drawing.Point(99, 40);
            this.lblMSC.Margin = new System.Windows.Forms.Padding(1);
            this.lblMSC.Name = "lblMSC";
            this.lblMSC.Size = new System.Drawing.Size(96, 18);
            this.lblMSC.TabIndex = 9;
            this.lblMSC.TabStop = true;
            this.lblMSC.Text = "MSC";
            this.lblMSC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMSC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMSC_LinkClicked);
            // 
            // timerHighlighter
            // 
            this.timerHighlighter.Enabled = true;
            this.timerHighlighter.Interval = 1000;
            this.timerHighlighter.Tick += new System.EventHandler(this.timerHighlighter_Tick);
            // 
            // PinCodeLoginDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 550);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PinCodeLoginDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PIN_CODE";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PinCodeLoginDialog_FormClosing);
            this.Load += new System.EventHandler(this.PinCodeLoginDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlScreen.ResumeLayout(false);
            this.pnlScreen.PerformLayout();
            this.pnlKeyPad.ResumeLayout(false);
            this.tblKeyPad.ResumeLayout(false);
            this.pnlOtherSignInOptions.ResumeLayout(false);
            this.tblOtherSignInOptions.ResumeLayout(false);
            this.tblOtherSignInOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlScreen;
        private ElteRio.Windows.TextBoxEx txtScreen;
        private System.Windows.Forms.Panel pnlKeyPad;
        private System.Windows.Forms.TableLayoutPanel tblKeyPad;
        private ElteRio.Windows.ButtonEx btn1;
        private ElteRio.Windows.ButtonEx btn0;
        private ElteRio.Windows.ButtonEx btn9;
        private ElteRio.Windows.ButtonEx btn8;
        private ElteRio.Windows.ButtonEx btn7;
        private ElteRio.Windows.ButtonEx btn6;
        private ElteRio.Windows.ButtonEx btn5;
        private ElteRio.Windows.ButtonEx btn4;
        private ElteRio.Windows.ButtonEx btn3;
        private ElteRio.Windows.ButtonEx btn2;
        private ElteRio.Windows.ButtonFlat btnEnter;
        private ElteRio.Windows.ButtonFlat btnClear;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.Panel pnlOtherSignInOptions;
        private System.Windows.Forms.TableLayoutPanel tblOtherSignInOptions;
        private System.Windows.Forms.LinkLabel linkSignIn;
        private System.Windows.Forms.Button btnSignIn;
        private System.Windows.Forms.LinkLabel lblFace;
        private System.Windows.Forms.Button btnFace;
        private System.Windows.Forms.Button btnFinger;
        private System.Windows.Forms.LinkLabel lblFinger;
        private System.Windows.Forms.Button btnMSC;
        private System.Windows.Forms.LinkLabel lblMSC;
        private System.Windows.Forms.Timer timerHighlighter;
    }
}
