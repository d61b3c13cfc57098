/*
 * Maps one fetched copy of a bank record into ZSyncLSTBanks. The primary key pairs the sync record
 * GUID with FetchedOn, which the constructor stamps with the current time, so the same record
 * fetched at two times gives two distinct rows. EntityState, ExistingRow, StatusName and
 * OfficeName are marked IgnoreCRUD and not columns, so they are carried in memory beside the
 * mapped fields. Unlike the DAOBase types, it implements ILinkedPOSDbEntity directly.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncLSTBanks")]
    public class ZSyncLSTBanks : ILinkedPOSDbEntity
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

        public ZSyncLSTBanks() : base()
        {
            // DateTime.Now gives local time, so the key part defaults to the local clock at
            // construction; assigning FetchedOn afterwards overrides it.
            FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// The bank id is required but not part of the key, so several fetched rows may carry the
        /// same BankIdPK.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int BankIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 50)]
        public string BankTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 100)]
        public string BankName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 100)]
        public string BankName2 { get; set; }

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
        public byte? RowVersion { get; set; }
    }
}
