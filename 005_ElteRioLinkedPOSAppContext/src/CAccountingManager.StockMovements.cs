/*
 * Builds double-entry ledger records for stock events: foreign currency withdrawals, owner
 * investment, stock transfers from head office, stock returns to head office and returns by a
 * branch. Each method adds its records to a DbEntityList passed in by the caller. Each method
 * reads NextTransactionNumber once and stamps that number on every record it builds. It reads
 * NextEntrySequenceNumber separately for each record. Only the foreign currency method reads data:
 * it resolves the currency through the shared m_MultiCurrencyMap cache, loads the currency's stock
 * lots and checks that enough units are available. It then uses up the lots in list order and
 * balances the posting with a gain or loss line.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        #region Public Methods
        /// <summary>
        /// Returns Success, or one of two stock codes when the currency stock cannot cover _Amount.
        /// Both failure codes are returned before anything is added to _DbEntities, so a refused
        /// withdrawal leaves the caller's entity list untouched. On success it adds one general
        /// debit, one currency credit per lot touched, one general counter credit and at most one
        /// gain or loss line, all under one transaction number.
        /// </summary>
        public static enReturnCode CreateForeignCurrencyWithdrawalEntries(string _StartEndOfDayId, string _CurrencyISO, decimal _Amount, decimal _ExchangeRate, decimal _ExchangedAmount, VMCurrentUser _CurrentUser, DbEntityList _DbEntities)
        {
            enReturnCode rCode = enReturnCode.Success;

            // One timestamp is taken up front and reused for every CreatedDate and ModifiedDate
            // below, so all records and lot updates of this withdrawal carry the same time.
            DateTime lCurrentDateTime = CDT.GetCurrentDateTime();

            // Read once so the debit, per-lot credits, counter credit and gain or loss line all
            // share one transaction number.
            long lTransactionNumber = NextTransactionNumber;

            LSTCurrency lCurrency = null; CurrencyStock lCurrencyStock = null;

            List<CurrencyStock> lCurrenyStock = null;

            using (CDbContext lContext = new CDbContext())
            {
                if (!m_MultiCurrencyMap.ContainsKey(_CurrencyISO))
                {
                    lContext.GetFirstOrDefault<LSTCurrency>(ref lCurrency, i => i.CurrencyISOPK == _CurrencyISO);
                    m_MultiCurrencyMap[_CurrencyISO] = lCurrency;
                }

                lCurrency = m_MultiCurrencyMap[_CurrencyISO];

                List<CDFilter> lFilters = new List<CDFilter>();

                // Single filter matching stock rows whose CurrencyISOFK equals the requested ISO
                // code, handed to GetForeignCurrencyStock below.
                CDFilter lFilter = new CDFilter
                {
                    FieldName = "CurrencyISOFK",
                    CLRDataType = typeof(string).ToString(),
                    ContentType = enContentType._string,
                    Operator = "EqualTo"
                };
                lFilter.Values.Add(_CurrencyISO);
                lFilter.Values.Add(_CurrencyISO);

                lFilters.Add((lFilter));

                lContext.GetForeignCurrencyStock(lFilters, ref lCurrenyStock);

                // A null result becomes an empty list so the Sum and the loop below need no null
                // checks. An empty list sums to zero and takes the first failure branch.
                if (lCurrenyStock == null)
                {
                    lCurrenyStock = new List<CurrencyStock>();
                }
            }

            // Total units held across all lots of this currency; the per-lot split is handled in
            // the loop.
            decimal lAvailableStock = lCurrenyStock.Sum(cs => cs.UnitsAvailable);

            // Two distinct codes: no stock at all versus some stock but too little. Example: lots
            // of 30 and 20 units with _Amount 60 give 50, which is below 60, so
            // AmountExceedsAvailableForeignCurrency is returned.
            if (lAvailableStock <= 0)
            {
                return rCode = enReturnCode.AmountExceedsAvailableForeignCurrencyStock;
            }
            else if (lAvailableStock < _Amount) 
            {
                return rCode = enReturnCode.AmountExceedsAvailableForeignCurrency;
            }

            // Debit side for the full _ExchangedAmount, posted to the account that
            // PaymentToAccountMap holds for OtherPayMode; every credit below is measured against
            // this amount.
            LedgerGeneral lLedgerGeneral = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = PaymentToAccountMap[enPaymentMode.OtherPayMode].AccountIdPK,
                StartEndOfDayId = _StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("FX_WITHDRAWN", "Foreign exchange withdrawn"),
                PaymentMode = (int)enPaymentMode.OtherPayMode,
                Debit = _ExchangedAmount,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.FX_WITHDRAWN,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };

            _DbEntities.Insert(lLedgerGeneral);

            // lTotalStockCost sums CostNetPerUnit times the units taken from each lot;
            // lRemainingAmount counts the units still to take, starting at _Amount.
            decimal lTotalStockCost = 0.0M, lRemainingAmount = _Amount;

            // Lots are used up in the order the list was returned. Example: lot A 100 units at
            // 1.10, lot B 50 at 1.20, _Amount 120. A is emptied (cost 110, 20 left), then B gives
            // 20 (cost 24, B keeps 30), so the total cost is 134.
            for (int i = 0; i < lCurrenyStock.Count; ++i)
            {
                // Stops once the request is met. When _Amount is zero or negative this breaks on
                // the first pass, so no lot is touched and lTotalStockCost stays 0.
                if (lRemainingAmount <= 0)
                {
                    break;
                }

                lCurrencyStock = lCurrenyStock[i];

                // The lot covers what is left, so it is only reduced. In the example, lot B goes
                // from 50 to 30 units.
                if (lRemainingAmount <= lCurrencyStock.UnitsAvailable)
                {
                    lCurrencyStock.UnitsAvailable -= lRemainingAmount;

                    lCurrencyStock.ModifiedDate = lCurrentDateTime;
                    lCurrencyStock.ModifiedBy = _CurrentUser.UserId;
                    lCurrencyStock.ModifiedByName = _CurrentUser.FullName;

                    // The adjusted lot's values are injected into a new CurrencyStock, and that
                    // new instance is what goes to Update.
                    _DbEntities.Update(CValueIjector.InjectFrom<CurrencyStock>(new CurrencyStock(), lCurrencyStock) as CurrencyStock);

                    // Cost counts only the units taken from this lot, valued at this lot's own
                    // CostNetPerUnit.
                    lTotalStockCost += lCurrencyStock.CostNetPerUnit * lRemainingAmount;

                    // Currency-side credit for the units taken, valued at the caller's
                    // _ExchangeRate and tied to the lot through CurrencyStockIdFK. It posts to the
                    // currency's own AccountIdFK from the cached LSTCurrency.
                    LedgerCurrency lLedgerCurrency = new LedgerCurrency
                    {
                        LedgerCurrencyIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = lCurrency.AccountIdFK,
                        StartEndOfDayId = _StartEndOfDayId,
                        CurrencyISOFK = _CurrencyISO,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = lTransactionNumber,
                        EntryDescription = CLocale.GetTextByName("FX_WITHDRAWN", "Foreign exchange withdrawn"),
                        PaymentMode = (int)enPaymentMode.OtherPayMode,
                        Debit = 0.0M,
                        Credit = lRemainingAmount,
                        ExchangeRate = _ExchangeRate,
                        ExchangedAmount = lRemainingAmount * _ExchangeRate,
                        LedgerCurrencySourceTypeIdFK = (int)enLedgerGeneralSourceType.FX_WITHDRAWN,
                        CurrencyStockIdFK = lCurrencyStock.CurrencyStockIdPK,
                        OfficeIdFK = _CurrentUser.CurrentOffice,
                        SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                        CreatedBy = _CurrentUser.UserId,
                        CreatedDate = lCurrentDateTime
                    };

                    _DbEntities.Insert(lLedgerCurrency);
                    // Setting the remainder to zero makes the check at the top of the next pass
                    // break out of the loop.
                    lRemainingAmount = 0;
                }
                else
                {
                    // The lot is smaller than what is left, so all of it is taken. This record is
                    // built before the lot is zeroed because Credit and ExchangedAmount read
                    // UnitsAvailable.
                    LedgerCurrency lLedgerCurrency = new LedgerCurrency
                    {
                        LedgerCurrencyIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = lCurrency.AccountIdFK,
                        StartEndOfDayId = _StartEndOfDayId,
                        CurrencyISOFK = _CurrencyISO,
                        EntrySequenceNumber = NextEntrySequenceNumber,
                        TransactionNumber = lTransactionNumber,
                        EntryDescription = CLocale.GetTextByName("FX_WITHDRAWN", "Foreign exchange withdrawn"),
                        PaymentMode = (int)enPaymentMode.OtherPayMode,
                        Debit = 0.0M,
                        Credit = lCurrencyStock.UnitsAvailable,
                        ExchangeRate = _ExchangeRate,
                        ExchangedAmount = lCurrencyStock.UnitsAvailable * _ExchangeRate,
                        LedgerCurrencySourceTypeIdFK = (int)enLedgerGeneralSourceType.FX_WITHDRAWN,
                        CurrencyStockIdFK = lCurrencyStock.CurrencyStockIdPK,
                        OfficeIdFK = _CurrentUser.CurrentOffice,
                        SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                        CreatedBy = _CurrentUser.UserId,
                        CreatedDate = lCurrentDateTime
                    };

                    _DbEntities.Insert(lLedgerCurrency);

                    // Cost and remainder must be computed from UnitsAvailable before it is set to
                    // zero; moving the zeroing up would post zero cost and leave the remainder
                    // unchanged.
                    lTotalStockCost += (lCurrencyStock.CostNetPerUnit * lCurrencyStock.UnitsAvailable);

                    lRemainingAmount -= lCurrencyStock.UnitsAvailable;
                    lCurrencyStock.UnitsAvailable = 0.0M;

                    lCurrencyStock.ModifiedDate = lCurrentDateTime;
                    lCurrencyStock.ModifiedBy = _CurrentUser.UserId;
                    lCurrencyStock.ModifiedByName = _CurrentUser.FullName;

                    _DbEntities.Update(CValueIjector.InjectFrom<CurrencyStock>(new CurrencyStock(), lCurrencyStock) as CurrencyStock);
                }
            }

            // Counter credit to the foreign currencies account at stock cost, not at
            // _ExchangedAmount; any gap between the two is posted below.
            LedgerGeneral lCounterLedgerGeneral = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK,
                StartEndOfDayId = _StartEndOfDayId,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("FX_WITHDRAWN", "Foreign exchange withdrawn"),
                Debit = 0,
                Credit = lTotalStockCost,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.FX_WITHDRAWN,
                PaymentMode = (int)enPaymentMode.OtherPayMode,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };

            _DbEntities.Insert(lCounterLedgerGeneral);


            // The difference between the amount debited and the stock cost. In the example, with
            // an exchanged amount of 140 and a cost of 134, the difference is 6, credited to gain,
            // so debits (140) equal credits (134 + 6). A difference of zero adds no line.
            decimal lDiff = _ExchangedAmount - lTotalStockCost;
            if (lDiff > 0)
            {
                LedgerGeneral lDifferenceRecord = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_ForeignExchange_Gain.AccountIdPK,
                    StartEndOfDayId = _StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = lTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("FX_WITHDRAWN", "Foreign exchange withdrawn"),
                    PaymentMode = (int)enPaymentMode.OtherPayMode,
                    Debit = 0.0M,
                    Credit = lDiff,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.FX_WITHDRAWN,
                    OfficeIdFK = _CurrentUser.CurrentOffice,
                    SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                    CreatedBy = _CurrentUser.UserId,
                    CreatedDate = lCurrentDateTime
                };

                _DbEntities.Insert(lDifferenceRecord);
            }
            else if (lDiff < 0)
            {
                // Loss case: the difference is negative, so its absolute value is debited. With an
                // exchanged amount of 130 and a cost of 134, a debit of 4 makes the debits (130 +
                // 4) equal the credit of 134.
                LedgerGeneral lDifferenceRecord = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_ForeignExchange_Loss.AccountIdPK,
                    StartEndOfDayId = _StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = lTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("FX_WITHDRAWN", "Foreign exchange withdrawn"),
                    PaymentMode = (int)enPaymentMode.OtherPayMode,
                    Debit = Math.Abs(lDiff),
                    Credit = 0.0M,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.FX_WITHDRAWN,
                    OfficeIdFK = _CurrentUser.CurrentOffice,
                    SalesDeskIdFK = _CurrentUser.CurrentSaleDesk,
                    CreatedBy = _CurrentUser.UserId,
                    CreatedDate = lCurrentDateTime
                };

                _DbEntities.Insert(lDifferenceRecord);
            }

            // Reached only after all records and lot updates have been added, so rCode is still
            // Success here.
            return rCode;
        }

        /// <summary>
        /// Adds a balanced pair for SettledAmount: a debit to cash and a credit to owner's capital.
        /// Both carry the payment's day, payment mode, office, desk and user, and are described as
        /// owner investment.
        /// </summary>
        public static void CreateImportStockEntries(VMPaymentInfo _PaymentInfo, DbEntityList _EntityList)
        {
            using (CDbContext lContext = new CDbContext())
            {
                // One transaction number shared by the debit and credit so they read as a single
                // posting.
                long lTransactionNumber = NextTransactionNumber;

                DateTime lCurrentDateTime = CDT.GetCurrentDateTime();

                /////////////debit entry.///////
                LedgerGeneral lLedgerGeneralDebit = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = lTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("OWNER_INVESTMENT", "Owner Investment"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = _PaymentInfo.SettledAmount,
                    Credit = 0,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = lCurrentDateTime
                };

                _EntityList.Insert(lLedgerGeneralDebit);

                //////////credit entry/////
                LedgerGeneral lLedgerGeneralCredit = new LedgerGeneral
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK,
                    StartEndOfDayId = _PaymentInfo.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = lTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("OWNER_INVESTMENT", "Owner Investment"),
                    PaymentMode = _PaymentInfo.PaymentMode,
                    Debit = 0,
                    Credit = _PaymentInfo.SettledAmount,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.LEDGER,
                    OfficeIdFK = _PaymentInfo.OfficeId,
                    SalesDeskIdFK = _PaymentInfo.SaleDeskId,
                    CreatedBy = _PaymentInfo.UserId,
                    CreatedDate = lCurrentDateTime
                };


                // The credit mirrors the debit amount exactly, so the pair nets to zero across the
                // two accounts.
                _EntityList.Insert(lLedgerGeneralCredit);

            }
        }

        /// <summary>
        /// Adds four records, each for OrderTotal, under one transaction number. The goods-received
        /// account is debited and then credited by the same amount, so the net effect is a debit to
        /// inventories and a credit to head office. Example: with OrderTotal 500, goods received
        /// shows +500 and -500, inventories +500 and head office -500. Every record links back to
        /// the transfer through LedgerGeneralSourceSourceIdFK. None sets StartEndOfDayId, and each
        /// uses payment mode 0 and sales desk 1.
        /// </summary>
        public static void CreateItemStockTransferEntries(ItemStockTransfers _ItemStockTransfer, VMCurrentUser _CurrentUser, DbEntityList _DbEntities)
        {
            DateTime lCurrentDateTime = CDT.GetCurrentDateTime();

            long lTransactionNumber = NextTransactionNumber;
            // First pair: debit goods received from head office, matched by the head office credit
            // that follows.
            LedgerGeneral lLedgerGeneralDebit = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Goods_Received_From_Head_Office.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RECEIVED_FROM_HEAD_OFFICE", "Stock Received from Head Office"),
                PaymentMode = 0,
                Debit = _ItemStockTransfer.OrderTotal,
                Credit = 0,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_TRANSFER_TO_BRANCH,
                LedgerGeneralSourceSourceIdFK = _ItemStockTransfer.ItemStockTransferIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };

            _DbEntities.Insert(lLedgerGeneralDebit);

            // Credit side of the first pair, for the same OrderTotal.
            LedgerGeneral lDCA = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Head_Office.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RECEIVED_FROM_HEAD_OFFICE", "Stock Received from Head Office"),
                PaymentMode = 0,
                Debit = 0,
                Credit = _ItemStockTransfer.OrderTotal,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_TRANSFER_TO_BRANCH,
                LedgerGeneralSourceSourceIdFK = _ItemStockTransfer.ItemStockTransferIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };


            _DbEntities.Insert(lDCA);

            // Second pair: this credit reverses the goods-received debit above, and the
            // inventories debit after it carries the value into stock.
            LedgerGeneral lLedgerGeneralLGA = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Goods_Received_From_Head_Office.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RECEIVED_FROM_HEAD_OFFICE", "Stock Received from Head Office"),
                PaymentMode = 0,
                Debit = 0,
                Credit = _ItemStockTransfer.OrderTotal,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_TRANSFER_TO_BRANCH,
                LedgerGeneralSourceSourceIdFK = _ItemStockTransfer.ItemStockTransferIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };

            _DbEntities.Insert(lLedgerGeneralLGA);

            // Debit to inventories that balances the preceding goods-received credit.
            LedgerGeneral lLedgerGeneralDCB = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Inventories.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RECEIVED_FROM_HEAD_OFFICE", "Stock Received from Head Office"),
                PaymentMode = 0,
                Debit = _ItemStockTransfer.OrderTotal,
                Credit = 0,

                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_TRANSFER_TO_BRANCH,
                LedgerGeneralSourceSourceIdFK = _ItemStockTransfer.ItemStockTransferIdPK,

                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };


            _DbEntities.Insert(lLedgerGeneralDCB);
        }

        /// <summary>
        /// Mirror of the transfer method with every side reversed. The goods-received account is
        /// credited and then debited by OrderTotal, so the net effect is a debit to head office and
        /// a credit to inventories. Records use the STOCK_RETURNED_TO_HEAD_OFFICE source type and
        /// link to the return through its ItemStockReturnIdPK, with payment mode 0 and sales desk
        /// 1.
        /// </summary>
        public static void CreateItemStockReturnEntries(ItemStockReturns _ItemStockReturns, VMCurrentUser _CurrentUser, DbEntityList _DbEntities)
        {
            DateTime lCurrentDateTime = CDT.GetCurrentDateTime();

            long lTransactionNumber = NextTransactionNumber;
            // Credits goods received from head office, the opposite side from the transfer
            // method's first record.
            LedgerGeneral lLedgerGeneralDebit = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Goods_Received_From_Head_Office.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RETURNED_TO_HEAD_OFFICE", "Stock Returned to Head Office"),
                PaymentMode = 0,
                Debit = 0.0M,
                Credit = _ItemStockReturns.OrderTotal,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_RETURNED_TO_HEAD_OFFICE,
                LedgerGeneralSourceSourceIdFK = _ItemStockReturns.ItemStockReturnIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };

            _DbEntities.Insert(lLedgerGeneralDebit);

            // Debit to head office that balances the goods-received credit above.
            LedgerGeneral lLedgerDCA = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Head_Office.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RETURNED_TO_HEAD_OFFICE", "Stock Returned to Head Office"),
                PaymentMode = 0,
                Debit = _ItemStockReturns.OrderTotal,
                Credit = 0.0M,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_RETURNED_TO_HEAD_OFFICE,
                LedgerGeneralSourceSourceIdFK = _ItemStockReturns.ItemStockReturnIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };


            _DbEntities.Insert(lLedgerDCA);

            // Debit that reverses the first goods-received credit, so that account nets to zero.
            LedgerGeneral lLGA = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Goods_Received_From_Head_Office.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RETURNED_TO_HEAD_OFFICE", "Stock Returned to Head Office"),
                PaymentMode = 0,
                Debit = _ItemStockReturns.OrderTotal,
                Credit = 0.0M,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_RETURNED_TO_HEAD_OFFICE,
                LedgerGeneralSourceSourceIdFK = _ItemStockReturns.ItemStockReturnIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };

            _DbEntities.Insert(lLGA);

            // Credit to inventories that balances the preceding debit; stock value leaves
            // inventories.
            LedgerGeneral lLedgerDCB = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = POSConstants.ACCOUNT_Inventories.AccountIdPK,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = CLocale.GetTextByName("STOCK_RETURNED_TO_HEAD_OFFICE", "Stock Returned to Head Office"),
                PaymentMode = 0,
                Debit = 0.0M,
                Credit = _ItemStockReturns.OrderTotal,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_RETURNED_TO_HEAD_OFFICE,
                LedgerGeneralSourceSourceIdFK = _ItemStockReturns.ItemStockReturnIdPK,
                OfficeIdFK = _CurrentUser.CurrentOffice,
                SalesDeskIdFK = 1,
                CreatedBy = _CurrentUser.UserId,
                CreatedDate = lCurrentDateTime
            };


            _DbEntities.Insert(lLedgerDCB);
        }

        /// <summary>
        /// Adds one balanced pair for a branch return, both for OrderTotal and linked to the return
        /// id. The time comes from CUtility.GetCurrentDateTime, and the user and office come from
        /// CClientContext.Current rather than from parameters. Both records use the DCBank payment
        /// mode and sales desk -1.
        /// </summary>
        public static void CreateReturnedFromBranchEntries(ItemStockReturns doItemStockTransfer, DbEntityList DbEntities)
        {
            DateTime lCurrentDatetime = CUtility.GetCurrentDateTime();

            long lTransactionNumber = NextTransactionNumber;

            // Builds the account id from fixed padded parts plus the returning office. For office
            // 7 the last part is "7" padded right to 11 digits, "70000000000", followed by "1",
            // giving "10000000-1000-2000-2000-700000000001". Because padding is on the right,
            // office 12 gives "120000000000" before the suffix, and ids longer than 11 digits are
            // not cut.
            string lHeadOfficeInventory = string.Format("{0}-{1}-{2}-{3}-{4}", 1.ToString().PadRight(8, '0'), 1.ToString().PadRight(4, '0'), 2.ToString().PadRight(4, '0'), 2.ToString().PadRight(4, '0'), string.Format("{0}{1}", doItemStockTransfer.ReturnFromOfficeIdFK.ToString().PadRight(11, '0'), 1));

            // This record credits OrderTotal to the account whose id ends in suffix 1.
            LedgerGeneral LedgerVendorDebit = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = lHeadOfficeInventory,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = "Goods Returned by Branch to Head Office",
                PaymentMode = (int)enPaymentMode.DCBank,
                Debit = 0.0M,
                Credit = doItemStockTransfer.OrderTotal,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_RETURNED_BY_BRANCH,
                LedgerGeneralSourceSourceIdFK = doItemStockTransfer.ItemStockReturnIdPK,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = -1,
                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                CreatedDate = lCurrentDatetime
            };

            DbEntities.Insert(LedgerVendorDebit);

            // Same format as above; only the final suffix differs, 2 instead of 1, so office 7
            // gives "10000000-1000-2000-2000-700000000002".
            string lCurrentOffInventory = string.Format("{0}-{1}-{2}-{3}-{4}", 1.ToString().PadRight(8, '0'), 1.ToString().PadRight(4, '0'), 2.ToString().PadRight(4, '0'), 2.ToString().PadRight(4, '0'), string.Format("{0}{1}", doItemStockTransfer.ReturnFromOfficeIdFK.ToString().PadRight(11, '0'), 2));
            // This record debits OrderTotal to the suffix-2 account, balancing the credit above.
            LedgerGeneral LedgerCashCredit = new LedgerGeneral
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = lCurrentOffInventory,
                EntrySequenceNumber = NextEntrySequenceNumber,
                TransactionNumber = lTransactionNumber,
                EntryDescription = "Goods Returned by Branch to Head Office",
                PaymentMode = (int)enPaymentMode.DCBank,
                Debit = doItemStockTransfer.OrderTotal,
                Credit = 0.0M,
                LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.STOCK_RETURNED_BY_BRANCH,
                LedgerGeneralSourceSourceIdFK = doItemStockTransfer.ItemStockReturnIdPK,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = -1,
                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                CreatedDate = lCurrentDatetime
            };
            DbEntities.Insert(LedgerCashCredit);
        }

        #endregion Public Methods
    }
}
