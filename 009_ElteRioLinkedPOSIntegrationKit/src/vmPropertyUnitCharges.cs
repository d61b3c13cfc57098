/*
 * Holds one night's charge row for a property definition: a Night label capped at 50 characters,
 * the charge, taxable amount, tax, total tax, net amount and a display order. All are stored
 * values; none are derived.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyUnitCharges : ViewModels.ViewModelBase
    {
        public int PropertyDefinitionIdFK { get; set; }
        [MaxLength(50)]
        public string Night { get; set; }
        public decimal Charges { get; set; }
        public decimal TaxableCharges { get; set; }
        public decimal Tax { get; set; }
        public decimal TotalTax { get; set; }
        public decimal NetCharges { get; set; }
        public int DisplayOrder { get; set; }

        #region Public Constructors
        public VMPropertyUnitCharges()
        {
        }
        #endregion
    }
}
