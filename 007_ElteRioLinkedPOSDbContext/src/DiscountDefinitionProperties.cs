/*
 * Maps one named value of a discount definition to the DiscountDefinitionProperties table;
 * DiscountDefinitionIdFK and DiscountDefinitionPropertyName are both marked as key parts, so the
 * pair identifies a row, and the value is an optional memo.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("DiscountDefinitionProperties")]
    public class DiscountDefinitionProperties : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int DiscountDefinitionIdFK { get; set; }
        [Key]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsPrimaryKey = true), MaxLength(50)]
        public string DiscountDefinitionPropertyName { get; set; }
        [DataMember(DbType = enDbDataType.Memo, IsNullable = true)]
        public string DiscountDefinitionPropertyValu { get; set; }
       
    }
}
