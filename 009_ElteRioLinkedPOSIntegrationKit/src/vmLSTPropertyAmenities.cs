/*
 * Holds one amenity name and an integer DisplayOrder for placing it among other entries.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTPropertyAmenities : ViewModels.ViewModelBase
    {
        public string PropertyAmenityName { get; set; }
        public int DisplayOrder { get; set; }

        #region Public Constructors
        public VMLSTPropertyAmenities()
        {
        }
        #endregion
    }
}
