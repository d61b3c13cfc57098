/*
 * Builds and either prints or previews four FastReport documents: a property sale orders list with
 * totals per payment mode, a discount coupon slip, a customer statement and a detailed customer
 * statement. Every method first returns when ReportsPrintOrPreview is "None", compared
 * case-insensitively. The three list reports total their input tables in memory and rename the
 * tables to the data source names their .frx templates use. They then wrap the tables in a new
 * DataSet, register it, enable every data source, set localized labels and totals as parameters,
 * and pass the report to PrintOrPreviewReport. The coupon instead picks its template from the
 * paper width and calls PrintEx or PreviewEx itself.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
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
        /// Buckets each sale order under a payment mode taken from its rows in dtPayments and sums
        /// due, paid and unpaid amounts per bucket and for the whole report. It then fills fixed
        /// parameter slots for modes 1, 2, 3, 9, 7, 8 and 0. dtPayments must be non-null whenever
        /// the order table has rows, because Select is called on it once per order.
        /// </summary>
        public static void PropertyOrdersListReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrderList, DataTable dtPayments, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also skips loading and totalling.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            if (dtSaleOrderList == null)
            {
                // A null order list becomes an empty table, so the report still renders with zero
                // totals. The loop below then never runs and dtPayments is never read.
                dtSaleOrderList = new DataTable("PropertySaleOrdersList");
            }


            // PAYMENTS
            Dictionary<int, string> htPayments = new Dictionary<int, string>();
            // Keyed by payment mode id; each inner dictionary holds GrandTotal, PaidSettled and
            // UnpaidUnsettled, with case-insensitive keys. htPayments maps the same ids to display
            // names, and both maps gain a key together.
            Dictionary<int, Dictionary<string, decimal>> htaPaymentsOfRow = new Dictionary<int, Dictionary<string, decimal>>();
            decimal reportGrandTotal = 0.0M;
            decimal reportsUnpaidUnsettledTotal = 0.0M;
            decimal reportsPaidSettledTotal = 0.0M;
            // Declared outside the loop, so after the payment loop it holds the mode of the
            // order's last payment row. That mode receives the whole order's due and unpaid
            // amounts. Example: an order due 100 paid 40 by mode 1 then 60 by mode 3 adds paid 40
            // to mode 1, and paid 60, due 100 and unpaid 0 to mode 3.
            int PaymentMode = 0;
            string PaymentModeName = "";
            decimal GrandTotal = 0.0M;
            decimal PaidSettled = 0.0M;
            decimal UnpaidUnsettled = 0.0M;


            for (int i = 0; i < dtSaleOrderList.Rows.Count; i++)
            {
                // Per-order accumulators are reset so one order's payments never leak into the
                // next order's unpaid figure.
                GrandTotal = 0.0M;
                PaidSettled = 0.0M;
                UnpaidUnsettled = 0.0M;


                // GET PAYMENT
                decimal Amount = 0.0M;
                // Builds a DataTable filter expression as a quoted string; doubling single quotes
                // keeps a key containing an apostrophe from ending the literal early.
                var rows = dtPayments.Select("PropertyReservationIdFK='" + Convert.ToString(dtSaleOrderList.Rows[i]["PropertyReservationIdPK"]).Replace("'", "''") + "'");
                // An order with no matching payment rows takes the else branch and is counted
                // under mode 0.
                if (rows != null && rows.Length > 0)
                {
                    foreach (var r in rows)
                    {
                        // A missing or unconvertible mode, name or amount falls back to the
                        // default passed to the helper: 0, "None" or 0.
                        PaymentMode = CTypeHelper.ToInt32(r["PaymentMode"], 0).Value;
                        PaymentModeName = CTypeHelper.ToStr(r["PaymentModeName"], "None");
                        Amount = CTypeHelper.ToDecimal(r["Amount"], 0.0M).Value;
                        // The first payment seen for a mode creates its bucket with three zeroed
                        // totals and records its name. Later rows of the same mode keep that first
                        // name.
                        if (!htaPaymentsOfRow.ContainsKey(PaymentMode))
                        {
                            htaPaymentsOfRow[PaymentMode] = new Dictionary<string, decimal>(StringComparer.InvariantCultureIgnoreCase);
                            htaPaymentsOfRow[PaymentMode]["GrandTotal"] = 0.0M;
                            htaPaymentsOfRow[PaymentMode]["PaidSettled"] = 0.0M;
                            htaPaymentsOfRow[PaymentMode]["UnpaidUnsettled"] = 0.0M;
                            htPayments[PaymentMode] = PaymentModeName;
                        }

                        // Every payment amount goes to its own mode's paid total and to the
                        // order's paid sum, even when the order's due amount lands in a different
                        // mode.
                        htaPaymentsOfRow[PaymentMode]["PaidSettled"] += Amount;
                        PaidSettled += Amount;
                    }
                }
                else
                {
                    // Orders without payments are grouped under mode 0, the same key used for
                    // payment rows whose mode was missing or 0.
                    PaymentMode = 0;
                    if (!htaPaymentsOfRow.ContainsKey(PaymentMode))
                    {
                        htaPaymentsOfRow[PaymentMode] = new Dictionary<string, decimal>(StringComparer.InvariantCultureIgnoreCase);
                        htaPaymentsOfRow[PaymentMode]["GrandTotal"] = 0.0M;
                        htaPaymentsOfRow[PaymentMode]["PaidSettled"] = 0.0M;
                        htaPaymentsOfRow[PaymentMode]["UnpaidUnsettled"] = 0.0M;
                    }
                    // The name is reset to "None" for each unpaid order, replacing any name a
                    // mode-0 payment row supplied.
                    htPayments[PaymentMode] = "None";
                }


                // Unpaid is due minus paid and goes negative on overpayment. Example: due 250,
                // payments 100 and 200 give unpaid -50.
                GrandTotal = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["GrandTotal"], 0.0M).Value;
                UnpaidUnsettled = GrandTotal - PaidSettled;
                // PaymentMode is still the last payment's mode, or 0 for an unpaid order, so this
                // bucket always exists here.
                htaPaymentsOfRow[PaymentMode]["GrandTotal"] += GrandTotal;
                htaPaymentsOfRow[PaymentMode]["UnpaidUnsettled"] += UnpaidUnsettled;
                // Report-wide sums equal the sums over all buckets, including modes that have no
                // slot below. Such modes therefore appear only in these overall totals.
                reportGrandTotal += GrandTotal;
                reportsPaidSettledTotal += PaidSettled;
                reportsUnpaidUnsettledTotal += UnpaidUnsettled;
            }

            // The name must match the data source in PropertyOrdersList.frx. This renames the
            // caller's table, and Add requires that it belong to no other DataSet.
            dtSaleOrderList.TableName = "PropertySaleOrdersList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtSaleOrderList);

            // Marks every row of the caller's table as unchanged, committing any pending edits it
            // carried.
            ds.AcceptChanges();


            using (FastReport.Report report = new FastReport.Report())
            {
                // The path is relative, so it resolves against the process's current working
                // directory.
                report.Load(".\\Reports\\PropertyOrdersList.frx");

                report.RegisterData(ds);

                // Enables every data source so the template's bands can bind to the registered
                // table.
                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources) { item.Enabled = true; }

                SetReportHeaderOptions(report);

                var heading = CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");
                report.SetParameterValue("lblHeading", heading);
                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // Only the date part is shown, formatted with the locale's date pattern.
                report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                report.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
                report.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
                report.SetParameterValue("hdrStatus", CLocale.GetTextByName("hdrStatus", "Status"));
                report.SetParameterValue("hdrDue", CLocale.GetTextByName("hdrDue", "Due"));
                report.SetParameterValue("hdrPaid", CLocale.GetTextByName("PAID", "Paid"));
                report.SetParameterValue("hdrUnpaid", CLocale.GetTextByName("UNPAID", "Unpaid"));
                report.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));
                report.SetParameterValue("hdrOffice", CLocale.GetTextByName("hdrOffice", "Office"));
                // In right-to-left layouts the separator goes before the word so it reads at the
                // correct end.
                report.SetParameterValue("lblTotal", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("TOTAL", "کل رقم") : CLocale.GetTextByName("TOTAL", "Total") + " : ");


                report.SetParameterValue("hdrTotalDue", CLocale.GetTextByName("hdrTotalDue", "Total Due"));
                report.SetParameterValue("hdrTotalPaid", CLocale.GetTextByName("hdrTotalPaid", "Total Paid"));
                report.SetParameterValue("hdrTotalUnpaid", CLocale.GetTextByName("hdrTotalUnpaid", "Total Unpaid"));
                report.SetParameterValue("hdrTotal", CLocale.GetTextByName("TOTAL", "Total"));




                // PMDS_PMID is assigned inside each ContainsKey call, so each block reads the
                // bucket of the id it just tested. A key in htPayments guarantees a bucket in
                // htaPaymentsOfRow.
                int PMDS_PMID = 0;
                if (htPayments.ContainsKey(PMDS_PMID = 1))
                {
                    report.SetParameterValue("valPaymentModeCash", htPayments[PMDS_PMID]);
                    report.SetParameterValue("valPaymentModeCashTotalDue", htaPaymentsOfRow[PMDS_PMID]["GrandTotal"]);
                    report.SetParameterValue("valPaymentModeCashTotalPaid", htaPaymentsOfRow[PMDS_PMID]["PaidSettled"]);
                    report.SetParameterValue("valPaymentModeCashTotalUnpaid", htaPaymentsOfRow[PMDS_PMID]["UnpaidUnsettled"]);
                }
                else
                {
                    // A mode no order used still shows a localized default name with zero totals,
                    // so every slot in the template is always filled.
                    report.SetParameterValue("valPaymentModeCash", CLocale.GetTextByName("CASH", "Cash"));
                    report.SetParameterValue("valPaymentModeCashTotalDue", 0);
                    report.SetParameterValue("valPaymentModeCashTotalPaid", 0);
                    report.SetParameterValue("valPaymentModeCashTotalUnpaid", 0);
                }




                // Mode 2 fills the debit card slot the same way mode 1 filled cash.
                if (htPayments.ContainsKey(PMDS_PMID = 2))
                {
                    report.SetParameterValue("valPaymentModeDebitCard", htPayments[PMDS_PMID]);
                    report.SetParameterValue("valPaymentModeDebitCardTotalDue", htaPaymentsOfRow[PMDS_PMID]["GrandTotal"]);
                    report.SetParameterValue("valPaymentModeDebitCardTotalPaid", htaPaymentsOfRow[PMDS_PMID]["PaidSettled"]);
                    report.SetParameterValue("valPaymentModeDebitCardTotalUnpaid", htaPaymentsOfRow[PMDS_PMID]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue("valPaymentModeDebitCard", CLocale.GetTextByName("DEBITCARD", "Debit Card"));
                    report.SetParameterValue("valPaymentModeDebitCardTotalDue", 0);
                    report.SetParameterValue("valPaymentModeDebitCardTotalPaid", 0);
                    report.SetParameterValue("valPaymentModeDebitCardTotalUnpaid", 0);
                }

                // Mode 3 fills the credit card slot.
                if (htPayments.ContainsKey(PMDS_PMID = 3))
                {
                    report.SetParameterValue("valPaymentModeCreditCard", htPayments[PMDS_PMID]);
                    report.SetParameterValue("valPaymentModeCreditCardTotalDue", htaPaymentsOfRow[PMDS_PMID]["GrandTotal"]);
                    report.SetParameterValue("valPaymentModeCreditCardTotalPaid", htaPaymentsOfRow[PMDS_PMID]["PaidSettled"]);
                    report.SetParameterValue("valPaymentModeCreditCardTotalUnpaid", htaPaymentsOfRow[PMDS_PMID]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue("valPaymentModeCreditCard", CLocale.GetTextByName("CREDITCARD", "Credit Card"));
                    report.SetParameterValue("valPaymentModeCreditCardTotalDue", 0);
                    report.SetParameterValue("valPaymentModeCreditCardTotalPaid", 0);
                    report.SetParameterValue("valPaymentModeCreditCardTotalUnpaid", 0);
                }

               
                // Ids are not consecutive here: 9 fills mobile money. Modes such as 4, 5 or 6 have
                // no slot of their own.
                if (htPayments.ContainsKey(PMDS_PMID = 9))
                {
                    report.SetParameterValue("valPaymentModeMobileMoney", htPayments[PMDS_PMID]);
                    report.SetParameterValue("valPaymentModeMobileMoneyTotalDue", htaPaymentsOfRow[PMDS_PMID]["GrandTotal"]);
                    report.SetParameterValue("valPaymentModeMobileMoneyTotalPaid", htaPaymentsOfRow[PMDS_PMID]["PaidSettled"]);
                    report.SetParameterValue("valPaymentModeMobileMoneyTotalUnpaid", htaPaymentsOfRow[PMDS_PMID]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue("valPaymentModeMobileMoney", CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"));
                    report.SetParameterValue("valPaymentModeMobileMoneyTotalDue", 0);
                    report.SetParameterValue("valPaymentModeMobileMoneyTotalPaid", 0);
                    report.SetParameterValue("valPaymentModeMobileMoneyTotalUnpaid", 0);
                }

                // Mode 7 fills the partial slot.
                if (htPayments.ContainsKey(PMDS_PMID = 7))
                {
                    report.SetParameterValue("valPaymentModePartial", htPayments[PMDS_PMID]);
                    report.SetParameterValue("valPaymentModePartialTotalDue", htaPaymentsOfRow[PMDS_PMID]["GrandTotal"]);
                    report.SetParameterValue("valPaymentModePartialTotalPaid", htaPaymentsOfRow[PMDS_PMID]["PaidSettled"]);
                    report.SetParameterValue("valPaymentModePartialTotalUnpaid", htaPaymentsOfRow[PMDS_PMID]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue("valPaymentModePartial", CLocale.GetTextByName("PARTIAL", "Partial"));
                    report.SetParameterValue("valPaymentModePartialTotalDue", 0);
                    report.SetParameterValue("valPaymentModePartialTotalPaid", 0);
                    report.SetParameterValue("valPaymentModePartialTotalUnpaid", 0);
                }

                // Mode 8 fills the multiple slot.
                if (htPayments.ContainsKey(PMDS_PMID = 8))
                {
                    report.SetParameterValue("valPaymentModeMultiple", htPayments[PMDS_PMID]);
                    report.SetParameterValue("valPaymentModeMultipleTotalDue", htaPaymentsOfRow[PMDS_PMID]["GrandTotal"]);
                    report.SetParameterValue("valPaymentModeMultipleTotalPaid", htaPaymentsOfRow[PMDS_PMID]["PaidSettled"]);
                    report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", htaPaymentsOfRow[PMDS_PMID]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue("valPaymentModeMultiple", CLocale.GetTextByName("MULTIPLE", "Multiple"));
                    report.SetParameterValue("valPaymentModeMultipleTotalDue", 0);
                    report.SetParameterValue("valPaymentModeMultipleTotalPaid", 0);
                    report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", 0);
                }



                // FOR UNKNOWN PAYMENT MODES
                if (htPayments.ContainsKey(PMDS_PMID = 0))
                {
                    // Mode 0 holds both unpaid orders and payments with a missing or zero mode.
                    // Its name is "None" or whatever the first such payment row supplied.
                    report.SetParameterValue("valPaymentModeNone", htPayments[PMDS_PMID]);
                    report.SetParameterValue("valPaymentModeNoneTotalDue", htaPaymentsOfRow[PMDS_PMID]["GrandTotal"]);
                    report.SetParameterValue("valPaymentModeNoneTotalPaid", htaPaymentsOfRow[PMDS_PMID]["PaidSettled"]);
                    report.SetParameterValue("valPaymentModeNoneTotalUnpaid", htaPaymentsOfRow[PMDS_PMID]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue("valPaymentModeNone", CLocale.GetTextByName("NONE", "None"));
                    report.SetParameterValue("valPaymentModeNoneTotalDue", 0);
                    report.SetParameterValue("valPaymentModeNoneTotalPaid", 0);
                    report.SetParameterValue("valPaymentModeNoneTotalUnpaid", 0);
                }



                // Overall totals cover every mode, so they can exceed the sum of the slots shown
                // above.
                report.SetParameterValue("valSumOfTotalDue", reportGrandTotal);
                report.SetParameterValue("valSumOfTotalPaid", reportsPaidSettledTotal);
                report.SetParameterValue("valSumOfTotalUnpaid", reportsUnpaidUnsettledTotal);

                // The localized heading is passed along with the report and the owner window.
                PrintOrPreviewReport(report, heading, _Owner);
            }
        }

        /// <summary>
        /// Prints one coupon slip for a positive coupon amount. The template is "DiscountCoupon"
        /// plus a size suffix, taken from configuration or derived from the invoice printer's paper
        /// width.
        /// </summary>
        public static void PrintDiscountCoupon(VMDiscountCouponsIssuedEarned _DiscountCoupon, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // A null coupon or an amount of zero or less prints nothing.
            if (_DiscountCoupon == null || _DiscountCoupon.DiscountCouponAmount <= 0.000M)
            {
                return;
            }

            string printingSize = "";
            string temp = "";
            using (FastReport.Report report = new FastReport.Report())
            {
                // With no size configured, the suffix comes from the named paper's width, measured
                // in hundredths of an inch. Widths 200–300 give "3.0Inch", 301–360 give "3.5Inch"
                // and 361–400 give "4.0Inch". Example: width 315 loads DiscountCoupon3.5Inch.frx.
                if (string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize))
                {
                    // If no printer settings or no matching paper is found, or the width is
                    // outside 200–400, the suffix stays empty and DiscountCoupon.frx is loaded.
                    PrinterSettings prinSettings = CPrinterHelper.GetPrinterSettings(CAppConfig.InvoicePrinterName);

                    if (prinSettings != null)
                    {
                        CLoggingHelper.INSTANCE.Write("Trying to get paper size for paper [" + CAppConfig.InvoicePrintingPaperSize + "]");
                        PaperSize paperSize = CPrinterHelper.GetPaperSizeByName(prinSettings, CAppConfig.InvoicePrintingPaperSize);
                        if (paperSize != null)
                        {
                            CLoggingHelper.INSTANCE.Write(string.Format("Retrieved paper size having Width {0}", paperSize.Width));
                            if (paperSize.Width >= 200 && paperSize.Width <= 300)
                            {
                                printingSize = "3.0Inch";
                            }
                            else if (paperSize.Width > 300 && paperSize.Width <= 360)
                            {
                                printingSize = "3.5Inch";
                            }
                            else if (paperSize.Width > 360 && paperSize.Width <= 400)
                            {
                                printingSize = "4.0Inch";
                            }

                            CLoggingHelper.INSTANCE.Write("Selected paper size is [" + printingSize + "]");
                        }
                        else
                        {
                            CLoggingHelper.INSTANCE.Write("Failed to get paper size for paper [" + CAppConfig.InvoicePrintingPaperSize + "]. Full size paper will be used.");
                        }
                    }

                    temp = "DiscountCoupon" + printingSize;
                }
                else
                {
                    // The configured size is appended unchanged, so it must match an existing
                    // template file name.
                    temp = "DiscountCoupon" + CAppConfig.InvoicePrintingSize;
                }

                // Load the report
                report.Load(".\\Reports\\" + temp + ".frx");


                // The template may lack a "Logo" picture; then the logo step is skipped.
                FastReport.PictureObject fastReportLogo = ((FastReport.Base)report).FindObject("Logo") as FastReport.PictureObject;
                if (fastReportLogo != null)
                {
                    // An invalid license forces the built-in logo. A valid one with logo bytes
                    // uses those, falling back to the built-in image. A valid one without bytes
                    // keeps the template's own picture.
                    if (!CLicenseInfo.INSTANCE.IsValid)
                    {
                        fastReportLogo.Image = Properties.Resources.logo_118x114;
                    }
                    else if (CLicenseInfo.INSTANCE.Logo != null && CLicenseInfo.INSTANCE.Logo.Length > 0)
                    {
                        fastReportLogo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                    }
                }

                report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                report.SetParameterValue("lblBusinessAddress", BusinessAddress);
                report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                // The fallback heading text differs between right-to-left and left-to-right
                // layouts.
                report.SetParameterValue("lblHeading", CLocale.RightToLeft ? CLocale.GetTextByName("DISCOUNT_COUPON", "رعایتی کوپن") : CLocale.GetTextByName("DISCOUNT_COUPON", "Discount Coupon"));

                report.SetParameterValue("lblDateTime", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("DATE_TIME", "تاریخ اور وقت") : CLocale.GetTextByName("DATE_TIME", "Date Time") + " : ");
                // Plain ToString formats in the current culture, unlike the orders list, which
                // uses CLocale.DateFormat.
                report.SetParameterValue("valDateTime", _DiscountCoupon.CreatedDate.ToString());

                report.SetParameterValue("lblIssuedBy", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("ISSUED_BY", "جس نے جاری کیا") : CLocale.GetTextByName("ISSUED_BY", "Issued By") + " : ");
                report.SetParameterValue("valIssuedBy", _DiscountCoupon.CreatedByName);

                report.SetParameterValue("valCashValue", _DiscountCoupon.DiscountCouponAmount.ToString());

                report.SetParameterValue("lblExpiryDate", CLocale.RightToLeft ? " : " + CLocale.GetTextByName("EXPIRY_DATE", "ختم ہونے کی تاریخ") : CLocale.GetTextByName("EXPIRY_DATE", "Expiry Date") + " : ");
                report.SetParameterValue("valExpiryDate", _DiscountCoupon.DiscountCouponExpiryDate.ToString());

                report.SetParameterValue("valGreetings", _DiscountCoupon.DiscountCouponDefinition.GreetingsMessage);
                report.SetParameterValue("valTermsAndCondtions", _DiscountCoupon.DiscountCouponDefinition.TermsAndCondtions);

                report.SetParameterValue("valDiscountCouponCode", _DiscountCoupon.DiscountCouponCode);

                // Uses the invoice printer settings rather than the report settings. Only "Print",
                // in any case, prints; any other value previews.
                if (string.Compare(CAppConfig.InvoicePrintOrPreview, "Print", true) == 0)
                {
                    report.PrintEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, CLocale.GetTextByName("DISCOUNT_COUPON", "Discount Coupon"), CAppConfig.InvoiceUsePaperRoll, 1);
                }
                else
                {
                    report.PreviewEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, CLocale.GetTextByName("DISCOUNT_COUPON", "Discount Coupon"), CAppConfig.InvoiceUsePaperRoll, 1);
                }
            }
        }
        /// <summary>
        /// Totals the Debit and Credit columns of the statement and reports the balance as credits
        /// minus debits. dtCustomerStatement must be non-null, since its Rows are read before any
        /// check.
        /// </summary>
        public static void CustomerStatement(DateTime fromDate, DateTime toDate, string customerName, DataTable dtCustomerStatement, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // TOTAL DEBITS
            decimal TotalDebits = 0.0M;
            decimal TotalCredits = 0.0M;
            // An empty table skips Compute and leaves both totals at 0. A SUM over only null cells
            // returns DBNull, which the helper turns into 0.
            if (dtCustomerStatement.Rows.Count > 0)
            {
                // GET TOTAL DEBITS
                var varTotalDebits = dtCustomerStatement.Compute("SUM(Debit)", string.Empty);
                TotalDebits = CTypeHelper.ToDecimal(varTotalDebits, 0.0M).Value;

                // GET TOTAL CREDITS
                var varTotalCredits = dtCustomerStatement.Compute("SUM(Credit)", string.Empty);
                TotalCredits = CTypeHelper.ToDecimal(varTotalCredits, 0.0M).Value;
            }




            // Renames the caller's table to the data source name CustomerStatement.frx binds to.
            dtCustomerStatement.TableName = "CustomerTransactionsList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtCustomerStatement);

            ds.AcceptChanges();


            using (FastReport.Report report = new FastReport.Report())
            {
                report.Load(".\\Reports\\CustomerStatement.frx");

                report.RegisterData(ds);

                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources) { item.Enabled = true; }


                SetReportHeaderOptions(report);

                var heading = CLocale.GetTextByName("CUSTOMER_STATEMENT", "Customer Statement");
                report.SetParameterValue("lblHeading", heading);
                report.SetParameterValue("lblHeading2", customerName);
                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // The date is midnight, so the default culture format also shows a zero time.
                report.SetParameterValue("valFromDate", fromDate.Date.ToString());
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", toDate.Date.ToString());

                report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                report.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                report.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
                report.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));
                report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("hdrPaymentMode", "Payment Mode"));

                report.SetParameterValue("lblTotalDebits", CLocale.GetTextByName("lblTotalDebits", "Total Debits"));
                report.SetParameterValue("valTotalDebits", TotalDebits);
                report.SetParameterValue("lblTotalCredits", CLocale.GetTextByName("lblTotalCredits", "Total Credits"));
                report.SetParameterValue("valTotalCredits", TotalCredits);

                report.SetParameterValue("lblBalance", CLocale.GetTextByName("lblBalance", "Balance"));
                // Example: debits 500 and credits 300 give a balance of -200.
                report.SetParameterValue("valBalance", TotalCredits - TotalDebits);


                PrintOrPreviewReport(report, heading, _Owner);

            }
        }


        /// <summary>
        /// Prints a statement with master ledger rows and their detail rows from two tables. Totals
        /// come only from the master table, after duplicate rows are collapsed. Both tables must be
        /// non-null.
        /// </summary>
        public static void CustomerDetailedStatement(DateTime fromDate, DateTime toDate, string customerName, DataTable dtCustomerMasterStatement, DataTable dtCustomerDetailStatement, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // TOTAL DEBITS
            decimal TotalDebits = 0.0M;
            decimal TotalCredits = 0.0M;
            // Totals stay 0 when the master table is empty.
            if (dtCustomerMasterStatement.Rows.Count > 0)
            {
                DataView dv = new DataView(dtCustomerMasterStatement);
                // The distinct projection over LedgerIdPK, Debit and Credit counts rows that
                // repeat all three values only once. Example: ledger 7 listed three times with
                // debit 100 adds 100, not 300. Rows with the same id but different amounts are
                // still counted separately.
                DataTable distinctValues = dv.ToTable(true, "LedgerIdPK", "Debit", "Credit");

                if (distinctValues.Rows.Count > 0)
                {
                    // GET TOTAL DEBITS
                    var varTotalDebits = distinctValues.Compute("SUM(Debit)", string.Empty);
                    TotalDebits = CTypeHelper.ToDecimal(varTotalDebits, 0.0M).Value;

                    // GET TOTAL CREDITS
                    var varTotalCredits = distinctValues.Compute("SUM(Credit)", string.Empty);
                    TotalCredits = CTypeHelper.ToDecimal(varTotalCredits, 0.0M).Value;
                }
            }


            // Both tables are renamed to the data sources CustomerDetailedStatement.frx expects.
            // No DataRelation between them is created in this method.
            DataSet ds = new DataSet();
            dtCustomerMasterStatement.TableName = "CustomerTransactionsList";
            ds.Tables.Add(dtCustomerMasterStatement);

            dtCustomerDetailStatement.TableName = "CustomerTransactionDetailesList";
            ds.Tables.Add(dtCustomerDetailStatement);

            ds.AcceptChanges();


            using (FastReport.Report report = new FastReport.Report())
            {
                report.Load(".\\Reports\\CustomerDetailedStatement.frx");

                report.RegisterData(ds);

                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources) { item.Enabled = true; }


                SetReportHeaderOptions(report);

                var heading = CLocale.GetTextByName("CUSTOMER_STATEMENT", "Customer Statement");
                report.SetParameterValue("lblHeading", heading);
                report.SetParameterValue("lblHeading2", customerName);
                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                report.SetParameterValue("valFromDate", fromDate.Date.ToString());
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", toDate.Date.ToString());

                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                report.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                report.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
                report.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));
                report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("hdrPaymentMode", "Payment Mode"));

                report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                report.SetParameterValue("hdrQuantity", CLocale.GetTextByName("hdrQuantity", "Quantity"));
                report.SetParameterValue("hdrSubTotal", CLocale.GetTextByName("SUB_TOTAL", "Sub Total"));
                report.SetParameterValue("hdrDiscount", CLocale.GetTextByName("hdrDiscount", "Discount"));
                report.SetParameterValue("hdrTaxableSubTotal", CLocale.GetTextByName("hdrTaxableSubTotal", "Taxable Sub Total"));
                report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                // The item total header reads the "hdrItmTot" locale key, not "hdrItemTotal".
                report.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));

                report.SetParameterValue("lblTotalDebits", CLocale.GetTextByName("lblTotalDebits", "Total Debits"));
                report.SetParameterValue("valTotalDebits", TotalDebits);
                report.SetParameterValue("lblTotalCredits", CLocale.GetTextByName("lblTotalCredits", "Total Credits"));
                report.SetParameterValue("valTotalCredits", TotalCredits);

                report.SetParameterValue("lblBalance", CLocale.GetTextByName("lblBalance", "Balance"));
                // Balance is again credits minus debits, computed from the deduplicated totals.
                report.SetParameterValue("valBalance", TotalCredits - TotalDebits);


                PrintOrPreviewReport(report, heading, _Owner);

            }
        }
    }
}
