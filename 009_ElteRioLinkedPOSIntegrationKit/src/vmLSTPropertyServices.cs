/*
 * Holds one property service with its charges, display order and list of taxes. ToString prints
 * only the service name.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTPropertyServices : ViewModels.ViewModelBase
    {
        /// <summary>
        /// Created empty in the constructor, but the public setter allows replacing the list or
        /// setting it to null.
        /// </summary>
        public List<VMPropertyServiceTaxes> PropertyServiceTaxes { get; set; }

        public int PropertyServiceIdPK { get; set; }
        public string PropertyServiceName { get; set; }
        public decimal ServiceCharges { get; set; }
        
        public int DisplayOrder { get; set; }

        #region Public Constructors
        public VMLSTPropertyServices()
        {
            PropertyServiceTaxes = new List<VMPropertyServiceTaxes>();
        }

        #endregion

        public override string ToString()
        {
            return $"PropertyServiceName = {PropertyServiceName}";
        }
    }
}
