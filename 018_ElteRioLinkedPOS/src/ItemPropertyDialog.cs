using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks for the name of a new item property (a variant dimension such as Size or Color). The caller reads NAME after OK and saves it.
    /// </summary>
    public partial class ItemPropertyDialog : ThemedForm
    {
        /// <summary>
        /// The name shown when the dialog opens, and the name entered after OK.
        /// </summary>
        public string NAME { get; set; } = "";

        public ItemPropertyDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemPropertyDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("NEW_ITEM_PROPERTY", "New Item Property");
            lblHeading.Text = Text;
            fldName._Value = NAME;
            ActiveControl = fldName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldName._LabelDisplayText), this);
                fldName.Focus();
                return;
            }

            NAME = fldName._Value.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
