/*
 * Builds and outputs four restaurant reports from DataTables that the caller has already queried:
 * a sale-orders list with totals per payment mode, a customer sale-orders list, an item sales
 * list, and an item sales-and-returns list. Every method follows the same steps: return at once
 * when the configured output mode is "None", name the table and wrap it in a new DataSet, load a
 * FastReport template from the Reports folder, register the data, set localized labels and values
 * as report parameters, then pass the report to PrintOrPreviewReport. The sale-orders method first
 * sums money columns per payment mode, and the sales-and-returns method first merges rows per item
 * name into a new table. The input DataTable is added to a new DataSet, so it must not already
 * belong to another DataSet.
 */
using FastReport;
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        #region Restaurant Reports
        /// <summary>
        /// Prints or previews the sale-orders list; fromDate and toDate are only shown in the
        /// header, since the rows arrive already filtered. A null table becomes an empty table
        /// named SaleOrdersList, so the report still comes out with zero totals.
        /// </summary>
        public static void RestuSaleOrdersListReport( DateTime fromDate, DateTime toDate,
                                        DataTable dtSaleOrderList, IWin32Window _Owner = null)
        {
            // The check ignores case, so "none" or "NONE" in the configuration also skips the
            // report; no DataSet or Report is created in that case.
            if( String.Compare( CAppConfig.ReportsPrintOrPreview, "None", ignoreCase: true) == 0)
            {
                return;
            }

            if( dtSaleOrderList == null)
            {
                dtSaleOrderList = new DataTable( "SaleOrdersList");
            }

            // Maps a payment mode id to the name read from the first row seen with that id; later
            // rows with the same id keep that first name.
            var dictPaymentModeNamesById = new Dictionary<int, string>();
            // For each payment mode id, holds three running sums keyed "GrandTotal", "PaidSettled"
            // and "UnpaidUnsettled"; the inner keys ignore case.
            var dictTotalsByPaymentMode = new Dictionary<int, Dictionary<string, decimal>>();
            // Overall sums across every row, whatever its payment mode, which feed the valSumOf
            // parameters.
            decimal totalOfAllGrandTotals = 0.0m, totalOfAll_PaidSettled = 0.0m, totalOfAll_UnpaidUnsettled = 0.0m;

            var paymentModeId = 0;
            var paymentModeName = "";
            decimal grandTotal = 0.0m,
                PaidSettled = 0.0m,
                UnpaidUnsettled = 0.0m;

            // One pass over all rows; each row adds to its own mode's sums and to the overall
            // sums. For example, two cash rows with GrandTotal 100 and 50, PaidSettled 100 and 20,
            // and UnpaidUnsettled 0 and 30 give cash sums of 150, 120 and 30.
            for ( int i=0; i< dtSaleOrderList.Rows.Count; i++)
            {
                // A null or unconvertible id falls back to 0, and missing money values fall back
                // to 0.0, so such cells add nothing and do not throw.
                paymentModeId = CTypeHelper.ToInt32( dtSaleOrderList.Rows[ i]["PaymentModeIdFK"], 0).Value;
                // A missing payment mode name is read as "None"; the name is only used as the
                // label for its id.
                paymentModeName = CTypeHelper.ToStr( dtSaleOrderList.Rows[ i]["PaymentModeName"], "None");
                grandTotal = CTypeHelper.ToDecimal( dtSaleOrderList.Rows[ i]["GrandTotal"], 0.0m).Value;
                PaidSettled = CTypeHelper.ToDecimal( dtSaleOrderList.Rows[ i]["PaidSettled"], 0.0m).Value;
                UnpaidUnsettled = CTypeHelper.ToDecimal( dtSaleOrderList.Rows[ i]["UnpaidUnsettled"], 0.0m).Value;
                var key = string.Format( "{0}|{1}", paymentModeId, paymentModeName);

                // The first row for a new id creates its sums at zero and records its name, so the
                // additions below never hit a missing key.
                if ( !dictTotalsByPaymentMode.ContainsKey( paymentModeId))
                {
                    dictTotalsByPaymentMode[ paymentModeId] = new Dictionary<string, decimal>( StringComparer.InvariantCultureIgnoreCase);
                    dictTotalsByPaymentMode[ paymentModeId][ "GrandTotal"] = 0.0m;
                    dictTotalsByPaymentMode[ paymentModeId][ "PaidSettled"] = 0.0m;
                    dictTotalsByPaymentMode[ paymentModeId][ "UnpaidUnsettled"] = 0.0m;

                    dictPaymentModeNamesById[ paymentModeId] = paymentModeName;
                }

                // The three money columns are summed separately; UnpaidUnsettled is taken from its
                // own column and not worked out as GrandTotal minus PaidSettled.
                dictTotalsByPaymentMode[ paymentModeId][ "GrandTotal"] += grandTotal;
                dictTotalsByPaymentMode[ paymentModeId][ "PaidSettled"] += PaidSettled;
                dictTotalsByPaymentMode[ paymentModeId][ "UnpaidUnsettled"] += UnpaidUnsettled;

                totalOfAllGrandTotals += grandTotal;
                totalOfAll_PaidSettled += PaidSettled;
                totalOfAll_UnpaidUnsettled += UnpaidUnsettled;
            }

            // The name is set before the table is registered, because the template looks up its
            // data source by this table name.
            dtSaleOrderList.TableName = "SaleOrdersList";
            var ds = new DataSet();
            // Adding throws if the table already belongs to another DataSet, because a DataTable
            // can belong to only one set.
            ds.Tables.Add( dtSaleOrderList);
            ds.AcceptChanges();

            // The report is disposed as soon as PrintOrPreviewReport returns, so it must be done
            // with the report by then.
            using ( Report report = new Report())
            {
                // The path is relative, so it resolves against the process's current working
                // directory and not the executable's folder.
                report.Load( @".\Reports\RestuSaleOrdersList.frx");
                report.RegisterData( ds);
                // Turns on every data source in the report dictionary, including the table just
                // registered, so the report bands can read from it.
                foreach( DataSourceBase datasource in report.Dictionary.DataSources)
                {
                    datasource.Enabled = true;
                }

                SetReportHeaderOptions( report);

                var title = CLocale.GetTextByName( "SALE_ORDERS_LIST", "Sale Orders List");
                report.SetParameterValue( "lblHeading", title);
                report.SetParameterValue( "lblFromDate", CLocale.GetTextByName( "FromDate", "From Date"));
                // Only the date part is printed; any time of day in fromDate or toDate is dropped
                // before formatting.
                report.SetParameterValue( "valFromDate", CFormatHelper.FormDateTime( fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue( "lblToDate", CLocale.GetTextByName( "ToDate", "To Date"));
                report.SetParameterValue( "valToDate", CFormatHelper.FormDateTime( toDate.Date, CLocale.DateFormat));

                report.SetParameterValue( "hdrSerNo", CLocale.GetTextByName( "hdrSer#", "Ser#"));
                report.SetParameterValue( "hdrDate", CLocale.GetTextByName( "hdrDate", "Date"));
                report.SetParameterValue( "hdrInvoiceNumber", CLocale.GetTextByName( "hdrInvoiceNumber", "SO Number"));
                report.SetParameterValue( "hdrCustomer", CLocale.GetTextByName( "hdrCustomer", "Customer"));
                report.SetParameterValue( "hdrPaymentMode", CLocale.GetTextByName( "PAYMENT", "Payment"));
                report.SetParameterValue( "hdrDue", CLocale.GetTextByName( "hdrDue", "Due"));
                report.SetParameterValue( "hdrPaid", CLocale.GetTextByName( "PAID", "Paid"));
                report.SetParameterValue( "hdrUnpaid", CLocale.GetTextByName( "UNPAID", "Unpaid"));
                report.SetParameterValue( "hdrSaleDesk", CLocale.GetTextByName( "hdrSaleDesk", "Sale Desk"));
                report.SetParameterValue( "hdrOffice", CLocale.GetTextByName( "hdrOffice", "Office"));
                // In right-to-left locales the separator goes before the label, and in
                // left-to-right locales after it, so the colon sits next to the value either way.
                report.SetParameterValue( "lblTotal", ( CLocale.RightToLeft ? " : " + CLocale.GetTextByName( "TOTAL", "کل رقم")
                                                                              : CLocale.GetTextByName( "TOTAL", "Total") + " : "));
                report.SetParameterValue( "hdrTotalDue", CLocale.GetTextByName( "hdrTotalDue", "Total Due"));
                report.SetParameterValue( "hdrTotalPaid", CLocale.GetTextByName( "hdrTotalPaid", "Total Paid"));
                report.SetParameterValue( "hdrTotalUnpaid", CLocale.GetTextByName( "hdrTotalUnpaid", "Total Unpaid"));
                report.SetParameterValue( "hdrTotal", CLocale.GetTextByName( "TOTAL", "Total"));

                // Each block below sets one fixed group of four parameters per known payment mode.
                // An id outside these seven modes still counts toward the overall sums but gets no
                // row of its own.
                var paymentModeIdKey = 0;
                // The assignment inside the condition sets paymentModeIdKey to the mode's id; the
                // branch body then reuses it to read the name and sums.
                if ( dictPaymentModeNamesById.ContainsKey( paymentModeIdKey = (int)ElteRio.LinkedPOS.Common.enPaymentMode.CASH))
                {
                    report.SetParameterValue( "valPaymentModeCash", dictPaymentModeNamesById[ paymentModeIdKey]);
                    report.SetParameterValue( "valPaymentModeCashTotalDue", dictTotalsByPaymentMode[ paymentModeIdKey]["GrandTotal"]);
                    report.SetParameterValue( "valPaymentModeCashTotalPaid", dictTotalsByPaymentMode[ paymentModeIdKey]["PaidSettled"]);
                    report.SetParameterValue( "valPaymentModeCashTotalUnpaid", dictTotalsByPaymentMode[ paymentModeIdKey]["UnpaidUnsettled"]);
                }
                else
                {
                    // With no rows for this mode, the label comes from the locale text and all
                    // three amounts are 0, so the template always gets every parameter it expects.
                    report.SetParameterValue( "valPaymentModeCash", CLocale.GetTextByName( "CASH", "Cash"));
                    report.SetParameterValue( "valPaymentModeCashTotalDue", 0);
                    report.SetParameterValue( "valPaymentModeCashTotalPaid", 0);
                    report.SetParameterValue( "valPaymentModeCashTotalUnpaid", 0);
                }
                if ( dictPaymentModeNamesById.ContainsKey( paymentModeIdKey = (int)ElteRio.LinkedPOS.Common.enPaymentMode.DEBITCARD))
                {
                    report.SetParameterValue( "valPaymentModeDebitCard", dictPaymentModeNamesById[ paymentModeIdKey]);
                    report.SetParameterValue( "valPaymentModeDebitCardTotalDue", dictTotalsByPaymentMode[ paymentModeIdKey]["GrandTotal"]);
                    report.SetParameterValue( "valPaymentModeDebitCardTotalPaid", dictTotalsByPaymentMode[ paymentModeIdKey]["PaidSettled"]);
                    report.SetParameterValue( "valPaymentModeDebitCardTotalUnpaid", dictTotalsByPaymentMode[ paymentModeIdKey]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue( "valPaymentModeDebitCard", CLocale.GetTextByName( "DEBITCARD", "Debit Card"));
                    report.SetParameterValue( "valPaymentModeDebitCardTotalDue", 0);
                    report.SetParameterValue( "valPaymentModeDebitCardTotalPaid", 0);
                    report.SetParameterValue( "valPaymentModeDebitCardTotalUnpaid", 0);
                }
                if ( dictPaymentModeNamesById.ContainsKey( paymentModeIdKey = (int)ElteRio.LinkedPOS.Common.enPaymentMode.CREDITCARD))
                {
                    report.SetParameterValue( "valPaymentModeCreditCard", dictPaymentModeNamesById[ paymentModeIdKey]);
                    report.SetParameterValue( "valPaymentModeCreditCardTotalDue", dictTotalsByPaymentMode[ paymentModeIdKey]["GrandTotal"]);
                    report.SetParameterValue( "valPaymentModeCreditCardTotalPaid", dictTotalsByPaymentMode[ paymentModeIdKey]["PaidSettled"]);
                    report.SetParameterValue( "valPaymentModeCreditCardTotalUnpaid", dictTotalsByPaymentMode[ paymentModeIdKey]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue( "valPaymentModeCreditCard", CLocale.GetTextByName( "CREDITCARD", "Credit Card"));
                    report.SetParameterValue( "valPaymentModeCreditCardTotalDue", 0);
                    report.SetParameterValue( "valPaymentModeCreditCardTotalPaid", 0);
                    report.SetParameterValue( "valPaymentModeCreditCardTotalUnpaid", 0);
                }
                if ( dictPaymentModeNamesById.ContainsKey( paymentModeIdKey = (int)ElteRio.LinkedPOS.Common.enPaymentMode.MOBILEMONEY))
                {
                    report.SetParameterValue( "valPaymentModeMobileMoney", dictPaymentModeNamesById[ paymentModeIdKey]);
                    report.SetParameterValue( "valPaymentModeMobileMoneyTotalDue", dictTotalsByPaymentMode[ paymentModeIdKey]["GrandTotal"]);
                    report.SetParameterValue( "valPaymentModeMobileMoneyTotalPaid", dictTotalsByPaymentMode[ paymentModeIdKey]["PaidSettled"]);
                    report.SetParameterValue( "valPaymentModeMobileMoneyTotalUnpaid", dictTotalsByPaymentMode[ paymentModeIdKey]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue( "valPaymentModeMobileMoney", CLocale.GetTextByName( "MOBILEMONEY", "Mobile Money"));
                    report.SetParameterValue( "valPaymentModeMobileMoneyTotalDue", 0);
                    report.SetParameterValue( "valPaymentModeMobileMoneyTotalPaid", 0);
                    report.SetParameterValue( "valPaymentModeMobileMoneyTotalUnpaid", 0);
                }
                if ( dictPaymentModeNamesById.ContainsKey( paymentModeIdKey = (int)ElteRio.LinkedPOS.Common.enPaymentMode.PARTIAL))
                {
                    report.SetParameterValue( "valPaymentModePartial", dictPaymentModeNamesById[ paymentModeIdKey]);
                    report.SetParameterValue( "valPaymentModePartialTotalDue", dictTotalsByPaymentMode[ paymentModeIdKey]["GrandTotal"]);
                    report.SetParameterValue( "valPaymentModePartialTotalPaid", dictTotalsByPaymentMode[ paymentModeIdKey]["PaidSettled"]);
                    report.SetParameterValue( "valPaymentModePartialTotalUnpaid", dictTotalsByPaymentMode[ paymentModeIdKey]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue( "valPaymentModePartial", CLocale.GetTextByName( "PARTIAL", "Partial"));
                    report.SetParameterValue( "valPaymentModePartialTotalDue", 0);
                    report.SetParameterValue( "valPaymentModePartialTotalPaid", 0);
                    report.SetParameterValue( "valPaymentModePartialTotalUnpaid", 0);
                }
                if ( dictPaymentModeNamesById.ContainsKey( paymentModeIdKey = (int)ElteRio.LinkedPOS.Common.enPaymentMode.MULTIPLE))
                {
                    report.SetParameterValue( "valPaymentModeMultiple", dictPaymentModeNamesById[ paymentModeIdKey]);
                    report.SetParameterValue( "valPaymentModeMultipleTotalDue", dictTotalsByPaymentMode[ paymentModeIdKey]["GrandTotal"]);
                    report.SetParameterValue( "valPaymentModeMultipleTotalPaid", dictTotalsByPaymentMode[ paymentModeIdKey]["PaidSettled"]);
                    report.SetParameterValue( "valPaymentModeMultipleTotalUnpaid", dictTotalsByPaymentMode[ paymentModeIdKey]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue( "valPaymentModeMultiple", CLocale.GetTextByName( "MULTIPLE", "Multiple"));
                    report.SetParameterValue( "valPaymentModeMultipleTotalDue", 0);
                    report.SetParameterValue( "valPaymentModeMultipleTotalPaid", 0);
                    report.SetParameterValue( "valPaymentModeMultipleTotalUnpaid", 0);
                }
                // The NONE mode is looked up like the others; rows whose id fell back to 0 land
                // here only if 0 is that mode's value.
                if ( dictPaymentModeNamesById.ContainsKey( paymentModeIdKey = (int)ElteRio.LinkedPOS.Common.enPaymentMode.NONE))
                {
                    report.SetParameterValue( "valPaymentModeNone", dictPaymentModeNamesById[ paymentModeIdKey]);
                    report.SetParameterValue( "valPaymentModeNoneTotalDue", dictTotalsByPaymentMode[ paymentModeIdKey]["GrandTotal"]);
                    report.SetParameterValue( "valPaymentModeNoneTotalPaid", dictTotalsByPaymentMode[ paymentModeIdKey]["PaidSettled"]);
                    report.SetParameterValue( "valPaymentModeNoneTotalUnpaid", dictTotalsByPaymentMode[ paymentModeIdKey]["UnpaidUnsettled"]);
                }
                else
                {
                    report.SetParameterValue( "valPaymentModeNone", CLocale.GetTextByName( "NONE", "None"));
                    report.SetParameterValue( "valPaymentModeNoneTotalDue", 0);
                    report.SetParameterValue( "valPaymentModeNoneTotalPaid", 0);
                    report.SetParameterValue( "valPaymentModeNoneTotalUnpaid", 0);
                }

                // These overall sums include rows of every payment mode, so they can exceed the
                // sum of the seven mode rows shown above.
                report.SetParameterValue( "valSumOfTotalDue", totalOfAllGrandTotals);
                report.SetParameterValue( "valSumOfTotalPaid", totalOfAll_PaidSettled);
                report.SetParameterValue( "valSumOfTotalUnpaid", totalOfAll_UnpaidUnsettled);

                PrintOrPreviewReport( report, title, _Owner);
            }
        }

        /// <summary>
        /// Prints or previews a customer's sale orders; the rows arrive already filtered, and only
        /// the table and dates reach the report. Unlike the other methods, this one has no fallback
        /// for a null table, so dtCustomerSalesOrders must be non-null here.
        /// </summary>
        public static void RestuCustomerSaleOrdersReport( DateTime fromDate, DateTime toDate, string customerId,
                                                          DataTable dtCustomerSalesOrders, IWin32Window _Owner = null)
        {
            if( String.Compare( CAppConfig.ReportsPrintOrPreview, "None", ignoreCase: true) == 0)
            {
                return;
            }

            // The table name must match the data source name that the customer template uses.
            dtCustomerSalesOrders.TableName = "CustomerSaleOrdersList";
            var ds = new DataSet();
            ds.Tables.Add( dtCustomerSalesOrders);
            ds.AcceptChanges();

            using ( Report report = new Report())
            {
                report.Load( @".\Reports\CustomerSaleOrdersList .frx");
                report.RegisterData( ds);
                foreach( DataSourceBase datasource in report.Dictionary.DataSources)
                {
                    datasource.Enabled = true;
                }

                SetReportHeaderOptions( report);

                var title = CLocale.GetTextByName( "CUSTOMER_SALE_ORDERS_LIST", "Customer Sale Orders List");
                report.SetParameterValue( "lblHeading", title);
                report.SetParameterValue( "lblFromDate", CLocale.GetTextByName( "FromDate", "From Date"));
                report.SetParameterValue( "valFromDate", CFormatHelper.FormDateTime( fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue( "lblToDate", CLocale.GetTextByName( "ToDate", "To Date"));
                report.SetParameterValue( "valToDate", CFormatHelper.FormDateTime( toDate.Date, CLocale.DateFormat));

                report.SetParameterValue( "hdrSerNo", CLocale.GetTextByName( "hdrSer#", "Ser#"));
                report.SetParameterValue( "hdrDate", CLocale.GetTextByName( "hdrDate", "Date"));
                report.SetParameterValue( "hdrInvoiceNumber", CLocale.GetTextByName( "hdrInvoiceNumber", "SO Number"));
                report.SetParameterValue( "hdrCustomer", CLocale.GetTextByName( "hdrCustomer", "Customer"));
                report.SetParameterValue( "hdrTotal", CLocale.GetTextByName( "hdrTotal", "Total"));
                report.SetParameterValue( "hdrSaleDesk", CLocale.GetTextByName( "hdrSaleDesk", "Sale Desk"));

                // The label text is built the same way as in the sale-orders list: the colon goes
                // before the label for right-to-left and after it otherwise.
                report.SetParameterValue( "lblTotal", ( CLocale.RightToLeft ? " : " + CLocale.GetTextByName( "TOTAL", "کل رقم")
                                                                              : CLocale.GetTextByName( "TOTAL", "Total") + " : "));

                PrintOrPreviewReport( report, title, _Owner);
            }
        }

        /// <summary>
        /// Prints or previews item sales as given, with no grouping or summing here. A null table
        /// becomes an empty ItemsSalesList table.
        /// </summary>
        public static void RestuItemsSalesReport( DateTime fromDate, DateTime toDate,
                                        DataTable dtSaleOrderList, IWin32Window _Owner = null)
        {
            if ( String.Compare( CAppConfig.ReportsPrintOrPreview, "None", ignoreCase: true) == 0)
            {
                return;
            }

            if ( dtSaleOrderList == null)
            {
                dtSaleOrderList = new DataTable( "ItemsSalesList");
            }

            // This renames the caller's own table object; any later code holding that table will
            // see the new name.
            dtSaleOrderList.TableName = "ItemsSalesList";
            var ds = new DataSet();
            ds.Tables.Add( dtSaleOrderList);
            ds.AcceptChanges();

            using ( Report report = new Report())
            {
                report.Load( @".\Reports\RestuItemsSaleReport.frx");
                report.RegisterData( ds);
                foreach ( DataSourceBase datasource in report.Dictionary.DataSources)
                {
                    datasource.Enabled = true;
                }

                SetReportHeaderOptions( report);

                var title = CLocale.GetTextByName( "RESTAURANT_ITEMS_SALES", "Restaurant Items Sales");
                report.SetParameterValue( "lblHeading", title);
                report.SetParameterValue( "lblFromDate", CLocale.GetTextByName( "FromDate", "From Date"));
                report.SetParameterValue( "valFromDate", CFormatHelper.FormDateTime( fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue( "lblToDate", CLocale.GetTextByName( "ToDate", "To Date"));
                report.SetParameterValue( "valToDate", CFormatHelper.FormDateTime( toDate.Date, CLocale.DateFormat));

                report.SetParameterValue( "hdrItemCode", CLocale.GetTextByName( "hdrItemCode", "Item Code"));
                report.SetParameterValue( "hdrItemName", CLocale.GetTextByName( "hdrItemName", "Item Name"));
                report.SetParameterValue( "hdrQuantity", CLocale.GetTextByName( "hdrQuantity", "Quantity"));
                report.SetParameterValue( "hdrTotalDiscount", CLocale.GetTextByName( "hdrDiscount", "Discount"));
                report.SetParameterValue( "hdrTaxableTotal", CLocale.GetTextByName( "hdrTaxableTotal", "Taxable Total"));
                report.SetParameterValue( "hdrTotalTax", CLocale.GetTextByName( "hdrTax", "Tax"));
                report.SetParameterValue( "hdrTotal", CLocale.GetTextByName( "hdrTotal", "Total"));

                PrintOrPreviewReport( report, title, _Owner);
            }
        }

        /// <summary>
        /// Merges item rows into one sales row and one return row per item name, then prints them
        /// through the sales-and-returns template.
        /// </summary>
        public static void RestuItemsSalesAndReturnsReport( DateTime fromDate, DateTime toDate,
                                        DataTable dtSaleOrderList, IWin32Window _Owner = null)
        {
            // The fallback for an unconvertible OrderType. -1 is also the return type, so a row with
            // an empty OrderType is counted as a return.
            const int NegativeOne = -1;

            if( String.Compare( CAppConfig.ReportsPrintOrPreview, "None", ignoreCase: true) == 0)
            {
                return;
            }

            if( dtSaleOrderList == null)
            {
                dtSaleOrderList = new DataTable( "ItemsSalesList");
            }

            // With no rows, this step is skipped and the table (possibly the empty one made above)
            // goes to the report unchanged.
            if ( dtSaleOrderList.Rows.Count > 0)
            {
                /* <ItemName, <ItemCode, ItemName, QuantitySold, ItemTotalDiscount,
                 *             ItemTaxableSubTotal, ItemTotalTax, ItemTotal>
                 * */
                Dictionary<string, Tuple<string, string, decimal, decimal, decimal, decimal, decimal>> dictSales
                    = new Dictionary<string, Tuple<string, string, decimal, decimal, decimal, decimal, decimal>>( StringComparer.OrdinalIgnoreCase);
                // Returns are kept apart from sales, so an item that was both sold and returned
                // yields two output rows.
                Dictionary<string, Tuple<string, string, decimal, decimal, decimal, decimal, decimal>> dictSaleReturns
                    = new Dictionary<string, Tuple<string, string, decimal, decimal, decimal, decimal, decimal>>( StringComparer.OrdinalIgnoreCase);

                int orderType = -1;
                string itemCode = "";
                string itemName = "";
                decimal quantitySold = 0.0m,
                        itemTotalDiscount = 0.0m,
                        itemTaxableSubTotal = 0.0m,
                        itemTotalTax = 0.0m,
                        itemTotal = 0.0m;

                // OrderType 1 counts as a sale and -1 as a return; any other value is ignored, and
                // so is a row with a blank or whitespace item name.
                foreach ( DataRow dr in dtSaleOrderList.Rows)
                {
                    orderType = CTypeHelper.ToInt32( dr["OrderType"], NegativeOne).Value;      // number
                    itemCode = CTypeHelper.ToStr( dr["ItemCode"]);  // string
                    itemName = CTypeHelper.ToStr( dr["ItemName"]);  // string
                    // A missing numeric value becomes zero, so it adds nothing to the sums.
                    quantitySold = CTypeHelper.ToDecimal( dr["QuantitySold"], 0.0m).Value;   // number
                    itemTotalDiscount = CTypeHelper.ToDecimal( dr["ItemTotalDiscount"], 0.0m).Value;    // number
                    itemTaxableSubTotal = CTypeHelper.ToDecimal( dr["ItemTaxableSubTotal"], 0.0m).Value; // number
                    itemTotalTax = CTypeHelper.ToDecimal( dr["ItemTotalTax"], 0.0m).Value;   // number
                    itemTotal = CTypeHelper.ToDecimal( dr["ItemTotal"], 0.0m).Value; // number

                    // Grouping is by item name with case ignored, so "Tea" and "tea" merge into
                    // one entry.
                    if ( !String.IsNullOrWhiteSpace( itemName))
                    {
                        // Tuples are read-only, so each merge replaces the entry with a new tuple
                        // holding the summed values. For example, sale rows for one item with
                        // quantities 2 and 3 and totals 10 and 15 end as quantity 5 and total 25.
                        if( orderType == 1)
                        {
                            if ( !dictSales.ContainsKey( itemName))
                            {
                                dictSales[ itemName] = new Tuple<string, string, decimal, decimal, decimal, decimal, decimal>( itemCode, itemName,
                                    quantitySold, itemTotalDiscount, itemTaxableSubTotal,
                                    itemTotalTax, itemTotal);
                            }
                            else
                            {
                                // On a merge, the code and name stored are the ones from the
                                // current row, so the output shows the latest row's spelling and
                                // item code for that name.
                                dictSales[ itemName] = new Tuple<string, string, decimal, decimal, decimal, decimal, decimal>( itemCode, itemName,
                                    quantitySold + dictSales[ itemName].Item3,
                                    itemTotalDiscount + dictSales[ itemName].Item4,
                                    itemTaxableSubTotal + dictSales[ itemName].Item5,
                                    itemTotalTax + dictSales[ itemName].Item6,
                                    itemTotal + dictSales[ itemName].Item7);
                            }
                        }
                        else if( orderType == -1)
                        {
                            if ( !dictSaleReturns.ContainsKey( itemName))
                            {
                                dictSaleReturns[ itemName] = new Tuple<string, string, decimal, decimal, decimal, decimal, decimal>( itemCode, itemName,
                                    quantitySold, itemTotalDiscount, itemTaxableSubTotal,
                                    itemTotalTax, itemTotal);
                            }
                            else
                            {
                                // Return entries are merged the same way as sales, summing every
                                // numeric field into a fresh tuple.
                                dictSaleReturns[ itemName] = new Tuple<string, string, decimal, decimal, decimal, decimal, decimal>( itemCode, itemName,
                                    quantitySold + dictSaleReturns[ itemName].Item3,
                                    itemTotalDiscount + dictSaleReturns[ itemName].Item4,
                                    itemTaxableSubTotal + dictSaleReturns[ itemName].Item5,
                                    itemTotalTax + dictSaleReturns[ itemName].Item6,
                                    itemTotal + dictSaleReturns[ itemName].Item7);
                            }
                        }
                    }
                }

                // A new table replaces the reference, so the caller's table is left as it was; the
                // column names match the ones the template reads.
                dtSaleOrderList = new DataTable();
                dtSaleOrderList.Columns.Add( "ItemCode");
                dtSaleOrderList.Columns.Add( "ItemName");
                dtSaleOrderList.Columns.Add( "QuantitySold", typeof( decimal));
                dtSaleOrderList.Columns.Add( "ItemTotalDiscount", typeof( decimal));
                dtSaleOrderList.Columns.Add( "ItemTaxableSubTotal", typeof( decimal));
                dtSaleOrderList.Columns.Add( "ItemTotalTax", typeof( decimal));
                dtSaleOrderList.Columns.Add( "ItemTotal", typeof( decimal));
                // The output rows are built from the sales and returns dictionaries in that order.
                dtSaleOrderList.AcceptChanges();

                DataRow row = null;
                // Sales rows are added first, one for each distinct item name.
                foreach ( string key in dictSales.Keys)
                {
                    row = dtSaleOrderList.NewRow();
                    row[ "ItemCode"] = dictSales[ key].Item1;  // string
                    row[ "ItemName"] = dictSales[ key].Item2;
                    row[ "QuantitySold"] = dictSales[ key].Item3;   // number
                    row[ "ItemTotalDiscount"] = dictSales[ key].Item4;    // number
                    row[ "ItemTaxableSubTotal"] = dictSales[ key].Item5; // number
                    row[ "ItemTotalTax"] = dictSales[ key].Item6;   // number
                    row[ "ItemTotal"] = dictSales[ key].Item7; // number
                    dtSaleOrderList.Rows.Add( row);
                }

                // Return rows follow after all the sales rows.
                foreach ( string key in dictSaleReturns.Keys)
                {
                    row = dtSaleOrderList.NewRow();
                    // The code and name are trimmed before they are written to the return rows.
                    row[ "ItemCode"] = dictSaleReturns[ key].Item1.Trim();  // string
                    row[ "ItemName"] = dictSaleReturns[ key].Item2.Trim();
                    row[ "QuantitySold"] = dictSaleReturns[ key].Item3;   // number
                    row[ "ItemTotalDiscount"] = dictSaleReturns[ key].Item4;    // number
                    row[ "ItemTaxableSubTotal"] = dictSaleReturns[ key].Item5; // number
                    row[ "ItemTotalTax"] = dictSaleReturns[ key].Item6;   // number
                    row[ "ItemTotal"] = dictSaleReturns[ key].Item7; // number
                    dtSaleOrderList.Rows.Add( row);
                }

                // Marks the new rows as unchanged before the table is registered with the report.
                dtSaleOrderList.AcceptChanges();
            }
            
            // The name is set again here because the newly built table has no name, and the
            // template reads ItemsSalesList.
            dtSaleOrderList.TableName = "ItemsSalesList";
            var ds = new DataSet();
            ds.Tables.Add( dtSaleOrderList);
            ds.AcceptChanges();

            using ( Report report = new Report())
            {
                // This template is a separate file from the plain item-sales report, though it
                // uses the same data source name and header parameters.
                report.Load( @".\Reports\RestuItemsSaleAndReturnReport.frx");
                report.RegisterData( ds);
                foreach ( DataSourceBase datasource in report.Dictionary.DataSources)
                {
                    datasource.Enabled = true;
                }

                SetReportHeaderOptions( report);

                var title = CLocale.GetTextByName( "RESTAURANT_ITEMS_SALES_AND_RETURNS", "Restaurant Items Sales And Sale Returns");
                report.SetParameterValue( "lblHeading", title);
                report.SetParameterValue( "lblFromDate", CLocale.GetTextByName( "FromDate", "From Date"));
                report.SetParameterValue( "valFromDate", CFormatHelper.FormDateTime( fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue( "lblToDate", CLocale.GetTextByName( "ToDate", "To Date"));
                report.SetParameterValue( "valToDate", CFormatHelper.FormDateTime( toDate.Date, CLocale.DateFormat));

                report.SetParameterValue( "hdrItemCode", CLocale.GetTextByName( "hdrItemCode", "Item Code"));
                report.SetParameterValue( "hdrItemName", CLocale.GetTextByName( "hdrItemName", "Item Name"));
                report.SetParameterValue( "hdrQuantity", CLocale.GetTextByName( "hdrQuantity", "Quantity"));
                report.SetParameterValue( "hdrTotalDiscount", CLocale.GetTextByName( "hdrDiscount", "Discount"));
                report.SetParameterValue( "hdrTaxableTotal", CLocale.GetTextByName( "hdrTaxableTotal", "Taxable Total"));
                report.SetParameterValue( "hdrTotalTax", CLocale.GetTextByName( "hdrTax", "Tax"));
                report.SetParameterValue( "hdrTotal", CLocale.GetTextByName( "hdrTotal", "Total"));

                PrintOrPreviewReport( report, title, _Owner);
            }
        }

        #endregion
    }
}
