/*
 * Links a discount definition to one entity it covers. Each link is stored as a fetched row of the
 * ZSyncDiscountEntities table, keyed by SyncRecordIdPK with FetchedOn.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncDiscountEntities")]
    public class ZSyncDiscountEntities : ILinkedPOSDbEntity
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
        /// Sets FetchedOn to local time on creation, so the key is complete before any other member
        /// is assigned.
        /// </summary>
        public ZSyncDiscountEntities()
        {
            FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public int DiscountDefinitionIdFK { get; set; }
        [DataMember(IsNullable = false)]
        public int DiscountEntityType { get; set; }
        /// <summary>
        /// DiscountEntityIdFK is a required GUID string of up to 36 characters, stored beside the
        /// integer DiscountEntityType.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string DiscountEntityIdFK { get; set; }
      
    }
}
