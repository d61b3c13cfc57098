/*
 * Reads and saves register start-of-day and end-of-day records, including their cash and
 * foreign-currency denominations, and reads the ledger, history, disbursement and currency data
 * around them. Every method calls m_DbContext and returns its enReturnCode to the caller. Entities
 * and view models are copied into each other with CValueIjector.InjectFrom. The two Create methods
 * and the disbursement save each build a DbEntityList of queued inserts, updates and deletes. Each
 * list can also hold accounting rows from CAccountingManager and, for the Create methods, an
 * AuditHistory row, and is written by a single SaveUpdateTransaction call.
 */
#region Using Directives

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

#endregion Using Directives

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// Context for the APP
    /// </summary>
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio

    {
        /// <summary>
        /// Get End of day entry
        /// </summary>
        /// <param name="StartEndOfDayId"></param>
        /// <param name="vmEndOfDay"></param>
        /// <returns></returns>
        public enReturnCode GetRegisterEndOfDayEntry(string StartEndOfDayId, ref VMAccountingStartOfDay vmEndOfDay)
        {
            enReturnCode rCode = enReturnCode.OK;
            AccountingStartEndOfDay entry = null;
            List<AccountingStartEndOfDayCash> cashDenominations = null;
            // The database layer fills both the header entry and its cash denomination rows
            // through the ref arguments.
            rCode = m_DbContext.GetRegisterEndOfDayEntry(StartEndOfDayId, ref entry, ref cashDenominations);

            // vmEndOfDay is replaced only when the lookup succeeds and finds an entry; otherwise
            // the object the caller passed in is left as it was.
            if (rCode == enReturnCode.OK && entry != null)
            {
                // InjectFrom copies matching properties from the entity onto a fresh view model,
                // so the result does not share the entity instance.
                vmEndOfDay = CValueIjector.InjectFrom<VMAccountingStartOfDay>(new VMAccountingStartOfDay(), entry);

                // The null-conditional comparison is false both for a null list and for an empty
                // one, so either case skips the loop.
                if (cashDenominations?.Count > 0)
                {
                    foreach (AccountingStartEndOfDayCash cash in cashDenominations)
                    {
                        vmEndOfDay.Denominations.Add(CValueIjector.InjectFrom<VMAccountingStartEndOfDayCash>(new VMAccountingStartEndOfDayCash(), cash));
                    }
                }
            }

            List<AccountingFXStartEndOfDayCash> foreignCurrencyDenominations = null;
            // This second lookup overwrites both entry and rCode, so the code this method returns
            // reflects only the foreign-currency query, not the cash one.
            rCode = m_DbContext.GetRegisterFxEndOfDayEntry(StartEndOfDayId, ref entry, ref foreignCurrencyDenominations);

            // Foreign-currency rows are added to whatever vmEndOfDay holds at this point: the
            // freshly built model when the first lookup found an entry, or the caller's object
            // otherwise.
            if (rCode == enReturnCode.OK && entry != null && foreignCurrencyDenominations?.Count > 0)
            {
                foreach (AccountingFXStartEndOfDayCash cash in foreignCurrencyDenominations)
                {
                    vmEndOfDay.FxDenominations.Add(CValueIjector.InjectFrom<VMAccountingFXStartEndOfDayCash>(new VMAccountingFXStartEndOfDayCash(), cash));
                }
            }


            return rCode;
        }

        /// <summary>
        /// Save Register Start of Day entry
        /// </summary>
        /// <param name="vmStartOfDay"></param>
        /// <returns></returns>
        public enReturnCode CreateRegisterStartOfDayEntry(VMAccountingStartOfDay vmStartOfDay)
        {

            // The header row is built from the start-of-day view model and queued as an insert,
            // because the start of day creates a new record.
            AccountingStartEndOfDay entry = CValueIjector.InjectFrom<AccountingStartEndOfDay>(new AccountingStartEndOfDay(), vmStartOfDay);

            // All rows for this start of day are collected here so that one SaveUpdateTransaction
            // call writes them together.
            DbEntityList entries = new DbEntityList();

            entries.Insert(entry);


            // Creates start of day account entry
            CAccountingManager.CreateStartOfDayEntries(vmStartOfDay, entries);

            // A null Denominations collection is skipped, so the start of day can be saved without
            // cash counts.
            if (vmStartOfDay.Denominations != null)
            {
                foreach (VMAccountingStartEndOfDayCash cash in vmStartOfDay.Denominations)
                {
                    entries.Insert(CValueIjector.InjectFrom<AccountingStartEndOfDayCash>(new AccountingStartEndOfDayCash(), cash));
                }
            }

            // Foreign-currency denominations follow the same rule: null means none are queued.
            if (vmStartOfDay.FxDenominations != null)
            {
                foreach (VMAccountingFXStartEndOfDayCash fxCash in vmStartOfDay.FxDenominations)
                {
                    entries.Insert(CValueIjector.InjectFrom<AccountingFXStartEndOfDayCash>(new AccountingFXStartEndOfDayCash(), fxCash));

                }
            }

            if (entries.Count > 0)
            {
                // The audit row gets a new GUID key and records the office, sales desk and login
                // of the current user. For a localized label of "Cash" and a StartingCash of 500,
                // the description reads "Cash = 500".
                entries.Insert(new AuditHistory
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "START_OF_DAY_COMPLETED",
                    Description = string.Format("{0} = {1}", CLocale.GetTextByName("CASH", "Cash"), vmStartOfDay.StartingCash)
                });
            }

            // Every queued insert, including the accounting rows added by CreateStartOfDayEntries,
            // is passed to the database layer in one call, and its return code is returned.
            return m_DbContext.SaveUpdateTransaction(entries);
        }


        /// <summary>
        /// Save Register End of Day entry
        /// </summary>
        /// <param name="vmEndOfDay"></param>
        /// <returns></returns>
        public enReturnCode CreateRegisterEndOfDayEntry(VMAccountingEndOfDay vmEndOfDay)
        {
            DbEntityList entries = new DbEntityList();

            // The end-of-day data is written onto the same AccountingStartEndOfDay entity type
            // that the start of day inserted, and it is queued as an update rather than an insert.
            AccountingStartEndOfDay entry = CValueIjector.InjectFrom<AccountingStartEndOfDay>(new AccountingStartEndOfDay(), vmEndOfDay);

            entries.Update(entry);


            // Accounting rows for the end of day are appended to the same list, so they are saved
            // in the same call as the header update.
            CAccountingManager.CreateEndOfDayEntries(vmEndOfDay, entries);

            /* Insert Denominations */
            List<AccountingStartEndOfDayCash> cashEntries = null;
            // The existing cash rows for this StartEndOfDayId are loaded so they can be removed;
            // the return code of this call is not checked.
            m_DbContext.GetAccountingStartEndOfDayCashEntries(vmEndOfDay.StartEndOfDayId, ref cashEntries);

            if (cashEntries?.Count > 0)
            {
                foreach (AccountingStartEndOfDayCash cash in cashEntries)
                {

                    // Cash denominations are replaced rather than updated: every stored row is
                    // queued for deletion and the submitted rows are inserted below, so the number
                    // of rows may differ from the start of day.
                    entries.Delete(cash);
                }
            }

            if (vmEndOfDay.Denominations != null)
            {
                foreach (VMAccountingStartEndOfDayCash cash in vmEndOfDay.Denominations)
                {
                    entries.Insert(CValueIjector.InjectFrom<AccountingStartEndOfDayCash>(new AccountingStartEndOfDayCash(), cash));
                }
            }

            if (vmEndOfDay.FxDenominations != null)
            {
                foreach (VMAccountingFXStartEndOfDayCash fxCash in vmEndOfDay.FxDenominations)
                {
                    // Foreign-currency denominations are queued as updates to existing rows,
                    // unlike the cash ones, which are deleted and inserted again.
                    entries.Update(CValueIjector.InjectFrom<AccountingFXStartEndOfDayCash>(new AccountingFXStartEndOfDayCash(), fxCash));

                }
            }

            if (entries.Count > 0)
            {
                // The description is built as "Label=value," pairs with a trailing comma, for
                // example "Cash Difference=0,Net Difference=-5,Cash=700,...,Total=1200,". Each
                // label comes from CLocale, with the English text as the fallback.
                StringBuilder sb = new StringBuilder();

                sb.AppendFormat("{0}={1},", CLocale.GetTextByName("CASH_DIFFERENCE", "Cash Difference"), vmEndOfDay.CashDifference);
                sb.AppendFormat("{0}={1},", CLocale.GetTextByName("NET_DIFFERENCE", "Net Difference"), vmEndOfDay.NetDifference);
                sb.AppendFormat("{0}={1},", CLocale.GetTextByName("CASH", "Cash"), vmEndOfDay.CashTotal);
                sb.AppendFormat("{0}={1},", CLocale.GetTextByName("DEBITCARD", "Debit Card"), vmEndOfDay.DebitCardTotal);
                sb.AppendFormat("{0}={1},", CLocale.GetTextByName("CREDITCARD", "Credit Card"), vmEndOfDay.CreditCardTotal);
                sb.AppendFormat("{0}={1},", CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"), vmEndOfDay.MobileMoneyTotal);
                sb.AppendFormat("{0}={1},", CLocale.GetTextByName("TOTAL", "Total"), vmEndOfDay.CashNonCashTotal);


                entries.Insert(new AuditHistory
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "END_OF_DAY_COMPLETED",
                    Description = sb.ToString()
                });


                // The description string has already been produced by ToString, so clearing the
                // builder does not change the queued audit row.
                sb.Clear();
                sb.Length = 0;
                sb = null;
            }

            // The header update, the accounting rows, the denomination deletes and inserts, and
            // the audit row are all handed over in one call.
            return m_DbContext.SaveUpdateTransaction(entries);
        }

        /// <summary>
        /// Retrieves Debits and Credits for end of day
        /// </summary>
        /// <param name="_StartEndOfDayId"> entry</param>
        /// <param name="_DebitsCredits"></param>
        /// <returns></returns>
        public enReturnCode GetDebitsCreditsForEndOfDay(string _StartEndOfDayId, ref DataTable _DebitsCredits)
        {
            // Cash, debit card, credit card, mobile money, EFT and bank account entries are
            // requested together by passing their six account ids. The DataTable is filled through
            // the ref argument.
            return m_DbContext.GetAccountDebitsCreditsForEndOfDay(
                m_RequestContext,
                new string[] { POSConstants.ACCOUNT_Cash.AccountIdPK,
                                POSConstants.ACCOUNT_Debit_Cards.AccountIdPK,
                                POSConstants.ACCOUNT_Credit_Cards.AccountIdPK,
                                POSConstants.ACCOUNT_Mobile_Money.AccountIdPK,
                                POSConstants.ACCOUNT_EFT.AccountIdPK,
                                POSConstants.ACCOUNT_Bank_Account.AccountIdPK
            },
                _StartEndOfDayId,
                ref _DebitsCredits);
        }

        /// <summary>
        /// Retrises foreign currency Debit Credits for End of Day
        /// </summary>
        /// <param name="_StartEndOfDayId"></param>
        /// <param name="_DebitsCredits"></param>
        /// <returns></returns>
        public enReturnCode GetForeignCurrencyDebitsCreditsForEndOfDay(string _StartEndOfDayId, ref DataTable _DebitsCredits)
        {
            // The foreign-currency variant passes no account list, only the request context and
            // the start/end-of-day id.
            return m_DbContext.GetFxAccountDebitsCreditsForEndOfDay(
                m_RequestContext,
                _StartEndOfDayId,
                ref _DebitsCredits);
        }

        /// <summary>
        /// Get Account Debits Credits for end of day
        /// </summary>
        /// <param name="_AccountId"></param>
        /// <param name="_StartEndOfDayId"></param>
        /// <param name="_CashDebitsCredits"></param>
        /// <returns></returns>
        public enReturnCode GetAccountDebitsCreditsForEndOfDay(string _AccountId, string _StartEndOfDayId, ref DataTable _CashDebitsCredits)
        {
            // Uses the same database method as the multi-account overview, with a one-element
            // array holding the given account.
            return m_DbContext.GetAccountDebitsCreditsForEndOfDay(
               m_RequestContext,
                new string[] {_AccountId},
               _StartEndOfDayId,
               ref _CashDebitsCredits);
        }

        /// <summary>
        /// Get account ledger entries
        /// </summary>
        /// <param name="_AccountId"></param>
        /// <param name="_FromDate"></param>
        /// <param name="_ToDate"></param>
        /// <param name="_DebitsCredits"></param>
        /// <returns></returns>
        public enReturnCode GetAccountDebitsCredits(string _AccountId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DebitsCredits)
        {
            // Filters by account and date range only; unlike the end-of-day queries, no request
            // context or start/end-of-day id is passed.
            return m_DbContext.GetAccountDebitsCredits(_AccountId, _FromDate, _ToDate, ref _DebitsCredits);
        }

        /// <summary>
        /// Get pending End of day entries
        /// </summary>
        /// <param name="_SkipStartEndOfDayId"></param>
        /// <param name="_SalesDeskIdFK"></param>
        /// <param name="_PendingEndOfDayEntry"></param>
        /// <returns></returns>
        public enReturnCode GetPendingEndOfDayEntries(string _SkipStartEndOfDayId, Int32 _SalesDeskIdFK, ref List<VMAccountingEndOfDay> _PendingEndOfDayEntry)
        {
            enReturnCode rCode = enReturnCode.OK;
            // The output list is replaced with an empty one before the query, so the caller gets
            // an empty list rather than stale data when the query fails.
            _PendingEndOfDayEntry = new List<VMAccountingEndOfDay>();

            List<AccountingStartEndOfDay> _accountingEod = null;
            rCode = m_DbContext.GetPendingEndofDayEntries(_SkipStartEndOfDayId, _SalesDeskIdFK, ref _accountingEod);
            if (rCode == enReturnCode.OK)
            {
                // The loop has no null check, so it depends on the database layer returning a list
                // whenever the code is OK.
                foreach (AccountingStartEndOfDay btl in _accountingEod)
                {
                    _PendingEndOfDayEntry.Add(CValueIjector.InjectFrom<VMAccountingEndOfDay>(new VMAccountingEndOfDay(), btl));
                }
            }
            return rCode;
        }

        /// <summary>
        /// Get Pending End Of day entries for today
        /// </summary>
        /// <param name="_StartEndOfDayId"></param>
        /// <param name="_SalesDeskIdFK"></param>
        /// <param name="_PendingEndOfDayEntry"></param>
        /// <returns></returns>
        public enReturnCode GetPendingMatchingEndOfDayEntry(string _StartEndOfDayId, Int32 _SalesDeskIdFK, ref List<VMAccountingEndOfDay> _PendingEndOfDayEntry)
        {
            enReturnCode rCode = enReturnCode.OK;
            // The output list is reset first, as in the other pending-entry lookups, and each row
            // is copied into a VMAccountingEndOfDay.
            _PendingEndOfDayEntry = new List<VMAccountingEndOfDay>();

            List<AccountingStartEndOfDay> _accountingEod = null;
            rCode = m_DbContext.GetPendingMatchingEndofDayEntry(_StartEndOfDayId, _SalesDeskIdFK, ref _accountingEod);
            if (rCode == enReturnCode.OK)
            {
                foreach (AccountingStartEndOfDay btl in _accountingEod)
                {
                    _PendingEndOfDayEntry.Add(CValueIjector.InjectFrom<VMAccountingEndOfDay>(new VMAccountingEndOfDay(), btl));
                }
            }
            return rCode;
        }

        /// <summary>
        /// Get Current User Pending End Of day entries for today
        /// </summary>
        /// <param name="_StartEndOfDayId"></param>
        /// <param name="_UserId"></param>
        /// <param name="_SalesDeskIdFK"></param>
        /// <param name="_PendingEndOfDayEntry"></param>
        /// <returns></returns>
        public enReturnCode GetCurrentUserPendingEndOfDayEntry(string _StartEndOfDayId, Int32 _UserId, Int32 _SalesDeskIdFK, ref List<VMAccountingEndOfDay> _PendingEndOfDayEntry)
        {
            enReturnCode rCode = enReturnCode.OK;
            // This lookup adds the user id to the id and sales desk filters, and otherwise maps
            // results the same way as the two methods above.
            _PendingEndOfDayEntry = new List<VMAccountingEndOfDay>();

            List<AccountingStartEndOfDay> _accountingEod = null;
            rCode = m_DbContext.GetCurrentUserPendingEndofDayEntryOfToday(_StartEndOfDayId, _UserId, _SalesDeskIdFK, ref _accountingEod);
            if (rCode == enReturnCode.OK)
            {
                foreach (AccountingStartEndOfDay btl in _accountingEod)
                {
                    _PendingEndOfDayEntry.Add(CValueIjector.InjectFrom<VMAccountingEndOfDay>(new VMAccountingEndOfDay(), btl));
                }
            }
            return rCode;
        }

        /// <summary>
        /// Get Start and End of Day history
        /// </summary>
        /// <param name="_OfficesList"></param>
        /// <param name="_StartEndOfDayEntries"></param>
        /// <param name="_FilterList"></param>
        /// <param name="_PageNumber"></param>
        /// <param name="_RecordsPerPage"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public enReturnCode GetStartEndOfDayHistory(List<Int32> _OfficesList, ref List<VMAccountingStartEndOfDay> _StartEndOfDayEntries, List<CDFilter> _FilterList,
            int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode rCode = enReturnCode.OK;
            _StartEndOfDayEntries = new List<VMAccountingStartEndOfDay>();

            List<AccountingStartEndOfDay> _btlList = null;
            // Paging is done by the database layer: the page number and page size are passed
            // through, and totalPages is written back through the ref argument.
            rCode = m_DbContext.GetStartEndOfDayHistory(m_RequestContext, ref _btlList, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);

            if (rCode == enReturnCode.OK)
            {
                foreach (AccountingStartEndOfDay _btl in _btlList)
                {
                    _StartEndOfDayEntries.Add(CValueIjector.InjectFrom<VMAccountingStartEndOfDay>(new VMAccountingStartEndOfDay(), _btl));

                }
            }

            return rCode;
        }

        /// <summary>
        /// Get Payment Disbursement History
        /// </summary>
        /// <param name="_OfficesList"></param>
        /// <param name="_UserPaymentDisbusementsList"></param>
        /// <param name="_FilterList"></param>
        /// <param name="_PageNumber"></param>
        /// <param name="_RecordsPerPage"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public enReturnCode GetUserPaymentDisbursements(List<Int32> _OfficesList, ref List<VMUserPaymentDisbursements> _UserPaymentDisbusementsList, List<CDFilter> _FilterList,
            int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode rCode = enReturnCode.OK;
            _UserPaymentDisbusementsList = new List<VMUserPaymentDisbursements>();

            List<UserPaymentDisbursements> _list = null;
            rCode = m_DbContext.GetUserPaymentDisbursements(m_RequestContext, ref _list, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);

            // A null or empty page leaves the output as the empty list created above, while the
            // return code is still passed back.
            if (rCode == enReturnCode.OK && _list?.Count > 0)
            {
                foreach (UserPaymentDisbursements _vmOrder in _list)
                {
                    _UserPaymentDisbusementsList.Add(CValueIjector.InjectFrom<VMUserPaymentDisbursements>(new VMUserPaymentDisbursements(), _vmOrder));

                }
            }

            return rCode;
        }


        /// <summary>
        /// Get a User Disbursement Details
        /// </summary>
        /// <param name="_UserPaymentDisbursementId"></param>
        /// <param name="_PaymentDisbursement"></param>
        /// <returns></returns>
        public enReturnCode GetUserPaymentDisbursement(string _UserPaymentDisbursementId, ref VMUserPaymentDisbursements _PaymentDisbursement)
        {
            enReturnCode rCode = enReturnCode.OK;
            UserPaymentDisbursements _paymentDetails = null;
            // The anonymous object's property name is used as the filter on
            // UserPaymentDisbursementIdPK; when no row matches, _paymentDetails stays null and the
            // output is not touched.
            rCode = m_DbContext.GetFirstOrDefault<UserPaymentDisbursements>(ref _paymentDetails, new { UserPaymentDisbursementIdPK = _UserPaymentDisbursementId });

            if (rCode == enReturnCode.OK && _paymentDetails != null)
            {
                _PaymentDisbursement = CValueIjector.InjectFrom<VMUserPaymentDisbursements>(new VMUserPaymentDisbursements(), _paymentDetails);

                List<UserPaymentDisbursementDetails> _denominations = null;
                // The detail rows are fetched by the same id used as a foreign key. rCode is
                // overwritten, so a failure here is reported even though the header was already
                // mapped.
                rCode = m_DbContext.GetList<UserPaymentDisbursementDetails>(ref _denominations, new { UserPaymentDisbursementIdFK = _UserPaymentDisbursementId });

                if (rCode == enReturnCode.OK && _denominations?.Count > 0)
                {
                    foreach (UserPaymentDisbursementDetails _deno in _denominations)
                    {
                        _PaymentDisbursement.DisbursementDetails.Add(CValueIjector.InjectFrom<VMUserPaymentDisbursementDetails>(new VMUserPaymentDisbursementDetails(), _deno));
                    }
                }
            }

            return rCode;
        }

        /// <summary>
        /// Save ot Update user Payment disbursement
        /// </summary>
        /// <param name="_PaymentDisbursement"></param>
        /// <returns></returns>
        public enReturnCode SaveUpdateUserPaymentDisbursement(VMUserPaymentDisbursements _PaymentDisbursement)
        {
            DbEntityList _entryList = new DbEntityList();

            // The header and every detail row are queued as inserts.
            _entryList.Insert(CValueIjector.InjectFrom<UserPaymentDisbursements>(new UserPaymentDisbursements(), _PaymentDisbursement));

            // foreach throws on a null DisbursementDetails collection, so callers must supply at
            // least an empty one.
            foreach (VMUserPaymentDisbursementDetails _denomination in _PaymentDisbursement.DisbursementDetails)
            {
                _entryList.Insert(CValueIjector.InjectFrom<UserPaymentDisbursementDetails>(new UserPaymentDisbursementDetails(), _denomination));
            }

            // Ledger rows for the disbursement are built from the view model and the current user,
            // and are appended to the same list so they are saved with the disbursement rows.
            CAccountingManager.CreateUserPaymentDisbursementLedgerEntries(_PaymentDisbursement, CurrentUser, _entryList);


            return m_DbContext.SaveUpdateTransaction(_entryList);
        }

        /// <summary>
        /// Get Available Currency List
        /// </summary>
        /// <param name="vmCurrencies"></param>
        /// <returns></returns>
        public enReturnCode GetCurrencyList(ref List<VMLSTCurrency> vmCurrencies, List<CDFilter> _FilterList)
        {
            enReturnCode rCode = enReturnCode.OK;
            vmCurrencies = new List<VMLSTCurrency>();

            List<LSTCurrency> lstCurrency = new List<LSTCurrency>();

            // The database layer fills the list through the ref argument and applies the given
            // filters.
            rCode = m_DbContext.GetCurrencyList(ref lstCurrency, _FilterList);

            // Only a successful, non-empty result is copied into view models; otherwise the caller
            // receives the empty list created above.
            if (rCode == enReturnCode.OK && lstCurrency?.Count > 0)
            {
                foreach (LSTCurrency currency in lstCurrency)
                {
                    vmCurrencies.Add(CValueIjector.InjectFrom<VMLSTCurrency>(new VMLSTCurrency(), currency));
                }
            }

            return rCode;

        }



        /// <summary>
        /// Get in stock Qty of Foreign Currency
        /// </summary>
        /// <param name="_FilterList"></param>
        /// <param name="_LedgerEntries"></param>
        /// <returns></returns>
        public enReturnCode GetForeignCurrencyStock(List<CDFilter> _FilterList, ref DataTable _LedgerEntries)
        {
            // Passes the filters straight through; the stock figures come back in the DataTable
            // filled by ref.
            return m_DbContext.GetForeignCurrencyStock(_FilterList, ref _LedgerEntries);
        }

        public enReturnCode GetForeignCurrencyLedger(List<CDFilter> _FilterList, ref DataTable _LedgerEntries)
        {
            // Same pass-through shape as the stock query, returning foreign-currency ledger rows
            // instead.
            return m_DbContext.GetForeignCurrencyLedger(_FilterList, ref _LedgerEntries);
        }

        /// <summary>
        /// Get list of foreign currencies
        /// </summary>
        /// <returns></returns>
        public enReturnCode GetForeignCurrencies(ref SortedList<int, VMAccountingFX> vmCurrencies)
        {
            enReturnCode rCode = enReturnCode.OK;
            // A SortedList keyed by DisplayOrder returns the currencies in display order. For
            // example, rows with orders 2 and 1 enumerate as 1, then 2.
            vmCurrencies = new SortedList<int, VMAccountingFX>();

            List<AccountingFX> fxTypes = new List<AccountingFX>();
            // A null filter is passed, so the database layer decides which foreign currencies are
            // returned.
            rCode = m_DbContext.GetForeignCurrenciesList(ref fxTypes, null);

            if (rCode == enReturnCode.OK && fxTypes?.Count > 0)
            {
                foreach (AccountingFX fx in fxTypes)
                {
                    // SortedList.Add throws ArgumentException on a duplicate key, so two
                    // currencies that share a DisplayOrder would stop the mapping with an
                    // exception.
                    vmCurrencies.Add(fx.DisplayOrder, CValueIjector.InjectFrom<VMAccountingFX>(new VMAccountingFX(), fx));
                }
            }

            return rCode;

        }

    }
}
