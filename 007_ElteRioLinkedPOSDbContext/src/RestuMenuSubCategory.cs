/*
 * Maps one RestuMenuSubCategory row through attribute metadata, with a name of at most 50
 * characters, an order value and an active flag; the two Key-marked ids form a composite primary
 * key.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuMenuSubCategory")]
    public class RestuMenuSubCategory : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int MenuSubCategoryIdPK { get; set; }

        /// <summary>
        /// Second half of the key: only the pair with MenuSubCategoryIdPK must be unique, so one
        /// sub-category id can recur under different category ids.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int MenuCategoryIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 50)]
        public string MenuSubCategoryName { get; set; }

        [DataMember(IsNullable = true)]
        public int OrderId { get; set; }

        [DataMember(IsNullable = true)]
        public int IsActive { get; set; }

        public RestuMenuSubCategory() 
            : base()
        {
        }
    }
}
