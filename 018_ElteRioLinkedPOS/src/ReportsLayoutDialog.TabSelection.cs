/*
 * Shows the options panel that matches the selected tab of the reports layout dialog. The first
 * time the restaurant invoice, property invoice, quotation or reports tab is opened, it also fills
 * that tab's controls from CAppConfig, CRuntimeSettings and VMSettings. Each of these loads is
 * guarded by its own m_Is...Loaded flag, so later visits to the same tab only toggle panel
 * visibility. An invoice or quotation load runs in a fixed order: it detaches the combo-box change
 * handlers, builds and preselects the printer, preview-mode and size lists, calls the printer
 * handler once by hand, renders the preview, and then attaches the handlers again. Printer names
 * are only read here, from m_InstalledPrinters and m_SystemDefaultPrinterName, so both need their
 * values before the first load runs.
 */
using System;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;



using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;

using FastReport;
using System.Drawing.Printing;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Runs on every change of ctrlTab's selection. For a tab that is none of the five compared
        /// below, only the Save button changes; the four options panels keep whatever visibility
        /// they had before.
        /// </summary>
        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save is enabled on any tab switch, including a switch back to a tab that is already
            // loaded and where nothing was edited.
            btnSave.Enabled = true;

            // The retail branch only toggles visibility. No first-visit load happens in this
            // branch, unlike the restaurant, property, quotation and reports branches.
            if (ctrlTab.SelectedTab == tabRetail)
            {
                // Each branch shows at most one of the four options panels and hides the others.
                // The reports branch hides all four. If a panel is added, every branch needs a
                // matching visibility line.
                m_RetailSaleInvoiceOptionsDialog.Visible = true;
                m_RestuSaleInvoiceOptionsDialog.Visible = false;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = false;
            }
            else if (ctrlTab.SelectedTab == tabResturant)
            {
                m_RetailSaleInvoiceOptionsDialog.Visible = false;
                m_RestuSaleInvoiceOptionsDialog.Visible = true;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = false;

                // The flag is tested and set before any loading work. A second selection change
                // raised while the load is running does not start it again, and a load that throws
                // partway is not retried on later visits.
                if (!m_IsRestuInvoiceTabLoaded)
                {
                    m_IsRestuInvoiceTabLoaded = true;

                    // Removing a newly built delegate works because C# delegate removal matches on
                    // target and method, not on the delegate instance; if the handler was not
                    // attached, the removal does nothing. Detaching these three keeps the
                    // _SelectedValue assignments below from running them while the lists are only
                    // partly built.
                    cboRestuInvoicePrinter._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboRestuInvoicePrinter__OnSelectedItemChanged);
                    cboRestuInvoicePrintingPaperSize._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboRestuInvoicePrintingPaperSize__OnSelectedItemChanged);
                    cboRestuInvoicePrintingSize._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboRestuInvoicePrintingSize__OnSelectedItemChanged);

                    // One VMSettings instance serves both text lookups of this tab.
                    VMSettings __VMSettings = new VMSettings();

                    // CLocale.RightToLeft picks the default greeting: the English sentence for
                    // left-to-right locales, the right-to-left text otherwise.
                    string _ThanksForVisitText = "Thank you very much for your visit. Please do visit us again.";
                    if (CLocale.RightToLeft) _ThanksForVisitText = "ہمیں خدمت کا موقع دینے کے لئے بہت بہت شکریہ. براہ مہربانی ہمیں دوبارہ خدمت کا موقع دیں۔";
                    // The key is specific to restaurant sale orders, and the locale-dependent text
                    // chosen above is passed as the second argument of GetSettingValue.
                    m_RestuSaleInvoiceOptionsDialog.txtGreetings.Text = __VMSettings.GetSettingValue("RestaurantSaleOrderGreetingsText", _ThanksForVisitText);

                    // Same pattern for terms and conditions, with its own key and its own pair of
                    // default texts.
                    string  _TermsAndCondText = "Food items cannot be returned or exchanged.";
                    if (CLocale.RightToLeft) _TermsAndCondText = "اشیائے خوردونوش کو واپس یا تبدیل نہیں کیا جا سکتا ہے۔";
                    m_RestuSaleInvoiceOptionsDialog.txtTermsAndConditions.Text = __VMSettings.GetSettingValue("RestaurantSaleOrderTermsAndConditionsText", _TermsAndCondText);

                    // Each installed printer name becomes an item whose text and value are the
                    // same string, so the selection below can match it by name. Items keep the
                    // order in which m_InstalledPrinters yields them. An empty collection leaves
                    // the combo with no items.
                    foreach (string _PrinterName in m_InstalledPrinters)
                    {
                        cboRestuInvoicePrinter.AddItem(new CListBoxStringItem() { Text = _PrinterName, Value = _PrinterName });
                    }

                    // Only the displayed text is localized, through CLocale.GetTextByName with an
                    // English second argument. The item values stay the fixed strings None,
                    // Preview and Print, and the stored RestaurantInvoicePrintOrPreview value is
                    // selected against those.
                    cboRestuInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("NONE", "None"), Value = "None" });
                    cboRestuInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview" });
                    cboRestuInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("PRINT", "Print"), Value = "Print" });

                    // Thirteen sizes are added in a fixed order, from PAPER_SIZE_2_0 through
                    // PAPER_SIZE_LETTER and PAPER_SIZE_LEGAL. Each item uses its constant for both
                    // text and value, so a stored size can be selected by value. The property and
                    // quotation branches add the same thirteen constants in the same order.
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL });


                    // A stored printer name that is null, empty or only whitespace falls back to
                    // m_SystemDefaultPrinterName. For example, a stored "  " selects the system
                    // default, while a stored "Kitchen" is used as given.
                    cboRestuInvoicePrinter._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrinterName)) ? CAppConfig.RestaurantInvoicePrinterName : m_SystemDefaultPrinterName;
                    // The printer change handler is detached at this point, so it is invoked
                    // directly with the item just selected. Its work for the chosen printer
                    // therefore runs exactly once here, before the paper roll, size and copy
                    // values below are set.
                    cboRestuInvoicePrinter__OnSelectedItemChanged(cboRestuInvoicePrinter, cboRestuInvoicePrinter._SelectedItem);

                    cbRestuInvoiceUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;

                    // A stored size may spell the unit as the word Inch, and Replace turns it into
                    // a double-quote mark before matching, so a stored "3Inch" is looked up as 3".
                    // A blank or whitespace-only stored size selects PAPER_SIZE_A4.
                    cboRestuInvoicePrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize)) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;
                    // Unlike the printer and the size, the preview mode has no fallback; the
                    // stored value is assigned as it is.
                    cboRestuInvoicePrintPreviewOptions._SelectedValue = CAppConfig.RestaurantInvoicePrintOrPreview;
                    // The copy count comes straight from CAppConfig, with no range check in this
                    // method.
                    fldRestuInvoicePrintNoOfCopies._Value = CAppConfig.RestaurantInvoicePrintNoOfCopies;

                    // The printer setting object gets the name as stored in CAppConfig, read
                    // separately from the combo selection made above.
                    m_RestaurantInvoicePrinterSetting.PrinterName = CAppConfig.RestaurantInvoicePrinterName;

                    // From here on, each option checkbox and field of the restaurant panel mirrors
                    // one CRuntimeSettings value. Controls and settings are paired only by these
                    // assignments, so a new option needs its own line here to show its stored
                    // state.
                    m_RestuSaleInvoiceOptionsDialog.cbShowLogo.Checked = CRuntimeSettings.ShowLogoOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowBusinessName.Checked = CRuntimeSettings.ShowBusinessNameOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowBusinessAddress.Checked = CRuntimeSettings.ShowBusinessAddressOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked = CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked = CRuntimeSettings.ShowBusinessMobileOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrency.Checked = CRuntimeSettings.ShowCurrencyOnRestuInvoices;

                    // The tax-information checkbox and its text field are loaded as a pair. The
                    // additional-information pair and the QR-code pair below are loaded the same
                    // way.
                    m_RestuSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked = CRuntimeSettings.ShowTaxInformationOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value = CRuntimeSettings.DisplayTaxInformationOnRestuInvoices;

                    m_RestuSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked = CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.fldAdditionalInformation._Value = CRuntimeSettings.AdditionalInformationOnRestuInvoices;

                    m_RestuSaleInvoiceOptionsDialog.cbShowInvoiceNumberOnTop.Checked = CRuntimeSettings.ShowInvoiceNumberOnTopOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowItemCode.Checked = CRuntimeSettings.ShowItemCodeOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked = CRuntimeSettings.ShowItemDiscountOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked = CRuntimeSettings.ShowItemTaxOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked = CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked = CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices;
                    m_RestuSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked = CRuntimeSettings.ShowMultiplePaymentDetailsOnRestuInvoices;

                    m_RestuSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked = CRuntimeSettings.ShowForeignCurrenciesOnRestuInvoices;

                    m_RestuSaleInvoiceOptionsDialog.cbShowCustomerAccount.Checked = CRuntimeSettings.ShowCustomerAccountOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.cbShowCustomerBalance.Checked = CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.cbShowCustomerMobile.Checked = CRuntimeSettings.ShowCustomerMobileOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.cbShowCustomerAddress.Checked = CRuntimeSettings.ShowCustomerAddressOnRestuInvoice;

                    m_RestuSaleInvoiceOptionsDialog.cbShowInvoiceComments.Checked = CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice;

                    m_RestuSaleInvoiceOptionsDialog.cbShowBarcode.Checked = CRuntimeSettings.ShowBarcodeOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.cbShowQRCode.Checked = CRuntimeSettings.ShowQRCodeOnRestuInvoice;
                    m_RestuSaleInvoiceOptionsDialog.fldQRCodeValue._Value = CRuntimeSettings.RestuInvoiceQRCodeValue;

                    m_LoadRestuInvoicePreview = true;  // flag to indicate a change in preview
                    // The preview is built only after every option control holds its loaded value,
                    // so it shows the stored settings rather than control defaults. It also runs
                    // before the combo handlers are attached again.
                    PreviewRestuInvoice();

                    // The handlers go back on only now, so from here on a user change of printer,
                    // paper size or printing size reaches them. Leaving one of these lines out
                    // would stop that combo from reacting on this tab. A handler that was attached
                    // before the removal above ends up attached once.
                    cboRestuInvoicePrinter._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboRestuInvoicePrinter__OnSelectedItemChanged);
                    cboRestuInvoicePrintingPaperSize._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboRestuInvoicePrintingPaperSize__OnSelectedItemChanged);
                    cboRestuInvoicePrintingSize._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboRestuInvoicePrintingSize__OnSelectedItemChanged);
                }
            }
            else if (ctrlTab.SelectedTab == tabProperty)
            {
                // Same visibility pattern, with only the property panel shown.
                m_RetailSaleInvoiceOptionsDialog.Visible = false;
                m_RestuSaleInvoiceOptionsDialog.Visible = false;
                m_PropertyInvoiceOptionsDialog.Visible = true;
                m_QuotationOptionsDialog.Visible = false;

                // The property load follows the restaurant steps in the same order, using
                // property-specific setting keys, CAppConfig members and CRuntimeSettings members.
                if (!m_IsPropertyInvoiceTabLoaded)
                {
                    m_IsPropertyInvoiceTabLoaded = true;

                    // Detached for the same reason as on the restaurant tab, so the selection
                    // assignments below do not run these handlers early.
                    cboPropertyInvoicePrinter._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboPropertyInvoicePrinter__OnSelectedItemChanged);
                    cboPropertyInvoicePrintingPaperSize._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboPropertyInvoicePrintingPaperSize__OnSelectedItemChanged);
                    cboPropertyInvoicePrintingSize._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboPropertyInvoicePrintingSize__OnSelectedItemChanged);

                    VMSettings __VMSettings = new VMSettings();

                    // Uses the PropertyOrderGreetingsText key, with defaults picked by the same
                    // RightToLeft test.
                    string _ThanksForVisitText = "Thank you very much for your visit. Please do visit us again.";
                    if (CLocale.RightToLeft) _ThanksForVisitText = "ہمیں خدمت کا موقع دینے کے لئے بہت بہت شکریہ. براہ مہربانی ہمیں دوبارہ خدمت کا موقع دیں۔";
                    m_PropertyInvoiceOptionsDialog.txtGreetings.Text = __VMSettings.GetSettingValue("PropertyOrderGreetingsText", _ThanksForVisitText);

                    // The property default terms text is about booking cancellation, and it has
                    // its own right-to-left counterpart.
                    string _TermsAndCondText = "Booking can be cancelled minimum 72 hours before start date/time.";
                    if (CLocale.RightToLeft) _TermsAndCondText = "بکنگ کی منسوخی  شروع ہونے کی تاریخ/وقت سے کم از کم 72 گھنٹے پہلے تک کی جا سکتی ہے۔";
                    m_PropertyInvoiceOptionsDialog.txtTermsAndConditions.Text = __VMSettings.GetSettingValue("PropertyOrderTermsAndConditionsText", _TermsAndCondText);

                    // The property printer list is built from the same installed printer names as
                    // the other tabs.
                    foreach (string _PrinterName in m_InstalledPrinters)
                    {
                        cboPropertyInvoicePrinter.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _PrinterName, Value = _PrinterName });
                    }

                    cboPropertyInvoicePrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("NONE", "None"), Value = "None" });
                    cboPropertyInvoicePrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview" });
                    cboPropertyInvoicePrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("PRINT", "Print"), Value = "Print" });

                    // Same thirteen sizes as on the restaurant tab, so a size stored for either
                    // tab is matched against an identical list.
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4 });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER });
                    cboPropertyInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL });

                    // Same whitespace rule as on the restaurant tab, applied to
                    // PropertyInvoicePrinterName.
                    cboPropertyInvoicePrinter._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.PropertyInvoicePrinterName)) ? CAppConfig.PropertyInvoicePrinterName : m_SystemDefaultPrinterName;
                    // The handler is detached here, so it is called by hand right after the
                    // selection, before the settings that follow.
                    cboPropertyInvoicePrinter__OnSelectedItemChanged(cboPropertyInvoicePrinter, cboPropertyInvoicePrinter._SelectedItem);

                    cbPropertyInvoiceUsePaperRoll.Checked = CAppConfig.PropertyInvoiceUsePaperRoll;

                    // Same Inch-to-quote conversion and A4 default, applied to
                    // PropertyInvoicePrintingSize.
                    cboPropertyInvoicePrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.PropertyInvoicePrintingSize)) ? CAppConfig.PropertyInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;
                    cboPropertyInvoicePrintPreviewOptions._SelectedValue = CAppConfig.PropertyInvoicePrintOrPreview;
                    fldPropertyInvoicePrintNoOfCopies._Value = CAppConfig.PropertyInvoicePrintNoOfCopies;

                    // Takes PropertyInvoicePrinterName exactly as stored in CAppConfig.
                    m_PropertyInvoicePrinterSetting.PrinterName = CAppConfig.PropertyInvoicePrinterName;

                    // This block loads a different option set from the restaurant one. It has no
                    // item-code, multiple-payment or foreign-currency setting, so the two blocks
                    // cannot be shared line for line.
                    m_PropertyInvoiceOptionsDialog.cbShowLogo.Checked = CRuntimeSettings.ShowLogoOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowBusinessName.Checked = CRuntimeSettings.ShowBusinessNameOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowBusinessAddress.Checked = CRuntimeSettings.ShowBusinessAddressOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowBusinessPhone.Checked = CRuntimeSettings.ShowBusinessPhoneOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowBusinessMobile.Checked = CRuntimeSettings.ShowBusinessMobileOnPropertyInvoice;

                    m_PropertyInvoiceOptionsDialog.cbShowTaxInformation.Checked = CRuntimeSettings.ShowTaxInformationOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.fldDisplayTaxInformation._Value = CRuntimeSettings.DisplayTaxInformationOnPropertyInvoice;

                    m_PropertyInvoiceOptionsDialog.cbShowAdditionalInformation.Checked = CRuntimeSettings.ShowAdditionalInformationOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.fldAdditionalInformation._Value = CRuntimeSettings.AdditionalInformationOnPropertyInvoice;

                    m_PropertyInvoiceOptionsDialog.cbShowPropertyInvoiceNumberOnTop.Checked = CRuntimeSettings.ShowPropertyInvoiceNumberOnTopOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowCurrency.Checked = CRuntimeSettings.ShowCurrencyOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked = CRuntimeSettings.ShowItemDiscountOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked = CRuntimeSettings.ShowItemTaxOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowCustomerBalance.Checked = CRuntimeSettings.ShowCustomerBalanceOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked = CRuntimeSettings.ShowCurrencySymbolOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked = CRuntimeSettings.ShowTaxSlabsSummaryOnPropertyInvoice;

                    m_PropertyInvoiceOptionsDialog.cbShowCustomerAccount.Checked = CRuntimeSettings.ShowCustomerAccountOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowCustomerMobile.Checked = CRuntimeSettings.ShowCustomerMobileOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowCustomerAddress.Checked = CRuntimeSettings.ShowCustomerAddressOnPropertyInvoice;

                    m_PropertyInvoiceOptionsDialog.cbShowPropertyInvoiceComments.Checked = CRuntimeSettings.ShowPropertyInvoiceCommentsOnPropertyInvoice;

                    m_PropertyInvoiceOptionsDialog.cbShowBarcode.Checked = CRuntimeSettings.ShowBarcodeOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.cbShowQRCode.Checked = CRuntimeSettings.ShowQRCodeOnPropertyInvoice;
                    m_PropertyInvoiceOptionsDialog.fldQRCodeValue._Value = CRuntimeSettings.PropertyInvoiceQRCodeValue;

                    m_LoadPropertyInvoicePreview = true;  // flag to indicate a change in preview
                    // Rendered after all property options are in place and before the handlers
                    // below are attached again.
                    PreviewPropertyInvoice();

                    // Reattaches the property combo handlers, with the same net effect as on the
                    // restaurant tab: each ends up attached once.
                    cboPropertyInvoicePrinter._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboPropertyInvoicePrinter__OnSelectedItemChanged);
                    cboPropertyInvoicePrintingPaperSize._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboPropertyInvoicePrintingPaperSize__OnSelectedItemChanged);
                    cboPropertyInvoicePrintingSize._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboPropertyInvoicePrintingSize__OnSelectedItemChanged);
                }
            }
            else if (ctrlTab.SelectedTab == tabQuotation)
            {
                // The quotation tab shows only the quotation panel.
                m_RetailSaleInvoiceOptionsDialog.Visible = false;
                m_RestuSaleInvoiceOptionsDialog.Visible = false;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = true;

                // Guarded like the other loads, so the quotation lists are built only on the first
                // visit.
                if (!m_IsQuotationsTabLoaded)
                {
                    m_IsQuotationsTabLoaded = true;

                    // Detached so that preselecting the quotation printer and sizes below does not
                    // run these handlers early.
                    cboQuotationPrinter._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboQuotationPrinter__OnSelectedItemChanged);
                    cboQuotationPrintingPaperSize._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboQuotationPrintingPaperSize__OnSelectedItemChanged);
                    cboQuotationPrintingSize._OnSelectedItemChanged -= new ComboBoxField.SelectedItemChanged(cboQuotationPrintingSize__OnSelectedItemChanged);

                    VMSettings __VMSettings = new VMSettings();

                    // The quotation greeting uses the QuotationsGreetingsText key, with defaults
                    // picked by the same RightToLeft test.
                    string _ThanksForVisitText = "Thank you very much for your visit. Please do visit us again.";
                    if (CLocale.RightToLeft) _ThanksForVisitText = "ہمیں خدمت کا موقع دینے کے لئے بہت بہت شکریہ. براہ مہربانی ہمیں دوبارہ خدمت کا موقع دیں۔";
                    m_QuotationOptionsDialog.txtGreetings.Text = __VMSettings.GetSettingValue("QuotationsGreetingsText", _ThanksForVisitText);

                    // Uses the QuotationsTermsAndConditionsText key, with the same pair of default
                    // texts that the restaurant tab passes.
                    string _TermsAndCondText = "Food items cannot be returned or exchanged.";
                    if (CLocale.RightToLeft) _TermsAndCondText = "اشیائے خوردونوش کو واپس یا تبدیل نہیں کیا جا سکتا ہے۔";
                    m_QuotationOptionsDialog.txtTermsAndConditions.Text = __VMSettings.GetSettingValue("QuotationsTermsAndConditionsText", _TermsAndCondText);

                    foreach (string _PrinterName in m_InstalledPrinters)
                    {
                        cboQuotationPrinter.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _PrinterName, Value = _PrinterName });
                    }

                    // Preview-mode items for quotations, with localized text and the fixed values
                    // None, Preview and Print.
                    cboQuotationPrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("NONE", "None"), Value = "None" });
                    cboQuotationPrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview" });
                    cboQuotationPrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("PRINT", "Print"), Value = "Print" });

                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4 });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER });
                    cboQuotationPrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL });

                    // A blank QuotationPrinterName falls back to the system default printer.
                    cboQuotationPrinter._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.QuotationPrinterName)) ? CAppConfig.QuotationPrinterName : m_SystemDefaultPrinterName;
                    // The handler is detached at this point, so it is run by hand once for the
                    // selected printer.
                    cboQuotationPrinter__OnSelectedItemChanged(cboQuotationPrinter, cboQuotationPrinter._SelectedItem);

                    cbQuotationUsePaperRoll.Checked = CAppConfig.QuotationUsePaperRoll;

                    // A stored Inch suffix becomes a quote mark before the lookup, and a blank
                    // value selects A4.
                    cboQuotationPrintingSize._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.QuotationPrintingSize)) ? CAppConfig.QuotationPrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;
                    cboQuotationPrintPreviewOptions._SelectedValue = CAppConfig.QuotationPrintOrPreview;
                    fldQuotationPrintNoOfCopies._Value = CAppConfig.QuotationPrintNoOfCopies;

                    m_QuotationPrinterSetting.PrinterName = CAppConfig.QuotationPrinterName;

                    // Each quotation option control is loaded from its CRuntimeSettings value.
                    // This set includes item code but no foreign-currency or multiple-payment
                    // option.
                    m_QuotationOptionsDialog.cbShowLogo.Checked = CRuntimeSettings.ShowLogoOnQuotation;
                    m_QuotationOptionsDialog.cbShowBusinessName.Checked = CRuntimeSettings.ShowBusinessNameOnQuotation;
                    m_QuotationOptionsDialog.cbShowBusinessAddress.Checked = CRuntimeSettings.ShowBusinessAddressOnQuotation;
                    m_QuotationOptionsDialog.cbShowBusinessPhone.Checked = CRuntimeSettings.ShowBusinessPhoneOnQuotation;
                    m_QuotationOptionsDialog.cbShowBusinessMobile.Checked = CRuntimeSettings.ShowBusinessMobileOnQuotation;

                    m_QuotationOptionsDialog.cbShowTaxInformation.Checked = CRuntimeSettings.ShowTaxInformationOnQuotation;
                    m_QuotationOptionsDialog.fldDisplayTaxInformation._Value = CRuntimeSettings.DisplayTaxInformationOnQuotation;

                    m_QuotationOptionsDialog.cbShowAdditionalInformation.Checked = CRuntimeSettings.ShowAdditionalInformationOnQuotation;
                    m_QuotationOptionsDialog.fldAdditionalInformation._Value = CRuntimeSettings.AdditionalInformationOnQuotation;

                    m_QuotationOptionsDialog.cbShowQuotationNumberOnTop.Checked = CRuntimeSettings.ShowQuotationNumberOnTopOnQuotation;
                    m_QuotationOptionsDialog.cbShowCurrency.Checked = CRuntimeSettings.ShowCurrencyOnQuotation;
                    m_QuotationOptionsDialog.cbShowItemCode.Checked = CRuntimeSettings.ShowItemCodeOnQuotation;
                    m_QuotationOptionsDialog.cbShowItemDiscount.Checked = CRuntimeSettings.ShowItemDiscountOnQuotation;
                    m_QuotationOptionsDialog.cbShowItemTax.Checked = CRuntimeSettings.ShowItemTaxOnQuotation;
                    m_QuotationOptionsDialog.cbShowCurrencySymbolInSummary.Checked = CRuntimeSettings.ShowCurrencySymbolOnQuotation;
                    m_QuotationOptionsDialog.cbShowTaxSlabsSummary.Checked = CRuntimeSettings.ShowTaxSlabsSummaryOnQuotation;

                    m_QuotationOptionsDialog.cbShowCustomerAccount.Checked = CRuntimeSettings.ShowCustomerAccountOnQuotation;
                    m_QuotationOptionsDialog.cbShowCustomerMobile.Checked = CRuntimeSettings.ShowCustomerMobileOnQuotation;
                    m_QuotationOptionsDialog.cbShowCustomerAddress.Checked = CRuntimeSettings.ShowCustomerAddressOnQuotation;

                    m_QuotationOptionsDialog.cbShowQuotationComments.Checked = CRuntimeSettings.ShowQuotationCommentsOnQuotation;

                    m_QuotationOptionsDialog.cbShowBarcode.Checked = CRuntimeSettings.ShowBarcodeOnQuotation;
                    m_QuotationOptionsDialog.cbShowQRCode.Checked = CRuntimeSettings.ShowQRCodeOnQuotation;
                    m_QuotationOptionsDialog.fldQRCodeValue._Value = CRuntimeSettings.QuotationQRCodeValue;

                    m_LoadQuotationsPreview = true;  // flag to indicate a change in preview
                    // The quotation preview is rendered once all quotation options hold their
                    // stored values.
                    PreviewQuotation();

                    // Reattached last, so only user changes made after the load reach these
                    // handlers.
                    cboQuotationPrinter._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboQuotationPrinter__OnSelectedItemChanged);
                    cboQuotationPrintingPaperSize._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboQuotationPrintingPaperSize__OnSelectedItemChanged);
                    cboQuotationPrintingSize._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboQuotationPrintingSize__OnSelectedItemChanged);
                }
            }
            else if (ctrlTab.SelectedTab == tabReports)
            {
                // The reports tab has no options panel of its own, so all four are hidden.
                m_RetailSaleInvoiceOptionsDialog.Visible = false;
                m_RestuSaleInvoiceOptionsDialog.Visible = false;
                m_PropertyInvoiceOptionsDialog.Visible = false;
                m_QuotationOptionsDialog.Visible = false;

                // The reports load fills fewer controls than the others: a printer list and a
                // preview-mode list, with no size list, paper roll, copy count or greeting texts.
                if (!m_IsReportsTabLoaded)
                {
                    m_IsReportsTabLoaded = true;

                    // This branch detaches no combo handlers, unlike the other loads, so any
                    // handler already on cboReportsPrinter or cboReportsPrintPreviewOptions stays
                    // live while the items and selections below are set.
                    foreach (string _PrinterName in m_InstalledPrinters)
                    {
                        cboReportsPrinter.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _PrinterName, Value = _PrinterName });
                    }

                    // As on the other tabs, only the text is localized; the stored
                    // ReportsPrintOrPreview value is the fixed "None", "Preview" or "Print".
                    cboReportsPrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("NONE", "None"), Value = "None" });
                    cboReportsPrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview" });
                    cboReportsPrintPreviewOptions.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("PRINT", "Print"), Value = "Print" });

                    // A blank ReportsPrinterName selects m_SystemDefaultPrinterName, as on the
                    // other tabs.
                    cboReportsPrinter._SelectedValue = (!string.IsNullOrWhiteSpace(CAppConfig.ReportsPrinterName)) ? CAppConfig.ReportsPrinterName : m_SystemDefaultPrinterName;
                    cboReportsPrintPreviewOptions._SelectedValue = CAppConfig.ReportsPrintOrPreview;
                    // Here PrinterName is assigned before the printer handler is called. The
                    // invoice and quotation tabs call the handler first and set PrinterName
                    // afterwards, so keep this order in mind if the handler reads or writes
                    // m_ReportsPrinterSetting.
                    m_ReportsPrinterSetting.PrinterName = CAppConfig.ReportsPrinterName;

                    // The handler is called with the current selection, after both the printer and
                    // preview-mode values are set.
                    cboReportsPrinter__OnSelectedItemChanged(cboReportsPrinter, cboReportsPrinter._SelectedItem);

                    m_LoadReportsPreview = true;
                    // The report preview is rendered once the printer and preview-mode selections
                    // are in place.
                    PreviewReport();

                }

            }
        }
    }
}
