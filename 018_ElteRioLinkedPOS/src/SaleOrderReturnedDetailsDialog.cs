/*
 * Shows one returned sale order, read-only, looked up by the id given to the public constructor.
 * On Load it fetches the return record through the client context, keeps it in m_SaleOrderReturned
 * and fills the heading and amount fields. The grid's load handler and the print button both read
 * that stored record, so each does nothing if the fetch found none. Close notifies any
 * OnCancelDialog subscribers and then closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrderReturnedDetailsDialog : ThemedForm
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_SaleOrderReturnedId = "";
        private string SaleOrderReturnedId { get { return m_SaleOrderReturnedId; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMSaleOrdersReturned m_SaleOrderReturned;
        public VMSaleOrdersReturned SaleOrderReturned { get { return m_SaleOrderReturned; } set { m_SaleOrderReturned = value; } }

        /// <summary>
        /// Every public construction chains here, so the locale layout is applied before the
        /// designer code creates the controls.
        /// </summary>
        private SaleOrderReturnedDetailsDialog()
        {
            CLocale.SetLayout((Form)this);
            InitializeComponent();
        }

        public SaleOrderReturnedDetailsDialog(string _SaleOrderId) : this()
        {
            this.m_SaleOrderReturnedId = _SaleOrderId;
        }

        private void SaleOrderDetailsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
           
            VMSaleOrdersReturned oSaleOrderReturn = null;
            // The record comes back through the ref argument; if it stays null, the fields keep
            // their empty designer values and the heading keeps "Order#: ".
            CClientContext.Current.LinkedPOS.GetRetailSaleOrderReturned(this.m_SaleOrderReturnedId, ref oSaleOrderReturn);
            if (oSaleOrderReturn != null)
            {
                this.m_SaleOrderReturned = oSaleOrderReturn;
                // With invoice "INV-7" and account "Cash", the heading reads "<localized Order#> :
                // INV-7 (Cash)". Text and _DisplayText both get the same string.
                lblHeading.Text = CLocale.GetTextByName("Order#") + " : " + m_SaleOrderReturned.InvoiceNumber + " (" + m_SaleOrderReturned.AccountName + ")";
                lblHeading._DisplayText = CLocale.GetTextByName("Order#") + " : " + m_SaleOrderReturned.InvoiceNumber + " (" + m_SaleOrderReturned.AccountName + ")";
                fldInvoiceDate._Value = CFormatHelper.FormDateTime(m_SaleOrderReturned.CreatedDate, CLocale.DateTimeFormat);
                fldPaymentMode._Value = m_SaleOrderReturned.PaymentModeName;
                // Every amount is formatted with the locale's configured number of digits after
                // the decimal point.
                fldPaid._Value = CFormatHelper.FormatNumber(this.m_SaleOrderReturned.PaidSettled, CLocale.DigitsAfterDecimalInAmount);
                fldSubTotal._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
                fldTotal._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
                fldUnpaid._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount);
                fldDiscount._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                fldTax._Value = CFormatHelper.FormatNumber(m_SaleOrderReturned.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }

        }

        private void DGVSaleOrderItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            if (m_SaleOrderReturned != null)
            {
                // Converts the returned items list into a table for the grid; with no stored
                // record, dataSource is passed back unchanged.
                dataSource = CTypeHelper.ToDataTable(m_SaleOrderReturned.ReturnedItems, true);
                if (dataSource != null)
                {
                    // Copying through a sorted DataView makes a new table whose rows are in
                    // SerialNumber order, whatever order the list held.
                    DataView oSortView = new DataView(dataSource);
                    oSortView.Sort = "SerialNumber";
                    dataSource = oSortView.ToTable();
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.m_SaleOrderReturned == null)
            {
                return;
            }
            // Items without a loaded Item are looked up by ItemIdFK, first among sellable items
            // and then among products. The result is stored on the item, so a later print skips
            // that lookup. If neither lookup finds it, Item stays null.
            foreach (VMSaleOrdersReturnedItems itm in this.m_SaleOrderReturned.ReturnedItems)
            {
                if (itm.Item == null)
                {
                    itm.Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(itm.ItemIdFK);
                    if (itm.Item == null)
                    {
                        itm.Item = CClientContext.Current.LinkedPOS.Cache.GetSellableProductsById(itm.ItemIdFK);
                    }
                }
            }
            CReportManagerEx.PrintSaleOrderReturnedReceipt(m_SaleOrderReturned, this.FindForm());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnCancelDialog != null)
            {
                OnCancelDialog();
            }
            this.Close();
        }
    }
}
