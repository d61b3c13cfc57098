namespace ElteRio.LinkedPOS
{
    partial class ItemStockReturnsControl
    {
        private System.ComponentModel.IContainer components;

        public ElteRio.Windows.GridViewPaged GridStockReturns;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GridStockReturns = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridStockReturns
            // 
            this.GridStockReturns._ActiveRow = null;
            this.GridStockReturns._AllowMultipleRowSelection = false;
            this.GridStockReturns._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ReturnReferenceNumber",
            DisplayFormat = "",
            DisplayName = "REFERENCE_NUMBER",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 150,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ReturnToOfficeCode",
            DisplayFormat = "",
            DisplayName = "RETURN_TO_OFFICE_CODE",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 150,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ReturnToOfficeName",
            DisplayFormat = "",
            DisplayName = "RETURN_TO_OFFICE_NAME",
            DisplayOrder = 2,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 150,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = ElteRio.Windows.enGridColumnContentType.DateTime,
            DataPropertyName = "CreatedDate",
            DisplayFormat = "dd-MMM-yy",
            DisplayName = "CREATED_DATE",
            DisplayOrder = 3,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 125,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "CreatedByName",
            DisplayFormat = "",
            DisplayName = "CREATED_BY",
            DisplayOrder = 4,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 150,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = ElteRio.Windows.enGridColumnContentType.DateTime,
            DataPropertyName = "VerifiedDate",
            DisplayFormat = "M/d/yyyy",
            DisplayName = "VERIFIED_DATE",
            DisplayOrder = 5,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "VerifiedByName",
            DisplayFormat = "",
            DisplayName = "VERIFIED_BY",
            DisplayOrder = 6,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
            ContentType = ElteRio.Windows.enGridColumnContentType.DateTime,
            DataPropertyName = "ApprovedDate",
            DisplayFormat = "dd-MMM-yy",
            DisplayName = "APPROVED_DATE",
            DisplayOrder = 7,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 125,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ApprovedByName",
            DisplayFormat = "",
            DisplayName = "APPROVED_BY",
            DisplayOrder = 8,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 150,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        },
        new ElteRio.Windows.CGridColumn {
            _Increment = 1M,
            _MaximumValue = new decimal(new int[] {
                    2147483647,
                    0,
                    0,
                    0}),
            _MinimumValue = new decimal(new int[] {
                    0,
                    0,
                    0,
                    0}),
            AllowFilter = true,
            AllowSorting = true,
            ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text,
            DataPropertyName = "ItemStockReturnStatusName",
            DisplayFormat = "",
            DisplayName = "STATUS",
            DisplayOrder = 9,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable,
        }};
            this.GridStockReturns._HeadingText = "STOCK_RETURNS";
            this.GridStockReturns._SelectedFilter = null;
            this.GridStockReturns._ShowDefaultImageButton = false;
            this.GridStockReturns._ShowOkButton = false;
            this.GridStockReturns._ShowOnlineButton = false;
            this.GridStockReturns._ShowViewButton = false;
            this.GridStockReturns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridStockReturns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridStockReturns.IsActiveAcontrol = false;
            this.GridStockReturns.Location = new System.Drawing.Point(0, 0);
            this.GridStockReturns.Margin = new System.Windows.Forms.Padding(0);
            this.GridStockReturns.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridStockReturns.Name = "GridStockReturns";
            this.GridStockReturns.Size = new System.Drawing.Size(700, 450);
            this.GridStockReturns.TabIndex = 1;
            this.GridStockReturns._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridStockReturns__OnGridViewLoad);
            this.GridStockReturns._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridStockReturns__OnPageDataNeeded);
            this.GridStockReturns._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridStockReturns__OnGridViewFilter);
            this.GridStockReturns._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridStockReturns__OnNewButtonClicked);
            this.GridStockReturns._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridStockReturns__OnEditButtonClicked);
            this.GridStockReturns._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.GridStockReturns__OnDeleteButtonClicked);
            this.GridStockReturns._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridStockReturns__OnRowDoubleClicked);
            // 
            // ItemStockReturnsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridStockReturns);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemStockReturnsControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemStockReturnsControl_Load);
            this.ResumeLayout(false);

        }
    }
}
