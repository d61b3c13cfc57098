/*
 * Records one tax charged on one billing line of a property reservation. It holds both parent ids
 * as strings of up to 36 characters, the tax definition, the amount and an account id.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyReservationBillTaxes : ViewModelBase
    {
        #region Properties...

        [MaxLength(36)]
        public string PropertyReservationIdFK { get; set; }

        [MaxLength(36)]
        public string PropertyReservationBillingIdFK { get; set; }

        public int TaxDefinitionIdFK { get; set; }
        public string TaxDefinitionName { get; set; }

        /// <summary>
        /// TaxAmount is stored as given, and no rate is applied in this class.
        /// </summary>
        public decimal TaxAmount { get; set; }

        public string AccountIdFK { get; set; }
        #endregion
    }
}
