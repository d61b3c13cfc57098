/*
 * Holds quotation print options in public controls and raises OnQuotationOptionsChanged on every
 * checkbox change, field value change or text box Leave, so a subscriber can re-read those
 * controls. Three checkboxes also make their paired text field editable only while checked.
 */
using ElteRio.Common;
using ElteRio.Windows;
using System;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public delegate void QuotationOptionsChanged();

    public partial class QuotationOptionsDialog : ThemedForm
    {
        /// <summary>
        /// Carries no data, so handlers must read the public controls; having no subscriber is
        /// allowed because each raise checks for null first.
        /// </summary>
        public event QuotationOptionsChanged OnQuotationOptionsChanged;

        public string Title { get; set; }

        public QuotationOptionsDialog()
        {
            this.InitializeComponent();
        }
        private void QuotationOptionsDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // Title is only looked up here, so set it before the form loads.
            this.Text = CLocale.GetTextByName(Title);
            this.gbGreetings.Text = CLocale.GetTextByName(gbGreetings.Text);
            this.gbTermsAndConditions.Text = CLocale.GetTextByName(gbTermsAndConditions.Text);

            // Places the form at the bottom-left of the primary working area, e.g. a working
            // height of 1040 and form height 590 give Top 450.
            this.Left = 0;
            this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
        }

        #region Event Helpers
        private void cbShowTaxInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking makes the field read-only.
            this.fldDisplayTaxInformation._ReadOnly = !cbShowTaxInformation.Checked;
            if (OnQuotationOptionsChanged != null) this.OnQuotationOptionsChanged();
        }

        private void cbShowAdditionalInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
        {
            this.fldAdditionalInformation._ReadOnly = !cbShowAdditionalInformation.Checked;
            if (OnQuotationOptionsChanged != null) this.OnQuotationOptionsChanged();
        }

        private void cbShowQRCodeOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            this.fldQRCodeValue._ReadOnly = !cbShowQRCode.Checked;
            if (OnQuotationOptionsChanged != null) this.OnQuotationOptionsChanged();
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OnQuotationOptionsChanged != null)
                this.OnQuotationOptionsChanged();
        }
        #endregion

        #region Text Changed
        /// <summary>
        /// Multiline boxes report only when focus leaves, not per keystroke.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            if (OnQuotationOptionsChanged != null)
                this.OnQuotationOptionsChanged();
        }

        private void TextField__OnValueChanged(object _Field, string _NewValue)
        {
            if (OnQuotationOptionsChanged != null)
                this.OnQuotationOptionsChanged();
        }
        #endregion
        #region Button Evenets
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the instance and its values stay available.
            this.Visible = false;
        }
        #endregion
    }
}
