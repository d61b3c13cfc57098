/*
 * Combo box field offering two gender choices, each item storing the enGender value as an Int32.
 * The item's display text is the enum name, translated through CLocale when the base's
 * _TranslationEnabled flag is set. The second item, Female, is preselected.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public class GenderField : ComboBoxInt32ValueField
    {
        public GenderField() : base()
        {
            //-------------------------------------------------------------------
            _LabelText = "Gender";

            //-------------------------------------------------------------------
            if (_TranslationEnabled)
            {
                // The enum name, such as "Male", is the key passed to CLocale.GetTextByName.
                CboValue.Items.Add(new CListBoxInt32Item() { Text = CLocale.GetTextByName(Common.enGender.Male.ToString()), Value = (int)Common.enGender.Male });
                CboValue.Items.Add(new CListBoxInt32Item() { Text = CLocale.GetTextByName(Common.enGender.Female.ToString()), Value = (int)Common.enGender.Female });
            }
            else
            {
                CboValue.Items.Add(new CListBoxInt32Item() { Text = Common.enGender.Male.ToString(), Value = (int)Common.enGender.Male });
                CboValue.Items.Add(new CListBoxInt32Item() { Text = Common.enGender.Female.ToString(), Value = (int)Common.enGender.Female });
            }

            //-------------------------------------------------------------------
            CboValue.SelectedIndex = 1;
            _AllowNewValues = false;
        }
    }
}
