/*
 * Ties a tax definition to one taxable entity. Each link is a fetched row of the ZSyncTaxEntities
 * table, keyed by SyncRecordIdPK with FetchedOn.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncTaxEntities")]
    public class ZSyncTaxEntities : ILinkedPOSDbEntity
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
        /// The constructor fills FetchedOn from local DateTime.Now, so a new object never carries
        /// DateTime.MinValue in its second key part.
        /// </summary>
        public ZSyncTaxEntities()
        {
            FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public int TaxDefinitionIdFK { get; set; }
        [DataMember(IsNullable = false)]
        public int TaxableEntityType { get; set; }
        /// <summary>
        /// TaxableEntityIdFK is a required GUID string of up to 36 characters, paired with the
        /// integer TaxableEntityType.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string TaxableEntityIdFK { get; set; }
      
    }
}
