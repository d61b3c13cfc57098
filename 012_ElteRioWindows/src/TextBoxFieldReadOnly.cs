using System.ComponentModel;

namespace ElteRio.Windows
{
    /// <summary>
    /// TextBoxField that only shows its value: read-only from construction, out of the tab order.
    /// </summary>
    public class TextBoxFieldReadOnly : TextBoxField
    {
        public TextBoxFieldReadOnly()
        {
            _ReadOnly = true;
        }

        [DefaultValue(true)]
        public new bool _ReadOnly
        {
            get { return base._ReadOnly; }
            set { base._ReadOnly = value; }
        }
    }
}
