/*
 * Builds two FastReport accounting reports: a cash-flow statement filled from a
 * financial-statements view model, and a transactions list with a per-account balance summary.
 * Each method first checks the configured print-or-preview mode and stops if it is "None".
 * Otherwise it loads an .frx layout from the Reports folder and applies the shared header options
 * through SetReportHeaderOptions. It then sets localized caption parameters from CLocale with
 * English fallbacks and hands the finished report to PrintOrPreviewReport with the optional owner
 * window. The Report is disposed by its using block after that call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using FastReport;
using FastReport.Export.Html;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;


namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Fills the cash-flow layout's parameters with localized labels and with values read from
        /// financialStatements.CashFlowStatement. The dates are passed through DateTime.ToString,
        /// so they follow the current culture's default format rather than CLocale.DateFormat.
        /// </summary>
        public static void CashflowStatementReport(
            string reportTitle,
            DateTime currentPeriodStartingFrom,
            DateTime currentPeriodEndingAt,
            DateTime previousPeriodStartingFrom,
            DateTime previousPeriodEndingAt,
            VMFinancialStatements financialStatements,
            IWin32Window _Owner = null
            )
        {
            // The comparison ignores case, so "none" or "NONE" also suppresses the report, and no
            // layout is loaded.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            using (Report report = new Report())
            {
                // The relative path resolves against the process's current directory, so the
                // Reports folder must sit there when this runs.
                report.Load(@".\Reports\CashflowStatementReport.frx");

                SetReportHeaderOptions(report);

                // Parameter names must match those declared in the .frx layout. The heading is
                // used as given by the caller, not looked up in CLocale.
                report.SetParameterValue("lblHeading", reportTitle);
                report.SetParameterValue("lblStartingDate", CLocale.GetTextByName("lblStartingDate", "Starting Date"));
                report.SetParameterValue("valStartingDate", currentPeriodStartingFrom.ToString());
                report.SetParameterValue("lblEndingDate", CLocale.GetTextByName("lblEndingDate", "Ending Date"));
                report.SetParameterValue("valEndingDate", currentPeriodEndingAt.ToString());
                report.SetParameterValue("lblCashflowFromOperatingActivities", CLocale.GetTextByName("lblCashflowFromOperatingActivities", "Cashflow From Operating Activities"));
                report.SetParameterValue("lblNetIncome", CLocale.GetTextByName("lblNetIncome", "Net Income"));
                report.SetParameterValue("lblInventories", CLocale.GetTextByName("lblInventories", "Inventories"));
                report.SetParameterValue("lblReceivables", CLocale.GetTextByName("lblReceivables", "Receivables"));
                report.SetParameterValue("lblPayables", CLocale.GetTextByName("lblPayables", "Payables"));
                report.SetParameterValue("lblSalesTaxPayable", CLocale.GetTextByName("lblSalesTaxPayable", "Sales Tax Payable"));
                report.SetParameterValue("lblCashflowFromInvestingActivities", CLocale.GetTextByName("lblCashflowFromInvestingActivities", "Cashflow From Investing Activities"));
                report.SetParameterValue("lblPurchaseOrPPE", CLocale.GetTextByName("lblPurchaseOrPPE", "Purchase Properties, Plant & Equipment"));
                report.SetParameterValue("lblSaleOrPPE", CLocale.GetTextByName("lblSaleOrPPE", "Sale Properties, Plant & Equipment"));
                report.SetParameterValue("lblCashflowFromFinancingActivities", CLocale.GetTextByName("lblCashflowFromFinancingActivities", "Cashflow From Financing Activities"));
                report.SetParameterValue("lblOwnerCapital", CLocale.GetTextByName("lblOwnerCapital", "Owner's Capital"));
                report.SetParameterValue("lblOwnerWidthdrawals", CLocale.GetTextByName("lblOwnerWidthdrawals", "Owner's Withdrawal"));
                report.SetParameterValue("lblNetIncreaseOrDecreaseInCash", CLocale.GetTextByName("lblNetIncreaseOrDecreaseInCash", "Net Increase/Decrease In Cash"));

                // Amounts are passed as raw values, and their display format is left to the
                // layout. financialStatements and its CashFlowStatement must be non-null here.
                report.SetParameterValue("valNetIncome", financialStatements.CashFlowStatement.NetIncome);
                report.SetParameterValue("valInventories", financialStatements.CashFlowStatement.AssetInventories);
                report.SetParameterValue("valReceivables", financialStatements.CashFlowStatement.AssetReceivables);
                report.SetParameterValue("valPayables", financialStatements.CashFlowStatement.LiabilitiesPayables);
                report.SetParameterValue("valSalesTaxPayable", financialStatements.CashFlowStatement.LiabilitiesSaleTaxPayable);
                report.SetParameterValue("valPurchaseOrPPE", financialStatements.CashFlowStatement.PurchaseOfPPE);
                report.SetParameterValue("valSaleOrPPE", financialStatements.CashFlowStatement.SaleOfPPE);
                report.SetParameterValue("valOwnerCapital", financialStatements.CashFlowStatement.EquityOwnersCapital);
                report.SetParameterValue("valOwnerWidthdrawals", financialStatements.CashFlowStatement.EquityOwnersWithdrawals);
                report.SetParameterValue("valNetIncreaseOrDecreaseInCash", financialStatements.CashFlowStatement.TotalIncreaseOrDecreaseInCash);


                PrintOrPreviewReport(report, reportTitle, _Owner);
            }
        }

        /// <summary>
        /// Besides listing the rows, this builds a balance per account in which every debit adds
        /// and every credit subtracts. Those balances are written into the layout's tblSummary
        /// table.
        /// </summary>
        public static void PrintAccountingTransactionsReport(DataTable dtAccountingTransactionsData, DateTime fromDate, DateTime toDate, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // The list is keyed by account id with case-insensitive ordinal comparison, so summary
            // rows come out sorted by id, not by name or by first appearance. Each value pairs the
            // account name with its running balance.
            SortedList<string, Tuple<string, decimal>> accountWiseBalanceTable = new SortedList<string, Tuple<string, decimal>>(StringComparer.OrdinalIgnoreCase);
            // Cash, debit cards and credit cards are seeded at zero so they appear in the summary
            // even when there are no transactions. Add throws if two of these ids are equal
            // ignoring case.
            accountWiseBalanceTable.Add(POSConstants.ACCOUNT_Cash.AccountIdPK, new Tuple<string, decimal>(POSConstants.ACCOUNT_Cash.AccountName, 0));
            accountWiseBalanceTable.Add(POSConstants.ACCOUNT_Debit_Cards.AccountIdPK, new Tuple<string, decimal>(POSConstants.ACCOUNT_Debit_Cards.AccountName, 0));
            accountWiseBalanceTable.Add(POSConstants.ACCOUNT_Credit_Cards.AccountIdPK, new Tuple<string, decimal>(POSConstants.ACCOUNT_Credit_Cards.AccountName, 0));

            // For a null table the null-conditional yields null, the comparison is false, and the
            // loop is skipped.
            if (dtAccountingTransactionsData?.Rows.Count > 0)
            {
                foreach (DataRow dr in dtAccountingTransactionsData.Rows)
                {
                    // Each row is mapped onto a fresh VMLedgerGeneral, which is disposed once that
                    // row has been tallied.
                    using (VMLedgerGeneral vmAccountingTransaction = CValueIjector.InjectFrom<VMLedgerGeneral>(new VMLedgerGeneral(), dr))
                    {
                        // An account not seeded above takes its name from the first row that
                        // mentions it. Names on later rows for that id are ignored.
                        if (!accountWiseBalanceTable.ContainsKey(vmAccountingTransaction.AccountIdFK))
                        {                            
                            accountWiseBalanceTable[vmAccountingTransaction.AccountIdFK] = new Tuple<string, decimal>(vmAccountingTransaction.AccountName, 0);
                        }
                        
                        // A positive debit takes precedence, and the credit is only checked when
                        // the debit is not positive. For example, balance 0, then debit 150 gives
                        // 150, then credit 40 gives 110. A row with both amounts positive adds
                        // only its debit. Tuples are immutable, so each change stores a new one.
                        if (vmAccountingTransaction.Debit > 0)
                        {
                            accountWiseBalanceTable[vmAccountingTransaction.AccountIdFK] = new Tuple<string, decimal>(accountWiseBalanceTable[vmAccountingTransaction.AccountIdFK].Item1, accountWiseBalanceTable[vmAccountingTransaction.AccountIdFK].Item2 + vmAccountingTransaction.Debit);
                        }
                        else if (vmAccountingTransaction.Credit > 0)
                        {
                            accountWiseBalanceTable[vmAccountingTransaction.AccountIdFK] = new Tuple<string, decimal>(accountWiseBalanceTable[vmAccountingTransaction.AccountIdFK].Item1, accountWiseBalanceTable[vmAccountingTransaction.AccountIdFK].Item2 - vmAccountingTransaction.Credit);
                        }
                    }
                }
            }
            
            // A null input becomes an empty table so the layout still binds. The table name must
            // match the data source name the .frx expects.
            dtAccountingTransactionsData = dtAccountingTransactionsData ?? new DataTable();
            dtAccountingTransactionsData.TableName = "AccountingTransactionsList";
            
            DataSet ds = new DataSet();
            // DataSet.Tables.Add throws if the table already belongs to another DataSet.
            // AcceptChanges marks all rows unchanged before the report reads them.
            ds.Tables.Add(dtAccountingTransactionsData);
            ds.AcceptChanges();

            using (Report report = new Report())
            {
                report.Load(@".\Reports\AccountingTransactionsReport.frx");
                report.RegisterData(ds);
                // Every data source in the report dictionary, including the one just registered,
                // is switched on so the layout's bands can use it.
                foreach (FastReport.Data.DataSourceBase item in report.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(report);

                string reportTitle = CLocale.GetTextByName("TRANSACTIONS", "Transactions");
                report.SetParameterValue("lblHeading", reportTitle);
                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate, CLocale.DateFormat));
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate, CLocale.DateFormat));
                report.SetParameterValue("hdrDateTime", CLocale.GetTextByName("DATE_TIME", "Date Time"));
                report.SetParameterValue("hdrByUser", CLocale.GetTextByName("BY_USER", "By User"));
                report.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));
                report.SetParameterValue("hdrAccount", CLocale.GetTextByName("ACCOUNT", "Account"));
                report.SetParameterValue("hdrEntryDescription", CLocale.GetTextByName("DESCRIPTION", "Description"));
                report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("hdrPaymentMode", "Payment Mode"));
                report.SetParameterValue("hdrDebit", CLocale.GetTextByName("DEBIT", "Debit"));
                report.SetParameterValue("hdrCredit", CLocale.GetTextByName("CREDIT", "Credit"));

                // If the layout has no tblSummary table object, the balance summary is skipped and
                // the report still prints. The indexer is [column, row], so the fonts of the first
                // row's two cells serve as templates, and the table must have at least two
                // columns.
                if (report.FindObject("tblSummary") is FastReport.Table.TableObject captionTableObject)
                {
                    int rowNo = 0;
                    int captionRowNo = 0;
                    Font lableFont = captionTableObject[0, 0].Font;
                    Font valueFont = captionTableObject[1, 0].Font;
                    // Each pass grows RowCount by one and fills the new row, giving one row per
                    // account in sorted key order. rowNo and captionRowNo advance together.
                    foreach (string accountIdPK_key in accountWiseBalanceTable.Keys)
                    {
                        captionTableObject.RowCount = rowNo + 1;
                        captionTableObject.Rows[captionRowNo].AutoSize = true;

                        var captionCell = captionTableObject[0, captionRowNo];
                        captionCell.CanGrow = true;
                        captionCell.Font = lableFont;
                        captionCell.Text = $"{accountWiseBalanceTable[accountIdPK_key].Item1} : ";
                        captionCell.Border.Lines = FastReport.BorderLines.None;

                        var valueCell = captionTableObject[1, captionRowNo];
                        valueCell.CanGrow = true;
                        valueCell.Font = valueFont;
                        // The balance is formatted with the locale's decimal digits. It is
                        // negative when credits exceed debits.
                        valueCell.Text = CFormatHelper.FormatNumber(accountWiseBalanceTable[accountIdPK_key].Item2, CLocale.DigitsAfterDecimalInAmount);
                        valueCell.HorzAlign = FastReport.HorzAlign.Right;
                        valueCell.Border.Lines = FastReport.BorderLines.None;

                        rowNo += 1;
                        captionRowNo += 1;
                    }
                }


                // The report is disposed only after PrintOrPreviewReport returns.
                PrintOrPreviewReport(report, reportTitle, _Owner);
            }
        }
    }
}
