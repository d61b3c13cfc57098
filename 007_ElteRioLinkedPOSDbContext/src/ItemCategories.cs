/*
 * Maps one row of the ItemCategories table for the ElteRio.DbClient data layer. Each DataMember
 * attribute gives a column's database type, size and nullability, and MaxLength repeats that size
 * for validation. Properties marked IgnoreCRUD with IsColumn = false are not table columns, so
 * status, office, department and section names and codes set on an instance are not stored by this
 * mapping. The class is partial and derives from DAOBase, so its other members and shared
 * behaviour come from those.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ItemCategories")]
    public partial class ItemCategories : DAOBase
    {
        /// <summary>
        /// The single primary key column, marked both for DataAnnotations and, through
        /// IsPrimaryKey, for the DbClient mapping.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int CategoryIdPK { get; set; }

        [MaxLength(16)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 16)]
        public string CategoryCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 50)]
        public string CategoryTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 100)]
        public string CategoryName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 100)]
        public string CategoryName2 { get; set; }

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
        /// Binary column of up to 128 bytes; MaxLength and DbSize hold the same limit and need to
        /// change together.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true, DbSize = 128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Concurrency token: Timestamp and ConcurrencyCheck mark it for optimistic concurrency
        /// checks, and it is mapped as a nullable Timestamp column.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? DepartmentIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int SectionIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionName { get; set; }

    }   // End of Class ItemCategories

}   // End of Namespace
