/*
 * Keeps four previews (invoice, report, restaurant invoice and KOT) in step with the settings
 * form's controls. Most handlers only enable a group box from its checkbox and then call the
 * matching Preview method. Each printer combo stores the printer name on its printer setting
 * object, refills the paper-size combo from that printer and reselects a saved size. A department
 * click parses that department's JSON into a list of per-sales-desk KOT entries and picks this
 * desk's entry. The KOT handlers and the save handler then share that entry. Saving writes the
 * entry back, stores the JSON and rebuilds the item-to-department map for CReportManagerEx.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsSettings : ThemedForm
    {
        /// <summary>
        /// Runs when an invoice printer is picked. The paper-size combo is emptied first, so a null
        /// item, a non-string item or a blank value leaves it empty and only the preview is
        /// redrawn.
        /// </summary>
        private void cboInvoicePrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            cboInvoicePrintingPaperSize.ClearItems();
            CListBoxStringItem lTempItem = _Item as CListBoxStringItem;
            if (lTempItem != null && !string.IsNullOrWhiteSpace(lTempItem.Value))
            {
                string lPaperSizeText = "";
                // The printer name is set before PaperSizes is read, so the loop lists the sizes
                // of the newly chosen printer.
                m_InvoicePrinterSetting.PrinterName = lTempItem.Value;
                foreach (PaperSize lSize in m_InvoicePrinterSetting.PaperSizes)
                {
                    // Each entry shows the paper name with height before width, while its value is
                    // the bare paper name. For example, a Letter size 850 wide and 1100 high is
                    // shown as "Letter (1100 x 850)" and stored as "Letter".
                    lPaperSizeText = string.Format("{0} ({1} x {2})", lSize.PaperName, lSize.Height, lSize.Width);
                    cboInvoicePrintingPaperSize.AddItem(new CListBoxStringItem(lPaperSizeText, lSize.PaperName));
                }
                // The saved paper name from CAppConfig is reselected after the list is rebuilt,
                // and it is the same value whichever printer was chosen.
                cboInvoicePrintingPaperSize._SelectedValue = CAppConfig.InvoicePrintingPaperSize;
            }

            // The preview is redrawn on every call, including when no printer value was given.
            PreviewInvoice();
        }

        /// <summary>
        /// Changes to paper size or print size only redraw the invoice preview.
        /// </summary>
        private void cboInvoicePrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewInvoice();
        }

        private void cboInvoicePrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewInvoice();
        }

        /// <summary>
        /// Only the Print option makes the copies field editable, and it is compared without regard
        /// to case, so "print" and "PRINT" both unlock it. A blank value or any other option locks
        /// the field. The preview is not redrawn here.
        /// </summary>
        private void cboInvoicePrintPreviewOptions__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            var lValue = cboInvoicePrintPreviewOptions._SelectedValue;
            if (!string.IsNullOrWhiteSpace(lValue))
            {
                if (string.Compare(lValue, "Print", true) == 0)
                {
                    fldInvoicePrintNoOfCopies._ReadOnly = false;
                }
                else
                {
                    fldInvoicePrintNoOfCopies._ReadOnly = true;
                }
            }
            else
            {
                fldInvoicePrintNoOfCopies._ReadOnly = true;
            }
        }

        /// <summary>
        /// The tax number group is enabled only while its checkbox is ticked, so its child controls
        /// cannot be edited otherwise. The preview is redrawn after the group state changes.
        /// </summary>
        private void cbShowTaxInformationInvoices_CheckedChanged(object sender, EventArgs e)
        {
            gbShowTaxNumberOnInvoices.Enabled = cbShowTaxInformationOnInvoices.Checked;
            PreviewInvoice();
        }

        /// <summary>
        /// Each edit of the tax field redraws the preview, so the preview follows the text as it is
        /// typed.
        /// </summary>
        private void fldDisplayTaxInformationOnInvoices__OnValueChanged(object _Field, string _NewValue)
        {
            PreviewInvoice();
        }

        /// <summary>
        /// The additional information group follows its checkbox in the same way as the tax group
        /// does.
        /// </summary>
        private void cbShowAdditionalInformationInvoices_CheckedChanged(object sender, EventArgs e)
        {
            gbAdditionalInfoOnInvoices.Enabled = cbShowAdditionalInformationOnInvoices.Checked;
            PreviewInvoice();
        }

        private void fldAdditionalInformationInvoices__OnValueChanged(object _Field, string _NewValue)
        {
            PreviewInvoice();
        }

        private void cbShowTaxSlabsSummaryInvoices_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowLogoOnInvoices_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowBusinessNameOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowBusinessAddressOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowBusinessPhoneOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowCustomerBalanceOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowCustomerAccountOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowCustomerAddressOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowCustomerMobileOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowDeliveryAddressOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowItemCodeOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowInvoiceCommentsOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowBarcodeOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        private void cbShowBusinessMobileOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewInvoice();
        }

        /// <summary>
        /// The QR code value group is enabled only while QR codes are ticked. Its text field
        /// redraws the preview on every change.
        /// </summary>
        private void cbShowQRCodeOnInvoice_CheckedChanged(object sender, EventArgs e)
        {
            gbShowQRCodeOnInvoiceWrapper.Enabled = cbShowQRCodeOnInvoice.Checked;
            PreviewInvoice();
        }

        private void fldQRCodeValue__OnValueChanged(object _Field, string _NewValue)
        {
            PreviewInvoice();
        }

        /// <summary>
        /// Changing the reports paper size only redraws the report preview.
        /// </summary>
        private void cboReportsPrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewReport();
        }

        /// <summary>
        /// Same flow as the invoice printer handler, but on m_ReportsPrinterSetting and the reports
        /// paper-size combo. It reselects CAppConfig.ReportsPrintingPaperSize and redraws the
        /// report preview even when no printer value is given.
        /// </summary>
        private void cboReportsPrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            cboReportsPrintingPaperSize.ClearItems();
            CListBoxStringItem lTempItem = _Item as CListBoxStringItem;
            if (lTempItem != null && !string.IsNullOrWhiteSpace(lTempItem.Value))
            {
                string lPaperSizeText = "";
                m_ReportsPrinterSetting.PrinterName = lTempItem.Value;
                foreach (PaperSize lSize in m_ReportsPrinterSetting.PaperSizes)
                {
                    lPaperSizeText = string.Format("{0} ({1} x {2})", lSize.PaperName, lSize.Height, lSize.Width);
                    cboReportsPrintingPaperSize.AddItem(new CListBoxStringItem(lPaperSizeText, lSize.PaperName));
                }
                cboReportsPrintingPaperSize._SelectedValue = CAppConfig.ReportsPrintingPaperSize;
            }

            PreviewReport();
        }

        private void cbShowLogoOnReports_CheckedChanged(object sender, EventArgs e)
        {
            PreviewReport();
        }

        /// <summary>
        /// Same flow for the restaurant invoice printer: m_RestaurantInvoicePrinterSetting supplies
        /// the sizes and CAppConfig.RestaurantInvoicePrintingPaperSize is reselected. The
        /// restaurant invoice preview is redrawn even when no printer value is given.
        /// </summary>
        private void cboRestuInvoicePrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            cboRestuInvoicePrintingPaperSize.ClearItems();
            CListBoxStringItem lTempItem = _Item as CListBoxStringItem;
            if (lTempItem != null && !string.IsNullOrWhiteSpace(lTempItem.Value))
            {

                string lPaperSizeText = "";
                m_RestaurantInvoicePrinterSetting.PrinterName = lTempItem.Value;
                foreach (PaperSize lSize in m_RestaurantInvoicePrinterSetting.PaperSizes)
                {
                    lPaperSizeText = string.Format("{0} ({1} x {2})", lSize.PaperName, lSize.Height, lSize.Width);
                    cboRestuInvoicePrintingPaperSize.AddItem(new CListBoxStringItem(lPaperSizeText, lSize.PaperName));
                }
                cboRestuInvoicePrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
            }

            PreviewRestuInvoice();
        }

        private void cboRestuInvoicePrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewRestuInvoice();
        }

        private void cboRestuInvoicePrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewRestuInvoice();
        }

        /// <summary>
        /// Mirrors the invoice rule: only the Print option, in any letter case, unlocks the
        /// restaurant copies field, and a blank or other option locks it.
        /// </summary>
        private void cboRestuInvoicePrintPreviewOptions__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            var lValue = cboRestuInvoicePrintPreviewOptions._SelectedValue;
            if (!string.IsNullOrWhiteSpace(lValue))
            {
                if (string.Compare(lValue, "Print", true) == 0)
                {
                    fldRestuInvoicePrintNoOfCopies._ReadOnly = false;
                }
                else
                {
                    fldRestuInvoicePrintNoOfCopies._ReadOnly = true;
                }
            }
            else
            {
                fldRestuInvoicePrintNoOfCopies._ReadOnly = true;
            }
        }

        /// <summary>
        /// The restaurant tax number group follows its checkbox before the preview is redrawn.
        /// </summary>
        private void cbShowTaxInformationOnRestuInvoices_CheckedChanged(object sender, EventArgs e)
        {
            gbShowTaxNumberOnRestuInvoices.Enabled = cbShowTaxInformationOnRestuInvoices.Checked;
            PreviewRestuInvoice();
        }

        private void fldDisplayTaxInformationOnRestuInvoices__OnValueChanged(object _Field, string _NewValue)
        {
            PreviewRestuInvoice();
        }

        /// <summary>
        /// The restaurant additional information group is enabled only while its checkbox is
        /// ticked.
        /// </summary>
        private void cbShowAdditionalInformationOnRestuInvoices_CheckedChanged(object sender, EventArgs e)
        {
            gbAdditionalInfoOnRestuInvoices.Enabled = cbShowAdditionalInformationOnRestuInvoices.Checked;
            PreviewRestuInvoice();
        }

        private void fldAdditionalInformationOnRestuInvoices__OnValueChanged(object _Field, string _NewValue)
        {
            PreviewRestuInvoice();
        }

        /// <summary>
        /// The restaurant QR code group follows its checkbox, and its value field redraws the
        /// preview on each change.
        /// </summary>
        private void cbShowQRCodeOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            gbShowQRCodeOnRestuInvoiceWrapper.Enabled = cbShowQRCodeOnRestuInvoice.Checked;
            PreviewRestuInvoice();
        }

        private void fldRestuInvoiceQRCodeValue__OnValueChanged(object _Field, string _NewValue)
        {
            PreviewRestuInvoice();
        }

        private void cbShowTaxSlabsSummaryRestuInvoices_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowLogoOnRestuInvoices_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowCustomerAccountOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowCustomerBalanceOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowCustomerMobileOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowCustomerAddressOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowBusinessNameOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowBusinessAddressOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowBusinessPhoneOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowBusinessMobileOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowInvoiceCommentsOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        private void cbShowBarcodeOnRestuInvoice_CheckedChanged(object sender, EventArgs e)
        {
            PreviewRestuInvoice();
        }

        /// <summary>
        /// Loads the clicked department's KOT printer settings for this sales desk into the KOT
        /// combos. Any value the desk entry leaves blank falls back, field by field, to the
        /// restaurant invoice settings in CAppConfig.
        /// </summary>
        private void tvItemProperties_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Save is disabled before any check. An empty click, a node without a department tag,
            // or a department id of zero or less therefore leaves save unavailable.
            btnSaveDepartmentSettings.Enabled = false;
            if (e.Node == null)
                return;

            // The node is selected so the tree highlights the department whose settings are being
            // shown.
            tvDepartments.SelectedNode = e.Node;
            m_SelectedDepartment = e.Node.Tag as VMRestuDepartments;
            if (m_SelectedDepartment != null && m_SelectedDepartment.RestuDepartmentIdPK > 0)
            {
                btnSaveDepartmentSettings.Enabled = true;

                // The previous department's list and entry are dropped so that a save cannot write
                // into them.
                m_SelectedDepartmentSettingsList = null;
                m_SelectedSaleDeskDepartmentSettings = null;

                // The three combos are blanked first and every branch below sets them again. The
                // blanks remain only if the fallback parse in the catch throws.
                cboKOTPrinter._SelectedValue = "";
                cboKOTPrintingPaperSize._SelectedValue = "";
                cboKOTPrintingSize._SelectedValue = "";

                // A blank or missing settings string goes straight to the restaurant invoice
                // defaults in the last branch.
                if (!string.IsNullOrWhiteSpace(m_SelectedDepartment.RestuDepartmentSettings))
                {
                    try
                    {
                        // Settings are normally a JSON array with one entry per sales desk, and
                        // the entry whose SalesDeskId equals CAppConfig.SalesDeskId is used. For
                        // example, with entries for desks 1 and 2 and this desk set to 2, the
                        // second entry is picked. The first entry stays in the list so it is
                        // written back on save.
                        m_SelectedDepartmentSettingsList = JsonConvert.DeserializeObject<List<CDepartmentPrinterSettings>>(m_SelectedDepartment.RestuDepartmentSettings);
                        // Newtonsoft returns null for the JSON literal null. An empty list is then
                        // used so that save can append to it, and with no desk entry the defaults
                        // branch runs.
                        if (m_SelectedDepartmentSettingsList == null)
                        {
                            m_SelectedDepartmentSettingsList = new List<CDepartmentPrinterSettings>();
                        }
                        else
                        {
                            m_SelectedSaleDeskDepartmentSettings = m_SelectedDepartmentSettingsList.FirstOrDefault(ds => ds.SalesDeskId == CAppConfig.SalesDeskId);
                        }
                    }
                    catch
                    {
                        // Settings that are not an array are read as a single object and kept as
                        // the only list entry. It is taken as this desk's entry when its SalesDeskId
                        // matches; otherwise a save appends a new entry for this desk. If this second
                        // parse also throws, the exception leaves the handler.
                        m_SelectedDepartmentSettingsList = new List<CDepartmentPrinterSettings>();
                        CDepartmentPrinterSettings lDeptSetting = JsonConvert.DeserializeObject<CDepartmentPrinterSettings>(m_SelectedDepartment.RestuDepartmentSettings);
                        if (lDeptSetting != null)
                            m_SelectedDepartmentSettingsList.Add(lDeptSetting);
                        m_SelectedSaleDeskDepartmentSettings = m_SelectedDepartmentSettingsList.FirstOrDefault(ds => ds.SalesDeskId == CAppConfig.SalesDeskId);
                    }

                    // Each field falls back on its own. An entry with a printer name but a blank
                    // paper size shows its own printer with the restaurant invoice paper size.
                    if (m_SelectedSaleDeskDepartmentSettings != null)
                    {
                        if (!string.IsNullOrWhiteSpace(m_SelectedSaleDeskDepartmentSettings.PrinterName))
                        {
                            cboKOTPrinter._SelectedValue = m_SelectedSaleDeskDepartmentSettings.PrinterName;
                        }
                        else
                        {
                            cboKOTPrinter._SelectedValue = CAppConfig.RestaurantInvoicePrinterName;
                        }

                        if (!string.IsNullOrWhiteSpace(m_SelectedSaleDeskDepartmentSettings.PaperSize))
                        {
                            cboKOTPrintingPaperSize._SelectedValue = m_SelectedSaleDeskDepartmentSettings.PaperSize;
                        }
                        else
                        {
                            cboKOTPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                        }

                        if (!string.IsNullOrWhiteSpace(m_SelectedSaleDeskDepartmentSettings.PrintSize))
                        {
                            // Stored print sizes use the word Inch, which the combo shows as a
                            // double quote. A stored 3Inch is therefore selected as 3", and save
                            // turns it back.
                            cboKOTPrintingSize._SelectedValue = !string.IsNullOrWhiteSpace(m_SelectedSaleDeskDepartmentSettings.PrintSize)
                                                                    ? m_SelectedSaleDeskDepartmentSettings.PrintSize.Replace("Inch", "\"")
                                                                    : PAPER_SIZE_A4;
                        }
                        else
                        {
                            // When the entry has no print size, the restaurant invoice print size
                            // is used with the same conversion, or PAPER_SIZE_A4 when that is
                            // blank too.
                            cboKOTPrintingSize._SelectedValue = !string.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize)
                                                                    ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"")
                                                                    : PAPER_SIZE_A4;
                        }

                        // The paper roll flag has no fallback: the entry's own flag is used even
                        // when its other fields fell back.
                        cbKOTUsePaperRoll.Checked = m_SelectedSaleDeskDepartmentSettings.UsePaperRoll;
                    }

                    else
                    {
                        // When there is no entry for this desk, all four values come from the
                        // restaurant invoice settings.
                        cboKOTPrinter._SelectedValue = CAppConfig.RestaurantInvoicePrinterName;
                        cboKOTPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                        cboKOTPrintingSize._SelectedValue = !string.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;
                        cbKOTUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;
                    }
                }
                else
                {
                    // Same defaults as when the desk has no entry of its own.
                    cboKOTPrinter._SelectedValue = CAppConfig.RestaurantInvoicePrinterName;
                    cboKOTPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                    cboKOTPrintingSize._SelectedValue = !string.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize) ? CAppConfig.RestaurantInvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;
                    cbKOTUsePaperRoll.Checked = CAppConfig.RestaurantInvoiceUsePaperRoll;
                }
            }
        }

        /// <summary>
        /// Same refill as the other printer handlers, on m_KOTPrinterSetting. The paper size
        /// reselected is the desk entry's own when it has one, otherwise the restaurant invoice
        /// paper size.
        /// </summary>
        private void cboKOTPrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            cboKOTPrintingPaperSize.ClearItems();
            CListBoxStringItem lTempItem = _Item as CListBoxStringItem;
            if (lTempItem != null && !string.IsNullOrWhiteSpace(lTempItem.Value))
            {
                string lPaperSizeText = "";
                m_KOTPrinterSetting.PrinterName = lTempItem.Value;
                foreach (PaperSize lSize in m_KOTPrinterSetting.PaperSizes)
                {
                    lPaperSizeText = string.Format("{0} ({1} x {2})", lSize.PaperName, lSize.Height, lSize.Width);
                    cboKOTPrintingPaperSize.AddItem(new CListBoxStringItem(lPaperSizeText, lSize.PaperName));
                }

                if (m_SelectedSaleDeskDepartmentSettings != null && !string.IsNullOrWhiteSpace(m_SelectedSaleDeskDepartmentSettings.PaperSize))
                {
                    cboKOTPrintingPaperSize._SelectedValue = m_SelectedSaleDeskDepartmentSettings.PaperSize;
                }
                else
                {
                    cboKOTPrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
                }
            }

            // The KOT preview is redrawn even when no printer value was given.
            PreviewKOT();
        }

        private void cboKOTPrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // Picking a paper size also resets the print size to the saved or default value. The
            // saved value is converted from "Inch" to a double quote as the load handler does; the
            // default goes to the field as stored, so it may not match an item in the list.
            if (m_SelectedSaleDeskDepartmentSettings != null && !string.IsNullOrWhiteSpace(m_SelectedSaleDeskDepartmentSettings.PrintSize))
            {
                cboKOTPrintingSize._SelectedValue = m_SelectedSaleDeskDepartmentSettings.PrintSize.Replace("Inch", "\"");
            }
            else
            {
                cboKOTPrintingSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingSize;
            }

            PreviewKOT();
        }

        /// <summary>
        /// Changing the KOT print size only redraws the KOT preview.
        /// </summary>
        private void cboKOTPrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewKOT();
        }

        /// <summary>
        /// Builds a localized label with the colon after the text for left-to-right and before it
        /// for right-to-left. If CLocale gives Total, the result is "Total :" or ": Total".
        /// </summary>
        private static string GetFormattedLabel(string _Label, bool _RightToLeft)
        {
            if (_RightToLeft)
                return string.Format(": {0}", CLocale.GetTextByName(_Label));
            else
                return string.Format("{0} :", CLocale.GetTextByName(_Label));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves this sales desk's KOT printer settings for the clicked department, then reloads
        /// departments and department items to rebuild the item-to-department map. It relies on
        /// m_SelectedDepartment from the tree click, which enables the button only for a department
        /// with a positive id.
        /// </summary>
        private void btnSaveDepartmentSettings_Click(object sender, EventArgs e)
        {
            // A list is created when no department settings were parsed, so the new entry below
            // has a list to join.
            if (m_SelectedDepartmentSettingsList == null)
            {
                m_SelectedDepartmentSettingsList = new List<CDepartmentPrinterSettings>();
            }

            // The double-quote form shown in the combo is turned back into the stored Inch form,
            // matching the conversion done on load. For example, 3" is saved as 3Inch, and a null
            // selection is saved as an empty string.
            string lPrintSize = cboKOTPrintingSize._SelectedValue ?? "";

            if (lPrintSize.Contains("\""))
            {
                lPrintSize = cboKOTPrintingSize._SelectedValue.Replace("\"", "Inch");
            }

            // The entry found at load time is the same object held in the list, so editing its
            // fields updates the list without adding it again.
            if (m_SelectedSaleDeskDepartmentSettings != null)
            {
                m_SelectedSaleDeskDepartmentSettings.SalesDeskId = CAppConfig.SalesDeskId;
                m_SelectedSaleDeskDepartmentSettings.RestuDepartmentId = m_SelectedDepartment.RestuDepartmentIdPK;
                m_SelectedSaleDeskDepartmentSettings.RestuDepartmentName = m_SelectedDepartment.RestuDepartmentName;
                m_SelectedSaleDeskDepartmentSettings.PrinterName = cboKOTPrinter._SelectedValue;
                m_SelectedSaleDeskDepartmentSettings.PaperSize = cboKOTPrintingPaperSize._SelectedValue;
                m_SelectedSaleDeskDepartmentSettings.UsePaperRoll = cbKOTUsePaperRoll.Checked;
                m_SelectedSaleDeskDepartmentSettings.PrintSize = lPrintSize;
                // ScalePrint is set to 100 on every save, whatever value it held before.
                m_SelectedSaleDeskDepartmentSettings.ScalePrint = 100;
            }
            else
            {
                m_SelectedSaleDeskDepartmentSettings = new CDepartmentPrinterSettings
                {
                    SalesDeskId = CAppConfig.SalesDeskId,
                    RestuDepartmentId = m_SelectedDepartment.RestuDepartmentIdPK,
                    RestuDepartmentName = m_SelectedDepartment.RestuDepartmentName,
                    PrinterName = cboKOTPrinter._SelectedValue,
                    PaperSize = cboKOTPrintingPaperSize._SelectedValue,
                    UsePaperRoll = cbKOTUsePaperRoll.Checked,
                    PrintSize = lPrintSize,
                    ScalePrint = 100
                };

                // A new entry is appended for this desk. Entries of other desks stay in the list
                // and are saved with it.
                m_SelectedDepartmentSettingsList.Add(m_SelectedSaleDeskDepartmentSettings);
            }

            // The whole list is serialized, so every desk's entry for this department is written
            // as one string.
            string lSettings = JsonConvert.SerializeObject(m_SelectedDepartmentSettingsList);

            enReturnCode lReturnCode = CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartmentSettings(m_SelectedDepartment.RestuDepartmentIdPK, lSettings);
            // Only a successful save refreshes the department's in-memory settings string, so the
            // next tree click reloads what was saved. On failure the old string stays, while the
            // list already holds the edits.
            if (lReturnCode == enReturnCode.Success)
            {
                m_SelectedDepartment.RestuDepartmentSettings = JsonConvert.SerializeObject(m_SelectedDepartmentSettingsList);
            }

            // Departments are reloaded whatever the save returned.
            SortedList<int, VMRestuDepartments> lRestuDepartments = null;
            CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref lRestuDepartments);

            // When no departments come back, SetItemsDepartmentMap is not called.
            if (lRestuDepartments?.Count > 0)
            {
                // Departments are keyed by their id, and Dictionary.Add throws if two loaded
                // departments share an id.
                Dictionary<int, VMRestuDepartments> lRestuDepartmentMap = new Dictionary<int, VMRestuDepartments>();
                foreach (KeyValuePair<int, VMRestuDepartments> lItem in lRestuDepartments)
                {
                    lRestuDepartmentMap.Add(lItem.Value.RestuDepartmentIdPK, lItem.Value);
                }

                // Each item links to a department through RestuDepartmentIdFK. That id is looked
                // up in the map above to pair the item id with its department object.
                List<VMRestuDepartmentMenu> lItems = null;
                CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(ref lItems);

                Dictionary<string, VMRestuDepartments> lItemsDepartmentMap = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);
                if (lItems?.Count > 0)
                {
                    foreach (VMRestuDepartmentMenu item in lItems)
                    {
                        // An item found again overwrites its earlier mapping, so the last one
                        // wins, and item ids are matched without regard to case. An item whose
                        // department is not in the loaded departments is skipped.
                        VMRestuDepartments lDepartment;
                        if (lRestuDepartmentMap.TryGetValue(item.RestuDepartmentIdFK, out lDepartment))
                            lItemsDepartmentMap[item.ItemIdFK] = lDepartment;
                    }
                }
                // Both maps go to CReportManagerEx together: departments keyed by id and items
                // keyed by item id.
                CReportManagerEx.SetItemsDepartmentMap(lRestuDepartmentMap, lItemsDepartmentMap);
            }
        }
    }
}
