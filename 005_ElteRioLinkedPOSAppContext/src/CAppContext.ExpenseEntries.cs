/*
 * Adds account, delivery-address, expense and bank operations to CAppContext, each a thin layer
 * between callers using view-model types and m_DbContext using entity types. Read methods call
 * m_DbContext, then on Success turn each returned entity into its view model through
 * CValueIjector.InjectFrom, handing results back through ref parameters while the enReturnCode
 * reports the outcome. Write methods go the other way: they stamp or validate the input, convert
 * view models to entities, queue inserts and updates in a DbEntityList, and commit that list with
 * one SaveUpdateTransaction call. Expense writes add an AuditHistory row to the same list, so
 * ledger rows and their audit record go through the same commit.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        /// <summary>
        /// Returns one page of accounts restricted to the CUSTOMER account type. _OfficesList must
        /// be non-null, and an empty list returns InvalidOffice before any query; the offices
        /// themselves are not passed on, since the query uses m_RequestContext.
        /// </summary>
        public enReturnCode GetOnlineSupplierList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode l_Return = enReturnCode.Success;
            if (_OfficesList.Count < 1)
                return l_Return = enReturnCode.InvalidOffice;

            List<Accounts> l_VMAccountsList = null;

            if (_FilterList == null)
                _FilterList = new List<CDFilter>();


            // When the caller supplies a list, this filter is appended to that same list object,
            // so the caller sees it afterwards, and reusing one list across calls adds one more
            // such filter each time.
            CDFilter l_Filter = new CDFilter()
            {
                FieldName = "AccountTypeIdFK",
                ContentType = enContentType.DEFAULTS,
                CLRDataType = typeof(int).ToString(),
                Operator = "In"
            };
            // The enum is cast to long before ToString, so the filter carries the numeric value
            // rather than the member name.
            l_Filter.Values.Add(((long)enAccountType.CUSTOMER).ToString());
            _FilterList.Add(l_Filter);

            l_Return = m_DbContext.GetAccountsList(m_RequestContext, ref l_VMAccountsList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            // Replaced before the result is checked, so on any failure the caller gets an empty
            // list instead of its old contents.
            _VMAccBasic = new List<VMAccounts>();
            if (l_Return == enReturnCode.Success)
            {
                foreach (Accounts l_Accounts in l_VMAccountsList)
                    _VMAccBasic.Add(CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), l_Accounts));
            }
            return l_Return;
        }

        /// <summary>
        /// Unpaged variant returning rows as a DataTable straight from m_DbContext, with no
        /// view-model mapping; the filter admits both OFFLINESUPPLIER and CUSTOMER types.
        /// </summary>
        public enReturnCode GetSupplierList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1)
                return enReturnCode.InvalidOffice;

            if (_FilterList == null)
                _FilterList = new List<CDFilter>();


            CDFilter l_Filter = new CDFilter()
            {
                FieldName = "AccountTypeIdFK",
                ContentType = enContentType.DEFAULTS,
                CLRDataType = typeof(int).ToString(),
                Operator = "In"
            };
            // Two values under the In operator select accounts of either type.
            l_Filter.Values.Add(((long)enAccountType.OFFLINESUPPLIER).ToString());
            l_Filter.Values.Add(((long)enAccountType.CUSTOMER).ToString());
            _FilterList.Add(l_Filter);

            return m_DbContext.GetAccountsList(m_RequestContext, ref _DataTable, _FilterList, includeImages);
        }

        /// <summary>
        /// Paged variant with the same two-type filter as the DataTable overload, returning
        /// VMAccounts plus totalPages from the database call.
        /// </summary>
        public enReturnCode GetSupplierList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode l_Return = enReturnCode.Success;
            if (_OfficesList.Count < 1)
                return l_Return = enReturnCode.InvalidOffice;

            List<Accounts> l_VMAccountsList = null;

            if (_FilterList == null)
                _FilterList = new List<CDFilter>();


            CDFilter l_Filter = new CDFilter()
            {
                FieldName = "AccountTypeIdFK",
                ContentType = enContentType.DEFAULTS,
                CLRDataType = typeof(int).ToString(),
                Operator = "In"
            };
            l_Filter.Values.Add(((long)enAccountType.OFFLINESUPPLIER).ToString());
            l_Filter.Values.Add(((long)enAccountType.CUSTOMER).ToString());
            _FilterList.Add(l_Filter);

            l_Return = m_DbContext.GetAccountsList(m_RequestContext, ref l_VMAccountsList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            _VMAccBasic = new List<VMAccounts>();
            if (l_Return == enReturnCode.Success)
            {
                VMAccounts l_VMAccounts = null;
                foreach (Accounts l_Accounts in l_VMAccountsList)
                {
                    l_VMAccounts = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), l_Accounts);
                    // After mapping, DefaultImage is filled from Photograph, so callers can read
                    // the image from either property.
                    l_VMAccounts.DefaultImage = l_VMAccounts.Photograph;
                    _VMAccBasic.Add(l_VMAccounts);
                }
            }
            return l_Return;
        }

        /// <summary>
        /// The output list is always replaced with a fresh one, so on failure or when no rows come
        /// back the caller gets an empty list.
        /// </summary>
        public enReturnCode GetOrderDeliveryAddressesList(string _AccountId, ref List<VMOrderDeliveryAddress> _OrderDeliveryAddressesList)
        {
            enReturnCode l_Return = enReturnCode.Success;

            _OrderDeliveryAddressesList = new List<VMOrderDeliveryAddress>();

            List<OrderDeliveryAddress> l_OrderDeliveryAddressList = null;
            l_Return = m_DbContext.GetOrderDeliveryAddressesList(m_RequestContext, _AccountId, ref l_OrderDeliveryAddressList);

            if (l_Return == enReturnCode.Success)
            {
                // The null-conditional comparison treats a null result the same as an empty one,
                // skipping the loop.
                if (l_OrderDeliveryAddressList?.Count > 0)
                {
                    foreach (OrderDeliveryAddress l_OrderDeliveryAddress in l_OrderDeliveryAddressList)
                    {
                        _OrderDeliveryAddressesList.Add(CValueIjector.InjectFrom<VMOrderDeliveryAddress>(new VMOrderDeliveryAddress(), l_OrderDeliveryAddress));
                    }
                }
            }

            return l_Return;
        }

        /// <summary>
        /// _OrderDeliveryDetails is assigned only when the lookup succeeds and returns a row;
        /// otherwise the caller's value is left as it was, even if the code is Success.
        /// </summary>
        public enReturnCode GetOrderDeliveryDetails(string OrderDeliveryId, string OrderId, ref VMOrderDeliveryDetails _OrderDeliveryDetails)
        {
            OrderDeliveryDetails l_OrderDeliveryDetails = null;
            enReturnCode l_Return = m_DbContext.GetOrderDeliveryDetails(m_RequestContext, OrderDeliveryId, OrderId, ref l_OrderDeliveryDetails);

            if (l_Return == enReturnCode.Success && l_OrderDeliveryDetails != null)
            {
                _OrderDeliveryDetails = CValueIjector.InjectFrom<VMOrderDeliveryDetails>(new VMOrderDeliveryDetails(), l_OrderDeliveryDetails);
            }
            return l_Return;
        }

        /// <summary>
        /// Same pattern as the details lookup: _OrderDeliveryAddress changes only on Success with a
        /// non-null row.
        /// </summary>
        public enReturnCode GetOrderDeliveryAddress(string OrderDeliveryAddressId, ref VMOrderDeliveryAddress _OrderDeliveryAddress)
        {
            OrderDeliveryAddress l_OrderDeliveryAddress = null;
            enReturnCode l_Return = m_DbContext.GetOrderDeliveryAddress(m_RequestContext, OrderDeliveryAddressId, ref l_OrderDeliveryAddress);

            if (l_Return == enReturnCode.Success && l_OrderDeliveryAddress != null)
            {
                _OrderDeliveryAddress = CValueIjector.InjectFrom<VMOrderDeliveryAddress>(new VMOrderDeliveryAddress(), l_OrderDeliveryAddress);
            }
            return l_Return;
        }

        /// <summary>
        /// Writes one delivery address, choosing insert or update from its Action. The modified
        /// stamps are set on the caller's view model before conversion, so they reach the entity
        /// and also remain on the caller's object.
        /// </summary>
        public enReturnCode SaveUpdateOrderDeliveryAddress(VMOrderDeliveryAddress _OrderDeliveryAddress)
        {
            enReturnCode retCode = enReturnCode.Success;
            DateTime now = CDT.GetCurrentDateTime();
            DbEntityList l_DbEntityList = new DbEntityList();
            _OrderDeliveryAddress.ModifiedDate = now;
            _OrderDeliveryAddress.ModifiedBy = CurrentUser.UserId;
            // Only Add sets the creation stamps. With an Action other than Add or Edit nothing is
            // queued, and the empty DbEntityList is still passed to SaveUpdateTransaction.
            if (_OrderDeliveryAddress.Action == enAction.Add)
            {
                _OrderDeliveryAddress.CreatedDate = now;
                _OrderDeliveryAddress.CreatedBy = CurrentUser.UserId;
                l_DbEntityList.Insert(CValueIjector.InjectFrom<OrderDeliveryAddress>(new OrderDeliveryAddress(), _OrderDeliveryAddress));
            }
            else if (_OrderDeliveryAddress.Action == enAction.Edit)
            {
                l_DbEntityList.Update(CValueIjector.InjectFrom<OrderDeliveryAddress>(new OrderDeliveryAddress(), _OrderDeliveryAddress));
            }
            
            if (retCode == enReturnCode.Success)
            {
                retCode = m_DbContext.SaveUpdateTransaction(l_DbEntityList);
            }
                       
            return retCode;
        }

        /// <summary>
        /// Returns one page of expense ledger rows. A fresh CRequestContext built from _OfficesList
        /// and the current language replaces m_RequestContext here, so the offices passed in travel
        /// with the request. _ExpensesList is appended to, not replaced, and must already exist.
        /// </summary>
        public enReturnCode GetExpensesList(List<int> _OfficesList, ref List<VMLedgerGeneral> _ExpensesList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode l_Return = enReturnCode.Success;
            if (_OfficesList.Count < 1)
                return l_Return = enReturnCode.InvalidOffice;

            List<LedgerGeneral> l_ExpensesList = null;

            l_Return = m_DbContext.GetDailyExpensesList(new CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = CurrentLanguage.LanguageISO2
            }, ref l_ExpensesList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (l_Return == enReturnCode.Success && l_ExpensesList != null)
            {
                foreach (LedgerGeneral l_LedgerGeneral in l_ExpensesList)
                    _ExpensesList.Add(CValueIjector.InjectFrom<VMLedgerGeneral>(new VMLedgerGeneral(), l_LedgerGeneral));
            }
            return l_Return;
        }

        /// <summary>
        /// Records a new expense with no source account; the overload below passes one instead.
        /// Each validation returns its failing code before anything is queued or saved.
        /// </summary>
        public enReturnCode SaveUpdateExpense(VMLedgerGeneral _ExpenseEntry)
        {
            enReturnCode retCode = enReturnCode.Success;
            DateTime l_All_Entries_Date_Time = CDT.GetCurrentDateTime();
            int l_LoggedinUserId = CurrentUser.UserId;
            int l_PreferedOfficeForInventoryTransaction = CClientContext.Current.LinkedPOS.CurrentUser.Offices.FirstOrDefault();

            DbEntityList l_DbEntityList = new DbEntityList();

            // The account id is checked against bounds of 36 and 36, matching the 36-character
            // text of a Guid like the ones generated for AuditIdPK.
            if ((retCode = CValidator.ValidateString(_ExpenseEntry.AccountIdFK, 36, 36)) != enReturnCode.Success)
                return retCode;

            // Debit must lie between 0.0001 and 2147483647.999999, so zero and negative amounts
            // are refused.
            if ((retCode = CValidator.ValidateDecimal(_ExpenseEntry.Debit, 0.0001M, 2147483647.999999M)) != enReturnCode.Success)
                return retCode;

            // Ledger rows are queued into l_DbEntityList here, and the audit row joins the same
            // list, so the single SaveUpdateTransaction call below commits them together.
            CAccountingManager.CreateExpenseLedgerEntries(_ExpenseEntry, l_DbEntityList,null);
            if(retCode == enReturnCode.Success)
            {
                // Description example: for a PaymentMode whose enum name is N, Debit 25.5 and a
                // null AccountName, the text is "N = 25.5 (AccountIdFK value)"; if both
                // AccountName and AccountIdFK are null the parentheses are empty.
                l_DbEntityList.Insert(new AuditHistory()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "EXPENSE_ADDED",
                    Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_ExpenseEntry.PaymentMode).ToString(), _ExpenseEntry.Debit, _ExpenseEntry.AccountName ?? _ExpenseEntry.AccountIdFK ?? "")
                });

                retCode = m_DbContext.SaveUpdateTransaction(l_DbEntityList);
            }

            return retCode;
        }

        /// <summary>
        /// Same flow as the one-argument overload, except _FromAccount is handed to
        /// CreateExpenseLedgerEntries instead of null.
        /// </summary>
        public enReturnCode SaveUpdateExpense(VMLedgerGeneral _ExpenseEntry, VMAccounts _FromAccount)
        {
            enReturnCode retCode = enReturnCode.Success;
            DateTime l_All_Entries_Date_Time = CDT.GetCurrentDateTime();
            int l_LoggedinUserId = CurrentUser.UserId;
            int l_PreferedOfficeForInventoryTransaction = CClientContext.Current.LinkedPOS.CurrentUser.Offices.FirstOrDefault();

            DbEntityList l_DbEntityList = new DbEntityList();

            if ((retCode = CValidator.ValidateString(_ExpenseEntry.AccountIdFK, 36, 36)) != enReturnCode.Success)
                return retCode;

            if ((retCode = CValidator.ValidateDecimal(_ExpenseEntry.Debit, 0.0001M, 2147483647.999999M)) != enReturnCode.Success)
                return retCode;

            CAccountingManager.CreateExpenseLedgerEntries(_ExpenseEntry, l_DbEntityList, _FromAccount);
            if (retCode == enReturnCode.Success)
            {
                l_DbEntityList.Insert(new AuditHistory()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "EXPENSE_ADDED",
                    Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_ExpenseEntry.PaymentMode).ToString(), _ExpenseEntry.Debit, _ExpenseEntry.AccountName ?? _ExpenseEntry.AccountIdFK ?? "")
                });

                retCode = m_DbContext.SaveUpdateTransaction(l_DbEntityList);
            }

            return retCode;
        }

        /// <summary>
        /// Reverses an earlier expense: queues the reversing ledger rows, links the wrong entry to
        /// the reversal, adds an audit row, and commits all of it at once. Validation applies to
        /// the reversal entry, not to the wrong one.
        /// </summary>
        public enReturnCode SaveUpdateExpenseReversal(VMLedgerGeneral _ExpenseReversalEntry, VMLedgerGeneral _WrongExpenseEntry)
        {
            enReturnCode retCode = enReturnCode.Success;
            DateTime l_All_Entries_Date_Time = CDT.GetCurrentDateTime();
            int l_LoggedinUserId = CurrentUser.UserId;
            int l_PreferedOfficeForInventoryTransaction = CClientContext.Current.LinkedPOS.CurrentUser.Offices.FirstOrDefault();

            DbEntityList l_DbEntityList = new DbEntityList();

            if ((retCode = CValidator.ValidateString(_ExpenseReversalEntry.AccountIdFK, 36, 36)) != enReturnCode.Success)
                return retCode;

            if ((retCode = CValidator.ValidateDecimal(_ExpenseReversalEntry.Debit, 0.0001M, 2147483647.999999M)) != enReturnCode.Success)
                return retCode;

            CAccountingManager.CreateExpenseReverseLedgerEntries(_ExpenseReversalEntry, _WrongExpenseEntry, l_DbEntityList);

            LedgerGeneral oLedgerGeneral = null;
            // The wrong entry is reloaded from the database by its key instead of being converted
            // from _WrongExpenseEntry, so the update carries the stored row's other values. If
            // this lookup does not return Success, nothing is saved and its code is returned.
            retCode = m_DbContext.GetLedgerGeneralEntry(_WrongExpenseEntry.LedgerIdPK, ref oLedgerGeneral);

            if (retCode == enReturnCode.Success)
            {
                // Read after CreateExpenseReverseLedgerEntries has run, so the link uses whatever
                // LedgerIdPK the reversal entry holds at that point.
                oLedgerGeneral.LedgerGeneralSourceSourceIdFK = _ExpenseReversalEntry.LedgerIdPK;
                l_DbEntityList.Update(oLedgerGeneral);

                // The audit text describes the wrong entry's payment mode, amount and account, not
                // the reversal's.
                l_DbEntityList.Insert(new AuditHistory()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "EXPENSE_REVERSED",
                    Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)_WrongExpenseEntry.PaymentMode).ToString(), _WrongExpenseEntry.Debit, _WrongExpenseEntry.AccountName ?? _WrongExpenseEntry.AccountIdFK ?? "")
                });

                retCode = m_DbContext.SaveUpdateTransaction(l_DbEntityList);
            }

            return retCode;
        }

        /// <summary>
        /// Appends the banks for the current language to _BanksList, which must already exist.
        /// Exceptions raised in the body are caught, logged and reported through the return code.
        /// </summary>
        public enReturnCode GetBanksList(ref List<VMLSTBanks> _BanksList, List<CDFilter> _Filter)
        {
            enReturnCode retCode = enReturnCode.Success;

            try
            {
                List<LSTBanks> l_LSTBanksList = null;
                retCode = m_DbContext.GetBanksList(CurrentLanguage.LanguageISO2, _Filter, ref l_LSTBanksList);

                if (l_LSTBanksList != null && retCode == enReturnCode.Success)
                {
                    foreach (LSTBanks l_LSTBanks in l_LSTBanksList)
                    {
                        _BanksList.Add(CValueIjector.InjectFrom<VMLSTBanks>(new VMLSTBanks(), l_LSTBanks));
                    }
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                retCode = enReturnCode.failedtoAddCategory;
            }

            return retCode;
        }

        /// <summary>
        /// _Bank is set only when the lookup succeeds and returns a row; otherwise it keeps the
        /// caller's value. Exceptions are caught, logged and reported as a return code.
        /// </summary>
        public enReturnCode GetBank(ref VMLSTBanks _Bank, int _BankId)
        {
            enReturnCode retCode = enReturnCode.Success;

            try
            {
                LSTBanks l_LSTBanks = null;
                retCode = m_DbContext.GetBank(CurrentLanguage.LanguageISO2, _BankId, ref l_LSTBanks);

                if (retCode == enReturnCode.Success && l_LSTBanks != null)
                {
                    _Bank = CValueIjector.InjectFrom<VMLSTBanks>(new VMLSTBanks(), l_LSTBanks);
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                retCode = enReturnCode.failedtoUpdateCategory;
            }

            return retCode;
        }
    }
}
