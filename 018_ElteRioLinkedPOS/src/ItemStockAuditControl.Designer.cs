namespace ElteRio.LinkedPOS
{
    partial class ItemStockAuditControl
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
            var COL_SEQ_NO = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Number, DataPropertyName = "AuditSequenceNumber", DisplayFormat = "", DisplayName = "COL_SEQ_NO", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 80, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_REFERENCE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "AuditReferenceNumber", DisplayFormat = "", DisplayName = "REFERENCE_NUMBER", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 130, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_DESCRIPTION = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "AuditDescription", DisplayFormat = "", DisplayName = "DESCRIPTION", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 220, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_OFFICE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "OfficeName", DisplayFormat = "", DisplayName = "OFFICE", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_CREATED_DATE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.DateTime, DataPropertyName = "CreatedDate", DisplayFormat = "", DisplayName = "CREATED_DATE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 130, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_CREATED_BY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "CreatedByName", DisplayFormat = "", DisplayName = "CREATED_BY", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_COMPLETED_BY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "CompletedByName", DisplayFormat = "", DisplayName = "COMPLETED_BY", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_VERIFIED_BY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "VerifiedByName", DisplayFormat = "", DisplayName = "VERIFIED_BY", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_APPROVED_BY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ApprovedByName", DisplayFormat = "", DisplayName = "APPROVED_BY", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_STATUS = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemsStockAuditStatusName", DisplayFormat = "", DisplayName = "STATUS", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            this.GridStockAudits = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridStockAudits
            // 
            this.GridStockAudits._Columns = new ElteRio.Windows.CGridColumn[] { COL_SEQ_NO, COL_REFERENCE, COL_DESCRIPTION, COL_OFFICE, COL_CREATED_DATE, COL_CREATED_BY, COL_COMPLETED_BY, COL_VERIFIED_BY, COL_APPROVED_BY, COL_STATUS };
            this.GridStockAudits._HeadingText = "STOCK_AUDITS";
            this.GridStockAudits._SettingsFileName = "ItemStockAuditControl";
            this.GridStockAudits._ShowOkButton = false;
            this.GridStockAudits._ShowViewButton = false;
            this.GridStockAudits._ShowOnlineButton = false;
            this.GridStockAudits._ShowDeleteButton = false;
            this.GridStockAudits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridStockAudits.Margin = new System.Windows.Forms.Padding(0);
            this.GridStockAudits.Name = "GridStockAudits";
            this.GridStockAudits.TabIndex = 0;
            this.GridStockAudits._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridStockAudits__OnGridViewLoad);
            this.GridStockAudits._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridStockAudits__OnPageDataNeeded);
            this.GridStockAudits._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridStockAudits__OnGridViewFilter);
            this.GridStockAudits._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridStockAudits__OnNewButtonClicked);
            this.GridStockAudits._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridStockAudits__OnEditButtonClicked);
            this.GridStockAudits._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridStockAudits__OnRowDoubleClicked);
            // 
            // ItemStockAuditControl
            // 
            this.Controls.Add(this.GridStockAudits);
            this.Name = "ItemStockAuditControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.ItemStockAuditControl_Load);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.GridViewPaged GridStockAudits;
    }
}
