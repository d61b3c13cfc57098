/*
 * Maps one menu category row keyed by an integer id, with category and menu names, an ordering
 * number and an active flag.
 */
using ElteRio.DbClient;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuMenuCategory")]
    public class RestuMenuCategory : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)] public int MenuCategoryIdPK { get; set; }
        /// <summary>
        /// The MaxLength of 50 matches the VARCHAR DbSize on the next line; change both together so
        /// the length check and the column width agree.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)] public string MenuCategoryName { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string MenuName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string MenuImage { get; set; }
        [DataMember(IsNullable = true)] public int OrderId { get; set; }
        [DataMember(IsNullable = true)] public int IsActive { get; set; }

    }
}
