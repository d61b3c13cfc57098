/*
 * Saves the reports layout dialog. It first checks that required text fields on the option
 * sub-dialogs are filled in. It then copies printer choices into CAppConfig and layout flags into
 * CRuntimeSettings. Retail values are taken on every save, while restaurant, property, quotation
 * and report values are taken only when their tab-loaded flag is set. Next it builds a list of
 * name and value pairs from CRuntimeSettings, sends that list through
 * CClientContext.Current.LinkedPOS.SaveUpdateSetting, and then calls CAppConfig.SaveUpdate. The
 * save body is scheduled through Task.Run and CUtility.InvokeUIMethod while a wait dialog is
 * shown, and a further dialog may follow for one licence country code.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {

    /// <summary>
    /// Click handler for the save button. The two retail checks below run before anything is
    /// scheduled, so a blank field there ends the handler with no wait dialog, no save and no
    /// country dialog. Once both checks pass, the save body is queued and the handler carries on at
    /// once to show the wait dialog and, for one country code, the extra dialog. The Task.Run
    /// result is never awaited, so this method does not wait for the save body to finish.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      // Perform Form Validations

      if (m_RetailSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked && string.IsNullOrWhiteSpace(m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value))
      {
        // Reached only when the tax information box is ticked but its text is blank.
        // IsNullOrWhiteSpace treats null, empty and all-space text alike, so a value of three
        // spaces is rejected just as an empty one is. The fallback template uses {0} twice, so the
        // field's label appears in both places of the message.
        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), 
          m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._LabelText));
        // Returning here leaves every CAppConfig and CRuntimeSettings value untouched, because no
        // assignment has happened yet and Task.Run has not been called.
        return;
      }

      // Same rule for the additional information text. The check applies only while its box is
      // ticked, so an unticked box with a blank field passes and the blank text is later stored as
      // entered.
      if (m_RetailSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked && string.IsNullOrWhiteSpace(m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._Value))
      {
        // The message is built from this field's own label, so the user sees which of the two
        // retail fields is blank.
        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
          m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._LabelText));
        return;
      }

      // The save body does not run inline. Task.Run queues an outer lambda whose only step is to
      // pass the real body to CUtility.InvokeUIMethod along with FindForm(). Any return statement
      // inside that body leaves only the lambda; it does not stop the handler, which has already
      // moved on to the wait dialog.
      Task.Run(() =>
      {
        // FindForm returns the form that contains this control, and that form is what the helper
        // receives together with the body to run.
        CUtility.InvokeUIMethod(FindForm(), () =>
        {
          // The try block covers every assignment and both save calls. Its finally hides the wait
          // dialog on every exit: normal completion, an early return from a failed tab check, or
          // an exception.
          try
          {
            #region Retail Invoice      

            // Retail printer values are copied from their combo boxes unchanged. This region has
            // no loaded-flag check, so it runs on every save that gets past the two checks above.
            CAppConfig.InvoicePrinterName = cboRetailInvoicePrinter._SelectedValue;
            CAppConfig.InvoicePrintingPaperSize = cboRetailInvoicePrintingPaperSize._SelectedValue;
            CAppConfig.InvoiceUsePaperRoll = cbRetailInvoiceUsePaperRoll.Checked;
            // A printing size is stored only when the chosen text contains a double quote, and
            // each quote is then replaced by the word Inch. For example, a choice of 3" is stored
            // as 3Inch, while any choice without a quote, or no selection at all, stores an empty
            // string. The ?? guard turns a null selection into an empty string so that Contains
            // has text to test.
            if ((cboRetailInvoicePrintingSize._SelectedValue ?? "").Contains("\""))
            {
              // Inside this branch the selection cannot be null, because the test above returned
              // true for it, so calling Replace on it directly does not risk a null dereference.
              CAppConfig.InvoicePrintingSize = cboRetailInvoicePrintingSize._SelectedValue.Replace("\"", "Inch");
            }
            else
            {
              CAppConfig.InvoicePrintingSize = "";
            }
            // The printing format is cleared on every save; no control on this form supplies a
            // value for it.
            CAppConfig.InvoicePrintingFormat = "";
            CAppConfig.InvoicePrintOrPreview = cboRetailInvoicePrintPreviewOptions._SelectedValue;
            // The copy count comes from the numeric field through an explicit int cast, and the
            // result is stored as the retail copy count.
            CAppConfig.InvoicePrintNoOfCopies = (int)(fldRetailInvoicePrintNoOfCopies._Value);
            // Department printing is stored only for the retail invoice; none of the other
            // sections in this handler write a matching setting.
            CAppConfig.InvoiceDepartmentPrinting = cbRetailInvoiceDepartmentPriting.Checked;
            // Scaling is fixed rather than read from a control. The stored text is always built as
            // 100% from the format string, and the report manager receives the constant 1 in the
            // next call. As a result, each save overwrites any earlier retail scaling with these
            // two values.
            CAppConfig.InvoiceScalingFactor = string.Format("{0}%", 100);
            CReportManagerEx.SetInvoiceScalingFactor(1);

            // The second-copy settings follow the same pattern as the first copy, including the
            // quote-to-Inch size rule and the fixed scaling. They are written whether or not the
            // second-copy box is ticked, so the stored printer and size stay in place while the
            // box is off.
            CAppConfig.InvoiceSecondCopyEnabled = cbEnableSecondCopy.Checked;
            CAppConfig.InvoiceSecondCopyPrinterName = cboRetailInvoiceSecondCopyPrinter._SelectedValue;
            CAppConfig.InvoiceSecondCopyPrintingPaperSize = cboRetailInvoiceSecondCopyPrintingPaperSize._SelectedValue;
            CAppConfig.InvoiceSecondCopyUsePaperRoll = cbRetailInvoiceSecondCopyUsePaperRoll.Checked;
            // Same size rule as the first copy: for example, 2" becomes 2Inch, and text without a
            // quote becomes an empty string.
            if ((cboRetailInvoiceSecondCopyPrintingSize._SelectedValue ?? "").Contains("\""))
            {
              CAppConfig.InvoiceSecondCopyPrintingSize = cboRetailInvoiceSecondCopyPrintingSize._SelectedValue.Replace("\"", "Inch");
            }
            else
            {
              CAppConfig.InvoiceSecondCopyPrintingSize = "";
            }
            // The second-copy format is cleared on every save, matching the first copy.
            CAppConfig.InvoiceSecondCopyPrintingFormat = "";
            CAppConfig.InvoiceSecondCopyPrintNoOfCopies = (int)(fldRetailInvoiceSecondCopyPrintNoOfCopies._Value);
            CAppConfig.InvoiceSecondCopyScalingFactor = string.Format("{0}%", 100);
            // The second copy has its own scaling text and its own report manager setter. Both
            // receive the same constants as the first copy.
            CReportManagerEx.SetInvoiceSecondCopyScalingFactor(1);

            // Retail layout flags go into CRuntimeSettings, the same static store that the
            // list-building code further down reads from. These assignments must therefore come
            // before that list is built, or the list would carry the old values.
            CRuntimeSettings.ShowLogoOnInvoices = m_RetailSaleInvoiceOptionsDialog.cbShowLogo.Checked;
            CRuntimeSettings.ShowBusinessNameOnInvoices = m_RetailSaleInvoiceOptionsDialog.cbShowBusinessName.Checked;
            CRuntimeSettings.ShowBusinessAddressOnInvoices = m_RetailSaleInvoiceOptionsDialog.cbShowBusinessAddress.Checked;
            CRuntimeSettings.ShowBusinessPhoneOnInvoices = m_RetailSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked;
            CRuntimeSettings.ShowBusinessMobileOnInvoices = m_RetailSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked;
            CRuntimeSettings.ShowCurrencyOnInvoices = m_RetailSaleInvoiceOptionsDialog.cbShowCurrency.Checked;
            CRuntimeSettings.ShowTaxInformation = m_RetailSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked;
            // The tax text is copied even when its box is unticked. Only the ticked-and-blank case
            // was rejected above, so an unticked box can still keep non-empty text.
            CRuntimeSettings.DisplayTaxInformation = m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value;
            CRuntimeSettings.ShowAdditionalInformation = m_RetailSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked;
            // As with the tax text, the additional information text is copied regardless of its
            // checkbox state.
            CRuntimeSettings.AdditionalInformation = m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._Value;
            CRuntimeSettings.ShowInvoiceNumberOnTop = m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceNumberOnTop.Checked;
            CRuntimeSettings.ShowCustomerAccountOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAccount.Checked;
            CRuntimeSettings.ShowCustomerAddressOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAddress.Checked;
            CRuntimeSettings.ShowCustomerMobileOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowCustomerMobile.Checked;
            CRuntimeSettings.ShowItemCodeOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowItemCode.Checked;
            CRuntimeSettings.ShowItemDiscountOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked;
            CRuntimeSettings.ShowItemTaxOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked;
            CRuntimeSettings.ShowCurrencySymbolOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked;
            CRuntimeSettings.ShowCustomerBalanceOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowCustomerBalance.Checked;
            // Summary and payment options are plain checkbox copies with no dependencies between
            // them.
            CRuntimeSettings.ShowTaxSlabsSummary = m_RetailSaleInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked;
            CRuntimeSettings.ShowMultiplePaymentDetails = m_RetailSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked;
            CRuntimeSettings.ShowForeignCurrencies = m_RetailSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked;
            CRuntimeSettings.ShowInvoiceCommentsOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceComments.Checked;
            CRuntimeSettings.ShowBarcodeOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowBarcode.Checked;
            CRuntimeSettings.ShowQRCodeOnInvoice = m_RetailSaleInvoiceOptionsDialog.cbShowQRCode.Checked;
            // The QR text is copied as entered from the retail options dialog.
            CRuntimeSettings.InvoiceQRCodeValue = m_RetailSaleInvoiceOptionsDialog.fldQRCodeValue._Value;

            #endregion

            // The restaurant section runs only when its tab was loaded; otherwise its CAppConfig
            // and CRuntimeSettings values keep whatever they already held. By this point the
            // retail values have been written in memory. A failed check below therefore returns
            // with those in-memory changes in place, but before either save call runs.
            if (this.m_IsRestuInvoiceTabLoaded)
            {
              #region Restu Invoice

              // Unlike the two retail checks, a failure here also switches the tab control to the
              // restaurant tab and then moves focus to the field, so the user lands on the blank
              // value.
              if (m_RestuSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked && string.IsNullOrWhiteSpace(m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value))
              {
                this.ctrlTab.SelectedTab = this.tabResturant;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._LabelText));
                // Focus is set after the tab switch and the message, so the field is on the
                // visible tab when it receives focus.
                m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation.Focus();
                // This return leaves the lambda. The finally block still hides the wait dialog,
                // and nothing is sent through SaveUpdateSetting or CAppConfig.SaveUpdate.
                return;
              }

              // The checks run in a fixed order: tax information, then additional information,
              // then QR code. Only the first blank field found is reported on each attempt.
              if (m_RestuSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked && string.IsNullOrWhiteSpace(m_RestuSaleInvoiceOptionsDialog.fldAdditionalInformation._Value))
              {
                this.ctrlTab.SelectedTab = this.tabResturant;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._LabelText));
                m_RestuSaleInvoiceOptionsDialog.fldAdditionalInformation.Focus();
                return;
              }

              // QR text is required only while the QR box is ticked, following the same
              // ticked-and-blank rule as the other text fields.
              if (m_RestuSaleInvoiceOptionsDialog.cbShowQRCode.Checked && string.IsNullOrWhiteSpace(m_RestuSaleInvoiceOptionsDialog.fldQRCodeValue._Value))
              {
                this.ctrlTab.SelectedTab = this.tabResturant;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RestuSaleInvoiceOptionsDialog.fldQRCodeValue._LabelText));
                m_RestuSaleInvoiceOptionsDialog.fldQRCodeValue.Focus();
                return;
              }

              // Restaurant printer values use the same conversions as retail: quote-to-Inch for
              // the size, a cleared format, and an int cast for copies. There is no second copy or
              // department printing here.
              CAppConfig.RestaurantInvoicePrinterName = cboRestuInvoicePrinter._SelectedValue;
              CAppConfig.RestaurantInvoicePrintingPaperSize = cboRestuInvoicePrintingPaperSize._SelectedValue;
              CAppConfig.RestaurantInvoiceUsePaperRoll = cbRestuInvoiceUsePaperRoll.Checked;
              if ((cboRestuInvoicePrintingSize._SelectedValue ?? "").Contains("\""))
              {
                CAppConfig.RestaurantInvoicePrintingSize = cboRestuInvoicePrintingSize._SelectedValue.Replace("\"", "Inch");
              }
              else
              {
                CAppConfig.RestaurantInvoicePrintingSize = "";
              }
              CAppConfig.RestaurantInvoicePrintingFormat = "";
              CAppConfig.RestaurantInvoicePrintOrPreview = cboRestuInvoicePrintPreviewOptions._SelectedValue;
              CAppConfig.RestaurantInvoicePrintNoOfCopies = (int)(fldRestuInvoicePrintNoOfCopies._Value);
              // The restaurant scaling text is fixed at 100%. The next line passes the constant 1
              // to SetInvoiceScalingFactor, the same setter the retail section calls.
              CAppConfig.RestaurantInvoiceScalingFactor = string.Format("{0}%", 100);
              CReportManagerEx.SetInvoiceScalingFactor(1);

              // Restaurant flags go into their own CRuntimeSettings members, separate from the
              // retail ones. Each of them is paired with a persisted entry later in the list.
              CRuntimeSettings.ShowLogoOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowLogo.Checked;
              CRuntimeSettings.ShowBusinessNameOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowBusinessName.Checked;
              CRuntimeSettings.ShowBusinessAddressOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowBusinessAddress.Checked;
              CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked;
              CRuntimeSettings.ShowBusinessMobileOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked;
              CRuntimeSettings.ShowCurrencyOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowCurrency.Checked;
              CRuntimeSettings.ShowTaxInformationOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked;
              // The restaurant tax and additional texts are copied whether or not their boxes are
              // ticked, as in the retail section.
              CRuntimeSettings.DisplayTaxInformationOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value;
              CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked;
              CRuntimeSettings.AdditionalInformationOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.fldAdditionalInformation._Value;
              CRuntimeSettings.ShowInvoiceNumberOnTopOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowInvoiceNumberOnTop.Checked;
              CRuntimeSettings.ShowItemCodeOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowItemCode.Checked;
              CRuntimeSettings.ShowItemDiscountOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked;
              CRuntimeSettings.ShowItemTaxOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked;
              CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked;
              CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked;
              CRuntimeSettings.ShowMultiplePaymentDetailsOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked;
              CRuntimeSettings.ShowForeignCurrenciesOnRestuInvoices = m_RestuSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked;
              CRuntimeSettings.ShowCustomerAccountOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowCustomerAccount.Checked;
              CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowCustomerBalance.Checked;
              CRuntimeSettings.ShowCustomerMobileOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowCustomerMobile.Checked;
              CRuntimeSettings.ShowCustomerAddressOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowCustomerAddress.Checked;
              CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowInvoiceComments.Checked;
              CRuntimeSettings.ShowBarcodeOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowBarcode.Checked;
              CRuntimeSettings.ShowQRCodeOnRestuInvoice = m_RestuSaleInvoiceOptionsDialog.cbShowQRCode.Checked;
              CRuntimeSettings.RestuInvoiceQRCodeValue = m_RestuSaleInvoiceOptionsDialog.fldQRCodeValue._Value;
              #endregion
            }

            // The property section mirrors the restaurant one. It runs only when its tab was
            // loaded, checks the same three text fields in the same order, and on a failed check
            // selects the property tab and focuses the blank field before returning.
            if (m_IsPropertyInvoiceTabLoaded)
            {
              #region Property Invoice

              // Each condition tests the property dialog's own checkbox and text field, so the
              // property section can fail independently of the restaurant section.
              if (m_PropertyInvoiceOptionsDialog.cbShowTaxInformation.Checked && string.IsNullOrWhiteSpace(m_PropertyInvoiceOptionsDialog.fldDisplayTaxInformation._Value))
              {
                this.ctrlTab.SelectedTab = this.tabProperty;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._LabelText));
                m_PropertyInvoiceOptionsDialog.fldDisplayTaxInformation.Focus();
                return;
              }

              if (m_PropertyInvoiceOptionsDialog.cbShowAdditionalInformation.Checked && string.IsNullOrWhiteSpace(m_PropertyInvoiceOptionsDialog.fldAdditionalInformation._Value))
              {
                this.ctrlTab.SelectedTab = this.tabProperty;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._LabelText));
                m_PropertyInvoiceOptionsDialog.fldAdditionalInformation.Focus();
                return;
              }

              if (m_PropertyInvoiceOptionsDialog.cbShowQRCode.Checked && string.IsNullOrWhiteSpace(m_PropertyInvoiceOptionsDialog.fldQRCodeValue._Value))
              {
                this.ctrlTab.SelectedTab = this.tabProperty;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RestuSaleInvoiceOptionsDialog.fldQRCodeValue._LabelText));
                m_PropertyInvoiceOptionsDialog.fldQRCodeValue.Focus();
                return;
              }

              // Property printer values use the same size conversion, cleared format and copy
              // cast. Scaling goes through SetPropertyInvoiceScalingFactor with the constant 1,
              // together with fixed text of 100%.
              CAppConfig.PropertyInvoicePrinterName = cboPropertyInvoicePrinter._SelectedValue;
              CAppConfig.PropertyInvoicePrintingPaperSize = cboPropertyInvoicePrintingPaperSize._SelectedValue;
              CAppConfig.PropertyInvoiceUsePaperRoll = cbPropertyInvoiceUsePaperRoll.Checked;
              // Same rule as the other sections: only text containing a double quote is kept, with
              // each quote turned into Inch.
              if ((cboPropertyInvoicePrintingSize._SelectedValue ?? "").Contains("\""))
              {
                CAppConfig.PropertyInvoicePrintingSize = cboPropertyInvoicePrintingSize._SelectedValue.Replace("\"", "Inch");
              }
              else
              {
                CAppConfig.PropertyInvoicePrintingSize = "";
              }
              CAppConfig.PropertyInvoicePrintingFormat = "";
              CAppConfig.PropertyInvoicePrintOrPreview = cboPropertyInvoicePrintPreviewOptions._SelectedValue;
              CAppConfig.PropertyInvoicePrintNoOfCopies = (int)(fldPropertyInvoicePrintNoOfCopies._Value);
              CAppConfig.PropertyInvoiceScalingFactor = string.Format("{0}%", 100);
              CReportManagerEx.SetPropertyInvoiceScalingFactor(1);

              // Property layout flags are stored under property-specific CRuntimeSettings names,
              // including separate members for the number-on-top and comments options.
              CRuntimeSettings.ShowLogoOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowLogo.Checked;
              CRuntimeSettings.ShowBusinessNameOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowBusinessName.Checked;
              CRuntimeSettings.ShowBusinessAddressOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowBusinessAddress.Checked;
              CRuntimeSettings.ShowBusinessPhoneOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowBusinessPhone.Checked;
              CRuntimeSettings.ShowBusinessMobileOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowBusinessMobile.Checked;
              CRuntimeSettings.ShowTaxInformationOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowTaxInformation.Checked;
              CRuntimeSettings.DisplayTaxInformationOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.fldDisplayTaxInformation._Value;
              CRuntimeSettings.ShowAdditionalInformationOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowAdditionalInformation.Checked;
              CRuntimeSettings.AdditionalInformationOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.fldAdditionalInformation._Value;
              CRuntimeSettings.ShowPropertyInvoiceNumberOnTopOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowPropertyInvoiceNumberOnTop.Checked;
              CRuntimeSettings.ShowCurrencyOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowCurrency.Checked;
              CRuntimeSettings.ShowCustomerAccountOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowCustomerAccount.Checked;
              CRuntimeSettings.ShowCustomerMobileOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowCustomerMobile.Checked;
              CRuntimeSettings.ShowCustomerAddressOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowCustomerAddress.Checked;
              CRuntimeSettings.ShowItemDiscountOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked;
              CRuntimeSettings.ShowItemTaxOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked;
              CRuntimeSettings.ShowCustomerBalanceOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowCustomerBalance.Checked;
              CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked;
              CRuntimeSettings.ShowTaxSlabsSummaryOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked;
              CRuntimeSettings.ShowPropertyInvoiceCommentsOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowPropertyInvoiceComments.Checked;
              CRuntimeSettings.ShowBarcodeOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowBarcode.Checked;
              CRuntimeSettings.ShowQRCodeOnPropertyInvoice = m_PropertyInvoiceOptionsDialog.cbShowQRCode.Checked;
              // The property QR text closes this section. It is persisted later under the
              // PropertyInvoiceQRCodeValue key.
              CRuntimeSettings.PropertyInvoiceQRCodeValue = m_PropertyInvoiceOptionsDialog.fldQRCodeValue._Value;

              #endregion
            }

            // Quotations follow the same pattern under m_IsQuotationsTabLoaded. A failed check
            // switches to the quotation tab and focuses the blank field on the quotation dialog.
            if (m_IsQuotationsTabLoaded)
            {
              #region Quotations

              if (m_QuotationOptionsDialog.cbShowTaxInformation.Checked && string.IsNullOrWhiteSpace(m_QuotationOptionsDialog.fldDisplayTaxInformation._Value))
              {
                this.ctrlTab.SelectedTab = this.tabQuotation;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._LabelText));
                m_QuotationOptionsDialog.fldDisplayTaxInformation.Focus();
                return;
              }

              if (m_QuotationOptionsDialog.cbShowAdditionalInformation.Checked && string.IsNullOrWhiteSpace(m_QuotationOptionsDialog.fldAdditionalInformation._Value))
              {
                this.ctrlTab.SelectedTab = this.tabQuotation;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._LabelText));
                m_QuotationOptionsDialog.fldAdditionalInformation.Focus();
                return;
              }

              if (m_QuotationOptionsDialog.cbShowQRCode.Checked && string.IsNullOrWhiteSpace(m_QuotationOptionsDialog.fldQRCodeValue._Value))
              {
                this.ctrlTab.SelectedTab = this.tabQuotation;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."),
                                      m_RestuSaleInvoiceOptionsDialog.fldQRCodeValue._LabelText));
                m_QuotationOptionsDialog.fldQRCodeValue.Focus();
                return;
              }

              // Quotation printer values go through the same conversions as the other sections,
              // and SetQuotationScalingFactor receives the constant 1.
              CAppConfig.QuotationPrinterName = cboQuotationPrinter._SelectedValue;
              CAppConfig.QuotationPrintingPaperSize = cboQuotationPrintingPaperSize._SelectedValue;
              CAppConfig.QuotationUsePaperRoll = cbQuotationUsePaperRoll.Checked;
              // For example, 3" becomes 3Inch; a size without a double quote stores an empty
              // string.
              if ((cboQuotationPrintingSize._SelectedValue ?? "").Contains("\""))
              {
                CAppConfig.QuotationPrintingSize = cboQuotationPrintingSize._SelectedValue.Replace("\"", "Inch");
              }
              else
              {
                CAppConfig.QuotationPrintingSize = "";
              }
              CAppConfig.QuotationPrintingFormat = "";
              CAppConfig.QuotationPrintOrPreview = cboQuotationPrintPreviewOptions._SelectedValue;
              CAppConfig.QuotationPrintNoOfCopies = (int)(fldQuotationPrintNoOfCopies._Value);
              CAppConfig.QuotationScalingFactor = string.Format("{0}%", 100);
              CReportManagerEx.SetQuotationScalingFactor(1);

              // Quotation flags are copied into their own CRuntimeSettings members, which the
              // quotation block of the list reads back below.
              CRuntimeSettings.ShowLogoOnQuotation = m_QuotationOptionsDialog.cbShowLogo.Checked;
              CRuntimeSettings.ShowBusinessNameOnQuotation = m_QuotationOptionsDialog.cbShowBusinessName.Checked;
              CRuntimeSettings.ShowBusinessAddressOnQuotation = m_QuotationOptionsDialog.cbShowBusinessAddress.Checked;
              CRuntimeSettings.ShowBusinessPhoneOnQuotation = m_QuotationOptionsDialog.cbShowBusinessPhone.Checked;
              CRuntimeSettings.ShowBusinessMobileOnQuotation = m_QuotationOptionsDialog.cbShowBusinessMobile.Checked;
              CRuntimeSettings.ShowTaxInformationOnQuotation = m_QuotationOptionsDialog.cbShowTaxInformation.Checked;
              CRuntimeSettings.DisplayTaxInformationOnQuotation = m_QuotationOptionsDialog.fldDisplayTaxInformation._Value;
              CRuntimeSettings.ShowAdditionalInformationOnQuotation = m_QuotationOptionsDialog.cbShowAdditionalInformation.Checked;
              CRuntimeSettings.AdditionalInformationOnQuotation = m_QuotationOptionsDialog.fldAdditionalInformation._Value;
              CRuntimeSettings.ShowQuotationNumberOnTopOnQuotation = m_QuotationOptionsDialog.cbShowQuotationNumberOnTop.Checked;
              CRuntimeSettings.ShowCurrencyOnQuotation = m_QuotationOptionsDialog.cbShowCurrency.Checked;
              CRuntimeSettings.ShowCustomerAccountOnQuotation = m_QuotationOptionsDialog.cbShowCustomerAccount.Checked;
              CRuntimeSettings.ShowCustomerMobileOnQuotation = m_QuotationOptionsDialog.cbShowCustomerMobile.Checked;
              CRuntimeSettings.ShowCustomerAddressOnQuotation = m_QuotationOptionsDialog.cbShowCustomerAddress.Checked;
              CRuntimeSettings.ShowItemCodeOnQuotation = m_QuotationOptionsDialog.cbShowItemCode.Checked;
              CRuntimeSettings.ShowItemDiscountOnQuotation = m_QuotationOptionsDialog.cbShowItemDiscount.Checked;
              CRuntimeSettings.ShowItemTaxOnQuotation = m_QuotationOptionsDialog.cbShowItemTax.Checked;
              CRuntimeSettings.ShowCurrencySymbolOnQuotation = m_QuotationOptionsDialog.cbShowCurrencySymbolInSummary.Checked;
              CRuntimeSettings.ShowTaxSlabsSummaryOnQuotation = m_QuotationOptionsDialog.cbShowTaxSlabsSummary.Checked;
              CRuntimeSettings.ShowQuotationCommentsOnQuotation = m_QuotationOptionsDialog.cbShowQuotationComments.Checked;
              CRuntimeSettings.ShowBarcodeOnQuotation = m_QuotationOptionsDialog.cbShowBarcode.Checked;
              CRuntimeSettings.ShowQRCodeOnQuotation = m_QuotationOptionsDialog.cbShowQRCode.Checked;
              CRuntimeSettings.QuotationQRCodeValue = m_QuotationOptionsDialog.fldQRCodeValue._Value;

              #endregion
            }

            // The reports section has no text checks. It stores the printer, paper size and
            // print-or-preview choice, fixes scaling at 100%, and keeps one logo flag. No printing
            // size, paper roll or copy count is stored for reports.
            if (m_IsReportsTabLoaded)
            {
              #region Reports
              CAppConfig.ReportsPrinterName = cboReportsPrinter._SelectedValue;
              CAppConfig.ReportsPrintingPaperSize = cboReportsPrintingPaperSize._SelectedValue;
              CAppConfig.ReportsPrintOrPreview = cboReportsPrintPreviewOptions._SelectedValue;
              CAppConfig.ReportsScalingFactor = string.Format("{0}%", 100);
              // SetReportScalingFactor receives the constant 1, matching the fixed text stored on
              // the line above.
              CReportManagerEx.SetReportScalingFactor(1);

              // The reports logo flag comes from a checkbox on this form itself rather than from
              // an options sub-dialog.
              CRuntimeSettings.ShowLogoOnReports = cbShowLogoOnReports.Checked;

              #endregion
            }

            #region Save Recept and slip Settings

            // Every setting sent to the shared store is collected here as a name and text value
            // pair. The list is filled from CRuntimeSettings, not from the controls. For a section
            // whose tab was not loaded, its pairs therefore carry the values already held in
            // memory. Boolean flags are converted with ToString, which yields True or False.
            List<VMSettings> m_Settings = new List<VMSettings>();

            VMSettings m_Settings1 = new VMSettings();
            // The SettingName text is the key passed to SaveUpdateSetting. In these regions each
            // key is spelled the same as the CRuntimeSettings member it copies, and that spelling
            // must stay in step with whatever reads these settings back by name.
            m_Settings1.SettingName = "ShowLogoOnInvoices";
            m_Settings1.SettingValue = CRuntimeSettings.ShowLogoOnInvoices.ToString();
            m_Settings.Add(m_Settings1);

            VMSettings m_Settings2 = new VMSettings();
            m_Settings2.SettingName = "ShowBusinessNameOnInvoices";
            m_Settings2.SettingValue = CRuntimeSettings.ShowBusinessNameOnInvoices.ToString();
            m_Settings.Add(m_Settings2);

            VMSettings m_Settings3 = new VMSettings();
            m_Settings3.SettingName = "ShowBusinessAddressOnInvoices";
            m_Settings3.SettingValue = CRuntimeSettings.ShowBusinessAddressOnInvoices.ToString();
            m_Settings.Add(m_Settings3);

            VMSettings m_Settings4 = new VMSettings();
            m_Settings4.SettingName = "ShowBusinessPhoneOnInvoices";
            m_Settings4.SettingValue = CRuntimeSettings.ShowBusinessPhoneOnInvoices.ToString();
            m_Settings.Add(m_Settings4);

            VMSettings m_Settings5 = new VMSettings();
            m_Settings5.SettingName = "ShowBusinessMobileOnInvoices";
            m_Settings5.SettingValue = CRuntimeSettings.ShowBusinessMobileOnInvoices.ToString();
            m_Settings.Add(m_Settings5);

            VMSettings m_Settings6 = new VMSettings();
            m_Settings6.SettingName = "ShowCurrencyOnInvoices";
            m_Settings6.SettingValue = CRuntimeSettings.ShowCurrencyOnInvoices.ToString();
            m_Settings.Add(m_Settings6);


            VMSettings m_Settings7 = new VMSettings();
            m_Settings7.SettingName = "ShowTaxInformation";
            m_Settings7.SettingValue = CRuntimeSettings.ShowTaxInformation.ToString();
            m_Settings.Add(m_Settings7);

            VMSettings m_Settings8 = new VMSettings();
            m_Settings8.SettingName = "DisplayTaxInformation";
            // Text values such as the tax information line are passed through without ToString,
            // unlike the boolean flags.
            m_Settings8.SettingValue = CRuntimeSettings.DisplayTaxInformation;
            m_Settings.Add(m_Settings8);

            VMSettings m_Settings9 = new VMSettings();
            m_Settings9.SettingName = "ShowAdditionalInformation";
            m_Settings9.SettingValue = CRuntimeSettings.ShowAdditionalInformation.ToString();
            m_Settings.Add(m_Settings9);

            VMSettings m_Settings10 = new VMSettings();
            m_Settings10.SettingName = "AdditionalInformation";
            // The additional information text is stored verbatim, including any leading or
            // trailing spaces the user typed.
            m_Settings10.SettingValue = CRuntimeSettings.AdditionalInformation;
            m_Settings.Add(m_Settings10);

            VMSettings m_Settings11 = new VMSettings();
            m_Settings11.SettingName = "ShowInvoiceNumberOnTop";
            m_Settings11.SettingValue = CRuntimeSettings.ShowInvoiceNumberOnTop.ToString();
            m_Settings.Add(m_Settings11);

            VMSettings m_Settings12 = new VMSettings();
            m_Settings12.SettingName = "ShowCustomerAccountOnInvoice";
            m_Settings12.SettingValue = CRuntimeSettings.ShowCustomerAccountOnInvoice.ToString();
            m_Settings.Add(m_Settings12);

            VMSettings m_Settings13 = new VMSettings();
            m_Settings13.SettingName = "ShowCustomerMobileOnInvoice";
            m_Settings13.SettingValue = CRuntimeSettings.ShowCustomerMobileOnInvoice.ToString();
            m_Settings.Add(m_Settings13);

            VMSettings m_Settings14 = new VMSettings();
            m_Settings14.SettingName = "ShowCustomerAddressOnInvoice";
            m_Settings14.SettingValue = CRuntimeSettings.ShowCustomerAddressOnInvoice.ToString();
            m_Settings.Add(m_Settings14);

            VMSettings m_Settings15 = new VMSettings();
            m_Settings15.SettingName = "ShowItemCodeOnInvoice";
            m_Settings15.SettingValue = CRuntimeSettings.ShowItemCodeOnInvoice.ToString();
            m_Settings.Add(m_Settings15);

            VMSettings m_Settings16 = new VMSettings();
            m_Settings16.SettingName = "ShowItemDiscountOnInvoice";
            m_Settings16.SettingValue = CRuntimeSettings.ShowItemDiscountOnInvoice.ToString();
            m_Settings.Add(m_Settings16);


            VMSettings m_Settings17 = new VMSettings();
            m_Settings17.SettingName = "ShowItemTaxOnInvoice";
            m_Settings17.SettingValue = CRuntimeSettings.ShowItemTaxOnInvoice.ToString();
            m_Settings.Add(m_Settings17);


            VMSettings m_Settings18 = new VMSettings();
            m_Settings18.SettingName = "ShowCurrencySymbolOnInvoice";
            m_Settings18.SettingValue = CRuntimeSettings.ShowCurrencySymbolOnInvoice.ToString();
            m_Settings.Add(m_Settings18);


            VMSettings m_Settings19 = new VMSettings();
            m_Settings19.SettingName = "ShowCustomerBalanceOnInvoice";
            m_Settings19.SettingValue = CRuntimeSettings.ShowCustomerBalanceOnInvoice.ToString();
            m_Settings.Add(m_Settings19);


            VMSettings m_Settings20 = new VMSettings();
            m_Settings20.SettingName = "ShowTaxSlabsSummary";
            m_Settings20.SettingValue = CRuntimeSettings.ShowTaxSlabsSummary.ToString();
            m_Settings.Add(m_Settings20);

            VMSettings m_Settings21 = new VMSettings();
            m_Settings21.SettingName = "ShowMultiplePaymentDetails";
            m_Settings21.SettingValue = CRuntimeSettings.ShowMultiplePaymentDetails.ToString();
            m_Settings.Add(m_Settings21);

            VMSettings m_Settings22 = new VMSettings();
            m_Settings22.SettingName = "ShowForeignCurrencies";
            m_Settings22.SettingValue = CRuntimeSettings.ShowForeignCurrencies.ToString();
            m_Settings.Add(m_Settings22);


            VMSettings m_Settings23 = new VMSettings();
            m_Settings23.SettingName = "ShowInvoiceCommentsOnInvoice";
            m_Settings23.SettingValue = CRuntimeSettings.ShowInvoiceCommentsOnInvoice.ToString();
            m_Settings.Add(m_Settings23);


            VMSettings m_Settings24 = new VMSettings();
            m_Settings24.SettingName = "ShowBarcodeOnInvoice";
            m_Settings24.SettingValue = CRuntimeSettings.ShowBarcodeOnInvoice.ToString();
            m_Settings.Add(m_Settings24);

            VMSettings m_Settings25 = new VMSettings();
            m_Settings25.SettingName = "ShowQRCodeOnInvoice";
            m_Settings25.SettingValue = CRuntimeSettings.ShowQRCodeOnInvoice.ToString();
            m_Settings.Add(m_Settings25);

            // The retail QR text closes the retail block, which holds 26 pairs: one for each
            // retail CRuntimeSettings value assigned above.
            VMSettings m_Settings26 = new VMSettings();
            m_Settings26.SettingName = "InvoiceQRCodeValue";
            m_Settings26.SettingValue = CRuntimeSettings.InvoiceQRCodeValue;
            m_Settings.Add(m_Settings26);

            #endregion

            #region Save Restu Invoice Settings

            // Restaurant pairs are added on every save, whether or not the restaurant tab was
            // loaded. When it was not loaded, they repeat the values CRuntimeSettings already
            // held.
            VMSettings m_Settings27 = new VMSettings();
            m_Settings27.SettingName = "ShowLogoOnRestuInvoices";
            m_Settings27.SettingValue = CRuntimeSettings.ShowLogoOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings27);

            VMSettings m_Settings28 = new VMSettings();
            m_Settings28.SettingName = "ShowBusinessNameOnRestuInvoices";
            m_Settings28.SettingValue = CRuntimeSettings.ShowBusinessNameOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings28);

            VMSettings m_Settings29 = new VMSettings();
            m_Settings29.SettingName = "ShowBusinessAddressOnRestuInvoices";
            m_Settings29.SettingValue = CRuntimeSettings.ShowBusinessAddressOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings29);

            VMSettings m_Settings30 = new VMSettings();
            m_Settings30.SettingName = "ShowBusinessPhoneOnRestuInvoices";
            m_Settings30.SettingValue = CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings30);

            VMSettings m_Settings31 = new VMSettings();
            m_Settings31.SettingName = "ShowBusinessMobileOnRestuInvoices";
            m_Settings31.SettingValue = CRuntimeSettings.ShowBusinessMobileOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings31);

            VMSettings m_Settings32 = new VMSettings();
            m_Settings32.SettingName = "ShowCurrencyOnRestuInvoices";
            m_Settings32.SettingValue = CRuntimeSettings.ShowCurrencyOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings32);

            VMSettings m_Settings33 = new VMSettings();
            m_Settings33.SettingName = "ShowTaxInformationOnRestuInvoices";
            m_Settings33.SettingValue = CRuntimeSettings.ShowTaxInformationOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings33);

            VMSettings m_Settings34 = new VMSettings();
            m_Settings34.SettingName = "DisplayTaxInformationOnRestuInvoices";
            m_Settings34.SettingValue = CRuntimeSettings.DisplayTaxInformationOnRestuInvoices;
            m_Settings.Add(m_Settings34);

            VMSettings m_Settings35 = new VMSettings();
            m_Settings35.SettingName = "ShowAdditionalInformationOnRestuInvoices";
            m_Settings35.SettingValue = CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings35);

            VMSettings m_Settings36 = new VMSettings();
            m_Settings36.SettingName = "AdditionalInformationOnRestuInvoices";
            m_Settings36.SettingValue = CRuntimeSettings.AdditionalInformationOnRestuInvoices;
            m_Settings.Add(m_Settings36);

            VMSettings m_Settings37 = new VMSettings();
            m_Settings37.SettingName = "ShowInvoiceNumberOnTopOnRestuInvoices";
            m_Settings37.SettingValue = CRuntimeSettings.ShowInvoiceNumberOnTopOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings37);

            VMSettings m_Settings38 = new VMSettings();
            m_Settings38.SettingName = "ShowCustomerAccountOnRestuInvoice";
            m_Settings38.SettingValue = CRuntimeSettings.ShowCustomerAccountOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings38);

            VMSettings m_Settings39 = new VMSettings();
            m_Settings39.SettingName = "ShowCustomerAddressOnRestuInvoice";
            m_Settings39.SettingValue = CRuntimeSettings.ShowCustomerAddressOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings39);

            // This entry uses a descriptive variable name instead of a number. The numeric
            // suffixes are only local names and have no effect on order, which follows the order
            // of the statements.
            VMSettings m_SettingsRestuCustomerMobile = new VMSettings();
            m_SettingsRestuCustomerMobile.SettingName = "ShowCustomerMobileOnRestuInvoice";
            m_SettingsRestuCustomerMobile.SettingValue = CRuntimeSettings.ShowCustomerMobileOnRestuInvoice.ToString();
            m_Settings.Add(m_SettingsRestuCustomerMobile);

            VMSettings m_Settings40 = new VMSettings();
            m_Settings40.SettingName = "ShowInvoiceCommentsOnRestuInvoice";
            m_Settings40.SettingValue = CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings40);

            VMSettings m_Settings41 = new VMSettings();
            m_Settings41.SettingName = "ShowCustomerBalanceOnRestuInvoice";
            m_Settings41.SettingValue = CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings41);

            VMSettings m_Settings42 = new VMSettings();
            m_Settings42.SettingName = "ShowItemCodeOnRestuInvoice";
            m_Settings42.SettingValue = CRuntimeSettings.ShowItemCodeOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings42);

            VMSettings m_Settings43 = new VMSettings();
            m_Settings43.SettingName = "ShowItemDiscountOnRestuInvoice";
            m_Settings43.SettingValue = CRuntimeSettings.ShowItemDiscountOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings43);

            VMSettings m_Settings44 = new VMSettings();
            m_Settings44.SettingName = "ShowItemTaxOnRestuInvoice";
            m_Settings44.SettingValue = CRuntimeSettings.ShowItemTaxOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings44);

            VMSettings m_Settings45 = new VMSettings();
            m_Settings45.SettingName = "ShowCurrencySymbolOnRestuInvoices";
            m_Settings45.SettingValue = CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings45);

            VMSettings m_Settings46 = new VMSettings();
            m_Settings46.SettingName = "ShowTaxSlabsSummaryOnRestuInvoices";
            m_Settings46.SettingValue = CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings46);

            VMSettings m_Settings47 = new VMSettings();
            m_Settings47.SettingName = "ShowMultiplePaymentDetailsOnRestuInvoices";
            m_Settings47.SettingValue = CRuntimeSettings.ShowMultiplePaymentDetailsOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings47);

            VMSettings m_Settings48 = new VMSettings();
            m_Settings48.SettingName = "ShowForeignCurrenciesOnRestuInvoices";
            m_Settings48.SettingValue = CRuntimeSettings.ShowForeignCurrenciesOnRestuInvoices.ToString();
            m_Settings.Add(m_Settings48);

            VMSettings m_Settings49 = new VMSettings();
            m_Settings49.SettingName = "ShowBarcodeOnRestuInvoice";
            m_Settings49.SettingValue = CRuntimeSettings.ShowBarcodeOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings49);

            VMSettings m_Settings50 = new VMSettings();
            m_Settings50.SettingName = "ShowQRCodeOnRestuInvoice";
            m_Settings50.SettingValue = CRuntimeSettings.ShowQRCodeOnRestuInvoice.ToString();
            m_Settings.Add(m_Settings50);

            // The restaurant block ends with its QR text and holds 26 pairs, matching the 26
            // restaurant CRuntimeSettings assignments above.
            VMSettings m_Settings51 = new VMSettings();
            m_Settings51.SettingName = "RestuInvoiceQRCodeValue";
            m_Settings51.SettingValue = CRuntimeSettings.RestuInvoiceQRCodeValue;
            m_Settings.Add(m_Settings51);

            #endregion
            #region Save Quotations Settings

            // Quotation pairs are added before the property pairs even though their variables
            // carry higher numbers; list order follows the statements, not the suffixes.
            VMSettings m_Settings98 = new VMSettings();
            m_Settings98.SettingName = "ShowLogoOnQuotation";
            m_Settings98.SettingValue = CRuntimeSettings.ShowLogoOnQuotation.ToString();
            m_Settings.Add(m_Settings98);

            VMSettings m_Settings99 = new VMSettings();
            m_Settings99.SettingName = "ShowBusinessNameOnQuotation";
            m_Settings99.SettingValue = CRuntimeSettings.ShowBusinessNameOnQuotation.ToString();
            m_Settings.Add(m_Settings99);

            VMSettings m_Settings100 = new VMSettings();
            m_Settings100.SettingName = "ShowBusinessAddressOnQuotation";
            m_Settings100.SettingValue = CRuntimeSettings.ShowBusinessAddressOnQuotation.ToString();
            m_Settings.Add(m_Settings100);

            VMSettings m_Settings101 = new VMSettings();
            m_Settings101.SettingName = "ShowBusinessPhoneOnQuotation";
            m_Settings101.SettingValue = CRuntimeSettings.ShowBusinessPhoneOnQuotation.ToString();
            m_Settings.Add(m_Settings101);

            VMSettings m_Settings102 = new VMSettings();
            m_Settings102.SettingName = "ShowBusinessMobileOnQuotation";
            m_Settings102.SettingValue = CRuntimeSettings.ShowBusinessMobileOnQuotation.ToString();
            m_Settings.Add(m_Settings102);

            VMSettings m_Settings103 = new VMSettings();
            m_Settings103.SettingName = "ShowTaxInformationOnQuotation";
            m_Settings103.SettingValue = CRuntimeSettings.ShowTaxInformationOnQuotation.ToString();
            m_Settings.Add(m_Settings103);

            VMSettings m_Settings104 = new VMSettings();
            m_Settings104.SettingName = "DisplayTaxInformationOnQuotation";
            m_Settings104.SettingValue = CRuntimeSettings.DisplayTaxInformationOnQuotation;
            m_Settings.Add(m_Settings104);

            VMSettings m_Settings105 = new VMSettings();
            m_Settings105.SettingName = "ShowAdditionalInformationOnQuotation";
            m_Settings105.SettingValue = CRuntimeSettings.ShowAdditionalInformationOnQuotation.ToString();
            m_Settings.Add(m_Settings105);

            VMSettings m_Settings106 = new VMSettings();
            m_Settings106.SettingName = "AdditionalInformationOnQuotation";
            m_Settings106.SettingValue = CRuntimeSettings.AdditionalInformationOnQuotation;
            m_Settings.Add(m_Settings106);

            VMSettings m_Settings107 = new VMSettings();
            m_Settings107.SettingName = "ShowQuotationNumberOnTopOnQuotation";
            m_Settings107.SettingValue = CRuntimeSettings.ShowQuotationNumberOnTopOnQuotation.ToString();
            m_Settings.Add(m_Settings107);

            VMSettings m_Settings108 = new VMSettings();
            m_Settings108.SettingName = "ShowCurrencyOnQuotation";
            m_Settings108.SettingValue = CRuntimeSettings.ShowCurrencyOnQuotation.ToString();
            m_Settings.Add(m_Settings108);

            VMSettings m_Settings109 = new VMSettings();
            m_Settings109.SettingName = "ShowCustomerAccountOnQuotation";
            m_Settings109.SettingValue = CRuntimeSettings.ShowCustomerAccountOnQuotation.ToString();
            m_Settings.Add(m_Settings109);

            VMSettings m_Settings110 = new VMSettings();
            m_Settings110.SettingName = "ShowCustomerAddressOnQuotation";
            m_Settings110.SettingValue = CRuntimeSettings.ShowCustomerAddressOnQuotation.ToString();
            m_Settings.Add(m_Settings110);

            VMSettings m_SettingsQuotationCustomerMobile = new VMSettings();
            m_SettingsQuotationCustomerMobile.SettingName = "ShowCustomerMobileOnQuotation";
            m_SettingsQuotationCustomerMobile.SettingValue = CRuntimeSettings.ShowCustomerMobileOnQuotation.ToString();
            m_Settings.Add(m_SettingsQuotationCustomerMobile);

            VMSettings m_Settings111 = new VMSettings();
            m_Settings111.SettingName = "ShowQuotationCommentsOnQuotation";
            m_Settings111.SettingValue = CRuntimeSettings.ShowQuotationCommentsOnQuotation.ToString();
            m_Settings.Add(m_Settings111);

            VMSettings m_Settings112 = new VMSettings();
            m_Settings112.SettingName = "ShowItemCodeOnQuotation";
            m_Settings112.SettingValue = CRuntimeSettings.ShowItemCodeOnQuotation.ToString();
            m_Settings.Add(m_Settings112);

            VMSettings m_Settings113 = new VMSettings();
            m_Settings113.SettingName = "ShowItemDiscountOnQuotation";
            m_Settings113.SettingValue = CRuntimeSettings.ShowItemDiscountOnQuotation.ToString();
            m_Settings.Add(m_Settings113);

            VMSettings m_Settings114 = new VMSettings();
            m_Settings114.SettingName = "ShowItemTaxOnQuotation";
            m_Settings114.SettingValue = CRuntimeSettings.ShowItemTaxOnQuotation.ToString();
            m_Settings.Add(m_Settings114);

            VMSettings m_Settings115 = new VMSettings();
            m_Settings115.SettingName = "ShowCurrencySymbolOnQuotation";
            m_Settings115.SettingValue = CRuntimeSettings.ShowCurrencySymbolOnQuotation.ToString();
            m_Settings.Add(m_Settings115);

            VMSettings m_Settings116 = new VMSettings();
            m_Settings116.SettingName = "ShowTaxSlabsSummaryOnQuotation";
            m_Settings116.SettingValue = CRuntimeSettings.ShowTaxSlabsSummaryOnQuotation.ToString();
            m_Settings.Add(m_Settings116);

            VMSettings m_Settings117 = new VMSettings();
            m_Settings117.SettingName = "ShowBarcodeOnQuotation";
            m_Settings117.SettingValue = CRuntimeSettings.ShowBarcodeOnQuotation.ToString();
            m_Settings.Add(m_Settings117);

            VMSettings m_Settings118 = new VMSettings();
            m_Settings118.SettingName = "ShowQRCodeOnQuotation";
            m_Settings118.SettingValue = CRuntimeSettings.ShowQRCodeOnQuotation.ToString();
            m_Settings.Add(m_Settings118);

            // The quotation block holds 23 pairs, one for each quotation value assigned in the
            // quotation section.
            VMSettings m_Settings119 = new VMSettings();
            m_Settings119.SettingName = "QuotationQRCodeValue";
            m_Settings119.SettingValue = CRuntimeSettings.QuotationQRCodeValue;
            m_Settings.Add(m_Settings119);

            #endregion

            #region Save Property Invoice Settings

            // Property pairs come next. They are also added regardless of the property tab flag,
            // with 23 pairs matching the property assignments.
            VMSettings m_Settings52 = new VMSettings();
            m_Settings52.SettingName = "ShowLogoOnPropertyInvoice";
            m_Settings52.SettingValue = CRuntimeSettings.ShowLogoOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings52);

            VMSettings m_Settings53 = new VMSettings();
            m_Settings53.SettingName = "ShowBusinessNameOnPropertyInvoice";
            m_Settings53.SettingValue = CRuntimeSettings.ShowBusinessNameOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings53);

            VMSettings m_Settings54 = new VMSettings();
            m_Settings54.SettingName = "ShowBusinessAddressOnPropertyInvoice";
            m_Settings54.SettingValue = CRuntimeSettings.ShowBusinessAddressOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings54);

            VMSettings m_Settings55 = new VMSettings();
            m_Settings55.SettingName = "ShowBusinessPhoneOnPropertyInvoice";
            m_Settings55.SettingValue = CRuntimeSettings.ShowBusinessPhoneOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings55);

            VMSettings m_Settings56 = new VMSettings();
            m_Settings56.SettingName = "ShowBusinessMobileOnPropertyInvoice";
            m_Settings56.SettingValue = CRuntimeSettings.ShowBusinessMobileOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings56);

            VMSettings m_Settings57 = new VMSettings();
            m_Settings57.SettingName = "ShowTaxInformationOnPropertyInvoice";
            m_Settings57.SettingValue = CRuntimeSettings.ShowTaxInformationOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings57);

            VMSettings m_Settings58 = new VMSettings();
            m_Settings58.SettingName = "DisplayTaxInformationOnPropertyInvoice";
            m_Settings58.SettingValue = CRuntimeSettings.DisplayTaxInformationOnPropertyInvoice;
            m_Settings.Add(m_Settings58);

            VMSettings m_Settings59 = new VMSettings();
            m_Settings59.SettingName = "ShowAdditionalInformationOnPropertyInvoice";
            m_Settings59.SettingValue = CRuntimeSettings.ShowAdditionalInformationOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings59);

            VMSettings m_Settings60 = new VMSettings();
            m_Settings60.SettingName = "AdditionalInformationOnPropertyInvoice";
            m_Settings60.SettingValue = CRuntimeSettings.AdditionalInformationOnPropertyInvoice;
            m_Settings.Add(m_Settings60);

            VMSettings m_Settings61 = new VMSettings();
            m_Settings61.SettingName = "ShowPropertyInvoiceNumberOnTopOnPropertyInvoice";
            m_Settings61.SettingValue = CRuntimeSettings.ShowPropertyInvoiceNumberOnTopOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings61);

            VMSettings m_Settings62 = new VMSettings();
            m_Settings62.SettingName = "ShowCurrencyOnPropertyInvoice";
            m_Settings62.SettingValue = CRuntimeSettings.ShowCurrencyOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings62);

            VMSettings m_Settings63 = new VMSettings();
            m_Settings63.SettingName = "ShowCustomerAccountOnPropertyInvoice";
            m_Settings63.SettingValue = CRuntimeSettings.ShowCustomerAccountOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings63);

            VMSettings m_Settings64 = new VMSettings();
            m_Settings64.SettingName = "ShowCustomerAddressOnPropertyInvoice";
            m_Settings64.SettingValue = CRuntimeSettings.ShowCustomerAddressOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings64);

            VMSettings m_Settings65 = new VMSettings();
            m_Settings65.SettingName = "ShowCustomerMobileOnPropertyInvoice";
            m_Settings65.SettingValue = CRuntimeSettings.ShowCustomerMobileOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings65);

            VMSettings m_Settings66 = new VMSettings();
            m_Settings66.SettingName = "ShowPropertyInvoiceCommentsOnPropertyInvoice";
            m_Settings66.SettingValue = CRuntimeSettings.ShowPropertyInvoiceCommentsOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings66);

            VMSettings m_Settings67 = new VMSettings();
            m_Settings67.SettingName = "ShowItemDiscountOnPropertyInvoice";
            m_Settings67.SettingValue = CRuntimeSettings.ShowItemDiscountOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings67);

            VMSettings m_Settings68 = new VMSettings();
            m_Settings68.SettingName = "ShowItemTaxOnPropertyInvoice";
            m_Settings68.SettingValue = CRuntimeSettings.ShowItemTaxOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings68);

            VMSettings m_Settings69 = new VMSettings();
            m_Settings69.SettingName = "ShowCustomerBalanceOnPropertyInvoice";
            m_Settings69.SettingValue = CRuntimeSettings.ShowCustomerBalanceOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings69);

            VMSettings m_Settings70 = new VMSettings();
            m_Settings70.SettingName = "ShowCurrencySymbolOnPropertyInvoice";
            m_Settings70.SettingValue = CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings70);

            VMSettings m_Settings71 = new VMSettings();
            m_Settings71.SettingName = "ShowTaxSlabsSummaryOnPropertyInvoice";
            m_Settings71.SettingValue = CRuntimeSettings.ShowTaxSlabsSummaryOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings71);

            VMSettings m_Settings72 = new VMSettings();
            m_Settings72.SettingName = "ShowBarcodeOnPropertyInvoice";
            m_Settings72.SettingValue = CRuntimeSettings.ShowBarcodeOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings72);

            VMSettings m_Settings73 = new VMSettings();
            m_Settings73.SettingName = "ShowQRCodeOnPropertyInvoice";
            m_Settings73.SettingValue = CRuntimeSettings.ShowQRCodeOnPropertyInvoice.ToString();
            m_Settings.Add(m_Settings73);

            VMSettings m_Settings74 = new VMSettings();
            m_Settings74.SettingName = "PropertyInvoiceQRCodeValue";
            m_Settings74.SettingValue = CRuntimeSettings.PropertyInvoiceQRCodeValue;
            m_Settings.Add(m_Settings74);

            #endregion

            #region Save Reports Settings

            // The reports block adds a single pair, for the logo flag. The report printer choices
            // are kept only in CAppConfig and are saved by CAppConfig.SaveUpdate.
            VMSettings m_Settings75 = new VMSettings();
            m_Settings75.SettingName = "ShowLogoOnReports";
            m_Settings75.SettingValue = CRuntimeSettings.ShowLogoOnReports.ToString();
            m_Settings.Add(m_Settings75);

            #endregion

            // Greeting and terms texts are read straight from the dialog text boxes, not from
            // CRuntimeSettings. The retail pair is always added. The other sections add theirs
            // only when their tab was loaded, so an unloaded section sends no greeting or terms
            // pair at all.
            VMSettings m_SettingsGreetings = new VMSettings();
            VMSettings m_SettingsTermsAndConditions = new VMSettings();

            m_SettingsGreetings.SettingName = "SaleOrderGreetingsText";
            m_SettingsGreetings.SettingValue = m_RetailSaleInvoiceOptionsDialog.txtGreetings.Text;
            m_Settings.Add(m_SettingsGreetings);

            m_SettingsTermsAndConditions.SettingName = "SaleOrderTermsAndConditionsText";
            m_SettingsTermsAndConditions.SettingValue = m_RetailSaleInvoiceOptionsDialog.txtTermsAndConditions.Text;
            m_Settings.Add(m_SettingsTermsAndConditions);

            // Same flag as the restaurant section above, so the restaurant greeting pair is sent
            // exactly when the restaurant printer and layout values were refreshed.
            if (m_IsRestuInvoiceTabLoaded)
            {
              VMSettings m_SettingsGreetingsRestu = new VMSettings();
              VMSettings m_SettingsTermsAndConditionsRestu = new VMSettings();

              m_SettingsGreetingsRestu.SettingName = "RestaurantSaleOrderGreetingsText";
              m_SettingsGreetingsRestu.SettingValue = m_RestuSaleInvoiceOptionsDialog.txtGreetings.Text;
              m_Settings.Add(m_SettingsGreetingsRestu);

              m_SettingsTermsAndConditionsRestu.SettingName = "RestaurantSaleOrderTermsAndConditionsText";
              m_SettingsTermsAndConditionsRestu.SettingValue = m_RestuSaleInvoiceOptionsDialog.txtTermsAndConditions.Text;
              m_Settings.Add(m_SettingsTermsAndConditionsRestu);
            }

            if (m_IsPropertyInvoiceTabLoaded)
            {
              // These locals are scoped to this block, so they can reuse the names from the
              // restaurant block without clashing. The keys and texts they carry are the property
              // ones.
              VMSettings m_SettingsGreetingsRestu = new VMSettings();
              VMSettings m_SettingsTermsAndConditionsRestu = new VMSettings();

              m_SettingsGreetingsRestu.SettingName = "PropertyOrderGreetingsText";
              m_SettingsGreetingsRestu.SettingValue = m_PropertyInvoiceOptionsDialog.txtGreetings.Text;
              m_Settings.Add(m_SettingsGreetingsRestu);

              m_SettingsTermsAndConditionsRestu.SettingName = "PropertyOrderTermsAndConditionsText";
              m_SettingsTermsAndConditionsRestu.SettingValue = m_PropertyInvoiceOptionsDialog.txtTermsAndConditions.Text;
              m_Settings.Add(m_SettingsTermsAndConditionsRestu);
            }
            // Quotation greeting and terms texts are sent only when the quotation tab was loaded,
            // under the Quotations keys.
            if (m_IsQuotationsTabLoaded)
            {
              VMSettings m_SettingsGreetingsQuotations = new VMSettings();
              VMSettings m_SettingsTermsAndConditionsQuotations = new VMSettings();

              m_SettingsGreetingsQuotations.SettingName = "QuotationsGreetingsText";
              m_SettingsGreetingsQuotations.SettingValue = m_QuotationOptionsDialog.txtGreetings.Text;
              m_Settings.Add(m_SettingsGreetingsQuotations);

              m_SettingsTermsAndConditionsQuotations.SettingName = "QuotationsTermsAndConditionsText";
              m_SettingsTermsAndConditionsQuotations.SettingValue = m_QuotationOptionsDialog.txtTermsAndConditions.Text;
              m_Settings.Add(m_SettingsTermsAndConditionsQuotations);
            }

            // The client-wide greeting and terms values are set from all four option dialogs on
            // every save, without the loaded-flag checks used when building the list above.
            CClientGlobal.SALE_ORDER_GREETINGS = m_RetailSaleInvoiceOptionsDialog.txtGreetings.Text;
            CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS = m_RetailSaleInvoiceOptionsDialog.txtTermsAndConditions.Text;

            CClientGlobal.RESTU_ORDER_GREETINGS = m_RestuSaleInvoiceOptionsDialog.txtGreetings.Text;
            CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS = m_RestuSaleInvoiceOptionsDialog.txtTermsAndConditions.Text;

            CClientGlobal.PROPERTY_ORDER_GREETINGS = m_PropertyInvoiceOptionsDialog.txtGreetings.Text;
            CClientGlobal.PROPERTY_ORDER_TERMS_AND_CONDITIONS = m_PropertyInvoiceOptionsDialog.txtTermsAndConditions.Text;

            CClientGlobal.QUOTATION_GREETINGS = m_QuotationOptionsDialog.txtGreetings.Text;
            CClientGlobal.QUOTATION_TERMS_AND_CONDITIONS = m_QuotationOptionsDialog.txtTermsAndConditions.Text;

            // The collected list is sent in one call together with the current user's offices.
            // This call comes before CAppConfig.SaveUpdate, so if it throws, the catch block
            // reports the error and SaveUpdate is not reached in this run.
            CClientContext.Current.LinkedPOS.SaveUpdateSetting(m_Settings, CClientContext.Current.LinkedPOS.CurrentUser.Offices);

            // Persists the printer values written into CAppConfig above. It runs only after the
            // shared settings call has returned without throwing.
            CAppConfig.SaveUpdate();

            // The success message appears only when both save calls returned normally.
            Msg.Info(CLocale.GetTextByName("SETTINGS_SAVE_SUCCESS", "Settings saved successfully!"));
          }
          catch (Exception ex)
          {
            // Any exception from the assignments or from either save call ends up here. The user
            // sees a generic localized error naming the settings, and the exception itself is
            // written to the log on the next line.
            Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), 
                    CLocale.GetTextByName("SETTINGS", "Settings")));
            CLoggingHelper.INSTANCE.Write(ex);
          }
          finally
          {
            // Hides the wait dialog shown by the outer handler. Because this sits in finally,
            // early returns from the tab checks hide it too.
            WaitDialog.HideWaitDialog();
          }
        });
      });
      // Shown right after the save body has been scheduled, with the same localized text for both
      // arguments. Hiding it is left to the finally block inside the body.
      WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

      // Runs in the handler itself, after the wait dialog is shown, and depends only on the
      // licence country code, not on the save result. When the code is non-blank and equals SA in
      // any letter case, such as sa or Sa, the extra invoice info dialog is opened.
      // IsNullOrWhiteSpace guards the comparison against a missing code.
      if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.CountryISO) && string.Compare(CLicenseInfo.INSTANCE.CountryISO, "SA", ignoreCase: true) == 0)
      {
        // The dialog is modal with this form as its owner, and the using block disposes it once
        // ShowDialog returns.
        using (KSAInvoiceInfoDialog invDialog = new KSAInvoiceInfoDialog())
          invDialog.ShowDialog(this);
      }
    }
  }
}
