/*
 * Holds one amenity name, capped at 100 characters, linked to a property definition through
 * PropertyDefinitionIdFK.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyAmenities : ViewModels.ViewModelBase
    {
        public int PropertyDefinitionIdFK { get; set; }
        [MaxLength(100)]
        public string PropertyAmenityName { get; set; }

        #region Public Constructors
        public VMPropertyAmenities()
        {
        }
        #endregion
    }
}
