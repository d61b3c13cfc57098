/*
 * Holds one reporting period's date range and account items, and owns the income statement and
 * balance sheet built from them. CompileFinancialStatements appends items, then compiles the
 * income statement before the balance sheet, because the sheet reads its net income.
 */
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMFinancialStatementPeriod : ViewModels.ViewModelBase
    {
        public VMFinancialStatements FinancialStatement { get; private set; }
        public DateTime StartingFrom { get; private set; }
        public DateTime EndingAt { get; private set; }

        public List<VMFinancialStatementAccountItem> AccountItemList { get; private set; }
        public VMIncomeStatement IncomeStatement { get; private set; }
        public VMBalanceSheet BalanceSheet { get; private set; }

        #region Constructors and Destructors

        protected VMFinancialStatementPeriod()
        {
            // Defaults to the whole current calendar year, from 1 January 00:00:00.000 to 31
            // December 23:59:59.999.
            DateTime currentDate = DateTime.Today;
            this.StartingFrom = new DateTime(currentDate.Year, 1, 1, 0, 0, 0, 0);
            this.EndingAt = new DateTime(currentDate.Year, 12, 31, 23, 59, 59, 999);

            this.AccountItemList = new List<VMFinancialStatementAccountItem>();
            this.IncomeStatement = new VMIncomeStatement(this);
            // The balance sheet's constructor compiles against the still-empty list, so it returns
            // early with all figures at zero.
            this.BalanceSheet = new VMBalanceSheet(this);
        }

        public VMFinancialStatementPeriod(VMFinancialStatements _FinancialStatement, DateTime _StartingFrom, DateTime _EndingAt)
            : this()
        {
            this.FinancialStatement = _FinancialStatement;
            this.StartingFrom = _StartingFrom;
            this.EndingAt = _EndingAt;
        }

        #endregion Constructors and Destructors

        public void CompileFinancialStatements(List<VMFinancialStatementAccountItem> _AccountItemList)
        {
            if (_AccountItemList != null && _AccountItemList.Count > 0)
            {
                // Items are appended, not replaced, so each call adds to those from earlier calls.
                // A null or empty list adds nothing, but both statements are still recompiled.
                this.AccountItemList.AddRange(_AccountItemList);
            }

            this.IncomeStatement.CompileStatement(this);
            this.BalanceSheet.CompileStatement(this);
        }
    }
}
