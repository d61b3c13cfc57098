/*
 * Carries one stock ledger source type: an integer key, a text id of at most 50 characters and a
 * name.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLedgerStockSourceTypes : ViewModels.ViewModelBase
    {
        public int LedgerStockSourceTypeIdPK { get; set; }

        [MaxLength(50)]
        public string LedgerStockSourceTypeTextId { get; set; }

        public string LedgerStockSourceTypeName { get; set; }
    }
}
