/*
 * Holds one service linked to a property definition: a name capped at 100 characters, a frequency
 * kept as an id and a name, and a decimal charge.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyServices : ViewModels.ViewModelBase
    {
        public int PropertyDefinitionIdFK { get; set; }
        [MaxLength(100)]
        public string PropertyServiceName { get; set; }
        public int PropertyServiceFrequencyIdFK { get; set; }
        public string PropertyServiceFrequencyName { get; set; }
        public decimal PropertyServiceCharges { get; set; }

        #region Public Constructors
        public VMPropertyServices()
        {
        }
        #endregion
    }
}
