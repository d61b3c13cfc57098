/*
 * Builds a restaurant order whose invoice tax and discount rules are preselected from the cached
 * definitions according to where the order comes from. The typed constructor walks the cached tax
 * list, then the cached discount list. It copies each definition flagged for auto-apply on
 * take-away, dine-in or delivery into the matching applied list as a sold entry, and raises a flag
 * when any definition is left out. The parameterless constructor runs only the base
 * initialisation.
 */
using System;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class RestuOrderEx : VMRestuOrder
    {
        public RestuOrderEx()
            : base()
        {

        }

        /// <summary>
        /// The source type picks which auto-apply flag is read. A value outside the three handled
        /// cases matches no case, so both applied lists stay as the base left them and both flags
        /// stay 0.
        /// </summary>
        public RestuOrderEx(enRestuOrderSourceType _OrderSourceType)
            : base()
        {
            // Reset before the scan and set to 1 as soon as one tax definition is not
            // auto-applied. For example, three cached taxes with one unflagged for delivery give
            // two applied entries and a flag of 1.
            this.HasCustomizedOrderTaxRules = 0;
            switch (_OrderSourceType)
            {
                case enRestuOrderSourceType.TakeAway:
                    foreach (VMTaxDefinitions tax in AppContext.CAppCache.INSTANCE.InvoiceTaxDefinations)
                    {
                        if (tax.AutoApplyRestuTakeAwayOrders == 1)
                            this.AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(tax));
                        else
                            this.HasCustomizedOrderTaxRules = 1;
                    }
                    break;
                case enRestuOrderSourceType.DineIn:
                    foreach (VMTaxDefinitions tax in AppContext.CAppCache.INSTANCE.InvoiceTaxDefinations)
                    {
                        if (tax.AutoApplyRestuDineInOrders == 1)
                            this.AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(tax));
                        else
                            this.HasCustomizedOrderTaxRules = 1;
                    }
                    break;
                case enRestuOrderSourceType.Delivery:
                    foreach (VMTaxDefinitions tax in AppContext.CAppCache.INSTANCE.InvoiceTaxDefinations)
                    {
                        if (tax.AutoApplyRestuDeliveryOrders == 1)
                            this.AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(tax));
                        else
                            this.HasCustomizedOrderTaxRules = 1;
                    }
                    break;
            }

            // The discount pass mirrors the tax pass, using the cached discount definitions and
            // the discount flag.
            this.HasCustomizedDiscountRules = 0;
            switch (_OrderSourceType)
            {
                case enRestuOrderSourceType.TakeAway:
                    foreach (VMDiscountDefinitions discount in AppContext.CAppCache.INSTANCE.InvoiceDiscountDefinations)
                    {
                        if (discount.AutoApplyRestuTakeAwayOrders == 1)
                            this.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discount));
                        else
                            this.HasCustomizedDiscountRules = 1;
                    }
                    break;
                case enRestuOrderSourceType.DineIn:
                    foreach (VMDiscountDefinitions discount in AppContext.CAppCache.INSTANCE.InvoiceDiscountDefinations)
                    {
                        if (discount.AutoApplyRestuDineInOrders == 1)
                            this.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discount));
                        else
                            this.HasCustomizedDiscountRules = 1;
                    }
                    break;
                case enRestuOrderSourceType.Delivery:
                    foreach (VMDiscountDefinitions discount in AppContext.CAppCache.INSTANCE.InvoiceDiscountDefinations)
                    {
                        if (discount.AutoApplyRestuDeliveryOrders == 1)
                            this.AppliedInvoiceDiscountRuleList.Add(new VMDiscountDefinitionSold(discount));
                        else
                            this.HasCustomizedDiscountRules = 1;
                    }
                    break;
            }
        }
    }
}
