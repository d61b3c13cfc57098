/*
 * Loads each settings tab of the reports form the first time it is selected. It fills the tab's
 * printer, preview and paper size lists, then sets its controls from CAppConfig, CRuntimeSettings
 * and VMSettings. The SelectedIndexChanged handler branches on the selected tab and keeps one
 * loaded flag per tab, so each tab is filled once and later visits leave the user's edits in
 * place. After a tab is filled, its printer-changed handler is called directly and the matching
 * m_Load...Preview flag is set before the preview runs. On the invoice tab, change handlers are
 * detached while values are written and reattached afterwards; on the department orders tab, the
 * general save button is disabled and the first department node is clicked in code.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ElteRio.LinkedPOS
{
    public partial class ReportsSettings : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Raised on every tab switch. The branches read m_InstalledPrinters and
        /// m_SystemDefaultPrinterName without a check, so both must already be filled when this
        /// runs.
        /// </summary>
        void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled first for every tab; only the department orders branch turns it off again,
            // so any other tab leaves it enabled.
            btnSave.Enabled = true;

            if (ctrlTab.SelectedTab == tabReports)
            {
                // The flag is set before any loading step, so if a later step throws, the tab is
                // still not loaded a second time on the next visit.
                if (!m_IsReportsTabLoaded)
                {
                    m_IsReportsTabLoaded = true;

                    // Each printer name is both display text and value, so _SelectedValue below
                    // can be set straight from a stored printer name.
                    foreach (var printer in m_InstalledPrinters)
                    {
                        cboReportsPrinter.AddItem(new CListBoxStringItem { Text = printer, Value = printer });
                    }

                    // Only the Text of each preview option is translated; as on the invoice tab,
                    // the Value is the fixed string "None", "Preview" or "Print", which the
                    // stored ReportsPrintOrPreview value has to match.
                    cboReportsPrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("NONE", "None"), Value = "None" });
                    cboReportsPrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview" });
                    cboReportsPrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("PRINT", "Print"), Value = "Print" });

                    // A blank or whitespace stored name falls back to the system default; for
                    // example, ReportsPrinterName holding only spaces selects
                    // m_SystemDefaultPrinterName.
                    cboReportsPrinter._SelectedValue = !String.IsNullOrWhiteSpace(CAppConfig.ReportsPrinterName) ? CAppConfig.ReportsPrinterName : m_SystemDefaultPrinterName;
                    cboReportsPrintPreviewOptions._SelectedValue = CAppConfig.ReportsPrintOrPreview;
                    // Takes the raw stored name, not the combo's selection, so a blank stored name
                    // stays blank here even when the combo shows the default printer.
                    m_ReportsPrinterSetting.PrinterName = CAppConfig.ReportsPrinterName;

                    // Called directly with the current item so that the printer-change handling
                    // also runs for the initial selection.
                    cboReportsPrinter__OnSelectedItemChanged(cboReportsPrinter, cboReportsPrinter._SelectedItem);

                    // The preview flag is raised only now, once the lists and selections are in
                    // place, and PreviewReport runs straight after.
                    m_LoadReportsPreview = true;
                    PreviewReport();
                }
            }
            else if (ctrlTab.SelectedTab == tabRestuInvoices)
            {
                // Uses the same load-once pattern as the reports tab. The handlers detached below
                // stay off until the whole fill and the first preview are done.
                if (!m_IsRestuInvoiceTabLoaded)
                {
                    m_IsRestuInvoiceTabLoaded = true;

                    //Removed to avoid unwanted save.
                    cboRestuInvoicePrinter._OnSelectedItemChanged -= cboRestuInvoicePrinter__OnSelectedItemChanged;
                    cboRestuInvoicePrintingPaperSize._OnSelectedItemChanged -= cboRestuInvoicePrintingPaperSize__OnSelectedItemChanged;
                    cboRestuInvoicePrintingSize._OnSelectedItemChanged -= cboRestuInvoicePrintingSize__OnSelectedItemChanged;

                    fldDisplayTaxInformationOnRestuInvoices._OnValueChanged -= fldDisplayTaxInformationOnRestuInvoices__OnValueChanged;

                    cbShowTaxSlabsSummaryOnRestuInvoices.CheckedChanged -= cbShowTaxSlabsSummaryRestuInvoices_CheckedChanged;

                    cbShowLogoOnRestuInvoices.CheckedChanged -= cbShowLogoOnRestuInvoices_CheckedChanged;
                    cbShowCustomerAccountOnRestuInvoice.CheckedChanged -= cbShowCustomerAccountOnRestuInvoice_CheckedChanged;
                    cbShowCustomerBalanceOnRestuInvoice.CheckedChanged -= cbShowCustomerBalanceOnRestuInvoice_CheckedChanged;
                    cbShowCustomerMobileOnRestuInvoice.CheckedChanged -= cbShowCustomerMobileOnRestuInvoice_CheckedChanged;
                    cbShowCustomerAddressOnRestuInvoice.CheckedChanged -= cbShowCustomerAddressOnRestuInvoice_CheckedChanged;
                    cbShowBusinessPhoneOnRestuInvoice.CheckedChanged -= cbShowBusinessPhoneOnRestuInvoice_CheckedChanged;
                    cbShowBusinessNameOnRestuInvoice.CheckedChanged -= cbShowBusinessNameOnRestuInvoice_CheckedChanged;
                    cbShowBusinessAddressOnRestuInvoice.CheckedChanged -= cbShowBusinessAddressOnRestuInvoice_CheckedChanged;
                    cbShowBusinessMobileOnRestuInvoice.CheckedChanged -= cbShowBusinessMobileOnRestuInvoice_CheckedChanged;
                    cbShowInvoiceCommentsOnRestuInvoice.CheckedChanged -= cbShowInvoiceCommentsOnRestuInvoice_CheckedChanged;
                    cbShowBarcodeOnRestuInvoice.CheckedChanged -= cbShowBarcodeOnRestuInvoice_CheckedChanged;

                    // Each caption is used as the lookup name and then overwritten with the
                    // result, which ties this lookup to the load-once block.
                    gbRestuOrderGreetings.Text = CLocale.GetTextByName(gbRestuOrderGreetings.Text);
                    gbRestuOrderTerms.Text = CLocale.GetTextByName(gbRestuOrderTerms.Text);

                    var settings = new VMSettings();

                    // This is the fallback passed to GetSettingValue for the greetings text; a
                    // right-to-left locale swaps in the right-to-left default instead.
                    var greetings = "Thank you very much for your visit. Please do visit us again.";
                    if (CLocale.RightToLeft)
                    {
                        greetings = "ہمیں خدمت کا موقع دینے کے لئے بہت بہت شکریہ. براہ مہربانی ہمیں دوبارہ خدمت کا موقع دیں۔";
                    }
                    txtRestuInvoiceGreetings.Text = settings.GetSettingValue("RestaurantSaleOrderGreetingsText", greetings);

                    // This is the fallback for the terms text, chosen by CLocale.RightToLeft in
                    // the same way as the greetings.
                    var termsAndConditions = "Food items cannot be returned or exchanged.";
                    if (CLocale.RightToLeft)
                    {
                        termsAndConditions = "اشیائے خوردونوش کو واپس یا تبدیل نہیں کیا جا سکتا ہے۔";
                    }
                    txtRestuInvoiceTermsAndConditions.Text = settings.GetSettingValue("RestaurantSaleOrderTermsAndConditionsText", termsAndConditions);

                    foreach (var printer in m_InstalledPrinters)
                    {
                        cboRestuInvoicePrinter.AddItem(new CListBoxStringItem { Text = printer, Value = printer });
                    }

                    cboRestuInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("NONE", "None"), Value = "None" });
                    cboRestuInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview" });
                    cboRestuInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("PRINT", "Print"), Value = "Print" });

                    // The paper size list uses the same constant for Text and Value, so a stored
                    // size selects an item only if, after the Inch replacement below, it equals
                    // one of these thirteen strings.
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4 });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER });
                    cboRestuInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL });

                    // Same blank-name fallback to the system default printer as on the reports
                    // tab.
                    cboRestuInvoicePrinter._SelectedValue = !String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrinterName) ? CAppConfig.RestaurantInvoicePrinterName : m_SystemDefaultPrinterName;
                    // Called directly because its event subscription is off at this point, so the
                    // initial printer is still handled.
                    cboRestuInvoicePrinter__OnSelectedItemChanged(cboRestuInvoicePrinter, cboRestuInvoicePrinter._SelectedItem);

                    cbRestuInvoiceUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;
                    // Replace turns each Inch into a double quote character, so a stored 3Inch
                    // becomes 3" before it is matched against the list Values; a blank or
                    // whitespace value selects PAPER_SIZE_A4.
                    cboRestuInvoicePrintingSize._SelectedValue = !String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;

                    cboRestuInvoicePrintPreviewOptions._SelectedValue = CAppConfig.RestaurantInvoicePrintOrPreview;
                    // The cast to decimal fits the numeric field's _Value; the stored copy count
                    // is taken as is, with no range check here.
                    fldRestuInvoicePrintNoOfCopies._Value = (decimal)CAppConfig.RestaurantInvoicePrintNoOfCopies;

                    // As on the reports tab, this keeps the raw stored name, so a blank stored
                    // name stays blank even when the combo shows the default printer.
                    m_RestaurantInvoicePrinterSetting.PrinterName = CAppConfig.RestaurantInvoicePrinterName;

                    // Checkbox states come from CRuntimeSettings, not CAppConfig. The boxes whose
                    // CheckedChanged handlers were detached above change here without firing those
                    // handlers.
                    cbShowLogoOnRestuInvoices.Checked = CRuntimeSettings.ShowLogoOnRestuInvoices;
                    cbShowBusinessNameOnRestuInvoice.Checked = CRuntimeSettings.ShowBusinessNameOnRestuInvoices;
                    cbShowBusinessAddressOnRestuInvoice.Checked = CRuntimeSettings.ShowBusinessAddressOnRestuInvoices;
                    cbShowBusinessPhoneOnRestuInvoice.Checked = CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices;
                    cbShowBusinessMobileOnRestuInvoice.Checked = CRuntimeSettings.ShowBusinessMobileOnRestuInvoices;

                    cbShowTaxInformationOnRestuInvoices.Checked = CRuntimeSettings.ShowTaxInformationOnRestuInvoices;
                    fldDisplayTaxInformationOnRestuInvoices._Value = CRuntimeSettings.DisplayTaxInformationOnRestuInvoices;

                    cbShowQRCodeOnRestuInvoice.Checked = CRuntimeSettings.ShowQRCodeOnRestuInvoice;
                    fldRestuInvoiceQRCodeValue._Value = CRuntimeSettings.RestuInvoiceQRCodeValue;

                    cbShowAdditionalInformationOnRestuInvoices.Checked = CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices;
                    fldAdditionalInformationOnRestuInvoices._Value = CRuntimeSettings.AdditionalInformationOnRestuInvoices;

                    cbShowTaxSlabsSummaryOnRestuInvoices.Checked = CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices;
                    cbShowCustomerAccountOnRestuInvoice.Checked = CRuntimeSettings.ShowCustomerAccountOnRestuInvoice;
                    cbShowCustomerBalanceOnRestuInvoice.Checked = CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice;
                    cbShowCustomerMobileOnRestuInvoice.Checked = CRuntimeSettings.ShowCustomerMobileOnRestuInvoice;
                    cbShowCustomerAddressOnRestuInvoice.Checked = CRuntimeSettings.ShowCustomerAddressOnRestuInvoice;

                    cbShowInvoiceCommentsOnRestuInvoice.Checked = CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice;
                    cbShowBarcodeOnRestuInvoice.Checked = CRuntimeSettings.ShowBarcodeOnRestuInvoice;

                    // The preview flag goes up and the preview is drawn before the handlers are
                    // reattached, so it reflects all loaded values at once.
                    m_LoadRestuInvoicePreview = true;
                    PreviewRestuInvoice();

                    // Reattaches the same set that was removed above, so later user changes reach
                    // their handlers again; any handler left out here would stay silent on this
                    // tab.
                    cboRestuInvoicePrinter._OnSelectedItemChanged += cboRestuInvoicePrinter__OnSelectedItemChanged;
                    cboRestuInvoicePrintingPaperSize._OnSelectedItemChanged += cboRestuInvoicePrintingPaperSize__OnSelectedItemChanged;
                    cboRestuInvoicePrintingSize._OnSelectedItemChanged += cboRestuInvoicePrintingSize__OnSelectedItemChanged;

                    fldDisplayTaxInformationOnRestuInvoices._OnValueChanged += fldDisplayTaxInformationOnRestuInvoices__OnValueChanged;

                    cbShowTaxSlabsSummaryOnRestuInvoices.CheckedChanged += cbShowTaxSlabsSummaryRestuInvoices_CheckedChanged;

                    cbShowLogoOnRestuInvoices.CheckedChanged += cbShowLogoOnRestuInvoices_CheckedChanged;
                    cbShowCustomerAccountOnRestuInvoice.CheckedChanged += cbShowCustomerAccountOnRestuInvoice_CheckedChanged;
                    cbShowCustomerBalanceOnRestuInvoice.CheckedChanged += cbShowCustomerBalanceOnRestuInvoice_CheckedChanged;
                    cbShowCustomerMobileOnRestuInvoice.CheckedChanged += cbShowCustomerMobileOnRestuInvoice_CheckedChanged;
                    cbShowCustomerAddressOnRestuInvoice.CheckedChanged += cbShowCustomerAddressOnRestuInvoice_CheckedChanged;
                    cbShowBusinessPhoneOnRestuInvoice.CheckedChanged += cbShowBusinessPhoneOnRestuInvoice_CheckedChanged;
                    cbShowBusinessNameOnRestuInvoice.CheckedChanged += cbShowBusinessNameOnRestuInvoice_CheckedChanged;
                    cbShowBusinessAddressOnRestuInvoice.CheckedChanged += cbShowBusinessAddressOnRestuInvoice_CheckedChanged;
                    cbShowBusinessMobileOnRestuInvoice.CheckedChanged += cbShowBusinessMobileOnRestuInvoice_CheckedChanged;
                    cbShowInvoiceCommentsOnRestuInvoice.CheckedChanged += cbShowInvoiceCommentsOnRestuInvoice_CheckedChanged;
                    cbShowBarcodeOnRestuInvoice.CheckedChanged += cbShowBarcodeOnRestuInvoice_CheckedChanged;
                }

            }
            else if (ctrlTab.SelectedTab == tabDepartmentOrders)
            {
                // Turned off on every visit to this tab, loaded or not; the department branch
                // enables only btnSaveDepartmentSettings, further down.
                btnSave.Enabled = false;
                if (!m_IsKOTTabLoaded)
                {
                    m_IsKOTTabLoaded = true;

                    // Departments for the current user's offices are written into
                    // m_DepartmentsList by ref. On any return code other than OK no nodes are
                    // added, but the printer and size lists below are still filled.
                    if (CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref m_DepartmentsList) == enReturnCode.OK)
                    {
                        // The null-conditional check treats a null dictionary like an empty one,
                        // since a null count compared with 0 is false.
                        if (m_DepartmentsList?.Count > 0)
                        {
                            foreach (KeyValuePair<int, VMRestuDepartments> kvp in m_DepartmentsList)
                            {
                                // Each node keeps its VMRestuDepartments in Tag, which the type
                                // check and the simulated click below rely on.
                                TreeNode node = new TreeNode
                                {
                                    Text = string.Format("{0}", kvp.Value.RestuDepartmentName),
                                    Tag = kvp.Value,
                                };

                                tvDepartments.Nodes.Add(node);
                            }
                        }
                    }

                    // Same printer list fill as on the other tabs, with each name used as both
                    // text and value.
                    foreach (var printer in m_InstalledPrinters)
                    {
                        cboKOTPrinter.AddItem(new CListBoxStringItem { Text = printer, Value = printer });
                    }

                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4 });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER });
                    cboKOTPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL });

                    // The KOT printer starts from RestaurantInvoicePrinterName in CAppConfig, with
                    // the same blank-name fallback to the system default.
                    cboKOTPrinter._SelectedValue = !String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrinterName) ? CAppConfig.RestaurantInvoicePrinterName : m_SystemDefaultPrinterName;
                    cboKOTPrinter__OnSelectedItemChanged(cboKOTPrinter, cboKOTPrinter._SelectedItem);

                    // The paper roll flag and the size below also come from the restaurant invoice
                    // settings, with the same Inch replacement and A4 fallback.
                    cbKOTUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;
                    cboKOTPrintingSize._SelectedValue = !String.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;

                    // Unlike the other tabs, this takes the combo's selected value, so a blank
                    // stored name gives the system default printer here.
                    m_KOTPrinterSetting.PrinterName = cboKOTPrinter._SelectedValue;

                    // These are only subscribed in this branch; because the block runs once, each
                    // handler is added a single time.
                    cboKOTPrinter._OnSelectedItemChanged += cboKOTPrinter__OnSelectedItemChanged;
                    cboKOTPrintingPaperSize._OnSelectedItemChanged += cboKOTPrintingPaperSize__OnSelectedItemChanged;
                    cboKOTPrintingSize._OnSelectedItemChanged += cboKOTPrintingSize__OnSelectedItemChanged;

                    // Set before the node click below, so the click runs with the preview flag
                    // already up.
                    m_LoadKOTPreview = true;

                    // With no departments, no node is selected and btnSaveDepartmentSettings keeps
                    // whatever state it had.
                    if (tvDepartments.Nodes.Count > 0)
                    {
                        tvDepartments.SelectedNode = tvDepartments.Nodes[0];
                        if (tvDepartments.Nodes[0].Tag is VMRestuDepartments)
                        {
                            // Reuses the node-click handler with a synthetic left click on the
                            // first node, so its settings load as if the user had clicked it.
                            tvItemProperties_NodeMouseClick(tvDepartments, new TreeNodeMouseClickEventArgs(tvDepartments.Nodes[0], MouseButtons.Left, 0, 0, 0));
                            // The department save button is enabled only when that first node's
                            // Tag holds a department.
                            btnSaveDepartmentSettings.Enabled = true;
                        }
                    }
                }

            }
        }
    }
}
