/*
 * Carries one line of a branch purchase order: the item's identity and codes, unit prices with
 * their discount and tax parts, ordered and received quantities, line totals, stock levels and a
 * long set of catalogue attributes. It only stores values, and nothing here derives a total, a
 * quantity difference or a tax figure, so the code that fills it has to keep the amounts
 * consistent. Non-nullable numbers start at zero, while ExpiryDate and IsVariant start as null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMBranchPurchaseOrderItems : ViewModelBase
    {
    
        public string PurchaseOrderItemIdPK { set; get; }
		public string PurchaseOrderIdFK { set; get; }
		/// <summary>
		/// This int is separate from the string fields SerialNumber1 to SerialNumber3 further down;
		/// setting one does not touch the others.
		/// </summary>
		public int SerialNumber { set; get; }
		public string ItemIdFK { set; get; }
        public string ItemCode { set; get; }
        public string InternationalItemCode { set; get; }
        public string InternalItemCode { set; get; }
        public string ItemName { set; get; }
        public Decimal EditedPricePerUnit { set; get; }
        public Decimal PricePerUnit { set; get; }
        public Decimal PriceDiscountAmount { set; get; }
        public Decimal PriceTaxableAmount { set; get; }
        public Decimal PriceTaxAmount { set; get; }
        public Decimal PriceNetPerUnit { set; get; }
        /// <summary>
        /// OverQuantity and ShortQuantity are not recomputed when PurchasedQuantity or GRNQuantity
        /// change, so all four must be updated together.
        /// </summary>
        public Decimal PurchasedQuantity { set; get; }
        public Decimal GRNQuantity { set; get; }
        public Decimal OverQuantity { set; get; }
        public Decimal ShortQuantity { set; get; }
        public DateTime? ExpiryDate { set; get; }
		public Decimal ItemSubTotal { set; get; }
		public Decimal ItemTotalDiscount { set; get; }
		public Decimal ItemTaxableSubTotal { set; get; }
		public Decimal ItemTotalTax { set; get; }
		public Decimal ItemTotal { set; get; }
		public string Reserved { set; get; }
		public decimal StockInShop { set; get; }
		public decimal StockInStoreroom { set; get; }
		/// <summary>
		/// PriceInclusiveTaxes (int) and IsPriceInclusiveTaxes (bool) are two separate fields with
		/// no link between them in this class.
		/// </summary>
		public int PriceInclusiveTaxes { set; get; }
		public Boolean IsPriceInclusiveTaxes { set; get; }

        /// <summary>
        /// From here down the fields describe the item itself rather than this order line; the
        /// category, brand, manufacturer and unit ids are ints, unlike the string ItemIdFK.
        /// </summary>
        public string ItemDescription { set; get; }
        public int CategoryIdFK { set; get; }
        public string CategoryName { set; get; }
        public int SubCategoryIdFK { set; get; }
        public string SubCategoryName { set; get; }
        public int BrandIdFK { set; get; }
        public string BrandName { set; get; }
        public int ManufacturerIdFK { set; get; }
        public string ManufacturerName { set; get; }
        public int UnitOfMeasureIdFK { set; get; }
        public string UnitOfMeasureName { set; get; }
        public int? IsVariant { set; get; }
        public string SKU { set; get; }
        public string CommonSKU { set; get; }
        public string ItemColor { set; get; }
        public string ItemSize { set; get; }
        public string ItemWeight { set; get; }
        public string ItemFlavor { set; get; }
        public string ItemFormula { set; get; }
        public string ItemIngredients { set; get; }
        public string ItemDesign { set; get; }
        public string ItemTaste { set; get; }
        public string ItemSmell { set; get; }
        public string ItemTexture { set; get; }
        public string ItemPackaging { set; get; }
        public string ItemRack { set; get; }
        public string ForGenderGroup { set; get; }
        public string ForAgeGroup { set; get; }
        public string ForSeason { set; get; }
        public string QualityGroup { set; get; }
        public string SerialNumber1 { set; get; }
        public string SerialNumber2 { set; get; }
        public string SerialNumber3 { set; get; }
        public string Property1 { set; get; }
        public string Property2 { set; get; }
        public string Property3 { set; get; }
        public string Property4 { set; get; }
        public string Property5 { set; get; }
        public string Property6 { set; get; }

        /// <summary>
        /// The base item values are stored as given, with no check that BaseItemIdFK matches a real
        /// item or that BaseItemQuantity is positive.
        /// </summary>
        public string BaseItemIdFK { set; get; }
        public Decimal BaseItemQuantity { set; get; }
        public string BaseItemName { set; get; }
        public string BaseItemName2 { set; get; }
    }
}
