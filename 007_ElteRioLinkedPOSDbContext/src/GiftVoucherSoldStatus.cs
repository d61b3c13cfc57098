/*
 * Describes one row of the GiftVoucherSoldStatus lookup table: an int key, a text id and two
 * display names. Attributes give each column's NVARCHAR size and whether it may be null.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract, Table("GiftVoucherSoldStatus")]
    public class GiftVoucherSoldStatus : DAOBase
    {
        /// <summary>
        /// An int key, unlike the 36-character GUID-string keys of the sale order classes.
        /// </summary>
        [Key, DataMember(IsPrimaryKey = true)]
        public int GiftVoucherSoldStatusIdPK { get; set; }

        [MaxLength(50), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string GiftVoucherSoldStatusTextId { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string GiftVoucherSoldStatusName { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string GiftVoucherSoldStatusName2 { get; set; }

        public GiftVoucherSoldStatus() { }
    }
}
