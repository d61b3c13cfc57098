/*
 * Describes one captured pairing of a role and a profile in the ZSyncUserProfileRoles table,
 * implementing ILinkedPOSDbEntity. It repeats the sync members of ZSyncUserProfile: a constructor
 * that stamps FetchedOn with local time, a key made of SyncRecordIdPK and FetchedOn, SyncFlag,
 * CREATEDON, LangISO, the non-column EntityState and ExistingRow, and RowVersion with Ora_Rowscn.
 */
using ElteRio.DbClient;
using System;
using System.Data;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;


namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncUserProfileRoles")]
    public class ZSyncUserProfileRoles : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 EntityState { get; set; }

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String SyncRecordIdPK { get; set; }

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMember(IsNullable = false)]
        public Int32 SyncFlag { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 2, IsNullable = true)]
        public String LangISO { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 ExistingRow { get; set; }

        public ZSyncUserProfileRoles()
        {
            FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// Both ids are required and neither is part of the key, so the same role and profile pair
        /// may appear once per captured snapshot.
        /// </summary>
        [DataMember(IsNullable = false)]
        public Int32 RoleIdFK { get; set; }

        [DataMember(IsNullable = false)]
        public Int32 ProfileIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public Byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }
}
