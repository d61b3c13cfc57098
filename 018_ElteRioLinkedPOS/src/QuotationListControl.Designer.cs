namespace ElteRio.LinkedPOS
{
    partial class QuotationListControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn quotationNumberColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn customerColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn subTotalColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn discountColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn taxColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn totalColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn createdDateColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn expiryColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn statusColumn = new ElteRio.Windows.CGridColumn();
            this.QuotationsGrid = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // QuotationsGrid
            // 
            this.QuotationsGrid._ActiveRow = null;
            this.QuotationsGrid._AllowMultipleRowSelection = false;
            quotationNumberColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            quotationNumberColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            quotationNumberColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            quotationNumberColumn.AllowFilter = true;
            quotationNumberColumn.AllowSorting = true;
            quotationNumberColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            quotationNumberColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            quotationNumberColumn.DataPropertyName = "QuotationNumber";
            quotationNumberColumn.DisplayFormat = "M/d/yyyy";
            quotationNumberColumn.DisplayName = "QUOTATION_NUMBER";
            quotationNumberColumn.DisplayOrder = 0;
            quotationNumberColumn.Expression = "";
            quotationNumberColumn.ReadOnly = true;
            quotationNumberColumn.Visible = true;
            quotationNumberColumn.Width = 125;
            quotationNumberColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            customerColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            customerColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            customerColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            customerColumn.AllowFilter = true;
            customerColumn.AllowSorting = true;
            customerColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            customerColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            customerColumn.DataPropertyName = "AccountName";
            customerColumn.DisplayFormat = "";
            customerColumn.DisplayName = "CUSTOMER";
            customerColumn.DisplayOrder = 1;
            customerColumn.Expression = "";
            customerColumn.ReadOnly = true;
            customerColumn.Visible = true;
            customerColumn.Width = 200;
            customerColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            subTotalColumn._DecimalPlaces = 2;
            subTotalColumn._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            subTotalColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            subTotalColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            subTotalColumn.AllowFilter = true;
            subTotalColumn.AllowSorting = true;
            subTotalColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            subTotalColumn.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            subTotalColumn.DataPropertyName = "GrandSubTotal";
            subTotalColumn.DisplayFormat = "0.00";
            subTotalColumn.DisplayName = "SUB_TOTAL";
            subTotalColumn.DisplayOrder = 2;
            subTotalColumn.Expression = "";
            subTotalColumn.ReadOnly = true;
            subTotalColumn.Visible = true;
            subTotalColumn.Width = 100;
            subTotalColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            discountColumn._DecimalPlaces = 2;
            discountColumn._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            discountColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            discountColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            discountColumn.AllowFilter = true;
            discountColumn.AllowSorting = true;
            discountColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            discountColumn.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            discountColumn.DataPropertyName = "GrandDiscountAmount";
            discountColumn.DisplayFormat = "0.00";
            discountColumn.DisplayName = "DISCOUNT";
            discountColumn.DisplayOrder = 3;
            discountColumn.Expression = "";
            discountColumn.ReadOnly = true;
            discountColumn.Visible = true;
            discountColumn.Width = 100;
            discountColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            taxColumn._DecimalPlaces = 2;
            taxColumn._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            taxColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            taxColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            taxColumn.AllowFilter = true;
            taxColumn.AllowSorting = true;
            taxColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            taxColumn.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            taxColumn.DataPropertyName = "GrandTaxAmount";
            taxColumn.DisplayFormat = "0.00";
            taxColumn.DisplayName = "TAX";
            taxColumn.DisplayOrder = 4;
            taxColumn.Expression = "";
            taxColumn.ReadOnly = true;
            taxColumn.Visible = true;
            taxColumn.Width = 100;
            taxColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            totalColumn._DecimalPlaces = 2;
            totalColumn._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            totalColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            totalColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            totalColumn.AllowFilter = true;
            totalColumn.AllowSorting = true;
            totalColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            totalColumn.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            totalColumn.DataPropertyName = "GrandTotal";
            totalColumn.DisplayFormat = "0.00";
            totalColumn.DisplayName = "TOTAL";
            totalColumn.DisplayOrder = 5;
            totalColumn.Expression = "";
            totalColumn.ReadOnly = true;
            totalColumn.Visible = true;
            totalColumn.Width = 100;
            totalColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            createdDateColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            createdDateColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            createdDateColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            createdDateColumn.AllowFilter = true;
            createdDateColumn.AllowSorting = true;
            createdDateColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            createdDateColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            createdDateColumn.DataPropertyName = "CreatedDate";
            createdDateColumn.DisplayFormat = "M/d/yyyy";
            createdDateColumn.DisplayName = "CREATED_DATE";
            createdDateColumn.DisplayOrder = 6;
            createdDateColumn.Expression = "";
            createdDateColumn.ReadOnly = true;
            createdDateColumn.Visible = true;
            createdDateColumn.Width = 125;
            createdDateColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            expiryColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            expiryColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            expiryColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            expiryColumn.AllowFilter = true;
            expiryColumn.AllowSorting = true;
            expiryColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            expiryColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            expiryColumn.DataPropertyName = "ExpiryDate";
            expiryColumn.DisplayFormat = "M/d/yyyy";
            expiryColumn.DisplayName = "EXPIRY";
            expiryColumn.DisplayOrder = 7;
            expiryColumn.Expression = "";
            expiryColumn.ReadOnly = true;
            expiryColumn.Visible = true;
            expiryColumn.Width = 125;
            expiryColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            statusColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            statusColumn._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            statusColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            statusColumn.AllowFilter = true;
            statusColumn.AllowSorting = true;
            statusColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            statusColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            statusColumn.DataPropertyName = "QuotationStatusName";
            statusColumn.DisplayFormat = "";
            statusColumn.DisplayName = "STATUS";
            statusColumn.DisplayOrder = 8;
            statusColumn.Expression = "";
            statusColumn.ReadOnly = true;
            statusColumn.Visible = true;
            statusColumn.Width = 70;
            statusColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.QuotationsGrid._Columns = new ElteRio.Windows.CGridColumn[] {
                quotationNumberColumn,
                customerColumn,
                subTotalColumn,
                discountColumn,
                taxColumn,
                totalColumn,
                createdDateColumn,
                expiryColumn,
                statusColumn};
            this.QuotationsGrid._HeadingText = "QUOTATIONS";
            this.QuotationsGrid._SelectedFilter = null;
            this.QuotationsGrid._ShowDefaultImageButton = false;
            this.QuotationsGrid._ShowOkButton = false;
            this.QuotationsGrid._ShowOnlineButton = false;
            this.QuotationsGrid._ShowViewButton = false;
            this.QuotationsGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.QuotationsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuotationsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuotationsGrid.IsActiveAcontrol = false;
            this.QuotationsGrid.Location = new System.Drawing.Point(0, 0);
            this.QuotationsGrid.Margin = new System.Windows.Forms.Padding(0);
            this.QuotationsGrid.MinimumSize = new System.Drawing.Size(117, 115);
            this.QuotationsGrid.Name = "QuotationsGrid";
            this.QuotationsGrid.Size = new System.Drawing.Size(700, 450);
            this.QuotationsGrid.TabIndex = 0;
            this.QuotationsGrid._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.QuotationsGrid__OnGridViewLoad);
            this.QuotationsGrid._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.QuotationsGrid__OnPageDataNeeded);
            this.QuotationsGrid._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.QuotationsGrid__OnGridViewFilter);
            this.QuotationsGrid._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.QuotationsGrid__OnNewButtonClicked);
            this.QuotationsGrid._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.QuotationsGrid__OnEditButtonClicked);
            this.QuotationsGrid._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.QuotationsGrid__OnDeleteButtonClicked);
            this.QuotationsGrid._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.QuotationsGrid__OnRowDoubleClicked);
            // 
            // QuotationListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QuotationsGrid);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QuotationListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.QuotationControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewPaged QuotationsGrid;
    }
}
