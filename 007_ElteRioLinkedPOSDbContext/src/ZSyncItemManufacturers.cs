/*
 * Maps one snapshot row of manufacturer data in ZSyncItemManufacturers: the manufacturer's fields
 * plus sync fields such as SyncFlag, CREATEDON, LangISO, RowCRC, RowVersion and a concurrency
 * token. The key is SyncRecordIdPK together with FetchedOn. The constructor stamps FetchedOn, so
 * each new instance gets its own fetch time.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncItemManufacturers")]
    public class ZSyncItemManufacturers : ILinkedPOSDbEntity
    {
        /// <summary>
        /// EntityState and ExistingRow are not columns and are skipped by CRUD; they hold only
        /// in-memory state set by other code.
        /// </summary>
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
        /// ManufacturerIdPK is a required ordinary column here and not part of this table's key, so
        /// the same manufacturer can appear in many snapshot rows.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int ManufacturerIdPK { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ManufacturerTextId { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ManufacturerName { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ManufacturerName2 { get; set; }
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
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.NChar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public Nullable<Byte> RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck are the data-annotation markers for an
        /// optimistic-concurrency token.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        public ZSyncItemManufacturers()
        {
            // DateTime.Now is local time. Two records with the same SyncRecordIdPK differ only by
            // this value, for example two fetches made a second apart.
            FetchedOn = System.DateTime.Now;
        }
    }
}
