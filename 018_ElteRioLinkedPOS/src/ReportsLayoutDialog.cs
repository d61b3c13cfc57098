/*
 * Loads the report settings form. It hides feature tabs that are switched off, fills the printer,
 * paper size and preview-mode lists, and copies stored invoice print settings and display flags
 * into this form and its retail invoice options dialog. The selection-change handlers on the
 * printer and size lists are detached while values are loaded, the two printer handlers are run
 * once by hand, and all four are reattached after the first retail preview. The retail, quotation,
 * restaurant and property options dialogs are each shown as owned windows and wired so that a
 * change redraws the matching preview. Only the retail options dialog is left visible after
 * loading.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using ElteRio.LinkedPOS.DbContext;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Net.NetworkInformation;
using ElteRio.MessagingCommon;

#endregion

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {

        private void ReportsLayoutDialog_Load(object sender, EventArgs e)
        {
            // In the designer there are no runtime settings or printers to read, so loading stops
            // before any of them are touched.
            if(this.DesignMode)
                return;

            this.Text = CLocale.GetTextByName(this.Text, "Report Settings");
            // The restaurant and property tabs are taken out of TabPages rather than disabled, so
            // they are absent for the life of this form.
            if (!CRuntimeSettings.RestaurantSalesFeatureEnabled)
            {
                ctrlTab.TabPages.Remove(tabResturant);
            }

            if (!CRuntimeSettings.PropertyManagementFeatureEnabled)
            {
                ctrlTab.TabPages.Remove(tabProperty);
            }

            // To prevent SelectionChange event rasing
            cboRetailInvoicePrinter._OnSelectedItemChanged -= cboRetailInvoicePrinter__OnSelectedItemChanged;
            // The paper size handler is unhooked along with the others, and all four are added
            // back together right after the first PreviewRetailInvoice call below.
            cboRetailInvoicePrintingPaperSize._OnSelectedItemChanged -= cboRetailInvoicePrintingPaperSize__OnSelectedItemChanged;

            cboRetailInvoicePrintingSize._OnSelectedItemChanged -= cboRetailInvoicePrintingSize__OnSelectedItemChanged;
            cboRetailInvoiceSecondCopyPrinter._OnSelectedItemChanged -= cboRetailInvoiceSecondCopyPrinter__OnSelectedItemChanged;

            VMSettings oVMSettings = new VMSettings();
            // The greeting default depends on CLocale.RightToLeft: left-to-right locales get the
            // English sentence and right-to-left locales get the Urdu sentence.
            string defaultRetailGreetings = "Thank you very much for shopping with us. Please do visit us again.";
            if (CLocale.RightToLeft)
                defaultRetailGreetings = "ہمارے ساتھ خریداری کے لئے بہت بہت شکریہ. براہ مہربانی ہمیں دوبارہ خدمت کا موقع دیں۔";
            // The stored SaleOrderGreetingsText setting fills the greetings box, and the
            // locale-dependent text is passed as _DefaultValue.
            m_RetailSaleInvoiceOptionsDialog.txtGreetings.Text = oVMSettings.GetSettingValue(_SettingName: "SaleOrderGreetingsText", _DefaultValue: defaultRetailGreetings);

            // The terms default is built as two lines. AppendLine ends the first with a newline
            // and Append adds the second without one, so the text has no trailing line break.
            StringBuilder defaultRetailTermandCondition = new StringBuilder();
            if (!CLocale.RightToLeft)
            {
                defaultRetailTermandCondition.AppendLine("Discount items cannot be returned or refunded.");
                defaultRetailTermandCondition.Append("Please bring original invoice for returns.");
            }
            else
            {
                defaultRetailTermandCondition.AppendLine("رعایتی قیمت والی اشیاء واپس نہیں کی جا سکتی اور پیسے واپس نہیں کئے جا سکتے۔");
                defaultRetailTermandCondition.Append("واپسی کے لئے براہ کرم اصل انوائس ساتھ ضرور لائیں۔");
            }

            // Same pattern as the greetings: the SaleOrderTermsAndConditionsText setting, with the
            // two-line locale text as _DefaultValue.
            m_RetailSaleInvoiceOptionsDialog.txtTermsAndConditions.Text = oVMSettings.GetSettingValue(_SettingName: "SaleOrderTermsAndConditionsText", _DefaultValue: defaultRetailTermandCondition.ToString());

            // The null-conditional makes this test false both when InstalledPrinters is null and
            // when it is empty. With no printers, both printer lists stay empty and
            // m_SystemDefaultPrinterName keeps whatever value it had.
            if (PrinterSettings.InstalledPrinters?.Count > 0)
            {
                // One PrinterSettings object is reused. Setting PrinterName switches it to each
                // name in turn so that IsDefaultPrinter can be asked per printer.
                PrinterSettings oPritr = new PrinterSettings();

                foreach (string printer in (PrinterSettings.InstalledPrinters))
                {
                    //Add to GUI
                    oPritr.PrinterName = printer;
                    if (oPritr.IsDefaultPrinter)
                    {
                        // If more than one name reported itself as default, the last one seen
                        // would be kept.
                        m_SystemDefaultPrinterName = printer;
                    }
                    // Names are collected in enumeration order. The second loop adds every entry
                    // of m_InstalledPrinters, including any that were already in it before this
                    // method ran.
                    m_InstalledPrinters.Add(printer);                    
                }
                
                foreach (string printer in m_InstalledPrinters)
                {
                    // Both printer lists get identical entries whose Text and Value are the
                    // printer name, so selecting by _SelectedValue means selecting by name.
                    cboRetailInvoicePrinter.AddItem(new CListBoxStringItem { Text = printer, Value = printer });
                    cboRetailInvoiceSecondCopyPrinter.AddItem(new CListBoxStringItem { Text = printer, Value = printer }); 
                }


            }

            // Text is localized but Value is fixed to None, Preview or Print, and
            // CAppConfig.InvoicePrintOrPreview is matched against Value further down.
            cboRetailInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("NONE", "None"), Value = "None" });
            cboRetailInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview" });
            cboRetailInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem { Text = CLocale.GetTextByName("PRINT", "Print"), Value = "Print" });

            // Both size lists receive the same thirteen entries in the same order, each with Text
            // equal to Value, so a stored size is matched by its text.
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75 });

            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75 });

            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8 });

            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4 });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER });
            cboRetailInvoicePrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL });

            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75 });

            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75 });

            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8 });

            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4 });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER });
            cboRetailInvoiceSecondCopyPrintingSize.AddItem(new CListBoxStringItem { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL });

            

            // A blank or whitespace-only configured printer falls back to the system default found
            // above. For example, an InvoicePrinterName of "  " selects
            // m_SystemDefaultPrinterName.
            cboRetailInvoicePrinter._SelectedValue = !string.IsNullOrWhiteSpace(CAppConfig.InvoicePrinterName) ? CAppConfig.InvoicePrinterName : m_SystemDefaultPrinterName;
            // The handler is detached at this point, so it is called directly once with the
            // selected item so that it acts on the loaded printer.
            cboRetailInvoicePrinter__OnSelectedItemChanged(cboRetailInvoicePrinter, cboRetailInvoicePrinter._SelectedItem);

            cbRetailInvoiceUsePaperRoll.Checked = CAppConfig.InvoiceUsePaperRoll;
            // A stored size has each "Inch" replaced by a double quote before lookup, so 3.5Inch
            // becomes 3.5". A blank stored size selects PAPER_SIZE_A4.
            cboRetailInvoicePrintingSize._SelectedValue = !string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize) ? CAppConfig.InvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;
            cboRetailInvoicePrintPreviewOptions._SelectedValue = CAppConfig.InvoicePrintOrPreview;
            fldRetailInvoicePrintNoOfCopies._Value = CAppConfig.InvoicePrintNoOfCopies;

            // This takes the configured name as stored, not the system default fallback used for
            // the list above.
            m_RetailInvoicePrinterSetting.PrinterName = CAppConfig.InvoicePrinterName;

            cbRetailInvoiceDepartmentPriting.Checked = CAppConfig.InvoiceDepartmentPrinting;

            // The second-copy printer is only selected when one is configured. Otherwise the list
            // keeps its current selection, and the handler below still runs with that item.
            if (!string.IsNullOrWhiteSpace(CAppConfig.InvoiceSecondCopyPrinterName))
            {
                cboRetailInvoiceSecondCopyPrinter._SelectedValue = CAppConfig.InvoiceSecondCopyPrinterName;
            }

            cboRetailInvoiceSecondCopyPrinter__OnSelectedItemChanged(cboRetailInvoiceSecondCopyPrinter, cboRetailInvoiceSecondCopyPrinter._SelectedItem);
            cbRetailInvoiceSecondCopyUsePaperRoll.Checked = CAppConfig.InvoiceSecondCopyUsePaperRoll;
            cbEnableSecondCopy.Checked = CAppConfig.InvoiceSecondCopyEnabled;
            // Unlike the first copy, a blank second-copy size leaves the list's selection
            // unchanged instead of falling back to A4.
            if (!string.IsNullOrWhiteSpace(CAppConfig.InvoiceSecondCopyPrintingSize))
            {
                cboRetailInvoiceSecondCopyPrintingSize._SelectedValue = CAppConfig.InvoiceSecondCopyPrintingSize.Replace("Inch", "\"");
            }
            // As for the first copy, this takes the raw configured second-copy printer name, even
            // when it is blank.
            m_RetailInvoiceSecondCopyPrinterSetting.PrinterName = CAppConfig.InvoiceSecondCopyPrinterName;
            fldRetailInvoiceSecondCopyPrintNoOfCopies._Value = CAppConfig.InvoiceSecondCopyPrintNoOfCopies;

            // The invoice display flags are copied from CRuntimeSettings into the retail options
            // dialog before either preview call, so the first preview already draws with them.
            m_RetailSaleInvoiceOptionsDialog.cbShowLogo.Checked = CRuntimeSettings.ShowLogoOnInvoices;
            m_RetailSaleInvoiceOptionsDialog.cbShowBusinessName.Checked = CRuntimeSettings.ShowBusinessNameOnInvoices;
            m_RetailSaleInvoiceOptionsDialog.cbShowBusinessAddress.Checked = CRuntimeSettings.ShowBusinessAddressOnInvoices;
            m_RetailSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked = CRuntimeSettings.ShowBusinessPhoneOnInvoices;
            m_RetailSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked = CRuntimeSettings.ShowBusinessMobileOnInvoices;
            m_RetailSaleInvoiceOptionsDialog.cbShowCurrency.Checked = CRuntimeSettings.ShowCurrencyOnInvoices;

            m_RetailSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked = CRuntimeSettings.ShowTaxInformation;
            m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value = CRuntimeSettings.DisplayTaxInformation;

            // This is the only display flag here that belongs to the main form rather than to the
            // options dialog.
            this.cbShowLogoOnReports.Checked = CRuntimeSettings.ShowLogoOnReports;

            m_RetailSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked = CRuntimeSettings.ShowAdditionalInformation;
            m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._Value = CRuntimeSettings.AdditionalInformation;
             
            m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceNumberOnTop.Checked = CRuntimeSettings.ShowInvoiceNumberOnTop;
            m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAccount.Checked = CRuntimeSettings.ShowCustomerAccountOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAddress.Checked = CRuntimeSettings.ShowCustomerAddressOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowCustomerMobile.Checked = CRuntimeSettings.ShowCustomerMobileOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowItemCode.Checked = CRuntimeSettings.ShowItemCodeOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked = CRuntimeSettings.ShowItemDiscountOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked = CRuntimeSettings.ShowItemTaxOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked = CRuntimeSettings.ShowCurrencySymbolOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowCustomerBalance.Checked = CRuntimeSettings.ShowCustomerBalanceOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked = CRuntimeSettings.ShowTaxSlabsSummary;
            m_RetailSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked = CRuntimeSettings.ShowMultiplePaymentDetails;
            m_RetailSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked = CRuntimeSettings.ShowForeignCurrencies;
            m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceComments.Checked = CRuntimeSettings.ShowInvoiceCommentsOnInvoice;

            m_RetailSaleInvoiceOptionsDialog.cbShowBarcode.Checked = CRuntimeSettings.ShowBarcodeOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.cbShowQRCode.Checked = CRuntimeSettings.ShowQRCodeOnInvoice;
            m_RetailSaleInvoiceOptionsDialog.fldQRCodeValue._Value = CRuntimeSettings.InvoiceQRCodeValue;


            // The form nearly fills the primary screen: a 1920 by 1080 screen gives a 1916 by 1040
            // form, which is then placed at the top-left corner.
            this.Size = new Size(Screen.PrimaryScreen.Bounds.Width - 4, Screen.PrimaryScreen.Bounds.Height - 40);

            this.Location = new Point(0, 0);


            // The first preview runs while the handlers are still detached and before
            // m_LoadRetailInvoicePreview is set. The second call below runs with the flag true.
            PreviewRetailInvoice();
            cboRetailInvoicePrintingPaperSize._OnSelectedItemChanged += cboRetailInvoicePrintingPaperSize__OnSelectedItemChanged;
            cboRetailInvoicePrinter._OnSelectedItemChanged += cboRetailInvoicePrinter__OnSelectedItemChanged;
            cboRetailInvoicePrintingSize._OnSelectedItemChanged += cboRetailInvoicePrintingSize__OnSelectedItemChanged;
            cboRetailInvoiceSecondCopyPrinter._OnSelectedItemChanged += cboRetailInvoiceSecondCopyPrinter__OnSelectedItemChanged;
            m_LoadRetailInvoicePreview = true;
            // When department printing is off, the department tickets tab is removed and the tab
            // header size is set to 0 by 1, shrinking the header strip of the remaining pages.
            if (!CAppConfig.InvoiceDepartmentPrinting)
            {
                ctrlTabRetailInvoiceSettings.TabPages.Remove(tabRetailDepartmentTickets);
                ctrlTabRetailInvoiceSettings.ItemSize = new System.Drawing.Size(0, 1);
            }
            PreviewRetailInvoice();
            // This is subscribed only after both preview calls, so later option changes redraw the
            // retail preview without loading itself firing this path.
            m_RetailSaleInvoiceOptionsDialog.OnInvoiceOptionsChanged += PreviewRetailInvoice;
            // Show(this) makes the dialog an owned window of this form. VisibleChanged is attached
            // after Show, so showing does not run it, and a later hide brings the settings form
            // back to the front.
            m_RetailSaleInvoiceOptionsDialog.Show(this);
            m_RetailSaleInvoiceOptionsDialog.VisibleChanged += (sndr, evt) =>
                {
                    if (!m_RetailSaleInvoiceOptionsDialog.Visible) this.BringToFront();
                };



            // The quotation, restaurant and property dialogs share one order: hook the redraw,
            // show as owned, hide at once, then subscribe VisibleChanged. Because of that order,
            // the initial hide does not call BringToFront.
            m_QuotationOptionsDialog.OnQuotationOptionsChanged += PreviewQuotation;
            m_QuotationOptionsDialog.Show(this);
            m_QuotationOptionsDialog.Visible = false;
            m_QuotationOptionsDialog.VisibleChanged += (sndr, evt) =>
            {
                if (!m_QuotationOptionsDialog.Visible) this.BringToFront();
            };

            // The restaurant options dialog redraws its preview through PreviewRestuInvoice and
            // starts hidden.
            m_RestuSaleInvoiceOptionsDialog.OnInvoiceOptionsChanged += PreviewRestuInvoice;
            m_RestuSaleInvoiceOptionsDialog.Show(this);
            m_RestuSaleInvoiceOptionsDialog.Visible = false;
            m_RestuSaleInvoiceOptionsDialog.VisibleChanged += (sndr, evt) =>
            {
                if (!m_RestuSaleInvoiceOptionsDialog.Visible) this.BringToFront();
            };

            // The property options dialog redraws its preview through PreviewPropertyInvoice and
            // starts hidden, even when the property tab was removed above.
            m_PropertyInvoiceOptionsDialog.OnPropertyInvoiceOptionsChanged += PreviewPropertyInvoice;
            m_PropertyInvoiceOptionsDialog.Show(this);
            m_PropertyInvoiceOptionsDialog.Visible = false;
            m_PropertyInvoiceOptionsDialog.VisibleChanged += (sndr, evt) =>
            {
                if (!m_PropertyInvoiceOptionsDialog.Visible) this.BringToFront();
            };
        }

    }
}
