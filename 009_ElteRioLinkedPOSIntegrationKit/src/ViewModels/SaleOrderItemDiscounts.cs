/*
 * Holds one discount applied to a single item of a sale order, linked by 36-character ids to both,
 * with definition, sequence, amount, and creation audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class SaleOrderItemDiscounts : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemDiscountIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public long SequenceNumber { get; set; }
        public int DiscountDefinitionIdFK { get; set; }
        /// <summary>
        /// Nullable, so null here differs from a zero discount, unlike the quotation item discount
        /// amount.
        /// </summary>
        public decimal? DiscountAmount { get; set; }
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
