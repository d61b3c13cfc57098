/*
 * Pairs an item with one supplier account, which is shown by id, number, code and name.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;


namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemSuppliers : ViewModelBase
    {
        public string ItemIdFK { get; set; }

        public string AccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountCode { get; set; }
        public string AccountName { get; set; }

        /// <summary>
        /// IsDefault is an integer flag. IsSelected is a separate bool with no link to it.
        /// </summary>
        public int IsDefault { get; set; }

        public bool IsSelected { get; set; }
    }
}
