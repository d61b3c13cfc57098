/*
 * Holds one business-sector lookup row with its key, a 50-character language text id, and audit
 * and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTBusinessSectors : ViewModelBase
    {
        public int BusinessSectorIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string BusinessSectorTextId { get; set; }

        // Audit Fields
        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
        public DateTime? CreatedDate { set; get; }
        public int? CreatedBy { set; get; }
        public DateTime? ModifiedDate { set; get; }
        public int? ModifiedBy { set; get; }
        /// <summary>
        /// RowCRC is limited to 128 bytes.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { set; get; }
        /// <summary>
        /// Ora_Rowscn carries the concurrency-token attributes; a data layer that reads them
        /// compares it on save and refuses a row changed since it was read.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
