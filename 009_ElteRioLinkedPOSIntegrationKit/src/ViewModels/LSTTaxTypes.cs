/*
 * Holds one tax-type lookup row: key, a 50-character language text id, an optional type code, and
 * optional status and office links.
 */
using ElteRio.Common;

using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTTaxTypes : ViewModelBase
    {
        public int TaxTypeIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string TaxTypeTextId { get; set; }
        public int? TaxType { get; set; }

        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
    }
}
