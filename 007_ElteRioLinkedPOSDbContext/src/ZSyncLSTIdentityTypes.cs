/*
 * Maps one fetched identity type record into ZSyncLSTIdentityTypes, keyed like the other sync
 * types by the record GUID plus a FetchedOn stamped at construction. Besides the id, text id,
 * names, status and office fields, it maps nullable audit values for creation and modification, a
 * binary RowCRC and two version values. StatusName, OfficeName, EntityState and ExistingRow are
 * marked IgnoreCRUD and not columns. Ora_Rowscn is the only field here marked Timestamp and
 * ConcurrencyCheck.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncLSTIdentityTypes")]
    public class ZSyncLSTIdentityTypes : ILinkedPOSDbEntity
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

        public ZSyncLSTIdentityTypes() : base()
        {
            // Local time from DateTime.Now becomes the default key part; a later assignment to
            // FetchedOn replaces it.
            FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public int IdentityTypeIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 50)]
        public string IdentityTypeTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 100)]
        public string IdentityTypeName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 100)]
        public string IdentityTypeName2 { get; set; }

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

        /// <summary>
        /// The audit fields use nullable types, so an unset date or user id stays null instead of
        /// DateTime.MinValue or 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Declared as a nullable binary column sized 128, the same limit as its MaxLength.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true, DbSize = 128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Carries both Timestamp and ConcurrencyCheck and the BinaryVersion db type; RowVersion
        /// above is a separate column holding one nullable byte.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.BinaryVersion, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
