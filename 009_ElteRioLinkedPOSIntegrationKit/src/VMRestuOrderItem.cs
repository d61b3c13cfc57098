/*
 * A flat record for one sold order line and a derived class that adds an attached item object and
 * lists of applied discount and tax rules. The base class holds the line's keys, item codes, cost
 * and price breakdowns, quantities, totals, culture codes, notes, audit fields and concurrency
 * fields. Its constructor gives every new instance a fresh id and an empty modifier list, and the
 * derived constructor creates its two rule lists empty. No member derives one figure from another.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class VMRestuOrderItem : ViewModelBase
    {
        /// <summary>
        /// The constructor creates ItemModifiers, so callers can add modifiers without a null
        /// check.
        /// </summary>
        public List<VMRestuOrderItemModifierSold> ItemModifiers { get; set; }

        /// <summary>
        /// These ids are capped at 36 characters, which matches the length of the GUID string the
        /// constructor produces.
        /// </summary>
        [MaxLength(36)]
        public string RestuOrderItemIdPK { get; set; }
        [MaxLength(36)]
        public string RestuOrderIdFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public string WeighingScaleBarCode { get; set; }
        public string ItemCode { get; set; }
        public string ExternalItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemAdditionalInfo { get; set; }
        public int SeatNumber { get; set; }
        public int SerialNumber { get; set; }
        public int IsServed { get; set; }
        /// <summary>
        /// The average cost breakdown is kept apart from the price breakdown below and nothing here
        /// relates the two.
        /// </summary>
        public decimal AverageCostPerUnit { get; set; }
        public decimal AverageCostDiscountPerUnit { get; set; }
        public decimal AverageCostTaxablePerUnit { get; set; }
        public decimal AverageCostTaxPerUnit { get; set; }
        public decimal AverageNetCostPerUnit { get; set; }
        /// <summary>
        /// The default or modified price, the configured price, the edited price and the int
        /// IsCustomPrice flag are stored independently, and nothing here chooses which one becomes
        /// PricePerUnit.
        /// </summary>
        public decimal PricePerUnitDefaultOrModified { get; set; }
        public decimal ConfiguredPricePerUnit { get; set; }
        public decimal EditedPricePerUnit { get; set; }
        public int IsCustomPrice { get; set; }
        public decimal PricePerUnit { get; set; }
        /// <summary>
        /// Rates and amounts are both stored; for example, a PriceDiscountRate of 10 with a
        /// PricePerUnit of 50 does not set PriceDiscountAmount to 5.
        /// </summary>
        public decimal PriceDiscountRate { get; set; }
        public decimal PriceDiscountAmount { get; set; }
        public decimal PriceTaxableAmount { get; set; }
        public decimal PriceTaxRate { get; set; }
        public decimal PriceTaxAmount { get; set; }
        public decimal PriceNetPerUnit { get; set; }
        public decimal QuantitySold { get; set; }
        public string BaseItemIdFK { get; set; }
        /// <summary>
        /// BaseItemQuantitySold is a separate decimal from QuantitySold and is not computed from
        /// it.
        /// </summary>
        public decimal BaseItemQuantitySold { get; set; }
        public decimal ItemCostTotal { get; set; }
        public decimal ItemSubTotal { get; set; }
        public decimal ItemTotalDiscount { get; set; }
        public decimal ItemTaxableSubTotal { get; set; }
        public decimal ItemTotalTax { get; set; }
        public decimal ItemTotal { get; set; }
        public decimal AverageItemTotalCost { get; set; }
        public decimal AverageItemTotalCostDiscount { get; set; }
        public decimal AverageItemTotalCostTaxable { get; set; }
        public decimal AverageItemTotalCostTax { get; set; }
        public decimal AverageItemTotalNetCost { get; set; }

        public int? HasCustomizedDiscountRules { get; set; }
        public int? HasCustomizedOrderTaxRules { get; set; }
        public int? ItemSpecialSaleType { get; set; }
        /// <summary>
        /// The two culture codes are capped at 8 characters.
        /// </summary>
        [MaxLength(8)]
        public string SupplierLangCultureISOFK { get; set; }
        [MaxLength(8)]
        public string MyLangCultureISOFK { get; set; }
        /// <summary>
        /// Comments and PreparationInstructions are each capped at 1000 characters for code that
        /// checks annotations.
        /// </summary>
        [MaxLength(1000)]
        public string Comments { get; set; }
        [MaxLength(1000)]
        public string PreparationInstructions { get; set; }
        /// <summary>
        /// Unlike the order's CreatedDate, this one is nullable.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// This is a concurrency token for data layers that honour the annotations, so it has to
        /// come back with the value that was read.
        /// </summary>
        [Timestamp, ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        //------------------------------------

        public VMRestuOrderItem()
        {
            // Guid.ToString gives 36 characters, within the MaxLength above; every new instance
            // gets a new id, so a loader that does not set RestuOrderItemIdPK keeps a newly made
            // value instead of a stored one.
            RestuOrderItemIdPK = Guid.NewGuid().ToString();
            ItemModifiers = new List<VMRestuOrderItemModifierSold>();
        }

    }

    /// <summary>
    /// Extends the order line with an attached item object, which stays null until assigned, and
    /// per-line discount and tax rule lists.
    /// </summary>
    public class VMRestuOrderItemSold : VMRestuOrderItem
    {
        public VMItem Item { get; set; }
        public List<VMDiscountDefinitionSold> AppliedDiscountRuleList { get; set; }
        public List<VMTaxDefinitionSold> AppliedTaxRuleList { get; set; }

        public VMRestuOrderItemSold() 
        {
            // Both rule lists are created here, so callers can add rules without a null check.
            AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
        }

    }

}
