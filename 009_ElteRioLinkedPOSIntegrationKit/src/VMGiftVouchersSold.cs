/*
 * Data shape of one sold gift voucher: keys, amount, expiry, office, desk and status with display
 * names, plus audit and row-check fields. VMSoldGiftVoucherSoldSold derives from it, and
 * VMSoldGiftVoucherSoldEarned derives from that, so the defaults set in this constructor also
 * apply to both.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMGiftVouchersSold : ViewModelBase
    {
        public int GiftVoucherSoldIdPK { get; set; }
        [MaxLength(50)]
        public string GiftVoucherSoldCode { get; set; }
        public int GiftVoucherDefinitionIdFK { get; set; }
        public string GiftVoucherDefinitionName { get; set; }
        [MaxLength(39)]
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Same 36-character width as VMSaleOrder.SaleOrderIdPK, which holds a Guid string.
        /// </summary>
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        public decimal GiftVoucherAmount { get; set; }
        public int? PaymentMode { get; set; }
        public DateTime GiftVoucherSoldExpiryDate { get; set; }
        public int? OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int? SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public int? GiftVoucherSoldStatusIdFK { get; set; }
        public string GiftVoucherSoldStatusName { get; set; }

        public DateTime CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// This is the concurrency token compared on update; RowVersion and RowCRC carry no such
        /// attribute.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        public VMGiftVouchersSold()
        {
            // Both nullable ids start at 1 rather than null, so a voucher built without them still
            // carries id 1; null appears only if a caller sets it.
            OfficeIdFK = 1;
            SalesDeskIdFK = 1;
            return;
        }
    }
}
