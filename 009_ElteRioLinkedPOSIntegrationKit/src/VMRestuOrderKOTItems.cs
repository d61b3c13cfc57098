/*
 * One KOT line of a restaurant order: an item or modifier with its quantity sold. It is keyed by
 * the order id together with the order item or modifier id, and ModifierType may be null.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderKOTItems : ViewModelBase
    {
        [Key]
        [MaxLength(36)]
        public string RestuOrderIdFK { get; set; }
        [Key]
        [MaxLength(36)]
        public string OrderItemOrModifierIdFK { get; set; }
        public string ItemIdFK { get; set; }
        public int? ModifierType { get; set; }
        public decimal QuantitySold { get; set; }
    }
}
