/*
 * Holds one tax applied to a property unit: the tax definition and tax type as ids and names, a
 * single decimal TaxAmountOrPercent, and three text forms for display. All of these are set
 * independently of each other.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyUnitTaxes : ViewModels.ViewModelBase
    {
        public int PropertyDefinitionIdFK { get; set; }
        public int TaxDefinitionIdFK { get; set; }
        public string TaxDefinitionName { get; set; }
        public int TaxTypeIdFK { get; set; }
        public string TaxTypeName { get; set; }
        public decimal TaxAmountOrPercent { get; set; }

        public string TaxAmountText { get; set; }
        public string TaxPercentText { get; set; }
        public string TaxAmountOrPercentText { get; set; }

        #region Public Constructors
        public VMPropertyUnitTaxes()
        {
        }
        #endregion
    }
}
