namespace ElteRio.LinkedPOS {
    public partial class TaxCollectedOnSalariesAndWagesListControl {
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
            this.tvTaxPayableAccounts = new global::System.Windows.Forms.TreeView();
            this.lblTaxType = new global::ElteRio.Windows.Heading1();
            this.tblTaxData = new global::ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridTaxCollectedFromCustomersDetails = new global::ElteRio.Windows.GridViewPaged();
            this.tblSummary = new global::ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblTotalTaxCollectedTitle = new global::ElteRio.Windows.Heading3();
            this.lblTotalTaxCollectedValue = new global::System.Windows.Forms.Label();
            this.lblTotalTaxWithdrawnTitle = new global::ElteRio.Windows.Heading3();
            this.lblTotalTaxWithdrawnValue = new global::System.Windows.Forms.Label();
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
            this.tblTreeView.Controls.Add(this.tvTaxPayableAccounts, 0, 1);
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
            // tvTaxPayableAccounts
            // 
            this.tvTaxPayableAccounts.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.tvTaxPayableAccounts.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tvTaxPayableAccounts.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvTaxPayableAccounts.HideSelection = false;
            this.tvTaxPayableAccounts.Location = new global::System.Drawing.Point(3, 38);
            this.tvTaxPayableAccounts.Name = "tvTaxPayableAccounts";
            this.tvTaxPayableAccounts.Size = new global::System.Drawing.Size(220, 451);
            this.tvTaxPayableAccounts.TabIndex = 1;
            this.tvTaxPayableAccounts.NodeMouseClick += new global::System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTaxPayableAccounts_NodeMouseClick);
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
            this.tblTaxData.Controls.Add(this.GridTaxCollectedFromCustomersDetails, 0, 0);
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
            // GridTaxCollectedFromCustomersDetails
            // 
            this.GridTaxCollectedFromCustomersDetails._AllowMultipleRowSelection = false;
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
            gridColumn7._DecimalPlaces = ((int)(2));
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
            gridColumn7.DisplayName = "COLLETED";
            gridColumn7.DisplayOrder = 2;
            gridColumn7.Expression = "";
            gridColumn7.ReadOnly = true;
            gridColumn7.Visible = true;
            gridColumn7.Width = 125;
            gridColumn7.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            gridColumn8._DecimalPlaces = ((int)(2));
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
            gridColumn8.DisplayName = "WITHDRAWN";
            gridColumn8.DisplayOrder = 3;
            gridColumn8.Expression = "";
            gridColumn8.ReadOnly = true;
            gridColumn8.Visible = true;
            gridColumn8.Width = 125;
            gridColumn8.WidthStyle = global::ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridTaxCollectedFromCustomersDetails._Columns = new global::ElteRio.Windows.CGridColumn[] {
        gridColumn5,
        gridColumn6,
        gridColumn7,
        gridColumn8};
            this.GridTaxCollectedFromCustomersDetails._HeadingText = "TAX_ON_SALARIES_AND_WAGES";
            this.GridTaxCollectedFromCustomersDetails._SelectedFilter = null;
            this.GridTaxCollectedFromCustomersDetails._ShowDefaultImageButton = false;
            this.GridTaxCollectedFromCustomersDetails._ShowDeleteButton = false;
            this.GridTaxCollectedFromCustomersDetails._ShowEditButton = false;
            this.GridTaxCollectedFromCustomersDetails._ShowNewButton = false;
            this.GridTaxCollectedFromCustomersDetails._ShowOkButton = false;
            this.GridTaxCollectedFromCustomersDetails._ShowOnlineButton = false;
            this.GridTaxCollectedFromCustomersDetails._ShowPrintButton = true;
            this.GridTaxCollectedFromCustomersDetails._ShowViewButton = false;
            this.GridTaxCollectedFromCustomersDetails.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridTaxCollectedFromCustomersDetails.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.GridTaxCollectedFromCustomersDetails.IsActiveAcontrol = false;
            this.GridTaxCollectedFromCustomersDetails.Location = new global::System.Drawing.Point(0, 0);
            this.GridTaxCollectedFromCustomersDetails.Margin = new global::System.Windows.Forms.Padding(0);
            this.GridTaxCollectedFromCustomersDetails.MinimumSize = new global::System.Drawing.Size(117, 115);
            this.GridTaxCollectedFromCustomersDetails.Name = "GridTaxCollectedFromCustomersDetails";
            this.GridTaxCollectedFromCustomersDetails.Size = new global::System.Drawing.Size(560, 462);
            this.GridTaxCollectedFromCustomersDetails.TabIndex = 2;
            this.GridTaxCollectedFromCustomersDetails._OnGridViewLoad += new global::ElteRio.Windows.GridViewPagedLoad(this.GridTaxCollectedFromCustomersDetails__OnGridViewLoad);
            this.GridTaxCollectedFromCustomersDetails._OnGridViewPageDataNeeded += new global::ElteRio.Windows.GridViewPagedDataNeeded(this.GridTaxCollectedFromCustomersDetails__OnPageDataNeeded);
            this.GridTaxCollectedFromCustomersDetails._OnPrintData += new global::ElteRio.Windows.PrintData(this.GridTaxCollectedFromCustomersDetails__OnPrintData);
            this.GridTaxCollectedFromCustomersDetails._OnGridViewFilter += new global::ElteRio.Windows.GridViewPagedFilter(this.GridTaxCollectedFromCustomersDetails__OnGridViewFilter);
            // 
            // tblSummary
            // 
            this.tblSummary.ColumnCount = 5;
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblSummary.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblSummary.Controls.Add(this.lblTotalTaxCollectedTitle, 1, 0);
            this.tblSummary.Controls.Add(this.lblTotalTaxCollectedValue, 2, 0);
            this.tblSummary.Controls.Add(this.lblTotalTaxWithdrawnTitle, 3, 0);
            this.tblSummary.Controls.Add(this.lblTotalTaxWithdrawnValue, 4, 0);
            this.tblSummary.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tblSummary.Location = new global::System.Drawing.Point(0, 462);
            this.tblSummary.Margin = new global::System.Windows.Forms.Padding(0);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.RowCount = 1;
            this.tblSummary.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSummary.Size = new global::System.Drawing.Size(560, 30);
            this.tblSummary.TabIndex = 3;
            // 
            // lblTotalTaxCollectedTitle
            // 
            this.lblTotalTaxCollectedTitle.BackColor = global::System.Drawing.Color.White;
            this.lblTotalTaxCollectedTitle.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxCollectedTitle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblTotalTaxCollectedTitle.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lblTotalTaxCollectedTitle.Location = new global::System.Drawing.Point(-137, 3);
            this.lblTotalTaxCollectedTitle.Margin = new global::System.Windows.Forms.Padding(3);
            this.lblTotalTaxCollectedTitle.Name = "lblTotalTaxCollectedTitle";
            this.lblTotalTaxCollectedTitle.Size = new global::System.Drawing.Size(144, 24);
            this.lblTotalTaxCollectedTitle.TabIndex = 3;
            this.lblTotalTaxCollectedTitle.Text = "TAX_COLLECTED";
            this.lblTotalTaxCollectedTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTaxCollectedValue
            // 
            this.lblTotalTaxCollectedValue.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalTaxCollectedValue.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxCollectedValue.Font = new global::System.Drawing.Font("Arial", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTaxCollectedValue.Location = new global::System.Drawing.Point(10, 1);
            this.lblTotalTaxCollectedValue.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblTotalTaxCollectedValue.Name = "lblTotalTaxCollectedValue";
            this.lblTotalTaxCollectedValue.Size = new global::System.Drawing.Size(200, 28);
            this.lblTotalTaxCollectedValue.TabIndex = 4;
            this.lblTotalTaxCollectedValue.Text = "0";
            this.lblTotalTaxCollectedValue.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTaxWithdrawnTitle
            // 
            this.lblTotalTaxWithdrawnTitle.BackColor = global::System.Drawing.Color.White;
            this.lblTotalTaxWithdrawnTitle.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxWithdrawnTitle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblTotalTaxWithdrawnTitle.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lblTotalTaxWithdrawnTitle.Location = new global::System.Drawing.Point(213, 3);
            this.lblTotalTaxWithdrawnTitle.Margin = new global::System.Windows.Forms.Padding(3);
            this.lblTotalTaxWithdrawnTitle.Name = "lblTotalTaxWithdrawnTitle";
            this.lblTotalTaxWithdrawnTitle.Size = new global::System.Drawing.Size(144, 24);
            this.lblTotalTaxWithdrawnTitle.TabIndex = 5;
            this.lblTotalTaxWithdrawnTitle.Text = "TAX_WITHDRAWN";
            this.lblTotalTaxWithdrawnTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTaxWithdrawnValue
            // 
            this.lblTotalTaxWithdrawnValue.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalTaxWithdrawnValue.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTotalTaxWithdrawnValue.Font = new global::System.Drawing.Font("Arial", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTaxWithdrawnValue.Location = new global::System.Drawing.Point(360, 1);
            this.lblTotalTaxWithdrawnValue.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblTotalTaxWithdrawnValue.Name = "lblTotalTaxWithdrawnValue";
            this.lblTotalTaxWithdrawnValue.Size = new global::System.Drawing.Size(200, 28);
            this.lblTotalTaxWithdrawnValue.TabIndex = 6;
            this.lblTotalTaxWithdrawnValue.Text = "0";
            this.lblTotalTaxWithdrawnValue.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TaxCollectedOnSalariesAndWagesListControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Margin = new global::System.Windows.Forms.Padding(0);
            this.Name = "TaxCollectedOnSalariesAndWagesListControl";
            this.Size = new global::System.Drawing.Size(800, 500);
            this.Load += new global::System.EventHandler(this.TaxCollectedOnSalesListControl_Load);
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

        private global::ElteRio.Windows.GridViewPaged GridTaxCollectedFromCustomersDetails;
        private global::ElteRio.Windows.Heading3 lblTotalTaxCollectedTitle;
        private global::System.Windows.Forms.Label lblTotalTaxCollectedValue;
        private global::ElteRio.Windows.Heading3 lblTotalTaxWithdrawnTitle;
        private global::System.Windows.Forms.Label lblTotalTaxWithdrawnValue;
        private global::System.Windows.Forms.SplitContainer splitterMain;
        private global::System.Windows.Forms.TreeView tvTaxPayableAccounts;
        private global::ElteRio.Windows.Heading1 lblTaxType;
        private global::ElteRio.Windows.TableLayoutPanelEx tblMain;
        private global::ElteRio.Windows.TableLayoutPanelEx tblSummary;
        private global::ElteRio.Windows.TableLayoutPanelEx tblTaxData;
        private global::ElteRio.Windows.TableLayoutPanelEx tblTreeView;
    }
}
