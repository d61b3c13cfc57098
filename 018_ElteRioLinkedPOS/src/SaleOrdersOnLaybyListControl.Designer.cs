namespace ElteRio.LinkedPOS
{
    partial class SaleOrdersOnLaybyListControl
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
            ElteRio.Windows.CGridColumn cGridCol_EXPIRYDATE = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_STATUS = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_TOTAL = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_LaybyFee = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_BALANCE = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_AccountName = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_AccountNumber = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_AMOUNT = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_EXPIRYDATE2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_CreatedBy = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_NUMBER = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_ReferenceNumber = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridCol_LaybyTotal = new ElteRio.Windows.CGridColumn();
            this.GridOrdersLayby = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridOrdersLayby
            // 
            this.GridOrdersLayby._ActiveRow = null;
            this.GridOrdersLayby._AllowColumnGrouping = false;
            this.GridOrdersLayby._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridCol_NUMBER,
        cGridCol_ReferenceNumber,
        cGridCol_AccountNumber,
        cGridCol_AccountName,
        cGridCol_TOTAL,
        cGridCol_LaybyFee,
        cGridCol_LaybyTotal,
        cGridCol_AMOUNT,
        cGridCol_BALANCE,
        cGridCol_EXPIRYDATE2,
        cGridCol_CreatedBy,
        cGridCol_EXPIRYDATE,
        cGridCol_STATUS};
            this.GridOrdersLayby._HeadingText = "LAYBY_SALES";
            this.GridOrdersLayby._SelectedFilter = null;
            this.GridOrdersLayby._ShowDefaultImageButton = false;
            this.GridOrdersLayby._ShowDeleteButton = false;
            this.GridOrdersLayby._ShowExportButton = false;
            this.GridOrdersLayby._ShowImportButton = false;
            this.GridOrdersLayby._ShowNewButton = false;
            this.GridOrdersLayby._ShowOkButton = false;
            this.GridOrdersLayby._ShowViewButton = false;
            this.GridOrdersLayby._StatusText = "Status";
            this.GridOrdersLayby.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOrdersLayby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOrdersLayby.IsActiveAcontrol = false;
            this.GridOrdersLayby.Location = new System.Drawing.Point(0, 0);
            this.GridOrdersLayby.Margin = new System.Windows.Forms.Padding(0);
            this.GridOrdersLayby.MinimumSize = new System.Drawing.Size(216, 295);
            this.GridOrdersLayby.Name = "GridOrdersLayby";
            this.GridOrdersLayby.Size = new System.Drawing.Size(700, 450);
            this.GridOrdersLayby.TabIndex = 4;
            this.GridOrdersLayby._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridOrdersLayby__OnGridViewLoad);
            this.GridOrdersLayby._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridOrdersLayby__OnGridViewFilter);
            this.GridOrdersLayby._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridOrdersLayby__OnEditButtonClicked);
            this.GridOrdersLayby._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridOrdersLayby__OnRowDoubleClicked);
            // 
            // cGridCol_NUMBER
            // 
            cGridCol_NUMBER._Increment = 1;
            cGridCol_NUMBER._MaximumValue = 2147483647;
            cGridCol_NUMBER._MinimumValue = 0;
            cGridCol_NUMBER.AllowFilter = true;
            cGridCol_NUMBER.AllowSorting = true;
            cGridCol_NUMBER.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridCol_NUMBER.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridCol_NUMBER.DataPropertyName = "OrderNumber";
            cGridCol_NUMBER.DisplayFormat = "0";
            cGridCol_NUMBER.DisplayName = "ORDER_NUMBER";
            cGridCol_NUMBER.DisplayOrder = 0;
            cGridCol_NUMBER.Expression = "";
            cGridCol_NUMBER.ReadOnly = true;
            cGridCol_NUMBER.Visible = true;
            cGridCol_NUMBER.Width = 125;
            cGridCol_NUMBER.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_ReferenceNumber
            // 
            cGridCol_ReferenceNumber._Increment = 1;
            cGridCol_ReferenceNumber._MaximumValue = 2147483647;
            cGridCol_ReferenceNumber._MinimumValue = 0;
            cGridCol_ReferenceNumber.AllowFilter = true;
            cGridCol_ReferenceNumber.AllowSorting = true;
            cGridCol_ReferenceNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridCol_ReferenceNumber.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridCol_ReferenceNumber.DataPropertyName = "ReferenceNumber";
            cGridCol_ReferenceNumber.DisplayFormat = "";
            cGridCol_ReferenceNumber.DisplayName = "REFERENCE_NUMBER";
            cGridCol_ReferenceNumber.DisplayOrder = 1;
            cGridCol_ReferenceNumber.Expression = "";
            cGridCol_ReferenceNumber.ReadOnly = true;
            cGridCol_ReferenceNumber.Visible = true;
            cGridCol_ReferenceNumber.Width = 100;
            cGridCol_ReferenceNumber.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_AccountNumber
            // 
            cGridCol_AccountNumber._Increment = 1;
            cGridCol_AccountNumber._MaximumValue = 2147483647;
            cGridCol_AccountNumber._MinimumValue = 0;
            cGridCol_AccountNumber.AllowFilter = true;
            cGridCol_AccountNumber.AllowSorting = true;
            cGridCol_AccountNumber.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridCol_AccountNumber.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridCol_AccountNumber.DataPropertyName = "AccountNumber";
            cGridCol_AccountNumber.DisplayFormat = "";
            cGridCol_AccountNumber.DisplayName = "ACCOUNT_NUMBER";
            cGridCol_AccountNumber.DisplayOrder = 2;
            cGridCol_AccountNumber.Expression = "";
            cGridCol_AccountNumber.ReadOnly = true;
            cGridCol_AccountNumber.Visible = true;
            cGridCol_AccountNumber.Width = 100;
            cGridCol_AccountNumber.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_AccountName
            // 
            cGridCol_AccountName._Increment = 1;
            cGridCol_AccountName._MaximumValue = 2147483647;
            cGridCol_AccountName._MinimumValue = 0;
            cGridCol_AccountName.AllowFilter = true;
            cGridCol_AccountName.AllowSorting = true;
            cGridCol_AccountName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridCol_AccountName.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridCol_AccountName.DataPropertyName = "AccountName";
            cGridCol_AccountName.DisplayFormat = "0";
            cGridCol_AccountName.DisplayName = "CUSTOMER";
            cGridCol_AccountName.DisplayOrder = 3;
            cGridCol_AccountName.Expression = "";
            cGridCol_AccountName.ReadOnly = true;
            cGridCol_AccountName.Visible = true;
            cGridCol_AccountName.Width = 200;
            cGridCol_AccountName.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_TOTAL
            // 
            cGridCol_TOTAL._DecimalPlaces = 2;
            cGridCol_TOTAL._Increment = 0.05M;
            cGridCol_TOTAL._MaximumValue = 2147483647;
            cGridCol_TOTAL._MinimumValue = 0;
            cGridCol_TOTAL.AllowFilter = true;
            cGridCol_TOTAL.AllowSorting = true;
            cGridCol_TOTAL.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridCol_TOTAL.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridCol_TOTAL.DataPropertyName = "SaleOrderTotal";
            cGridCol_TOTAL.DisplayFormat = "0.00";
            cGridCol_TOTAL.DisplayName = "ORDER_TOTAL";
            cGridCol_TOTAL.DisplayOrder = 4;
            cGridCol_TOTAL.Expression = "";
            cGridCol_TOTAL.ReadOnly = true;
            cGridCol_TOTAL.Visible = true;
            cGridCol_TOTAL.Width = 85;
            cGridCol_TOTAL.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_LaybyFee
            // 
            cGridCol_LaybyFee._DecimalPlaces = 2;
            cGridCol_LaybyFee._Increment = 0.05M;
            cGridCol_LaybyFee._MaximumValue = 2147483647;
            cGridCol_LaybyFee._MinimumValue = 0;
            cGridCol_LaybyFee.AllowFilter = true;
            cGridCol_LaybyFee.AllowSorting = true;
            cGridCol_LaybyFee.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridCol_LaybyFee.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridCol_LaybyFee.DataPropertyName = "LaybyFee";
            cGridCol_LaybyFee.DisplayFormat = "0.00";
            cGridCol_LaybyFee.DisplayName = "LAYBY_FEE";
            cGridCol_LaybyFee.DisplayOrder = 5;
            cGridCol_LaybyFee.Expression = "";
            cGridCol_LaybyFee.ReadOnly = true;
            cGridCol_LaybyFee.Visible = true;
            cGridCol_LaybyFee.Width = 100;
            cGridCol_LaybyFee.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_LaybyTotal
            // 
            cGridCol_LaybyTotal._DecimalPlaces = 2;
            cGridCol_LaybyTotal._Increment = 0.05M;
            cGridCol_LaybyTotal._MaximumValue = 2147483647;
            cGridCol_LaybyTotal._MinimumValue = 0;
            cGridCol_LaybyTotal.AllowFilter = true;
            cGridCol_LaybyTotal.AllowSorting = true;
            cGridCol_LaybyTotal.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridCol_LaybyTotal.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridCol_LaybyTotal.DataPropertyName = "LaybyTotal";
            cGridCol_LaybyTotal.DisplayFormat = "0.00";
            cGridCol_LaybyTotal.DisplayName = "LAYBY_TOTAL";
            cGridCol_LaybyTotal.DisplayOrder = 6;
            cGridCol_LaybyTotal.Expression = "";
            cGridCol_LaybyTotal.ReadOnly = true;
            cGridCol_LaybyTotal.Visible = true;
            cGridCol_LaybyTotal.Width = 100;
            cGridCol_LaybyTotal.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_AMOUNT
            // 
            cGridCol_AMOUNT._DecimalPlaces = 2;
            cGridCol_AMOUNT._Increment = 0.05M;
            cGridCol_AMOUNT._MaximumValue = 2147483647;
            cGridCol_AMOUNT._MinimumValue = 0;
            cGridCol_AMOUNT.AllowFilter = true;
            cGridCol_AMOUNT.AllowSorting = true;
            cGridCol_AMOUNT.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridCol_AMOUNT.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridCol_AMOUNT.DataPropertyName = "Paid";
            cGridCol_AMOUNT.DisplayFormat = "0.00";
            cGridCol_AMOUNT.DisplayName = "PAID";
            cGridCol_AMOUNT.DisplayOrder = 7;
            cGridCol_AMOUNT.Expression = "";
            cGridCol_AMOUNT.ReadOnly = true;
            cGridCol_AMOUNT.Visible = true;
            cGridCol_AMOUNT.Width = 100;
            cGridCol_AMOUNT.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_BALANCE
            // 
            cGridCol_BALANCE._DecimalPlaces = 2;
            cGridCol_BALANCE._Increment = 0.05M;
            cGridCol_BALANCE._MaximumValue = 2147483647;
            cGridCol_BALANCE._MinimumValue = 0;
            cGridCol_BALANCE.AllowFilter = true;
            cGridCol_BALANCE.AllowSorting = true;
            cGridCol_BALANCE.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridCol_BALANCE.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridCol_BALANCE.DataPropertyName = "Balance";
            cGridCol_BALANCE.DisplayFormat = "0.00";
            cGridCol_BALANCE.DisplayName = "BALANCE";
            cGridCol_BALANCE.DisplayOrder = 8;
            cGridCol_BALANCE.Expression = "";
            cGridCol_BALANCE.ReadOnly = true;
            cGridCol_BALANCE.Visible = true;
            cGridCol_BALANCE.Width = 100;
            cGridCol_BALANCE.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_EXPIRYDATE2
            // 
            cGridCol_EXPIRYDATE2._Increment = 1;
            cGridCol_EXPIRYDATE2._MaximumValue = 2147483647;
            cGridCol_EXPIRYDATE2._MinimumValue = 0;
            cGridCol_EXPIRYDATE2.AllowFilter = true;
            cGridCol_EXPIRYDATE2.AllowSorting = true;
            cGridCol_EXPIRYDATE2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridCol_EXPIRYDATE2.ContentType = ElteRio.Windows.enGridColumnContentType.Date;
            cGridCol_EXPIRYDATE2.DataPropertyName = "CreatedDate";
            cGridCol_EXPIRYDATE2.DisplayFormat = "M/d/yyyy";
            cGridCol_EXPIRYDATE2.DisplayName = "CREATED_DATE";
            cGridCol_EXPIRYDATE2.DisplayOrder = 9;
            cGridCol_EXPIRYDATE2.Expression = "";
            cGridCol_EXPIRYDATE2.ReadOnly = true;
            cGridCol_EXPIRYDATE2.Visible = true;
            cGridCol_EXPIRYDATE2.Width = 100;
            cGridCol_EXPIRYDATE2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_CreatedBy
            // 
            cGridCol_CreatedBy._Increment = 1;
            cGridCol_CreatedBy._MaximumValue = 2147483647;
            cGridCol_CreatedBy._MinimumValue = 0;
            cGridCol_CreatedBy.AllowFilter = true;
            cGridCol_CreatedBy.AllowSorting = true;
            cGridCol_CreatedBy.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridCol_CreatedBy.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridCol_CreatedBy.DataPropertyName = "CreatedByName";
            cGridCol_CreatedBy.DisplayFormat = "";
            cGridCol_CreatedBy.DisplayName = "CREATED_BY";
            cGridCol_CreatedBy.DisplayOrder = 10;
            cGridCol_CreatedBy.Expression = "";
            cGridCol_CreatedBy.ReadOnly = true;
            cGridCol_CreatedBy.Visible = true;
            cGridCol_CreatedBy.Width = 100;
            cGridCol_CreatedBy.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_EXPIRYDATE
            // 
            cGridCol_EXPIRYDATE._Increment = 1;
            cGridCol_EXPIRYDATE._MaximumValue = 2147483647;
            cGridCol_EXPIRYDATE._MinimumValue = 0;
            cGridCol_EXPIRYDATE.AllowFilter = true;
            cGridCol_EXPIRYDATE.AllowSorting = true;
            cGridCol_EXPIRYDATE.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridCol_EXPIRYDATE.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridCol_EXPIRYDATE.DataPropertyName = "LaybyExpiryDate";
            cGridCol_EXPIRYDATE.DisplayFormat = "";
            cGridCol_EXPIRYDATE.DisplayName = "EXPIRY";
            cGridCol_EXPIRYDATE.DisplayOrder = 11;
            cGridCol_EXPIRYDATE.Expression = "";
            cGridCol_EXPIRYDATE.ReadOnly = true;
            cGridCol_EXPIRYDATE.Visible = true;
            cGridCol_EXPIRYDATE.Width = 100;
            cGridCol_EXPIRYDATE.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // cGridCol_STATUS
            // 
            cGridCol_STATUS._Increment = 1;
            cGridCol_STATUS._MaximumValue = 2147483647;
            cGridCol_STATUS._MinimumValue = 0;
            cGridCol_STATUS.AllowFilter = true;
            cGridCol_STATUS.AllowSorting = true;
            cGridCol_STATUS.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridCol_STATUS.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridCol_STATUS.DataPropertyName = "LaybyStatusName";
            cGridCol_STATUS.DisplayFormat = "";
            cGridCol_STATUS.DisplayName = "STATUS";
            cGridCol_STATUS.DisplayOrder = 12;
            cGridCol_STATUS.Expression = "";
            cGridCol_STATUS.ReadOnly = true;
            cGridCol_STATUS.Visible = true;
            cGridCol_STATUS.Width = 100;
            cGridCol_STATUS.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            // 
            // SaleOrdersOnLaybyListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridOrdersLayby);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SaleOrdersOnLaybyListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.SalesControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridOrdersLayby;
    }
}
