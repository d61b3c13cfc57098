/*
 * Extends VMSaleOrder with a payment entry collection, coupon and voucher counters, and a dirty
 * flag. The constructor seeds the order's invoice tax and discount rule lists from the shared
 * application cache, copying only auto-applied definitions. It also records whether any definition
 * was left for manual choice.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;

namespace ElteRio.LinkedPOS
{
    public class SaleOrderEx : VMSaleOrder
    {
        private CPamentEntryCollection m_PaymentEntryCollection = null;
        public CPamentEntryCollection PaymentEntryCollection
        {
            get
            {
                return m_PaymentEntryCollection;
            }
            private set
            {
                m_PaymentEntryCollection = value;
            }
        }

        public int DiscountCouponCount
        {
            get;
            set;
        }
        public int GiftVoucherCount
        {
            get;
            set;
        }
        public bool IsDirty
        {
            get;
            set;
        }
        public SaleOrderEx()
            : base()
        {
            PaymentEntryCollection = new CPamentEntryCollection();
            HasCustomizedOrderTaxRules = 0;
            // Each auto-applied tax definition is wrapped as a sold rule, and any other sets
            // HasCustomizedOrderTaxRules to 1, so with an empty cache the flag stays 0.
            foreach (VMTaxDefinitions taxDefinition in AppContext.CAppCache.INSTANCE.InvoiceTaxDefinations)
            {
                if (taxDefinition.AutoApplyRetailOrders == 1)
                {
                    AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(taxDefinition));
                }
                else HasCustomizedOrderTaxRules = 1;
            }
            // Discount definitions are handled the same way.
            HasCustomizedDiscountRules = 0;
            foreach (VMDiscountDefinitions discountDefinition in AppContext.CAppCache.INSTANCE.InvoiceDiscountDefinations)
            {
                if (discountDefinition.AutoApplyRetailOrders == 1)
                {
                    AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discountDefinition));
                }
                else HasCustomizedDiscountRules = 1;
            }
            // A freshly built order starts unmodified.
            IsDirty = false;
        }
    }
}
