/*
 * A CheckBox whose caption goes through CLocale.GetTextByName while _TranslationEnabled is true.
 * The setter keeps the raw value in m_Text and puts the shown form in base.Text, so Text returns
 * the translated caption. The constructor translates the base default caption before any property
 * can be set, so _TranslationEnabled is always true at that point.
 */
using ElteRio.Common;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElteRio.Windows {
    public class CheckBoxEx : CheckBox {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Text = "CheckBox";

        public override string Text {
            get {
                // The getter returns the text shown, translated when translation is on; painting reads it.
                return base.Text;
            }
            set {
                m_Text = value;
                if (_TranslationEnabled) {
                    base.Text = CLocale.GetTextByName(value);
                }
                else {
                    base.Text = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        [DefaultValue(true)]
        public bool _TranslationEnabled {
            get {
                return m_TranslationEnabled;
            }
            set {
                // Changing this does not redo the current caption; it only affects later Text
                // assignments.
                m_TranslationEnabled = value;
            }
        }

        public CheckBoxEx() {
            if (_TranslationEnabled) {
                base.Text = CLocale.GetTextByName(base.Text);
            }
        }
    }
}
