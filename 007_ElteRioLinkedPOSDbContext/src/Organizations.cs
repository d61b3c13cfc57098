/*
 * Maps one organization onto a table row keyed by an int: names with their text ids, sector and
 * status keys, registration data, contact details, three logo images, and audit and row-version
 * columns. It declares no constructor or method, so instances come from the implicit parameterless
 * constructor and are filled by setting properties. Column types and sizes come from the
 * DataMember attributes, and each text column's DbSize is matched by a MaxLength of the same
 * value.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("Organizations")]
    public class Organizations : DAOBase
    {
        /// <summary>
        /// Unlike Orders, the primary key is an int, not a GUID string.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int OrgIdPK { get; set; }
 
        /// <summary>
        /// Long and short names each have a TextId column and a second variant; long names allow
        /// 300 characters and short names 100.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrgLongNameTextId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 300)]
        [MaxLength(300)]
        public string OrgLongName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 300)]
        [MaxLength(300)]
        public string OrgLongName2 { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrgShortNameTextId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrgShortName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrgShortName2 { get; set; }

        [DataMember(IsNullable = true)]
        public int? BusinessSectorIdFK { get; set; }
        /// <summary>
        /// The column is marked nullable, but as a plain int this reads 0 when unset, while
        /// BusinessSectorIdFK above can hold null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrgRegnNum { get; set; }
        /// <summary>
        /// A fixed two-character NCHAR column, in contrast to the 10-character NSTRING country
        /// codes in Orders.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.NCHAR, DbSize = 2)]
        [MaxLength(2)]
        public string OrgRegnCntryISO { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrgRegnStatOrProv { get; set; }

        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 500)]
        [MaxLength(500)]
        public string PostalAddress { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string Phone { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string Fax { get; set; }

        /// <summary>
        /// The three logo columns use BLOB with no size, so no length limit is declared for them.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.BLOB)]
        public byte[] LogoSmall { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.BLOB)]
        public byte[] LogoMedium { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.BLOB)]
        public byte[] LogoLarge { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public int CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public int ModifiedBy { get; set; }
        /// <summary>
        /// A RAW column of at most 128 bytes.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.RAW, DbSize = 128)]
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public int? RowVersion { get; set; }
        /// <summary>
        /// Marked with both Timestamp and ConcurrencyCheck, and kept apart from the int RowVersion
        /// above.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.TIMESTAMP)]
        public byte[] Ora_Rowscn { get; set; }        //for Oracle SERVER ONLY
    }
}
