/*
 * Shows one purchase order read-only. On Load, the header fields and the three totals are copied
 * from PurchaseOrder. When the grid loads, its rows are fetched through CClientContext, sorted by
 * SerialNumber and given a DefaultImage column filled per item. PurchaseOrder must be set before
 * the form is shown, since both paths read it. A change to the subtotal or tax field recomputes
 * the grand total from the two. Print passes the order to the report manager, and Close ends the
 * dialog with Cancel.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class PurchaseOrderDetailsDialog : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Backing field shared by Load, the grid loader and Print; the grid loader also writes the
        /// fetched items back onto it.
        /// </summary>
        private VMPurchaseOrders m_PurchaseOrder;

        public VMPurchaseOrders PurchaseOrder
        {
            get { return m_PurchaseOrder; }
            set { m_PurchaseOrder = value; }
        }

        DataTable m_DataTableReturnOrderItems           = new DataTable();
        DataTable m_DataTablePurchaseOrderItems = new DataTable();

        public PurchaseOrderDetailsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #region * Form Events *

        private void PurchaseOrderDetailsDialog_Load(object sender, EventArgs e)
        {
            // In the designer there is no order or client context, so nothing past this point
            // runs.
            if (base.DesignMode) return;

            // The heading text is used as a locale key, so the window title is its translated
            // form.
            this.Text = CLocale.GetTextByName(this.lblHeading.Text);

            if (m_PurchaseOrder != null)
            {
                m_PurchaseOrder.Action = ElteRio.Common.enAction.Add;
                m_PurchaseOrder.Action = ElteRio.Common.enAction.Add;

                // If setting the subtotal and tax fields raises their change handlers, the grand
                // total is recomputed, but the stored GrandTotal is assigned after them, so that
                // value is what is shown.
                fldOrderNumber._Value       = m_PurchaseOrder.PurchaseOrderNumber;
                fldReferenceNumber._Value   = m_PurchaseOrder.ReferenceNumber;
                fldSupplier._ValueId        = m_PurchaseOrder.PurchasedFromAccountIdFK;
                fldSupplier._Value          = m_PurchaseOrder.PurchasedFromAccountName;
                fldSubTotal._Value          = m_PurchaseOrder.GrandSubTotal;
                fldTaxOrTax._Value          = m_PurchaseOrder.GrandTaxAmount;
                fldGrandTotal._Value        = m_PurchaseOrder.GrandTotal;

                fldOrderNumber.Enabled = false;

            }

            if (GridPurchaseOrderItems._Columns != null)
            {
                // Columns are matched by an exact, case-sensitive DataPropertyName; only the first
                // match is hidden, and a missing column is skipped.
                if (GridPurchaseOrderItems._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "PriceTaxableAmount") == 0) != null)
                {
                    GridPurchaseOrderItems._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "PriceTaxableAmount") == 0).Visible = false;
                }
            }

            if (GridPurchaseOrderItems._Columns != null)
            {
                if (GridPurchaseOrderItems._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "ItemTaxableSubTotal") == 0) != null)
                {
                    GridPurchaseOrderItems._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "ItemTaxableSubTotal") == 0).Visible = false;
                }
            }
        }

        private void fldSubTotal__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            // Reads both fields rather than _NewValue, so either handler gives the same sum, e.g.
            // 100.00 + 15.00 = 115.00.
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value;
        }

        private void fldTaxOrTax__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldGrandTotal._Value = fldSubTotal._Value + fldTaxOrTax._Value; 
        }

        #endregion

        #region * Control Events *

        private void GridPurchaseOrderItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            List<VMPurchaseOrderItemsPurchased> OrderItems = new List<VMPurchaseOrderItemsPurchased>();

            CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(m_PurchaseOrder.PurchaseOrderIdPK, ref OrderItems);

            PurchaseOrder.OrderItems = OrderItems;

            // When no items come back, dataSource is left as the grid passed it in.
            var dtItems = OrderItems.ToDataTable(true);

            if (dtItems != null && dtItems.Rows.Count > 0)
            {
                var view = new DataView(dtItems);

                view.Sort = "SerialNumber";
                // ToTable copies the rows in the view's sort order, so the grid shows them ordered
                // by SerialNumber.
                dataSource = view.ToTable();

                if (dataSource != null && dataSource.Rows.Count > 0)
                {
                    if (!dataSource.Columns.Contains("DefaultImage"))
                    {
                        dataSource.Columns.Add("DefaultImage", typeof(Byte[]));
                    }

                    foreach (DataRow r in dataSource.Rows)
                    {
                        VMItemImages _oItemImages = null;

                        // A row without ItemIdFK is looked up with the empty Guid string, and any
                        // row whose lookup yields no image keeps DBNull in DefaultImage.
                        CClientContext.Current.LinkedPOS.GetImage(r.ToStr("ItemIdFK", Guid.Empty.ToString()), ref _oItemImages);

                        if (_oItemImages?.ItemImage != null)
                        {
                            r["DefaultImage"] = _oItemImages.ItemImage;
                        }
                    }
                }

            }

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            CReportManagerEx.PrintPurchaseOrder(this.m_PurchaseOrder, this);
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and the caller
            // receives Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        
    }
}
