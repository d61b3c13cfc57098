/*
 * Holds one tax charged on a single item of a sale order, linked by 36-character ids to both, with
 * optional tax definition and amount, sequence, and creation audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class VMSaleOrderItemTaxes : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemTaxIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public long SequenceNumber { get; set; }
        /// <summary>
        /// Both are nullable, so a row may exist without a definition or an amount.
        /// </summary>
        public int? TaxDefinitionIdFK { get; set; }
        public decimal? TaxAmount { get; set; }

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
