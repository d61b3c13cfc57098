namespace ElteRio.LinkedPOS {
partial class PurchaseOrdersListControlEx {
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.GridPurchases = new ElteRio.Windows.GridViewPaged();
		this.SuspendLayout();
		// 
		// GridPurchases
		// 
		this.GridPurchases._ActiveRow = null;
		this.GridPurchases._AllowMultipleRowSelection = false;
		this.GridPurchases._Columns = new ElteRio.Windows.CGridColumn[] {
		new ElteRio.Windows.CGridColumn() { 
		_Increment = new decimal(new int[] {
		1,
		0,
		0,
		0}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.Translated, 
		DataPropertyName = "PurchaseOrderNumber", 
		DisplayFormat = "", 
		DisplayName = "ORDER_NUMBER", 
		DisplayOrder = 0, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 125, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_Increment = new decimal(new int[] {
		1,
		0,
		0,
		0}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.Translated, 
		DataPropertyName = "ReferenceNumber", 
		DisplayFormat = "", 
		DisplayName = "REFERENCE_NUMBER", 
		DisplayOrder = 1, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 125, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_Increment = new decimal(new int[] {
		1,
		0,
		0,
		0}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.Translated, 
		DataPropertyName = "PurchasedFromAccountName", 
		DisplayFormat = "", 
		DisplayName = "SUPPLIER", 
		DisplayOrder = 2, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 200, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_Increment = new decimal(new int[] {
		1,
		0,
		0,
		0}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.Number, 
		DataPropertyName = "TotalQuantity", 
		DisplayFormat = "0", 
		DisplayName = "TOTAL_QUANTITY", 
		DisplayOrder = 3, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 100, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_Increment = new decimal(new int[] {
		1,
		0,
		0,
		0}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.Date, 
		DataPropertyName = "CreatedOnDateTime", 
		DisplayFormat = "M/d/yyyy", 
		DisplayName = "CREATED_DATE", 
		DisplayOrder = 4, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 125, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_DecimalPlaces = 2, 
		_Increment = new decimal(new int[] {
		5,
		0,
		0,
		131072}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, 
		DataPropertyName = "GrandSubTotal", 
		DisplayFormat = "0.00", 
		DisplayName = "SUB_TOTAL", 
		DisplayOrder = 5, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 100, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_DecimalPlaces = 2, 
		_Increment = new decimal(new int[] {
		5,
		0,
		0,
		131072}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, 
		DataPropertyName = "GrandTaxAmount", 
		DisplayFormat = "0.00", 
		DisplayName = "TAX_VAT", 
		DisplayOrder = 6, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 100, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_DecimalPlaces = 2, 
		_Increment = new decimal(new int[] {
		5,
		0,
		0,
		131072}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal, 
		DataPropertyName = "GrandTotal", 
		DisplayFormat = "0.00", 
		DisplayName = "TOTAL", 
		DisplayOrder = 7, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 100, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_Increment = new decimal(new int[] {
		1,
		0,
		0,
		0}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.Translated, 
		DataPropertyName = "PurchaseOrderStatusName", 
		DisplayFormat = "", 
		DisplayName = "STATUS", 
		DisplayOrder = 8, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 100, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}, 
		new ElteRio.Windows.CGridColumn() { 
		_Increment = new decimal(new int[] {
		1,
		0,
		0,
		0}), 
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
		ContentType = ElteRio.Windows.enGridColumnContentType.Translated, 
		DataPropertyName = "OrderTypeName", 
		DisplayFormat = "", 
		DisplayName = "TYPE", 
		DisplayOrder = 9, 
		Expression = "", 
		ReadOnly = true, 
		Visible = true, 
		Width = 100, 
		WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed
		}
		};
		this.GridPurchases._HeadingText = "PURCHASES";
		this.GridPurchases._SelectedFilter = null;
		this.GridPurchases._ShowDefaultImageButton = false;
		this.GridPurchases._ShowDeleteButton = false;
		this.GridPurchases._ShowEditButton = false;
		this.GridPurchases._ShowNewButton = false;
		this.GridPurchases._ShowOkButton = false;
		this.GridPurchases._ShowOnlineButton = false;
		this.GridPurchases._ShowPrintButton = true;
		this.GridPurchases.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.GridPurchases.Dock = System.Windows.Forms.DockStyle.Fill;
		this.GridPurchases.IsActiveAcontrol = false;
		this.GridPurchases.Location = new System.Drawing.Point(0, 0);
		this.GridPurchases.Margin = new System.Windows.Forms.Padding(0);
		this.GridPurchases.MinimumSize = new System.Drawing.Size(117, 115);
		this.GridPurchases.Name = "GridPurchases";
		this.GridPurchases.Size = new System.Drawing.Size(700, 450);
		this.GridPurchases.TabIndex = 1;
		this.GridPurchases._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridPurchases__OnGridViewLoad);
		this.GridPurchases._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridPurchases__OnPageDataNeeded);
		this.GridPurchases._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridPurchases__OnGridViewFilter);
		this.GridPurchases._OnPrintData += new ElteRio.Windows.PrintData(this.GridPurchases__OnPrintData);
		this.GridPurchases._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridPurchases__OnViewButtonClicked);
		this.GridPurchases._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridPurchases__OnRowDoubleClicked);
		// 
		// PurchaseOrdersListControlEx
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.GridPurchases);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Margin = new System.Windows.Forms.Padding(2);
		this.Name = "PurchaseOrdersListControlEx";
		this.Size = new System.Drawing.Size(700, 450);
		this.Load += new System.EventHandler(this.PurchaseOrdersListControlEx_Load);
		this.ResumeLayout(false);

	}

	#endregion

	private ElteRio.Windows.GridViewPaged GridPurchases;
}
}
