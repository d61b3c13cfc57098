/*
 * Maps one row of the ZSyncItemBrands table, which pairs a copy of brand columns with sync
 * bookkeeping: a record id, the fetch time, a sync flag, a creation time and a language code. The
 * key is SyncRecordIdPK together with FetchedOn, so the brand's own BrandIdPK is an ordinary
 * column, and the key alone does not stop the same brand appearing in several rows. EntityState
 * and ExistingRow are flags that are not table columns.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncItemBrands")]
    public class ZSyncItemBrands : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }

        /// <summary>
        /// A GUID kept as text; 36 characters is the hyphenated form, 32 hex digits plus four
        /// hyphens.
        /// </summary>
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
        /// FetchedOn takes the local DateTime.Now at construction, so instances built in the same
        /// clock tick share it and only SyncRecordIdPK tells them apart.
        /// </summary>
        public ZSyncItemBrands()
        {
            this.FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public int BrandIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 50)]
        public string BrandTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 100)]
        public string BrandName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 100)]
        public string BrandName2 { get; set; }

        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true, DbSize = 128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }   // End of Class ZSyncItemBrands

}   // End of Namespace
