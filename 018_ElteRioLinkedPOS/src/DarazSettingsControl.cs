/*
 * Edits the settings of one Daraz integration record. The constructor reads the record's stored
 * settings into a CDaraz instance. Load fills the market list and the fields from those settings.
 * After that, every market, user ID, API key or API version edit goes through UpdateSettings,
 * which copies all fields back and reserializes them into the same record. The endpoint field has
 * no change handler and is written only when the market changes.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class DarazSettingsControl : UserControl
    {
        /// <summary>
        /// The same instance whose Settings is reassigned on each UpdateSettings call, so it always
        /// matches m_Settings.
        /// </summary>
        public CDaraz _Daraz => m_Daraz;
        public VMAddOnsAndIntegrations _DarazIntegration { get => m_DarazIntegration; set => m_DarazIntegration = value; }
        private VMAddOnsAndIntegrations m_DarazIntegration;
        public CDaraz.CDarazSettings Settings { get => m_Settings; set => m_Settings = value; }
        private CDaraz.CDarazSettings m_Settings;
        private CDaraz m_Daraz = new CDaraz();

        /// <summary>
        /// Protected parameterless constructor, reached by the public constructor through this() so
        /// InitializeComponent runs first.
        /// </summary>
        protected DarazSettingsControl()
        {
            InitializeComponent();
        }
        public DarazSettingsControl( VMAddOnsAndIntegrations _DarazIntegration )
            : this()
        {
            m_DarazIntegration = _DarazIntegration;
            // If deserializing throws, both objects get fresh defaults; if it returns null or a
            // non-CDarazSettings object, m_Settings stays null.
            try
            {
                IIntegrationSettings settings = m_Daraz.DeserializeSettings(m_DarazIntegration.AddOnsAndIntegrationSettings);
                if (settings != null)
                    m_Daraz.Settings = m_Settings = settings as CDaraz.CDarazSettings;
            }
            catch 
            {
                m_Daraz.Settings =m_Settings = new CDaraz.CDarazSettings();
            }
        }

        private void DarazSettingsControl_Load(object sender, System.EventArgs e)
        {
            // Shown texts are localized, but the values stay fixed keys, because the market
            // handler matches on these exact strings.
            cboDaraMarkets.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("PAKISTAN"), Value = "PAKISTAN" });
            cboDaraMarkets.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("BANGLADESH"), Value = "BANGLADESH" });
            cboDaraMarkets.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("SRI_LANKA"), Value = "SRI_LANKA" });
            cboDaraMarkets.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("NEPAL"), Value = "NEPAL" });
            cboDaraMarkets.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("MYANMAR"), Value = "MYANMAR" });

            // Null here means the stored settings were unusable, so the fields keep their designer
            // defaults.
            if (m_Settings != null)
            {
                cboDaraMarkets._SelectedValue = m_Settings.Market;
                fldEndPoint._Value = m_Settings.EndPoint;
                fldUserID._Value = m_Settings.UserID;
                fldAPIKey._Value = m_Settings.APIKey;
                fldAPIVersion._Value = m_Settings.APIVersion;
            }

            // Handlers are attached only after the fields are filled, so loading the stored values
            // does not write them straight back.
            cboDaraMarkets._OnSelectedItemChanged += fldDaraMarkets__OnSelectedItemChanged;
            fldUserID._OnValueChanged += fldUserID__OnValueChanged;
            fldAPIKey._OnValueChanged += fldAPIKey__OnValueChanged;
            fldAPIVersion._OnValueChanged += fldAPIVersion__OnValueChanged;
        }

        private void fldDaraMarkets__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // A cleared selection leaves both the endpoint and the saved settings unchanged.
            if (string.IsNullOrWhiteSpace(cboDaraMarkets._SelectedValue))
                return;

            string val = cboDaraMarkets._SelectedValue;
            // Matching ignores case; a value outside these five keeps the previous endpoint but is
            // still saved.
            if (string.Compare(val, "PAKISTAN", true) == 0)
            {
                fldEndPoint._Value = "https://api.sellercenter.daraz.pk";
            }
           else if (string.Compare(val, "BANGLADESH", true) == 0)
            {
                fldEndPoint._Value = "https://api.sellercenter.daraz.com.bd";
            }
            else if (string.Compare(val, "SRI_LANKA", true) == 0)
            {
                fldEndPoint._Value = "https://api.sellercenter.daraz.lk";
            }
            else if (string.Compare(val, "NEPAL", true) == 0)
            {
                fldEndPoint._Value = "https://api.sellercenter.daraz.com.np";
            }
            else if (string.Compare(val, "MYANMAR", true) == 0)
            {
                fldEndPoint._Value = "https://api.sellercenter.shop.com.mm";
            }

            UpdateSettings();
        }

        private void fldUserID__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void fldAPIKey__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void fldAPIVersion__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        /// <summary>
        /// Creates settings when none were loaded, copies all five field values, then reserializes
        /// into the record given to the constructor.
        /// </summary>
        private void UpdateSettings()
        {
            if (m_Settings == null)
                m_Settings = new CDaraz.CDarazSettings();
            m_Settings.Market = cboDaraMarkets._SelectedValue;
            m_Settings.EndPoint = fldEndPoint._Value;
            m_Settings.UserID = fldUserID._Value;
            m_Settings.APIKey = fldAPIKey._Value;
            m_Settings.APIVersion = fldAPIVersion._Value;
            m_Daraz.Settings = m_Settings;
            m_DarazIntegration.AddOnsAndIntegrationSettings = m_Daraz.SerializeSettings();
        }
    }
}
