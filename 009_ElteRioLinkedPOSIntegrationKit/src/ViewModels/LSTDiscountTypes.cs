/*
 * Holds one discount-type lookup row: key, a 50-character language text id, an optional type code,
 * and optional status and office links.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTDiscountTypes : ViewModelBase
    {
        public int DiscountTypeIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string DiscountTypeTextId { get; set; }
        public int? DiscountType { get; set; }

        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
    }
}
