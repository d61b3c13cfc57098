/*
 * Stores one image of an item: a 36-character id, the item it belongs to, a file name up to 255
 * characters and the raw image bytes, plus audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemImages : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemImageIdPK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        [MaxLength(255)]
        public string ImageName { get; set; }
        /// <summary>
        /// Unlike RowCRC, the image bytes carry no MaxLength, so validation sets no bound on their
        /// size.
        /// </summary>
        public byte[] ItemImage { get; set; }      
        /// <summary>
        /// CreatedDate is nullable here, so an image record can lack a creation date, unlike the
        /// coupon and voucher types.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public Int32? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Int32? ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
