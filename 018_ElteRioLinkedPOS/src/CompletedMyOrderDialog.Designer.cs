namespace ElteRio.LinkedPOS
{
  partial class CompletedMyOrderDialog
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
      if (disposing && components != null)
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
      ElteRio.Windows.CGridColumn gridColumn1 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn2 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn3 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn4 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn5 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn6 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn7 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn8 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn9 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn10 = new ElteRio.Windows.CGridColumn();
      ElteRio.Windows.CGridColumn gridColumn11 = new ElteRio.Windows.CGridColumn();
      this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
      this.lblHeading = new ElteRio.Windows.Heading2();
      this.tblDetails = new ElteRio.Windows.TableLayoutPanelEx();
      this.pnlDetailsRight = new ElteRio.Windows.PanelEx();
      this.fldDeliveryOrderNum = new ElteRio.Windows.TextBoxField();
      this.spacer3 = new ElteRio.Windows.Spacer();
      this.fldSupplier = new ElteRio.Windows.TextBoxField();
      this.pnlDetailsLeft = new ElteRio.Windows.PanelEx();
      this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
      this.spacer1 = new ElteRio.Windows.Spacer();
      this.fldPurchaseOrderNumber = new ElteRio.Windows.TextBoxField();
      this.tblSummary = new ElteRio.Windows.TableLayoutPanelEx();
      this.pnlTotal = new ElteRio.Windows.PanelEx();
      this.fldTotal = new ElteRio.Windows.NumericField();
      this.pnlSubTotal = new ElteRio.Windows.PanelEx();
      this.fldSubTotal = new ElteRio.Windows.NumericField();
      this.pnlExpenses = new ElteRio.Windows.PanelEx();
      this.fldExpenses = new ElteRio.Windows.NumericField();
      this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx();
      this.btnClose = new ElteRio.Windows.ButtonEx();
      this.ctrlTab = new ElteRio.Windows.TabControlEx();
      this.tabPageDetails = new System.Windows.Forms.TabPage();
      this.tblMainDetails = new ElteRio.Windows.TableLayoutPanelEx();
      this.pnlItems = new ElteRio.Windows.PanelEx();
      this.DGVDeliveredItems = new ElteRio.Windows.GridViewSimple();
      this.tabPageComments = new System.Windows.Forms.TabPage();
      this.tblComments = new ElteRio.Windows.TableLayoutPanelEx();
      this.pnlCommentsHistory = new ElteRio.Windows.PanelEx();
      this.DGVComments = new ElteRio.Windows.GridViewSimple();
      this.tblMain.SuspendLayout();
      this.tblDetails.SuspendLayout();
      this.pnlDetailsRight.SuspendLayout();
      this.pnlDetailsLeft.SuspendLayout();
      this.tblSummary.SuspendLayout();
      this.pnlTotal.SuspendLayout();
      this.pnlSubTotal.SuspendLayout();
      this.pnlExpenses.SuspendLayout();
      this.tblButtons.SuspendLayout();
      this.ctrlTab.SuspendLayout();
      this.tabPageDetails.SuspendLayout();
      this.tblMainDetails.SuspendLayout();
      this.pnlItems.SuspendLayout();
      this.tabPageComments.SuspendLayout();
      this.tblComments.SuspendLayout();
      this.pnlCommentsHistory.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMain
      // 
      this.tblMain.BackColor = System.Drawing.Color.White;
      this.tblMain.ColumnCount = 1;
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.Controls.Add(this.lblHeading, 0, 0);
      this.tblMain.Controls.Add(this.tblDetails, 0, 1);
      this.tblMain.Controls.Add(this.tblSummary, 0, 3);
      this.tblMain.Controls.Add(this.tblButtons, 0, 4);
      this.tblMain.Controls.Add(this.ctrlTab, 0, 2);
      this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMain.Location = new System.Drawing.Point(1, 24);
      this.tblMain.Margin = new System.Windows.Forms.Padding(0);
      this.tblMain.Name = "tblMain";
      this.tblMain.RowCount = 5;
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tblMain.Size = new System.Drawing.Size(798, 540);
      this.tblMain.TabIndex = 0;
      // 
      // lblHeading
      // 
      this.lblHeading._ThemeEnabled = true;
      this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
      this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.lblHeading.Location = new System.Drawing.Point(0, 0);
      this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
      this.lblHeading.Name = "lblHeading";
      this.lblHeading.Size = new System.Drawing.Size(798, 30);
      this.lblHeading.TabIndex = 0;
      this.lblHeading.Text = "COMPLETED_ORDER";
      this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tblDetails
      // 
      this.tblDetails.ColumnCount = 2;
      this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblDetails.Controls.Add(this.pnlDetailsRight, 1, 0);
      this.tblDetails.Controls.Add(this.pnlDetailsLeft, 0, 0);
      this.tblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblDetails.Location = new System.Drawing.Point(0, 30);
      this.tblDetails.Margin = new System.Windows.Forms.Padding(0);
      this.tblDetails.Name = "tblDetails";
      this.tblDetails.RowCount = 1;
      this.tblDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
      this.tblDetails.Size = new System.Drawing.Size(798, 110);
      this.tblDetails.TabIndex = 0;
      // 
      // pnlDetailsRight
      // 
      this.pnlDetailsRight.Controls.Add(this.fldDeliveryOrderNum);
      this.pnlDetailsRight.Controls.Add(this.spacer3);
      this.pnlDetailsRight.Controls.Add(this.fldSupplier);
      this.pnlDetailsRight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlDetailsRight.Location = new System.Drawing.Point(402, 3);
      this.pnlDetailsRight.Name = "pnlDetailsRight";
      this.pnlDetailsRight.Size = new System.Drawing.Size(393, 104);
      this.pnlDetailsRight.TabIndex = 3;
      // 
      // fldDeliveryOrderNum
      // 
      this.fldDeliveryOrderNum._AllowedCahracters = "";
      this.fldDeliveryOrderNum._BorderBottom = false;
      this.fldDeliveryOrderNum._LabelText = "DELIVERY_ORDER_NUMBER";
      this.fldDeliveryOrderNum._Mandatory = false;
      this.fldDeliveryOrderNum._NotAllowedCahracters = "";
      this.fldDeliveryOrderNum._ReadOnly = true;
      this.fldDeliveryOrderNum._Value = "";
      this.fldDeliveryOrderNum._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldDeliveryOrderNum._ValueMaxLength = 100;
      this.fldDeliveryOrderNum._ValueMinLength = 0;
      this.fldDeliveryOrderNum._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldDeliveryOrderNum.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldDeliveryOrderNum.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldDeliveryOrderNum.IsInputTranslateable = true;
      this.fldDeliveryOrderNum.Location = new System.Drawing.Point(6, 58);
      this.fldDeliveryOrderNum.Margin = new System.Windows.Forms.Padding(0);
      this.fldDeliveryOrderNum.Name = "fldDeliveryOrderNum";
      this.fldDeliveryOrderNum.Size = new System.Drawing.Size(381, 40);
      this.fldDeliveryOrderNum.TabIndex = 6;
      this.fldDeliveryOrderNum.TabStop = false;
      // 
      // spacer3
      // 
      this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
      this.spacer3.Location = new System.Drawing.Point(6, 46);
      this.spacer3.Margin = new System.Windows.Forms.Padding(0);
      this.spacer3.Name = "spacer3";
      this.spacer3.Size = new System.Drawing.Size(381, 12);
      this.spacer3.TabIndex = 5;
      this.spacer3.TabStop = false;
      // 
      // fldSupplier
      // 
      this.fldSupplier._AllowedCahracters = "";
      this.fldSupplier._BorderBottom = false;
      this.fldSupplier._LabelText = "SUPPLIER_NAME";
      this.fldSupplier._Mandatory = true;
      this.fldSupplier._NotAllowedCahracters = "";
      this.fldSupplier._ReadOnly = true;
      this.fldSupplier._Value = "";
      this.fldSupplier._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldSupplier._ValueMaxLength = 100;
      this.fldSupplier._ValueMinLength = 1;
      this.fldSupplier._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldSupplier.IsInputTranslateable = true;
      this.fldSupplier.Location = new System.Drawing.Point(6, 6);
      this.fldSupplier.Margin = new System.Windows.Forms.Padding(0);
      this.fldSupplier.Name = "fldSupplier";
      this.fldSupplier.Size = new System.Drawing.Size(381, 40);
      this.fldSupplier.TabIndex = 4;
      this.fldSupplier.TabStop = false;
      // 
      // pnlDetailsLeft
      // 
      this.pnlDetailsLeft.Controls.Add(this.fldReferenceNumber);
      this.pnlDetailsLeft.Controls.Add(this.spacer1);
      this.pnlDetailsLeft.Controls.Add(this.fldPurchaseOrderNumber);
      this.pnlDetailsLeft.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlDetailsLeft.Location = new System.Drawing.Point(3, 3);
      this.pnlDetailsLeft.Name = "pnlDetailsLeft";
      this.pnlDetailsLeft.Size = new System.Drawing.Size(393, 104);
      this.pnlDetailsLeft.TabIndex = 2;
      // 
      // fldReferenceNumber
      // 
      this.fldReferenceNumber._AllowedCahracters = "";
      this.fldReferenceNumber._BorderBottom = false;
      this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
      this.fldReferenceNumber._Mandatory = false;
      this.fldReferenceNumber._NotAllowedCahracters = "";
      this.fldReferenceNumber._ReadOnly = true;
      this.fldReferenceNumber._Value = "";
      this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldReferenceNumber._ValueMaxLength = 100;
      this.fldReferenceNumber._ValueMinLength = 0;
      this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldReferenceNumber.IsInputTranslateable = true;
      this.fldReferenceNumber.Location = new System.Drawing.Point(6, 54);
      this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
      this.fldReferenceNumber.Name = "fldReferenceNumber";
      this.fldReferenceNumber.Size = new System.Drawing.Size(381, 40);
      this.fldReferenceNumber.TabIndex = 3;
      this.fldReferenceNumber.TabStop = false;
      // 
      // spacer1
      // 
      this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
      this.spacer1.Location = new System.Drawing.Point(6, 46);
      this.spacer1.Margin = new System.Windows.Forms.Padding(0);
      this.spacer1.Name = "spacer1";
      this.spacer1.Size = new System.Drawing.Size(381, 8);
      this.spacer1.TabIndex = 2;
      this.spacer1.TabStop = false;
      // 
      // fldPurchaseOrderNumber
      // 
      this.fldPurchaseOrderNumber._AllowedCahracters = "";
      this.fldPurchaseOrderNumber._BorderBottom = false;
      this.fldPurchaseOrderNumber._LabelText = "ORDER_NUMBER";
      this.fldPurchaseOrderNumber._Mandatory = true;
      this.fldPurchaseOrderNumber._NotAllowedCahracters = "";
      this.fldPurchaseOrderNumber._ReadOnly = true;
      this.fldPurchaseOrderNumber._Value = "";
      this.fldPurchaseOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldPurchaseOrderNumber._ValueMaxLength = 100;
      this.fldPurchaseOrderNumber._ValueMinLength = 1;
      this.fldPurchaseOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldPurchaseOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldPurchaseOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldPurchaseOrderNumber.IsInputTranslateable = true;
      this.fldPurchaseOrderNumber.Location = new System.Drawing.Point(6, 6);
      this.fldPurchaseOrderNumber.Margin = new System.Windows.Forms.Padding(0);
      this.fldPurchaseOrderNumber.Name = "fldPurchaseOrderNumber";
      this.fldPurchaseOrderNumber.Size = new System.Drawing.Size(381, 40);
      this.fldPurchaseOrderNumber.TabIndex = 1;
      this.fldPurchaseOrderNumber.TabStop = false;
      // 
      // tblSummary
      // 
      this.tblSummary.ColumnCount = 3;
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
      this.tblSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
      this.tblSummary.Controls.Add(this.pnlTotal, 2, 0);
      this.tblSummary.Controls.Add(this.pnlSubTotal, 0, 0);
      this.tblSummary.Controls.Add(this.pnlExpenses, 1, 0);
      this.tblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblSummary.Location = new System.Drawing.Point(0, 435);
      this.tblSummary.Margin = new System.Windows.Forms.Padding(0);
      this.tblSummary.Name = "tblSummary";
      this.tblSummary.RowCount = 1;
      this.tblSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblSummary.Size = new System.Drawing.Size(798, 65);
      this.tblSummary.TabIndex = 1;
      // 
      // pnlTotal
      // 
      this.pnlTotal.Controls.Add(this.fldTotal);
      this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlTotal.Location = new System.Drawing.Point(529, 3);
      this.pnlTotal.Name = "pnlTotal";
      this.pnlTotal.Size = new System.Drawing.Size(266, 59);
      this.pnlTotal.TabIndex = 0;
      // 
      // fldTotal
      // 
      this.fldTotal._DecimalPlaces = 2;
      this.fldTotal._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      this.fldTotal._LabelText = "TOTAL";
      this.fldTotal._Mandatory = false;
      this.fldTotal._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
      this.fldTotal._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
      this.fldTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
      this.fldTotal._ReadOnly = true;
      this.fldTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.fldTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldTotal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fldTotal.Enabled = false;
      this.fldTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldTotal.Location = new System.Drawing.Point(6, 6);
      this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
      this.fldTotal.Name = "fldTotal";
      this.fldTotal.Size = new System.Drawing.Size(254, 48);
      this.fldTotal.TabIndex = 3;
      this.fldTotal.TabStop = false;
      // 
      // pnlSubTotal
      // 
      this.pnlSubTotal.Controls.Add(this.fldSubTotal);
      this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlSubTotal.Location = new System.Drawing.Point(3, 3);
      this.pnlSubTotal.Name = "pnlSubTotal";
      this.pnlSubTotal.Size = new System.Drawing.Size(257, 59);
      this.pnlSubTotal.TabIndex = 1;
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
            -1,
            -1,
            -1,
            -2147483648});
      this.fldSubTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
      this.fldSubTotal._ReadOnly = true;
      this.fldSubTotal._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.fldSubTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldSubTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fldSubTotal.Enabled = false;
      this.fldSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldSubTotal.Location = new System.Drawing.Point(6, 6);
      this.fldSubTotal.Margin = new System.Windows.Forms.Padding(0);
      this.fldSubTotal.Name = "fldSubTotal";
      this.fldSubTotal.Size = new System.Drawing.Size(245, 44);
      this.fldSubTotal.TabIndex = 4;
      this.fldSubTotal.TabStop = false;
      // 
      // pnlExpenses
      // 
      this.pnlExpenses.Controls.Add(this.fldExpenses);
      this.pnlExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlExpenses.Location = new System.Drawing.Point(266, 3);
      this.pnlExpenses.Name = "pnlExpenses";
      this.pnlExpenses.Size = new System.Drawing.Size(257, 59);
      this.pnlExpenses.TabIndex = 2;
      // 
      // fldExpenses
      // 
      this.fldExpenses._DecimalPlaces = 2;
      this.fldExpenses._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      this.fldExpenses._LabelText = "EXPENSES";
      this.fldExpenses._Mandatory = false;
      this.fldExpenses._MaximumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
      this.fldExpenses._MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
      this.fldExpenses._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
      this.fldExpenses._ReadOnly = true;
      this.fldExpenses._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.fldExpenses._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldExpenses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fldExpenses.Enabled = false;
      this.fldExpenses.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldExpenses.Location = new System.Drawing.Point(6, 6);
      this.fldExpenses.Margin = new System.Windows.Forms.Padding(0);
      this.fldExpenses.Name = "fldExpenses";
      this.fldExpenses.Size = new System.Drawing.Size(245, 44);
      this.fldExpenses.TabIndex = 4;
      this.fldExpenses.TabStop = false;
      // 
      // tblButtons
      // 
      this.tblButtons.ColumnCount = 3;
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblButtons.Controls.Add(this.btnClose, 1, 0);
      this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblButtons.Location = new System.Drawing.Point(0, 500);
      this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
      this.tblButtons.Name = "tblButtons";
      this.tblButtons.RowCount = 1;
      this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblButtons.Size = new System.Drawing.Size(798, 40);
      this.tblButtons.TabIndex = 1;
      // 
      // btnClose
      // 
      this.btnClose.BackColor = System.Drawing.Color.Transparent;
      this.btnClose.DisplayText = "";
      this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
      this.btnClose.Location = new System.Drawing.Point(327, 3);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(144, 34);
      this.btnClose.TabIndex = 0;
      this.btnClose.Text = "CLOSE";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // ctrlTab
      // 
      this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
      this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
      this.ctrlTab.Controls.Add(this.tabPageDetails);
      this.ctrlTab.Controls.Add(this.tabPageComments);
      this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.ctrlTab.ItemSize = new System.Drawing.Size(125, 40);
      this.ctrlTab.Location = new System.Drawing.Point(0, 140);
      this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
      this.ctrlTab.Name = "ctrlTab";
      this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.ctrlTab.SelectedIndex = 0;
      this.ctrlTab.Size = new System.Drawing.Size(798, 295);
      this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
      this.ctrlTab.TabIndex = 5;
      // 
      // tabPageDetails
      // 
      this.tabPageDetails.Controls.Add(this.tblMainDetails);
      this.tabPageDetails.Location = new System.Drawing.Point(4, 44);
      this.tabPageDetails.Margin = new System.Windows.Forms.Padding(0);
      this.tabPageDetails.Name = "tabPageDetails";
      this.tabPageDetails.Size = new System.Drawing.Size(790, 247);
      this.tabPageDetails.TabIndex = 0;
      this.tabPageDetails.Text = "DETAILS";
      this.tabPageDetails.UseVisualStyleBackColor = true;
      // 
      // tblMainDetails
      // 
      this.tblMainDetails.ColumnCount = 1;
      this.tblMainDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMainDetails.Controls.Add(this.pnlItems, 0, 0);
      this.tblMainDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMainDetails.Location = new System.Drawing.Point(0, 0);
      this.tblMainDetails.Margin = new System.Windows.Forms.Padding(0);
      this.tblMainDetails.Name = "tblMainDetails";
      this.tblMainDetails.RowCount = 1;
      this.tblMainDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMainDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 247F));
      this.tblMainDetails.Size = new System.Drawing.Size(790, 247);
      this.tblMainDetails.TabIndex = 0;
      // 
      // pnlItems
      // 
      this.pnlItems.Controls.Add(this.DGVDeliveredItems);
      this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlItems.Location = new System.Drawing.Point(3, 3);
      this.pnlItems.Name = "pnlItems";
      this.pnlItems.Size = new System.Drawing.Size(784, 241);
      this.pnlItems.TabIndex = 6;
      // 
      // DGVDeliveredItems
      // 
      this.DGVDeliveredItems._AllowMultipleRowSelection = false;
      gridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      gridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn1.AllowFilter = true;
      gridColumn1.AllowSorting = true;
      gridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      gridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      gridColumn1.DataPropertyName = "ItemCode";
      gridColumn1.DisplayFormat = "";
      gridColumn1.DisplayName = "CODE";
      gridColumn1.DisplayOrder = 0;
      gridColumn1.Expression = "";
      gridColumn1.ReadOnly = true;
      gridColumn1.Visible = true;
      gridColumn1.Width = 125;
      gridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      gridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn2.AllowFilter = true;
      gridColumn2.AllowSorting = true;
      gridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      gridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      gridColumn2.DataPropertyName = "ItemName";
      gridColumn2.DisplayFormat = "";
      gridColumn2.DisplayName = "ITEM_NAME";
      gridColumn2.DisplayOrder = 1;
      gridColumn2.Expression = "";
      gridColumn2.ReadOnly = true;
      gridColumn2.Visible = true;
      gridColumn2.Width = 200;
      gridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      gridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn3.AllowFilter = true;
      gridColumn3.AllowSorting = true;
      gridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      gridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
      gridColumn3.DataPropertyName = "DemandedQuantity";
      gridColumn3.DisplayFormat = "0";
      gridColumn3.DisplayName = "DEMANDED_QUANTITY";
      gridColumn3.DisplayOrder = 2;
      gridColumn3.Expression = "";
      gridColumn3.ReadOnly = true;
      gridColumn3.Visible = true;
      gridColumn3.Width = 150;
      gridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn4._DecimalPlaces = 2;
      gridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      gridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn4.AllowFilter = true;
      gridColumn4.AllowSorting = true;
      gridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      gridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
      gridColumn4.DataPropertyName = "PricePerUnit";
      gridColumn4.DisplayFormat = "0.00";
      gridColumn4.DisplayName = "UNIT_PRICE";
      gridColumn4.DisplayOrder = 3;
      gridColumn4.Expression = "";
      gridColumn4.ReadOnly = true;
      gridColumn4.Visible = true;
      gridColumn4.Width = 80;
      gridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn5._DecimalPlaces = 2;
      gridColumn5._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      gridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn5.AllowFilter = true;
      gridColumn5.AllowSorting = true;
      gridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      gridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
      gridColumn5.DataPropertyName = "PriceDiscountAmount";
      gridColumn5.DisplayFormat = "0.00";
      gridColumn5.DisplayName = "DISCOUNT";
      gridColumn5.DisplayOrder = 4;
      gridColumn5.Expression = "";
      gridColumn5.ReadOnly = true;
      gridColumn5.Visible = true;
      gridColumn5.Width = 100;
      gridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn6._DecimalPlaces = 2;
      gridColumn6._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      gridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn6.AllowFilter = true;
      gridColumn6.AllowSorting = true;
      gridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      gridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
      gridColumn6.DataPropertyName = "PriceTaxAmount";
      gridColumn6.DisplayFormat = "0.00";
      gridColumn6.DisplayName = "UNIT_TAX";
      gridColumn6.DisplayOrder = 5;
      gridColumn6.Expression = "";
      gridColumn6.ReadOnly = true;
      gridColumn6.Visible = true;
      gridColumn6.Width = 100;
      gridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn7._DecimalPlaces = 2;
      gridColumn7._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      gridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn7.AllowFilter = true;
      gridColumn7.AllowSorting = true;
      gridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      gridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
      gridColumn7.DataPropertyName = "PriceNetPerUnit";
      gridColumn7.DisplayFormat = "0.00";
      gridColumn7.DisplayName = "UNIT_NET_PRICE";
      gridColumn7.DisplayOrder = 6;
      gridColumn7.Expression = "";
      gridColumn7.ReadOnly = true;
      gridColumn7.Visible = true;
      gridColumn7.Width = 100;
      gridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn8._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      gridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn8.AllowFilter = true;
      gridColumn8.AllowSorting = true;
      gridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      gridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
      gridColumn8.DataPropertyName = "DeliveredReceivedQuantity";
      gridColumn8.DisplayFormat = "0";
      gridColumn8.DisplayName = "RECEIVED_QUANTITY";
      gridColumn8.DisplayOrder = 7;
      gridColumn8.Expression = "";
      gridColumn8.ReadOnly = true;
      gridColumn8.Visible = true;
      gridColumn8.Width = 150;
      gridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn9._DecimalPlaces = 2;
      gridColumn9._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      gridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn9.AllowFilter = true;
      gridColumn9.AllowSorting = true;
      gridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
      gridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
      gridColumn9.DataPropertyName = "ItemGrandTotal";
      gridColumn9.DisplayFormat = "0.00";
      gridColumn9.DisplayName = "ITEM_TOTAL";
      gridColumn9.DisplayOrder = 8;
      gridColumn9.Expression = "";
      gridColumn9.ReadOnly = true;
      gridColumn9.Visible = true;
      gridColumn9.Width = 100;
      gridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      this.DGVDeliveredItems._Columns = new ElteRio.Windows.CGridColumn[] {
        gridColumn1,
        gridColumn2,
        gridColumn3,
        gridColumn4,
        gridColumn5,
        gridColumn6,
        gridColumn7,
        gridColumn8,
        gridColumn9};
      this.DGVDeliveredItems._HeadingText = "Order Items";
      this.DGVDeliveredItems._ShowDefaultImageButton = false;
      this.DGVDeliveredItems._ShowDeleteButton = false;
      this.DGVDeliveredItems._ShowEditButton = false;
      this.DGVDeliveredItems._ShowHeading = false;
      this.DGVDeliveredItems._ShowNewButton = false;
      this.DGVDeliveredItems._ShowOkButton = false;
      this.DGVDeliveredItems._ShowPagingbar = false;
      this.DGVDeliveredItems._ShowRefreshButton = false;
      this.DGVDeliveredItems._ShowViewButton = false;
      this.DGVDeliveredItems._StatusText = "Status";
      this.DGVDeliveredItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.DGVDeliveredItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DGVDeliveredItems.IsActiveAcontrol = false;
      this.DGVDeliveredItems.Location = new System.Drawing.Point(6, 6);
      this.DGVDeliveredItems.Margin = new System.Windows.Forms.Padding(0);
      this.DGVDeliveredItems.MinimumSize = new System.Drawing.Size(177, 151);
      this.DGVDeliveredItems.Name = "DGVDeliveredItems";
      this.DGVDeliveredItems.Size = new System.Drawing.Size(772, 229);
      this.DGVDeliveredItems.TabIndex = 4;
      this.DGVDeliveredItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVDeliveredItems__OnGridViewLoad);
      // 
      // tabPageComments
      // 
      this.tabPageComments.Controls.Add(this.tblComments);
      this.tabPageComments.Location = new System.Drawing.Point(4, 44);
      this.tabPageComments.Margin = new System.Windows.Forms.Padding(0);
      this.tabPageComments.Name = "tabPageComments";
      this.tabPageComments.Size = new System.Drawing.Size(790, 247);
      this.tabPageComments.TabIndex = 2;
      this.tabPageComments.Text = "COMMENTS";
      this.tabPageComments.UseVisualStyleBackColor = true;
      // 
      // tblComments
      // 
      this.tblComments.ColumnCount = 1;
      this.tblComments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblComments.Controls.Add(this.pnlCommentsHistory, 0, 0);
      this.tblComments.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblComments.Location = new System.Drawing.Point(0, 0);
      this.tblComments.Margin = new System.Windows.Forms.Padding(0);
      this.tblComments.Name = "tblComments";
      this.tblComments.RowCount = 1;
      this.tblComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblComments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 247F));
      this.tblComments.Size = new System.Drawing.Size(790, 247);
      this.tblComments.TabIndex = 1;
      // 
      // pnlCommentsHistory
      // 
      this.pnlCommentsHistory.Controls.Add(this.DGVComments);
      this.pnlCommentsHistory.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlCommentsHistory.Location = new System.Drawing.Point(3, 3);
      this.pnlCommentsHistory.Name = "pnlCommentsHistory";
      this.pnlCommentsHistory.Size = new System.Drawing.Size(784, 241);
      this.pnlCommentsHistory.TabIndex = 5;
      // 
      // DGVComments
      // 
      this.DGVComments._AllowMultipleRowSelection = false;
      gridColumn10._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      gridColumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn10.AllowFilter = true;
      gridColumn10.AllowSorting = true;
      gridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      gridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      gridColumn10.DataPropertyName = "CommentByUserName";
      gridColumn10.DisplayFormat = "";
      gridColumn10.DisplayName = "COMMENTED_BY";
      gridColumn10.DisplayOrder = 0;
      gridColumn10.Expression = "";
      gridColumn10.ReadOnly = true;
      gridColumn10.Visible = true;
      gridColumn10.Width = 200;
      gridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      gridColumn11._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      gridColumn11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      gridColumn11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      gridColumn11.AllowFilter = true;
      gridColumn11.AllowSorting = true;
      gridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
      gridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
      gridColumn11.DataPropertyName = "CommentsText";
      gridColumn11.DisplayFormat = "";
      gridColumn11.DisplayName = "COMMENTS";
      gridColumn11.DisplayOrder = 1;
      gridColumn11.Expression = "";
      gridColumn11.ReadOnly = true;
      gridColumn11.Visible = true;
      gridColumn11.Width = 600;
      gridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
      this.DGVComments._Columns = new ElteRio.Windows.CGridColumn[] {
        gridColumn10,
        gridColumn11};
      this.DGVComments._HeadingText = "Order Comment";
      this.DGVComments._ShowDefaultImageButton = false;
      this.DGVComments._ShowDeleteButton = false;
      this.DGVComments._ShowEditButton = false;
      this.DGVComments._ShowHeading = false;
      this.DGVComments._ShowNewButton = false;
      this.DGVComments._ShowOkButton = false;
      this.DGVComments._ShowPagingbar = false;
      this.DGVComments._ShowStatusLabel = false;
      this.DGVComments._ShowViewButton = false;
      this.DGVComments._StatusText = "Status";
      this.DGVComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.DGVComments.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DGVComments.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
      this.DGVComments.IsActiveAcontrol = false;
      this.DGVComments.Location = new System.Drawing.Point(6, 6);
      this.DGVComments.Margin = new System.Windows.Forms.Padding(0);
      this.DGVComments.MinimumSize = new System.Drawing.Size(200, 100);
      this.DGVComments.Name = "DGVComments";
      this.DGVComments.Size = new System.Drawing.Size(772, 229);
      this.DGVComments.TabIndex = 0;
      this.DGVComments._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.DGVComments__OnGridViewLoad);
      // 
      // CompletedMyOrderDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(800, 565);
      this.Controls.Add(this.tblMain);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "CompletedMyOrderDialog";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "COMPLETED_ORDER";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmCustomerOrderDialog_FormClosing);
      this.Load += new System.EventHandler(this.ConfirmCustomerOrderDialog_Load);
      this.tblMain.ResumeLayout(false);
      this.tblDetails.ResumeLayout(false);
      this.pnlDetailsRight.ResumeLayout(false);
      this.pnlDetailsLeft.ResumeLayout(false);
      this.tblSummary.ResumeLayout(false);
      this.pnlTotal.ResumeLayout(false);
      this.pnlSubTotal.ResumeLayout(false);
      this.pnlExpenses.ResumeLayout(false);
      this.tblButtons.ResumeLayout(false);
      this.ctrlTab.ResumeLayout(false);
      this.tabPageDetails.ResumeLayout(false);
      this.tblMainDetails.ResumeLayout(false);
      this.pnlItems.ResumeLayout(false);
      this.tabPageComments.ResumeLayout(false);
      this.tblComments.ResumeLayout(false);
      this.pnlCommentsHistory.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tblMain;
    private ElteRio.Windows.Heading2 lblHeading;
    private ElteRio.Windows.TextBoxField fldPurchaseOrderNumber;
    private ElteRio.Windows.PanelEx pnlDetailsRight;
    private ElteRio.Windows.PanelEx pnlDetailsLeft;
    private System.Windows.Forms.TableLayoutPanel tblDetails;
    private ElteRio.Windows.Spacer spacer1;
    private ElteRio.Windows.TextBoxField fldReferenceNumber;
    private System.Windows.Forms.TableLayoutPanel tblSummary;
    private ElteRio.Windows.PanelEx pnlTotal;
    private ElteRio.Windows.NumericField fldTotal;
    private ElteRio.Windows.PanelEx pnlSubTotal;
    private ElteRio.Windows.PanelEx pnlExpenses;
    private ElteRio.Windows.NumericField fldSubTotal;
    private ElteRio.Windows.NumericField fldExpenses;
    private System.Windows.Forms.TableLayoutPanel tblButtons;
    private ElteRio.Windows.ButtonEx btnClose;
    private ElteRio.Windows.TextBoxField fldDeliveryOrderNum;
    private ElteRio.Windows.Spacer spacer3;
    private ElteRio.Windows.TextBoxField fldSupplier;
    private ElteRio.Windows.TabControlEx ctrlTab;
    private System.Windows.Forms.TabPage tabPageDetails;
    private System.Windows.Forms.TableLayoutPanel tblMainDetails;
    private ElteRio.Windows.PanelEx pnlItems;
    private ElteRio.Windows.GridViewSimple DGVDeliveredItems;
    private System.Windows.Forms.TabPage tabPageComments;
    private System.Windows.Forms.TableLayoutPanel tblComments;
    private ElteRio.Windows.PanelEx pnlCommentsHistory;
    private ElteRio.Windows.GridViewSimple DGVComments;
  }
}
