/*
 * Maps one row of the ItemSubCategories table: a sub-category's integer key, code, text id, two
 * names, and its office and status links. The properties flagged IgnoreCRUD and IsColumn = false
 * are not table columns and are left out of writes. These are the office and status names, and the
 * department, section and category ids, codes and names, which only carry values looked up or
 * filled in elsewhere.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ItemSubCategories")]
    public partial class ItemSubCategories : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int SubCategoryIdPK { get; set; }
        /// <summary>
        /// The code is capped at 16 characters in both the MaxLength check and the NVarChar column
        /// size, so the two limits have to change together.
        /// </summary>
        [MaxLength(16)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 16, IsNullable = true)]
        public string SubCategoryCode { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string SubCategoryTextId { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SubCategoryName { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SubCategoryName2 { get; set; }
        /// <summary>
        /// The office and status links are plain ints, so an unset link reads as 0 rather than
        /// null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
        /// <summary>
        /// The parent ids are nullable ints, so a sub-category with no resolved department, section
        /// or category keeps null here.
        /// </summary>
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
        public int? SectionIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionCode { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? CategoryIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CategoryCode { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CategoryName { get; set; }
    }
}
