/*
 * Holds one coupon apply-frequency lookup row: key, a 50-character language text id, optional
 * status and office links, and version fields.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class VMDiscountCouponApplyFrequency : ViewModelBase
    {
        public int ApplyFrequencyIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string ApplyFrequencyTextId { get; set; }

        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
        public byte? RowVersion { set; get; }
        /// <summary>
        /// Only Ora_Rowscn carries the concurrency attributes.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
