/*
 * Holds one tax charged on a whole quotation: the quotation link, the tax definition, sequence,
 * amount, and creation audit and concurrency fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class QuotationTaxes : ViewModelBase
    {
        [MaxLength(36)]
        public string QuotationTaxIdPK { get; set; }
        public int TaxDefinitionIdFK { get; set; }
        [MaxLength(36)]
        public string QuotationIdFK { get; set; }
        public long SequenceNumber { get; set; }
        /// <summary>
        /// Non-nullable decimal, so an unset amount reads 0 rather than null; the sale-order tax
        /// amount is nullable instead.
        /// </summary>
        public decimal TaxAmount { get; set; }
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
