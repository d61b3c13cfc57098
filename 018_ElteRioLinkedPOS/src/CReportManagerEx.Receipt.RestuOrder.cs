/*
 * Builds a restaurant order receipt with FastReport, then prints or previews it.
 * PrintRestuOrderReceipt first copies the sold items and their modifiers into a SaleOrder
 * DataTable, adding up per-tax slab totals and the discount of free-item modifiers as it goes. It
 * then picks a receipt template from the configured or detected paper width, preferring a
 * .customized.frx copy, and fills header parameters and rows. It resizes or merges item columns
 * when discount or tax is hidden, and builds the totals, tax slab, payment and QR/barcode parts in
 * one of two forms, depending on whether the template has a tblInvoiceSummary table. Last, it
 * prints when RestaurantInvoicePrintOrPreview equals "Print" (any case) and previews otherwise,
 * and for a non-walk-in customer with invoice emailing on it emails the invoice from a background
 * task.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text;
using System.Linq;

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;

using FastReport;
using FastReport.Data;
using FastReport.Utils;
using FastReport.Table;
using System.Drawing.Printing;

namespace ElteRio.LinkedPOS;
public partial class CReportManagerEx
{
    public static void PrintRestuOrderReceipt(VMRestuOrder _RestuOrder, string _DeliveryAddress = "", IWin32Window _Owner = null, bool _SuppressTerms = false, bool _ShowTipOrGratuity = false)
    {
        // The comparison ignores case, so "none" or "NONE" also skip all work. Note that this
        // reads InvoicePrintOrPreview, while the print-or-preview choice at the end reads a
        // different setting, RestaurantInvoicePrintOrPreview.
        if (String.Compare(CAppConfig.InvoicePrintOrPreview, "None", true) == 0)
            return; //prints or previews not required

        // A null order, or one whose primary key is blank, ends the call quietly: nothing is
        // printed, previewed or emailed, and no exception is raised.
        if (_RestuOrder == null || String.IsNullOrWhiteSpace(_RestuOrder.RestuOrderIdPK))
            return;

        // Dictionary to save each tax-type total and count for taxes.
        SortedList<int, CTaxSlabSummary> TaxSlabSummaries = new SortedList<int, CTaxSlabSummary>();
        // TaxSlabSummaries is keyed by its own Count at insertion time, so keys run 0, 1, 2 in
        // insertion order. TotalOfFOCItemDiscount sums the ItemTotalDiscount of every FreeItem
        // modifier. The summary section subtracts it from the printed sub total and discount.
        decimal TotalOfFOCItemDiscount = 0.0M;

        //
        // Data Staging
        //

        DataTable saleOrder = new DataTable("SaleOrder");
        saleOrder.TableName = saleOrder.TableName;
        // The DataSet exists so the table can be passed to report.RegisterData. Columns are added
        // only when SoldItems is non-null. An order without a sold-item list therefore registers a
        // SaleOrder table that has no columns and no rows.
        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(saleOrder);
        dataSet.AcceptChanges();

        if (_RestuOrder.SoldItems != null)
        {
            // Items are sorted by SerialNumber, whatever order the collection holds. The printed
            // serial numbers are then renumbered from 1 in the loop below, so gaps or duplicates
            // in SerialNumber never show on the receipt.
            List<VMRestuOrderItemSold> items = _RestuOrder.SoldItems.ToList().OrderBy(si => si.SerialNumber).ToList();

            // These column names are the data fields the .frx templates bind to. For example,
            // SaleOrder.ItemTax is used in the expression written for the three-row item layout
            // further down. Amount columns are typed decimal so template expressions such as
            // FormatNumber can format them with the locale digits.
            saleOrder.Columns.Add("SerialNumber");
            saleOrder.Columns.Add("ItemCode");
            saleOrder.Columns.Add("ItemName");
            saleOrder.Columns.Add("PricePerUnit", typeof(decimal));
            saleOrder.Columns.Add("PriceTaxRate", typeof(decimal));
            saleOrder.Columns.Add("QuantitySold", typeof(decimal));
            saleOrder.Columns.Add("ItemDiscount", typeof(decimal));
            saleOrder.Columns.Add("ItemTax", typeof(decimal));
            saleOrder.Columns.Add("ItemTotal", typeof(decimal));
            saleOrder.AcceptChanges();

            // Include Tax SLab Summary into the bill if it is enabled in the settings.
            if (CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices)
            {
                // Initial key 0 for 0% taxation
                TaxSlabSummaries.Add(TaxSlabSummaries.Count, new CTaxSlabSummary() { Id = 0, TaxName = $"0 %", BeforeTax = 0.0M, Tax = 0.0M, Total = 0.0M });
                
                // Move on to other possible tax defintions, then add them to hierarchy based on taxes
                foreach (var itemSaleTaxDefinition in CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations)
                {
                    // Slabs are created up front for the 0 % case and for every cached tax
                    // definition, even if no item uses them. An unused definition therefore still
                    // prints with zero amounts. With two definitions the keys are 0, 1, 2, and
                    // Keys position 0 is always the 0 % slab, which the lookups below rely on.
                    TaxSlabSummaries.Add(TaxSlabSummaries.Count, new CTaxSlabSummary()
                    {
                        Id = 0,
                        TaxName = itemSaleTaxDefinition.TaxDefinitionName,
                        BeforeTax = 0.0M,
                        Tax = 0.0M,
                        Total = 0.0M
                    });
                }
            }

            // CALCULATE ITEM AMOUNTS 
            if (items != null && items.Count > 0)
            {
                // offset for serial numbers, in case of 2 free items.
                int serialOffset = 1;

                // Each sold item produces one numbered row, followed by one unnumbered row per
                // modifier. When the setting is on, it also adds its own amounts, and each
                // modifier's amounts, into a tax slab.
                for (int i = 0; i < items.Count; i++)
                {
                    VMRestuOrderItemSold si = items[i];
                    DataRow drow = saleOrder.NewRow();

                    // serialOffset counts only sold items, not modifier rows. Item A with two
                    // modifiers followed by item B prints serials 1, blank, blank, 2.
                    drow["SerialNumber"] = serialOffset;
                    drow["ItemCode"] = si.Item.ItemCode;

                    // With item codes enabled and a non-blank code, the name reads "code - name".
                    // For example, code C12 and name Tea give "C12 - Tea". A blank code falls back
                    // to the name alone even when the setting is on.
                    if (CRuntimeSettings.ShowItemCodeOnRestuInvoice && !string.IsNullOrWhiteSpace(si.Item.ItemCode))
                        drow["ItemName"] = si.Item.ItemCode + " - " + si.Item.ItemName;
                    else
                        drow["ItemName"] = si.Item.ItemName;

                    // Amounts are copied from the order as they stand, with no recalculation here.
                    // The item lines therefore always show the totals the order already holds.
                    drow["PricePerUnit"] = si.PricePerUnit;
                    drow["PriceTaxRate"] = si.PriceTaxRate;
                    drow["QuantitySold"] = si.QuantitySold;
                    drow["ItemDiscount"] = si.ItemTotalDiscount;
                    drow["ItemTax"] = si.ItemTotalTax;
                    drow["ItemTotal"] = si.ItemTotal;

                    saleOrder.Rows.Add(drow);
                    serialOffset++;

                    // handling Tax Slab Summaries
                    if (CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices)
                    {
                        // Position 0 is the 0% slab. A taxed item goes into the slab named after
                        // its first applied tax definition, which is added when no slab has that
                        // name, or into position 1 when it carries none.
                        var hierarchies = TaxSlabSummaries.Keys.ToList();
                        // An item whose PriceTaxAmount is exactly zero goes to the slab at
                        // position 0. Tax is reset to zero rather than added because that slab
                        // holds untaxed amounts only. For example, untaxed items of 100 and 50
                        // leave BeforeTax 150, Tax 0 and Total 150.
                        if (si.PriceTaxAmount == 0.0M)
                        {
                            TaxSlabSummaries[hierarchies[0]].BeforeTax += si.ItemTotal;
                            TaxSlabSummaries[hierarchies[0]].Tax = 0.0M;
                            TaxSlabSummaries[hierarchies[0]].Total += si.ItemTotal;
                        }
                        else
                        {
                            // The slab name comes from the first applied tax rule that has a
                            // TaxDefinition. It is null when AppliedTaxRuleList is null or no rule
                            // carries a definition. ItemTotal and ItemTotalTax are passed so
                            // AddToTaxSlab can add them to the matching slab.
                            AddToTaxSlab(TaxSlabSummaries, si.AppliedTaxRuleList?.FirstOrDefault(r => r.TaxDefinition != null)?.TaxDefinition.TaxDefinitionName, si.ItemTotal, si.ItemTotalTax);
                        }
                    }

                    // The null-conditional Count yields null for a null modifier list, and null >
                    // 0 is false. Items without modifiers therefore add only their own row.
                    if (si.ItemModifiers?.Count > 0)
                    {
                        // Modifiers print under their parent in SequenceNumber order. The lambda
                        // parameter reuses the name si, but inside the lambda it refers to each
                        // modifier.
                        List<VMRestuOrderItemModifierSold> itemModifiers = si.ItemModifiers.ToList().OrderBy(si => si.SequenceNumber).ToList();

                        for (int j = 0; j < itemModifiers.Count; j++)
                        {
                            VMRestuOrderItemModifierSold im = itemModifiers[j];
                            drow = saleOrder.NewRow();

                            // The blank serial ties the row visually to the numbered sold item
                            // above it. The serial counter is not advanced for modifiers.
                            drow["SerialNumber"] = "";
                            drow["ItemCode"] = im.Item.ItemCode;

                            // Free items print their own name, or "code - name". Other modifier
                            // types are prefixed with the localized text looked up under the enum
                            // member's name. A modifier of type X with item name Y therefore
                            // prints "<text for X> Y".
                            if (im.ModifierType == (int)enRestuMenuModifiers.FreeItem)
                            {
                                if (CRuntimeSettings.ShowItemCodeOnRestuInvoice && !string.IsNullOrWhiteSpace(im.Item.ItemCode))
                                    drow["ItemName"] = im.Item.ItemCode + " - " + im.Item.ItemName;
                                else
                                    drow["ItemName"] = im.Item.ItemName;
                            }
                            else
                            {
                                if (CRuntimeSettings.ShowItemCodeOnRestuInvoice && !string.IsNullOrWhiteSpace(im.Item.ItemCode))
                                    drow["ItemName"] = $"{CLocale.GetTextByName(((enRestuMenuModifiers)im.ModifierType).ToString())} {im.Item.ItemCode} - {im.Item.ItemName}";
                                else
                                    drow["ItemName"] = $"{CLocale.GetTextByName(((enRestuMenuModifiers)im.ModifierType).ToString())} {im.Item.ItemName}";
                            }

                            // FreeItem rows print zero price, tax, discount and total but keep the
                            // real quantity, and their discount is added to
                            // TotalOfFOCItemDiscount. ItemEmbeddedModifier rows are assigned no
                            // amount or quantity, so those columns stay DBNull and only code and
                            // name appear.
                            if (im.ModifierType == (int)enRestuMenuModifiers.FreeItem)
                            {
                                drow["PricePerUnit"] = 0;
                                drow["PriceTaxRate"] = 0;
                                drow["QuantitySold"] = im.QuantitySold;
                                drow["ItemDiscount"] = 0;
                                drow["ItemTax"] = 0;
                                drow["ItemTotal"] = 0;

                                // For example, two free modifiers discounted 20 and 15 leave
                                // TotalOfFOCItemDiscount at 35. That 35 is later taken off both
                                // the printed sub total and the printed discount.
                                TotalOfFOCItemDiscount += im.ItemTotalDiscount;
                            }
                            else if (im.ModifierType != (int)enRestuMenuModifiers.ItemEmbeddedModifier)
                            {
                                drow["PricePerUnit"] = im.PricePerUnit;
                                drow["PriceTaxRate"] = im.PriceTaxRate;
                                drow["QuantitySold"] = im.QuantitySold;
                                drow["ItemDiscount"] = im.ItemTotalDiscount;
                                drow["ItemTax"] = im.ItemTotalTax;
                                drow["ItemTotal"] = im.ItemTotal;
                            }

                            // Every modifier row is added whatever its type, including embedded
                            // modifiers whose amount columns were left empty.
                            saleOrder.Rows.Add(drow);

                            // handling Tax Slab Summaries
                            if (CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices)
                            {
                                // The same slab rule as for sold items applies to modifiers, so a
                                // modifier's amounts go to the 0% slab by its own PriceTaxAmount,
                                // or to the slab of its own first applied tax definition. This
                                // includes free and embedded modifiers, whose printed amounts
                                // differ from what is summed here.
                                var hierarchies = TaxSlabSummaries.Keys.ToList();
                                if (im.PriceTaxAmount == 0.0M)
                                {
                                    TaxSlabSummaries[hierarchies[0]].BeforeTax += im.ItemTotal;
                                    TaxSlabSummaries[hierarchies[0]].Tax = 0.0M;
                                    TaxSlabSummaries[hierarchies[0]].Total += im.ItemTotal;
                                }
                                else
                                {
                                    AddToTaxSlab(TaxSlabSummaries, im.AppliedTaxRuleList?.FirstOrDefault(r => r.TaxDefinition != null)?.TaxDefinition.TaxDefinitionName, im.ItemTotal, im.ItemTotalTax);
                                }
                            }
                        }
                    }
                }

                // Rows are accepted once after all items and modifiers are in place, so the table
                // is in the Unchanged state when it is registered with the report.
                saleOrder.AcceptChanges();
            }
        }

        //
        // HANDLE TEMPLATES
        //

        //  Template File Resolution
        string reportFileName = "";
        // selectedPaperSize stays empty when no printer settings are found, when the paper name is
        // not found, or when the width falls outside 200 to 400. In each of those cases the plain
        // "SaleOrderReceipt" template is used.
        string selectedPaperSize = "";

        // An explicit RestaurantInvoicePrintingSize skips printer detection, and its text is
        // appended as is. For example, "3.5Inch" selects SaleOrderReceipt3.5Inch.
        if (string.IsNullOrWhiteSpace(CAppConfig.RestaurantInvoicePrintingSize))
        {
            PrinterSettings printerSetting = CPrinterHelper.GetPrinterSettings(CAppConfig.RestaurantInvoicePrinterName);
            if (printerSetting != null)
            {
                CLoggingHelper.INSTANCE.Write($"Trying to get paper size for paper [{CAppConfig.RestaurantInvoicePrintingPaperSize}]");
                // The configured paper name is looked up among the sizes the configured printer
                // reports. A null result takes the "full size" branch below.
                var paperSize = CPrinterHelper.GetPaperSizeByName(printerSetting, CAppConfig.RestaurantInvoicePrintingPaperSize);
                if (paperSize != null)
                {
                    CLoggingHelper.INSTANCE.Write($"Retrieved paper size having Width {paperSize.Width}");

                    // PaperSize.Width is in hundredths of an inch. Width 280 picks 3.0Inch, width
                    // 315 picks 3.5Inch, and width 380 picks 4.0Inch. The upper bounds are
                    // inclusive, so exactly 300 is 3.0Inch and exactly 360 is 3.5Inch.
                    if (paperSize.Width >= 200 && paperSize.Width <= 300)
                    {
                        selectedPaperSize = "3.0Inch";
                    }
                    else if (paperSize.Width > 300 && paperSize.Width <= 360)
                    {
                        selectedPaperSize = "3.5Inch";
                    }
                    else if (paperSize.Width > 360 && paperSize.Width <= 400)
                    {
                        selectedPaperSize = "4.0Inch";
                    }

                    CLoggingHelper.INSTANCE.Write($"Selected paper size is [{selectedPaperSize}]");
                }
                else
                {
                    CLoggingHelper.INSTANCE.Write($"Failed to get paper size for paper [{CAppConfig.RestaurantInvoicePrintingPaperSize}]. Full size paper will be used.");
                }
            }

            reportFileName = $"SaleOrderReceipt{selectedPaperSize}";
        }
        else
        {
            reportFileName = $"SaleOrderReceipt{CAppConfig.RestaurantInvoicePrintingSize}";
        }

        // form a complete file name with path.
        string oReportName = @".\Reports\" + reportFileName + ".frx";
        // Both paths are relative, so they resolve against the process's current working directory
        // rather than the executable's folder.
        string customizedReportName = @".\Reports\" + reportFileName + ".customized.frx";

        using (Report report = new Report())
        {
            // When a customized copy exists it replaces the standard template entirely. It must
            // keep every object name this method uses directly, such as tblInvoiceHeaders with its
            // RowEmpty and RowInvoiceNumber rows.
            if (File.Exists(customizedReportName))
            {
                report.Load(customizedReportName);
            }
            else
            {
                report.Load(oReportName);
            }

            // These parameters are set first because template expressions use them, for example
            // DigitsAfterDecimalInAmount inside the ItemTax expression written for the three-row
            // layout.
            report.SetParameterValue("DateFormat", CLocale.DateFormat);
            report.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
            report.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
            report.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);

            //Configure Data Variables
            report.RegisterData(dataSet);
            // FastReport does not enable registered data sources by default. Every source,
            // SaleOrder included, is enabled here so the item band can read its rows.
            foreach (DataSourceBase ds in report.Dictionary.DataSources)
            {
                ds.Enabled = true;
            }

            // Invoice Headers 

            TableObject tableHeaders = report.FindObject("tblInvoiceHeaders") as TableObject;
            // The height is read from RowInvoiceNumber before that row may be removed further
            // down, and every appended header row uses it as its minimum height. The label and
            // value fonts come from RowEmpty's first two cells, so added rows match the template's
            // styling.
            float headerRowMinHeight = tableHeaders.FindTableRow("RowInvoiceNumber").Height;

            TableRow tableRow = tableHeaders.FindTableRow("RowEmpty");
            Font labelFont = tableRow[0].Font;
            Font valueFont = tableRow[1].Font;

            // The logo row is removed when the setting is off, the licence is invalid, or the logo
            // bytes are null or shorter than 4 bytes. Otherwise the Logo picture object, if the
            // template has one, gets an image converted from those bytes.
            if (CRuntimeSettings.ShowLogoOnRestuInvoices == false || CLicenseInfo.INSTANCE.IsValid == false || CLicenseInfo.INSTANCE.Logo == null || CLicenseInfo.INSTANCE.Logo.Length < 4)
            {
                tableHeaders.RemoveTableRow("RowLogo");
            }
            else
            {
                PictureObject logo = report.FindObject("Logo") as PictureObject;
                if (logo != null)
                {
                    logo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                }
            }

            // Tax Information is configurable
            if (m_LicenseEx.ContainsKey("DisplayTaxInformation"))
            {
                // A licence extension value under this key replaces the runtime setting. The
                // lblTaxInformation parameter and the RowTaxInformation removal check below then
                // read the replaced value. The same holds for AdditionalInformation just after.
                CRuntimeSettings.DisplayTaxInformationOnRestuInvoices = m_LicenseEx["DisplayTaxInformation"];
            }

            // Additional Information is configurable
            if (m_LicenseEx.ContainsKey("AdditionalInformation"))
            {
                CRuntimeSettings.AdditionalInformationOnRestuInvoices = m_LicenseEx["AdditionalInformation"];
            }

            // Business Header
            report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
            // BusinessAddress is a member of this class. It feeds both this parameter and the
            // RowBusinessAddress removal check below, so a blank address hides the row.
            report.SetParameterValue("lblBusinessAddress", BusinessAddress);
            report.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));
            report.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformationOnRestuInvoices);
            report.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformationOnRestuInvoices);

            // Invoice Headers
            report.SetParameterValue("valOrderNumber", CLocale.GetTextByName("ORDER", "Order") + "# : " + _RestuOrder.OrderNumber.ToString());

            // A null invoice number becomes an empty string here. The summary sections later set
            // valInvoiceNumber again, to the number or to a string of zeros.
            report.SetParameterValue("valInvoiceNumber", _RestuOrder.InvoiceNumber ?? "");

            // Removing a row from the table, instead of blanking its text, makes the remaining
            // header rows close up with no empty line left behind.
            if (!CRuntimeSettings.ShowBusinessNameOnRestuInvoices || String.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
                tableHeaders.RemoveTableRow("RowBusinessName");

            if (!CRuntimeSettings.ShowBusinessAddressOnRestuInvoices || String.IsNullOrWhiteSpace(BusinessAddress))
                tableHeaders.RemoveTableRow("RowBusinessAddress");

            // Both flags on with both numbers set prints "phone, mobile". Otherwise the phone
            // alone is printed when its flag is on and it is set. Otherwise the mobile alone is
            // printed, which is also gated by ShowBusinessPhoneOnRestuInvoices. Failing all three,
            // the phone row is removed.
            if (CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices && CRuntimeSettings.ShowBusinessMobileOnRestuInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                report.SetParameterValue("lblBusinessPhone", String.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
            else if (CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
            else if (CRuntimeSettings.ShowBusinessPhoneOnRestuInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
            else
                tableHeaders.RemoveTableRow("RowBusinessPhone");

            if (!CRuntimeSettings.ShowTaxInformationOnRestuInvoices || String.IsNullOrWhiteSpace(CRuntimeSettings.DisplayTaxInformationOnRestuInvoices))
                tableHeaders.RemoveTableRow("RowTaxInformation");

            if (!CRuntimeSettings.ShowAdditionalInformationOnRestuInvoices || String.IsNullOrWhiteSpace(CRuntimeSettings.AdditionalInformationOnRestuInvoices))
                tableHeaders.RemoveTableRow("RowAdditionalInfo");

            // This overwrites the heading set a few lines above: a temporary-bill heading when
            // terms are suppressed, otherwise the invoice heading. The Saudi QR branch in the
            // summary section can replace it once more with the invoice number.
            if (_SuppressTerms)
            {
                report.SetParameterValue("lblHeading", CLocale.GetTextByName("TEMPORARY_BILL", "Temporary Bill"));
            }
            else
            {
                report.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));
            }
            // Invoice Headers
            if (_RestuOrder.OrderNumber <= 0)
                tableHeaders.RemoveTableRow("RowOrderNumber");

            // An order with no invoice number yet loses this row even when the setting is on.
            if (!CRuntimeSettings.ShowInvoiceNumberOnTopOnRestuInvoices || string.IsNullOrWhiteSpace(_RestuOrder.InvoiceNumber))
                tableHeaders.RemoveTableRow("RowInvoiceNumber");

            // Appended rows come after all removals, in this fixed order: date/time, cashier,
            // payment, currency, customer, then the optional account-related rows. The date/time
            // is the current clock reading from CDT at print time, not a stored order time.
            tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "DATE_TIME", labelFont, CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat), valueFont, CLocale.RightToLeft);
            tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "CASHIER", labelFont, _RestuOrder.CreatedByName, valueFont, CLocale.RightToLeft);

            // In tip/gratuity mode the payment row reads "N/A" instead of the order's payment mode
            // name.
            if (_ShowTipOrGratuity)
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "PAYMENT", labelFont, "N/A", valueFont, CLocale.RightToLeft);
            else
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "PAYMENT", labelFont, _RestuOrder.PaymentModeName, valueFont, CLocale.RightToLeft);

            if (CRuntimeSettings.ShowCurrencyOnRestuInvoices)
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "CURRENCY", labelFont, CRuntimeSettings.CurrencyName, valueFont, CLocale.RightToLeft);

            tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "CUSTOMER", labelFont, _RestuOrder.AccountName, valueFont, CLocale.RightToLeft);

            // The walk-in test compares AccountIdFK case-insensitively with the walk-in constant.
            // The account number, address and mobile rows each require a non-walk-in customer plus
            // their own setting.
            if (CRuntimeSettings.ShowCustomerAccountOnRestuInvoice && string.Compare(_RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "ACCOUNT", labelFont, _RestuOrder.AccountNumber, valueFont, CLocale.RightToLeft);

            if (CRuntimeSettings.ShowCustomerAddressOnRestuInvoice && string.Compare(_RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
            {
                VMAccounts account = null;
                // The account is fetched from LinkedPOS. When the fetch does not return Success,
                // the address is built from the order's own address fields instead.
                enReturnCode retCode = CClientContext.Current.LinkedPOS.GetAccount(_RestuOrder.AccountIdFK, ref account);
                StringBuilder adr = new StringBuilder();

                // Each non-blank part is appended followed by a comma, and every part after the
                // postal address gets a leading space. Postal P and city C give "P, C,", trailing
                // comma included. If all parts are blank, no address row is added.
                if (retCode == enReturnCode.Success)
                {
                    if (!string.IsNullOrWhiteSpace(account.PostalAddress))
                        adr.AppendFormat("{0},", account.PostalAddress);

                    if (!string.IsNullOrWhiteSpace(account.City))
                        adr.AppendFormat(" {0},", account.City);
                    
                    if (!string.IsNullOrWhiteSpace(account.StateOrProvince))
                        adr.AppendFormat(" {0},", account.StateOrProvince);
                    
                    if (!string.IsNullOrWhiteSpace(account.ZipCode))
                        adr.AppendFormat(" {0},", account.ZipCode);
                    
                    if (!string.IsNullOrWhiteSpace(account.CountryName))
                        adr.AppendFormat(" {0},", account.CountryName);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(_RestuOrder.PostalAddress))
                        adr.AppendFormat("{0},", _RestuOrder.PostalAddress);

                    if (!string.IsNullOrWhiteSpace(_RestuOrder.City))
                        adr.AppendFormat(" {0},", _RestuOrder.City);

                    if (!string.IsNullOrWhiteSpace(_RestuOrder.StateOrProvince))
                        adr.AppendFormat(" {0},", _RestuOrder.StateOrProvince);

                    if (!string.IsNullOrWhiteSpace(_RestuOrder.ZipCode))
                        adr.AppendFormat(" {0},", _RestuOrder.ZipCode);
                    
                    if (!string.IsNullOrWhiteSpace(_RestuOrder.CountryName))
                        adr.AppendFormat(" {0},", _RestuOrder.CountryName);
                }

                if (adr.Length > 0)
                    tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "ADDRESS", labelFont, adr.ToString(), valueFont, CLocale.RightToLeft);

                adr.Clear();
                adr.Length = 0;
                adr = null;
            }

            if (CRuntimeSettings.ShowCustomerMobileOnRestuInvoice && string.Compare(_RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "MOBILE", labelFont, _RestuOrder.Mobile ?? "", valueFont, CLocale.RightToLeft);

            // The delivery address comes from the caller's argument, not from the order. It is
            // printed whenever it is non-blank, for walk-in customers as well.
            if (!String.IsNullOrWhiteSpace(_DeliveryAddress))
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "DELIVERY_ADDRESS", labelFont, _DeliveryAddress, valueFont, CLocale.RightToLeft);

            if (!String.IsNullOrWhiteSpace(_RestuOrder.OrderReference))
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "REFERENCE", labelFont, _RestuOrder.OrderReference, valueFont, CLocale.RightToLeft);

            // Source types 2 and 3 differ only in the second row's label, TABLE or UNIT. Both add
            // rows only when FloorName is non-blank, and other source types add neither row.
            if (_RestuOrder.OrderSourceTypeIdFK == 2)
            {
                if (!String.IsNullOrWhiteSpace(_RestuOrder.FloorName))
                {
                    tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "FLOOR", labelFont, _RestuOrder.FloorName, valueFont, CLocale.RightToLeft);
                    tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "TABLE", labelFont, _RestuOrder.TableOrRoomName, valueFont, CLocale.RightToLeft);
                }
            }
            else if (_RestuOrder.OrderSourceTypeIdFK == 3)
            {
                if (!String.IsNullOrWhiteSpace(_RestuOrder.FloorName))
                {
                    tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "FLOOR", labelFont, _RestuOrder.FloorName, valueFont, CLocale.RightToLeft);
                    tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "UNIT", labelFont, _RestuOrder.TableOrRoomName, valueFont, CLocale.RightToLeft);
                }
            }

            // PRAL requirement to display Pos number on the printed receipt
            if (CIntegrationManager.INSTANCE.PRAL?.Enabled == true)
                tableHeaders.AddRowToInvoiceHeaderTable(headerRowMinHeight, "POS_NO", labelFont, ((CPRAL.CPRALSettings)CIntegrationManager.INSTANCE.PRAL.Settings).POSID.ToString(), valueFont, CLocale.RightToLeft);


            // Column captions are localized by key, with English text passed as the second
            // argument to GetTextByName.
            report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
            report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
            report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
            report.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
            report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
            report.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
            report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
            report.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));

            // For the one-row and two-row layouts these are filled by position, 0 to 6. Those
            // layouts therefore rely on both item tables having at least seven columns in this
            // order.
            FastReport.Table.TableColumn tcSN = null, tcIN = null,
                tcPrice = null, tcQty = null, tcDisc = null, tcTax = null, tcItemTotal = null;

            TableObject InvoiceItemsColumnTable = report.FindObject("tblInvoiceItemsColumns") as TableObject;
            TableObject InvoiceItemsValueTable = report.FindObject("tblInvoiceItemsValues") as TableObject;

            // If either item table is missing from the template, the column widths and rows stay
            // exactly as designed.
            if (InvoiceItemsColumnTable != null && InvoiceItemsValueTable != null)
            {
                // The header table's row count identifies the layout. One row puts all seven
                // columns on a line, two rows use a different width split, and three rows hide
                // columns by merging cells instead of resizing them.
                if (InvoiceItemsColumnTable.Rows.Count == 1)
                {
                    tcSN = InvoiceItemsColumnTable.Columns[0];
                    tcIN = InvoiceItemsColumnTable.Columns[1];
                    tcPrice = InvoiceItemsColumnTable.Columns[2];
                    tcQty = InvoiceItemsColumnTable.Columns[3];
                    tcDisc = InvoiceItemsColumnTable.Columns[4];
                    tcTax = InvoiceItemsColumnTable.Columns[5];
                    tcItemTotal = InvoiceItemsColumnTable.Columns[6];

                    if (!CRuntimeSettings.ShowItemDiscountOnRestuInvoice && !CRuntimeSettings.ShowItemTaxOnRestuInvoice)
                    {
                        // The freed discount and tax width is split into 7 portions: 4 for the
                        // name and 1 each for price, quantity and total, so the table width is
                        // unchanged. For example, discount 40 plus tax 30 gives a portion of 10,
                        // and the name grows by 40.
                        float portionWidth = (tcDisc.Width + tcTax.Width) / 7;
                        tcIN.Width += portionWidth * 4;
                        tcPrice.Width += portionWidth;
                        tcQty.Width += portionWidth;
                        tcDisc.Width = 0;
                        tcTax.Width = 0;
                        tcItemTotal.Width += portionWidth;
                    }
                    else if (!CRuntimeSettings.ShowItemDiscountOnRestuInvoice)
                    {
                        // Only discount is hidden: its width is split into 8 portions, 4 for the
                        // name and 1 each for price, quantity, tax and total. A discount width of
                        // 48 gives a portion of 6, so the name gains 24.
                        float portionWidth = tcDisc.Width / 8;
                        tcIN.Width += portionWidth * 4;
                        tcPrice.Width += portionWidth;
                        tcQty.Width += portionWidth;
                        tcDisc.Width = 0;
                        tcTax.Width += portionWidth;
                        tcItemTotal.Width += portionWidth;
                    }
                    else if (!CRuntimeSettings.ShowItemTaxOnRestuInvoice)
                    {
                        // Mirrors the discount-only case with the tax column: 8 portions, 4 to the
                        // name and 1 each to price, quantity, discount and total. A tax width of
                        // 40 gives 5 per portion.
                        float portionWidth = tcTax.Width / 8;
                        tcIN.Width += portionWidth * 4;
                        tcPrice.Width += portionWidth;
                        tcQty.Width += portionWidth;
                        tcDisc.Width += portionWidth;
                        tcTax.Width = 0;
                        tcItemTotal.Width += portionWidth;
                    }

                    // Value columns copy the header widths one by one so each printed value sits
                    // under its heading. Zero-width columns vanish in both tables together.
                    if (tcSN != null)
                    {
                        TableColumn rtcSN = InvoiceItemsValueTable.Columns[0];
                        TableColumn rtcIN = InvoiceItemsValueTable.Columns[1];
                        TableColumn rtcPrice = InvoiceItemsValueTable.Columns[2];
                        TableColumn rtcQty = InvoiceItemsValueTable.Columns[3];
                        TableColumn rtcDisc = InvoiceItemsValueTable.Columns[4];
                        TableColumn rtcTax = InvoiceItemsValueTable.Columns[5];
                        TableColumn rtcItemTotal = InvoiceItemsValueTable.Columns[6];

                        rtcSN.Width = tcSN.Width;
                        rtcIN.Width = tcIN.Width;
                        rtcPrice.Width = tcPrice.Width;
                        rtcQty.Width = tcQty.Width;
                        rtcDisc.Width = tcDisc.Width;
                        rtcTax.Width = tcTax.Width;
                        rtcItemTotal.Width = tcItemTotal.Width;
                    }
                }
                else if (InvoiceItemsColumnTable.Rows.Count == 2)
                {
                    tcSN = InvoiceItemsColumnTable.Columns[0];
                    tcIN = InvoiceItemsColumnTable.Columns[1];
                    tcPrice = InvoiceItemsColumnTable.Columns[2];
                    tcQty = InvoiceItemsColumnTable.Columns[3];
                    tcDisc = InvoiceItemsColumnTable.Columns[4];
                    tcTax = InvoiceItemsColumnTable.Columns[5];
                    tcItemTotal = InvoiceItemsColumnTable.Columns[6];

                    if (!CRuntimeSettings.ShowItemDiscountOnRestuInvoice && !CRuntimeSettings.ShowItemTaxOnRestuInvoice)
                    {
                        // In the two-row layout, columns 3 and 4 are freed when both are hidden.
                        // Their width is split into 5 portions: 4 to the name and 1 to price. For
                        // example, 30 plus 20 gives 10 per portion, so the name gains 40 and price
                        // gains 10.
                        float portionWidth = (tcQty.Width + tcDisc.Width) / 5;
                        tcIN.Width += portionWidth * 4;
                        tcPrice.Width += portionWidth;
                        tcQty.Width = 0;
                        tcDisc.Width = 0;
                    }
                    else if (!CRuntimeSettings.ShowItemDiscountOnRestuInvoice)
                    {
                        // Only discount hidden: column 3's width is split into 6 portions, 4 to
                        // the name, 1 to price and 1 to column 4. Column 3 is then zeroed. A width
                        // of 36 gives 6 per portion.
                        float portionWidth = tcQty.Width / 6;
                        tcIN.Width += portionWidth * 4;
                        tcPrice.Width += portionWidth;
                        tcQty.Width = 0;
                        tcDisc.Width += portionWidth;
                    }
                    else if (!CRuntimeSettings.ShowItemTaxOnRestuInvoice)
                    {
                        // Only tax hidden: column 4's width is split into 6 portions, 4 to the
                        // name, 1 to price and 1 to column 3. Column 4 is then zeroed.
                        float portionWidth = tcDisc.Width / 6;
                        tcIN.Width += portionWidth * 4;
                        tcPrice.Width += portionWidth;
                        tcQty.Width += portionWidth;
                        tcDisc.Width = 0;
                    }

                    // Same width copy as in the one-row layout, keeping the value row aligned with
                    // the resized header row.
                    if (tcIN != null)
                    {
                        TableColumn rtcSN = InvoiceItemsValueTable.Columns[0];
                        TableColumn rtcIN = InvoiceItemsValueTable.Columns[1];
                        TableColumn rtcPrice = InvoiceItemsValueTable.Columns[2];
                        TableColumn rtcQty = InvoiceItemsValueTable.Columns[3];
                        TableColumn rtcDisc = InvoiceItemsValueTable.Columns[4];
                        TableColumn rtcTax = InvoiceItemsValueTable.Columns[5];
                        TableColumn rtcItemTotal = InvoiceItemsValueTable.Columns[6];

                        rtcSN.Width = tcSN.Width;
                        rtcIN.Width = tcIN.Width;
                        rtcPrice.Width = tcPrice.Width;
                        rtcQty.Width = tcQty.Width;
                        rtcDisc.Width = tcDisc.Width;
                        rtcTax.Width = tcTax.Width;
                        rtcItemTotal.Width = tcItemTotal.Width;
                    }
                }
                else if (InvoiceItemsColumnTable.Rows.Count == 3)
                {
                    // In the three-row layout, row 1 carries the discount and tax cells. Columns
                    // are not resized here; the cells are merged or the row is removed instead.
                    tcSN = InvoiceItemsColumnTable.Columns[0];
                    tcIN = InvoiceItemsColumnTable.Columns[1];
                    tcPrice = InvoiceItemsColumnTable.Columns[2];
                    tcQty = InvoiceItemsColumnTable.Columns[3];

                    if (!CRuntimeSettings.ShowItemDiscountOnRestuInvoice && !CRuntimeSettings.ShowItemTaxOnRestuInvoice)
                    {
                        // Removing index 1 from both tables keeps the header and value rows
                        // paired, so the remaining rows still line up.
                        InvoiceItemsColumnTable.Rows.RemoveAt(1);
                        InvoiceItemsValueTable.Rows.RemoveAt(1);
                    }
                    else if (!CRuntimeSettings.ShowItemDiscountOnRestuInvoice)
                    {
                        // With discount hidden, the first cell of row 1 spans four columns and
                        // gets the tax header and the ItemTax expression. A single tax cell
                        // therefore fills the row, and cells 1 to 3 are reset to span 1.
                        InvoiceItemsColumnTable.Rows[1][0].ColSpan = 4;
                        InvoiceItemsColumnTable.Rows[1][1].ColSpan = 1;
                        InvoiceItemsColumnTable.Rows[1][2].ColSpan = 1;
                        InvoiceItemsColumnTable.Rows[1][3].ColSpan = 1;
                        InvoiceItemsColumnTable.Rows[1][0].Text = "[hdrTax]";

                        InvoiceItemsValueTable.Rows[1][0].ColSpan = 4;
                        InvoiceItemsValueTable.Rows[1][1].ColSpan = 1;
                        InvoiceItemsValueTable.Rows[1][2].ColSpan = 1;
                        InvoiceItemsValueTable.Rows[1][3].ColSpan = 1;
                        InvoiceItemsValueTable.Rows[1][0].Text = "[FormatNumber([SaleOrder.ItemTax],[DigitsAfterDecimalInAmount])]";
                    }
                    else if (!CRuntimeSettings.ShowItemTaxOnRestuInvoice)
                    {
                        // With tax hidden, the same four-column span is applied but the text is
                        // left as designed, so the first cell's own content fills the row.
                        InvoiceItemsColumnTable.Rows[1][0].ColSpan = 4;
                        InvoiceItemsColumnTable.Rows[1][1].ColSpan = 1;
                        InvoiceItemsColumnTable.Rows[1][2].ColSpan = 1;
                        InvoiceItemsColumnTable.Rows[1][3].ColSpan = 1;

                        InvoiceItemsValueTable.Rows[1][0].ColSpan = 4;
                        InvoiceItemsValueTable.Rows[1][1].ColSpan = 1;
                        InvoiceItemsValueTable.Rows[1][2].ColSpan = 1;
                        InvoiceItemsValueTable.Rows[1][3].ColSpan = 1;
                    }
                }
            }

            // Invoice Summary Table and Tax Summary Table

            TableObject invoiceSummary = report.FindObject("tblInvoiceSummary") as TableObject;
            // A template with tblInvoiceSummary gets summary, tax-slab and payment rows built as
            // table rows. A template without it uses fixed named objects (R1 to R3, lblComments
            // and so on) in the else branch below.
            if (invoiceSummary != null)
            {
                // Row 0 is a template row only: its height and fonts are read first, then it is
                // removed, and every added summary row copies them.
                float summaryRowMinHeight = invoiceSummary.Rows[0].Height;
                Font sLabelFont = ((TextObject)invoiceSummary.Rows[0][0]).Font;
                Font sValueFont = ((TextObject)invoiceSummary.Rows[0][1]).Font;

                invoiceSummary.Rows.RemoveAt(0); //This is the empty row

                // The sub total row appears when sub total and grand total differ or a discount
                // exists. The printed value excludes free-item discounts: a sub total of 200 with
                // 35 of free items prints 165.
                if (_RestuOrder.GrandSubTotal != _RestuOrder.GrandTotal || _RestuOrder.GrandDiscountAmount > 0.0M)
                    invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "SUB_TOTAL", sLabelFont, _RestuOrder.GrandSubTotal - TotalOfFOCItemDiscount, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                
                // A grand discount of 50 that includes 35 of free items prints 15. If free items
                // exceed the grand discount, the row prints 0 rather than a negative amount.
                if (_RestuOrder.GrandDiscountAmount > 0.0M)
                {
                    if (TotalOfFOCItemDiscount > 0.0M)
                    {
                        if (TotalOfFOCItemDiscount <= _RestuOrder.GrandDiscountAmount)
                            invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "DISCOUNT", sLabelFont, _RestuOrder.GrandDiscountAmount - TotalOfFOCItemDiscount, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                        else
                            invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "DISCOUNT", sLabelFont, 0.0M, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                    }
                    else
                    {
                        invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "DISCOUNT", sLabelFont, _RestuOrder.GrandDiscountAmount, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                    }
                }
                
                if (_RestuOrder.GrandTaxAmount > 0.0M)
                    invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "TAX", sLabelFont, _RestuOrder.GrandTaxAmount, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);

                // Tip prints only when positive. Delivery and service charges share one row when
                // both are positive, so 50 and 30 print a single 80. Otherwise whichever one is
                // positive gets its own row.
                if (_RestuOrder.Tip > 0.0M)
                    invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "TIP", sLabelFont, _RestuOrder.Tip, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);

                // Add row for delivery and service charges if > 0
                if (_RestuOrder.DeliveryCharges > 0.0M && _RestuOrder.ServiceChargesTotal > 0.0M)
                    invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "DELIVERY_AND_SERVICE_CHARGES", sLabelFont, _RestuOrder.DeliveryCharges + _RestuOrder.ServiceChargesTotal, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                else if (_RestuOrder.ServiceChargesTotal > 0.0M)
                    invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "SERVICE_CHARGES", sLabelFont, _RestuOrder.ServiceChargesTotal, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                else if (_RestuOrder.DeliveryCharges > 0.0M)
                    invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "DELIVERY_CHARGES", sLabelFont, _RestuOrder.DeliveryCharges, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);

                // TOTAL is always added. The paid, unpaid, change and balance rows below appear
                // only once the order has an invoice number. PAID is PaidSettled when there is no
                // change, otherwise TotalOfRcvdInstruments. A total of 90 paid with 100 prints
                // PAID 100 and CHANGE 10.
                invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "TOTAL", sLabelFont, _RestuOrder.GrandTotal, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);

                // Paid and Prev and Current Balance
                if (!string.IsNullOrWhiteSpace(_RestuOrder.InvoiceNumber))
                {
                    //cash sale has change. here, paid is added as total(received instruments) not paidSettled
                    if (_RestuOrder.ChangeReturnedAsCash == 0.0M)
                        invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "PAID", sLabelFont, _RestuOrder.PaidSettled, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                    else
                        invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "PAID", sLabelFont, _RestuOrder.TotalOfRcvdInstruments, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);

                    // Unpaid and change rows each appear only when their amount is above zero.
                    if (_RestuOrder.UnpaidUnsettled > 0.0M)
                        invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "UNPAID", sLabelFont, _RestuOrder.UnpaidUnsettled, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);

                    if (_RestuOrder.ChangeReturnedAsCash > 0.0M)
                        invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "CHANGE", sLabelFont, _RestuOrder.ChangeReturnedAsCash, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);

                    // Account Balances
                    if (CRuntimeSettings.ShowCustomerBalanceOnRestuInvoice && !_ShowTipOrGratuity && string.Compare(_RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                    {
                        // The statement is fetched fresh, and CustomerBalance is set to Credits
                        // minus Debits. Credits 500 and debits 650 give -150. This writes into the
                        // order object passed in, so the caller sees the changed balance. A null
                        // statement leaves the order's existing value.
                        VMAccountStatement accountStatement = null;
                        CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { _RestuOrder.AccountIdFK }, ref accountStatement);
                        if (accountStatement != null)
                            _RestuOrder.CustomerBalance = accountStatement.Credits - accountStatement.Debits;

                        // Math.Round uses banker's rounding by default, so with 2 digits 2.345
                        // becomes 2.34. Rounding happens before the zero test, so a leftover of
                        // 0.004 counts as zero and hides both balance rows.
                        _RestuOrder.CustomerBalancePrev = Math.Round(_RestuOrder.CustomerBalancePrev, CLocale.DigitsAfterDecimalInAmount);
                        _RestuOrder.CustomerBalance = Math.Round(_RestuOrder.CustomerBalance, CLocale.DigitsAfterDecimalInAmount);

                        if (_RestuOrder.CustomerBalancePrev != 0.0M || _RestuOrder.CustomerBalance != 0.0M)
                        {
                            invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "lblCustomerPreviousBalance", sLabelFont, _RestuOrder.CustomerBalancePrev, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                            invoiceSummary.AddRowToInvoiceSummaryTable(summaryRowMinHeight, "lblCustomerCurrentBalance", sLabelFont, _RestuOrder.CustomerBalance, sValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices);
                        }
                    }
                }

                // Tax Summary
                TableObject taxSummary = report.FindObject("tblTaxSummary") as TableObject;
                // Row 1 of the tax table is a sizing row whose font and height are read before
                // removal. Row 0 is the column header that stays only when slabs are printed.
                sValueFont = ((TextObject)taxSummary.Rows[1][0]).Font;
                summaryRowMinHeight = taxSummary.Rows[1].Height;
                taxSummary.Rows.RemoveAt(1); // This is the empty row. It is for sizing.
                // With slabs off the dictionary was never filled, so Count is 0 and this branch
                // runs too. The header is then removed and the tax table prints empty.
                if (!CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices || TaxSlabSummaries.Count == 0 || _ShowTipOrGratuity == true)
                {
                    taxSummary.Rows.RemoveAt(0); // Remove the header from the table since the child taxes are being removed
                }
                else
                {
                    report.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    report.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    report.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    report.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                    // Written this way to accomodate future updates without heavy rework
                    foreach (var taxSlab in TaxSlabSummaries)
                    {
                        // One row is added per slab in key order, with the 0 % slab first. Each
                        // row carries four bordered cells: name, before-tax, tax and total.
                        TableRow tableRowSummary = new TableRow()
                        {
                            Height = summaryRowMinHeight, // to keep tax table row height same as on the left invoice summary table.
                        };

                        TableCell tableCellTaxName = new TableCell() { Text = taxSlab.Value.TaxName, Font = sValueFont, Padding = new Padding(2), Border = new Border() { Lines = BorderLines.All } };

                        TableCell tableCellBefTax = new TableCell() { Text = CFormatHelper.FormatNumber(taxSlab.Value.BeforeTax, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, Padding = new Padding(2), Border = new Border() { Lines = BorderLines.All }, HorzAlign = HorzAlign.Right };
                        TableCell tableCellItemTax = new TableCell() { Text = CFormatHelper.FormatNumber(taxSlab.Value.Tax, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, Padding = new Padding(2), Border = new Border() { Lines = BorderLines.All }, HorzAlign = HorzAlign.Right };
                        TableCell tableCellItemTotal = null;

                        // Only the total column gets the currency symbol prefix. The before-tax
                        // and tax columns show bare formatted numbers.
                        if (CRuntimeSettings.ShowCurrencySymbolOnRestuInvoices)
                            tableCellItemTotal = new TableCell() { Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.FormatNumber(taxSlab.Value.Total, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, Padding = new Padding(2), Border = new Border() { Lines = BorderLines.All }, HorzAlign = HorzAlign.Right };
                        else
                            tableCellItemTotal = new TableCell() { Text = CFormatHelper.FormatNumber(taxSlab.Value.Total, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, Padding = new Padding(2), Border = new Border() { Lines = BorderLines.All }, HorzAlign = HorzAlign.Right };

                        tableRowSummary.AddChild(tableCellTaxName);
                        tableRowSummary.AddChild(tableCellBefTax);
                        tableRowSummary.AddChild(tableCellItemTax);
                        tableRowSummary.AddChild(tableCellItemTotal);

                        taxSummary.Rows.Add(tableRowSummary);

                    }
                }

                // Payment Details
                TableObject paymentModes = report.FindObject("tblForeignCurrencies") as TableObject;
                // The payment table is optional in the template. Its row 0 is another sizing row
                // whose font and height are reused for every payment row.
                if (paymentModes != null)
                {
                    sValueFont = ((TextObject)paymentModes.Rows[0][0]).Font;
                    summaryRowMinHeight = paymentModes.Rows[0].Height;
                    paymentModes.Rows.RemoveAt(0); // This is the empty row. It is for sizing.

                    // Tip/gratuity receipts list no payment breakdown at all.
                    if (!_ShowTipOrGratuity)
                    {
                        // With both settings on, payment-mode rows come first, then a blank spacer
                        // row, then one row per foreign-currency payment.
                        if (CRuntimeSettings.ShowMultiplePaymentDetailsOnRestuInvoices && CRuntimeSettings.ShowForeignCurrenciesOnRestuInvoices)
                        {
                            // A single payment adds no mode rows, since only more than one entry
                            // produces a breakdown.
                            if (_RestuOrder.PaymentInfoList?.Count > 1)
                            {
                                for (int count = 0; count < _RestuOrder.PaymentInfoList.Count; count++)
                                {
                                    TableRow tableRowSummary = new TableRow()
                                    {
                                        Height = summaryRowMinHeight, // to keep tax table row height same as on the left invoice summary table.
                                    };

                                    TableCell tableCellValue = new TableCell() { Text = GetFormattedLabel(_RestuOrder.PaymentInfoList[count].PaymentModeName, CLocale.RightToLeft), Font = sValueFont, HorzAlign = HorzAlign.Right };
                                    TableCell tableCellPayMode = new TableCell() { Text = CFormatHelper.FormatNumber(_RestuOrder.PaymentInfoList[count].SettledAmount, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, HorzAlign = HorzAlign.Right };
                                    tableRowSummary.AddChild(tableCellValue);
                                    tableRowSummary.AddChild(tableCellPayMode);

                                    paymentModes.Rows.Add(tableRowSummary);
                                }
                            }

                            if (_RestuOrder.PaymentInfoFXList?.Count > 0)
                            {
                                // The spacer row spans both columns and is added only when mode
                                // rows already exist, so a lone foreign-currency list starts at
                                // the top.
                                if (paymentModes.Rows.Count > 0)
                                {
                                    // Empty row
                                    TableRow tableRowSummary = new TableRow()
                                    {
                                        Height = summaryRowMinHeight, // to keep tax table row height same as on the left invoice summary table.
                                    };

                                    TableCell tableCellCurrency = new TableCell() { Text = "", ColSpan = 2 };

                                    tableRowSummary.AddChild(tableCellCurrency);

                                    paymentModes.Rows.Add(tableRowSummary);
                                }

                                for (int count = 0; count < _RestuOrder.PaymentInfoFXList.Count; count++)
                                {
                                    TableRow tableRowSummary = new TableRow()
                                    {
                                        Height = summaryRowMinHeight,
                                        AutoSize = true,
                                    };

                                    // Each foreign-currency line reads: symbol, ": ", settled
                                    // amount via plain ToString, "@", a rate formatted to amount
                                    // digits, then the local symbol and the exchanged amount.
                                    // AutoSize and CanGrow let long lines wrap to extra height.
                                    TableCell tableCellCurrency = new TableCell() { CanGrow = true, Text = _RestuOrder.PaymentInfoFXList[count].CurrencySymbol + ": " + _RestuOrder.PaymentInfoFXList[count].SettledAmount.ToString() + "@" + CFormatHelper.FormatNumber(_RestuOrder.PaymentInfoFXList[0].ExchangeRate, CLocale.DigitsAfterDecimalInAmount) + " " + CRuntimeSettings.CurrencySymbol + ": " + CFormatHelper.FormatNumber(_RestuOrder.PaymentInfoFXList[count].ExchangedAmount, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, HorzAlign = HorzAlign.Right, ColSpan = 2 };

                                    tableRowSummary.AddChild(tableCellCurrency);

                                    paymentModes.Rows.Add(tableRowSummary);

                                }
                            }
                        }
                        else if (CRuntimeSettings.ShowMultiplePaymentDetailsOnRestuInvoices)
                        {
                            // Same mode breakdown as above, without any foreign-currency rows.
                            if (_RestuOrder.PaymentInfoList?.Count > 1)
                            {
                                for (int count = 0; count < _RestuOrder.PaymentInfoList.Count; count++)
                                {
                                    TableRow tableRowSummary = new TableRow()
                                    {
                                        Height = summaryRowMinHeight, // to keep tax table row height same as on the left invoice summary table.
                                    };

                                    TableCell tableCellValue = new TableCell() { Text = GetFormattedLabel(_RestuOrder.PaymentInfoList[count].PaymentModeName, CLocale.RightToLeft), Font = sValueFont, HorzAlign = HorzAlign.Right };
                                    TableCell tableCellPayMode = new TableCell() { Text = CFormatHelper.FormatNumber(_RestuOrder.PaymentInfoList[count].SettledAmount, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, HorzAlign = HorzAlign.Right };
                                    tableRowSummary.AddChild(tableCellValue);
                                    tableRowSummary.AddChild(tableCellPayMode);

                                    paymentModes.Rows.Add(tableRowSummary);
                                }
                            }
                        }
                        else if (CRuntimeSettings.ShowForeignCurrenciesOnRestuInvoices)
                        {
                            // Foreign-currency rows only, with no spacer because no mode rows come
                            // before them.
                            if (_RestuOrder.PaymentInfoFXList?.Count > 0)
                            {
                                for (int count = 0; count < _RestuOrder.PaymentInfoFXList.Count; count++)
                                {
                                    TableRow tableRowSummary = new TableRow()
                                    {
                                        Height = summaryRowMinHeight,
                                        AutoSize = true
                                    };

                                    TableCell tableCellCurrency = new TableCell() { CanGrow = true, Text = _RestuOrder.PaymentInfoFXList[count].CurrencySymbol + ": " + _RestuOrder.PaymentInfoFXList[count].SettledAmount.ToString() + "@" + CFormatHelper.FormatNumber(_RestuOrder.PaymentInfoFXList[0].ExchangeRate, CLocale.DigitsAfterDecimalInAmount) + " " + CRuntimeSettings.CurrencySymbol + ": " + CFormatHelper.FormatNumber(_RestuOrder.PaymentInfoFXList[count].ExchangedAmount, CLocale.DigitsAfterDecimalInAmount), Font = sValueFont, HorzAlign = HorzAlign.Right, ColSpan = 2 };

                                    tableRowSummary.AddChild(tableCellCurrency);

                                    paymentModes.Rows.Add(tableRowSummary);
                                }
                            }
                        }
                    }
                }

                // Support for set/adding to line up the comments and greetings 

                if (_ShowTipOrGratuity)
                {
                    // Tip mode fills both labels with text followed by underscore runs. Otherwise
                    // both text objects are suppressed.
                    report.SetParameterValue("lblBillTip", "Tip/Gratuity _ _ _ _ _ _ _ _ _ _ _ _ _");
                    report.SetParameterValue("lblBillNotes", "Total _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _");
                }
                else
                {
                    report.SuppressTextObjectEx("lblBillTip");
                    report.SuppressTextObjectEx("lblBillNotes");

                }

                // Comments are hidden when the setting is off, the comment is blank, or terms are
                // suppressed for a temporary bill.
                if (!CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice || String.IsNullOrWhiteSpace(_RestuOrder.Comments) || _SuppressTerms)
                {
                    report.SuppressTextObjectEx("valComments");
                }
                else
                {
                    report.SetParameterValue("valComments", _RestuOrder.Comments);
                }

                // Greetings and terms come from client globals and are both hidden on a temporary
                // bill.
                if (String.IsNullOrWhiteSpace(CClientGlobal.RESTU_ORDER_GREETINGS) || _SuppressTerms)
                {
                    report.SuppressTextObjectEx("valGreetings");
                }
                else
                {
                    report.SetParameterValue("valGreetings", CClientGlobal.RESTU_ORDER_GREETINGS);
                }

                if (String.IsNullOrWhiteSpace(CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS) || _SuppressTerms)
                {
                    report.SuppressTextObjectEx("valTerms");
                }
                else
                {
                    report.SetParameterValue("valTerms", CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS);
                }

                // With no invoice number, or in tip mode, both parameters get a fixed string of
                // zeros. Otherwise both get the invoice number, and the branches below may then
                // replace the QR value.
                if (String.IsNullOrWhiteSpace(_RestuOrder.InvoiceNumber) || _ShowTipOrGratuity == true)
                {
                    report.SetParameterValue("valInvoiceNumber", "0000000000000");
                    report.SetParameterValue("valQRCode", "0000000000000");
                }
                else
                {
                    report.SetParameterValue("valInvoiceNumber", _RestuOrder.InvoiceNumber);
                    report.SetParameterValue("valQRCode", _RestuOrder.InvoiceNumber);
                }

                // The first matching branch wins, in this order: tip mode, PRAL, QR off, Saudi QR,
                // generic QR. With PRAL enabled, the QR gets the external invoice number even when
                // the QR setting is off, and the check at the end keeps it visible.
                if (_ShowTipOrGratuity)
                {
                    report.SuppressTextObjectEx("txtValInvoiceNumber");
                    report.SuppressTextObjectEx("valExternalInvoiceNumber");
                    report.SuppressObject("barcodeValInvoiceNumber", new string[] { "valQRCode" }, new string[] { "ReportSummary1" }, null);
                    report.SuppressObject("valQRCode", null, new string[] { "ReportSummary1" }, null);
                }
                else if (CIntegrationManager.INSTANCE.PRAL?.Enabled == true)
                {
                    report.SetParameterValue("valExternalInvoiceNumber", GetFormattedTranslatedLabel("EXTERNAL_INVOICE_NUMBER", CLocale.RightToLeft, CLocale.GetTextByName("EXTERNAL_INVOICE_NUMBER"), _RestuOrder.ExternalInvoiceNumber));
                    report.SetParameterValue("valQRCode", _RestuOrder.ExternalInvoiceNumber);
                }
                else if (false == CRuntimeSettings.ShowQRCodeOnRestuInvoice)
                {
                    report.SuppressTextObjectEx("valExternalInvoiceNumber");
                }
                else if (CRuntimeSettings.ShowQRCodeOnRestuInvoice && Country.IsCountry("SA") == true)
                {
                    // The heading becomes "Invoice#: " plus the number, replacing the earlier
                    // heading. The barcode and external-number objects are suppressed, and the QR
                    // content comes from Country.GenerateQRCode for this order.
                    report.SetParameterValue("lblHeading", "Invoice#: " + _RestuOrder.InvoiceNumber);

                    report.SuppressTextObjectEx("barcodeValInvoiceNumber");
                    report.SuppressTextObjectEx("valExternalInvoiceNumber");

                    report.SetParameterValue("valQRCode", Country.GenerateQRCode(_RestuOrder));
                }
                else if (CRuntimeSettings.ShowQRCodeOnRestuInvoice)
                {
                    report.SuppressTextObjectEx("valExternalInvoiceNumber");

                    // A blank configured value leaves the QR holding the invoice number set just
                    // above.
                    if (!String.IsNullOrWhiteSpace(CRuntimeSettings.RestuInvoiceQRCodeValue))
                    {
                        report.SetParameterValue("valQRCode", CRuntimeSettings.RestuInvoiceQRCodeValue);
                    }
                }

                // This check runs regardless of the chain above. With reference numbers enabled it
                // hides the text number, the barcode and the external number.
                if (CRuntimeSettings.SaleOrderReferenceNumberEnabled)
                {
                    report.SuppressTextObjectEx("txtValInvoiceNumber");
                    report.SuppressTextObjectEx("barcodeValInvoiceNumber");
                    report.SuppressTextObjectEx("valExternalInvoiceNumber");
                }

                // Runs regardless of the chain as well. Showing the barcode hides the text invoice
                // number; otherwise the barcode is suppressed, passing valQRCode alongside it
                // within ReportSummary1.
                if (CRuntimeSettings.ShowBarcodeOnRestuInvoice)
                {
                    report.SuppressTextObjectEx("txtValInvoiceNumber");
                }
                else
                {
                    report.SuppressObject("barcodeValInvoiceNumber", new string[] { "valQRCode" }, new string[] { "ReportSummary1" }, null);

                }

                // The QR object is removed when the setting is off, unless PRAL is enabled, which
                // matches the PRAL branch that filled it.
                if (!CRuntimeSettings.ShowQRCodeOnRestuInvoice)
                {
                    if (CIntegrationManager.INSTANCE.PRAL?.Enabled != true)
                        report.SuppressObject("valQRCode", null, new string[] { "ReportSummary1" }, null);
                }

            }
            else
            {
                //Tip

                if (_ShowTipOrGratuity)
                {
                    // This branch serves templates without a summary table. Each element is a
                    // named object, hidden through SuppressObject with the object names
                    // GetNextObjectArray returns for it from InvoiceSummaryObjects.
                    report.SetParameterValue("lblBillTip", "Tip/Gratuity _ _ _ _ _ _ _ _ _ _ _ _ _");
                    report.SetParameterValue("lblBillNotes", "Total _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _");
                }
                else
                {
                    // Outside tip mode, both tip labels are suppressed inside ReportSummary1.
                    report.SuppressObject("lblBillTip", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "lblBillTip", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    report.SuppressObject("lblBillNotes", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "lblBillNotes", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }

                //Show/Hide Tax Summary
                if (!CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices || TaxSlabSummaries.Count == 0 || _ShowTipOrGratuity == true)

                {
                    // The header label and all three slab slots are suppressed. Each call passes
                    // its linked object names from InvoiceSummaryLinkedObjects as the final
                    // argument.
                    report.SuppressObject("lblTaxName", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "lblTaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTaxName"]);
                    report.SuppressObject("R1TaxName", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "R1TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R1TaxName"]);
                    report.SuppressObject("R2TaxName", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "R2TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                    report.SuppressObject("R3TaxName", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "R3TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                }
                else
                {
                    // Labeling of tax slab tables' columns
                    report.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    report.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    report.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    report.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));


                    // Slabs fill the fixed slots by position: R1 gets position 0, the 0 % slab,
                    // then R2 and R3. Any slab beyond the third has no slot and is not printed in
                    // this layout.
                    var hierarchies = TaxSlabSummaries.Keys.ToList();
                    report.SetParameterValue("R1TaxName", TaxSlabSummaries[hierarchies[0]].TaxName);
                    report.SetParameterValue("R1BefTax", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[0]].BeforeTax, CLocale.DigitsAfterDecimalInAmount));
                    report.SetParameterValue("R1ItemTax", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[0]].Tax, CLocale.DigitsAfterDecimalInAmount));
                    report.SetParameterValue("R1ItemTotal", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[0]].Total, CLocale.DigitsAfterDecimalInAmount));

                    // R2 is filled when at least two slabs exist, otherwise its objects are
                    // suppressed. The same rule applies to R3 with three slabs.
                    if (TaxSlabSummaries.Count > 1) // 1 tax is 0.0 tax: This is for 2 tax slabs with values.
                    {
                        report.SetParameterValue("R2TaxName", TaxSlabSummaries[hierarchies[1]].TaxName);
                        report.SetParameterValue("R2BefTax", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[1]].BeforeTax, CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R2ItemTax", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[1]].Tax, CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R2ItemTotal", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[1]].Total, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        report.SuppressObject("R2TaxName", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "R2TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                    }

                    if (TaxSlabSummaries.Count > 2) // 1 tax is 0.0 tax: This is for 3 tax slabs with values.
                    {
                        report.SetParameterValue("R3TaxName", TaxSlabSummaries[hierarchies[2]].TaxName);
                        report.SetParameterValue("R3BefTax", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[2]].BeforeTax, CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R3ItemTax", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[2]].Tax, CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R3ItemTotal", CFormatHelper.FormatNumber(TaxSlabSummaries[hierarchies[2]].Total, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        report.SuppressObject("R3TaxName", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "R3TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                    }
                }
                // Comments and Greetings 

                if (!CRuntimeSettings.ShowInvoiceCommentsOnRestuInvoice || String.IsNullOrWhiteSpace(_RestuOrder.Comments) || _ShowTipOrGratuity == true)
                {
                    // Comments are hidden here also in tip mode. This differs from the table
                    // layout, where the temporary-bill flag hides them instead.
                    report.SuppressObject("lblComments", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "lblComments", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    report.SuppressObject("valInvoiceComments", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "valInvoiceComments", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }
                else
                {
                    // The label text comes from GetFormattedTranslatedLabel with the right-to-left
                    // flag, and the comment value is set separately.
                    report.SetParameterValue("lblComments", GetFormattedTranslatedLabel("lblComments", CLocale.RightToLeft, ""));
                    report.SetParameterValue("valInvoiceComments", _RestuOrder.Comments);

                }

                // Greetings and terms follow the same rule as in the table layout: blank text or a
                // temporary bill suppresses them.
                if (String.IsNullOrWhiteSpace(CClientGlobal.RESTU_ORDER_GREETINGS) || _SuppressTerms)
                {
                    report.SuppressObject("valGreetings", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "valGreetings", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }
                else
                {
                    report.SetParameterValue("valGreetings", CClientGlobal.RESTU_ORDER_GREETINGS);
                }

                if (String.IsNullOrWhiteSpace(CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS) || _SuppressTerms)
                {
                    report.SuppressObject("valTerms", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "valTerms", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }
                else
                {
                    report.SetParameterValue("valTerms", CClientGlobal.RESTU_ORDER_TERMS_AND_CONDITIONS);
                }

                // A string of zeros fills both values when there is no invoice number or in tip
                // mode; otherwise both get the invoice number.
                if (String.IsNullOrWhiteSpace(_RestuOrder.InvoiceNumber) || _ShowTipOrGratuity == true)
                {
                    report.SetParameterValue("valInvoiceNumber", "0000000000000");
                    report.SetParameterValue("valQRCode", "0000000000000");
                }
                else
                {
                    report.SetParameterValue("valInvoiceNumber", _RestuOrder.InvoiceNumber);
                    report.SetParameterValue("valQRCode", _RestuOrder.InvoiceNumber);
                }

                // Tip mode hides both the text and the barcode number. Otherwise the barcode
                // setting keeps one and suppresses the other.
                if (_ShowTipOrGratuity)
                {
                    report.SuppressObject("txtValInvoiceNumber", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "txtValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    report.SuppressObject("barcodeValInvoiceNumber", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "barcodeValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }
                else if (CRuntimeSettings.ShowBarcodeOnRestuInvoice)
                {
                    report.SuppressObject("txtValInvoiceNumber", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "txtValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }
                else
                {
                    report.SuppressObject("barcodeValInvoiceNumber", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "barcodeValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }

                // The QR is hidden when the setting is off or in tip mode. For Saudi Arabia the
                // invoice-number object is suppressed and the QR is generated from the order.
                // Otherwise a non-blank configured value replaces the invoice number. PRAL is not
                // consulted in this layout.
                if (!CRuntimeSettings.ShowQRCodeOnRestuInvoice || _ShowTipOrGratuity == true)
                {
                    report.SuppressObject("valQRCode", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "valQRCode", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                }
                else if (CRuntimeSettings.ShowQRCodeOnRestuInvoice && Country.IsCountry("SA") == true)
                {
                    report.SuppressObject("valInvoiceNumber", CAppExtensionMethods.GetNextObjectArray(InvoiceSummaryObjects, "valInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);

                    report.SetParameterValue("valQRCode", Country.GenerateQRCode(_RestuOrder));
                }
                else if (!String.IsNullOrWhiteSpace(CRuntimeSettings.RestuInvoiceQRCodeValue))
                {
                    report.SetParameterValue("valQRCode", CRuntimeSettings.RestuInvoiceQRCodeValue);
                }

            }

            // print or preview
            if (String.Compare(CAppConfig.RestaurantInvoicePrintOrPreview, "Print", true) == 0)
                report.PrintEx(CAppConfig.RestaurantInvoicePrinterName, CAppConfig.RestaurantInvoicePrintingPaperSize, CLocale.GetTextByName("INVOICE", "Invoice"), CAppConfig.RestaurantInvoiceUsePaperRoll, CAppConfig.RestaurantInvoicePrintNoOfCopies);
            else
                report.PreviewEx(CAppConfig.RestaurantInvoicePrinterName, CAppConfig.RestaurantInvoicePrintingPaperSize, CLocale.GetTextByName("INVOICE", "Invoice"), CAppConfig.RestaurantInvoiceUsePaperRoll, CAppConfig.RestaurantInvoicePrintNoOfCopies);

            //send email to customer
            //
            if (CLicenseInfo.INSTANCE.IsValid && CRuntimeSettings.EmailInvoice == true && string.Compare(_RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
            {
                // Runs after printing or previewing has returned. The task is not awaited, so the
                // method returns without waiting for the email. The account is fetched again on
                // the thread pool, and mail goes out only on Success with a non-null account and a
                // non-blank email address.
                Task.Run(() =>
                {
                    VMAccounts account = null;
                    enReturnCode retCode = CClientContext.Current.LinkedPOS.GetAccount(_RestuOrder.AccountIdFK, ref account);
                    if (retCode == enReturnCode.Success && account != null && !String.IsNullOrWhiteSpace(account.Email))
                    {
                        CHtmlHelper.EmailInvoice(_RestuOrder, new string[] { account.Email });
                    }
                });
            }
        }
    }
}
