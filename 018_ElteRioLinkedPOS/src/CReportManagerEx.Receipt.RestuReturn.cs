/*
 * Builds a return receipt from a VMRestuOrdersReturned, then prints or previews it with
 * FastReport. The returned items are copied, sorted by serial number, into a DataTable, and a
 * running tax-slab summary is filled in the same loop when the slab setting is on. A paper width
 * read from the configured printer picks which .frx template to load, unless a fixed printing size
 * is configured. Report parameters are then set or title and summary objects suppressed, one by
 * one, from license, runtime settings and integration state. The last step sends the filled report
 * to PrintEx or PreviewEx, depending on the print-or-preview setting.
 */
using System;
using System.Data;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using FastReport;
using System.Windows.Forms;
using ElteRio.Common;
using FastReport.Data;
using FastReport.Export.RichText;
using FastReport.Export.Xml;
using FastReport.Export.Html;
using System.Drawing.Printing;
using System.Linq;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Returns without output when the configured mode is "None" or the returned order has no
        /// id. Otherwise it reads CAppConfig, CRuntimeSettings, CLicenseInfo, CLocale and the PRAL
        /// integration state at call time, so changed settings apply on the next receipt. _Owner is
        /// not read in this method.
        /// </summary>
        public static void PrintRestuOrderReturnedReceipt(VMRestuOrdersReturned _RestuOrderReturned, IWin32Window _Owner = null)
        {
            // The match ignores case, so "none" or "NONE" also turn printing off; no report file
            // is loaded in that case.
            if (string.Compare(CAppConfig.InvoicePrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // A null order or a blank RestuOrderIdPK ends the call silently, with no log line and
            // no exception.
            if (_RestuOrderReturned == null || string.IsNullOrWhiteSpace(_RestuOrderReturned.RestuOrderIdPK))
            {
                return;
            }

            // Keys are insertion indexes 0..n-1, so the key list gives positional access. Index 0
            // is always the "0 %" slab, and index 1 is the first configured tax definition, or a
            // "Tax" slab when none is configured.
            SortedList<int, CTaxSlabSummary> ItemsTaxSlabsSummary = new SortedList<int, CTaxSlabSummary>();

            // When ReturnedItems is null this table keeps no columns and no rows, yet it is still
            // renamed and registered below, so the template gets an empty source.
            DataTable SaleOrderTable = new DataTable("SaleOrderReturned");
            if (_RestuOrderReturned.ReturnedItems != null)
            {
                // Sorting by SerialNumber fixes the row order on the receipt whatever order the
                // items arrive in; ToList never yields null, so the later check only matters for
                // the count.
                List<VMRestuOrderReturnedItem> ItemsInOrder = _RestuOrderReturned.ReturnedItems.OrderBy(si => si.SerialNumber).ToList();

                SaleOrderTable.Columns.Add("SerialNumber");
                SaleOrderTable.Columns.Add("ItemCode");
                SaleOrderTable.Columns.Add("ItemName");
                SaleOrderTable.Columns.Add("PricePerUnit", typeof(decimal));
                SaleOrderTable.Columns.Add("PriceTaxRate", typeof(decimal));
                SaleOrderTable.Columns.Add("QuantityReturned", typeof(decimal));
                SaleOrderTable.Columns.Add("ItemDiscount", typeof(decimal));
                SaleOrderTable.Columns.Add("ItemTax", typeof(decimal));
                SaleOrderTable.Columns.Add("ItemTotal", typeof(decimal));
                SaleOrderTable.AcceptChanges();

                // Slabs are seeded only inside this items branch, so a null ReturnedItems leaves
                // the summary empty even with the setting on, and all three slab rows are later
                // suppressed.
                if (CRuntimeSettings.ShowTaxSlabsSummary)
                {
                    // Slab 0 is added before any configured definition so that tax-free items
                    // always have position 0; every slab gets Id 0, and only its position tells
                    // them apart.
                    ItemsTaxSlabsSummary.Add(ItemsTaxSlabsSummary.Count, new CTaxSlabSummary() { Id = 0, TaxName = "0 %", BeforeTax = 0M, Tax = 0M, Total = 0M });

                    // Each cached sale tax definition adds one slab in cache order, but only the
                    // first of them, at position 1, ever receives amounts below.
                    foreach (VMTaxDefinitions _TaxSlab in CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations)
                    {
                        ItemsTaxSlabsSummary.Add(ItemsTaxSlabsSummary.Count, new CTaxSlabSummary() { Id = 0, TaxName = _TaxSlab.TaxDefinitionName, BeforeTax = 0M, Tax = 0M, Total = 0M });
                    }
                }

                if (ItemsInOrder != null && ItemsInOrder.Count > 0)
                {
                    // Each item adds one row to the table and, when enabled, adds its amounts to
                    // one slab.
                    for (int i = 0; i < ItemsInOrder.Count; i++)
                    {
                        DataRow r = SaleOrderTable.NewRow();
                        r["SerialNumber"] = ItemsInOrder[i].SerialNumber;
                        // Item is dereferenced without a check, so every returned item must carry
                        // its Item.
                        r["ItemCode"] = ItemsInOrder[i].Item.ItemCode;
                        r["ItemName"] = ItemsInOrder[i].Item.ItemName;
                        r["PricePerUnit"] = ItemsInOrder[i].PricePerUnit;
                        r["PriceTaxRate"] = ItemsInOrder[i].PriceTaxRate;
                        r["QuantityReturned"] = ItemsInOrder[i].QuantityReturned;
                        r["ItemDiscount"] = ItemsInOrder[i].ItemTotalDiscount;
                        r["ItemTax"] = ItemsInOrder[i].ItemTotalTax;
                        r["ItemTotal"] = ItemsInOrder[i].ItemTotal;
                        SaleOrderTable.Rows.Add(r);

                        // Bucketing depends on PriceTaxAmount alone. Any non-zero tax goes into
                        // slab 1, whatever its rate, which is added as a "Tax" slab when no tax
                        // definition is cached.
                        if (CRuntimeSettings.ShowTaxSlabsSummary)
                        {
                            // The key list is rebuilt for every item, since a taxed item can add
                            // slab 1 below.
                            var pkArray = ItemsTaxSlabsSummary.Keys.ToList();
                            // For a tax-free item BeforeTax and Total both grow by ItemTotal; for
                            // example items of 40 and 60 give slab 0 a BeforeTax of 100 and a
                            // Total of 100, with Tax kept at 0.
                            if (ItemsInOrder[i].PriceTaxAmount == 0M)
                            {
                                ItemsTaxSlabsSummary[pkArray[0]].BeforeTax += ItemsInOrder[i].ItemTotal;
                                ItemsTaxSlabsSummary[pkArray[0]].Tax = 0M;
                                ItemsTaxSlabsSummary[pkArray[0]].Total += ItemsInOrder[i].ItemTotal;
                            }
                            else
                            {
                                // A key count of 1 means no tax definition was cached, so slab 1
                                // does not exist yet and is created here once; later taxed items
                                // find it already present.
                                if (pkArray.Count == 1)
                                {
                                    ItemsTaxSlabsSummary.Add(ItemsTaxSlabsSummary.Count, new CTaxSlabSummary() { Id = 0, TaxName = CLocale.GetTextByName("TAX", "Tax"), BeforeTax = 0M, Tax = 0M, Total = 0M });
                                    pkArray = ItemsTaxSlabsSummary.Keys.ToList();
                                }
                                // BeforeTax is derived rather than read: an item total of 115 with
                                // item tax 15 adds 100 to BeforeTax, 15 to Tax and 115 to Total of
                                // slab 1.
                                ItemsTaxSlabsSummary[pkArray[1]].BeforeTax += (ItemsInOrder[i].ItemTotal - ItemsInOrder[i].ItemTotalTax);
                                ItemsTaxSlabsSummary[pkArray[1]].Tax += ItemsInOrder[i].ItemTotalTax;
                                ItemsTaxSlabsSummary[pkArray[1]].Total += ItemsInOrder[i].ItemTotal;
                            }
                        }
                    }
                    // Accepting changes marks the added rows as unchanged before the table goes
                    // into the data set.
                    SaleOrderTable.AcceptChanges();
                }
            }
            // The table is registered under the name "SaleOrder", not the name it was created
            // with.
            SaleOrderTable.TableName = "SaleOrder";

            DataSet SaleOrderReport = new DataSet();
            SaleOrderReport.Tables.Add(SaleOrderTable);
            SaleOrderReport.AcceptChanges();

            string ReceiptPrinterName = CAppConfig.InvoicePrinterName;
            string PaperSizeName = CAppConfig.InvoicePrintingPaperSize;

            string ReportFileName = "";
            string PaperSize = "";
            // A fixed InvoicePrintingSize wins; the printer is only asked for its paper width when
            // that setting is blank.
            if (string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize))
            {
                // If no settings come back for the printer, PaperSize stays empty and the base
                // template name without a suffix is used.
                PrinterSettings ps = CPrinterHelper.GetPrinterSettings(ReceiptPrinterName);
                if (ps != null)
                {
                    CLoggingHelper.INSTANCE.Write("Trying to get paper size for paper [" + CAppConfig.InvoicePrintingPaperSize + "]");

                    // The paper is looked up by the configured paper size name among the printer's
                    // sizes.
                    PaperSize ps2 = CPrinterHelper.GetPaperSizeByName(ps, PaperSizeName);
                    if (ps2 != null)
                    {
                        CLoggingHelper.INSTANCE.Write(string.Format("Retrieved paper size having Width {0}", ps2.Width));
                        // PaperSize.Width is in hundredths of an inch, so a width of 315 picks
                        // "3.5Inch" and loads SaleOrderReturnedReceipt3.5Inch.frx. A width below
                        // 200 or above 400 matches no range and leaves the suffix empty.
                        if (ps2.Width >= 200 && ps2.Width <= 300)
                        {
                            PaperSize = "3.0Inch";
                        }
                        else if (ps2.Width > 300 && ps2.Width <= 360)
                        {
                            PaperSize = "3.5Inch";
                        }
                        else if (ps2.Width > 360 && ps2.Width <= 400)
                        {
                            PaperSize = "4.0Inch";
                        }
                        CLoggingHelper.INSTANCE.Write("Selected paper size is [" + PaperSize + "]");
                    }
                    else
                    {
                        CLoggingHelper.INSTANCE.Write("Failed to get paper size for paper [" + CAppConfig.InvoicePrintingPaperSize + "]. Full size paper will be used.");
                    }
                }
                // The suffix is appended to a fixed base name, so a matching .frx file must exist
                // for every suffix that can be produced.
                ReportFileName = "SaleOrderReturnedReceipt" + PaperSize;
            }
            else
            {
                // The configured size is appended as given, with no check that such a template
                // exists.
                ReportFileName = "SaleOrderReturnedReceipt" + CAppConfig.InvoicePrintingSize;
            }

            // The using block disposes the report once printing or preview returns, including when
            // a step inside throws.
            using (Report SaleOrderReportToPrint = new Report())
            {
                // The path is relative, so it resolves against the process's current directory,
                // not the executable's folder.
                SaleOrderReportToPrint.Load(@".\Reports\" + ReportFileName + ".frx");
                SaleOrderReportToPrint.SetParameterValue("DateFormat", CLocale.DateFormat);
                SaleOrderReportToPrint.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                SaleOrderReportToPrint.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                SaleOrderReportToPrint.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
                SaleOrderReportToPrint.RegisterData(SaleOrderReport);
                // Every data source in the template's dictionary is enabled so the registered
                // SaleOrder table is available to the report bands.
                foreach (DataSourceBase _DataSource in SaleOrderReportToPrint.Dictionary.DataSources)
                {
                    _DataSource.Enabled = true;
                }

                // The order of this array is passed to GetNextObjectArray with each suppressed
                // title object, so adding, removing or reordering names here changes what that
                // helper returns.
                string[] InvoiceTitleObjects = new string[] { "Logo", "lblBusinessName", "lblBusinessAddress", "lblBusinessPhone", "lblHeading", "lblTaxInformation", "lblAdditionalInfo", "valOrderNumber", "lblDateTime", "lblCustomerName", "lblCustomerAccount", "lblCustomerMobile", "lblCustomerAddress", "lblDeliveryAddress", "lblFloor", "lblPOSID" };
                // Pairs each title label with the value objects printed beside it; the dictionary
                // ignores case. Some suppress calls also pass the paired array as a fourth
                // argument and others do not, so keep entries and calls in step.
                Dictionary<string, string[]> InvoiceTitleLinkedObjects = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
                {
                    { "lblDateTime", new string[]{ "valDateTime", "lblPaymentMode", "valPaymentMode" } },
                    { "lblCustomerName", new string[]{ "valCustomerName", "lblCashier", "valCashier" } },
                    { "lblCustomerAccount", new string[]{ "valCustomerAccount" } },
                    { "lblCustomerMobile", new string[]{ "valCustomerMobile" } },
                    { "lblCustomerAddress", new string[]{ "valCustomerAddress" } },
                    { "lblDeliveryAddress", new string[]{ "valDeliveryAddress" } },
                    { "lblFloor", new string[]{ "valFloor", "lblTable", "valTable" } },
                    { "lblPOSID", new string[]{ "valPOSID" } },
                };

                // Same ordered list as the title one, for objects in the summary part of the
                // template; the R1 to R3 names are the three tax-slab rows.
                string[] InvoiceSummaryObjects = new string[] { "lblSubTotal", "lblDiscount", "lblTax", "lblCharges", "lblTotal", "lblPaid", "lblUnpaid", "lblChange", "lblCustomerPreviousBalance", "lblCustomerBalance", "lblTip", "lblBillNotes",  "lblTaxName", "R1TaxName", "R2TaxName", "R3TaxName", "lblComments", "valInvoiceComments", "valGreetings", "valTerms", "valInvoiceNumber", "valExternalInvoiceNumber", "valQRCode" };
                // Each summary label with its value objects; for the slab rows it lists the
                // before-tax, tax and total cells of that row.
                Dictionary<string, string[]> InvoiceSummaryLinkedObjects = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
                {
                    { "lblSubTotal", new string[]{ "valSubTotal" } },
                    { "lblDiscount", new string[]{ "valDiscount" } },
                    { "lblTax", new string[]{ "valTax" } },
                    { "lblCharges", new string[]{ "valCharges" } },
                    { "lblTotal", new string[]{ "valTotal" } },
                    { "lblPaid", new string[]{ "valPaid" } },
                    { "lblUnpaid", new string[]{ "valUnpaid" } },
                    { "lblChange", new string[]{ "valChange" } },
                    { "lblCustomerPreviousBalance", new string[]{ "valCustomerPreviousBalance" } },
                    { "lblCustomerBalance", new string[]{ "valCustomerBalance" } },
                    { "lblTaxName", new string[]{ "lblBefTax", "lblItemTax", "lblItemTotal" } },
                    { "R1TaxName", new string[]{ "R1BefTax", "R1ItemTax", "R1ItemTotal" } },
                    { "R2TaxName", new string[]{ "R2BefTax", "R2ItemTax", "R2ItemTotal" } },
                    { "R3TaxName", new string[]{ "R3BefTax", "R3ItemTax", "R3ItemTotal" } },
                    { "valQRCode", new string[]{ "FBRLogo" } },
                };

                // Works only if the template has a Logo picture object; a template without one
                // skips all logo handling.
                PictureObject _LogoPicture = SaleOrderReportToPrint.FindObject("Logo") as PictureObject;
                if (_LogoPicture != null)
                {
                    // The built-in logo is set first, so it stays in place when the license is not
                    // valid.
                    _LogoPicture.Image = Properties.Resources.logo_118x114;
                    if (CLicenseInfo.INSTANCE.IsValid)
                    {
                        // A license logo shorter than five bytes, or null, counts as missing; the
                        // null-conditional comparison is then false and the else branch suppresses
                        // the logo.
                        if (CRuntimeSettings.ShowLogoOnInvoices && CLicenseInfo.INSTANCE.Logo?.Length > 4)
                        {
                            _LogoPicture.Image = CLicenseInfo.INSTANCE.Logo.ToImage(Properties.Resources.logo_118x114);
                        }
                        else
                        {
                            SaleOrderReportToPrint.SuppressObject("Logo", InvoiceTitleObjects.GetNextObjectArray("Logo", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                        }
                    }
                }

                // The business name is printed only when the setting is on and the license carries
                // a non-blank name; otherwise its object is suppressed.
                if ((!CRuntimeSettings.ShowBusinessNameOnInvoices) || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
                {
                    SaleOrderReportToPrint.SuppressObject("lblBusinessName", InvoiceTitleObjects.GetNextObjectArray("lblBusinessName", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                }
                else
                {
                    SaleOrderReportToPrint.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                }

                // BusinessAddress is a member of this class defined outside this method; a blank
                // value suppresses the address line as if the setting were off.
                if ((!CRuntimeSettings.ShowBusinessAddressOnInvoices) || string.IsNullOrWhiteSpace(BusinessAddress))
                {
                    SaleOrderReportToPrint.SuppressObject("lblBusinessAddress", InvoiceTitleObjects.GetNextObjectArray("lblBusinessAddress", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                }
                else
                {
                    SaleOrderReportToPrint.SetParameterValue("lblBusinessAddress", BusinessAddress);
                }

                // When both phone and mobile settings are on, the phone branch is taken first, so
                // the mobile number is used only when the phone setting is off.
                if (!CRuntimeSettings.ShowBusinessPhoneOnInvoices && !CRuntimeSettings.ShowBusinessMobileOnInvoices)
                {
                    SaleOrderReportToPrint.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnInvoices)
                {
                    // A blank phone suppresses the line even if a mobile number is on file,
                    // because this branch does not fall back to it.
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                    {
                        SaleOrderReportToPrint.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                    }
                    else
                    {
                        SaleOrderReportToPrint.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                    }
                }
                else if (CRuntimeSettings.ShowBusinessMobileOnInvoices)
                {
                    // Reached only with the phone setting off, so the mobile number is the sole
                    // value tried here.
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                    {
                        SaleOrderReportToPrint.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                    }
                    else
                    {
                        SaleOrderReportToPrint.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                    {
                        SaleOrderReportToPrint.SuppressObject("lblBusinessPhone", InvoiceTitleObjects.GetNextObjectArray("lblBusinessPhone", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                    }
                    else if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                    {
                        SaleOrderReportToPrint.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                    }
                    else if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                    {
                        SaleOrderReportToPrint.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                    }
                    else
                    {
                        SaleOrderReportToPrint.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
                    }
                }

                if (!CRuntimeSettings.ShowTaxInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.DisplayTaxInformation))
                {
                    SaleOrderReportToPrint.SuppressObject("lblTaxInformation", InvoiceTitleObjects.GetNextObjectArray("lblTaxInformation", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                }
                else
                {
                    SaleOrderReportToPrint.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformation);
                }

                if (!CRuntimeSettings.ShowAdditionalInformation || string.IsNullOrWhiteSpace(CRuntimeSettings.AdditionalInformation))
                {
                    SaleOrderReportToPrint.SuppressObject("lblAdditionalInfo", InvoiceTitleObjects.GetNextObjectArray("lblAdditionalInfo", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });
                }
                else
                {
                    SaleOrderReportToPrint.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformation);
                }

                // The heading always reads as a sale return, unless the QR branch further down
                // replaces it.
                SaleOrderReportToPrint.SetParameterValue("lblHeading", CLocale.GetTextByName("SALE_RETURN", "Sale Return"));

                // Return receipts never show the order number.
                SaleOrderReportToPrint.SuppressObject("valOrderNumber", InvoiceTitleObjects.GetNextObjectArray("valOrderNumber", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" });

                // Each label goes through GetFormattedTranslatedLabel with the right-to-left flag,
                // and its value is set next to it from the returned order.
                SaleOrderReportToPrint.SetParameterValue("lblPaymentMode", GetFormattedTranslatedLabel("PAYMENT", CLocale.RightToLeft, ""));
                SaleOrderReportToPrint.SetParameterValue("valPaymentMode", _RestuOrderReturned.PaymentModeName);

                SaleOrderReportToPrint.SetParameterValue("lblDateTime", GetFormattedTranslatedLabel("DATE_TIME", CLocale.RightToLeft, ""));
                // CreatedDate is turned into a DateTime by GetDateTime before being passed; the
                // template's DateTimeFormat parameter set above is available for its display.
                SaleOrderReportToPrint.SetParameterValue("valDateTime", _RestuOrderReturned.CreatedDate.GetDateTime());

                SaleOrderReportToPrint.SetParameterValue("lblCashier", GetFormattedTranslatedLabel("CASHIER", CLocale.RightToLeft, ""));
                SaleOrderReportToPrint.SetParameterValue("valCashier", _RestuOrderReturned.CreatedByName);

                SaleOrderReportToPrint.SetParameterValue("lblCustomerName", GetFormattedTranslatedLabel("CUSTOMER", CLocale.RightToLeft, ""));
                SaleOrderReportToPrint.SetParameterValue("valCustomerName", _RestuOrderReturned.AccountName);

                // Customer account, mobile, address and delivery address are always suppressed on
                // return receipts, together with their paired value objects.
                SaleOrderReportToPrint.SuppressObject("lblCustomerAccount", InvoiceTitleObjects.GetNextObjectArray("lblCustomerAccount", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblCustomerAccount"]);
                SaleOrderReportToPrint.SuppressObject("lblCustomerMobile", InvoiceTitleObjects.GetNextObjectArray("lblCustomerMobile", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblCustomerMobile"]);
                SaleOrderReportToPrint.SuppressObject("lblCustomerAddress", InvoiceTitleObjects.GetNextObjectArray("lblCustomerAddress", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblCustomerAddress"]);
                SaleOrderReportToPrint.SuppressObject("lblDeliveryAddress", InvoiceTitleObjects.GetNextObjectArray("lblDeliveryAddress", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblDeliveryAddress"]);

                // With PRAL enabled the POS id row is filled from its settings; otherwise the row
                // and its value are suppressed.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled == true)
                {
                    // In right-to-left mode the separator goes before the translated text, in
                    // left-to-right mode after it; every label built inline below follows this
                    // pattern.
                    SaleOrderReportToPrint.SetParameterValue("lblPOSID", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("POS_NO", "پی۔ او۔ ایس۔ نمبر") : CLocale.GetTextByName("POS_NO", "POS#") + " : ");
                    // The cast throws InvalidCastException if PRAL.Settings is not a
                    // CPRAL.CPRALSettings.
                    SaleOrderReportToPrint.SetParameterValue("valPOSID", ((CPRAL.CPRALSettings)CIntegrationManager.INSTANCE.PRAL.Settings).POSID);
                }
                else
                {
                    SaleOrderReportToPrint.SuppressObject("lblPOSID", InvoiceTitleObjects.GetNextObjectArray("lblPOSID", InvoiceTitleLinkedObjects), new string[] { "ReportTitle1" }, InvoiceTitleLinkedObjects["lblPOSID"]);
                }

                // Column headers come from CLocale by key, with the English text used as the
                // fallback.
                SaleOrderReportToPrint.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                SaleOrderReportToPrint.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                SaleOrderReportToPrint.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                SaleOrderReportToPrint.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                SaleOrderReportToPrint.SetParameterValue("hdrTaxRate", CLocale.GetTextByName("hdrTaxPct", "Tax (%)"));
                SaleOrderReportToPrint.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                SaleOrderReportToPrint.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                SaleOrderReportToPrint.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                SaleOrderReportToPrint.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));

                SaleOrderReportToPrint.SetParameterValue("lblSubTotal", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("SUB_TOTAL", "ذیلی کل") : CLocale.GetTextByName("SUB_TOTAL", "Sub Total") + " : ");
                SaleOrderReportToPrint.SetParameterValue("valSubTotal", _RestuOrderReturned.GrandSubTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                // The discount row is shown only for a positive grand discount; zero or negative
                // suppresses it.
                if (_RestuOrderReturned.GrandDiscountAmount > 0M)
                {
                    SaleOrderReportToPrint.SetParameterValue("lblDiscount", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("DISCOUNT", "ڈسکاؤنٹ") : CLocale.GetTextByName("DISCOUNT", "Discount") + " : ");
                    SaleOrderReportToPrint.SetParameterValue("valDiscount", _RestuOrderReturned.GrandDiscountAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                {
                    SaleOrderReportToPrint.SuppressObject("lblDiscount", InvoiceSummaryObjects.GetNextObjectArray("lblDiscount", InvoiceSummaryLinkedObjects), new string[] { "ReportTitle1" }, InvoiceSummaryLinkedObjects["lblDiscount"]);
                }

                // StampDuty stays 0 unless the order carries tax and PRAL is enabled, and that
                // value also decides whether the charges row appears.
                decimal StampDuty = 0M;
                if (_RestuOrderReturned.GrandTaxAmount > 0M)
                {
                    if (CIntegrationManager.INSTANCE.PRAL?.Enabled == true)
                    {
                        StampDuty = 0.10M;
                    }

                    // The fixed 0.10 is taken out of the tax figure and shown on its own row: a
                    // GrandTaxAmount of 15.10 prints tax 15.00 and a service fee of 0.10.
                    decimal TaxableAmount = _RestuOrderReturned.GrandTaxAmount - StampDuty;

                    // When the tax is exactly 0.10 with PRAL on, TaxableAmount is 0, so the tax
                    // row is suppressed while the charges row still shows 0.10.
                    if (TaxableAmount > 0M)
                    {
                        SaleOrderReportToPrint.SetParameterValue("lblTax", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("TAX", "ٹیکس") : CLocale.GetTextByName("TAX", "Tax") + " : ");
                        SaleOrderReportToPrint.SetParameterValue("valTax", (_RestuOrderReturned.GrandTaxAmount - StampDuty).FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        SaleOrderReportToPrint.SuppressObject("lblTax", InvoiceSummaryObjects.GetNextObjectArray("lblTax", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTax"]);
                    }
                }
                else
                {
                    SaleOrderReportToPrint.SuppressObject("lblTax", InvoiceSummaryObjects.GetNextObjectArray("lblTax", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTax"]);
                }

                // A zero-tax order keeps StampDuty at 0, so the fee row is suppressed even with
                // PRAL enabled.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled == true && StampDuty > 0M)
                {
                    SaleOrderReportToPrint.SetParameterValue("lblCharges", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("POSSERVICEFEE", "پی۔ او۔ ایس۔ سروس فیس") : CLocale.GetTextByName("POSSERVICEFEE", "POS Service Fee") + " : ");
                    SaleOrderReportToPrint.SetParameterValue("valCharges", StampDuty.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                {
                    SaleOrderReportToPrint.SuppressObject("lblCharges", InvoiceSummaryObjects.GetNextObjectArray("lblCharges", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCharges"]);
                }

                SaleOrderReportToPrint.SetParameterValue("lblTotal", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("TOTAL", "کل رقم") : CLocale.GetTextByName("TOTAL", "Total") + " : ");
                SaleOrderReportToPrint.SetParameterValue("valTotal", _RestuOrderReturned.GrandTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount));

                // With no cash change the paid row shows PaidSettled; with any change, positive or
                // negative, it shows TotalOfRcvdInstruments instead. The label is the same either
                // way.
                if (_RestuOrderReturned.ChangeReturnedAsCash == 0M)
                {
                    SaleOrderReportToPrint.SetParameterValue("lblPaid", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("PAID", "ادا کیا") : CLocale.GetTextByName("PAID", "Paid") + " : ");
                    SaleOrderReportToPrint.SetParameterValue("valPaid", _RestuOrderReturned.PaidSettled.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                {
                    SaleOrderReportToPrint.SetParameterValue("lblPaid", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("PAID", "ادا کیا") : CLocale.GetTextByName("PAID", "Paid") + " : ");
                    SaleOrderReportToPrint.SetParameterValue("valPaid", _RestuOrderReturned.TotalOfRcvdInstruments.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                SaleOrderReportToPrint.SetParameterValue("lblUnpaid", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("UNPAID", "ادا نہیں کیا") : CLocale.GetTextByName("UNPAID", "Unpaid") + " : ");
                SaleOrderReportToPrint.SetParameterValue("valUnpaid", _RestuOrderReturned.UnpaidUnsettled.FormatNumber(CLocale.DigitsAfterDecimalInAmount));

                // The change row appears only for a positive amount, so a negative change sets the
                // paid value above but hides this row.
                if (_RestuOrderReturned.ChangeReturnedAsCash > 0M)
                {
                    SaleOrderReportToPrint.SetParameterValue("lblChange", (CLocale.RightToLeft) ? " : " + CLocale.GetTextByName("CHANGE", "بقایا") : CLocale.GetTextByName("CHANGE", "Change") + " : ");
                    SaleOrderReportToPrint.SetParameterValue("valChange", _RestuOrderReturned.ChangeReturnedAsCash.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                }
                else
                {
                    SaleOrderReportToPrint.SuppressObject("lblChange", InvoiceSummaryObjects.GetNextObjectArray("lblChange", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblChange"]);
                }

                // Previous and current customer balance, tip and bill notes are always suppressed
                // on this receipt.
                SaleOrderReportToPrint.SuppressObject("lblCustomerPreviousBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerPreviousBalance", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerPreviousBalance"]);
                SaleOrderReportToPrint.SuppressObject("lblCustomerBalance", InvoiceSummaryObjects.GetNextObjectArray("lblCustomerBalance", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblCustomerBalance"]);

                SaleOrderReportToPrint.SuppressObject("lblTip", InvoiceSummaryObjects.GetNextObjectArray("lblTip", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });

                SaleOrderReportToPrint.SuppressObject("lblBillNotes", InvoiceSummaryObjects.GetNextObjectArray("lblBillNotes", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });

                // Count is zero only when no slab was seeded, as with the setting off or a null
                // item list; then the header and all three slab rows are hidden.
                if (!CRuntimeSettings.ShowTaxSlabsSummary || ItemsTaxSlabsSummary.Count == 0)
                {
                    SaleOrderReportToPrint.SuppressObject("lblTaxName", InvoiceSummaryObjects.GetNextObjectArray("lblTaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["lblTaxName"]);

                    SaleOrderReportToPrint.SuppressObject("R1TaxName", InvoiceSummaryObjects.GetNextObjectArray("R1TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R1TaxName"]);
                    SaleOrderReportToPrint.SuppressObject("R2TaxName", InvoiceSummaryObjects.GetNextObjectArray("R2TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                    SaleOrderReportToPrint.SuppressObject("R3TaxName", InvoiceSummaryObjects.GetNextObjectArray("R3TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                }
                else
                {
                    SaleOrderReportToPrint.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    SaleOrderReportToPrint.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    SaleOrderReportToPrint.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    SaleOrderReportToPrint.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                    // The template has three slab rows, so only the first three slabs are printed;
                    // any later tax definitions are seeded but never shown.
                    var pkArray = ItemsTaxSlabsSummary.Keys.ToList();
                    // Row R1 always shows slab 0, the tax-free slab, even when its amounts are
                    // zero.
                    SaleOrderReportToPrint.SetParameterValue("R1TaxName", ItemsTaxSlabsSummary[pkArray[0]].TaxName);
                    SaleOrderReportToPrint.SetParameterValue("R1BefTax", ItemsTaxSlabsSummary[pkArray[0]].BeforeTax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    SaleOrderReportToPrint.SetParameterValue("R1ItemTax", ItemsTaxSlabsSummary[pkArray[0]].Tax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    SaleOrderReportToPrint.SetParameterValue("R1ItemTotal", ItemsTaxSlabsSummary[pkArray[0]].Total.FormatNumber(CLocale.DigitsAfterDecimalInAmount));

                    // Row R2 holds slab 1, which gets every taxed item; it is missing only when no
                    // definition was cached and no item was taxed.
                    if (ItemsTaxSlabsSummary.Count > 1)
                    {
                        SaleOrderReportToPrint.SetParameterValue("R2TaxName", ItemsTaxSlabsSummary[pkArray[1]].TaxName);
                        SaleOrderReportToPrint.SetParameterValue("R2BefTax", ItemsTaxSlabsSummary[pkArray[1]].BeforeTax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        SaleOrderReportToPrint.SetParameterValue("R2ItemTax", ItemsTaxSlabsSummary[pkArray[1]].Tax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        SaleOrderReportToPrint.SetParameterValue("R2ItemTotal", ItemsTaxSlabsSummary[pkArray[1]].Total.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        SaleOrderReportToPrint.SuppressObject("R2TaxName", InvoiceSummaryObjects.GetNextObjectArray("R2TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R2TaxName"]);
                    }

                    // Row R3 shows a second cached definition; since the loop never adds to slabs
                    // past position 1, its amounts print as zero.
                    if (ItemsTaxSlabsSummary.Count > 2)
                    {
                        SaleOrderReportToPrint.SetParameterValue("R3TaxName", ItemsTaxSlabsSummary[pkArray[2]].TaxName);
                        SaleOrderReportToPrint.SetParameterValue("R3BefTax", ItemsTaxSlabsSummary[pkArray[2]].BeforeTax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        SaleOrderReportToPrint.SetParameterValue("R3ItemTax", ItemsTaxSlabsSummary[pkArray[2]].Tax.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                        SaleOrderReportToPrint.SetParameterValue("R3ItemTotal", ItemsTaxSlabsSummary[pkArray[2]].Total.FormatNumber(CLocale.DigitsAfterDecimalInAmount));
                    }
                    else
                    {
                        SaleOrderReportToPrint.SuppressObject("R3TaxName", InvoiceSummaryObjects.GetNextObjectArray("R3TaxName", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" }, InvoiceSummaryLinkedObjects["R3TaxName"]);
                    }
                }

                // Comment label and invoice comments are always suppressed on return receipts.
                SaleOrderReportToPrint.SuppressObject("lblComments", InvoiceSummaryObjects.GetNextObjectArray("lblComments", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });
                SaleOrderReportToPrint.SuppressObject("valInvoiceComments", InvoiceSummaryObjects.GetNextObjectArray("valInvoiceComments", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });
                // The greeting is a global string shared with sale orders; a blank one hides the
                // greeting object.
                if (string.IsNullOrWhiteSpace(CClientGlobal.SALE_ORDER_GREETINGS))
                {
                    SaleOrderReportToPrint.SuppressObject("valGreetings", InvoiceSummaryObjects.GetNextObjectArray("valGreetings", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });
                }
                else
                {
                    SaleOrderReportToPrint.SetParameterValue("valGreetings", CClientGlobal.SALE_ORDER_GREETINGS);
                }

                SaleOrderReportToPrint.SuppressObject("valTerms", InvoiceSummaryObjects.GetNextObjectArray("valTerms", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });
                
                // valQRCode first gets the invoice number, or the fixed digit string when the
                // number is blank; the branches below may replace it or suppress the object.
                SaleOrderReportToPrint.SetParameterValue("valInvoiceNumber", _RestuOrderReturned.InvoiceNumber);
                SaleOrderReportToPrint.SetParameterValue("valQRCode", (!string.IsNullOrWhiteSpace(_RestuOrderReturned.InvoiceNumber) ? _RestuOrderReturned.InvoiceNumber : "0000000000000"));

                // PRAL takes priority over the QR settings: with it enabled the external invoice
                // number is both printed and encoded, even when ShowQRCodeOnInvoice is off.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled == true)
                {
                    SaleOrderReportToPrint.SetParameterValue("valExternalInvoiceNumber", GetFormattedTranslatedLabel("EXTERNAL_INVOICE_NUMBER", CLocale.RightToLeft, CLocale.GetTextByName("EXTERNAL_INVOICE_NUMBER"), _RestuOrderReturned.ExternalInvoiceNumber));
                    SaleOrderReportToPrint.SetParameterValue("valQRCode", _RestuOrderReturned.ExternalInvoiceNumber);
                }
                else if (!CRuntimeSettings.ShowQRCodeOnInvoice)
                {
                    SaleOrderReportToPrint.SuppressObject("valQRCode", InvoiceSummaryObjects.GetNextObjectArray("valQRCode", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });
                }
                else if (CRuntimeSettings.ShowQRCodeOnInvoice && Country.IsCountry("SA"))
                {
                    SaleOrderReportToPrint.SetParameterValue("lblHeading", "Invoice#: " + _RestuOrderReturned.InvoiceNumber);

                    SaleOrderReportToPrint.SuppressObject("valInvoiceNumber", InvoiceSummaryObjects.GetNextObjectArray("valInvoiceNumber", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });

                    SaleOrderReportToPrint.SetParameterValue("valQRCode", Country.GenerateQRCode(_RestuOrderReturned));
                }
                else if (CRuntimeSettings.ShowQRCodeOnInvoice)
                {
                    // Any other country encodes the fixed value from runtime settings, and a blank
                    // value hides the QR object.
                    if (!string.IsNullOrWhiteSpace(CRuntimeSettings.InvoiceQRCodeValue))
                    {
                        SaleOrderReportToPrint.SetParameterValue("valQRCode", CRuntimeSettings.InvoiceQRCodeValue);
                    }
                    else
                    {
                        SaleOrderReportToPrint.SuppressObject("valQRCode", InvoiceSummaryObjects.GetNextObjectArray("valQRCode", InvoiceSummaryLinkedObjects), new string[] { "ReportSummary1" });
                    }
                }

                // Only "Print", in any case, sends the report straight to the printer; every other
                // mode value that got past the "None" check opens a preview.
                if (string.Compare(CAppConfig.InvoicePrintOrPreview, "Print", true) == 0)
                {
                    // Both calls get the same printer, paper size name, title, paper-roll flag and
                    // copy count, so only the output route differs.
                    SaleOrderReportToPrint.PrintEx(ReceiptPrinterName, PaperSizeName, CLocale.GetTextByName("SALE_RETURN", "Sale Return"), CAppConfig.InvoiceUsePaperRoll, CAppConfig.InvoicePrintNoOfCopies);
                }
                else
                {
                    SaleOrderReportToPrint.PreviewEx(ReceiptPrinterName, PaperSizeName, CLocale.GetTextByName("SALE_RETURN", "Sale Return"), CAppConfig.InvoiceUsePaperRoll, CAppConfig.InvoicePrintNoOfCopies);
                }
            }
        }
    }
}
