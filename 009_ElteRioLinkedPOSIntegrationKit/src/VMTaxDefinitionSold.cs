/*
 * Wraps a VMTaxDefinitions with the unit and total tax computed for it. It is used in the tax rule
 * lists of VMSaleOrder and VMSaleOrdersReturned and extended by VMTaxDefinitionQuoted.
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
    public class VMTaxDefinitionSold
    {
        public VMTaxDefinitions TaxDefinition { get; set; }

        #region Calculated info:
        public decimal UnitTaxAmountCalculated { get; set; }
        public decimal TotalTaxAmountCalculated { get; set; }
        #endregion

        /// <summary>
        /// Protected, so only subtypes can create one without a definition.
        /// </summary>
        protected VMTaxDefinitionSold() { return; }
        public VMTaxDefinitionSold(VMTaxDefinitions _TaxDefinitions)
        {
            TaxDefinition = _TaxDefinitions;
            return;
        }
    }
}
