/*
 * Builds a quotation document with FastReport and then prints or previews it. The quoted items are
 * copied into a DataTable named Quotation. They can also be grouped into tax slabs, and the table
 * is registered as the report's data source. A template is picked from the configured printing
 * size or from the printer's paper width, and a customized .frx is preferred over the default one.
 * The template's header, item, summary and tax-summary tables are then edited in place: rows are
 * removed or appended, column widths are shared out again, and parameters are filled from locale,
 * license and runtime settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using FastReport.Barcode;
using System.ComponentModel;
using System.Data;

using ElteRio.Common;
using ElteRio.Barcoder;
using TextObject = FastReport.TextObject;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;

using System.IO;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
#region Quotaion
        /// <summary>
        /// Runs the whole job in one pass: it collects the item rows and slab totals, resolves the
        /// template file, loads it, and then edits its tables top to bottom. It ends with PrintEx
        /// or PreviewEx. _Owner is not read by the code shown here.
        /// </summary>
        public static void PrintQuotation(VMQuotations _Quotation, IWin32Window _Owner = null)
        {
            // The case-insensitive "None" check comes first, so a disabled quotation output skips
            // even the null check and builds nothing.
            if (string.Compare(CAppConfig.QuotationPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // A null quotation, or one whose QuotationIdPK is empty or whitespace, returns quietly
            // without building a report.
            if (_Quotation == null || string.IsNullOrWhiteSpace(_Quotation.QuotationIdPK))
            {
                return;
            }

            // The table is created even when there are no items. It is still registered later, so
            // the template always finds a Quotation data source, though it may have no columns.
            DataTable QuotationTable = new DataTable("Quotation");

            // Keys are assigned as TaxSlabsSummary.Count at each insert, so key order matches
            // insertion order. Key 0 is the zero-tax slab, and keys 1, 2 and so on follow in cache
            // order. The report later prints the slabs in this order.
            SortedList<int, CTaxSlabSummary> TaxSlabsSummary = new SortedList<int, CTaxSlabSummary>();

            #region Quotation Items
            if (_Quotation.QuotedItems != null)
            {
                // The items are sorted by SerialNumber so the rows reach the report in serial
                // order, whatever order the collection holds.
                List<VMQuotationItemsQuoted> Items = _Quotation.QuotedItems.OrderBy(si => si.SerialNumber).ToList();

                // Columns are only defined inside this block. When QuotedItems is null, the
                // Quotation table has no columns at all.
                QuotationTable.Columns.Add("SerialNumber");
                QuotationTable.Columns.Add("ItemCode");
                QuotationTable.Columns.Add("ItemName");
                // The money and quantity columns are typed as decimal so the report's FormatNumber
                // expressions get numbers rather than strings.
                QuotationTable.Columns.Add("PricePerUnit", typeof(decimal));
                QuotationTable.Columns.Add("PriceTaxRate", typeof(decimal));
                QuotationTable.Columns.Add("QuantityQuoted", typeof(decimal));
                QuotationTable.Columns.Add("ItemDiscount", typeof(decimal));
                QuotationTable.Columns.Add("ItemTax", typeof(decimal));
                QuotationTable.Columns.Add("ItemTotal", typeof(decimal));
                QuotationTable.AcceptChanges();

#region Tax Slabs
                // Slabs are only seeded when the summary setting is on. With it off,
                // TaxSlabsSummary stays empty, and the tax summary table is stripped further down.
                if (CRuntimeSettings.ShowTaxSlabsSummaryOnQuotation)
                {
                    #region Add Default Tax slab
                    // The zero-tax slab must be the first entry. Untaxed items are added to
                    // whatever slab sits at the first key.
                    TaxSlabsSummary.Add(TaxSlabsSummary.Count,
                        new CTaxSlabSummary()
                        {
                            Id = 0,
                            TaxName = "0 %",
                            BeforeTax = 0,
                            Tax = 0,
                            Total = 0
                        }
                    );
                    #endregion

                    #region Add Tax slab per tax definition
                    // One slab is added per cached sale tax definition, named after it. Each
                    // seeded slab carries Id 0 and zero amounts until the items are accumulated.
                    foreach (VMTaxDefinitions taxDefinition in CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations)
                    {
                        TaxSlabsSummary.Add(TaxSlabsSummary.Count,
                            new CTaxSlabSummary()
                            {
                                Id = 0,
                                TaxName = taxDefinition.TaxDefinitionName,
                                BeforeTax = 0,
                                Tax = 0,
                                Total = 0
                            }
                        );
                    }
                    #endregion
                }
#endregion

                // ToList never returns null, so the real guard here is Count. An empty quotation
                // leaves the table with columns but no rows.
                if (Items != null && Items.Count > 0)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        DataRow TransactionRow = QuotationTable.NewRow();

                        TransactionRow["SerialNumber"] = Items[i].SerialNumber;
                        // Item is dereferenced without a null check, so every quoted item is
                        // expected to carry its Item.
                        TransactionRow["ItemCode"] = Items[i].Item.ItemCode;
                        TransactionRow["ItemName"] = Items[i].Item.ItemName;
                        TransactionRow["PricePerUnit"] = Items[i].PricePerUnit;
                        TransactionRow["PriceTaxRate"] = Items[i].PriceTaxRate;
                        TransactionRow["QuantityQuoted"] = Items[i].QuantityQuoted;
                        // The report column ItemDiscount is filled from ItemTotalDiscount, and
                        // ItemTax from ItemTotalTax. These are totals for the line, not per-unit
                        // values.
                        TransactionRow["ItemDiscount"] = Items[i].ItemTotalDiscount;
                        TransactionRow["ItemTax"] = Items[i].ItemTotalTax;
                        TransactionRow["ItemTotal"] = Items[i].ItemTotal;

                        QuotationTable.Rows.Add(TransactionRow);

#region Tax Slabs
                        if (CRuntimeSettings.ShowTaxSlabsSummaryOnQuotation)
                        {
                            // The keys are re-read on each item, because the slab assignment
                            // below can add a slab for a tax definition not yet listed.
                            List<int> TaxSlabKeys = TaxSlabsSummary.Keys.ToList();

                            // Items whose PriceTaxAmount is zero are added to the zero-tax slab.
                            // For example, untaxed items totalling 50 and 30 give that slab
                            // BeforeTax 80, Tax 0 and Total 80. Tax is assigned rather than added,
                            // so it stays at zero.
                            if (Items[i].PriceTaxAmount == 0)
                            {
                                TaxSlabsSummary[TaxSlabKeys[0]].BeforeTax += Items[i].ItemTotal;
                                TaxSlabsSummary[TaxSlabKeys[0]].Tax = 0;
                                TaxSlabsSummary[TaxSlabKeys[0]].Total += Items[i].ItemTotal;
                            }
                            else
                            {
                                // Taxed items go to the slab named after their first applied tax
                                // definition, which is added when no slab has that name, or to the
                                // slab at key 1 when they carry none. BeforeTax is derived as
                                // total minus tax. For example, total 115 and tax 15 gives 100
                                // before tax.
                                AddToTaxSlab(TaxSlabsSummary, Items[i].AppliedTaxRuleList?.FirstOrDefault(r => r.TaxDefinition != null)?.TaxDefinition.TaxDefinitionName, Items[i].ItemTotal, Items[i].ItemTotalTax);
                            }
                        }
#endregion
                    }

                    // All rows are committed together once the loop ends, so the report receives
                    // them as unchanged rows.
                    QuotationTable.AcceptChanges();
                }
            }
            #endregion

            #region Load report and print/preview.
            // The table name must stay "Quotation". The five-column layout below writes the
            // expression [Quotation.ItemTax], which binds to this name.
            QuotationTable.TableName = "Quotation";

            // The table goes into a DataSet because RegisterData is called with the set rather
            // than the table.
            DataSet QuotationSet = new DataSet();
            QuotationSet.Tables.Add(QuotationTable);
            QuotationSet.AcceptChanges();

            #region Find Report Name
            // __PaperSize stays empty unless a width range matches. An empty value gives the plain
            // "Quotation" template.
            string __ReportName = "";
            string __PaperSize = "";
            #region Report Name
            // A blank QuotationPrintingSize means the template suffix is worked out from the
            // configured printer's paper. Otherwise the configured value is used as the suffix as
            // it stands.
            if (string.IsNullOrWhiteSpace(CAppConfig.QuotationPrintingSize))
            {
                // If no settings are found for the printer, the paper size is never looked up and
                // the plain template is used.
                PrinterSettings __PrinterSettings = CPrinterHelper.GetPrinterSettings(CAppConfig.QuotationPrinterName);

                if (__PrinterSettings != null)
                {
                    CLoggingHelper.INSTANCE.Write("Trying to get paper size for paper [" + CAppConfig.QuotationPrintingPaperSize + "]");

                    // The paper is looked up by the configured QuotationPrintingPaperSize name on
                    // that printer.
                    PaperSize __PrinterPaperSize = CPrinterHelper.GetPaperSizeByName(__PrinterSettings, CAppConfig.QuotationPrintingPaperSize);
                    if (__PrinterPaperSize != null)
                    {
                        CLoggingHelper.INSTANCE.Write(string.Format("Retrieved paper size having Width {0}", __PrinterPaperSize.Width));

                        // PaperSize.Width is in hundredths of an inch. The bands are 200–300 for
                        // 3.0Inch, 301–360 for 3.5Inch and 361–400 for 4.0Inch. For example, a
                        // width of 315 gives "Quotation3.5Inch". A width of 850, or anything under
                        // 200, matches no band and falls back to "Quotation".
                        if (__PrinterPaperSize.Width >= 200 && __PrinterPaperSize.Width <= 300)
                        {
                            __PaperSize = "3.0Inch";
                        }
                        else if (__PrinterPaperSize.Width > 300 && __PrinterPaperSize.Width <= 360)
                        {
                            __PaperSize = "3.5Inch";
                        }
                        else if (__PrinterPaperSize.Width > 360 && __PrinterPaperSize.Width <= 400)
                        {
                            __PaperSize = "4.0Inch";
                        }

                        // The selected size is logged even when it is empty, which shows that the
                        // full-size template was chosen.
                        CLoggingHelper.INSTANCE.Write("Selected paper size is [" + __PaperSize + "]");
                    }
                    else
                    {
                        CLoggingHelper.INSTANCE.Write("Failed to get paper size for paper [" + CAppConfig.QuotationPrintingPaperSize + "]. Full size paper will be used.");
                    }
                }

                // The name is built whether or not printer settings were found, so a missing
                // printer still yields "Quotation".
                __ReportName = "Quotation" + __PaperSize;
            }
            else
            {
                // For example, a configured size of "4.0Inch" gives "Quotation4.0Inch", with no
                // check against the actual paper.
                __ReportName = "Quotation" + CAppConfig.QuotationPrintingSize;
            }
            #endregion

            string __ReportFile_Default = "";
            string __ReportFile = "";
            // Both paths are relative, so they resolve against the process's current directory,
            // not against the executable's folder.
            __ReportFile_Default = @".\Reports\" + __ReportName + ".frx";
            __ReportFile = @".\Reports\" + __ReportName + ".customized.frx";
            #endregion

            #region Load Report From File
            ///1. Create new report instance
            using (Report __Report = new Report())
            {
                ///2. Call report load from
                if (File.Exists(__ReportFile))
                {
                    // A customized copy with the same base name overrides the default template
                    // whenever that copy exists on disk.
                    __Report.Load(__ReportFile);
                }
                else
                {
                    __Report.Load(__ReportFile_Default);
                }

                ///3. Assign Parameters on the Report
                __Report.SetParameterValue("DateFormat", CLocale.DateFormat);
                // These locale parameters are set before any data or table edits. The item
                // expressions written later, such as DigitsAfterDecimalInAmount in the five-column
                // layout, read them when the report runs.
                __Report.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                __Report.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                __Report.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);

                ///4. Assign Data Source to the Report
                __Report.RegisterData(QuotationSet);
                ///5. Turn ON the Data Source
                foreach (DataSourceBase Source in __Report.Dictionary.DataSources)
                {
                    // Every data source in the report dictionary is enabled after registration,
                    // including the Quotation table, so the template's bands can bind to it.
                    Source.Enabled = true;
                }

                #region RowQuotationNumber
                ///6. Find Header Table
                TableObject __QuotationHeaderTable = __Report.FindObject("tblQuotationHeaders") as TableObject;
                // The height of RowQuotationNumber is read before that row may be removed below,
                // and it becomes the height of every header row appended later. FindTableRow is
                // dereferenced directly, so the template must contain this row.
                float __tblQuotationHeader_RowHeight = ReportMethods.FindTableRow(__QuotationHeaderTable, "RowQuotationNumber").Height;
                TableRow __tblQuotationHeader_Empty = ReportMethods.FindTableRow(__QuotationHeaderTable, "RowEmpty");
                // The fonts are taken from the first two cells of RowEmpty: cell 0 for labels and
                // cell 1 for values in the added header rows.
                Font __LeftSideHeaderFont = (__tblQuotationHeader_Empty[0] as TextObject).Font;
                Font __RightSideHeaderFont = (__tblQuotationHeader_Empty[1] as TextObject).Font;
                #endregion

                #region Regsiter License Info of the Client?
                // The logo row is dropped unless the setting is on, the license is valid and the
                // logo has at least four bytes. A null logo or one of three bytes removes the row.
                if (!CRuntimeSettings.ShowLogoOnQuotation || !CLicenseInfo.INSTANCE.IsValid || CLicenseInfo.INSTANCE.Logo == null || CLicenseInfo.INSTANCE.Logo.Length < 4)
                {
                    ReportMethods.RemoveTableRow(__QuotationHeaderTable, "RowLogo");
                }
                else
                {
                    PictureObject __OptionalLogoControl = __Report.FindObject("Logo") as PictureObject;

                    if (__OptionalLogoControl != null)
                    {
                        // The bundled logo resource is passed to CTypeHelper.ToImage as the second
                        // argument. The image is only set when the template has an object named
                        // Logo.
                        __OptionalLogoControl.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                    }
                }

                // Values from m_LicenseEx overwrite the runtime settings themselves, not only this
                // report. They must be applied before the tax and additional-info parameters and
                // the row checks that read these settings.
                if (m_LicenseEx.ContainsKey("DisplayTaxInformation"))
                {
                    CRuntimeSettings.DisplayTaxInformationOnQuotation = m_LicenseEx["DisplayTaxInformation"];
                }

                if (m_LicenseEx.ContainsKey("AdditionalInformation"))
                {
                    CRuntimeSettings.AdditionalInformationOnQuotation = m_LicenseEx["AdditionalInformation"];
                }

                __Report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                // The address parameter is always set. Whether its row stays is decided
                // separately, by setting and by blankness.
                __Report.SetParameterValue("lblBusinessAddress", BusinessAddress);
                __Report.SetParameterValue("lblHeading", CLocale.GetTextByName("QUOTATION", "Quotation"));
                __Report.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformationOnQuotation);
                __Report.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformationOnQuotation);

                // The null is replaced by an empty string here. The same parameter is set again
                // near the end without that replacement.
                __Report.SetParameterValue("valQuotationNumber", _Quotation.QuotationNumber ?? "");
                #endregion

                #region Show or Hide BusinessInfo
                // Each business row is removed when its setting is off or its value is blank, so
                // the template never shows an empty labelled line.
                if (!CRuntimeSettings.ShowBusinessNameOnQuotation || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
                {
                    ReportMethods.RemoveTableRow(__QuotationHeaderTable, "RowBusinessName");
                }
                if (!CRuntimeSettings.ShowBusinessAddressOnQuotation || string.IsNullOrWhiteSpace(BusinessAddress))
                {
                    ReportMethods.RemoveTableRow(__QuotationHeaderTable, "RowBusinessAddress");
                }

                // Phone and mobile are joined as "phone, mobile" only when both settings are on
                // and both values are non-blank. The two fallbacks below are gated by
                // ShowBusinessPhoneOnQuotation alone. With that flag off, the row is removed.
                if (CRuntimeSettings.ShowBusinessPhoneOnQuotation && CRuntimeSettings.ShowBusinessMobileOnQuotation &&
                    !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) &&
                    !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    __Report.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnQuotation && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                {
                    __Report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnQuotation && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    __Report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                }
                else
                {
                    ReportMethods.RemoveTableRow(__QuotationHeaderTable, "RowBusinessPhone");
                }

                // This check reads the setting that m_LicenseEx may have just overwritten, so a
                // license value can bring the tax information row into view or take it away.
                if (!CRuntimeSettings.ShowTaxInformationOnQuotation || string.IsNullOrWhiteSpace(CRuntimeSettings.DisplayTaxInformationOnQuotation))
                {
                    ReportMethods.RemoveTableRow(__QuotationHeaderTable, "RowTaxInformation");
                }
                if (!CRuntimeSettings.ShowAdditionalInformationOnQuotation || string.IsNullOrWhiteSpace(CRuntimeSettings.AdditionalInformationOnQuotation))
                {
                    ReportMethods.RemoveTableRow(__QuotationHeaderTable, "RowAdditionalInfo");
                }
                #endregion

                #region Show or Hide Except BusinessInfo
                __Report.SetParameterValue("lblHeading", CLocale.GetTextByName("QUOTATION", "Quotation"));

                // The quotation-number row is removed when that setting is off or the number is
                // blank. Its height was already captured above for the appended rows.
                if (!CRuntimeSettings.ShowQuotationNumberOnTopOnQuotation || string.IsNullOrWhiteSpace(_Quotation.QuotationNumber))
                {
                    ReportMethods.RemoveTableRow(__QuotationHeaderTable, "RowQuotationNumber");
                }

                // The header rows are appended in a fixed order: date/time, quoted by, currency,
                // customer, account, address, mobile, reference. The date/time is the current time
                // at printing, formatted with the locale's pattern, not a time stored on the
                // quotation.
                ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                    "DATE_TIME", __LeftSideHeaderFont, CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat), __RightSideHeaderFont, CLocale.RightToLeft);
                ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                    "QUOTED_BY", __LeftSideHeaderFont, _Quotation.CreatedByName, __RightSideHeaderFont, CLocale.RightToLeft);
                // The currency row only appears when ShowCurrencyOnQuotation is set. It shows
                // CurrencyName, not the symbol.
                if (CRuntimeSettings.ShowCurrencyOnQuotation)
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                        "CURRENCY", __LeftSideHeaderFont, CRuntimeSettings.CurrencyName, __RightSideHeaderFont, CLocale.RightToLeft);
                }
                // The customer row is always added, even when AccountName is blank.
                ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                    "CUSTOMER", __LeftSideHeaderFont, _Quotation.AccountName, __RightSideHeaderFont, CLocale.RightToLeft);

                // The walk-in customer id is compared without regard to case. A null AccountIdFK
                // still compares unequal, so it gets an account row with whatever AccountNumber
                // holds.
                if (CRuntimeSettings.ShowCustomerAccountOnQuotation && string.Compare(_Quotation.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                        "ACCOUNT", __LeftSideHeaderFont, _Quotation.AccountNumber, __RightSideHeaderFont, CLocale.RightToLeft);
                }

                // The address block needs a non-blank account id, so the null id that passes the
                // account check above is excluded here.
                if (!string.IsNullOrWhiteSpace(_Quotation.AccountIdFK) && CRuntimeSettings.ShowCustomerAddressOnQuotation && string.Compare(_Quotation.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    VMAccounts _Account = null;
                    // On success, the address comes from the live account record. On any other
                    // return code, it comes from the copy stored on the quotation.
                    enReturnCode ec = CClientContext.Current.LinkedPOS.GetAccount(_Quotation.AccountIdFK, ref _Account);
                    StringBuilder __Address = new StringBuilder();

                    if (ec == enReturnCode.OK)
                    {
                        if (!string.IsNullOrWhiteSpace(_Account.PostalAddress))
                        {
                            // Every present part ends with a comma, and every part after the first
                            // starts with a space. For example, PostalAddress "A" and City "B"
                            // give "A, B,", trailing comma included. Blank parts are skipped, so
                            // no empty gaps appear.
                            __Address.AppendFormat("{0},", _Account.PostalAddress);
                        }
                        if (!string.IsNullOrWhiteSpace(_Account.City))
                        {
                            __Address.AppendFormat(" {0},", _Account.City);
                        }
                        if (!string.IsNullOrWhiteSpace(_Account.StateOrProvince))
                        {
                            __Address.AppendFormat(" {0},", _Account.StateOrProvince);
                        }
                        if (!string.IsNullOrWhiteSpace(_Account.ZipCode))
                        {
                            __Address.AppendFormat(" {0},", _Account.ZipCode);
                        }
                        if (!string.IsNullOrWhiteSpace(_Account.CountryName))
                        {
                            __Address.AppendFormat(" {0},", _Account.CountryName);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(_Quotation.PostalAddress))
                        {
                            __Address.AppendFormat("{0},", _Quotation.PostalAddress);
                        }
                        if (!string.IsNullOrWhiteSpace(_Quotation.City))
                        {
                            __Address.AppendFormat(" {0},", _Quotation.City);
                        }
                        if (!string.IsNullOrWhiteSpace(_Quotation.StateOrProvince))
                        {
                            __Address.AppendFormat(" {0},", _Quotation.StateOrProvince);
                        }
                        if (!string.IsNullOrWhiteSpace(_Quotation.ZipCode))
                        {
                            __Address.AppendFormat(" {0},", _Quotation.ZipCode);
                        }
                        if (!string.IsNullOrWhiteSpace(_Quotation.CountryName))
                        {
                            __Address.AppendFormat(" {0},", _Quotation.CountryName);
                        }
                    }

                    // When every part is blank, no ADDRESS row is added at all.
                    if (__Address.Length > 0)
                    {
                        ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                            "ADDRESS", __LeftSideHeaderFont, __Address.ToString(), __RightSideHeaderFont, CLocale.RightToLeft);
                    }

                    // Releases the builder, which is not used after the row is added.
                    __Address.Clear();
                    __Address.Length = 0;
                    __Address = null;
                }
                // The mobile row is added for any non-walk-in customer even when Mobile is null.
                // It then shows an empty value, because of the ?? "".
                if (CRuntimeSettings.ShowCustomerMobileOnQuotation && string.Compare(_Quotation.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                        "MOBILE", __LeftSideHeaderFont, _Quotation.Mobile ?? "", __RightSideHeaderFont, CLocale.RightToLeft);
                }

                // The reference row is appended last, and only when a reference number exists.
                if (!string.IsNullOrWhiteSpace(_Quotation.ReferenceNumber))
                {
                    ReportMethods.AddRowToInvoiceHeaderTable(__QuotationHeaderTable, __tblQuotationHeader_RowHeight,
                        "REFERENCE", __LeftSideHeaderFont, _Quotation.ReferenceNumber, __RightSideHeaderFont, CLocale.RightToLeft);
                }
                #endregion

                #region InvoiceItems Table
                // The parameter names do not always match the locale keys. For example, hdrSerNo
                // reads "hdrSer#" and hdrItemTotal reads "hdrItmTot", so renaming one does not
                // rename the other.
                __Report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                __Report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                __Report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                __Report.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                __Report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                __Report.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                __Report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                __Report.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));

                // These column references start as null and are only assigned inside the layout
                // branch that matches the template.
                TableColumn __tblQuotationParam_SerialNo = null
                          , __tblQuotationParam_ItemName = null
                          , __tblQuotationParam_ItemCode = null
                          , __tblQuotationParam_Price = null
                          , __tblQuotationParam_Discount = null
                          , __tblQuotationParam_Tax = null
                          , __tblQuotationParam_ItemTotal = null;

                // Both the header-columns table and the values table must exist. Otherwise no
                // column is resized and the template prints with its designed widths.
                TableObject __QuotationItemsColumnsTable = __Report.FindObject("tblQuotationItemsColumns") as TableObject;
                TableObject __QuotationItemsValuesTable = __Report.FindObject("tblQuotationItemsValues") as TableObject;
                if (__QuotationItemsColumnsTable != null && __QuotationItemsValuesTable != null)
                {
                    #region Seven Column Header
                    // The number of rows in the columns table decides which layout the template
                    // uses: one row is treated as the seven-column header, two as the six-column
                    // one and three as the five-column one. Any other count leaves the tables
                    // unchanged.
                    if (__QuotationItemsColumnsTable.Rows.Count == 1)
                    {
                        // The columns are read by position, so the template's first seven columns
                        // must be in this order. Fewer than seven columns throws here.
                        __tblQuotationParam_SerialNo = __QuotationItemsColumnsTable.Columns[0];
                        __tblQuotationParam_ItemName = __QuotationItemsColumnsTable.Columns[1];
                        __tblQuotationParam_ItemCode = __QuotationItemsColumnsTable.Columns[2];
                        __tblQuotationParam_Price = __QuotationItemsColumnsTable.Columns[3];
                        __tblQuotationParam_Discount = __QuotationItemsColumnsTable.Columns[4];
                        __tblQuotationParam_Tax = __QuotationItemsColumnsTable.Columns[5];
                        __tblQuotationParam_ItemTotal = __QuotationItemsColumnsTable.Columns[6];

                        if (!CRuntimeSettings.ShowItemDiscountOnQuotation && !CRuntimeSettings.ShowItemTaxOnQuotation)
                        {
                            // With both discount and tax hidden, their combined width is split
                            // into seven parts. Item name gets four, and item code, price and
                            // total get one each. For example, discount 40 plus tax 30 gives a
                            // part of 10: name gains 40, code, price and total gain 10 each, and
                            // the table keeps its total width.
                            float __TaxPlusDiscountWidth = (__tblQuotationParam_Discount.Width + __tblQuotationParam_Tax.Width) / 7f;

                            __tblQuotationParam_ItemName.Width += (__TaxPlusDiscountWidth * 4f);
                            __tblQuotationParam_ItemCode.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Price.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Discount.Width = 0;
                            __tblQuotationParam_Tax.Width = 0;
                            __tblQuotationParam_ItemTotal.Width += __TaxPlusDiscountWidth;
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnQuotation)
                        {
                            // With only discount hidden, its width is split into eight parts. Item
                            // name gets four, and code, price, tax and total get one each. For
                            // example, a discount width of 80 gives a part of 10, and the serial
                            // column is unchanged.
                            float __TaxPlusDiscountWidth = (__tblQuotationParam_Discount.Width) / 8f;

                            __tblQuotationParam_ItemName.Width += (__TaxPlusDiscountWidth * 4f);
                            __tblQuotationParam_ItemCode.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Price.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Discount.Width = 0;
                            __tblQuotationParam_Tax.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_ItemTotal.Width += __TaxPlusDiscountWidth;
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnQuotation)
                        {
                            // With only tax hidden, its width is split into eight parts: four go
                            // to item name and one each to code, price, discount and total. The
                            // eight parts add back up to the removed tax width.
                            float __TaxPlusDiscountWidth = (__tblQuotationParam_Tax.Width) / 8f;

                            __tblQuotationParam_ItemName.Width += (__TaxPlusDiscountWidth * 4f);
                            __tblQuotationParam_ItemCode.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Price.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Discount.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Tax.Width = 0;
                            __tblQuotationParam_ItemTotal.Width += __TaxPlusDiscountWidth;
                        }

                        // The serial column was just assigned, so this always runs in the one-row
                        // layout. It copies every header width onto the values table so each value
                        // sits under its heading.
                        if (__tblQuotationParam_SerialNo != null)
                        {
                            TableColumn __tblQuotationValue_SerialNo = __QuotationItemsValuesTable.Columns[0];
                            TableColumn __tblQuotationValue_ItemName = __QuotationItemsValuesTable.Columns[1];
                            TableColumn __tblQuotationValue_ItemCode = __QuotationItemsValuesTable.Columns[2];
                            TableColumn __tblQuotationValue_Price = __QuotationItemsValuesTable.Columns[3];
                            TableColumn __tblQuotationValue_Discount = __QuotationItemsValuesTable.Columns[4];
                            TableColumn __tblQuotationValue_Tax = __QuotationItemsValuesTable.Columns[5];
                            TableColumn __tblQuotationValue_ItemTotal = __QuotationItemsValuesTable.Columns[6];

                            // The values table needs at least seven columns, and its widths must
                            // follow the header exactly, including any zero width for a hidden
                            // column.
                            __tblQuotationValue_SerialNo.Width = __tblQuotationParam_SerialNo.Width;
                            __tblQuotationValue_ItemName.Width = __tblQuotationParam_ItemName.Width;
                            __tblQuotationValue_ItemCode.Width = __tblQuotationParam_ItemCode.Width;
                            __tblQuotationValue_Price.Width = __tblQuotationParam_Price.Width;
                            __tblQuotationValue_Discount.Width = __tblQuotationParam_Discount.Width;
                            __tblQuotationValue_Tax.Width = __tblQuotationParam_Tax.Width;
                            __tblQuotationValue_ItemTotal.Width = __tblQuotationParam_ItemTotal.Width;
                        }
                    }
                    #endregion
                    #region Six Column Header
                    else if (__QuotationItemsColumnsTable.Rows.Count == 2)
                    {
                        __tblQuotationParam_SerialNo = __QuotationItemsColumnsTable.Columns[0];
                        __tblQuotationParam_ItemName = __QuotationItemsColumnsTable.Columns[1];
                        __tblQuotationParam_ItemCode = __QuotationItemsColumnsTable.Columns[2];
                        __tblQuotationParam_Price = __QuotationItemsColumnsTable.Columns[3];
                        __tblQuotationParam_Discount = __QuotationItemsColumnsTable.Columns[4];
                        __tblQuotationParam_Tax = __QuotationItemsColumnsTable.Columns[5];
                        __tblQuotationParam_ItemTotal = __QuotationItemsColumnsTable.Columns[6];

                        if (!CRuntimeSettings.ShowItemDiscountOnQuotation && !CRuntimeSettings.ShowItemTaxOnQuotation)
                        {
                            // In this layout, the columns held by the Price and Discount variables
                            // (indexes 3 and 4) are the ones the discount and tax settings hide.
                            // Their combined width is split into five parts: four go to item name
                            // and one to item code. For example, 50 plus 50 gives a part of 20, so
                            // name gains 80 and code gains 20.
                            float __TaxPlusDiscountWidth = (__tblQuotationParam_Price.Width + __tblQuotationParam_Discount.Width) / 5f;

                            __tblQuotationParam_ItemName.Width += (__TaxPlusDiscountWidth * 4f);
                            __tblQuotationParam_ItemCode.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Price.Width = 0;
                            __tblQuotationParam_Discount.Width = 0;
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnQuotation)
                        {
                            // With only discount hidden, the index 3 column is split into six
                            // parts. Four go to item name, one to item code and one to the index 4
                            // column, and index 3 is then zeroed.
                            float __TaxPlusDiscountWidth = (__tblQuotationParam_Price.Width) / 6f;

                            __tblQuotationParam_ItemName.Width += (__TaxPlusDiscountWidth * 4f);
                            __tblQuotationParam_ItemCode.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Price.Width = 0;
                            __tblQuotationParam_Discount.Width += __TaxPlusDiscountWidth;
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnQuotation)
                        {
                            // With only tax hidden, the index 4 column is split into six parts.
                            // Four go to item name, one to item code and one to the index 3
                            // column, and index 4 is then zeroed.
                            float __TaxPlusDiscountWidth = (__tblQuotationParam_Discount.Width) / 6f;

                            __tblQuotationParam_ItemName.Width += (__TaxPlusDiscountWidth * 4f);
                            __tblQuotationParam_ItemCode.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Price.Width += __TaxPlusDiscountWidth;
                            __tblQuotationParam_Discount.Width = 0;
                        }

                        // The item-name column was assigned just above, so the copy always runs.
                        // The value columns then mirror the header widths, including the zeroed
                        // ones.
                        if (__tblQuotationParam_ItemName != null)
                        {
                            TableColumn __tblQuotationValues_SerialNo = __QuotationItemsValuesTable.Columns[0];
                            TableColumn __tblQuotationValues_ItemName = __QuotationItemsValuesTable.Columns[1];
                            TableColumn __tblQuotationValues_ItemCode = __QuotationItemsValuesTable.Columns[2];
                            TableColumn __tblQuotationValues_Price = __QuotationItemsValuesTable.Columns[3];
                            TableColumn __tblQuotationValues_Discount = __QuotationItemsValuesTable.Columns[4];
                            TableColumn __tblQuotationValues_Tax = __QuotationItemsValuesTable.Columns[5];
                            TableColumn __tblQuotationValues_ItemTotal = __QuotationItemsValuesTable.Columns[6];

                            __tblQuotationValues_SerialNo.Width = __tblQuotationParam_SerialNo.Width;
                            __tblQuotationValues_ItemName.Width = __tblQuotationParam_ItemName.Width;
                            __tblQuotationValues_ItemCode.Width = __tblQuotationParam_ItemCode.Width;
                            __tblQuotationValues_Price.Width = __tblQuotationParam_Price.Width;
                            __tblQuotationValues_Discount.Width = __tblQuotationParam_Discount.Width;
                            __tblQuotationValues_Tax.Width = __tblQuotationParam_Tax.Width;
                            __tblQuotationValues_ItemTotal.Width = __tblQuotationParam_ItemTotal.Width;
                        }
                    }
                    #endregion
                    #region Five Column Header
                    else if (__QuotationItemsColumnsTable.Rows.Count == 3)
                    {
                        // The three-row layout hides things by editing rows and column spans, not
                        // widths. The four column references read here are not used after this
                        // point.
                        __tblQuotationParam_SerialNo = __QuotationItemsColumnsTable.Columns[0];
                        __tblQuotationParam_ItemName = __QuotationItemsColumnsTable.Columns[1];
                        __tblQuotationParam_ItemCode = __QuotationItemsColumnsTable.Columns[2];
                        __tblQuotationParam_Price = __QuotationItemsColumnsTable.Columns[3];

                        if (!CRuntimeSettings.ShowItemDiscountOnQuotation && !CRuntimeSettings.ShowItemTaxOnQuotation)
                        {
                            // With both hidden, the second row is deleted from both tables
                            // together, so the header and value rows stay paired.
                            __QuotationItemsColumnsTable.Rows.RemoveAt(1);
                            __QuotationItemsValuesTable.Rows.RemoveAt(1);
                        }
                        else if (!CRuntimeSettings.ShowItemDiscountOnQuotation)
                        {
                            // With only discount hidden, cell 0 of the second row spans four
                            // columns and its text becomes the tax heading. The same span change
                            // on the values table keeps the header and value cells aligned.
                            __QuotationItemsColumnsTable.Rows[1][0].ColSpan = 4;
                            __QuotationItemsColumnsTable.Rows[1][1].ColSpan = 1;
                            __QuotationItemsColumnsTable.Rows[1][2].ColSpan = 1;
                            __QuotationItemsColumnsTable.Rows[1][3].ColSpan = 1;
                            __QuotationItemsColumnsTable.Rows[1][0].Text = "[hdrTax]";

                            __QuotationItemsValuesTable.Rows[1][0].ColSpan = 4;
                            __QuotationItemsValuesTable.Rows[1][1].ColSpan = 1;
                            __QuotationItemsValuesTable.Rows[1][2].ColSpan = 1;
                            __QuotationItemsValuesTable.Rows[1][3].ColSpan = 1;
                            // The expression binds to the ItemTax column of the Quotation table
                            // and the DigitsAfterDecimalInAmount parameter set earlier. Renaming
                            // either breaks this cell.
                            __QuotationItemsValuesTable.Rows[1][0].Text = "[FormatNumber([Quotation.ItemTax],[DigitsAfterDecimalInAmount])]";
                        }
                        else if (!CRuntimeSettings.ShowItemTaxOnQuotation)
                        {
                            // With only tax hidden, the spans change the same way, but cell 0
                            // keeps whatever text the template gives it.
                            __QuotationItemsColumnsTable.Rows[1][0].ColSpan = 4;
                            __QuotationItemsColumnsTable.Rows[1][1].ColSpan = 1;
                            __QuotationItemsColumnsTable.Rows[1][2].ColSpan = 1;
                            __QuotationItemsColumnsTable.Rows[1][3].ColSpan = 1;

                            __QuotationItemsValuesTable.Rows[1][0].ColSpan = 4;
                            __QuotationItemsValuesTable.Rows[1][1].ColSpan = 1;
                            __QuotationItemsValuesTable.Rows[1][2].ColSpan = 1;
                            __QuotationItemsValuesTable.Rows[1][3].ColSpan = 1;
                        }
                    }
                    #endregion
                }
                #endregion

                #region QuoationSummary Table
                // Row 0 of the summary table is a template row. Its height and fonts are captured,
                // reusing the header variables, before the row is removed. All visible summary
                // rows are then appended.
                TableObject __QuotationSummaryTable = __Report.FindObject("tblQuotationSummary") as TableObject;
                __tblQuotationHeader_RowHeight = __QuotationSummaryTable.Rows[0].Height;
                __LeftSideHeaderFont = (__QuotationSummaryTable.Rows[0][0] as TextObject).Font;
                __RightSideHeaderFont = (__QuotationSummaryTable.Rows[0][1] as TextObject).Font;

                __QuotationSummaryTable.Rows.RemoveAt(0);

                // The sub-total appears when it differs from the total or a discount exists. For
                // example, sub-total 100, discount 10 and total 90 give SUB_TOTAL, DISCOUNT and
                // TOTAL. Sub-total 100 with total 100 and no discount shows TOTAL alone.
                if (_Quotation.GrandSubTotal != _Quotation.GrandTotal || _Quotation.GrandDiscountAmount > 0)
                {
                    ReportMethods.AddRowToInvoiceSummaryTable
                        (__QuotationSummaryTable, __tblQuotationHeader_RowHeight,
                            "SUB_TOTAL", __LeftSideHeaderFont, _Quotation.GrandSubTotal, __RightSideHeaderFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnQuotation);
                }

                if (_Quotation.GrandDiscountAmount > 0)
                {
                    ReportMethods.AddRowToInvoiceSummaryTable(__QuotationSummaryTable, __tblQuotationHeader_RowHeight,
                        "DISCOUNT", __LeftSideHeaderFont, _Quotation.GrandDiscountAmount, __RightSideHeaderFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnQuotation);
                }

                // The tax row only shows a positive tax amount. A zero or negative value is left
                // out.
                if (_Quotation.GrandTaxAmount > 0)
                {
                    ReportMethods.AddRowToInvoiceSummaryTable(__QuotationSummaryTable, __tblQuotationHeader_RowHeight,
                        "TAX", __LeftSideHeaderFont, _Quotation.GrandTaxAmount, __RightSideHeaderFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnQuotation);
                }

                // TOTAL is appended unconditionally, so the summary always has at least one row.
                ReportMethods.AddRowToInvoiceSummaryTable
                    (__QuotationSummaryTable, __tblQuotationHeader_RowHeight,
                        "TOTAL", __LeftSideHeaderFont, _Quotation.GrandTotal, __RightSideHeaderFont, CLocale.RightToLeft, CRuntimeSettings.ShowCurrencySymbolOnQuotation);
                #endregion

                #region TaxSlabsSummary Table
                // In this table, row 0 is the heading row and row 1 is a sample data row. The font
                // and height come from row 1, which is removed before the slab rows are added.
                TableObject __TaxSlabsSummaryTable = __Report.FindObject("tblTaxSummary") as TableObject;
                __RightSideHeaderFont = (__TaxSlabsSummaryTable.Rows[1][0] as TextObject).Font;
                __tblQuotationHeader_RowHeight = __TaxSlabsSummaryTable.Rows[1].Height;

                __TaxSlabsSummaryTable.Rows.RemoveAt(1);

                // TaxSlabsSummary is empty whenever the setting is off or QuotedItems was null. In
                // that case the heading row is removed too, which leaves the table without rows.
                if (!CRuntimeSettings.ShowTaxSlabsSummaryOnQuotation || TaxSlabsSummary.Count == 0)
                {
                    __TaxSlabsSummaryTable.Rows.RemoveAt(0);
                }
                else
                {
                    __Report.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    __Report.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    __Report.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    __Report.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                    // Every slab is printed in key order, including slabs that received no items
                    // and still show zeros.
                    foreach (var entry in TaxSlabsSummary)
                    {
                        TableRow __TaxSummaryRow = new TableRow()
                        {
                            Height = __tblQuotationHeader_RowHeight
                        };

                        // Each cell gets the template row's font, two units of padding and borders
                        // on all sides, so the new rows look like the removed sample row.
                        TableCell __TaxSlabSummary_TaxName = new TableCell()
                        {
                            Text = entry.Value.TaxName,
                            Font = __RightSideHeaderFont,
                            Padding = new Padding(2),
                            Border = new Border() { Lines = BorderLines.All }
                        };

                        TableCell __TaxSlabSummary_BeforeTax = new TableCell()
                        {
                            Text = CFormatHelper.FormatNumber(entry.Value.BeforeTax, CLocale.DigitsAfterDecimalInAmount),
                            Font = __RightSideHeaderFont,
                            Padding = new Padding(2),
                            Border = new Border() { Lines = BorderLines.All },
                            HorzAlign = HorzAlign.Right
                        };

                        TableCell __TaxSlabSummary_Tax = new TableCell()
                        {
                            Text = CFormatHelper.FormatNumber(entry.Value.Tax, CLocale.DigitsAfterDecimalInAmount),
                            Font = __RightSideHeaderFont,
                            Padding = new Padding(2),
                            Border = new Border() { Lines = BorderLines.All },
                            HorzAlign = HorzAlign.Right
                        };

                        TableCell __TaxSlabSummary_Total = null;

                        // Only the Total cell gets the currency symbol, and only when
                        // ShowCurrencySymbolOnQuotation is set. The symbol is placed directly in
                        // front of the formatted number with no space.
                        if (CRuntimeSettings.ShowCurrencySymbolOnQuotation)
                        {
                            __TaxSlabSummary_Total = new TableCell()
                            {
                                Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.FormatNumber(entry.Value.Total, CLocale.DigitsAfterDecimalInAmount),
                                Font = __RightSideHeaderFont,
                                Padding = new Padding(2),
                                Border = new Border() { Lines = BorderLines.All },
                                HorzAlign = HorzAlign.Right
                            };
                        }
                        else
                        {
                            __TaxSlabSummary_Total = new TableCell()
                            {
                                Text = CFormatHelper.FormatNumber(entry.Value.Total, CLocale.DigitsAfterDecimalInAmount),
                                Font = __RightSideHeaderFont,
                                Padding = new Padding(2),
                                Border = new Border() { Lines = BorderLines.All },
                                HorzAlign = HorzAlign.Right
                            };
                        }

                        // The order in which children are added sets the column order: name,
                        // before tax, tax, total. It must match the heading row's columns.
                        __TaxSummaryRow.AddChild(__TaxSlabSummary_TaxName);
                        __TaxSummaryRow.AddChild(__TaxSlabSummary_BeforeTax);
                        __TaxSummaryRow.AddChild(__TaxSlabSummary_Tax);
                        __TaxSummaryRow.AddChild(__TaxSlabSummary_Total);

                        __TaxSlabsSummaryTable.Rows.Add(__TaxSummaryRow);
                    }
                }
                #endregion

                #region Comments, Greetings, Terms and Barcode
                ///Comments of Quotation

                if (!CRuntimeSettings.ShowQuotationCommentsOnQuotation || string.IsNullOrWhiteSpace(_Quotation.Comments))
                {
                    // When comments are turned off or blank, the valComments object is passed to
                    // SuppressTextObjectEx instead of receiving a value.
                    __Report.SuppressTextObjectEx("valComments");
                }
                else
                {
                    __Report.SetParameterValue("valComments", _Quotation.Comments);
                }

                // Greetings and terms come from CClientGlobal and have no show setting. A blank
                // value alone routes the object to SuppressTextObjectEx.
                if (string.IsNullOrWhiteSpace(CClientGlobal.QUOTATION_GREETINGS))
                {
                    __Report.SuppressTextObjectEx("valGreetings");
                }
                else
                {
                    __Report.SetParameterValue("valGreetings", CClientGlobal.QUOTATION_GREETINGS);
                }

                if (string.IsNullOrWhiteSpace(CClientGlobal.QUOTATION_TERMS_AND_CONDITIONS))
                {
                    __Report.SuppressTextObjectEx("valTerms");
                }
                else
                {
                    __Report.SetParameterValue("valTerms", CClientGlobal.QUOTATION_TERMS_AND_CONDITIONS);
                }

                ///QuotationNumber, Barcode, Or Text
                __Report.SetParameterValue("valQuotationNumber", _Quotation.QuotationNumber);
                // valQRCode starts as the quotation number. It is overwritten below by the
                // configured QR value or the fallback.
                __Report.SetParameterValue("valQRCode", _Quotation.QuotationNumber);
                // The barcode setting picks one of two forms for the number. With it on, the text
                // object is suppressed; with it off, the barcode object is passed to
                // SuppressObject along with the valQRCode and ReportSummary1 names.
                if (CRuntimeSettings.ShowBarcodeOnQuotation)
                {
                    __Report.SuppressTextObjectEx("txtValQuotationNumber");
                }
                else
                {
                    __Report.SuppressObject("barcodeValQuotationNumber", new string[] { "valQRCode" }, new string[] { "ReportSummary1" }, null);
                }

                /// QR Code
                /* 
                 * If a QR code value is configured then use it,
                 * otherwise use the quotation number.
                 */
                if (!string.IsNullOrWhiteSpace(CRuntimeSettings.QuotationQRCodeValue))
                {
                    __Report.SetParameterValue("valQRCode", CRuntimeSettings.QuotationQRCodeValue);
                }
                else
                {
                    // A blank quotation number is replaced with the literal string of zeros, so
                    // the QR parameter is never left empty.
                    __Report.SetParameterValue("valQRCode", !string.IsNullOrWhiteSpace(_Quotation.QuotationNumber) ? _Quotation.QuotationNumber : "0000000000000");
                }
                // The QR object is suppressed independently of the barcode choice above. Both can
                // end up hidden when the barcode and the QR code are both turned off.
                if (!CRuntimeSettings.ShowQRCodeOnQuotation)
                {
                    __Report.SuppressObject("valQRCode", null, new string[] { "ReportSummary1" }, null);
                }
                #endregion

                #region Print or Preview the report
                // Only "Print", in any letter case, sends the report straight to the printer.
                // Every other value that got past the "None" check opens a preview instead.
                if (string.Compare(CAppConfig.QuotationPrintOrPreview, "Print", true) == 0)
                {
                    // Both paths receive the same printer name, paper size, localized title,
                    // paper-roll flag and copy count, so print and preview use the same output
                    // settings.
                    __Report.PrintEx(CAppConfig.QuotationPrinterName, CAppConfig.QuotationPrintingPaperSize, CLocale.GetTextByName("QUOTATION", "Quotation"), CAppConfig.QuotationUsePaperRoll, CAppConfig.QuotationPrintNoOfCopies);
                }
                else
                {
                    __Report.PreviewEx(CAppConfig.QuotationPrinterName, CAppConfig.QuotationPrintingPaperSize, CLocale.GetTextByName("QUOTATION", "Quotation"), CAppConfig.QuotationUsePaperRoll, CAppConfig.QuotationPrintNoOfCopies);
                }
                #endregion
            }
            #endregion
            #endregion
        }
#endregion
    }
}
