/*
 * A flat persistence model for one sale order item, where each property maps to a column of the
 * SaleOrderItems table through the attributes from ElteRio.DbClient on the class and its members.
 * The class derives from DAOBase and holds no logic of its own, so every value is a plain
 * auto-property that whatever reads or writes the row must fill and keep consistent. String keys
 * are sized for GUID text, while most lookup keys are nullable ints. The class is declared
 * partial, so other declarations of it can add members without editing this list.
 */
using System;
using System.Data;
using ElteRio.DbClient;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("SaleOrderItems")]
    public partial class SaleOrderItems : DAOBase
    {
        /// <summary>
        /// The only member flagged IsPrimaryKey; MaxLength 36 is exactly the length of a GUID in
        /// its hyphenated text form (32 hex digits plus 4 hyphens), and the GUID-specific attribute
        /// marks how the value is mapped.
        /// </summary>
        [Key]
		[MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderItemIdPK { get; set; }
		/// <summary>
		/// Carries only a length limit of 36, the same GUID text size as the other string keys, and
		/// no DataMember attribute, unlike most neighbouring properties.
		/// </summary>
		[MaxLength(36)]
        public string ExchangeOfSaleOrderItemIdFK { get; set; }
		/// <summary>
		/// Held as an int rather than a bool, and nothing in this class limits it to 0 or 1; as a
		/// non-nullable int it reads 0 until set.
		/// </summary>
		[DataMember(IsNullable = true)]
        public int IsExchangedItem { get; set; }
		[MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string SaleOrderIdFK { get; set; }
		[MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }
		/// <summary>
		/// Non-nullable int, so an unset item reports 0 here.
		/// </summary>
		[DataMember(IsNullable = true)]
        public int SequenceNumber { get; set; }
		/// <summary>
		/// For these text columns DbSize repeats MaxLength (50 here), so a change to one limit
		/// should be mirrored in the other to keep validation and column size in step.
		/// </summary>
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string InternationalItemCode { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string InternalItemCode { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ExternalItemCode { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemTextId { get; set; }
		/// <summary>
		/// Both name columns allow 300 characters, six times the 50 allowed for the short names
		/// further down.
		/// </summary>
		[MaxLength(300)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }
		[MaxLength(300)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 300, IsNullable = true)]
        public string ItemName2 { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemShortName { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemShortName2 { get; set; }
		[MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string ItemDescription { get; set; }
		/// <summary>
		/// Department, section, category, subcategory, brand, manufacturer and unit keys are
		/// nullable ints, unlike the GUID-string item and order keys, so a null here means no link
		/// rather than 0.
		/// </summary>
		[DataMember(IsNullable = true)]
        public int? DepartmentIdFK { get; set; }
		/// <summary>
		/// Marked IsColumn = true with no DbType or DbSize, so its column type comes from whatever
		/// default the mapping applies to strings; only MaxLength 16 bounds it here.
		/// </summary>
		[MaxLength(16)]
        [DataMember(IsColumn = true)]
        public string DepartmentCode { get; set; }
		[MaxLength(100)]
        [DataMember(IsColumn = true)]
        public string DepartmentName { get; set; }
		[DataMember(IsNullable = true)]
        public int? SectionIdFK { get; set; }
		[MaxLength(16)]
        [DataMember(IsColumn = true)]
        public string SectionCode { get; set; }
		[MaxLength(100)]
        [DataMember(IsColumn = true)]
        public string SectionName { get; set; }
		[DataMember(IsNullable = true)]
        public int? CategoryIdFK { get; set; }
		[MaxLength(16)]
        [DataMember(IsColumn = true)]
        public string CategoryCode { get; set; }
		[MaxLength(100)]
        [DataMember(IsColumn = true)]
        public string CategoryName { get; set; }
		[DataMember(IsNullable = true)]
        public int? SubCategoryIdFK { get; set; }
		[MaxLength(16)]
        [DataMember(IsColumn = true)]
        public string SubCategoryCode { get; set; }
		[MaxLength(100)]
        [DataMember(IsColumn = true)]
        public string SubCategoryName { get; set; }
		[DataMember(IsNullable = true)]
        public int? BrandIdFK { get; set; }
		[MaxLength(100)]
        [DataMember(IsColumn = true)]
        public string BrandName { get; set; }
		[DataMember(IsNullable = true)]
        public int? ManufacturerIdFK { get; set; }
		[MaxLength(100)]
        [DataMember(IsColumn = true)]
        public string ManufacturerName { get; set; }
		[DataMember(IsNullable = true)]
        public int? UnitOfMeasureIdFK { get; set; }
		[MaxLength(100)]
        [DataMember(IsColumn = true)]
        public string UnitOfMeasureName { get; set; }
		/// <summary>
		/// Has a MaxLength of 50 but no DataMember attribute, so how it is mapped depends on how
		/// the library treats unattributed properties.
		/// </summary>
		[MaxLength(50)]
        public string WeighingScaleBarCode { get; set; }
		[MaxLength(500)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 500, IsNullable = true)]
        public string ItemAdditionalInfo { get; set; }
		/// <summary>
		/// An int, unlike SerialNumber1 to SerialNumber3 below, which are free text of up to 100
		/// characters each.
		/// </summary>
		[DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }
		/// <summary>
		/// Purchase price, discount and tax percent are independent decimals; nothing here derives
		/// one from another.
		/// </summary>
		[DataMember(IsNullable = true)]
        public decimal PurchasePricePerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal PurchasePriceDiscountPercent { get; set; }
		[DataMember(IsNullable = true)]
        public decimal PurchasePriceTaxPercent { get; set; }
		/// <summary>
		/// Stored as an int flag, not a bool; any value an int can hold is accepted by this class.
		/// </summary>
		[DataMember(IsNullable = true)]
        public int PriceInclusiveTaxes { get; set; }
		/// <summary>
		/// Nullable, so a null is distinct from an explicit 0 for the skip-tax and skip-discount
		/// settings.
		/// </summary>
		[DataMember(IsNullable = true)]
        public int? SkipTaxRules { get; set; }
		[DataMember(IsNullable = true)]
        public int? SkipDiscountRules { get; set; }
		[DataMember(IsNullable = true)]
        public decimal SellingPricePerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageCostPerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageCostDiscountPerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageCostTaxablePerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageCostTaxPerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageNetCostPerUnit { get; set; }
		/// <summary>
		/// This group of unit prices, discount, taxable and tax amounts is set separately; a caller
		/// that edits, for example, PricePerUnit must update PriceNetPerUnit and the related
		/// amounts itself.
		/// </summary>
		[DataMember(IsNullable = true)]
        public decimal PricePerUnitDefaultOrModified { get; set; }
		[DataMember(IsNullable = true)]
        public decimal ConfiguredPricePerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal EditedPricePerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal PricePerUnit { get; set; }
		[DataMember(IsNullable = true)]
        public decimal PriceDiscountAmount { get; set; }
		[DataMember(IsNullable = true)]
        public decimal PriceTaxableAmount { get; set; }
		[DataMember(IsNullable = true)]
        public decimal PriceTaxAmount { get; set; }
		[DataMember(IsNullable = true)]
        public decimal PriceNetPerUnit { get; set; }
		/// <summary>
		/// A decimal, so fractional quantities such as 1.5 fit as well as whole counts.
		/// </summary>
		[DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }
		/// <summary>
		/// Another GUID-sized key, paired with BaseItemQuantitySold as a second decimal quantity.
		/// </summary>
		[MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string BaseItemIdFK { get; set; }
		[DataMember(IsNullable = true)]
        public decimal BaseItemQuantitySold { get; set; }
		/// <summary>
		/// Line totals are stored values, not computed properties; ItemTotal does not change when
		/// ItemSubTotal or ItemTotalTax is changed.
		/// </summary>
		[DataMember(IsNullable = true)]
        public decimal ItemSubTotal { get; set; }
		[DataMember(IsNullable = true)]
        public decimal ItemTotalDiscount { get; set; }
		[DataMember(IsNullable = true)]
        public decimal ItemTaxableSubTotal { get; set; }
		[DataMember(IsNullable = true)]
        public decimal ItemTotalTax { get; set; }
		[DataMember(IsNullable = true)]
        public decimal ItemTotal { get; set; }
		/// <summary>
		/// Average-cost line totals mirror the per-unit average cost fields above and are likewise
		/// set only from outside this class.
		/// </summary>
		[DataMember(IsNullable = true)]
        public decimal AverageItemTotalCost { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageItemTotalCostDiscount { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageItemTotalCostTaxable { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageItemTotalCostTax { get; set; }
		[DataMember(IsNullable = true)]
        public decimal AverageItemTotalNetCost { get; set; }
		[DataMember(IsNullable = true)]
        public int? HasCustomizedDiscountRules { get; set; }
		[DataMember(IsNullable = true)]
        public int? HasCustomizedOrderTaxRules { get; set; }
		[DataMember(IsNullable = true)]
        public int? ItemSpecialSaleType { get; set; }
		/// <summary>
		/// Both culture keys use the fixed-width Char type with size 8, unlike the NVarChar text
		/// columns elsewhere.
		/// </summary>
		[MaxLength(8)]
        [DataMember(DbType = enDbDataType.Char, DbSize = 8, IsNullable = true)]
        public string SupplierLangCultureISOFK { get; set; }
		[MaxLength(8)]
        [DataMember(DbType = enDbDataType.Char, DbSize = 8, IsNullable = true)]
        public string MyLangCultureISOFK { get; set; }
		[MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }
		[MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string PreparationInstructions { get; set; }
		/// <summary>
		/// Audit fields: dates and user ids are nullable, and the names are kept as text of up to
		/// 255 characters next to the ids.
		/// </summary>
		[DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
		[DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }
		[MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string CreatedByName { get; set; }
		[DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
		[DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }
		[MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ModifiedByName { get; set; }
		/// <summary>
		/// Nullable int flag; null and 0 are separate states as far as this class is concerned.
		/// </summary>
		[DataMember(IsNullable = true)]
        public int? IsVariant { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SKU { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string CommonSKU { get; set; }
		[DataMember(IsNullable = true)]
        public int? ItemType { get; set; }
		/// <summary>
		/// Marked IsColumn = false and IgnoreCRUD, so it is not described as a table column and can
		/// carry a value that is not read from or written to the row.
		/// </summary>
		[IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CommonCode { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemColor { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemSize { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemWeight { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemFlavor { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemFormula { get; set; }
		[MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ItemIngredients { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemDesign { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemTaste { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemSmell { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemTexture { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemPackaging { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemRack { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ForGenderGroup { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ForAgeGroup { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ForSeason { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string QualityGroup { get; set; }
		/// <summary>
		/// Three free-text serial slots of 100 characters each, separate from the int SerialNumber
		/// field.
		/// </summary>
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber1 { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber2 { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber3 { get; set; }
		/// <summary>
		/// Six generic text slots of 50 characters each with no meaning fixed by this class.
		/// </summary>
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property1 { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property2 { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property3 { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property4 { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property5 { get; set; }
		[MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property6 { get; set; }
		[MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemTags { get; set; }
		/// <summary>
		/// Binary column of size 128, held as a byte array that may be null.
		/// </summary>
		[MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
		/// <summary>
		/// A nullable single byte, distinct from the Ora_Rowscn array below.
		/// </summary>
		[DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
		/// <summary>
		/// The only member marked both Timestamp and ConcurrencyCheck, with the RowVersion database
		/// type.
		/// </summary>
		[Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.RowVersion, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
		/// <summary>
		/// Like CommonCode, flagged IsColumn = false and IgnoreCRUD, so image bytes placed here are
		/// not described as a column of this table.
		/// </summary>
		[IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] DefaultImage { get; set; }
    }
}
