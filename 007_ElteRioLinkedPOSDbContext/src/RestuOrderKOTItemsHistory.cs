/*
 * Maps the RestuOrderKOTItemsHistory table: each row ties an order GUID and a correlation token to
 * an item-or-modifier GUID and an item GUID, with an EntityAction text, an optional modifier type
 * and a required decimal quantity.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuOrderKOTItemsHistory")] 
    public class RestuOrderKOTItemsHistory : DAOBase
    {
        [DataMemberGuid(IsNullable=false)]
        [MaxLength(36)]
        public string RestuOrderIdFK { get; set; }

        [DataMemberGuid(IsNullable=false)]
        [MaxLength(36)]
        public string CorrelationTokenId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        [MaxLength(50)]
        public string EntityAction { get; set; }

        /// <summary>
        /// One column that, by its name, can point at either an order item or a modifier;
        /// ModifierType is int? here, so it can be left null.
        /// </summary>
        [DataMemberGuid(IsNullable=false)]
        [MaxLength(36)]
        public string OrderItemOrModifierIdFK { get; set; }

        
        [DataMemberGuid(IsNullable=false)]
        public string ItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifierType { get; set; }

        /// <summary>
        /// Non-nullable decimal, so fractional quantities such as 0.5 are kept.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal QuantitySold { get; set; }
    }
}
