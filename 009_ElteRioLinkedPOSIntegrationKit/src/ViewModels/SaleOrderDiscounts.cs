/*
 * Holds one discount applied to a whole sale order, with the definition used, its sequence, an
 * optional special value, the resulting amount, and creation audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class SaleOrderDiscounts : ViewModelBase
    {
        [MaxLength(36)]
        public string SaleOrderDiscountIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        public long SequenceNumber { get; set; }
        public int DiscountDefinitionIdFK { get; set; }
        /// <summary>
        /// One nullable decimal holds either an amount or a percent; no field in this class records
        /// which.
        /// </summary>
        public decimal? SpecialDiscountAmountOrPercent { get; set; }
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
