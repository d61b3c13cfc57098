/*
 * Maps one HeadOfficeTransactions row: a string key, an amount, a payment mode, an optional bank
 * account, a binary document, and creation and approval details. Several properties carry
 * looked-up text, such as PaymentModeName, the bank account fields and the creating office's code
 * and name. These are flagged IsColumn = false with IgnoreCRUDAttribute beside the stored keys.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("HeadOfficeTransactions")]
    public class HeadOfficeTransactions : DAOBase
    {
        #region HeadOfficeTransactions Schema

        [Key]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string HeadOfficeTransactionIdPK { get; set; }

        [DataMember(IsNullable = true)]
        public int TransactionType { get; set; }

        [DataMember(IsNullable = true)]
        public int PaymentModeIdFK { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string PaymentModeName { get; set; }

        /// <summary>
        /// A string declared through DataMemberGuid, the same form as BankAccounts.BankAccountIdPK.
        /// It is declared nullable, so the column can be left empty.
        /// </summary>
        [DataMemberGuid(IsNullable = true)]
        public string BankAccountIdFK { get; set; }

        /// <summary>
        /// These share names with BankAccounts columns, but AccountNumber through City are not
        /// columns here: each is flagged IsColumn = false.
        /// </summary>
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string AccountNumber { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string BankName { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string BranchName { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string City { get; set; }

        [DataMember(IsNullable = true)]
        public decimal TransactionAmount { get; set; }

        /// <summary>
        /// Binary data declared with DbType image and no DbSize, unlike the sized text fields.
        /// </summary>
        [DataMember(DbType = enDbDataType.image, IsNullable = true)]
        public byte[] DocumentImage { get; set; }

        /// <summary>
        /// Office key stored as a plain int.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int CreatedByOfficeIdFK { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string CreatedByOfficeCode { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string CreatedByOfficeName { get; set; }

        /// <summary>
        /// CreatedDateTime and CreatedBy are non-nullable value types, while ApprovedDateTime and
        /// ApprovedBy are nullable. Of these four, only the approval pair can hold null in C#.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CreatedDateTime { get; set; }

        [DataMember(IsNullable = true)]
        public int CreatedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string CreatedByUser { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 1000, IsNullable = true)]
        public string CreatedByComments { get; set; }

        /// <summary>
        /// An int, the same type as HeadOfficeTransactionStatus.TransactionStatusIdPK. The
        /// TransactionStatusName below it is a non-column.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int TransactionStatusIdFK { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string TransactionStatusName { get; set; }

        [DataMember(IsNullable = true)]
        public int ApprovedByOfficeIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ApprovedDateTime { get; set; }

        [DataMember(IsNullable = true)]
        public int? ApprovedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string ApprovedByUser { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 1000, IsNullable = true)]
        public string ApprovedByComments { get; set; }

        #endregion HeadOfficeTransactions Schema
    }
}
