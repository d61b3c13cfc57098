/*
 * Maps ItemsProperties rows, which attach attribute name/value pairs to an item. All three fields
 * form the key, so one item can hold several values for one attribute, but each pair only once.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ItemsProperties")]
    public class ItemsProperties : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemIdFK { get; set; }
        [Key]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsPrimaryKey = true)]
        public string AttributeName { get; set; }
        [Key]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsPrimaryKey = true)]
        public string AttributeValue { get; set; }
    }
}
