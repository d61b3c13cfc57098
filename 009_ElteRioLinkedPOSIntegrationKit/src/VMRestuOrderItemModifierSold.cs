/*
 * Extends the order item modifier with the item it refers to and the discount and tax definitions
 * applied to it. The constructor starts both lists empty, while Item stays null until it is set.
 * The public setters let callers replace either list, even with null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderItemModifierSold : VMRestuOrderItemModifier
    {
        public VMRestuOrderItemModifierSold()
        {
            AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
        }

        public VMItem Item { get; set; }

        public List<VMDiscountDefinitionSold> AppliedDiscountRuleList { get; set; }
        public List<VMTaxDefinitionSold> AppliedTaxRuleList { get; set; }
    }
}
