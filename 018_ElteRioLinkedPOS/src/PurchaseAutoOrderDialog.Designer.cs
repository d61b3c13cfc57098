namespace ElteRio.LinkedPOS
{
    partial class PurchaseAutoOrderDialog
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
            var COL_ITEM_CODE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemCode", DisplayFormat = "", DisplayName = "COL_ITEM_CODE", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 130, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_NAME = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemName", DisplayFormat = "", DisplayName = "COL_NAME", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 240, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_PRICE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Amount, DataPropertyName = "PriceNetPerUnit", DisplayFormat = "", DisplayName = "COL_PRICE", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_MINIMUM_STOCK = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "MinimumStock", DisplayFormat = "", DisplayName = "MINIMUM_STOCK", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_AVAILABLE = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "AvailableStock", DisplayFormat = "", DisplayName = "COL_STOCK_AVAILABLE", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_PENDING = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "PendingOrderQuantity", DisplayFormat = "", DisplayName = "PENDING_QUANTITY", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            var COL_PROPOSED = new ElteRio.Windows.CGridColumn { _Increment = 1M, _MaximumValue = int.MaxValue, _MinimumValue = 0M, AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Quantity, DataPropertyName = "ProposedQuantity", DisplayFormat = "", DisplayName = "PROPOSED_QUANTITY", DisplayOrder = 6, Expression = "", ReadOnly = false, Visible = true, Width = 110, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed };
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblFields = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.fldSupplier = new ElteRio.Windows.BrowseField();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.fldOrderNumber = new ElteRio.Windows.TextBoxField();
            this.fldLeadTime = new ElteRio.Windows.NumericField();
            this.fldPeriodToCover = new ElteRio.Windows.NumericField();
            this.fldCoefficient = new ElteRio.Windows.NumericField();
            this.GridOrderItems = new ElteRio.Windows.GridViewSimple();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCalculate = new ElteRio.Windows.ButtonEx();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.btnSave = new ElteRio.Windows.ButtonEx();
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
            this.tblMain.Controls.Add(this.GridOrderItems, 0, 2);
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
            this.lblHeading.Text = "PURCHASE_AUTO_ORDER";
            // 
            // tblFields
            // 
            this.tblFields.ColumnCount = 3;
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblFields.Controls.Add(this.fldSupplier, 0, 0);
            this.tblFields.Controls.Add(this.fldReferenceNumber, 1, 0);
            this.tblFields.Controls.Add(this.fldOrderNumber, 2, 0);
            this.tblFields.Controls.Add(this.fldLeadTime, 0, 1);
            this.tblFields.Controls.Add(this.fldPeriodToCover, 1, 1);
            this.tblFields.Controls.Add(this.fldCoefficient, 2, 1);
            this.tblFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFields.Margin = new System.Windows.Forms.Padding(0);
            this.tblFields.Name = "tblFields";
            this.tblFields.RowCount = 2;
            this.tblFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblFields.TabIndex = 0;
            // 
            // fldSupplier
            // 
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldSupplier__OnBrowseClick);
            this.fldSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.TabIndex = 0;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.TabIndex = 1;
            // 
            // fldOrderNumber
            // 
            this.fldOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldOrderNumber._ReadOnly = true;
            this.fldOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOrderNumber.Name = "fldOrderNumber";
            this.fldOrderNumber.TabIndex = 2;
            // 
            // fldLeadTime
            // 
            this.fldLeadTime._LabelText = "LEAD_TIME_DAYS";
            this.fldLeadTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldLeadTime.Name = "fldLeadTime";
            this.fldLeadTime.TabIndex = 3;
            // 
            // fldPeriodToCover
            // 
            this.fldPeriodToCover._LabelText = "PERIOD_TO_COVER_DAYS";
            this.fldPeriodToCover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPeriodToCover.Name = "fldPeriodToCover";
            this.fldPeriodToCover.TabIndex = 4;
            // 
            // fldCoefficient
            // 
            this.fldCoefficient._LabelText = "COEFFICIENT";
            this.fldCoefficient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldCoefficient.Name = "fldCoefficient";
            this.fldCoefficient.TabIndex = 5;
            // 
            // GridOrderItems
            // 
            this.GridOrderItems._Columns = new ElteRio.Windows.CGridColumn[] { COL_ITEM_CODE, COL_NAME, COL_PRICE, COL_MINIMUM_STOCK, COL_AVAILABLE, COL_PENDING, COL_PROPOSED };
            this.GridOrderItems._HeadingText = "PURCHASE_AUTO_ORDER";
            this.GridOrderItems._SettingsFileName = "PurchaseAutoOrderDialog";
            this.GridOrderItems._ShowNewButton = false;
            this.GridOrderItems._ShowEditButton = false;
            this.GridOrderItems._ShowDeleteButton = false;
            this.GridOrderItems._ShowViewButton = false;
            this.GridOrderItems._ShowOkButton = false;
            this.GridOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridOrderItems.Name = "GridOrderItems";
            this.GridOrderItems.TabIndex = 1;
            this.GridOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridOrderItems__OnGridViewLoad);
            this.GridOrderItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridOrderItems__OnGridViewFilter);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tblButtons.Controls.Add(this.btnCalculate, 1, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 2, 0);
            this.tblButtons.Controls.Add(this.btnSave, 3, 0);
            this.tblButtons.Controls.Add(this.btnClose, 4, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 2;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.TabIndex = 0;
            this.btnCalculate.Text = "CALCULATE";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "SAVE";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PurchaseAutoOrderDialog
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.Name = "PurchaseAutoOrderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PURCHASE_AUTO_ORDER";
            this.Load += new System.EventHandler(this.PurchaseAutoOrderDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblFields.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.TableLayoutPanelEx tblFields;
        private ElteRio.Windows.BrowseField fldSupplier;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private ElteRio.Windows.TextBoxField fldOrderNumber;
        private ElteRio.Windows.NumericField fldLeadTime;
        private ElteRio.Windows.NumericField fldPeriodToCover;
        private ElteRio.Windows.NumericField fldCoefficient;
        private ElteRio.Windows.GridViewSimple GridOrderItems;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnCalculate;
        private ElteRio.Windows.ButtonEx btnPrint;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}
