/*
 * Pairs one discount definition with a unit amount and a total amount that some caller calculates.
 * ToString gives a short readable summary. The quoted subclass holds the same data and formats it
 * in the same way.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMDiscountDefinitionSold
    {
        public VMDiscountDefinitions DiscountDefinition { get; set; }
        public decimal UnitDiscountAmountCalculated { get; set; }
        public decimal TotalDiscountAmountCalculated { get; set; }
        /// <summary>
        /// Protected so that only subclasses can build an instance without a definition;
        /// DiscountDefinition then stays null.
        /// </summary>
        protected VMDiscountDefinitionSold() { }
        /// <summary>
        /// The argument is not checked, so null is stored as is, and ToString then falls back to
        /// the base form.
        /// </summary>
        public VMDiscountDefinitionSold(VMDiscountDefinitions _DiscountDefinitions)
        {
            DiscountDefinition = _DiscountDefinitions;
        }

        public override string ToString()
        {
            if (DiscountDefinition != null)
            {
                // For a definition named "Summer" of type "Percent" with value 10, this gives
                // "Name=Summer, Type=Percent, Amount Or Percent = 10".
                return string.Format("Name={0}, Type={1}, Amount Or Percent = {2}", DiscountDefinition.DiscountDefinitionName, DiscountDefinition.DiscountTypeName, DiscountDefinition.DiscountAmountOrPercent);
            }
            else
            {
                // With no definition, object.ToString returns the full name of the runtime type.
                return base.ToString();
            }
        }
    }

    public class VMDiscountDefinitionQuoted : VMDiscountDefinitionSold
    {
        protected VMDiscountDefinitionQuoted() { }
        public VMDiscountDefinitionQuoted(VMDiscountDefinitions _DiscountDefinitions) : base(_DiscountDefinitions)
        {
        }
        public override string ToString()
        {
            if (DiscountDefinition != null)
            {
                return string.Format("Name={0}, Type={1}, Amount Or Percent = {2}", DiscountDefinition.DiscountDefinitionName, DiscountDefinition.DiscountTypeName, DiscountDefinition.DiscountAmountOrPercent);
            }
            else
            {
                // This calls the parent override, which also sees DiscountDefinition as null and
                // falls through to object.ToString, yielding this subclass's full type name.
                return base.ToString();
            }
        }
    }

}
