/*
 * Builds a retail sale receipt from a sale order with FastReport and sends it to the configured
 * output. The sold items are first normalised, with summed tax and discount rates written back
 * onto each item, and copied into a one-table DataSet named SaleOrder; tax slab totals are
 * gathered at the same time when slab summaries are on. A template is then chosen by configured or
 * detected paper width, loaded from the Reports folder, and trimmed or extended according to
 * runtime settings, license values and order amounts. Templates with a tblInvoiceSummary table get
 * generated total rows, while others get fixed objects filled or suppressed. The result is printed
 * or previewed, optionally printed again, and emailed in the background.
 */
using FastReport;
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Text;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Renders the receipt for one order. A non-blank delivery address adds a delivery row and
        /// lets the order number row show. _PrintAsTemporary puts the order number into the heading
        /// and, in the fixed summary layout, hides both invoice number objects. Side effects reach
        /// beyond the receipt: item tax and discount rates, the order's customer balances and two
        /// shared runtime settings may be overwritten during the call.
        /// </summary>
        public static void PrintRetailSaleReceipt(VMSaleOrder _SaleOrder, string _DeliveryAddress = "", bool _PrintAsTemporary = false, IWin32Window _Owner = null)
        {
            // Output is switched off entirely when the configured mode is "None" in any letter
            // case; nothing is built, printed or emailed.
            if (string.Compare(CAppConfig.InvoicePrintOrPreview, "None", true) == 0)
                return;
            // Without an order or its id there is nothing to print, and the call returns silently
            // rather than throwing.
            if (_SaleOrder == null || string.IsNullOrWhiteSpace(_SaleOrder.SaleOrderIdPK))
                return;
            // The extra license values come from LicenseEx.lic in the process working directory,
            // read only while the shared m_LicenseEx dictionary is empty. A file that yields at
            // least one entry is therefore parsed once and reused by every later call, while a
            // file yielding no entries is read again on each call.
            if (m_LicenseEx.Count == 0 && File.Exists(Path.Combine(Environment.CurrentDirectory, "LicenseEx.lic")))
            {
                var _Contents = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "LicenseEx.lic"));
                if (_Contents != null && _Contents.Length > 0)
                {
                    foreach (var _Content in _Contents)
                    {
                        // Each line is split on '='. A line with no '=' or a blank key is skipped;
                        // for "Key=a=b" only "a" is stored, since text after a second '=' falls
                        // into later tokens. A repeated key keeps the value from its last line
                        // because the indexer overwrites.
                        var _Tokens = _Content.Split('=');
                        if (_Tokens != null && _Tokens.Length > 1 && !string.IsNullOrWhiteSpace(_Tokens[0]))
                            m_LicenseEx[_Tokens[0]] = _Tokens[1];
                    }
                }
            }

            // Holds the code printed before an item name; it is recomputed for every row while
            // ShowItemCodeOnInvoice is on.
            var _ItemCode = "";

            // Slab summaries are keyed by insertion count (0, 1, 2, ...), so the SortedList keeps
            // them in the order added: the "0 %" slab first, then the cached tax definitions, then
            // any slabs added while items are assigned.
            var _TaxSlabs = new SortedList<int, CTaxSlabSummary>();
            // PREPARE DATA SOURCE FOR REPORT
            var _DataTableSaleOrder = new System.Data.DataTable("SaleOrder");
            {
                _DataTableSaleOrder.TableName = "SaleOrder";
                // Column names must match the fields the templates reference as
                // [SaleOrder.<name>], as the ItemTax expression set further down does; renaming
                // one here leaves the matching template cell without data.
                _DataTableSaleOrder.Columns.Add("SerialNumber");
                _DataTableSaleOrder.Columns.Add("ItemCode");
                _DataTableSaleOrder.Columns.Add("InternalItemCode");
                _DataTableSaleOrder.Columns.Add("InternationalItemCode");
                _DataTableSaleOrder.Columns.Add("ItemName");
                _DataTableSaleOrder.Columns.Add("ManufacturerName");
                // Money and quantity columns are typed decimal so template expressions such as
                // FormatNumber receive numbers; the text columns added without a type default to
                // string.
                _DataTableSaleOrder.Columns.Add("PricePerUnit", typeof(decimal));
                _DataTableSaleOrder.Columns.Add("PriceDiscountRate", typeof(decimal));
                _DataTableSaleOrder.Columns.Add("PriceTaxRate", typeof(decimal));
                _DataTableSaleOrder.Columns.Add("QuantitySold", typeof(decimal));
                _DataTableSaleOrder.Columns.Add("ItemDiscount", typeof(decimal));
                _DataTableSaleOrder.Columns.Add("ItemTax", typeof(decimal));
                _DataTableSaleOrder.Columns.Add("ItemTotal", typeof(decimal));
                _DataTableSaleOrder.AcceptChanges();

                _DataTableSaleOrder.TableName = "SaleOrder";
            }
            // The table is wrapped in a DataSet because the whole set is handed to the report's
            // RegisterData; rows added later land in this same table instance.
            var _Reports = new DataSet();
            {
                _Reports.Tables.Add(_DataTableSaleOrder);
                _Reports.AcceptChanges();
            }

            if (_SaleOrder.SoldItems != null)
            {
                // Items are sorted by SerialNumber so both the printed rows and the slab
                // assignment follow serial order, whatever order SoldItems holds them in.
                var _SaleOrderItems = _SaleOrder.SoldItems.OrderBy(si => si.SerialNumber).ToList();
                foreach (var _SaleOrderItem in _SaleOrderItems)
                {
                    if (_SaleOrderItem != null)
                    {
                        // The printed tax rate is rebuilt from the applied rules: only definitions
                        // whose TaxTypeIdFK is 0 are summed, so rules of 5 and 12 give 17 while a
                        // rule of another type adds nothing. The sum is written onto the item
                        // object, so the caller's order keeps it after the call; an item with no
                        // rules keeps its previous PriceTaxRate.
                        if (_SaleOrderItem.AppliedTaxRuleList?.Count > 0)
                        {
                            var _TaxDefinitionTaxAmount = 0.0M;
                            foreach (var _AppliedTaxRule in _SaleOrderItem?.AppliedTaxRuleList)
                            {
                                if (_AppliedTaxRule.TaxDefinition != null && _AppliedTaxRule.TaxDefinition.TaxTypeIdFK == 0)
                                {
                                    _TaxDefinitionTaxAmount += _AppliedTaxRule.TaxDefinition.TaxAmountOrPercent;
                                }
                            }
                            _SaleOrderItem.PriceTaxRate = _TaxDefinitionTaxAmount;
                        }
                    }

                    // The discount rate is rebuilt the same way from definitions whose
                    // DiscountTypeIdFK is 0, for example 10 and 2.5 giving 12.5, and is written
                    // back onto the item.
                    if (_SaleOrderItem?.AppliedDiscountRuleList.Count > 0)
                    {
                        var _DiscountDefinitionTaxAmount = 0.0M;
                        foreach (var _AppliedDiscountRule in _SaleOrderItem?.AppliedDiscountRuleList)
                        {
                            if (_AppliedDiscountRule.DiscountDefinition != null
                                && _AppliedDiscountRule.DiscountDefinition.DiscountTypeIdFK == 0)
                            {
                                _DiscountDefinitionTaxAmount += _AppliedDiscountRule.DiscountDefinition.DiscountAmountOrPercent;
                            }
                        }
                        _SaleOrderItem.PriceDiscountRate = _DiscountDefinitionTaxAmount;
                    }
                }

                // The slab list is seeded before any row is written: a fixed "0 %" slab plus one
                // slab per tax definition in the client cache, all at zero, so slabs that receive
                // no items still print with zero amounts.
                if (CRuntimeSettings.ShowTaxSlabsSummary)
                {
                    _TaxSlabs.Add(_TaxSlabs.Count, new CTaxSlabSummary() { Id = 0, TaxName = "0 %", BeforeTax = 0.0M, Tax = 0.0M, Total = 0.0M });
                    foreach (var t in CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations)
                        _TaxSlabs.Add(_TaxSlabs.Count, new CTaxSlabSummary() { Id = 0, TaxName = t.TaxDefinitionName, BeforeTax = 0.0M, Tax = 0.0M, Total = 0.0M });
                }

                // One DataRow per item in serial order; the template's data band repeats over
                // these rows.
                if (_SaleOrderItems != null && _SaleOrderItems.Count > 0)
                {
                    for (var _Index = 0; _Index < _SaleOrderItems.Count; _Index++)
                    {
                        var _DataRowSaleOrder = _DataTableSaleOrder.NewRow();
                        _DataRowSaleOrder["SerialNumber"] = _SaleOrderItems[_Index].SerialNumber;
                        // ITEM
                        _DataRowSaleOrder["ItemCode"] = _SaleOrderItems[_Index].Item.ItemCode;
                        _DataRowSaleOrder["InternalItemCode"] = _SaleOrderItems[_Index].Item.InternalItemCode;
                        _DataRowSaleOrder["InternationalItemCode"] = _SaleOrderItems[_Index].Item.InternationalItemCode;
                        _DataRowSaleOrder["ItemName"] = _SaleOrderItems[_Index].Item.ItemName;
                        // Additional info is appended in brackets, for example "Soap (Large)"; the
                        // code prefix below may replace this value again.
                        if (!string.IsNullOrWhiteSpace(_SaleOrderItems[_Index].ItemAdditionalInfo))
                            _DataRowSaleOrder["ItemName"] = $"{_SaleOrderItems[_Index].Item.ItemName} ({_SaleOrderItems[_Index].ItemAdditionalInfo})";
                        // With codes shown, InternationalItemCode is preferred, then
                        // InternalItemCode, then ItemCode. For example ItemCode A1 with
                        // international code 8901 gives "8901 - Soap (Large)". If all three codes
                        // are blank, the name set above stays unchanged.
                        if (CRuntimeSettings.ShowItemCodeOnInvoice)
                        {
                            _ItemCode = _SaleOrderItems[_Index].Item.ItemCode;
                            if (!string.IsNullOrWhiteSpace(_SaleOrderItems[_Index].Item.InternationalItemCode))
                                _ItemCode = _SaleOrderItems[_Index].Item.InternationalItemCode;
                            else if (!string.IsNullOrWhiteSpace(_SaleOrderItems[_Index].Item.InternalItemCode))
                                _ItemCode = _SaleOrderItems[_Index].Item.InternalItemCode;

                            if (!string.IsNullOrWhiteSpace(_ItemCode))
                            {
                                _DataRowSaleOrder["ItemName"] = $"{_ItemCode} - {_SaleOrderItems[_Index].Item.ItemName}";
                                if (!string.IsNullOrWhiteSpace(_SaleOrderItems[_Index].ItemAdditionalInfo))
                                    _DataRowSaleOrder["ItemName"] = $"{_ItemCode} - {_SaleOrderItems[_Index].Item.ItemName} ({_SaleOrderItems[_Index].ItemAdditionalInfo})";
                            }
                        }
                        _DataRowSaleOrder["ManufacturerName"] = _SaleOrderItems[_Index].Item.ManufacturerName;
                        // PAYMENT
                        _DataRowSaleOrder["PricePerUnit"] = _SaleOrderItems[_Index].EditedPricePerUnit;
                        _DataRowSaleOrder["PriceDiscountRate"] = _SaleOrderItems[_Index].PriceDiscountRate;
                        _DataRowSaleOrder["PriceTaxRate"] = _SaleOrderItems[_Index].PriceTaxRate;

                        // QUANTITY
                        _DataRowSaleOrder["QuantitySold"] = _SaleOrderItems[_Index].QuantitySold;
                        _DataRowSaleOrder["ItemDiscount"] = _SaleOrderItems[_Index].ItemTotalDiscount;
                        _DataRowSaleOrder["ItemTax"] = _SaleOrderItems[_Index].ItemTotalTax;
                        _DataRowSaleOrder["ItemTotal"] = _SaleOrderItems[_Index].ItemTotal;
                        _DataTableSaleOrder.Rows.Add(_DataRowSaleOrder);

                        // The key list is rebuilt for each item because the slab assignment below
                        // can add a slab for a tax definition not yet listed.
                        if (CRuntimeSettings.ShowTaxSlabsSummary)
                        {
                            var keys = _TaxSlabs.Keys.ToList();
                            // Items with a zero PriceTaxAmount go whole into the "0 %" slab. Every
                            // taxed item goes into the slab named after its first applied tax
                            // definition, or into the second slab when it carries none (as an
                            // order read back from the database does).
                            if (_SaleOrderItems[_Index].PriceTaxAmount == 0.0M)
                            {
                                // Worked numbers: two untaxed items of 50 and 30 leave the first
                                // slab at 80 before tax, 0 tax and 80 total.
                                _TaxSlabs[keys[0]].BeforeTax += _SaleOrderItems[_Index].ItemTotal;
                                _TaxSlabs[keys[0]].Tax = 0.0M;
                                _TaxSlabs[keys[0]].Total += _SaleOrderItems[_Index].ItemTotal;
                            }
                            else
                            {
                                // The name passed is that of the first rule carrying a
                                // TaxDefinition, or null when none does; the item's ItemTotal and
                                // ItemTotalTax are handed over as the amounts to add.
                                AddToTaxSlab(_TaxSlabs, _SaleOrderItems[_Index].AppliedTaxRuleList?.FirstOrDefault(r => r.TaxDefinition != null)?.TaxDefinition.TaxDefinitionName, _SaleOrderItems[_Index].ItemTotal, _SaleOrderItems[_Index].ItemTotalTax);
                            }
                        }
                    }
                    // Marks all added rows as unchanged before the table is registered with the
                    // report.
                    _DataTableSaleOrder.AcceptChanges();
                }
            }

            // The template name is SaleOrderReceipt plus a size suffix; an empty suffix selects
            // the plain SaleOrderReceipt template.
            var _ReceiptFileNamePrefix = "";
            var _ReceiptFileNameSuffix = "";
            // The report is disposed when this block ends; both outputs and the start of the email
            // task happen inside it, and the task captures only the order, not the report.
            using (var _Report = new FastReport.Report())
            {
                // A configured InvoicePrintingSize is used verbatim as the suffix; only when it is
                // blank is the configured paper on the invoice printer inspected.
                if (string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize))
                {
                    // AUTO DETECT AS NO VALUE SPECIFIED FROM SETTINGS
                    var _PrinterSettings = CPrinterHelper.GetPrinterSettings(CAppConfig.InvoicePrinterName);
                    if (_PrinterSettings != null)
                    {
                        CLoggingHelper.INSTANCE.Write($"Trying to get paper size for paper [{CAppConfig.InvoicePrintingPaperSize}]");
                        // The paper is looked up by its configured name on the invoice printer; a
                        // failed lookup is logged and leaves the suffix empty.
                        var _PaperSize = CPrinterHelper.GetPaperSizeByName(_PrinterSettings, CAppConfig.InvoicePrintingPaperSize);
                        if (_PaperSize != null)
                        {
                            CLoggingHelper.INSTANCE.Write($"Retrieved paper size having Width {_PaperSize.Width}");
                            // Width bands pick the template: 200 to 300 gives 3.0Inch, above 300
                            // up to 360 gives 3.5Inch, and above 360 up to 400 gives 4.0Inch. A
                            // width of 315 therefore selects SaleOrderReceipt3.5Inch, while a
                            // width below 200 or above 400 leaves the suffix empty.
                            if (_PaperSize.Width >= 200 && _PaperSize.Width <= 300)
                                _ReceiptFileNameSuffix = "3.0Inch";
                            else if (_PaperSize.Width > 300 && _PaperSize.Width <= 360)
                                _ReceiptFileNameSuffix = "3.5Inch";
                            else if (_PaperSize.Width > 360 && _PaperSize.Width <= 400)
                                _ReceiptFileNameSuffix = "4.0Inch";

                            CLoggingHelper.INSTANCE.Write($"Selected paper size is [{_ReceiptFileNameSuffix}]");
                        }
                        else
                        {
                            CLoggingHelper.INSTANCE.Write($"Failed to get paper size for paper [{CAppConfig.InvoicePrintingPaperSize}]. Full size paper will be used.");
                        }
                    }
                    // Also reached when the printer settings could not be read, which gives the
                    // suffix-less template.
                    _ReceiptFileNamePrefix = $"SaleOrderReceipt{_ReceiptFileNameSuffix}";
                }
                else
                {
                    _ReceiptFileNamePrefix = $"SaleOrderReceipt{CAppConfig.InvoicePrintingSize}";
                }
                string INVOICE_FILE_PATH = "";
                string INVOICE_CUSTOM_FILE_PATH = "";
                // Paths are relative to the process working directory, for example
                // .\Reports\SaleOrderReceipt3.0Inch.frx.
                INVOICE_FILE_PATH = $".\\Reports\\{_ReceiptFileNamePrefix}.frx";
                INVOICE_CUSTOM_FILE_PATH = $".\\Reports\\{_ReceiptFileNamePrefix}.customized.frx";
                // A .customized.frx beside the standard file takes precedence, so
                // SaleOrderReceipt3.0Inch.customized.frx is loaded instead of
                // SaleOrderReceipt3.0Inch.frx whenever it exists.
                if (File.Exists(INVOICE_CUSTOM_FILE_PATH))
                    _Report.Load(INVOICE_CUSTOM_FILE_PATH);
                else
                    _Report.Load(INVOICE_FILE_PATH);
                // Locale formats are passed as report parameters so template expressions such as
                // FormatNumber([SaleOrder.ItemTax],[DigitsAfterDecimalInAmount]) use the same
                // digit counts as the code.
                _Report.SetParameterValue("DateFormat", CLocale.DateFormat);
                _Report.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                _Report.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                _Report.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
                // Data is registered after the template is loaded, and every data source in the
                // dictionary is then enabled so the bands bound to SaleOrder can read the rows.
                _Report.RegisterData(_Reports);
                foreach (DataSourceBase _DataSource in _Report.Dictionary.DataSources)
                {
                    _DataSource.Enabled = true;
                }

                // CONFIGURE BUSINESS HEADER
                var _TableObjectInvoiceHeaders = _Report.FindObject("tblInvoiceHeaders") as TableObject;
                // The height of RowInvoiceNumber and the label and value fonts of RowEmpty are
                // captured first, because RowInvoiceNumber may be removed below and the generated
                // header rows reuse this styling.
                var _RowHeight = _TableObjectInvoiceHeaders.FindTableRow("RowInvoiceNumber").Height;
                var _InvoiceHeadersEmptyRow = _TableObjectInvoiceHeaders.FindTableRow("RowEmpty");
                var _Font = _InvoiceHeadersEmptyRow[0].Font;
                var _FontValue = _InvoiceHeadersEmptyRow[1].Font;
                // The logo row is dropped when logos are off, the license is invalid, or the
                // stored logo has fewer than 4 bytes; otherwise the Logo picture, if the template
                // has one, receives the license image.
                if (!CRuntimeSettings.ShowLogoOnInvoices || !CLicenseInfo.INSTANCE.IsValid
                    || CLicenseInfo.INSTANCE.Logo == null || CLicenseInfo.INSTANCE.Logo.Length < 4)
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowLogo");
                }
                else
                {
                    var _Picture = _Report.FindObject("Logo") as PictureObject;
                    if (_Picture != null)
                        _Picture.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Resources.logo_118x114);
                }
                // Values from the license file overwrite the shared runtime settings, so they stay
                // in effect for later receipts, and they feed the tax and additional-information
                // rows below.
                if (m_LicenseEx.ContainsKey("DisplayTaxInformation"))
                    CRuntimeSettings.DisplayTaxInformation = m_LicenseEx["DisplayTaxInformation"];
                if (m_LicenseEx.ContainsKey("AdditionalInformation"))
                    CRuntimeSettings.AdditionalInformation = m_LicenseEx["AdditionalInformation"];

                // Header texts are supplied as report parameters; the row removals that follow
                // decide which of them actually appear.
                _Report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                _Report.SetParameterValue("lblBusinessAddress", BusinessAddress);
                _Report.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));
                _Report.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformation);
                _Report.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformation);
                // The order number gets the localized ORDER word as a prefix, for example "Order#
                // : 42".
                _Report.SetParameterValue("valOrderNumber", $"{CLocale.GetTextByName("ORDER", "Order")}# : {_SaleOrder.OrderNumber}");
                _Report.SetParameterValue("valInvoiceNumber", _SaleOrder.InvoiceNumber ?? "");
                #region DELETE ROW | HEADER
                // Each optional header row is removed when its setting is off or its text is
                // blank, so no empty labelled line prints.
                if (!CRuntimeSettings.ShowBusinessNameOnInvoices || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowBusinessName");
                }
                if (!CRuntimeSettings.ShowBusinessAddressOnInvoices || string.IsNullOrWhiteSpace(BusinessAddress))
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowBusinessAddress");
                }
                // TELEPHONE NUMBERS
                if (CRuntimeSettings.ShowBusinessPhoneOnInvoices && CRuntimeSettings.ShowBusinessMobileOnInvoices
                    && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    // With both numbers enabled and present they are joined as "phone, mobile";
                    // otherwise the single enabled, non-blank number is used, and with neither the
                    // phone row is removed.
                    _Report.SetParameterValue("lblBusinessPhone", $"{CLicenseInfo.INSTANCE.Phone}, {CLicenseInfo.INSTANCE.Mobile}");
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                {
                    _Report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                }
                else if (CRuntimeSettings.ShowBusinessMobileOnInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    _Report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                }
                else
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowBusinessPhone");
                }
                // TAX INFORMATION
                if (!CRuntimeSettings.ShowTaxInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.DisplayTaxInformation))
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowTaxInformation");
                }
                // ADDITIONAL INFORMATION
                if (!CRuntimeSettings.ShowAdditionalInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.AdditionalInformation))
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowAdditionalInfo");
                }
                // TEMPORARY RECEIPT
                if (_PrintAsTemporary)
                {
                    // The heading cell text is replaced directly, so the lblHeading parameter set
                    // above no longer shows there on a temporary receipt.
                    _TableObjectInvoiceHeaders.FindTableRow("RowHeading")[0].Text = $"{CLocale.GetTextByName("ORDER", "Order")}# : {_SaleOrder.OrderNumber}";
                }
                // The order number row survives only on a delivery receipt for a numbered,
                // non-temporary order: order 42 with an address keeps it, while order 0 or a blank
                // address drops it.
                if (string.IsNullOrWhiteSpace(_DeliveryAddress) || _SaleOrder.OrderNumber <= 0 || _PrintAsTemporary)
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowOrderNumber");
                }
                // The top invoice number row needs both the setting and an invoice number.
                if (!CRuntimeSettings.ShowInvoiceNumberOnTop || string.IsNullOrWhiteSpace(_SaleOrder.InvoiceNumber))
                {
                    _TableObjectInvoiceHeaders.RemoveTableRow("RowInvoiceNumber");
                }
                // BILL HEADER
                _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "DATE_TIME", _Font, CFormatHelper.FormDateTime(CDT.GetDateTime(_SaleOrder.CreatedDate), CLocale.DateTimeFormat), _FontValue, CLocale.RightToLeft);
                // Bill header rows are added after all removals, using the captured height, label
                // font, value font and the locale's text direction. Date, cashier, payment mode
                // and customer rows are added on every receipt, while the rows after them depend
                // on settings or data.
                _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "CASHIER", _Font, _SaleOrder.CreatedByName, _FontValue, CLocale.RightToLeft);
                _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "PAYMENT", _Font, _SaleOrder.PaymentModeName, _FontValue, CLocale.RightToLeft);
                if (CRuntimeSettings.ShowCurrencyOnInvoices)
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "CURRENCY", _Font, CRuntimeSettings.CurrencyName, _FontValue, CLocale.RightToLeft);
                _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "CUSTOMER", _Font, _SaleOrder.AccountName, _FontValue, CLocale.RightToLeft);
                // Account number and address rows are skipped for the walk-in customer, compared
                // by account id ignoring case.
                if (CRuntimeSettings.ShowCustomerAccountOnInvoice && string.Compare(_SaleOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "ACCOUNT", _Font, _SaleOrder.AccountNumber, _FontValue, CLocale.RightToLeft);
                if (CRuntimeSettings.ShowCustomerAddressOnInvoice && string.Compare(_SaleOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    // Each non-blank part is appended followed by a comma, and parts after the
                    // first get a leading space; postal address "A", city "B" and country "C" give
                    // "A, B, C,". When every part is blank the row is not added.
                    var sb = new StringBuilder();
                    if (!string.IsNullOrWhiteSpace(_SaleOrder.PostalAddress))
                        sb.AppendFormat("{0},", _SaleOrder.PostalAddress);
                    if (!string.IsNullOrWhiteSpace(_SaleOrder.City))
                        sb.AppendFormat(" {0},", _SaleOrder.City);
                    if (!string.IsNullOrWhiteSpace(_SaleOrder.StateOrProvince))
                        sb.AppendFormat(" {0},", _SaleOrder.StateOrProvince);
                    if (!string.IsNullOrWhiteSpace(_SaleOrder.ZipCode))
                        sb.AppendFormat(" {0},", _SaleOrder.ZipCode);
                    if (!string.IsNullOrWhiteSpace(_SaleOrder.CountryName))
                        sb.AppendFormat(" {0},", _SaleOrder.CountryName);
                    if (sb.Length > 0)
                        _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "ADDRESS", _Font, sb.ToString(), _FontValue, CLocale.RightToLeft);
                    sb.Clear();
                    sb.Length = 0;
                    sb = null;
                }
                // Mobile and delivery address rows are added only when their text is non-blank.
                if (CRuntimeSettings.ShowCustomerMobileOnInvoice && !string.IsNullOrWhiteSpace(_SaleOrder.Mobile))
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "MOBILE", _Font, _SaleOrder.Mobile, _FontValue, CLocale.RightToLeft);

                if (!string.IsNullOrWhiteSpace(_DeliveryAddress))
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "DELIVERY_ADDRESS", _Font, _DeliveryAddress, _FontValue, CLocale.RightToLeft);

                // With the PRAL integration enabled, the POS id from its settings is printed; the
                // settings object is cast through object to CPRALSettings.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "POS_NO", _Font, ((CPRAL.CPRALSettings)(object)CIntegrationManager.INSTANCE.PRAL.Settings).POSID.ToString(), _FontValue, CLocale.RightToLeft);

                // The account is fetched to print the sales tax (STRN) and tax (NTN) numbers; only
                // a non-null account with a non-blank number adds a row.
                VMAccounts _Account = null;
                CClientContext.Current.LinkedPOS.GetAccount(_SaleOrder.AccountIdFK, ref _Account);
                if (_Account != null && !string.IsNullOrWhiteSpace(_Account.SaleTaxNumber))
                {
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "STRN", _Font, _Account.SaleTaxNumber, _FontValue, CLocale.RightToLeft);
                }
                if (_Account != null && !string.IsNullOrWhiteSpace(_Account.TINNumber))
                {
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "NTN", _Font, _Account.TINNumber, _FontValue, CLocale.RightToLeft);
                }
                // The order's reference number prints under the LPO# key when present.
                if (!string.IsNullOrWhiteSpace(_SaleOrder.ReferenceNumber))
                {
                    _TableObjectInvoiceHeaders.AddRowToInvoiceHeaderTable(_RowHeight, "LPO#", _Font, _SaleOrder.ReferenceNumber, _FontValue, CLocale.RightToLeft);
                }
                #endregion
                // Column captions for the item tables come from localized texts looked up by names
                // such as hdrSer#.
                _Report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                _Report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                _Report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                _Report.SetParameterValue("hdrManufacturerName", CLocale.GetTextByName("hdrManufacturerName", "Manufacturer"));
                _Report.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                _Report.SetParameterValue("hdrDiscountRate", CLocale.GetTextByName("hdrDiscPct", "Disc (%)"));
                _Report.SetParameterValue("hdrTaxRate", CLocale.GetTextByName("hdrTaxPct", "Tax (%)"));
                _Report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                _Report.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                _Report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                _Report.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));
                // Column handles are filled only by the layout branch that matches the loaded
                // template and stay null when the item tables are missing.
                var _Col1 = (TableColumn)null;
                var _Col2 = (TableColumn)null;
                var _Col3 = (TableColumn)null;
                var _Col4 = (TableColumn)null;
                var _Col5 = (TableColumn)null;
                var _Col6 = (TableColumn)null;
                var _Col7 = (TableColumn)null;
                // CONFIGURE BILL HEADER(TITLE)
                var _TableObjectInvoiceItemsColumns = _Report.FindObject("tblInvoiceItemsColumns") as TableObject;
                var _TableObjectInvoiceItemsValues = _Report.FindObject("tblInvoiceItemsValues") as TableObject;
                // Two tables must line up: tblInvoiceItemsColumns holds the captions and
                // tblInvoiceItemsValues the repeated item cells. Widths are changed on the caption
                // table and then copied column by column to the values table. The caption table's
                // row count, 1, 2 or 3, tells which template layout is loaded; any other count
                // leaves both tables untouched.
                if (_TableObjectInvoiceItemsColumns != null && _TableObjectInvoiceItemsValues != null)
                {
                    // Single-row layout with seven columns, in which the fifth and sixth columns
                    // are the ones hidden for item discount and item tax.
                    if (_TableObjectInvoiceItemsColumns.Rows.Count == 1)
                    {
                        _Col1 = _TableObjectInvoiceItemsColumns.Columns[0];
                        _Col2 = _TableObjectInvoiceItemsColumns.Columns[1];
                        _Col3 = _TableObjectInvoiceItemsColumns.Columns[2];
                        _Col4 = _TableObjectInvoiceItemsColumns.Columns[3];
                        _Col5 = _TableObjectInvoiceItemsColumns.Columns[4];
                        _Col6 = _TableObjectInvoiceItemsColumns.Columns[5];
                        _Col7 = _TableObjectInvoiceItemsColumns.Columns[6];
                        // A hidden column gets width 0 and its width is shared out so the table
                        // keeps its total width. With both hidden, spare = (col5 + col6) / 7,
                        // giving 4 parts to column 2 and 1 part each to columns 3, 4 and 7. For
                        // example, 70 + 70 gives a spare of 20, so column 2 gains 80 and the
                        // others 20 each, 140 in all.
                        if (!CRuntimeSettings.ShowItemDiscountOnInvoice && !CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // ITEM DISCOUNT AND ITEM TAX BOTH ARE DISABLED
                            var _Spare = (_Col5.Width + _Col6.Width) / 7;
                            _Col2.Width += (_Spare * 4);
                            _Col3.Width += (_Spare * 1);
                            _Col4.Width += (_Spare * 1);
                            _Col5.Width = 0;
                            _Col6.Width = 0;
                            _Col7.Width += (_Spare * 1);
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnInvoice)
                        {
                            // ITEM DISCOUNT IS DISABLED
                            var _Spare = _Col5.Width / 8;
                            // With only discount hidden, column 5 is cut into 8 parts: 4 go to
                            // column 2 and 1 each to columns 3, 4, 6 and 7, so a width of 80 hands
                            // out 40, 10, 10, 10 and 10.
                            _Col2.Width += (_Spare * 4);
                            _Col3.Width += (_Spare * 1);
                            _Col4.Width += (_Spare * 1);
                            _Col5.Width = 0;
                            _Col6.Width += (_Spare * 1);
                            _Col7.Width += (_Spare * 1);
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // ITEM TAX IS DISABLED
                            var _Spare = _Col6.Width / 8;
                            // With only tax hidden, the same 8-part split is made from column 6,
                            // and column 5 takes the share column 6 would have had.
                            _Col2.Width += (_Spare * 4);
                            _Col3.Width += (_Spare * 1);
                            _Col4.Width += (_Spare * 1);
                            _Col5.Width += (_Spare * 1);
                            _Col6.Width = 0;
                            _Col7.Width += (_Spare * 1);
                        }
                        // The values table must carry the same seven widths, otherwise item cells
                        // would not sit under their captions.
                        if (_Col1 != null)
                        {
                            var _ColBillValues1 = _TableObjectInvoiceItemsValues.Columns[0];
                            var _ColBillValues2 = _TableObjectInvoiceItemsValues.Columns[1];
                            var _ColBillValues3 = _TableObjectInvoiceItemsValues.Columns[2];
                            var _ColBillValues4 = _TableObjectInvoiceItemsValues.Columns[3];
                            var _ColBillValues5 = _TableObjectInvoiceItemsValues.Columns[4];
                            var _ColBillValues6 = _TableObjectInvoiceItemsValues.Columns[5];
                            var _ColBillValues7 = _TableObjectInvoiceItemsValues.Columns[6];
                            _ColBillValues1.Width = _Col1.Width;
                            _ColBillValues2.Width = _Col2.Width;
                            _ColBillValues3.Width = _Col3.Width;
                            _ColBillValues4.Width = _Col4.Width;
                            _ColBillValues5.Width = _Col5.Width;
                            _ColBillValues6.Width = _Col6.Width;
                            _ColBillValues7.Width = _Col7.Width;
                        }
                    }
                    else if (_TableObjectInvoiceItemsColumns.Rows.Count == 2)
                    {
                        // Two-row layout, in which columns 4 and 5 are the ones hidden; columns 1,
                        // 6 and 7 keep their widths.
                        _Col1 = _TableObjectInvoiceItemsColumns.Columns[0];
                        _Col2 = _TableObjectInvoiceItemsColumns.Columns[1];
                        _Col3 = _TableObjectInvoiceItemsColumns.Columns[2];
                        _Col4 = _TableObjectInvoiceItemsColumns.Columns[3];
                        _Col5 = _TableObjectInvoiceItemsColumns.Columns[4];
                        _Col6 = _TableObjectInvoiceItemsColumns.Columns[5];
                        _Col7 = _TableObjectInvoiceItemsColumns.Columns[6];
                        // With both hidden, spare = (col4 + col5) / 5, giving 4 parts to column 2
                        // and 1 part to column 3. For example, 60 + 40 gives a spare of 20, so
                        // column 2 gains 80 and column 3 gains 20.
                        if (!CRuntimeSettings.ShowItemDiscountOnInvoice && !CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // ITEM DISCOUNT AND ITEM TAX BOTH ARE DISABLED
                            var _Spare = (_Col4.Width + _Col5.Width) / 5;
                            _Col2.Width += (_Spare * 4);
                            _Col3.Width += (_Spare * 1);
                            _Col4.Width = 0;
                            _Col5.Width = 0;
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnInvoice)
                        {
                            // ITEM DISCOUNT IS DISABLED
                            var _Spare = _Col4.Width / 6;
                            // With only discount hidden, column 4 is split into 6 parts: 4 go to
                            // column 2 and 1 each to columns 3 and 5, so a width of 60 gives 40,
                            // 10 and 10.
                            _Col2.Width += (_Spare * 4);
                            _Col3.Width += (_Spare * 1);
                            _Col4.Width = 0;
                            _Col5.Width += (_Spare * 1);
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // ITEM TAX IS DISABLED
                            var _Spare = _Col5.Width / 6;
                            // With only tax hidden, column 5 is split into 6 parts: 4 go to column
                            // 2 and 1 each to columns 3 and 4.
                            _Col2.Width += (_Spare * 4);
                            _Col3.Width += (_Spare * 1);
                            _Col4.Width += (_Spare * 1);
                            _Col5.Width = 0;
                        }
                        // Widths are copied to the values table exactly as in the single-row
                        // layout.
                        if (_Col2 != null)
                        {
                            var _ColBillValues1 = (TableColumn)null;
                            var _ColBillValues2 = (TableColumn)null;
                            var _ColBillValues3 = (TableColumn)null;
                            var _ColBillValues4 = (TableColumn)null;
                            var _ColBillValues5 = (TableColumn)null;
                            var _ColBillValues6 = (TableColumn)null;
                            var _ColBillValues7 = (TableColumn)null;
                            _ColBillValues1 = _TableObjectInvoiceItemsValues.Columns[0];
                            _ColBillValues2 = _TableObjectInvoiceItemsValues.Columns[1];
                            _ColBillValues3 = _TableObjectInvoiceItemsValues.Columns[2];
                            _ColBillValues4 = _TableObjectInvoiceItemsValues.Columns[3];
                            _ColBillValues5 = _TableObjectInvoiceItemsValues.Columns[4];
                            _ColBillValues6 = _TableObjectInvoiceItemsValues.Columns[5];
                            _ColBillValues7 = _TableObjectInvoiceItemsValues.Columns[6];
                            _ColBillValues1.Width = _Col1.Width;
                            _ColBillValues2.Width = _Col2.Width;
                            _ColBillValues3.Width = _Col3.Width;
                            _ColBillValues4.Width = _Col4.Width;
                            _ColBillValues5.Width = _Col5.Width;
                            _ColBillValues6.Width = _Col6.Width;
                            _ColBillValues7.Width = _Col7.Width;
                        }
                    }
                    else if (_TableObjectInvoiceItemsColumns.Rows.Count == 3)
                    {
                        // Three-row layout: discount and tax sit in the second row (index 1) of
                        // both tables, so they are hidden by removing or merging cells rather than
                        // by changing widths.
                        _Col1 = _TableObjectInvoiceItemsColumns.Columns[0];
                        _Col2 = _TableObjectInvoiceItemsColumns.Columns[1];
                        _Col3 = _TableObjectInvoiceItemsColumns.Columns[2];
                        _Col4 = _TableObjectInvoiceItemsColumns.Columns[3];
                        // With both hidden, row 1 is removed from both tables together so caption
                        // and value rows stay paired.
                        if (!CRuntimeSettings.ShowItemDiscountOnInvoice && !CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // ITEM DISCOUNT AND ITEM TAX BOTH ARE DISABLED
                            _TableObjectInvoiceItemsColumns.Rows.RemoveAt(1);
                            _TableObjectInvoiceItemsValues.Rows.RemoveAt(1);
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnInvoice)
                        {
                            // ITEM DISCOUNT IS DISABLED
                            _TableObjectInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
                            // With only discount hidden, the first cell of row 1 spans four
                            // columns and is rebound to the tax caption and the formatted ItemTax
                            // field, so the merged cell shows tax; the other cells are reset to
                            // span 1. The same change is made in both tables.
                            _TableObjectInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
                            _TableObjectInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
                            _TableObjectInvoiceItemsColumns.Rows[1][3].ColSpan = 1;
                            _TableObjectInvoiceItemsColumns.Rows[1][0].Text = "[hdrTax]";

                            _TableObjectInvoiceItemsValues.Rows[1][0].ColSpan = 4;
                            _TableObjectInvoiceItemsValues.Rows[1][1].ColSpan = 1;
                            _TableObjectInvoiceItemsValues.Rows[1][2].ColSpan = 1;
                            _TableObjectInvoiceItemsValues.Rows[1][3].ColSpan = 1;
                            _TableObjectInvoiceItemsValues.Rows[1][0].Text = "[FormatNumber([SaleOrder.ItemTax],[DigitsAfterDecimalInAmount])]";
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // ITEM TAX IS DISABLED
                            _TableObjectInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
                            // With only tax hidden, the first cell is widened to span four columns
                            // in both tables and keeps its own text.
                            _TableObjectInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
                            _TableObjectInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
                            _TableObjectInvoiceItemsColumns.Rows[1][3].ColSpan = 1;

                            _TableObjectInvoiceItemsValues.Rows[1][0].ColSpan = 4;
                            _TableObjectInvoiceItemsValues.Rows[1][1].ColSpan = 1;
                            _TableObjectInvoiceItemsValues.Rows[1][2].ColSpan = 1;
                            _TableObjectInvoiceItemsValues.Rows[1][3].ColSpan = 1;
                        }
                    }
                }
                // CONFIGURE BILL TOTALS
                var _TableObjectInvoiceSummary = _Report.FindObject("tblInvoiceSummary") as TableObject;
                // Templates with tblInvoiceSummary get their totals as generated rows; templates
                // without it take the else branch further down, which fills fixed objects instead.
                if (_TableObjectInvoiceSummary != null)
                {
                    // Row 0 serves only as a style source: its height and fonts are captured and
                    // the row is removed before any total rows are added.
                    _RowHeight = _TableObjectInvoiceSummary.Rows[0].Height;
                    _Font = _TableObjectInvoiceSummary.Rows[0][0].Font;
                    _FontValue = _TableObjectInvoiceSummary.Rows[0][1].Font;
                    _TableObjectInvoiceSummary.Rows.RemoveAt(0);
                    // The sub total shows when it differs from the grand total or a discount
                    // applies; a sub total of 100, a total of 100 and no discount print no sub
                    // total row.
                    if (_SaleOrder.GrandSubTotal != _SaleOrder.GrandTotal || _SaleOrder.GrandDiscountAmount > 0.0M)
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "SUB_TOTAL", _Font, _SaleOrder.GrandSubTotal, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    if (_SaleOrder.GrandDiscountAmount > 0.0M)
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "DISCOUNT", _Font, _SaleOrder.GrandDiscountAmount, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    if (_SaleOrder.DeliveryCharges > 0.0M)
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "DELIVERY_CHARGES", _Font, _SaleOrder.DeliveryCharges, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);

                    // With PRAL on, the first invoice-level tax rule whose definition posts to the
                    // FBR POS service fee payable account counts as a service fee, and its
                    // TaxAmountOrPercent is used as a plain amount.
                    decimal _ServiceFees = 0.0M;
                    var _ServiceFeesTax = (VMTaxDefinitions)null;
                    if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                    {
                        // CHECKING WHETHER THERE IS ANY SERVICE FEES
                        var _ReceiptTaxDefinition = _SaleOrder.AppliedInvoiceTaxRuleList.FirstOrDefault(txDf => txDf.TaxDefinition != null && string.Compare(txDf.TaxDefinition.AccountIdFK, POSConstants.ACCOUNT_FBR_POS_Service_Fee_Payable.AccountIdPK, true) == 0);
                        if (_ReceiptTaxDefinition != null)
                        {
                            _ServiceFeesTax = _ReceiptTaxDefinition.TaxDefinition;
                            _ServiceFees = _ServiceFeesTax.TaxAmountOrPercent;
                        }
                    }
                    // The fee is kept out of the tax row. GrandTaxAmount 18 with a fee of 1 prints
                    // Before Tax, then Tax 17, then the fee row. If the tax is only the fee (18
                    // minus 18 is 0), only Before Tax prints, and with neither tax nor fee both
                    // rows are left out.
                    if ((_SaleOrder.GrandTaxAmount - _ServiceFees) > 0.0M)
                    {
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "lblBeforeTax", _Font, _SaleOrder.GrandTaxableSubTotal, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "TAX", _Font, _SaleOrder.GrandTaxAmount - _ServiceFees, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    }
                    else if (_ServiceFees > 0.0M)
                    {
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "lblBeforeTax", _Font, _SaleOrder.GrandTaxableSubTotal, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    }

                    // BILL SERVICE FEE
                    if ((CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false) && _ServiceFeesTax != null)
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "POSSERVICEFEE", _Font, _ServiceFeesTax.TaxAmountOrPercent, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);

                    // BILL NET PAYABLE
                    _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "TOTAL", _Font, _SaleOrder.GrandTotal, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    // Net payable always prints. Paid shows PaidSettled when no change was
                    // returned and TotalOfRcvdInstruments when change was given, so a bill of 950
                    // with change of 50 prints the received-instruments total as Paid and 50 as
                    // Change.
                    if (_SaleOrder.ChangeReturnedAsCash == 0.0M)
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "PAID", _Font, _SaleOrder.PaidSettled, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    else
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "PAID", _Font, _SaleOrder.TotalOfRcvdInstruments, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    // The Unpaid and Change rows appear only for positive amounts.
                    if (_SaleOrder.UnpaidUnsettled > 0.0M)
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "UNPAID", _Font, _SaleOrder.UnpaidUnsettled, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    if (_SaleOrder.ChangeReturnedAsCash > 0.0M)
                        _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "CHANGE", _Font, _SaleOrder.ChangeReturnedAsCash, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    // For a named customer the balance is refreshed from the account statement as
                    // credits minus debits and written back to the order; if no statement comes
                    // back, the order's existing balance is kept. Both balances are rounded to the
                    // amount digits first, so with 2 digits a balance of 0.004 becomes 0, and if
                    // the previous balance is also 0 both rows are left out.
                    if (CRuntimeSettings.ShowCustomerBalanceOnInvoice && string.Compare(_SaleOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                    {
                        VMAccountStatement _AccountStatement = null;
                        CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { _SaleOrder.AccountIdFK }, ref _AccountStatement);
                        if (_AccountStatement != null)
                            _SaleOrder.CustomerBalance = _AccountStatement.Credits - _AccountStatement.Debits;
                        _SaleOrder.CustomerBalancePrev = Math.Round(_SaleOrder.CustomerBalancePrev, CLocale.DigitsAfterDecimalInAmount);
                        _SaleOrder.CustomerBalance = Math.Round(_SaleOrder.CustomerBalance, CLocale.DigitsAfterDecimalInAmount);
                        if (_SaleOrder.CustomerBalancePrev != 0.0M || _SaleOrder.CustomerBalance != 0.0M)
                        {
                            _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "lblCustomerPreviousBalance", _Font, _SaleOrder.CustomerBalancePrev, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                            _TableObjectInvoiceSummary.AddRowToInvoiceSummaryTable(_RowHeight, "lblCustomerCurrentBalance", _Font, _SaleOrder.CustomerBalance, _FontValue, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                        }
                    }
                    // CONFIGURE BILL TAX SUMMARY
                    var _TableObjectTaxSummary = _Report.FindObject("tblTaxSummary") as TableObject;
                    // Row 1 of the tax summary table is the style template: its value font and
                    // height are captured and the row is removed. Row 0, the caption row, is also
                    // removed when slabs are off or the list is empty.
                    _FontValue = _TableObjectTaxSummary.Rows[1][0].Font;
                    _RowHeight = _TableObjectTaxSummary.Rows[1].Height;
                    _TableObjectTaxSummary.Rows.RemoveAt(1);
                    if (!CRuntimeSettings.ShowTaxSlabsSummary || _TaxSlabs.Count == 0)
                    {
                        _TableObjectTaxSummary.Rows.RemoveAt(0);
                    }
                    else
                    {
                        _Report.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                        _Report.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                        _Report.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                        _Report.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));
                        // One bordered four-cell row is added per slab in list order, including
                        // slabs still at zero; the total cell gets the currency symbol prefix when
                        // that setting is on.
                        foreach (var x in _TaxSlabs)
                        {
                            var row = new TableRow() { Height = _RowHeight };
                            var taxName = new TableCell() { Text = x.Value.TaxName, Font = _FontValue, Padding = new System.Windows.Forms.Padding(2), Border = new Border() { Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom } };
                            var taxableAmount = new TableCell() { Text = CFormatHelper.FormatNumber(x.Value.BeforeTax, CLocale.DigitsAfterDecimalInAmount), Font = _FontValue, Padding = new System.Windows.Forms.Padding(2), Border = new Border() { Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom }, HorzAlign = FastReport.HorzAlign.Right };
                            var taxAmount = new TableCell() { Text = CFormatHelper.FormatNumber(x.Value.Tax, CLocale.DigitsAfterDecimalInAmount), Font = _FontValue, Padding = new System.Windows.Forms.Padding(2), Border = new Border() { Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom }, HorzAlign = FastReport.HorzAlign.Right };
                            var billNetPayable = (TableCell)null;
                            if (CRuntimeSettings.ShowCurrencySymbolOnInvoice)
                                billNetPayable = new TableCell() { Text = $"{CRuntimeSettings.CurrencySymbol}{CFormatHelper.FormatNumber(x.Value.Total, CLocale.DigitsAfterDecimalInAmount)}", Font = _FontValue, Padding = new System.Windows.Forms.Padding(2), Border = new Border() { Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom }, HorzAlign = FastReport.HorzAlign.Right };
                            else
                                billNetPayable = new TableCell() { Text = CFormatHelper.FormatNumber(x.Value.Total, CLocale.DigitsAfterDecimalInAmount), Font = _FontValue, Padding = new System.Windows.Forms.Padding(2), Border = new Border() { Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom }, HorzAlign = FastReport.HorzAlign.Right };
                            row.AddChild(taxName);
                            row.AddChild(taxableAmount);
                            row.AddChild(taxAmount);
                            row.AddChild(billNetPayable);
                            _TableObjectTaxSummary.Rows.Add(row);
                        }
                    }

                    // FOREIGN CURRENCIES TABLE
                    // PAYMENT MULTI TENDER DETAILS
                    var _TableObjectForeignCurrencies = _Report.FindObject("tblForeignCurrencies") as TableObject;
                    // The foreign currency table is rebuilt from nothing: row 0 supplies the font
                    // and height and is then removed. Which rows follow depends on
                    // ShowMultiplePaymentDetails and ShowForeignCurrencies.
                    if (_TableObjectForeignCurrencies != null)
                    {
                        _FontValue = _TableObjectForeignCurrencies.Rows[0][0].Font;
                        _RowHeight = _TableObjectForeignCurrencies.Rows[0].Height;
                        _TableObjectForeignCurrencies.Rows.RemoveAt(0);
                        if (CRuntimeSettings.ShowMultiplePaymentDetails && CRuntimeSettings.ShowForeignCurrencies)
                        {
                            // Per-tender lines appear only for split payments, that is more than
                            // one payment entry; a single payment adds nothing here.
                            if (_SaleOrder.PaymentInfoList?.Count > 1)
                            {
                                for (var _S = 0; _S < _SaleOrder.PaymentInfoList.Count; _S++)
                                {
                                    var _TableRow = new TableRow() { Height = _RowHeight };
                                    var _Cell1 = new TableCell() { Text = GetFormattedLabel(_SaleOrder.PaymentInfoList[_S].PaymentModeName, CLocale.RightToLeft), Font = _FontValue, HorzAlign = FastReport.HorzAlign.Right };
                                    var _Cell2 = new TableCell() { Text = CFormatHelper.FormatNumber(_SaleOrder.PaymentInfoList[_S].SettledAmount, CLocale.DigitsAfterDecimalInAmount), Font = _FontValue, HorzAlign = FastReport.HorzAlign.Right };
                                    _TableRow.AddChild(_Cell1);
                                    _TableRow.AddChild(_Cell2);
                                    _TableObjectForeignCurrencies.Rows.Add(_TableRow);
                                }
                            }
                            // An empty spacer row separates tender lines from currency lines,
                            // added only when tender lines were written.
                            if (_SaleOrder.PaymentInfoFXList?.Count > 0)
                            {
                                if (_TableObjectForeignCurrencies.Rows.Count > 0)
                                {
                                    // ADD A GAP BETWEEN PAYMENT DETAILS AND FOREIGN CURRENCIES DETAILS
                                    var _TableRow = new TableRow() { Height = _RowHeight };
                                    var _Cell3 = new TableCell() { Text = "", ColSpan = 2 };
                                    _TableRow.AddChild(_Cell3);
                                    _TableObjectForeignCurrencies.Rows.Add(_TableRow);
                                }
                                for (var _S = 0; _S < _SaleOrder.PaymentInfoFXList.Count; _S++)
                                {
                                    var _TableRow = new TableRow() { AutoSize = true, Height = _RowHeight };
                                    var _Cell4 = new TableCell() { ColSpan = 2, CanGrow = true, Text = $"{_SaleOrder.PaymentInfoFXList[_S].CurrencySymbol}: {_SaleOrder.PaymentInfoFXList[_S].SettledAmount}@{CFormatHelper.FormatNumber(_SaleOrder.PaymentInfoFXList[_S].ExchangeRate, CLocale.DigitsAfterDecimalInAmount)} {CRuntimeSettings.CurrencySymbol}: {CFormatHelper.FormatNumber(_SaleOrder.PaymentInfoFXList[_S].ExchangedAmount, CLocale.DigitsAfterDecimalInAmount)}", Font = _FontValue, HorzAlign = FastReport.HorzAlign.Right };
                                    _TableRow.AddChild(_Cell4);
                                    _TableObjectForeignCurrencies.Rows.Add(_TableRow);
                                }
                            }
                        }
                        else if (CRuntimeSettings.ShowMultiplePaymentDetails)
                        {
                            // ONLY SHOW PAYMENT MULTI TENDER DETAILS
                            if (_SaleOrder.PaymentInfoList?.Count > 1)
                            {
                                // Tender lines exactly as above, with no currency lines or spacer.
                                for (var _S = 0; _S < _SaleOrder.PaymentInfoList.Count; _S++)
                                {
                                    var _TableRow = new TableRow() { Height = _RowHeight };
                                    var _Cell1 = new TableCell() { Text = GetFormattedLabel(_SaleOrder.PaymentInfoList[_S].PaymentModeName, CLocale.RightToLeft), Font = _FontValue, HorzAlign = FastReport.HorzAlign.Right };
                                    var _Cell2 = new TableCell() { Text = CFormatHelper.FormatNumber(_SaleOrder.PaymentInfoList[_S].SettledAmount, CLocale.DigitsAfterDecimalInAmount), Font = _FontValue, HorzAlign = FastReport.HorzAlign.Right };
                                    _TableRow.AddChild(_Cell1);
                                    _TableRow.AddChild(_Cell2);
                                    _TableObjectForeignCurrencies.Rows.Add(_TableRow);
                                }
                            }
                        }
                        else if (CRuntimeSettings.ShowForeignCurrencies)
                        {
                            // ONLY SHOW FOREIGN TENDER DETAILS
                            if (_SaleOrder.PaymentInfoFXList?.Count > 0)
                            {
                                // Currency lines only, with no spacer row before them.
                                for (var _S = 0; _S < _SaleOrder.PaymentInfoFXList.Count; _S++)
                                {
                                    var _TableRow = new TableRow() { AutoSize = true, Height = _RowHeight };
                                    var _Cell3 = new TableCell() { ColSpan = 2, CanGrow = true, Text = $"{_SaleOrder.PaymentInfoFXList[_S].CurrencySymbol}: {_SaleOrder.PaymentInfoFXList[_S].SettledAmount}@{CFormatHelper.FormatNumber(_SaleOrder.PaymentInfoFXList[_S].ExchangeRate, CLocale.DigitsAfterDecimalInAmount)} {CRuntimeSettings.CurrencySymbol}: {CFormatHelper.FormatNumber(_SaleOrder.PaymentInfoFXList[_S].ExchangedAmount, CLocale.DigitsAfterDecimalInAmount)}", Font = _FontValue, HorzAlign = FastReport.HorzAlign.Right };
                                    _TableRow.AddChild(_Cell3);
                                    _TableObjectForeignCurrencies.Rows.Add(_TableRow);
                                }
                            }
                        }
                    }

                    // REMOVE SOME BAD OBJECTS
                    _Report.SuppressTextObjectEx("lblBillTip");
                    _Report.SuppressTextObjectEx("lblBillNotes");

                    // FOOTER
                    if (!CRuntimeSettings.ShowInvoiceCommentsOnInvoice)
                    {
                        // When the setting is on, delivery comments and order comments both
                        // present print delivery first, then a blank line, then the order's own;
                        // otherwise whichever one exists prints, and with none the object is
                        // suppressed.
                        _Report.SuppressTextObjectEx("valComments");
                    }
                    else if (!string.IsNullOrWhiteSpace(_SaleOrder.Comments) && _SaleOrder.OrderDeliveryDetails != null && !string.IsNullOrWhiteSpace(_SaleOrder.OrderDeliveryDetails.Comments))
                    {
                        _Report.SetParameterValue("valComments", $"{_SaleOrder.OrderDeliveryDetails.Comments}{Environment.NewLine}{Environment.NewLine}{_SaleOrder.Comments}");
                    }
                    else if (!string.IsNullOrWhiteSpace(_SaleOrder.Comments))
                    {
                        _Report.SetParameterValue("valComments", _SaleOrder.Comments);
                    }
                    else if (_SaleOrder.OrderDeliveryDetails != null && !string.IsNullOrWhiteSpace(_SaleOrder.OrderDeliveryDetails.Comments))
                    {
                        _Report.SetParameterValue("valComments", _SaleOrder.OrderDeliveryDetails.Comments);
                    }
                    else
                    {
                        _Report.SuppressTextObjectEx("valComments");
                    }
                    // Greetings and terms come from client globals and are hidden when blank.
                    if (string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_GREETINGS))
                        _Report.SuppressTextObjectEx("valGreetings");
                    else
                        _Report.SetParameterValue("valGreetings", CClientGlobal.SALE_ORDER_GREETINGS);
                    if (string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS))
                        _Report.SuppressTextObjectEx("valTerms");
                    else
                        _Report.SetParameterValue("valTerms", CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS);
                    // QR CODE
                    _Report.SetParameterValue("valInvoiceNumber", _SaleOrder.InvoiceNumber);
                    // The QR value starts as the invoice number, or 13 zeros when there is none;
                    // the branches below may overwrite it, and the last value set for valQRCode
                    // wins.
                    _Report.SetParameterValue("valQRCode", !string.IsNullOrWhiteSpace(_SaleOrder.InvoiceNumber) ? _SaleOrder.InvoiceNumber : "0000000000000");
                    // Precedence: PRAL enabled puts the external invoice number into both its
                    // label and the QR code. With QR off the external number is hidden. With QR on
                    // and country SA, the heading and QR come from the order. With QR on
                    // elsewhere, InvoiceQRCodeValue is used when set.
                    if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                    {
                        _Report.SetParameterValue("valExternalInvoiceNumber", GetFormattedTranslatedLabel("EXTERNAL_INVOICE_NUMBER", CLocale.RightToLeft, CLocale.GetTextByName("EXTERNAL_INVOICE_NUMBER"), _SaleOrder.ExternalInvoiceNumber));
                        _Report.SetParameterValue("valQRCode", _SaleOrder.ExternalInvoiceNumber);
                    }
                    else if (!CRuntimeSettings.ShowQRCodeOnInvoice)
                    {
                        _Report.SuppressTextObjectEx("valExternalInvoiceNumber");
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnInvoice && Country.IsCountry("SA"))
                    {
                        // In the SA case the heading becomes "Invoice#: n", and the barcode and
                        // external number objects are suppressed so the generated QR value stands
                        // alone.
                        _Report.SetParameterValue("lblHeading", $"Invoice#: {_SaleOrder.InvoiceNumber}");
                        _Report.SuppressTextObjectEx("barcodeValInvoiceNumber");
                        _Report.SuppressTextObjectEx("valExternalInvoiceNumber");
                        _Report.SetParameterValue("valQRCode", Country.GenerateQRCode(_SaleOrder));
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnInvoice)
                    {
                        _Report.SuppressTextObjectEx("valExternalInvoiceNumber");
                        if (!string.IsNullOrWhiteSpace(CRuntimeSettings.InvoiceQRCodeValue))
                            _Report.SetParameterValue("valQRCode", CRuntimeSettings.InvoiceQRCodeValue);
                    }
                    // With sale order reference numbers enabled, the invoice number text, barcode
                    // and external number are all hidden, whatever was chosen above.
                    if (CRuntimeSettings.SaleOrderReferenceNumberEnabled)
                    {
                        _Report.SuppressTextObjectEx("txtValInvoiceNumber");
                        _Report.SuppressTextObjectEx("barcodeValInvoiceNumber");
                        _Report.SuppressTextObjectEx("valExternalInvoiceNumber");
                    }
                    // Either the barcode or the plain invoice number text prints: barcode on hides
                    // the text, and barcode off suppresses the barcode object, passing valQRCode
                    // and ReportSummary1 to SuppressObject.
                    if (CRuntimeSettings.ShowBarcodeOnInvoice)
                    {
                        _Report.SuppressTextObjectEx("txtValInvoiceNumber");
                    }
                    else
                    {
                        _Report.SuppressObject("barcodeValInvoiceNumber", new string[] { "valQRCode" }, new string[] { "ReportSummary1" }, null);
                    }
                    // The QR object stays only when QR codes are on or PRAL is enabled.
                    if (!CRuntimeSettings.ShowQRCodeOnInvoice && !(CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false))
                    {
                        _Report.SuppressObject("valQRCode", null, new string[] { "ReportSummary1" }, null);
                    }
                }
                else
                {
                    // CONFIGURE BILL TOTALS
                    if (_SaleOrder.GrandSubTotal != _SaleOrder.GrandTotal || _SaleOrder.GrandDiscountAmount > 0.0M)
                    {
                        // Fixed layout: summary labels and values are template objects filled
                        // through parameters, and a hidden line is removed with SuppressObject
                        // together with the objects from InvoiceSummaryObjects.GetNextObjectArray
                        // and its linked objects from InvoiceSummaryLinkedObjects. Labels follow
                        // the text direction: right-to-left gives " : label" and left-to-right
                        // gives "label : ", for example "Sub Total : ". Every label below uses the
                        // same pattern.
                        _Report.SetParameterValue("lblSubTotal", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("SUB_TOTAL", "ذیلی کل")}" : $"{CLocale.GetTextByName("SUB_TOTAL", "Sub Total")} : ");
                        _Report.SetParameterValue("valSubTotal", CFormatHelper.FormatNumber(_SaleOrder.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        _Report.SuppressObject("lblSubTotal", InvoiceSummaryObjects.GetNextObjectArray("lblSubTotal", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblSubTotal"]);
                    }
                    if (_SaleOrder.GrandDiscountAmount > 0.0M)
                    {
                        _Report.SetParameterValue("lblDiscount", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("DISCOUNT", "ڈسکاؤنٹ")}" : $"{CLocale.GetTextByName("DISCOUNT", "Discount")} : ");
                        _Report.SetParameterValue("valDiscount", CFormatHelper.FormatNumber(_SaleOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        _Report.SuppressObject("lblDiscount", InvoiceSummaryObjects.GetNextObjectArray("lblDiscount", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblDiscount"]);
                    }

                    // Service fee detection and the tax split follow the same rules as the table
                    // layout; when neither tax nor fee is positive, both the Before Tax and Tax
                    // objects are suppressed.
                    decimal _ServiceFees = 0.0M;
                    var _ServiceFeesTax = (VMTaxDefinitions)null;
                    if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                    {
                        // CHECKING WHETHER THERE IS ANY SERVICE FEES
                        var _ReceiptTaxDefinition = _SaleOrder.AppliedInvoiceTaxRuleList.FirstOrDefault(txDf => txDf.TaxDefinition != null && string.Compare(txDf.TaxDefinition.AccountIdFK, POSConstants.ACCOUNT_FBR_POS_Service_Fee_Payable.AccountIdPK, true) == 0);
                        if (_ReceiptTaxDefinition != null)
                        {
                            _ServiceFeesTax = _ReceiptTaxDefinition.TaxDefinition;
                            _ServiceFees = _ServiceFeesTax.TaxAmountOrPercent;
                        }
                    }

                    if ((_SaleOrder.GrandTaxAmount - _ServiceFees) > 0.0M)
                    {
                        _Report.SetParameterValue("lblBeforeTax", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("lblBeforeTax", "ٹیکس سے پہلے")}" : $"{CLocale.GetTextByName("lblBeforeTax", "Before Tax")} : ");
                        _Report.SetParameterValue("valBeforeTax", CFormatHelper.FormatNumber(_SaleOrder.GrandTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount));
                        _Report.SetParameterValue("lblTax", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("TAX", "ٹیکس")}" : $"{CLocale.GetTextByName("TAX", "Tax")} : ");
                        _Report.SetParameterValue("valTax", CFormatHelper.FormatNumber(_SaleOrder.GrandTaxAmount - _ServiceFees, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else if (_ServiceFees > 0.0M)
                    {
                        _Report.SetParameterValue("lblBeforeTax", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("lblBeforeTax", "ٹیکس سے پہلے")}" : $"{CLocale.GetTextByName("lblBeforeTax", "Before Tax")} : ");
                        _Report.SetParameterValue("valBeforeTax", CFormatHelper.FormatNumber(_SaleOrder.GrandTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        _Report.SuppressObject("lblBeforeTax", InvoiceSummaryObjects.GetNextObjectArray("lblBeforeTax", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblBeforeTax"]);
                        _Report.SuppressObject("lblTax", InvoiceSummaryObjects.GetNextObjectArray("lblTax", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTax"]);
                    }
                    // The tip line is always suppressed in this layout.
                    _Report.SuppressObject("lblTip", InvoiceSummaryObjects.GetNextObjectArray("lblTip", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTip"]);

                    // The charges slot carries the POS service fee when PRAL found one and is
                    // suppressed otherwise.
                    if ((CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false) && _ServiceFeesTax != null)
                    {
                        _Report.SetParameterValue("lblCharges", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("POSSERVICEFEE", "پی۔ او۔ ایس۔ سروس فیس")}" : $"{CLocale.GetTextByName("POSSERVICEFEE", "POS Service Fee")} : ");
                        _Report.SetParameterValue("valCharges", CFormatHelper.FormatNumber(_ServiceFeesTax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        _Report.SuppressObject("lblCharges", InvoiceSummaryObjects.GetNextObjectArray("lblCharges", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCharges"]);
                    }
                    // Total always prints; Paid uses PaidSettled without change and
                    // TotalOfRcvdInstruments with change, as in the table layout.
                    _Report.SetParameterValue("lblTotal", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("TOTAL", "کل رقم")}" : $"{CLocale.GetTextByName("TOTAL", "Total")} : ");
                    _Report.SetParameterValue("valTotal", CFormatHelper.FormatNumber(_SaleOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount));
                    if (_SaleOrder.ChangeReturnedAsCash == 0.0M)
                    {
                        _Report.SetParameterValue("lblPaid", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("PAID", "ادا کیا")}" : $"{CLocale.GetTextByName("PAID", "Paid")} : ");
                        _Report.SetParameterValue("valPaid", CFormatHelper.FormatNumber(_SaleOrder.PaidSettled, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        _Report.SetParameterValue("lblPaid", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("PAID", "ادا کیا")}" : $"{CLocale.GetTextByName("PAID", "Paid")} : ");
                        _Report.SetParameterValue("valPaid", CFormatHelper.FormatNumber(_SaleOrder.TotalOfRcvdInstruments, CLocale.DigitsAfterDecimalInAmount));
                    }
                    if (_SaleOrder.UnpaidUnsettled > 0.0M)
                    {
                        _Report.SetParameterValue("lblUnpaid", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("UNPAID", "ادا نہیں کیا")}" : $"{CLocale.GetTextByName("UNPAID", "Unpaid")} : ");
                        _Report.SetParameterValue("valUnpaid", CFormatHelper.FormatNumber(_SaleOrder.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        _Report.SuppressObject("lblUnpaid", InvoiceSummaryObjects.GetNextObjectArray("lblUnpaid", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblUnpaid"]);
                    }
                    if (_SaleOrder.ChangeReturnedAsCash > 0.0M)
                    {
                        _Report.SetParameterValue("lblChange", CLocale.RightToLeft ? $" : {CLocale.GetTextByName("CHANGE", "بقایا")}" : $"{CLocale.GetTextByName("CHANGE", "Change")} : ");
                        _Report.SetParameterValue("valChange", CFormatHelper.FormatNumber(_SaleOrder.ChangeReturnedAsCash, CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        _Report.SuppressObject("lblChange", InvoiceSummaryObjects.GetNextObjectArray("lblChange", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblChange"]);
                    }
                    // Balances are hidden for walk-in customers or when the setting is off;
                    // otherwise they are refreshed, rounded and shown only when either is
                    // non-zero, as in the table layout.
                    if (!CRuntimeSettings.ShowCustomerBalanceOnInvoice || string.Compare(_SaleOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
                    {
                        _Report.SuppressObject("lblCustomerPreviousBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerPreviousBalance", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerPreviousBalance"]);
                        _Report.SuppressObject("lblCustomerBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerBalance", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerBalance"]);
                    }
                    else
                    {
                        VMAccountStatement _AccountStatement = null;
                        CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { _SaleOrder.AccountIdFK }, ref _AccountStatement);
                        if (_AccountStatement != null)
                            _SaleOrder.CustomerBalance = _AccountStatement.Credits - _AccountStatement.Debits;
                        _SaleOrder.CustomerBalancePrev = Math.Round(_SaleOrder.CustomerBalancePrev, CLocale.DigitsAfterDecimalInAmount);
                        _SaleOrder.CustomerBalance = Math.Round(_SaleOrder.CustomerBalance, CLocale.DigitsAfterDecimalInAmount);
                        if (_SaleOrder.CustomerBalancePrev != 0.0M || _SaleOrder.CustomerBalance != 0.0M)
                        {
                            _Report.SetParameterValue("lblCustomerPreviousBalance", GetFormattedTranslatedLabel("lblCustomerPreviousBalance", CLocale.RightToLeft, ""));
                            _Report.SetParameterValue("valCustomerPreviousBalance", CFormatHelper.FormatNumber(_SaleOrder.CustomerBalancePrev, CLocale.DigitsAfterDecimalInAmount));
                            _Report.SetParameterValue("lblCustomerBalance", GetFormattedTranslatedLabel("lblCustomerCurrentBalance", CLocale.RightToLeft, ""));
                            _Report.SetParameterValue("valCustomerBalance", CFormatHelper.FormatNumber(_SaleOrder.CustomerBalance, CLocale.DigitsAfterDecimalInAmount));
                        }
                        else
                        {
                            _Report.SuppressObject("lblCustomerPreviousBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerPreviousBalance", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerPreviousBalance"]);
                            _Report.SuppressObject("lblCustomerBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerBalance", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerBalance"]);
                        }
                    }
                    // CONFIGURE BILL TOTALS
                    _Report.SuppressObject("lblBillTip", InvoiceSummaryObjects.GetNextObjectArray("lblBillTip", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    _Report.SuppressObject("lblBillNotes", InvoiceSummaryObjects.GetNextObjectArray("lblBillNotes", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    // TAX SLABS
                    if (!CRuntimeSettings.ShowTaxSlabsSummary || _TaxSlabs.Count == 0)
                    {
                        _Report.SuppressObject("lblTaxName", InvoiceSummaryObjects.GetNextObjectArray("lblTaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTaxName"]);
                        _Report.SuppressObject("R1TaxName", InvoiceSummaryObjects.GetNextObjectArray("R1TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R1TaxName"]);
                        _Report.SuppressObject("R2TaxName", InvoiceSummaryObjects.GetNextObjectArray("R2TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                        _Report.SuppressObject("R3TaxName", InvoiceSummaryObjects.GetNextObjectArray("R3TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                    }
                    else
                    {
                        _Report.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                        _Report.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                        _Report.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                        _Report.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));
                        // The fixed layout has room for three slabs, R1 to R3, filled from the
                        // first three keys in list order; R2 and R3 are suppressed when fewer
                        // slabs exist, and any slab past the third is not printed. With slabs on,
                        // the list always holds at least the "0 %" slab, so k[0] exists.
                        var k = _TaxSlabs.Keys.ToList();
                        _Report.SetParameterValue("R1TaxName", _TaxSlabs[k[0]].TaxName);
                        _Report.SetParameterValue("R1BefTax", CFormatHelper.FormatNumber(_TaxSlabs[k[0]].BeforeTax, CLocale.DigitsAfterDecimalInAmount));
                        _Report.SetParameterValue("R1ItemTax", CFormatHelper.FormatNumber(_TaxSlabs[k[0]].Tax, CLocale.DigitsAfterDecimalInAmount));
                        _Report.SetParameterValue("R1ItemTotal", CFormatHelper.FormatNumber(_TaxSlabs[k[0]].Total, CLocale.DigitsAfterDecimalInAmount));
                        if (_TaxSlabs.Count > 1)
                        {
                            _Report.SetParameterValue("R2TaxName", _TaxSlabs[k[1]].TaxName);
                            _Report.SetParameterValue("R2BefTax", CFormatHelper.FormatNumber(_TaxSlabs[k[1]].BeforeTax, CLocale.DigitsAfterDecimalInAmount));
                            _Report.SetParameterValue("R2ItemTax", CFormatHelper.FormatNumber(_TaxSlabs[k[1]].Tax, CLocale.DigitsAfterDecimalInAmount));
                            _Report.SetParameterValue("R2ItemTotal", CFormatHelper.FormatNumber(_TaxSlabs[k[1]].Total, CLocale.DigitsAfterDecimalInAmount));
                        }
                        else
                        {
                            _Report.SuppressObject("R2TaxName", InvoiceSummaryObjects.GetNextObjectArray("R2TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                        }
                        if (_TaxSlabs.Count > 2)
                        {
                            _Report.SetParameterValue("R3TaxName", _TaxSlabs[k[2]].TaxName);
                            _Report.SetParameterValue("R3BefTax", CFormatHelper.FormatNumber(_TaxSlabs[k[2]].BeforeTax, CLocale.DigitsAfterDecimalInAmount));
                            _Report.SetParameterValue("R3ItemTax", CFormatHelper.FormatNumber(_TaxSlabs[k[2]].Tax, CLocale.DigitsAfterDecimalInAmount));
                            _Report.SetParameterValue("R3ItemTotal", CFormatHelper.FormatNumber(_TaxSlabs[k[2]].Total, CLocale.DigitsAfterDecimalInAmount));
                        }
                        else
                        {
                            _Report.SuppressObject("R3TaxName", InvoiceSummaryObjects.GetNextObjectArray("R3TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                        }
                    }
                    // FOOTER
                    if (!CRuntimeSettings.ShowInvoiceCommentsOnInvoice || string.IsNullOrWhiteSpace(_SaleOrder.Comments))
                    {
                        // The comments line is hidden when the setting is off or the order has no
                        // comments; only the order's own comments are used in this layout, not
                        // delivery comments.
                        _Report.SuppressObject("lblComments", InvoiceSummaryObjects.GetNextObjectArray("lblComments", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        _Report.SuppressObject("valInvoiceComments", InvoiceSummaryObjects.GetNextObjectArray("valInvoiceComments", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    }
                    else
                    {
                        _Report.SetParameterValue("lblComments", GetFormattedTranslatedLabel("lblComments", CLocale.RightToLeft, ""));
                        _Report.SetParameterValue("valInvoiceComments", _SaleOrder.Comments);
                    }
                    if (string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_GREETINGS))
                        _Report.SuppressObject("valGreetings", InvoiceSummaryObjects.GetNextObjectArray("valGreetings", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    else
                        _Report.SetParameterValue("valGreetings", CClientGlobal.SALE_ORDER_GREETINGS);
                    if (string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS))
                        _Report.SuppressObject("valTerms", InvoiceSummaryObjects.GetNextObjectArray("valTerms", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    else
                        _Report.SetParameterValue("valTerms", CClientGlobal.SALE_ORDER_TERMS_AND_CONDITIONS);

                    _Report.SetParameterValue("valInvoiceNumber", _SaleOrder.InvoiceNumber);
                    _Report.SetParameterValue("valQRCode", !string.IsNullOrWhiteSpace(_SaleOrder.InvoiceNumber) ? _SaleOrder.InvoiceNumber : "0000000000000");
                    // A temporary receipt hides both invoice number forms; otherwise the barcode
                    // setting picks barcode or text, as in the table layout.
                    if (_PrintAsTemporary)
                    {
                        _Report.SuppressObject("txtValInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("txtValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        _Report.SuppressObject("barcodeValInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("barcodeValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    }
                    else
                    {
                        if (CRuntimeSettings.ShowBarcodeOnInvoice)
                        {
                            _Report.SuppressObject("txtValInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("txtValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        }
                        else
                        {
                            _Report.SuppressObject("barcodeValInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("barcodeValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        }
                    }
                    // QR and external number precedence matches the table layout, except that with
                    // QR off the valQRCode object is also suppressed here.
                    if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                    {
                        _Report.SetParameterValue("valExternalInvoiceNumber", GetFormattedTranslatedLabel("EXTERNAL_INVOICE_NUMBER", CLocale.RightToLeft, CLocale.GetTextByName("EXTERNAL_INVOICE_NUMBER"), _SaleOrder.ExternalInvoiceNumber));
                        _Report.SetParameterValue("valQRCode", _SaleOrder.ExternalInvoiceNumber);
                    }
                    else if (!CRuntimeSettings.ShowQRCodeOnInvoice)
                    {
                        _Report.SuppressObject("valExternalInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("valExternalInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        _Report.SuppressObject("valQRCode", InvoiceSummaryObjects.GetNextObjectArray("valQRCode", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnInvoice && Country.IsCountry("SA"))
                    {
                        _Report.SetParameterValue("lblHeading", $"Invoice#: {_SaleOrder.InvoiceNumber}");
                        _Report.SuppressObject("barcodeValInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("barcodeValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        _Report.SuppressObject("valExternalInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("valExternalInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);

                        _Report.SetParameterValue("valQRCode", Country.GenerateQRCode(_SaleOrder));
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnInvoice)
                    {
                        _Report.SuppressObject("valExternalInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("valExternalInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        if (!string.IsNullOrWhiteSpace(CRuntimeSettings.InvoiceQRCodeValue))
                            _Report.SetParameterValue("valQRCode", CRuntimeSettings.InvoiceQRCodeValue);
                    }
                    // With reference numbers enabled, the invoice number text, barcode, external
                    // number and QR object are all hidden.
                    if (CRuntimeSettings.SaleOrderReferenceNumberEnabled)
                    {
                        _Report.SuppressObject("txtValInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("txtValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        _Report.SuppressObject("barcodeValInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("barcodeValInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        _Report.SuppressObject("valExternalInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("valExternalInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                        _Report.SuppressObject("valQRCode", InvoiceSummaryObjects.GetNextObjectArray("valQRCode", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, null);
                    }
                }

                // Any mode other than "Print", ignoring case, previews, since "None" already
                // returned at the top; both calls get the invoice printer, paper, title, roll flag
                // and copy count.
                if (string.Compare(CAppConfig.InvoicePrintOrPreview, "Print", true) == 0)
                    _Report.PrintEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, CLocale.GetTextByName("INVOICE", "Invoice"), CAppConfig.InvoiceUsePaperRoll, CAppConfig.InvoicePrintNoOfCopies);
                else
                    _Report.PreviewEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, CLocale.GetTextByName("INVOICE", "Invoice"), CAppConfig.InvoiceUsePaperRoll, CAppConfig.InvoicePrintNoOfCopies);

                // Second copy
                if (CAppConfig.InvoiceSecondCopyEnabled)
                {
                    // The second copy is always printed, never previewed, on its own printer with
                    // its own paper, roll and copy settings, whatever the first output mode was.
                    _Report.PrintEx(CAppConfig.InvoiceSecondCopyPrinterName, CAppConfig.InvoiceSecondCopyPrintingPaperSize, CLocale.GetTextByName("INVOICE", "Invoice"), CAppConfig.InvoiceSecondCopyUsePaperRoll, CAppConfig.InvoiceSecondCopyPrintNoOfCopies);
                }

                // Emailing needs a valid license, the EmailInvoice setting and a non-walk-in
                // customer. It runs in a background task the method does not await, so the call
                // returns without waiting; the account is fetched again and the email goes out
                // only on a successful fetch with a non-blank address.
                if (CLicenseInfo.INSTANCE.IsValid && CRuntimeSettings.EmailInvoice && string.Compare(_SaleOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    Task.Run(() =>
                    {
                        VMAccounts _EmailAccount = null;
                        if (CClientContext.Current.LinkedPOS.GetAccount(_SaleOrder.AccountIdFK, ref _EmailAccount) == enReturnCode.Success)
                        {
                            if (_EmailAccount != null && !string.IsNullOrWhiteSpace(_EmailAccount.Email))
                            {
                                CHtmlHelper.EmailInvoice(_SaleOrder, new string[] { _EmailAccount.Email });
                            }
                        }
                    });
                }
            }
        }
    }
}
