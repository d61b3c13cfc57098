using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Hosts the text-message operator's settings control (ISMSSettings), with Test and Save.
    /// </summary>
    public partial class SMSSettingsDialog : ThemedForm
    {
        private TelenorPKSMSSettings m_SMSSettingsControl;

        public SMSSettingsDialog()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void SMSSettingsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // The stored operator row, or a new one when none is stored yet.
            VMSMSSettings smsSettings = null;
            CClientContext.Current.LinkedPOS.GetSMSSettings("Telenor(PK)", ref smsSettings);
            if (smsSettings == null) smsSettings = new VMSMSSettings() { OperatorName = "Telenor(PK)" };

            m_SMSSettingsControl = new TelenorPKSMSSettings(smsSettings);
            pnlSettings.Controls.Add(m_SMSSettingsControl);
            m_SMSSettingsControl.Dock = DockStyle.Fill;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Test shows its own result messages.
            ((ISMSSettings)m_SMSSettingsControl).Test();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!((ISMSSettings)m_SMSSettingsControl).SaveSettings())
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("SMS_TEXT_MESSAGES", "SMS Text Messages")));
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
