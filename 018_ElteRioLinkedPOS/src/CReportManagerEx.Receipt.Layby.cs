/*
 * Builds a FastReport receipt for a sale order held on layby, then prints or previews it. The
 * static method first fills an in-memory DataSet with one row per sold item, working out per-line
 * tax and discount rates and, when enabled, totals per tax slab. It then picks a receipt template,
 * either by the configured size or by the invoice printer's paper width, and loads it. Runtime
 * settings, license data and the layby record decide which header rows, item-table columns,
 * summary rows, payment lines and barcode or QR objects stay in the template. After output, an
 * e-mail copy may be sent on a background task; the shared m_LicenseEx dictionary is filled from a
 * license file whenever it is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using FastReport;
using FastReport.Data;
using FastReport.Table;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// The layby supplies the header fields, totals, payments and terms. The sale order
        /// supplies the item lines, the account used for the balance and e-mail, and the
        /// CustomerBalance fields, which this method overwrites.
        /// </summary>
        public static void PrintRetailSaleOnLaybyReceipt(VMSaleOrderOnLayby _SaleOrderLayby, VMSaleOrder _SaleOrder, IWin32Window _Owner = null)
        {
            // A configured mode of "None", compared case-insensitively, turns receipt output off
            // before any data or report is built. "Print" prints and any other value previews, as
            // chosen at the end.
            if (string.Compare(CAppConfig.InvoicePrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // Without a sale order or a non-blank layby id there is nothing to print, so the
            // method returns without output.
            if (_SaleOrder == null || string.IsNullOrWhiteSpace(_SaleOrderLayby.SaleOrderOnLaybyIdPK))
            {
                return;
            }

            // The report is disposed when this block ends, after printing or previewing. The
            // e-mail task below captures only the sale order, not the report.
            using (var _rpt = new FastReport.Report())
            {
                // m_LicenseEx is shared across calls, so the file is read only while the
                // dictionary is empty. If the file is missing or yields no valid entries, each
                // later call reads it again.
                if (m_LicenseEx.Count == 0)
                {
                    if (File.Exists(Path.Combine(Environment.CurrentDirectory, "LicenseEx.lic")))
                    {
                        var _lines = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "LicenseEx.lic"));

                        if (_lines != null && _lines.Length > 0)
                        {
                            foreach (var _line in _lines)
                            {
                                // Each line is a key=value pair. The key is the text before the
                                // first '=' and the value is the text up to the next '=', so "A=1"
                                // stores 1 and "A=1=2" also stores only 1. Lines with no '=' or a
                                // blank key are skipped, and a repeated key keeps its last value.
                                var _prop = _line.Split('=');

                                if (_prop != null && _prop.Length > 1 && !string.IsNullOrWhiteSpace(_prop[0]))
                                {
                                    m_LicenseEx[_prop[0]] = _prop[1];
                                }
                            }
                        }
                    }
                }


                var _ReportName = "";
                string li_paper = "";

                // Keys are the insertion counter (0, 1, 2...), so the SortedList keeps slabs in
                // the order they were added. When slabs are on, index 0 is always the zero-tax
                // slab seeded first.
                var _TaxSummaryList = new SortedList<int, CTaxSlabSummary>();

                // The table name "SaleOrder" and these column names are what template expressions
                // such as [SaleOrder.ItemTax] bind to, so they must match the .frx files.
                var _SaleOrder_ItemList = new DataTable("SaleOrder");
                _SaleOrder_ItemList.TableName = "SaleOrder";
                _SaleOrder_ItemList.Columns.Add("SerialNumber", typeof(string));
                _SaleOrder_ItemList.Columns.Add("ItemCode", typeof(string));
                _SaleOrder_ItemList.Columns.Add("InternalItemCode", typeof(string));
                _SaleOrder_ItemList.Columns.Add("InternationalItemCode", typeof(string));
                _SaleOrder_ItemList.Columns.Add("ItemName", typeof(string));
                _SaleOrder_ItemList.Columns.Add("ManufacturerName", typeof(string));
                _SaleOrder_ItemList.Columns.Add("PricePerUnit", typeof(decimal));
                _SaleOrder_ItemList.Columns.Add("PriceDiscountRate", typeof(decimal));
                _SaleOrder_ItemList.Columns.Add("PriceTaxRate", typeof(decimal));
                _SaleOrder_ItemList.Columns.Add("QuantitySold", typeof(decimal));
                _SaleOrder_ItemList.Columns.Add("ItemDiscount", typeof(decimal));
                _SaleOrder_ItemList.Columns.Add("ItemTax", typeof(decimal));
                _SaleOrder_ItemList.Columns.Add("ItemTotal", typeof(decimal));
                _SaleOrder_ItemList.AcceptChanges();
                _SaleOrder_ItemList.TableName = "SaleOrder";

                // The DataSet is what RegisterData hands to the report below. Rows are added to
                // the table after it has joined the set.
                var _reportDataSet = new DataSet();
                _reportDataSet.Tables.Add(_SaleOrder_ItemList);
                _reportDataSet.AcceptChanges();

                if (_SaleOrder.SoldItems != null)
                {
                    // Both the rate loop and the row loop walk this copy sorted by SerialNumber,
                    // so receipt lines appear in serial order.
                    var _SaleItemsSoldSorted = _SaleOrder.SoldItems.OrderBy(si => si.SerialNumber).ToList();

                    foreach (VMSaleOrderItemSold _si in _SaleItemsSoldSorted)
                    {
                        if (_si != null)
                        {
                            // Adds up the amount-or-percent values of applied tax definitions
                            // whose type id is 0 and stores the sum on the item itself, so the
                            // caller's item object is changed. Example: definitions of 5 and 12
                            // give a PriceTaxRate of 17. An item with no applied tax rules keeps
                            // its existing PriceTaxRate.
                            if (_si.AppliedTaxRuleList?.Count > 0)
                            {
                                decimal _taxRate = 0.0M;

                                foreach (VMTaxDefinitionSold _td in _si?.AppliedTaxRuleList)
                                {
                                    if (_td.TaxDefinition != null && _td.TaxDefinition.TaxTypeIdFK == 0)
                                    {
                                        _taxRate += _td.TaxDefinition.TaxAmountOrPercent;
                                    }
                                }

                                _si.PriceTaxRate = _taxRate;
                            }
                        }

                        // Discounts with type id 0 are summed the same way into PriceDiscountRate.
                        // For a null item the ?. makes the count null, and comparing null with 0
                        // gives false, so the block is skipped.
                        if (_si?.AppliedDiscountRuleList.Count > 0)
                        {
                            decimal _discountRate = 0.0M;

                            foreach (VMDiscountDefinitionSold _dd in _si?.AppliedDiscountRuleList)
                            {
                                if (_dd.DiscountDefinition != null && _dd.DiscountDefinition.DiscountTypeIdFK == 0)
                                {
                                    _discountRate += _dd.DiscountDefinition.DiscountAmountOrPercent;
                                }
                            }

                            _si.PriceDiscountRate = _discountRate;
                        }
                    }

                    // Slabs are seeded before any row is added: a "0 %" slab first, then one
                    // zero-valued slab per cached item-sale tax definition, in cache order. Only
                    // the name is taken from each definition, and every Id is 0.
                    if (CRuntimeSettings.ShowTaxSlabsSummary)
                    {
                        _TaxSummaryList.Add(
                            _TaxSummaryList.Count,
                            new CTaxSlabSummary()
                            {
                                Id = 0,
                                TaxName = "0 %",
                                BeforeTax = Decimal.Zero,
                                Tax = Decimal.Zero,
                                Total = Decimal.Zero
                            });

                        foreach (VMTaxDefinitions _td in CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations)
                        {
                            _TaxSummaryList.Add(
                                _TaxSummaryList.Count,
                                new CTaxSlabSummary()
                                {
                                    Id = 0,
                                    TaxName = _td.TaxDefinitionName,
                                    BeforeTax = Decimal.Zero,
                                    Tax = Decimal.Zero,
                                    Total = Decimal.Zero
                                });
                        }
                    }


                    if (_SaleItemsSoldSorted != null && _SaleItemsSoldSorted.Count > 0)
                    {
                        for (var siIndex = 0; siIndex < _SaleItemsSoldSorted.Count; siIndex++)
                        {
                            var _itemRow = _SaleOrder_ItemList.NewRow();
                            _itemRow["SerialNumber"] = _SaleItemsSoldSorted[siIndex].SerialNumber;
                            _itemRow["ItemCode"] = _SaleItemsSoldSorted[siIndex].Item.ItemCode;
                            _itemRow["InternalItemCode"] = _SaleItemsSoldSorted[siIndex].Item.InternalItemCode;
                            _itemRow["InternationalItemCode"] = _SaleItemsSoldSorted[siIndex].Item.InternationalItemCode;
                            _itemRow["ItemName"] = _SaleItemsSoldSorted[siIndex].Item.ItemName;

                            // Additional info is appended in parentheses. Example: "Shirt" with
                            // info "Blue" becomes "Shirt (Blue)".
                            if (!string.IsNullOrWhiteSpace(_SaleItemsSoldSorted[siIndex].ItemAdditionalInfo))
                            {
                                _itemRow["ItemName"] = _SaleItemsSoldSorted[siIndex].Item.ItemName + " (" + _SaleItemsSoldSorted[siIndex].ItemAdditionalInfo + ")";
                            }


                            // Picks the code to prefix: the international code first, then the
                            // internal code, else the plain item code. With international code
                            // "4001" and name "Shirt", the name becomes "4001 - Shirt". A blank
                            // chosen code leaves the name from above unchanged.
                            if (CRuntimeSettings.ShowItemCodeOnInvoice)
                            {
                                var _ItemCode = _SaleItemsSoldSorted[siIndex].Item.ItemCode;

                                if (!string.IsNullOrWhiteSpace(_SaleItemsSoldSorted[siIndex].Item.InternationalItemCode))
                                {
                                    _ItemCode = _SaleItemsSoldSorted[siIndex].Item.InternationalItemCode;
                                }
                                else if (!string.IsNullOrWhiteSpace(_SaleItemsSoldSorted[siIndex].Item.InternalItemCode))
                                {
                                    _ItemCode = _SaleItemsSoldSorted[siIndex].Item.InternalItemCode;
                                }

                                if (!string.IsNullOrWhiteSpace(_ItemCode))
                                {
                                    _itemRow["ItemName"] = _ItemCode + " - " + _SaleItemsSoldSorted[siIndex].Item.ItemName;

                                    if (!string.IsNullOrWhiteSpace(_SaleItemsSoldSorted[siIndex].ItemAdditionalInfo))
                                    {
                                        _itemRow["ItemName"] = _ItemCode + " - " + _SaleItemsSoldSorted[siIndex].Item.ItemName + " (" + _SaleItemsSoldSorted[siIndex].ItemAdditionalInfo + ")";
                                    }
                                }
                            }

                            _itemRow["ManufacturerName"] = _SaleItemsSoldSorted[siIndex].Item.ManufacturerName;

                            // The receipt shows the edited unit price, not any other price held on
                            // the item.
                            _itemRow["PricePerUnit"] = _SaleItemsSoldSorted[siIndex].EditedPricePerUnit;

                            // These two rates are the values written back onto the item by the
                            // loops above.
                            _itemRow["PriceDiscountRate"] = _SaleItemsSoldSorted[siIndex].PriceDiscountRate;
                            _itemRow["PriceTaxRate"] = _SaleItemsSoldSorted[siIndex].PriceTaxRate;
                            _itemRow["QuantitySold"] = _SaleItemsSoldSorted[siIndex].QuantitySold;
                            _itemRow["ItemDiscount"] = _SaleItemsSoldSorted[siIndex].ItemTotalDiscount;
                            _itemRow["ItemTax"] = _SaleItemsSoldSorted[siIndex].ItemTotalTax;
                            _itemRow["ItemTotal"] = _SaleItemsSoldSorted[siIndex].ItemTotal;

                            _SaleOrder_ItemList.Rows.Add(_itemRow);

                            // Slab totals are updated line by line as rows are added. _TaxKeys[0]
                            // is the "0 %" slab seeded above.
                            if (CRuntimeSettings.ShowTaxSlabsSummary)
                            {
                                var _TaxKeys = _TaxSummaryList.Keys.ToList();

                                // Lines with no tax go into slab 0. A taxed line goes into the
                                // slab named after its first applied tax definition, which is
                                // added when no slab has that name, or into the second slab when
                                // it carries none.
                                if (_SaleItemsSoldSorted[siIndex].PriceTaxAmount == 0)
                                {
                                    // For an untaxed line the whole ItemTotal counts as both the
                                    // before-tax amount and the total. Example: two untaxed lines
                                    // of 40 and 60 leave slab 0 at BeforeTax 100, Tax 0, Total
                                    // 100.
                                    _TaxSummaryList[_TaxKeys[0]].BeforeTax += _SaleItemsSoldSorted[siIndex].ItemTotal;
                                    _TaxSummaryList[_TaxKeys[0]].Tax = Decimal.Zero;
                                    _TaxSummaryList[_TaxKeys[0]].Total += _SaleItemsSoldSorted[siIndex].ItemTotal;
                                }
                                else
                                {
                                    AddToTaxSlab(_TaxSummaryList, _SaleItemsSoldSorted[siIndex].AppliedTaxRuleList?.FirstOrDefault(r => r.TaxDefinition != null)?.TaxDefinition.TaxDefinitionName, _SaleItemsSoldSorted[siIndex].ItemTotal, _SaleItemsSoldSorted[siIndex].ItemTotalTax);
                                }
                            }
                        }

                        // Marks all added rows as unchanged before the DataSet is registered with
                        // the report.
                        _SaleOrder_ItemList.AcceptChanges();
                    }
                }

                _ReportName = "";
                li_paper = "";

                string _ReportFullPath = "";
                string _ReportOptionalPath = "";

                // A blank size setting means the layout is chosen from the invoice printer's
                // paper. Otherwise the setting is appended to the report name exactly as given.
                if (string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize))
                {
                    var _printerSettings = CPrinterHelper.GetPrinterSettings(CAppConfig.InvoicePrinterName);

                    if (_printerSettings != null)
                    {
                        // These log lines record the requested paper name, the width found and the
                        // chosen suffix. Check them first when the wrong template is loaded.
                        CLoggingHelper.INSTANCE.Write($"Trying to get paper size for paper [{CAppConfig.InvoicePrintingPaperSize}]");

                        var _paperSize = CPrinterHelper.GetPaperSizeByName(_printerSettings, CAppConfig.InvoicePrintingPaperSize);

                        if (_paperSize != null)
                        {
                            CLoggingHelper.INSTANCE.Write($"Retrieved paper size having Width {_paperSize.Width}");

                            // System.Drawing paper widths are in hundredths of an inch: 200–300
                            // maps to the 3-inch layout, above 300 up to 360 to 3.5-inch, and
                            // above 360 up to 400 to 4-inch. Example: width 315 gives
                            // "SaleOrderReceipt3.5Inch". A width outside all ranges, a paper that
                            // is not found, or missing printer settings leaves li_paper empty and
                            // selects "SaleOrderReceipt".
                            if (_paperSize.Width >= 200 && _paperSize.Width <= 300)
                            {
                                li_paper = "3.0Inch";
                            }
                            else if (_paperSize.Width > 300 && _paperSize.Width <= 360)
                            {
                                li_paper = "3.5Inch";
                            }
                            else if (_paperSize.Width > 360 && _paperSize.Width <= 400)
                            {
                                li_paper = "4.0Inch";
                            }

                            CLoggingHelper.INSTANCE.Write($"Selected paper size is [{li_paper}]");
                        }
                        else
                        {
                            CLoggingHelper.INSTANCE.Write($"Failed to get paper size for paper [{CAppConfig.InvoicePrintingPaperSize}]. Full size paper will be used.");
                        }
                    }

                    _ReportName = "SaleOrderReceipt" + li_paper;
                }
                else
                {
                    _ReportName = "SaleOrderReceipt" + CAppConfig.InvoicePrintingSize;
                }

                // Paths are relative to the process's current directory. A "<name>.customized.frx"
                // file takes precedence over the standard file, so a site can change the layout
                // without replacing the shipped template.
                _ReportFullPath = ".\\Reports\\" + _ReportName + ".frx";
                _ReportOptionalPath = ".\\Reports\\" + _ReportName + ".customized.frx";

                if (File.Exists(_ReportOptionalPath))
                {
                    _rpt.Load(_ReportOptionalPath);
                }
                else
                {
                    _rpt.Load(_ReportFullPath);
                }
                // These format parameters are read by template expressions such as
                // FormatNumber(..., [DigitsAfterDecimalInAmount]).
                _rpt.SetParameterValue("DateFormat", CLocale.DateFormat);
                _rpt.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                _rpt.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                _rpt.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);

                // Registering the DataSet and then enabling every data source in the report
                // dictionary lets the template's data bands read the SaleOrder table.
                _rpt.RegisterData(_reportDataSet);

                foreach (DataSourceBase _ds in _rpt.Dictionary.DataSources)
                {
                    _ds.Enabled = true;
                }


                // The header table must exist in the template. The height of RowInvoiceNumber and
                // the fonts of RowEmpty's two cells are captured now, before any row is removed,
                // because the rows appended later copy them and RowInvoiceNumber may be deleted
                // below.
                TableObject _rpt_tblInvoiceHeaders = _rpt.FindObject("tblInvoiceHeaders") as TableObject;
                float _headerRowHeight = _rpt_tblInvoiceHeaders.FindTableRow("RowInvoiceNumber").Height;
                TableRow _columnHeadingRow = _rpt_tblInvoiceHeaders.FindTableRow("RowEmpty");
                Font _headerRowTextFont = ((TextObject)_columnHeadingRow[0]).Font;
                Font _headerRowValueFont = ((TextObject)_columnHeadingRow[1]).Font;

                // The logo row is dropped unless logos are enabled, the license is valid and its
                // logo data holds at least 4 bytes. Otherwise the image is converted from those
                // bytes, with the bundled logo as the fallback.
                if (!CRuntimeSettings.ShowLogoOnInvoices
                    || !CLicenseInfo.INSTANCE.IsValid
                    || CLicenseInfo.INSTANCE.Logo == null
                    || CLicenseInfo.INSTANCE.Logo.Length < 4)
                {
                    _rpt_tblInvoiceHeaders.RemoveTableRow("RowLogo");
                }
                else
                {
                    var _picObjLogo = _rpt.FindObject("Logo") as FastReport.PictureObject;

                    if (_picObjLogo != null)
                    {
                        _picObjLogo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                    }
                }


                // Values from the license file replace the shared runtime settings, so they
                // persist beyond this receipt. They also decide below whether the tax-information
                // and additional-info rows are kept.
                if (m_LicenseEx.ContainsKey("DisplayTaxInformation"))
                {
                    CRuntimeSettings.DisplayTaxInformation = m_LicenseEx["DisplayTaxInformation"];
                }

                if (m_LicenseEx.ContainsKey("AdditionalInformation"))
                {
                    CRuntimeSettings.AdditionalInformation = m_LicenseEx["AdditionalInformation"];
                }

                _rpt.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                _rpt.SetParameterValue("lblBusinessAddress", BusinessAddress);

                // The heading defaults to the localized "Layby" text. In the QR branch for country
                // "SA" near the end, it is replaced by the invoice number.
                _rpt.SetParameterValue("lblHeading", CLocale.GetTextByName("LAYBY", "Layby"));
                _rpt.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformation);
                _rpt.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformation);


                _rpt.SetParameterValue(
                    "valOrderNumber",
                    CLocale.GetTextByName("ORDER", "Order")
                    + "# : " + _SaleOrderLayby.OrderNumber);

                _rpt.SetParameterValue("valInvoiceNumber", _SaleOrderLayby.SaleOrderOnLaybyInvoiceNumber ?? "");

                // Each optional header row is removed when its setting is off or its value is
                // blank, so the printed header shrinks instead of showing empty lines.
                if (!CRuntimeSettings.ShowBusinessNameOnInvoices
                    || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
                {
                    _rpt_tblInvoiceHeaders.RemoveTableRow("RowBusinessName");
                }

                if (!CRuntimeSettings.ShowBusinessAddressOnInvoices || string.IsNullOrWhiteSpace(BusinessAddress))
                {
                    _rpt_tblInvoiceHeaders.RemoveTableRow("RowBusinessAddress");
                }

                // Phone and mobile are combined as "phone, mobile" when both are enabled and
                // present. Otherwise whichever one qualifies is shown, and with neither the row is
                // removed.
                if (CRuntimeSettings.ShowBusinessPhoneOnInvoices
                    && CRuntimeSettings.ShowBusinessMobileOnInvoices
                    && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone)
                    && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    _rpt.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                {
                    _rpt.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                }
                else if (CRuntimeSettings.ShowBusinessMobileOnInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    _rpt.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                }
                else
                {
                    _rpt_tblInvoiceHeaders.RemoveTableRow("RowBusinessPhone");
                }

                if (!CRuntimeSettings.ShowTaxInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.DisplayTaxInformation))
                {
                    _rpt_tblInvoiceHeaders.RemoveTableRow("RowTaxInformation");
                }

                if (!CRuntimeSettings.ShowAdditionalInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.AdditionalInformation))
                {
                    _rpt_tblInvoiceHeaders.RemoveTableRow("RowAdditionalInfo");
                }

                _rpt_tblInvoiceHeaders.RemoveTableRow("RowOrderNumber");

                // The top invoice-number row stays only when that setting is on and the layby has
                // an invoice number.
                if (!CRuntimeSettings.ShowInvoiceNumberOnTop || string.IsNullOrWhiteSpace(_SaleOrderLayby.SaleOrderOnLaybyInvoiceNumber))
                {
                    _rpt_tblInvoiceHeaders.RemoveTableRow("RowInvoiceNumber");
                }

                // The rows below are appended after the template rows, each with the measured
                // height and fonts and the locale's right-to-left flag. The dates are nullable and
                // read with .Value, which throws InvalidOperationException when empty, so the
                // created and modified dates must be set.
                _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "STATUS", _headerRowTextFont, _SaleOrderLayby.LaybyStatusName, _headerRowValueFont, CLocale.RightToLeft);
                _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "CREATED_DATE", _headerRowTextFont, CFormatHelper.FormDateTime(CDT.GetDateTime(_SaleOrderLayby.CreatedDate.Value), CLocale.DateTimeFormat), _headerRowValueFont, CLocale.RightToLeft);
                _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "CREATED_BY", _headerRowTextFont, _SaleOrderLayby.CreatedByName, _headerRowValueFont, CLocale.RightToLeft);
                _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "MODIFIED_DATE", _headerRowTextFont, CFormatHelper.FormDateTime(CDT.GetDateTime(_SaleOrderLayby.ModifiedDate.Value), CLocale.DateTimeFormat), _headerRowValueFont, CLocale.RightToLeft);
                _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "MODIFIED_BY", _headerRowTextFont, _SaleOrderLayby.ModifiedByName, _headerRowValueFont, CLocale.RightToLeft);

                // Only statuses 2 and 1 add extra rows, and each needs its matching date to be
                // set. Any other status adds neither pair.
                if (_SaleOrderLayby.LaybyStatusIdPK == 2) //cancel
                {
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "CANCELLED_DATE", _headerRowTextFont, CFormatHelper.FormDateTime(CDT.GetDateTime(_SaleOrderLayby.CancelledDate.Value), CLocale.DateTimeFormat), _headerRowValueFont, CLocale.RightToLeft);
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "CANCELLED_BY", _headerRowTextFont, _SaleOrderLayby.CancelledByName, _headerRowValueFont, CLocale.RightToLeft);
                }
                else if (_SaleOrderLayby.LaybyStatusIdPK == 1) //complete
                {
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "COMPLETED_DATE", _headerRowTextFont, CFormatHelper.FormDateTime(CDT.GetDateTime(_SaleOrderLayby.CompletedDate.Value), CLocale.DateTimeFormat), _headerRowValueFont, CLocale.RightToLeft);
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "COMPLETED_BY", _headerRowTextFont, _SaleOrderLayby.CompletedByName, _headerRowValueFont, CLocale.RightToLeft);
                }

                // The expiry row is added for every status, so LaybyExpiryDate must also carry a
                // value.
                _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "EXPIRY_DATE", _headerRowTextFont, CFormatHelper.FormDateTime(CDT.GetDateTime(_SaleOrderLayby.LaybyExpiryDate.Value), CLocale.DateTimeFormat), _headerRowValueFont, CLocale.RightToLeft);

                _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "CUSTOMER", _headerRowTextFont, _SaleOrderLayby.AccountName, _headerRowValueFont, CLocale.RightToLeft);

                // The account number row is skipped for the walk-in customer, whose id is compared
                // case-insensitively.
                if (CRuntimeSettings.ShowCustomerAccountOnInvoice
                    && string.Compare(_SaleOrderLayby.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "ACCOUNT", _headerRowTextFont, _SaleOrderLayby.AccountNumber, _headerRowValueFont, CLocale.RightToLeft);
                }

                VMAccounts _account = null;
                // The account is looked up once and then feeds the customer address, mobile and
                // tax-number rows below.
                CClientContext.Current.LinkedPOS.GetAccount(_SaleOrderLayby.AccountIdFK, ref _account);

                if (CRuntimeSettings.ShowCustomerAddressOnInvoice
                    && string.Compare(_SaleOrderLayby.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    // Each non-blank part is written followed by a comma, and every part after the
                    // first is preceded by a space, so the text always ends with a comma. The
                    // address row is added only if at least one part was present.
                    var _strAddress = new StringBuilder();

                    if (!string.IsNullOrWhiteSpace(_account.PostalAddress))
                    {
                        _strAddress.AppendFormat("{0},", _account.PostalAddress);
                    }

                    if (!string.IsNullOrWhiteSpace(_account.City))
                    {
                        _strAddress.AppendFormat(" {0},", _account.City);
                    }

                    if (!string.IsNullOrWhiteSpace(_account.StateOrProvince))
                    {
                        _strAddress.AppendFormat(" {0},", _account.StateOrProvince);
                    }

                    if (!string.IsNullOrWhiteSpace(_account.ZipCode))
                    {
                        _strAddress.AppendFormat(" {0},", _account.ZipCode);
                    }

                    if (!string.IsNullOrWhiteSpace(_account.CountryName))
                    {
                        _strAddress.AppendFormat(" {0},", _account.CountryName);
                    }

                    if (_strAddress.Length > 0)
                    {
                        _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "ADDRESS", _headerRowTextFont, _strAddress.ToString(), _headerRowValueFont, CLocale.RightToLeft);
                    }

                    _strAddress.Clear();
                    _strAddress.Length = 0;
                    _strAddress = null;
                }

                if (CRuntimeSettings.ShowCustomerMobileOnInvoice
                    && !string.IsNullOrWhiteSpace(_account.Mobile))
                {
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "MOBILE", _headerRowTextFont, _account.Mobile, _headerRowValueFont, CLocale.RightToLeft);
                }

                // The two tax-number rows appear whenever the account carries those numbers; no
                // runtime setting controls them.
                if (!string.IsNullOrWhiteSpace(_account.SaleTaxNumber))
                {
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "STRN", _headerRowTextFont, _account.SaleTaxNumber, _headerRowValueFont, CLocale.RightToLeft);
                }
                if (!string.IsNullOrWhiteSpace(_account.TINNumber))
                {
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "NTN", _headerRowTextFont, _account.TINNumber, _headerRowValueFont, CLocale.RightToLeft);
                }

                if (!string.IsNullOrWhiteSpace(_SaleOrderLayby.ReferenceNumber))
                {
                    _rpt_tblInvoiceHeaders.AddRowToInvoiceHeaderTable(_headerRowHeight, "REFERENCE_NUMBER", _headerRowTextFont, _SaleOrderLayby.ReferenceNumber, _headerRowValueFont, CLocale.RightToLeft);
                }


                // Column header parameters use localized texts with English fallbacks. Note that
                // hdrSerNo is looked up under the key "hdrSer#".
                _rpt.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                _rpt.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                _rpt.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                _rpt.SetParameterValue("hdrManufacturerName", CLocale.GetTextByName("hdrManufacturerName", "Manufacturer"));
                _rpt.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                _rpt.SetParameterValue("hdrDiscountRate", CLocale.GetTextByName("hdrDiscPct", "Disc (%)"));
                _rpt.SetParameterValue("hdrTaxRate", CLocale.GetTextByName("hdrTaxPct", "Tax (%)"));
                _rpt.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                _rpt.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                _rpt.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                _rpt.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));

                // These hold the header columns of the item table, so their widths can be
                // redistributed and then copied to the values table.
                TableColumn _tableColumn1 = null;
                TableColumn _tableColumn2 = null;
                TableColumn _tableColumn3 = null;
                TableColumn _tableColumn4 = null;
                TableColumn _tableColumn5 = null;
                TableColumn _tableColumn6 = null;
                TableColumn _tableColumn7 = null;

                //Dynamic Invoice Detail Table Columns
                var _rpt_tblInvoiceItemsColumns = _rpt.FindObject("tblInvoiceItemsColumns") as TableObject;
                var _rpt_tblInvoiceItemsValues = _rpt.FindObject("tblInvoiceItemsValues") as TableObject;

                // The layout depends on how many rows the header table has. With one or two rows
                // the seven columns are resized, with three rows the second row is removed or
                // re-spanned, and any other row count leaves both tables as designed.
                if (_rpt_tblInvoiceItemsColumns != null && _rpt_tblInvoiceItemsValues != null)
                {
                    if (_rpt_tblInvoiceItemsColumns.Rows.Count == 1)
                    {
                        _tableColumn1 = _rpt_tblInvoiceItemsColumns.Columns[0]; //Serial
                        _tableColumn2 = _rpt_tblInvoiceItemsColumns.Columns[1]; //item
                        _tableColumn3 = _rpt_tblInvoiceItemsColumns.Columns[2]; //qty
                        _tableColumn4 = _rpt_tblInvoiceItemsColumns.Columns[3]; //price
                        _tableColumn5 = _rpt_tblInvoiceItemsColumns.Columns[4]; //disc
                        _tableColumn6 = _rpt_tblInvoiceItemsColumns.Columns[5]; //tax
                        _tableColumn7 = _rpt_tblInvoiceItemsColumns.Columns[6]; //total

                        // A hidden column's width is split into equal units and handed out: four
                        // units to the item column and one to each remaining narrow column, so the
                        // table keeps its total width. Example: discount 20 and tax 15 give a unit
                        // of 5. The item column grows by 20 and quantity, price and total by 5
                        // each, using all 35.
                        if (!CRuntimeSettings.ShowItemDiscountOnInvoice && !CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            var _fUnitWidth = (_tableColumn5.Width + _tableColumn6.Width) / 7;

                            _tableColumn2.Width += (_fUnitWidth * 4);
                            _tableColumn3.Width += _fUnitWidth;
                            _tableColumn4.Width += _fUnitWidth;
                            _tableColumn5.Width = 0;
                            _tableColumn6.Width = 0;
                            _tableColumn7.Width = _tableColumn7.Width + _fUnitWidth;
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnInvoice)
                        {
                            // Discount hidden only: its width is cut into 8 units, four going to
                            // the item column and one each to quantity, price, tax and total.
                            // Example: a discount width of 40 adds 20 to the item column and 5 to
                            // each of the other four.
                            var _fUnitWidth = _tableColumn5.Width / 8;

                            _tableColumn2.Width += (_fUnitWidth * 4);
                            _tableColumn3.Width += _fUnitWidth;
                            _tableColumn4.Width += _fUnitWidth;
                            _tableColumn5.Width = 0;
                            _tableColumn6.Width += _fUnitWidth;
                            _tableColumn7.Width += _fUnitWidth;
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // Tax hidden only: the tax column is split into the same 8 units, and
                            // the discount column takes the single unit the tax column received
                            // above.
                            var _fUnitWidth = _tableColumn6.Width / 8;

                            _tableColumn2.Width += (_fUnitWidth * 4);
                            _tableColumn3.Width += _fUnitWidth;
                            _tableColumn4.Width += _fUnitWidth;
                            _tableColumn5.Width += _fUnitWidth;
                            _tableColumn6.Width = 0;
                            _tableColumn7.Width += _fUnitWidth;
                        }

                        // The values table's seven columns take the header widths, so each item
                        // line sits under its heading, including the zero-width hidden columns.
                        if (_tableColumn1 != null)
                        {
                            var _fRCWidth = _rpt_tblInvoiceItemsValues.Columns[0];
                            var _fRNWidth = _rpt_tblInvoiceItemsValues.Columns[1];
                            var _fRQWidth = _rpt_tblInvoiceItemsValues.Columns[2];
                            var _fRPWidth = _rpt_tblInvoiceItemsValues.Columns[3];
                            var _fRDWidth = _rpt_tblInvoiceItemsValues.Columns[4];
                            var _fRTWidth = _rpt_tblInvoiceItemsValues.Columns[5];
                            var _fRLWidth = _rpt_tblInvoiceItemsValues.Columns[6];

                            _fRCWidth.Width = _tableColumn1.Width;
                            _fRNWidth.Width = _tableColumn2.Width;
                            _fRQWidth.Width = _tableColumn3.Width;
                            _fRPWidth.Width = _tableColumn4.Width;
                            _fRDWidth.Width = _tableColumn5.Width;
                            _fRTWidth.Width = _tableColumn6.Width;
                            _fRLWidth.Width = _tableColumn7.Width;
                        }
                    }
                    else if (_rpt_tblInvoiceItemsColumns.Rows.Count == 2)
                    {
                        _tableColumn1 = _rpt_tblInvoiceItemsColumns.Columns[0];
                        _tableColumn2 = _rpt_tblInvoiceItemsColumns.Columns[1];
                        _tableColumn3 = _rpt_tblInvoiceItemsColumns.Columns[2];
                        _tableColumn4 = _rpt_tblInvoiceItemsColumns.Columns[3];
                        _tableColumn5 = _rpt_tblInvoiceItemsColumns.Columns[4];
                        _tableColumn6 = _rpt_tblInvoiceItemsColumns.Columns[5];
                        _tableColumn7 = _rpt_tblInvoiceItemsColumns.Columns[6];

                        // Two-row header: the fourth and fifth columns are the ones zeroed. The
                        // freed width goes four units to the second column and one to the third,
                        // plus one to whichever of the fourth or fifth stays. Example: both hidden
                        // with widths 30 and 20 give a unit of 10, so column 2 gains 40 and column
                        // 3 gains 10.
                        if (!CRuntimeSettings.ShowItemDiscountOnInvoice && !CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            var _fUnitWidth = (_tableColumn4.Width + _tableColumn5.Width) / 5;

                            _tableColumn2.Width += (_fUnitWidth * 4);
                            _tableColumn3.Width += _fUnitWidth;
                            _tableColumn4.Width = 0;
                            _tableColumn5.Width = 0;
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnInvoice)
                        {
                            // Only column 4 hidden: its width becomes 6 units, four to column 2
                            // and one each to columns 3 and 5.
                            var _fUnitWidth = _tableColumn4.Width / 6;

                            _tableColumn2.Width += (_fUnitWidth * 4);
                            _tableColumn3.Width += _fUnitWidth;
                            _tableColumn4.Width = 0;
                            _tableColumn5.Width += _fUnitWidth;
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // Only column 5 hidden: its width becomes 6 units, four to column 2
                            // and one each to columns 3 and 4.
                            var _fUnitWidth = _tableColumn5.Width / 6;

                            _tableColumn2.Width += (_fUnitWidth * 4);
                            _tableColumn3.Width += _fUnitWidth;
                            _tableColumn4.Width += _fUnitWidth;
                            _tableColumn5.Width = 0;
                        }

                        // The adjusted header widths are copied to the values table, as in the
                        // one-row layout.
                        if (_tableColumn2 != null)
                        {
                            var _fRCWidth = _rpt_tblInvoiceItemsValues.Columns[0];
                            var _fRNWidth = _rpt_tblInvoiceItemsValues.Columns[1];
                            var _fRQWidth = _rpt_tblInvoiceItemsValues.Columns[2];
                            var _fRPWidth = _rpt_tblInvoiceItemsValues.Columns[3];
                            var _fRDWidth = _rpt_tblInvoiceItemsValues.Columns[4];
                            var _fRTWidth = _rpt_tblInvoiceItemsValues.Columns[5];
                            var _fRLWidth = _rpt_tblInvoiceItemsValues.Columns[6];

                            _fRCWidth.Width = _tableColumn1.Width;
                            _fRNWidth.Width = _tableColumn2.Width;
                            _fRQWidth.Width = _tableColumn3.Width;
                            _fRPWidth.Width = _tableColumn4.Width;
                            _fRDWidth.Width = _tableColumn5.Width;
                            _fRTWidth.Width = _tableColumn6.Width;
                            _fRLWidth.Width = _tableColumn7.Width;
                        }
                    }
                    else if (_rpt_tblInvoiceItemsColumns.Rows.Count == 3)
                    {
                        _tableColumn1 = _rpt_tblInvoiceItemsColumns.Columns[0]; //item
                        _tableColumn2 = _rpt_tblInvoiceItemsColumns.Columns[1]; //qty
                        _tableColumn3 = _rpt_tblInvoiceItemsColumns.Columns[2]; //price
                        _tableColumn4 = _rpt_tblInvoiceItemsColumns.Columns[3]; //tax

                        // With both hidden, the second row is removed from both tables instead of
                        // resizing any column.
                        if (!CRuntimeSettings.ShowItemDiscountOnInvoice && !CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            _rpt_tblInvoiceItemsColumns.Rows.RemoveAt(1);
                            _rpt_tblInvoiceItemsValues.Rows.RemoveAt(1);
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnInvoice)
                        {
                            // With discount hidden, the first cell of the second row spans four
                            // columns and is rewritten to show the tax heading, and the line's
                            // ItemTax formatted to the amount digits. The other cells go back to a
                            // span of 1. The values table gets the same change so its cells stay
                            // aligned with the headings.
                            _rpt_tblInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
                            _rpt_tblInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
                            _rpt_tblInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
                            _rpt_tblInvoiceItemsColumns.Rows[1][3].ColSpan = 1;
                            ((TextObjectBase)_rpt_tblInvoiceItemsColumns.Rows[1][0]).Text = "[hdrTax]";

                            _rpt_tblInvoiceItemsValues.Rows[1][0].ColSpan = 4;
                            _rpt_tblInvoiceItemsValues.Rows[1][1].ColSpan = 1;
                            _rpt_tblInvoiceItemsValues.Rows[1][2].ColSpan = 1;
                            _rpt_tblInvoiceItemsValues.Rows[1][3].ColSpan = 1;
                            ((TextObjectBase)_rpt_tblInvoiceItemsValues.Rows[1][0]).Text = "[FormatNumber([SaleOrder.ItemTax],[DigitsAfterDecimalInAmount])]";

                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnInvoice)
                        {
                            // With tax hidden, the first cell of the second row is widened to four
                            // columns in both tables and keeps its template text.
                            _rpt_tblInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
                            _rpt_tblInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
                            _rpt_tblInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
                            _rpt_tblInvoiceItemsColumns.Rows[1][3].ColSpan = 1;

                            _rpt_tblInvoiceItemsValues.Rows[1][0].ColSpan = 4;
                            _rpt_tblInvoiceItemsValues.Rows[1][1].ColSpan = 1;
                            _rpt_tblInvoiceItemsValues.Rows[1][2].ColSpan = 1;
                            _rpt_tblInvoiceItemsValues.Rows[1][3].ColSpan = 1;
                        }

                    }
                }

                // The first summary row is a template. Its height and fonts are read and the row
                // is removed before the amount rows are appended, so the template's own sample row
                // never prints.
                TableObject _rpt_tblInvoiceSummary = _rpt.FindObject("tblInvoiceSummary") as TableObject;

                if (_rpt_tblInvoiceSummary != null)
                {
                    _headerRowHeight = _rpt_tblInvoiceSummary.Rows[0].Height;
                    _headerRowTextFont = ((TextObject)_rpt_tblInvoiceSummary.Rows[0][0]).Font;
                    _headerRowValueFont = ((TextObject)_rpt_tblInvoiceSummary.Rows[0][1]).Font;

                    _rpt_tblInvoiceSummary.Rows.RemoveAt(0);

                    _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "SUB_TOTAL", _headerRowTextFont, _SaleOrderLayby.SaleOrderSubTotal, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    // Discount appears only when above zero. The taxable sub-total and tax rows
                    // appear together only when tax is above zero. The order total, layby fee,
                    // layby total, cancellation fee, paid and unpaid rows are added in every case.
                    if (_SaleOrderLayby.SaleOrderDiscount > 0)
                    {
                        _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "DISCOUNT", _headerRowTextFont, _SaleOrderLayby.SaleOrderDiscount, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    }
                    if (_SaleOrderLayby.SaleOrderTax > 0)
                    {
                        _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "TAXABLE_SUB_TOTAL", _headerRowTextFont, _SaleOrderLayby.SaleOrderTaxableSubTotal, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                        _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "TAX", _headerRowTextFont, _SaleOrderLayby.SaleOrderTax, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    }
                    _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "SALE_ORDER_TOTAL", _headerRowTextFont, _SaleOrderLayby.SaleOrderTotal, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "LAYBY_FEE", _headerRowTextFont, _SaleOrderLayby.LaybyFee, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "LAYBY_SALE_TOTAL", _headerRowTextFont, _SaleOrderLayby.LaybyTotal, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "CANCELLATION_FEE", _headerRowTextFont, _SaleOrderLayby.CancellationFee, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "PAID", _headerRowTextFont, _SaleOrderLayby.Paid, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                    _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "UNPAID", _headerRowTextFont, _SaleOrderLayby.Balance, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);


                    // Balances come from the sale order's account, not the layby's. The current
                    // balance is credits minus debits from the statement, rounded to the amount
                    // digits, while the previous balance is taken as already stored and only
                    // rounded. Example: credits 250.456 and debits 100 with 2 digits give 150.46.
                    if (CRuntimeSettings.ShowCustomerBalanceOnInvoice
                        && string.Compare(_SaleOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                    {
                        VMAccountStatement _customerStatement = null;

                        CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { _SaleOrder.AccountIdFK }, ref _customerStatement);

                        if (_customerStatement != null)
                        {
                            _SaleOrder.CustomerBalance = _customerStatement.Credits - _customerStatement.Debits;
                        }

                        _SaleOrder.CustomerBalancePrev = Math.Round(_SaleOrder.CustomerBalancePrev, CLocale.DigitsAfterDecimalInAmount);
                        _SaleOrder.CustomerBalance = Math.Round(_SaleOrder.CustomerBalance, CLocale.DigitsAfterDecimalInAmount);

                        // The two balance rows are added only when at least one rounded balance is
                        // non-zero.
                        if (_SaleOrder.CustomerBalancePrev != Decimal.Zero || _SaleOrder.CustomerBalance != Decimal.Zero)
                        {
                            _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "lblCustomerPreviousBalance", _headerRowTextFont, _SaleOrder.CustomerBalancePrev, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                            _rpt_tblInvoiceSummary.AddRowToInvoiceSummaryTable(_headerRowHeight, "lblCustomerCurrentBalance", _headerRowTextFont, _SaleOrder.CustomerBalance, _headerRowValueFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnInvoice);
                        }
                    }


                    // The tax summary table must exist whenever the summary table does. Row 1 is
                    // the template for slab lines and is removed after its font and height are
                    // read.
                    TableObject _rpt_tblTaxSummary = _rpt.FindObject("tblTaxSummary") as TableObject;

                    _headerRowTextFont = ((TextObject)_rpt_tblTaxSummary.Rows[1][0]).Font;
                    _headerRowHeight = _rpt_tblTaxSummary.Rows[1].Height;

                    _rpt_tblTaxSummary.Rows.RemoveAt(1);

                    // Row 0, the heading, is removed as well when slabs are off or none were
                    // seeded. This happens when the sale order has no item list, since seeding
                    // takes place inside that branch.
                    if (!CRuntimeSettings.ShowTaxSlabsSummary
                        || _TaxSummaryList.Count == 0)
                    {
                        _rpt_tblTaxSummary.Rows.RemoveAt(0);
                    }
                    else
                    {
                        _rpt.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                        _rpt.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                        _rpt.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                        _rpt.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                        // Adds one bordered row per slab in key order: the name, then before-tax,
                        // tax and total, each formatted to the amount digits and right-aligned.
                        foreach (KeyValuePair<int, CTaxSlabSummary> _TaxSummary in _TaxSummaryList)
                        {
                            TableRow _row = new TableRow();
                            _row.Height = _headerRowHeight;

                            TableCell _cell_1 = new FastReport.Table.TableCell();
                            _cell_1.Text = _TaxSummary.Value.TaxName;
                            _cell_1.Font = _headerRowTextFont;
                            _cell_1.Padding = new System.Windows.Forms.Padding(2);
                            _cell_1.Border = new Border() { Lines = BorderLines.All };

                            TableCell _cell_2 = new FastReport.Table.TableCell();
                            _cell_2.Text = CFormatHelper.FormatNumber(_TaxSummary.Value.BeforeTax, CLocale.DigitsAfterDecimalInAmount);
                            _cell_2.Font = _headerRowTextFont;
                            _cell_2.Padding = new System.Windows.Forms.Padding(2);
                            _cell_2.Border = new Border() { Lines = BorderLines.All };
                            _cell_2.HorzAlign = HorzAlign.Right;

                            TableCell _cell_3 = new FastReport.Table.TableCell();
                            _cell_3.Text = CFormatHelper.FormatNumber(_TaxSummary.Value.Tax, CLocale.DigitsAfterDecimalInAmount);
                            _cell_3.Font = _headerRowTextFont;
                            _cell_3.Padding = new System.Windows.Forms.Padding(2);
                            _cell_3.Border = new Border() { Lines = BorderLines.All };
                            _cell_3.HorzAlign = HorzAlign.Right;

                            TableCell _cell_4 = new FastReport.Table.TableCell();
                            _cell_4.Text = CFormatHelper.FormatNumber(_TaxSummary.Value.Total, CLocale.DigitsAfterDecimalInAmount);
                            _cell_4.Font = _headerRowTextFont;
                            _cell_4.Padding = new System.Windows.Forms.Padding(2);
                            _cell_4.Border = new Border() { Lines = BorderLines.All };
                            _cell_4.HorzAlign = HorzAlign.Right;

                            _row.AddChild(_cell_1);
                            _row.AddChild(_cell_2);
                            _row.AddChild(_cell_3);
                            _row.AddChild(_cell_4);

                            _rpt_tblTaxSummary.Rows.Add(_row);
                        }
                    }

                    // This table lists the layby's payments. Row 0 supplies the font and height
                    // and is removed, then each payment adds a row with "mode (date)" and the
                    // amount.
                    TableObject _rpt_tblForeignCurrencies = _rpt.FindObject("tblForeignCurrencies") as TableObject;

                    if (_rpt_tblForeignCurrencies != null)
                    {
                        _headerRowTextFont = ((TextObject)_rpt_tblForeignCurrencies.Rows[0][0]).Font;
                        _headerRowHeight = _rpt_tblForeignCurrencies.Rows[0].Height;

                        _rpt_tblForeignCurrencies.Rows.RemoveAt(0);

                        if (_SaleOrderLayby.Payments?.Count > 0)
                        {
                            for (var i = 0; i < _SaleOrderLayby.Payments.Count; i++)
                            {
                                var _row = new TableRow();
                                _row.Height = _headerRowHeight;

                                var _cell_0 = new TableCell();
                                // The label passes through GetFormattedLabel with the locale's
                                // right-to-left flag. The payment date uses the short date format
                                // rather than date-time.
                                _cell_0.Text = GetFormattedLabel(_SaleOrderLayby.Payments[i].PaymentModeName + " (" + CFormatHelper.FormDateTime(_SaleOrderLayby.Payments[i].PaymentDate, CLocale.DateFormat) + ")", CLocale.RightToLeft);
                                _cell_0.Font = _headerRowTextFont;
                                _cell_0.HorzAlign = HorzAlign.Right;

                                var _cell_1 = new TableCell();
                                _cell_1.Text = CFormatHelper.FormatNumber(_SaleOrderLayby.Payments[i].Amount, CLocale.DigitsAfterDecimalInAmount);
                                _cell_1.Font = _headerRowTextFont;
                                _cell_1.HorzAlign = HorzAlign.Right;

                                _row.AddChild(_cell_0);
                                _row.AddChild(_cell_1);

                                _rpt_tblForeignCurrencies.Rows.Add(_row);
                            }
                        }
                    }

                    // Tip, notes, comments and greetings are always hidden on a layby receipt.
                    // Terms show only when the layby has them.
                    CAppExtensionMethods.SuppressTextObjectEx(_rpt, "lblBillTip");
                    CAppExtensionMethods.SuppressTextObjectEx(_rpt, "lblBillNotes");
                    CAppExtensionMethods.SuppressTextObjectEx(_rpt, "valComments");
                    CAppExtensionMethods.SuppressTextObjectEx(_rpt, "valGreetings");

                    if (string.IsNullOrWhiteSpace(_SaleOrderLayby.TermsAndConditions))
                    {
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "valTerms");
                    }
                    else
                    {
                        _rpt.SetParameterValue("valTerms", _SaleOrderLayby.TermsAndConditions);
                    }


                    _rpt.SetParameterValue("valInvoiceNumber", _SaleOrderLayby.SaleOrderOnLaybyInvoiceNumber);
                    // With no invoice number, the QR value falls back to a string of 39 '0'
                    // characters, so the QR object always receives a non-empty value.
                    _rpt.SetParameterValue("valQRCode", !string.IsNullOrWhiteSpace(_SaleOrderLayby.SaleOrderOnLaybyInvoiceNumber) ? _SaleOrderLayby.SaleOrderOnLaybyInvoiceNumber : "".PadLeft(39, '0'));

                    // With QR codes off, the external invoice number is hidden. For country "SA"
                    // the heading becomes "Invoice#: " plus the number, the invoice barcode and
                    // external number are hidden, and Country.GenerateQRCode builds the QR value
                    // from the layby. Elsewhere, a configured InvoiceQRCodeValue replaces the
                    // invoice-number value when it is set.
                    if (!CRuntimeSettings.ShowQRCodeOnInvoice)
                    {
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "valExternalInvoiceNumber");
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnInvoice && Country.IsCountry("SA"))
                    {
                        _rpt.SetParameterValue("lblHeading", "Invoice#: " + _SaleOrderLayby.SaleOrderOnLaybyInvoiceNumber);
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "barcodeValInvoiceNumber");
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "valExternalInvoiceNumber");
                        _rpt.SetParameterValue("valQRCode", Country.GenerateQRCode(_SaleOrderLayby));
                    }
                    else if (CRuntimeSettings.ShowQRCodeOnInvoice)
                    {
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "valExternalInvoiceNumber");

                        if (!string.IsNullOrWhiteSpace(CRuntimeSettings.InvoiceQRCodeValue))
                        {
                            _rpt.SetParameterValue("valQRCode", CRuntimeSettings.InvoiceQRCodeValue);
                        }
                    }

                    // With sale-order reference numbers enabled, the invoice-number text, its
                    // barcode and the external number are all hidden, whatever the barcode setting
                    // below.
                    if (CRuntimeSettings.SaleOrderReferenceNumberEnabled)
                    {
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "txtValInvoiceNumber");
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "barcodeValInvoiceNumber");
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "valExternalInvoiceNumber");
                    }

                    // With the barcode shown, the plain invoice-number text is hidden so the
                    // number does not print twice.
                    if (CRuntimeSettings.ShowBarcodeOnInvoice)
                    {
                        CAppExtensionMethods.SuppressTextObjectEx(_rpt, "txtValInvoiceNumber");
                    }
                    else
                    {
                        // Hiding the barcode passes valQRCode and ReportSummary1 to SuppressObject.
                        // The QR code is also hidden below when QR codes are turned off.
                        CAppExtensionMethods.SuppressObject(_rpt, "barcodeValInvoiceNumber", new[] { "valQRCode" }, new[] { "ReportSummary1" }, null);
                    }

                    // With QR codes off, valQRCode is suppressed with ReportSummary1 passed, as
                    // for the barcode above, so both objects can be hidden on the same receipt.
                    if (!CRuntimeSettings.ShowQRCodeOnInvoice)
                    {
                        CAppExtensionMethods.SuppressObject(_rpt, "valQRCode", null, new[] { "ReportSummary1" }, null);
                    }
                }


                // Reached only for modes other than "None". "Print" sends the receipt to the
                // printer and any other value opens a preview, both using the configured printer,
                // paper, roll flag and copy count.
                if (string.Compare(CAppConfig.InvoicePrintOrPreview, "Print", true) == 0)
                {
                    _rpt.PrintEx(
                        CAppConfig.InvoicePrinterName,
                        CAppConfig.InvoicePrintingPaperSize,
                        CLocale.GetTextByName("INVOICE", "Invoice"),
                        CAppConfig.InvoiceUsePaperRoll,
                        CAppConfig.InvoicePrintNoOfCopies);
                }
                else
                {
                    _rpt.PreviewEx(
                        CAppConfig.InvoicePrinterName,
                        CAppConfig.InvoicePrintingPaperSize,
                        CLocale.GetTextByName("INVOICE", "Invoice"),
                        CAppConfig.InvoiceUsePaperRoll,
                        CAppConfig.InvoicePrintNoOfCopies);
                }

                // The e-mail runs on a thread-pool task that the method does not wait for, so it
                // may still be running after the receipt call returns. It fetches the sale order's
                // account again and mails the sale order only when the lookup succeeds and the
                // account has an e-mail address.
                if (CLicenseInfo.INSTANCE.IsValid
                    && CRuntimeSettings.EmailInvoice
                    && string.Compare(_SaleOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    var t = Task.Run(() =>
                    {
                        VMAccounts _account2 = null;
                        if (CClientContext.Current.LinkedPOS.GetAccount(_SaleOrder.AccountIdFK, ref _account2) == enReturnCode.Success &&
                            _account2 != null)
                        {
                            if (!string.IsNullOrWhiteSpace(_account2.Email))
                                CHtmlHelper.EmailInvoice(_SaleOrder, new string[] { _account2.Email });
                        }
                    });
                }
            }
        }
    }
}
