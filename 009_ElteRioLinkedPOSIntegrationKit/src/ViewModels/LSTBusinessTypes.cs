/*
 * Holds one business-type lookup row, tied to a business sector, with a language text id and audit
 * and concurrency fields.
 */
using System;

using ElteRio.Common;

using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTBusinessTypes : ViewModelBase
    {
        public int BusinessTypeIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string BusinessTypeTextId { get; set; }
        /// <summary>
        /// The sector link is a non-nullable int, so an unset value reads 0 rather than null.
        /// </summary>
        public int BusinessSectorIdFK { get; set; }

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
        /// Unlike Ora_Rowscn, RowVersion carries no concurrency attribute.
        /// </summary>
        public byte? RowVersion { set; get; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
