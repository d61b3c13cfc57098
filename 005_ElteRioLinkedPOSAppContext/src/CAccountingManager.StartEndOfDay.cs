/*
 * Builds double-entry ledger rows for three kinds of cash event: cash moving between the cash
 * account and another account, the opening cash of a working day (including foreign-currency
 * stock), and the cash over or short found at its end. It also assembles a two-period financial
 * statement from account totals. Each posting method takes one transaction number and stamps all
 * its rows with one timestamp from CDT. It hands balanced pairs of rows (equal debit and credit)
 * to the caller's DbEntityList and never saves anything itself. PrepareFinancialStatement instead
 * reads account totals for a previous and a current period through CDbContext, sets a signed
 * balance on each row, and passes both lists to VMFinancialStatements to compile.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Data;

using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;

#endregion //NameSpaces

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        #region Public Methods

        #region PaymentsPendingAccounting

        
        /// <summary>
        /// Records cash leaving the cash account. The cash account is credited and the account in
        /// PaidToOrReceiptFromId is debited by the same SettledAmount, so the pair balances. For
        /// SettledAmount 500, the cash row gets Debit 0 / Credit 500 and the other row Debit 500 /
        /// Credit 0. Both rows share one transaction number and creation time, and only the second
        /// row carries the payment comments.
        /// </summary>
        public static void CreateDepositIntoBankEntries(VMPaymentInfo _PaymentInfo, DbEntityList _EntityList)
        { 
            using (CDbContext _DbContext = new CDbContext())
            {
                // Read once so both legs carry the same transaction number, which ties them
                // together as one posting.
                long TransactionNumber = NextTransactionNumber;

                // One timestamp for both rows keeps their CreatedDate identical.
                DateTime sDateTime = CDT.GetCurrentDateTime();

                // Cash leg: a fresh GUID string as key, and NextEntrySequenceNumber read for this
                // row before the second row reads it.
                LedgerGeneral _Left1LedgerGeneral = new LedgerGeneral()

                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("DEPOSIT_AMOUNT", "Deposit Amount"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0.0M,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 23, //DepositIntoBank
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = sDateTime
                };
                // Insert only adds the row to the caller's list and no save call is made here, so
                // persisting the pair is left to whoever owns _EntityList.
                _EntityList.Insert(_Left1LedgerGeneral);


                // Counter leg on the account chosen in the payment info, taking the same amount on
                // the debit side.
                LedgerGeneral _Left2LedgerGeneral = new LedgerGeneral()
                {

                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("DEPOSIT_AMOUNT", "Deposit Amount"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0.0M,
                    LedgerGeneralSourceTypeIdFK = 23, //DepositIntoBank
                    Comments = _PaymentInfo.Comments,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = sDateTime

                };
                _EntityList.Insert((ILinkedPOSDbEntity)_Left2LedgerGeneral);
            }
        }

        

        /// <summary>
        /// Mirror of CreateDepositIntoBankEntries with the sides swapped: cash is debited and
        /// PaidToOrReceiptFromId is credited by SettledAmount. For SettledAmount 200, cash gets
        /// Debit 200 and the other account gets Credit 200. This method opens no CDbContext; the
        /// extra braces only scope the locals.
        /// </summary>
        public static void CreateWithdrawalFromBankEntries(VMPaymentInfo _PaymentInfo, DbEntityList _EntityList)
        {
            {
                // Shared by both rows so they form one transaction.
                long TransactionNumber = NextTransactionNumber;
                // Both rows get this same CreatedDate.
                DateTime sDateTime = CDT.GetCurrentDateTime(); 

                // Cash leg, debited because cash increases in this posting.
                LedgerGeneral _Left1LedgerGeneral = new LedgerGeneral()
                {

                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("WITHDRAW_AMOUNT", "Withdraw Amount"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = 22, //WithdrawalFromBank
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = sDateTime
                };
                _EntityList.Insert((ILinkedPOSDbEntity)_Left1LedgerGeneral);


                // Credit leg; as in the deposit posting, only this row carries the payment
                // comments.
                LedgerGeneral _Left2LedgerGeneral = new LedgerGeneral()
                {

                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PaymentInfo.PaidToOrReceiptFromId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("WITHDRAW_AMOUNT", "Withdraw Amount"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = 22, //WithdrawalFromBank
                    Comments = _PaymentInfo.Comments,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = sDateTime

                };
                // After this insert the list holds both rows in the order cash, then counter
                // account.
                _EntityList.Insert((ILinkedPOSDbEntity)_Left2LedgerGeneral);

            }
        }


        #endregion //PaymentsPendingAccounting

        #region FinancialStatement

        /// <summary>
        /// The ref argument is always replaced by a new VMFinancialStatements built from the four
        /// dates, so whatever the caller passed in is discarded. The previous period is loaded
        /// first into one list and the current period into a second, and both lists then go to
        /// CompileFinancialStatements. The queries use the dates read back from PreviousPeriod and
        /// CurrentPeriod of the new object, not the raw arguments.
        /// </summary>
        public static void PrepareFinancialStatement(DateTime? _CurrentPeriodStartingFrom, DateTime? _CurrentPeriodEndingAt, DateTime? _PreviousPeriodStartingFrom, DateTime? _PreviousPeriodEndingAt, ref VMFinancialStatements _FinancialStatements)
        {
            _FinancialStatements = new VMFinancialStatements(_CurrentPeriodStartingFrom, _CurrentPeriodEndingAt, _PreviousPeriodStartingFrom, _PreviousPeriodEndingAt);
            // The context is disposed only after both queries and the compile step have finished.
            using (CDbContext _DbContext = new CDbContext())
            {
                // Receives each query's table; the same variable is reused for both periods.
                DataTable _DtLHS = null;
                // Previous-period items; stays empty if that query fails or yields no table.
                List<VMFinancialStatementAccountItem> _ListLHSOld = new List<VMFinancialStatementAccountItem>();
                // Current-period items, filled the same way.
                List<VMFinancialStatementAccountItem> _ListLHSNew = new List<VMFinancialStatementAccountItem>();

                // Both a Success return code and a non-null table are required; otherwise this
                // period is skipped without error and an empty list goes on to the compile step.
                if (_DbContext.GetFinancialStatementsAccountItemsList(CAccountingManager.RequestContext, _FinancialStatements.PreviousPeriod.StartingFrom, _FinancialStatements.PreviousPeriod.EndingAt, ref _DtLHS) == enReturnCode.Success
                    && _DtLHS != null)
                {
                    VMFinancialStatementAccountItem _VMLHSItem = null;
                    foreach (DataRow _DataRow in _DtLHS.Rows)
                    {
                        // InjectFrom fills a new item from the row's columns, so each table row
                        // becomes one account item.
                        _VMLHSItem = new VMFinancialStatementAccountItem().InjectFrom<VMFinancialStatementAccountItem>(_DataRow);
                        _ListLHSOld.Add(_VMLHSItem);

                        ///Debit credit balance
                        if (_VMLHSItem.MainHeadIdPK == 1 || _VMLHSItem.MainHeadIdPK == 5 || _VMLHSItem.MainHeadIdPK == 6)
                        {
                            // Main heads 1, 5 and 6 use a debit-side balance: Debit 300 and Credit
                            // 100 give 200.
                            _VMLHSItem.Balance = _VMLHSItem.Debit - _VMLHSItem.Credit;
                        }
                        else
                        {
                            // Every other head uses a credit-side balance: the same Debit 300 and
                            // Credit 100 give -200, while Debit 100 and Credit 300 give 200.
                            _VMLHSItem.Balance = _VMLHSItem.Credit - _VMLHSItem.Debit;
                        }

                    }
                }

                // Reset so the null check below tests what the second query returns, not the table
                // left over from the first.
                _DtLHS = null;
                // Same load for the current period. The balance rule here must match the loop
                // above, or the two periods would not compare like for like.
                if (_DbContext.GetFinancialStatementsAccountItemsList(CAccountingManager.RequestContext, _FinancialStatements.CurrentPeriod.StartingFrom, _FinancialStatements.CurrentPeriod.EndingAt, ref _DtLHS) == enReturnCode.Success
                    && _DtLHS != null)
                {
                    VMFinancialStatementAccountItem _VMLHSItem = null;
                    foreach (DataRow _DataRow in _DtLHS.Rows)
                    {
                        _VMLHSItem = new VMFinancialStatementAccountItem().InjectFrom<VMFinancialStatementAccountItem>(_DataRow);
                        _ListLHSNew.Add(_VMLHSItem);

                        ///Debit credit balance
                        if (_VMLHSItem.MainHeadIdPK == 1 || _VMLHSItem.MainHeadIdPK == 5 || _VMLHSItem.MainHeadIdPK == 6)
                        {
                            // Same debit-side rule: Debit 300 and Credit 100 give 200.
                            _VMLHSItem.Balance = _VMLHSItem.Debit - _VMLHSItem.Credit;
                        }
                        else
                        {
                            // Same credit-side rule for all other heads.
                            _VMLHSItem.Balance = _VMLHSItem.Credit - _VMLHSItem.Debit;
                        }
                    }
                }

                // Runs even when one or both lists are empty; the previous period is passed first
                // and the current period second.
                _FinancialStatements.CompileFinancialStatements(_ListLHSOld, _ListLHSNew);
            }
        }

        #endregion //FinancialStatement

        #region StartAndEndOfDay

        /// <summary>
        /// Opens the day's cash. A positive StartingCash debits the cash account and credits
        /// owner's capital. Each foreign-currency denomination with a positive amount adds one
        /// currency stock lot and a pair of currency ledger rows. The guard returns early when
        /// StartingCash is zero or less and FxDenominations is null or empty, since the
        /// null-conditional Count comparison is false for a null list. Example: StartingCash 0 with
        /// one denomination of 50 creates only currency rows, and StartingCash 100 with no
        /// denominations creates only the two cash rows.
        /// </summary>
        public static void CreateStartOfDayEntries(VMAccountingStartOfDay vmStartOfDay, DbEntityList _EntityList)
        {
            //  Debit increases assets and expenses.
            //    Debit decreases income, equity and liabilities.

            //  * Increase Capital => Credit
            //  * Decrease Capital => Debit

            //  * Increase Cash => Debit
            //  * Decrease Cash => Credit

            //  * Increase Expense => Debit
            //  * Decrease Expense => Credit

            //  * Increase Income => Credit
            //  * Decrease Income => Debit

            //  * Increase Liability => Credit
            //  * Decrease Liability => Debit
            if (vmStartOfDay.StartingCash <= 0 && !(vmStartOfDay.FxDenominations?.Count > 0))
                return;

            // Used only for the currency lookups below, and disposed when the method ends.
            using (CDbContext _DbContext = new CDbContext())
            {
                // One transaction number covers every row this call creates, both the cash pair
                // and all currency rows.
                long TransactionNumber = NextTransactionNumber;

                // Every row and stock lot of this call shares this timestamp.
                DateTime sDateTime = CDT.GetCurrentDateTime();

                // Checked again because the guard above lets the method continue with zero cash
                // when denominations exist.
                if (vmStartOfDay.StartingCash > 0)
                {
                // Links back to the day record through both StartEndOfDayId and
                // LedgerGeneralSourceSourceIdFK, which hold the same value.
                LedgerGeneral _DebitLedgerGeneral = new LedgerGeneral()
                {

                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = vmStartOfDay.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("START_OF_DAY_CASH", "Start of Day Cash"),
                    PaymentMode = (int)enPaymentMode.CASH,
                    Debit = vmStartOfDay.StartingCash,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                    LedgerGeneralSourceSourceIdFK = vmStartOfDay.StartEndOfDayId,
                    OfficeIdFK = vmStartOfDay.OfficeIdFK,
                    SalesDeskIdFK = vmStartOfDay.SalesDeskIdFK,
                    CreatedBy = vmStartOfDay.StartedByUserId,
                    CreatedDate = sDateTime

                };
                _EntityList.Insert(_DebitLedgerGeneral);
                
                // Owner's capital is credited by the same amount, so StartingCash 100 gives Cash
                // Debit 100 and capital Credit 100.
                LedgerGeneral _CreditLedgerGeneral = new LedgerGeneral()
                {

                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK,
                    StartEndOfDayId = vmStartOfDay.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = TransactionNumber,
                    EntryDescription = CLocale.GetTextByName("START_OF_DAY_CASH", "Start of Day Cash"),
                    PaymentMode = (int)enPaymentMode.CASH,
                    Debit = decimal.Zero,
                    Credit = vmStartOfDay.StartingCash,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                    LedgerGeneralSourceSourceIdFK = vmStartOfDay.StartEndOfDayId,
                    OfficeIdFK = vmStartOfDay.OfficeIdFK,
                    SalesDeskIdFK = vmStartOfDay.SalesDeskIdFK,
                    CreatedBy = vmStartOfDay.StartedByUserId,
                    CreatedDate = sDateTime
                };
                _EntityList.Insert(_CreditLedgerGeneral);
                }



                ///Start Of day Cash Entries
                if (vmStartOfDay.FxDenominations?.Count > 0)
                {
                    // Each denomination is handled on its own; skipping one does not affect the
                    // others.
                    foreach (VMAccountingFXStartEndOfDayCash _DenominationVM in vmStartOfDay.FxDenominations)
                    {
                        // A zero or negative amount produces no stock lot and no ledger rows.
                        if (_DenominationVM.StartingCash <= 0)  continue;

                        LSTCurrency _LSTCurrency = null;
                        // Looks up the currency row by its ISO code; its AccountIdFK feeds both
                        // currency ledger legs.
                        _DbContext.GetFirstOrDefault(ref _LSTCurrency, new { CurrencyISOPK = _DenominationVM.CurrencyISOFK });
                        // A code with no matching currency row is skipped without error, so that
                        // amount is not recorded at all.
                        if (_LSTCurrency == null) continue;
                        ///Adding in Currency Stock
                        CurrencyStock _CurrencyStock = new CurrencyStock()
                        {
                            CurrencyStockIdPK = Guid.NewGuid().ToString(),
                            CurrencyISOFK = _DenominationVM.CurrencyISOFK,
                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                            StockSourceTypeIdFK = 10,
                            CostPerUnit = _DenominationVM.CurrencyExchangeRate,
                            CostDiscountPerUnit = 0.0M,
                            CostTaxablePerUnit = 0.0M,
                            CostTaxPerUnit = 0.0M,
                            CostNetPerUnit = _DenominationVM.CurrencyExchangeRate,
                            UnitsReceived = _DenominationVM.StartingCash,
                            UnitsAvailable = _DenominationVM.StartingCash,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            CreatedDate = sDateTime,
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = sDateTime
                        };
                        // The lot records the opening amount as both received and available units,
                        // priced at the exchange rate with no discount or tax, so net cost equals
                        // the rate. Its SequenceNumber is Stopwatch.GetTimestamp, a
                        // high-resolution tick count that rises within a running process. Its
                        // office and users come from the current client context, not from
                        // vmStartOfDay. The lot is queued ahead of the two ledger rows that point
                        // to it through CurrencyStockIdFK.
                        _EntityList.Insert(_CurrencyStock);

                        ///Adding Ledger entry
                        LedgerCurrency _LedCur1 = new LedgerCurrency()
                        {
                            LedgerCurrencyIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = _LSTCurrency.AccountIdFK,
                            StartEndOfDayId = vmStartOfDay.StartEndOfDayId,
                            CurrencyISOFK = _LSTCurrency.CurrencyISOPK,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = TransactionNumber,
                            EntryDescription = CLocale.GetTextByName("START_OF_DAY_CASH", "Start of Day Cash"),
                            PaymentMode = (int)enPaymentMode.CASH,
                            Debit = _DenominationVM.StartingCash,
                            Credit = decimal.Zero,
                            ExchangeRate = _DenominationVM.CurrencyExchangeRate,
                            ExchangedAmount = 0.0M,
                            LedgerCurrencySourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                            CurrencyStockIdFK = _CurrencyStock.CurrencyStockIdPK,
                            OfficeIdFK = vmStartOfDay.OfficeIdFK,
                            SalesDeskIdFK = vmStartOfDay.SalesDeskIdFK,
                            CreatedBy = vmStartOfDay.StartedByUserId,
                            CreatedDate = sDateTime,
                        };
                        // Debit leg in the currency's own account, in units of that currency, with
                        // the exchange rate stored beside it and ExchangedAmount left at zero.
                        _EntityList.Insert(_LedCur1);

                        ///Adding Ledger entry
                        LedgerCurrency _LedCur2 = new LedgerCurrency()
                        {
                            LedgerCurrencyIdPK = Guid.NewGuid().ToString(),
                            AccountIdFK = _LSTCurrency.AccountIdFK.Replace(
                                "10000000-1000-1000-",
                                "30000000-1000-1000-"),
                            StartEndOfDayId = vmStartOfDay.StartEndOfDayId,
                            CurrencyISOFK = _LSTCurrency.CurrencyISOPK,
                            EntrySequenceNumber = NextEntrySequenceNumber,
                            TransactionNumber = TransactionNumber,
                            EntryDescription = CLocale.GetTextByName("START_OF_DAY_CASH", "Start of Day Cash"),
                            PaymentMode = (int)enPaymentMode.CASH,
                            Debit = decimal.Zero,
                            Credit = _DenominationVM.StartingCash,
                            ExchangeRate = _DenominationVM.CurrencyExchangeRate,
                            ExchangedAmount = 0.0M,
                            LedgerCurrencySourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                            CurrencyStockIdFK = _CurrencyStock.CurrencyStockIdPK,
                            OfficeIdFK = vmStartOfDay.OfficeIdFK,
                            SalesDeskIdFK = vmStartOfDay.SalesDeskIdFK,
                            CreatedBy = vmStartOfDay.StartedByUserId,
                            CreatedDate = sDateTime,
                        };
                        // The credit leg's account comes from replacing the prefix
                        // 10000000-1000-1000- with 30000000-1000-1000- in the currency's
                        // AccountIdFK. string.Replace returns the id unchanged when that prefix is
                        // absent, and then both legs post to the same account. Amounts mirror the
                        // debit leg, so 50 units debited are matched by 50 units credited.
                        _EntityList.Insert(_LedCur2);
                    }
                }

            }


        }//CreateStartOfDayEntries

        /// <summary>
        /// Posts the gap between counted and expected cash at day end. A positive CashDifference
        /// debits cash and credits the cash short/over account, a negative one credits cash and
        /// debits that account, and zero creates nothing. Written amounts are always positive; the
        /// sign of CashDifference only picks the branch. Every row carries the approval comments
        /// and the StartOfDay source type.
        /// </summary>
        public static void CreateEndOfDayEntries(VMAccountingEndOfDay vmEndOfDay, DbEntityList _EntityList)
        {
            //  Debit increases assets and expenses.
            //    Debit decreases income, equity and liabilities.

            //  * Increase Capital => Credit
            //  * Decrease Capital => Debit

            //  * Increase Cash => Debit
            //  * Decrease Cash => Credit

            //  * Increase Expense => Debit
            //  * Decrease Expense => Credit

            //  * Increase Income => Credit
            //  * Decrease Income => Debit

            //  * Increase Liability => Credit
            //  * Decrease Liability => Debit 
            using (CDbContext _DbContext = new CDbContext())
            {
                // Read before the branch, so it is taken even when CashDifference is zero and
                // nothing is inserted.
                long TransactionNumber = NextTransactionNumber;

                DateTime sDateTime = CDT.GetCurrentDateTime();

                // Over example: CashDifference 15 gives Cash Debit 15 and short/over Credit 15.
                if (vmEndOfDay.CashDifference > decimal.Zero)
                {
                    ///End Of Day has more cash than expected
                    ///Debit Cash and Credit cash short and over 

                    LedgerGeneral _Left1LedgerGeneral = new LedgerGeneral()
                    {

                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                        StartEndOfDayId = vmEndOfDay.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("END_OF_DAY_CASH_OVER", "End of Day Cash Over"),
                        PaymentMode = (int)enPaymentMode.CASH,
                        Debit = (decimal)vmEndOfDay.CashDifference,
                        Credit = decimal.Zero,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                        OfficeIdFK = vmEndOfDay.OfficeIdFK,
                        SalesDeskIdFK = vmEndOfDay.SalesDeskIdFK,
                        CreatedBy = vmEndOfDay.EndedByUserId,
                        CreatedDate = sDateTime,
                        Comments = vmEndOfDay.ApprovalComments
                    };
                    _EntityList.Insert(_Left1LedgerGeneral);

                    // The balancing credit goes to the short/over account, which records the
                    // surplus.
                    LedgerGeneral _Right1LedgerGeneral = new LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cash_Short_Over.AccountIdPK,
                        StartEndOfDayId = vmEndOfDay.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("END_OF_DAY_CASH_OVER", "End of Day Cash Over"),
                        PaymentMode = (int)enPaymentMode.CASH,
                        Debit = decimal.Zero,
                        Credit = (decimal)vmEndOfDay.CashDifference,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                        OfficeIdFK = vmEndOfDay.OfficeIdFK,
                        SalesDeskIdFK = vmEndOfDay.SalesDeskIdFK,
                        CreatedBy = vmEndOfDay.EndedByUserId,
                        CreatedDate = sDateTime,
                        Comments = vmEndOfDay.ApprovalComments
                    };
                    // The over branch ends with two rows, cash first.
                    _EntityList.Insert(_Right1LedgerGeneral);

                }
                else if(vmEndOfDay.CashDifference < decimal.Zero)
                {
                    ///End Of Day has less cash than expected
                    ///Credit Cash and Debit cash short and over 

                    LedgerGeneral _Left2LedgerGeneral = new LedgerGeneral()
                    {

                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                        StartEndOfDayId = vmEndOfDay.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("END_OF_DAY_CASH_SHORT", "End of Day Cash Short"),
                        PaymentMode = (int)enPaymentMode.CASH,
                        Debit = decimal.Zero,
                        Credit = -1 * (decimal)vmEndOfDay.CashDifference,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                        OfficeIdFK = vmEndOfDay.OfficeIdFK,
                        SalesDeskIdFK = vmEndOfDay.SalesDeskIdFK,
                        CreatedBy = vmEndOfDay.EndedByUserId,
                        CreatedDate = sDateTime,
                        Comments = vmEndOfDay.ApprovalComments
                    };
                    _EntityList.Insert(_Left2LedgerGeneral);

                    // Short example: CashDifference -20 becomes 20 through the -1 factor, so cash
                    // was credited 20 above and the short/over account is debited 20 here.
                    LedgerGeneral _Right2LedgerGeneral = new LedgerGeneral()
                    {
                        LedgerIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = POSConstants.ACCOUNT_Cash_Short_Over.AccountIdPK,
                        StartEndOfDayId = vmEndOfDay.StartEndOfDayId,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = TransactionNumber,
                        EntryDescription = CLocale.GetTextByName("END_OF_DAY_CASH_SHORT", "End of Day Cash Short"),
                        PaymentMode = (int)enPaymentMode.CASH,
                        Debit = -1 * (decimal)vmEndOfDay.CashDifference,
                        Credit = decimal.Zero,
                        LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StartOfDay,
                        OfficeIdFK = vmEndOfDay.OfficeIdFK,
                        SalesDeskIdFK = vmEndOfDay.SalesDeskIdFK,
                        CreatedBy = vmEndOfDay.EndedByUserId,
                        CreatedDate = sDateTime,
                        Comments = vmEndOfDay.ApprovalComments
                    };
                    // Each branch inserts exactly two rows, cash first, so a call yields either
                    // zero or two rows.
                    _EntityList.Insert(_Right2LedgerGeneral);
                }
            }
        }//CreateEndOfDayEntries

        #endregion //StartAndEndOfDay

        #endregion //Public Methods
    }
}
