/*
 * Holds one gift-voucher-type lookup row: key, a 50-character language text id, an optional type
 * code, and optional status and office links.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTGiftVoucherTypes : ViewModelBase
    {
        public int GiftVoucherTypeIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string GiftVoucherTypeTextId { get; set; }
        public int? GiftVoucherType { get; set; }

        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
    }
}
