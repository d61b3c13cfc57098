using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks for one value of an item property (e.g. "Large" of Size): the value, its code and its
    /// group. An enabled ruleset may change the fields first (e.g. the code length for clothing).
    /// The caller reads VALUE, CODE and GROUP after OK and saves them.
    /// </summary>
    public partial class ItemPropertyValueDialog : ThemedForm
    {
        /// <summary>
        /// The property whose value is entered, e.g. "Size" or "Color".
        /// </summary>
        public string NAME { get; set; } = "";

        public string VALUE { get; set; } = "";

        public string CODE { get; set; } = "";

        public string GROUP { get; set; } = "";

        private IRuleset m_RulesetClothing = new CRulesetBase();

        public ItemPropertyValueDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemPropertyValueDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = string.Format("{0} - {1}", CLocale.GetTextByName("NEW_PROPERTY_VALUE", "New Property Value"), NAME);
            lblHeading.Text = Text;

            fldValue._Value = VALUE;
            fldCode._Value = CODE;
            fldGroup._Value = GROUP;

            if (CRulesets.Clothing.IsEnabled == 1)
            {
                m_RulesetClothing = new CRulesetClothing();
            }
            m_RulesetClothing.ApplyRules(this);

            ActiveControl = fldValue;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldValue._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldValue._LabelDisplayText), this);
                fldValue.Focus();
                return;
            }


            VALUE = fldValue._Value.Trim();
            CODE = (fldCode._Value ?? "").Trim();
            GROUP = (fldGroup._Value ?? "").Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
