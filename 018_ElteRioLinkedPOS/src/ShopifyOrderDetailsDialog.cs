using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shows a web-shop order as it was stored when it came in from the shop: its number, buyer,
    /// statuses and totals, and the local sale order made from it.
    /// </summary>
    public partial class ShopifyOrderDetailsDialog : ThemedForm
    {
        public long _ShopifyOrderId { get; set; }

        public ShopifyOrderDetailsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ShopifyOrderDetailsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("ORDER_DETAILS", "Order Details");
            lblHeading.Text = Text;

            VMShopifyOrder order = null;
            enReturnCode ret = CClientContext.Current.LinkedPOS.GetShopifyOrder(_ShopifyOrderId, ref order);
            if (ret != enReturnCode.Success || order == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ORDER_NOT_FOUND", "Order not found."), this);
                return;
            }

            int digits = CLocale.DigitsAfterDecimalInAmount;
            fldOrderName._Value = order.Name ?? "";
            fldOrderNumber._Value = order.OrderNumber?.ToString() ?? "";
            fldCreatedAt._Value = order.CreatedAt.HasValue ? CFormatHelper.FormDateTime(order.CreatedAt.Value, CLocale.DateTimeFormat) : "";
            fldEmail._Value = order.Email ?? "";
            fldPhone._Value = order.Phone ?? "";
            fldFinancialStatus._Value = order.FinancialStatus ?? "";
            fldFulfillmentStatus._Value = order.FulfillmentStatus ?? "";
            fldSubtotal._Value = CFormatHelper.FormatNumber(order.CurrentSubtotalPrice ?? 0, digits);
            fldDiscounts._Value = CFormatHelper.FormatNumber(order.CurrentTotalDiscounts ?? 0, digits);
            fldTax._Value = CFormatHelper.FormatNumber(order.CurrentTotalTax ?? 0, digits);
            fldTotal._Value = CFormatHelper.FormatNumber(order.CurrentTotalPrice ?? 0, digits);
            fldSaleOrder._Value = order.SaleOrderIdFK ?? "";
            fldCancelReason._Value = order.CancelledAt.HasValue ? string.Format("{0} ({1})", order.CancelReason, CFormatHelper.FormDateTime(order.CancelledAt.Value, CLocale.DateTimeFormat)) : "";
            ActiveControl = btnClose;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
