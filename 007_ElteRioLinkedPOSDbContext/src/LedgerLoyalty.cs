/*
 * Maps one entry of the LedgerLoyalty table, keyed by a GUID string, that records loyalty debits
 * and credits against an account at an office and sales desk. Besides Debit and Credit, each entry
 * stores a reward points count, the amount those points convert to, a per-point rate, separate
 * DebitAmount and CreditAmount values, comments and a reference number. Account, office, sales
 * desk and creator names are properties marked IsColumn = false and IgnoreCRUD. Creation time and
 * user, a 128-byte RowCRC, a byte row version and a timestamp concurrency token complete the row.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LedgerLoyalty")]
    public class LedgerLoyalty : DAOBase
	{
        [Key]
        [DataMemberGuid(IsPrimaryKey = true)]
		[MaxLength(36)]
		public string LedgerLoyaltyIdPK { get; set; }

        [DataMemberGuid(IsNullable = true)]
		[MaxLength(36)]
        public string AccountIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountNumber { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountCode { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountName { get; set; }

        [DataMember(IsNullable = true)]
		public int OfficeIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
		public int SalesDeskIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string SalesDeskName { get; set; }

        [DataMemberGuid(IsNullable = true)]
		[MaxLength(36)]
        public string LedgerSourceIdFK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 1000, IsNullable = true)]
		[MaxLength(1000)]
        public string EntryDescription { get; set; }

        /// <summary>
        /// Unlike in LedgerCurrency, Debit and Credit here are plain decimals, so an unset side
        /// reads as 0 rather than null.
        /// </summary>
        [DataMember(IsNullable = true)]
		public decimal Debit { get; set; }

        [DataMember(IsNullable = true)]
		public decimal Credit { get; set; }

        /// <summary>
        /// Points, amount and rate are stored as given; this class holds no logic that relates them
        /// to one another.
        /// </summary>
        [DataMember(IsNullable = true)]
		public decimal ConvertRewardNumberOfPoints { get; set; }

        [DataMember(IsNullable = true)]
		public decimal ConvertRewardPointsToAmount { get; set; }

        [DataMember(IsNullable = true)]
		public decimal ConversionRatePerPoint { get; set; }

        [DataMember(IsNullable = true)]
		public decimal DebitAmount { get; set; }

        [DataMember(IsNullable = true)]
		public decimal CreditAmount { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(255)]
        public string Comments { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(255)]
        public string ReferenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
		public int? CreatedBy { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string CreatedByName { get; set; }

        /// <summary>
        /// As in LedgerCurrency, RowCRC is a BINARY column of up to 128 bytes, with MaxLength
        /// matching DbSize.
        /// </summary>
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		[MaxLength(128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

        /// <summary>
        /// Timestamp and ConcurrencyCheck make Ora_Rowscn the concurrency token checked on updates
        /// to this row.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
