using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Shown before lay-by sales are switched on in the accounting options. OK means the user
    /// accepts the terms; any other result leaves lay-by sales off.
    /// </summary>
    public partial class LaybyDisclaimer : ThemedForm
    {
        public LaybyDisclaimer()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void LaybyDisclaimer_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            txtDisclaimer.Text = CLocale.GetTextByName("LAYBY_SALES_DISCLAIMER",
                "With lay-by sales a customer pays for goods in part payments and takes them when the price is paid in full. " +
                "The goods stay in stock, set aside for the customer, and the payments received are held as advances from customers until the sale is completed. " +
                "The lay-by fee and the terms agreed with the customer are the responsibility of the business.");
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
