/*
 * Describes one captured role-to-permission link in the ZSyncUserRolePermissons table. It
 * implements ILinkedPOSDbEntity with the same sync layout as ZSyncUserProfileRoles: a key made of
 * a GUID-string SyncRecordIdPK and a constructor-stamped FetchedOn, plus SyncFlag, CREATEDON,
 * LangISO, the non-column EntityState and ExistingRow, and RowVersion with Ora_Rowscn.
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
    [Table("ZSyncUserRolePermissons")]
    public class ZSyncUserRolePermissons : ILinkedPOSDbEntity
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

        public ZSyncUserRolePermissons()
        {
            FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// RoleIdFK is the required side of the link; its type matches RoleIdPK on ZSyncUserRoles.
        /// </summary>
        [DataMember(IsNullable = false)]
        public Int32 RoleIdFK { get; set; }

        /// <summary>
        /// Declared nullable, but as an Int32 the object holds 0 when no permission is set, so this
        /// property never yields null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 PermissionIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public Byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }
}
