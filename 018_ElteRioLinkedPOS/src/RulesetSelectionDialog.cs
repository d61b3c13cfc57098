using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Turns the stored item rulesets (Clothing, General Store, ...) on or off. The choice is
    /// saved and applied at once to the shared CRulesets entries the editors read.
    /// </summary>
    public partial class RulesetSelectionDialog : ThemedForm
    {
        private SortedList<int, VMRulesets> m_Rulesets = null;

        public RulesetSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void RulesetSelectionDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("RULESETS", "Rulesets");
            lblHeading.Text = Text;

            CClientContext.Current.LinkedPOS.GetRulesets(ref m_Rulesets);
            if (m_Rulesets == null) m_Rulesets = new SortedList<int, VMRulesets>();

            foreach (VMRulesets ruleset in m_Rulesets.Values)
            {
                lstRulesets.Items.Add(new CListBoxInt32Item() { Text = CLocale.GetTextByName(ruleset.Ruleset, ruleset.Ruleset), Value = ruleset.DisplayOrder, Tag = ruleset }, ruleset.IsEnabled == 1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstRulesets.Items.Count; i++)
            {
                VMRulesets ruleset = (VMRulesets)((CListBoxInt32Item)lstRulesets.Items[i]).Tag;
                ruleset.IsEnabled = lstRulesets.GetItemChecked(i) ? 1 : 0;
                ruleset.Action = enAction.Update;
            }

            enReturnCode rc = CClientContext.Current.LinkedPOS.SaveUpdateRulesets(m_Rulesets);
            if (rc != enReturnCode.Success)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("RULESETS", "Rulesets")), this);
                return;
            }

            // The editors check the shared entries, so they follow the new choice right away.
            foreach (VMRulesets ruleset in m_Rulesets.Values)
            {
                if (string.Compare(ruleset.Ruleset, new CRulesetClothing().RulesetName, true) == 0)
                    CRulesets.Clothing.IsEnabled = ruleset.IsEnabled;
                else if (string.Compare(ruleset.Ruleset, new CRulesetGeneralStore().RulesetName, true) == 0)
                    CRulesets.GeneralStore.IsEnabled = ruleset.IsEnabled;
            }

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
