using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sales return of a sold order: the cashier keys the quantity given back per line, pays the
    /// refund, and the return is posted as its own document linked to the order, which puts the
    /// stock back and books the refund. Order-level discounts and taxes are taken back in the
    /// same share as the returned lines are of the order's items total.
    /// </summary>
    public class SaleOrderReturnDialog : SaleOrderItemsReturnBase
    {
        public VMSaleOrder SaleOrder
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        public List<VMSaleOrderItem> SaleOrderItems
        {
            get { return m_Items; }
            set { m_Items = value; }
        }

        protected override string DialogCaption { get { return CLocale.GetTextByName("SALES_RETURN", "Sales Return"); } }
        protected override string QuantityCaption { get { return CLocale.GetTextByName("RETURN_QUANTITY", "Return Quantity"); } }

        protected override bool Complete()
        {
            // A pending audit blocks any return.
            if (CClientContext.Current.LinkedPOS.IsPendingAuditExists())
            {
                Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."), this);
                return false;
            }

            DateTime createdDate = CDT.GetCurrentDateTime();
            VMSaleOrdersReturned orderReturned = CValueIjector.InjectFrom<VMSaleOrdersReturned>(new VMSaleOrdersReturned(), m_Order);
            orderReturned.SaleOrderIdPK = Guid.NewGuid().ToString();
            orderReturned.SaleOrderIdFK = m_Order.SaleOrderIdPK;
            orderReturned.ReturnedItems = new List<VMSaleOrdersReturnedItems>();
            orderReturned.PaymentInfoList = new List<VMPaymentInfo>();
            orderReturned.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            orderReturned.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            orderReturned.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            orderReturned.CreatedDate = createdDate;
            orderReturned.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            orderReturned.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

            decimal subTotal = 0, discount = 0, taxable = 0, tax = 0, total = 0, quantity = 0;
            foreach (DataGridViewRow row in dgvItems.Rows)
            {
                decimal returnQuantity = QuantityOf(row);
                if (returnQuantity <= 0) continue;

                VMSaleOrderItem soldItem = (VMSaleOrderItem)row.Tag;
                decimal share = ShareOf(soldItem, returnQuantity);
                VMSaleOrdersReturnedItems item = CValueIjector.InjectFrom<VMSaleOrdersReturnedItems>(new VMSaleOrdersReturnedItems(), soldItem);
                item.SoldItem = soldItem;
                item.SaleOrderItemIdFK = soldItem.SaleOrderItemIdPK;
                item.SaleOrderItemIdPK = Guid.NewGuid().ToString();
                item.SaleOrderIdFK = orderReturned.SaleOrderIdPK;
                item.QuantitySold = soldItem.QuantitySold;
                item.QuantityReturned = returnQuantity;
                item.ItemSubTotal = Math.Round(soldItem.ItemSubTotal * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTotalDiscount = Math.Round(soldItem.ItemTotalDiscount * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTaxableSubTotal = Math.Round(soldItem.ItemTaxableSubTotal * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTotalTax = Math.Round(soldItem.ItemTotalTax * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTotal = Math.Round(soldItem.ItemTotal * share, CLocale.DigitsAfterDecimalInAmount);
                item.CreatedDate = createdDate;
                item.CreatedBy = orderReturned.CreatedBy;
                orderReturned.ReturnedItems.Add(item);

                quantity += returnQuantity;
                subTotal += item.ItemSubTotal;
                discount += item.ItemTotalDiscount;
                taxable += item.ItemTaxableSubTotal;
                tax += item.ItemTotalTax;
                total += item.ItemTotal;
            }

            // The order-level amounts are taken back in the share the returned lines have of
            // the items total.
            decimal orderShare = m_Order.ItemsTotal == 0 ? 0.0M : total / m_Order.ItemsTotal;
            orderReturned.QuantityReturned = quantity;
            orderReturned.ItemsSubTotal = subTotal;
            orderReturned.ItemsDiscountAmount = discount;
            orderReturned.ItemsTaxableSubTotal = taxable;
            orderReturned.ItemsTaxAmount = tax;
            orderReturned.ItemsTotal = total;
            orderReturned.OrderSubTotal = Math.Round(m_Order.OrderSubTotal * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.OrderCustomerDiscountAmount = Math.Round(m_Order.OrderCustomerDiscountAmount * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.OrderDiscountAmount = Math.Round(m_Order.OrderDiscountAmount * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.OrderTaxableSubTotal = Math.Round(m_Order.OrderTaxableSubTotal * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.OrderTaxAmount = Math.Round(m_Order.OrderTaxAmount * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.OrderExpensesAmount = 0.0M;
            orderReturned.OrderTotal = Math.Round(m_Order.OrderTotal * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.GrandSubTotal = Math.Round(m_Order.GrandSubTotal * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.GrandDiscountAmount = Math.Round(m_Order.GrandDiscountAmount * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.GrandTaxableSubTotal = Math.Round(m_Order.GrandTaxableSubTotal * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.GrandTaxAmount = Math.Round(m_Order.GrandTaxAmount * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.GrandExpensesAmount = 0.0M;
            orderReturned.GrandTotal = Math.Round(m_Order.GrandTotal * orderShare, CLocale.DigitsAfterDecimalInAmount);
            orderReturned.PaidSettled = 0.0M;
            orderReturned.UnpaidUnsettled = orderReturned.GrandTotal;

            // The refund is paid out like the restaurant return: cash by default, and cancelling
            // it posts nothing.
            if (orderReturned.GrandTotal > 0)
            {
                using (PaymentReceiptDialog frm = new PaymentReceiptDialog())
                {
                    frm.PaymentReceiptMode = enPaymentReceiptMode.Payment;
                    frm.PaymentInfo.PaidToOrReceiptFromId = m_Order.AccountIdFK;
                    frm.PaymentInfo.PaidToOrReceiptFromName = m_Order.AccountName;
                    frm.PaymentInfo.DueAmount = orderReturned.GrandTotal;
                    frm.PaymentInfo.SettledAmount = orderReturned.GrandTotal;
                    frm.PaymentInfo.PaymentMode = (int)enPaymentMode.CASH;

                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return false;

                    orderReturned.PaymentInfoList.Add(frm.PaymentInfo);
                    orderReturned.PaymentModeIdFK = frm.PaymentInfo.PaymentMode;
                    orderReturned.PaymentModeName = frm.PaymentInfo.PaymentModeName;
                    orderReturned.PaidSettled = frm.PaymentInfo.SettledAmount;
                    orderReturned.UnpaidUnsettled = orderReturned.GrandTotal - frm.PaymentInfo.SettledAmount;
                }
            }

            if (CClientContext.Current.LinkedPOS.PostRetailSaleOrderReturn(orderReturned) != enReturnCode.Success)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), Text), this);
                return false;
            }
            return true;
        }
    }
}
