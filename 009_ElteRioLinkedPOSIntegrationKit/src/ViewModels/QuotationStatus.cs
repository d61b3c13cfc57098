/*
 * Holds one quotation status lookup row: an integer key and a text id of at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class QuotationStatus : ViewModelBase
    {
        public int QuotationStatusIdPK { get; set; }

        [MaxLength(50)]
        public string QuotationStatusTextId { get; set; }
    }
}
