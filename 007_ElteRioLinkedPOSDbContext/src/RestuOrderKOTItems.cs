/*
 * Maps one RestuOrderKOTItems row keyed by two GUID strings, the order id and the item-or-modifier
 * id, and holds the required item GUID, a modifier type and a decimal quantity sold.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuOrderKOTItems")]
    public class RestuOrderKOTItems : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string RestuOrderIdFK { get; set; }

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string OrderItemOrModifierIdFK { get; set; }

        [DataMemberGuid(IsNullable = false)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Typed int?, so a row with no modifier type holds null rather than 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? ModifierType { get; set; }

        [DataMember(IsNullable = false)]
        public decimal QuantitySold { get; set; }

        public RestuOrderKOTItems() 
            : base()
        {
        }
    }
}
