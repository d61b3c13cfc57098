/*
 * Prints or previews a sale-return receipt through FastReport, and does nothing when invoice
 * output is configured as "None". PrintSaleOrderReturnedReceipt first copies the returned items
 * into a DataTable. When tax-slab summaries are on, it also totals those items per tax definition
 * in a SortedList. It then chooses a receipt template from the paper width or the configured size,
 * loads it, registers the data and fills report parameters from the return, the license, the
 * runtime settings and the locale. Objects with nothing to show are removed through
 * SuppressObject, which uses two ordered name arrays and their linked-object maps, and the
 * finished report goes to PrintEx or PreviewEx.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using FastReport;
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Output depends on the static state of CAppConfig, CRuntimeSettings, CLicenseInfo,
        /// CLocale and CIntegrationManager at call time. The only data taken from the argument is
        /// the return itself and its items.
        /// </summary>
        public static void PrintSaleOrderReturnedReceipt(VMSaleOrdersReturned _SaleOrderReturned, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also turns the receipt off, and
            // this check runs before any table or report is built.
            if (string.Compare(CAppConfig.InvoicePrintOrPreview, "None", true) == 0)
                return;
            // A null return, or one whose SaleOrderIdPK is blank, ends the call silently, so the
            // caller gets no sign that nothing was printed.
            if (_SaleOrderReturned == null || string.IsNullOrWhiteSpace(_SaleOrderReturned.SaleOrderIdPK))
                return;
            // Each slab's key is its insertion position (0, 1, 2, ...), so key order equals the
            // order slabs were added. That order is the zero-tax slab first, then each cached tax
            // definition, then any slab AddToTaxSlab appends. Only the first three are printed
            // later, as rows R1 to R3.
            SortedList<int, CTaxSlabSummary> TaxSlabs = new SortedList<int, CTaxSlabSummary>();

            #region Create Tables

            #region SaleOrderReturned

            // When ReturnedItems is null the table gets no columns and no rows. It is still
            // renamed and registered, and the slab list stays empty, so the slab summary is
            // suppressed further down.
            DataTable dtSaleOrderReturned = new DataTable("SaleOrderReturned");

            if (_SaleOrderReturned.ReturnedItems != null)
            {
                // Rows are written in SerialNumber order, which is the order in which the report's
                // data band receives them.
                List<VMSaleOrdersReturnedItems> lsoi = _SaleOrderReturned.ReturnedItems.OrderBy(si => si.SerialNumber).ToList();

                // The first three columns are added without a type and so are string columns. The
                // price, quantity, discount, tax and total columns are decimal.
                dtSaleOrderReturned.Columns.Add("SerialNumber");
                dtSaleOrderReturned.Columns.Add("ItemCode");
                dtSaleOrderReturned.Columns.Add("ItemName");
                dtSaleOrderReturned.Columns.Add("PricePerUnit", typeof(decimal));
                dtSaleOrderReturned.Columns.Add("PriceTaxRate", typeof(decimal));
                dtSaleOrderReturned.Columns.Add("QuantityReturned", typeof(decimal));
                dtSaleOrderReturned.Columns.Add("ItemDiscount", typeof(decimal));
                dtSaleOrderReturned.Columns.Add("ItemTax", typeof(decimal));
                dtSaleOrderReturned.Columns.Add("ItemTotal", typeof(decimal));
                dtSaleOrderReturned.AcceptChanges();

                if (CRuntimeSettings.ShowTaxSlabsSummary)
                {
                    // The slab at key 0 is reserved for items with no tax and always becomes row
                    // R1 of the printed summary when slabs are enabled.
                    TaxSlabs.Add(TaxSlabs.Count, new CTaxSlabSummary { Id = 0, TaxName = "0 %", BeforeTax = decimal.Zero, Tax = decimal.Zero, Total = decimal.Zero });
                    foreach (var taxdef in CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations)
                    {
                        // Every definition gets its own slab. The loop below adds a taxed item to
                        // the slab named after its first applied tax definition.
                        TaxSlabs.Add(TaxSlabs.Count, new CTaxSlabSummary { Id = 0, TaxName = taxdef.TaxDefinitionName, BeforeTax = decimal.Zero, Tax = decimal.Zero, Total = decimal.Zero });
                    }
                }

                if (lsoi != null && lsoi.Count > 0)
                {
                    for (int i = 0; i < lsoi.Count; i++)
                    {
                        // Each returned item becomes one row, and Item must be non-null because
                        // ItemCode and ItemName are read from it directly.
                        DataRow dr = dtSaleOrderReturned.NewRow();

                        dr["SerialNumber"] = lsoi[i].SerialNumber;
                        dr["ItemCode"] = lsoi[i].Item.ItemCode;
                        dr["ItemName"] = lsoi[i].Item.ItemName;
                        dr["PricePerUnit"] = lsoi[i].PricePerUnit;
                        dr["PriceTaxRate"] = lsoi[i].PriceTaxRate;
                        dr["QuantityReturned"] = lsoi[i].QuantityReturned;
                        // The discount and tax columns take the item's totals (ItemTotalDiscount,
                        // ItemTotalTax) rather than per-unit amounts, while PricePerUnit and
                        // PriceTaxRate stay per unit.
                        dr["ItemDiscount"] = lsoi[i].ItemTotalDiscount;
                        dr["ItemTax"] = lsoi[i].ItemTotalTax;
                        dr["ItemTotal"] = lsoi[i].ItemTotal;
                        dtSaleOrderReturned.Rows.Add(dr);

                        if (CRuntimeSettings.ShowTaxSlabsSummary)
                        {
                            // Keys are read fresh for each item, and only keys[0], the zero-tax
                            // slab, is used from them here.
                            var keys = TaxSlabs.Keys.ToList();
                            // An item is treated as untaxed by its PriceTaxAmount, not by its
                            // ItemTotalTax. Its whole ItemTotal goes into the before-tax and total
                            // figures of slab 0. For example, untaxed items of 40 and 60 leave
                            // slab 0 at BeforeTax 100, Tax 0, Total 100.
                            if (lsoi[i].PriceTaxAmount == decimal.Zero)
                            {
                                TaxSlabs[keys[0]].BeforeTax += lsoi[i].ItemTotal;
                                TaxSlabs[keys[0]].Tax = decimal.Zero;
                                TaxSlabs[keys[0]].Total += lsoi[i].ItemTotal;
                            }
                            else
                            {
                                // A taxed item goes into the slab named after its first applied
                                // tax definition, which is added when no slab has that name, or
                                // into index 1 when it carries none.
                                AddToTaxSlab(TaxSlabs, lsoi[i].AppliedTaxRuleList?.FirstOrDefault(r => r.TaxDefinition != null)?.TaxDefinition.TaxDefinitionName, lsoi[i].ItemTotal, lsoi[i].ItemTotalTax);
                            }
                        }
                    }
                    // Commits the added rows so they sit in the table as unchanged rows when the
                    // DataSet is registered.
                    dtSaleOrderReturned.AcceptChanges();
                }
            }

            // The table is built as "SaleOrderReturned" but renamed to "SaleOrder" before it joins
            // the DataSet, so "SaleOrder" is the name under which RegisterData exposes it to the
            // template.
            dtSaleOrderReturned.TableName = "SaleOrder";

            #endregion SaleOrderReturned

            DataSet ds = new DataSet();

            // The DataSet holds only the item table. Every header, title and summary value reaches
            // the report as a parameter instead.
            ds.Tables.Add(dtSaleOrderReturned);

            ds.AcceptChanges();

            #endregion Create Tables

            string reportName = "";
            string paperSize = "";
            using (Report report = new Report())
            {
                // A blank InvoicePrintingSize means the template suffix is worked out from the
                // selected printer's paper width. A non-blank value is appended to the template
                // name as it stands.
                if (string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize))
                {
                    #region Calculate 3.0Inch/3.5Inch/4.0Inch

                    // If no printer settings are found, paperSize stays empty and nothing is
                    // logged, so the base template without a suffix is loaded.
                    PrinterSettings ps = CPrinterHelper.GetPrinterSettings(CAppConfig.InvoicePrinterName);
                    if (ps != null)
                    {
						CLoggingHelper.INSTANCE.Write("Trying to get paper size for paper [" + CAppConfig.InvoicePrintingPaperSize + "]");
						PaperSize paper = CPrinterHelper.GetPaperSizeByName(ps, CAppConfig.InvoicePrintingPaperSize);
						if (paper != null)
                        {
							CLoggingHelper.INSTANCE.Write(string.Format("Retrieved paper size having Width {0}", paper.Width));
							// PaperSize.Width is in hundredths of an inch: 200 to 300 gives
							// 3.0Inch, 301 to 360 gives 3.5Inch, and 361 to 400 gives 4.0Inch. A
							// width of 315 loads SaleOrderReturnedReceipt3.5Inch.frx. A width of
							// 827 matches no range, keeps the suffix empty and loads
							// SaleOrderReturnedReceipt.frx.
							if (paper.Width >= 200 && paper.Width <= 300)
                            {
                                paperSize = "3.0Inch";
                            }
                            else if (paper.Width > 300 && paper.Width <= 360)
                            {
                                paperSize = "3.5Inch";
                            }
                            else if (paper.Width > 360 && paper.Width <= 400)
                            {
                                paperSize = "4.0Inch";
                            }
							CLoggingHelper.INSTANCE.Write("Selected paper size is [" + paperSize + "]");
						}
						else
						{
							CLoggingHelper.INSTANCE.Write("Failed to get paper size for paper [" + CAppConfig.InvoicePrintingPaperSize + "]. Full size paper will be used.");
						}
                    }
                    // This line is also reached when the printer or paper lookup failed, and in
                    // that case the suffix is empty.
                    reportName = "SaleOrderReturnedReceipt" + paperSize;
                    #endregion Calculate 3.0Inch/3.5Inch/4.0Inch
                }
                else
                {
                    reportName = "SaleOrderReturnedReceipt" + CAppConfig.InvoicePrintingSize;
                }
                // The path is relative, so it resolves against the process's current working
                // directory, which need not be the folder of the executable.
                report.Load(@".\Reports\" + reportName + ".frx");
                // Date formats and decimal digit counts reach the template as parameters. The
                // summary amounts below are instead turned into strings with FormatNumber before
                // they are passed.
                report.SetParameterValue("DateFormat", CLocale.DateFormat);
                report.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                report.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                report.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);

                report.RegisterData(ds);
                // Setting Enabled on every data source in the dictionary after RegisterData makes
                // the registered table, along with any other defined source, available to the
                // template.
                foreach (DataSourceBase dataSource in report.Dictionary.DataSources)
                {
                    dataSource.Enabled = true;
                }

                // These are the title-band object names in a fixed order. Every title
                // SuppressObject call passes GetNextObjectArray's result for this array and the
                // name being removed, so reordering or renaming entries changes what those calls
                // receive.
                string[] InvoiceTitleObjects = { "Logo", "lblBusinessName", "lblBusinessAddress", "lblBusinessPhone", "lblHeading", "lblTaxInformation", "lblAdditionalInfo", "valOrderNumber", "lblDateTime", "lblCustomerName", "lblCustomerAccount", "lblCustomerMobile", "lblCustomerAddress", "lblDeliveryAddress", "lblFloor", "lblPOSID" };
                // Maps a title label to the further objects that go with it. Lookups ignore case,
                // and indexing with an unlisted name throws KeyNotFoundException, so every label
                // indexed below must stay a key here.
                Dictionary<string, string[]> InvoiceTitleLinkedObjects = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase) {
                    { "lblDateTime", new[] { "valDateTime", "lblPaymentMode", "valPaymentMode" } },
                    { "lblCustomerName", new[] { "valCustomerName", "lblCashier", "valCashier" } },
                    { "lblCustomerAccount", new[] { "valCustomerAccount" } },
                    { "lblCustomerMobile", new[] { "valCustomerMobile" } },
                    { "lblCustomerAddress", new[] { "valCustomerAddress" } },
                    { "lblDeliveryAddress", new[] { "valDeliveryAddress" } },
                    { "lblFloor", new[] { "valFloor", "lblTable", "valTable" } },
                    { "lblPOSID", new[] { "valPOSID" } }
                };

                // This is the summary-band counterpart of the title array, and it is used the same
                // way together with the summary linked map.
                string[] InvoiceSummaryObjects = { "lblSubTotal", "lblDiscount", "lblTax", "lblCharges", "lblTotal", "lblPaid", "lblUnpaid", "lblChange", "lblCustomerPreviousBalance", "lblCustomerBalance", "lblTip", "lblBillNotes", "lblTaxName", "R1TaxName", "R2TaxName", "R3TaxName", "lblComments", "valInvoiceComments", "valGreetings", "valTerms", "valInvoiceNumber", "valExternalInvoiceNumber", "valQRCode" };
                // Each summary label is linked to its value object. The four tax-name entries each
                // link a slab's name cell to its before-tax, tax and total cells.
                Dictionary<string, string[]> InvoiceSummaryLinkedObjects = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase) {
                    { "lblSubTotal", new[] { "valSubTotal" } },
                    { "lblDiscount", new[] { "valDiscount" } },
                    { "lblTax", new[] { "valTax" } },
                    { "lblCharges", new[] { "valCharges" } },
                    { "lblTotal", new[] { "valTotal" } },
                    { "lblPaid", new[] { "valPaid" } },
                    { "lblUnpaid", new[] { "valUnpaid" } },
                    { "lblChange", new[] { "valChange" } },
                    { "lblCustomerPreviousBalance", new[] { "valCustomerPreviousBalance" } },
                    { "lblCustomerBalance", new[] { "valCustomerBalance" } },
                    { "lblTaxName", new[] { "lblBefTax", "lblItemTax", "lblItemTotal" } },
                    { "R1TaxName", new[] { "R1BefTax", "R1ItemTax", "R1ItemTotal" } },
                    { "R2TaxName", new[] { "R2BefTax", "R2ItemTax", "R2ItemTotal" } },
                    { "R3TaxName", new[] { "R3BefTax", "R3ItemTax", "R3ItemTotal" } },
                    { "valQRCode", new[] { "FBRLogo" } }
                };

                #region Logo

                // FindObject gives null when the template has no Logo object, and the as cast
                // gives null for a non-picture object, so in either case the whole logo step is
                // skipped.
                PictureObject polo = report.FindObject("Logo") as PictureObject;
                if (polo != null)
                {
                    // The built-in logo is set first and stays when the license is invalid. With a
                    // valid license it is either replaced by the licensed logo or removed.
                    polo.Image = Resources.logo_118x114;
                    if (CLicenseInfo.INSTANCE.IsValid)
                    {
                        // The licensed logo is used only when logos are enabled and the logo has
                        // more than four bytes. ToImage is given the built-in resource as its
                        // fallback image; otherwise the Logo object is suppressed.
                        if (CRuntimeSettings.ShowLogoOnInvoices && (CLicenseInfo.INSTANCE.Logo?.Length ?? 0) > 4)
                            polo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Resources.logo_118x114);
                        else
                            report.SuppressObject("Logo", InvoiceTitleObjects.GetNextObjectArray("Logo", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });

                    }
                }

                #endregion Logo

                // Business name, address, tax information and additional information all follow
                // one pattern. The object is suppressed when its setting is off or its text is
                // blank, and otherwise the text is passed as that object's parameter.
                if (!CRuntimeSettings.ShowBusinessNameOnInvoices || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
                    report.SuppressObject("lblBusinessName", InvoiceTitleObjects.GetNextObjectArray("lblBusinessName", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                else
                    report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                if (!CRuntimeSettings.ShowBusinessAddressOnInvoices || string.IsNullOrWhiteSpace(BusinessAddress))
                    report.SuppressObject("lblBusinessAddress", InvoiceTitleObjects.GetNextObjectArray("lblBusinessAddress", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                else
                    report.SetParameterValue("lblBusinessAddress", BusinessAddress);
                // If both the phone and mobile flags are off, the phone object is suppressed. If
                // both are on, the phone flag wins. If the chosen number is blank, the object is
                // suppressed as well.
                if (!CRuntimeSettings.ShowBusinessPhoneOnInvoices && !CRuntimeSettings.ShowBusinessMobileOnInvoices)
                    report.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                else if (CRuntimeSettings.ShowBusinessPhoneOnInvoices)
                {
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                        report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                    else
                        report.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                }
                else if (CRuntimeSettings.ShowBusinessMobileOnInvoices)
                {
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                        report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                    else
                        report.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                }
                else if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                    report.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                else if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                    report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                else if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                    report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                else
                    report.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
                if (!CRuntimeSettings.ShowTaxInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.DisplayTaxInformation))
                    report.SuppressObject("lblTaxInformation", InvoiceTitleObjects.GetNextObjectArray("lblTaxInformation", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                else
                    report.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformation);
                if (!CRuntimeSettings.ShowAdditionalInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.AdditionalInformation))
                    report.SuppressObject("lblAdditionalInfo", InvoiceTitleObjects.GetNextObjectArray("lblAdditionalInfo", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                else
                    report.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformation);

                // The heading always starts as the localized "SALE_RETURN" text, and only the "SA"
                // QR branch near the end overwrites it.
                report.SetParameterValue("lblHeading", CLocale.GetTextByName("SALE_RETURN", "Sale Return"));

                // A return receipt never shows the order number, so that object is always
                // suppressed.
                report.SuppressObject("valOrderNumber", InvoiceTitleObjects.GetNextObjectArray("valOrderNumber", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" });
                report.SetParameterValue("lblPaymentMode", GetFormattedTranslatedLabel("PAYMENT", CLocale.RightToLeft));
                report.SetParameterValue("valPaymentMode", _SaleOrderReturned.PaymentModeName);
                report.SetParameterValue("lblDateTime", GetFormattedTranslatedLabel("DATE_TIME", CLocale.RightToLeft));
                report.SetParameterValue("valDateTime", CDT.GetDateTime(_SaleOrderReturned.CreatedDate));
                report.SetParameterValue("lblCashier", GetFormattedTranslatedLabel("CASHIER", CLocale.RightToLeft));
                report.SetParameterValue("valCashier", _SaleOrderReturned.CreatedByName);
                report.SetParameterValue("lblCustomerName", GetFormattedTranslatedLabel("CUSTOMER", CLocale.RightToLeft));
                report.SetParameterValue("valCustomerName", _SaleOrderReturned.AccountName);
                // Customer account, mobile, address and delivery address are always removed. Their
                // linked value objects are passed as the fourth argument so those go as well.
                report.SuppressObject("lblCustomerAccount", InvoiceTitleObjects.GetNextObjectArray("lblCustomerAccount", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblCustomerAccount"]);
                report.SuppressObject("lblCustomerMobile", InvoiceTitleObjects.GetNextObjectArray("lblCustomerMobile", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblCustomerMobile"]);
                report.SuppressObject("lblCustomerAddress", InvoiceTitleObjects.GetNextObjectArray("lblCustomerAddress", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblCustomerAddress"]);
                report.SuppressObject("lblDeliveryAddress", InvoiceTitleObjects.GetNextObjectArray("lblDeliveryAddress", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblDeliveryAddress"]);
                // The POS ID row appears only when the PRAL integration exists and is enabled. The
                // null-conditional makes a missing integration count as disabled, and the same
                // test recurs for the fee and the QR code below.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                {
                    // Inline labels put " : " before the text for right-to-left locales and after
                    // it otherwise, giving "POS# : " in a left-to-right locale with the fallback
                    // text.
                    report.SetParameterValue("lblPOSID", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("POS_NO", "پی۔ او۔ ایس۔ نمبر") : CLocale.GetTextByName("POS_NO", "POS#") + " : ");
                    report.SetParameterValue("valPOSID", CIntegrationManager.INSTANCE.PRAL.Settings.POSID);
                }
                else
                    report.SuppressObject("lblPOSID", InvoiceTitleObjects.GetNextObjectArray("lblPOSID", InvoiceTitleLinkedObjects), new[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblPOSID"]);

                //Items
                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                // Column captions come from CLocale keys with English fallbacks. Some keys differ
                // from the parameter names they fill: hdrTaxRate reads "hdrTaxPct" and
                // hdrItemTotal reads "hdrItmTot".
                report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                report.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                report.SetParameterValue("hdrTaxRate", CLocale.GetTextByName("hdrTaxPct", "Tax (%)"));
                report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                report.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                report.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));

                #region Summary
                report.SetParameterValue("lblSubTotal", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("SUB_TOTAL", "ذیلی کل") : CLocale.GetTextByName("SUB_TOTAL", "Sub Total") + " : ");
                report.SetParameterValue("valSubTotal", _SaleOrderReturned.GrandSubTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount));

                // The discount row is shown only for a positive GrandDiscountAmount, so zero or a
                // negative amount suppresses it.
                if (_SaleOrderReturned.GrandDiscountAmount > decimal.Zero)
                {
                    report.SetParameterValue("lblDiscount", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("DISCOUNT", "ڈسکاؤنٹ") : CLocale.GetTextByName("DISCOUNT", "Discount") + " : ");
                    report.SetParameterValue("valDiscount", _SaleOrderReturned.GrandDiscountAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                    report.SuppressObject("lblDiscount", InvoiceSummaryObjects.GetNextObjectArray("lblDiscount", InvoiceSummaryLinkedObjects), new[] { "ReportTitle1" }, InvoiceSummaryLinkedObjects["lblDiscount"]);

                // With PRAL enabled and positive tax, a fixed fee of 1.0 is split out of
                // GrandTaxAmount, so a tax of 18.50 prints as Tax 17.50 plus a service fee of
                // 1.00. A tax of exactly 1.00 suppresses the Tax row and leaves only the fee row.
                // A zero tax keeps the fee at 0, so neither row is shown.
                decimal pralServiceFee = decimal.Zero;
                if (_SaleOrderReturned.GrandTaxAmount > decimal.Zero)
                {
                    if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                        pralServiceFee = 1.0m;
                    if (_SaleOrderReturned.GrandTaxAmount - pralServiceFee > decimal.Zero)
                    {
                        report.SetParameterValue("lblTax", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("TAX", "ٹیکس") : CLocale.GetTextByName("TAX", "Tax") + " : ");
                        report.SetParameterValue("valTax", (_SaleOrderReturned.GrandTaxAmount - pralServiceFee).FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                        report.SuppressObject("lblTax", InvoiceSummaryObjects.GetNextObjectArray("lblTax", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTax"]);
                }
                else
                    report.SuppressObject("lblTax", InvoiceSummaryObjects.GetNextObjectArray("lblTax", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTax"]);
                // The fee row depends on pralServiceFee having been set above, so it appears only
                // when PRAL is enabled and the grand tax was positive.
                if ((CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false) && pralServiceFee > decimal.Zero)
                {
                    report.SetParameterValue("lblCharges", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("POSSERVICEFEE", "پی۔ او۔ ایس۔ سروس فیس") : CLocale.GetTextByName("POSSERVICEFEE", "POS Service Fee") + " : ");
                    report.SetParameterValue("valCharges", pralServiceFee.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                    report.SuppressObject("lblCharges", InvoiceSummaryObjects.GetNextObjectArray("lblCharges", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCharges"]);

                report.SetParameterValue("lblTotal", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("TOTAL", "کل رقم") : CLocale.GetTextByName("TOTAL", "Total") + " : ");
                report.SetParameterValue("valTotal", _SaleOrderReturned.GrandTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount));

                // Paid shows PaidSettled when no change was returned and TotalOfRcvdInstruments
                // otherwise. The printed amount therefore switches source whenever
                // ChangeReturnedAsCash is non-zero, negative values included.
                if (_SaleOrderReturned.ChangeReturnedAsCash == decimal.Zero)
                {
                    report.SetParameterValue("lblPaid", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("PAID", "ادا کیا") : CLocale.GetTextByName("PAID", "Paid") + " : ");
                    report.SetParameterValue("valPaid", _SaleOrderReturned.PaidSettled.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                {
                    report.SetParameterValue("lblPaid", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("PAID", "ادا کیا") : CLocale.GetTextByName("PAID", "Paid") + " : ");
                    report.SetParameterValue("valPaid", _SaleOrderReturned.TotalOfRcvdInstruments.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                // The unpaid row is never suppressed and prints even when UnpaidUnsettled is zero.
                report.SetParameterValue("lblUnpaid", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("UNPAID", "ادا نہیں کیا") : CLocale.GetTextByName("UNPAID", "Unpaid") + " : ");
                report.SetParameterValue("valUnpaid", _SaleOrderReturned.UnpaidUnsettled.FormatNumber(CLocale.DigitsAfterDecimalInAmount));

                // The change row appears only for a positive ChangeReturnedAsCash. Zero or a
                // negative value removes it.
                if (_SaleOrderReturned.ChangeReturnedAsCash > decimal.Zero)
                {
                    report.SetParameterValue("lblChange", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("CHANGE", "بقایا") : CLocale.GetTextByName("CHANGE", "Change") + " : ");
                    report.SetParameterValue("valChange", _SaleOrderReturned.ChangeReturnedAsCash.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                    report.SuppressObject("lblChange", InvoiceSummaryObjects.GetNextObjectArray("lblChange", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblChange"]);
                // Both customer balance rows are always removed from a return receipt, together
                // with their linked value objects.
                report.SuppressObject("lblCustomerPreviousBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerPreviousBalance", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerPreviousBalance"]);
                report.SuppressObject("lblCustomerBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerBalance", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerBalance"]);

                // Tip and bill notes are removed with null as the linked objects, so no companion
                // objects are passed for them.
                report.SuppressObject("lblTip", InvoiceSummaryObjects.GetNextObjectArray("lblTip", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, null);
                report.SuppressObject("lblBillNotes", InvoiceSummaryObjects.GetNextObjectArray("lblBillNotes", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, null);

                // Count is zero only when slabs are off or ReturnedItems was null, because slab 0
                // is added whenever the slab block runs. In either case the heading row and all
                // three slab rows are removed.
                if (!CRuntimeSettings.ShowTaxSlabsSummary || TaxSlabs.Count == 0)
                {
                    report.SuppressObject("lblTaxName", InvoiceSummaryObjects.GetNextObjectArray("lblTaxName", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTaxName"]);
                    report.SuppressObject("R1TaxName", InvoiceSummaryObjects.GetNextObjectArray("R1TaxName", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R1TaxName"]);
                    report.SuppressObject("R2TaxName", InvoiceSummaryObjects.GetNextObjectArray("R2TaxName", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                    report.SuppressObject("R3TaxName", InvoiceSummaryObjects.GetNextObjectArray("R3TaxName", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                }
                else
                {
                    report.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    report.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    report.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    report.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                    // Only three slabs can print: key 0, the zero-tax slab, as R1, then the next
                    // two in insertion order. With three tax definitions cached there are four
                    // slabs and the last never prints. With none cached, R2 and R3 are suppressed.
                    var keys = TaxSlabs.Keys.ToList();

                    report.SetParameterValue("R1TaxName", TaxSlabs[keys[0]].TaxName);
                    report.SetParameterValue("R1BefTax", TaxSlabs[keys[0]].BeforeTax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    report.SetParameterValue("R1ItemTax", TaxSlabs[keys[0]].Tax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    report.SetParameterValue("R1ItemTotal", TaxSlabs[keys[0]].Total.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    if (TaxSlabs.Count > 1)
                    {
                        report.SetParameterValue("R2TaxName", TaxSlabs[keys[1]].TaxName);
                        report.SetParameterValue("R2BefTax", TaxSlabs[keys[1]].BeforeTax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R2ItemTax", TaxSlabs[keys[1]].Tax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R2ItemTotal", TaxSlabs[keys[1]].Total.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                        report.SuppressObject("R2TaxName", InvoiceSummaryObjects.GetNextObjectArray("R2TaxName", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                    if (TaxSlabs.Count > 2)
                    {
                        report.SetParameterValue("R3TaxName", TaxSlabs[keys[2]].TaxName);
                        report.SetParameterValue("R3BefTax", TaxSlabs[keys[2]].BeforeTax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R3ItemTax", TaxSlabs[keys[2]].Tax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        report.SetParameterValue("R3ItemTotal", TaxSlabs[keys[2]].Total.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                        report.SuppressObject("R3TaxName", InvoiceSummaryObjects.GetNextObjectArray("R3TaxName", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                }

                report.SuppressObject("lblComments", InvoiceSummaryObjects.GetNextObjectArray("lblComments", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, null);
                report.SuppressObject("valInvoiceComments", InvoiceSummaryObjects.GetNextObjectArray("valInvoiceComments", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" }, null);
                // Comments and terms are always removed, while the greeting is shown only when
                // SALE_ORDER_GREETINGS has text.
                if (string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_GREETINGS))
                    report.SuppressObject("valGreetings", InvoiceSummaryObjects.GetNextObjectArray("valGreetings", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" });
                else
                    report.SetParameterValue("valGreetings", CClientGlobal.SALE_ORDER_GREETINGS);
                report.SuppressObject("valTerms", InvoiceSummaryObjects.GetNextObjectArray("valTerms", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" });

                report.SetParameterValue("valInvoiceNumber", _SaleOrderReturned.InvoiceNumber);
                // The QR value defaults to the invoice number, or to a fixed literal when the
                // number is blank. The branches below may replace this value or remove the QR
                // object.
                report.SetParameterValue("valQRCode", (!string.IsNullOrWhiteSpace(_SaleOrderReturned.InvoiceNumber) ? _SaleOrderReturned.InvoiceNumber : "0000000000000"));
                // PRAL takes precedence over the QR setting. It prints the external invoice number
                // line and puts ExternalInvoiceNumber into the QR code whether or not
                // ShowQRCodeOnInvoice is on.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                {
                    report.SetParameterValue("valExternalInvoiceNumber", GetFormattedTranslatedLabel("EXTERNAL_INVOICE_NUMBER", CLocale.RightToLeft, CLocale.GetTextByName("EXTERNAL_INVOICE_NUMBER"), _SaleOrderReturned.ExternalInvoiceNumber));
                    report.SetParameterValue("valQRCode", _SaleOrderReturned.ExternalInvoiceNumber);
                }
                else if (!CRuntimeSettings.ShowQRCodeOnInvoice)
                    report.SuppressObject("valQRCode", InvoiceSummaryObjects.GetNextObjectArray("valQRCode", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" });
                else if (CRuntimeSettings.ShowQRCodeOnInvoice && Country.IsCountry("SA"))
                {
                    // For country "SA" the heading is replaced by an unlocalized "Invoice#: " plus
                    // the number. The separate invoice-number object is removed, and the QR
                    // content comes from Country.GenerateQRCode for this return.
                    report.SetParameterValue("lblHeading", "Invoice#: " + _SaleOrderReturned.InvoiceNumber);
                    report.SuppressObject("valInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("valInvoiceNumber", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" });
                    report.SetParameterValue("valQRCode", Country.GenerateQRCode(_SaleOrderReturned));
                }
                else if (CRuntimeSettings.ShowQRCodeOnInvoice)
                {
                    // For any other country, the configured InvoiceQRCodeValue, the same text on
                    // every receipt, becomes the QR content, and a blank value removes the QR
                    // object.
                    if (!string.IsNullOrWhiteSpace(CRuntimeSettings.InvoiceQRCodeValue))
                        report.SetParameterValue("valQRCode", CRuntimeSettings.InvoiceQRCodeValue);
                    else
                        report.SuppressObject("valQRCode", InvoiceSummaryObjects.GetNextObjectArray("valQRCode", InvoiceSummaryLinkedObjects), new[] { "ReportSummary1" });
                }
                #endregion Summary
                // "Print" in any letter case sends the report to the printer, and any other value
                // opens a preview, since "None" already returned at the start. Both calls get the
                // same printer, paper, title, roll and copy settings, and the report is disposed
                // when the using block ends.
                if (string.Compare(CAppConfig.InvoicePrintOrPreview, "Print", true) == 0)
                    report.PrintEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, CLocale.GetTextByName("SALE_RETURN", "Sale Return"), CAppConfig.InvoiceUsePaperRoll, CAppConfig.InvoicePrintNoOfCopies);
                else
                    report.PreviewEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, CLocale.GetTextByName("SALE_RETURN", "Sale Return"), CAppConfig.InvoiceUsePaperRoll, CAppConfig.InvoicePrintNoOfCopies);
            }
        }
    }
}
