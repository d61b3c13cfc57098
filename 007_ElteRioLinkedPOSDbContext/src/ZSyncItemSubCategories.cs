/*
 * Maps one snapshot row of sub-category data in ZSyncItemSubCategories: the sub-category's fields
 * with SyncFlag, CREATEDON and LangISO, keyed by SyncRecordIdPK plus FetchedOn. The constructor
 * sets FetchedOn when the instance is created. EntityState, OfficeName, StatusName and ExistingRow
 * are flagged as non-columns and skipped by CRUD.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncItemSubCategories")]
    public class ZSyncItemSubCategories : ILinkedPOSDbEntity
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
        /// <summary>
        /// SubCategoryIdPK is a required ordinary column here rather than a key, so repeated
        /// fetches of one sub-category become separate rows.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int SubCategoryIdPK { get; set; }
        [MaxLength(16)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 16, IsNullable = true)]
        public string SubCategoryCode { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string SubCategoryTextId { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SubCategoryName { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SubCategoryName2 { get; set; }
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }
        /// <summary>
        /// LangISO is a fixed-length NChar of two characters.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.NChar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }

        public ZSyncItemSubCategories()
        {
            // FetchedOn takes the local time at construction, so a caller that needs a different
            // fetch time must overwrite it before the row is saved.
            FetchedOn = System.DateTime.Now;
        }
    }
}
