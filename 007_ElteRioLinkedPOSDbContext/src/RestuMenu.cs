/*
 * Maps a menu row that places one item, held as a GUID string, in a category, with an ordering
 * number and an active flag.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuMenu")]
    public class RestuMenu : DAOBase
    {
        /// <summary>
        /// Together with ItemIdFK this forms a composite key, so there is one row per category and
        /// item pair.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)] public int MenuCategoryIdFK { get; set; }
        [Key]
        [MaxLength(36)] [DataMemberGuid(IsPrimaryKey = true)] public string ItemIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string ItemName { get; set; }
        [DataMember(IsNullable = true)] public int OrderId { get; set; }
        [DataMember(IsNullable = true)] public int IsActive { get; set; }

    }
}
