/*
 * Maps LSTProperties rows, keyed by a property name of up to 50 characters, each with an integer
 * DisplayOrder.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTProperties")]
    public partial class LSTProperties : DAOBase
    {
        [Key]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsPrimaryKey = true)]
        public string PropertyName { get; set; }
        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }
    }
}
