/*
 * Hosts invoice display toggles and text fields, and raises OnInvoiceOptionsChanged on every
 * change so a subscriber can re-read the public controls. Checkbox changes, text field value
 * changes and leaving the greetings or terms boxes all raise that one event. The three checkboxes
 * paired with a field also switch that field's read-only state.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
	public partial class InvoiceOptionsDialog : ThemedForm
	{
		/// <summary>
		/// Locale key that Load translates into the window caption.
		/// </summary>
		public string Title { get; set; }

		public event InvoiceOptionsChanged OnInvoiceOptionsChanged;

		public InvoiceOptionsDialog()
		{
			InitializeComponent();
		}

		private void ReportOptionsDialog_Load(object sender, EventArgs e)
		{
			if (DesignMode) return;

			this.Text = CLocale.GetTextByName(Title);
			this.gbGreetings.Text = CLocale.GetTextByName(gbGreetings.Text);
			this.gbTermsAndConditions.Text = CLocale.GetTextByName(gbTermsAndConditions.Text);

			// When runtime settings disallow foreign currencies, the box is disabled and unticked.
			// Unticking a ticked box fires CheckedChanged and so the event.
			this.cbShowForeignCurrencies.Enabled = CRuntimeSettings.EnableForeignCurrencies;
			if (!this.cbShowForeignCurrencies.Enabled)
			{
				this.cbShowForeignCurrencies.Checked = false;
			}

			this.Left = 0;
			// Anchors the form bottom-left; e.g. working height 1040, form height 590 gives Top
			// 450.
			this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
		}

		private void cbShowTaxInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
		{
			// The field is editable only while its checkbox is ticked.
			this.fldDisplayTaxInformation._ReadOnly = !cbShowTaxInformation.Checked;
			if (OnInvoiceOptionsChanged != null) OnInvoiceOptionsChanged();
		}

		private void cbShowAdditionalInformationOnInvoices_CheckedChanged(object sender, EventArgs e)
		{
			this.fldAdditionalInformation._ReadOnly = !cbShowAdditionalInformation.Checked;
			if (OnInvoiceOptionsChanged != null) OnInvoiceOptionsChanged();
		}

		private void cbShowQRCodeOnInvoice_CheckedChanged(object sender, EventArgs e)
		{
			this.fldQRCodeValue._ReadOnly = !cbShowQRCode.Checked;
			if (OnInvoiceOptionsChanged != null) OnInvoiceOptionsChanged();
		}

		private void CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (OnInvoiceOptionsChanged != null) OnInvoiceOptionsChanged();
		}

		private void TextBox_Leave(object sender, EventArgs e)
		{
			if (OnInvoiceOptionsChanged != null) OnInvoiceOptionsChanged();
		}

		private void TextField__OnValueChanged(object _Field, string _NewValue)
		{
			if (OnInvoiceOptionsChanged != null) OnInvoiceOptionsChanged();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Hides rather than closes, so the control states survive for reuse.
			this.Visible = false;
		}
	}
}
