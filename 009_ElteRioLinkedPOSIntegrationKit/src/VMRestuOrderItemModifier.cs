/*
 * Holds one modifier linked to an order item through RestuOrderItemIdFK. It carries the modifier's
 * own item identity, prices, costs, quantities, totals, culture codes, row-tracking values and the
 * item's descriptive attributes. The constructor gives each new instance a fresh Guid key;
 * everything else is plain settable data with no calculation, so the caller must fill prices,
 * discounts, taxes and totals consistently. VMRestuOrderItemModifierSold extends it with applied
 * rule lists and the full item.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderItemModifier : ViewModelBase
    {
        /// <summary>
        /// Guid.NewGuid().ToString() yields 36 characters, exactly the MaxLength on
        /// RestuOrderItemModifierIdPK. A new modifier therefore has a unique key before any other
        /// property is set, and assigning the property later replaces it.
        /// </summary>
        public VMRestuOrderItemModifier()
        {
            RestuOrderItemModifierIdPK = Guid.NewGuid().ToString();
        }
        [MaxLength(36)]
        public string RestuOrderItemModifierIdPK { get; set; }

        [MaxLength(36)]
        public string RestuOrderItemIdFK { get; set; }

        //0 Normal
        //1 Included
        //2 Extra
        public int ModifierType { get; set; }

        public string WeighingScaleBarCode { get; set; }

        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public string ItemCode { get; set; }
        public string InternationalItemCode { get; set; }
        public string InternalItemCode { get; set; }
        public string ExternalItemCode { get; set; }
        public string ItemTextId { get; set; }
        public string ItemName { get; set; }
        public string ItemName2 { get; set; }
        public string ItemShortName { get; set; }
        public string ItemShortName2 { get; set; }
        public string ItemDescription { get; set; }
        public string ItemAdditionalInfo { get; set; }
        public int SequenceNumber { get; set; }

        /// <summary>
        /// The average cost group mirrors the price group below, split into base, discount,
        /// taxable, tax and net per unit. No code here computes one of them from another.
        /// </summary>
        public decimal AverageCostPerUnit { get; set; }
        public decimal AverageCostDiscountPerUnit { get; set; }
        public decimal AverageCostTaxablePerUnit { get; set; }
        public decimal AverageCostTaxPerUnit { get; set; }
        public decimal AverageNetCostPerUnit { get; set; }

        /// <summary>
        /// Database configured prices PricePerUnit after discount and tax
        /// </summary>
        public decimal ConfiguredPricePerUnit { get; set; }
        /// <summary>
        /// Set when user manually modifies (increases or decreases) price after inclusion of discounts and taxes
        /// </summary>
        public decimal EditedPricePerUnit { get; set; }
        /// <summary>
        /// It indicates that user modified price of this item manually after cofigured price (database price). Value is 1 if modified otherwise 0.
        /// </summary>
        public int IsCustomPrice { get; set; }


        public decimal PricePerUnit { get; set; }


        //PriceDiscountPerUnit
        public decimal PriceDiscountRate { get; set; }
        /// <summary>
        /// Discount and tax each have a rate and an amount, and both are stored. Nothing here
        /// derives the amount from the rate, so both must be set together.
        /// </summary>
        public decimal PriceDiscountAmount { get; set; }

        //PriceTaxablePerUnit
        public decimal PriceTaxableAmount { get; set; }

        //PriceTaxPerUnit
        public decimal PriceTaxRate { get; set; }
        public decimal PriceTaxAmount { get; set; }

        // This is required to show tax inclusive price
        public decimal PriceNetPerUnit { get; set; }

        /// <summary>
        /// The purchase price keeps its discount and tax only as percents, with no amount fields,
        /// and is not linked to the average cost fields.
        /// </summary>
        public decimal PurchasePricePerUnit { get; set; }
        public decimal PurchasePriceDiscountPercent { get; set; }
        public decimal PurchasePriceTaxPercent { get; set; }


        //0 - Tax Exclusive
        //1 - Tax Inclusive
        public int PriceInclusiveTaxes { get; set; }
        /// <summary>
        /// SkipTaxRules and SkipDiscountRules are nullable ints, so they accept null as well as any
        /// number. PriceInclusiveTaxes above is non-nullable and defaults to 0.
        /// </summary>
        public int? SkipTaxRules { get; set; }
        public int? SkipDiscountRules { get; set; }


        /// <summary>
        /// PricePerUnit, SellingPricePerUnit and PricePerUnitDefaultOrModified are separate values.
        /// Nothing here chooses among them or ties them to IsCustomPrice.
        /// </summary>
        public decimal SellingPricePerUnit { get; set; }
        public decimal PricePerUnitDefaultOrModified { get; set; }


        /// <summary>
        /// QuantitySold is the modifier's own quantity. BaseItemIdFK and BaseItemQuantitySold carry
        /// a second item and quantity beside it, with no conversion between them here.
        /// </summary>
        public decimal QuantitySold { get; set; }
        
        public string BaseItemIdFK { get; set; }
        public decimal BaseItemQuantitySold { get; set; }
        /// <summary>
        /// ItemCostTotal and the line totals through ItemTotal are separate from the Average total
        /// costs below. None of them is computed in this class.
        /// </summary>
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

        /// <summary>
        /// The HasCustomized flags and ItemSpecialSaleType are nullable ints with no enum, so null
        /// and any integer are accepted.
        /// </summary>
        public int? HasCustomizedDiscountRules { get; set; }

        public int? HasCustomizedOrderTaxRules { get; set; }

        public int? ItemSpecialSaleType { get; set; }


        /// <summary>
        /// Its for data exchange. How supplier sees the item under current POS culture
        /// </summary>
        [MaxLength(8)]
        public string SupplierLangCultureISOFK { get; set; }
        /// <summary>
        /// Its for data exchange. How current POS sees the item. It converts VMBaseItemStock.SupplierLangCultureISOFK to its own culture
        /// </summary>
        [MaxLength(8)]
        public string MyLangCultureISOFK { get; set; }
        /// <summary>
        /// Comments and PreparationInstructions share a 1000-character limit, which applies only
        /// where DataAnnotations are validated.
        /// </summary>
        [MaxLength(1000)]
        public string Comments { get; set; }
        [MaxLength(1000)]
        public string PreparationInstructions { get; set; }

        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// RowCRC is capped at 128 bytes, while RowVersion is a single nullable byte.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Timestamp and ConcurrencyCheck mark Ora_Rowscn as a concurrency token for a mapper that
        /// reads these attributes, such as Entity Framework.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }


        /// <summary>
        /// The department and section ids are nullable. The category, subcategory, brand,
        /// manufacturer and unit of measure ids are plain ints, so they default to 0 when not set.
        /// </summary>
        public int? DepartmentIdFK { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }

        public int? SectionIdFK { get; set; }
        public string SectionCode { get; set; }
        public string SectionName { get; set; }

        public int CategoryIdFK { get; set; }
        public string CategoryName { get; set; }
        public int SubCategoryIdFK { get; set; }
        public string SubCategoryName { get; set; }
        public int BrandIdFK { get; set; }
        public string BrandName { get; set; }
        public int ManufacturerIdFK { get; set; }
        public string ManufacturerName { get; set; }
        public int UnitOfMeasureIdFK { get; set; }
        public string UnitOfMeasureName { get; set; }


        /// <summary>
        /// IsVariant and ItemType are nullable ints. The attributes below, through Property6 and
        /// ItemTags, are free text with no length limits.
        /// </summary>
        public int? IsVariant { get; set; }
        public string SKU { get; set; }
        public string CommonSKU { get; set; }
        public int? ItemType { get; set; }
        public string ItemColor { get; set; }
        public string ItemSize { get; set; }
        public string ItemWeight { get; set; }
        public string ItemFlavor { get; set; }
        public string ItemFormula { get; set; }
        public string ItemIngredients { get; set; }
        public string ItemDesign { get; set; }
        public string ItemTaste { get; set; }
        public string ItemSmell { get; set; }
        public string ItemTexture { get; set; }
        public string ItemPackaging { get; set; }
        public string ItemRack { get; set; }
        public string ForGenderGroup { get; set; }
        public string ForAgeGroup { get; set; }
        public string ForSeason { get; set; }
        public string QualityGroup { get; set; }
        public string SerialNumber1 { get; set; }
        public string SerialNumber2 { get; set; }
        public string SerialNumber3 { get; set; }
        public string Property1 { get; set; }
        public string Property2 { get; set; }
        public string Property3 { get; set; }
        public string Property4 { get; set; }
        public string Property5 { get; set; }
        public string Property6 { get; set; }
        public string ItemTags { get; set; }
    }
}
