/*
 * Maps one row of the RestuOrderItemModifiers table to a DAOBase entity whose attributes describe
 * each column's database type, size and nullability. The properties carry identifiers, item codes
 * and names, cost and price amounts per unit and per line, tax and discount switches, audit and
 * concurrency columns, classification keys and free-text item attributes. Properties marked
 * IsColumn = false with IgnoreCRUD hold department, section, category and similar names beside
 * their numeric keys without being declared as table columns. Values only pass through the
 * properties; no member computes or checks one value against another.
 */
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The Table attribute binds the class to the RestuOrderItemModifiers table, and DataContract
    /// marks it for data-contract handling; both the CRUD metadata and the serialized shape come
    /// from the member attributes below.
    /// </summary>
    [DataContract]
    [Table("RestuOrderItemModifiers")]
    public class RestuOrderItemModifiers : DAOBase
    {
        /// <summary>
        /// The primary key is text of at most 36 characters, the length of a GUID in hyphenated
        /// form (32 hex digits plus 4 hyphens); DataMemberGuid with IsPrimaryKey tells the mapping
        /// layer to treat it as the GUID key.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string RestuOrderItemModifierIdPK { get; set; }

        /// <summary>
        /// Reference to the owning order item, also held as 36-character GUID text; IsNullable lets
        /// a modifier row be stored without it.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RestuOrderItemIdFK { get; set; }

        /// <summary>
        /// GUID text of the item this modifier stands for, nullable like the other GUID references.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Declared nullable in the mapping, but the CLR type is a plain int, so an unset value
        /// reads as 0 on the object.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int ModifierType { get; set; }

        /// <summary>
        /// Carries a length limit of 50 but, unlike its neighbours, no DataMember attribute with a
        /// database type or size.
        /// </summary>
        [MaxLength(50)]
        public string WeighingScaleBarCode { get; set; }

        /// <summary>
        /// Each code column is VarChar(50) with matching MaxLength, so a longer value exceeds the
        /// declared column size.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string InternationalItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string InternalItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ExternalItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemTextId { get; set; }

        /// <summary>
        /// Primary and secondary names allow 300 characters; the short names below allow 50.
        /// </summary>
        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 300, IsNullable = true)]
        public string ItemName2 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemShortName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemShortName2 { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 1000, IsNullable = true)]
        public string ItemDescription { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 500, IsNullable = true)]
        public string ItemAdditionalInfo { get; set; }

        /// <summary>
        /// Non-nullable int, so the object holds 0 when the column has no value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SequenceNumber { get; set; }

        /// <summary>
        /// The cost and price amounts from here on use decimal, which keeps base-10 fractions such
        /// as 0.10 exact instead of rounding them as binary floating point would.
        /// </summary>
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
        /// Configured, edited and final per-unit prices are kept as separate columns, so each value
        /// stays stored on the row.
        /// </summary>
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

        [DataMember(IsNullable = true)]
        public decimal PurchasePricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasePriceDiscountPercent { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasePriceTaxPercent { get; set; }

        /// <summary>
        /// Stored as an int rather than bool, and non-nullable on the object, so an unset value
        /// reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int PriceInclusiveTaxes { get; set; }

        /// <summary>
        /// Nullable int? here, unlike PriceInclusiveTaxes, so a null column stays distinguishable
        /// from an explicit 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? SkipTaxRules { get; set; }

        [DataMember(IsNullable = true)]
        public int? SkipDiscountRules { get; set; }

        [DataMember(IsNullable = true)]
        public decimal SellingPricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PricePerUnitDefaultOrModified { get; set; }

        /// <summary>
        /// Quantity is a decimal, so fractional quantities such as 0.5 can be stored.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

        /// <summary>
        /// GUID text of a base item, with its own quantity in the next column.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string BaseItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public decimal BaseItemQuantitySold { get; set; }

        /// <summary>
        /// Line-level totals follow the same subtotal, discount, taxable, tax and total pattern as
        /// the per-unit price columns.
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
        /// Culture columns are limited to 8 characters.
        /// </summary>
        [MaxLength(8)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 8, IsNullable = true)]
        public string SupplierLangCultureISOFK { get; set; }

        [MaxLength(8)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 8, IsNullable = true)]
        public string MyLangCultureISOFK { get; set; }

        /// <summary>
        /// Free text up to 1000 characters each for comments and preparation instructions.
        /// </summary>
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 1000, IsNullable = true)]
        public string PreparationInstructions { get; set; }

        /// <summary>
        /// Audit columns are all nullable, so a row can be stored before any creation or
        /// modification data is set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Binary value of at most 128 bytes, stored as VarBinary.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        /// <summary>
        /// Nullable single byte, separate from the binary Ora_Rowscn column below.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck mark this binary value as the row-version column compared
        /// for concurrency.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Each numeric department, section and similar key is followed by non-column text
        /// properties for its code or name.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? DepartmentIdFK { get; set; }

        /// <summary>
        /// IsColumn = false and IgnoreCRUD keep this value out of the table's column set, so
        /// setting it has no effect on the row itself.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentName { get; set; }

        [DataMember(IsNullable = true)]
        public int? SectionIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionName { get; set; }

        /// <summary>
        /// Declared with DataMemberGuid yet typed as a non-nullable int, so an unset key reads as 0
        /// on the object; the same holds for the next four classification keys.
        /// </summary>
        [DataMemberGuid(IsNullable = true)]
        public int CategoryIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CategoryName { get; set; }

        [DataMemberGuid(IsNullable = true)]
        public int SubCategoryIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SubCategoryName { get; set; }

        [DataMemberGuid(IsNullable = true)]
        public int BrandIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BrandName { get; set; }

        [DataMemberGuid(IsNullable = true)]
        public int ManufacturerIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ManufacturerName { get; set; }

        [DataMemberGuid(IsNullable = true)]
        public int UnitOfMeasureIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string UnitOfMeasureName { get; set; }

        /// <summary>
        /// Nullable int? for variant and item type, so null stays distinct from 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? IsVariant { get; set; }

        /// <summary>
        /// SKU and CommonSKU each allow 100 characters.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string SKU { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string CommonSKU { get; set; }

        [DataMember(IsNullable = true)]
        public int? ItemType { get; set; }
        /// <summary>
        /// The descriptive attribute columns from here on are nullable VarChar with sizes between
        /// 50 and 255, each matched by its MaxLength.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemColor { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemSize { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemWeight { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemFlavor { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string ItemFormula { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 255, IsNullable = true)]
        public string ItemIngredients { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string ItemDesign { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemTaste { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemSmell { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string ItemTexture { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string ItemPackaging { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string ItemRack { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ForGenderGroup { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ForAgeGroup { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ForSeason { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string QualityGroup { get; set; }
        /// <summary>
        /// Three serial-number slots of 100 characters each.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber1 { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber2 { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber3 { get; set; }
        /// <summary>
        /// Six generic property slots of 50 characters each.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string Property1 { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string Property2 { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string Property3 { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string Property4 { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string Property5 { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string Property6 { get; set; }
        /// <summary>
        /// Tags share a single 100-character column.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string ItemTags { get; set; }
        
        /// <summary>
        /// Public parameterless constructor, so an instance can be created empty and filled
        /// property by property.
        /// </summary>
        public RestuOrderItemModifiers() { }
    }
}
