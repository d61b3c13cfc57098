/*
 * Carries one line of a stock transfer as plain settable properties. It holds the transfer keys,
 * per-unit prices and line totals, then the stock, office, source and account values the line
 * refers to, then the item's descriptive text. The length limits are only DataAnnotations
 * attributes, so they take effect where a consumer validates or maps them, not when a property is
 * assigned. Its only behaviour is ToString, which builds a one-line summary from the item text and
 * the transferred quantity.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemStockTransferDetails : ViewModelBase
    {
        /// <summary>
        /// [Key] marks the detail id as the record key for consumers that read DataAnnotations. The
        /// 36-character limit matches the length of a Guid in its default hyphenated text form.
        /// </summary>
        [Key]
        [MaxLength(36)]
        public string ItemStockTransferDetailIdPK { get; set; }
        /// <summary>
        /// ItemStockTransferIdFK names a transfer header; VMItemStockTransfers has a matching
        /// ItemStockTransferIdPK and keeps its lines in a list.
        /// </summary>
        [MaxLength(36)]
        public string ItemStockTransferIdFK { get; set; }
        [MaxLength(50)]
        public string PurchaseOrderReferenceNumber { get; set; }
        [MaxLength(36)]
        public string ItemStockIdFK { get; set; }
        /// <summary>
        /// SerialNumber is an int and stays apart from the free-text SerialNumber1 to SerialNumber3
        /// further down.
        /// </summary>
        public int SerialNumber { get; set; }
        /// <summary>
        /// The Price group is per unit, while the group from ItemSubTotal to ItemTotal holds line
        /// totals. No property here is computed from another, so whoever fills the object must keep
        /// them consistent.
        /// </summary>
        public decimal PricePerUnit { get; set; }
        public decimal PriceDiscountAmount { get; set; }
        public decimal PriceTaxableAmount { get; set; }
        public decimal PriceTaxAmount { get; set; }
        public decimal PriceNetPerUnit { get; set; }
        public decimal SellingPricePerUnit { get; set; }
        /// <summary>
        /// ToString formats StockTransferred as the quantity. StockReceived below is nullable, so a
        /// line can carry a transferred quantity while the received one is still null.
        /// </summary>
        public decimal StockTransferred { get; set; }
        public decimal ItemSubTotal { get; set; }
        public decimal ItemTotalDiscount { get; set; }
        public decimal ItemTaxableSubTotal { get; set; }
        public decimal ItemTotalTax { get; set; }
        public decimal ItemTotal { get; set; }
        [MaxLength(100)]
        public string StockTransferComments { get; set; }
        /// <summary>
        /// From here the fields carry the stock record and its office, source and account.
        /// ItemStockIdPK has no length limit, although ItemStockIdFK above is capped at 36.
        /// </summary>
        public string ItemStockIdPK { get; set; }
        public long SequenceNumber { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int StockSourceTypeIdFK { get; set; }
        public string StockSourceIdFK { get; set; }
        public string StockSourceName { get; set; }
        public string StockReferenceNumber { get; set; }
        public string AccountIdPK { get; set; }
        public long RegistrationNumber { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public decimal CostPerUnit { get; set; }
        public decimal CostDiscountPerUnit { get; set; }
        public decimal CostTaxablePerUnit { get; set; }
        public decimal CostTaxPerUnit { get; set; }
        public decimal CostNetPerUnit { get; set; }
        public decimal? StockReceived { get; set; }
        public string BatchInformation { get; set; }
        public DateTime? ManufacturingDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public decimal? StockAvailable { get; set; }
        public decimal? StockInShop { get; set; }
        public decimal? StockInStoreroom { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// MaxLength(128) on a byte array limits its element count, not a string length. No code
        /// here reads RowCRC, RowVersion or Ora_Rowscn.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        public byte[] Ora_Rowscn { get; set; }

        //ItemId text attributes
        public string ItemCode { get; set; }
        public string InternationalItemCode { get; set; }
        public string InternalItemCode { get; set; }
        public string ItemTextId { get; set; }
        public string ItemName { get; set; }
        public string CategoryName { get; set; }
        public string SubCategoryName { get; set; }
        public string BrandName { get; set; }
        public string ManufacturerName { get; set; }
        public string UnitOfMeasureName { get; set; }
        public string ItemDescription { get; set; }
        public string ItemTags { get; set; }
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

        /// <summary>
        /// Each null text field is turned into an empty string. The quantity goes through
        /// CFormatHelper.FormatNumber with the locale's digits-after-decimal setting for
        /// quantities. For example, ItemCode "A1", ItemName "Tea" and a null color and size give
        /// "Code=A1, Name=Tea, Color=, Size=, Quantity=" followed by the formatted
        /// StockTransferred.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Code={0}, Name={1}, Color={2}, Size={3}, Quantity={4}",
                ItemCode ?? "",
                ItemName ?? "",
                ItemColor ?? "",
                ItemSize ?? "",
                CFormatHelper.FormatNumber(StockTransferred, CLocale.DigitsAfterDecimalInQuantity)
                );
        }

    }
}
