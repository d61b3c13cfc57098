/*
 * Holds one tax charged on a whole sale order: the order link, an optional tax definition,
 * sequence, optional amount, and creation audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class SaleOrderTaxes : ViewModelBase
    {
        /// <summary>
        /// An int key, whereas the sale-order discount rows and item tax rows use 36-character
        /// string keys.
        /// </summary>
        public int SaleOrderTaxIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        public long SequenceNumber { get; set; }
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
