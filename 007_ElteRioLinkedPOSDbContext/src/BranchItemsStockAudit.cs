/*
 * Maps a row of BranchItemsStockAudit to a DAOBase object through DbClient attributes. Its columns
 * fall into four stages: created, completed, verified and approved. Each stage has a date, a user
 * id, a user name and comments of up to 4000 characters. The created stage uses a non-nullable
 * DateTime and int, while the later stages use nullable types, so a row can exist before those
 * stages are filled.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BranchItemsStockAudit")]
    public class BranchItemsStockAudit : DAOBase
    {

        /// <summary>
        /// Sole key of this table, unlike the two-part key of BranchAccounts. The 36-character
        /// limit fits a hyphenated Guid.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [Column( Order = 1)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemStockAuditPK { get; set; }

        /// <summary>
        /// This is the only property in the class declared IsNullable = false. As an int it reads 0
        /// if never assigned.
        /// </summary>
        [DataMember(DbType = enDbDataType.Integer, IsNullable = false)]
        public int AuditSequenceNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string AuditReferenceNumber { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 200, IsNullable = true)]
        public string AuditDescription { get; set; }           

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// Stored here as a real NVarChar column, whereas OfficeName in BranchAccounts is marked
        /// IsColumn = false.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string OfficeName { get; set; }


        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime CreatedDate { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int CreatedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string CreatedByName { get; set; }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string CreatedByComments { get; set; }


        /// <summary>
        /// From here on the stage dates and user ids are nullable and stay null until that stage's
        /// values are set.
        /// </summary>
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? CompletedDate { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int? CompletedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string CompletedByName { get; set; }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string CompletedByComments { get; set; }


        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? VerifiedDate { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int? VerifiedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string VerifiedByName { get; set; }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string VerifiedByComments { get; set; }


        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ApprovedDate { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int? ApprovedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ApprovedByName { get; set; }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string ApprovedByComments { get; set; }


        /// <summary>
        /// The status id and ItemsStockAuditStatusName are both stored columns, so the row keeps
        /// the name alongside the id.
        /// </summary>
        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int ItemsStockAuditStatusIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemsStockAuditStatusName { get; set; }
    }
}
