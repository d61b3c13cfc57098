/*
 * Declares ILinkedPOS, the single contract through which the point-of-sale application reaches its
 * back end. It covers settings and start-up, users and permissions, offices, accounts and ledgers,
 * cash days, sales, purchases, stock, discounts and taxes, reports, restaurant and property
 * orders, Shopify data, jobs and alerts. Almost every member returns an enReturnCode as its status
 * and hands data back through ref parameters, so callers test the code and then read the variable
 * they passed in. List queries take CDFilter lists, and many come as one overload filling a typed
 * List and another filling a DataTable, often paged by page number and page size with the page
 * count returned by ref. The interface extends IElteRio and IDisposable, exposes state directly
 * only through three events and five read-only properties, and as an interface enforces no order
 * of calls.
 */
#region Using Directives

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// IElteRio IntegrationKit Interface
    /// </summary>
    public interface ILinkedPOS : IElteRio, IDisposable
    {
        #region Events

        /// <summary>
        /// Interface events need the implementing class to supply add and remove; a handler
        /// attached after the reported work has started only sees notifications raised from then
        /// on, so subscribe before starting it.
        /// </summary>
        event TableBackupProgress OnTableBackupProgress;
        /// <summary>
        /// Each event has its own delegate type, so one handler method can serve several of them
        /// only if its signature fits each delegate.
        /// </summary>
        event DatabaseBackupProgress OnDatabaseBackupProgress;
        /// <summary>
        /// Because the instance keeps a reference to each attached handler's target, subscribers
        /// stay reachable from it until they detach; removing handlers before Dispose avoids tying
        /// a subscriber's lifetime to a lingering instance.
        /// </summary>
        event DatabaseBackupCompleted OnDatabaseBackupCompleted;

        #endregion Events

        #region Properties

        /// <summary>
        /// Read-only through this interface; SetEdition is the only member here that takes an
        /// enEdition, so a caller changes it through that call and reads it back here.
        /// </summary>
        enEdition Edition { get; }

        /// <summary>
        /// Read-only as well; SetClientMode is the only member here taking an enClientMode.
        /// </summary>
        enClientMode ClientMode { get; }

        /// <summary>
        /// Exposed as a VMLSTLanguages value while SetLanguage takes a plain string, so what is
        /// read back here is not the same type as what was passed in.
        /// </summary>
        VMLSTLanguages CurrentLanguage { get; }
        /// <summary>
        /// Read-only; SetAutnenticatedUser takes a VMCurrentUser as its only argument, and the
        /// AuthenticateUser overloads hand one back through their ref parameter.
        /// </summary>
        VMCurrentUser CurrentUser { get; }
        /// <summary>
        /// Callers see the cache only through the IAppCache contract, not its concrete type.
        /// </summary>
        IAppCache Cache { get; }

        #endregion Properties

        #region Initialization

        /// <summary>
        /// Reports only a status, so success or failure must be read from the returned code.
        /// </summary>
        enReturnCode ValidateLinkedPOS();

        /// <summary>
        /// Takes the language as a plain string; the type checks nothing about its length or case,
        /// so an empty or malformed string reaches the implementation as is.
        /// </summary>
        enReturnCode SetLanguage(string _LanguageISO2);

        /// <summary>
        /// SetEdition and SetClientMode take enum values, so unlike SetLanguage the expected inputs
        /// are fixed by the enum, though a cast integer can still carry a value outside the
        /// declared members.
        /// </summary>
        enReturnCode SetEdition(enEdition _Edition);

        enReturnCode SetClientMode(enClientMode _ClientMode);

        /// <summary>
        /// StartCore and StopCore take no arguments and report only a status; nothing in the
        /// interface stops a caller from calling either twice or out of order, so any such check
        /// has to happen in the implementation.
        /// </summary>
        enReturnCode StartCore();

        enReturnCode StopCore();

        /// <summary>
        /// Takes no terminal argument, so whatever it prepares is chosen from state the instance
        /// already holds or can look up.
        /// </summary>
        enReturnCode PrepareSalesTerminal();

        /// <summary>
        /// Returns the first-run answer as the status code rather than a bool and fills _FirstEntry
        /// by ref; as with every ref argument, the caller's variable must be definitely assigned
        /// before the call, even if only to null.
        /// </summary>
        enReturnCode IsFirstRun(ref VMLedgerGeneral _FirstEntry);

        /// <summary>
        /// Options travel in a non-generic Hashtable, so keys and values are typed as object and
        /// the compiler cannot check names or value types; a misspelled key is simply another
        /// entry.
        /// </summary>
        enReturnCode CreateDatabaseBackup(Hashtable _Properties);

        enReturnCode AddAuditEntry(VMAuditEntry _AuditEntry);

        /// <summary>
        /// Takes the selected office as a whole VMOrgOffices object rather than an id.
        /// </summary>
        enReturnCode ConfigureBranchSetup(VMOrgOffices _SelectedOffice);

        /// <summary>
        /// Returns an ILinkedPOS rather than a status code; the result is itself IDisposable, and
        /// the signature does not say whether it is this instance or another one.
        /// </summary>
        ILinkedPOS CreateInstance();

        /// <summary>
        /// Answers existence through enReturnCode rather than bool, so callers compare the result
        /// with an enReturnCode member instead of testing it directly in an if.
        /// </summary>
        enReturnCode IsSettingExists(string _SettingName);

        /// <summary>
        /// The two GetSettings overloads differ by an int office id placed before the ref output;
        /// the setting name is the lookup key in both.
        /// </summary>
        enReturnCode GetSettings(string _SettingName, ref VMSettings _VMSetng);

        enReturnCode GetSettings(string _SettingName, int _OfficeId, ref VMSettings _VMSetng);

        /// <summary>
        /// Takes the whole VMSettings, not a name, so a caller needs such an object in hand, for
        /// example one returned by GetSettings.
        /// </summary>
        enReturnCode DeleteSetting(VMSettings _VMSetng);

        /// <summary>
        /// SaveUpdateSetting has three shapes: one setting alone, one setting with a list of office
        /// ids, and a list of settings with a single shared list of office ids rather than one list
        /// per setting.
        /// </summary>
        enReturnCode SaveUpdateSetting(VMSettings _VMSetng);

        enReturnCode SaveUpdateSetting(VMSettings _VMSetng, List<int> _Offices);

        enReturnCode SaveUpdateSetting(List<VMSettings> _VMSetngList, List<int> _Offices);

        #endregion Initialization

        #region Lookups

        /// <summary>
        /// Fills a Windows Forms AutoCompleteStringCollection, so this contract ties callers and
        /// implementations to System.Windows.Forms; passed by ref, the collection may be filled in
        /// place or replaced.
        /// </summary>
        enReturnCode GetItemsProductsNonStockItemsLookupList(ref AutoCompleteStringCollection _AutoCompleteStringCollection);

        #endregion Lookups

        #region UserRoles Maintenance

        /// <summary>
        /// Filters come after the ref output here, while GetUserDesignationsList takes the filter
        /// list first; argument order differs across this interface, so named arguments help avoid
        /// mix-ups.
        /// </summary>
        enReturnCode GetUserRolesList(ref List<VMUserRoles> _Roles, List<CDFilter> _FilterList);

        enReturnCode GetUserRole(int _RolId, ref VMUserRoles _Role);

        #endregion UserRoles Maintenance

        #region Permissions

        /// <summary>
        /// Takes no user or filter, so the permissions returned do not depend on any argument.
        /// </summary>
        enReturnCode GetPermissions(ref List<VMUserPermissions> _Permissions);

        #endregion Permissions

        #region UserProfile Maintenance

        /// <summary>
        /// Unlike most members it returns no enReturnCode, so any failure has to show up in the int
        /// itself or as an exception.
        /// </summary>
        int GetActiveUsersCount();

        /// <summary>
        /// GetUsersList and GetDeliveryRidersList share the same parameter list, so the compiler
        /// accepts either where the other was meant; only the method name separates them.
        /// </summary>
        enReturnCode GetUsersList(ref List<VMUserProfile> _Users, List<CDFilter> _FilterList);

        enReturnCode GetDeliveryRidersList(ref List<VMUserProfile> _Users, List<CDFilter> _FilterList);

        /// <summary>
        /// GetUserProfile has an int overload and a string overload: the literal 42 picks the int
        /// form, while the string "42" picks the string form.
        /// </summary>
        enReturnCode GetUserProfile(int _ProfileId, ref VMUserProfile _VWUserProfile);

        enReturnCode GetUserProfile(string _SignInId, ref VMUserProfile _VWUserProfile);

        /// <summary>
        /// Three AuthenticateUser overloads take an int profile id, one string named _Email, or two
        /// strings named _SignInId and _Code; all fill a VMCurrentUser by ref, so the variable must
        /// be assigned first.
        /// </summary>
        enReturnCode AuthenticateUser(int _ProfileId, CAuthProperties _AuthProperties, ref VMCurrentUser _User);

        enReturnCode AuthenticateUser(string _Email, CAuthProperties _AuthProperties, ref VMCurrentUser _User);

        enReturnCode AuthenticateUser(string _SignInId, string _Code, CAuthProperties _AuthProperties, ref VMCurrentUser _User);

        /// <summary>
        /// AuthenticateUserByPinCode exists with and without a leading profile id; the pin-only
        /// form has only the pin and the auth properties to work from.
        /// </summary>
        enReturnCode AuthenticateUserByPinCode(string _PinCode, CAuthProperties _AuthProperties, ref VMCurrentUser _User);

        enReturnCode AuthenticateUserByPinCode(int _ProfileId, string _PinCode, CAuthProperties _AuthProperties, ref VMCurrentUser _User);

        enReturnCode AuthenticateUserByMagneticCardInfo(string _CardInfo, CAuthProperties _AuthProperties, ref VMCurrentUser _User);

        /// <summary>
        /// Templates come back in a Dictionary keyed by string; byte arrays are mutable references,
        /// so changing one changes what every other holder of that array sees.
        /// </summary>
        enReturnCode GetUsersFingerPrintTemplates(ref Dictionary<string, byte[]> _FingerPrintTemplates);

        /// <summary>
        /// Three separate ref outputs, a list of ids, a map from int to name and a list of images,
        /// whose types express no pairing between positions; System.Drawing.Image is IDisposable,
        /// so whoever ends up owning the images has to dispose them.
        /// </summary>
        enReturnCode GetUsersFaceImagesTemplates(ref List<int> _UserIdList, ref Dictionary<int, string> _UserNameList, ref List<Image> _UserFaceImagesList);

        /// <summary>
        /// Returns void, so unlike the authentication calls there is no status code to check
        /// afterwards.
        /// </summary>
        void SetAutnenticatedUser(VMCurrentUser _CurrentUser);

        enReturnCode SaveUpdateUserRole(VMUserRoles _UserRole);

        enReturnCode SaveUpdateUser(VMUserProfile _UserProfile);

        /// <summary>
        /// Permission codes arrive as params ushort[], so callers list them inline or pass an
        /// array; each code must fit 0 to 65535, and a call with no codes passes an empty array.
        /// </summary>
        enReturnCode CheckAnyPermissions(params ushort[] _Permissions);

        /// <summary>
        /// This overload puts a VMCurrentUser before the codes; C# picks it when the first argument
        /// is a VMCurrentUser, so CheckAnyPermissions(user, 5, 7) passes that user while
        /// CheckAnyPermissions(5, 7) uses the form without one.
        /// </summary>
        enReturnCode CheckAnyPermissions(VMCurrentUser _User, params ushort[] _Permissions);

        /// <summary>
        /// The Any and All members share the same two shapes, so swapping one for the other
        /// compiles without complaint.
        /// </summary>
        enReturnCode CheckAllPermissions(params ushort[] _Permissions);

        enReturnCode CheckAllPermissions(VMCurrentUser _User, params ushort[] _Permissions);

        /// <summary>
        /// ProtectSensitiveInfo and UnProtectInfo map string to string and return no status, so any
        /// failure has to surface as an exception or in the returned text.
        /// </summary>
        string ProtectSensitiveInfo(string _ProtectableInfo);

        string UnProtectInfo(string _ProtectedInfo);

        /// <summary>
        /// Takes the new password as a plain string next to the sign-in id; nothing in the
        /// signature ties the call to CurrentUser.
        /// </summary>
        enReturnCode UpdateUserPassword(string _SignInId, string _Password);

        /// <summary>
        /// The yes/no answer comes back in a ref bool while the return value carries the status,
        /// unlike IsSettingExists; ref, unlike out, requires _Results to be assigned before the
        /// call.
        /// </summary>
        enReturnCode IsPasswordChangeRequired(ref bool _Results);

        #endregion UserProfile Maintenance

        #region UserDesignations Maintenance

        /// <summary>
        /// Filter list first, ref output second: the reverse of GetUserRolesList and
        /// GetRegionsList.
        /// </summary>
        enReturnCode GetUserDesignationsList(List<CDFilter> _Filter, ref List<VMUserDesignations> _VMUsrDesgnList);

        enReturnCode GetUserDesignation(int _DesignationId, ref VMUserDesignations _VMUsrDesgn);

        enReturnCode SaveUpdateUserDesignation(VMUserDesignations _VMUsrDesgn);

        #endregion UserDesignations Maintenance

        #region Region Maintenance

        enReturnCode GetRegionsList(ref List<VMOrgRegions> _VMOrgRgnList, List<CDFilter> _FilterList);

        /// <summary>
        /// The id parameter is named _OfficeId although the result is a region, so a named-argument
        /// call must write _OfficeId.
        /// </summary>
        enReturnCode GetRegion(int _OfficeId, ref VMOrgRegions _VMOrgRgn);

        enReturnCode SaveUpdateRegion(VMOrgRegions _VMOrgRgn);

        #endregion Region Maintenance

        #region Offices Maintenance

        /// <summary>
        /// Has the same parameters as the List form of GetOfficesList, so the compiler accepts
        /// either where the other was meant.
        /// </summary>
        enReturnCode GetOfficesExceptHeadOfficeList(ref List<VMOrgOffices> _OfficeList, List<CDFilter> _FilterList);

        /// <summary>
        /// GetOfficesList is overloaded on the type of the ref variable: a List&lt;VMOrgOffices&gt;
        /// variable picks this form and a DataTable variable the next.
        /// </summary>
        enReturnCode GetOfficesList(ref List<VMOrgOffices> _OfficeList, List<CDFilter> _FilterList);

        enReturnCode GetOfficesList(ref DataTable _OfficeList, List<CDFilter> _FilterList);

        enReturnCode GetOffice(int _OfficeId, ref VMOrgOffices _VMOrgOffice);

        /// <summary>
        /// _SkipHeadOfficeSyncing defaults to false; C# takes defaults from the type a call is made
        /// through, so a call through ILinkedPOS gets false even if an implementing class declares
        /// a different default.
        /// </summary>
        enReturnCode SaveUpdateOffice(VMOrgOffices _VMOrgOfc, bool _SkipHeadOfficeSyncing = false);

        /// <summary>
        /// Client stations travel as VMOrgOfficeSalesDesks; SaveUpdateClientStation and
        /// SaveUpdateSalesTerminalSettings take that same type, so either compiles where the other
        /// was meant.
        /// </summary>
        enReturnCode GetClientStationsList(ref List<VMOrgOfficeSalesDesks> _VMClStnList, List<CDFilter> _FilterList);

        enReturnCode GetClientStation(int _ClientStationId, ref VMOrgOfficeSalesDesks _VMClStn);

        enReturnCode SaveUpdateClientStation(VMOrgOfficeSalesDesks _VMClStn);

        enReturnCode SaveUpdateSalesTerminalSettings(VMOrgOfficeSalesDesks _Settings);

        /// <summary>
        /// GetNextOrgRegionId and GetNextOrgOfficeId return the number by ref int, so the caller's
        /// variable must be assigned before the call.
        /// </summary>
        enReturnCode GetNextOrgRegionId(ref int _OrgRegionId);

        enReturnCode GetNextOrgOfficeId(ref int _OrgOfficeId);

        #endregion Offices Maintenance

        #region Customers Supppliers & Expenses Maintenance

        enReturnCode GetNextAccountRegistrationNumber(ref int AccountRegistrationNumber);

        /// <summary>
        /// GetAccountsMainHeads is the member here that returns main heads, and GetAccountsSubHeads
        /// takes an int main head id before its ref list.
        /// </summary>
        enReturnCode GetAccountsMainHeads(ref List<VMAccountingMainHead> _AccountingMainHeads);

        enReturnCode GetAccountsSubHeads(int _MainHeadId, ref List<VMAccountingSubHead> _AccountingSubHeads);

        /// <summary>
        /// Four account lookups take a single string key, GetAccount, GetAccountById,
        /// GetLinkedAccount and GetAccountByProfilId, so they cannot be told apart by argument
        /// types; only GetAccountById adds includeImages.
        /// </summary>
        enReturnCode GetAccount(string _AccountId, ref VMAccounts _VMAcc);

        enReturnCode GetAccountById(string _AccountId, bool includeImages, ref VMAccounts _VMAcc);

        enReturnCode GetLinkedAccount(string _AccountId, ref VMAccounts _VMAcc);

        enReturnCode GetAccountByProfilId(string _PrfileId, ref VMAccounts _VMAcc);

        /// <summary>
        /// Returns no id or account, so a caller needing the new ledger account has to look it up
        /// afterwards.
        /// </summary>
        enReturnCode CreateNewLedgerAccount(string _AccountTitle, enLedgerAccountType _LedgerAccountType);

        enReturnCode SaveUpdateOnlineSupplier(VMAccounts _Account, List<int> _Offices);

        /// <summary>
        /// _AllowDuplicateEmail has no default, so every call passes the flag explicitly.
        /// </summary>
        enReturnCode SaveUpdateCustomer(VMAccounts _Account, List<int> _Offices, bool _AllowDuplicateEmail);

        /// <summary>
        /// GetCustomerList comes as a DataTable form, an unpaged List form and a paged List form;
        /// the paged form puts includeImages before totalPages, so positional calls must follow
        /// that order.
        /// </summary>
        enReturnCode GetCustomerList(List<int> _OfficesList, ref DataTable _DataTableAccounts, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetCustomerList(List<int> _OfficesList, ref List<VMAccounts> _AccountsList, List<CDFilter> _FilterList, bool includeImages);

        /// <summary>
        /// In the paged forms totalPages is in and out: as a ref int it must hold a value before
        /// the call, and whatever the implementation writes replaces it.
        /// </summary>
        enReturnCode GetCustomerList(List<int> _OfficesList, ref List<VMAccounts> _AccountsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode SaveUpdateSupplier(VMAccounts _Account, List<int> _Offices);

        enReturnCode GetSupplierList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetSupplierList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// GetOfflineSupplierList and GetOnlineSupplierList share the paged signature of
        /// GetSupplierList, so the three differ only by name.
        /// </summary>
        enReturnCode GetOfflineSupplierList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);
        enReturnCode GetOnlineSupplierList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// Delivery lookups take string ids; GetOrderDeliveryDetails needs a delivery id and then
        /// an order id, both strings, so swapping them still compiles.
        /// </summary>
        enReturnCode GetOrderDeliveryAddressesList(string _AccountId, ref List<VMOrderDeliveryAddress> _OrderDeliveryAddressesList);

        enReturnCode GetOrderDeliveryDetails(string OrderDeliveryId, string OrderId, ref VMOrderDeliveryDetails _OrderDeliveryDetails);

        enReturnCode GetOrderDeliveryAddress(string OrderDeliveryAddressId, ref VMOrderDeliveryAddress _OrderDeliveryAddress);

        enReturnCode SaveUpdateOrderDeliveryAddress(VMOrderDeliveryAddress _OrderDeliveryAddress);

        #endregion Customers Supppliers & Expenses Maintenance

        #region Cash Management

        /// <summary>
        /// Denominations come as a SortedList keyed by int, so entries iterate in ascending key
        /// order and each key appears once; adding a second entry under an existing key with Add
        /// throws ArgumentException.
        /// </summary>
        enReturnCode GetCurrencyDenominations(ref SortedList<int, VMAccountingCurrencyDenomination> vmCurrencyDenominations);

        /// <summary>
        /// Takes the same SortedList shape GetCurrencyDenominations returns, so the object read can
        /// be edited and passed back.
        /// </summary>
        enReturnCode SaveCurrencyDenominations(SortedList<int, VMAccountingCurrencyDenomination> vmCurrencyDenominations);

        /// <summary>
        /// Both register-day lookups fill a VMAccountingStartOfDay by ref, while
        /// CreateRegisterEndOfDayEntry takes a VMAccountingEndOfDay, so reading and creating an
        /// end-of-day entry use different types.
        /// </summary>
        enReturnCode GetRegisterStartOfDayEntry(string StartEndOfDayId, ref VMAccountingStartOfDay vmStartOfDayEntry);

        enReturnCode GetRegisterEndOfDayEntry(string StartEndOfDayId, ref VMAccountingStartOfDay vmEndOfDayEntry);

        enReturnCode CreateRegisterStartOfDayEntry(VMAccountingStartOfDay vmStartOfDay);

        enReturnCode CreateRegisterEndOfDayEntry(VMAccountingEndOfDay vmEndOfDay);

        /// <summary>
        /// The end-of-day queries fill DataTables for a string start/end-of-day id;
        /// GetAccountDebitsCreditsForEndOfDay also takes an account id first, and both ids are
        /// strings, so their order matters.
        /// </summary>
        enReturnCode GetDebitsCreditsForEndOfDay(string _StartEndOfDayId, ref DataTable _DebitsCredits);

        enReturnCode GetForeignCurrencyDebitsCreditsForEndOfDay(string _StartEndOfDayId, ref DataTable _DebitsCredits);

        enReturnCode GetAccountDebitsCreditsForEndOfDay(string _AccountId, string _StartEndOfDayId, ref DataTable _CashDebitsCredits);

        /// <summary>
        /// Nothing in the DateTime types requires _FromDate to fall on or before _ToDate.
        /// </summary>
        enReturnCode GetAccountDebitsCredits(string _AccountId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DebitsCredits);

        /// <summary>
        /// The three pending end-of-day lookups take an id to skip, a matching id, or that id plus
        /// a user id, each with an int sales desk id, and return a list by ref, so more than one
        /// entry can come back.
        /// </summary>
        enReturnCode GetPendingEndOfDayEntries(string _SkipStartEndOfDayId, int _SalesDeskIdFK, ref List<VMAccountingEndOfDay> _PendingEndOfDayEntry);

        enReturnCode GetPendingMatchingEndOfDayEntry(string _StartEndOfDayId, int _SalesDeskIdFK, ref List<VMAccountingEndOfDay> _PendingEndOfDayEntry);

        enReturnCode GetCurrentUserPendingEndOfDayEntry(string _StartEndOfDayId, int _UserId, int _SalesDeskIdFK, ref List<VMAccountingEndOfDay> _PendingEndOfDayEntry);

        enReturnCode GetStartEndOfDayHistory(List<int> _OfficesList, ref List<VMAccountingStartEndOfDay> _StartEndOfDayEntries, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        enReturnCode GetUserPaymentDisbursements(List<int> _OfficesList, ref List<VMUserPaymentDisbursements> _UserPaymentDisbusementsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        enReturnCode GetUserPaymentDisbursement(string _UserPaymentDisbursementId, ref VMUserPaymentDisbursements _PaymentDisbursement);

        enReturnCode SaveUpdateUserPaymentDisbursement(VMUserPaymentDisbursements _PaymentDisbursement);

        /// <summary>
        /// _CreatedByUserId and _SaleDeskId default to -1; a caller supplying only a desk id must
        /// name it, as _SaleDeskId: 3, or the value lands in _CreatedByUserId.
        /// </summary>
        enReturnCode GetAccountingTransactionsList(ref DataTable _LedgerEntries, DateTime _StartDate, DateTime _EndDate, int _CreatedByUserId = -1, int _SaleDeskId = -1);

        #endregion Cash Management

        #region Foreign Currency Exchange

        enReturnCode GetCurrencyList(ref List<VMLSTCurrency> vmCurrencies, List<CDFilter> _FilterList);

        /// <summary>
        /// GetForeignCurrencyStock and GetForeignCurrencyLedger take identical parameters, filters
        /// first and DataTable last, so only the name separates them.
        /// </summary>
        enReturnCode GetForeignCurrencyStock(List<CDFilter> _FilterList, ref DataTable _LedgerEntries);

        enReturnCode GetForeignCurrencyLedger(List<CDFilter> _FilterList, ref DataTable _LedgerEntries);

        /// <summary>
        /// Foreign currencies are read and saved as SortedList&lt;int, VMAccountingFX&gt;, the same
        /// round-trip shape as denominations.
        /// </summary>
        enReturnCode GetForeignCurrencies(ref SortedList<int, VMAccountingFX> vmForeignCurrencies);

        enReturnCode SaveForeignCurrencies(SortedList<int, VMAccountingFX> vmForeignCurrencies);

        /// <summary>
        /// Takes the amount, the rate and the exchanged amount separately, so the types do not tie
        /// them: 100 at a rate of 1.5 is 150, and a caller passing 149 states a different figure
        /// that the signature does not catch.
        /// </summary>
        enReturnCode PostForeignCurrencyWithdrawal(string _StartEndOfDayId, string _CurrencyISO, decimal _Amount, decimal _ExchangeRate, decimal _ExchangedAmount);

        #endregion Foreign Currency Exchange

        #region Payment Types Management

        /// <summary>
        /// GetPaymentTypes fills a SortedList but SaveUpdatePaymentTypes takes a List; to save what
        /// was read, a caller builds a list from the sorted list's Values, which come in ascending
        /// key order.
        /// </summary>
        enReturnCode GetPaymentTypes(ref SortedList<int, VMAccountingPaymentTypes> vmPaymentTypes);

        enReturnCode SaveUpdatePaymentTypes(List<VMAccountingPaymentTypes> vmPaymentTypes);

        #endregion Payment Types Management

        #region Ledger and Customer Statement

        /// <summary>
        /// Finds a ledger entry by a source id string; GetLedgerEntryDetails also fills a
        /// VMLedgerGeneral, but from a ledger entry id, and both keys are strings.
        /// </summary>
        enReturnCode GetLedgerGeneral(string _EntrySourceId, ref VMLedgerGeneral _VMLgrGnrl);

        /// <summary>
        /// Takes an array of account ids, so several accounts go into one call; an empty array is
        /// valid as far as the type goes.
        /// </summary>
        enReturnCode GetLedgerGeneralEntriesList(string[] _AccountId, List<int> _OfficesList, ref List<VMLedgerGeneral> _VMLgrGnrl, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        /// <summary>
        /// The customer, supplier and advance-to-supplier ledger saves all take a VMPaymentInfo
        /// plus an enPaymentReceiptMode, so the mode is stated on every call.
        /// </summary>
        enReturnCode SaveCustomerLedgerEntry(VMPaymentInfo _VMPaymentInfo, enPaymentReceiptMode _PaymentOrReceipt);

        enReturnCode SaveSupplierLedgerEntry(VMPaymentInfo _VMPaymentInfo, enPaymentReceiptMode _PaymentOrReceipt);

        enReturnCode SaveAdvanceToSupplierLedgerEntry(VMPaymentInfo _VMPaymentInfo, enPaymentReceiptMode _PaymentOrReceipt);

        enReturnCode SaveOffsetAdvanceToSupplierLedgerEntry(VMPaymentInfo _VMPaymentInfo, enPaymentReceiptMode _PaymentOrReceipt);

        /// <summary>
        /// Also takes an array of account ids, and the whole statement comes back as one
        /// VMAccountStatement by ref.
        /// </summary>
        enReturnCode GetAccountStatement(string[] _AccountId, ref VMAccountStatement _AccountStatement);

        enReturnCode GetLedgerEntryDetails(string LedgerEntryId, ref VMLedgerGeneral _LedgerEntry);

        enReturnCode SaveUpdateLedgerEntry(VMLedgerGeneral _LedgerEntry);

        /// <summary>
        /// SaveUpdateExpense has a one-argument form and a form adding a VMAccounts; C# picks by
        /// argument count, so passing null as a second argument still selects the two-argument
        /// form.
        /// </summary>
        enReturnCode SaveUpdateExpense(VMLedgerGeneral _ExpenseEntry);

        enReturnCode SaveUpdateExpense(VMLedgerGeneral _ExpenseEntry, VMAccounts _FromAccount);

        /// <summary>
        /// Takes two objects of the same type, the reversal first and the entry being reversed
        /// second, so swapping them compiles.
        /// </summary>
        enReturnCode SaveUpdateExpenseReversal(VMLedgerGeneral _ExpenseReversalEntry, VMLedgerGeneral _WrongExpenseEntry);

        enReturnCode GetExpensesList(List<int> _OfficesList, ref List<VMLedgerGeneral> _ExpensesList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        #endregion

        #region Banks Maintenance

        /// <summary>
        /// Bank, credit card, debit card, mobile money and EFT lookups put the ref result first and
        /// the int id second, the reverse of GetOffice and GetUserRole, so positional calls must
        /// follow each method's own order.
        /// </summary>
        enReturnCode GetBanksList(ref List<VMLSTBanks> _BanksList, List<CDFilter> _Filter);

        enReturnCode GetBank(ref VMLSTBanks _Bank, int _BankId);

        enReturnCode SaveUpdateBank(VMLSTBanks _Bank);

        #endregion Banks Maintenance

        #region Properties And Equipments

        /// <summary>
        /// Purchase and sale of property or equipment take the same VMPropertiesAndEquipment type,
        /// so only the method name decides which one runs.
        /// </summary>
        enReturnCode SavePropertyOrEquipmentPurchase(VMPropertiesAndEquipment _PropertyOrEquipment);

        enReturnCode SavePropertyOrEquipmentSale(VMPropertiesAndEquipment _PropertyOrEquipment);

        enReturnCode GetPropertiesAndEquipmentsList(List<int> _OfficesList, ref List<VMPropertiesAndEquipment> _PropertiesAndEquipmentsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        #endregion Properties And Equipments

        #region Credit Cards Management

        enReturnCode GetCreditCardsList(ref List<VMLSTCreditCards> _CreditCardsList, List<CDFilter> _Filter);

        enReturnCode GetCreditCard(ref VMLSTCreditCards _CreditCard, int _CreditCardId);

        enReturnCode SaveUpdateCreditCard(VMLSTCreditCards _CreditCard);

        enReturnCode GetDebitCardsList(ref List<VMLSTDebitCards> _DebitCardsList, List<CDFilter> _Filter);

        enReturnCode GetDebitCard(ref VMLSTDebitCards _DebitCard, int _DebitCardId);

        enReturnCode SaveUpdateDebitCard(VMLSTDebitCards _DebitCard);

        enReturnCode GetMobileMoneyProvidersList(ref List<VMLSTMobileMoneyProviders> _MobileMoneyOperatorsList, List<CDFilter> _Filter);

        enReturnCode GetMobileMoneyProvider(ref VMLSTMobileMoneyProviders _MobileMoneyProvider, int _MobileMoneyOperatorId);

        enReturnCode SaveUpdateMobileMoneyProvider(VMLSTMobileMoneyProviders _MobileMoneyProvider);

        enReturnCode GetEFTSourcesList(ref List<VMLSTEFTSources> _LSTEFTSourcesList, List<CDFilter> _Filter);

        enReturnCode GetEFTSource(ref VMLSTEFTSources _LSTEFTSource, int _EFTSourceId);

        enReturnCode SaveUpdateEFTSource(VMLSTEFTSources _LSTEFTSource);



        #endregion Credit Cards Management

        #region ItemDepartments and SubDepartments

        enReturnCode GetItemDepartmentsList(ref List<VMItemDepartments> _ItemDepartmentsList, List<CDFilter> _Filter);

        enReturnCode GetItemDepartmentItems(ref List<VMItemDepartmentItem> _RetailDepartmentItemsList, List<CDFilter> _Filter);

        enReturnCode SaveUpdateItemDepartment(VMItemDepartments _ItemDepartment);

        /// <summary>
        /// Department settings travel as a single string; SaveUpdateRestuDepartmentSettings has the
        /// same parameter types, so either call compiles where the other was meant.
        /// </summary>
        enReturnCode SaveUpdateItemDepartmentSettings(int _RestuDepartmentId, string _RestuDepartmentSettings);

        #endregion ItemDepartments and SubDepartments

        #region ItemSections

        enReturnCode GetItemSectionsList(ref List<VMItemSections> _ItemSectionssList, List<CDFilter> _Filter);

        enReturnCode SaveUpdateItemSection(VMItemSections _ItemSection);

        #endregion ItemSections

        #region ItemCategory

        enReturnCode GetItemCategoriesList(ref List<VMItemCategories> _ItemCategoriesList, List<CDFilter> _Filter);

        enReturnCode GetItemCategory(ref VMItemCategories _ItemCategory, int _ItemCatgoryId);

        enReturnCode SaveUpdateItemCategory(VMItemCategories _ItemCategory);

        #endregion ItemCategory

        #region ItemSubCategory

        enReturnCode GetItemDeptSecCatSubCatList(ref List<VMItemDeptSecCatSubCat> _ItemDeptSecCatSubCatList, List<CDFilter> _Filter);

        enReturnCode GetItemSubCategoriesList(ref List<VMItemSubCategories> _ItemSubCategoriesList, List<CDFilter> _Filter);

        /// <summary>
        /// Like GetItemCategory and GetItemBrand, the ref result comes first and the int id second.
        /// </summary>
        enReturnCode GetItemSubCategory(ref VMItemSubCategories _ItemSubCategory, int _ItemSubCatgoryId);

        enReturnCode SaveUpdateItemSubCategory(VMItemSubCategories _ItemSubCategory);

        #endregion ItemSubCategory

        #region ItemBrand

        enReturnCode GetItemBrandsList(ref List<VMItemBrands> _ItemBrandList, List<CDFilter> _Filter);

        enReturnCode GetItemBrand(ref VMItemBrands _ItemBrand, int _ItemBrandId);

        enReturnCode SaveUpdateItemBrand(VMItemBrands _ItemBrand);

        #endregion ItemBrand

        #region ItemManufacturers

        enReturnCode GetItemManufacturersList(ref List<VMItemManufacturers> _ItemManufacturersList, List<CDFilter> _Filter);

        enReturnCode GetItemManufacturer(ref VMItemManufacturers _ItemManufacturer, int _ItemManufacturerId);

        enReturnCode SaveUpdateItemManufacturer(VMItemManufacturers _ItemManufacturer);

        #endregion ItemManufacturers

        #region Property Units, Real State Properties

        /// <summary>
        /// Property unit types use the ref-first, id-second order; the amenities, services,
        /// frequencies and properties lists below take no filter argument at all.
        /// </summary>
        enReturnCode GetPropertyUnitTypesList(ref List<VMLSTPropertyUnitTypes> _PropertyUnitTypesList, List<CDFilter> _Filter);

        enReturnCode GetPropertyUnitType(ref VMLSTPropertyUnitTypes _PropertyUnitType, int _PropertyUnitTypeId);

        enReturnCode SaveUpdatePropertyUnitType(VMLSTPropertyUnitTypes _PropertyUnitType);

        enReturnCode GetPropertyAmenitiesList(ref List<VMLSTPropertyAmenities> _PropertyAmenitiesList);

        enReturnCode SaveUpdatePropertyAmenity(VMLSTPropertyAmenities _PropertyAmenity);

        enReturnCode GetPropertyServicesList(ref List<VMLSTPropertyServices> _PropertyServicesList);

        enReturnCode SaveUpdatePropertyService(VMLSTPropertyServices _PropertyService);

        enReturnCode GetPropertyServiceFrequenciesList(ref List<VMLSTPropertyServiceFrequencies> _PropertyServiceFrequenciesList);

        enReturnCode GetPropertiesList(ref List<VMLSTProperties> _PropertiesList);

        enReturnCode SaveUpdateProperty(VMLSTProperties _Property);

        /// <summary>
        /// Values are found by a property name string, with the filters last.
        /// </summary>
        enReturnCode GetPropertyValuesList(string _PropertyName, ref List<VMLSTPropertyValues> _PropertyValuesList, List<CDFilter> _Filters);

        enReturnCode SaveUpdatePropertyValue(VMLSTPropertyValues _PropertyValue);

        #endregion Property Units, Real State Properties

        #region Identity Types Management

        enReturnCode GetIdentityTypesList(ref List<VMLSTIdentityTypes> _IdentityTypesList, List<CDFilter> _Filter);

        enReturnCode GetIdentityType(ref VMLSTIdentityTypes _IdentityType, int _IdentityTypeId);

        enReturnCode SaveUpdateIdentityType(VMLSTIdentityTypes _IdentityType);

        #endregion Identity Types Management

        #region Order On Hold

        /// <summary>
        /// GetSaleOrderOnHoldList is overloaded on the ref type, List&lt;VMSaleOrderOnHold&gt; or
        /// DataTable; the list form names its first parameter _OfficId and the DataTable form
        /// _OfficeId, which matters only for named arguments.
        /// </summary>
        enReturnCode GetSaleOrderOnHoldList(int _OfficId, int _SaleDeskId, List<CDFilter> _Filter, ref List<VMSaleOrderOnHold> _OrdersOnHold);

        enReturnCode GetSaleOrderOnHoldList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref DataTable _OrdersOnHold);

        /// <summary>
        /// Saving a held order takes a VMSaleOrder, while deleting takes only the held order's
        /// string id.
        /// </summary>
        enReturnCode SaveUpdateSaleOrderOnHold(VMSaleOrder _SalesOrder);

        enReturnCode DeleteSaleOrderOnHold(string _SaleOrderOnId);

        #endregion Order On Hold

        #region Order On Delivery

        /// <summary>
        /// Same pair of overloads as the on-hold list, with the same _OfficId and _OfficeId naming.
        /// </summary>
        enReturnCode GetSaleOrderOnDeliveryList(int _OfficId, int _SaleDeskId, List<CDFilter> _Filter, ref List<VMSaleOrderOnDelivery> _OrdersOnDelivery);

        enReturnCode GetSaleOrderOnDeliveryList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref DataTable _OrdersOnDelivery);

        /// <summary>
        /// SaveUpdateSaleOrderOnDelivery accepts a VMSaleOrder or a VMSaleOrderOnDelivery; the
        /// compile-time type of the argument picks the overload.
        /// </summary>
        enReturnCode SaveUpdateSaleOrderOnDelivery(VMSaleOrder _SalesOrder);

        enReturnCode SaveUpdateSaleOrderOnDelivery(VMSaleOrderOnDelivery _SaleOrderOnDelivery);

        enReturnCode DeleteSaleOrderOnDelivery(string _SaleOrderOnId);

        #endregion Order On Delivery

        #region Order On Layby

        /// <summary>
        /// A single layby order comes by string id into a VMSaleOrderOnLayby, while the list comes
        /// as a DataTable filtered by office and desk.
        /// </summary>
        enReturnCode GetSaleOrderOnLayby(string SaleOrderOnLaybyId, ref VMSaleOrderOnLayby _SaleOrderLayby);

        enReturnCode GetSaleOrderOnLaybyList(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref DataTable _OrdersOnLayby);

        /// <summary>
        /// One overload carries the VMSaleOrder next to the layby and one does not; the argument
        /// count picks which runs.
        /// </summary>
        enReturnCode SaveUpdateSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby, VMSaleOrder _SaleOrder);

        enReturnCode SaveUpdateSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby);


        /// <summary>
        /// CompleteSaleOrderLayby and CancelSaleOrderLayby take the same VMSaleOrderOnLayby, so
        /// swapping the calls compiles; only the method names differ.
        /// </summary>
        enReturnCode CompleteSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby);

        enReturnCode CancelSaleOrderLayby(VMSaleOrderOnLayby _SaleOrderLayby);

        enReturnCode GetLaybyItemsStockReportData(int _OfficeId, int _SaleDeskId, List<CDFilter> _Filter, ref DataTable _LaybyItemsStockData);

        #endregion Order On Layby

        #region Retail Sales

        /// <summary>
        /// FinalizeSaleOrder and PostRetailSaleOrder are separate members, and the interface does
        /// not make one wait for the other.
        /// </summary>
        enReturnCode FinalizeSaleOrder(VMSaleOrder _SaleOrder);

        /// <summary>
        /// _HoldInvoice is a required string and _Quotation an optional VMQuotations defaulting to
        /// null, so a sale without a quotation omits the last argument.
        /// </summary>
        enReturnCode PostRetailSaleOrder(VMSaleOrder _SaleOrder, string _HoldInvoice, VMQuotations _Quotation = null);

        /// <summary>
        /// The two GetRetailSaleOrdersList overloads place the ref output differently: second for
        /// the List form, last after totalPages for the DataTable form.
        /// </summary>
        enReturnCode GetRetailSaleOrdersList(List<int> _OfficesList, ref List<VMSaleOrder> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetRetailSaleOrdersList(List<int> _OfficesList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages, ref DataTable _SaleOrdersList);

        /// <summary>
        /// Among the branch sales queries here this is the one returning a typed, paged list; the
        /// others fill DataTables.
        /// </summary>
        enReturnCode GetBranchRetailSaleOrdersList(List<int> _OfficesList, ref List<VMSaleOrder> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);
        enReturnCode GetBranchRetailSalesData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);
        enReturnCode GetBranchRestuSalesData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);

        /// <summary>
        /// Puts the ref DataTable between the filters and the paging arguments, unlike the other
        /// paged queries.
        /// </summary>
        enReturnCode GetBranchItemsSalesList(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);
        enReturnCode GetBranchSaleOrdersListReportData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);

        enReturnCode GetBranchSaleDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);
        enReturnCode GetBranchRestuSaleDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);

        /// <summary>
        /// Takes both an office list and a single _OfficeId int.
        /// </summary>
        enReturnCode GetBranchInventorySummaryData(List<int> _OfficesList, int _OfficeId, List<CDFilter> _FilterList, ref DataTable dataTable);
        enReturnCode GetBranchSaleItemWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);
        enReturnCode GetBranchRestuSaleItemWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);
        /// <summary>
        /// The category-wise reports add a List&lt;int&gt; of category ids before the filters.
        /// </summary>
        enReturnCode GetBranchSaleItemCategoryWiseData(List<int> _OfficesList, List<int> _Categories, List<CDFilter> _FilterList, ref DataTable dataTable);
        enReturnCode GetBranchRestuSaleItemCategoryWiseData(List<int> _OfficesList, List<int> _Categories, List<CDFilter> _FilterList, ref DataTable dataTable);

        /// <summary>
        /// Each retail branch report here has a Restu twin with identical parameters, so only the
        /// name picks the data set.
        /// </summary>
        enReturnCode GetBranchSaleAndReturnsDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);

        enReturnCode GetBranchRestuSaleAndReturnsDayWiseData(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);

        /// <summary>
        /// The two summary reports take no office list at all, only filters and the DataTable.
        /// </summary>
        enReturnCode GetBranchSaleOrdersSummary(List<CDFilter> _FilterList, ref DataTable dataTable);

        enReturnCode GetBranchRestuSaleOrdersSummary(List<CDFilter> _FilterList, ref DataTable dataTable);

        /// <summary>
        /// GetSaleOrderOnly and GetSaleOrder take the order id and invoice number as optional
        /// strings defaulting to null; a caller supplies one by naming it, and a call naming
        /// neither passes two nulls.
        /// </summary>
        enReturnCode GetSaleOrderOnly(ref VMSaleOrder _SaleOrder, string _OrderId = null, string InvoiceNumber = null);

        enReturnCode GetSaleOrder(ref VMSaleOrder _SaleOrder, string _OrderId = null, string InvoiceNumber = null);

        /// <summary>
        /// GetSaleOrderById and GetSaleOrderByInvoiceNumber share one signature, with the string
        /// named _OrderId in both, so the method name alone picks the key.
        /// </summary>
        enReturnCode GetSaleOrderById(ref VMSaleOrder _SaleOrder, string _OrderId);
        enReturnCode GetSaleOrderByInvoiceNumber(ref VMSaleOrder _SaleOrder, string _OrderId);

        enReturnCode UpdateExternalInvoiceNumber(VMSaleOrder _SaleOrder);
        /// <summary>
        /// Optional id and invoice number as in GetSaleOrder, but here the second parameter is
        /// named _InvoiceNumber.
        /// </summary>
        enReturnCode GetBranchSaleOrder(ref VMSaleOrder _SaleOrder, string _OrderId = null, string _InvoiceNumber = null);

        /// <summary>
        /// Both item lists take includeImages before the ref list.
        /// </summary>
        enReturnCode GetSaleOrderItems(string _SaleOrderId, bool includeImages, ref List<VMSaleOrderItem> _SaleOrderItems);

        enReturnCode GetBranchSaleOrderItems(string _SaleOrderId, bool includeImages, ref List<VMSaleOrderItem> _SaleOrderItems);
        /// <summary>
        /// Taxes are looked up per sold item id, not per order.
        /// </summary>
        enReturnCode GetSaleOrderItemTaxes(string _SaleOrderItemId, ref List<VMTaxDefinitionSold> _AppliedTaxRuleList);

        //Stock

        enReturnCode CheckItemStock(string _ItemId, enItemType _ItemType, int _Level, decimal _Quantity, List<VMItemStockDetail> _ItemStockDetailList);

        /// <summary>
        /// Stock queries take the item id with an enItemType and return quantities as ref decimal;
        /// decimal keeps fractional quantities exact, so 0.1 plus 0.2 is exactly 0.3, unlike with
        /// double.
        /// </summary>
        enReturnCode GetItemStockSummarized(string _ItemId, enItemType _ItemType, ref decimal _ItemStock);

        enReturnCode GetItemAvailableStock(string _ItemId, enItemType _ItemType, ref decimal _AvailableQuantity);


        /// <summary>
        /// Two ref decimals come back from one call, the highest price first and the last price
        /// second, and both must be assigned before the call.
        /// </summary>
        enReturnCode GetItemAvailableStockPurchasePrice(string _ItemId, enItemType _ItemType, ref decimal _HighestPurchasePrice, ref decimal _LastPurchasePrice);

        /// <summary>
        /// The same two price outputs, without an item type.
        /// </summary>
        enReturnCode GetItemLastPurchasePrice(string _ItemId, ref decimal _HighestPurchasePrice, ref decimal _LastPurchasePrice);

        /// <summary>
        /// Shop and storeroom quantities come from separate calls with identical signatures.
        /// </summary>
        enReturnCode GetItemStockInShop(string _ItemId, enItemType _ItemType, ref decimal _AvailableQuantity);

        enReturnCode GetItemStockInStoreroom(string _ItemId, enItemType _ItemType, ref decimal _AvailableQuantity);

        /// <summary>
        /// Returns one VMItemStock by ref, the same type MoveStock takes, so the object read here
        /// has the shape MoveStock expects.
        /// </summary>
        enReturnCode GetLastItemStock(string _ItemId, ref VMItemStock _ItemStock);

        enReturnCode MoveStock(VMItemStock _ItemStock);



        //Update Loyalty
        enReturnCode UpdateLoyaltyPoints(string _AccountIdPK = null);

        #region Member Points
        /// <summary>
        /// The member's points account for a posted sale, with the points the sale is about to
        /// earn in the earning list and already added to TotalEarnedPoints. Nothing is written.
        /// </summary>
        VMMemberPointStatus MemberPointStatus(string _AccountId, string _SaleOrderId, string _Comments, decimal _InvoiceAmount, decimal _PointsToEarn, DateTime _Date);

        /// <summary>
        /// The member's points account with its redeemable batches, oldest first.
        /// </summary>
        VMMemberPointStatus GetMemberPointsAccountStatus(string _AccountId, DateTime _Date, decimal _InvoiceAmount);

        /// <summary>
        /// Enters the earned points in the loyalty ledger and refreshes the account's totals.
        /// </summary>
        VMMemberPointEarningSaleResult ActivateSalePointsEarningForMembershipAccounts(VMMemberPointEarningSale _EarningSale);

        /// <summary>
        /// Refreshes the account's points totals from its loyalty ledger.
        /// </summary>
        enReturnCode UpdateMemberPointsAccountStatus(VMMemberPoints _MemberPoints);

        /// <summary>
        /// Converts points to cash as a bare decimal with no status code, so any failure shows only
        /// in the value or as an exception.
        /// </summary>
        decimal GetPointsCashValueInCurrency(decimal _Points);

        /// <summary>
        /// Enters the redeemed points in the loyalty ledger and refreshes the account's totals.
        /// </summary>
        enReturnCode AddLoyaltyPointsRedeemedRecord(VMMemberPointRedeemed _PointsRedeemed);

        /// <summary>
        /// Cash value of the points the order's customer can redeem: the points are limited to the
        /// customer's balance and the value to the order's total.
        /// </summary>
        decimal GetValuedLoyaltyPoints(VMSaleOrder _SaleOrder, decimal _Points);

        /// <summary>
        /// The loyalty discount rules that take the given cash value off the order.
        /// </summary>
        List<VMDiscountDefinitionSold> GetApplicableDiscountsAndCouponsForLoyaltyPointRedemption(VMSaleOrder _SaleOrder, decimal _RedeemAmount);
        #endregion Member Points

        /// <summary>
        /// The account's debits and credits for each day of the current year from _FromDay to
        /// _ToDay (days of the year), one entry a day; Balance is the day's debits less credits.
        /// </summary>
        List<VMAccountStatement> GetAccountStatementDailyBreakup(string _AccountId, short _FromDay, short _ToDay);

        /// <summary>
        /// Queues a request for head office to carry out later.
        /// </summary>
        enReturnCode AddHQDataTalkRequest(DataTalkRequest _DataTalkRequest);

        // Retail Orders Returned
        enReturnCode PostRetailSaleOrderReturn(VMSaleOrdersReturned _SaleOrderReturned);

        /// <summary>
        /// Returns are read by returned id, and returns or exchanges can be listed by the original
        /// sale order id; exchanges come back as VMSaleOrder rather than a returns type.
        /// </summary>
        enReturnCode GetRetailSaleOrderReturned(string _SaleOrderReturnedId, ref VMSaleOrdersReturned _SaleOrderReturned);

        enReturnCode GetRetailSaleOrderReturns(string _SaleOrderId, ref List<VMSaleOrdersReturned> _SaleOrdersReturnedList);

        enReturnCode GetRetailSaleOrderExchanges(string _SaleOrderId, ref List<VMSaleOrder> _SaleOrdersExchangedList);

        /// <summary>
        /// Local and branch paged return lists share the same parameters.
        /// </summary>
        enReturnCode GetRetailSaleReturnsList(List<int> _OfficesList, ref List<VMSaleOrdersReturned> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetBranchRetailSaleOrderReturned(string _SaleOrderReturnedId, ref VMSaleOrdersReturned _SaleOrderReturned);

        enReturnCode GetBranchRetailSaleReturnsList(List<int> _OfficesList, ref List<VMSaleOrdersReturned> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);
        #endregion Retail Sales

        #region Retail Purchases

        /// <summary>
        /// GetPurchaseOrder and GetPurchaseOrderOnly share one signature, id first then ref, so
        /// only the name differs.
        /// </summary>
        enReturnCode GetPurchaseOrder(string PurchaseOrderId, ref VMPurchaseOrders _PurchaseOrder);

        enReturnCode GetPurchaseOrderOnly(string PurchaseOrderId, ref VMPurchaseOrders _PurchaseOrder);

        /// <summary>
        /// Both GetPurchaseOrdersList overloads are paged, and each keeps the ref output second,
        /// unlike GetRetailSaleOrdersList.
        /// </summary>
        enReturnCode GetPurchaseOrdersList(List<int> _OfficesList, ref List<VMPurchaseOrders> _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetPurchaseOrdersList(List<int> _OfficesList, ref DataTable _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// The two GetGRNList forms differ only in the type of the ref output, so declaring the
        /// variable as DataTable or List&lt;VMPurchaseOrders&gt; selects the overload.
        /// </summary>
        enReturnCode GetGRNList(ref DataTable _PurchaseOrders, string _PurchaseOrderId, List<CDFilter> _FilterList);
        enReturnCode GetGRNList(ref List<VMPurchaseOrders> _PurchaseOrders, string _PurchaseOrderId, List<CDFilter> _FilterList);

        /// <summary>
        /// Auto orders have a paged DataTable list, a single lookup, two saves and
        /// ConvertToPurchaseOrder, which takes the auto order and returns only a status.
        /// </summary>
        enReturnCode GetPurchaseAutoOrdersList(List<int> _OfficesList, ref DataTable _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);
        enReturnCode GetPurchaseAutoOrder(string PurchaseAutoOrderId, ref VMPurchaseAutoOrders _PurchaseAutoOrder);
        /// <summary>
        /// SaveUpdatePurchaseAutoOrderOnly and SaveUpdatePurchaseAutoOrder take the same argument,
        /// so choosing the wrong one still compiles.
        /// </summary>
        enReturnCode SaveUpdatePurchaseAutoOrderOnly(VMPurchaseAutoOrders _PurchaseAutoOrder);
        enReturnCode SaveUpdatePurchaseAutoOrder(VMPurchaseAutoOrders _PurchaseAutoOrder);
        enReturnCode ConvertToPurchaseOrder(VMPurchaseAutoOrders _PurchaseAutoOrder);


        /// <summary>
        /// Takes three optional strings, id, number and reference, all null by default; a caller
        /// supplying only the reference must name it, as _ReferenceNumber: value, or it lands in
        /// _OrderId.
        /// </summary>
        enReturnCode GetBranchPurchaseOrder(ref VMBranchPurchaseOrders _PurchaseOrder, string _OrderId = null, string _OrderNumber = null, string _ReferenceNumber = null);

        enReturnCode GetBranchPurchaseOrdersList(List<int> _OfficesList, ref List<VMBranchPurchaseOrders> _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetBranchGRNList(ref List<VMBranchPurchaseOrders> _PurchaseOrders, string _PurchaseOrderId, List<CDFilter> _FilterList);

        /// <summary>
        /// Same three optional keys as the branch purchase order lookup, with the same need to name
        /// the one supplied.
        /// </summary>
        enReturnCode GetBranchPurchaseOrderReturned(ref VMBranchPurchaseOrdersReturned _PurchaseOrderReturned, string _OrderId = null, string _OrderNumber = null, string _ReferenceNumber = null);

        enReturnCode GetBranchPurchaseOrdersReturnedList(List<int> _OfficesList, ref List<VMBranchPurchaseOrdersReturned> _PurchaseOrdersReturned, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// Reports openness through enReturnCode, like IsSettingExists, rather than a bool.
        /// </summary>
        enReturnCode IsPurchaseOrderOpen(string _PurchaseOrderId);

        enReturnCode PostOfflinePurchase(VMPurchaseOrders _PurchaseOrder);

        /// <summary>
        /// Offline purchase orders list as VMOrders, while GetOfflinePurchaseOrder fills a
        /// VMPurchaseOrders, so the list and the single lookup use different types.
        /// </summary>
        enReturnCode GetOfflinePurchaseOrdersList(List<int> _OfficesList, ref List<VMOrders> _PurchaseOrderList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);
        enReturnCode GetOfflinePurchaseOrder(ref VMPurchaseOrders _PurchaseOrder, string _OrderId = null, string OrderNumber = null);
        /// <summary>
        /// Same signature as GetOfflinePurchaseOrder, including the parameter named OrderNumber
        /// with no underscore.
        /// </summary>
        enReturnCode GetPurchaseOrderOnlineOrOffline(ref VMPurchaseOrders _PurchaseOrder, string _OrderId = null, string OrderNumber = null);

        /// <summary>
        /// Takes the order key as the string _OrdrGUID and fills a list of purchased items by ref.
        /// </summary>
        enReturnCode GetPuchaseOrderItems(string _OrdrGUID, ref List<VMPurchaseOrderItemsPurchased> _OrderItems);

        enReturnCode SaveUpdateOfflinePurchaseOrder(VMPurchaseOrders _PurchaseOrder);

        enReturnCode DeleteOfflinePurchaseOrder(VMPurchaseOrders _PurchaseOrder);

        /// <summary>
        /// The copy comes back through the second, ref parameter; the source order is passed by
        /// value, so the caller's reference to it cannot be replaced, though the object it points
        /// to can still change.
        /// </summary>
        enReturnCode CreateCopyOfPurchaseOrder(VMPurchaseOrders _PurchaseOrder, ref VMPurchaseOrders _CopyOfPurchaseOrder);

        enReturnCode MarkAsCompeltedOfflinePurchase(VMPurchaseOrders _PurchaseOrder);

        /// <summary>
        /// SaveUpdateGRN and PostGRN take the same VMPurchaseOrders, so the two are told apart only
        /// by name, and the interface does not make PostGRN wait for a save.
        /// </summary>
        enReturnCode SaveUpdateGRN(VMPurchaseOrders _PurchaseOrder);

        enReturnCode PostGRN(VMPurchaseOrders _PurchaseOrder);

        //Purchase Returns
        enReturnCode PostPurchaseOrderReturn(VMPurchaseOrdersReturned _PurchaseReturn);

        /// <summary>
        /// The id parameter is named _SaleOrderReturnedId although the result is a
        /// VMPurchaseOrdersReturned, so named arguments must use that name.
        /// </summary>
        enReturnCode GetPurchaseOrderReturned(string _SaleOrderReturnedId, ref VMPurchaseOrdersReturned _PurchaseOrderReturned);

        enReturnCode GetPurchaseOrdersReturned(string _PurchaseOrderId, ref List<VMPurchaseOrdersReturned> _RelatedPurchaseOrdersReturned);

        /// <summary>
        /// List and DataTable overloads of the paged returned-purchase list; the declared type of
        /// the ref variable selects one.
        /// </summary>
        enReturnCode GetPurchaseOrderReturnedList(List<int> _OfficesList, ref DataTable _PurchaseReturns, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetPurchaseOrderReturnedList(List<int> _OfficesList, ref List<VMPurchaseOrdersReturned> _PurchaseReturns, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// Stock entries for one purchase order come back as VMItemStock, the type MoveStock takes.
        /// </summary>
        enReturnCode GetPurchaseOrderItemStockList(string _PurchaseOrderId, ref List<VMItemStock> _PurchaseOrderItemStockList);

        #endregion Retail Purchases

        #region Customer Quotations

        /// <summary>
        /// FinalizeQuotation and SaveUpdateQuotation take the same VMQuotations, so either compiles
        /// where the other was meant.
        /// </summary>
        enReturnCode FinalizeQuotation(VMQuotations vmQuotation);

        enReturnCode SaveUpdateQuotation(VMQuotations vmQuotation);

        enReturnCode GetQuotationList(List<int> _OfficesList, ref List<VMQuotations> _Quotations, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// Looks up by string id; the quoted items come separately from GetQuotationItems.
        /// </summary>
        enReturnCode GetQuotation(string _QuotationId, ref VMQuotations vmQuotation);

        enReturnCode GetQuotationItems(string _QuotationId, ref List<VMQuotationItems> _VMQuotnSku);

        /// <summary>
        /// Deletion takes the whole quotation object rather than its id.
        /// </summary>
        enReturnCode DeleteQuotation(VMQuotations vmQuotation);

        /// <summary>
        /// The sale order comes back by ref, so the caller's variable must be assigned first, even
        /// to null; PostRetailSaleOrder's optional _Quotation argument accepts a VMQuotations as
        /// well.
        /// </summary>
        enReturnCode ConvertQuotationToSaleOrder(VMQuotations _Quotation, ref VMSaleOrder _SaleOrder);

        #endregion Retail Quotations

        #region Unit of Measure Maintenance

        enReturnCode GetUnitOfMeasureList(ref List<VMLSTUnitOfMeasure> _UnitOfMeasureList, List<CDFilter> _Filter);

        enReturnCode GetUnitOfMeasure(ref VMLSTUnitOfMeasure _UnitOfMeasure, int _UnitOfMeasureId);

        enReturnCode SaveUpdateUnitOfMeasure(VMLSTUnitOfMeasure _UnitOfMeasure);

        #endregion Unit of Measure Maintenance

        #region Bank Expense Maintenance

        /// <summary>
        /// Expense types are VMAccounts, the same type as customers and suppliers.
        /// </summary>
        enReturnCode GetExpenseTypesList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList);

        enReturnCode SaveUpdateExpenseType(VMAccounts _VMAcc, List<int> _Offices);

        /// <summary>
        /// Owner investment and withdrawal take an office list and a VMPaymentInfo in the same
        /// order, so swapping the two calls compiles.
        /// </summary>
        enReturnCode SaveOwnerInvestment(List<int> _OfficesList, VMPaymentInfo _PaymentInfo);

        enReturnCode SaveOwnerWithdrawal(List<int> _OfficesList, VMPaymentInfo _PaymentInfo);

        /// <summary>
        /// Adds a string account id after the payment info.
        /// </summary>
        enReturnCode SaveSaleTaxPayable(List<int> _OfficesList, VMPaymentInfo _PaymentInfo, string _AccountId);

        /// <summary>
        /// Bank withdrawal and deposit take only the VMPaymentInfo, with no office list.
        /// </summary>
        enReturnCode SaveWithdrawalFromBank(VMPaymentInfo _PaymentInfo);

        enReturnCode SaveDepositIntoBank(VMPaymentInfo _PaymentInfo);

        #endregion Bank Expense Maintenance

        #region ItemCodeTemplate Maintenance

        /// <summary>
        /// Filters first and ref list second, the reverse of most list members.
        /// </summary>
        enReturnCode GetItemCodeTemplates(List<CDFilter> _FilterList, ref List<VMItemCodeTemplates> _ItemCodeTemplateList);

        enReturnCode SaveUpdateItemCodeTemplate(VMItemCodeTemplates _ItemCodeTemplate);

        #endregion ItemCodeTemplate Maintenance

        #region item Maintenance

        /// <summary>
        /// SaveUpdateItem takes one item, while SaveUpdateItemVariants takes a list, so a batch of
        /// variants goes in one call.
        /// </summary>
        enReturnCode SaveUpdateItem(VMItem _Item);

        enReturnCode SaveUpdateItemVariants(List<VMItem> _ItemList);

        enReturnCode GetItemOnly(string ItemId, ref VMItem _Item);

        /// <summary>
        /// includeImage defaults to false, so callers omitting it pass false.
        /// </summary>
        enReturnCode GetItem(string ItemId, ref VMItem _Item, bool includeImage = false);

        /// <summary>
        /// This GetItem overload finds by filter list instead of id and puts the ref item first;
        /// GetItem("X", ref item) and GetItem(ref item, filters) are told apart by argument order
        /// and types.
        /// </summary>
        enReturnCode GetItem(ref VMItem _Item, List<CDFilter> _FilterList, bool includeImage = false);

        enReturnCode GetItemByAdditionalItemCode(ref VMItem _Item, string _AdditionalItemCode, bool includeImage = false);

        /// <summary>
        /// The usual pair: an unpaged DataTable form and a paged List form.
        /// </summary>
        enReturnCode GetItemsList(List<int> _OfficesList, ref DataTable _DataTableItems, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetItemsList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// The export list takes no office list and no paging.
        /// </summary>
        enReturnCode GetItemsListForExport(ref List<VMItem> _ItemList, List<CDFilter> _FilterList);

        enReturnCode GetActiveItemsList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// GetActiveItemsList and GetActiveProductsList each come as a paged List and an unpaged
        /// DataTable overload; the declared type of the ref variable picks one.
        /// </summary>
        enReturnCode GetActiveItemsList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages);

        /// <summary>
        /// Adds the supplier's account key as a string after the office list.
        /// </summary>
        enReturnCode GetSupplierActiveItemsList(List<int> _OfficesList, string _SupplierAccountIdPK, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetActiveItemsNonStockServicesList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetActiveProductsList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetActiveProductsList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetProductsList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetProductsList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// includeImages comes last here, after the ref output.
        /// </summary>
        enReturnCode GetProduct(string _ProductId, ref VMItem _VMProduct, bool includeImages);

        /// <summary>
        /// Items in a product come back as VMItemsCombo rather than VMItem.
        /// </summary>
        enReturnCode GetItemsInProduct(string _ProductId, ref List<VMItemsCombo> _ItemsList);

        /// <summary>
        /// Variants are found by the _CommonSKU string.
        /// </summary>
        enReturnCode GetItemVariants(string _CommonSKU, ref List<VMItem> _ItemVariants);

        /// <summary>
        /// SaveUpdateProduct takes only the product, while SaveUpdateProductOnly adds an office
        /// list.
        /// </summary>
        enReturnCode SaveUpdateProduct(VMItem _Product);

        enReturnCode SaveUpdateProductOnly(VMItem _VMSku, List<int> _Offices);

        enReturnCode GetDepositItemsList(List<int> _OfficesList, ref DataTable _DataTableItems, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetDepositItemsList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode SaveUpdateDepositItem(VMItem vmItem);

        /// <summary>
        /// These two take no arguments and report only a status.
        /// </summary>
        enReturnCode UpdateInStockQuantity();

        enReturnCode UpdateOutstandingLaybyQuantity();

        /// <summary>
        /// Takes one office id and an item id, and fills a VMItem rather than a VMItemStock.
        /// </summary>
        enReturnCode GetItemStock(int _OfficesId, string ItemId, ref VMItem _Item);

        /// <summary>
        /// Three GetItemsStockList overloads: an unpaged List without includeImages, a DataTable
        /// with it, and a paged List.
        /// </summary>
        enReturnCode GetItemsStockList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList);

        enReturnCode GetItemsStockList(List<int> _OfficesList, ref DataTable _ItemList, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetItemsStockList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// Branch stock comes as a DataTable with filters first, or as a paged List.
        /// </summary>
        enReturnCode GetBranchItemsStockList(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable);

        enReturnCode GetBranchItemsStockList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetItemsNonStockList(List<int> _OfficesList, ref DataTable _DataTableItems, List<CDFilter> _FilterList, bool includeImages);

        enReturnCode GetItemsNonStockList(List<int> _OfficesList, ref List<VMItem> _ItemList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode SaveUpdateItemNonStock(VMItem _Item);

        /// <summary>
        /// Image data for one item id comes back in a VMItemImages by ref.
        /// </summary>
        enReturnCode GetImage(string _ItemId, ref VMItemImages VMSkuImgs);

        /// <summary>
        /// _ItemStatus is an optional int defaulting to 1, fixed into every call that omits it.
        /// </summary>
        enReturnCode GetItemsAndProductsImages(ref DataTable dataTable, int _ItemStatus = 1);

        /// <summary>
        /// ItemsUnderStock and ItemsExpiringBeforeDate take a single office id, not an office list,
        /// and fill a DataTable.
        /// </summary>
        enReturnCode ItemsUnderStock(int _OfficeId, ref DataTable _DataTable);

        enReturnCode ItemsExpiringBeforeDate(int _OfficeId, DateTime _Date, ref DataTable _DataTable);

        /// <summary>
        /// Returns a bare bool with no status code, so a failure can only show as false or as an
        /// exception.
        /// </summary>
        bool HasItemsAboutToExpire(int _OfficeId);

        /// <summary>
        /// Batches for one item come back as VMItemStock entries, filtered by the given list.
        /// </summary>
        enReturnCode GetItemStockBatchesList(string _ItemId, List<CDFilter> _FilterList, ref List<VMItemStock> _ItemsStockBatchesList);

        // Stock Lost Broken
        enReturnCode SaveLostBrokenInventory(VMItem _Item, VMItemStock _ItemStock, decimal _LostBrokenQuantity);

        #endregion item Maintenance

        #region Items Stock Audit

        /// <summary>
        /// Paged audit list without an office list or includeImages.
        /// </summary>
        enReturnCode GetItemsStockAuditList(ref List<VMItemsStockAudit> _ItemStockAuditList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        /// <summary>
        /// Creating an audit takes the header and the list of items for it in one call.
        /// </summary>
        enReturnCode CreateItemsStockAudit(VMItemsStockAudit _ItemStockAudit, List<VMItem> _AuditItemsList);

        enReturnCode GetItemsStockAuditEntry(string _ItemStockAuditPK, ref VMItemsStockAudit _ItemsStockAudit);

        /// <summary>
        /// Adding an item fills a list of VMItemsStockAuditDetails by ref.
        /// </summary>
        enReturnCode AddItemToItemsStockAudit(string _ItemStockAuditPK, string _ItemId, ref List<VMItemsStockAuditDetails> itemStockAuditDetailsList);

        /// <summary>
        /// GetItemsStockAuditDetails grows by parameters, id only, id with filters, then id with
        /// filters and paging; the argument count picks the overload.
        /// </summary>
        enReturnCode GetItemsStockAuditDetails(string _ItemStockAuditPK, ref List<VMItemsStockAuditDetails> itemStockAuditDetails);
        enReturnCode GetItemsStockAuditDetails(string _ItemStockAuditPK, ref List<VMItemsStockAuditDetails> itemStockAuditDetails, List<CDFilter> _FilterList);

        enReturnCode GetItemsStockAuditDetails(string _ItemStockAuditPK, ref List<VMItemsStockAuditDetails> itemStockAuditDetails, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        /// <summary>
        /// GetItemStockAuditDetails finds one detail by a string key or by an int serial number; an
        /// int literal picks the serial-number form.
        /// </summary>
        enReturnCode GetItemStockAuditDetails(string _ItemStockAuditPK, string _ItemsStockAuditDetailPK, ref VMItemsStockAuditDetails _ItemsStockAuditDetail);

        enReturnCode GetItemStockAuditDetails(string _ItemStockAuditPK, int _ItemStockAuditSerialNumber, ref VMItemsStockAuditDetails _ItemsStockAuditDetail);

        enReturnCode SaveUpdateItemStockAudit(VMItemsStockAudit _ItemStockAudit);

        /// <summary>
        /// Takes the same VMItemsStockAudit as SaveUpdateItemStockAudit, so the compiler does not
        /// separate saving from approving.
        /// </summary>
        enReturnCode ApproveItemStockAudit(VMItemsStockAudit _ItemStockAudit);

        enReturnCode SaveUpdateItemStockAuditDetails(VMItemsStockAuditDetails itemStockAuditDetail);

        /// <summary>
        /// Open audits come back with no filter argument.
        /// </summary>
        enReturnCode GetOpenItemsStockAuditEntries(ref List<VMItemsStockAudit> _ItemsStockAuditList);

        #endregion Maintenance

        #region Item Stock Transfer Maintenance

        /// <summary>
        /// The local transfer list is typed and the head office list a DataTable; both are paged.
        /// </summary>
        enReturnCode GetItemsStockTransfersList(ref List<VMItemStockTransfers> _ItemStockTransfersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);
        enReturnCode GetItemsStockTransfersHeadOfficeList(ref DataTable _ItemStockTransfersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);
        /// <summary>
        /// GetItemsStockTransferOnly and GetItemsStockTransfer share one signature; details can
        /// also be fetched alone through GetItemStockTransferDetails.
        /// </summary>
        enReturnCode GetItemsStockTransferOnly(string _ItemStockTransferId, ref VMItemStockTransfers _ItemStockTransfer);

        enReturnCode GetItemsStockTransfer(string _ItemStockTransferId, ref VMItemStockTransfers _ItemStockTransfer);

        enReturnCode GetItemStockTransferDetails(string _ItemStockTransferId, ref List<VMItemStockTransferDetails> _ItemStockTransferDetails);

        /// <summary>
        /// Returns the serial number by ref int, like the other next-number members.
        /// </summary>
        enReturnCode GetNextStockTransferSerialNumber(ref int _StockTransferSerialNumber);

        /// <summary>
        /// Save, delete, verify, dispatch, receive and approve-from-head-office all take the same
        /// VMItemStockTransfers, so the compiler leaves the order of these steps to the caller.
        /// </summary>
        enReturnCode SaveUpdateStockTransfer(VMItemStockTransfers _ItemStockTransfer);

        enReturnCode DeleteStockTransfer(VMItemStockTransfers _ItemStockTransfer);

        enReturnCode VerifyStockTransfer(VMItemStockTransfers _ItemStockTransfer);

        enReturnCode DispatchStockTransfer(VMItemStockTransfers _ItemStockTransfer);

        /// <summary>
        /// Alone among the transfer steps, this one also takes a list of target offices.
        /// </summary>
        enReturnCode ApproveStockTransfer(VMItemStockTransfers _ItemStockTransfer, List<VMOrgOffices> _TransferToOffices);

        enReturnCode ReceiveStockTransferFromHeadOffice(VMItemStockTransfers _ItemStockTransfer);

        enReturnCode ApproveStockTransferFromHeadOffice(VMItemStockTransfers _ItemStockTransfer);

        /// <summary>
        /// The copy comes back by ref as a second VMItemStockTransfers, as with
        /// CreateCopyOfPurchaseOrder.
        /// </summary>
        enReturnCode CreateCopyOfStockTransfer(VMItemStockTransfers _ItemStockTransfer, ref VMItemStockTransfers _CopyItemStockTransfer);

        #endregion Item Stock Transfer Maintenance

        #region Stock Returns

        /// <summary>
        /// The two return lists share one paged signature, so only the name separates them.
        /// </summary>
        enReturnCode GetItemStockReturnsList(ref List<VMItemStockReturns> _ItemStockReturnsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        enReturnCode GetStockReturnsFromBranchesList(ref List<VMItemStockReturns> _ItemStockReturnsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        enReturnCode GetStockReturn(string _ItemStockReturnId, ref VMItemStockReturns _ItemStockReturn);

        /// <summary>
        /// Both status updates take the same type, and so do SaveUpdateStockReturn and
        /// DeleteStockReturn.
        /// </summary>
        enReturnCode SaveUpdateStockReturnStatus(VMItemStockReturns _ItemStockReturn);

        enReturnCode SaveUpdateStockReturnFromBranchStatus(VMItemStockReturns _ItemStockReturn);

        enReturnCode SaveUpdateStockReturn(VMItemStockReturns _ItemStockReturn);

        enReturnCode DeleteStockReturn(VMItemStockReturns _ItemStockReturn);

        #endregion Stock Returns

        #region Import Data

        /// <summary>
        /// Fills the imported item by ref; updateExistingItem defaults to false, so a call omitting
        /// it passes false.
        /// </summary>
        enReturnCode ImportItem(CImportItemViewModel vmItemImport, ref VMItem vmItem, bool updateExistingItem = false);

        /// <summary>
        /// Returns only a status, and no account comes back.
        /// </summary>
        enReturnCode ImportAccount(CImportAccountViewModel vmCustomerImport);

        /// <summary>
        /// Takes a list of items and a single VMPaymentInfo for the whole batch.
        /// </summary>
        enReturnCode ImportStock(List<VMItem> _ItemStockList, VMPaymentInfo _PaymentInfo);

        #endregion Import Data

        #region ItemProperties Lookups

        /// <summary>
        /// The flag is an enPriceInclusiveTaxes value rather than a bool, set on one item by id.
        /// </summary>
        enReturnCode UpdateItemPriceInclusiveTaxFlag(string _ItemId, enPriceInclusiveTaxes _TaxFlag);

        /// <summary>
        /// Values come back as plain strings for a property name.
        /// </summary>
        enReturnCode GetItemPropertyLookupList(string _PropertyName, ref List<string> _PropertyValueList);

        #endregion ItemProperties Lookups

        #region ItemProperties Maintenance

        /// <summary>
        /// Suppliers and codes of an item take the item id, then filters, then the ref list.
        /// </summary>
        enReturnCode GetItemSuppliers(string _ItemId, List<CDFilter> _FilterList, ref List<VMItemSuppliers> _ItemSuppliersList);

        enReturnCode GetItemCodes(string _ItemId, List<CDFilter> _FilterList, ref List<VMItemCode> _ItemCodesList);

        /// <summary>
        /// Items come back in a Dictionary keyed by string and passed by ref, so it may be filled
        /// in place or replaced; Add with a key already present throws ArgumentException.
        /// </summary>
        enReturnCode GetItemsWithoutExternalCode(ref Dictionary<string, VMItem> _ItemsCollection);

        /// <summary>
        /// _LastNoOfDays is a plain int, so zero or a negative number passes the type; the average
        /// comes back as a ref decimal.
        /// </summary>
        enReturnCode GetItemAverageSale(string _ItemId, int _LastNoOfDays, ref decimal _AverageSale);

        enReturnCode GetItemDemandedPurchaseOrderQuantity(string _ItemId, ref decimal _DemandedPurchaseOrderQuantity);

        enReturnCode GetItemReceivedGRNQuantity(string _ItemId, ref decimal _ReceivedGRNQuantity);

        /// <summary>
        /// This overload takes a purchase order id then an item id, both strings, so swapping them
        /// compiles; the one-string form takes only the item id.
        /// </summary>
        enReturnCode GetItemReceivedGRNQuantity(string _PurchaseOrderId, string _ItemId, ref decimal _ReceivedGRNQuantity);
        #endregion ItemProperties Maintenance

        #region Retail Department

        /// <summary>
        /// Takes no filter and fills a list of VMItemDepartment by ref.
        /// </summary>
        enReturnCode GetRetailDepartmentItems(ref List<VMItemDepartment> _RetailDepartmentItemsList);

        #endregion Retail Department

        #region Discounts and Ladder

        /// <summary>
        /// Looks up by int id with the ref result second.
        /// </summary>
        enReturnCode GetProfitMarginDefination(int _ProfitMarginDefId, ref VMProfitMarginDefinition _ProfitMarginDefinition);

        /// <summary>
        /// Takes both a ref List and a ref DataTable, with _FillDataTable defaulting to false; the
        /// DataTable must still be passed as ref, so the variable has to be declared and assigned,
        /// null being enough.
        /// </summary>
        enReturnCode GetProfitMarginDefinitionList(List<int> _OfficesList, ref List<VMProfitMarginDefinition> _VMSku, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false);

        /// <summary>
        /// Entities are listed by the definition's int id, named nDiscountDefId.
        /// </summary>
        enReturnCode GetProfitMarginEntities(int nDiscountDefId, ref List<VMProfitMarginEntity> _ProfitMarginEntitiesList);

        enReturnCode SaveUpdateProfitMarginDefinition(VMProfitMarginDefinition _DiscDef, List<int> _Offices);

        /// <summary>
        /// Returns a bare bool, with no enReturnCode as the Apply calls have.
        /// </summary>
        bool IsProfitMarginRuleApplicable(string _ItemId, VMSaleOrder _SaleOrder);

        /// <summary>
        /// Takes the sold item, the order and the item stock together, so the caller needs all
        /// three in hand.
        /// </summary>
        enReturnCode ApplyProfitMarginRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder, VMItemStock _ItemStock);

        /// <summary>
        /// Fills a VMItemStockTemp by ref from the id string named ItemStockId.
        /// </summary>
        enReturnCode GetItemStockPark(string ItemStockId, ref VMItemStockTemp _ItemStockTemp);

        /// <summary>
        /// _Action defaults to enEntityState.Modified. Callers that want any other entity state must
        /// pass it explicitly.
        /// </summary>
        enReturnCode SaveUpdateItemStockPark(VMItemStockTemp _ItemStockTemp, enEntityState _Action = enEntityState.Modified);

        /// <summary>
        /// Invoice and item discount definitions each have a save with an office list, a lookup by
        /// int id and a list with the optional DataTable flag.
        /// </summary>
        enReturnCode SaveUpdateInvoiceDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices);

        enReturnCode GetInvoiceDiscountDefinition(int DiscountDefId, ref VMDiscountDefinitions _VMSku);

        enReturnCode GetInvoiceDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMSku, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false);

        enReturnCode SaveUpdateItemDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices);

        enReturnCode GetItemDiscountDefinition(int DiscountDefId, ref VMDiscountDefinitions _VMSku);

        enReturnCode GetItemDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMSku, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false);

        /// <summary>
        /// The customer and customer-item discount saves share one signature.
        /// </summary>
        enReturnCode SaveUpdateCustomerDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices);

        enReturnCode SaveUpdateCustomerItemDiscountDefinition(VMDiscountDefinitions _VMDiscDefns, List<int> _Offices);

        enReturnCode GetCustomerDiscountDefinition(int DiscountDefId, ref VMDiscountDefinitions _VMSku);

        enReturnCode GetCustomerDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMSku, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false);

        enReturnCode GetCustomerItemDiscountDefinitionList(List<int> _OfficesList, ref List<VMDiscountDefinitions> _VMSku, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false);

        /// <summary>
        /// Entities and advanced options are read per definition id; the options come back as a
        /// CDiscountAdvancedOptions object by ref.
        /// </summary>
        enReturnCode GetDiscountEntities(int nDiscountDefId, ref List<VMDiscountEntity> _DiscountEntitiesList);

        enReturnCode GetDiscountDefinitionProperties(int nDiscountDefId, ref CDiscountAdvancedOptions _DiscountAdvancedOptions);

        #endregion Discounts and Ladder

        #region Sales Taxes

        /// <summary>
        /// Tax definitions follow the discount shape, but their list members take _FillDataTable
        /// with no default, so every call passes it.
        /// </summary>
        enReturnCode SaveUpdateInvoiceTaxDefinition(VMTaxDefinitions _VMTaxDefns, List<int> _Offices);

        enReturnCode GetInvoiceTaxDefinition(int _TaxDefinitionId, ref VMTaxDefinitions _VMTaxDefns);

        /// <summary>
        /// GetTaxDefinition and GetInvoiceTaxDefinition share one signature.
        /// </summary>
        enReturnCode GetTaxDefinition(int _TaxDefinitionId, ref VMTaxDefinitions _TaxDefinition);

        /// <summary>
        /// This list fills only a DataTable, with the filters before it.
        /// </summary>
        enReturnCode GetTaxDefinitionList(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable _TaxDefnDataTable);

        enReturnCode GetInvoiceTaxDefinitionList(List<int> _OfficesList, ref List<VMTaxDefinitions> _VMTaxDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable);

        enReturnCode SaveUpdateItemSaleTaxDefinition(VMTaxDefinitions _VMTaxDefns, List<int> _Offices);

        enReturnCode GetItemSaleTaxDefinition(int _TaxDefinitionId, ref VMTaxDefinitions _VMTaxDefns);

        enReturnCode GetItemSaleTaxDefinitionList(List<int> _OfficesList, ref List<VMTaxDefinitions> _VMTaxDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable);

        enReturnCode GetPropertyUnitSaleTaxDefinitionList(List<int> _OfficesList, ref List<VMTaxDefinitions> _VMTaxDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable);

        enReturnCode GetPropertyServicesSaleTaxDefinitionList(List<int> _OfficesList, ref List<VMTaxDefinitions> _VMTaxDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable);

        /// <summary>
        /// ViewModels.VMTaxEntity is resolved against the enclosing namespaces, starting from
        /// ElteRio.LinkedPOS.IntegrationKit, so moving the interface to another namespace can
        /// change which type this names or break the build.
        /// </summary>
        enReturnCode GetTaxEntities(int nTaxDefId, ref List<ViewModels.VMTaxEntity> _TaxEntitiesList);

        /// <summary>
        /// The purchase tax list and save mirror the item sale tax pair.
        /// </summary>
        enReturnCode GetItemPurchaseTaxDefinitionList(List<int> _OfficesList, ref List<VMTaxDefinitions> _VMTaxDefns, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable);

        enReturnCode SaveUpdateItemPurchaseTaxDefinition(VMTaxDefinitions _VMTaxDefns, List<int> _Offices);

        #endregion Sales Taxes

        #region Property Unit Taxes

        enReturnCode SaveUpdatePropertyUnitTaxDefinition(VMTaxDefinitions _VMTaxDefns, List<int> _Offices);

        #endregion Sales Taxes

        #region Coupon Shoppers

        enReturnCode SaveUpdateDiscountCouponDefinition(VMDiscountCouponDefinitions _VMGftVchr, List<int> _Offices);

        /// <summary>
        /// The int id is named GiftCardId although the result is a coupon definition.
        /// </summary>
        enReturnCode GetDiscountCouponDefinition(int GiftCardId, ref VMDiscountCouponDefinitions _VMDiscountCouponDefinition);

        enReturnCode GetDiscountCouponDefinitionsList(List<int> _OfficesList, ref List<VMDiscountCouponDefinitions> _VMDiscountCouponsList, List<CDFilter> _FilterList, ref DataTable _DataTable, bool _FillDataTable = false);

        /// <summary>
        /// Issued coupons are found by their string code.
        /// </summary>
        enReturnCode GetDiscountCouponIssued(string _Code, ref VMDiscountCouponsIssued _DiscountCouponsIssued);

        enReturnCode GetDiscountCouponsIssuedList(List<int> _OfficesList, ref List<VMDiscountCouponsIssued> _VMDiscountCouponsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        #endregion Coupon Shoppers

        #region Gift Cards and Vouchers

        enReturnCode SaveUpdateGiftVoucher(VMGiftVoucherDefinitions _VMGftVchr, List<int> _Offices);

        enReturnCode GetGiftVoucher(int GiftCardId, ref VMGiftVoucherDefinitions _VMGftVchr);

        enReturnCode GetGiftVoucherDefinitionsList(List<int> _OfficesList, ref List<VMGiftVoucherDefinitions> _VMGftVchr, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// The sold voucher is found by string code into a VMSoldGiftVoucherSoldSold, while the
        /// sold list holds VMGiftVouchersSold, so the single and list forms use different types.
        /// </summary>
        enReturnCode GetSoldGiftVoucher(string _Code, ref VMSoldGiftVoucherSoldSold _VMGSldftVchr);

        enReturnCode GetSoldGiftVoucherList(List<int> _OfficesList, ref List<VMGiftVouchersSold> _VMGftVchr, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        #endregion Gift Cards and Vouchers

        #region Pricing and Taxation

        enReturnCode ApplyPurchaseOrderItemTaxRules(VMPurchaseOrderItemsPurchased _ItemPurchased);

        /// <summary>
        /// The price-inclusive form adds _IsWeigingScaleItem, default false, and
        /// _UseBankersRounding, default true, and both are fixed into any call that omits them.
        /// </summary>
        enReturnCode ApplyPurchaseOrderItemPriceInclusiveTaxRules(VMPurchaseOrderItemsPurchased _ItemPurchased, Boolean _IsWeigingScaleItem = false, bool _UseBankersRounding = true);

        /// <summary>
        /// Sale order item discount rules come in plain and price-inclusive pairs for general,
        /// customer and customer-item rules; each takes the sold item and its order, and the
        /// interface does not fix the order in which they are applied.
        /// </summary>
        enReturnCode ApplySaleOrderItemDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder);

        enReturnCode ApplySaleOrderItemPriceInclusiveDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder);

        enReturnCode ApplySaleOrderItemCustomerDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder);

        enReturnCode ApplySaleOrderItemPriceInclusiveCustomerDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder);

        enReturnCode ApplySaleOrderItemCustomerItemDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder);
        enReturnCode ApplySaleOrderCustomerItemPriceInclusiveDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder);

        /// <summary>
        /// Restu item and modifier rules follow the same plain and price-inclusive pairing, with a
        /// VMRestuOrder.
        /// </summary>
        enReturnCode ApplyRestuOrderItemDiscountRules(VMRestuOrderItemSold _ItemSold, VMRestuOrder _RestuOrder);

        enReturnCode ApplyRestuOrderItemPriceInclusiveDiscountRules(VMRestuOrderItemSold _ItemSold, VMRestuOrder _RestuOrder);

        enReturnCode ApplyRestuOrderItemModifierDiscountRules(VMRestuOrderItemModifierSold _ItemSold, VMRestuOrder _RestuOrder);

        enReturnCode ApplyRestuOrderItemModifierPriceInclusiveDiscountRules(VMRestuOrderItemModifierSold _ItemSold, VMRestuOrder _RestuOrder);

        /// <summary>
        /// Order-level discount calls take only the order: coupons, customer rules, order rules and
        /// loyalty rules, with the same set for Restu orders further down.
        /// </summary>
        enReturnCode ApplySaleOrderDiscountCoupons(VMSaleOrder _SaleOrder);

        enReturnCode ApplySaleOrderCustomerDiscountRules(VMSaleOrder _SaleOrder);

        enReturnCode ApplySaleOrderDiscountRules(VMSaleOrder _SaleOrder);

        /// <summary>
        /// Takes only the order; GetApplicableDiscountsAndCouponsForLoyaltyPointRedemption is the
        /// member that takes a cash value and returns VMDiscountDefinitionSold entries.
        /// </summary>
        enReturnCode ApplySaleOrderLoyaltyDiscountRules(VMSaleOrder _SaleOrder);

        /// <summary>
        /// Quotation item rules have the same four shapes as the sale ones.
        /// </summary>
        enReturnCode ApplyQuotationItemDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation);

        enReturnCode ApplyQuotationItemPriceInclusiveDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation);

        enReturnCode ApplyQuotationItemCustomerDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation);

        enReturnCode ApplyQuotationItemPriceInclusiveCustomerDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation);

        /// <summary>
        /// Sits beside ApplySaleOrderDiscountCoupons with the same single VMSaleOrder argument, so
        /// only the name separates them.
        /// </summary>
        enReturnCode ApplySaleOrderDiscountCouponRules(VMSaleOrder _SaleOrder);

        enReturnCode ApplySaleOrderGiftVoucherRules(VMSaleOrder _SaleOrder);

        enReturnCode ApplyQuotationCustomerDiscountRules(VMQuotations _VMQuotns);

        enReturnCode ApplyQuotationDiscountRules(VMQuotations _VMQuotns);

        enReturnCode ApplyRestuOrderDiscountCoupons(VMRestuOrder _RestuOrder);

        enReturnCode ApplyRestuOrderCustomerDiscountRules(VMRestuOrder _RestuOrder);

        enReturnCode ApplyRestuOrderDiscountRules(VMRestuOrder _RestuOrder);

        enReturnCode ApplyRestuOrderLoyaltyDiscountRules(VMRestuOrder _RestuOrder);

        enReturnCode ApplyRestuOrderDiscountCouponRules(VMRestuOrder _RestuOrder);

        enReturnCode ApplySaleOrderItemTaxRules(VMSaleOrderItemSold _ItemSold);

        /// <summary>
        /// The price-inclusive tax form carries the same two optional flags and defaults as the
        /// purchase version.
        /// </summary>
        enReturnCode ApplySaleOrderItemPriceInclusiveTaxRules(VMSaleOrderItemSold _ItemSold, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true);

        enReturnCode ApplyQuotationItemTaxRules(VMQuotationItemsQuoted _ItemQuoted);

        enReturnCode ApplyQuotationItemPriceInclusiveTaxRules(VMQuotationItemsQuoted _ItemQuoted, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true);

        enReturnCode ApplyRestuOrderItemTaxRules(VMRestuOrderItemSold _ItemSold);

        enReturnCode ApplyRestuOrderItemPriceInclusiveTaxRules(VMRestuOrderItemSold _ItemSold, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true);

        enReturnCode ApplyRestuOrderItemModifierTaxRules(VMRestuOrderItemModifierSold _ItemSold);

        enReturnCode ApplyRestuOrderItemModifierPriceInclusiveTaxRules(VMRestuOrderItemModifierSold _ItemSold, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true);

        /// <summary>
        /// Order-level tax rules take the whole sale order, quotation or Restu order.
        /// </summary>
        enReturnCode ApplySaleOrderTaxRules(VMSaleOrder _SaleOrder);

        enReturnCode ApplyQuotationTaxRules(VMQuotations _VMQuotns);

        enReturnCode ApplyRestuOrderTaxRules(VMRestuOrder _RestuOrder);

        #endregion Pricing and Taxation

        #region Reports

        /// <summary>
        /// Item report queries take an office list, then filters, then the DataTable.
        /// </summary>
        enReturnCode GetItemsListReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode GetItemsNonStockListReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode GetProductsListReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode GetItemsStockReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode GetItemsUnderStockReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        /// <summary>
        /// The expiry report has a form with a cutoff DateTime and a form without one.
        /// </summary>
        enReturnCode GetItemsExpiryReportData(List<int> _OfficesList, DateTime _Date, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode GetItemsExpiryReportData(List<int> _OfficesList, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        /// <summary>
        /// The movement report puts the date range before the filters.
        /// </summary>
        enReturnCode GetItemsMovementReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        /// <summary>
        /// _OrderTypes is a plain int rather than an enum, so the type accepts any value.
        /// </summary>
        enReturnCode PurchaseOrderListReportData(List<int> _OfficesList, int _OrderTypes, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode PurchaseOrdersReturnedListReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        /// <summary>
        /// Purchase summary and detail reports take a list of item id strings and an
        /// enItemSalesReportType.
        /// </summary>
        enReturnCode ItemsPurchasesSummaryReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode ItemsPurchasesDetailReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode SinglePurchaseOrdersListReport(string _OrderId, ref DataTable _DataTable);

        /// <summary>
        /// Supplier reports take one supplier id string and a date range.
        /// </summary>
        enReturnCode SupplierPurchaseOrder(List<int> _OfficesList, string _SupplierId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode SupplierStatementReport(List<int> _OfficesList, string _SupplierId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode SuppliersCreditReport(List<int> _OfficesList, ref DataTable _DataTable);

        /// <summary>
        /// Fills two DataTables by ref, a master table and a details table.
        /// </summary>
        enReturnCode SupplierDetailedStatementReport(List<int> _OfficesList, string _SupplierId, DateTime _FromDate, DateTime _ToDate, ref DataTable _MasterDataTable, ref DataTable _DetailsDataTable);

        /// <summary>
        /// Sale order list reports take _OrderTypes, _SaleDeskId and _UserId as plain ints in that
        /// order before the dates, so swapping desk and user ids compiles.
        /// </summary>
        enReturnCode SaleOrdersListReportData(List<int> _OfficesList, int _OrderTypes, int _SaleDeskId, int _UserId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode SaleOrdersReturnedListReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode SalesAndSaleOrdersReturnedListReportData(List<int> _OfficesList, int _OrderTypes, int _SaleDeskId, int _UserId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode RestuSaleOrdersListReportData(List<int> _OfficesList, int _OrderTypes, int _SaleDeskId, int _UserId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        /// <summary>
        /// This report fills a second DataTable for payments.
        /// </summary>
        enReturnCode PropertyOrdersListReportData(List<int> _OfficesList, int _OrderTypes, int _SaleDeskId, int _UserId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable, ref DataTable _DataTablePayments);

        enReturnCode RestuCustomerSaleOrdersReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode SaleTaxOnPurchaseListReport(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode SaleTaxOnSalesListReport(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode DiscountReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode CustomerSaleOrdersReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        /// <summary>
        /// SaleInvoiceReport is keyed by sale order id and SingleSaleOrderReport by invoice number,
        /// both strings.
        /// </summary>
        enReturnCode SaleInvoiceReport(string _SaleOrderId, ref DataTable _DataTable);

        enReturnCode SingleSaleOrderReport(string _InvoiceNumber, ref DataTable _DataTable);

        enReturnCode CustomerStatementReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode AccountStatementReport(List<int> _OfficesList, string _AccountId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        /// <summary>
        /// Fills a master and a detail DataTable, as the supplier version does.
        /// </summary>
        enReturnCode CustomerDetailedStatementReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _MasterDataTable, ref DataTable _DetailDataTable);

        enReturnCode CustomersCreditReport(List<int> _OfficesList, ref DataTable _DataTable);

        /// <summary>
        /// Five bools in a row are easy to misorder positionally; named arguments such as
        /// _ShowSold: true keep them straight.
        /// </summary>
        enReturnCode PropertyPlantAndEquipmentReport(List<int> _OfficesList, bool _ShowAll, bool _ShowInHand, bool _ShowSold, bool _ShowPurchasePrice, bool _ShowSalePrice, ref DataTable _DataTable);

        /// <summary>
        /// Balance sheet data comes as typed lists at three levels; only the account-wise form
        /// takes a start date, and it is a DateTime?, so null can be passed.
        /// </summary>
        enReturnCode BalanceSheetMainHeadWiseReportData(List<int> _OfficesList, DateTime _EndingDate, ref List<BalanceSheetMainHeadItem> _BalanceSheetMainHeadItemList);

        enReturnCode BalanceSheetSubHeadWiseReportData(List<int> _OfficesList, DateTime _EndingDate, ref List<BalanceSheetSubHeadItem> _BalanceSheetSubHeadItemList);

        enReturnCode BalanceSheetAccountWiseReportData(List<int> _OfficesList, DateTime? _StartingDate, DateTime _EndingDate, ref List<BalanceSheetAccountItem> _BalanceSheetAccountItemList);

        /// <summary>
        /// All four period bounds are DateTime?, so any of them may be null; the statements come
        /// back in one VMFinancialStatements by ref.
        /// </summary>
        enReturnCode PrepareFinancialStatements(DateTime? _CurrentPeriodStartingFrom, DateTime? _CurrentPeriodEndingAt, DateTime? _PreviousPeriodStartingFrom, DateTime? _PreviousPeriodEndingAt, ref VMFinancialStatements _FinancialStatements);

        enReturnCode ExpensesReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode ProfitLossReport(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode DailySaleReport(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode CustomerProfitLossReport(List<int> _OfficesList, string _CustomerId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        enReturnCode GiftVoucherReport(string _SaleOrderId, ref DataTable _DataTable);

        /// <summary>
        /// Takes an array of account ids like GetLedgerGeneralEntriesList, but fills a DataTable
        /// instead of a paged list.
        /// </summary>
        enReturnCode GetLedgerGeneralReportData(string[] _AccountId, List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable reportData);

        /// <summary>
        /// The item sales reports share one parameter list, and so do the Restu ones, so the method
        /// name alone picks the report.
        /// </summary>
        enReturnCode ItemsSalesSummaryReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode ItemsSalesDetailsReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode ItemsSalesAndReturnsReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode RestuItemsSalesReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        enReturnCode RestuItemsSalesAndReturnsReportData(List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable);

        #endregion Reports

        #region Dashboard

        /// <summary>
        /// Activity data takes only a date range.
        /// </summary>
        enReturnCode GetActivityReportData(DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable);

        /// <summary>
        /// Sales and purchases totals come back as a single ref decimal for the range.
        /// </summary>
        enReturnCode GetSalesChartData(DateTime _StartDate, DateTime _EndDate, ref decimal _TotalOfSales);

        enReturnCode GetPurchasesChartData(DateTime _StartDate, DateTime _EndDate, ref decimal _TotalOfPurchases);

        /// <summary>
        /// Item sales come back as a Dictionary from string to decimal; Dictionary does not
        /// guarantee enumeration order, so a chart that needs an order must sort.
        /// </summary>
        enReturnCode GetItemSalesChartData(DateTime _StartDate, DateTime _EndDate, ref Dictionary<string, decimal> _ItemSales);

        #endregion Dashboard

        #region Language Management

        /// <summary>
        /// Takes the entity state with no default, unlike SaveUpdateItemStockPark.
        /// </summary>
        enReturnCode SaveUpdateLanguageText(VMLSTLanguageText _VMLangText, enEntityState _enEntityState);

        /// <summary>
        /// The language text list is paged and still takes includeImages.
        /// </summary>
        enReturnCode GetLangaugeTextList(ref List<VMLSTLanguageText> _VMLangText, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// String here is the same type as string; the language code is passed as given.
        /// </summary>
        enReturnCode GetLocaleDataTable(String _LanguageISO, ref DataTable _DataTable);

        #endregion Language Management

        #region Utilities

        enReturnCode GetMaximumClientStationId(ref int _ClientStationId);

        /// <summary>
        /// GetMaxCounter takes an int counter type before the ref output; the signature does not
        /// list which values it accepts.
        /// </summary>
        enReturnCode GetMaxCounter(int _countertype, ref int _counterId);

        /// <summary>
        /// The regular and temporary next purchase order ids share a signature, and like every
        /// counter member here they return the number by ref int, so the variable must be assigned
        /// first.
        /// </summary>
        enReturnCode GetNextPurchaseOrderId(ref int _counterId);
        enReturnCode GetTemporaryNextPurchaseOrderId(ref int _counterId);

        enReturnCode GetNextClientStationId(ref int _ClientStationId);

        enReturnCode GetNextMyOrderId(ref int _MyOrderId);
        enReturnCode GetNextDeliveryOrderId(ref int _DeliveryOrderId);

        enReturnCode GetTemporaryNextItemSequenceNumber(ref int _ItemSequenceNumber);

        #endregion Utilities

        #region OnlineOrders

        /// <summary>
        /// The my-orders and customer-orders pages share one paged signature without includeImages.
        /// </summary>
        enReturnCode GetMyOrdersPage(List<int> _OfficesList, ref List<VMOrders> _VMOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);
        enReturnCode GetCustomerOrdersPage(List<int> _OfficesList, ref List<VMOrders> _VMOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        enReturnCode GetMyOrder(string _OrdrGUID, ref VMOrders _VMOrder);

        enReturnCode GetCustomerOrder(string _OrdrGUID, ref VMOrders _VMOrder);

        /// <summary>
        /// Lookups by order number or delivery order number fill lists, so one number may match
        /// several orders, while GetOfflineOrder fills a single VMOrders.
        /// </summary>
        enReturnCode GetOrdersByOrderNumber(string _OrderNumber, ref List<VMOrders> _VMOrder);
        enReturnCode GetOfflineOrder(string _OrderNumber, ref VMOrders _VMOrder);
        enReturnCode GetOrdersByDeliveryOrderNumber(string _DeliveryOrderNumber, ref List<VMOrders> _VMOrder);

        enReturnCode GetMyOrderItems(string _OrdrGUID, ref List<VMOrderItems> _OrderItems);
        enReturnCode GetCustomerOrderItems(string _OrdrGUID, ref List<VMOrderItems> _VMOrderItems);
        /// <summary>
        /// Fills a list of VMItem, while the two lookups above fill VMOrderItems.
        /// </summary>
        enReturnCode GetMatchingOrderItems(string _OrdrGUID, ref List<VMItem> _VMOrderItems);

        enReturnCode GetOrderExpenses(string _OrdrGUID, ref List<VMOrderExpenses> _VMOrderExpenses);

        /// <summary>
        /// Comments come back as the latest one, all of them, or one for a comment owner key; the
        /// last two share the name GetOrderComments and are told apart by argument count and types.
        /// </summary>
        enReturnCode GetOrderLatestComments(string _OrdrGUID, ref VMOrderComments _VMComments);

        enReturnCode GetOrderComments(string _OrdrGUID, ref List<VMOrderComments> _VMComments);

        enReturnCode GetOrderComments(string _OrdrGUID, string _CmntOwnerGUID, ref VMOrderComments _VMComments);

        enReturnCode SaveMyOrderOnline(VMOrders m_Order);
        enReturnCode SaveCustomerOrderOnline(VMOrders m_Order);

        /// <summary>
        /// Unread counts come back by ref int.
        /// </summary>
        enReturnCode GetUnreadMyOrdersCount(ref int _OrderCount);

        enReturnCode GetUnreadCustomerOrdersCount(ref int _OrderCount);

        /// <summary>
        /// Takes one order's string key and returns only a status.
        /// </summary>
        enReturnCode SetUnreadOrderAsRead(string _OrdrGUID);

        /// <summary>
        /// The online order calls each take a VMOrders; the delivered call adds a VMSaleOrder and
        /// the accepted-approved call a VMPurchaseOrders, so those two need the matching local
        /// order in hand.
        /// </summary>
        enReturnCode SendNewOnlineOrder(VMOrders _Order);

        enReturnCode CancelOnlineOrder(VMOrders _Order);

        enReturnCode RejectOnlineOrder(VMOrders _Order);

        enReturnCode SendDeliveredOnlineOrder(VMOrders _Order, VMSaleOrder _SaleOrder);

        enReturnCode SendAcceptedApprovedOnlineOrder(VMOrders _Order, VMPurchaseOrders _PurchaseOrder);

        enReturnCode SendAcceptedOnlineOrder(VMOrders _Order);

        enReturnCode SendConfirmedOnlineOrder(VMOrders _Order);

        enReturnCode SendApprovedOnlineOrder(VMOrders _Order);

        #endregion OnlineOrders

        #region Restaurant Menu Maintenance

        enReturnCode GetMenuList(ref List<VMRestuMenuName> _RestuMenuNameList);

        /// <summary>
        /// Menu security comes back as a list of ints for a menu name, while GetUserRestuMenu gives
        /// menu names for a profile id.
        /// </summary>
        enReturnCode GetRestuMenuSecurity(string _MenuName, ref List<int> _RestuManuSecurity);

        enReturnCode GetUserRestuMenu(int _ProfileId, ref List<string> _RestuManuList);

        /// <summary>
        /// Categories and subcategories come in SortedLists keyed by int, so each key appears once
        /// and iteration follows ascending key order.
        /// </summary>
        enReturnCode GetRestuMenuCategories(string _MenuName, ref SortedList<int, VMRestuMenuCategory> _RestuManuCategoryList);

        enReturnCode GetRestuMenuSubCategories(int _MenuCategoryId, ref SortedList<int, VMRestuMenuSubCategory> _RestuManuSubCategoryList);

        /// <summary>
        /// Departments are keyed by int in a SortedList, filtered by an office list.
        /// </summary>
        enReturnCode GetRestuDepartments(List<int> _OfficesList, ref SortedList<int, VMRestuDepartments> _RestuDepartmentsList);

        /// <summary>
        /// GetRestuDepartmentItems and GetKDSDepartmentItems share one signature.
        /// </summary>
        enReturnCode GetRestuDepartmentItems(ref List<VMRestuDepartmentMenu> _RestuDepartmentItemsList);

        enReturnCode GetKDSDepartmentItems(ref List<VMRestuDepartmentMenu> _RestuDepartmentItemsList);

        /// <summary>
        /// This overload takes a department id, includeImages and filters, and fills VMItem entries
        /// rather than VMRestuDepartmentMenu.
        /// </summary>
        enReturnCode GetRestuDepartmentItems(int _RestuDepartmentId, bool includeImages, List<CDFilter> _FilterList, ref List<VMItem> _RestuDepartmentItemsList);

        enReturnCode GetItemRestuDepartments(string _ItemId, ref VMRestuDepartments vmVMRestuDepartment);

        /// <summary>
        /// Takes a department id, a list of item id strings and a required bool, so every call
        /// states the flag.
        /// </summary>
        enReturnCode SaveUpdateRestuDepartmentItems(int _RestuDepartmentId, List<string> _ItemsIdList, bool _AddItems);

        enReturnCode SaveUpdateRestuDepartment(List<int> _Offices, VMRestuDepartments _RestuDepartment);

        /// <summary>
        /// By category id, GetRestuMenuItems fills one SortedList; by menu name it fills a
        /// Dictionary from int to SortedList, one inner list per key.
        /// </summary>
        enReturnCode GetRestuMenuItems(int _MenuCategoryId, ref SortedList<int, VMRestuMenu> _RestuManuItemsList);

        enReturnCode GetRestuMenuItems(string _MenuName, ref Dictionary<int, SortedList<int, VMRestuMenu>> _RestuManuList);

        /// <summary>
        /// Needs the category id and the subcategory id, both ints, in that order.
        /// </summary>
        enReturnCode GetRestuMenuSubCategoryItems(int _MenuCategoryId, int _MenuSubCategoryId, ref SortedList<int, VMRestuMenuSubCategoryItems> _RestuManuSubCategoryItemsList);

        enReturnCode SaveUpdateRestuDepartmentSettings(int _RestuDepartmentId, string _RestuDepartmentSettings);

        /// <summary>
        /// Takes the old and the new name as two strings, so swapping them compiles.
        /// </summary>
        enReturnCode UpdateMenuName(string _OldMenuName, string _NewMenuName);

        /// <summary>
        /// Saves a menu name with its categories and a list of int user ids in one call.
        /// </summary>
        enReturnCode SaveUpdateMenu(string _MenuName, List<VMRestuMenuCategory> _RestauMenuCategoryList, List<int> _RestuMenuAuthUsersList);

        #endregion Restaurant Menu Maintenance

        #region Restaurant Sales

        /// <summary>
        /// _AllOrderTypes defaults to false and _FetchRecordCount to -1; a caller setting only the
        /// count must name it, as _FetchRecordCount: 20, since a bare 20 in third place does not
        /// convert to the bool.
        /// </summary>
        enReturnCode GetRestuOrdersList(ref List<VMRestuOrder> _RestuOrdersList, List<CDFilter> _FilterList, bool _AllOrderTypes = false, int _FetchRecordCount = -1);

        /// <summary>
        /// KDS lists and single orders are scoped by an int department id.
        /// </summary>
        enReturnCode GetKDSOrdersList(int _DepartmentId, ref List<VMRestuOrder> _RestuOrdersList);

        enReturnCode GetKDSOrder(int _DepartmentId, string _RestuOrderId, ref VMRestuOrder _RestuOrder);

        /// <summary>
        /// This overload takes an office list first and fills a paged DataTable last, so the
        /// argument types alone separate it from the list form.
        /// </summary>
        enReturnCode GetRestuOrdersList(List<int> _OfficesList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages, ref DataTable _RestuSaleOrdersList);

        enReturnCode GetBranchRestuOrdersList(List<int> _OfficesList, ref List<VMRestuOrder> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// Optional id and invoice number, both null by default, as in GetBranchSaleOrder.
        /// </summary>
        enReturnCode GetBranchRestuOrder(ref VMRestuOrder _VMSO, string _OrderId = null, string _InvoiceNumber = null);

        enReturnCode GetBranchRestuOrdersReturnedList(List<int> _OfficesList, ref List<VMRestuOrdersReturned> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetRestuOrder(string _RestuOrderId, string _InvoiceNumber, ref VMRestuOrder vmRestuOrder);

        /// <summary>
        /// This GetRestuOrder form finds by an enRestuOrderSourceType, a floor id and a
        /// table-or-room id, with no string key.
        /// </summary>
        enReturnCode GetRestuOrder(enRestuOrderSourceType _OrderSourceType, int _FloorId, int _TableOrRoomId, ref VMRestuOrder vmRestuOrder);

        enReturnCode GetRestuOrderOnly(string _RestuOrderId, string _InvoiceNumber, ref VMRestuOrder vmRestuOrder);

        /// <summary>
        /// Split payments are a SortedList keyed by int; the whole-list save takes it by ref, so
        /// the caller's list may be updated or replaced by the call.
        /// </summary>
        enReturnCode GetRestuOrderPaymentSplit(string _RestuOrderId, ref SortedList<int, VMRestuOrderPaymentSplit> _SplitPaymentList);

        enReturnCode SaveUpdateRestuOrderPaymentSplit(string _RestuOrderId, VMRestuOrderPaymentSplit _SplitPayment);

        enReturnCode SaveUpdateRestuOrderPaymentSplit(string _RestuOrderId, ref SortedList<int, VMRestuOrderPaymentSplit> _SplitPaymentList);

        /// <summary>
        /// KOT items are read by ref and saved as a plain list, for one order id.
        /// </summary>
        enReturnCode GetRestuOrderKOTItems(string _RestuOrderId, ref List<VMRestuOrderKOTItems> _RestuOrderKOTList);

        enReturnCode SaveRestuOrderKOTItems(string _RestuOrderId, List<VMRestuOrderKOTItems> _RestuOrderKOTList);

        /// <summary>
        /// The timestamp comes back as a byte array by ref, and ValidateRestuOrderTimestamp takes a
        /// byte array for the same order id.
        /// </summary>
        enReturnCode GetRestuOrderTimestamp(string _RestuOrderId, ref byte[] _Timestamp);

        enReturnCode ValidateRestuOrderTimestamp(string _RestuOrderId, byte[] _Timestamp);

        /// <summary>
        /// Takes ids and display names side by side for floor and table or room, plus the modifying
        /// user's id and name; nothing in the types keeps an id and its name consistent.
        /// </summary>
        enReturnCode TransferRestaurantTableOrRoom(string _RestuOrderId, int _FloorId, string _FloorName, int _TableOrRoomId, string _TableOrRoomName, int _ModifiedBy, string _ModifiedByName);

        enReturnCode SaveUpdateRestuOrder(VMRestuOrder vmRestuOrder);

        /// <summary>
        /// Update, finalize, KOT printed, temp bill printed, picked-delivered-served and post each
        /// take only the VMRestuOrder, so the compiler leaves their order to the caller.
        /// </summary>
        enReturnCode UpdateRestuOrderStatus(VMRestuOrder vmRestuOrder);

        /// <summary>
        /// Takes either the whole order, or a department id, an order id and an enRestuOrderStage.
        /// </summary>
        enReturnCode SetRestuOrderStatusDepartmentWisePreparing(VMRestuOrder vmRestuOrder);
        enReturnCode SetRestuOrderStatusDepartmentWisePreparing(int _DepartmentId, string _RestuOrderId, enRestuOrderStage _OrderStage);

        /// <summary>
        /// The prepared form needs the department id as well as the order.
        /// </summary>
        enReturnCode SetRestuOrderStatusDepartmentWisePrepared(int _DepartmentId, VMRestuOrder vmRestuOrder);

        /// <summary>
        /// The order id comes before the department id here, the reverse of the second
        /// SetRestuOrderStatusDepartmentWisePreparing overload.
        /// </summary>
        enReturnCode GetRestuOrderStatusDepartmentWise(string _RestuOrderId, int _DepartmentId, ref VMRestuOrderStatusDepartmentWise _RestuOrderStatusDepartmentWise);

        enReturnCode FinalizeRestuOrder(VMRestuOrder vmRestuOrder);

        enReturnCode SetKOTPrinted(VMRestuOrder vmRestuOrder);

        enReturnCode SetTempBillPrinted(VMRestuOrder vmRestuOrder);

        enReturnCode SetPickedOrDeliveredOrServed(VMRestuOrder vmRestuOrder);

        enReturnCode PostRestuOrder(VMRestuOrder _RestuOrder);

        /// <summary>
        /// The Restu return members mirror the retail return members.
        /// </summary>
        enReturnCode PostRestuOrderReturn(VMRestuOrdersReturned _RestuOrdersReturned);

        enReturnCode GetRestuOrderReturned(string _RestuOrderReturnedId, ref VMRestuOrdersReturned _RestuOrderReturned);

        enReturnCode GetRestuOrderReturns(string _RestuOrderId, ref List<VMRestuOrdersReturned> _RestuOrdersReturnedList);

        enReturnCode GetRestuReturnsList(List<int> _OfficesList, ref List<VMRestuOrdersReturned> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        #endregion Restaurant Sales

        #region SMS Settings

        /// <summary>
        /// SMS settings are keyed by an operator name string.
        /// </summary>
        enReturnCode GetSMSSettingsList(ref List<VMSMSSettings> _SMSSettingsList);

        enReturnCode GetSMSSettings(string _OperatorName, ref VMSMSSettings _SMSSettings);

        enReturnCode SaveUpdateSMSSettings(VMSMSSettings _SMSSettings);

        #endregion SMS Settings

        #region Licensng

        /// <summary>
        /// Rulesets are read and saved as SortedList&lt;int, VMRulesets&gt;.
        /// </summary>
        enReturnCode GetRulesets(ref SortedList<int, VMRulesets> _Rulesets);

        enReturnCode SaveUpdateRulesets(SortedList<int, VMRulesets> _Rulesets);

        #endregion Licensng

        #region Plugins

        /// <summary>
        /// Plugins come back keyed by int, and no save member sits with them.
        /// </summary>
        enReturnCode GetPlugins(ref SortedList<int, VMPlugins> _Plugins);

        #endregion Plugins

        #region AddOns and Integrations

        /// <summary>
        /// Takes a category name, an integration name and a sales desk id; the two strings come
        /// first, so swapping them compiles.
        /// </summary>
        enReturnCode GetIntegration(string _CategoryName, string _IntegrationName, int _SaleDeskId, ref VMAddOnsAndIntegrations _Integrations);

        enReturnCode SaveUpdateIntegration(VMAddOnsAndIntegrations _Integrations);

        #endregion AddOns and Integrations

        #region Time & Attendance Management

        /// <summary>
        /// Paged with includeImages, like the other paged lists.
        /// </summary>
        enReturnCode GetUserTimeAndAttendanceList(List<int> _OfficesList, ref List<VMUserTimeAndAttendance> _TimeAndAttendanceList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode SaveUserTimeAndAttendance(VMUserTimeAndAttendance _TimeAndAttendance);

        #endregion Time & Attendance Management

        #region Account Transfer To HeadOffice

        /// <summary>
        /// Takes the payment info and the target bank account together.
        /// </summary>
        enReturnCode SendCashToHeadOffice(VMPaymentInfo _PaymentInfo, VMBankAccounts _BankAccounts);

        enReturnCode GetCashSentToHeadOfficeTransactions(List<int> _OfficesList, ref List<VMHeadOfficeTransactions> _HOTransactions, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        #endregion Account Transfer To HeadOffice

        #region Maintain Accounts on HO

        /// <summary>
        /// Head office account lists take filters first and the ref list second; credit and debit
        /// card accounts share VMCardAccounts.
        /// </summary>
        enReturnCode GetBankAccount(string _BankAccountId, ref VMBankAccounts _BankAccount);

        enReturnCode GetBankAccountsList(List<CDFilter> filters, ref List<VMBankAccounts> HOBankAccountsList);

        enReturnCode SaveUpdateBankAccount(VMBankAccounts _BankAccount);

        enReturnCode GetCreditCardAccountsList(List<CDFilter> filters, ref List<VMCardAccounts> HOCreditCardAccountsList);

        enReturnCode SaveUpdateCreditCardAccount(VMCardAccounts _CreditCardAccount);

        enReturnCode GetDebitCardAccountsList(List<CDFilter> filters, ref List<VMCardAccounts> HODebitCardAccountsList);

        /// <summary>
        /// The parameter is named _CreditCardAccount although this saves a debit card account.
        /// </summary>
        enReturnCode SaveUpdateDebitCardAccount(VMCardAccounts _CreditCardAccount);

        enReturnCode GetMobileMoneyAccountsList(List<CDFilter> filters, ref List<VMMobileMoneyAccounts> HOMobileMoneyAccountsList);

        enReturnCode SaveUpdateMobileMoneyAccount(VMMobileMoneyAccounts _MobileMoneyAccount);

        #endregion Maintain Accounts on HO

        #region Maintain Accounts etc GETs on Back Office

        /// <summary>
        /// One form fills a List and a DataTable with a required _FillDataTable flag; the other is
        /// paged.
        /// </summary>
        enReturnCode GetHeadOfficeAccountsList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, bool includeImages, ref DataTable _DataTable, bool _FillDataTable);

        enReturnCode GetHeadOfficeAccountsList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// The VMHeadOfficeTransactions is passed by value, not ref, so results reach the caller
        /// only through changes to the object it passes; the caller's variable cannot be replaced,
        /// and a null argument leaves nothing to fill.
        /// </summary>
        enReturnCode GetHeadOfficeTransaction(string _HeadOfficeTransactionId, VMHeadOfficeTransactions _VMHeadOfficeTransactions);

        enReturnCode GetHeadOfficeTransactions(List<int> _OfficesList, ref List<VMHeadOfficeTransactions> _HOTransactions, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages);

        enReturnCode ApproveBranchOfficeTransaction(VMHeadOfficeTransactions _HeadOfficeTransactions);

        enReturnCode SaveUpdateCashTrasferToAccount(VMPaymentInfo _PaymentInfo);

        #endregion Maintain Accounts etc GETs on Back Office

        #region Shopify

        /// <summary>
        /// These members expose ShopifySharp's own Location, Product, ProductVariant, Customer and
        /// Order types, so callers and implementations both need that library.
        /// </summary>
        enReturnCode GetShopifyLocationsList(ref List<ShopifySharp.Location> _ShopifyLocationsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode SaveUpdateShopifyLocation(ShopifySharp.Location _ShopifyLocation);

        /// <summary>
        /// Inventory item ids come back as a List&lt;long&gt;.
        /// </summary>
        enReturnCode GetShopifyInventoryItemIdList(ref List<long> _ShopifyInventoryItemIdList);

        enReturnCode GetShopifyProcuctsList(ref List<ShopifySharp.Product> _ShopifyProductsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode GetShopifyProcuctVariantsList(ref List<ShopifySharp.ProductVariant> _ShopifyProductVariantsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// This variant form takes includeImages first and fills a DataTable, while the other is a
        /// paged List.
        /// </summary>
        enReturnCode GetShopifyProcuctVariantsList(bool includeImages, List<CDFilter> _FilterList, ref DataTable dataTable);

        enReturnCode SaveUpdateShopifyProduct(ShopifySharp.Product _ShopifyProduct);

        enReturnCode GetShopifyCustomersList(ref List<ShopifySharp.Customer> _ShopifyCustomersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        enReturnCode SaveUpdateShopifyCustomer(ShopifySharp.Customer _ShopifyCustomer);

        enReturnCode GetShopifyOrdersList(ref List<ShopifySharp.Order> _ShopifyOrdersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// Takes the order id as a long and fills a VMShopifyOrder, not a ShopifySharp.Order.
        /// </summary>
        enReturnCode GetShopifyOrder(long _ShopifyOrderId, ref VMShopifyOrder _ShopifyOrder);

        enReturnCode SaveUpdateShopifyOrder(ShopifySharp.Order _ShopifyOrder);

        enReturnCode GetItemsListOnlineForSync(bool includeImages, List<CDFilter> _FilterList, ref DataTable dataTable);

        #endregion

        #region Smart Inventory , Property and Real State

        #region Property Unit

        /// <summary>
        /// A unit is found by floor id and unit id, both ints, in that order.
        /// </summary>
        enReturnCode GetPropertyUnit(int _PropertyFloorId, int _PropertyUnitId, ref VMPropertyDefinitions _VMPropertyDefinition);

        /// <summary>
        /// Charges and taxes are listed per definition id; service taxes take a service id instead.
        /// </summary>
        enReturnCode GetPropertyUnitChargesList(int _PropertyDefinitionId, ref List<VMPropertyUnitCharges> _PropertyUnitChargesList);

        enReturnCode GetPropertyUnitTaxesList(int _PropertyDefinitionId, ref List<VMPropertyUnitTaxes> _PropertyUnitTaxesList);

        enReturnCode GetPropertyServiceTaxesList(int _PropertyServiceId, ref List<VMPropertyServiceTaxes> _PropertyServiceTaxesList);

        /// <summary>
        /// GetPropertyAmenities and GetPropertyServices each take either one definition id or a
        /// floor id and unit id.
        /// </summary>
        enReturnCode GetPropertyAmenities(int _PropertyDefinitionId, ref List<VMPropertyAmenities> _PropertyAmenitiesList);

        enReturnCode GetPropertyAmenities(int _PropertyFloorId, int _PropertyUnitId, ref List<VMPropertyAmenities> _PropertyAmenitiesList);

        enReturnCode GetPropertyService(int _PropertyServiceId, ref VMLSTPropertyServices _PropertyService);

        enReturnCode GetPropertyServices(int _PropertyDefinitionId, ref List<VMPropertyServices> _PropertyServicesList);

        enReturnCode GetPropertyServices(int _PropertyFloorId, int _PropertyUnitId, ref List<VMPropertyServices> _PropertyServicesList);

        /// <summary>
        /// Units are saved as a list in one call.
        /// </summary>
        enReturnCode SaveUpdatePropertyUnit(List<VMPropertyDefinitions> _PropertyDefinitionsList);

        #endregion Property Unit

        #region Property Orders / Reservations

        /// <summary>
        /// Reservations come as a DataTable or a typed list with identical leading parameters; the
        /// declared ref type picks the overload.
        /// </summary>
        enReturnCode GetPropertyReservations(List<CDFilter> _FilterList, bool _IncludeImages, ref DataTable _PropertyReservationList);
        enReturnCode GetPropertyReservations(List<CDFilter> _FilterList, bool _IncludeImages, ref List<VMPropertyReservations> _PropertyReservationList);

        /// <summary>
        /// The paged form adds an order-by column name string, passed as given.
        /// </summary>
        enReturnCode GetPropertyReservations(ref List<VMPropertyReservations> _PropertyReservationList, List<CDFilter> _FilterList, String _OrderByColumnName, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages);

        /// <summary>
        /// GetPropertyReservationOnly finds by string id, by floor, unit and one status, or by
        /// floor, unit and an array of statuses into a list ordered by a named column.
        /// </summary>
        enReturnCode GetPropertyReservationOnly(string _PropertyReservationId, ref VMPropertyReservations _PropertyReservation);

        enReturnCode GetPropertyReservationOnly(int _PropertyFloorId, int _PropertyUnitId, enPropertyReservationStatus _PropertyReservationStatus, ref VMPropertyReservations _PropertyReservation);

        enReturnCode GetPropertyReservationOnly(int _PropertyFloorId, int _PropertyUnitId, enPropertyReservationStatus[] _PropertyReservationStatus, ref List<VMPropertyReservations> _PropertyReservationList, String _OrderByColumnName);

        /// <summary>
        /// GetPropertyReservation has the same two single-result shapes.
        /// </summary>
        enReturnCode GetPropertyReservation(string _PropertyReservationId, ref VMPropertyReservations _PropertyReservation);

        enReturnCode GetPropertyReservationTaxes(string _PropertyReservationId, ref List<VMPropertyReservationBillTaxes> _PropertyReservationBillTaxesList);

        enReturnCode GetPropertyReservation(int _PropertyFloorId, int _PropertyUnitId, enPropertyReservationStatus _PropertyReservationStatus, ref VMPropertyReservations _PropertyReservation);

        /// <summary>
        /// The reservation timestamp pair mirrors the Restu one and keeps the parameter name
        /// _RestuOrderId.
        /// </summary>
        enReturnCode GetPropertyReservationTimestamp(string _RestuOrderId, ref byte[] _Timestamp);

        enReturnCode GetPropertyReservations(int _PropertyFloorId, int _PropertyUnitId, ref List<VMPropertyReservations> _PropertyReservationList);

        enReturnCode ValidatePropertyReservationTimestamp(string _RestuOrderId, byte[] _Timestamp);

        enReturnCode SaveUpdatePropertyReservationBilling(VMPropertyReservationBilling _PropertyReservationBill);

        /// <summary>
        /// Payment saving takes one payment, one payment info and a mode, or lists of payments,
        /// payment infos and foreign-currency payment infos with a mode; the three lists express no
        /// pairing in their types.
        /// </summary>
        enReturnCode SavePropertyReservationPayment(VMPropertyReservations _PropertyReservation, VMPropertyReservationPayments _PropertyReservationPayment, VMPaymentInfo _PaymentInfo, enPaymentReceiptMode _PaymentOrReceipt);

        enReturnCode SavePropertyReservationPayment(VMPropertyReservations _PropertyReservation, List<VMPropertyReservationPayments> _PropertyReservationPaymentList, List<VMPaymentInfo> _PaymentInfoList, List<VMPaymentInfoFX> _PaymentInfoFXList, enPaymentReceiptMode _PaymentOrReceipt);

        /// <summary>
        /// Cancel, save, save-only, loyalty discounts and post all take the same
        /// VMPropertyReservations, so the compiler leaves their order to the caller.
        /// </summary>
        enReturnCode CancelPropertyReservation(VMPropertyReservations _PropertyReservation);

        enReturnCode SaveUpdatePropertyReservation(VMPropertyReservations _PropertyReservation);

        enReturnCode SaveUpdatePropertyReservationOnly(VMPropertyReservations _PropertyReservation);

        enReturnCode ApplyPropertyLoyaltyDiscountRules(VMPropertyReservations _PropertyReservation);

        enReturnCode PostPropertyOrder(VMPropertyReservations _PropertyReservation);
        #endregion Property Orders / Reservations

        #region System Jobs

        /// <summary>
        /// System jobs are listed as a DataTable and run or saved as a VMSystemJobs; together with
        /// the alerts and the setup member after them, they sit inside the Smart Inventory region,
        /// which closes at the end of the interface.
        /// </summary>
        enReturnCode GetSystemJobList(List<CDFilter> _FilterList, ref DataTable _SystemJobsList);

        enReturnCode RunSystemJobAuto(VMSystemJobs _SystemJob);

        enReturnCode SaveUpdateSystemJob(VMSystemJobs _SystemJob);         

        #endregion System Jobs

        #region Alerts and Notifications



        enReturnCode GetAlertsAndNotificationsList(List<CDFilter> _FilterList, ref DataTable _AlertsAndNotificationsList);

        /// <summary>
        /// Due alerts come with no filter argument.
        /// </summary>
        enReturnCode GetDueAlertsAndNotificationsList(ref List<VMAlertsAndNotifications> _DueAlertsAndNotifications);

        enReturnCode GetAlertAndNotification(int _AlertAndNotificationId, ref VMAlertsAndNotifications _AlertAndNotification);

        enReturnCode SaveUpdateAlertAndNotification(VMAlertsAndNotifications _AlertAndNotification);

        /// <summary>
        /// _SnoozForMinutes is a plain int, so zero or negative values pass the type; the date, the
        /// minutes and the disable flag all travel in the same call.
        /// </summary>
        enReturnCode UpdateAlertAndNotification(int _AlertAndNotificationId, DateTime _LastAlertDate, int _SnoozForMinutes, bool _Disable);

        #endregion Alerts and Notifications

        // Client On-Premise Setup
        enReturnCode CreateOrUpgradeApplication(String _LanguageISO);

        #endregion
    }
}
