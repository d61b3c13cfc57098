/*
 * Maps a row of the RestuOrderStatus lookup table: an integer key, a required text identifier, two
 * optional names and a display order.
 */
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Unlike the stage and source-type entities this class is not partial, so all its members sit
    /// in this declaration.
    /// </summary>
    [DataContract]
    [Table("RestuOrderStatus")]
    public class RestuOrderStatus : DAOBase
    {
        /// <summary>
        /// Integer primary key for the status.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int RestuOrderStatusIdPK { get; set; }

        /// <summary>
        /// Required text identifier limited to 50 characters.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = false)]
        public string RestuOrderStatusTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string RestuOrderStatusName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string RestuOrderStatusName2 { get; set; }

        /// <summary>
        /// Non-nullable int, so a missing value reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }

        public RestuOrderStatus() { }
    }
}
