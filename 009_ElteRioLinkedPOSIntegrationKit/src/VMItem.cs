/*
 * Carries one catalogue item as a flat set of auto-properties. These cover its classification ids
 * with copied codes and names, alternate codes, trade-specific attributes, selling limits,
 * purchase and selling prices, stock figures, audit fields and row markers. Three lists hold child
 * rows for extra codes, combo members and suppliers. ItemIdFK shares storage with ItemIdPK, and
 * IsComposedItem is derived from the base-item fields. ToString builds a short description from
 * code, name and type. No setter validates anything, so MaxLength limits apply only where a
 * validator reads the annotations.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMItem : ViewModelBase
    {

        [MaxLength(36)]
        public System.String ItemIdPK { get; set; }

        /// <summary>
        /// An alias with no storage of its own that reads and writes ItemIdPK. Setting either
        /// property changes both, so mapping by the PK name or by the FK name fills the same value.
        /// </summary>
        public System.String ItemIdFK { get { return ItemIdPK; } set { ItemIdPK = value; } }

        // SKU
        [MaxLength(100)]
        public System.String SKU { get; set; }

        public System.Int32 SequenceNumber { get; set; }
        /// <summary>
        /// Each nullable IdFK integer in this block lets the item have no department, section,
        /// category, subcategory, brand, manufacturer or unit. The Code and Name fields beside each
        /// id are separate copies that this class never refreshes, so changing an id leaves the old
        /// name in place until the caller sets it.
        /// </summary>
        public System.Int32? DepartmentIdFK { get; set; }
        public System.String DepartmentCode { get; set; }
        public System.String DepartmentName { get; set; }
        public System.Int32? SectionIdFK { get; set; }
        public System.String SectionCode { get; set; }
        public System.String SectionName { get; set; }
        public System.Int32? CategoryIdFK { get; set; }
        public System.String CategoryCode { get; set; }
        public System.String CategoryName { get; set; }
        public System.Int32? SubCategoryIdFK { get; set; }
        public System.String SubCategoryCode { get; set; }
        public System.String SubCategoryName { get; set; }
        public System.Int32? BrandIdFK { get; set; }
        public System.String BrandName { get; set; }
        public System.Int32? ManufacturerIdFK { get; set; }
        public System.String ManufacturerName { get; set; }
        public System.Int32? UnitOfMeasureIdFK { get; set; }
        public System.String UnitOfMeasureName { get; set; }

        [MaxLength(50)]
        public System.String ItemCode { get; set; }

        // CommonSKU
        [MaxLength(100)]
        public String CommonSKU { get; set; }

        [MaxLength(50)]
        public String CommonCode { get; set; }

        // ItemColor
        [MaxLength(50)]
        public String ItemColor { get; set; }
        

        [MaxLength(50)]
        public System.String InternalItemCode { get; set; }

        [MaxLength(50)]
        public System.String InternationalItemCode { get; set; }

        [MaxLength(50)]
        public System.String ExternalItemCode { get; set; }

        [MaxLength(50)]
        public System.String ItemTextId { get; set; }

        //---------- Clothing 
        [MaxLength(50)]
        public System.String ItemSize { get; set; }

        // ItemWeight
        [MaxLength(50)]
        public System.String ItemWeight { get; set; }

        //---------- Supermarket
        [MaxLength(50)]
        public System.String ItemFlavor { get; set; }

        /// <summary>
        /// Name and short name have no MaxLength, unlike the codes around them, so annotation
        /// validation puts no cap on their length.
        /// </summary>
        public System.String ItemName { get; set; }
        public System.String ItemShortName { get; set; }

        [MaxLength(100)]
        public System.String ItemDescription { get; set; }

        //---------- Pharmacy
        [MaxLength(100)]
        public System.String ItemFormula { get; set; }
        
        [MaxLength(255)]
        public System.String ItemIngredients { get; set; }

        //---------- Footwear
        [MaxLength(100)]
        public System.String ItemDesign { get; set; }

        //---------- Restuarant
        [MaxLength(50)]
        public System.String ItemTaste { get; set; }

        [MaxLength(50)]
        public System.String ItemSmell { get; set; }

        [MaxLength(50)]
        public System.String ItemTexture { get; set; }

        //---------- Perfume
        [MaxLength(100)]
        public System.String ItemPackaging { get; set; }

        //---------- Book shop
        [MaxLength(100)]
        public System.String ItemRack { get; set; }

        //---------- Cosmetics
        [MaxLength(50)]
        public System.String ForGenderGroup { get; set; }

        //---------- Supermarket
        [MaxLength(50)]
        public System.String ForAgeGroup { get; set; }

        //---------- Clothing
        [MaxLength(50)]
        public System.String ForSeason { get; set; }

        [MaxLength(50)]
        public System.String QualityGroup { get; set; }

        // IT
        [MaxLength(100)]
        public System.String SerialNumber1 { get; set; }

        [MaxLength(100)]
        public System.String SerialNumber2 { get; set; }

        [MaxLength(100)]
        public System.String SerialNumber3 { get; set; }

        [MaxLength(50)]
        public System.String Property1 { get; set; }

        [MaxLength(50)]
        public System.String Property2 { get; set; }

        [MaxLength(50)]
        public System.String Property3 { get; set; }

        [MaxLength(50)]
        public System.String Property4 { get; set; }

        [MaxLength(50)]
        public System.String Property5 { get; set; }

        [MaxLength(50)]
        public System.String Property6 { get; set; }

        /// <summary>
        /// The selling quantity limits and the default are independent decimals. Nothing here
        /// requires the minimum to be at most the maximum, or the default to lie between them.
        /// </summary>
        public System.Decimal MinimumSellingQuantity { get; set; }
        public System.Decimal MaximumSellingQuantity { get; set; }
        public System.Decimal DefaultSellingQuantity { get; set; }
        public System.Decimal Quantity { get; set; }

        // Purchase item
        public Decimal PurchasedQuantity { get; set; }
        /// <summary>
        /// Nullable, so a purchase line can leave the expiry unset, while the other purchase values
        /// fall back to 0.
        /// </summary>
        public DateTime? PurchasedExpiry { get; set; }
        public String PurchaseOrderItemIdFK { get; set; }
        /// <summary>
        /// Each step of the purchase price is stored, not computed: unit price, discount, price
        /// after discount, tax and price after tax. Nothing in this class ties them together, so
        /// whoever sets one must set the related ones to match.
        /// </summary>
        public Decimal PurchasePricePerUnit { get; set; }
        public Decimal PurchasePriceDiscountPercent { get; set; }
        public Decimal PurchasePriceDiscountAmount { get; set; }
        public Decimal PurchasePricePerUnitAfterDiscount { get; set; }
        public Decimal PurchasePriceTaxPercent { get; set; }
        public Decimal PurchasePriceTaxAmount { get; set; }
        public Decimal PurchasePriceAfterTax { get; set; }

        public decimal DefaultPurchaseQuantity { get; set; }
        /// <summary>
        /// Per-unit discount and tax, the taxable amount and the net unit price form a second set
        /// of purchase figures. Like the set above, the class does not keep them in step.
        /// </summary>
        public decimal PurchasePriceDiscountPerUnit { get; set; }
        public decimal PurchasePriceTaxPerUnit { get; set; }
        public decimal PurchasePriceTaxableAmount { get; set; }
        public decimal PurchasePriceNetPerUnit { get; set; }

        public System.Decimal SellingPricePerUnit { get; set; }
        public System.Decimal Margin { get; set; }
        public System.Decimal InStockQuantity { get; set; }
        public System.Decimal LaybyQuantity { get; set; }
        public System.Decimal LaybyShortOrOverQuantity { get; set; }
        public System.Decimal ReOrderLevel { get; set; }
        public System.Int32 ExpiryCheckDays { get; set; }
        /// <summary>
        /// These stock figures are nullable, unlike InStockQuantity and LaybyQuantity above. A
        /// reader must handle null separately from 0.
        /// </summary>
        public System.Decimal? StockReceived { get; set; }
        public System.Decimal? StockAvailable { get; set; }
        public System.Decimal? StockInShop { get; set; }
        public System.Decimal? StockInStoreroom { get; set; }
        /// <summary>
        /// A nullable integer that ToString casts to enItemType. When it is null, ToString reports
        /// ITEM.
        /// </summary>
        public System.Int32? ItemType { get; set; }

        // Composed Item
        public String BaseItemIdFK { get; set; }
        /// <summary>
        /// Together with BaseItemIdFK, this decides IsComposedItem, which needs both a non-blank
        /// base id and a quantity above zero. For example, id "X" with quantity 2 gives true. A
        /// whitespace id, or a quantity of 0, gives false.
        /// </summary>
        public Decimal BaseItemQuantity { get; set; }

        public String BaseItemName { get; set; }
        public String BaseItemName2 { get; set; }

        public System.String ImageName { get; set; }
        /// <summary>
        /// Image bytes are held inline in the object, so copying or sending the item carries the
        /// whole image with it.
        /// </summary>
        public System.Byte[] DefaultImage { get; set; }
        public System.DateTime? CreatedDate { get; set; }
        public System.Int32? CreatedBy { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
        public System.Int32? ModifiedBy { get; set; }

        [MaxLength(128)]
        public System.Byte[] RowCRC { get; set; }

        /// <summary>
        /// A single nullable byte, kept apart from the Ora_Rowscn byte array below.
        /// </summary>
        public System.Byte? RowVersion { get; set; }

        /// <summary>
        /// Timestamp and ConcurrencyCheck mark this array as the concurrency token for frameworks
        /// that honour these attributes. An update then compares it with the stored value and fails
        /// when they differ.
        /// </summary>
        [Timestamp, ConcurrencyCheck]
        public System.Byte[] Ora_Rowscn { get; set; }

        public System.Int32? SellOnline { get; set; }
        public System.Int32? OnlineStatus { get; set; }
        public System.String ItemTags { get; set; }

        // Pricing
        public Int32 PriceInclusiveTaxes { get; set; }
        public String IsPriceInclusiveSaleTaxes { get; set; }
        public String IsPriceInclusivePurchaseTaxes { get; set; }
        
        // Settings special to this item
        public Int32? IsVariant { get; set; }
        public Int32? SkipTaxRules { get; set; }
        public Int32? SkipDiscountRules { get; set; }

        /// <summary>
        /// Public fields rather than properties. Each instance starts with its own empty list, so
        /// child rows can be added straight after construction without a null check.
        /// </summary>
        public List<VMItemCode> ItemCodes = new List<VMItemCode>();
        public List<VMItemsCombo> ProductItems = new List<VMItemsCombo>();
        public List<VMItemSuppliers> ItemSuppliers = new List<VMItemSuppliers>();

        public int OfficeIdFK { get; set; }
        public String OfficeName { get; set; }
        public int StatusIdFK { get; set; }
        public String StatusName { get; set; }
        public Decimal CustomPercentDiscount { get; set; }
        public Decimal CustomFixedDiscount { get; set; }

        // Default supplier for quick purchase
        public String DefaultSupplierAccountIdFK { get; set; }
        public String DefaultSupplierAccountNumber { get; set; }
        public String DefaultSupplierAccountName { get; set; }

        // Calculated
        public Boolean IsComposedItem { get { return !string.IsNullOrWhiteSpace(BaseItemIdFK) && BaseItemQuantity > 0; } }

        /// <summary>
        /// A null code or name prints as empty text. A null ItemType prints as ITEM; otherwise the
        /// integer is cast to enItemType. A value with no matching enum member prints as its
        /// number, so 99 gives Type=99.
        /// </summary>
        public override String ToString()
        {
            return $"ItemCode={ItemCode ?? ""}, ItemName={ItemName ?? ""}, Type={(ItemType.HasValue ? ((enItemType)ItemType.Value).ToString() : enItemType.ITEM.ToString())}";
        }

    }

}
