namespace ElteRio.LinkedPOS
{
    partial class DbSettingsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSettingsDialog));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabDbSettings = new System.Windows.Forms.TabPage();
            this.pnlDbSettings = new ElteRio.Windows.PanelEx();
            this.tblDbSettings = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.ctrlDbConnection = new ElteRio.Windows.DbConnectionControl();
            this.pnlHeadOfficeUrlWrapper = new ElteRio.Windows.PanelEx();
            this.fldHeadOfficeWebsite = new ElteRio.Windows.TextBoxField();
            this.tabDbBacup = new System.Windows.Forms.TabPage();
            this.pnlDbBackup = new ElteRio.Windows.PanelEx();
            this.pnlAutoBackupSettings = new ElteRio.Windows.PanelEx();
            this.btnBackupNow = new ElteRio.Windows.ButtonEx();
            this.cboBackupAfterSlectedTime = new System.Windows.Forms.ComboBox();
            this.rbBackupAfterSlectedTime = new ElteRio.Windows.RadioButtonEx();
            this.cboBackupBeforeSlectedTime = new System.Windows.Forms.ComboBox();
            this.rbBackupBeforeSlectedTime = new ElteRio.Windows.RadioButtonEx();
            this.rbBackupEveryTime = new ElteRio.Windows.RadioButtonEx();
            this.separator3 = new ElteRio.Windows.Separator();
            this.cboBackupDay = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.cboBackupSchedule = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldBackupDirectory = new ElteRio.Windows.BrowseField();
            this.cbAutoBackup = new ElteRio.Windows.CheckBoxEx();
            this.tabBranch = new System.Windows.Forms.TabPage();
            this.pnlService = new ElteRio.Windows.PanelEx();
            this.btnStopService = new ElteRio.Windows.ButtonEx();
            this.btnStartService = new ElteRio.Windows.ButtonEx();
            this.btnInstallLinkedPOSService = new ElteRio.Windows.ButtonEx();
            this.pnlBranch = new ElteRio.Windows.PanelEx();
            this.fldBranch = new ElteRio.Windows.BrowseField();
            this.timerServiceMonitor = new System.Windows.Forms.Timer(this.components);
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabDbSettings.SuspendLayout();
            this.pnlDbSettings.SuspendLayout();
            this.tblDbSettings.SuspendLayout();
            this.pnlHeadOfficeUrlWrapper.SuspendLayout();
            this.tabDbBacup.SuspendLayout();
            this.pnlDbBackup.SuspendLayout();
            this.pnlAutoBackupSettings.SuspendLayout();
            this.tabBranch.SuspendLayout();
            this.pnlService.SuspendLayout();
            this.pnlBranch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(4);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(473, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(473, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "DATABASE SETTINGS";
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
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(473, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(114, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(239, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabDbSettings);
            this.ctrlTab.Controls.Add(this.tabDbBacup);
            this.ctrlTab.Controls.Add(this.tabBranch);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(125, 35);
            this.ctrlTab.Location = new System.Drawing.Point(3, 33);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(467, 499);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 3;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabDbSettings
            // 
            this.tabDbSettings.Controls.Add(this.pnlDbSettings);
            this.tabDbSettings.Location = new System.Drawing.Point(4, 39);
            this.tabDbSettings.Name = "tabDbSettings";
            this.tabDbSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabDbSettings.Size = new System.Drawing.Size(459, 456);
            this.tabDbSettings.TabIndex = 0;
            this.tabDbSettings.Text = "DATABASE";
            this.tabDbSettings.UseVisualStyleBackColor = true;
            // 
            // pnlDbSettings
            // 
            this.pnlDbSettings.Controls.Add(this.tblDbSettings);
            this.pnlDbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDbSettings.Location = new System.Drawing.Point(3, 3);
            this.pnlDbSettings.Name = "pnlDbSettings";
            this.pnlDbSettings.Size = new System.Drawing.Size(453, 450);
            this.pnlDbSettings.TabIndex = 2;
            // 
            // tblDbSettings
            // 
            this.tblDbSettings.ColumnCount = 1;
            this.tblDbSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDbSettings.Controls.Add(this.ctrlDbConnection, 0, 0);
            this.tblDbSettings.Controls.Add(this.pnlHeadOfficeUrlWrapper, 0, 1);
            this.tblDbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDbSettings.Location = new System.Drawing.Point(6, 6);
            this.tblDbSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tblDbSettings.Name = "tblDbSettings";
            this.tblDbSettings.RowCount = 2;
            this.tblDbSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDbSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tblDbSettings.Size = new System.Drawing.Size(441, 438);
            this.tblDbSettings.TabIndex = 0;
            // 
            // ctrlDbConnection
            // 
            this.ctrlDbConnection._AllowChangingAuthenticationType = true;
            this.ctrlDbConnection._AllowChangingDBMSServer = true;
            this.ctrlDbConnection._AllowChangingDBMSType = true;
            this.ctrlDbConnection.DbHost = "dbserver.example";
            this.ctrlDbConnection.DbPassword = "";
            this.ctrlDbConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDbConnection.Location = new System.Drawing.Point(0, 0);
            this.ctrlDbConnection.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDbConnection.Name = "ctrlDbConnection";
            this.ctrlDbConnection.SelectedServerInstance = "";
            this.ctrlDbConnection.Size = new System.Drawing.Size(441, 376);
            this.ctrlDbConnection.SqlServerInstances = ((System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>>)(resources.GetObject("ctrlDbConnection.SqlServerInstances")));
            this.ctrlDbConnection.TabIndex = 3;
            // 
            // pnlHeadOfficeUrlWrapper
            // 
            this.pnlHeadOfficeUrlWrapper.Controls.Add(this.fldHeadOfficeWebsite);
            this.pnlHeadOfficeUrlWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeadOfficeUrlWrapper.Location = new System.Drawing.Point(3, 379);
            this.pnlHeadOfficeUrlWrapper.Name = "pnlHeadOfficeUrlWrapper";
            this.pnlHeadOfficeUrlWrapper.Size = new System.Drawing.Size(435, 56);
            this.pnlHeadOfficeUrlWrapper.TabIndex = 4;
            // 
            // fldHeadOfficeWebsite
            // 
            this.fldHeadOfficeWebsite._AllowedCahracters = "";
            this.fldHeadOfficeWebsite._BorderBottom = false;
            this.fldHeadOfficeWebsite._LabelText = "HEAD_OFFICE_URL";
            this.fldHeadOfficeWebsite._Mandatory = false;
            this.fldHeadOfficeWebsite._NotAllowedCahracters = "";
            this.fldHeadOfficeWebsite._ReadOnly = false;
            this.fldHeadOfficeWebsite._Value = "";
            this.fldHeadOfficeWebsite._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldHeadOfficeWebsite._ValueMaxLength = 100;
            this.fldHeadOfficeWebsite._ValueMinLength = 0;
            this.fldHeadOfficeWebsite._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldHeadOfficeWebsite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldHeadOfficeWebsite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldHeadOfficeWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHeadOfficeWebsite.IsInputTranslateable = true;
            this.fldHeadOfficeWebsite.Location = new System.Drawing.Point(6, 6);
            this.fldHeadOfficeWebsite.Margin = new System.Windows.Forms.Padding(0);
            this.fldHeadOfficeWebsite.Name = "fldHeadOfficeWebsite";
            this.fldHeadOfficeWebsite.Size = new System.Drawing.Size(423, 40);
            this.fldHeadOfficeWebsite.TabIndex = 5;
            // 
            // tabDbBacup
            // 
            this.tabDbBacup.Controls.Add(this.pnlDbBackup);
            this.tabDbBacup.Location = new System.Drawing.Point(4, 39);
            this.tabDbBacup.Name = "tabDbBacup";
            this.tabDbBacup.Padding = new System.Windows.Forms.Padding(3);
            this.tabDbBacup.Size = new System.Drawing.Size(459, 456);
            this.tabDbBacup.TabIndex = 1;
            this.tabDbBacup.Text = "BACKUP";
            this.tabDbBacup.UseVisualStyleBackColor = true;
            // 
            // pnlDbBackup
            // 
            this.pnlDbBackup.Controls.Add(this.pnlAutoBackupSettings);
            this.pnlDbBackup.Controls.Add(this.cbAutoBackup);
            this.pnlDbBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDbBackup.Location = new System.Drawing.Point(3, 3);
            this.pnlDbBackup.Name = "pnlDbBackup";
            this.pnlDbBackup.Padding = new System.Windows.Forms.Padding(10);
            this.pnlDbBackup.Size = new System.Drawing.Size(453, 450);
            this.pnlDbBackup.TabIndex = 0;
            // 
            // pnlAutoBackupSettings
            // 
            this.pnlAutoBackupSettings.Controls.Add(this.btnBackupNow);
            this.pnlAutoBackupSettings.Controls.Add(this.cboBackupAfterSlectedTime);
            this.pnlAutoBackupSettings.Controls.Add(this.rbBackupAfterSlectedTime);
            this.pnlAutoBackupSettings.Controls.Add(this.cboBackupBeforeSlectedTime);
            this.pnlAutoBackupSettings.Controls.Add(this.rbBackupBeforeSlectedTime);
            this.pnlAutoBackupSettings.Controls.Add(this.rbBackupEveryTime);
            this.pnlAutoBackupSettings.Controls.Add(this.separator3);
            this.pnlAutoBackupSettings.Controls.Add(this.cboBackupDay);
            this.pnlAutoBackupSettings.Controls.Add(this.separator2);
            this.pnlAutoBackupSettings.Controls.Add(this.cboBackupSchedule);
            this.pnlAutoBackupSettings.Controls.Add(this.separator1);
            this.pnlAutoBackupSettings.Controls.Add(this.fldBackupDirectory);
            this.pnlAutoBackupSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAutoBackupSettings.Enabled = false;
            this.pnlAutoBackupSettings.Location = new System.Drawing.Point(13, 36);
            this.pnlAutoBackupSettings.Name = "pnlAutoBackupSettings";
            this.pnlAutoBackupSettings.Padding = new System.Windows.Forms.Padding(10);
            this.pnlAutoBackupSettings.Size = new System.Drawing.Size(427, 346);
            this.pnlAutoBackupSettings.TabIndex = 1;
            // 
            // btnBackupNow
            // 
            this.btnBackupNow.DisplayText = "";
            this.btnBackupNow.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnBackupNow.Location = new System.Drawing.Point(235, 296);
            this.btnBackupNow.Name = "btnBackupNow";
            this.btnBackupNow.Size = new System.Drawing.Size(158, 34);
            this.btnBackupNow.TabIndex = 2;
            this.btnBackupNow.Text = "BACKUP_NOW";
            this.btnBackupNow.UseVisualStyleBackColor = true;
            this.btnBackupNow.Click += new System.EventHandler(this.btnBackupNow_Click);
            // 
            // cboBackupAfterSlectedTime
            // 
            this.cboBackupAfterSlectedTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBackupAfterSlectedTime.Enabled = false;
            this.cboBackupAfterSlectedTime.FormattingEnabled = true;
            this.cboBackupAfterSlectedTime.Location = new System.Drawing.Point(235, 242);
            this.cboBackupAfterSlectedTime.Name = "cboBackupAfterSlectedTime";
            this.cboBackupAfterSlectedTime.Size = new System.Drawing.Size(158, 25);
            this.cboBackupAfterSlectedTime.TabIndex = 16;
            // 
            // rbBackupAfterSlectedTime
            // 
            this.rbBackupAfterSlectedTime.AutoSize = true;
            this.rbBackupAfterSlectedTime.Location = new System.Drawing.Point(32, 241);
            this.rbBackupAfterSlectedTime.Name = "rbBackupAfterSlectedTime";
            this.rbBackupAfterSlectedTime.Size = new System.Drawing.Size(123, 23);
            this.rbBackupAfterSlectedTime.TabIndex = 15;
            this.rbBackupAfterSlectedTime.Text = "BACKUP_AFTER";
            this.rbBackupAfterSlectedTime.UseVisualStyleBackColor = true;
            this.rbBackupAfterSlectedTime.CheckedChanged += new System.EventHandler(this.BackupTime_CheckChanged);
            // 
            // cboBackupBeforeSlectedTime
            // 
            this.cboBackupBeforeSlectedTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBackupBeforeSlectedTime.Enabled = false;
            this.cboBackupBeforeSlectedTime.FormattingEnabled = true;
            this.cboBackupBeforeSlectedTime.Location = new System.Drawing.Point(235, 206);
            this.cboBackupBeforeSlectedTime.Name = "cboBackupBeforeSlectedTime";
            this.cboBackupBeforeSlectedTime.Size = new System.Drawing.Size(158, 25);
            this.cboBackupBeforeSlectedTime.TabIndex = 14;
            // 
            // rbBackupBeforeSlectedTime
            // 
            this.rbBackupBeforeSlectedTime.AutoSize = true;
            this.rbBackupBeforeSlectedTime.Location = new System.Drawing.Point(32, 209);
            this.rbBackupBeforeSlectedTime.Name = "rbBackupBeforeSlectedTime";
            this.rbBackupBeforeSlectedTime.Size = new System.Drawing.Size(133, 23);
            this.rbBackupBeforeSlectedTime.TabIndex = 13;
            this.rbBackupBeforeSlectedTime.Text = "BACKUP_BEFORE";
            this.rbBackupBeforeSlectedTime.UseVisualStyleBackColor = true;
            this.rbBackupBeforeSlectedTime.CheckedChanged += new System.EventHandler(this.BackupTime_CheckChanged);
            // 
            // rbBackupEveryTime
            // 
            this.rbBackupEveryTime.AutoSize = true;
            this.rbBackupEveryTime.Checked = true;
            this.rbBackupEveryTime.Location = new System.Drawing.Point(32, 177);
            this.rbBackupEveryTime.Name = "rbBackupEveryTime";
            this.rbBackupEveryTime.Size = new System.Drawing.Size(161, 23);
            this.rbBackupEveryTime.TabIndex = 12;
            this.rbBackupEveryTime.TabStop = true;
            this.rbBackupEveryTime.Text = "BACKUP_EVERY_TIME";
            this.rbBackupEveryTime.UseVisualStyleBackColor = true;
            this.rbBackupEveryTime.CheckedChanged += new System.EventHandler(this.BackupTime_CheckChanged);
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(13, 161);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(401, 3);
            this.separator3.TabIndex = 11;
            this.separator3.TabStop = false;
            // 
            // cboBackupDay
            // 
            this.cboBackupDay._AllowNewValues = false;
            this.cboBackupDay._LabelText = "BACKUP_DAY";
            this.cboBackupDay._Mandatory = false;
            this.cboBackupDay._ReadOnly = false;
            this.cboBackupDay._SelectedIndex = -1;
            this.cboBackupDay._SelectedText = "";
            this.cboBackupDay._SelectedValue = int.MinValue;
            this.cboBackupDay._Sorted = false;
            this.cboBackupDay._ValueMaxLength = 100;
            this.cboBackupDay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboBackupDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboBackupDay.Location = new System.Drawing.Point(13, 114);
            this.cboBackupDay.Margin = new System.Windows.Forms.Padding(0);
            this.cboBackupDay.Name = "cboBackupDay";
            this.cboBackupDay.Size = new System.Drawing.Size(401, 47);
            this.cboBackupDay.TabIndex = 10;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(13, 111);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(401, 3);
            this.separator2.TabIndex = 9;
            this.separator2.TabStop = false;
            // 
            // cboBackupSchedule
            // 
            this.cboBackupSchedule._AllowNewValues = false;
            this.cboBackupSchedule._LabelText = "BACKUP_SCHEDULE";
            this.cboBackupSchedule._Mandatory = false;
            this.cboBackupSchedule._ReadOnly = false;
            this.cboBackupSchedule._SelectedIndex = -1;
            this.cboBackupSchedule._SelectedText = "";
            this.cboBackupSchedule._SelectedValue = int.MinValue;
            this.cboBackupSchedule._Sorted = true;
            this.cboBackupSchedule._ValueMaxLength = 100;
            this.cboBackupSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboBackupSchedule.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboBackupSchedule.Location = new System.Drawing.Point(13, 64);
            this.cboBackupSchedule.Margin = new System.Windows.Forms.Padding(0);
            this.cboBackupSchedule.Name = "cboBackupSchedule";
            this.cboBackupSchedule.Size = new System.Drawing.Size(401, 47);
            this.cboBackupSchedule.TabIndex = 8;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(13, 59);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(401, 5);
            this.separator1.TabIndex = 7;
            this.separator1.TabStop = false;
            // 
            // fldBackupDirectory
            // 
            this.fldBackupDirectory._LabelText = "BACKUP_DIRECTORY";
            this.fldBackupDirectory._Mandatory = false;
            this.fldBackupDirectory._ReadOnly = false;
            this.fldBackupDirectory._Value = "";
            this.fldBackupDirectory._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBackupDirectory._ValueId = null;
            this.fldBackupDirectory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBackupDirectory.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBackupDirectory.Location = new System.Drawing.Point(13, 13);
            this.fldBackupDirectory.Margin = new System.Windows.Forms.Padding(0);
            this.fldBackupDirectory.Name = "fldBackupDirectory";
            this.fldBackupDirectory.Size = new System.Drawing.Size(401, 46);
            this.fldBackupDirectory.TabIndex = 6;
            this.fldBackupDirectory._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldBackupDirectory__OnBrowseClick);
            // 
            // cbAutoBackup
            // 
            this.cbAutoBackup.AutoSize = true;
            this.cbAutoBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbAutoBackup.Location = new System.Drawing.Point(13, 13);
            this.cbAutoBackup.Name = "cbAutoBackup";
            this.cbAutoBackup.Size = new System.Drawing.Size(427, 23);
            this.cbAutoBackup.TabIndex = 0;
            this.cbAutoBackup.Text = "AUTO_BACKUP";
            this.cbAutoBackup.UseVisualStyleBackColor = true;
            this.cbAutoBackup.CheckedChanged += new System.EventHandler(this.cbEnableDatabaseBackup_CheckedChanged);
            // 
            // tabBranch
            // 
            this.tabBranch.Controls.Add(this.pnlService);
            this.tabBranch.Controls.Add(this.pnlBranch);
            this.tabBranch.Location = new System.Drawing.Point(4, 39);
            this.tabBranch.Name = "tabBranch";
            this.tabBranch.Padding = new System.Windows.Forms.Padding(10);
            this.tabBranch.Size = new System.Drawing.Size(459, 456);
            this.tabBranch.TabIndex = 2;
            this.tabBranch.Text = "BRANCH";
            this.tabBranch.UseVisualStyleBackColor = true;
            // 
            // pnlService
            // 
            this.pnlService.Controls.Add(this.btnStopService);
            this.pnlService.Controls.Add(this.btnStartService);
            this.pnlService.Controls.Add(this.btnInstallLinkedPOSService);
            this.pnlService.Location = new System.Drawing.Point(10, 97);
            this.pnlService.Name = "pnlService";
            this.pnlService.Size = new System.Drawing.Size(439, 110);
            this.pnlService.TabIndex = 2;
            // 
            // btnStopService
            // 
            this.btnStopService.DisplayText = "";
            this.btnStopService.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnStopService.Location = new System.Drawing.Point(222, 58);
            this.btnStopService.Name = "btnStopService";
            this.btnStopService.Size = new System.Drawing.Size(156, 34);
            this.btnStopService.TabIndex = 2;
            this.btnStopService.Text = "STOP_SERVICE";
            this.btnStopService.UseVisualStyleBackColor = true;
            this.btnStopService.Click += new System.EventHandler(this.btnStopService_Click);
            // 
            // btnStartService
            // 
            this.btnStartService.DisplayText = "";
            this.btnStartService.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnStartService.Location = new System.Drawing.Point(60, 58);
            this.btnStartService.Name = "btnStartService";
            this.btnStartService.Size = new System.Drawing.Size(156, 34);
            this.btnStartService.TabIndex = 1;
            this.btnStartService.Text = "START_SERVICE";
            this.btnStartService.UseVisualStyleBackColor = true;
            this.btnStartService.Click += new System.EventHandler(this.btnStartService_Click);
            // 
            // btnInstallLinkedPOSService
            // 
            this.btnInstallLinkedPOSService.DisplayText = "";
            this.btnInstallLinkedPOSService.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnInstallLinkedPOSService.Location = new System.Drawing.Point(60, 9);
            this.btnInstallLinkedPOSService.Name = "btnInstallLinkedPOSService";
            this.btnInstallLinkedPOSService.Size = new System.Drawing.Size(318, 34);
            this.btnInstallLinkedPOSService.TabIndex = 0;
            this.btnInstallLinkedPOSService.Text = "INSTALL_LINKEDPOS_SERVICE";
            this.btnInstallLinkedPOSService.UseVisualStyleBackColor = true;
            this.btnInstallLinkedPOSService.Click += new System.EventHandler(this.btnInstallLinkedPOSService_Click);
            // 
            // pnlBranch
            // 
            this.pnlBranch.Controls.Add(this.fldBranch);
            this.pnlBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBranch.Location = new System.Drawing.Point(10, 10);
            this.pnlBranch.Name = "pnlBranch";
            this.pnlBranch.Padding = new System.Windows.Forms.Padding(10);
            this.pnlBranch.Size = new System.Drawing.Size(439, 72);
            this.pnlBranch.TabIndex = 1;
            // 
            // fldBranch
            // 
            this.fldBranch._LabelText = "BRANCH";
            this.fldBranch._Mandatory = false;
            this.fldBranch._ReadOnly = false;
            this.fldBranch._Value = "";
            this.fldBranch._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBranch._ValueId = null;
            this.fldBranch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBranch.Location = new System.Drawing.Point(13, 13);
            this.fldBranch.Margin = new System.Windows.Forms.Padding(0);
            this.fldBranch.Name = "fldBranch";
            this.fldBranch.Size = new System.Drawing.Size(413, 46);
            this.fldBranch.TabIndex = 7;
            this.fldBranch._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldBranch__OnBrowseClick);
            // 
            // timerServiceMonitor
            // 
            this.timerServiceMonitor.Enabled = true;
            this.timerServiceMonitor.Interval = 1000;
            this.timerServiceMonitor.Tick += new System.EventHandler(this.timerServiceMonitor_Tick);
            // 
            // DbSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(475, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 32);
            this.Name = "DbSettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DATABASE SETTINGS";
            this.Load += new System.EventHandler(this.DbSettingsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabDbSettings.ResumeLayout(false);
            this.pnlDbSettings.ResumeLayout(false);
            this.tblDbSettings.ResumeLayout(false);
            this.pnlHeadOfficeUrlWrapper.ResumeLayout(false);
            this.tabDbBacup.ResumeLayout(false);
            this.pnlDbBackup.ResumeLayout(false);
            this.pnlDbBackup.PerformLayout();
            this.pnlAutoBackupSettings.ResumeLayout(false);
            this.pnlAutoBackupSettings.PerformLayout();
            this.tabBranch.ResumeLayout(false);
            this.pnlService.ResumeLayout(false);
            this.pnlBranch.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.PanelEx pnlDbSettings;
        private ElteRio.Windows.DbConnectionControl ctrlDbConnection;
        private ElteRio.Windows.PanelEx pnlHeadOfficeUrlWrapper;
        private ElteRio.Windows.TextBoxField fldHeadOfficeWebsite;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblDbSettings;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabDbSettings;
        private System.Windows.Forms.TabPage tabDbBacup;
        private ElteRio.Windows.PanelEx pnlDbBackup;
        private ElteRio.Windows.CheckBoxEx cbAutoBackup;
        private ElteRio.Windows.PanelEx pnlAutoBackupSettings;
        private ElteRio.Windows.ComboBoxInt32ValueField cboBackupSchedule;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.BrowseField fldBackupDirectory;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.ComboBoxInt32ValueField cboBackupDay;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.RadioButtonEx rbBackupEveryTime;
        private ElteRio.Windows.RadioButtonEx rbBackupBeforeSlectedTime;
        private ElteRio.Windows.RadioButtonEx rbBackupAfterSlectedTime;
        private System.Windows.Forms.ComboBox cboBackupAfterSlectedTime;
        private System.Windows.Forms.ComboBox cboBackupBeforeSlectedTime;
        private System.Windows.Forms.TabPage tabBranch;
        private ElteRio.Windows.PanelEx pnlBranch;
        private ElteRio.Windows.BrowseField fldBranch;
        private ElteRio.Windows.PanelEx pnlService;
        private ElteRio.Windows.ButtonEx btnInstallLinkedPOSService;
        private ElteRio.Windows.ButtonEx btnStartService;
        private ElteRio.Windows.ButtonEx btnStopService;
        private System.Windows.Forms.Timer timerServiceMonitor;
        private ElteRio.Windows.ButtonEx btnBackupNow;
    }
}
