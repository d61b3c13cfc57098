namespace ElteRio.LinkedPOS
{
    partial class PurchaseAutoOrdersListControl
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
            var COL_NUMBER = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Number, DataPropertyName = "PurchaseAutoOrderNumber", DisplayFormat = "", DisplayName = "ORDER_NUMBER", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 90, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_REFERENCE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ReferenceNumber", DisplayFormat = "", DisplayName = "REFERENCE_NUMBER", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 130, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_SUPPLIER_NUMBER = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SupplierAccountNumber", DisplayFormat = "", DisplayName = "ACCOUNT_NUMBER", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_SUPPLIER = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "SupplierAccountName", DisplayFormat = "", DisplayName = "SUPPLIER", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 200, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_CREATION_MODE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "CreationModeName", DisplayFormat = "", DisplayName = "CREATION_MODE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_CREATED_ON = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.DateTime, DataPropertyName = "CreatedOnDateTime", DisplayFormat = "", DisplayName = "CREATED_DATE", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 130, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_CREATED_BY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "CreatedByUserName", DisplayFormat = "", DisplayName = "CREATED_BY", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_STATUS = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "PurchaseAutoOrderStatusName", DisplayFormat = "", DisplayName = "STATUS", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            this.GridAutoOrders = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridAutoOrders
            // 
            this.GridAutoOrders._Columns = new ElteRio.Windows.CGridColumn[] { COL_NUMBER, COL_REFERENCE, COL_SUPPLIER_NUMBER, COL_SUPPLIER, COL_CREATION_MODE, COL_CREATED_ON, COL_CREATED_BY, COL_STATUS };
            this.GridAutoOrders._HeadingText = "PURCHASE_AUTO_ORDERS";
            this.GridAutoOrders._SettingsFileName = "PurchaseAutoOrdersListControl";
            this.GridAutoOrders._ShowOkButton = false;
            this.GridAutoOrders._ShowViewButton = false;
            this.GridAutoOrders._ShowOnlineButton = false;
            this.GridAutoOrders._ShowDeleteButton = false;
            this.GridAutoOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAutoOrders.Margin = new System.Windows.Forms.Padding(0);
            this.GridAutoOrders.Name = "GridAutoOrders";
            this.GridAutoOrders.TabIndex = 0;
            this.GridAutoOrders._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridAutoOrders__OnGridViewLoad);
            this.GridAutoOrders._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridAutoOrders__OnPageDataNeeded);
            this.GridAutoOrders._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridAutoOrders__OnGridViewFilter);
            this.GridAutoOrders._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridAutoOrders__OnNewButtonClicked);
            this.GridAutoOrders._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridAutoOrders__OnEditButtonClicked);
            this.GridAutoOrders._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridAutoOrders__OnRowDoubleClicked);
            // 
            // PurchaseAutoOrdersListControl
            // 
            this.Controls.Add(this.GridAutoOrders);
            this.Name = "PurchaseAutoOrdersListControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.PurchaseAutoOrdersListControl_Load);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.GridViewPaged GridAutoOrders;
    }
}
