using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
  partial class BranchPurchaseOrderDialog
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
      ElteRio.Windows.CGridColumn colDef15 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef16 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef17 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef18 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef19 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef20 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef21 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef22 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef23 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn colDef24 = new ElteRio.Windows.CGridColumn();
      this.tblMain = new TableLayoutPanelEx(this.components);
      this.lblHeading = new Heading2();
      this.pnlClientArea = new PanelEx();
      this.ctrlTab = new TabControlEx();
      this.tabPurchaseOrder = new System.Windows.Forms.TabPage();
      this.tblClientArea = new TableLayoutPanelEx(this.components);
      this.tblControl = new TableLayoutPanelEx(this.components);
      this.pnlPurchaseOrderNumber = new PanelEx();
      this.fldOrderNumber = new TextBoxField();
      this.pnlSupplier = new PanelEx();
      this.fldSupplier = new BrowseField();
      this.pnlReferenceNumber = new PanelEx();
      this.fldReferenceNumber = new TextBoxField();
      this.pnlDGVPOItems = new PanelEx();
      this.GridPurchaseOrderItems = new iGridEx();
      this.GridItemsToolbar = new ToolStripEx();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
      this.btnOptions_PrintGrid = new System.Windows.Forms.ToolStripMenuItem();
      this.btnOptions_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
      this.tblSummary = new TableLayoutPanelEx(this.components);
      this.btnClose = new Windows.ButtonEx();
      this.panelEx1 = new PanelEx();
      this.fldTotalQuantity = new NumericField();
      this.pnlTotal = new PanelEx();
      this.fldGrandTotal = new NumericField();
      this.pnlSubTotalWrapper = new PanelEx();
      this.fldSubTotal = new NumericField();
      this.pnlTaxOrVATWrapper = new PanelEx();
      this.fldTaxOrTax = new NumericField();
      this.tabGoodsReceivedNotes = new System.Windows.Forms.TabPage();
      this.pnlGRNWrapper = new PanelEx();
      this.GridGRN = new GridViewSimple();
      this.tblMain.SuspendLayout();
      this.pnlClientArea.SuspendLayout();
      this.ctrlTab.SuspendLayout();
      this.tabPurchaseOrder.SuspendLayout();
      this.tblClientArea.SuspendLayout();
      this.tblControl.SuspendLayout();
      this.pnlPurchaseOrderNumber.SuspendLayout();
      this.pnlSupplier.SuspendLayout();
      this.pnlReferenceNumber.SuspendLayout();
      this.pnlDGVPOItems.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GridPurchaseOrderItems)).BeginInit();
      this.GridItemsToolbar.SuspendLayout();
      this.tblSummary.SuspendLayout();
      this.panelEx1.SuspendLayout();
      this.pnlTotal.SuspendLayout();
      this.pnlSubTotalWrapper.SuspendLayout();
      this.pnlTaxOrVATWrapper.SuspendLayout();
      this.tabGoodsReceivedNotes.SuspendLayout();
      this.pnlGRNWrapper.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMain
      // 
      this.tblMain.BackColor = System.Drawing.Color.White;
      this.tblMain.ColumnCount = 1;
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.Controls.Add(this.lblHeading, 0, 0);
      this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
      this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMain.Location = new System.Drawing.Point(1, 24);
      this.tblMain.Margin = new System.Windows.Forms.Padding(0);
      this.tblMain.Name = "tblMain";
      this.tblMain.RowCount = 2;
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tblMain.Size = new System.Drawing.Size(898, 575);
      this.tblMain.TabIndex = 1;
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
      this.lblHeading.Text = "PURCHASE_ORDER";
      this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pnlClientArea
      // 
      this.pnlClientArea.Controls.Add(this.ctrlTab);
      this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlClientArea.Location = new System.Drawing.Point(3, 33);
      this.pnlClientArea.Name = "pnlClientArea";
      this.pnlClientArea.Padding = new System.Windows.Forms.Padding(0);
      this.pnlClientArea.Size = new System.Drawing.Size(892, 539);
      this.pnlClientArea.TabIndex = 5;
      // 
      // ctrlTab
      // 
      this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
      this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
      this.ctrlTab.Controls.Add(this.tabPurchaseOrder);
      this.ctrlTab.Controls.Add(this.tabGoodsReceivedNotes);
      this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlTab.ItemSize = new System.Drawing.Size(250, 40);
      this.ctrlTab.Location = new System.Drawing.Point(3, 3);
      this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
      this.ctrlTab.Name = "ctrlTab";
      this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.ctrlTab.SelectedIndex = 0;
      this.ctrlTab.Size = new System.Drawing.Size(886, 533);
      this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
      this.ctrlTab.TabIndex = 0;
      this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
      // 
      // tabPurchaseOrder
      // 
      this.tabPurchaseOrder.Controls.Add(this.tblClientArea);
      this.tabPurchaseOrder.Location = new System.Drawing.Point(4, 44);
      this.tabPurchaseOrder.Name = "tabPurchaseOrder";
      this.tabPurchaseOrder.Padding = new System.Windows.Forms.Padding(3);
      this.tabPurchaseOrder.Size = new System.Drawing.Size(878, 485);
      this.tabPurchaseOrder.TabIndex = 0;
      this.tabPurchaseOrder.Text = "PURCHASE_ORDER";
      this.tabPurchaseOrder.UseVisualStyleBackColor = true;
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
      this.tblClientArea.Size = new System.Drawing.Size(872, 479);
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
      this.tblControl.Size = new System.Drawing.Size(872, 50);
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
      this.pnlPurchaseOrderNumber.Size = new System.Drawing.Size(216, 48);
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
      this.fldOrderNumber._ValueType = Windows.enTextBoxContentType.AlphaNumeric;
      this.fldOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fldOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldOrderNumber.IsInputTranslateable = true;
      this.fldOrderNumber.Location = new System.Drawing.Point(2, 2);
      this.fldOrderNumber.Margin = new System.Windows.Forms.Padding(0);
      this.fldOrderNumber.Name = "fldOrderNumber";
      this.fldOrderNumber.Size = new System.Drawing.Size(212, 40);
      this.fldOrderNumber.TabIndex = 0;
      this.fldOrderNumber.TabStop = false;
      // 
      // pnlSupplier
      // 
      this.pnlSupplier.Controls.Add(this.fldSupplier);
      this.pnlSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlSupplier.Location = new System.Drawing.Point(480, 1);
      this.pnlSupplier.Margin = new System.Windows.Forms.Padding(1);
      this.pnlSupplier.Name = "pnlSupplier";
      this.pnlSupplier.Padding = new System.Windows.Forms.Padding(1);
      this.pnlSupplier.Size = new System.Drawing.Size(391, 48);
      this.pnlSupplier.TabIndex = 3;
      // 
      // fldSupplier
      // 
      this.fldSupplier._LabelText = "SUPPLIER";
      this.fldSupplier._Mandatory = true;
      this.fldSupplier._ReadOnly = false;
      this.fldSupplier._Value = "";
      this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldSupplier._ValueId = null;
      this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fldSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldSupplier.Location = new System.Drawing.Point(2, 2);
      this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
      this.fldSupplier.Name = "fldSupplier";
      this.fldSupplier.Size = new System.Drawing.Size(387, 40);
      this.fldSupplier.TabIndex = 1;
      // 
      // pnlReferenceNumber
      // 
      this.pnlReferenceNumber.Controls.Add(this.fldReferenceNumber);
      this.pnlReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlReferenceNumber.Location = new System.Drawing.Point(219, 1);
      this.pnlReferenceNumber.Margin = new System.Windows.Forms.Padding(1);
      this.pnlReferenceNumber.Name = "pnlReferenceNumber";
      this.pnlReferenceNumber.Padding = new System.Windows.Forms.Padding(2);
      this.pnlReferenceNumber.Size = new System.Drawing.Size(259, 48);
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
      this.fldReferenceNumber._ValueType = Windows.enTextBoxContentType.AlphaNumeric;
      this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fldReferenceNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldReferenceNumber.IsInputTranslateable = true;
      this.fldReferenceNumber.Location = new System.Drawing.Point(3, 3);
      this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
      this.fldReferenceNumber.Name = "fldReferenceNumber";
      this.fldReferenceNumber.Size = new System.Drawing.Size(253, 40);
      this.fldReferenceNumber.TabIndex = 1;
      // 
      // pnlDGVPOItems
      // 
      this.pnlDGVPOItems.Controls.Add(this.GridPurchaseOrderItems);
      this.pnlDGVPOItems.Controls.Add(this.GridItemsToolbar);
      this.pnlDGVPOItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlDGVPOItems.Location = new System.Drawing.Point(1, 51);
      this.pnlDGVPOItems.Margin = new System.Windows.Forms.Padding(1);
      this.pnlDGVPOItems.Name = "pnlDGVPOItems";
      this.pnlDGVPOItems.Padding = new System.Windows.Forms.Padding(1);
      this.pnlDGVPOItems.Size = new System.Drawing.Size(870, 375);
      this.pnlDGVPOItems.TabIndex = 3;
      // 
      // GridPurchaseOrderItems
      // 
      this.GridPurchaseOrderItems.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
      this.GridPurchaseOrderItems.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(254)))));
      this.GridPurchaseOrderItems.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
      this.GridPurchaseOrderItems.DefaultAutoGroupRow.Height = 22;
      this.GridPurchaseOrderItems.DefaultRow.Height = 22;
      this.GridPurchaseOrderItems.DefaultRow.NormalCellHeight = 22;
      this.GridPurchaseOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridPurchaseOrderItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.GridPurchaseOrderItems.Header.Height = 20;
      this.GridPurchaseOrderItems.Header.SortInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.GridPurchaseOrderItems.Location = new System.Drawing.Point(2, 34);
      this.GridPurchaseOrderItems.Margin = new System.Windows.Forms.Padding(0);
      this.GridPurchaseOrderItems.MinimumSize = new System.Drawing.Size(100, 100);
      this.GridPurchaseOrderItems.Name = "GridPurchaseOrderItems";
      this.GridPurchaseOrderItems.SingleClickEdit = true;
      this.GridPurchaseOrderItems.Size = new System.Drawing.Size(866, 339);
      this.GridPurchaseOrderItems.TabIndex = 3;
      this.GridPurchaseOrderItems.Title = "";
      // 
      // GridItemsToolbar
      // 
      this.GridItemsToolbar.AutoSize = false;
      this.GridItemsToolbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
      this.GridItemsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.GridItemsToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.GridItemsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnOptions});
      this.GridItemsToolbar.Location = new System.Drawing.Point(2, 2);
      this.GridItemsToolbar.Name = "GridItemsToolbar";
      this.GridItemsToolbar.Size = new System.Drawing.Size(866, 32);
      this.GridItemsToolbar.TabIndex = 2;
      this.GridItemsToolbar.Text = "toolStripEx1";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
      // 
      // btnOptions
      // 
      this.btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnOptions.AutoSize = false;
      this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOptions_PrintGrid,
            this.btnOptions_ExportToExcel});
      this.btnOptions.Image = global::ElteRio.LinkedPOS.Properties.Resources.options_dots_10x18;
      this.btnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnOptions.Name = "btnOptions";
      this.btnOptions.Size = new System.Drawing.Size(23, 30);
      this.btnOptions.Text = "OPTIONS";
      // 
      // btnOptions_PrintGrid
      // 
      this.btnOptions_PrintGrid.AutoSize = false;
      this.btnOptions_PrintGrid.Image = global::ElteRio.LinkedPOS.Properties.Resources.printer_24x24;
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
      this.btnOptions_ExportToExcel.Image = global::ElteRio.LinkedPOS.Properties.Resources.excel_24x24;
      this.btnOptions_ExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btnOptions_ExportToExcel.Name = "btnOptions_ExportToExcel";
      this.btnOptions_ExportToExcel.Size = new System.Drawing.Size(188, 30);
      this.btnOptions_ExportToExcel.Text = "EXPORT";
      this.btnOptions_ExportToExcel.ToolTipText = "Print";
      this.btnOptions_ExportToExcel.Click += new System.EventHandler(this.btnOptions_ExportToExcel_Click);
      // 
      // tblSummary
      // 
      this.tblSummary.ColumnCount = 6;
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tblSummary.Controls.Add(this.btnClose, 5, 0);
      this.tblSummary.Controls.Add(this.panelEx1, 0, 0);
      this.tblSummary.Controls.Add(this.pnlTotal, 3, 0);
      this.tblSummary.Controls.Add(this.pnlSubTotalWrapper, 1, 0);
      this.tblSummary.Controls.Add(this.pnlTaxOrVATWrapper, 2, 0);
      this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblSummary.Location = new System.Drawing.Point(0, 427);
      this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
      this.tblSummary.Name = "tblSummary";
      this.tblSummary.RowCount = 1;
      this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblSummary.Size = new System.Drawing.Size(872, 52);
      this.tblSummary.TabIndex = 2;
      // 
      // btnClose
      // 
      this.btnClose.BackColor = System.Drawing.Color.Transparent;
      this.btnClose.DisplayText = "";
      this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
      this.btnClose.Location = new System.Drawing.Point(750, 15);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(119, 34);
      this.btnClose.TabIndex = 4;
      this.btnClose.Text = "CLOSE";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // panelEx1
      // 
      this.panelEx1.Controls.Add(this.fldTotalQuantity);
      this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelEx1.Location = new System.Drawing.Point(1, 1);
      this.panelEx1.Margin = new System.Windows.Forms.Padding(1);
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Size = new System.Drawing.Size(173, 50);
      this.panelEx1.TabIndex = 10;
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
      this.fldTotalQuantity._NumericContentType = Windows.enDecimalContentType.Default;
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
      this.fldTotalQuantity.Size = new System.Drawing.Size(161, 40);
      this.fldTotalQuantity.TabIndex = 9;
      this.fldTotalQuantity.TabStop = false;
      // 
      // pnlTotal
      // 
      this.pnlTotal.Controls.Add(this.fldGrandTotal);
      this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlTotal.Location = new System.Drawing.Point(476, 1);
      this.pnlTotal.Margin = new System.Windows.Forms.Padding(1);
      this.pnlTotal.Name = "pnlTotal";
      this.pnlTotal.Size = new System.Drawing.Size(173, 50);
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
      this.fldGrandTotal._NumericContentType = Windows.enDecimalContentType.Default;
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
      this.fldGrandTotal.Size = new System.Drawing.Size(161, 40);
      this.fldGrandTotal.TabIndex = 3;
      this.fldGrandTotal.TabStop = false;
      // 
      // pnlSubTotalWrapper
      // 
      this.pnlSubTotalWrapper.Controls.Add(this.fldSubTotal);
      this.pnlSubTotalWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlSubTotalWrapper.Location = new System.Drawing.Point(176, 1);
      this.pnlSubTotalWrapper.Margin = new System.Windows.Forms.Padding(1);
      this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
      this.pnlSubTotalWrapper.Size = new System.Drawing.Size(173, 50);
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
      this.fldSubTotal._NumericContentType = Windows.enDecimalContentType.Default;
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
      this.fldSubTotal.Size = new System.Drawing.Size(161, 40);
      this.fldSubTotal.TabIndex = 9;
      this.fldSubTotal.TabStop = false;
      // 
      // pnlTaxOrVATWrapper
      // 
      this.pnlTaxOrVATWrapper.Controls.Add(this.fldTaxOrTax);
      this.pnlTaxOrVATWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlTaxOrVATWrapper.Location = new System.Drawing.Point(351, 1);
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
      this.fldTaxOrTax._NumericContentType = Windows.enDecimalContentType.Default;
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
      // 
      // tabGoodsReceivedNotes
      // 
      this.tabGoodsReceivedNotes.Controls.Add(this.pnlGRNWrapper);
      this.tabGoodsReceivedNotes.Location = new System.Drawing.Point(4, 44);
      this.tabGoodsReceivedNotes.Name = "tabGoodsReceivedNotes";
      this.tabGoodsReceivedNotes.Padding = new System.Windows.Forms.Padding(3);
      this.tabGoodsReceivedNotes.Size = new System.Drawing.Size(878, 485);
      this.tabGoodsReceivedNotes.TabIndex = 1;
      this.tabGoodsReceivedNotes.Text = "GRN (GRN)";
      this.tabGoodsReceivedNotes.UseVisualStyleBackColor = true;
      // 
      // pnlGRNWrapper
      // 
      this.pnlGRNWrapper.Controls.Add(this.GridGRN);
      this.pnlGRNWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlGRNWrapper.Location = new System.Drawing.Point(3, 3);
      this.pnlGRNWrapper.Name = "pnlGRNWrapper";
      this.pnlGRNWrapper.Size = new System.Drawing.Size(872, 479);
      this.pnlGRNWrapper.TabIndex = 0;
      // 
      // GridGRN
      // 
      this.GridGRN._ActiveRow = null;
      this.GridGRN._AllowColumnGrouping = false;
      colDef15._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      colDef15._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef15._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef15.AllowFilter = true;
      colDef15.AllowSorting = true;
      colDef15.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colDef15.ContentType =Windows.enGridColumnContentType.Text;
      colDef15.DataPropertyName = "ReferenceNumber";
      colDef15.DisplayFormat = "";
      colDef15.DisplayName = "REFERENCE_NUMBER";
      colDef15.DisplayOrder = 0;
      colDef15.Expression = "";
      colDef15.ReadOnly = true;
      colDef15.Visible = true;
      colDef15.Width = 200;
      colDef15.WidthStyle =Windows.enColumnWidthStyle.Resizable;
      colDef16._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      colDef16._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef16._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef16.AllowFilter = true;
      colDef16.AllowSorting = true;
      colDef16.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colDef16.ContentType =Windows.enGridColumnContentType.Number;
      colDef16.DataPropertyName = "PurchasedQuantity";
      colDef16.DisplayFormat = "0";
      colDef16.DisplayName = "TOTAL_QUANTITY";
      colDef16.DisplayOrder = 1;
      colDef16.Expression = "";
      colDef16.ReadOnly = true;
      colDef16.Visible = true;
      colDef16.Width = 100;
      colDef16.WidthStyle =Windows.enColumnWidthStyle.Resizable;
      colDef17._DecimalPlaces = 2;
      colDef17._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      colDef17._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef17._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef17.AllowFilter = true;
      colDef17.AllowSorting = true;
      colDef17.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colDef17.ContentType =Windows.enGridColumnContentType.Amount;
      colDef17.DataPropertyName = "GrandSubTotal";
      colDef17.DisplayFormat = "0.00";
      colDef17.DisplayName = "SUB_TOTAL";
      colDef17.DisplayOrder = 2;
      colDef17.Expression = "";
      colDef17.ReadOnly = true;
      colDef17.Visible = true;
      colDef17.Width = 100;
      colDef17.WidthStyle =Windows.enColumnWidthStyle.Resizable;
      colDef18._DecimalPlaces = 2;
      colDef18._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      colDef18._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef18._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef18.AllowFilter = true;
      colDef18.AllowSorting = true;
      colDef18.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colDef18.ContentType =Windows.enGridColumnContentType.Amount;
      colDef18.DataPropertyName = "GrandTaxAmount";
      colDef18.DisplayFormat = "0.00";
      colDef18.DisplayName = "TAX_VAT";
      colDef18.DisplayOrder = 3;
      colDef18.Expression = "";
      colDef18.ReadOnly = true;
      colDef18.Visible = true;
      colDef18.Width = 100;
      colDef18.WidthStyle =Windows.enColumnWidthStyle.Resizable;
      colDef19._DecimalPlaces = 2;
      colDef19._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      colDef19._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef19._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef19.AllowFilter = true;
      colDef19.AllowSorting = true;
      colDef19.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colDef19.ContentType =Windows.enGridColumnContentType.Amount;
      colDef19.DataPropertyName = "GrandTotal";
      colDef19.DisplayFormat = "0.00";
      colDef19.DisplayName = "GRAND_TOTAL";
      colDef19.DisplayOrder = 4;
      colDef19.Expression = "";
      colDef19.ReadOnly = true;
      colDef19.Visible = true;
      colDef19.Width = 100;
      colDef19.WidthStyle =Windows.enColumnWidthStyle.Resizable;
      colDef20._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      colDef20._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef20._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef20.AllowFilter = true;
      colDef20.AllowSorting = true;
      colDef20.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      colDef20.ContentType = Windows.enGridColumnContentType.DateTime;
      colDef20.DataPropertyName = "CreatedOnDateTime";
      colDef20.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
      colDef20.DisplayName = "CREATED_DATE";
      colDef20.DisplayOrder = 5;
      colDef20.Expression = "";
      colDef20.ReadOnly = true;
      colDef20.Visible = true;
      colDef20.Width = 150;
      colDef20.WidthStyle = Windows.enColumnWidthStyle.Resizable;
      colDef21._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      colDef21._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef21._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef21.AllowFilter = true;
      colDef21.AllowSorting = true;
      colDef21.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colDef21.ContentType = Windows.enGridColumnContentType.Text;
      colDef21.DataPropertyName = "CreatedByUserName";
      colDef21.DisplayFormat = "";
      colDef21.DisplayName = "CREATED_BY";
      colDef21.DisplayOrder = 6;
      colDef21.Expression = "";
      colDef21.ReadOnly = true;
      colDef21.Visible = true;
      colDef21.Width = 150;
      colDef21.WidthStyle = Windows.enColumnWidthStyle.Resizable;
      colDef22._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      colDef22._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef22._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef22.AllowFilter = true;
      colDef22.AllowSorting = true;
      colDef22.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colDef22.ContentType = Windows.enGridColumnContentType.Text;
      colDef22.DataPropertyName = "CompletedOnDateTime";
      colDef22.DisplayFormat = "";
      colDef22.DisplayName = "COMPLETED_DATE";
      colDef22.DisplayOrder = 7;
      colDef22.Expression = "";
      colDef22.ReadOnly = true;
      colDef22.Visible = true;
      colDef22.Width = 150;
      colDef22.WidthStyle = Windows.enColumnWidthStyle.Resizable;
      colDef23._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      colDef23._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef23._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef23.AllowFilter = true;
      colDef23.AllowSorting = true;
      colDef23.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colDef23.ContentType =Windows.enGridColumnContentType.Text;
      colDef23.DataPropertyName = "CompletedByUserName";
      colDef23.DisplayFormat = "";
      colDef23.DisplayName = "COMPLETED_BY";
      colDef23.DisplayOrder = 8;
      colDef23.Expression = "";
      colDef23.ReadOnly = true;
      colDef23.Visible = true;
      colDef23.Width = 150;
      colDef23.WidthStyle =Windows.enColumnWidthStyle.Resizable;
      colDef24._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      colDef24._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      colDef24._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      colDef24.AllowFilter = true;
      colDef24.AllowSorting = true;
      colDef24.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      colDef24.ContentType =Windows.enGridColumnContentType.Text;
      colDef24.DataPropertyName = "PurchaseOrderStatusName";
      colDef24.DisplayFormat = "";
      colDef24.DisplayName = "STATUS";
      colDef24.DisplayOrder = 9;
      colDef24.Expression = "";
      colDef24.ReadOnly = true;
      colDef24.Visible = true;
      colDef24.Width = 100;
      colDef24.WidthStyle =Windows.enColumnWidthStyle.Resizable;
      this.GridGRN._Columns = new ElteRio.Windows.CGridColumn[] {
        colDef15,
        colDef16,
        colDef17,
        colDef18,
        colDef19,
        colDef20,
        colDef21,
        colDef22,
        colDef23,
        colDef24};
      this.GridGRN._SelectedFilter = null;
      this.GridGRN._ShowDefaultImageButton = false;
      this.GridGRN._ShowDeleteButton = false;
      this.GridGRN._ShowEditButton = false;
      this.GridGRN._ShowExportButton = false;
      this.GridGRN._ShowHeading = false;
      this.GridGRN._ShowImportButton = false;
      this.GridGRN._ShowNewButton = false;
      this.GridGRN._ShowOkButton = false;
      this.GridGRN._ShowViewButton = false;
      this.GridGRN._StatusText = "Status";
      this.GridGRN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.GridGRN.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridGRN.IsActiveAcontrol = false;
      this.GridGRN.Location = new System.Drawing.Point(6, 6);
      this.GridGRN.Margin = new System.Windows.Forms.Padding(0);
      this.GridGRN.MinimumSize = new System.Drawing.Size(206, 197);
      this.GridGRN.Name = "GridGRN";
      this.GridGRN.Size = new System.Drawing.Size(860, 467);
      this.GridGRN.TabIndex = 5;
      this.GridGRN._OnGridViewLoad += new Windows.GridViewLoad(this.GridGRN__OnGridViewLoad);
      this.GridGRN._OnGridViewFilter += new Windows.GridViewFilter(this.GridGRN__OnGridViewFilter);
      this.GridGRN._OnViewButtonClicked += new Windows.ViewButtonClicked(this.GridGRN__OnViewButtonClicked);
      this.GridGRN._OnRowDoubleClicked += new Windows.RowDoubleClicked(this.GridGRN__OnRowDoubleClicked);
      // 
      // BranchPurchaseOrderDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(900, 600);
      this.Controls.Add(this.tblMain);
      this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
      this.Name = "BranchPurchaseOrderDialog";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "PURCHASE_ORDER";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BranchPurchaseOrderDialog_FormClosing);
      this.Load += new System.EventHandler(this.BranchPurchaseOrderDialog_Load);
      this.tblMain.ResumeLayout(false);
      this.pnlClientArea.ResumeLayout(false);
      this.ctrlTab.ResumeLayout(false);
      this.tabPurchaseOrder.ResumeLayout(false);
      this.tblClientArea.ResumeLayout(false);
      this.tblControl.ResumeLayout(false);
      this.pnlPurchaseOrderNumber.ResumeLayout(false);
      this.pnlSupplier.ResumeLayout(false);
      this.pnlReferenceNumber.ResumeLayout(false);
      this.pnlDGVPOItems.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.GridPurchaseOrderItems)).EndInit();
      this.GridItemsToolbar.ResumeLayout(false);
      this.GridItemsToolbar.PerformLayout();
      this.tblSummary.ResumeLayout(false);
      this.panelEx1.ResumeLayout(false);
      this.pnlTotal.ResumeLayout(false);
      this.pnlSubTotalWrapper.ResumeLayout(false);
      this.pnlTaxOrVATWrapper.ResumeLayout(false);
      this.tabGoodsReceivedNotes.ResumeLayout(false);
      this.pnlGRNWrapper.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private Heading2 lblHeading;
    private ButtonEx btnClose;
    private PanelEx pnlPurchaseOrderNumber;
    private TextBoxField fldOrderNumber;
    private PanelEx pnlSupplier;
    private BrowseField fldSupplier;
    private PanelEx pnlDGVPOItems;
    
    private PanelEx pnlTotal;
    
    private PanelEx pnlClientArea;
    private PanelEx pnlSubTotalWrapper;
    private NumericField fldSubTotal;
    
    private PanelEx pnlTaxOrVATWrapper;
    private NumericField fldTaxOrTax;
    private NumericField fldGrandTotal;
    private PanelEx pnlReferenceNumber;
    private TextBoxField fldReferenceNumber;

    private Windows.TableLayoutPanelEx tblMain;
    private Windows.TableLayoutPanelEx tblControl;
    private Windows.TableLayoutPanelEx tblSummary;
    private Windows.TableLayoutPanelEx tblClientArea;
    private TabControlEx ctrlTab;
    private System.Windows.Forms.TabPage tabPurchaseOrder;
    private System.Windows.Forms.TabPage tabGoodsReceivedNotes;
    private Windows.PanelEx pnlGRNWrapper;
    private GridViewSimple GridGRN;
    private Windows.PanelEx panelEx1;
    private Windows.NumericField fldTotalQuantity;
    private Windows.ToolStripEx GridItemsToolbar;
    private Windows.iGridEx GridPurchaseOrderItems;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripDropDownButton btnOptions;
    private System.Windows.Forms.ToolStripMenuItem btnOptions_PrintGrid;
    private System.Windows.Forms.ToolStripMenuItem btnOptions_ExportToExcel;
  }
}
