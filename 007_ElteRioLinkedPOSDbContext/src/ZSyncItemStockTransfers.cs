/*
 * Maps one row of the ZSyncItemStockTransfers table: a stock transfer's header. It holds the
 * sending and receiving offices, item counts, order amounts and two status ids, and for each
 * handling stage a date, user id, user name and comments. Like the other ZSync types it is keyed
 * by SyncRecordIdPK plus FetchedOn, and the transfer's own ItemStockTransferIdPK is a required
 * GUID column outside the key. Unlike the brand and category sync types it has no RowCRC,
 * RowVersion or Ora_Rowscn property, so it carries no concurrency token. The two status name
 * properties are not columns.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncItemStockTransfers")]
    public class ZSyncItemStockTransfers : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 2)]
        public string LangISO { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }

        /// <summary>
        /// Each new instance gets the local time as FetchedOn, one half of the composite key.
        /// </summary>
        public ZSyncItemStockTransfers()
        {
            this.FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// Required GUID text of up to 36 characters that identifies the transfer itself. Because
        /// it is not a key, the key does not stop several rows for the same transfer.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string ItemStockTransferIdPK { get; set; }

        [DataMember(IsNullable = true)]
        public int TransferSerialNumber { get; set; }

        /// <summary>
        /// This and the two office code columns have no MaxLength or DbSize, so nothing in this
        /// class limits their length.
        /// </summary>
        [DataMember(IsNullable = true)]
        public string TransferReferenceNumber { get; set; }

        /// <summary>
        /// The sending office's id and name are mapped as not nullable, and only its code is
        /// optional; every field for the receiving office is nullable.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int TransferFromOfficeIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public string TransferFromOfficeCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = false, DbSize = 255)]
        public string TransferFromOfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int TransferToOfficeIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public string TransferToOfficeCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string TransferToOfficeName { get; set; }

        /// <summary>
        /// A text column of up to 2000 characters, held next to the single receiving office's id,
        /// code and name.
        /// </summary>
        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 2000)]
        public string TransferToMultipleOffices { get; set; }

        /// <summary>
        /// Counts and amounts are decimal, so ItemsCount can hold fractions. The subtotal,
        /// discount, taxable subtotal, tax, expenses and total are separate stored values, and no
        /// formula in this class links them.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsCount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemsQuantityTransferred { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderDiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderExpensesAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderTotal { get; set; }

        /// <summary>
        /// The Created and Modified stages map their date, user id and user name as not nullable,
        /// leaving only the comments optional.
        /// </summary>
        [DataMember(IsNullable = false)]
        public DateTime CreatedDate { get; set; }

        [DataMember(IsNullable = false)]
        public int CreatedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = false, DbSize = 255)]
        public string CreatedByName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string CreatedByComments { get; set; }

        [DataMember(IsNullable = false)]
        public DateTime ModifiedDate { get; set; }

        [DataMember(IsNullable = false)]
        public int ModifiedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = false, DbSize = 255)]
        public string ModifiedByName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string ModifiedByComments { get; set; }

        /// <summary>
        /// The Verified, Approved and Dispatched stages use nullable date and user id types, so a
        /// row can hold none of their values yet.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? VerifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? VerifiedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string VerifiedByName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string VerifiedByComments { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ApprovedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ApprovedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string ApprovedByName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string ApprovedByComments { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? DispatchedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? DispatchedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string DispatchedByName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string DispatchedByComments { get; set; }

        /// <summary>
        /// The transfer's status id is required; its name is not a column.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int ItemStockTransferStatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemStockTransferStatusName { get; set; }

        /// <summary>
        /// The branch-side received and approved stages follow the same nullable pattern as
        /// Verified and Approved.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? BranchReceivedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? BranchReceivedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string BranchReceivedByName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string BranchReceivedByComments { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? BranchApprovedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? BranchApprovedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string BranchApprovedByName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 255)]
        public string BranchApprovedByComments { get; set; }

        /// <summary>
        /// A second required status id for the branch side, kept apart from
        /// ItemStockTransferStatusIdFK; its name is not a column.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int BranchStockTransferStatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BranchStockTransferStatusName { get; set; }

    }   // End of Class ZSyncItemStockTransfers

}   // End of Namespace
