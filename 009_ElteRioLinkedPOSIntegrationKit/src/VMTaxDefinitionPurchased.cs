/*
 * Pairs a tax definition with calculated tax amounts; it does not derive from VMTaxDefinitionSold,
 * and its per-item figure is named TaxAmountCalculated.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMTaxDefinitionPurchased
    {
        public VMTaxDefinitions TaxDefinition { get; set; }

        #region Calculated info:
        public decimal TaxAmountCalculated { get; set; }
        public decimal TotalTaxAmountCalculated { get; set; }
        #endregion

        /// <summary>
        /// Protected, so outside code must pass a definition; the public constructor stores
        /// whatever reference it gets, null included.
        /// </summary>
        protected VMTaxDefinitionPurchased() { return; }
        public VMTaxDefinitionPurchased(VMTaxDefinitions _TaxDefinitions)
        {
            TaxDefinition = _TaxDefinitions;
            return;
        }
    }
}
