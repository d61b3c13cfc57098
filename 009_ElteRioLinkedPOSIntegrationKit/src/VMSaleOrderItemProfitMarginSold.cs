/*
 * Pairs a profit margin definition with the unit and total margin amounts calculated for an item
 * sold. It is built from a definition. ToString describes that definition, or falls back to the
 * type name when the definition is null.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrderItemProfitMarginSold
    {
        public VMProfitMarginDefinition ProfitMarginDefinition { get; set; }
        public decimal UnitProfitMarginAmountCalculated { get; set; }
        public decimal TotalProfitMarginAmountCalculated { get; set; }
        /// <summary>
        /// Being protected, this constructor stops outside code from creating an instance without
        /// passing a definition, though subclasses can still use it.
        /// </summary>
        protected VMSaleOrderItemProfitMarginSold()
        {

        }

        public VMSaleOrderItemProfitMarginSold(VMProfitMarginDefinition _ProfitMarginDefinition)
        {
            this.ProfitMarginDefinition = _ProfitMarginDefinition;
        }

        public override string ToString()
        {
            if (ProfitMarginDefinition != null)
            {
                return string.Format("Name={0}, Type={1}, Amount Or Percent = {2}", ProfitMarginDefinition.ProfitMarginDefinitionName,
                    ProfitMarginDefinition.ProfitMarginTypeName,
                    ProfitMarginDefinition.ProfitMarginAmountOrPercent);
            }
            return base.ToString();
        }
    }
}
