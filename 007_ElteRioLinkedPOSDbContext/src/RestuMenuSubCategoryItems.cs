/*
 * Maps one RestuMenuSubCategoryItems row that ties an item GUID string to a sub-category and
 * category pair. All three Key-marked ids form the composite primary key, so one item id can sit
 * under several sub-categories.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuMenuSubCategoryItems")]
    public class RestuMenuSubCategoryItems : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int MenuSubCategoryIdFK { get; set; }

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int MenuCategoryIdFK { get; set; }

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Marked IgnoreCRUD and IsColumn = false, so the name is held in memory only, beside the
        /// mapped fields.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemName { get; set; }

        [DataMember(IsNullable = true)]
        public int OrderId { get; set; }

        [DataMember(IsNullable = true)]
        public int IsActive { get; set; }

        public RestuMenuSubCategoryItems() 
            : base()
        {
        }
    }
}
