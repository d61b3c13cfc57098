/*
 * Builds an income statement either from one period's account balances or as the difference
 * between a current and a previous period's statements. The period overload finds each account by
 * code in the period's AccountItemList, copies its Balance into a property, and adds it to one of
 * three running totals: other income, expenses or other expenses. Sales, returns and cost of goods
 * sold feed NetSales and GrossProfit instead, and NetIncome combines all of these at the end. The
 * comparative overload reads the IncomeStatement already compiled for each period, subtracts
 * property by property, and then re-nets the cash short/over pair. All setters are private, so the
 * two CompileStatement overloads, called directly or through the constructors, are the only code
 * that sets values.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace ElteRio.LinkedPOS.IntegrationKit {
    /// <summary>
    /// One income statement, either for a single period or for the change between two periods;
    /// every amount is a decimal and starts at zero.
    /// </summary>
    public class VMIncomeStatement {

        public decimal Sales { get; private set; }

        /// <summary>
        /// Holds a negative cash short/over balance, flipped to a positive amount and counted as
        /// other income. When the balance is zero or above, the period overload leaves it
        /// untouched.
        /// </summary>
        public decimal ShortOrOverCashAsRevenue { get; private set; }


        public decimal SaleReturns { get; private set; }

        /// <summary>
        /// Read from its account, but not added into NetSales, any total or NetIncome.
        /// </summary>
        public decimal SalesTaxPayable { get; private set; }

        /// <summary>
        /// Sales plus SaleReturns, added as stored with no change of sign.
        /// </summary>
        public decimal NetSales { get; private set; }


        public decimal CostOfGoodsSold { get; private set; }

        /// <summary>
        /// NetSales minus CostOfGoodsSold; NetIncome starts from this figure.
        /// </summary>
        public decimal GrossProfit { get; private set; }

        public decimal GainOnAssetDisposal { get; private set; }

        public decimal RentalIncome { get; private set; }
        public decimal CommissionsIncome { get; private set; }
        public decimal InterestIncome { get; private set; }

        public decimal OtherIncome { get; private set; }

        public decimal DeliveryServices { get; private set; }
        public decimal Tips { get; private set; }
        public decimal ServiceCharges { get; private set; }


        public decimal ForeignExchangeGain { get; private set; }

        /// <summary>
        /// In the period overload, the sum of gain on asset disposal, interest, rental and
        /// commissions income, delivery services, tips, foreign exchange gain and service charges,
        /// plus ShortOrOverCashAsRevenue when cash is over.
        /// </summary>
        public decimal TotalOtherIncome { get; private set; }



        /// <summary>
        /// Both discount accounts are added to TotalExpenses rather than netted against Sales.
        /// </summary>
        public decimal SaleDiscounts { get; private set; }
        public decimal CouponDiscounts { get; private set; }


        public decimal Salaries { get; private set; }
        public decimal Bonuses { get; private set; }
        public decimal Commissions { get; private set; }
        public decimal Wages { get; private set; }

        public decimal Advertising { get; private set; }

        public decimal Amortization { get; private set; }

        public decimal BankCharges { get; private set; }

        public decimal Purchases { get; private set; }
        public decimal DebitCardsCharges { get; private set; }
        public decimal CreditCardsCharges { get; private set; }

        public decimal Depreciation { get; private set; }
        public decimal Rent { get; private set; }
        public decimal Bills { get; private set; }
        public decimal RepairAndMaintenance { get; private set; }
        public decimal OfficeSupplies { get; private set; }
        public decimal Entertainment { get; private set; }
        public decimal UtilityExpenses { get; private set; }
        public decimal DuesAndSubscriptions { get; private set; }

        public decimal BadDebts { get; private set; }
        public decimal LossOrTheft { get; private set; }
        /// <summary>
        /// After the period overload runs this is never negative: a negative balance is moved to
        /// ShortOrOverCashAsRevenue and this is set to zero.
        /// </summary>
        public decimal ShortOrOverCash { get; private set; }
        public decimal ItemsNonStockPurchases { get; private set; }
        public decimal ForeignExchangeLoss { get; private set; }

        /// <summary>
        /// Added to TotalExpenses like any other expense account, with no change of sign.
        /// </summary>
        public decimal PurchaseReturns { get; private set; }

        /// <summary>
        /// In the period overload, the sum of the discount accounts, payroll, operating costs, card
        /// and bank charges, purchases, bad debts, loss or theft, non-negative cash short,
        /// non-stock purchases, foreign exchange loss and purchase returns.
        /// </summary>
        public decimal TotalExpenses { get; private set; }

        public decimal LossOnAssetDisposal { get; private set; }

        public decimal Donations { get; private set; }
        public decimal LegalFee { get; private set; }
        public decimal PenaltiesOrFines { get; private set; }
        public decimal InterestPaid { get; private set; }
        public decimal Taxes { get; private set; }

        /// <summary>
        /// In the period overload, the sum of loss on asset disposal, interest paid, donations,
        /// penalties or fines, legal fee, taxes and OtherExpenses.
        /// </summary>
        public decimal TotalOtherExpenses { get; private set; }
        public decimal OtherExpenses { get; private set; }

        /// <summary>
        /// The period overload derives this from the four group figures. The comparative overload
        /// subtracts the two periods' NetIncome values instead of recomputing it.
        /// </summary>
        public decimal NetIncome { get; private set; }

        /// <summary>
        /// Set only by the period overload, and set even when that overload returns early, so it
        /// shows which period was given. The comparative overload never assigns it.
        /// </summary>
        private VMFinancialStatementPeriod m_StatementPeriodData;
        public VMFinancialStatementPeriod StatementPeriodData {
            get {
                return m_StatementPeriodData;
            }
        }


        /// <summary>
        /// Leaves every amount at zero; the other constructors chain here before compiling.
        /// </summary>
        public VMIncomeStatement() : base() {
        }

        /// <summary>
        /// Compiles from one period's account balances; a null or empty period leaves all amounts
        /// at zero.
        /// </summary>
        public VMIncomeStatement(VMFinancialStatementPeriod _StatementPeriodData) : this() {
            CompileStatement(_StatementPeriodData);
        }

        /// <summary>
        /// Compiles the change between two periods; a null argument leaves all amounts at zero.
        /// </summary>
        public VMIncomeStatement(VMFinancialStatements _FinancialStatements) : this() {
            CompileStatement(_FinancialStatements);
        }

        /// <summary>
        /// Fills the statement from one period. Totals are built with +=, so they depend on the
        /// starting values of this instance, which are zero for a new object. Order matters:
        /// GrossProfit needs NetSales and CostOfGoodsSold first, and NetIncome needs all three
        /// totals.
        /// </summary>
        public void CompileStatement(VMFinancialStatementPeriod _StatementPeriodData) {
            m_StatementPeriodData = _StatementPeriodData;
            // The period is stored before this check, so StatementPeriodData is updated even when
            // nothing is compiled.
            if(_StatementPeriodData == null || _StatementPeriodData.AccountItemList == null || _StatementPeriodData.AccountItemList.Count == 0) { return; }

            #region Sales
            // Each lookup takes the first item whose AccountCode equals the constant's code,
            // ignoring case, and reads its Balance. Duplicate codes after the first are never
            // read.
            this.Sales = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Sales.AccountCode, true) == 0).Balance;

            this.SaleReturns = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Sale_Returns.AccountCode, true) == 0).Balance;

            this.SalesTaxPayable = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountCode, true) == 0).Balance;

            // With Sales 1000 and SaleReturns 50, NetSales becomes 1050, because the two stored
            // balances are simply added.
            this.NetSales = this.Sales + this.SaleReturns;

            this.CostOfGoodsSold = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Cost_Of_Goods_And_Services_Sold.AccountCode, true) == 0).Balance;

            // For example, NetSales 1050 and CostOfGoodsSold 400 give GrossProfit 650.
            this.GrossProfit = this.NetSales - this.CostOfGoodsSold;

            this.GainOnAssetDisposal = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Gain_On_Asset_Disposal.AccountCode, true) == 0).Balance;
            // The other income accounts below each add their balance to TotalOtherIncome right
            // after it is read.
            this.TotalOtherIncome += this.GainOnAssetDisposal;

            this.InterestIncome = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Interest_Income.AccountCode, true) == 0).Balance;
            this.TotalOtherIncome += this.InterestIncome;

            this.RentalIncome = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Rental_Income.AccountCode, true) == 0).Balance;
            this.TotalOtherIncome += this.RentalIncome;

            this.CommissionsIncome = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Commissions_Income.AccountCode, true) == 0).Balance;
            this.TotalOtherIncome += this.CommissionsIncome;

            this.DeliveryServices = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Delivery_Services.AccountCode, true) == 0).Balance;
            this.TotalOtherIncome += this.DeliveryServices;

            this.Tips = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Tip.AccountCode, true) == 0).Balance;
            this.TotalOtherIncome += this.Tips;

            this.ForeignExchangeGain = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_ForeignExchange_Gain.AccountCode, true) == 0).Balance;
            this.TotalOtherIncome += this.ForeignExchangeGain;

            this.ServiceCharges = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_ServiceCharges.AccountCode, true) == 0).Balance;
            this.TotalOtherIncome += this.ServiceCharges;

            // From here until the cash short/over block, each account's balance is added to
            // TotalExpenses right after it is read.
            this.SaleDiscounts = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Sale_Discounts.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.SaleDiscounts;

            this.CouponDiscounts = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Coupon_Discounts.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.CouponDiscounts;

            this.Salaries = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Salaries.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Salaries;

            this.Bonuses = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Bonuses.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Bonuses;

            this.Commissions = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Commissions.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Commissions;

            this.Wages = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Wages.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Wages;

            this.Advertising = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Advertising.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Advertising;

            this.Amortization = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Amortization.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Amortization;

            this.BankCharges = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Bank_Charges.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.BankCharges;

            this.Purchases = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Purchases.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Purchases;

            this.DebitCardsCharges = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Debit_Cards_Charges.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.DebitCardsCharges;

            this.CreditCardsCharges = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Credit_Cards_Charges.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.CreditCardsCharges;

            this.Depreciation = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Depreciation.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Depreciation;

            this.Rent = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Rent.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Rent;

            this.Bills = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Bills.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Bills;

            this.RepairAndMaintenance = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Repair_And_Maintenance.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.RepairAndMaintenance;

            this.OfficeSupplies = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Office_Supplies.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.OfficeSupplies;

            this.Entertainment = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Entertainment.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.Entertainment;

            this.UtilityExpenses = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Utility_Expenses.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.UtilityExpenses;

            this.DuesAndSubscriptions = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Dues_and_Subscriptions.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.DuesAndSubscriptions;

            this.BadDebts = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Bad_Debts.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.BadDebts;

            this.LossOrTheft = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Loss_Or_Theft.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.LossOrTheft;

            this.ShortOrOverCash = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Cash_Short_Over.AccountCode, true) == 0).Balance;
            // A negative balance is treated as cash over. A balance of -30 gives
            // ShortOrOverCashAsRevenue 30, sets ShortOrOverCash to 0, and adds 30 to
            // TotalOtherIncome. A balance of 20 skips this block and adds 20 to TotalExpenses.
            if(this.ShortOrOverCash < 0.0M) {
                this.ShortOrOverCashAsRevenue = -1 * this.ShortOrOverCash;
                this.ShortOrOverCash = 0.0M;
                this.TotalOtherIncome += this.ShortOrOverCashAsRevenue;
            }
            // This runs on both paths; after a flip it adds zero.
            this.TotalExpenses += this.ShortOrOverCash;

            this.ItemsNonStockPurchases = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Items_NonStock_Purchases.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.ItemsNonStockPurchases;

            this.ForeignExchangeLoss = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_ForeignExchange_Loss.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.ForeignExchangeLoss;


            this.PurchaseReturns = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Purchase_Returns.AccountCode, true) == 0).Balance;
            this.TotalExpenses += this.PurchaseReturns;


            // The remaining accounts go into TotalOtherExpenses rather than TotalExpenses, so they
            // are subtracted from NetIncome as a separate group.
            this.LossOnAssetDisposal = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Loss_On_Asset_Disposal.AccountCode, true) == 0).Balance;
            this.TotalOtherExpenses += this.LossOnAssetDisposal;

            this.InterestPaid = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Interest_Paid.AccountCode, true) == 0).Balance;
            this.TotalOtherExpenses += this.InterestPaid;

            this.Donations = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Donations.AccountCode, true) == 0).Balance;
            this.TotalOtherExpenses += this.Donations;

            this.PenaltiesOrFines = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Penalties_And_Fines.AccountCode, true) == 0).Balance;
            this.TotalOtherExpenses += this.PenaltiesOrFines;

            this.LegalFee = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Legal_Fee.AccountCode, true) == 0).Balance;
            this.TotalOtherExpenses += this.LegalFee;

            this.Taxes = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Taxes.AccountCode, true) == 0).Balance;
            this.TotalOtherExpenses += this.Taxes;

            // OtherExpenses is kept as its own property and is also included in
            // TotalOtherExpenses.
            this.OtherExpenses = m_StatementPeriodData.AccountItemList.FirstOrDefault(accItem => string.Compare(accItem.AccountCode, POSConstants.ACCOUNT_Other_Expenses.AccountCode, true) == 0).Balance;
            this.TotalOtherExpenses += this.OtherExpenses;

            // The net income is built from gross profit, other income and the two expense
            // groups; LossOnAssetDisposal is already inside TotalOtherExpenses. For example,
            // GrossProfit 1000, TotalOtherIncome 50, TotalExpenses 600 and TotalOtherExpenses 80
            // give 1000 + 50 - 600 - 80 = 370.
            this.NetIncome = (this.GrossProfit + this.TotalOtherIncome - this.TotalExpenses - this.TotalOtherExpenses);
            #endregion
        }

        /// <summary>
        /// Builds a statement of differences, current minus previous, from the IncomeStatement
        /// already held by each period. Both must already be compiled, because only their
        /// properties are read and no account balances are looked up here.
        /// </summary>
        public void CompileStatement(VMFinancialStatements _FinancialStatements) {
            if(_FinancialStatements == null) { return; }

            // Only the container is null-checked; both periods and their statements are read
            // straight away.
            VMIncomeStatement Current = _FinancialStatements.CurrentPeriod.IncomeStatement;
            VMIncomeStatement Previous = _FinancialStatements.PreviousPeriod.IncomeStatement;

            // A positive difference means the current period's figure is higher. For example,
            // current Sales 1200 and previous 1000 give 200.
            this.Sales = Current.Sales - Previous.Sales;
            this.SaleReturns = Current.SaleReturns - Previous.SaleReturns;
            this.SalesTaxPayable = Current.SalesTaxPayable - Previous.SalesTaxPayable;
            // Derived figures such as NetSales and GrossProfit are differenced directly rather
            // than recomputed from the differenced parts; because they are linear, the results
            // agree.
            this.NetSales = Current.NetSales - Previous.NetSales;
            this.CostOfGoodsSold = Current.CostOfGoodsSold - Previous.CostOfGoodsSold;
            this.GrossProfit = Current.GrossProfit - Previous.GrossProfit;
            this.GainOnAssetDisposal = Current.GainOnAssetDisposal - Previous.GainOnAssetDisposal;
            this.InterestIncome = Current.InterestIncome - Previous.InterestIncome;
            this.RentalIncome = Current.RentalIncome - Previous.RentalIncome;
            this.CommissionsIncome = Current.CommissionsIncome - Previous.CommissionsIncome;
            this.DeliveryServices = Current.DeliveryServices - Previous.DeliveryServices;
            this.Tips = Current.Tips - Previous.Tips;
            this.ServiceCharges = Current.ServiceCharges - Previous.ServiceCharges;
            this.ForeignExchangeGain = Current.ForeignExchangeGain - Previous.ForeignExchangeGain;
            // The total is differenced as a whole, so it keeps whatever each period put into it,
            // including the flipped cash over amount.
            this.TotalOtherIncome = Current.TotalOtherIncome - Previous.TotalOtherIncome;

            this.SaleDiscounts = Current.SaleDiscounts - Previous.SaleDiscounts;
            this.CouponDiscounts = Current.CouponDiscounts - Previous.CouponDiscounts;
            this.Salaries = Current.Salaries - Previous.Salaries;
            this.Bonuses = Current.Bonuses - Previous.Bonuses;
            this.Commissions = Current.Commissions - Previous.Commissions;
            this.Wages = Current.Wages - Previous.Wages;
            this.Advertising = Current.Advertising - Previous.Advertising;
            this.Amortization = Current.Amortization - Previous.Amortization;
            this.BankCharges = Current.BankCharges - Previous.BankCharges;
            this.Purchases = Current.Purchases - Previous.Purchases;
            this.DebitCardsCharges = Current.DebitCardsCharges - Previous.DebitCardsCharges;
            this.CreditCardsCharges = Current.CreditCardsCharges - Previous.CreditCardsCharges;
            this.Depreciation = Current.Depreciation - Previous.Depreciation;
            this.Rent = Current.Rent - Previous.Rent;
            this.Bills = Current.Bills - Previous.Bills;
            this.RepairAndMaintenance = Current.RepairAndMaintenance - Previous.RepairAndMaintenance;
            this.OfficeSupplies = Current.OfficeSupplies - Previous.OfficeSupplies;
            this.Entertainment = Current.Entertainment - Previous.Entertainment;
            this.UtilityExpenses = Current.UtilityExpenses - Previous.UtilityExpenses;
            this.DuesAndSubscriptions = Current.DuesAndSubscriptions - Previous.DuesAndSubscriptions;
            this.BadDebts = Current.BadDebts - Previous.BadDebts;
            this.LossOrTheft = Current.LossOrTheft - Previous.LossOrTheft;
            // Both halves of the cash short/over pair are differenced first; the block below then
            // leaves at most one of them non-zero whenever the revenue difference is positive.
            this.ShortOrOverCash = Current.ShortOrOverCash - Previous.ShortOrOverCash;
            this.ShortOrOverCashAsRevenue = Current.ShortOrOverCashAsRevenue - Previous.ShortOrOverCashAsRevenue;
            // When the revenue difference is zero or negative, both differences stay exactly as
            // subtracted.
            if(this.ShortOrOverCashAsRevenue > 0.0M) {
                // Revenue outweighs short. For example, revenue 40 and short 10 leave revenue 30
                // and short 0.
                if(this.ShortOrOverCashAsRevenue > this.ShortOrOverCash) {
                    this.ShortOrOverCashAsRevenue = this.ShortOrOverCashAsRevenue - this.ShortOrOverCash;
                    this.ShortOrOverCash = 0.0M;
                }
                else if(this.ShortOrOverCashAsRevenue < this.ShortOrOverCash) {
                    this.ShortOrOverCash = this.ShortOrOverCash - this.ShortOrOverCashAsRevenue;
                    this.ShortOrOverCashAsRevenue = 0.0M;
                }
                else {
                    this.ShortOrOverCash = 0.0M;
                    this.ShortOrOverCashAsRevenue = 0.0M;
                }
            }
            this.ItemsNonStockPurchases = Current.ItemsNonStockPurchases - Previous.ItemsNonStockPurchases;
            this.ForeignExchangeLoss = Current.ForeignExchangeLoss - Previous.ForeignExchangeLoss;
            this.PurchaseReturns = Current.PurchaseReturns - Previous.PurchaseReturns;
            this.TotalExpenses = Current.TotalExpenses - Previous.TotalExpenses;
            this.LossOnAssetDisposal = Current.LossOnAssetDisposal - Previous.LossOnAssetDisposal;
            this.InterestPaid = Current.InterestPaid - Previous.InterestPaid;
            this.Donations = Current.Donations - Previous.Donations;
            this.PenaltiesOrFines = Current.PenaltiesOrFines - Previous.PenaltiesOrFines;
            this.LegalFee = Current.LegalFee - Previous.LegalFee;
            this.Taxes = Current.Taxes - Previous.Taxes;
            // Differenced as a whole, like TotalExpenses and TotalOtherIncome, rather than summed
            // from the differenced items above.
            this.TotalOtherExpenses = Current.TotalOtherExpenses - Previous.TotalOtherExpenses;
            this.OtherExpenses = Current.OtherExpenses - Previous.OtherExpenses;

            this.TotalExpenses = Current.TotalExpenses - Previous.TotalExpenses;

            // For example, a current NetIncome of 370 and a previous one of 300 give 70.
            this.NetIncome = Current.NetIncome - Previous.NetIncome;
        }
    }
}
