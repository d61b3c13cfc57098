/*
 * Builds the full set of financial statements for a current and a previous period. The constructor
 * fixes both date ranges and creates a period object for each. CompileFinancialStatements then
 * fills each period from its own list of account rows. Only after that does it build the income
 * statement, balance sheet and cash flow statement from the whole object, since they read the
 * compiled periods. Until that call, those three properties are null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    #region VMFinancialStatements
    public class VMFinancialStatements : ViewModelBase
    {
        public VMFinancialStatementPeriod CurrentPeriod { get; private set; }
        public VMFinancialStatementPeriod PreviousPeriod { get; private set; }
        public VMIncomeStatement IncomeStatement { get; private set; }
        public VMBalanceSheet BalanceSheet { get; private set; }
        public VMCashFlowStatement CashFlowStatement { get; private set; }

        /// <summary>
        /// A null bound falls back to a calendar year: this year for the current period and last
        /// year for the previous one. Given dates are widened to whole days, so a start with a time
        /// of 14:30 moves to 00:00:00.000 of that day. An end moves to 23:59:59.999, so the range
        /// includes the whole end day.
        /// </summary>
        public VMFinancialStatements(DateTime? _CurrentPeriodStartingFrom, DateTime? _CurrentPeriodEndingAt, DateTime? _PreviousPeriodStartingFrom, DateTime? _PreviousPeriodEndingAt)
            : base()
        {
            DateTime currentDateTimeFrom = new DateTime(DateTime.Today.Year, 1,1, 0,0,0,0);
            DateTime currentDateTimeTo = new DateTime(DateTime.Today.Year, 12, 31, 23, 59, 59, 999);
            if (_CurrentPeriodStartingFrom.HasValue) { currentDateTimeFrom = new DateTime(_CurrentPeriodStartingFrom.Value.Year, _CurrentPeriodStartingFrom.Value.Month, _CurrentPeriodStartingFrom.Value.Day, 0, 0, 0, 0); }
            if (_CurrentPeriodEndingAt.HasValue) { currentDateTimeTo = new DateTime(_CurrentPeriodEndingAt.Value.Year, _CurrentPeriodEndingAt.Value.Month, _CurrentPeriodEndingAt.Value.Day, 23, 59, 59, 999); }
            this.CurrentPeriod = new VMFinancialStatementPeriod(this, currentDateTimeFrom, currentDateTimeTo);

            DateTime previousDateTimeFrom = new DateTime(DateTime.Today.Year - 1, 1, 1, 0, 0, 0, 0);
            DateTime previousDateTimeTo = new DateTime(DateTime.Today.Year - 1, 12, 31, 23, 59, 59, 999);
            if (_PreviousPeriodStartingFrom.HasValue) { previousDateTimeFrom = new DateTime(_PreviousPeriodStartingFrom.Value.Year, _PreviousPeriodStartingFrom.Value.Month, _PreviousPeriodStartingFrom.Value.Day, 0, 0, 0, 0); }
            if (_PreviousPeriodEndingAt.HasValue) { previousDateTimeTo = new DateTime(_PreviousPeriodEndingAt.Value.Year, _PreviousPeriodEndingAt.Value.Month, _PreviousPeriodEndingAt.Value.Day, 23, 59, 59, 999); }
            this.PreviousPeriod = new VMFinancialStatementPeriod(this, previousDateTimeFrom, previousDateTimeTo);
        }

        /// <summary>
        /// The previous period's list comes first in the arguments. Calling this again recompiles
        /// both periods and replaces all three statement objects.
        /// </summary>
        public void CompileFinancialStatements(List<VMFinancialStatementAccountItem> previousPeriodAccountItemList, List<VMFinancialStatementAccountItem> currentPeriodAccountItemList)
        {
            this.PreviousPeriod.CompileFinancialStatements(previousPeriodAccountItemList);
            this.CurrentPeriod.CompileFinancialStatements(currentPeriodAccountItemList);

            this.IncomeStatement = new VMIncomeStatement(this);
            this.BalanceSheet = new VMBalanceSheet(this);
            this.CashFlowStatement = new VMCashFlowStatement(this);
        }
    }
    #endregion
}
