/*
 * Maps the values listed for each property. PropertyName and PropertyValue together form the key,
 * so one name can list many values but each value only once. Each value has an optional code,
 * group and display order.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTPropertyValues")]
    public partial class LSTPropertyValues : DAOBase
    {
        [Key]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsPrimaryKey = true)]
        public string PropertyName { get; set; }
        [Key]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsPrimaryKey = true)]
        public string PropertyValue { get; set; }
        /// <summary>
        /// PropertyCode is limited to three characters.
        /// </summary>
        [MaxLength(3)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 3, IsNullable = true)]
        public string PropertyCode { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string PropertyGroup { get; set; }
        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }
    }
}
