/*
 * Links one tax definition and its type to a property service. It stores the amount or percent as
 * a decimal, together with three text forms that are set separately.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyServiceTaxes : ViewModelBase
    {
        #region Properties...

        public int PropertyServiceIdFK { get; set; }

        public int TaxDefinitionIdFK { get; set; }
        public string TaxDefinitionName { get; set; }

        public int TaxTypeIdFK { get; set; }
        public string TaxTypeName { get; set; }

        /// <summary>
        /// The three text properties are not generated from TaxAmountOrPercent, so they can differ
        /// from it.
        /// </summary>
        public decimal TaxAmountOrPercent { get; set; }
        public string TaxAmountText { get; set; }
        public string TaxPercentText { get; set; }
        public string TaxAmountOrPercentText { get; set; }
        #endregion
    }
}
