using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Exchange of items of a sold order: the quantities keyed come back as negative, exchanged
    /// lines of a new sale for the same customer, which the terminal then completes with the new
    /// items. Posting that sale puts the exchanged stock back.
    /// </summary>
    public class SaleOrderExchangeDialog : SaleOrderItemsReturnBase
    {
        public VMSaleOrder SaleOrderForExchange
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        public List<VMSaleOrderItem> SaleOrderItemsForExchange
        {
            get { return m_Items; }
            set { m_Items = value; }
        }

        /// <summary>
        /// The new sale holding the exchanged lines; set when the exchange is completed.
        /// </summary>
        public VMSaleOrderEx SaleOrder { get; private set; }

        protected override string DialogCaption { get { return CLocale.GetTextByName("EXCHANGE", "Exchange"); } }
        protected override string QuantityCaption { get { return CLocale.GetTextByName("EXCHANGE_QUANTITY", "Exchange Quantity"); } }

        protected override bool Complete()
        {
            VMSaleOrderEx exchange = new VMSaleOrderEx
            {
                SaleOrderIdPK = Guid.NewGuid().ToString(),
                ExchangeOfSaleOrderIdFK = m_Order.SaleOrderIdPK,
                HasExchangedItems = 1,
                AccountIdFK = m_Order.AccountIdFK,
                AccountNumber = m_Order.AccountNumber,
                AccountName = m_Order.AccountName,
                Customer = m_Order.Customer,
                IsDirty = true
            };
            if (exchange.SoldItems == null) exchange.SoldItems = new List<VMSaleOrderItemSold>();

            foreach (DataGridViewRow row in dgvItems.Rows)
            {
                decimal quantity = QuantityOf(row);
                if (quantity <= 0) continue;

                VMSaleOrderItem soldItem = (VMSaleOrderItem)row.Tag;
                decimal share = ShareOf(soldItem, quantity);
                VMSaleOrderItemSold item = CValueIjector.InjectFrom<VMSaleOrderItemSold>(new VMSaleOrderItemSold(), soldItem);
                VMItem cached = null;
                if (!CClientContext.Current.LinkedPOS.Cache.SellableItemsById.TryGetValue(soldItem.ItemIdFK ?? "", out cached))
                    CClientContext.Current.LinkedPOS.Cache.SellableProductsById.TryGetValue(soldItem.ItemIdFK ?? "", out cached);
                item.Item = cached;
                item.IsExchangedItem = 1;
                item.ExchangeOfSaleOrderItemIdFK = soldItem.SaleOrderItemIdPK;
                item.SaleOrderItemIdPK = Guid.NewGuid().ToString();
                item.SaleOrderIdFK = exchange.SaleOrderIdPK;
                // Exchanged lines carry negative quantities and amounts.
                item.QuantitySold = -quantity;
                item.ItemSubTotal = -Math.Round(soldItem.ItemSubTotal * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTotalDiscount = -Math.Round(soldItem.ItemTotalDiscount * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTaxableSubTotal = -Math.Round(soldItem.ItemTaxableSubTotal * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTotalTax = -Math.Round(soldItem.ItemTotalTax * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemTotal = -Math.Round(soldItem.ItemTotal * share, CLocale.DigitsAfterDecimalInAmount);
                item.ItemCostTotal = -Math.Round(soldItem.ItemCostTotal * share, CLocale.DigitsAfterDecimalInAmount);
                exchange.SoldItems.Add(item);
            }

            SaleOrder = exchange;
            return true;
        }
    }
}
