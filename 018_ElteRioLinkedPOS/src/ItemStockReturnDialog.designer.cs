namespace ElteRio.LinkedPOS
{
    partial class ItemStockReturnDialog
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
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.GridItemStockReturnSummary = new ElteRio.Windows.iGridEx();
            this.tbGridItemsSummary = new ElteRio.Windows.ToolStripEx();
            this.btnAddItemsSummary = new System.Windows.Forms.ToolStripButton();
            this.ddImportExportSummary = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnImportItemsSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtItemLookupSummary = new System.Windows.Forms.ToolStripTextBox();
            this.GridItemStockReturnSummary_btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.GridItemStockReturnSummary_btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.GridItemStockReturnDetails = new ElteRio.Windows.iGridEx();
            this.tbGridItemsDetails = new ElteRio.Windows.ToolStripEx();
            this.btnAddItemsDetails = new System.Windows.Forms.ToolStripButton();
            this.ddImportExportDetails = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnImportItemsDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.txtItemLookupDetails = new System.Windows.Forms.ToolStripTextBox();
            this.GridItemStockReturnDetails_btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.GridItemStockReturnDetails_btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblControl = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlSupplier = new ElteRio.Windows.PanelEx();
            this.fldTransferFrom = new ElteRio.Windows.TextBoxField();
            this.pnlReferenceNumber = new ElteRio.Windows.PanelEx();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnVerifyStockReturn = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnApproveStockReturn = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.miniToolStrip = new ElteRio.Windows.ToolStripEx();
            this.tblMain.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockReturnSummary)).BeginInit();
            this.tbGridItemsSummary.SuspendLayout();
            this.tabDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockReturnDetails)).BeginInit();
            this.tbGridItemsDetails.SuspendLayout();
            this.tblControl.SuspendLayout();
            this.pnlSupplier.SuspendLayout();
            this.pnlReferenceNumber.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblControl, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(898, 575);
            this.tblMain.TabIndex = 1;
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabSummary);
            this.ctrlTab.Controls.Add(this.tabDetails);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(150, 40);
            this.ctrlTab.Location = new System.Drawing.Point(0, 80);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(898, 455);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 6;
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.GridItemStockReturnSummary);
            this.tabSummary.Controls.Add(this.tbGridItemsSummary);
            this.tabSummary.Location = new System.Drawing.Point(4, 44);
            this.tabSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Size = new System.Drawing.Size(890, 407);
            this.tabSummary.TabIndex = 0;
            this.tabSummary.Text = "SUMMARY";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // GridItemStockReturnSummary
            // 
            this.GridItemStockReturnSummary.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridItemStockReturnSummary.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.GridItemStockReturnSummary.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.FixedSingle;
            this.GridItemStockReturnSummary.DefaultAutoGroupRow.Height = 22;
            this.GridItemStockReturnSummary.DefaultRow.Height = 22;
            this.GridItemStockReturnSummary.DefaultRow.NormalCellHeight = 22;
            this.GridItemStockReturnSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemStockReturnSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridItemStockReturnSummary.Header.Height = 20;
            this.GridItemStockReturnSummary.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GridItemStockReturnSummary.Location = new System.Drawing.Point(0, 32);
            this.GridItemStockReturnSummary.Margin = new System.Windows.Forms.Padding(0);
            this.GridItemStockReturnSummary.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridItemStockReturnSummary.Name = "GridItemStockReturnSummary";
            this.GridItemStockReturnSummary.SingleClickEdit = true;
            this.GridItemStockReturnSummary.Size = new System.Drawing.Size(890, 375);
            this.GridItemStockReturnSummary.TabIndex = 5;
            this.GridItemStockReturnSummary.Title = "";
            this.GridItemStockReturnSummary.OnCellValueChanged += new ElteRio.Windows.iGridEx.CellValueChanged(this.GridItemStockReturnSummary_OnCellValueChanged);
            this.GridItemStockReturnSummary.CellMouseUp += new TenTec.Windows.iGridLib.iGCellMouseUpEventHandler(this.GridItemStockReturnSummary_CellMouseUp);
            // 
            // tbGridItemsSummary
            // 
            this.tbGridItemsSummary.AutoSize = false;
            this.tbGridItemsSummary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.tbGridItemsSummary.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbGridItemsSummary.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbGridItemsSummary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddItemsSummary,
            this.ddImportExportSummary,
            this.toolStripSeparator1,
            this.txtItemLookupSummary,
            this.GridItemStockReturnSummary_btnOptions});
            this.tbGridItemsSummary.Location = new System.Drawing.Point(0, 0);
            this.tbGridItemsSummary.Name = "tbGridItemsSummary";
            this.tbGridItemsSummary.Size = new System.Drawing.Size(890, 32);
            this.tbGridItemsSummary.TabIndex = 4;
            this.tbGridItemsSummary.Text = "toolStripEx1";
            // 
            // btnAddItemsSummary
            // 
            this.btnAddItemsSummary.AutoSize = false;
            this.btnAddItemsSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddItemsSummary.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnAddItemsSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddItemsSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddItemsSummary.Name = "btnAddItemsSummary";
            this.btnAddItemsSummary.Size = new System.Drawing.Size(36, 30);
            this.btnAddItemsSummary.Text = "New";
            this.btnAddItemsSummary.Click += new System.EventHandler(this.btnAddItemsDetails_Click);
            // 
            // ddImportExportSummary
            // 
            this.ddImportExportSummary.AutoSize = false;
            this.ddImportExportSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddImportExportSummary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnImportItemsSummary});
            this.ddImportExportSummary.Image = global::ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
            this.ddImportExportSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ddImportExportSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddImportExportSummary.Name = "ddImportExportSummary";
            this.ddImportExportSummary.Size = new System.Drawing.Size(36, 30);
            this.ddImportExportSummary.Text = "Import Export";
            // 
            // btnImportItemsSummary
            // 
            this.btnImportItemsSummary.AutoSize = false;
            this.btnImportItemsSummary.Image = global::ElteRio.LinkedPOS.Properties.Resources.import_24x24;
            this.btnImportItemsSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnImportItemsSummary.Name = "btnImportItemsSummary";
            this.btnImportItemsSummary.Size = new System.Drawing.Size(180, 30);
            this.btnImportItemsSummary.Text = "IMPORT";
            this.btnImportItemsSummary.Click += new System.EventHandler(this.btnImportItems_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // txtItemLookupSummary
            // 
            this.txtItemLookupSummary.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemLookupSummary.Name = "txtItemLookupSummary";
            this.txtItemLookupSummary.Size = new System.Drawing.Size(300, 32);
            this.txtItemLookupSummary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemLookup_KeyDown);
            // 
            // GridItemStockReturnSummary_btnOptions
            // 
            this.GridItemStockReturnSummary_btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.GridItemStockReturnSummary_btnOptions.AutoSize = false;
            this.GridItemStockReturnSummary_btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GridItemStockReturnSummary_btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GridItemStockReturnSummary_btnOptions_PrintGrid,
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel});
            this.GridItemStockReturnSummary_btnOptions.Image = global::ElteRio.LinkedPOS.Properties.Resources.options_dots_10x18;
            this.GridItemStockReturnSummary_btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockReturnSummary_btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GridItemStockReturnSummary_btnOptions.Name = "GridItemStockReturnSummary_btnOptions";
            this.GridItemStockReturnSummary_btnOptions.Size = new System.Drawing.Size(23, 30);
            this.GridItemStockReturnSummary_btnOptions.Text = "OPTIONS";
            // 
            // GridItemStockReturnSummary_btnOptions_PrintGrid
            // 
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.AutoSize = false;
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.Image = global::ElteRio.LinkedPOS.Properties.Resources.printer_24x24;
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.Name = "GridItemStockReturnSummary_btnOptions_PrintGrid";
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.Size = new System.Drawing.Size(184, 30);
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.Text = "PRINT";
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.ToolTipText = "Print";
            this.GridItemStockReturnSummary_btnOptions_PrintGrid.Click += new System.EventHandler(this.GridItemStockReturnSummary_btnOptions_PrintGrid_Click);
            // 
            // GridItemStockReturnSummary_btnOptions_ExportToExcel
            // 
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.AutoSize = false;
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.Image = global::ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.Name = "GridItemStockReturnSummary_btnOptions_ExportToExcel";
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.Text = "EXPORT";
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.ToolTipText = "Print";
            this.GridItemStockReturnSummary_btnOptions_ExportToExcel.Click += new System.EventHandler(this.GridItemStockReturnSummary_btnOptions_ExportToExcel_Click);
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.GridItemStockReturnDetails);
            this.tabDetails.Controls.Add(this.tbGridItemsDetails);
            this.tabDetails.Location = new System.Drawing.Point(4, 44);
            this.tabDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Size = new System.Drawing.Size(890, 407);
            this.tabDetails.TabIndex = 1;
            this.tabDetails.Text = "DETAILS";
            this.tabDetails.UseVisualStyleBackColor = true;
            // 
            // GridItemStockReturnDetails
            // 
            this.GridItemStockReturnDetails.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridItemStockReturnDetails.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.GridItemStockReturnDetails.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.FixedSingle;
            this.GridItemStockReturnDetails.DefaultAutoGroupRow.Height = 22;
            this.GridItemStockReturnDetails.DefaultRow.Height = 22;
            this.GridItemStockReturnDetails.DefaultRow.NormalCellHeight = 22;
            this.GridItemStockReturnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemStockReturnDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridItemStockReturnDetails.Header.Height = 20;
            this.GridItemStockReturnDetails.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GridItemStockReturnDetails.Location = new System.Drawing.Point(0, 32);
            this.GridItemStockReturnDetails.Margin = new System.Windows.Forms.Padding(0);
            this.GridItemStockReturnDetails.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridItemStockReturnDetails.Name = "GridItemStockReturnDetails";
            this.GridItemStockReturnDetails.SingleClickEdit = true;
            this.GridItemStockReturnDetails.Size = new System.Drawing.Size(890, 375);
            this.GridItemStockReturnDetails.TabIndex = 6;
            this.GridItemStockReturnDetails.Title = "";
            // 
            // tbGridItemsDetails
            // 
            this.tbGridItemsDetails.AutoSize = false;
            this.tbGridItemsDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.tbGridItemsDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbGridItemsDetails.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbGridItemsDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddItemsDetails,
            this.ddImportExportDetails,
            this.toolStripSeparator2,
            this.txtItemLookupDetails,
            this.GridItemStockReturnDetails_btnOptions});
            this.tbGridItemsDetails.Location = new System.Drawing.Point(0, 0);
            this.tbGridItemsDetails.Name = "tbGridItemsDetails";
            this.tbGridItemsDetails.Size = new System.Drawing.Size(890, 32);
            this.tbGridItemsDetails.TabIndex = 5;
            this.tbGridItemsDetails.Text = "toolStripEx1";
            // 
            // btnAddItemsDetails
            // 
            this.btnAddItemsDetails.AutoSize = false;
            this.btnAddItemsDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddItemsDetails.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnAddItemsDetails.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddItemsDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddItemsDetails.Name = "btnAddItemsDetails";
            this.btnAddItemsDetails.Size = new System.Drawing.Size(36, 30);
            this.btnAddItemsDetails.Text = "New";
            this.btnAddItemsDetails.Click += new System.EventHandler(this.btnAddItemsDetails_Click);
            // 
            // ddImportExportDetails
            // 
            this.ddImportExportDetails.AutoSize = false;
            this.ddImportExportDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddImportExportDetails.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnImportItemsDetails});
            this.ddImportExportDetails.Image = global::ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
            this.ddImportExportDetails.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ddImportExportDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddImportExportDetails.Name = "ddImportExportDetails";
            this.ddImportExportDetails.Size = new System.Drawing.Size(36, 30);
            this.ddImportExportDetails.Text = "Import Export";
            // 
            // btnImportItemsDetails
            // 
            this.btnImportItemsDetails.AutoSize = false;
            this.btnImportItemsDetails.Image = global::ElteRio.LinkedPOS.Properties.Resources.import_24x24;
            this.btnImportItemsDetails.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnImportItemsDetails.Name = "btnImportItemsDetails";
            this.btnImportItemsDetails.Size = new System.Drawing.Size(180, 30);
            this.btnImportItemsDetails.Text = "IMPORT";
            this.btnImportItemsDetails.Click += new System.EventHandler(this.btnImportItems_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // txtItemLookupDetails
            // 
            this.txtItemLookupDetails.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemLookupDetails.Name = "txtItemLookupDetails";
            this.txtItemLookupDetails.Size = new System.Drawing.Size(300, 32);
            this.txtItemLookupDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemLookup_KeyDown);
            // 
            // GridItemStockReturnDetails_btnOptions
            // 
            this.GridItemStockReturnDetails_btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.GridItemStockReturnDetails_btnOptions.AutoSize = false;
            this.GridItemStockReturnDetails_btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GridItemStockReturnDetails_btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GridItemStockReturnDetails_btnOptions_PrintGrid,
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel});
            this.GridItemStockReturnDetails_btnOptions.Image = global::ElteRio.LinkedPOS.Properties.Resources.options_dots_10x18;
            this.GridItemStockReturnDetails_btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockReturnDetails_btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GridItemStockReturnDetails_btnOptions.Name = "GridItemStockReturnDetails_btnOptions";
            this.GridItemStockReturnDetails_btnOptions.Size = new System.Drawing.Size(23, 30);
            this.GridItemStockReturnDetails_btnOptions.Text = "OPTIONS";
            // 
            // GridItemStockReturnDetails_btnOptions_PrintGrid
            // 
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.AutoSize = false;
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.Image = global::ElteRio.LinkedPOS.Properties.Resources.printer_24x24;
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.Name = "GridItemStockReturnDetails_btnOptions_PrintGrid";
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.Size = new System.Drawing.Size(184, 30);
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.Text = "PRINT";
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.ToolTipText = "Print";
            this.GridItemStockReturnDetails_btnOptions_PrintGrid.Click += new System.EventHandler(this.GridItemStockReturnDetails_btnOptions_PrintGrid_Click);
            // 
            // GridItemStockReturnDetails_btnOptions_ExportToExcel
            // 
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.AutoSize = false;
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.Image = global::ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.Name = "GridItemStockReturnDetails_btnOptions_ExportToExcel";
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.Text = "EXPORT";
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.ToolTipText = "Print";
            this.GridItemStockReturnDetails_btnOptions_ExportToExcel.Click += new System.EventHandler(this.GridItemStockReturnDetails_btnOptions_ExportToExcel_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(898, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "STOCK_RETURN_DETAILS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblControl
            // 
            this.tblControl.ColumnCount = 2;
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblControl.Controls.Add(this.pnlSupplier, 1, 0);
            this.tblControl.Controls.Add(this.pnlReferenceNumber, 0, 0);
            this.tblControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControl.Location = new System.Drawing.Point(0, 30);
            this.tblControl.Margin = new System.Windows.Forms.Padding(0);
            this.tblControl.Name = "tblControl";
            this.tblControl.RowCount = 1;
            this.tblControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControl.Size = new System.Drawing.Size(898, 50);
            this.tblControl.TabIndex = 2;
            // 
            // pnlSupplier
            // 
            this.pnlSupplier.Controls.Add(this.fldTransferFrom);
            this.pnlSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSupplier.Location = new System.Drawing.Point(360, 1);
            this.pnlSupplier.Margin = new System.Windows.Forms.Padding(1);
            this.pnlSupplier.Name = "pnlSupplier";
            this.pnlSupplier.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSupplier.Size = new System.Drawing.Size(537, 48);
            this.pnlSupplier.TabIndex = 3;
            // 
            // fldTransferFrom
            // 
            this.fldTransferFrom._AllowedCahracters = "";
            this.fldTransferFrom._BorderBottom = false;
            this.fldTransferFrom._LabelText = "TRANSFER_TO";
            this.fldTransferFrom._Mandatory = false;
            this.fldTransferFrom._NotAllowedCahracters = "";
            this.fldTransferFrom._ReadOnly = true;
            this.fldTransferFrom._Value = "";
            this.fldTransferFrom._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTransferFrom._ValueMaxLength = 50;
            this.fldTransferFrom._ValueMinLength = 0;
            this.fldTransferFrom._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldTransferFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTransferFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTransferFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTransferFrom.IsInputTranslateable = true;
            this.fldTransferFrom.Location = new System.Drawing.Point(2, 2);
            this.fldTransferFrom.Margin = new System.Windows.Forms.Padding(0);
            this.fldTransferFrom.Name = "fldTransferFrom";
            this.fldTransferFrom.Size = new System.Drawing.Size(533, 40);
            this.fldTransferFrom.TabIndex = 2;
            this.fldTransferFrom.TabStop = false;
            // 
            // pnlReferenceNumber
            // 
            this.pnlReferenceNumber.Controls.Add(this.fldReferenceNumber);
            this.pnlReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReferenceNumber.Location = new System.Drawing.Point(1, 1);
            this.pnlReferenceNumber.Margin = new System.Windows.Forms.Padding(1);
            this.pnlReferenceNumber.Name = "pnlReferenceNumber";
            this.pnlReferenceNumber.Padding = new System.Windows.Forms.Padding(2);
            this.pnlReferenceNumber.Size = new System.Drawing.Size(357, 48);
            this.pnlReferenceNumber.TabIndex = 4;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = false;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 50;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(3, 3);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(351, 40);
            this.fldReferenceNumber.TabIndex = 1;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 8;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnVerifyStockReturn, 1, 0);
            this.tblButtons.Controls.Add(this.btnSave, 5, 0);
            this.tblButtons.Controls.Add(this.btnApproveStockReturn, 2, 0);
            this.tblButtons.Controls.Add(this.btnClose, 6, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 4, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(898, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnVerifyStockReturn
            // 
            this.btnVerifyStockReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnVerifyStockReturn.DisplayText = "";
            this.btnVerifyStockReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerifyStockReturn.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnVerifyStockReturn.Location = new System.Drawing.Point(13, 3);
            this.btnVerifyStockReturn.Name = "btnVerifyStockReturn";
            this.btnVerifyStockReturn.Size = new System.Drawing.Size(169, 34);
            this.btnVerifyStockReturn.TabIndex = 9;
            this.btnVerifyStockReturn.Text = "VERIFY";
            this.btnVerifyStockReturn.UseVisualStyleBackColor = true;
            this.btnVerifyStockReturn.Click += new System.EventHandler(this.btnVerifyStockReturn_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(641, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnApproveStockReturn
            // 
            this.btnApproveStockReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnApproveStockReturn.DisplayText = "";
            this.btnApproveStockReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApproveStockReturn.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnApproveStockReturn.Location = new System.Drawing.Point(188, 3);
            this.btnApproveStockReturn.Name = "btnApproveStockReturn";
            this.btnApproveStockReturn.Size = new System.Drawing.Size(169, 34);
            this.btnApproveStockReturn.TabIndex = 6;
            this.btnApproveStockReturn.Text = "APPROVE";
            this.btnApproveStockReturn.UseVisualStyleBackColor = true;
            this.btnApproveStockReturn.Click += new System.EventHandler(this.btnApproveStockReturn_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(766, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(516, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 34);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AccessibleName = "New item selection";
            this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.miniToolStrip.Location = new System.Drawing.Point(380, 6);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(872, 32);
            this.miniToolStrip.TabIndex = 5;
            // 
            // ItemStockReturnDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Name = "ItemStockReturnDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STOCK_RETURN_DETAILS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ItemStockReturnDialog_FormClosing);
            this.Load += new System.EventHandler(this.ItemStockReturnDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockReturnSummary)).EndInit();
            this.tbGridItemsSummary.ResumeLayout(false);
            this.tbGridItemsSummary.PerformLayout();
            this.tabDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockReturnDetails)).EndInit();
            this.tbGridItemsDetails.ResumeLayout(false);
            this.tbGridItemsDetails.PerformLayout();
            this.tblControl.ResumeLayout(false);
            this.pnlSupplier.ResumeLayout(false);
            this.pnlReferenceNumber.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.Heading2 lblHeading;
        private Windows.TableLayoutPanelEx tblButtons;
        private Windows.ButtonEx btnClose;
        private Windows.ButtonEx btnApproveStockReturn;
        private Windows.ButtonEx btnSave;
        private Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabSummary;
        private Windows.iGridEx GridItemStockReturnSummary;
        protected System.Windows.Forms.ToolStripButton btnAddItemsSummary;
        private System.Windows.Forms.ToolStripTextBox txtItemLookupSummary;
        private System.Windows.Forms.TabPage tabDetails;
        private Windows.iGridEx GridItemStockReturnDetails;
        protected System.Windows.Forms.ToolStripButton btnAddItemsDetails;
        private System.Windows.Forms.ToolStripTextBox txtItemLookupDetails;
        private Windows.TableLayoutPanelEx tblControl;
        private Windows.PanelEx pnlSupplier;
        private Windows.TextBoxField fldTransferFrom;
        private Windows.PanelEx pnlReferenceNumber;
        private Windows.TextBoxField fldReferenceNumber;
        private Windows.ToolStripEx miniToolStrip;
        private Windows.ToolStripEx tbGridItemsSummary;
        private Windows.ToolStripEx tbGridItemsDetails;
        private System.Windows.Forms.ToolStripDropDownButton ddImportExportSummary;
        private System.Windows.Forms.ToolStripMenuItem btnImportItemsSummary;
        private System.Windows.Forms.ToolStripDropDownButton ddImportExportDetails;
        private System.Windows.Forms.ToolStripMenuItem btnImportItemsDetails;
        private System.Windows.Forms.ToolStripDropDownButton GridItemStockReturnSummary_btnOptions;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockReturnSummary_btnOptions_PrintGrid;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockReturnSummary_btnOptions_ExportToExcel;
        private System.Windows.Forms.ToolStripDropDownButton GridItemStockReturnDetails_btnOptions;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockReturnDetails_btnOptions_PrintGrid;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockReturnDetails_btnOptions_ExportToExcel;
        private Windows.ButtonEx btnPrint;
        private Windows.ButtonEx btnVerifyStockReturn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
