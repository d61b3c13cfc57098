using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS {
public partial class ReportsSettings : ThemedForm {
private void ReportsSettings_Load(object sender, System.EventArgs e) {
if(DesignMode) return;
Text = CLocale.GetTextByName(Text);
gbSaleOrderGreetings.Text = CLocale.GetTextByName(gbSaleOrderGreetings.Text);
gbSaleOrderTerms.Text = CLocale.GetTextByName(gbSaleOrderTerms.Text);
if(!IntegrationKit.CRuntimeSettings.RestaurantSalesFeatureEnabled) {
    ctrlTab.TabPages.Remove(tabRestuInvoices);
    ctrlTab.TabPages.Remove(tabDepartmentOrders);
}
cboInvoicePrinter._OnSelectedItemChanged -= cboInvoicePrinter__OnSelectedItemChanged;
cboInvoicePrintingPaperSize._OnSelectedItemChanged -= cboInvoicePrintingPaperSize__OnSelectedItemChanged;
cboInvoicePrintingSize._OnSelectedItemChanged -= cboInvoicePrintingSize__OnSelectedItemChanged;
fldDisplayTaxInformationOnInvoices._OnValueChanged -= fldDisplayTaxInformationOnInvoices__OnValueChanged;
cbShowLogoOnInvoices.CheckedChanged -= cbShowLogoOnInvoices_CheckedChanged;
cbShowBusinessNameOnInvoice.CheckedChanged -= cbShowBusinessNameOnInvoice_CheckedChanged;
cbShowBusinessAddressOnInvoice.CheckedChanged -= cbShowBusinessAddressOnInvoice_CheckedChanged;
cbShowBusinessPhoneOnInvoice.CheckedChanged -= cbShowBusinessPhoneOnInvoice_CheckedChanged;
cbShowBusinessMobileOnInvoice.CheckedChanged -= cbShowBusinessMobileOnInvoice_CheckedChanged;
cbShowCustomerBalanceOnInvoice.CheckedChanged -= cbShowCustomerBalanceOnInvoice_CheckedChanged;
cbShowCustomerAccountOnInvoice.CheckedChanged -= cbShowCustomerAccountOnInvoice_CheckedChanged;
cbShowCustomerAddressOnInvoice.CheckedChanged -= cbShowCustomerAddressOnInvoice_CheckedChanged;
cbShowCustomerMobileOnInvoice.CheckedChanged -= cbShowCustomerMobileOnInvoice_CheckedChanged;
cbShowItemCodeOnInvoice.CheckedChanged -= cbShowItemCodeOnInvoice_CheckedChanged;
cbShowInvoiceCommentsOnInvoice.CheckedChanged -= cbShowInvoiceCommentsOnInvoice_CheckedChanged;
cbShowBarcodeOnInvoice.CheckedChanged -= cbShowBarcodeOnInvoice_CheckedChanged;
IntegrationKit.VMSettings objSettings = new IntegrationKit.VMSettings();
string strText = "Thank you very much for shopping with us. Please do visit us again.";
if(CLocale.RightToLeft) strText = "ہمارے ساتھ خریداری کے لئے بہت بہت شکریہ. براہ مہربانی ہمیں دوبارہ خدمت کا موقع دیں۔";
txtInvoiceGreetings.Text = objSettings.GetSettingValue("SaleOrderGreetingsText", strText);
System.Text.StringBuilder objDefText = new System.Text.StringBuilder();
if(!CLocale.RightToLeft) {
    objDefText.AppendLine("Discount items cannot be returned or refunded.");
    objDefText.Append("Please bring original invoice for returns.");
} else {
    objDefText.AppendLine("رعایتی قیمت والی اشیاء واپس نہیں کی جا سکتی اور پیسے واپس نہیں کئے جا سکتے۔");
    objDefText.Append("واپسی کے لئے براہ کرم اصل انوائس ساتھ ضرور لائیں۔");
}
txtInvoiceTermsAndConditions.Text = objSettings.GetSettingValue("SaleOrderTermsAndConditionsText", objDefText.ToString());
if(System.Drawing.Printing.PrinterSettings.InstalledPrinters?.Count > 0) {
    System.Drawing.Printing.PrinterSettings objPrinterSettings = new System.Drawing.Printing.PrinterSettings();
    foreach(string objInstalledPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters) {
        objPrinterSettings.PrinterName = objInstalledPrinter;
        if(objPrinterSettings.IsDefaultPrinter) m_SystemDefaultPrinterName = objInstalledPrinter;
        m_InstalledPrinters.Add(objInstalledPrinter);
    }
    foreach(string strInstalledPrinter in m_InstalledPrinters) {
        cboInvoicePrinter.AddItem(new CListBoxStringItem() { Text = strInstalledPrinter, Value = strInstalledPrinter });
    }
}
cboInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("NONE", "None"), Value = "None" });
cboInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("PREVIEW", "Preview"), Value = "Preview"});
cboInvoicePrintPreviewOptions.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName("PRINT", "Print"), Value = "Print"});
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_0, Value = PAPER_SIZE_2_0}); // 2 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_2, Value = PAPER_SIZE_2_2}); // 2.2 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_5, Value = PAPER_SIZE_2_5}); // 2.5 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_2_75, Value = PAPER_SIZE_2_75}); // 2.75 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_0, Value = PAPER_SIZE_3_0}); // 3 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_25, Value = PAPER_SIZE_3_25}); // 3.25 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_5, Value = PAPER_SIZE_3_5}); // 3.50 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_3_75, Value = PAPER_SIZE_3_75}); // 3.75 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_4_0, Value = PAPER_SIZE_4_0}); // 4 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_5_8, Value = PAPER_SIZE_5_8}); // 5.8 inch
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_A4, Value = PAPER_SIZE_A4});
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LETTER, Value = PAPER_SIZE_LETTER});
cboInvoicePrintingSize.AddItem(new CListBoxStringItem() { Text = PAPER_SIZE_LEGAL, Value = PAPER_SIZE_LEGAL});
cboInvoicePrinter._SelectedValue = !string.IsNullOrWhiteSpace(CAppConfig.InvoicePrinterName) ? CAppConfig.InvoicePrinterName : m_SystemDefaultPrinterName;
cboInvoicePrinter__OnSelectedItemChanged(cboInvoicePrinter, cboInvoicePrinter._SelectedItem);
cbInvoiceUsePaperRoll.Checked = CAppConfig.InvoiceUsePaperRoll;
cboInvoicePrintingSize._SelectedValue = !string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize) ? CAppConfig.InvoicePrintingSize.Replace("Inch", "\"") : PAPER_SIZE_A4;
cboInvoicePrintPreviewOptions._SelectedValue = CAppConfig.InvoicePrintOrPreview;
fldInvoicePrintNoOfCopies._Value = (decimal)CAppConfig.InvoicePrintNoOfCopies;
m_InvoicePrinterSetting.PrinterName = CAppConfig.InvoicePrinterName;
cbShowLogoOnInvoices.Checked = IntegrationKit.CRuntimeSettings.ShowLogoOnInvoices;
cbShowBusinessNameOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowBusinessNameOnInvoices;
cbShowBusinessAddressOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowBusinessAddressOnInvoices;
cbShowBusinessPhoneOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowBusinessPhoneOnInvoices;
cbShowBusinessMobileOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowBusinessMobileOnInvoices;
cbShowTaxInformationOnInvoices.Checked = IntegrationKit.CRuntimeSettings.ShowTaxInformation;
fldDisplayTaxInformationOnInvoices._Value = IntegrationKit.CRuntimeSettings.DisplayTaxInformation;
cbShowLogoOnReports.Checked = IntegrationKit.CRuntimeSettings.ShowLogoOnReports;
cbShowAdditionalInformationOnInvoices.Checked = IntegrationKit.CRuntimeSettings.ShowAdditionalInformation;
fldAdditionalInformationOnInvoices._Value = IntegrationKit.CRuntimeSettings.AdditionalInformation;
cbShowTaxSlabsSummaryOnInvoices.Checked = IntegrationKit.CRuntimeSettings.ShowTaxSlabsSummary;
cbShowCustomerBalanceOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowCustomerBalanceOnInvoice;
cbShowCustomerAccountOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowCustomerAccountOnInvoice;
cbShowCustomerAddressOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowCustomerAddressOnInvoice;
cbShowCustomerMobileOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowCustomerMobileOnInvoice;
cbShowItemCodeOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowItemCodeOnInvoice;
cbShowInvoiceCommentsOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowInvoiceCommentsOnInvoice;
cbShowBarcodeOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowBarcodeOnInvoice;
cbShowQRCodeOnInvoice.Checked = IntegrationKit.CRuntimeSettings.ShowQRCodeOnInvoice;
fldInvoiceQRCodeValue._Value = IntegrationKit.CRuntimeSettings.InvoiceQRCodeValue;
Size = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 4, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 40);
Location = new System.Drawing.Point(0, 0);
PreviewInvoice();
cboInvoicePrintingPaperSize._OnSelectedItemChanged += cboInvoicePrintingPaperSize__OnSelectedItemChanged;
cboInvoicePrinter._OnSelectedItemChanged += cboInvoicePrinter__OnSelectedItemChanged;
cboInvoicePrintingSize._OnSelectedItemChanged += cboInvoicePrintingSize__OnSelectedItemChanged;
fldDisplayTaxInformationOnInvoices._OnValueChanged += fldDisplayTaxInformationOnInvoices__OnValueChanged;
cbShowLogoOnInvoices.CheckedChanged += cbShowLogoOnInvoices_CheckedChanged;
cbShowBusinessNameOnInvoice.CheckedChanged += cbShowBusinessNameOnInvoice_CheckedChanged;
cbShowBusinessAddressOnInvoice.CheckedChanged += cbShowBusinessAddressOnInvoice_CheckedChanged;
cbShowBusinessPhoneOnInvoice.CheckedChanged += cbShowBusinessPhoneOnInvoice_CheckedChanged;
cbShowBusinessMobileOnInvoice.CheckedChanged += cbShowBusinessMobileOnInvoice_CheckedChanged;
cbShowCustomerBalanceOnInvoice.CheckedChanged += cbShowCustomerBalanceOnInvoice_CheckedChanged;
cbShowCustomerAccountOnInvoice.CheckedChanged += cbShowCustomerAccountOnInvoice_CheckedChanged;
cbShowCustomerAddressOnInvoice.CheckedChanged += cbShowCustomerAddressOnInvoice_CheckedChanged;
cbShowCustomerMobileOnInvoice.CheckedChanged += cbShowCustomerMobileOnInvoice_CheckedChanged;
cbShowItemCodeOnInvoice.CheckedChanged += cbShowItemCodeOnInvoice_CheckedChanged;
cbShowInvoiceCommentsOnInvoice.CheckedChanged += cbShowInvoiceCommentsOnInvoice_CheckedChanged;
cbShowBarcodeOnInvoice.CheckedChanged += cbShowBarcodeOnInvoice_CheckedChanged;
m_LoadInvoicePreview = true;
PreviewInvoice();
}
private void ReportsSettings_Activated(object sender, System.EventArgs e) {
Text = CLocale.GetTextByName(Text, "Report Settings");
}
}
}
