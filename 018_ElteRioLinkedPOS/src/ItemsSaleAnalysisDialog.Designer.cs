namespace ElteRio.LinkedPOS
{
    partial class ItemsSaleAnalysisDialog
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
            var COL_GROUP = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "GroupName", DisplayFormat = "", DisplayName = "NAME", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 250, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_INVOICES = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Number, DataPropertyName = "InvoicesCount", DisplayFormat = "", DisplayName = "INVOICES", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 90, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_QUANTITY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "QuantitySold", DisplayFormat = "", DisplayName = "QUANTITY", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_SUB_TOTAL = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "ItemSubTotal", DisplayFormat = "", DisplayName = "SUB_TOTAL", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_DISCOUNT = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "ItemTotalDiscount", DisplayFormat = "", DisplayName = "DISCOUNT", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_TAX = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "ItemTotalTax", DisplayFormat = "", DisplayName = "TAX", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_TOTAL = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "ItemTotal", DisplayFormat = "", DisplayName = "TOTAL", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblFields = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.cboGroupBy = new ElteRio.Windows.ComboBoxStringValueField();
            this.GridAnalysis = new ElteRio.Windows.GridViewSimple();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblFields.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblFields, 0, 1);
            this.tblMain.Controls.Add(this.GridAnalysis, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "ITEMS_SALE_ANALYSIS";
            // 
            // tblFields
            // 
            this.tblFields.ColumnCount = 3;
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.Controls.Add(this.cboGroupBy, 0, 0);
            this.tblFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFields.Margin = new System.Windows.Forms.Padding(0);
            this.tblFields.Name = "tblFields";
            this.tblFields.RowCount = 1;
            this.tblFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblFields.TabIndex = 0;
            // 
            // cboGroupBy
            // 
            this.cboGroupBy._LabelText = "GROUP_BY";
            this.cboGroupBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboGroupBy.Name = "cboGroupBy";
            this.cboGroupBy.TabIndex = 0;
            // 
            // GridAnalysis
            // 
            this.GridAnalysis._Columns = new ElteRio.Windows.CGridColumn[] { COL_GROUP, COL_INVOICES, COL_QUANTITY, COL_SUB_TOTAL, COL_DISCOUNT, COL_TAX, COL_TOTAL };
            this.GridAnalysis._HeadingText = "ITEMS_SALE_ANALYSIS";
            this.GridAnalysis._SettingsFileName = "ItemsSaleAnalysisDialog";
            this.GridAnalysis._ShowNewButton = false;
            this.GridAnalysis._ShowEditButton = false;
            this.GridAnalysis._ShowDeleteButton = false;
            this.GridAnalysis._ShowViewButton = false;
            this.GridAnalysis._ShowOkButton = false;
            this.GridAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAnalysis.Margin = new System.Windows.Forms.Padding(0);
            this.GridAnalysis.Name = "GridAnalysis";
            this.GridAnalysis.TabIndex = 1;
            this.GridAnalysis._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAnalysis__OnGridViewLoad);
            this.GridAnalysis._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridAnalysis__OnGridViewFilter);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 2;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ItemsSaleAnalysisDialog
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.Name = "ItemsSaleAnalysisDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ITEMS_SALE_ANALYSIS";
            this.Load += new System.EventHandler(this.ItemsSaleAnalysisDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblFields.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.TableLayoutPanelEx tblFields;
        private ElteRio.Windows.ComboBoxStringValueField cboGroupBy;
        private ElteRio.Windows.GridViewSimple GridAnalysis;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}
