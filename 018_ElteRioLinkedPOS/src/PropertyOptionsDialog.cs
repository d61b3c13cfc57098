/*
 * Shows invoice display options whose controls are public so callers can read them, and raises
 * OnPropertyInvoiceOptionsChanged after every checkbox toggle, text-field value change or
 * multiline text box leave. Three checkboxes also lock their paired text field while unchecked.
 * Closing only hides the form, so its state survives for reuse.
 */
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class PropertyOptionsDialog : ElteRio.Windows.ThemedForm
    {
        public PropertyOptionsDialog()
        {
            InitializeComponent();
        }

        private void ReportOptionsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            // Title should be set before the form loads, since it is run through the locale lookup
            // here along with the two group-box captions.
            Text = ElteRio.Common.CLocale.GetTextByName(Title);

            gbGreetings.Text = ElteRio.Common.CLocale.GetTextByName(gbGreetings.Text);
            gbTermsAndConditions.Text = ElteRio.Common.CLocale.GetTextByName(gbTermsAndConditions.Text);

            // Pins the form to the bottom-left of the primary working area, e.g. a form 600 high
            // on a 1040-high area gets Top 440.
            Left = 0;
            Top = Screen.PrimaryScreen.WorkingArea.Height - Height;
        }

        private void cbShowTaxInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked makes the field read-only; its text is kept, not cleared.
            fldDisplayTaxInformation._ReadOnly = !this.cbShowTaxInformation.Checked;

            if (this.OnPropertyInvoiceOptionsChanged != null) this.OnPropertyInvoiceOptionsChanged();
        }

        private void cbShowAdditionalInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
        {
            fldAdditionalInformation._ReadOnly = !this.cbShowAdditionalInformation.Checked;

            if (this.OnPropertyInvoiceOptionsChanged != null) this.OnPropertyInvoiceOptionsChanged();
        }

        private void cbShowQRCodeOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            fldQRCodeValue._ReadOnly = !this.cbShowQRCode.Checked;

            if (this.OnPropertyInvoiceOptionsChanged != null) this.OnPropertyInvoiceOptionsChanged();
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.OnPropertyInvoiceOptionsChanged != null) this.OnPropertyInvoiceOptionsChanged();
        }

        private void TextBox_Leave(object sender, EventArgs e)
        {
            // Raising on Leave rather than per keystroke gives one event per edit of the multiline
            // boxes.
            if (this.OnPropertyInvoiceOptionsChanged != null) this.OnPropertyInvoiceOptionsChanged();
        }

        private void TextField__OnValueChanged(object _Field, string _NewValue)
        {
            if (this.OnPropertyInvoiceOptionsChanged != null) this.OnPropertyInvoiceOptionsChanged();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Visible = false;
        }
    }
}
