/*
 * Describes an OrgOffices table row as a DAOBase entity, with attributes telling the DbClient
 * layer each column's type, size and nullability. It holds an office's codes and names, contact
 * and address text, and integer links to office type, organisation, region and status, plus a
 * two-character country key. It also keeps application and machine details, an assigned date,
 * audit fields, a checksum and a concurrency token. Each name property placed beside a foreign key
 * is flagged IsColumn = false and IgnoreCRUD, so it lives only on the object and is never treated
 * as a stored column.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("OrgOffices")]
    public partial class OrgOffices : DAOBase
    {
        /// <summary>
        /// The primary key is a plain Int32, unlike the GUID-string keys in ItemsCombo and
        /// QuotationItems, so a new object holds 0 until a value is assigned.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey =true)]
        public Int32 OfficeIdPK { get; set; }
        [DataMember(IsNullable = true)]
        public Int32 OfficeTypeIdFK { get; set; }
        /// <summary>
        /// Holds the office type's name beside OfficeTypeIdFK; IsColumn = false and IgnoreCRUD keep
        /// it off the table.
        /// </summary>
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public String OfficeTypeName { get; set; }
        /// <summary>
        /// On each ANSI text column, MaxLength and DbSize carry the same limit, so a change to one
        /// must be mirrored in the other to keep them in step.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize=50, IsNullable = true)]
        public String OfficeCode { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String OfficeTextId { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String OfficeName { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String OfficeName2 { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String InchargeName { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String ContactPersonName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String ContactPersonPhone { get; set; }
        /// <summary>
        /// OrgIdFK and RegionIdFK are non-nullable Int32, so an unset link reads as 0 rather than
        /// null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 OrgIdFK { get; set; }
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public String OrgIdName { get; set; }
        [DataMember(IsNullable = true)]
        public Int32 RegionIdFK { get; set; }
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public String RegionName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String Phone { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String Fax { get; set; }
        [MaxLength(150)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 150, IsNullable = true)]
        public String Email { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String PostalAddress { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String City { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String StateOrProvince { get; set; }
        /// <summary>
        /// A fixed-length, two-character ANSI column, so a stored value takes exactly two
        /// characters; CountryName beside it is not a column.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.AnsiStringFixedLength, DbSize = 2, IsNullable = true)]
        public String CountryISOFK { get; set; }
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public String CountryName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String ZipCode { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 1000, IsNullable = true)]
        public String Comments { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? ModifiedBy { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? StatusIdFK { get; set; }
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public String StatusName { get; set; }
        /// <summary>
        /// AppVersion through MacAddress are optional ANSI text recording application and machine
        /// details for the office; AssignedDate after them is a nullable date.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 50, IsNullable = true)]
        public String AppVersion { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String MachineName { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String ProcessorID { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String IPAddress { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 255, IsNullable = true)]
        public String MacAddress { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? AssignedDate { get; set; }
        /// <summary>
        /// Checksum bytes stored as VarBinary, up to 128 bytes.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck mark this binary value as the row's concurrency token,
        /// compared on update to detect a row changed since it was read.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
