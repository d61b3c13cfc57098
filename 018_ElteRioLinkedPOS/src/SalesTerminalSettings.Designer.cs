using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    partial class SalesTerminalSettings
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
            this.pnlAdditionalSettings2 = new ElteRio.Windows.PanelEx();
            this.tblAdditionalSettings2 = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.cbAutoSaveInvoiceWhenFullPaymentDone = new ElteRio.Windows.CheckBoxEx();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSmallest = new ElteRio.Windows.ButtonEx();
            this.btnSmall = new ElteRio.Windows.ButtonEx();
            this.btnLarge = new ElteRio.Windows.ButtonEx();
            this.btnMedium = new ElteRio.Windows.ButtonEx();
            this.btnLargest = new ElteRio.Windows.ButtonEx();
            this.btnPrev = new ElteRio.Windows.ButtonEx();
            this.btnNext = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnExit = new ElteRio.Windows.ButtonEx();
            this.pnlViewer = new System.Windows.Forms.Panel();
            this.pnlAdditionalSettings = new ElteRio.Windows.PanelEx();
            this.tblAdditionalSettings = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.cbOnDeleteOrderSupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.cbOnDeleteItemSupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.cbShowCustomerBalanceOnSalesTerminal = new ElteRio.Windows.CheckBoxEx();
            this.cbMergeSameItemsInSaleOrder = new ElteRio.Windows.CheckBoxEx();
            this.cbEmailInvoice = new ElteRio.Windows.CheckBoxEx();
            this.tblMain.SuspendLayout();
            this.pnlAdditionalSettings2.SuspendLayout();
            this.tblAdditionalSettings2.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlAdditionalSettings.SuspendLayout();
            this.tblAdditionalSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlAdditionalSettings2, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.pnlViewer, 0, 0);
            this.tblMain.Controls.Add(this.pnlAdditionalSettings, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(798, 575);
            this.tblMain.TabIndex = 0;
            // 
            // pnlAdditionalSettings2
            // 
            this.pnlAdditionalSettings2.Controls.Add(this.tblAdditionalSettings2);
            this.pnlAdditionalSettings2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalSettings2.Location = new System.Drawing.Point(2, 487);
            this.pnlAdditionalSettings2.Margin = new System.Windows.Forms.Padding(2);
            this.pnlAdditionalSettings2.Name = "pnlAdditionalSettings2";
            this.pnlAdditionalSettings2.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAdditionalSettings2.Size = new System.Drawing.Size(794, 36);
            this.pnlAdditionalSettings2.TabIndex = 3;
            // 
            // tblAdditionalSettings2
            // 
            this.tblAdditionalSettings2.ColumnCount = 2;
            this.tblAdditionalSettings2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tblAdditionalSettings2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAdditionalSettings2.Controls.Add(this.cbAutoSaveInvoiceWhenFullPaymentDone, 0, 0);
            this.tblAdditionalSettings2.Controls.Add(this.cbEmailInvoice, 1, 0);
            this.tblAdditionalSettings2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAdditionalSettings2.Location = new System.Drawing.Point(3, 3);
            this.tblAdditionalSettings2.Margin = new System.Windows.Forms.Padding(0);
            this.tblAdditionalSettings2.Name = "tblAdditionalSettings2";
            this.tblAdditionalSettings2.RowCount = 1;
            this.tblAdditionalSettings2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAdditionalSettings2.Size = new System.Drawing.Size(788, 30);
            this.tblAdditionalSettings2.TabIndex = 0;
            // 
            // cbAutoSaveInvoiceWhenFullPaymentDone
            // 
            this.cbAutoSaveInvoiceWhenFullPaymentDone.AutoSize = true;
            this.cbAutoSaveInvoiceWhenFullPaymentDone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoSaveInvoiceWhenFullPaymentDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAutoSaveInvoiceWhenFullPaymentDone.Location = new System.Drawing.Point(3, 3);
            this.cbAutoSaveInvoiceWhenFullPaymentDone.Name = "cbAutoSaveInvoiceWhenFullPaymentDone";
            this.cbAutoSaveInvoiceWhenFullPaymentDone.Size = new System.Drawing.Size(394, 24);
            this.cbAutoSaveInvoiceWhenFullPaymentDone.TabIndex = 0;
            this.cbAutoSaveInvoiceWhenFullPaymentDone.Text = "AUTO_SAVE_INVOICE_WHEN_PAYMENT_DONE";
            this.cbAutoSaveInvoiceWhenFullPaymentDone.UseVisualStyleBackColor = true;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 9;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblButtons.Controls.Add(this.btnSmallest, 5, 0);
            this.tblButtons.Controls.Add(this.btnSmall, 4, 0);
            this.tblButtons.Controls.Add(this.btnLarge, 2, 0);
            this.tblButtons.Controls.Add(this.btnMedium, 3, 0);
            this.tblButtons.Controls.Add(this.btnLargest, 1, 0);
            this.tblButtons.Controls.Add(this.btnPrev, 0, 0);
            this.tblButtons.Controls.Add(this.btnNext, 6, 0);
            this.tblButtons.Controls.Add(this.btnSave, 7, 0);
            this.tblButtons.Controls.Add(this.btnExit, 8, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 525);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(798, 50);
            this.tblButtons.TabIndex = 0;
            // 
            // btnSmallest
            // 
            this.btnSmallest.BackColor = System.Drawing.Color.Transparent;
            this.btnSmallest.DisplayText = "";
            this.btnSmallest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSmallest.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSmallest.Location = new System.Drawing.Point(452, 3);
            this.btnSmallest.Name = "btnSmallest";
            this.btnSmallest.Size = new System.Drawing.Size(84, 44);
            this.btnSmallest.TabIndex = 6;
            this.btnSmallest.Text = "Smallest";
            this.btnSmallest.UseVisualStyleBackColor = true;
            this.btnSmallest.Click += new System.EventHandler(this.btnSmallest_Click);
            // 
            // btnSmall
            // 
            this.btnSmall.BackColor = System.Drawing.Color.Transparent;
            this.btnSmall.DisplayText = "";
            this.btnSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSmall.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSmall.Location = new System.Drawing.Point(362, 3);
            this.btnSmall.Name = "btnSmall";
            this.btnSmall.Size = new System.Drawing.Size(84, 44);
            this.btnSmall.TabIndex = 5;
            this.btnSmall.Text = "Small";
            this.btnSmall.UseVisualStyleBackColor = true;
            this.btnSmall.Click += new System.EventHandler(this.btnSmall_Click);
            // 
            // btnLarge
            // 
            this.btnLarge.BackColor = System.Drawing.Color.Transparent;
            this.btnLarge.DisplayText = "";
            this.btnLarge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLarge.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLarge.Location = new System.Drawing.Point(182, 3);
            this.btnLarge.Name = "btnLarge";
            this.btnLarge.Size = new System.Drawing.Size(84, 44);
            this.btnLarge.TabIndex = 4;
            this.btnLarge.Text = "Large";
            this.btnLarge.UseVisualStyleBackColor = true;
            this.btnLarge.Click += new System.EventHandler(this.btnLarge_Click);
            // 
            // btnMedium
            // 
            this.btnMedium.BackColor = System.Drawing.Color.Transparent;
            this.btnMedium.DisplayText = "";
            this.btnMedium.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMedium.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMedium.Location = new System.Drawing.Point(272, 3);
            this.btnMedium.Name = "btnMedium";
            this.btnMedium.Size = new System.Drawing.Size(84, 44);
            this.btnMedium.TabIndex = 3;
            this.btnMedium.Text = "Medium";
            this.btnMedium.UseVisualStyleBackColor = true;
            this.btnMedium.Click += new System.EventHandler(this.btnMedium_Click);
            // 
            // btnLargest
            // 
            this.btnLargest.BackColor = System.Drawing.Color.Transparent;
            this.btnLargest.DisplayText = "";
            this.btnLargest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLargest.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLargest.Location = new System.Drawing.Point(92, 3);
            this.btnLargest.Name = "btnLargest";
            this.btnLargest.Size = new System.Drawing.Size(84, 44);
            this.btnLargest.TabIndex = 2;
            this.btnLargest.Text = "Largest";
            this.btnLargest.UseVisualStyleBackColor = true;
            this.btnLargest.Click += new System.EventHandler(this.btnLargest_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.DisplayText = "";
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrev.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrev.Location = new System.Drawing.Point(3, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(83, 44);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "Previous";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.DisplayText = "";
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(542, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(83, 44);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Image = global::ElteRio.LinkedPOS.Properties.Resources.save_32x32;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(631, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(79, 44);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.DisplayText = "";
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnExit.Image = global::ElteRio.LinkedPOS.Properties.Resources.exit_32x32;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(716, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 44);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "EXIT";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlViewer
            // 
            this.pnlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlViewer.Location = new System.Drawing.Point(0, 0);
            this.pnlViewer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlViewer.Name = "pnlViewer";
            this.pnlViewer.Size = new System.Drawing.Size(798, 445);
            this.pnlViewer.TabIndex = 1;
            // 
            // pnlAdditionalSettings
            // 
            this.pnlAdditionalSettings.Controls.Add(this.tblAdditionalSettings);
            this.pnlAdditionalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalSettings.Location = new System.Drawing.Point(2, 447);
            this.pnlAdditionalSettings.Margin = new System.Windows.Forms.Padding(2);
            this.pnlAdditionalSettings.Name = "pnlAdditionalSettings";
            this.pnlAdditionalSettings.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAdditionalSettings.Size = new System.Drawing.Size(794, 36);
            this.pnlAdditionalSettings.TabIndex = 2;
            // 
            // tblAdditionalSettings
            // 
            this.tblAdditionalSettings.ColumnCount = 4;
            this.tblAdditionalSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblAdditionalSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblAdditionalSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblAdditionalSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblAdditionalSettings.Controls.Add(this.cbOnDeleteOrderSupervisorOverrideRequired, 3, 0);
            this.tblAdditionalSettings.Controls.Add(this.cbOnDeleteItemSupervisorOverrideRequired, 2, 0);
            this.tblAdditionalSettings.Controls.Add(this.cbShowCustomerBalanceOnSalesTerminal, 1, 0);
            this.tblAdditionalSettings.Controls.Add(this.cbMergeSameItemsInSaleOrder, 0, 0);
            this.tblAdditionalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAdditionalSettings.Location = new System.Drawing.Point(3, 3);
            this.tblAdditionalSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tblAdditionalSettings.Name = "tblAdditionalSettings";
            this.tblAdditionalSettings.RowCount = 1;
            this.tblAdditionalSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAdditionalSettings.Size = new System.Drawing.Size(788, 30);
            this.tblAdditionalSettings.TabIndex = 0;
            // 
            // cbOnDeleteOrderSupervisorOverrideRequired
            // 
            this.cbOnDeleteOrderSupervisorOverrideRequired.AutoSize = true;
            this.cbOnDeleteOrderSupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnDeleteOrderSupervisorOverrideRequired.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDeleteOrderSupervisorOverrideRequired.Location = new System.Drawing.Point(594, 3);
            this.cbOnDeleteOrderSupervisorOverrideRequired.Name = "cbOnDeleteOrderSupervisorOverrideRequired";
            this.cbOnDeleteOrderSupervisorOverrideRequired.Size = new System.Drawing.Size(191, 24);
            this.cbOnDeleteOrderSupervisorOverrideRequired.TabIndex = 8;
            this.cbOnDeleteOrderSupervisorOverrideRequired.Text = "ON_DELETE_ORDER_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnDeleteOrderSupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // cbOnDeleteItemSupervisorOverrideRequired
            // 
            this.cbOnDeleteItemSupervisorOverrideRequired.AutoSize = true;
            this.cbOnDeleteItemSupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnDeleteItemSupervisorOverrideRequired.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDeleteItemSupervisorOverrideRequired.Location = new System.Drawing.Point(397, 3);
            this.cbOnDeleteItemSupervisorOverrideRequired.Name = "cbOnDeleteItemSupervisorOverrideRequired";
            this.cbOnDeleteItemSupervisorOverrideRequired.Size = new System.Drawing.Size(191, 24);
            this.cbOnDeleteItemSupervisorOverrideRequired.TabIndex = 7;
            this.cbOnDeleteItemSupervisorOverrideRequired.Text = "ON_DELETE_ITEM_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnDeleteItemSupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // cbShowCustomerBalanceOnSalesTerminal
            // 
            this.cbShowCustomerBalanceOnSalesTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbShowCustomerBalanceOnSalesTerminal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShowCustomerBalanceOnSalesTerminal.Location = new System.Drawing.Point(200, 3);
            this.cbShowCustomerBalanceOnSalesTerminal.Name = "cbShowCustomerBalanceOnSalesTerminal";
            this.cbShowCustomerBalanceOnSalesTerminal.Size = new System.Drawing.Size(191, 24);
            this.cbShowCustomerBalanceOnSalesTerminal.TabIndex = 5;
            this.cbShowCustomerBalanceOnSalesTerminal.Text = "SHOW_CUSTOMER_BALANCE_ON_SALES_TERMINAL";
            this.cbShowCustomerBalanceOnSalesTerminal.UseVisualStyleBackColor = true;
            // 
            // cbMergeSameItemsInSaleOrder
            // 
            this.cbMergeSameItemsInSaleOrder.AutoSize = true;
            this.cbMergeSameItemsInSaleOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMergeSameItemsInSaleOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMergeSameItemsInSaleOrder.Location = new System.Drawing.Point(3, 3);
            this.cbMergeSameItemsInSaleOrder.Name = "cbMergeSameItemsInSaleOrder";
            this.cbMergeSameItemsInSaleOrder.Size = new System.Drawing.Size(191, 24);
            this.cbMergeSameItemsInSaleOrder.TabIndex = 0;
            this.cbMergeSameItemsInSaleOrder.Text = "MERGE_SAME_ITEMS";
            this.cbMergeSameItemsInSaleOrder.UseVisualStyleBackColor = true;
            // 
            // cbEmailInvoice
            // 
            this.cbEmailInvoice.AutoSize = true;
            this.cbEmailInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEmailInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.cbEmailInvoice.Location = new System.Drawing.Point(403, 3);
            this.cbEmailInvoice.Name = "cbEmailInvoice";
            this.cbEmailInvoice.Size = new System.Drawing.Size(382, 24);
            this.cbEmailInvoice.TabIndex = 1;
            this.cbEmailInvoice.Text = "EMAIL_INVOICE";
            this.cbEmailInvoice.UseVisualStyleBackColor = true;
            // 
            // SalesTerminalSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.tblMain);
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SalesTerminalSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SalesTerminalSettings";
            this.Load += new System.EventHandler(this.SalesTerminalSettings_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlAdditionalSettings2.ResumeLayout(false);
            this.tblAdditionalSettings2.ResumeLayout(false);
            this.tblAdditionalSettings2.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlAdditionalSettings.ResumeLayout(false);
            this.tblAdditionalSettings.ResumeLayout(false);
            this.tblAdditionalSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        private Windows.TableLayoutPanelEx tblMain;
        private Windows.ButtonEx btnNext;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.ButtonEx btnPrev;
        private Windows.ButtonEx btnLargest;
        private Windows.ButtonEx btnMedium;
        private Windows.ButtonEx btnLarge;
        private Windows.ButtonEx btnSmall;
        private Windows.ButtonEx btnSmallest;
        private System.Windows.Forms.Panel pnlViewer;
        private Windows.ButtonEx btnSave;
        private Windows.ButtonEx btnExit;
        private Windows.PanelEx pnlAdditionalSettings;
        private Windows.CheckBoxEx cbMergeSameItemsInSaleOrder;
        private Windows.TableLayoutPanelEx tblAdditionalSettings;
        private Windows.CheckBoxEx cbShowCustomerBalanceOnSalesTerminal;
        private Windows.CheckBoxEx cbOnDeleteItemSupervisorOverrideRequired;
        private Windows.CheckBoxEx cbOnDeleteOrderSupervisorOverrideRequired;
        private Windows.PanelEx pnlAdditionalSettings2;
        private Windows.TableLayoutPanelEx tblAdditionalSettings2;
        private Windows.CheckBoxEx cbAutoSaveInvoiceWhenFullPaymentDone;
        private Windows.CheckBoxEx cbEmailInvoice;
    }
}
