/*
 * Payment entries for a sale order are held in a list that keeps running totals, and VMSaleOrderEx
 * owns one such collection. It also seeds the order's applied tax and discount rules from the
 * application cache. Add and Clear hide the List methods rather than override them, so the totals
 * update only when those calls go through the collection's own type.
 */
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class CPaymentSettledEntry
    {
        public string PaymentMode { get; set; }

        public decimal PaidSettled { get; set; }
    }

    public class CPamentEntryCollection : List<CPaymentSettledEntry>
    {
        public decimal TotalDue { get; set; }

        public decimal TotalPaidSettled { get; set; }

        public decimal TotalUnpaidUnsettled { get; set; }

        public new void Add(CPaymentSettledEntry _PaymentEntry)
        {
            if (_PaymentEntry != null)
            {
                base.Add(_PaymentEntry);
                // The paid total is re-summed over every entry on each add. For example, with
                // TotalDue 100 and entries of 30 and 50, paid becomes 80 and unpaid becomes 20.
                TotalPaidSettled = this.Sum(x => x.PaidSettled);
                // The unpaid total is derived only here, so TotalDue should be set before entries
                // are added; changing it later is not reflected until the next Add.
                TotalUnpaidUnsettled = TotalDue - TotalPaidSettled;
            }
        }

        public new void Clear()
        {
            base.Clear();
            TotalDue = 0m;
            TotalPaidSettled = 0m;
            TotalUnpaidUnsettled = 0m;
        }
    }

    public class VMSaleOrderEx : VMSaleOrder
    {
        private CPamentEntryCollection m_PaymentEntryCollection;

        public CPamentEntryCollection PaymentEntryCollection
        {
            get { return m_PaymentEntryCollection; }
            private set { m_PaymentEntryCollection = value; }
        }

        public int DiscountCouponCount { get; set; }

        public int GiftVoucherCount { get; set; }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Outcome of the loyalty work after the order was saved; the order itself stays saved.
        /// </summary>
        public int RetCode { get; set; }

        public string RetMsg { get; set; }

        /// <summary>
        /// True while the loyalty settings reward spending, i.e. the order earns points.
        /// </summary>
        public bool LoyaltyPointsEarningProcessRequired
        {
            get { return CRuntimeSettings.RewardLoyaltyPoints > 0.0M && CRuntimeSettings.ForEveryAmountSpent > 0.0M; }
        }

        /// <summary>
        /// 1 when the order is paid in part with LoyaltyPointsRedeemed points.
        /// </summary>
        public int HasUsedLoyaltyPoints { get; set; }

        public decimal LoyaltyPointsRedeemed { get; set; }

        public VMSaleOrderEx()
        {
            m_PaymentEntryCollection = new CPamentEntryCollection();

            // The flag starts at 0 and becomes 1 if any tax definition is not auto-applied, while
            // auto-applied ones are copied into the applied list. An empty cache leaves it at 0.
            HasCustomizedOrderTaxRules = 0;
            foreach (VMTaxDefinitions d in CAppCache.INSTANCE.InvoiceTaxDefinations)
            {
                if (d.AutoApplyRetailOrders == 1)
                {
                    AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(d));
                }
                else
                {
                    HasCustomizedOrderTaxRules = 1;
                }
            }

            // The same split applies to discount definitions.
            HasCustomizedDiscountRules = 0;
            foreach (VMDiscountDefinitions g in CAppCache.INSTANCE.InvoiceDiscountDefinations)
            {
                if (g.AutoApplyRetailOrders == 1)
                {
                    AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(g));
                }
                else
                {
                    HasCustomizedDiscountRules = 1;
                }
            }

            // Seeding the rules does not count as a user change.
            IsDirty = false;
        }
    }
}
