/*
 * Holds one variant of an item: 50-character ids for the variant and the item, a name, size and
 * color codes, an optional quantity, and audit and concurrency fields.
 */
using System;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class Variant : ViewModelBase
    {
        [MaxLength(50)]
        public string VariantIdPK { get; set; }
        [MaxLength(50)]
        public string ItemIdFK { get; set; }
        [MaxLength(255)]
        public string Name { set; get; }
        /// <summary>
        /// Size and Color are non-nullable ints, so unset values read 0.
        /// </summary>
        public int Size { set; get; }
        public int Color { set; get; }
        /// <summary>
        /// Nullable, so an unknown quantity stays null instead of 0.
        /// </summary>
        public decimal? Qty { get; set; }

        // Audit Fields
        public DateTime? CreatedDate { set; get; }
        public int? CreatedBy { set; get; }
        public DateTime? ModifiedDate { set; get; }
        public int? ModifiedBy { set; get; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { set; get; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }  // Sql Row Versioning
    }
}
