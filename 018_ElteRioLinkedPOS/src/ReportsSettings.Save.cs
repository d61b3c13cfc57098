/*
 * Saves the report and invoice settings dialog. It first checks that required text fields are
 * filled in. It then copies the form's controls into the local CAppConfig and the shared
 * CRuntimeSettings, builds a list of name/value pairs from those runtime values, sends the list to
 * the LinkedPOS service for the current user's offices, and finally writes the local config.
 * Report and restaurant-invoice controls are read only when m_IsReportsTabLoaded or
 * m_IsRestuInvoiceTabLoaded is set; otherwise the values CRuntimeSettings already held are sent
 * back. Any exception during the save is shown as a generic error and logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
	public partial class ReportsSettings : ThemedForm
	{
		/// <summary>
		/// Handles the Save button. The main invoice fields are checked first, outside the try
		/// block, so an empty required field stops the save before any setting changes. Every value
		/// is assigned to CAppConfig and CRuntimeSettings before the list for the server is built.
		/// That list reads those just-updated properties rather than the controls, except for the
		/// greeting and terms texts.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// The tax text is required only when its checkbox is ticked, and whitespace counts as
			// empty, so "  " fails. The message format comes from the locale table, with the
			// English text as fallback. Its {0} appears twice, and both places are filled with the
			// field's label.
			if (cbShowTaxInformationOnInvoices.Checked && string.IsNullOrWhiteSpace(fldDisplayTaxInformationOnInvoices._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldDisplayTaxInformationOnInvoices._LabelText));
				return;
			}
			// The additional-information text follows the same rule. An unticked checkbox lets an
			// empty text through, and that empty value is still stored and sent.
			if (cbShowAdditionalInformationOnInvoices.Checked && string.IsNullOrWhiteSpace(fldAdditionalInformationOnInvoices._Value))
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldAdditionalInformationOnInvoices._LabelText));
				return;
			}
			try
			{
				// Printer, paper size and roll mode are held in CAppConfig and written to disk
				// only by CAppConfig.SaveUpdate near the end. If the save fails before then, these
				// stay changed in memory only.
				CAppConfig.InvoicePrinterName = cboInvoicePrinter._SelectedValue;
				CAppConfig.InvoicePrintingPaperSize = cboInvoicePrintingPaperSize._SelectedValue;
				CAppConfig.InvoiceUsePaperRoll = cbInvoiceUsePaperRoll.Checked;
				// A null selection becomes "" so that Contains can run. The branch that calls
				// Replace on the raw selected value is reached only when that value is non-null.
				string text = cboInvoicePrintingSize._SelectedValue ?? "";
				// A size whose text holds a double quote is stored with each quote replaced by the
				// word Inch, so 3" becomes 3Inch. A size without a quote, such as 80mm, is stored
				// as an empty string.
				if (text.Contains("\""))
				{
					CAppConfig.InvoicePrintingSize = cboInvoicePrintingSize._SelectedValue.Replace("\"", "Inch");
				}
				else
				{
					CAppConfig.InvoicePrintingSize = "";
				}
				// The format is always cleared, and the scaling factor is fixed: the interpolation
				// yields the literal text "100%", paired with a factor of 1 passed to the report
				// manager. Any other scale set earlier is therefore reset on every save.
				CAppConfig.InvoicePrintingFormat = "";
				CAppConfig.InvoicePrintOrPreview = cboInvoicePrintPreviewOptions._SelectedValue;
				// The copies control's value is cast straight to int and is not checked here.
				CAppConfig.InvoicePrintNoOfCopies = (int)fldInvoicePrintNoOfCopies._Value;
				CAppConfig.InvoiceScalingFactor = $"{100}%";
				CReportManagerEx.SetInvoiceScalingFactor(1f);
				// These restaurant values are written even when the restaurant tab was never
				// loaded. In that case the next line still reads the restaurant preview combo.
				CAppConfig.RestaurantInvoicePrintingFormat = "";
				CAppConfig.RestaurantInvoicePrintOrPreview = cboRestuInvoicePrintPreviewOptions._SelectedValue;
				CAppConfig.RestaurantInvoiceScalingFactor = $"{100}%";
				CReportManagerEx.SetInvoiceScalingFactor(1f);
				// Invoice display flags go into CRuntimeSettings, and the server list built below
				// reads them back from there.
				CRuntimeSettings.ShowLogoOnInvoices = cbShowLogoOnInvoices.Checked;
				CRuntimeSettings.ShowBusinessNameOnInvoices = cbShowBusinessNameOnInvoice.Checked;
				CRuntimeSettings.ShowBusinessAddressOnInvoices = cbShowBusinessAddressOnInvoice.Checked;
				CRuntimeSettings.ShowBusinessPhoneOnInvoices = cbShowBusinessPhoneOnInvoice.Checked;
				CRuntimeSettings.ShowBusinessMobileOnInvoices = cbShowBusinessMobileOnInvoice.Checked;
				CRuntimeSettings.ShowTaxInformation = cbShowTaxInformationOnInvoices.Checked;
				CRuntimeSettings.DisplayTaxInformation = fldDisplayTaxInformationOnInvoices._Value;
				CRuntimeSettings.ShowAdditionalInformation = cbShowAdditionalInformationOnInvoices.Checked;
				CRuntimeSettings.AdditionalInformation = fldAdditionalInformationOnInvoices._Value;
				CRuntimeSettings.ShowTaxSlabsSummary = cbShowTaxSlabsSummaryOnInvoices.Checked;
				CRuntimeSettings.ShowCustomerBalanceOnInvoice = cbShowCustomerBalanceOnInvoice.Checked;
				CRuntimeSettings.ShowCustomerAccountOnInvoice = cbShowCustomerAccountOnInvoice.Checked;
				CRuntimeSettings.ShowCustomerAddressOnInvoice = cbShowCustomerAddressOnInvoice.Checked;
				CRuntimeSettings.ShowCustomerMobileOnInvoice = cbShowCustomerMobileOnInvoice.Checked;
				CRuntimeSettings.ShowItemCodeOnInvoice = cbShowItemCodeOnInvoice.Checked;
				CRuntimeSettings.ShowInvoiceCommentsOnInvoice = cbShowInvoiceCommentsOnInvoice.Checked;
				CRuntimeSettings.ShowBarcodeOnInvoice = cbShowBarcodeOnInvoice.Checked;
				CRuntimeSettings.ShowQRCodeOnInvoice = cbShowQRCodeOnInvoice.Checked;
				CRuntimeSettings.InvoiceQRCodeValue = fldInvoiceQRCodeValue._Value;
				// The Reports tab's controls are read only after that tab has loaded. Otherwise
				// the report printer, paper size and preview option already in CAppConfig stay as
				// they were, and so does the report scaling factor.
				if (m_IsReportsTabLoaded)
				{
					CAppConfig.ReportsPrinterName = cboReportsPrinter._SelectedValue;
					CAppConfig.ReportsPrintingPaperSize = cboReportsPrintingPaperSize._SelectedValue;
					CAppConfig.ReportsPrintOrPreview = cboReportsPrintPreviewOptions._SelectedValue;
					CAppConfig.ReportsScalingFactor = $"{100}%";
					CReportManagerEx.SetReportScalingFactor(1f);
					CRuntimeSettings.ShowLogoOnReports = cbShowLogoOnReports.Checked;
				}
				// Restaurant fields are checked here, inside the try block, after the invoice and
				// report values above have been assigned. A return from these checks leaves those
				// in-memory assignments in place but skips the server save and
				// CAppConfig.SaveUpdate.
				if (m_IsRestuInvoiceTabLoaded)
				{
					// Each failed check switches to the restaurant tab and puts focus on the empty
					// field, so the user lands on the field named in the message.
					if (cbShowTaxInformationOnRestuInvoices.Checked && string.IsNullOrWhiteSpace(fldDisplayTaxInformationOnRestuInvoices._Value))
					{
						ctrlTab.SelectedTab = tabRestuInvoices;
						Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldDisplayTaxInformationOnRestuInvoices._LabelText));
						fldDisplayTaxInformationOnRestuInvoices.Focus();
						return;
					}
					if (cbShowAdditionalInformationOnRestuInvoices.Checked && string.IsNullOrWhiteSpace(fldAdditionalInformationOnRestuInvoices._Value))
					{
						ctrlTab.SelectedTab = tabRestuInvoices;
						Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldAdditionalInformationOnRestuInvoices._LabelText));
						fldAdditionalInformationOnRestuInvoices.Focus();
						return;
					}
					// The restaurant QR value is required whenever its QR checkbox is ticked.
					if (cbShowQRCodeOnRestuInvoice.Checked && string.IsNullOrWhiteSpace(fldRestuInvoiceQRCodeValue._Value))
					{
						ctrlTab.SelectedTab = tabRestuInvoices;
						Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldRestuInvoiceQRCodeValue._LabelText));
						fldRestuInvoiceQRCodeValue.Focus();
						return;
					}
					CAppConfig.RestaurantInvoicePrinterName = cboRestuInvoicePrinter._SelectedValue;
					CAppConfig.RestaurantInvoicePrintingPaperSize = cboRestuInvoicePrintingPaperSize._SelectedValue;
					CAppConfig.RestaurantInvoiceUsePaperRoll = cbRestuInvoiceUsePaperRoll.Checked;
					// Sizes are converted the same way as for invoices: 4" is stored as 4Inch, and
					// a size with no quote is stored as "".
					string text2 = cboRestuInvoicePrintingSize._SelectedValue ?? "";
					if (text2.Contains("\""))
					{
						CAppConfig.RestaurantInvoicePrintingSize = cboRestuInvoicePrintingSize._SelectedValue.Replace("\"", "Inch");
					}
					else
					{
						CAppConfig.RestaurantInvoicePrintingSize = "";
					}
					CAppConfig.RestaurantInvoicePrintingFormat = "";
					CAppConfig.RestaurantInvoicePrintOrPreview = cboRestuInvoicePrintPreviewOptions._SelectedValue;
					CAppConfig.RestaurantInvoicePrintNoOfCopies = (int)fldRestuInvoicePrintNoOfCopies._Value;
					// The restaurant scale is again fixed at "100%", and the same invoice scaling
					// call with a factor of 1 is repeated.
					CAppConfig.RestaurantInvoiceScalingFactor = $"{100}%";
					CReportManagerEx.SetInvoiceScalingFactor(1f);
					CRuntimeSettings.ShowLogoOnRestuInvoices = cbShowLogoOnRestuInvoices.Checked;
					CRuntimeSettings.ShowBusinessNameOnRestuInvoices = cbShowBusinessNameOnRestuInvoice.Checked;
					CRuntimeSettings.ShowBusinessAddressOnRestuInvoices = cbShowBusinessAddressOnRestuInvoice.Checked;
					CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices = cbShowBusinessPhoneOnRestuInvoice.Checked;
					CRuntimeSettings.ShowBusinessMobileOnRestuInvoices = cbShowBusinessMobileOnRestuInvoice.Checked;
					CRuntimeSettings.ShowTaxInformationOnRestuInvoices = cbShowTaxInformationOnRestuInvoices.Checked;
					CRuntimeSettings.DisplayTaxInformationOnRestuInvoices = fldDisplayTaxInformationOnRestuInvoices._Value;
					CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices = cbShowAdditionalInformationOnRestuInvoices.Checked;
					CRuntimeSettings.AdditionalInformationOnRestuInvoices = fldAdditionalInformationOnRestuInvoices._Value;
					CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices = cbShowTaxSlabsSummaryOnRestuInvoices.Checked;
					CRuntimeSettings.ShowCustomerAccountOnRestuInvoice = cbShowCustomerAccountOnRestuInvoice.Checked;
					CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice = cbShowCustomerBalanceOnRestuInvoice.Checked;
					CRuntimeSettings.ShowCustomerMobileOnRestuInvoice = cbShowCustomerMobileOnRestuInvoice.Checked;
					CRuntimeSettings.ShowCustomerAddressOnRestuInvoice = cbShowCustomerAddressOnRestuInvoice.Checked;
					CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice = cbShowInvoiceCommentsOnRestuInvoice.Checked;
					CRuntimeSettings.ShowBarcodeOnRestuInvoice = cbShowBarcodeOnRestuInvoice.Checked;
					CRuntimeSettings.ShowQRCodeOnRestuInvoice = cbShowQRCodeOnRestuInvoice.Checked;
					CRuntimeSettings.RestuInvoiceQRCodeValue = fldRestuInvoiceQRCodeValue._Value;
				}
				// Each setting is sent as a name/value pair. The name string is the key the value
				// is stored under, so changing one sends the value under a different key. Boolean
				// flags go through bool.ToString and are sent as "True" or "False". Text settings
				// are sent as they are.
				List<VMSettings> list = new List<VMSettings>();
				VMSettings vMSettings = new VMSettings();
				vMSettings.SettingName = "ShowLogoOnInvoices";
				vMSettings.SettingValue = CRuntimeSettings.ShowLogoOnInvoices.ToString();
				list.Add(vMSettings);
				VMSettings vMSettings2 = new VMSettings();
				vMSettings2.SettingName = "ShowBusinessNameOnInvoices";
				vMSettings2.SettingValue = CRuntimeSettings.ShowBusinessNameOnInvoices.ToString();
				list.Add(vMSettings2);
				VMSettings vMSettings3 = new VMSettings();
				vMSettings3.SettingName = "ShowBusinessAddressOnInvoices";
				vMSettings3.SettingValue = CRuntimeSettings.ShowBusinessAddressOnInvoices.ToString();
				list.Add(vMSettings3);
				VMSettings vMSettings4 = new VMSettings();
				vMSettings4.SettingName = "ShowBusinessPhoneOnInvoices";
				vMSettings4.SettingValue = CRuntimeSettings.ShowBusinessPhoneOnInvoices.ToString();
				list.Add(vMSettings4);
				VMSettings vMSettings5 = new VMSettings();
				vMSettings5.SettingName = "ShowBusinessMobileOnInvoices";
				vMSettings5.SettingValue = CRuntimeSettings.ShowBusinessMobileOnInvoices.ToString();
				list.Add(vMSettings5);
				VMSettings vMSettings6 = new VMSettings();
				vMSettings6.SettingName = "ShowTaxInformation";
				vMSettings6.SettingValue = CRuntimeSettings.ShowTaxInformation.ToString();
				list.Add(vMSettings6);
				VMSettings vMSettings7 = new VMSettings();
				vMSettings7.SettingName = "DisplayTaxInformation";
				vMSettings7.SettingValue = CRuntimeSettings.DisplayTaxInformation;
				list.Add(vMSettings7);
				VMSettings vMSettings8 = new VMSettings();
				vMSettings8.SettingName = "ShowAdditionalInformation";
				vMSettings8.SettingValue = CRuntimeSettings.ShowAdditionalInformation.ToString();
				list.Add(vMSettings8);
				VMSettings vMSettings9 = new VMSettings();
				vMSettings9.SettingName = "AdditionalInformation";
				vMSettings9.SettingValue = CRuntimeSettings.AdditionalInformation;
				list.Add(vMSettings9);
				VMSettings vMSettings10 = new VMSettings();
				vMSettings10.SettingName = "ShowTaxSlabsSummary";
				vMSettings10.SettingValue = CRuntimeSettings.ShowTaxSlabsSummary.ToString();
				list.Add(vMSettings10);
				VMSettings vMSettings11 = new VMSettings();
				vMSettings11.SettingName = "ShowCustomerBalanceOnInvoice";
				vMSettings11.SettingValue = CRuntimeSettings.ShowCustomerBalanceOnInvoice.ToString();
				list.Add(vMSettings11);
				VMSettings vMSettings12 = new VMSettings();
				vMSettings12.SettingName = "ShowCustomerAccountOnInvoice";
				vMSettings12.SettingValue = CRuntimeSettings.ShowCustomerAccountOnInvoice.ToString();
				list.Add(vMSettings12);
				VMSettings vMSettings13 = new VMSettings();
				vMSettings13.SettingName = "ShowCustomerMobileOnInvoice";
				vMSettings13.SettingValue = CRuntimeSettings.ShowCustomerMobileOnInvoice.ToString();
				list.Add(vMSettings13);
				VMSettings vMSettings14 = new VMSettings();
				vMSettings14.SettingName = "ShowCustomerAddressOnInvoice";
				vMSettings14.SettingValue = CRuntimeSettings.ShowCustomerAddressOnInvoice.ToString();
				list.Add(vMSettings14);
				VMSettings vMSettings15 = new VMSettings();
				// This method does not write ShowDeliveryAddressOnInvoice from any control, so the
				// value already held in CRuntimeSettings is sent unchanged.
				vMSettings15.SettingName = "ShowDeliveryAddressOnInvoice";
				vMSettings15.SettingValue = CRuntimeSettings.ShowDeliveryAddressOnInvoice.ToString();
				list.Add(vMSettings15);
				VMSettings vMSettings16 = new VMSettings();
				vMSettings16.SettingName = "ShowItemCodeOnInvoice";
				vMSettings16.SettingValue = CRuntimeSettings.ShowItemCodeOnInvoice.ToString();
				list.Add(vMSettings16);
				VMSettings vMSettings17 = new VMSettings();
				vMSettings17.SettingName = "ShowInvoiceCommentsOnInvoice";
				vMSettings17.SettingValue = CRuntimeSettings.ShowInvoiceCommentsOnInvoice.ToString();
				list.Add(vMSettings17);
				VMSettings vMSettings18 = new VMSettings();
				vMSettings18.SettingName = "ShowBarcodeOnInvoice";
				vMSettings18.SettingValue = CRuntimeSettings.ShowBarcodeOnInvoice.ToString();
				list.Add(vMSettings18);
				VMSettings vMSettings19 = new VMSettings();
				vMSettings19.SettingName = "ShowQRCodeOnInvoice";
				vMSettings19.SettingValue = CRuntimeSettings.ShowQRCodeOnInvoice.ToString();
				list.Add(vMSettings19);
				VMSettings vMSettings20 = new VMSettings();
				vMSettings20.SettingName = "InvoiceQRCodeValue";
				vMSettings20.SettingValue = CRuntimeSettings.InvoiceQRCodeValue;
				list.Add(vMSettings20);
				// Restaurant flags and texts are added whether or not the restaurant tab was
				// loaded. When it was not, they carry the values CRuntimeSettings already held.
				VMSettings vMSettings21 = new VMSettings();
				vMSettings21.SettingName = "ShowLogoOnRestuInvoices";
				vMSettings21.SettingValue = CRuntimeSettings.ShowLogoOnRestuInvoices.ToString();
				list.Add(vMSettings21);
				VMSettings vMSettings22 = new VMSettings();
				vMSettings22.SettingName = "ShowBusinessNameOnRestuInvoices";
				vMSettings22.SettingValue = CRuntimeSettings.ShowBusinessNameOnRestuInvoices.ToString();
				list.Add(vMSettings22);
				VMSettings vMSettings23 = new VMSettings();
				vMSettings23.SettingName = "ShowBusinessAddressOnRestuInvoices";
				vMSettings23.SettingValue = CRuntimeSettings.ShowBusinessAddressOnRestuInvoices.ToString();
				list.Add(vMSettings23);
				VMSettings vMSettings24 = new VMSettings();
				vMSettings24.SettingName = "ShowBusinessPhoneOnRestuInvoices";
				vMSettings24.SettingValue = CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices.ToString();
				list.Add(vMSettings24);
				VMSettings vMSettings25 = new VMSettings();
				vMSettings25.SettingName = "ShowBusinessMobileOnRestuInvoices";
				vMSettings25.SettingValue = CRuntimeSettings.ShowBusinessMobileOnRestuInvoices.ToString();
				list.Add(vMSettings25);
				VMSettings vMSettings26 = new VMSettings();
				vMSettings26.SettingName = "ShowTaxInformationOnRestuInvoices";
				vMSettings26.SettingValue = CRuntimeSettings.ShowTaxInformationOnRestuInvoices.ToString();
				list.Add(vMSettings26);
				VMSettings vMSettings27 = new VMSettings();
				vMSettings27.SettingName = "DisplayTaxInformationOnRestuInvoices";
				vMSettings27.SettingValue = CRuntimeSettings.DisplayTaxInformationOnRestuInvoices;
				list.Add(vMSettings27);
				VMSettings vMSettings28 = new VMSettings();
				vMSettings28.SettingName = "ShowAdditionalInformationOnRestuInvoices";
				vMSettings28.SettingValue = CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices.ToString();
				list.Add(vMSettings28);
				VMSettings vMSettings29 = new VMSettings();
				vMSettings29.SettingName = "AdditionalInformationOnRestuInvoices";
				vMSettings29.SettingValue = CRuntimeSettings.AdditionalInformationOnRestuInvoices;
				list.Add(vMSettings29);
				VMSettings vMSettings30 = new VMSettings();
				vMSettings30.SettingName = "ShowTaxSlabsSummaryOnRestuInvoices";
				vMSettings30.SettingValue = CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices.ToString();
				list.Add(vMSettings30);
				VMSettings vMSettings31 = new VMSettings();
				vMSettings31.SettingName = "ShowCustomerBalanceOnRestuInvoice";
				vMSettings31.SettingValue = CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice.ToString();
				list.Add(vMSettings31);
				VMSettings vMSettings32 = new VMSettings();
				vMSettings32.SettingName = "ShowCustomerAccountOnRestuInvoice";
				vMSettings32.SettingValue = CRuntimeSettings.ShowCustomerAccountOnRestuInvoice.ToString();
				list.Add(vMSettings32);
				VMSettings vMSettings43 = new VMSettings();
				vMSettings43.SettingName = "ShowCustomerMobileOnRestuInvoice";
				vMSettings43.SettingValue = CRuntimeSettings.ShowCustomerMobileOnRestuInvoice.ToString();
				list.Add(vMSettings43);
				VMSettings vMSettings33 = new VMSettings();
				vMSettings33.SettingName = "ShowCustomerAddressOnRestuInvoice";
				vMSettings33.SettingValue = CRuntimeSettings.ShowCustomerAddressOnRestuInvoice.ToString();
				list.Add(vMSettings33);
				VMSettings vMSettings34 = new VMSettings();
				vMSettings34.SettingName = "ShowInvoiceCommentsOnRestuInvoice";
				vMSettings34.SettingValue = CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice.ToString();
				list.Add(vMSettings34);
				VMSettings vMSettings35 = new VMSettings();
				vMSettings35.SettingName = "ShowBarcodeOnRestuInvoice";
				vMSettings35.SettingValue = CRuntimeSettings.ShowBarcodeOnRestuInvoice.ToString();
				list.Add(vMSettings35);
				VMSettings vMSettings36 = new VMSettings();
				vMSettings36.SettingName = "ShowQRCodeOnRestuInvoice";
				vMSettings36.SettingValue = CRuntimeSettings.ShowQRCodeOnRestuInvoice.ToString();
				list.Add(vMSettings36);
				VMSettings vMSettings37 = new VMSettings();
				vMSettings37.SettingName = "RestuInvoiceQRCodeValue";
				vMSettings37.SettingValue = CRuntimeSettings.RestuInvoiceQRCodeValue;
				list.Add(vMSettings37);
				// ShowLogoOnReports is sent even when the Reports tab was not loaded, in which
				// case it carries the earlier runtime value.
				VMSettings vMSettings38 = new VMSettings();
				vMSettings38.SettingName = "ShowLogoOnReports";
				vMSettings38.SettingValue = CRuntimeSettings.ShowLogoOnReports.ToString();
				list.Add(vMSettings38);
				VMSettings vMSettings39 = new VMSettings();
				// Greeting and terms texts are read straight from their text boxes rather than
				// through CRuntimeSettings.
				vMSettings39.SettingName = "SaleOrderGreetingsText";
				vMSettings39.SettingValue = txtInvoiceGreetings.Text;
				list.Add(vMSettings39);
				VMSettings vMSettings40 = new VMSettings();
				vMSettings40.SettingName = "SaleOrderTermsAndConditionsText";
				vMSettings40.SettingValue = txtInvoiceTermsAndConditions.Text;
				list.Add(vMSettings40);
				// The restaurant greeting and terms are added only when that tab was loaded.
				// Counting the entries above, the list then holds 43 entries instead of 41.
				if (m_IsRestuInvoiceTabLoaded)
				{
					VMSettings vMSettings41 = new VMSettings();
					vMSettings41.SettingName = "RestaurantSaleOrderGreetingsText";
					vMSettings41.SettingValue = txtRestuInvoiceGreetings.Text;
					list.Add(vMSettings41);
					VMSettings vMSettings42 = new VMSettings();
					vMSettings42.SettingName = "RestaurantSaleOrderTermsAndConditionsText";
					vMSettings42.SettingValue = txtRestuInvoiceTermsAndConditions.Text;
					list.Add(vMSettings42);
				}
				// These globals are assigned from the text boxes every time. This includes the
				// restaurant texts, even when that tab was not loaded and those texts were left
				// out of the list.
				CClientGlobal.SALE_ORDER_GREETINGS = txtInvoiceGreetings.Text;
				CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS = txtInvoiceTermsAndConditions.Text;
				CClientGlobal.RESTU_ORDER_GREETINGS = txtRestuInvoiceGreetings.Text;
				CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS = txtRestuInvoiceTermsAndConditions.Text;
				// The server save runs before the local config write. If it throws,
				// CAppConfig.SaveUpdate is never reached and the catch below reports the error,
				// while every in-memory value assigned above stays changed.
				CClientContext.Current.LinkedPOS.SaveUpdateSetting(list, CClientContext.Current.LinkedPOS.CurrentUser.Offices);
				CAppConfig.SaveUpdate();
				// The success message is shown only after both saves return without throwing.
				Msg.Info(CLocale.GetTextByName("SETTINGS_SAVE_SUCCESS", "Settings saved successfully!"));
			}
			catch (Exception ex)
			{
				// The message is built from two locale lookups; with the English fallbacks it
				// reads "Error occurred while saving Settings." The exception details go only to
				// the log, not to the user.
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("SETTINGS", "Settings")));
				CLoggingHelper.INSTANCE.Write(ex);
			}
		}

		/// <summary>
		/// Setting DialogResult on a form shown modally closes it with Cancel. Nothing entered
		/// since the last save is written.
		/// </summary>
		private void btnExit_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Disposes the designer-created components container only on an explicit Dispose call. It
		/// then lets the base form release its own resources in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
