/*
 * Shows the line items of one sale order in a paged grid so the user can pick one item. The order
 * id given to the public constructor is stored, and the grid's load callback uses it to fetch the
 * items. When the user confirms a valid row, its item fields are copied into the string properties
 * and DialogResult is set to OK. The caller reads ItemId, ItemCode and the others only after that;
 * until a row is confirmed they stay empty strings.
 */
namespace ElteRio.LinkedPOS {

	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Data;
	using System.Collections.Generic;

	using ElteRio.Common;
	using ElteRio.Windows;
	using ElteRio.LinkedPOS.IntegrationKit;

	using Properties;

	public class ItemReturnLookupDialog : ThemedForm {

		private String SaleOrderId { get { return m_SaleOrderId; } }
		public String ItemId { get { return m_ItemId; } }
		public String ItemCode { get { return m_ItemCode; } }
		public String ExternalItemCode { get { return m_ExternalItemCode; } }
		public String ItemName { get { return m_ItemName; } }
		public String ItemQty { get { return m_ItemQty; } }
		public String ItemPrice { get { return m_ItemPrice; } }
		public String ItemTotal { get { return m_ItemTotal; } }
		public String ItemTax { get { return m_ItemTax; } }
		public String ItemDiscount { get { return m_ItemDiscount; } }

		/// <summary>
		/// Set once by the public constructor and read by the grid load callback to choose which
		/// order's items to fetch.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_SaleOrderId = "";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemId = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemCode = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ExternalItemCode = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemName = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemQty = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemPrice = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemTotal = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemTax = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ItemDiscount = "";

		#region | Constructor |

		private ItemReturnLookupDialog() {
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the private constructor so the grid exists and its events are wired before the
		/// order id is stored.
		/// </summary>
		public ItemReturnLookupDialog(String _InvoiceId) : this() {
			m_SaleOrderId = _InvoiceId;
		}

		private void ItemReturnLookupDialog_Load(object sender, EventArgs e) {

			// Skips localizing the caption when the form is opened in the designer.
			if (DesignMode) { return; }
			Text = CLocale.SetControlText(Text);

		}

		/// <summary>
		/// Grid load callback: fetches the items of the stored order into a list, then converts
		/// that list into the grid's DataTable; totalPages is not changed here.
		/// </summary>
		private void DGVSaleOrderItems__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource) {

			List<VMSaleOrderItem> m_SaleOrderItems = new List<VMSaleOrderItem>();
			CClientContext.Current.LinkedPOS.GetSaleOrderItems(m_SaleOrderId, includeImages, ref m_SaleOrderItems);
			dataSource = CTypeHelper.ToDataTable(m_SaleOrderItems, true);

        }

		private void DGVSaleOrderItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData) {

			// An invalid row leaves every field unchanged and DialogResult unset.
			if (CTypeHelper.IsValid(_RowData)) {

				var m_Item = new VMSaleOrderItem().InjectFrom(_RowData) as VMSaleOrderItem;

				m_ItemId = m_Item.ItemIdFK;
				m_ExternalItemCode = m_Item.ExternalItemCode;
				m_ItemCode = m_Item.ItemCode;
				m_ItemName = m_Item.ItemName;
				// Numbers are kept as text, so their format follows the current culture's ToString
				// rules.
				m_ItemQty = m_Item.QuantitySold.ToString();
				m_ItemPrice = m_Item.PricePerUnit.ToString();
				m_ItemTotal = m_Item.ItemTotal.ToString();
				m_ItemDiscount = m_Item.PriceDiscountAmount.ToString();
				m_ItemTax = m_Item.PriceTaxAmount.ToString();

				// Setting DialogResult closes a form shown with ShowDialog and returns OK to the
				// caller.
				DialogResult = DialogResult.OK;

			}

		}

		#endregion | Constructor |

		private void InitializeComponent() {
            this.DGVSaleOrderItems = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // DGVSaleOrderItems
            // 
            this.DGVSaleOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVSaleOrderItems._Columns = new ElteRio.Windows.CGridColumn[] {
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
            DataPropertyName = "ItemCode",
            DisplayFormat = "",
            DisplayName = "CODE",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text},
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
            DataPropertyName = "ItemName",
            DisplayFormat = "",
            DisplayName = "ITEM_NAME",
            DisplayOrder = 1,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 150,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
            ContentType = ElteRio.Windows.enGridColumnContentType.Text},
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
            DataPropertyName = "PricePerUnit",
            DisplayFormat = "0",
            DisplayName = "PRICE",
            DisplayOrder = 2,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 75,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
            ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal},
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
            DataPropertyName = "QuantitySold",
            DisplayFormat = "0",
            DisplayName = "QUANTITY",
            DisplayOrder = 3,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
            ContentType = ElteRio.Windows.enGridColumnContentType.Number},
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
            DataPropertyName = "TaxAmount",
            DisplayFormat = "0.00",
            DisplayName = "TAX",
            DisplayOrder = 4,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
            ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal},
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
            DataPropertyName = "DiscountAmount",
            DisplayFormat = "0.00",
            DisplayName = "DISCOUNT",
            DisplayOrder = 5,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 100,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
            ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal},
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
            DataPropertyName = "ItemTotal",
            DisplayFormat = "0",
            DisplayName = "TOTAL",
            DisplayOrder = 6,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 75,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed,
            ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal}};
			this.DGVSaleOrderItems._HeadingText = "SALE_ITEMS";
			this.DGVSaleOrderItems._ShowDeleteButton = false;
			this.DGVSaleOrderItems._ShowEditButton = false;
			this.DGVSaleOrderItems._ShowNewButton = false;
			this.DGVSaleOrderItems._ShowOnlineButton = false;
			this.DGVSaleOrderItems._ShowRefreshButton = false;
			this.DGVSaleOrderItems._ShowToolbar = false;
			this.DGVSaleOrderItems._ShowViewButton = false;
			this.DGVSaleOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DGVSaleOrderItems.IsActiveAcontrol = false;
			this.DGVSaleOrderItems.Location = new System.Drawing.Point(1, 24);
			this.DGVSaleOrderItems.Margin = new System.Windows.Forms.Padding(0);
			this.DGVSaleOrderItems.MinimumSize = new System.Drawing.Size(117, 114);
			this.DGVSaleOrderItems.Name = "DGVSaleOrderItems";
			this.DGVSaleOrderItems.Size = new System.Drawing.Size(682, 436);
			this.DGVSaleOrderItems.TabIndex = 1;
			this.DGVSaleOrderItems._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.DGVSaleOrderItems__OnGridViewLoad);
			this.DGVSaleOrderItems._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.DGVSaleOrderItems__OnOkButtonClicked);
			// 
			// ItemReturnLookupDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 461);
			this.Controls.Add(this.DGVSaleOrderItems);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "ItemReturnLookupDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SALE_ITEMS";
			this.Load += new System.EventHandler(this.ItemReturnLookupDialog_Load);
			this.ResumeLayout(false);

		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components = null;
		private ElteRio.Windows.GridViewPaged DGVSaleOrderItems;

	}

}
