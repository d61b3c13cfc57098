/*
 * Two flat records for purchase order lines. The base class carries the line's keys, item
 * identity, per-unit price breakdown, quantities, line totals, stock figures and descriptive
 * attributes as independent settable properties. The derived class adds a search type, an attached
 * item object and a list of applied tax rules that the constructor creates empty. No member
 * computes one value from another, so whoever fills these objects keeps them consistent.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
    using System;
    using System.Collections.Generic;

    public class VMPurchaseOrderItems : ViewModelBase
    {
        /// <summary>
        /// Both keys are strings; PurchaseOrderIdFK links the line to its order record.
        /// </summary>
        public string PurchaseOrderItemIdPK { get; set; }
        public string PurchaseOrderIdFK { get; set; }

        /// <summary>
        /// SerialNumber is an int and is separate from the string properties SerialNumber1 to
        /// SerialNumber3 further down.
        /// </summary>
        public int SerialNumber { get; set; }

        //--------Item & Variant--------------------
        public string ItemIdFK { get; set; }
        public string ItemCode { get; set; }

        public string InternationalItemCode { get; set; }
        public string InternalItemCode { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// EditedPricePerUnit sits beside PricePerUnit and nothing here copies one into the other.
        /// </summary>
        public decimal EditedPricePerUnit { get; set; }

        /// <summary>
        /// The per-unit breakdown fields are separate decimals; for example, setting PricePerUnit
        /// to 10 and PriceDiscountAmount to 1 does not change PriceTaxableAmount or
        /// PriceNetPerUnit.
        /// </summary>
        public decimal PricePerUnit { get; set; }
        public decimal PriceDiscountAmount { get; set; }
        public decimal PriceTaxableAmount { get; set; }
        public decimal PriceTaxAmount { get; set; }
        public decimal PriceNetPerUnit { get; set; }

        /// <summary>
        /// Purchased, GRN, over and short quantities all default to 0 and nothing here relates them
        /// to each other.
        /// </summary>
        public decimal PurchasedQuantity { get; set; }
        public decimal GRNQuantity { get; set; }
        public decimal OverQuantity { get; set; }
        public decimal ShortQuantity { get; set; }

        /// <summary>
        /// ExpiryDate is nullable, so a line without a date keeps null instead of a default date.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        public decimal ItemSubTotal { get; set; }

        public decimal ItemTotalDiscount { get; set; }
        public decimal ItemTaxableSubTotal { get; set; }
        public decimal ItemTotalTax { get; set; }
        public decimal ItemTotal { get; set; }
        public string Reserved { get; set; }

        public decimal StockInShop { get; set; }
        public decimal StockInStoreroom { get; set; }

        /// <summary>
        /// PriceInclusiveTaxes (int) and IsPriceInclusiveTaxes (bool) are stored independently, and
        /// setting one does not set the other.
        /// </summary>
        public int PriceInclusiveTaxes { get; set; }
        public bool IsPriceInclusiveTaxes { get; set; }

        public string ItemDescription { get; set; }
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
        /// IsVariant is a nullable int, so null is distinct from 0.
        /// </summary>
        public int? IsVariant { get; set; }
        public string SKU { get; set; }
        public string CommonSKU { get; set; }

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
        //------------------------------------------
        public string BaseItemIdFK { get; set; }
        public decimal BaseItemQuantity { get; set; }
        public string BaseItemName { get; set; }
        public string BaseItemName2 { get; set; }
        //------------------------------------------

        public VMPurchaseOrderItems()
        {
        }

    }


    /// <summary>
    /// Extends the purchase line with SearchAsType, an attached item object that stays null until
    /// assigned, and a list of applied tax rules.
    /// </summary>
    public class VMPurchaseOrderItemsPurchased : VMPurchaseOrderItems
    {
        public string SearchAsType { get; set; }

        public VMItem Item { get; set; }
        public List<VMTaxDefinitionPurchased> AppliedTaxRuleList { get; set; }

        public VMPurchaseOrderItemsPurchased()
        {
            // The list is created here so callers can add rules without a null check.
            AppliedTaxRuleList = new List<VMTaxDefinitionPurchased>();
        }

    }

}
