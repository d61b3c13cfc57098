/*
 * Holds a fetched copy of a discount definition property for the ZSyncDiscountDefinitionProperties
 * table, alongside the shared sync bookkeeping columns. The row is keyed by SyncRecordIdPK plus
 * FetchedOn, and the constructor stamps FetchedOn. DiscountDefinitionIdFK is not a key part here,
 * so one property can appear in several fetched rows.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncDiscountDefinitionProperties")]
    public class ZSyncDiscountDefinitionProperties : ILinkedPOSDbEntity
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
        /// FetchedOn takes local DateTime.Now at construction. Objects built within the same clock
        /// tick share that value, and their keys then differ only by SyncRecordIdPK.
        /// </summary>
        public ZSyncDiscountDefinitionProperties()
        {
            FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public int DiscountDefinitionIdFK { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsPrimaryKey = true), MaxLength(50)]
        public string DiscountDefinitionPropertyName { get; set; }
        [DataMember(DbType = enDbDataType.Memo, IsNullable = true)]
        public string DiscountDefinitionPropertyValu { get; set; }
      
    }
}
