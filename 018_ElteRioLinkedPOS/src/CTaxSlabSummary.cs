/*
 * Carries one tax slab's summary row: an id, the tax name, and its before-tax, tax and total
 * amounts.
 */
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class CTaxSlabSummary : CDisposable
    {
        public int Id { get; set; }
        public string TaxName { get; set; }
        public decimal BeforeTax { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
    }
}
