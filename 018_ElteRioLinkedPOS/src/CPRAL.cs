using System;
using System.Collections;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;

namespace CPRAL
{
    /// <summary>
    /// The tax and revenue (PRAL) integration: its settings are the end point, the POS id printed on
    /// receipts and the code the authority issued. Invoices show the POS id and the external
    /// invoice number while it is enabled.
    /// </summary>
    public class CPRAL : CIntegration
    {
        /// <summary>
        /// The PRAL settings themselves, so invoices can read the POS id directly.
        /// </summary>
        public new CPRALSettings Settings
        {
            get { return m_Settings as CPRALSettings; }
            set { m_Settings = value; }
        }

        public CPRAL() : base()
        {
            m_Settings = new CPRALSettings();
        }

        public CPRAL(VMAddOnsAndIntegrations _AddOnIntegration) : this()
        {
            SetupIntegration(_AddOnIntegration);
        }

        public override string SerializeSettings()
        {
            if (m_Settings != null)
                return JsonConvert.SerializeObject((CPRALSettings)m_Settings);

            return "";
        }

        public override IIntegrationSettings DeserializeSettings(string _SettingsJSON)
        {
            if (!string.IsNullOrWhiteSpace(_SettingsJSON))
            {
                try
                {
                    m_Settings = JsonConvert.DeserializeObject<CPRALSettings>(_SettingsJSON);
                }
                catch
                {
                    m_Settings = new CPRALSettings();
                }
            }

            return m_Settings;
        }

        public override void SetupIntegration(VMAddOnsAndIntegrations _AddOnIntegration)
        {
            if (_AddOnIntegration != null)
            {
                m_Enabled = _AddOnIntegration.Enabled == 1;

                if (!string.IsNullOrWhiteSpace(_AddOnIntegration.AddOnsAndIntegrationSettings))
                {
                    DeserializeSettings(_AddOnIntegration.AddOnsAndIntegrationSettings);
                }
            }
        }
    }

    public class CPRALSettings : IIntegrationSettings
    {
        public string EndPoint { get; set; } = "";
        public long POSID { get; set; }
        public string CODE { get; set; } = "";
    }
}
