/*
 * Maps one row of the RestuOrderReturnedItemModifiers table onto a plain property bag that derives
 * from DAOBase and holds no logic of its own. Each property carries two sets of attributes:
 * data-annotation ones such as Key and MaxLength, and DataMember ones from ElteRio.DbClient that
 * give the column type, size and nullability. The class holds identifiers, per-unit cost and price
 * figures, line totals, sold and returned quantities, texts, audit fields and concurrency columns.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The Table name matches the class name, so renaming the class does not move the mapping.
    /// </summary>
    [DataContract]
    [Table("RestuOrderReturnedItemModifiers")]
    public class RestuOrderReturnedItemModifiers : DAOBase
    {
        /// <summary>
        /// A length of 36 fits a GUID in hyphenated text form: 32 hex digits plus 4 hyphens gives
        /// 36.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string RestuOrderItemModifierIdPK { get; set; }
        /// <summary>
        /// These three references are GUID strings of the same width as the key, and DataMemberGuid
        /// marks each as nullable.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RestuOrderItemModifierIdFK { get; set; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RestuOrderItemIdFK { get; set; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }
        /// <summary>
        /// Stored as a plain int, so the meaning of each value is defined outside this class.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int ModifierType { get; set; }
        /// <summary>
        /// MaxLength and DbSize are kept equal, so a 51-character code fails validation rather than
        /// being cut short by a narrower column.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }
        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }
        [DataMember(IsNullable = true)]
        public int SequenceNumber { get; set; }
        /// <summary>
        /// The per-unit cost breakdown is held as separate decimals, and nothing here derives one
        /// from another.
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
        /// Both quantities are decimals, so fractional amounts such as 0.5 can be stored.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }
        [DataMember(IsNullable = true)]
        public decimal QuantityReturned { get; set; }
        /// <summary>
        /// These line totals are stored as set by the caller, and this class does not recompute
        /// them from the per-unit values.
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
        /// <summary>
        /// Nullable ints give three states: null, zero and any other value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32? HasCustomizedDiscountRules { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? HasCustomizedOrderTaxRules { get; set; }
        /// <summary>
        /// Eight characters fit culture codes such as en-US, which is five characters.
        /// </summary>
        [MaxLength(8)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 8, IsNullable = true)]
        public string SupplierLangCultureISOFK { get; set; }
        [MaxLength(8)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 8, IsNullable = true)]
        public string MyLangCultureISOFK { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true)]
        public string PreparationInstructions { get; set; }
        /// <summary>
        /// The audit dates and user ids are nullable, so a row can exist without them.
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
        /// Binary column of up to 128 bytes.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck mark this value for optimistic concurrency, so an update
        /// whose stored value no longer matches the loaded one is treated as a conflict.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }

}
