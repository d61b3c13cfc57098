/*
 * Describes one returned line in the SaleOrdersReturnedItems table. SaleOrderIdFK is a
 * 36-character GUID string like the SaleOrdersReturned key. Each row holds the item's ids and
 * codes, per-unit cost and price breakdowns, sold and returned quantities, line totals,
 * descriptive text, culture codes, comments, audit fields and the header's three row-check
 * columns. As in the header, each string's MaxLength equals its DbSize, and unset non-nullable
 * ints and decimals read as 0.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract, Table("SaleOrdersReturnedItems")]
    public partial class SaleOrdersReturnedItems : DAOBase
    {
        /// <summary>
        /// The key is a GUID string of up to 36 characters. SaleOrderItemIdFK below is a separate
        /// GUID column of the same size.
        /// </summary>
        [Key, MaxLength(36), DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderItemIdPK { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string SaleOrderItemIdFK { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string SaleOrderIdFK { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ExternalItemCode { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string ItemName { get; set; }

        /// <summary>
        /// An int flagged nullable, so a new instance holds 0 here, not null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        /// <summary>
        /// Per-unit average cost is split into five parts: cost, discount, taxable, tax and net.
        /// All are decimals that start at 0.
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
        /// Configured, edited and plain price per unit are stored side by side. The next four
        /// columns hold discount, taxable and tax amounts and a net price per unit.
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

        /// <summary>
        /// Same names and decimal type as the quantity columns on SaleOrdersReturned.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

        [DataMember(IsNullable = true)]
        public decimal QuantityReturned { get; set; }

        /// <summary>
        /// Line totals follow the header's pattern of subtotal, discount, taxable subtotal, tax and
        /// total, under item-level names.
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

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ItemColor { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ItemSize { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string ItemRack { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ForGenderGroup { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ForAgeGroup { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ForSeason { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string QualityGroup { get; set; }

        /// <summary>
        /// Property1 to Property3 are three 50-character NVARCHAR columns with no further typing
        /// here.
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string Property1 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string Property2 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string Property3 { get; set; }

        /// <summary>
        /// Culture codes are capped at eight characters; a tag such as en-US, five characters,
        /// fits.
        /// </summary>
        [MaxLength(8), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 8, IsNullable = true)]
        public string SupplierLangCultureISOFK { get; set; }

        [MaxLength(8), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 8, IsNullable = true)]
        public string MyLangCultureISOFK { get; set; }

        /// <summary>
        /// The longest text column in the class, at 1000 characters.
        /// </summary>
        [MaxLength(1000), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        /// <summary>
        /// Unlike the header, CreatedDate is nullable here. This class has no CreatedByName or
        /// ModifiedByName columns.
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
        /// The same RowCRC, RowVersion and Ora_Rowscn trio as SaleOrdersReturned, with identical
        /// types and attributes.
        /// </summary>
        [MaxLength(128), DataMember(DbType = enDbDataType.VARBINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The only property here with Timestamp and ConcurrencyCheck, stored as a BLOB.
        /// </summary>
        [Timestamp, ConcurrencyCheck, DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Leaves all properties at their defaults, so ints and decimals start at 0 and references
        /// and nullable values start at null.
        /// </summary>
        public SaleOrdersReturnedItems() { }
    }
}
