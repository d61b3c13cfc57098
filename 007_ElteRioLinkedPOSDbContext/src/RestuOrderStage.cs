/*
 * Maps a row of the RestuOrderStage lookup table: an integer key, a required text identifier, two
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
    [DataContract]
    [Table("RestuOrderStage")]
    public partial class RestuOrderStage : DAOBase
    {
        /// <summary>
        /// Integer primary key for the stage.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int RestuOrderStageIdPK { get; set; }

        /// <summary>
        /// Required text identifier, IsNullable = false, limited to 50 characters.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = false)]
        public string RestuOrderStageTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string RestuOrderStageName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string RestuOrderStageName2 { get; set; }

        /// <summary>
        /// Non-nullable int, so a missing value reads as 0 on the object.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Public parameterless constructor, so the entity can be created empty and filled.
        /// </summary>
        public RestuOrderStage() { }
    }
}
