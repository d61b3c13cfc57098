using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shown before foreign currencies are switched on in the accounting options. OK means the
    /// user accepts the terms; any other result leaves foreign currencies off.
    /// </summary>
    public partial class ForeignCurrenciesDisclaimer : ThemedForm
    {
        public ForeignCurrenciesDisclaimer()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ForeignCurrenciesDisclaimer_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            txtDisclaimer.Text = CLocale.GetTextByName("FOREIGN_CURRENCIES_DISCLAIMER",
                "Foreign currencies are bought, sold and counted at the exchange rates entered in the accounting options. " +
                "The rates are not updated automatically; keeping them current is the responsibility of the business. " +
                "Once foreign currency transactions are posted, the foreign currency accounts, stock and start and end of day counts " +
                "become part of the books and cannot be removed by switching the option off again.");
            btnOK.Enabled = cbAgree.Checked;
        }

        private void cbAgree_CheckedChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = cbAgree.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
