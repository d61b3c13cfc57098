/*
 * Describes one row of the AccountTypes lookup table: an int key, a text id and two display names.
 * Attributes give each column's database type, size and nullability.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract, Table("AccountTypes")]
    public partial class AccountTypes : DAOBase
    {
        [Key, DataMember(IsPrimaryKey = true)]
        public int AccountTypeIdPK { get; set; }

        /// <summary>
        /// MaxLength and DbSize both say 50. Change them together so the two limits stay equal.
        /// </summary>
        [MaxLength(50), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string AccountTypeTextId { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string AccountTypeName { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string AccountTypeName2 { get; set; }

        public AccountTypes() { }
    }
}
