/*
 * Stores the settings of one add-on or integration on one sales desk: a name, a category, a
 * settings string and an enabled flag.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMAddOnsAndIntegrations : ViewModelBase
    {
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string AddOnsAndIntegrationName { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string CategoryName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string AddOnsAndIntegrationSettings { get; set; }
        /// <summary>
        /// Enabled is an int rather than a bool.
        /// </summary>
        public int Enabled { get; set; }
    }
}
