/*
 * Maps one row of the OrgRegions table onto a DAOBase entity. It pairs an integer region id with
 * codes, two name fields, an optional organisation link, a status, comments, and the same audit,
 * checksum and concurrency columns as the other entities. Unlike ItemsCombo, OrgOffices and
 * QuotationItems, this class is not partial, so no other partial declaration can add members to
 * it.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("OrgRegions")]
    public class OrgRegions : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public Int32 RegionIdPK { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String RegionCode { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String RegionTextId { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String RegionName { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String RegionName2 { get; set; }
        /// <summary>
        /// OrgIdFK is Int32?, so a region may exist without an organisation; the Int32 StatusIdFK
        /// after it reads as 0 when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32? OrgIdFK { get; set; }
        [DataMember(IsNullable = true)]
        public Int32 StatusIdFK { get; set; }
        /// <summary>
        /// StatusName is held only on the object; IsColumn = false and IgnoreCRUD keep it off the
        /// table.
        /// </summary>
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public String StatusName { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 1000, IsNullable = true)]
        public String Comments { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? ModifiedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck make this the row's concurrency token.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
