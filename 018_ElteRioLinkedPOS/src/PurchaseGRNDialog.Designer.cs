namespace ElteRio.LinkedPOS
{
	partial class PurchaseGRNDialog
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.lblHeading = new ElteRio.Windows.Heading2();
			this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.btnPurchaseReturn = new ElteRio.Windows.ButtonEx();
			this.btnClose = new ElteRio.Windows.ButtonEx();
			this.btnSave = new ElteRio.Windows.ButtonEx();
			this.btnPrint = new ElteRio.Windows.ButtonEx();
			this.pnlClientArea = new ElteRio.Windows.PanelEx();
			this.tblClientArea = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.tblControl = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.pnlPurchaseOrderNumber = new ElteRio.Windows.PanelEx();
			this.fldOrderNumber = new ElteRio.Windows.TextBoxField();
			this.pnlSupplier = new ElteRio.Windows.PanelEx();
			this.fldSupplier = new ElteRio.Windows.BrowseField();
			this.pnlReferenceNumber = new ElteRio.Windows.PanelEx();
			this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
			this.pnlDGVPOItems = new ElteRio.Windows.PanelEx();
			this.GridGRNItems = new ElteRio.Windows.iGridEx();
			this.GridItemsToolbar = new ElteRio.Windows.ToolStripEx();
			this.btnAddItems = new System.Windows.Forms.ToolStripButton();
			this.ddImportExport = new System.Windows.Forms.ToolStripDropDownButton();
			this.btnImportItems = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.txtItemLookup = new System.Windows.Forms.ToolStripTextBox();
			this.btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
			this.btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.pnlTotalQuantityWrapper = new ElteRio.Windows.PanelEx();
			this.fldTotalQuantity = new ElteRio.Windows.NumericField();
			this.btnApprovedAndUpdateStock = new ElteRio.Windows.ButtonEx();
			this.pnlTotal = new ElteRio.Windows.PanelEx();
			this.fldGrandTotal = new ElteRio.Windows.NumericField();
			this.pnlSubTotalWrapper = new ElteRio.Windows.PanelEx();
			this.fldSubTotal = new ElteRio.Windows.NumericField();
			this.pnlTaxOrVATWrapper = new ElteRio.Windows.PanelEx();
			this.fldTaxOrTax = new ElteRio.Windows.NumericField();
			this.tblMain.SuspendLayout();
			this.tblButtons.SuspendLayout();
			this.pnlClientArea.SuspendLayout();
			this.tblClientArea.SuspendLayout();
			this.tblControl.SuspendLayout();
			this.pnlPurchaseOrderNumber.SuspendLayout();
			this.pnlSupplier.SuspendLayout();
			this.pnlReferenceNumber.SuspendLayout();
			this.pnlDGVPOItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridGRNItems)).BeginInit();
			this.GridItemsToolbar.SuspendLayout();
			this.tblSummary.SuspendLayout();
			this.pnlTotalQuantityWrapper.SuspendLayout();
			this.pnlTotal.SuspendLayout();
			this.pnlSubTotalWrapper.SuspendLayout();
			this.pnlTaxOrVATWrapper.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.BackColor = System.Drawing.Color.White;
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.lblHeading, 0, 0);
			this.tblMain.Controls.Add(this.tblButtons, 0, 2);
			this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
			this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblMain.Location = new System.Drawing.Point(1, 24);
			this.tblMain.Margin = new System.Windows.Forms.Padding(0);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 3;
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblMain.Size = new System.Drawing.Size(898, 575);
			this.tblMain.TabIndex = 1;
			// 
			// lblHeading
			// 
			this.lblHeading._ThemeEnabled = true;
			this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
			this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
			this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(898, 30);
			this.lblHeading.TabIndex = 0;
			this.lblHeading.Text = "GRN (GRN)";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tblButtons
			// 
			this.tblButtons.ColumnCount = 7;
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tblButtons.Controls.Add(this.btnPurchaseReturn, 1, 0);
			this.tblButtons.Controls.Add(this.btnClose, 5, 0);
			this.tblButtons.Controls.Add(this.btnSave, 4, 0);
			this.tblButtons.Controls.Add(this.btnPrint, 3, 0);
			this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblButtons.Location = new System.Drawing.Point(0, 535);
			this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
			this.tblButtons.Name = "tblButtons";
			this.tblButtons.RowCount = 1;
			this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblButtons.Size = new System.Drawing.Size(898, 40);
			this.tblButtons.TabIndex = 1;
			// 
			// btnPurchaseReturn
			// 
			this.btnPurchaseReturn.BackColor = System.Drawing.Color.Transparent;
			this.btnPurchaseReturn.DisplayText = "";
			this.btnPurchaseReturn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnPurchaseReturn.Enabled = false;
			this.btnPurchaseReturn.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnPurchaseReturn.Location = new System.Drawing.Point(13, 3);
			this.btnPurchaseReturn.Name = "btnPurchaseReturn";
			this.btnPurchaseReturn.Size = new System.Drawing.Size(244, 34);
			this.btnPurchaseReturn.TabIndex = 8;
			this.btnPurchaseReturn.Text = "PURCHASE_RETURN";
			this.btnPurchaseReturn.UseVisualStyleBackColor = true;
			this.btnPurchaseReturn.Click += new System.EventHandler(this.btnPurchaseReturn_Click);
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
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Transparent;
			this.btnSave.DisplayText = "";
			this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnSave.Location = new System.Drawing.Point(641, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(119, 34);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "SAVE";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
			// pnlClientArea
			// 
			this.pnlClientArea.Controls.Add(this.tblClientArea);
			this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlClientArea.Location = new System.Drawing.Point(3, 33);
			this.pnlClientArea.Name = "pnlClientArea";
			this.pnlClientArea.Padding = new System.Windows.Forms.Padding(0);
			this.pnlClientArea.Size = new System.Drawing.Size(892, 499);
			this.pnlClientArea.TabIndex = 5;
			// 
			// tblClientArea
			// 
			this.tblClientArea.ColumnCount = 1;
			this.tblClientArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblClientArea.Controls.Add(this.tblControl, 0, 0);
			this.tblClientArea.Controls.Add(this.pnlDGVPOItems, 0, 1);
			this.tblClientArea.Controls.Add(this.tblSummary, 0, 2);
			this.tblClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblClientArea.Location = new System.Drawing.Point(3, 3);
			this.tblClientArea.Margin = new System.Windows.Forms.Padding(0);
			this.tblClientArea.Name = "tblClientArea";
			this.tblClientArea.RowCount = 3;
			this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblClientArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
			this.tblClientArea.Size = new System.Drawing.Size(886, 493);
			this.tblClientArea.TabIndex = 0;
			// 
			// tblControl
			// 
			this.tblControl.ColumnCount = 3;
			this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tblControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.tblControl.Controls.Add(this.pnlPurchaseOrderNumber, 0, 0);
			this.tblControl.Controls.Add(this.pnlSupplier, 2, 0);
			this.tblControl.Controls.Add(this.pnlReferenceNumber, 1, 0);
			this.tblControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblControl.Location = new System.Drawing.Point(0, 0);
			this.tblControl.Margin = new System.Windows.Forms.Padding(0);
			this.tblControl.Name = "tblControl";
			this.tblControl.RowCount = 1;
			this.tblControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblControl.Size = new System.Drawing.Size(886, 50);
			this.tblControl.TabIndex = 2;
			// 
			// pnlPurchaseOrderNumber
			// 
			this.pnlPurchaseOrderNumber.Controls.Add(this.fldOrderNumber);
			this.pnlPurchaseOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPurchaseOrderNumber.Location = new System.Drawing.Point(1, 1);
			this.pnlPurchaseOrderNumber.Margin = new System.Windows.Forms.Padding(1);
			this.pnlPurchaseOrderNumber.Name = "pnlPurchaseOrderNumber";
			this.pnlPurchaseOrderNumber.Padding = new System.Windows.Forms.Padding(1);
			this.pnlPurchaseOrderNumber.Size = new System.Drawing.Size(219, 48);
			this.pnlPurchaseOrderNumber.TabIndex = 2;
			// 
			// fldOrderNumber
			// 
			this.fldOrderNumber._AllowedCahracters = "";
			this.fldOrderNumber._BorderBottom = false;
			this.fldOrderNumber._LabelText = "ORDER_NUMBER";
			this.fldOrderNumber._Mandatory = false;
			this.fldOrderNumber._NotAllowedCahracters = "";
			this.fldOrderNumber._ReadOnly = true;
			this.fldOrderNumber._Value = "";
			this.fldOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldOrderNumber._ValueMaxLength = 50;
			this.fldOrderNumber._ValueMinLength = 0;
			this.fldOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldOrderNumber.IsInputTranslateable = true;
			this.fldOrderNumber.Location = new System.Drawing.Point(2, 2);
			this.fldOrderNumber.Margin = new System.Windows.Forms.Padding(0);
			this.fldOrderNumber.Name = "fldOrderNumber";
			this.fldOrderNumber.Size = new System.Drawing.Size(215, 40);
			this.fldOrderNumber.TabIndex = 0;
			this.fldOrderNumber.TabStop = false;
			// 
			// pnlSupplier
			// 
			this.pnlSupplier.Controls.Add(this.fldSupplier);
			this.pnlSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSupplier.Location = new System.Drawing.Point(487, 1);
			this.pnlSupplier.Margin = new System.Windows.Forms.Padding(1);
			this.pnlSupplier.Name = "pnlSupplier";
			this.pnlSupplier.Padding = new System.Windows.Forms.Padding(1);
			this.pnlSupplier.Size = new System.Drawing.Size(398, 48);
			this.pnlSupplier.TabIndex = 3;
			// 
			// fldSupplier
			// 
			this.fldSupplier._LabelText = "SUPPLIER";
			this.fldSupplier._Mandatory = true;
			this.fldSupplier._ReadOnly = true;
			this.fldSupplier._Value = "";
			this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldSupplier._ValueId = null;
			this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldSupplier.Location = new System.Drawing.Point(2, 2);
			this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
			this.fldSupplier.Name = "fldSupplier";
			this.fldSupplier.Size = new System.Drawing.Size(394, 40);
			this.fldSupplier.TabIndex = 1;
			this.fldSupplier.TabStop = false;
			this.fldSupplier._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldSupplier__OnBrowseClick);
			// 
			// pnlReferenceNumber
			// 
			this.pnlReferenceNumber.Controls.Add(this.fldReferenceNumber);
			this.pnlReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlReferenceNumber.Location = new System.Drawing.Point(222, 1);
			this.pnlReferenceNumber.Margin = new System.Windows.Forms.Padding(1);
			this.pnlReferenceNumber.Name = "pnlReferenceNumber";
			this.pnlReferenceNumber.Padding = new System.Windows.Forms.Padding(2);
			this.pnlReferenceNumber.Size = new System.Drawing.Size(263, 48);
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
			this.fldReferenceNumber.Size = new System.Drawing.Size(257, 40);
			this.fldReferenceNumber.TabIndex = 1;
			// 
			// pnlDGVPOItems
			// 
			this.pnlDGVPOItems.Controls.Add(this.GridGRNItems);
			this.pnlDGVPOItems.Controls.Add(this.GridItemsToolbar);
			this.pnlDGVPOItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDGVPOItems.Location = new System.Drawing.Point(1, 51);
			this.pnlDGVPOItems.Margin = new System.Windows.Forms.Padding(1);
			this.pnlDGVPOItems.Name = "pnlDGVPOItems";
			this.pnlDGVPOItems.Padding = new System.Windows.Forms.Padding(1);
			this.pnlDGVPOItems.Size = new System.Drawing.Size(884, 389);
			this.pnlDGVPOItems.TabIndex = 3;
			// 
			// GridGRNItems
			// 
			this.GridGRNItems.BackColorEvenRows = System.Drawing.Color.FromArgb(236, 247, 253);
			this.GridGRNItems.BackColorOddRows = System.Drawing.Color.FromArgb(245, 251, 254);
			this.GridGRNItems.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.System;
			this.GridGRNItems.DefaultAutoGroupRow.Height = 22;
			this.GridGRNItems.DefaultRow.Height = 22;
			this.GridGRNItems.DefaultRow.NormalCellHeight = 22;
			this.GridGRNItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridGRNItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridGRNItems.Header.Height = 20;
			this.GridGRNItems.Header.SortInfoColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.GridGRNItems.Location = new System.Drawing.Point(2, 34);
			this.GridGRNItems.Margin = new System.Windows.Forms.Padding(0);
			this.GridGRNItems.MinimumSize = new System.Drawing.Size(100, 100);
			this.GridGRNItems.Name = "GridGRNItems";
			this.GridGRNItems.SingleClickEdit = true;
			this.GridGRNItems.Size = new System.Drawing.Size(880, 353);
			this.GridGRNItems.TabIndex = 3;
			this.GridGRNItems.Title = "";
			this.GridGRNItems.OnCellValueChanged += new ElteRio.Windows.iGridEx.CellValueChanged(this.GridGRNItems_OnCellValueChanged);
			this.GridGRNItems.OnBulkUpdateCompleted += new ElteRio.Windows.iGridEx.BulkUpdateCompleted(this.GridGRNItems_OnBulkUpdateCompleted);
			this.GridGRNItems.OnCellCheckStateChanged += new ElteRio.Windows.iGridEx.CellCheckStateChanged(this.GridGRNItems_OnCellCheckStateChanged);
			this.GridGRNItems.OnBulkUpdateCellValueChanged += new ElteRio.Windows.iGridEx.BulkUpdateCellValueChanged(this.GridGRNItems_OnBulkUpdateCellValueChanged);
			this.GridGRNItems.CellMouseUp += new TenTec.Windows.iGridLib.iGCellMouseUpEventHandler(this.GridGRNItems_CellMouseUp);
			// 
			// GridItemsToolbar
			// 
			this.GridItemsToolbar.AutoSize = false;
			this.GridItemsToolbar.ForeColor = System.Drawing.Color.FromArgb(8, 8, 8);
			this.GridItemsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.GridItemsToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.GridItemsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnAddItems,
			this.ddImportExport,
			this.toolStripSeparator1,
			this.txtItemLookup,
			this.btnOptions});
			this.GridItemsToolbar.Location = new System.Drawing.Point(2, 2);
			this.GridItemsToolbar.Name = "GridItemsToolbar";
			this.GridItemsToolbar.Size = new System.Drawing.Size(880, 32);
			this.GridItemsToolbar.TabIndex = 2;
			this.GridItemsToolbar.Text = "toolStripEx1";
			// 
			// btnAddItems
			// 
			this.btnAddItems.AutoSize = false;
			this.btnAddItems.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAddItems.Image = ElteRio.LinkedPOS.Properties.Resources.new_24x24;
			this.btnAddItems.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnAddItems.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAddItems.Name = "btnAddItems";
			this.btnAddItems.Size = new System.Drawing.Size(36, 30);
			this.btnAddItems.Text = "New";
			this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
			// 
			// ddImportExport
			// 
			this.ddImportExport.AutoSize = false;
			this.ddImportExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddImportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnImportItems});
			this.ddImportExport.Image = ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
			this.ddImportExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ddImportExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddImportExport.Name = "ddImportExport";
			this.ddImportExport.Size = new System.Drawing.Size(36, 30);
			this.ddImportExport.Text = "Import Export";
			// 
			// btnImportItems
			// 
			this.btnImportItems.AutoSize = false;
			this.btnImportItems.Image = ElteRio.LinkedPOS.Properties.Resources.import_24x24;
			this.btnImportItems.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnImportItems.Name = "btnImportItems";
			this.btnImportItems.Size = new System.Drawing.Size(180, 30);
			this.btnImportItems.Text = "IMPORT";
			this.btnImportItems.Click += new System.EventHandler(this.btnImportItems_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
			// 
			// txtItemLookup
			// 
			this.txtItemLookup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtItemLookup.Name = "txtItemLookup";
			this.txtItemLookup.Size = new System.Drawing.Size(300, 32);
			this.txtItemLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemLookup_KeyDown);
			// 
			// btnOptions
			// 
			this.btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnOptions.AutoSize = false;
			this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnOptions_PrintGrid,
			this.btnOptions_ExportToExcel});
			this.btnOptions.Image = ElteRio.LinkedPOS.Properties.Resources.options_dots_10x18;
			this.btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new System.Drawing.Size(23, 30);
			this.btnOptions.Text = "OPTIONS";
			// 
			// btnOptions_PrintGrid
			// 
			this.btnOptions_PrintGrid.AutoSize = false;
			this.btnOptions_PrintGrid.Image = ElteRio.LinkedPOS.Properties.Resources.printer_24x24;
			this.btnOptions_PrintGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnOptions_PrintGrid.Name = "btnOptions_PrintGrid";
			this.btnOptions_PrintGrid.Size = new System.Drawing.Size(184, 30);
			this.btnOptions_PrintGrid.Text = "PRINT";
			this.btnOptions_PrintGrid.ToolTipText = "Print";
			this.btnOptions_PrintGrid.Click += new System.EventHandler(this.btnOptions_PrintGrid_Click);
			// 
			// btnOptions_ExportToExcel
			// 
			this.btnOptions_ExportToExcel.AutoSize = false;
			this.btnOptions_ExportToExcel.Image = ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
			this.btnOptions_ExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnOptions_ExportToExcel.Name = "btnOptions_ExportToExcel";
			this.btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
			this.btnOptions_ExportToExcel.Text = "EXPORT";
			this.btnOptions_ExportToExcel.ToolTipText = "Print";
			this.btnOptions_ExportToExcel.Click += new System.EventHandler(this.btnOptions_ExportToExcel_Click);
			// 
			// tblSummary
			// 
			this.tblSummary.ColumnCount = 5;
			this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
			this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
			this.tblSummary.Controls.Add(this.pnlTotalQuantityWrapper, 1, 0);
			this.tblSummary.Controls.Add(this.btnApprovedAndUpdateStock, 0, 0);
			this.tblSummary.Controls.Add(this.pnlTotal, 4, 0);
			this.tblSummary.Controls.Add(this.pnlSubTotalWrapper, 2, 0);
			this.tblSummary.Controls.Add(this.pnlTaxOrVATWrapper, 3, 0);
			this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblSummary.Location = new System.Drawing.Point(0, 441);
			this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
			this.tblSummary.Name = "tblSummary";
			this.tblSummary.RowCount = 1;
			this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblSummary.Size = new System.Drawing.Size(886, 52);
			this.tblSummary.TabIndex = 2;
			// 
			// pnlTotalQuantityWrapper
			// 
			this.pnlTotalQuantityWrapper.Controls.Add(this.fldTotalQuantity);
			this.pnlTotalQuantityWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTotalQuantityWrapper.Location = new System.Drawing.Point(251, 1);
			this.pnlTotalQuantityWrapper.Margin = new System.Windows.Forms.Padding(1);
			this.pnlTotalQuantityWrapper.Name = "pnlTotalQuantityWrapper";
			this.pnlTotalQuantityWrapper.Size = new System.Drawing.Size(179, 50);
			this.pnlTotalQuantityWrapper.TabIndex = 10;
			// 
			// fldTotalQuantity
			// 
			this.fldTotalQuantity._DecimalPlaces = 2;
			this.fldTotalQuantity._Increment = new decimal(new int[] {
			5,
			0,
			0,
			131072});
			this.fldTotalQuantity._LabelText = "TOTAL_QUANTITY";
			this.fldTotalQuantity._Mandatory = false;
			this.fldTotalQuantity._MaximumValue = new decimal(new int[] {
			-1,
			-1,
			-1,
			0});
			this.fldTotalQuantity._MinimumValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldTotalQuantity._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
			this.fldTotalQuantity._ReadOnly = true;
			this.fldTotalQuantity._Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldTotalQuantity._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldTotalQuantity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldTotalQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldTotalQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.fldTotalQuantity.Location = new System.Drawing.Point(6, 6);
			this.fldTotalQuantity.Margin = new System.Windows.Forms.Padding(0);
			this.fldTotalQuantity.Name = "fldTotalQuantity";
			this.fldTotalQuantity.Size = new System.Drawing.Size(167, 40);
			this.fldTotalQuantity.TabIndex = 9;
			this.fldTotalQuantity.TabStop = false;
			// 
			// btnApprovedAndUpdateStock
			// 
			this.btnApprovedAndUpdateStock.BackColor = System.Drawing.Color.Transparent;
			this.btnApprovedAndUpdateStock.DisplayText = "";
			this.btnApprovedAndUpdateStock.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnApprovedAndUpdateStock.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnApprovedAndUpdateStock.Location = new System.Drawing.Point(3, 3);
			this.btnApprovedAndUpdateStock.Name = "btnApprovedAndUpdateStock";
			this.btnApprovedAndUpdateStock.Size = new System.Drawing.Size(244, 46);
			this.btnApprovedAndUpdateStock.TabIndex = 6;
			this.btnApprovedAndUpdateStock.Text = "APPROVE_AND_UPDATE_STOCK";
			this.btnApprovedAndUpdateStock.UseVisualStyleBackColor = true;
			this.btnApprovedAndUpdateStock.Click += new System.EventHandler(this.btnApprovedAndUpdateStock_Click);
			// 
			// pnlTotal
			// 
			this.pnlTotal.Controls.Add(this.fldGrandTotal);
			this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTotal.Location = new System.Drawing.Point(722, 1);
			this.pnlTotal.Margin = new System.Windows.Forms.Padding(1);
			this.pnlTotal.Name = "pnlTotal";
			this.pnlTotal.Size = new System.Drawing.Size(163, 50);
			this.pnlTotal.TabIndex = 0;
			// 
			// fldGrandTotal
			// 
			this.fldGrandTotal._DecimalPlaces = 2;
			this.fldGrandTotal._Increment = new decimal(new int[] {
			5,
			0,
			0,
			131072});
			this.fldGrandTotal._LabelText = "GRAND_TOTAL";
			this.fldGrandTotal._Mandatory = false;
			this.fldGrandTotal._MaximumValue = new decimal(new int[] {
			-1,
			-1,
			-1,
			0});
			this.fldGrandTotal._MinimumValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldGrandTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
			this.fldGrandTotal._ReadOnly = true;
			this.fldGrandTotal._Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldGrandTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldGrandTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldGrandTotal.Location = new System.Drawing.Point(6, 6);
			this.fldGrandTotal.Margin = new System.Windows.Forms.Padding(0);
			this.fldGrandTotal.Name = "fldGrandTotal";
			this.fldGrandTotal.Size = new System.Drawing.Size(151, 40);
			this.fldGrandTotal.TabIndex = 3;
			this.fldGrandTotal.TabStop = false;
			// 
			// pnlSubTotalWrapper
			// 
			this.pnlSubTotalWrapper.Controls.Add(this.fldSubTotal);
			this.pnlSubTotalWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSubTotalWrapper.Location = new System.Drawing.Point(432, 1);
			this.pnlSubTotalWrapper.Margin = new System.Windows.Forms.Padding(1);
			this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
			this.pnlSubTotalWrapper.Size = new System.Drawing.Size(163, 50);
			this.pnlSubTotalWrapper.TabIndex = 8;
			// 
			// fldSubTotal
			// 
			this.fldSubTotal._DecimalPlaces = 2;
			this.fldSubTotal._Increment = new decimal(new int[] {
			5,
			0,
			0,
			131072});
			this.fldSubTotal._LabelText = "SUB_TOTAL";
			this.fldSubTotal._Mandatory = false;
			this.fldSubTotal._MaximumValue = new decimal(new int[] {
			-1,
			-1,
			-1,
			0});
			this.fldSubTotal._MinimumValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
			this.fldSubTotal._ReadOnly = true;
			this.fldSubTotal._Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
			this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
			this.fldSubTotal.Name = "fldSubTotal";
			this.fldSubTotal.Size = new System.Drawing.Size(151, 40);
			this.fldSubTotal.TabIndex = 9;
			this.fldSubTotal.TabStop = false;
			this.fldSubTotal._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldSubTotal__OnValueChanged);
			// 
			// pnlTaxOrVATWrapper
			// 
			this.pnlTaxOrVATWrapper.Controls.Add(this.fldTaxOrTax);
			this.pnlTaxOrVATWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTaxOrVATWrapper.Location = new System.Drawing.Point(597, 1);
			this.pnlTaxOrVATWrapper.Margin = new System.Windows.Forms.Padding(1);
			this.pnlTaxOrVATWrapper.Name = "pnlTaxOrVATWrapper";
			this.pnlTaxOrVATWrapper.Size = new System.Drawing.Size(123, 50);
			this.pnlTaxOrVATWrapper.TabIndex = 9;
			// 
			// fldTaxOrTax
			// 
			this.fldTaxOrTax._DecimalPlaces = 2;
			this.fldTaxOrTax._Increment = new decimal(new int[] {
			5,
			0,
			0,
			131072});
			this.fldTaxOrTax._LabelText = "TAX_VAT";
			this.fldTaxOrTax._Mandatory = false;
			this.fldTaxOrTax._MaximumValue = new decimal(new int[] {
			-1,
			-1,
			-1,
			0});
			this.fldTaxOrTax._MinimumValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldTaxOrTax._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
			this.fldTaxOrTax._ReadOnly = true;
			this.fldTaxOrTax._Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.fldTaxOrTax._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldTaxOrTax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldTaxOrTax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldTaxOrTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.fldTaxOrTax.Location = new System.Drawing.Point(6, 6);
			this.fldTaxOrTax.Margin = new System.Windows.Forms.Padding(0);
			this.fldTaxOrTax.Name = "fldTaxOrTax";
			this.fldTaxOrTax.Size = new System.Drawing.Size(111, 40);
			this.fldTaxOrTax.TabIndex = 8;
			this.fldTaxOrTax.TabStop = false;
			this.fldTaxOrTax._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldTaxOrTax__OnValueChanged);
			// 
			// PurchaseGRNDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.tblMain);
			this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
			this.Name = "PurchaseGRNDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GRN (GRN)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PurchaseGRNDialog_FormClosing);
			this.Load += new System.EventHandler(this.PurchaseGRNDialog_Load);
			this.tblMain.ResumeLayout(false);
			this.tblButtons.ResumeLayout(false);
			this.pnlClientArea.ResumeLayout(false);
			this.tblClientArea.ResumeLayout(false);
			this.tblControl.ResumeLayout(false);
			this.pnlPurchaseOrderNumber.ResumeLayout(false);
			this.pnlSupplier.ResumeLayout(false);
			this.pnlReferenceNumber.ResumeLayout(false);
			this.pnlDGVPOItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridGRNItems)).EndInit();
			this.GridItemsToolbar.ResumeLayout(false);
			this.GridItemsToolbar.PerformLayout();
			this.tblSummary.ResumeLayout(false);
			this.pnlTotalQuantityWrapper.ResumeLayout(false);
			this.pnlTotal.ResumeLayout(false);
			this.pnlSubTotalWrapper.ResumeLayout(false);
			this.pnlTaxOrVATWrapper.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ElteRio.Windows.Heading2 lblHeading;
		private ElteRio.Windows.ButtonEx btnClose;
		private ElteRio.Windows.ButtonEx btnSave;
		private ElteRio.Windows.PanelEx pnlPurchaseOrderNumber;
		private ElteRio.Windows.TextBoxField fldOrderNumber;
		private ElteRio.Windows.PanelEx pnlSupplier;
		private ElteRio.Windows.BrowseField fldSupplier;
		private ElteRio.Windows.PanelEx pnlDGVPOItems;
		private ElteRio.Windows.PanelEx pnlTotal;
		private ElteRio.Windows.ButtonEx btnApprovedAndUpdateStock;
		private ElteRio.Windows.ButtonEx btnPrint;
		private ElteRio.Windows.PanelEx pnlClientArea;
		private ElteRio.Windows.PanelEx pnlSubTotalWrapper;
		private ElteRio.Windows.NumericField fldSubTotal;
		private ElteRio.Windows.PanelEx pnlTaxOrVATWrapper;
		private ElteRio.Windows.NumericField fldTaxOrTax;
		private ElteRio.Windows.NumericField fldGrandTotal;
		private ElteRio.Windows.PanelEx pnlReferenceNumber;
		private ElteRio.Windows.TextBoxField fldReferenceNumber;
		private ElteRio.Windows.TableLayoutPanelEx tblMain;
		private ElteRio.Windows.TableLayoutPanelEx tblButtons;
		private ElteRio.Windows.TableLayoutPanelEx tblControl;
		private ElteRio.Windows.TableLayoutPanelEx tblSummary;
		private ElteRio.Windows.TableLayoutPanelEx tblClientArea;
		private ElteRio.Windows.ButtonEx btnPurchaseReturn;
		private ElteRio.Windows.PanelEx pnlTotalQuantityWrapper;
		private ElteRio.Windows.NumericField fldTotalQuantity;
		private ElteRio.Windows.ToolStripEx GridItemsToolbar;
		protected System.Windows.Forms.ToolStripButton btnAddItems;
		private System.Windows.Forms.ToolStripDropDownButton ddImportExport;
		private System.Windows.Forms.ToolStripMenuItem btnImportItems;
		private ElteRio.Windows.iGridEx GridGRNItems;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripTextBox txtItemLookup;
		private System.Windows.Forms.ToolStripDropDownButton btnOptions;
		private System.Windows.Forms.ToolStripMenuItem btnOptions_PrintGrid;
		private System.Windows.Forms.ToolStripMenuItem btnOptions_ExportToExcel;
	}
}
