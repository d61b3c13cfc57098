namespace ElteRio.LinkedPOS
{
    partial class ItemStockTransferDialogEx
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
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblControl = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.fldTransferSerialNumber = new ElteRio.Windows.NumericField();
            this.pnlDateWrapper = new ElteRio.Windows.PanelEx();
            this.fldCreateDate = new ElteRio.Windows.TextBoxField();
            this.pnlReferenceNumber = new ElteRio.Windows.PanelEx();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.lblHeading = new ElteRio.Windows.Heading2();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnVerifyStockTransfer = new ElteRio.Windows.ButtonEx();
            this.btnApprovedStockTransfer = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnDispatchStockTransfer = new ElteRio.Windows.ButtonEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.GridItemStockTransferSummaryWrapper = new ElteRio.Windows.PanelEx();
            this.GridItemStockTransferSummary = new ElteRio.Windows.iGridEx();
            this.tbGridItemsSummary = new ElteRio.Windows.ToolStripEx();
            this.btnAddItemsSummary = new System.Windows.Forms.ToolStripButton();
            this.ddImportExportSummary = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnImportItemsSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtItemLookupSummary = new System.Windows.Forms.ToolStripTextBox();
            this.GridItemStockTransferSummary_btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.GridItemStockTransferSummary_btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.pnlGridItemStockTransferDetailsWrapper = new ElteRio.Windows.PanelEx();
            this.GridItemStockTransferDetails = new ElteRio.Windows.iGridEx();
            this.tbGridItemsDetails = new ElteRio.Windows.ToolStripEx();
            this.btnAddItemsDetails = new System.Windows.Forms.ToolStripButton();
            this.ddImportExportDetails = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnImportItemsDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.txtItemLookupDetails = new System.Windows.Forms.ToolStripTextBox();
            this.GridItemStockTransferDetails_btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.GridItemStockTransferDetails_btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabOffices = new System.Windows.Forms.TabPage();
            this.pnlGridOfficesWrapper = new ElteRio.Windows.PanelEx();
            this.GridOffices = new ElteRio.Windows.GridViewSimple();
            this.tblMain.SuspendLayout();
            this.tblControl.SuspendLayout();
            this.pnlDateWrapper.SuspendLayout();
            this.pnlReferenceNumber.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.GridItemStockTransferSummaryWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockTransferSummary)).BeginInit();
            this.tbGridItemsSummary.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.pnlGridItemStockTransferDetailsWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockTransferDetails)).BeginInit();
            this.tbGridItemsDetails.SuspendLayout();
            this.tabOffices.SuspendLayout();
            this.pnlGridOfficesWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblControl, 0, 1);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(898, 575);
            this.tblMain.TabIndex = 1;
            // 
            // tblControl
            // 
            this.tblControl.ColumnCount = 3;
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tblControl.Controls.Add(this.fldTransferSerialNumber, 0, 0);
            this.tblControl.Controls.Add(this.pnlDateWrapper, 1, 0);
            this.tblControl.Controls.Add(this.pnlReferenceNumber, 1, 0);
            this.tblControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControl.Location = new System.Drawing.Point(0, 30);
            this.tblControl.Margin = new System.Windows.Forms.Padding(0);
            this.tblControl.Name = "tblControl";
            this.tblControl.RowCount = 1;
            this.tblControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControl.Size = new System.Drawing.Size(898, 50);
            this.tblControl.TabIndex = 2;
            // 
            // fldTransferSerialNumber
            // 
            this.fldTransferSerialNumber._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldTransferSerialNumber._LabelText = "TRANSFER_SERIAL_NUMBER";
            this.fldTransferSerialNumber._Mandatory = false;
            this.fldTransferSerialNumber._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.fldTransferSerialNumber._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTransferSerialNumber._ReadOnly = true;
            this.fldTransferSerialNumber._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldTransferSerialNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTransferSerialNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTransferSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTransferSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTransferSerialNumber.Location = new System.Drawing.Point(0, 0);
            this.fldTransferSerialNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldTransferSerialNumber.Name = "fldTransferSerialNumber";
            this.fldTransferSerialNumber.Size = new System.Drawing.Size(251, 40);
            this.fldTransferSerialNumber.TabIndex = 6;
            this.fldTransferSerialNumber.TabStop = false;
            // 
            // pnlDateWrapper
            // 
            this.pnlDateWrapper.Controls.Add(this.fldCreateDate);
            this.pnlDateWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDateWrapper.Location = new System.Drawing.Point(575, 1);
            this.pnlDateWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlDateWrapper.Name = "pnlDateWrapper";
            this.pnlDateWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.pnlDateWrapper.Size = new System.Drawing.Size(322, 48);
            this.pnlDateWrapper.TabIndex = 5;
            // 
            // fldCreateDate
            // 
            this.fldCreateDate._AllowedCahracters = "";
            this.fldCreateDate._BorderBottom = false;
            this.fldCreateDate._LabelText = "CREATED_DATE";
            this.fldCreateDate._Mandatory = false;
            this.fldCreateDate._NotAllowedCahracters = "";
            this.fldCreateDate._ReadOnly = true;
            this.fldCreateDate._Value = "";
            this.fldCreateDate._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCreateDate._ValueMaxLength = 50;
            this.fldCreateDate._ValueMinLength = 0;
            this.fldCreateDate._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCreateDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCreateDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldCreateDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCreateDate.IsInputTranslateable = true;
            this.fldCreateDate.Location = new System.Drawing.Point(3, 3);
            this.fldCreateDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldCreateDate.Name = "fldCreateDate";
            this.fldCreateDate.Size = new System.Drawing.Size(316, 40);
            this.fldCreateDate.TabIndex = 1;
            this.fldCreateDate.TabStop = false;
            // 
            // pnlReferenceNumber
            // 
            this.pnlReferenceNumber.Controls.Add(this.fldReferenceNumber);
            this.pnlReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReferenceNumber.Location = new System.Drawing.Point(252, 1);
            this.pnlReferenceNumber.Margin = new System.Windows.Forms.Padding(1);
            this.pnlReferenceNumber.Name = "pnlReferenceNumber";
            this.pnlReferenceNumber.Padding = new System.Windows.Forms.Padding(2);
            this.pnlReferenceNumber.Size = new System.Drawing.Size(321, 48);
            this.pnlReferenceNumber.TabIndex = 4;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "TRANSFER_NUMBER";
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
            this.fldReferenceNumber.Size = new System.Drawing.Size(315, 40);
            this.fldReferenceNumber.TabIndex = 1;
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
            this.lblHeading.Text = "STOCK_TRANSFER_DETAILS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 9;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnVerifyStockTransfer, 1, 0);
            this.tblButtons.Controls.Add(this.btnApprovedStockTransfer, 2, 0);
            this.tblButtons.Controls.Add(this.btnClose, 7, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 5, 0);
            this.tblButtons.Controls.Add(this.btnSave, 6, 0);
            this.tblButtons.Controls.Add(this.btnDispatchStockTransfer, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(898, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnVerifyStockTransfer
            // 
            this.btnVerifyStockTransfer.BackColor = System.Drawing.Color.Transparent;
            this.btnVerifyStockTransfer.DisplayText = "";
            this.btnVerifyStockTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerifyStockTransfer.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnVerifyStockTransfer.Location = new System.Drawing.Point(13, 3);
            this.btnVerifyStockTransfer.Name = "btnVerifyStockTransfer";
            this.btnVerifyStockTransfer.Size = new System.Drawing.Size(119, 34);
            this.btnVerifyStockTransfer.TabIndex = 8;
            this.btnVerifyStockTransfer.Text = "VERIFY";
            this.btnVerifyStockTransfer.UseVisualStyleBackColor = true;
            this.btnVerifyStockTransfer.Click += new System.EventHandler(this.btnVerifyStockTransfer_Click);
            // 
            // btnApprovedStockTransfer
            // 
            this.btnApprovedStockTransfer.BackColor = System.Drawing.Color.Transparent;
            this.btnApprovedStockTransfer.DisplayText = "";
            this.btnApprovedStockTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApprovedStockTransfer.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnApprovedStockTransfer.Location = new System.Drawing.Point(138, 3);
            this.btnApprovedStockTransfer.Name = "btnApprovedStockTransfer";
            this.btnApprovedStockTransfer.Size = new System.Drawing.Size(119, 34);
            this.btnApprovedStockTransfer.TabIndex = 6;
            this.btnApprovedStockTransfer.Text = "APPROVE";
            this.btnApprovedStockTransfer.UseVisualStyleBackColor = true;
            this.btnApprovedStockTransfer.Click += new System.EventHandler(this.btnApprovedStockTransfer_Click);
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
            // btnSave
            // 
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(641, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDispatchStockTransfer
            // 
            this.btnDispatchStockTransfer.DisplayText = "";
            this.btnDispatchStockTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDispatchStockTransfer.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnDispatchStockTransfer.Location = new System.Drawing.Point(263, 3);
            this.btnDispatchStockTransfer.Name = "btnDispatchStockTransfer";
            this.btnDispatchStockTransfer.Size = new System.Drawing.Size(119, 34);
            this.btnDispatchStockTransfer.TabIndex = 10;
            this.btnDispatchStockTransfer.Text = "DISPATCH";
            this.btnDispatchStockTransfer.UseVisualStyleBackColor = true;
            this.btnDispatchStockTransfer.Click += new System.EventHandler(this.btnDispatchStockTransfer_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Controls.Add(this.tabSummary);
            this.ctrlTab.Controls.Add(this.tabDetails);
            this.ctrlTab.Controls.Add(this.tabOffices);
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
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.GridItemStockTransferSummaryWrapper);
            this.tabSummary.Location = new System.Drawing.Point(4, 44);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(1);
            this.tabSummary.Size = new System.Drawing.Size(890, 407);
            this.tabSummary.TabIndex = 2;
            this.tabSummary.Text = "SUMMARY";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // GridItemStockTransferSummaryWrapper
            // 
            this.GridItemStockTransferSummaryWrapper.Controls.Add(this.GridItemStockTransferSummary);
            this.GridItemStockTransferSummaryWrapper.Controls.Add(this.tbGridItemsSummary);
            this.GridItemStockTransferSummaryWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemStockTransferSummaryWrapper.Location = new System.Drawing.Point(1, 1);
            this.GridItemStockTransferSummaryWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.GridItemStockTransferSummaryWrapper.Name = "GridItemStockTransferSummaryWrapper";
            this.GridItemStockTransferSummaryWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.GridItemStockTransferSummaryWrapper.Size = new System.Drawing.Size(888, 405);
            this.GridItemStockTransferSummaryWrapper.TabIndex = 4;
            // 
            // GridItemStockTransferSummary
            // 
            this.GridItemStockTransferSummary.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridItemStockTransferSummary.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.GridItemStockTransferSummary.BorderStyle = (TenTec.Windows.iGridLib.iGBorderStyle)3;
            this.GridItemStockTransferSummary.DefaultAutoGroupRow.Height = 22;
            this.GridItemStockTransferSummary.DefaultRow.Height = 22;
            this.GridItemStockTransferSummary.DefaultRow.NormalCellHeight = 22;
            this.GridItemStockTransferSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemStockTransferSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridItemStockTransferSummary.Header.Height = 20;
            this.GridItemStockTransferSummary.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GridItemStockTransferSummary.Location = new System.Drawing.Point(2, 34);
            this.GridItemStockTransferSummary.Margin = new System.Windows.Forms.Padding(0);
            this.GridItemStockTransferSummary.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridItemStockTransferSummary.Name = "GridItemStockTransferSummary";
            this.GridItemStockTransferSummary.SingleClickEdit = true;
            this.GridItemStockTransferSummary.Size = new System.Drawing.Size(884, 369);
            this.GridItemStockTransferSummary.TabIndex = 4;
            this.GridItemStockTransferSummary.Title = "";
            this.GridItemStockTransferSummary.OnCellValueChanged += new ElteRio.Windows.iGridEx.CellValueChanged(this.GridItemStockTransferSummary_OnCellValueChanged);
            this.GridItemStockTransferSummary.CellMouseUp += new TenTec.Windows.iGridLib.iGCellMouseUpEventHandler(this.GridItemStockTransferSummary_CellMouseUp);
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
            this.GridItemStockTransferSummary_btnOptions});
            this.tbGridItemsSummary.Location = new System.Drawing.Point(2, 2);
            this.tbGridItemsSummary.Name = "tbGridItemsSummary";
            this.tbGridItemsSummary.Size = new System.Drawing.Size(884, 32);
            this.tbGridItemsSummary.TabIndex = 3;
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
            this.btnAddItemsSummary.Click += new System.EventHandler(this.btnAddItems_Click);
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
            // GridItemStockTransferSummary_btnOptions
            // 
            this.GridItemStockTransferSummary_btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.GridItemStockTransferSummary_btnOptions.AutoSize = false;
            this.GridItemStockTransferSummary_btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GridItemStockTransferSummary_btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GridItemStockTransferSummary_btnOptions_PrintGrid,
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel});
            this.GridItemStockTransferSummary_btnOptions.Image = global::ElteRio.LinkedPOS.Properties.Resources.options_dots_10x18;
            this.GridItemStockTransferSummary_btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockTransferSummary_btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GridItemStockTransferSummary_btnOptions.Name = "GridItemStockTransferSummary_btnOptions";
            this.GridItemStockTransferSummary_btnOptions.Size = new System.Drawing.Size(23, 30);
            this.GridItemStockTransferSummary_btnOptions.Text = "OPTIONS";
            // 
            // GridItemStockTransferSummary_btnOptions_PrintGrid
            // 
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.AutoSize = false;
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.Image = global::ElteRio.LinkedPOS.Properties.Resources.printer_24x24;
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.Name = "GridItemStockTransferSummary_btnOptions_PrintGrid";
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.Size = new System.Drawing.Size(184, 30);
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.Text = "PRINT";
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.ToolTipText = "Print";
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.Click += new System.EventHandler(this.GridItemStockTransferSummary_btnOptions_PrintGrid_Click);
            // 
            // GridItemStockTransferSummary_btnOptions_ExportToExcel
            // 
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.AutoSize = false;
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.Image = global::ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.Name = "GridItemStockTransferSummary_btnOptions_ExportToExcel";
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.Text = "EXPORT";
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.ToolTipText = "Print";
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.Click += new System.EventHandler(this.GridItemStockTransferSummary_btnOptions_ExportToExcel_Click);
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.pnlGridItemStockTransferDetailsWrapper);
            this.tabDetails.Location = new System.Drawing.Point(4, 44);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Padding = new System.Windows.Forms.Padding(1);
            this.tabDetails.Size = new System.Drawing.Size(890, 407);
            this.tabDetails.TabIndex = 0;
            this.tabDetails.Text = "DETAILS";
            this.tabDetails.UseVisualStyleBackColor = true;
            // 
            // pnlGridItemStockTransferDetailsWrapper
            // 
            this.pnlGridItemStockTransferDetailsWrapper.Controls.Add(this.GridItemStockTransferDetails);
            this.pnlGridItemStockTransferDetailsWrapper.Controls.Add(this.tbGridItemsDetails);
            this.pnlGridItemStockTransferDetailsWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridItemStockTransferDetailsWrapper.Location = new System.Drawing.Point(1, 1);
            this.pnlGridItemStockTransferDetailsWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlGridItemStockTransferDetailsWrapper.Name = "pnlGridItemStockTransferDetailsWrapper";
            this.pnlGridItemStockTransferDetailsWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlGridItemStockTransferDetailsWrapper.Size = new System.Drawing.Size(888, 405);
            this.pnlGridItemStockTransferDetailsWrapper.TabIndex = 3;
            // 
            // GridItemStockTransferDetails
            // 
            this.GridItemStockTransferDetails.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.GridItemStockTransferDetails.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
            this.GridItemStockTransferDetails.BorderStyle = (TenTec.Windows.iGridLib.iGBorderStyle)3;
            this.GridItemStockTransferDetails.DefaultAutoGroupRow.Height = 22;
            this.GridItemStockTransferDetails.DefaultRow.Height = 22;
            this.GridItemStockTransferDetails.DefaultRow.NormalCellHeight = 22;
            this.GridItemStockTransferDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItemStockTransferDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridItemStockTransferDetails.Header.Height = 20;
            this.GridItemStockTransferDetails.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GridItemStockTransferDetails.Location = new System.Drawing.Point(2, 34);
            this.GridItemStockTransferDetails.Margin = new System.Windows.Forms.Padding(0);
            this.GridItemStockTransferDetails.MinimumSize = new System.Drawing.Size(100, 100);
            this.GridItemStockTransferDetails.Name = "GridItemStockTransferDetails";
            this.GridItemStockTransferDetails.SingleClickEdit = true;
            this.GridItemStockTransferDetails.Size = new System.Drawing.Size(884, 369);
            this.GridItemStockTransferDetails.TabIndex = 5;
            this.GridItemStockTransferDetails.Title = "";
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
            this.GridItemStockTransferDetails_btnOptions});
            this.tbGridItemsDetails.Location = new System.Drawing.Point(2, 2);
            this.tbGridItemsDetails.Name = "tbGridItemsDetails";
            this.tbGridItemsDetails.Size = new System.Drawing.Size(884, 32);
            this.tbGridItemsDetails.TabIndex = 4;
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
            this.btnAddItemsDetails.Click += new System.EventHandler(this.btnAddItems_Click);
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
            // GridItemStockTransferDetails_btnOptions
            // 
            this.GridItemStockTransferDetails_btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.GridItemStockTransferDetails_btnOptions.AutoSize = false;
            this.GridItemStockTransferDetails_btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GridItemStockTransferDetails_btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GridItemStockTransferDetails_btnOptions_PrintGrid,
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel});
            this.GridItemStockTransferDetails_btnOptions.Image = global::ElteRio.LinkedPOS.Properties.Resources.options_dots_10x18;
            this.GridItemStockTransferDetails_btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockTransferDetails_btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GridItemStockTransferDetails_btnOptions.Name = "GridItemStockTransferDetails_btnOptions";
            this.GridItemStockTransferDetails_btnOptions.Size = new System.Drawing.Size(23, 30);
            this.GridItemStockTransferDetails_btnOptions.Text = "OPTIONS";
            // 
            // GridItemStockTransferDetails_btnOptions_PrintGrid
            // 
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.AutoSize = false;
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.Image = global::ElteRio.LinkedPOS.Properties.Resources.printer_24x24;
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.Name = "GridItemStockTransferDetails_btnOptions_PrintGrid";
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.Size = new System.Drawing.Size(184, 30);
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.Text = "PRINT";
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.ToolTipText = "Print";
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.Click += new System.EventHandler(this.GridItemStockTransferDetails_btnOptions_PrintGrid_Click);
            // 
            // GridItemStockTransferDetails_btnOptions_ExportToExcel
            // 
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.AutoSize = false;
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.Image = global::ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.Name = "GridItemStockTransferDetails_btnOptions_ExportToExcel";
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.Text = "EXPORT";
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.ToolTipText = "Print";
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.Click += new System.EventHandler(this.GridItemStockTransferDetails_btnOptions_ExportToExcel_Click);
            // 
            // tabOffices
            // 
            this.tabOffices.Controls.Add(this.pnlGridOfficesWrapper);
            this.tabOffices.Location = new System.Drawing.Point(4, 44);
            this.tabOffices.Name = "tabOffices";
            this.tabOffices.Padding = new System.Windows.Forms.Padding(1);
            this.tabOffices.Size = new System.Drawing.Size(890, 407);
            this.tabOffices.TabIndex = 1;
            this.tabOffices.Text = "OFFICES";
            this.tabOffices.UseVisualStyleBackColor = true;
            // 
            // pnlGridOfficesWrapper
            // 
            this.pnlGridOfficesWrapper.Controls.Add(this.GridOffices);
            this.pnlGridOfficesWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridOfficesWrapper.Location = new System.Drawing.Point(1, 1);
            this.pnlGridOfficesWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlGridOfficesWrapper.Name = "pnlGridOfficesWrapper";
            this.pnlGridOfficesWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlGridOfficesWrapper.Size = new System.Drawing.Size(888, 405);
            this.pnlGridOfficesWrapper.TabIndex = 0;
            // 
            // GridOffices
            // 
            this.GridOffices._ActiveRow = null;
            this.GridOffices._AllowMultipleRowSelection = true;
            this.GridOffices._AutoRereshOnEdit = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "OfficeCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "OFFICE_CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 100;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "OfficeName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "OFFICE_NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 200;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "InchargeName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "OFFICE_INCHARGE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "Phone";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "PHONE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "Email";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "EMAIL";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "City";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "CITY";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "StateOrProvince";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "PROVINCE";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "CountryName";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "COUNTRY";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridOffices._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8};
            this.GridOffices._SelectedFilter = null;
            this.GridOffices._ShowDefaultImageButton = false;
            this.GridOffices._ShowDeleteButton = false;
            this.GridOffices._ShowEditButton = false;
            this.GridOffices._ShowHeading = false;
            this.GridOffices._ShowNewButton = false;
            this.GridOffices._ShowViewButton = false;
            this.GridOffices._StatusText = "Status";
            this.GridOffices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOffices.IsActiveAcontrol = false;
            this.GridOffices.Location = new System.Drawing.Point(2, 2);
            this.GridOffices.Margin = new System.Windows.Forms.Padding(0);
            this.GridOffices.MinimumSize = new System.Drawing.Size(117, 131);
            this.GridOffices.Name = "GridOffices";
            this.GridOffices.Size = new System.Drawing.Size(884, 401);
            this.GridOffices.TabIndex = 0;
            this.GridOffices._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridOffices__OnGridViewLoad);
            this.GridOffices._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridOffices__OnGridViewFilter);
            this.GridOffices._OnRowOkButtonClicked += new ElteRio.Windows.RowOkButtonClicked(this.GridOffices__OnRowOkButtonClicked);
            // 
            // ItemStockTransferDialogEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tblMain);
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Name = "ItemStockTransferDialogEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STOCK_TRANSFER_DETAILS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ItemStockTransferDialogEx_FormClosing);
            this.Load += new System.EventHandler(this.ItemStockTransferDetailsDialogEx_Load);
            this.tblMain.ResumeLayout(false);
            this.tblControl.ResumeLayout(false);
            this.pnlDateWrapper.ResumeLayout(false);
            this.pnlReferenceNumber.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.GridItemStockTransferSummaryWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockTransferSummary)).EndInit();
            this.tbGridItemsSummary.ResumeLayout(false);
            this.tbGridItemsSummary.PerformLayout();
            this.tabDetails.ResumeLayout(false);
            this.pnlGridItemStockTransferDetailsWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridItemStockTransferDetails)).EndInit();
            this.tbGridItemsDetails.ResumeLayout(false);
            this.tbGridItemsDetails.PerformLayout();
            this.tabOffices.ResumeLayout(false);
            this.pnlGridOfficesWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.PanelEx pnlGridItemStockTransferDetailsWrapper;
        private ElteRio.Windows.ButtonEx btnApprovedStockTransfer;
        private ElteRio.Windows.ButtonEx btnPrint;
        private ElteRio.Windows.PanelEx pnlReferenceNumber;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblControl;
        private ElteRio.Windows.ButtonEx btnVerifyStockTransfer;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabDetails;
        private System.Windows.Forms.TabPage tabOffices;
        private ElteRio.Windows.PanelEx pnlGridOfficesWrapper;
        private ElteRio.Windows.GridViewSimple GridOffices;
        private ElteRio.Windows.PanelEx pnlDateWrapper;
        private ElteRio.Windows.TextBoxField fldCreateDate;
        private ElteRio.Windows.ButtonEx btnSave;
        private System.Windows.Forms.TabPage tabSummary;
        private ElteRio.Windows.PanelEx GridItemStockTransferSummaryWrapper;
        private ElteRio.Windows.NumericField fldTransferSerialNumber;
        private ElteRio.Windows.ButtonEx btnDispatchStockTransfer;
        private ElteRio.Windows.ToolStripEx tbGridItemsSummary;
        protected System.Windows.Forms.ToolStripButton btnAddItemsSummary;
        private System.Windows.Forms.ToolStripDropDownButton ddImportExportSummary;
        private System.Windows.Forms.ToolStripMenuItem btnImportItemsSummary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox txtItemLookupSummary;
        private ElteRio.Windows.iGridEx GridItemStockTransferSummary;
        private ElteRio.Windows.ToolStripEx tbGridItemsDetails;
        protected System.Windows.Forms.ToolStripButton btnAddItemsDetails;
        private System.Windows.Forms.ToolStripDropDownButton ddImportExportDetails;
        private System.Windows.Forms.ToolStripMenuItem btnImportItemsDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripTextBox txtItemLookupDetails;
        private ElteRio.Windows.iGridEx GridItemStockTransferDetails;
        private System.Windows.Forms.ToolStripDropDownButton GridItemStockTransferSummary_btnOptions;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockTransferSummary_btnOptions_PrintGrid;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockTransferSummary_btnOptions_ExportToExcel;
        private System.Windows.Forms.ToolStripDropDownButton GridItemStockTransferDetails_btnOptions;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockTransferDetails_btnOptions_PrintGrid;
        private System.Windows.Forms.ToolStripMenuItem GridItemStockTransferDetails_btnOptions_ExportToExcel;
    }
}
