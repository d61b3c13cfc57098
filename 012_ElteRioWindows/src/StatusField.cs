/*
 * A combo field preset with two enStatus items, Disabled and Active, each carrying the enum's
 * Int32 value. It starts with Active selected.
 */
using System;
using ElteRio.Common;

namespace ElteRio.Windows
{
    public class StatusField : ComboBoxInt32ValueField
    {
        public StatusField()
        {
            this._LabelText = "Status";

            // Translation is checked once here, so changing _TranslationEnabled later does not
            // relabel the items.
            if (this._TranslationEnabled)
            {
                this.CboValue.Items.Add(
                    new CListBoxInt32Item() { Text = CLocale.GetTextByName(enStatus.Disabled.ToString()), Value = (Int32)enStatus.Disabled }
                    );
                this.CboValue.Items.Add(
                    new CListBoxInt32Item() { Text = CLocale.GetTextByName(enStatus.Active.ToString()), Value = (Int32)enStatus.Active }
                    );
            }
            else
            {
                this.CboValue.Items.Add(
                    new CListBoxInt32Item() { Text = enStatus.Disabled.ToString(), Value = (Int32)enStatus.Disabled }
                    );
                this.CboValue.Items.Add(
                    new CListBoxInt32Item() { Text = enStatus.Active.ToString(), Value = (Int32)enStatus.Active }
                    );
            }

            // Index 1 is the second item added, Active.
            this.CboValue.SelectedIndex = 1;
        }
    }
}
