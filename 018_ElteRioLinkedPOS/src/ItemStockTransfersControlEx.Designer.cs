namespace ElteRio.LinkedPOS
{
    partial class ItemStockTransfersControlEx
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing ) 
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GridStockTransfers = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // GridStockTransfers
            // 
            this.GridStockTransfers._ActiveRow = null;
            this.GridStockTransfers._AllowMultipleRowSelection = false;
            this.GridStockTransfers._Columns = new ElteRio.Windows.CGridColumn[] {
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "TransferReferenceNumber", DisplayFormat = "", DisplayName = "REFERENCE_NUMBER", DisplayOrder = 0, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "TransferFromOfficeCode", DisplayFormat = "", DisplayName = "TRANSFER_FROM_OFFICE_CODE", DisplayOrder = 1, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "TransferFromOfficeName", DisplayFormat = "", DisplayName = "TRANSFER_FROM_OFFICE_NAME", DisplayOrder = 2, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "TransferToOfficeCode", DisplayFormat = "", DisplayName = "TRANSFER_TO_OFFICE_CODE", DisplayOrder = 3, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "TransferToOfficeName", DisplayFormat = "", DisplayName = "TRANSFER_TO_OFFICE_NAME", DisplayOrder = 4, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Number, DataPropertyName = "TotalQuantity", DisplayFormat = "0", DisplayName = "TRANSFER_QUANTITY", DisplayOrder = 5, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _DecimalPlaces = 2, _Increment = new decimal(new int[] {
                                                                  5,
                                                                  0,
                                                                  0,
                                                                  131072}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, DataPropertyName = "TotalSellingValue", DisplayFormat = "0.00", DisplayName = "TRANSFER_VALUE", DisplayOrder = 6, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName = "ModifiedDate", DisplayFormat = "dd-MMM-yy", DisplayName = "CREATED_DATE", DisplayOrder = 7, Expression = "", ReadOnly = true, Visible = true, Width = 125, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "CreatedByName", DisplayFormat = "", DisplayName = "CREATED_BY", DisplayOrder = 8, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Right, ContentType = ElteRio.Windows.enGridColumnContentType.Date, DataPropertyName = "VerifiedDate", DisplayFormat = "dd-MMM-yy", DisplayName = "VERIFIED_DATE", DisplayOrder = 9, Expression = "", ReadOnly = true, Visible = true, Width = 125, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "VerifiedByName", DisplayFormat = "", DisplayName = "VERIFIED_BY", DisplayOrder = 10, Expression = "", ReadOnly = true, Visible = true, Width = 150, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ApprovedDate", DisplayFormat = "", DisplayName = "APPROVED_DATE", DisplayOrder = 11, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ApprovedByName", DisplayFormat = "", DisplayName = "APPROVED_BY", DisplayOrder = 12, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
        new ElteRio.Windows.CGridColumn() { _Increment = new decimal(new int[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0}), _MaximumValue = new decimal(new int[] {
                                                                                          2147483647,
                                                                                          0,
                                                                                          0,
                                                                                          0}), _MinimumValue = new decimal(new int[] {
                                                                        0,
                                                                        0,
                                                                        0,
                                                                        0}), AllowFilter = true, AllowSorting = true, ContentAlign = System.Windows.Forms.HorizontalAlignment.Left, ContentType = ElteRio.Windows.enGridColumnContentType.Text, DataPropertyName = "ItemStockTransferStatusName", DisplayFormat = "", DisplayName = "STATUS", DisplayOrder = 13, Expression = "", ReadOnly = true, Visible = true, Width = 100, WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.GridStockTransfers._HeadingText = "STOCK_TRANSFERS";
            this.GridStockTransfers._SelectedFilter = null;
            this.GridStockTransfers._ShowCopyButton = true;
            this.GridStockTransfers._ShowDefaultImageButton = false;
            this.GridStockTransfers._ShowOkButton = false;
            this.GridStockTransfers._ShowOnlineButton = false;
            this.GridStockTransfers._ShowViewButton = false;
            this.GridStockTransfers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridStockTransfers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridStockTransfers.IsActiveAcontrol = false;
            this.GridStockTransfers.Location = new System.Drawing.Point(0, 0);
            this.GridStockTransfers.Margin = new System.Windows.Forms.Padding(0);
            this.GridStockTransfers.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridStockTransfers.Name = "GridStockTransfers";
            this.GridStockTransfers.Size = new System.Drawing.Size(700, 450);
            this.GridStockTransfers.TabIndex = 1;
            this.GridStockTransfers._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridInventory__OnGridViewLoad);
            this.GridStockTransfers._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridInventory__OnPageDataNeeded);
            this.GridStockTransfers._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridInventory__OnGridViewFilter);
            this.GridStockTransfers._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridStockTransfers__OnNewButtonClicked);
            this.GridStockTransfers._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridStockTransfers__OnEditButtonClicked);
            this.GridStockTransfers._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.GridStockTransfers__OnDeleteButtonClicked);
            this.GridStockTransfers._OnCopyButtonClicked += new ElteRio.Windows.CopyButtonClicked(this.GridStockTransfers__OnCopyButtonClicked);
            this.GridStockTransfers._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridStockTransfers__OnRowDoubleClicked);
            // 
            // ItemStockTransfersControlEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridStockTransfers);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemStockTransfersControlEx";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemStockTransfersControlEx_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public ElteRio.Windows.GridViewPaged GridStockTransfers;
    }
}
