/*
 * Describes one row of the ZSyncOrgOffices table as an attribute-annotated class implementing
 * ILinkedPOSDbEntity, whose only logic is the constructor's FetchedOn stamp. Like the stock
 * transfer detail entity, rows are keyed by SyncRecordIdPK plus FetchedOn, so OfficeIdPK alone
 * does not pick out a row. Foreign-key columns sit next to name properties for type, organisation,
 * region, country and status, and those name properties are flagged IgnoreCRUD as non-columns.
 * Unlike the transfer detail class, the audit fields, RowCRC, RowVersion and Ora_Rowscn are mapped
 * as columns here, with Ora_Rowscn marked for concurrency checking.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncOrgOffices")]
    public class ZSyncOrgOffices : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }

        /// <summary>
        /// First half of the composite key. 36 is the length of a hyphenated GUID string. The
        /// constructor leaves it null.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        /// <summary>
        /// Second half of the key, set to the construction time unless overwritten.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }


        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }
        /// <summary>
        /// Non-nullable DateTime despite IsNullable = true, so an unset value reads
        /// DateTime.MinValue. CreatedDate further down is a separate column that does use a
        /// nullable type.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.NChar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }
        
        public ZSyncOrgOffices()
        {
            // Local time, not UTC. An object initializer can replace it, because it runs after
            // this constructor.
            this.FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// An int, not a GUID string like the ids in the transfer detail entity. It is non-nullable
        /// but outside the key, so the same office can appear in several fetched rows.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int OfficeIdPK { get; set; }

        /// <summary>
        /// IsNullable = true on a plain int, so a missing value can only be 0 in memory. The same
        /// applies to OrgIdFK and RegionIdFK.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeTypeIdFK { get; set; }

        /// <summary>
        /// Name paired with OfficeTypeIdFK and flagged as not a column. The same pattern follows
        /// OrgIdFK, RegionIdFK, CountryISOFK and StatusIdFK.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeTypeName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string OfficeCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string OfficeTextId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string OfficeName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string OfficeName2 { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string InchargeName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ContactPersonName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ContactPersonPhone { get; set; }

        [DataMember(IsNullable = true)]
        public int OrgIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrgIdName { get; set; }

        [DataMember(IsNullable = true)]
        public int RegionIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string RegionName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Phone { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Fax { get; set; }

        [MaxLength(150)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 150, IsNullable = true)]
        public string Email { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string PostalAddress { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string City { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }

        /// <summary>
        /// Two-character fixed-width column, the same shape as LangISO.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.NChar, DbSize = 2, IsNullable = true)]
        public string CountryISOFK { get; set; }


        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ZipCode { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        /// <summary>
        /// These audit fields and StatusIdFK use nullable types, so an absent value stays null
        /// instead of falling back to a default.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string MachineName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ProcessorID { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string IPAddress { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string MacAddress { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? AssignedDate { get; set; }

        /// <summary>
        /// Binary column of size 128, in step with MaxLength(128).
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Marked as both a timestamp and a concurrency check. The property is nullable, so a new
        /// instance starts with it null.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }

}
