/*
 * Holds one discount applied to a whole quotation: the quotation link, the discount definition, a
 * sequence number, the amount, and creation audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class QuotationDiscounts : ViewModelBase
    {
        /// <summary>
        /// Unlike the 36-character quotation link, this string key has no length limit.
        /// </summary>
        public string QuotationDiscountsDiscountIdPK { get; set; }
        [MaxLength(36)]
        public string QuotationIdFK { get; set; }
        public int DiscountDefinitionIdFK { get; set; }
        public long SequenceNumber { get; set; }
        public decimal DiscountAmount { get; set; }
        // Audit Fields
        public DateTime? CreatedDate { set; get; }
        public int? CreatedBy { set; get; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { set; get; }

        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
