/*
 * Maps a row of the RestuOrderSourceType lookup table: an integer key, a required text identifier,
 * two optional names and a display order.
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
    [Table("RestuOrderSourceType")]
    public partial class RestuOrderSourceType : DAOBase
    {
        /// <summary>
        /// Integer primary key, not GUID text as in the order-item modifier entity.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int OrderSourceTypeIdPK { get; set; }

        /// <summary>
        /// The only column declared with IsNullable = false besides the key.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = false)]
        public string OrderSourceTypeTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string OrderSourceTypeName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string OrderSourceTypeName2 { get; set; }

        /// <summary>
        /// Plain int, so an unset order reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Public parameterless constructor, so the entity can be created empty and filled.
        /// </summary>
        public RestuOrderSourceType() { }
    }
}
