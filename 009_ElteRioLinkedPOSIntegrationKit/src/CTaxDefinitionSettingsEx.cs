/*
 * Extra settings for a tax definition, reached from VMTaxDefinitions.TaxDefinitionSettingsEx; it
 * wraps one dictionary of int keys to string values.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CTaxDefinitionSettingsEx
    {
        public Dictionary<int, string> AppliedToOffices
        {
            get { return m_AppliedToOffices; }
            set { m_AppliedToOffices = value; }
        }
        /// <summary>
        /// Starts empty, not null, though the public setter can still swap in null.
        /// </summary>
        private Dictionary<int, string> m_AppliedToOffices = new Dictionary<int, string>();

        public CTaxDefinitionSettingsEx() { return; }
    }
}
