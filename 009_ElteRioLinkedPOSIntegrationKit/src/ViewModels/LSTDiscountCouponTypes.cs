using ElteRio.Common;

using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    /// <summary>
    /// Coupon type lookup; the text key has no length limit here, unlike the sibling lookups.
    /// </summary>
    public class LSTDiscountCouponTypes : ViewModelBase
    {
        public int DiscountCouponTypeIdPK { get; set; }
        // Name of the item [Language Specific]
        public string DiscountCouponTypeTextId { get; set; }
        /// <summary>
        /// Filled at runtime for display and not persisted.
        /// </summary>
        public string DiscountCouponTypeName { get; set; } // Language Sepecific - Not saved in database
        public int? DiscountCouponType { get; set; }

        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
    }
}
