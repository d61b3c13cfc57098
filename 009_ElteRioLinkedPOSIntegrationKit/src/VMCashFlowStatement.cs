/*
 * Derives a cash flow statement from two compiled periods of financial statements. Every figure is
 * the current period's value minus the previous period's. CompileStatement folds each figure into
 * TotalIncreaseOrDecreaseInCash with a sign set by its kind. Rises in inventories, receivables and
 * PPE purchases reduce cash. Rises in net income, owners' capital, withdrawals, payables, sale tax
 * payable and net PPE sales add to it. Both periods of the passed VMFinancialStatements must
 * already hold an IncomeStatement and a BalanceSheet, as
 * VMFinancialStatements.CompileFinancialStatements arranges before constructing this.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    #region VMCashFlowStatement
    /// <summary>
    /// Unlike the other view models here, it does not derive from ViewModelBase. All its figures
    /// have private setters, so only CompileStatement can change them.
    /// </summary>
    public class VMCashFlowStatement
    {
        #region [-- Operating Activities --]
        public decimal NetIncome { get; private set; }
        public decimal ShortOrOverCashAsRevenue { get; private set; }
        public decimal AssetInventories { get; private set; }
        public decimal AssetReceivables { get; private set; }
        public decimal TotalExpenses { get; private set; }
        #endregion

        #region [-- Investing Activities --]
        public decimal PurchaseOfPPE { get; private set; }
        public decimal SaleOfPPE { get; private set; }
        public decimal GainOnSaleOfPPE { get; private set; }
        public decimal LossOnSaleOfPPE { get; private set; }
        #endregion

        #region [-- Financing Activities --]
        public decimal LiabilitiesPayables { get; private set; }
        public decimal LiabilitiesSaleTaxPayable { get; private set; }
        public decimal EquityOwnersCapital { get; private set; }
        public decimal EquityOwnersWithdrawals { get; private set; }
        #endregion

        #region [-- Summary --]
        public decimal TotalIncreaseOrDecreaseInCash { get; private set; }
        #endregion

        public VMFinancialStatements FinancialStatements { get; private set; }

        #region [-- Constructors --]
        public VMCashFlowStatement() : base()
        {
        }

        public VMCashFlowStatement(VMFinancialStatements _FinancialStatements): this()
        {
            CompileStatement(_FinancialStatements);
        }
        #endregion

        #region [-- Methods --]
        /// <summary>
        /// With a null argument it stores null and returns, leaving any figures from an earlier
        /// call in place. For example, net income of 300 then 500 gives a NetIncome of 200; if
        /// inventories rose by 50 and nothing else changed, the total ends at 150.
        /// </summary>
        public void CompileStatement(VMFinancialStatements _FinancialStatements)
        {
            FinancialStatements = _FinancialStatements;
            if (FinancialStatements == null) { return; }

            var currentIncomeStatement = _FinancialStatements.CurrentPeriod.IncomeStatement;
            var previousIncomeStatement = _FinancialStatements.PreviousPeriod.IncomeStatement;
            var currentBalanceSheet = _FinancialStatements.CurrentPeriod.BalanceSheet;
            var previousBalanceSheet = _FinancialStatements.PreviousPeriod.BalanceSheet;

            NetIncome = (currentIncomeStatement.NetIncome - previousIncomeStatement.NetIncome);
            // The running total starts from the change in net income, and every later step only
            // adds to or subtracts from it, so the order of the steps does not change the result.
            TotalIncreaseOrDecreaseInCash = NetIncome;

            EquityOwnersCapital = (currentBalanceSheet.OwnersCapital - previousBalanceSheet.OwnersCapital);
            TotalIncreaseOrDecreaseInCash += EquityOwnersCapital;

            EquityOwnersWithdrawals = (currentBalanceSheet.OwnersWithrawals - previousBalanceSheet.OwnersWithrawals);
            TotalIncreaseOrDecreaseInCash += EquityOwnersWithdrawals;

            PurchaseOfPPE = (currentBalanceSheet.PurchaseOfPPE - previousBalanceSheet.PurchaseOfPPE);
            TotalIncreaseOrDecreaseInCash -= PurchaseOfPPE;

            // Sale proceeds are counted with gain added and loss subtracted: a sale of 1000 with a
            // gain of 200 and no loss counts as 1200 for that period. SaleOfPPE is the current
            // period's count minus the previous one's.
            var currentSaleOfPPE = currentBalanceSheet.SaleOfPPE + currentBalanceSheet.GainOnSaleOfPPE - currentBalanceSheet.LossOnSaleOfPPE;
            var previousSaleOfPPE = previousBalanceSheet.SaleOfPPE + previousBalanceSheet.GainOnSaleOfPPE - previousBalanceSheet.LossOnSaleOfPPE;
            SaleOfPPE = currentSaleOfPPE - previousSaleOfPPE;
            TotalIncreaseOrDecreaseInCash += SaleOfPPE;

            AssetInventories = (currentBalanceSheet.AssetInventories - previousBalanceSheet.AssetInventories);
            TotalIncreaseOrDecreaseInCash -= AssetInventories;

            AssetReceivables = (currentBalanceSheet.AssetAccountsReceivables - previousBalanceSheet.AssetAccountsReceivables);
            TotalIncreaseOrDecreaseInCash -= AssetReceivables;

            LiabilitiesPayables = (currentBalanceSheet.LiabilitiesAccountsPayables - previousBalanceSheet.LiabilitiesAccountsPayables);
            TotalIncreaseOrDecreaseInCash += LiabilitiesPayables;

            LiabilitiesSaleTaxPayable = (currentBalanceSheet.LiabilitiesSaleTaxPayable - previousBalanceSheet.LiabilitiesSaleTaxPayable);
            TotalIncreaseOrDecreaseInCash += LiabilitiesSaleTaxPayable;
        }
        #endregion
    }
    #endregion
}
