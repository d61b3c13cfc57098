/*
 * Holds one discount applied to a single quotation item, linked to both the quotation and the
 * item, with the definition used, sequence, amount, and creation audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class QuotationItemDiscounts : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemDiscountIdPK { get; set; }
        [MaxLength(36)]
        public string QuotationIdFK { get; set; }
        [MaxLength(36)]
        public string QuotationItemIdFK { get; set; }
        public int DiscountDefinitionIdFK { get; set; }
        /// <summary>
        /// SequenceNumber is a long and reads 0 when not set.
        /// </summary>
        public long SequenceNumber { get; set; }
        /// <summary>
        /// Non-nullable, unlike the sale-order discount amounts.
        /// </summary>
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
