/*
 * Represents one line of a quotation as a row of the QuotationItems table, keyed by a GUID string
 * and linked to its quotation and item by GUID-string foreign keys. Item code and name are stored
 * as real columns on the line itself, not as non-column lookups. The other columns hold the line's
 * serial number, unit prices, quoted quantity, totals and rule flags, then the shared audit,
 * checksum and concurrency columns. No member here derives one amount from another.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("QuotationItems")]
    public partial class QuotationItems : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String QuotationItemIdPK { get; set; }
        /// <summary>
        /// Both foreign keys are optional strings of up to 36 characters, the length of a GUID in
        /// its hyphenated text form.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String QuotationIdFK { get; set; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String ItemIdFK { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String ItemCode { get; set; }
        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 300, IsNullable = true)]
        public String ItemName { get; set; }
        /// <summary>
        /// SerialNumber is a non-nullable Int32, so a line with no serial number set reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 SerialNumber { get; set; }
        /// <summary>
        /// The configured and edited unit prices are Decimal? and may be absent; PricePerUnit and
        /// every amount after it are non-nullable Decimal, so an unset amount reads as 0 rather
        /// than null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Decimal? ConfiguredPricePerUnit { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal? EditedPricePerUnit { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal PricePerUnit { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal PriceDiscountAmount { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal PriceTaxableAmount { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal PriceTaxAmount { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal PriceNetPerUnit { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal QuantityQuoted { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal ItemSubTotal { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal ItemTotalDiscount { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal ItemTaxableSubTotal { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal ItemTotalTax { get; set; }
        [DataMember(IsNullable = true)]
        public Decimal ItemTotal { get; set; }
        /// <summary>
        /// These rule and sale-type markers are stored as nullable integers rather than booleans,
        /// and this class gives no meaning to their values.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32? HasCustomizedDiscountRules { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? HasCustomizedOrderTaxRules { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? ItemSpecialSaleType { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? ModifiedBy { get; set; }
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck make this binary value the line's concurrency token.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
