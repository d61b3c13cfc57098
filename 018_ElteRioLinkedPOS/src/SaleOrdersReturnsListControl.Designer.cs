namespace ElteRio.LinkedPOS
{
    partial class SaleOrdersReturnsListControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var CFilter1 = new ElteRio.Windows.CGridColumn();
            var CFilter2 = new ElteRio.Windows.CGridColumn();
            var CFilter3 = new ElteRio.Windows.CGridColumn();
            var CFilter7 = new ElteRio.Windows.CGridColumn();
            var CFilter8 = new ElteRio.Windows.CGridColumn();
            var CFilter9 = new ElteRio.Windows.CGridColumn();
            var CFilter10 = new ElteRio.Windows.CGridColumn();
            var CFilter11 = new ElteRio.Windows.CGridColumn();
            var CFilter12 = new ElteRio.Windows.CGridColumn();
            var CFilter13 = new ElteRio.Windows.CGridColumn();
            var CFilter16 = new ElteRio.Windows.CGridColumn();
            var CFilter18 = new ElteRio.Windows.CGridColumn();
            var CFilter19 = new ElteRio.Windows.CGridColumn();
            this.GridSaleReturns = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridSaleReturns
            // 
            this.GridSaleReturns._AllowMultipleRowSelection = false;
            CFilter1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CFilter1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter1.AllowFilter = true;
            CFilter1.AllowSorting = true;
            CFilter1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CFilter1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CFilter1.DataPropertyName = "InvoiceNumber";
            CFilter1.DisplayFormat = "";
            CFilter1.DisplayName = "INVOICE_NUMBER";
            CFilter1.DisplayOrder = 0;
            CFilter1.Expression = "";
            CFilter1.ReadOnly = true;
            CFilter1.Visible = true;
            CFilter1.Width = 100;
            CFilter1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CFilter2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter2.AllowFilter = true;
            CFilter2.AllowSorting = true;
            CFilter2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CFilter2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CFilter2.DataPropertyName = "AccountName";
            CFilter2.DisplayFormat = "";
            CFilter2.DisplayName = "CUSTOMER";
            CFilter2.DisplayOrder = 1;
            CFilter2.Expression = "";
            CFilter2.ReadOnly = true;
            CFilter2.Visible = true;
            CFilter2.Width = 100;
            CFilter2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CFilter3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter3.AllowFilter = true;
            CFilter3.AllowSorting = true;
            CFilter3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter3.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            CFilter3.DataPropertyName = "CreatedDate";
            CFilter3.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            CFilter3.DisplayName = "DATE";
            CFilter3.DisplayOrder = 2;
            CFilter3.Expression = "";
            CFilter3.ReadOnly = true;
            CFilter3.Visible = true;
            CFilter3.Width = 100;
            CFilter3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter7._DecimalPlaces = 2;
            CFilter7._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            CFilter7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter7.AllowFilter = true;
            CFilter7.AllowSorting = true;
            CFilter7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter7.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            CFilter7.DataPropertyName = "GrandSubTotal";
            CFilter7.DisplayFormat = "0.00";
            CFilter7.DisplayName = "SUB_TOTAL";
            CFilter7.DisplayOrder = 3;
            CFilter7.Expression = "";
            CFilter7.ReadOnly = true;
            CFilter7.Visible = true;
            CFilter7.Width = 100;
            CFilter7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter8._DecimalPlaces = 2;
            CFilter8._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            CFilter8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter8.AllowFilter = true;
            CFilter8.AllowSorting = true;
            CFilter8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter8.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            CFilter8.DataPropertyName = "GrandDiscountAmount";
            CFilter8.DisplayFormat = "0.00";
            CFilter8.DisplayName = "DISCOUNT";
            CFilter8.DisplayOrder = 4;
            CFilter8.Expression = "";
            CFilter8.ReadOnly = true;
            CFilter8.Visible = true;
            CFilter8.Width = 85;
            CFilter8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter9._DecimalPlaces = 2;
            CFilter9._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            CFilter9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter9.AllowFilter = true;
            CFilter9.AllowSorting = true;
            CFilter9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter9.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            CFilter9.DataPropertyName = "GrandTaxableSubTotal";
            CFilter9.DisplayFormat = "0.00";
            CFilter9.DisplayName = "TAXABLE_SUB_TOTAL";
            CFilter9.DisplayOrder = 5;
            CFilter9.Expression = "";
            CFilter9.ReadOnly = true;
            CFilter9.Visible = true;
            CFilter9.Width = 100;
            CFilter9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter10._DecimalPlaces = 2;
            CFilter10._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            CFilter10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter10.AllowFilter = true;
            CFilter10.AllowSorting = true;
            CFilter10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter10.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            CFilter10.DataPropertyName = "GrandTaxAmount";
            CFilter10.DisplayFormat = "0.00";
            CFilter10.DisplayName = "TAX";
            CFilter10.DisplayOrder = 6;
            CFilter10.Expression = "";
            CFilter10.ReadOnly = true;
            CFilter10.Visible = true;
            CFilter10.Width = 75;
            CFilter10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter11._DecimalPlaces = 2;
            CFilter11._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            CFilter11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter11.AllowFilter = true;
            CFilter11.AllowSorting = true;
            CFilter11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter11.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            CFilter11.DataPropertyName = "GrandTotal";
            CFilter11.DisplayFormat = "0.00";
            CFilter11.DisplayName = "GRAND_TOTAL";
            CFilter11.DisplayOrder = 7;
            CFilter11.Expression = "";
            CFilter11.ReadOnly = true;
            CFilter11.Visible = true;
            CFilter11.Width = 100;
            CFilter11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter12._DecimalPlaces = 2;
            CFilter12._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            CFilter12._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter12._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter12.AllowFilter = true;
            CFilter12.AllowSorting = true;
            CFilter12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter12.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            CFilter12.DataPropertyName = "PaidSettled";
            CFilter12.DisplayFormat = "0.00";
            CFilter12.DisplayName = "PAID";
            CFilter12.DisplayOrder = 8;
            CFilter12.Expression = "";
            CFilter12.ReadOnly = true;
            CFilter12.Visible = true;
            CFilter12.Width = 100;
            CFilter12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter13._DecimalPlaces = 2;
            CFilter13._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            CFilter13._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter13._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter13.AllowFilter = true;
            CFilter13.AllowSorting = true;
            CFilter13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            CFilter13.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            CFilter13.DataPropertyName = "UnpaidUnsettled";
            CFilter13.DisplayFormat = "0.00";
            CFilter13.DisplayName = "UNPAID";
            CFilter13.DisplayOrder = 9;
            CFilter13.Expression = "";
            CFilter13.ReadOnly = true;
            CFilter13.Visible = true;
            CFilter13.Width = 100;
            CFilter13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter16._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CFilter16._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter16._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter16.AllowFilter = true;
            CFilter16.AllowSorting = true;
            CFilter16.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CFilter16.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CFilter16.DataPropertyName = "PaymentModeName";
            CFilter16.DisplayFormat = "";
            CFilter16.DisplayName = "PAYMENT_MODE";
            CFilter16.DisplayOrder = 10;
            CFilter16.Expression = "";
            CFilter16.ReadOnly = true;
            CFilter16.Visible = true;
            CFilter16.Width = 100;
            CFilter16.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter18._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CFilter18._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter18._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter18.AllowFilter = true;
            CFilter18.AllowSorting = true;
            CFilter18.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CFilter18.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CFilter18.DataPropertyName = "SalesDeskName";
            CFilter18.DisplayFormat = "";
            CFilter18.DisplayName = "SALES_DESK";
            CFilter18.DisplayOrder = 11;
            CFilter18.Expression = "";
            CFilter18.ReadOnly = true;
            CFilter18.Visible = true;
            CFilter18.Width = 100;
            CFilter18.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            CFilter19._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            CFilter19._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            CFilter19._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            CFilter19.AllowFilter = true;
            CFilter19.AllowSorting = true;
            CFilter19.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            CFilter19.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            CFilter19.DataPropertyName = "OfficeName";
            CFilter19.DisplayFormat = "";
            CFilter19.DisplayName = "OFFICE";
            CFilter19.DisplayOrder = 12;
            CFilter19.Expression = "";
            CFilter19.ReadOnly = true;
            CFilter19.Visible = true;
            CFilter19.Width = 100;
            CFilter19.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridSaleReturns._Columns = new ElteRio.Windows.CGridColumn[] {
        CFilter1,
        CFilter2,
        CFilter3,
        CFilter7,
        CFilter8,
        CFilter9,
        CFilter10,
        CFilter11,
        CFilter12,
        CFilter13,
        CFilter16,
        CFilter18,
        CFilter19};
            this.GridSaleReturns._HeadingText = "SALE_RETURNS";
            this.GridSaleReturns._ShowDefaultImageButton = false;
            this.GridSaleReturns._ShowDeleteButton = false;
            this.GridSaleReturns._ShowEditButton = false;
            this.GridSaleReturns._ShowNewButton = false;
            this.GridSaleReturns._ShowOkButton = false;
            this.GridSaleReturns._ShowOnlineButton = false;
            this.GridSaleReturns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSaleReturns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSaleReturns.IsActiveAcontrol = false;
            this.GridSaleReturns.Location = new System.Drawing.Point(0, 0);
            this.GridSaleReturns.Margin = new System.Windows.Forms.Padding(0);
            this.GridSaleReturns.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridSaleReturns.Name = "PGSales";
            this.GridSaleReturns.Size = new System.Drawing.Size(700, 450);
            this.GridSaleReturns.TabIndex = 1;
            // 
            // _OnGridViewLoad
            // 
            this.GridSaleReturns._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.PGSales__OnGridViewLoad);
            // 
            // _OnGridViewPageDataNeeded
            // 
            this.GridSaleReturns._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.PGSales__OnPageDataNeeded);
            this.GridSaleReturns._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.PGSales__OnViewButtonClicked);
            this.GridSaleReturns._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.PGSales__OnRowDoubleClicked);
            // 
            // _OnGridViewFilter
            // 
            this.GridSaleReturns._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.PGSales__OnGridViewFilter);
            // 
            // SaleReturnsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridSaleReturns);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SaleReturnsListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.SalesControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewPaged GridSaleReturns;
    }
}
