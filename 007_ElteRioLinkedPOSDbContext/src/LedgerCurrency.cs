/*
 * Maps one entry of the LedgerCurrency table, keyed by a GUID string, that records an amount
 * against an account in a currency given by a three-character code. Each entry carries office,
 * sales desk, an end-of-day id, transaction and entry sequence numbers, a source type and source
 * id, debit or credit, exchange rate and exchanged amount, payment mode and a currency stock link.
 * Properties marked IsColumn = false and IgnoreCRUD hold account, office, sales desk and payment
 * mode names beside their stored keys. Creation time and user, a 128-byte RowCRC, a byte row
 * version and a timestamp concurrency token complete the row.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LedgerCurrency")]
    public class LedgerCurrency : DAOBase
	{
        [Key]
        [DataMemberGuid(IsPrimaryKey = true)]
		[MaxLength(36)]
		public string LedgerCurrencyIdPK { get; set; }

        [DataMemberGuid(IsNullable = true)]
		[MaxLength(36)]
        public string AccountIdFK { get; set; }

        [DataMember(IsNullable = true)]
		public int AccountTypeIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountNumber { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountCode { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountName { get; set; }

        /// <summary>
        /// Sets no IsNullable, unlike the other non-key columns here, and has the same
        /// three-character size as LSTCurrency.CurrencyISOPK.
        /// </summary>
        [DataMember(DbType = enDbDataType.STRING, DbSize = 3)]
		[MaxLength(3)]
        public string CurrencyISOFK { get; set; }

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

        [DataMember(DbType = enDbDataType.STRING, DbSize = 20, IsNullable = true)]
		[MaxLength(20)]
        public string StartEndOfDayId { get; set; }

        /// <summary>
        /// TransactionNumber and EntrySequenceNumber are 64-bit longs, not ints.
        /// </summary>
        [DataMember(IsNullable = true)]
		public long TransactionNumber { get; set; }

        [DataMember(IsNullable = true)]
		public long EntrySequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
		public int LedgerCurrencySourceTypeIdFK { get; set; }

        [DataMemberGuid(IsNullable = true)]
		[MaxLength(36)]
        public string LedgerCurrencySourceIdFK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 1000, IsNullable = true)]
		[MaxLength(1000)]
        public string EntryDescription { get; set; }

        /// <summary>
        /// Debit and Credit are nullable decimals, so an entry can leave either side null;
        /// ExchangeRate and ExchangedAmount below are plain decimals that default to 0.
        /// </summary>
        [DataMember(IsNullable = true)]
		public decimal? Debit { get; set; }

        [DataMember(IsNullable = true)]
		public decimal? Credit { get; set; }

        [DataMember(IsNullable = true)]
		public decimal ExchangeRate { get; set; }

        [DataMember(IsNullable = true)]
		public decimal ExchangedAmount { get; set; }

        [DataMember(IsNullable = true)]
		public int? PaymentMode { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string PaymentModeName { get; set; }

        [DataMemberGuid(IsNullable = true)]
		[MaxLength(36)]
        public string CurrencyStockIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
		public int? CreatedBy { get; set; }

        /// <summary>
        /// RowCRC is a BINARY column of up to 128 bytes, and MaxLength(128) matches DbSize.
        /// </summary>
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		[MaxLength(128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

        /// <summary>
        /// Timestamp and ConcurrencyCheck mark Ora_Rowscn as a concurrency token, so an update can
        /// be checked against the value read with the row.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
