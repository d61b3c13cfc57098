using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asked before a new item is created when item variants are allowed: a normal item, or an
    /// item with variants (sizes, colors, ...). ItemWithVariants tells the choice after OK.
    /// </summary>
    public partial class NormalItemOrWithVariantsDialog : ThemedForm
    {
        public bool ItemWithVariants { get; set; } = false;

        public NormalItemOrWithVariantsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void NormalItemOrWithVariantsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("NEW_ITEM", "New Item");
            lblHeading.Text = CLocale.GetTextByName("SELECT_ITEM_TYPE", "Select the type of the new item");
        }

        private void btnNormalItem_Click(object sender, EventArgs e)
        {
            ItemWithVariants = false;
            DialogResult = DialogResult.OK;
        }

        private void btnItemWithVariants_Click(object sender, EventArgs e)
        {
            ItemWithVariants = true;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
