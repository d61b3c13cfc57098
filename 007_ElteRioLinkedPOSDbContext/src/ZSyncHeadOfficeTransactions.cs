/*
 * Carries one fetched head-office transaction for the ZSyncHeadOfficeTransactions table. It holds
 * the shared sync columns, then the amount, payment mode, bank account, document image, and the
 * creating and approving office and user. Like the other sync rows, its key is SyncRecordIdPK plus
 * FetchedOn, and FetchedOn is set at construction. Bank and office names travel along as members
 * flagged as non-columns.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncHeadOfficeTransactions")]
    public class ZSyncHeadOfficeTransactions : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }
        [Key]
        [MaxLength(36), DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }
        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }
        [DataMember(DbType = enDbDataType.Char, DbSize = 2, IsNullable = true), MaxLength(2)]
        public string LangISO { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }
        

        /// <summary>
        /// FetchedOn is filled from local DateTime.Now here, so it is set even before any other
        /// value is assigned.
        /// </summary>
        public ZSyncHeadOfficeTransactions()
        {
            FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// HeadOfficeTransactionIdPK is a required GUID string but not a key part, so one
        /// transaction can recur across fetches.
        /// </summary>
        [DataMemberGuid(IsNullable = false)]
        public string HeadOfficeTransactionIdPK { get; set; }
        [DataMember(IsNullable = true)]
        public int TransactionType { get; set; }
        [DataMember(IsNullable = true)]
        public int PaymentModeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PaymentModeName { get; set; }
        /// <summary>
        /// BankAccountIdFK is an optional GUID string. AccountNumber, BankName, BranchName and City
        /// beside it are non-column display values.
        /// </summary>
        [DataMemberGuid(IsNullable = true)]
        public string BankAccountIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountNumber { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BankName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BranchName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string City { get; set; }
        [DataMember(IsNullable = true)]
        public decimal TransactionAmount { get; set; }
        /// <summary>
        /// DocumentImage holds raw bytes in an Image-typed column and may be null.
        /// </summary>
        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] DocumentImage { get; set; }
        [DataMemberGuid(IsNullable = true)]
        public int CreatedByOfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CreatedByOfficeCode { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CreatedByOfficeName { get; set; }
        /// <summary>
        /// Apart from the strings, the creation fields are plain value types, so when unset they
        /// read as DateTime.MinValue and 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CreatedDateTime { get; set; }
        [DataMember(IsNullable = true)]
        public int CreatedBy { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true), MaxLength(255)]
        public string CreatedByUser { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true), MaxLength(1000)]
        public string CreatedByComments { get; set; }
        [DataMember(IsNullable = true)]
        public int TransactionStatusIdFK { get; set; }
        [DataMember(IsNullable = true)]
        public int ApprovedByOfficeIdFK { get; set; }
        /// <summary>
        /// ApprovedDateTime and ApprovedBy are nullable, so they can stay null until set, whereas
        /// ApprovedByOfficeIdFK and TransactionStatusIdFK are plain ints that default to 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? ApprovedDateTime { get; set; }
        [DataMember(IsNullable = true)]
        public int? ApprovedBy { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true), MaxLength(255)]
        public string ApprovedByUser { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true), MaxLength(1000)]
        public string ApprovedByComments { get; set; }
      
    }
}
