/*
 * Builds a balance-sheet view for one period by summing account-item balances per sub-head into
 * asset, liability and equity lines, then rolling them up into totals and a Balance figure of
 * assets minus liabilities-plus-equity. The period overload of CompileStatement reads the items
 * and the already-compiled income statement from the VMFinancialStatementPeriod it is given, and
 * keeps that period for StatementPeriodData. The VMFinancialStatements overload instead sets every
 * property to the current period's sheet minus the previous period's sheet, so both per-period
 * sheets must be compiled first. All setters are private, so within the shown code only the
 * CompileStatement calls change any figure.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMBalanceSheet
    {
        #region Private Backing Variables

        /// <summary>
        /// Holds the period last passed to the period overload of CompileStatement, even when that
        /// period is null or has no items. The difference overload never sets it, so it stays null
        /// on sheets built from VMFinancialStatements.
        /// </summary>
        private VMFinancialStatementPeriod m_StatementPeriodData;

        #endregion Private Backing Variables

        #region Public Properties

        #region Assets

        #region Current Assets

        /// <summary>
        /// Each current-asset line is the sum of Balance over the account items of one sub-head,
        /// and TotalCurrentAssets is the sum of these three lines.
        /// </summary>
        public Decimal AssetCash { get; private set; }
        public Decimal AssetAccountsReceivables { get; private set; }
        public Decimal AssetInventories { get; private set; }

        public Decimal TotalCurrentAssets { get; private set; }

        #endregion Current Assets

        #region Non-Current Assets

        /// <summary>
        /// PurchaseOfPPE and SaleOfPPE sum the Debit and Credit sides of the property-and-equipment
        /// items. GainOnSaleOfPPE and LossOnSaleOfPPE come from two single accounts. None of these
        /// four feed a total; only NonCurrentAssetPPE and NonCurrentAssetOthers do.
        /// </summary>
        public Decimal PurchaseOfPPE { get; private set; }
        public Decimal SaleOfPPE { get; private set; }
        public Decimal GainOnSaleOfPPE { get; private set; }
        public Decimal LossOnSaleOfPPE { get; private set; }
        public Decimal NonCurrentAssetPPE { get; private set; }
        public Decimal NonCurrentAssetOthers { get; private set; }

        public Decimal TotalNonCurrentAssets { get; private set; }

        #endregion Non-Current Assets

        public Decimal TotalAssets { get; private set; }

        #endregion Assets

        #region LiabilitiesandEquity

        #region Liabilities

        #region Current Liabilities

        public Decimal LiabilitiesAccountsPayables { get; private set; }
        public Decimal LiabilitiesSaleTaxPayable { get; private set; }

        public Decimal TotalCurrentLiabilities { get; private set; }

        #endregion Current Liabilities

        #region Non-Current Liabilities

        public Decimal LiabilitiesLongTermLoansBondsNotesPayable { get; private set; }

        public Decimal TotalNonCurrentLiabilities { get; private set; }

        #endregion Non-Current Liabilities

        public Decimal TotalLiabilities { get; private set; }

        #endregion Liabilities

        #region Capital

        /// <summary>
        /// Capital and drawings are sub-head sums, added to equity as stored. RetainedEarnings is
        /// the period's income-statement NetIncome, and the period overload sets OtherEarnings to
        /// zero.
        /// </summary>
        public Decimal OwnersCapital { get; private set; }
        public Decimal OwnersWithrawals { get; private set; }
        public Decimal RetainedEarnings { get; private set; }
        public Decimal OtherEarnings { get; private set; }

        public Decimal TotalEquity { get; private set; }

        #endregion Capital

        #region Income Statement

        /// <summary>
        /// These are copies of the period's income-statement figures, kept here so the difference
        /// overload can subtract them like any other line.
        /// </summary>
        public Decimal Sales { get; private set; }
        public Decimal SaleReturns { get; private set; }
        public Decimal NetSales { get; private set; }
        public Decimal CostOfGoodsSold { get; private set; }
        public Decimal GrossProfit { get; private set; }
        public Decimal TotalExpenses { get; private set; }
        public Decimal NetIncome { get; private set; }

        #endregion Income Statement

        #endregion LiabilitiesandEquity

        #region Balance Calculated

        public Decimal TotalLiabilitiesPlusEquity { get; private set; }
        /// <summary>
        /// Balance is assets minus liabilities plus equity, and it is zero when the sheet balances.
        /// For example, assets 1000, liabilities 400 and equity 600 give 1000 - (400 + 600) = 0.
        /// </summary>
        public Decimal Balance { get; private set; }

        #endregion Balance Calculated

        #endregion Public Properties

        #region Constructors and Destructors

        /// <summary>
        /// Leaves every figure at zero and StatementPeriodData null until a CompileStatement call.
        /// </summary>
        public VMBalanceSheet()
        {
        }

        /// <summary>
        /// Compiles immediately. VMFinancialStatementPeriod's constructor calls this while its item
        /// list is still empty, so the call stores the period and returns early with all figures at
        /// zero.
        /// </summary>
        public VMBalanceSheet(VMFinancialStatementPeriod _StatementPeriodData)
        {
            this.CompileStatement(_StatementPeriodData);
        }

        /// <summary>
        /// Builds a period-over-period difference sheet from the current and previous periods of
        /// the statements.
        /// </summary>
        public VMBalanceSheet(VMFinancialStatements _FinancialStatements)
            : this()
        {
            this.CompileStatement(_FinancialStatements);
        }

        #endregion Constructors and Destructors

        public VMFinancialStatementPeriod StatementPeriodData
        {
            get { return m_StatementPeriodData; }
        }

        /// <summary>
        /// Adds each line onto its existing value with += rather than assigning it. The results
        /// therefore equal the item sums only when the figures start at zero, which holds after the
        /// empty-list compile done by the period constructor.
        /// </summary>
        public void CompileStatement(VMFinancialStatementPeriod _StatementPeriodData)
        {
            // Stored before the guard, so even a null or empty period replaces the previous
            // StatementPeriodData.
            m_StatementPeriodData = _StatementPeriodData;

            // With no period or no items, nothing is computed and every figure keeps its current
            // value.
            if (_StatementPeriodData == null
                || _StatementPeriodData.AccountItemList == null || _StatementPeriodData.AccountItemList.Count == 0)
            {
                return;
            }

            #region Current Assets

            #region SubHead: Cash and Cash Equivalent

            // FindAll walks the whole item list once per sub-head, matching on SubHeadIdPK. An
            // item that matches none of the sub-head or account constants used below contributes
            // to no figure.
            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Cash_and_Cash_Equivalent.SubHeadIdPK))
            {
                this.AssetCash += fsi.Balance;
            }

            // Each current-asset sum is added to TotalCurrentAssets right after its loop; for
            // example, cash 500, receivables 300 and inventories 200 give 1000.
            this.TotalCurrentAssets += this.AssetCash;

            #endregion SubHead: Cash and Cash Equivalent

            #region SubHead: Receivables

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Receivables.SubHeadIdPK))
            {
                this.AssetAccountsReceivables += fsi.Balance;
            }

            this.TotalCurrentAssets += this.AssetAccountsReceivables;

            #endregion SubHead: Receivables

            #region SubHead: Inventories

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Inventories.SubHeadIdPK))
            {
                this.AssetInventories += fsi.Balance;
            }

            this.TotalCurrentAssets += this.AssetInventories;

            #endregion SubHead: Inventories

            #endregion Current Assets

            #region Non-Current Assets

            #region SubHead: Property and Equipment

            // One pass draws three figures from the same items: the net Balance for the asset
            // line, and the gross Debit and Credit sides for the purchase and sale lines.
            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Properties_and_Equipment.SubHeadIdPK))
            {
                this.NonCurrentAssetPPE += fsi.Balance;
                this.PurchaseOfPPE += fsi.Debit;
                this.SaleOfPPE += fsi.Credit;
            }

            // Only the net PPE balance reaches TotalNonCurrentAssets; the gross debit and credit
            // sums stay outside every total.
            this.TotalNonCurrentAssets += this.NonCurrentAssetPPE;

            // Gain and loss are selected by AccountIdPK rather than by sub-head, and take only the
            // Credit side and the Debit side respectively.
            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.AccountIdPK == POSConstants.ACCOUNT_Gain_On_Asset_Disposal.AccountIdPK))
            {
                this.GainOnSaleOfPPE += fsi.Credit;
            }

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.AccountIdPK == POSConstants.ACCOUNT_Loss_On_Asset_Disposal.AccountIdPK))
            {
                this.LossOnSaleOfPPE += fsi.Debit;
            }

            #endregion SubHead: Property and Equipment

            #region SubHead: Other Assets

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Other_Assets.SubHeadIdPK))
            {
                this.NonCurrentAssetOthers += fsi.Balance;
            }

            this.TotalNonCurrentAssets += this.NonCurrentAssetOthers;

            #endregion SubHead: Other Assets

            #endregion Non-Current Assets

            // Rolled up only after both asset groups are complete; for example, current 1000 plus
            // non-current 2500 gives 3500.
            this.TotalAssets = this.TotalCurrentAssets + this.TotalNonCurrentAssets;

            #region Liabilities

            #region Current Liabilities

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Payables.SubHeadIdPK))
            {
                this.LiabilitiesAccountsPayables += fsi.Balance;
            }

            this.TotalCurrentLiabilities += this.LiabilitiesAccountsPayables;

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Taxes_Payable.SubHeadIdPK))
            {
                this.LiabilitiesSaleTaxPayable += fsi.Balance;
            }

            this.TotalCurrentLiabilities += this.LiabilitiesSaleTaxPayable;

            #endregion Current Liabilities

            #region Non-Current Liabilities

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Long_Term_Loans_Notes_and_Bonds_Payable.SubHeadIdPK))
            {
                this.LiabilitiesLongTermLoansBondsNotesPayable += fsi.Balance;
            }

            this.TotalNonCurrentLiabilities += this.LiabilitiesLongTermLoansBondsNotesPayable;

            #endregion Non-Current Liabilities

            // Liabilities are summed the same way: payables and taxes payable form the current
            // total, and long-term loans form the non-current total.
            this.TotalLiabilities = this.TotalCurrentLiabilities + this.TotalNonCurrentLiabilities;

            #endregion Liabilities

            #region Capital and Equity

            #region Capital

            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Owners_Partners_Stockholders_Capital.SubHeadIdPK))
            {
                this.OwnersCapital += fsi.Balance;
            }

            this.TotalEquity += this.OwnersCapital;

            // Drawings are added to equity as their Balance stands, so whether they reduce equity
            // depends on the sign that Balance already carries.
            foreach (VMFinancialStatementAccountItem fsi in _StatementPeriodData.AccountItemList.FindAll(acc => acc.SubHeadIdPK == POSConstants.ACCOUNT_SUB_HEAD_Drawings.SubHeadIdPK))
            {
                this.OwnersWithrawals += fsi.Balance;
            }

            this.TotalEquity += this.OwnersWithrawals;

            // Reads NetIncome from the period's income statement, so IncomeStatement must be
            // non-null and already compiled. CompileFinancialStatements compiles it before this
            // sheet, and the period constructor creates it before the balance sheet.
            this.RetainedEarnings = this.m_StatementPeriodData.IncomeStatement.NetIncome;
            this.TotalEquity += this.RetainedEarnings;

            this.OtherEarnings = 0.0M;
            this.TotalEquity += this.OtherEarnings;

            #endregion Capital

            #region Income Statement

            this.Sales = this.m_StatementPeriodData.IncomeStatement.Sales;
            this.SaleReturns = this.m_StatementPeriodData.IncomeStatement.SaleReturns;
            this.NetSales = this.m_StatementPeriodData.IncomeStatement.NetSales;
            this.CostOfGoodsSold = this.m_StatementPeriodData.IncomeStatement.CostOfGoodsSold;
            this.GrossProfit = this.m_StatementPeriodData.IncomeStatement.GrossProfit;
            this.TotalExpenses = this.m_StatementPeriodData.IncomeStatement.TotalExpenses;
            this.NetIncome = this.m_StatementPeriodData.IncomeStatement.NetIncome;

            #endregion Income Statement

            #endregion Capital and Equity

            #region Balance Calculations

            this.TotalLiabilitiesPlusEquity = this.TotalLiabilities + this.TotalEquity;

            this.Balance = this.TotalAssets - this.TotalLiabilitiesPlusEquity;

            #endregion Balance Calculations
        }

        /// <summary>
        /// Turns two compiled sheets into a change sheet: every property, totals included, becomes
        /// current minus previous. For example, cash of 1500 now and 1200 before gives 300. Unlike
        /// the period overload this assigns rather than adds, so a repeat call overwrites the
        /// figures.
        /// </summary>
        public void CompileStatement(VMFinancialStatements _FinancialStatements)
        {
            // Only the statements object is null-checked. CurrentPeriod, PreviousPeriod and their
            // BalanceSheet values are dereferenced directly, so all four must be set.
            if (_FinancialStatements == null)
            {
                return;
            }

            VMBalanceSheet bsCurrent = _FinancialStatements.CurrentPeriod.BalanceSheet;
            VMBalanceSheet bsPrevious = _FinancialStatements.PreviousPeriod.BalanceSheet;

            #region Current Assets

            this.AssetCash = bsCurrent.AssetCash - bsPrevious.AssetCash;
            this.AssetAccountsReceivables = bsCurrent.AssetAccountsReceivables - bsPrevious.AssetAccountsReceivables;
            this.AssetInventories = bsCurrent.AssetInventories - bsPrevious.AssetInventories;

            // Totals are differenced directly rather than re-summed from the differenced lines.
            // This equals the sum of the line changes whenever both sheets were compiled from
            // periods.
            this.TotalCurrentAssets = bsCurrent.TotalCurrentAssets - bsPrevious.TotalCurrentAssets;

            #endregion Current Assets

            #region Non-Current Assets

            this.PurchaseOfPPE = bsCurrent.PurchaseOfPPE - bsPrevious.PurchaseOfPPE;
            this.SaleOfPPE = bsCurrent.SaleOfPPE - bsPrevious.SaleOfPPE;
            this.GainOnSaleOfPPE = bsCurrent.GainOnSaleOfPPE - bsPrevious.GainOnSaleOfPPE;
            this.LossOnSaleOfPPE = bsCurrent.LossOnSaleOfPPE - bsPrevious.LossOnSaleOfPPE;
            this.NonCurrentAssetPPE = bsCurrent.NonCurrentAssetPPE - bsPrevious.NonCurrentAssetPPE;
            this.NonCurrentAssetOthers = bsCurrent.NonCurrentAssetOthers - bsPrevious.NonCurrentAssetOthers;

            this.TotalNonCurrentAssets = bsCurrent.TotalNonCurrentAssets - bsPrevious.TotalNonCurrentAssets;

            #endregion Non-Current Assets

            this.TotalAssets = bsCurrent.TotalAssets - bsPrevious.TotalAssets;

            #region Current Liabilities

            this.LiabilitiesAccountsPayables = bsCurrent.LiabilitiesAccountsPayables - bsPrevious.LiabilitiesAccountsPayables;
            this.LiabilitiesSaleTaxPayable = bsCurrent.LiabilitiesSaleTaxPayable - bsPrevious.LiabilitiesSaleTaxPayable;

            this.TotalCurrentLiabilities = bsCurrent.TotalCurrentLiabilities - bsPrevious.TotalCurrentLiabilities;

            #endregion Current Liabilities

            #region Non-Current Liabilities

            this.LiabilitiesLongTermLoansBondsNotesPayable = bsCurrent.LiabilitiesLongTermLoansBondsNotesPayable - bsPrevious.LiabilitiesLongTermLoansBondsNotesPayable;

            this.TotalNonCurrentLiabilities = bsCurrent.TotalNonCurrentLiabilities - bsPrevious.TotalNonCurrentLiabilities;

            #endregion Non-Current Liabilities

            this.TotalLiabilities = bsCurrent.TotalLiabilities - bsPrevious.TotalLiabilities;

            this.OwnersCapital = bsCurrent.OwnersCapital - bsPrevious.OwnersCapital;
            this.OwnersWithrawals = bsCurrent.OwnersWithrawals - bsPrevious.OwnersWithrawals;
            this.RetainedEarnings = bsCurrent.RetainedEarnings - bsPrevious.RetainedEarnings;
            this.OtherEarnings = bsCurrent.OtherEarnings - bsPrevious.OtherEarnings;

            this.TotalEquity = bsCurrent.TotalEquity - bsPrevious.TotalEquity;

            this.Sales = bsCurrent.Sales - bsPrevious.Sales;
            this.SaleReturns = bsCurrent.SaleReturns - bsPrevious.SaleReturns;
            this.NetSales = bsCurrent.NetSales - bsPrevious.NetSales;
            this.CostOfGoodsSold = bsCurrent.CostOfGoodsSold - bsPrevious.CostOfGoodsSold;
            this.GrossProfit = bsCurrent.GrossProfit - bsPrevious.GrossProfit;
            this.TotalExpenses = bsCurrent.TotalExpenses - bsPrevious.TotalExpenses;
            this.NetIncome = bsCurrent.NetIncome - bsPrevious.NetIncome;

            this.TotalLiabilitiesPlusEquity = bsCurrent.TotalLiabilitiesPlusEquity - bsPrevious.TotalLiabilitiesPlusEquity;

            // The change in the imbalance figure is zero when both sheets balance or when both are
            // off by the same amount.
            this.Balance = bsCurrent.Balance - bsPrevious.Balance;
        }
    }
}
