/*
 * Describes one row of the LSTPaymentModes lookup table: an int key, a 50-character text id and
 * two 100-character display names. Each has matching MaxLength and DbSize values.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract, Table("LSTPaymentModes")]
    public partial class LSTPaymentModes : DAOBase
    {
        /// <summary>
        /// Same int type as PaymentModeIdFK in SaleOrdersReturned, which also stores a
        /// 100-character PaymentModeName copy.
        /// </summary>
        [Key, DataMember(IsPrimaryKey = true)]
        public int PaymentModeIdPK { get; set; }

        [MaxLength(50), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string PaymentModeTextId { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string PaymentModeName { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string PaymentModeName2 { get; set; }

        public LSTPaymentModes() { }

    }
}
