/*
 * A VMTaxDefinitionSold under its own type, with no extra members.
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
    public class VMTaxDefinitionQuoted : VMTaxDefinitionSold
    {
        protected VMTaxDefinitionQuoted() { return; }
        /// <summary>
        /// Runs the protected base constructor first, then stores the given definition reference,
        /// null included, just as the base public constructor does.
        /// </summary>
        public VMTaxDefinitionQuoted(VMTaxDefinitions _TaxDefinitions)
        {
            TaxDefinition = _TaxDefinitions;
            return;
        }
    }
}
