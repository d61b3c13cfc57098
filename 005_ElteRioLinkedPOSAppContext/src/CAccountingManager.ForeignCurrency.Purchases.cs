/*
 * Turns the foreign-currency payments on a sale order, a restaurant order or a property
 * reservation into ledger rows and currency-stock rows, queued in a caller-supplied DbEntityList.
 * The three public methods follow the same per-payment recipe: four LedgerGeneral rows, one
 * CurrencyStock row and one LedgerCurrency row that points back at that stock row. They differ
 * only in the order type they read, the source type and description stamped on the rows, and, for
 * reservations, how the start/end-of-day id is chosen. All rows from one call share the caller's
 * transaction number and a single creation time. The methods only add rows to the list, so saving
 * it, and rolling back on failure, is up to the caller.
 */
using System;
using System.Diagnostics;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CAccountingManager
    {
        /// <summary>
        /// Posts every foreign-currency payment of a sale order. For each payment it adds six rows
        /// in a fixed order, and the LedgerCurrency row must come after the CurrencyStock row
        /// because it copies that row's new id. The four LedgerGeneral rows balance. With an
        /// ExchangedAmount of 150, the foreign-currencies account is debited 150. The order's
        /// account is credited 150 and then debited 150, which nets to 0. The cash account is
        /// credited 150. Total debits and total credits are both 300.
        /// </summary>
        public static void CreateForeignCurrencyPurchaseLedgerEntries(VMSaleOrder _SaleOrder, long nTransactionNumber, DbEntityList _DbEntities)
        {
            // An order with no payment list, or an empty one, adds no rows at all. It is not an
            // error and simply returns.
            if (_SaleOrder == null || _SaleOrder.PaymentInfoFXList == null || _SaleOrder.PaymentInfoFXList.Count == 0)
                return;

            // Read once so that every row of every payment in this call carries the same
            // CreatedDate.
            DateTime dtCreated = CDT.GetCurrentDateTime();

            // A sale with several foreign-currency payments adds six rows per payment. Two
            // payments add twelve rows, all under the same nTransactionNumber.
            foreach (VMPaymentInfoFX foreignCurrToFeed in _SaleOrder.PaymentInfoFXList)
            {
                // Debit to the fixed foreign-currencies account, in local value (ExchangedAmount),
                // for the currency taken in. Each row reads NextEntrySequenceNumber at the moment
                // it is built, so rows get it in the order they are created here.
                LedgerGeneral colDebit_FXAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK,
                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.ExchangedAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StockItem,
                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                    CreatedBy = _SaleOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                // Only queued in the caller's list. Nothing is written to storage by this method.
                _DbEntities.Insert(colDebit_FXAcc);

                // Credit to the order's own account for the same local amount. It is the first
                // half of a pair with the next row.
                LedgerGeneral colCredit_FXAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _SaleOrder.AccountIdFK,
                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = foreignCurrToFeed.ExchangedAmount,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StockItem,
                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                    CreatedBy = _SaleOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colCredit_FXAcc);

                // Debit back to the order's account for the same amount, which cancels the credit
                // just above. This is the only row of a sale that is stamped with the SaleOrder
                // source type; the other rows of a sale use StockItem.
                LedgerGeneral colDebit_PartyAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _SaleOrder.AccountIdFK,
                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.ExchangedAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.SaleOrder,
                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                    CreatedBy = _SaleOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colDebit_PartyAcc);

                // Credit to whatever account PaymentToAccountMap holds for Cash. The payment's own
                // PaymentMode does not pick the account here; it is only stored on the row.
                LedgerGeneral colCredit_CashAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = PaymentToAccountMap[enPaymentMode.Cash].AccountIdPK,
                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = foreignCurrToFeed.ExchangedAmount,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.StockItem,
                    LedgerGeneralSourceSourceIdFK = _SaleOrder.SaleOrderIdPK,
                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                    CreatedBy = _SaleOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colCredit_CashAcc);

                // Adds the received foreign notes to currency stock. UnitsReceived and
                // UnitsAvailable are the amount in foreign currency (SettledAmount), and the cost
                // per unit is the exchange rate. A payment of 100 units at rate 1.5 gives 100
                // available units costed at 1.5 each, with zero discount and tax. Office and user
                // come from the current client session, not from the order.
                CurrencyStock stockToFeed = new CurrencyStock()
                {
                    CurrencyStockIdPK = Guid.NewGuid().ToString(),
                    CurrencyISOFK = foreignCurrToFeed.CurrencyISOFK,
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    StockSourceTypeIdFK = (int)enLedgerGeneralSourceType.StockItem,
                    StockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                    CostPerUnit = foreignCurrToFeed.ExchangeRate,
                    CostDiscountPerUnit = 0.0M,
                    CostTaxablePerUnit = 0.0M,
                    CostTaxPerUnit = 0.0M,
                    CostNetPerUnit = foreignCurrToFeed.ExchangeRate,
                    UnitsReceived = foreignCurrToFeed.SettledAmount,
                    UnitsAvailable = foreignCurrToFeed.SettledAmount,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedDate = dtCreated,
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = dtCreated
                };
                _DbEntities.Insert(stockToFeed);

                // Foreign-currency ledger row for the receiving account (PaidToOrReceiptFromId).
                // It debits the SettledAmount in the foreign currency and keeps both the rate and
                // the local ExchangedAmount.
                LedgerCurrency colFXDebitEntry = new LedgerCurrency()
                {
                    LedgerCurrencyIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = foreignCurrToFeed.PaidToOrReceiptFromId,
                    StartEndOfDayId = _SaleOrder.StartEndOfDayId,
                    CurrencyISOFK = foreignCurrToFeed.CurrencyISOFK,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.SettledAmount,
                    Credit = 0.0M,
                    ExchangeRate = foreignCurrToFeed.ExchangeRate,
                    ExchangedAmount = foreignCurrToFeed.ExchangedAmount,
                    LedgerCurrencySourceTypeIdFK = (int)enLedgerGeneralSourceType.StockItem,
                    LedgerCurrencySourceIdFK = _SaleOrder.SaleOrderIdPK,
                    CurrencyStockIdFK = stockToFeed.CurrencyStockIdPK,
                    OfficeIdFK = _SaleOrder.OfficeIdFK,
                    SalesDeskIdFK = _SaleOrder.SalesDeskIdFK,
                    CreatedBy = _SaleOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colFXDebitEntry);
            }
        }

        /// <summary>
        /// Same six-row recipe as the sale-order overload, applied to a restaurant order and keyed
        /// by RestuOrderIdPK. Here all four LedgerGeneral rows and the LedgerCurrency row use the
        /// ResturantOrder source type. The CurrencyStock row still uses StockItem.
        /// </summary>
        public static void CreateForeignCurrencyPurchaseLedgerEntries(VMRestuOrder _RestuOrder, long nTransactionNumber, DbEntityList _DbEntities)
        {
            // Returns without adding rows when the order is null or has no foreign-currency
            // payments.
            if (_RestuOrder == null || _RestuOrder.PaymentInfoFXList == null || _RestuOrder.PaymentInfoFXList.Count == 0)
                return;

            // One timestamp for all rows added by this call.
            DateTime dtCreated = CDT.GetCurrentDateTime();

            foreach (VMPaymentInfoFX foreignCurrToFeed in _RestuOrder.PaymentInfoFXList)
            {
                // Debit to the foreign-currencies account in local value. Each payment produces
                // its own set of rows.
                LedgerGeneral colDebit_FXAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK,
                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.ExchangedAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.ResturantOrder,
                    LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                    CreatedBy = _RestuOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colDebit_FXAcc);

                // Credit and then debit (next row) of the order's account for the same
                // ExchangedAmount. The two rows net to zero on that account.
                LedgerGeneral colCredit_FXAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _RestuOrder.AccountIdFK,
                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = foreignCurrToFeed.ExchangedAmount,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.ResturantOrder,
                    LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                    CreatedBy = _RestuOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colCredit_FXAcc);

                LedgerGeneral colDebit_PartyAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _RestuOrder.AccountIdFK,
                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.ExchangedAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.ResturantOrder,
                    LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                    CreatedBy = _RestuOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colDebit_PartyAcc);

                // Credit to the Cash account from PaymentToAccountMap. It balances the
                // foreign-currencies debit above.
                LedgerGeneral colCredit_CashAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = PaymentToAccountMap[enPaymentMode.Cash].AccountIdPK,
                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = foreignCurrToFeed.ExchangedAmount,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.ResturantOrder,
                    LedgerGeneralSourceSourceIdFK = _RestuOrder.RestuOrderIdPK,
                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                    CreatedBy = _RestuOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colCredit_CashAcc);

                // Stock row for the received foreign currency. Its units are SettledAmount and its
                // cost per unit is ExchangeRate. It is attributed to the current session's office
                // and user.
                CurrencyStock stockToFeed = new CurrencyStock()
                {
                    CurrencyStockIdPK = Guid.NewGuid().ToString(),
                    CurrencyISOFK = foreignCurrToFeed.CurrencyISOFK,
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    StockSourceTypeIdFK = (int)enLedgerGeneralSourceType.StockItem,
                    StockSourceIdFK = _RestuOrder.RestuOrderIdPK,
                    CostPerUnit = foreignCurrToFeed.ExchangeRate,
                    CostDiscountPerUnit = 0.0M,
                    CostTaxablePerUnit = 0.0M,
                    CostTaxPerUnit = 0.0M,
                    CostNetPerUnit = foreignCurrToFeed.ExchangeRate,
                    UnitsReceived = foreignCurrToFeed.SettledAmount,
                    UnitsAvailable = foreignCurrToFeed.SettledAmount,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedDate = dtCreated,
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = dtCreated
                };
                _DbEntities.Insert(stockToFeed);

                // Foreign-currency debit to PaidToOrReceiptFromId. It is tied to the stock row
                // through CurrencyStockIdFK.
                LedgerCurrency colFXDebitEntry = new LedgerCurrency()
                {
                    LedgerCurrencyIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = foreignCurrToFeed.PaidToOrReceiptFromId,
                    StartEndOfDayId = _RestuOrder.StartEndOfDayId,
                    CurrencyISOFK = foreignCurrToFeed.CurrencyISOFK,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("SALE_AGINST_FX", "Merchandise sold against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.SettledAmount,
                    Credit = 0.0M,
                    ExchangeRate = foreignCurrToFeed.ExchangeRate,
                    ExchangedAmount = foreignCurrToFeed.ExchangedAmount,
                    LedgerCurrencySourceTypeIdFK = (int)enLedgerGeneralSourceType.ResturantOrder,
                    LedgerCurrencySourceIdFK = _RestuOrder.RestuOrderIdPK,
                    CurrencyStockIdFK = stockToFeed.CurrencyStockIdPK,
                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                    SalesDeskIdFK = _RestuOrder.SalesDeskIdFK,
                    CreatedBy = _RestuOrder.CreatedBy,
                    CreatedDate = dtCreated
                };
                // The last of the six rows queued for this payment.
                _DbEntities.Insert(colFXDebitEntry);
            }
        }

        /// <summary>
        /// Posts the foreign-currency payments of a property reservation with the same six-row
        /// recipe. All rows are stamped PROPERTY_BILL, apart from the CurrencyStock row, which uses
        /// StockItem, and the description is the property-bill text. Unlike the two order
        /// overloads, every row takes its start/end-of-day id from one value chosen before the
        /// posting loop.
        /// </summary>
        public static void CreateForeignCurrencyPropertyReservationLedgerEntries(VMPropertyReservations _PropertyReservation, long nTransactionNumber, DbEntityList _DbEntities)
        {
            // A null reservation, or one with no foreign-currency payments, adds nothing.
            if (_PropertyReservation == null || _PropertyReservation.PaymentInfoFXList == null || _PropertyReservation.PaymentInfoFXList.Count == 0)
                return;

            // Shared creation time for every row of this call.
            DateTime dtCreated = CDT.GetCurrentDateTime();
            // The reservation's own start/end-of-day id is preferred. The loop below only fills it
            // in when it is null, empty or whitespace.
            var sharedSoedId = _PropertyReservation.StartEndOfDayId;

            // This loop fills in the day id for a reservation that has none. When the reservation
            // already has a day id, the condition fails for every payment and nothing changes.
            foreach (VMPaymentInfoFX payment in _PropertyReservation.PaymentInfoFXList)
            {
                // Takes the first payment whose day id is not blank. Payments [blank, "A", "B"] on
                // a reservation with no id give "A". If every payment is blank, the value stays as
                // the reservation had it.
                if (string.IsNullOrWhiteSpace(sharedSoedId) && !string.IsNullOrWhiteSpace(payment.StartEndOfDayId))
                {
                    sharedSoedId = payment.StartEndOfDayId;
                    // Stops at the first match, so later payments cannot replace the chosen id.
                    break;
                }
            }

            // Every row for every payment below uses sharedSoedId, even when a payment carries a
            // different day id of its own.
            foreach (VMPaymentInfoFX foreignCurrToFeed in _PropertyReservation.PaymentInfoFXList)
            {
                // Debit to the foreign-currencies account in local value, under the shared day id.
                LedgerGeneral colDebit_FXAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = POSConstants.ACCOUNT_ForeignCurrencies.AccountIdPK,
                    StartEndOfDayId = sharedSoedId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("PROPERTY_BILL_AGINST_FX", "Property Bill against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.ExchangedAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PROPERTY_BILL,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _PropertyReservation.OfficeIdFK,
                    SalesDeskIdFK = _PropertyReservation.SalesDeskIdFK,
                    CreatedBy = _PropertyReservation.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colDebit_FXAcc);

                // Credit to the reservation's account. The next row debits it by the same amount,
                // so the account nets to zero.
                LedgerGeneral colCredit_FXAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PropertyReservation.AccountIdFK,
                    StartEndOfDayId = sharedSoedId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("PROPERTY_BILL_AGINST_FX", "Property Bill against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = foreignCurrToFeed.ExchangedAmount,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PROPERTY_BILL,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _PropertyReservation.OfficeIdFK,
                    SalesDeskIdFK = _PropertyReservation.SalesDeskIdFK,
                    CreatedBy = _PropertyReservation.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colCredit_FXAcc);

                // Debit that cancels the credit just above on the reservation's account.
                LedgerGeneral colDebit_PartyAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = _PropertyReservation.AccountIdFK,
                    StartEndOfDayId = sharedSoedId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("PROPERTY_BILL_AGINST_FX", "Property Bill against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.ExchangedAmount,
                    Credit = decimal.Zero,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PROPERTY_BILL,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _PropertyReservation.OfficeIdFK,
                    SalesDeskIdFK = _PropertyReservation.SalesDeskIdFK,
                    CreatedBy = _PropertyReservation.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colDebit_PartyAcc);

                // Credit to the Cash-mapped account. It balances the foreign-currencies debit for
                // this payment.
                LedgerGeneral colCredit_CashAcc = new LedgerGeneral()
                {
                    LedgerIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = PaymentToAccountMap[enPaymentMode.Cash].AccountIdPK,
                    StartEndOfDayId = sharedSoedId,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("PROPERTY_BILL_AGINST_FX", "Property Bill against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = decimal.Zero,
                    Credit = foreignCurrToFeed.ExchangedAmount,
                    LedgerGeneralSourceTypeIdFK = (int)enLedgerGeneralSourceType.PROPERTY_BILL,
                    LedgerGeneralSourceSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    OfficeIdFK = _PropertyReservation.OfficeIdFK,
                    SalesDeskIdFK = _PropertyReservation.SalesDeskIdFK,
                    CreatedBy = _PropertyReservation.CreatedBy,
                    CreatedDate = dtCreated
                };
                _DbEntities.Insert(colCredit_CashAcc);

                // Stock row for the foreign notes received. It is keyed to the reservation id, but
                // its source type is StockItem and its office and user come from the current
                // session.
                CurrencyStock stockToFeed = new CurrencyStock()
                {
                    CurrencyStockIdPK = Guid.NewGuid().ToString(),
                    CurrencyISOFK = foreignCurrToFeed.CurrencyISOFK,
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    StockSourceTypeIdFK = (int)enLedgerGeneralSourceType.StockItem,
                    StockSourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    CostPerUnit = foreignCurrToFeed.ExchangeRate,
                    CostDiscountPerUnit = 0.0M,
                    CostTaxablePerUnit = 0.0M,
                    CostTaxPerUnit = 0.0M,
                    CostNetPerUnit = foreignCurrToFeed.ExchangeRate,
                    UnitsReceived = foreignCurrToFeed.SettledAmount,
                    UnitsAvailable = foreignCurrToFeed.SettledAmount,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedDate = dtCreated,
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = dtCreated
                };
                _DbEntities.Insert(stockToFeed);

                // Foreign-currency debit in SettledAmount to the receiving account. It is linked
                // to the stock row just built.
                LedgerCurrency colFXDebitEntry = new LedgerCurrency()
                {
                    LedgerCurrencyIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = foreignCurrToFeed.PaidToOrReceiptFromId,
                    StartEndOfDayId = sharedSoedId,
                    CurrencyISOFK = foreignCurrToFeed.CurrencyISOFK,
                    EntrySequenceNumber = NextEntrySequenceNumber,
                    TransactionNumber = nTransactionNumber,
                    EntryDescription = CLocale.GetTextByName("PROPERTY_BILL_AGINST_FX", "Property Bill against foreign exchange"),
                    PaymentMode = (int)foreignCurrToFeed.PaymentMode,
                    Debit = foreignCurrToFeed.SettledAmount,
                    Credit = 0.0M,
                    ExchangeRate = foreignCurrToFeed.ExchangeRate,
                    ExchangedAmount = foreignCurrToFeed.ExchangedAmount,
                    LedgerCurrencySourceTypeIdFK = (int)enLedgerGeneralSourceType.PROPERTY_BILL,
                    LedgerCurrencySourceIdFK = _PropertyReservation.PropertyReservationIdPK,
                    CurrencyStockIdFK = stockToFeed.CurrencyStockIdPK,
                    OfficeIdFK = _PropertyReservation.OfficeIdFK,
                    SalesDeskIdFK = _PropertyReservation.SalesDeskIdFK,
                    CreatedBy = _PropertyReservation.CreatedBy,
                    CreatedDate = dtCreated
                };
                // Queues the final row for this payment. The next payment, if any, starts a new
                // set of six rows.
                _DbEntities.Insert(colFXDebitEntry);
            }
        }
    }
}
