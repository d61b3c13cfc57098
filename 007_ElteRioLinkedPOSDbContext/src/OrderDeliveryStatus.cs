/*
 * Maps the OrderDeliveryStatus lookup table, whose integer primary key is the value
 * OrderDeliveryDetails stores in OrderDeliveryStatusIdFK. Each row carries a text id, two optional
 * names and a display order.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("OrderDeliveryStatus")]
    public class OrderDeliveryStatus : DAOBase
    {
        #region DataMembers

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int OrderDeliveryStatusIdPK { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public string OrderDeliveryStatusTextId { get; set; }
        /// <summary>
        /// Both name columns are optional and capped at 100 characters.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderDeliveryStatusName { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderDeliveryStatusName2 { get; set; }
        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }

        #endregion
    }
}
