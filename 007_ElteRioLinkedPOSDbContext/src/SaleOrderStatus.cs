/*
 * Describes one row of the SaleOrderStatus lookup table: an int key, a text id and two display
 * names. SaleOrdersReturned stores a key of this type and a name of the same size.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract, Table("SaleOrderStatus")]
    public partial class SaleOrderStatus : DAOBase
    {
        [Key, DataMember(IsPrimaryKey = true)]
        public int SaleOrderStatusIdPK { get; set; }

        /// <summary>
        /// The only text id among these lookup classes declared with IsNullable = false.
        /// </summary>
        [MaxLength(50), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 50, IsNullable = false)]
        public string SaleOrderStatusTextId { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string SaleOrderStatusName { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string SaleOrderStatusName2 { get; set; }

        public SaleOrderStatus() { }

    }
}
