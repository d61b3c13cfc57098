/*
 * Holds one applies-to lookup row: its key, a language text id, an optional entity code, and audit
 * and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTAppliesTo : ViewModelBase
    {
        public int AppliesToIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string AppliesToTextId { get; set; }
        public int? AppliesToEntity { get; set; }

        // Audit Fields
        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
        public DateTime? CreatedDate { set; get; }
        public int? CreatedBy { set; get; }
        public DateTime? ModifiedDate { set; get; }
        public int? ModifiedBy { set; get; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        /// <summary>
        /// RowVersion is a nullable byte, 0 to 255, and is separate from Ora_Rowscn, which alone
        /// carries the concurrency attributes.
        /// </summary>
        public byte? RowVersion { set; get; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
