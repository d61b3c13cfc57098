namespace ElteRio.LinkedPOS
{
    partial class ItemStockTransferDialog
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
            var COL_SERIAL = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Number, DataPropertyName = "SerialNumber", DisplayFormat = "", DisplayName = "COL_SEQ_NO", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 60, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_ITEM_CODE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemCode", DisplayFormat = "", DisplayName = "COL_ITEM_CODE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 120, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_NAME = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemName", DisplayFormat = "", DisplayName = "COL_NAME", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 220, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_UOM = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "UnitOfMeasureName", DisplayFormat = "", DisplayName = "COL_UOM", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 90, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_BATCH = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "BatchInformation", DisplayFormat = "", DisplayName = "BATCH", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_EXPIRY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName = "ExpiryDate", DisplayFormat = "", DisplayName = "EXPIRY_DATE", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_PRICE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "PricePerUnit", DisplayFormat = "", DisplayName = "COL_PRICE", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_QUANTITY = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "StockTransferred", DisplayFormat = "", DisplayName = "QUANTITY", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_TOTAL = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "ItemTotal", DisplayFormat = "", DisplayName = "TOTAL", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_COMMENTS = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "StockTransferComments", DisplayFormat = "", DisplayName = "COMMENTS", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblFields = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.fldTransferFrom = new ElteRio.Windows.TextBoxField();
            this.fldStatus = new ElteRio.Windows.TextBoxField();
            this.fldCreatedDate = new ElteRio.Windows.TextBoxField();
            this.fldReceivedBy = new ElteRio.Windows.TextBoxField();
            this.fldApprovedBy = new ElteRio.Windows.TextBoxField();
            this.GridTransferItems = new ElteRio.Windows.GridViewSimple();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnReceive = new ElteRio.Windows.ButtonEx();
            this.btnApprove = new ElteRio.Windows.ButtonEx();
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
            this.tblMain.Controls.Add(this.GridTransferItems, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "STOCK_TRANSFER";
            // 
            // tblFields
            // 
            this.tblFields.ColumnCount = 3;
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.Controls.Add(this.fldReferenceNumber, 0, 0);
            this.tblFields.Controls.Add(this.fldTransferFrom, 1, 0);
            this.tblFields.Controls.Add(this.fldStatus, 2, 0);
            this.tblFields.Controls.Add(this.fldCreatedDate, 0, 1);
            this.tblFields.Controls.Add(this.fldReceivedBy, 1, 1);
            this.tblFields.Controls.Add(this.fldApprovedBy, 2, 1);
            this.tblFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFields.Margin = new System.Windows.Forms.Padding(0);
            this.tblFields.Name = "tblFields";
            this.tblFields.RowCount = 2;
            this.tblFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblFields.TabIndex = 0;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._ReadOnly = true;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.TabIndex = 0;
            // 
            // fldTransferFrom
            // 
            this.fldTransferFrom._LabelText = "TRANSFER_FROM";
            this.fldTransferFrom._ReadOnly = true;
            this.fldTransferFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTransferFrom.Name = "fldTransferFrom";
            this.fldTransferFrom.TabIndex = 1;
            // 
            // fldStatus
            // 
            this.fldStatus._LabelText = "STATUS";
            this.fldStatus._ReadOnly = true;
            this.fldStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldStatus.Name = "fldStatus";
            this.fldStatus.TabIndex = 2;
            // 
            // fldCreatedDate
            // 
            this.fldCreatedDate._LabelText = "CREATED_DATE";
            this.fldCreatedDate._ReadOnly = true;
            this.fldCreatedDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldCreatedDate.Name = "fldCreatedDate";
            this.fldCreatedDate.TabIndex = 3;
            // 
            // fldReceivedBy
            // 
            this.fldReceivedBy._LabelText = "RECEIVED_BY";
            this.fldReceivedBy._ReadOnly = true;
            this.fldReceivedBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReceivedBy.Name = "fldReceivedBy";
            this.fldReceivedBy.TabIndex = 4;
            // 
            // fldApprovedBy
            // 
            this.fldApprovedBy._LabelText = "APPROVED_BY";
            this.fldApprovedBy._ReadOnly = true;
            this.fldApprovedBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldApprovedBy.Name = "fldApprovedBy";
            this.fldApprovedBy.TabIndex = 5;
            // 
            // GridTransferItems
            // 
            this.GridTransferItems._Columns = new ElteRio.Windows.CGridColumn[] { COL_SERIAL, COL_ITEM_CODE, COL_NAME, COL_UOM, COL_BATCH, COL_EXPIRY, COL_PRICE, COL_QUANTITY, COL_TOTAL, COL_COMMENTS };
            this.GridTransferItems._HeadingText = "STOCK_TRANSFER";
            this.GridTransferItems._SettingsFileName = "ItemStockTransferDialog";
            this.GridTransferItems._ShowToolbar = false;
            this.GridTransferItems._ReadOnly = true;
            this.GridTransferItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridTransferItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridTransferItems.Name = "GridTransferItems";
            this.GridTransferItems.TabIndex = 1;
            this.GridTransferItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridTransferItems__OnGridViewLoad);
            this.GridTransferItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridTransferItems__OnGridViewFilter);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.Controls.Add(this.btnReceive, 1, 0);
            this.tblButtons.Controls.Add(this.btnApprove, 2, 0);
            this.tblButtons.Controls.Add(this.btnClose, 3, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 2;
            // 
            // btnReceive
            // 
            this.btnReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.TabIndex = 0;
            this.btnReceive.Text = "RECEIVE";
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.TabIndex = 1;
            this.btnApprove.Text = "APPROVE";
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ItemStockTransferDialog
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.Name = "ItemStockTransferDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "STOCK_TRANSFER";
            this.Load += new System.EventHandler(this.ItemStockTransferDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblFields.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.TableLayoutPanelEx tblFields;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private ElteRio.Windows.TextBoxField fldTransferFrom;
        private ElteRio.Windows.TextBoxField fldStatus;
        private ElteRio.Windows.TextBoxField fldCreatedDate;
        private ElteRio.Windows.TextBoxField fldReceivedBy;
        private ElteRio.Windows.TextBoxField fldApprovedBy;
        private ElteRio.Windows.GridViewSimple GridTransferItems;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnReceive;
        private ElteRio.Windows.ButtonEx btnApprove;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}
