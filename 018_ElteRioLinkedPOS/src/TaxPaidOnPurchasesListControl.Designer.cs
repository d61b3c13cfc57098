namespace ElteRio.LinkedPOS {
    public partial class TaxPaidOnPurchasesListControl {
        private global::System.ComponentModel.IContainer components = null;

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
            this.components = new global::System.ComponentModel.Container();
            this.tblMain = new global::ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.splitterMain = new global::System.Windows.Forms.SplitContainer();
            this.tblTreeView = new global::ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tvTaxReceivableAccounts = new global::System.Windows.Forms.TreeView();
            this.lblTaxType = new global::ElteRio.Windows.Heading1();
            this.tblTaxData = new global::ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridTaxPaidToSuppliersDetails = new global::ElteRio.Windows.GridViewPaged();
            this.tblSummary = new global::ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblTotalTaxPaidTitle = new global::ElteRio.Windows.Heading3();
            this.lblTotalTaxPaidValue = new global::System.Windows.Forms.Label();
            this.lblTotalTaxAdjustedTitle = new global::ElteRio.Windows.Heading3();
            this.lblTotalTaxAdjustedValue = new global::System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblTreeView.SuspendLayout();
            this.tblTaxData.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = global::System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.splitterMain, 0, 0);
            this.tblMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new global::System.Drawing.Point(0, 0);
            this.tblMain.Margin = new global::System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new global::System.Drawing.Size(800, 500);
            this.tblMain.TabIndex = 2;
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.FixedPanel = global::System.Windows.Forms.FixedPanel.Panel1;
            this.splitterMain.Location = new global::System.Drawing.Point(3, 3);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.tblTreeView);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.tblTaxData);
            this.splitterMain.Size = new global::System.Drawing.Size(794, 494);
            this.splitterMain.SplitterDistance = 228;
            this.splitterMain.TabIndex = 4;
            // 
            // tblTreeView
            // 
            this.tblTreeView.ColumnCount = 1;
            this.tblTreeView.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Controls.Add(this.tvTaxReceivableAccounts, 0, 1);
            this.tblTreeView.Controls.Add(this.lblTaxType, 0, 0);
            this.tblTreeView.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tblTreeView.Location = new global::System.Drawing.Point(0, 0);
            this.tblTreeView.Name = "tblTreeView";
            this.tblTreeView.RowCount = 2;
            this.tblTreeView.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblTreeView.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Size = new global::System.Drawing.Size(226, 492);
            this.tblTreeView.TabIndex = 0;
            // 
            // tvTaxReceivableAccounts
            // 
            this.tvTaxReceivableAccounts.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.tvTaxReceivableAccounts.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tvTaxReceivableAccounts.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvTaxReceivableAccounts.HideSelection = false;
            this.tvTaxReceivableAccounts.Location = new global::System.Drawing.Point(3, 38);
            this.tvTaxReceivableAccounts.Name = "tvTaxReceivableAccounts";
            this.tvTaxReceivableAccounts.Size = new global::System.Drawing.Size(220, 451);
            this.tvTaxReceivableAccounts.TabIndex = 1;
            this.tvTaxReceivableAccounts.NodeMouseClick += new global::System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTaxReceivableAccounts_NodeMouseClick);
            // 
            // lblTaxType
            // 
            this.lblTaxType._ThemeEnabled = true;
            this.lblTaxType.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblTaxType.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTaxType.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblTaxType.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblTaxType.Location = new global::System.Drawing.Point(0, 0);
            this.lblTaxType.Margin = new global::System.Windows.Forms.Padding(0);
            this.lblTaxType.Name = "lblTaxType";
            this.lblTaxType.Size = new global::System.Drawing.Size(226, 35);
            this.lblTaxType.TabIndex = 2;
            this.lblTaxType.Text = "TAX_TYPES";
            this.lblTaxType.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblTaxData
            // 
            this.tblTaxData.ColumnCount = 1;
            this.tblTaxData.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxData.Controls.Add(this.GridTaxPaidToSuppliersDetails, 0, 0);
            this.tblTaxData.Controls.Add(this.tblSummary, 0, 1);
            this.tblTaxData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tblTaxData.Location = new global::System.Drawing.Point(0, 0);
            this.tblTaxData.Name = "tblTaxData";
            this.tblTaxData.RowCount = 2;
            this.tblTaxData.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxData.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblTaxData.Size = new global::System.Drawing.Size(560, 492);
            this.tblTaxData.TabIndex = 0;
            // 
            // GridTaxPaidToSuppliersDetails
            // 
            this.GridTaxPaidToSuppliersDetails._AllowMultipleRowSelection = false;
            global::ElteRio.Windows.CGridColumn gridColumn5 = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn gridColumn6 = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn gridColumn7 = new global::ElteRio.Windows.CGridColumn();
            global::ElteRio.Windows.CGridColumn gridColumn8 = new global::ElteRio.Windows.CGridColumn();
            gridColumn5._Increment = new decimal(new int[] {
                1,
                0,
                0,
                0});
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
            gridColumn5.ContentAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            gridColumn5.ContentType = global::ElteRio.Windows.enGridColumnContentType.DateTime;
            gridColumn5.DataPropertyName = "CreatedDate";
            gridColumn5.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            gridColumn5.DisplayName = "DATE";
            gridColumn5.DisplayOrder = 0;
            gridColumn5.Expression = "";
            gridColumn5.ReadOnly = true;
            gridColumn5.Visible = true;
            gridColumn5.Width = 160;
            gridColumn5.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            gridColumn6._Increment = new decimal(new int[] {
                1,
                0,
                0,
                0});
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
            gridColumn6.ContentAlign = global::System.Windows.Forms.HorizontalAlignment.Left;
            gridColumn6.ContentType = global::ElteRio.Windows.enGridColumnContentType.Text;
            gridColumn6.DataPropertyName = "EntryDescription";
            gridColumn6.DisplayFormat = "";
            gridColumn6.DisplayName = "DESCRIPTION";
            gridColumn6.DisplayOrder = 1;
            gridColumn6.Expression = "";
            gridColumn6.ReadOnly = true;
            gridColumn6.Visible = true;
            gridColumn6.Width = 300;
            gridColumn6.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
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
            gridColumn7.ContentAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            gridColumn7.ContentType = global::ElteRio.Windows.enGridColumnContentType.Amount;
            gridColumn7.DataPropertyName = "Credit";
            gridColumn7.DisplayFormat = "0.00";
            gridColumn7.DisplayName = "ADJUSTED";
            gridColumn7.DisplayOrder = 2;
            gridColumn7.Expression = "";
            gridColumn7.ReadOnly = true;
            gridColumn7.Visible = true;
            gridColumn7.Width = 125;
            gridColumn7.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            gridColumn8._DecimalPlaces = 2;
            gridColumn8._Increment = new decimal(new int[] {
                5,
                0,
                0,
                131072});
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
            gridColumn8.ContentAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            gridColumn8.ContentType = global::ElteRio.Windows.enGridColumnContentType.Amount;
            gridColumn8.DataPropertyName = "Debit";
            gridColumn8.DisplayFormat = "0.00";
            gridColumn8.DisplayName = "PAID";
            gridColumn8.DisplayOrder = 3;
            gridColumn8.Expression = "";
            gridColumn8.ReadOnly = true;
            gridColumn8.Visible = true;
            gridColumn8.Width = 125;
            gridColumn8.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridTaxPaidToSuppliersDetails._Columns = new global::ElteRio.Windows.CGridColumn[] {
        gridColumn5,
        gridColumn6,
        gridColumn7,
        gridColumn8};
            this.GridTaxPaidToSuppliersDetails._HeadingText = "TAX_PAID_ON_PURCHASES";
            this.GridTaxPaidToSuppliersDetails._SelectedFilter = null;
            this.GridTaxPaidToSuppliersDetails._ShowDefaultImageButton = false;
            this.GridTaxPaidToSuppliersDetails._ShowDeleteButton = false;
            this.GridTaxPaidToSuppliersDetails._ShowEditButton = false;
            this.GridTaxPaidToSuppliersDetails._ShowNewButton = false;
            this.GridTaxPaidToSuppliersDetails._ShowOkButton = false;
            this.GridTaxPaidToSuppliersDetails._ShowOnlineButton = false;
            this.GridTaxPaidToSuppliersDetails._ShowPrintButton = true;
            this.GridTaxPaidToSuppliersDetails._ShowViewButton = false;
            this.GridTaxPaidToSuppliersDetails.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridTaxPaidToSuppliersDetails.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.GridTaxPaidToSuppliersDetails.IsActiveAcontrol = false;
            this.GridTaxPaidToSuppliersDetails.Location = new global::System.Drawing.Point(0, 0);
            this.GridTaxPaidToSuppliersDetails.Margin = new global::System.Windows.Forms.Padding(0);
            this.GridTaxPaidToSuppliersDetails.MinimumSize = new global::System.Drawing.Size(117, 115);
            this.GridTaxPaidToSuppliersDetails.Name = "GridTaxPaidToSuppliersDetails";
            this.GridTaxPaidToSuppliersDetails.Size = new global::System.Drawing.Size(560, 462);
            this.GridTaxPaidToSuppliersDetails.TabIndex = 2;
            this.GridTaxPaidToSuppliersDetails._OnGridViewLoad += new global::ElteRio.Windows.GridViewPagedLoad(this.GridTaxPaidToSuppliersDetails__OnGridViewLoad);
            this.GridTaxPaidToSuppliersDetails._OnGridViewPageDataNeeded += new global::ElteRio.Windows.GridViewPagedDataNeeded(this.GridTaxPaidToSuppliersDetails__OnPageDataNeeded);
            this.GridTaxPaidToSuppliersDetails._OnPrintData += new global::ElteRio.Windows.PrintData(this.GridTaxPaidToSuppliersDetails__OnPrintData);
            this.GridTaxPaidToSuppliersDetails._OnGridViewFilter += new global::ElteRio.Windows.GridViewPagedFilter(this.GridTaxPaidToSuppliersDetails__OnGridViewFilter);
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 5;
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblSummary.Controls.Add(this.lblTotalTaxPaidTitle, 1, 0);
            this.tblSummary.Controls.Add(this.lblTotalTaxPaidValue, 2, 0);
            this.tblSummary.Controls.Add(this.lblTotalTaxAdjustedTitle, 3, 0);
            this.tblSummary.Controls.Add(this.lblTotalTaxAdjustedValue, 4, 0);
            this.tblSummary.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new global::System.Drawing.Point(0, 462);
            this.tblSummary.Margin = new global::System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new global::System.Drawing.Size(560, 30);
            this.tblSummary.TabIndex = 3;
            // 
            // lblTotalTaxPaidTitle
            // 
            this.lblTotalTaxPaidTitle.BackColor = global::System.Drawing.Color.White;
            this.lblTotalTaxPaidTitle.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxPaidTitle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblTotalTaxPaidTitle.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lblTotalTaxPaidTitle.Location = new global::System.Drawing.Point(-137, 3);
            this.lblTotalTaxPaidTitle.Margin = new global::System.Windows.Forms.Padding(3);
            this.lblTotalTaxPaidTitle.Name = "lblTotalTaxPaidTitle";
            this.lblTotalTaxPaidTitle.Size = new global::System.Drawing.Size(144, 24);
            this.lblTotalTaxPaidTitle.TabIndex = 3;
            this.lblTotalTaxPaidTitle.Text = "TAX_PAID";
            this.lblTotalTaxPaidTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTaxPaidValue
            // 
            this.lblTotalTaxPaidValue.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalTaxPaidValue.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxPaidValue.Font = new global::System.Drawing.Font("Arial", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTaxPaidValue.Location = new global::System.Drawing.Point(10, 1);
            this.lblTotalTaxPaidValue.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblTotalTaxPaidValue.Name = "lblTotalTaxPaidValue";
            this.lblTotalTaxPaidValue.Size = new global::System.Drawing.Size(200, 28);
            this.lblTotalTaxPaidValue.TabIndex = 4;
            this.lblTotalTaxPaidValue.Text = "0";
            this.lblTotalTaxPaidValue.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTaxAdjustedTitle
            // 
            this.lblTotalTaxAdjustedTitle.BackColor = global::System.Drawing.Color.White;
            this.lblTotalTaxAdjustedTitle.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxAdjustedTitle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblTotalTaxAdjustedTitle.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lblTotalTaxAdjustedTitle.Location = new global::System.Drawing.Point(213, 3);
            this.lblTotalTaxAdjustedTitle.Margin = new global::System.Windows.Forms.Padding(3);
            this.lblTotalTaxAdjustedTitle.Name = "lblTotalTaxAdjustedTitle";
            this.lblTotalTaxAdjustedTitle.Size = new global::System.Drawing.Size(144, 24);
            this.lblTotalTaxAdjustedTitle.TabIndex = 5;
            this.lblTotalTaxAdjustedTitle.Text = "TAX_ADJUSTED";
            this.lblTotalTaxAdjustedTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTaxAdjustedValue
            // 
            this.lblTotalTaxAdjustedValue.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalTaxAdjustedValue.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxAdjustedValue.Font = new global::System.Drawing.Font("Arial", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTaxAdjustedValue.Location = new global::System.Drawing.Point(360, 1);
            this.lblTotalTaxAdjustedValue.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblTotalTaxAdjustedValue.Name = "lblTotalTaxAdjustedValue";
            this.lblTotalTaxAdjustedValue.Size = new global::System.Drawing.Size(200, 28);
            this.lblTotalTaxAdjustedValue.TabIndex = 6;
            this.lblTotalTaxAdjustedValue.Text = "0";
            this.lblTotalTaxAdjustedValue.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TaxPaidOnPurchasesListControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new global::System.Windows.Forms.Padding(0);
            this.Name = "TaxPaidOnPurchasesListControl";
            this.Size = new global::System.Drawing.Size(800, 500);
            this.Load += new global::System.EventHandler(this.TaxPaidOnPurchasesListControl_Load);
            this.tblMain.ResumeLayout(false);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblTreeView.ResumeLayout(false);
            this.tblTaxData.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private global::ElteRio.Windows.GridViewPaged GridTaxPaidToSuppliersDetails;
        private global::ElteRio.Windows.Heading3 lblTotalTaxPaidTitle;
        private global::System.Windows.Forms.Label lblTotalTaxPaidValue;
        private global::ElteRio.Windows.Heading3 lblTotalTaxAdjustedTitle;
        private global::System.Windows.Forms.Label lblTotalTaxAdjustedValue;
        private global::System.Windows.Forms.SplitContainer splitterMain;
        private global::System.Windows.Forms.TreeView tvTaxReceivableAccounts;
        private global::ElteRio.Windows.Heading1 lblTaxType;
        private global::ElteRio.Windows.TableLayoutPanelEx tblMain;
        private global::ElteRio.Windows.TableLayoutPanelEx tblSummary;
        private global::ElteRio.Windows.TableLayoutPanelEx tblTaxData;
        private global::ElteRio.Windows.TableLayoutPanelEx tblTreeView;
    }
}
