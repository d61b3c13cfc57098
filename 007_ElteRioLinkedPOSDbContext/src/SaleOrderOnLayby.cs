/*
 * Declares the row shape of the SaleOrderOnLayby table as a DAOBase subclass. The class has no
 * logic: callers set and read properties, and the attributes declare each column's key role,
 * database type, size and nullability. Members declared with IsColumn = false and IgnoreCRUD are
 * named companions of the id and user columns, not table columns. A row holds a GUID-text key,
 * decimal amounts, start, expiry and lifecycle dates with the int user that set each one, and
 * three row-check members ending in a concurrency-marked Ora_Rowscn.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Maps to the SaleOrderOnLayby table; the single member marked KeyAttribute below is the row
    /// key.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("SaleOrderOnLayby")]
    public class SaleOrderOnLayby : DAOBase
    {
        /// <summary>
        /// Row key held as text; 36 is the length of a GUID in hyphenated form, 32 hex digits plus
        /// 4 hyphens.
        /// </summary>
        [KeyAttribute()]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        [MaxLengthAttribute(36)]
        public string SaleOrderOnLaybyIdPK { get; set; }

        /// <summary>
        /// Declared nullable, but int has no null, so a new instance reads 0 here until set; the
        /// same holds for every int and decimal member below marked IsNullable = true.
        /// </summary>
        [DataMemberAttribute(IsNullable = true)]
        public int OrderNumber { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 39)]
        [MaxLengthAttribute(39)]
        public string SaleOrderOnLaybyInvoiceNumber { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 50)]
        [MaxLengthAttribute(50)]
        public string ReferenceNumber { get; set; }

        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsNullable = true)]
        public string AccountIdFK { get; set; }

        /// <summary>
        /// Declared with IsColumn = false and IgnoreCRUD, so it is not a table column; it pairs
        /// with AccountIdFK, and each later Name member pairs the same way with its id or user
        /// column.
        /// </summary>
        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string AccountNumber { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string AccountName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int PaymentPeriodTypeIdFK { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string PaymentPeriodTypeName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int PaymentPeriod { get; set; }

        /// <summary>
        /// Nullable dates: null means the value was never set, unlike the int and decimal members,
        /// whose unset value is 0.
        /// </summary>
        [DataMemberAttribute(IsNullable = true)]
        public DateTime? LaybyStartDate { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime? LaybyExpiryDate { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal SaleOrderSubTotal { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal SaleOrderDiscount { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal SaleOrderTaxableSubTotal { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal SaleOrderTax { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal SaleOrderTotal { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal LaybyFee { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal LaybyTotal { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal Paid { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal Balance { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal CancellationFee { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public decimal RefundAmount { get; set; }

        /// <summary>
        /// VarChar of 4000 in both DbSize and MaxLength; every sized string in this class keeps
        /// those two numbers equal.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 4000)]
        [MaxLengthAttribute(4000)]
        public string TermsAndConditions { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string SalesDeskName { get; set; }

        /// <summary>
        /// Despite the PK suffix it carries no KeyAttribute; it is an ordinary column beside the
        /// non-column LaybyStatusName.
        /// </summary>
        [DataMemberAttribute(IsNullable = true)]
        public int LaybyStatusIdPK { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string LaybyStatusName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int CreatedBy { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string CreatedByName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int ModifiedBy { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string ModifiedByName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime? CompletedDate { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int CompletedBy { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string CompletedByName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime? CancelledDate { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int CancelledBy { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string CancelledByName { get; set; }

        /// <summary>
        /// Binary column of up to 128 bytes, with DbSize and MaxLength matching.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.Binary, IsNullable = true, DbSize = 128)]
        [MaxLengthAttribute(128)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// byte? limits the value to 0 through 255, or null.
        /// </summary>
        [DataMemberAttribute(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The only member marked Timestamp and ConcurrencyCheck, declaring it the row's
        /// concurrency token; it is typed Image, not Binary like RowCRC.
        /// </summary>
        [TimestampAttribute()]
        [ConcurrencyCheckAttribute()]
        [DataMemberAttribute(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// NVarChar with no DbSize or MaxLength, unlike the sized VarChar strings above.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.NVarChar, IsNullable = true)]
        public string SaleOrderJson { get; set; }
    }
}
