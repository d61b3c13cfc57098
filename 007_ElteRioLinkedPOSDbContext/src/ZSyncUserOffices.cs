/*
 * Maps one fetched office and profile pairing into ZSyncUserOffices, keyed like the other sync
 * types by the record GUID plus a FetchedOn set at construction. Both ids are required, and a
 * single-byte RowVersion and a binary Ora_Rowscn are mapped beside them.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncUserOffices")]
    public class ZSyncUserOffices : ILinkedPOSDbEntity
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
        [DataMember(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        public string LangISO { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }

        public ZSyncUserOffices() : base()
        {
            // DateTime.Now supplies a local-time default for the key part.
            FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public int OfficeIdFK { get; set; }

        [DataMember(IsNullable = false)]
        public int ProfileIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Marked Timestamp and ConcurrencyCheck with the BinaryVersion db type, unlike the
        /// single-byte RowVersion above.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.BinaryVersion, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
