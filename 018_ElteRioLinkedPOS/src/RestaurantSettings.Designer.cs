namespace ElteRio.LinkedPOS
{
    partial class RestaurantSettings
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
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.cbOnDeleteRestuItemSupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver = new ElteRio.Windows.CheckBoxEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen = new ElteRio.Windows.CheckBoxEx();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid = new ElteRio.Windows.CheckBoxEx();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.spacer5 = new ElteRio.Windows.Spacer();
            this.cbEnableRetaurantMenuSecurity = new ElteRio.Windows.CheckBoxEx();
            this.tblWarningDangerMinutes = new System.Windows.Forms.TableLayoutPanel();
            this.lblRestuOrderWarningWaitTime = new System.Windows.Forms.Label();
            this.fldRestuOrderWarningWaitTime = new ElteRio.Windows.NumericBox();
            this.fldRestuOrderDangerWaitTime = new ElteRio.Windows.NumericBox();
            this.lblRestuOrderDangerWaitTime = new System.Windows.Forms.Label();
            this.ctrlTabRestaurtantSettings = new ElteRio.Windows.TabControlEx();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.pnlGeneralSettings = new ElteRio.Windows.PanelEx();
            this.cbKeepTableOrdersPrivateToCreator = new ElteRio.Windows.CheckBoxEx();
            this.spacer7 = new ElteRio.Windows.Spacer();
            this.spacer6 = new ElteRio.Windows.Spacer();
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.tabKDS = new System.Windows.Forms.TabPage();
            this.pnlKDS = new ElteRio.Windows.PanelEx();
            this.lblNewOrderSound = new System.Windows.Forms.Label();
            this.tblNewOrderSound = new System.Windows.Forms.TableLayoutPanel();
            this.btnBrowseNewOrderSound = new System.Windows.Forms.Button();
            this.lblNewOrderSoundPath = new System.Windows.Forms.Label();
            this.btnPlayNewOrderSound = new System.Windows.Forms.Button();
            this.tblWarningSound = new System.Windows.Forms.TableLayoutPanel();
            this.lblWarningSound = new System.Windows.Forms.Label();
            this.btnBrowseWarningSound = new System.Windows.Forms.Button();
            this.lblWarningSoundPath = new System.Windows.Forms.Label();
            this.btnPlayWarningSound = new System.Windows.Forms.Button();
            this.tblDangerSound = new System.Windows.Forms.TableLayoutPanel();
            this.lblDangerSound = new System.Windows.Forms.Label();
            this.btnBrowseDangerSound = new System.Windows.Forms.Button();
            this.lblDangerSoundPath = new System.Windows.Forms.Label();
            this.btnPlayDangerSound = new System.Windows.Forms.Button();
            this.btnEraseNewOrderSound = new System.Windows.Forms.Button();
            this.btnEraseWarningSound = new System.Windows.Forms.Button();
            this.btnEraseDangerSound = new System.Windows.Forms.Button();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.spacer8 = new ElteRio.Windows.Spacer();
            this.cbOnAddingModifierAskForQuantity = new ElteRio.Windows.CheckBoxEx();
            this.tblWarningDangerMinutes.SuspendLayout();
            this.tblDangerSound.SuspendLayout();
            this.tblWarningSound.SuspendLayout();
            this.tblNewOrderSound.SuspendLayout();
            this.ctrlTabRestaurtantSettings.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.pnlGeneralSettings.SuspendLayout();
            this.tabKDS.SuspendLayout();
            this.pnlKDS.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbOnDeleteRestuOrderSupervisorOverrideRequired
            // 
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.AutoSize = true;
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.Location = new System.Drawing.Point(13, 103);
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.Name = "cbOnDeleteRestuOrderSupervisorOverrideRequired";
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.Size = new System.Drawing.Size(510, 24);
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.TabIndex = 1;
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.Text = "ON_DELETE_ORDER_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnDeleteRestuOrderSupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(13, 37);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(510, 6);
            this.spacer1.TabIndex = 20;
            this.spacer1.TabStop = false;
            // 
            // cbOnDeleteRestuItemSupervisorOverrideRequired
            // 
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.AutoSize = true;
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.Location = new System.Drawing.Point(13, 43);
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.Name = "cbOnDeleteRestuItemSupervisorOverrideRequired";
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.Size = new System.Drawing.Size(510, 24);
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.TabIndex = 0;
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.Text = "ON_DELETE_ITEM_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnDeleteRestuItemSupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver
            // 
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.AutoSize = true;
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Location = new System.Drawing.Point(13, 193);
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Name = "cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver";
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Size = new System.Drawing.Size(510, 24);
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.TabIndex = 4;
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.Text = "LOCK_TERMINAL_WHEN_ORDER_SENT_TO_PICKSERVEDELIVER";
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver.UseVisualStyleBackColor = true;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(13, 97);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(510, 6);
            this.spacer3.TabIndex = 27;
            this.spacer3.TabStop = false;
            // 
            // cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen
            // 
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.AutoSize = true;
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Location = new System.Drawing.Point(13, 163);
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Name = "cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen";
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Size = new System.Drawing.Size(510, 24);
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.TabIndex = 3;
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.Text = "LOCK_TERMINAL_WHEN_ORDER_SENT_TO_KITCHEN";
            this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen.UseVisualStyleBackColor = true;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(13, 67);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(510, 6);
            this.spacer2.TabIndex = 26;
            this.spacer2.TabStop = false;
            // 
            // cbLockRestaurantSalesTerminalWhenOrderIsPaid
            // 
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.AutoSize = true;
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.Location = new System.Drawing.Point(13, 133);
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.Name = "cbLockRestaurantSalesTerminalWhenOrderIsPaid";
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.Size = new System.Drawing.Size(510, 24);
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.TabIndex = 2;
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.Text = "LOCK_TERMINAL_WHEN_ORDER_IS_PAID";
            this.cbLockRestaurantSalesTerminalWhenOrderIsPaid.UseVisualStyleBackColor = true;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer4.Location = new System.Drawing.Point(13, 127);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(510, 6);
            this.spacer4.TabIndex = 28;
            this.spacer4.TabStop = false;
            // 
            // spacer5
            // 
            this.spacer5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer5.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer5.Location = new System.Drawing.Point(13, 157);
            this.spacer5.Margin = new System.Windows.Forms.Padding(0);
            this.spacer5.Name = "spacer5";
            this.spacer5.Size = new System.Drawing.Size(510, 6);
            this.spacer5.TabIndex = 29;
            this.spacer5.TabStop = false;
            // 
            // cbEnableRetaurantMenuSecurity
            // 
            this.cbEnableRetaurantMenuSecurity.AutoSize = true;
            this.cbEnableRetaurantMenuSecurity.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableRetaurantMenuSecurity.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableRetaurantMenuSecurity.Location = new System.Drawing.Point(13, 13);
            this.cbEnableRetaurantMenuSecurity.Name = "cbEnableRetaurantMenuSecurity";
            this.cbEnableRetaurantMenuSecurity.Size = new System.Drawing.Size(510, 24);
            this.cbEnableRetaurantMenuSecurity.TabIndex = 30;
            this.cbEnableRetaurantMenuSecurity.Text = "ENABLE_RESTAURANT_MENU_SECURITY";
            this.cbEnableRetaurantMenuSecurity.UseVisualStyleBackColor = true;
            // 
            // tblWarningDangerMinutes
            // 
            this.tblWarningDangerMinutes.ColumnCount = 2;
            this.tblWarningDangerMinutes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWarningDangerMinutes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblWarningDangerMinutes.Controls.Add(this.btnPlayDangerSound, 1, 8);
            this.tblWarningDangerMinutes.Controls.Add(this.tblDangerSound, 0, 8);
            this.tblWarningDangerMinutes.Controls.Add(this.btnPlayWarningSound, 1, 6);
            this.tblWarningDangerMinutes.Controls.Add(this.tblWarningSound, 0, 6);
            this.tblWarningDangerMinutes.Controls.Add(this.fldRestuOrderDangerWaitTime, 1, 2);
            this.tblWarningDangerMinutes.Controls.Add(this.lblRestuOrderDangerWaitTime, 0, 2);
            this.tblWarningDangerMinutes.Controls.Add(this.lblRestuOrderWarningWaitTime, 0, 0);
            this.tblWarningDangerMinutes.Controls.Add(this.fldRestuOrderWarningWaitTime, 1, 0);
            this.tblWarningDangerMinutes.Controls.Add(this.tblNewOrderSound, 0, 4);
            this.tblWarningDangerMinutes.Controls.Add(this.btnPlayNewOrderSound, 1, 4);
            this.tblWarningDangerMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblWarningDangerMinutes.Location = new System.Drawing.Point(13, 13);
            this.tblWarningDangerMinutes.Name = "tblWarningDangerMinutes";
            this.tblWarningDangerMinutes.RowCount = 10;
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblWarningDangerMinutes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWarningDangerMinutes.Size = new System.Drawing.Size(510, 235);
            this.tblWarningDangerMinutes.TabIndex = 32;
            // 
            // lblRestuOrderWarningWaitTime
            // 
            this.lblRestuOrderWarningWaitTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRestuOrderWarningWaitTime.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblRestuOrderWarningWaitTime.Location = new System.Drawing.Point(3, 3);
            this.lblRestuOrderWarningWaitTime.Margin = new System.Windows.Forms.Padding(3);
            this.lblRestuOrderWarningWaitTime.Name = "lblRestuOrderWarningWaitTime";
            this.lblRestuOrderWarningWaitTime.Size = new System.Drawing.Size(459, 22);
            this.lblRestuOrderWarningWaitTime.TabIndex = 0;
            this.lblRestuOrderWarningWaitTime.Text = "RESTAURANT_ORDER_WARNING_WAIT_TIME";
            this.lblRestuOrderWarningWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fldRestuOrderWarningWaitTime
            // 
            this.fldRestuOrderWarningWaitTime._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldRestuOrderWarningWaitTime._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldRestuOrderWarningWaitTime._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldRestuOrderWarningWaitTime._Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.fldRestuOrderWarningWaitTime._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRestuOrderWarningWaitTime.BackColor = System.Drawing.SystemColors.Window;
            this.fldRestuOrderWarningWaitTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRestuOrderWarningWaitTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fldRestuOrderWarningWaitTime.Location = new System.Drawing.Point(468, 3);
            this.fldRestuOrderWarningWaitTime.Name = "fldRestuOrderWarningWaitTime";
            this.fldRestuOrderWarningWaitTime.Size = new System.Drawing.Size(39, 24);
            this.fldRestuOrderWarningWaitTime.TabIndex = 1;
            this.fldRestuOrderWarningWaitTime.Text = "5";
            this.fldRestuOrderWarningWaitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fldRestuOrderDangerWaitTime
            // 
            this.fldRestuOrderDangerWaitTime._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldRestuOrderDangerWaitTime._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldRestuOrderDangerWaitTime._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldRestuOrderDangerWaitTime._Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.fldRestuOrderDangerWaitTime._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRestuOrderDangerWaitTime.BackColor = System.Drawing.SystemColors.Window;
            this.fldRestuOrderDangerWaitTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRestuOrderDangerWaitTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fldRestuOrderDangerWaitTime.Location = new System.Drawing.Point(468, 36);
            this.fldRestuOrderDangerWaitTime.Name = "fldRestuOrderDangerWaitTime";
            this.fldRestuOrderDangerWaitTime.Size = new System.Drawing.Size(39, 24);
            this.fldRestuOrderDangerWaitTime.TabIndex = 3;
            this.fldRestuOrderDangerWaitTime.Text = "10";
            this.fldRestuOrderDangerWaitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRestuOrderDangerWaitTime
            // 
            this.lblRestuOrderDangerWaitTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRestuOrderDangerWaitTime.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblRestuOrderDangerWaitTime.Location = new System.Drawing.Point(3, 36);
            this.lblRestuOrderDangerWaitTime.Margin = new System.Windows.Forms.Padding(3);
            this.lblRestuOrderDangerWaitTime.Name = "lblRestuOrderDangerWaitTime";
            this.lblRestuOrderDangerWaitTime.Size = new System.Drawing.Size(459, 22);
            this.lblRestuOrderDangerWaitTime.TabIndex = 2;
            this.lblRestuOrderDangerWaitTime.Text = "RESTAURANT_ORDER_DANGER_WAIT_TIME";
            this.lblRestuOrderDangerWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctrlTabRestaurtantSettings
            // 
            this.ctrlTabRestaurtantSettings._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabRestaurtantSettings._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabRestaurtantSettings.Controls.Add(this.tabSettings);
            this.ctrlTabRestaurtantSettings.Controls.Add(this.tabKDS);
            this.ctrlTabRestaurtantSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabRestaurtantSettings.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabRestaurtantSettings.ItemSize = new System.Drawing.Size(125, 40);
            this.ctrlTabRestaurtantSettings.Location = new System.Drawing.Point(0, 35);
            this.ctrlTabRestaurtantSettings.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabRestaurtantSettings.Name = "ctrlTabRestaurtantSettings";
            this.ctrlTabRestaurtantSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabRestaurtantSettings.SelectedIndex = 0;
            this.ctrlTabRestaurtantSettings.Size = new System.Drawing.Size(550, 362);
            this.ctrlTabRestaurtantSettings.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabRestaurtantSettings.TabIndex = 33;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.pnlGeneralSettings);
            this.tabSettings.Location = new System.Drawing.Point(4, 44);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(542, 314);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.Text = "SETTINGS";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // pnlGeneralSettings
            // 
            this.pnlGeneralSettings.Controls.Add(this.cbOnAddingModifierAskForQuantity);
            this.pnlGeneralSettings.Controls.Add(this.spacer8);
            this.pnlGeneralSettings.Controls.Add(this.cbKeepTableOrdersPrivateToCreator);
            this.pnlGeneralSettings.Controls.Add(this.spacer7);
            this.pnlGeneralSettings.Controls.Add(this.cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver);
            this.pnlGeneralSettings.Controls.Add(this.spacer6);
            this.pnlGeneralSettings.Controls.Add(this.cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen);
            this.pnlGeneralSettings.Controls.Add(this.spacer5);
            this.pnlGeneralSettings.Controls.Add(this.cbLockRestaurantSalesTerminalWhenOrderIsPaid);
            this.pnlGeneralSettings.Controls.Add(this.spacer4);
            this.pnlGeneralSettings.Controls.Add(this.cbOnDeleteRestuOrderSupervisorOverrideRequired);
            this.pnlGeneralSettings.Controls.Add(this.spacer3);
            this.pnlGeneralSettings.Controls.Add(this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired);
            this.pnlGeneralSettings.Controls.Add(this.spacer2);
            this.pnlGeneralSettings.Controls.Add(this.cbOnDeleteRestuItemSupervisorOverrideRequired);
            this.pnlGeneralSettings.Controls.Add(this.spacer1);
            this.pnlGeneralSettings.Controls.Add(this.cbEnableRetaurantMenuSecurity);
            this.pnlGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGeneralSettings.Location = new System.Drawing.Point(3, 3);
            this.pnlGeneralSettings.Name = "pnlGeneralSettings";
            this.pnlGeneralSettings.Padding = new System.Windows.Forms.Padding(10);
            this.pnlGeneralSettings.Size = new System.Drawing.Size(536, 308);
            this.pnlGeneralSettings.TabIndex = 0;
            // 
            // cbKeepTableOrdersPrivateToCreator
            // 
            this.cbKeepTableOrdersPrivateToCreator.AutoSize = true;
            this.cbKeepTableOrdersPrivateToCreator.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbKeepTableOrdersPrivateToCreator.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbKeepTableOrdersPrivateToCreator.Location = new System.Drawing.Point(13, 223);
            this.cbKeepTableOrdersPrivateToCreator.Name = "cbKeepTableOrdersPrivateToCreator";
            this.cbKeepTableOrdersPrivateToCreator.Size = new System.Drawing.Size(510, 24);
            this.cbKeepTableOrdersPrivateToCreator.TabIndex = 32;
            this.cbKeepTableOrdersPrivateToCreator.Text = "KEEP_TABLE_ORDERS_PRIVATE_TO_ORDERS_CREATORS";
            this.cbKeepTableOrdersPrivateToCreator.UseVisualStyleBackColor = true;
            // 
            // spacer7
            // 
            this.spacer7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer7.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer7.Location = new System.Drawing.Point(13, 217);
            this.spacer7.Margin = new System.Windows.Forms.Padding(0);
            this.spacer7.Name = "spacer7";
            this.spacer7.Size = new System.Drawing.Size(510, 6);
            this.spacer7.TabIndex = 33;
            this.spacer7.TabStop = false;
            // 
            // spacer6
            // 
            this.spacer6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer6.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer6.Location = new System.Drawing.Point(13, 187);
            this.spacer6.Margin = new System.Windows.Forms.Padding(0);
            this.spacer6.Name = "spacer6";
            this.spacer6.Size = new System.Drawing.Size(510, 6);
            this.spacer6.TabIndex = 31;
            this.spacer6.TabStop = false;
            // 
            // cbOnReduceRestuItemQuantitySupervisorOverrideRequired
            // 
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.AutoSize = true;
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Location = new System.Drawing.Point(13, 73);
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Name = "cbOnReduceRestuItemQuantitySupervisorOverrideRequired";
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Size = new System.Drawing.Size(510, 24);
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.TabIndex = 34;
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.Text = "ON_REDUCE_ITEM_QTY_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnReduceRestuItemQuantitySupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // tabKDS
            // 
            this.tabKDS.Controls.Add(this.pnlKDS);
            this.tabKDS.Location = new System.Drawing.Point(4, 44);
            this.tabKDS.Name = "tabKDS";
            this.tabKDS.Padding = new System.Windows.Forms.Padding(3);
            this.tabKDS.Size = new System.Drawing.Size(542, 267);
            this.tabKDS.TabIndex = 1;
            this.tabKDS.Text = "KDS";
            this.tabKDS.UseVisualStyleBackColor = true;
            // 
            // pnlKDS
            // 
            this.pnlKDS.Controls.Add(this.tblWarningDangerMinutes);
            this.pnlKDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKDS.Location = new System.Drawing.Point(3, 3);
            this.pnlKDS.Name = "pnlKDS";
            this.pnlKDS.Padding = new System.Windows.Forms.Padding(10);
            this.pnlKDS.Size = new System.Drawing.Size(536, 261);
            this.pnlKDS.TabIndex = 33;
            // 
            // lblNewOrderSound
            // 
            this.lblNewOrderSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNewOrderSound.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblNewOrderSound.Location = new System.Drawing.Point(3, 3);
            this.lblNewOrderSound.Margin = new System.Windows.Forms.Padding(3);
            this.lblNewOrderSound.Name = "lblNewOrderSound";
            this.lblNewOrderSound.Size = new System.Drawing.Size(169, 24);
            this.lblNewOrderSound.TabIndex = 4;
            this.lblNewOrderSound.Text = "NEW_ORDER_SOUND";
            this.lblNewOrderSound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblNewOrderSound
            // 
            this.tblNewOrderSound.ColumnCount = 4;
            this.tblNewOrderSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblNewOrderSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNewOrderSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblNewOrderSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblNewOrderSound.Controls.Add(this.lblNewOrderSound, 0, 0);
            this.tblNewOrderSound.Controls.Add(this.btnBrowseNewOrderSound, 2, 0);
            this.tblNewOrderSound.Controls.Add(this.lblNewOrderSoundPath, 1, 0);
            this.tblNewOrderSound.Controls.Add(this.btnEraseNewOrderSound, 3, 0);
            this.tblNewOrderSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNewOrderSound.Location = new System.Drawing.Point(0, 66);
            this.tblNewOrderSound.Margin = new System.Windows.Forms.Padding(0);
            this.tblNewOrderSound.Name = "tblNewOrderSound";
            this.tblNewOrderSound.RowCount = 1;
            this.tblNewOrderSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNewOrderSound.Size = new System.Drawing.Size(465, 30);
            this.tblNewOrderSound.TabIndex = 5;
            // 
            // btnBrowseNewOrderSound
            // 
            this.btnBrowseNewOrderSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseNewOrderSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseNewOrderSound.Location = new System.Drawing.Point(401, 1);
            this.btnBrowseNewOrderSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnBrowseNewOrderSound.Name = "btnBrowseNewOrderSound";
            this.btnBrowseNewOrderSound.Size = new System.Drawing.Size(33, 28);
            this.btnBrowseNewOrderSound.TabIndex = 5;
            this.btnBrowseNewOrderSound.Text = "...";
            this.btnBrowseNewOrderSound.UseVisualStyleBackColor = true;
            this.btnBrowseNewOrderSound.Click += new System.EventHandler(this.btnBrowseNewOrderSound_Click);
            // 
            // lblNewOrderSoundPath
            // 
            this.lblNewOrderSoundPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNewOrderSoundPath.Location = new System.Drawing.Point(178, 3);
            this.lblNewOrderSoundPath.Margin = new System.Windows.Forms.Padding(3);
            this.lblNewOrderSoundPath.Name = "lblNewOrderSoundPath";
            this.lblNewOrderSoundPath.Size = new System.Drawing.Size(219, 24);
            this.lblNewOrderSoundPath.TabIndex = 6;
            // 
            // btnPlayNewOrderSound
            // 
            this.btnPlayNewOrderSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlayNewOrderSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayNewOrderSound.Image = global::ElteRio.LinkedPOS.Properties.Resources.PlaySound_32x32;
            this.btnPlayNewOrderSound.Location = new System.Drawing.Point(466, 67);
            this.btnPlayNewOrderSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnPlayNewOrderSound.Name = "btnPlayNewOrderSound";
            this.btnPlayNewOrderSound.Size = new System.Drawing.Size(43, 28);
            this.btnPlayNewOrderSound.TabIndex = 6;
            this.btnPlayNewOrderSound.UseVisualStyleBackColor = true;
            this.btnPlayNewOrderSound.Click += new System.EventHandler(this.btnPlayNewOrderSound_Click);
            // 
            // tblWarningSound
            // 
            this.tblWarningSound.ColumnCount = 4;
            this.tblWarningSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblWarningSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWarningSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblWarningSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblWarningSound.Controls.Add(this.btnEraseWarningSound, 3, 0);
            this.tblWarningSound.Controls.Add(this.lblWarningSound, 0, 0);
            this.tblWarningSound.Controls.Add(this.btnBrowseWarningSound, 2, 0);
            this.tblWarningSound.Controls.Add(this.lblWarningSoundPath, 1, 0);
            this.tblWarningSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblWarningSound.Location = new System.Drawing.Point(0, 101);
            this.tblWarningSound.Margin = new System.Windows.Forms.Padding(0);
            this.tblWarningSound.Name = "tblWarningSound";
            this.tblWarningSound.RowCount = 1;
            this.tblWarningSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWarningSound.Size = new System.Drawing.Size(465, 30);
            this.tblWarningSound.TabIndex = 7;
            // 
            // lblWarningSound
            // 
            this.lblWarningSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarningSound.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblWarningSound.Location = new System.Drawing.Point(3, 3);
            this.lblWarningSound.Margin = new System.Windows.Forms.Padding(3);
            this.lblWarningSound.Name = "lblWarningSound";
            this.lblWarningSound.Size = new System.Drawing.Size(169, 24);
            this.lblWarningSound.TabIndex = 4;
            this.lblWarningSound.Text = "WARNING_SOUND";
            this.lblWarningSound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowseWarningSound
            // 
            this.btnBrowseWarningSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseWarningSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseWarningSound.Location = new System.Drawing.Point(401, 1);
            this.btnBrowseWarningSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnBrowseWarningSound.Name = "btnBrowseWarningSound";
            this.btnBrowseWarningSound.Size = new System.Drawing.Size(33, 28);
            this.btnBrowseWarningSound.TabIndex = 5;
            this.btnBrowseWarningSound.Text = "...";
            this.btnBrowseWarningSound.UseVisualStyleBackColor = true;
            this.btnBrowseWarningSound.Click += new System.EventHandler(this.btnBrowseWarningSound_Click);
            // 
            // lblWarningSoundPath
            // 
            this.lblWarningSoundPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarningSoundPath.Location = new System.Drawing.Point(178, 3);
            this.lblWarningSoundPath.Margin = new System.Windows.Forms.Padding(3);
            this.lblWarningSoundPath.Name = "lblWarningSoundPath";
            this.lblWarningSoundPath.Size = new System.Drawing.Size(219, 24);
            this.lblWarningSoundPath.TabIndex = 6;
            // 
            // btnPlayWarningSound
            // 
            this.btnPlayWarningSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlayWarningSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayWarningSound.Image = global::ElteRio.LinkedPOS.Properties.Resources.PlaySound_32x32;
            this.btnPlayWarningSound.Location = new System.Drawing.Point(466, 102);
            this.btnPlayWarningSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnPlayWarningSound.Name = "btnPlayWarningSound";
            this.btnPlayWarningSound.Size = new System.Drawing.Size(43, 28);
            this.btnPlayWarningSound.TabIndex = 8;
            this.btnPlayWarningSound.UseVisualStyleBackColor = true;
            this.btnPlayWarningSound.Click += new System.EventHandler(this.btnPlayWarningSound_Click);
            // 
            // tblDangerSound
            // 
            this.tblDangerSound.ColumnCount = 4;
            this.tblDangerSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblDangerSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDangerSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblDangerSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblDangerSound.Controls.Add(this.btnEraseDangerSound, 3, 0);
            this.tblDangerSound.Controls.Add(this.lblDangerSound, 0, 0);
            this.tblDangerSound.Controls.Add(this.btnBrowseDangerSound, 2, 0);
            this.tblDangerSound.Controls.Add(this.lblDangerSoundPath, 1, 0);
            this.tblDangerSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDangerSound.Location = new System.Drawing.Point(0, 136);
            this.tblDangerSound.Margin = new System.Windows.Forms.Padding(0);
            this.tblDangerSound.Name = "tblDangerSound";
            this.tblDangerSound.RowCount = 1;
            this.tblDangerSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDangerSound.Size = new System.Drawing.Size(465, 30);
            this.tblDangerSound.TabIndex = 9;
            // 
            // lblDangerSound
            // 
            this.lblDangerSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDangerSound.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblDangerSound.Location = new System.Drawing.Point(3, 3);
            this.lblDangerSound.Margin = new System.Windows.Forms.Padding(3);
            this.lblDangerSound.Name = "lblDangerSound";
            this.lblDangerSound.Size = new System.Drawing.Size(169, 24);
            this.lblDangerSound.TabIndex = 4;
            this.lblDangerSound.Text = "DANGER_SOUND";
            this.lblDangerSound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowseDangerSound
            // 
            this.btnBrowseDangerSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseDangerSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseDangerSound.Location = new System.Drawing.Point(401, 1);
            this.btnBrowseDangerSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnBrowseDangerSound.Name = "btnBrowseDangerSound";
            this.btnBrowseDangerSound.Size = new System.Drawing.Size(33, 28);
            this.btnBrowseDangerSound.TabIndex = 5;
            this.btnBrowseDangerSound.Text = "...";
            this.btnBrowseDangerSound.UseVisualStyleBackColor = true;
            this.btnBrowseDangerSound.Click += new System.EventHandler(this.btnBrowseDangerSound_Click);
            // 
            // lblDangerSoundPath
            // 
            this.lblDangerSoundPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDangerSoundPath.Location = new System.Drawing.Point(178, 3);
            this.lblDangerSoundPath.Margin = new System.Windows.Forms.Padding(3);
            this.lblDangerSoundPath.Name = "lblDangerSoundPath";
            this.lblDangerSoundPath.Size = new System.Drawing.Size(219, 24);
            this.lblDangerSoundPath.TabIndex = 6;
            // 
            // btnPlayDangerSound
            // 
            this.btnPlayDangerSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlayDangerSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayDangerSound.Image = global::ElteRio.LinkedPOS.Properties.Resources.PlaySound_32x32;
            this.btnPlayDangerSound.Location = new System.Drawing.Point(466, 137);
            this.btnPlayDangerSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnPlayDangerSound.Name = "btnPlayDangerSound";
            this.btnPlayDangerSound.Size = new System.Drawing.Size(43, 28);
            this.btnPlayDangerSound.TabIndex = 10;
            this.btnPlayDangerSound.UseVisualStyleBackColor = true;
            this.btnPlayDangerSound.Click += new System.EventHandler(this.btnPlayDangerSound_Click);
            // 
            // btnEraseNewOrderSound
            // 
            this.btnEraseNewOrderSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEraseNewOrderSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEraseNewOrderSound.Image = global::ElteRio.LinkedPOS.Properties.Resources.cancel_16x16;
            this.btnEraseNewOrderSound.Location = new System.Drawing.Point(436, 1);
            this.btnEraseNewOrderSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnEraseNewOrderSound.Name = "btnEraseNewOrderSound";
            this.btnEraseNewOrderSound.Size = new System.Drawing.Size(28, 28);
            this.btnEraseNewOrderSound.TabIndex = 7;
            this.btnEraseNewOrderSound.UseVisualStyleBackColor = true;
            this.btnEraseNewOrderSound.Click += new System.EventHandler(this.btnEraseNewOrderSound_Click);
            // 
            // btnEraseWarningSound
            // 
            this.btnEraseWarningSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEraseWarningSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEraseWarningSound.Image = global::ElteRio.LinkedPOS.Properties.Resources.cancel_16x16;
            this.btnEraseWarningSound.Location = new System.Drawing.Point(436, 1);
            this.btnEraseWarningSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnEraseWarningSound.Name = "btnEraseWarningSound";
            this.btnEraseWarningSound.Size = new System.Drawing.Size(28, 28);
            this.btnEraseWarningSound.TabIndex = 8;
            this.btnEraseWarningSound.UseVisualStyleBackColor = true;
            this.btnEraseWarningSound.Click += new System.EventHandler(this.btnEraseWarningSound_Click);
            // 
            // btnEraseDangerSound
            // 
            this.btnEraseDangerSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEraseDangerSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEraseDangerSound.Image = global::ElteRio.LinkedPOS.Properties.Resources.cancel_16x16;
            this.btnEraseDangerSound.Location = new System.Drawing.Point(436, 1);
            this.btnEraseDangerSound.Margin = new System.Windows.Forms.Padding(1);
            this.btnEraseDangerSound.Name = "btnEraseDangerSound";
            this.btnEraseDangerSound.Size = new System.Drawing.Size(28, 28);
            this.btnEraseDangerSound.TabIndex = 8;
            this.btnEraseDangerSound.UseVisualStyleBackColor = true;
            this.btnEraseDangerSound.Click += new System.EventHandler(this.btnEraseDangerSound_Click);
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
            this.lblHeading.Size = new System.Drawing.Size(550, 35);
            this.lblHeading.TabIndex = 34;
            this.lblHeading.Text = "RESTAURANT_SETTINGS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // spacer8
            // 
            this.spacer8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer8.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer8.Location = new System.Drawing.Point(13, 247);
            this.spacer8.Margin = new System.Windows.Forms.Padding(0);
            this.spacer8.Name = "spacer8";
            this.spacer8.Size = new System.Drawing.Size(510, 6);
            this.spacer8.TabIndex = 35;
            this.spacer8.TabStop = false;
            // 
            // cbOnAddingModifierAskForQuantity
            // 
            this.cbOnAddingModifierAskForQuantity.AutoSize = true;
            this.cbOnAddingModifierAskForQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnAddingModifierAskForQuantity.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnAddingModifierAskForQuantity.Location = new System.Drawing.Point(13, 253);
            this.cbOnAddingModifierAskForQuantity.Name = "cbOnAddingModifierAskForQuantity";
            this.cbOnAddingModifierAskForQuantity.Size = new System.Drawing.Size(510, 24);
            this.cbOnAddingModifierAskForQuantity.TabIndex = 36;
            this.cbOnAddingModifierAskForQuantity.Text = "ON_ADDING_MODIFIER_ASK_FOR_QUANTITY";
            this.cbOnAddingModifierAskForQuantity.UseVisualStyleBackColor = true;
            // 
            // RestaurantSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlTabRestaurtantSettings);
            this.Controls.Add(this.lblHeading);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RestaurantSettings";
            this.Size = new System.Drawing.Size(550, 397);
            this.Load += new System.EventHandler(this.RestaurantSettings_Load);
            this.tblWarningDangerMinutes.ResumeLayout(false);
            this.tblWarningDangerMinutes.PerformLayout();
            this.tblDangerSound.ResumeLayout(false);
            this.tblWarningSound.ResumeLayout(false);
            this.tblNewOrderSound.ResumeLayout(false);
            this.ctrlTabRestaurtantSettings.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.pnlGeneralSettings.ResumeLayout(false);
            this.pnlGeneralSettings.PerformLayout();
            this.tabKDS.ResumeLayout(false);
            this.pnlKDS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Windows.CheckBoxEx cbLockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver;
        private Windows.CheckBoxEx cbLockRestaurantSalesTerminalWhenOrderPushedToKitchen;
        private Windows.CheckBoxEx cbOnDeleteRestuOrderSupervisorOverrideRequired;
        private Windows.CheckBoxEx cbOnDeleteRestuItemSupervisorOverrideRequired;
        private Windows.CheckBoxEx cbLockRestaurantSalesTerminalWhenOrderIsPaid;
        private Windows.Spacer spacer4;
        private Windows.Spacer spacer3;
        private Windows.Spacer spacer2;
        private Windows.Spacer spacer1;
        private Windows.Spacer spacer5;
        private Windows.CheckBoxEx cbEnableRetaurantMenuSecurity;
        private System.Windows.Forms.TableLayoutPanel tblWarningDangerMinutes;
        private System.Windows.Forms.Label lblRestuOrderWarningWaitTime;
        private Windows.NumericBox fldRestuOrderWarningWaitTime;
        private Windows.NumericBox fldRestuOrderDangerWaitTime;
        private System.Windows.Forms.Label lblRestuOrderDangerWaitTime;
        private Windows.TabControlEx ctrlTabRestaurtantSettings;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabKDS;
        private Windows.PanelEx pnlGeneralSettings;
        private Windows.PanelEx pnlKDS;
        private System.Windows.Forms.Label lblNewOrderSound;
        private System.Windows.Forms.TableLayoutPanel tblNewOrderSound;
        private System.Windows.Forms.Button btnBrowseNewOrderSound;
        private System.Windows.Forms.Label lblNewOrderSoundPath;
        private System.Windows.Forms.Button btnPlayNewOrderSound;
        private System.Windows.Forms.TableLayoutPanel tblWarningSound;
        private System.Windows.Forms.Label lblWarningSound;
        private System.Windows.Forms.Button btnBrowseWarningSound;
        private System.Windows.Forms.Label lblWarningSoundPath;
        private System.Windows.Forms.Button btnPlayWarningSound;
        private System.Windows.Forms.TableLayoutPanel tblDangerSound;
        private System.Windows.Forms.Label lblDangerSound;
        private System.Windows.Forms.Button btnBrowseDangerSound;
        private System.Windows.Forms.Label lblDangerSoundPath;
        private System.Windows.Forms.Button btnPlayDangerSound;
        private System.Windows.Forms.Button btnEraseNewOrderSound;
        private System.Windows.Forms.Button btnEraseWarningSound;
        private System.Windows.Forms.Button btnEraseDangerSound;
        private Windows.Heading1 lblHeading;
        private Windows.Spacer spacer6;
        private Windows.CheckBoxEx cbKeepTableOrdersPrivateToCreator;
        private Windows.Spacer spacer7;
        private Windows.CheckBoxEx cbOnReduceRestuItemQuantitySupervisorOverrideRequired;
        private Windows.Spacer spacer8;
        private Windows.CheckBoxEx cbOnAddingModifierAskForQuantity;
    }
}
