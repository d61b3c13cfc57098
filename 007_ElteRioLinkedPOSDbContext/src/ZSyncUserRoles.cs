/*
 * Describes one captured role row in the ZSyncUserRoles table, implementing ILinkedPOSDbEntity.
 * Its sync members and key match the other ZSync classes: SyncRecordIdPK plus a FetchedOn that the
 * constructor sets to local time. RoleIdPK is therefore a required column rather than the key, and
 * one role can be stored once per capture. After these come the role's text identifier, two names,
 * a status, a display order and a non-column StatusName.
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
    [Table("ZSyncUserRoles")]
    public class ZSyncUserRoles : ILinkedPOSDbEntity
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

        public ZSyncUserRoles()
        {
            FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public Int32 RoleIdPK { get; set; }

        /// <summary>
        /// RoleTextId is the only string column here declared with IsNullable = false.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
        public String RoleTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String RoleName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String RoleName2 { get; set; }

        /// <summary>
        /// StatusIdFK and DisplayOrder are Int32, so both read 0 when unset. StatusName beside them
        /// is not a column.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 StatusIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 DisplayOrder { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public String StatusName { get; set; }

    }
}
