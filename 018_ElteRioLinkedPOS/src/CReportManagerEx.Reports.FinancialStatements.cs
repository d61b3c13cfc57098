/*
 * Builds and outputs three FastReport documents for the point-of-sale: a start/end-of-day cash
 * reconciliation, an income statement and a balance sheet. Each method follows the same sequence.
 * It returns early when the configured print mode is "None", loads an .frx template from the
 * Reports folder, applies the shared header settings, fills named report parameters with localized
 * captions and values, then hands the report to PrintOrPreviewReport. Only the cash report binds
 * tabular data; the two financial statements take every figure from an already computed
 * VMFinancialStatements. The report object lives inside a using block, so it is disposed as soon
 * as output returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Diagnostics;

using System.Data;
using FastReport;
using FastReport.Data;

namespace ElteRio.LinkedPOS {
    public partial class CReportManagerEx {

       /// <summary>
       /// Prints the day's cash reconciliation. The rows of dtStartEndOfDayCashData fill the
       /// report's list, and the scalar totals fill the day-activity and end-of-day summary
       /// sections. Callers pass the totals already computed and nothing here adds or checks them,
       /// so startOfDayCash 100 and netDayCash 250 print exactly as 100 and 250. The caller's
       /// DataTable is renamed, attached to a new DataSet and has its changes accepted, so the
       /// caller's own object is altered by this call.
       /// </summary>
       public static void PrintStartEndOfDayReport (DataTable dtStartEndOfDayCashData,
                                             string cashierName, string saleDeskName, decimal startOfDayCash, decimal netDayCash,
                                             decimal dayDebitCards, decimal dayCreditCards,
                                             decimal dayMobileMoney, decimal dayEFTMoney, decimal dayChequeMoney, decimal dayNonCashTotal,
                                             decimal dayCashNonCashTotal, decimal endOfDayNotesCoinsTotal, decimal endOfDayDebitCards,
                                             decimal endOfDayCreditCards, decimal endOfDayMobileMoney, decimal endOfDayEFTMoney,
                                             decimal endOfDayCheques, decimal endOfDayCashTotal, decimal endOfDayNonCashTotal,
                                             decimal endOfDayCashNonCashTotal, decimal cashDifference, decimal nonCashDifference,
                                             decimal netDifference, string comments, IWin32Window _Owner = null) {

           // The comparison ignores case, so "none" or "NONE" also turn reports off. The return
           // happens before the DataTable is touched, so in that mode the caller's table keeps its
           // name and row states.
           if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0) {
               return;
           }
           // RegisterData exposes the table to the template under this name, so it must stay in
           // step with the data source name the template's list band uses.
           dtStartEndOfDayCashData.TableName = "StartEndOfDayTransactionsList";
           DataSet dsPrint = new DataSet();
           // A DataTable can belong to only one DataSet, so passing a table that is already in
           // another DataSet makes this Add throw an ArgumentException.
           dsPrint.Tables.Add(dtStartEndOfDayCashData);
           // AcceptChanges marks every row as Unchanged and removes rows marked deleted. Because
           // the table is the caller's own object, those row states change for the caller too.
           dsPrint.AcceptChanges();

           using (FastReport.Report report = new FastReport.Report()) {

               // The relative path resolves against the process's current working directory, so a
               // Reports folder must be reachable from there or Load throws.
               report.Load(@".\Reports\StartEndOfDayCashReport.frx");

               // RegisterData adds each table of the DataSet to the report's dictionary under its
               // TableName.
               report.RegisterData(dsPrint);

               // FastReport registers data sources disabled, and a disabled source supplies no
               // rows to bands. The loop enables every source in the dictionary, including any the
               // template defines itself.
               foreach (DataSourceBase source in report.Dictionary.DataSources) {
                   source.Enabled = true;
               }

               // Receives this same report object before any parameter is set, so header settings
               // shared by all three reports are applied in one place.
               SetReportHeaderOptions(report);

               // Kept in a local because the same title is passed to PrintOrPreviewReport at the
               // end.
               string reportTitle = CLocale.GetTextByName("START_END_OF_DAY_CASH", "Start/End Of Day Cash");
               report.SetParameterValue("lblHeading", reportTitle);

               // Under right-to-left locales the separator is placed before the caption instead of
               // after it, so the colon lands on the correct side once the text renders right to
               // left.
               report.SetParameterValue("lblDateTime", (CLocale.RightToLeft ?
                                           " : " + CLocale.GetTextByName("DATE_TIME", "تاریخ اور وقت") :
                                           CLocale.GetTextByName("DATE_TIME", "Date Time") + " : "));

               // The timestamp is the moment of printing taken from CDT, formatted with the
               // locale's configured date format.
               report.SetParameterValue("valDateTime", CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateFormat));

               report.SetParameterValue("lblCashier", CLocale.GetTextByName("CASHIER", "Cashier"));

               report.SetParameterValue("valCashier", cashierName);

               // The locale key is hdrSaleDesk while the report parameter is lblSaleDesk. Keys and
               // parameter names are independent, so each must be kept in step with the locale
               // table and the template separately.
               report.SetParameterValue("lblSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));

               report.SetParameterValue("valSaleDesk", saleDeskName);

               // The locale key hdrSer# and the template parameter hdrSerNo are spelled
               // differently, and both must remain as they are.
               report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));

               report.SetParameterValue("hdrEntryDescription", CLocale.GetTextByName("DESCRIPTION", "Description"));

               report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("hdrPaymentMode", "Payment Mode"));

               report.SetParameterValue("hdrDebit", CLocale.GetTextByName("DEBIT", "Debit"));

               report.SetParameterValue("hdrCredit", CLocale.GetTextByName("CREDIT", "Credit"));

               report.SetParameterValue("lblSummaryOfDay", CLocale.GetTextByName("lblSummaryOfDay", "Summary Of Day Activity"));

               report.SetParameterValue("lblStartOfDayCash", CLocale.GetTextByName("START_OF_DAY_CASH", "Start of Day Cash"));

               // Values are passed as raw decimals, so their number format comes from the
               // template's text objects, not from this code.
               report.SetParameterValue("valStartOfDayCash", startOfDayCash);

               report.SetParameterValue("lblDayNetCashTotal", CLocale.GetTextByName("CASH", "Cash"));

               report.SetParameterValue("valDayNetCashTotal", netDayCash);

               report.SetParameterValue("lblDayDebitCardsTotal", CLocale.GetTextByName("DEBITCARD", "Debit Card"));

               report.SetParameterValue("valDayDebitCardsTotal", dayDebitCards);

               report.SetParameterValue("lblDayCreditCardsTotal", CLocale.GetTextByName("CREDITCARD", "Credit Card"));

               report.SetParameterValue("valDayCreditCardsTotal", dayCreditCards);

               report.SetParameterValue("lblDayMobileMoneyTotal", CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"));

               report.SetParameterValue("valDayMobileMoneyTotal", dayMobileMoney);

               // This caption labels the combined cash and non-cash figure for the day, which the
               // caller supplies rather than it being summed from the lines above.
               report.SetParameterValue("lblDayCashNonCashTotal", CLocale.GetTextByName("TOTAL", "Total"));

               report.SetParameterValue("valDayCashNonCashTotal", dayCashNonCashTotal);

               // The end-of-day section mirrors the day-activity section row for row with the
               // counted amounts. Both sections reuse the same Cash, Debit Card, Credit Card,
               // Mobile Money and Total caption keys.
               report.SetParameterValue("lblSummaryOfEndOfDay", CLocale.GetTextByName("lblSummaryOfEndOfDay", "Summary Of End Of Day"));

               report.SetParameterValue("lblEndOfDayNotesCoinsTotal", CLocale.GetTextByName("CASH", "Cash"));

               report.SetParameterValue("valEndOfDayNotesCoinsTotal", endOfDayNotesCoinsTotal);

               report.SetParameterValue("lblEndOfDayDebitCardsTotal", CLocale.GetTextByName("DEBITCARD", "Debit Card"));

               report.SetParameterValue("valEndOfDayDebitCardsTotal", endOfDayDebitCards);

               report.SetParameterValue("lblEndOfDayCreditCardsTotal", CLocale.GetTextByName("CREDITCARD", "Credit Card"));

               report.SetParameterValue("valEndOfDayCreditCardsTotal", endOfDayCreditCards);

               report.SetParameterValue("lblEndOfDayMobileMoneyTotal", CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"));

               report.SetParameterValue("valEndOfDayMobileMoneyTotal", endOfDayMobileMoney);

               report.SetParameterValue("lblEndOfDayCashNonCashTotal", CLocale.GetTextByName("TOTAL", "Total"));

               report.SetParameterValue("valEndOfDayCashNonCashTotal", endOfDayCashNonCashTotal);

               report.SetParameterValue("lblCashDifference", CLocale.GetTextByName("CASH_DIFFERENCE", "Cash Difference"));

               // The difference values are printed as given; their sign follows whatever
               // convention the caller used to compute them.
               report.SetParameterValue("valCashDifference", cashDifference);

               report.SetParameterValue("lblNetDifference", CLocale.GetTextByName("NET_DIFFERENCE", "Net Difference"));

               report.SetParameterValue("valNetDifference", netDifference);

               // Whitespace-only text counts as empty, so "   " hides both the caption and value
               // objects rather than printing an empty comments block. In that case neither
               // comment parameter is set.
               if (string.IsNullOrWhiteSpace(comments)) {
                   CAppExtensionMethods.SuppressTextObject(report, "lblComments");
                   CAppExtensionMethods.SuppressTextObject(report, "valComments");
               }
               else {
                   report.SetParameterValue("lblComments", CLocale.GetTextByName("COMMENTS", "Comments"));
                   report.SetParameterValue("valComments", comments);
               }

               // When this returns, the using block disposes the report.
               PrintOrPreviewReport(report, reportTitle, _Owner);
           }
       }

       /// <summary>
       /// Prints the income statement from financialStatements.IncomeStatement, with fromDate and
       /// toDate shown as the starting and ending dates in the header. Every figure, including
       /// totals such as NetSales, GrossProfit and NetIncome, is printed as stored in the view
       /// model and not recalculated. A null financialStatements throws NullReferenceException at
       /// the first value assignment, after the template is loaded; the using block still disposes
       /// the report.
       /// </summary>
       public static void IncomeStatementReport(DateTime fromDate, DateTime toDate,
                                             DateTime currentPeriodStartingFrom, DateTime currentPeriodEndingAt,
                                             DateTime previousPeriodStartingFrom, DateTime previousPeriodEndingAt, VMFinancialStatements financialStatements,
                                             IWin32Window _Owner = null) {

           // Uses the same case-insensitive "None" check as the cash report; no template is loaded
           // in that mode.
           if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0) {
               return;
           }

           using (FastReport.Report report = new FastReport.Report()) {

               // Unlike the cash report, no DataSet is registered here, so every cell of this
               // template is driven by parameters.
               report.Load(@".\Reports\IncomeStatementReport.frx");

               SetReportHeaderOptions(report);

               string reportTitle = CLocale.GetTextByName("INCOME_STATEMENT", "INCOME STATEMENT");
               report.SetParameterValue("lblHeading", reportTitle);

               report.SetParameterValue("lblStartingDate", CLocale.GetTextByName("lblStartingDate", "Starting Date"));

               // ToString without arguments uses the current thread culture's default date-time
               // pattern, not the CLocale.DateFormat used by the cash report.
               report.SetParameterValue("valStartingDate", fromDate.ToString());

               report.SetParameterValue("lblEndingDate", CLocale.GetTextByName("lblEndingDate", "Ending Date"));

               report.SetParameterValue("valEndingDate", toDate.ToString());

               // Section headings such as Revenue, Expenses and Other Expenses get a caption only;
               // no val parameter is set for them below.
               report.SetParameterValue("lblRevenue", CLocale.GetTextByName("lblRevenue", "Revenue"));

               report.SetParameterValue("lblGrossSales", CLocale.GetTextByName("lblGrossSales", "Gross Sales"));

               report.SetParameterValue("lblSaleReturns", CLocale.GetTextByName("lblSaleReturns", "Sale Returns"));

               report.SetParameterValue("lblNetSales", CLocale.GetTextByName("lblNetSales", "Net Sales"));

               report.SetParameterValue("lblCostOfGoodSold", CLocale.GetTextByName("lblCostOfGoodSold", "Cost Of Goods Sold"));

               report.SetParameterValue("lblGrossProfit", CLocale.GetTextByName("lblGrossProfit", "Gross Profit"));

               report.SetParameterValue("lblOtherIncome", CLocale.GetTextByName("lblOtherIncome", "Other Income"));

               report.SetParameterValue("lblGainOnAssetDisposal", CLocale.GetTextByName("lblGainOnAssetDisposal", "Gain On Asset Disposal"));

               report.SetParameterValue("lblInterestIncome", CLocale.GetTextByName("lblInterestIncome", "Interest Income"));

               report.SetParameterValue("lblRentalIncome", CLocale.GetTextByName("lblRentalIncome", "Rental Income"));

               report.SetParameterValue("lblCommissionsIncome", CLocale.GetTextByName("lblCommissionsIncome", "Commissions Income"));

               // Cash over is listed under other income and cash short under expenses, and the two
               // read different properties, ShortOrOverCashAsRevenue and ShortOrOverCash.
               report.SetParameterValue("lblCashOver", CLocale.GetTextByName("CASH_OVER", "Cash Over"));

               report.SetParameterValue("lblTotalOtherIncome", CLocale.GetTextByName("lblTotalOtherIncome", "Total Other Income"));

               report.SetParameterValue("lblExpenses", CLocale.GetTextByName("lblExpenses", "Expenses"));

               report.SetParameterValue("lblSaleDiscounts", CLocale.GetTextByName("lblSaleDiscounts", "Sale Discounts"));

               report.SetParameterValue("lblCouponDiscounts", CLocale.GetTextByName("lblCouponDiscounts", "Coupon Discounts"));

               report.SetParameterValue("lblSalaries", CLocale.GetTextByName("lblSalaries", "Salaries"));

               report.SetParameterValue("lblBonuses", CLocale.GetTextByName("lblBonuses", "Bonuses"));

               report.SetParameterValue("lblCommissions", CLocale.GetTextByName("lblCommissions", "Commissions"));

               report.SetParameterValue("lblWages", CLocale.GetTextByName("lblWages", "Wages"));

               report.SetParameterValue("lblAdvertising", CLocale.GetTextByName("lblAdvertising", "Advertising"));

               report.SetParameterValue("lblBankCharges", CLocale.GetTextByName("lblBankCharges", "Bank Charges"));

               report.SetParameterValue("lblDebitCardCharges", CLocale.GetTextByName("lblDebitCardCharges", "Debit Cards Charges"));

               report.SetParameterValue("lblCreditCardCharges", CLocale.GetTextByName("lblCreditCardCharges", "Credit Cards Charges"));

               report.SetParameterValue("lblRent", CLocale.GetTextByName("lblRent", "Rent"));

               report.SetParameterValue("lblBills", CLocale.GetTextByName("lblBills", "Bills"));

               report.SetParameterValue("lblRepairAndMaintenance", CLocale.GetTextByName("lblRepairAndMaintenance", "Repair & Maintenance"));

               report.SetParameterValue("lblOfficeSupplies", CLocale.GetTextByName("lblOfficeSupplies", "Office Supplies"));

               report.SetParameterValue("lblEntertainment", CLocale.GetTextByName("lblEntertainment", "Entertainment"));

               report.SetParameterValue("lblUtilityExpenses", CLocale.GetTextByName("lblUtilityExpenses", "Utility Expenses"));

               report.SetParameterValue("lblDuesAndSubscriptions", CLocale.GetTextByName("lblDuesAndSubscriptions", "Dues & Subscription"));

               report.SetParameterValue("lblBadDebts", CLocale.GetTextByName("lblBadDebts", "Bad Debts"));

               report.SetParameterValue("lblLossOrTheft", CLocale.GetTextByName("lblLossOrTheft", "Loss Or Theft"));

               // The parameter is named lblShortOrOverCash but receives the Cash Short caption;
               // its value comes from ShortOrOverCash further down.
               report.SetParameterValue("lblShortOrOverCash", CLocale.GetTextByName("CASH_SHORT", "Cash Short"));

               report.SetParameterValue("lblTotalExpenses", CLocale.GetTextByName("lblTotalExpenses", "Total Expenses"));

               report.SetParameterValue("lblOtherExpenses", CLocale.GetTextByName("lblOtherExpenses", "Other Expenses"));

               report.SetParameterValue("lblLossOnAssetDisposal", CLocale.GetTextByName("lblLossOnAssetDisposal", "Loss On Asset Disposal"));

               report.SetParameterValue("lblDonations", CLocale.GetTextByName("lblDonations", "Donations"));

               report.SetParameterValue("lblTaxes", CLocale.GetTextByName("lblTaxes", "Taxes"));

               report.SetParameterValue("lblLegalFee", CLocale.GetTextByName("lblLegalFee", "Legal Fee"));

               report.SetParameterValue("lblPenaltiesAndFines", CLocale.GetTextByName("lblPenaltiesAndFines", "Penalties & Fines"));

               report.SetParameterValue("lblInterestPaid", CLocale.GetTextByName("lblInterestPaid", "Interest Paid"));

               report.SetParameterValue("lblTotalOtherExpenses", CLocale.GetTextByName("lblTotalOtherExpenses", "Total Other Expenses"));

               report.SetParameterValue("lblNetProfitLoss", CLocale.GetTextByName("lblNetProfitLoss", "Net Profit/Loss"));

               // Values are read straight from the view model's IncomeStatement. Several parameter
               // names differ from the property they receive: valPenaltiesAndFines takes
               // PenaltiesOrFines, valDebitCardCharges takes DebitCardsCharges and
               // valNetProfitLoss takes NetIncome. Search by property name when tracing a printed
               // figure.
               report.SetParameterValue("valGrossSales", financialStatements.IncomeStatement.Sales);

               report.SetParameterValue("valSaleReturns", financialStatements.IncomeStatement.SaleReturns);

               report.SetParameterValue("valNetSales", financialStatements.IncomeStatement.NetSales);

               report.SetParameterValue("valCostOfGoodSold", financialStatements.IncomeStatement.CostOfGoodsSold);

               report.SetParameterValue("valGrossProfit", financialStatements.IncomeStatement.GrossProfit);

               report.SetParameterValue("valGainOnAssetDisposal", financialStatements.IncomeStatement.GainOnAssetDisposal);

               report.SetParameterValue("valInterestIncome", financialStatements.IncomeStatement.InterestIncome);

               report.SetParameterValue("valRentalIncome", financialStatements.IncomeStatement.RentalIncome);

               report.SetParameterValue("valCommissionsIncome", financialStatements.IncomeStatement.CommissionsIncome);

               // Pairs with the lblCashOver caption set in the income section above.
               report.SetParameterValue("valCashOver", financialStatements.IncomeStatement.ShortOrOverCashAsRevenue);

               report.SetParameterValue("valTotalOtherIncome", financialStatements.IncomeStatement.TotalOtherIncome);

               report.SetParameterValue("valSaleDiscounts", financialStatements.IncomeStatement.SaleDiscounts);

               report.SetParameterValue("valCouponDiscounts", financialStatements.IncomeStatement.CouponDiscounts);

               report.SetParameterValue("valSalaries", financialStatements.IncomeStatement.Salaries);

               report.SetParameterValue("valBonuses", financialStatements.IncomeStatement.Bonuses);

               report.SetParameterValue("valCommissions", financialStatements.IncomeStatement.Commissions);

               report.SetParameterValue("valWages", financialStatements.IncomeStatement.Wages);

               report.SetParameterValue("valAdvertising", financialStatements.IncomeStatement.Advertising);

               report.SetParameterValue("valBankCharges", financialStatements.IncomeStatement.BankCharges);

               report.SetParameterValue("valDebitCardCharges", financialStatements.IncomeStatement.DebitCardsCharges);

               report.SetParameterValue("valCreditCardCharges", financialStatements.IncomeStatement.CreditCardsCharges);

               report.SetParameterValue("valRent", financialStatements.IncomeStatement.Rent);

               report.SetParameterValue("valBills", financialStatements.IncomeStatement.Bills);

               report.SetParameterValue("valRepairAndMaintenance", financialStatements.IncomeStatement.RepairAndMaintenance);

               report.SetParameterValue("valOfficeSupplies", financialStatements.IncomeStatement.OfficeSupplies);

               report.SetParameterValue("valEntertainment", financialStatements.IncomeStatement.Entertainment);

               report.SetParameterValue("valUtilityExpenses", financialStatements.IncomeStatement.UtilityExpenses);

               report.SetParameterValue("valDuesAndSubscriptions", financialStatements.IncomeStatement.DuesAndSubscriptions);

               report.SetParameterValue("valBadDebts", financialStatements.IncomeStatement.BadDebts);

               report.SetParameterValue("valLossOrTheft", financialStatements.IncomeStatement.LossOrTheft);

               report.SetParameterValue("valShortOrOverCash", financialStatements.IncomeStatement.ShortOrOverCash);

               report.SetParameterValue("valTotalExpenses", financialStatements.IncomeStatement.TotalExpenses);

               report.SetParameterValue("valLossOnAssetDisposal", financialStatements.IncomeStatement.LossOnAssetDisposal);

               report.SetParameterValue("valDonations", financialStatements.IncomeStatement.Donations);

               report.SetParameterValue("valTaxes", financialStatements.IncomeStatement.Taxes);

               report.SetParameterValue("valLegalFee", financialStatements.IncomeStatement.LegalFee);

               report.SetParameterValue("valPenaltiesAndFines", financialStatements.IncomeStatement.PenaltiesOrFines);

               report.SetParameterValue("valOtherExpenses", financialStatements.IncomeStatement.OtherExpenses);

               report.SetParameterValue("valInterestPaid", financialStatements.IncomeStatement.InterestPaid);

               report.SetParameterValue("valTotalOtherExpenses", financialStatements.IncomeStatement.TotalOtherExpenses);

               // NetIncome is printed as the view model computed it; nothing here checks it
               // against the printed totals.
               report.SetParameterValue("valNetProfitLoss", financialStatements.IncomeStatement.NetIncome);

               PrintOrPreviewReport(report, reportTitle, _Owner);
           }
       }

       /// <summary>
       /// Prints the balance sheet from financialStatements.BalanceSheet, following the same steps
       /// as the income statement: load, header, captions, values, output. Assets, liabilities and
       /// owners' equity each show their item lines and stored group totals. The last rows print
       /// total liabilities plus equity and a Balance figure, all taken as the view model holds
       /// them.
       /// </summary>
       public static void BalanceSheetReport(DateTime currentPeriodStartingFrom, DateTime currentPeriodEndingAt,
                                             DateTime previousPeriodStartingFrom, DateTime previousPeriodEndingAt,
                                             VMFinancialStatements financialStatements,
                                             IWin32Window _Owner = null)

       {
           if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0) {
               return;
           }

           using (FastReport.Report report = new FastReport.Report()) {

               report.Load(@".\Reports\BlanceSheetReport.frx");

               SetReportHeaderOptions(report);

               string reportTitle = CLocale.GetTextByName("BALANCE_SHEET", "BALANCE SHEET");
               report.SetParameterValue("lblHeading", reportTitle);

               // Group headings such as Assets and Current Assets receive captions only; their
               // figures come from the total parameters set further down.
               report.SetParameterValue("lblAssets", CLocale.GetTextByName("lblAssets", "Assets"));

               report.SetParameterValue("lblCurrentAssets", CLocale.GetTextByName("lblCurrentAssets", "Current Assets"));

               report.SetParameterValue("lblAssetCash", CLocale.GetTextByName("lblAssetCash", "Cash"));

               report.SetParameterValue("lblAssetReceivables", CLocale.GetTextByName("lblAssetReceivables", "Receivables"));

               report.SetParameterValue("lblAssetInventories", CLocale.GetTextByName("lblAssetInventories", "Inventories"));

               report.SetParameterValue("lblTotalCurrentAssets", CLocale.GetTextByName("lblTotalCurrentAssets", "Total Current Assets"));

               report.SetParameterValue("lblNonCurrentAssets", CLocale.GetTextByName("lblNonCurrentAssets", "Non Current Assets"));

               report.SetParameterValue("lblPropertiesAndEquipment", CLocale.GetTextByName("lblPropertiesAndEquipment", "Properties, Plant & Equipment"));

               report.SetParameterValue("lblOtherNonCurrentAssets", CLocale.GetTextByName("lblOtherNonCurrentAssets", "Other Assets"));

               report.SetParameterValue("lblTotalNonCurrentAssets", CLocale.GetTextByName("lblTotalNonCurrentAssets", "Total Non Current Assets"));

               report.SetParameterValue("lblLibabilities", CLocale.GetTextByName("lblLibabilities", "Liabilities"));

               report.SetParameterValue("lblCurrentLiabilities", CLocale.GetTextByName("lblCurrentLiabilities", "Current Liabilities"));

               report.SetParameterValue("lblLiabilityPayables", CLocale.GetTextByName("lblLiabilityPayables", "Payables"));

               report.SetParameterValue("lblSalesTaxPayable", CLocale.GetTextByName("lblSalesTaxPayable", "Sales Tax Payable"));

               report.SetParameterValue("lblTotalCurrentLiabilities", CLocale.GetTextByName("lblTotalCurrentLiabilities", "Total Current Liabilities"));

               report.SetParameterValue("lblNonCurrentLiabilities", CLocale.GetTextByName("lblNonCurrentLiabilities", "Non Current Liabilities"));

               report.SetParameterValue("lblLongTermLoansBondsNotesPayable", CLocale.GetTextByName("lblLongTermLoansBondsNotesPayable", "Long Term Loans & Notes Payable"));

               report.SetParameterValue("lblTotalNonCurrentLiabilities", CLocale.GetTextByName("lblTotalNonCurrentLiabilities", "Total Non Current Liabilities"));

               // Owners' equity lists capital, retained earnings, other earnings and withdrawals.
               // The withdrawals value is read from the property spelled OwnersWithrawals.
               report.SetParameterValue("lblOwnerEquity", CLocale.GetTextByName("lblOwnerEquity", "Owners' Equity"));

               report.SetParameterValue("lblOwnersCapital", CLocale.GetTextByName("lblOwnersCapital", "Owners' Capital"));

               report.SetParameterValue("lblRetainedEarnings", CLocale.GetTextByName("lblRetainedEarnings", "Retained Earnings"));

               report.SetParameterValue("lblOtherEarnings", CLocale.GetTextByName("lblOtherEarnings", "Other Earnings"));

               report.SetParameterValue("lblOwnersWithdrawals", CLocale.GetTextByName("lblOwnersWithdrawals", "Owners' Withdrawals"));

               report.SetParameterValue("lblTotalOwnerEquity", CLocale.GetTextByName("lblTotalOwnerEquity", "Total Owners' Equity"));

               report.SetParameterValue("lblBalance", CLocale.GetTextByName("lblBalance", "Balance"));

               // Cash, receivables and inventories feed the current assets group;
               // TotalCurrentAssets is printed from the view model, not summed here.
               report.SetParameterValue("valAssetCash", financialStatements.BalanceSheet.AssetCash);

               report.SetParameterValue("valAssetReceivables", financialStatements.BalanceSheet.AssetAccountsReceivables);

               report.SetParameterValue("valAssetInventories", financialStatements.BalanceSheet.AssetInventories);

               report.SetParameterValue("valTotalCurrentAssets", financialStatements.BalanceSheet.TotalCurrentAssets);





               report.SetParameterValue("valPropertiesAndEquipment", financialStatements.BalanceSheet.NonCurrentAssetPPE);

               report.SetParameterValue("valOtherNonCurrentAssets", financialStatements.BalanceSheet.NonCurrentAssetOthers);

               report.SetParameterValue("valTotalNonCurrentAssets", financialStatements.BalanceSheet.TotalNonCurrentAssets);

               // TotalAssets is the asset grand total exactly as the view model holds it.
               report.SetParameterValue("valTotalAssets", financialStatements.BalanceSheet.TotalAssets);







               // Liability values follow the same pattern as assets: item lines first, then the
               // stored group totals for current and non-current liabilities.
               report.SetParameterValue("valLiabilityPayables", financialStatements.BalanceSheet.LiabilitiesAccountsPayables);

               report.SetParameterValue("valSalesTaxPayable", financialStatements.BalanceSheet.LiabilitiesSaleTaxPayable);

               report.SetParameterValue("valTotalCurrentLiabilities", financialStatements.BalanceSheet.TotalCurrentLiabilities);

               report.SetParameterValue("valLongTermLoansBondsNotesPayable", financialStatements.BalanceSheet.LiabilitiesLongTermLoansBondsNotesPayable);

               report.SetParameterValue("valTotalNonCurrentLiabilities", financialStatements.BalanceSheet.TotalNonCurrentLiabilities);





               report.SetParameterValue("valOwnersCapital", financialStatements.BalanceSheet.OwnersCapital);

               report.SetParameterValue("valRetainedEarnings", financialStatements.BalanceSheet.RetainedEarnings);

               report.SetParameterValue("valOtherEarnings", financialStatements.BalanceSheet.OtherEarnings);

               report.SetParameterValue("valOwnersWithdrawals", financialStatements.BalanceSheet.OwnersWithrawals);

               report.SetParameterValue("valTotalOwnerEquity", financialStatements.BalanceSheet.TotalEquity);







               // TotalLiabilitiesPlusEquity and Balance are printed as the view model holds them;
               // this method does not compare them with TotalAssets.
               report.SetParameterValue("valTotalLiabilitiesPlusEquity", financialStatements.BalanceSheet.TotalLiabilitiesPlusEquity);

               report.SetParameterValue("valBalance", financialStatements.BalanceSheet.Balance);

               PrintOrPreviewReport(report, reportTitle, _Owner);
           }
       }
    }
}
