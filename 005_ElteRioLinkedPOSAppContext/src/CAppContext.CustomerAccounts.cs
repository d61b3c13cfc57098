/*
 * Creates expense ledger accounts, lists customer accounts and adds or updates them, all through
 * m_DbContext for the current request. CreateNewLedgerAccount scans existing expense codes to pick
 * the next one, draws a number from a counter, saves the account and refreshes the expense-type
 * cache. The GetCustomerList overloads append a receivables AccountCode filter to the caller's
 * filters before querying, and two of them copy the rows into VMAccounts. SaveUpdateCustomer
 * checks its input, then queues account and audit rows in one DbEntityList and commits them with a
 * single SaveUpdateTransaction call, updating CAccountingManager.AccountNamesMap only after that
 * succeeds.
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

#endregion

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext: CDisposable, ILinkedPOS, IElteRio
    {
        #region Public methods

        #region Ledger Account methods

        /// <summary>
        /// Only the Expense type does any work; any other type returns Success with nothing saved.
        /// Otherwise the result is the return code of the account query or of the save.
        /// </summary>
        public enReturnCode CreateNewLedgerAccount(string _AccountTitle, enLedgerAccountType _LedgerAccountType)
        {
            enReturnCode retValue = enReturnCode.Success;
            if (_LedgerAccountType == enLedgerAccountType.Expense) {
                List<Accounts> expenseAccounts = new List<Accounts>();
                // If this query fails, its code is returned as is and no account is created.
                retValue = m_DbContext.GetAccountsList("5000.1000.2000.", ref expenseAccounts);
                if (retValue == enReturnCode.Success) {
                    // Starting at 9 means the first new code is 10: no existing accounts gives 9,
                    // then 10 after the increment. Existing suffixes 12 and 15 give 16.
                    int maxExpenseCode = 9;
                    if (expenseAccounts?.Count > 0) {
                        int currentCode = 0;
                        foreach (Accounts expenseAccount in expenseAccounts) {
                            // The prefix is stripped and the remainder parsed; 9 is passed as the
                            // second argument, the same value the maximum starts from.
                            currentCode = CTypeHelper.ToInt32(expenseAccount.AccountCode.Replace("5000.1000.2000.", ""), 9).Value;
                            if (currentCode > maxExpenseCode) {
                                maxExpenseCode = currentCode;
                            }
                        }
                    }
                    // The new code is one above the highest code found.
                    maxExpenseCode++;

                    int currentCounter = 0;
                    // Counter 50 supplies both numbers below. A counter of 7 gives
                    // RegistrationNumber 5007 and AccountNumber "E00000007".
                    m_DbContext.GetNextCounter(50, ref currentCounter);
                    // AccountIdPK pads the code to four digits but AccountCode does not. Code 16
                    // gives id "50000000.1000.2000.0016.000000000000" and code
                    // "5000.1000.2000.16", which is the form the next call will scan.
                    Accounts newExpenseAccount = new Accounts {
                        AccountIdPK = string.Format("50000000.1000.2000.{0}.000000000000", maxExpenseCode.ToString().PadLeft(4, '0')),
                        AccountTypeIdFK = 0,
                        RegistrationNumber = CTypeHelper.ToInt32(string.Format("500{0}", currentCounter), currentCounter).Value,
                        AccountNumber = string.Format("E{0}", currentCounter.ToString().PadLeft(8, '0')),
                        AccountCode = string.Format("5000.1000.2000.{0}", maxExpenseCode.ToString()),
                        AccountName = _AccountTitle,
                        SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Other_Expenses.SubHeadIdPK,
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        CountryISOFK = ((CProfile)CLicenseInfo.INSTANCE).CountryISO,
                        AccountStatusIdFK = 1,
                        GenderIdFK = 2,
                        IdentityTypeIdFK = 0,
                        OpeningCR = 0.0M,
                        OpeningDR = 0.0M,
                        Comments = _AccountTitle,
                        BadgeIdFK = 0,
                        EffectsBalanceSheet = 1,
                        Visible = 1,
                        Editable = 1,
                        CreatedDate = CUtility.GetCurrentDateTime(),
                        CreatedBy = CurrentUser.UserId,
                        ModifiedDate = CUtility.GetCurrentDateTime(),
                        ModifiedBy = CurrentUser.UserId,
                        RowVersion = 1
                    };
                    // The expense-type cache is refreshed only when the save succeeds, so a failed
                    // save leaves the cache as it was.
                    retValue = m_DbContext.SaveUpdate(newExpenseAccount, enEntityState.Added);
                    if (retValue == enReturnCode.Success) {
                        // Refeshing lookup data
                        CAppCache.INSTANCE.RefreshExpenseTypesCache(m_RequestContext.LanguageISO2);
                    }
                }
            }
            return retValue;
        }

        #endregion Ledger Account methods

        #region Customer methods

        /// <summary>
        /// Returns InvalidOfficeCounded for an empty office list; a null list throws. Only the
        /// list's count is checked, and the query is scoped by m_RequestContext rather than by
        /// these offices.
        /// </summary>
        public enReturnCode GetCustomerList(List<int> _OfficesList, ref DataTable _DataTableAccounts, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1) {
                return enReturnCode.InvalidOfficeCounded;
            }

            // With no filters a new local list is used. Otherwise the receivables filter is
            // appended to the caller's own list, so reusing one list across calls accumulates
            // repeated AccountCode filters.
            if (_FilterList == null) {
                _FilterList = new List<CDFilter>();
            }
            _FilterList.Add(new CDFilter() { FieldName="AccountCode", ContentType=enContentType.Varchar, CLRDataType= typeof(string).ToString(), Operator="Contains", Values= new List<object>() { "1000.1000.2000.1000."} });
            return m_DbContext.GetAccountsList(m_RequestContext, ref _DataTableAccounts, _FilterList, includeImages);
        }

        /// <summary>
        /// Same checks and filter as the DataTable overload, but each Accounts row is copied into a
        /// VMAccounts with Photograph also set as DefaultImage.
        /// </summary>
        public enReturnCode GetCustomerList(List<int> _OfficesList, ref List<VMAccounts> _AccountsList, List<CDFilter> _FilterList, bool includeImages)
        {
            enReturnCode retValue = enReturnCode.Success;
            List<Accounts> _DataTableAccounts = null;
            if (_OfficesList.Count < 1) {
                return retValue = enReturnCode.InvalidOfficeCounded;
            }

            if (_FilterList == null) {
                _FilterList = new List<CDFilter>();
            }
            _FilterList.Add(new CDFilter() { FieldName = "AccountCode", ContentType = enContentType.Varchar, CLRDataType = typeof(string).ToString(), Operator = "Contains", Values = new List<object>() { "1000.1000.2000.1000." } });
            retValue = m_DbContext.GetAccountsList(m_RequestContext, ref _DataTableAccounts, _FilterList, includeImages);
            // _AccountsList is replaced after the query, so a failed query yields an empty list.
            // The early office-count return leaves the caller's list untouched.
            _AccountsList = new List<VMAccounts>();
            if (retValue == enReturnCode.Success) {
                VMAccounts _accountObj = null;
                foreach (Accounts _account in _DataTableAccounts) {
                    _accountObj = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _account);
                    _accountObj.DefaultImage = _accountObj.Photograph;
                    _AccountsList.Add(_accountObj);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Paged form of the list overload. _PageNumber, _RecordsPerPage and totalPages go straight
        /// to GetAccountsList, which sets totalPages; mapping and empty-list behaviour match the
        /// unpaged version.
        /// </summary>
        public enReturnCode GetCustomerList(List<int> _OfficesList, ref List<VMAccounts> _AccountsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retValue = enReturnCode.Success;

            List<Accounts> _DataTableAccounts = null;
            if (_OfficesList.Count < 1) {
                return retValue = enReturnCode.InvalidOfficeCounded;
            }

            if (_FilterList == null) {
                _FilterList = new List<CDFilter>();
            }
            _FilterList.Add(new CDFilter() { FieldName = "AccountCode", ContentType = enContentType.Varchar, CLRDataType = typeof(string).ToString(), Operator = "Contains", Values = new List<object>() { "1000.1000.2000.1000." } });
            retValue = m_DbContext.GetAccountsList(m_RequestContext, ref _DataTableAccounts, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            _AccountsList = new List<VMAccounts>();
            if (retValue == enReturnCode.Success) {
                VMAccounts _accountObj = null;
                foreach (Accounts _account in _DataTableAccounts) {
                    _accountObj = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _account);
                    _accountObj.DefaultImage = _accountObj.Photograph;
                    _AccountsList.Add(_accountObj);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Checks run in this order, and the first failure is returned: office count, account
        /// number, account name, at least one of mobile or email, then email format.
        /// </summary>
        public enReturnCode SaveUpdateCustomer(VMAccounts _CustomerAccount, List<int> _Offices, bool _AllowDuplicateEmail)
        {
            enReturnCode retValue = enReturnCode.Success;
            if (_Offices.Count <= 0) {
                return retValue = enReturnCode.InvalidOfficeCounded;
            }

            if (CCheck.IsNullOrWhiteSpace(_CustomerAccount.AccountNumber)) {
                return retValue = enReturnCode.InvalidAccountNumber;
            }

            if (CCheck.IsNullOrWhiteSpace(_CustomerAccount.AccountName)) {
                return retValue = enReturnCode.InvalidAccountName;
            }

            if (CCheck.IsNullOrWhiteSpace(_CustomerAccount.Mobile) && CCheck.IsNullOrWhiteSpace(_CustomerAccount.Email)) {
                return retValue = enReturnCode.IdentificationRequired;
            }

            if (!CCheck.IsNullOrWhiteSpace(_CustomerAccount.Email)) {
                try {
                    // The MailAddress constructor throws on a malformed address. Any exception
                    // maps to InvalidEmailAddress, and the instance is discarded.
                    var email = new System.Net.Mail.MailAddress(_CustomerAccount.Email);
                } catch {
                    return retValue = enReturnCode.InvalidEmailAddress;
                }
            }

            // One timestamp is shared by every row created or modified in this call.
            DateTime now = CDT.GetCurrentDateTime();

            // Every account and audit row queued here is committed together by
            // SaveUpdateTransaction, so a failing row means none are applied.
            DbEntityList txEntities = new DbEntityList();

            if (_CustomerAccount.Action == enAction.Add) {
                Accounts _account = new Accounts { Email = _CustomerAccount.Email, AccountNumber= _CustomerAccount.AccountNumber, SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Receivables.SubHeadIdPK };
                // A duplicate email among receivable accounts is rejected unless
                // _AllowDuplicateEmail is set, and it is only queried when an email is given. A
                // duplicate account number is rejected always.
                if (!string.IsNullOrWhiteSpace(_CustomerAccount.Email) && m_DbContext.Exists(_account, enLogicalOperators.AND, "Email", "SubHeadIdFK") && !_AllowDuplicateEmail) {
                    return retValue = enReturnCode.EmailAddressAlreadyExsits;
                }

                if (m_DbContext.Exists(_account, enLogicalOperators.AND, "AccountNumber", "SubHeadIdFK")) {
                    return retValue = enReturnCode.AccountNumberAlreadyExists;
                }

                // One account row is queued per office. AccountIdPK is generated only while empty,
                // so after the first pass every office row shares the same id.
                foreach (int officeId in _Offices) {
                    if(string.IsNullOrWhiteSpace(_CustomerAccount.AccountIdPK)) {
                        _CustomerAccount.AccountIdPK = Guid.NewGuid().ToString();
                    }
                    int _maxCounter = 0;
                    m_DbContext.GetNextCounter(2, ref _maxCounter);
                    // Counter 2 is drawn once per office. A counter of 41 gives RegistrationNumber
                    // 10941 and AccountCode "1000.1000.2000.1000.000000010941". These values are
                    // written onto the caller's view model, which ends up holding the last
                    // office's values.
                    _CustomerAccount.RegistrationNumber = CTypeHelper.ToInt32(string.Format("109{0}", _maxCounter), _maxCounter).Value;
                    _CustomerAccount.AccountCode = $"1000.1000.2000.1000.{_CustomerAccount.RegistrationNumber.ToString().PadLeft(12, '0')}";
                    _CustomerAccount.SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Receivables.SubHeadIdPK;

                    _CustomerAccount.CreatedDate = now;
                    _CustomerAccount.CreatedBy = CurrentUser.UserId;
                    _CustomerAccount.ModifiedDate = now;
                    _CustomerAccount.ModifiedBy = CurrentUser.UserId;

                    _CustomerAccount.OfficeIdFK = officeId;

                    // The copy is taken after this office's values are set, so each queued row
                    // keeps its own office, registration number and code.
                    Accounts _tmpAccount = CValueIjector.InjectFrom<Accounts>(new Accounts(), _CustomerAccount);
                    // IdentityExpiry is forced to ten years from today, whatever the view model
                    // held.
                    _tmpAccount.IdentityExpiry= DateTime.Today.AddYears(10);
                    txEntities.Add(_tmpAccount, _CustomerAccount.Action);

                    // The audit row records CurrentUser.CurrentOffice, not the loop's officeId.
                    txEntities.Add(new AuditHistory {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        SalesDeskIdFK = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "CUSTOMER_ADDED",
                        Description = $"{_CustomerAccount.AccountNumber}, {_CustomerAccount.AccountName}"
                    }, enAction.Add);
                }
            } else if (_CustomerAccount.Action == enAction.Update) {
                Accounts _account = null;
                // The stored row is loaded and edited in place; if none is found,
                // InvalidCustomerAccountId is returned before anything is queued.
                m_DbContext.GetAccountById(m_RequestContext, _CustomerAccount.AccountIdPK, false, ref _account);
                if (_account == null) {
                    return retValue = enReturnCode.InvalidCustomerAccountId;
                }

                Accounts _existingAccount = new Accounts { AccountIdPK = _CustomerAccount.AccountIdPK, Email = _CustomerAccount.Email, AccountNumber = _CustomerAccount.AccountNumber, SubHeadIdFK = POSConstants.ACCOUNT_SUB_HEAD_Receivables.SubHeadIdPK };
                // Unlike the add branch, these checks also pass AccountIdPK as a second field
                // list, so the record's own id takes part in the duplicate query.
                if (!string.IsNullOrWhiteSpace(_existingAccount.Email) && m_DbContext.Exists(_existingAccount, enLogicalOperators.AND, new string[] { "Email", "SubHeadIdFK" }, new string[] { "AccountIdPK" }) && !_AllowDuplicateEmail) {
                    return retValue = enReturnCode.EmailAddressAlreadyExsits;
                }

                if (m_DbContext.Exists(_existingAccount, enLogicalOperators.AND, new string[] { "AccountNumber", "SubHeadIdFK" }, new string[] { "AccountIdPK" })) {
                    return retValue = enReturnCode.AccountNumberAlreadyExists;
                }

                // Only the fields below are copied. AccountNumber, AccountCode,
                // RegistrationNumber, OfficeIdFK, SubHeadIdFK and the creation fields keep their
                // stored values, although AccountNumber was used in the duplicate check.
                _account.AccountName = _CustomerAccount.AccountName;
                _account.GenderIdFK = _CustomerAccount.GenderIdFK;
                _account.IdentityTypeIdFK = _CustomerAccount.IdentityTypeIdFK;
                _account.IdentityNumber = _CustomerAccount.IdentityNumber;
                _account.IdentityExpiry = DateTime.Today.AddYears(10);
                _account.Phone = _CustomerAccount.Phone;
                _account.Mobile = _CustomerAccount.Mobile;
                _account.Email = _CustomerAccount.Email;
                _account.PostalAddress = _CustomerAccount.PostalAddress;
                _account.City = _CustomerAccount.City;
                _account.StateOrProvince = _CustomerAccount.StateOrProvince;
                _account.CountryISOFK = _CustomerAccount.CountryISOFK;
                _account.ZipCode = _CustomerAccount.ZipCode;
                _account.BadgeIdFK = _CustomerAccount.BadgeIdFK;
                _account.LangauageISO = _CustomerAccount.LangauageISO;
                _account.Comments = _CustomerAccount.Comments;
                _account.BusinessName = _CustomerAccount.BusinessName;
                _account.TINNumber = _CustomerAccount.TINNumber;
                _account.SaleTaxNumber = _CustomerAccount.SaleTaxNumber;
                _account.Photograph = _CustomerAccount.Photograph;
                _account.CreditLimit = _CustomerAccount.CreditLimit;
                _account.AccountStatusIdFK = _CustomerAccount.AccountStatusIdFK;

                _account.ModifiedBy = CurrentUser.UserId;
                _account.ModifiedDate = now;
                txEntities.Update(_account);
                // The audit description uses the stored account number and the new name.
                txEntities.Add(new AuditHistory {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    SalesDeskIdFK = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "CUSTOMER_MODIFIED",
                    Description = $"{_account.AccountNumber}, {_account.AccountName}"
                }, enAction.Add);
            }


            // retValue is always Success here because every failure returned earlier. For an
            // Action other than Add or Update, an empty entity list is passed to the transaction.
            if (retValue == enReturnCode.Success) {
                retValue = m_DbContext.SaveUpdateTransaction(txEntities);
                if(retValue == enReturnCode.Success) {
                    // The name map is keyed by AccountIdPK and changed only after the commit
                    // succeeds. An add across several offices writes one entry because all rows
                    // share that id.
                    CAccountingManager.AccountNamesMap[_CustomerAccount.AccountIdPK] = _CustomerAccount.AccountName;
                }
            }
            return retValue;
        }

        #endregion Customer methods

        #endregion Public methods
    }
}
