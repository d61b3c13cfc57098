/*
 * Shows the items of one purchase order in a read-only paged grid and hands the row the user
 * confirms back to the caller. The order id given to the constructor is read when the grid asks
 * for its data. The OK handler copies the chosen row into the six public text properties and sets
 * DialogResult to OK. A caller should therefore read those properties only after the dialog
 * returns that result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    public class ItemPurchaseReturnLookUpDialog : ThemedForm
    {
        private System.ComponentModel.IContainer components;
        private GridViewPaged DGVSaleOrderItems;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_OrderId = "";
        private string SaleOrderId
        {
            get { return m_OrderId;	}
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemId = "";
        public string ItemId
        {
            get { return m_ItemId; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemCode = "";
        public string ItemCode
        {
            get { return m_ItemCode; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemName = "";
        public string ItemName
        {
            get { return m_ItemName; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemQty = "";
        public string ItemQty
        {
            get { return m_ItemQty; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemPrice = "";
        public string ItemPrice
        {
            get { return m_ItemPrice; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemTotal = "";
        public string ItemTotal
        {
            get { return m_ItemTotal; }
        }



        /// <summary>
        /// Private, so callers must supply an order id; the public constructor chains here so the
        /// designer layout exists before the id is stored.
        /// </summary>
        private ItemPurchaseReturnLookUpDialog()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

        }

        public ItemPurchaseReturnLookUpDialog(string _InvoiceId) : this()
        {
            m_OrderId = _InvoiceId;
        }


        /// <summary>
        /// In the designer this returns early and the title from InitializeComponent stays; at run
        /// time that key is replaced with its localized text.
        /// </summary>
        private void ItemReturnLookupDialog_Load(object sender, EventArgs e)
        {
            // Cultureinfo Support
            if (DesignMode)
                return;
            this.Text = CLocale.SetControlText("PURCHASE_ITEMS");
        }

        private void DGVSaleOrderItems__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The service call fills the list through the ref parameter, and it is then turned
            // into a DataTable whose columns the grid binds by DataPropertyName; totalPages is
            // left as the grid passed it.
            List<VMPurchaseOrderItemsPurchased> _SalesOrderList = new List<VMPurchaseOrderItemsPurchased>();
            CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_OrderId, ref _SalesOrderList);
            dataSource = CTypeHelper.ToDataTable<VMPurchaseOrderItemsPurchased>(_SalesOrderList, true);
        }


        private void DGVSaleOrderItems__OnOkButtonClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            // Invalid rows are ignored, so the dialog stays open and the properties keep their
            // values.
            if (_RowData.IsValid())
            {
                // The injector maps the row into a VMOrderItems; quantity, price and total become
                // text through ToString, so they follow the current culture's number format.
                var selRow = CValueIjector.InjectFrom<VMOrderItems>(new VMOrderItems(), _RowData);
                m_ItemId = selRow.ItemId;
                m_ItemCode = selRow.ItemCode;
                m_ItemName = selRow.ItemName;
                m_ItemQty = selRow.AcceptedQuantity.ToString();
                m_ItemPrice = selRow.PriceNetPerUnit.ToString();
                m_ItemTotal = selRow.ItemTotal.ToString();
                // Setting DialogResult closes a modally shown form and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five read-only columns bound by property name; price and total show two decimals
        /// with an increment whose decimal bits encode 5 at scale 2, i.e. 0.05; toolbar buttons are
        /// hidden and the load and OK events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPurchaseReturnLookUpDialog));
            this.DGVSaleOrderItems = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // DGVSaleOrderItems
            // 
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "ItemCode";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "CODE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 100;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "ITEM_NAME";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn3._DecimalPlaces = 2;
            cGridColumn3._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            cGridColumn3.DataPropertyName = "PriceNetPerUnit";
            cGridColumn3.DisplayFormat = "0";
            cGridColumn3.DisplayName = "PRICE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 75;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn4.DataPropertyName = "AcceptedQuantity";
            cGridColumn4.DisplayFormat = "0";
            cGridColumn4.DisplayName = "QUANTITY";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn5._DecimalPlaces = 2;
            cGridColumn5._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Amount;
            cGridColumn5.DataPropertyName = "AcceptedTotal";
            cGridColumn5.DisplayFormat = "0";
            cGridColumn5.DisplayName = "TOTAL";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 75;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVSaleOrderItems._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn1,
                cGridColumn2,
                cGridColumn3,
                cGridColumn4,
                cGridColumn5};
            this.DGVSaleOrderItems._HeadingText = "PURCHASE_ITEMS";
            this.DGVSaleOrderItems._ShowDeleteButton = false;
            this.DGVSaleOrderItems._ShowEditButton = false;
            this.DGVSaleOrderItems._ShowNewButton = false;
            this.DGVSaleOrderItems._ShowOnlineButton = false;
            this.DGVSaleOrderItems._ShowRefreshButton = false;
            this.DGVSaleOrderItems._ShowToolbar = false;
            this.DGVSaleOrderItems._ShowViewButton = false;
            this.DGVSaleOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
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
            // ItemPurchaseReturnLookUpDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.DGVSaleOrderItems);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemPurchaseReturnLookUpDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PURCHASE_ITEMS";
            this.Load += new System.EventHandler(this.ItemReturnLookupDialog_Load);
            this.ResumeLayout(false);
        }

    }
}
