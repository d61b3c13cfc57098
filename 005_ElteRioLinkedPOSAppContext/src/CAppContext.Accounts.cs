/*
 * Connects view-model calls to the database layer for mobile money accounts, head office account
 * lists, head office transaction approval, transfers between accounts, and locally stored Shopify
 * locations, products and variants. Each public method reads entities through m_DbContext, maps
 * them to or from view models (mostly with CValueIjector.InjectFrom, sometimes by hand) and
 * reports the outcome as an enReturnCode. Writes are collected in a DbEntityList and handed to
 * SaveUpdateTransaction in a single call. That way related rows go out together, such as a mobile
 * money account and its ledger account, or an approval and its sync record. Several methods rely
 * on m_CurrentUser, CurrentUser and m_RequestContext being set beforehand.
 */
namespace ElteRio.LinkedPOS.AppContext
{
    using DbContext;
    using Exceptions;
    using IntegrationKit;
    using IntegrationKit.ViewModels;
    using ElteRio.Common;
    using LinkedPOS.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class CAppContext : CDisposable, ILinkedPOS
    {

        #region Accounts

        /// <summary>
        /// Creates or updates a mobile money account together with its matching row in the Accounts
        /// ledger, both keyed by the same id. The view model's Action picks the branch: New
        /// requires the account number to be unused, and any other action edits the existing pair.
        /// </summary>
        public enReturnCode SaveUpdateMobileMoneyAccount(VMMobileMoneyAccounts _MobileMoneyAccount)
        {
            enReturnCode rc = enReturnCode.Fail;

            MobileMoneyAccounts mobileMoneyAccounts = null;
            // Looking up by account number first lets a New request be refused when the number is
            // taken. A non-OK lookup result is returned as is, before the entity is inspected.
            rc = m_DbContext.GetFirstOrDefault(ref mobileMoneyAccounts, a => a.AccountNumber.EqualTo(_MobileMoneyAccount.AccountNumber));
            if (rc != enReturnCode.OK)
                return rc;

            DateTime currentDateTime = CUtility.GetCurrentDateTime();
            DbEntityList dbEntityList = new DbEntityList();
            if (_MobileMoneyAccount.Action == enAction.New)
            {
                // A non-null match here means an account with this number already exists, so
                // nothing is queued or written.
                if (mobileMoneyAccounts != null)
                {
                    return rc = enReturnCode.AlreadyExists;
                }

                // The new id becomes the primary key of both the mobile money row and the Accounts
                // row below. The update branch depends on this, because it finds the ledger
                // account by MobileMoneyAccountIdPK.
                _MobileMoneyAccount.MobileMoneyAccountIdPK = Guid.NewGuid().ToString();                
                dbEntityList.Insert(CValueIjector.InjectFrom<MobileMoneyAccounts>(new MobileMoneyAccounts(), _MobileMoneyAccount));

                int newMaxCounter = 0;
                // The next sequence number is the stored maximum plus one. For example, a maximum
                // of 41 gives 42, so RegistrationNumber becomes 1240000042 and AccountCode ends in
                // 00000042, padded to eight digits.
                rc = GetMaxCounter((int)enCounter.MobileMoneyAccounts, ref newMaxCounter);
                newMaxCounter = newMaxCounter + 1;

                // The ledger account is filed under the sales bank sub-head and type at the head
                // office, is active, and has zero opening balances. Its name and comments both
                // come from the account title.
                dbEntityList.Insert(new Accounts()
                {
                    AccountIdPK = _MobileMoneyAccount.MobileMoneyAccountIdPK,
                    RegistrationNumber = 1240000000 + newMaxCounter,
                    AccountCode = "1000.1000.1000.7000." + newMaxCounter.ToString().PadLeft(8, '0'),
                    SubHeadIdFK = (int)enSubHead.SalesBank,
                    AccountNumber = _MobileMoneyAccount.AccountNumber,
                    AccountName = _MobileMoneyAccount.AccountTitle,
                    Phone = _MobileMoneyAccount.ProviderBranchPhone,
                    Fax = _MobileMoneyAccount.ProviderBranchFax,
                    ContactPersonName = String.Empty,
                    Mobile = String.Empty,
                    Email = _MobileMoneyAccount.ProviderBranchEmail,
                    PostalAddress = _MobileMoneyAccount.ProviderBranchAddress,
                    City = _MobileMoneyAccount.City,
                    StateOrProvince = _MobileMoneyAccount.StateOrProvince,
                    ZipCode = String.Empty,
                    CountryISOFK = CLicenseInfo.INSTANCE.CountryISO,
                    AccountStatusIdFK = (int)enAccountStatus.Active,
                    AccountTypeIdFK = (int)enAccountType.SalesBank,
                    OfficeIdFK = (int)enOffice.Head,
                    OpeningCR = 0.0M,
                    OpeningDR = 0.0M,
                    Comments = _MobileMoneyAccount.AccountTitle,
                    EffectsBalanceSheet = (byte)enStatus.ON,
                    Visible = (byte)enStatus.ON,
                    Editable = (byte)enStatus.ON,
                    CreatedDate = currentDateTime,
                    CreatedBy = m_CurrentUser.UserId,
                    ModifiedDate = currentDateTime,
                    ModifiedBy = m_CurrentUser.UserId,
                    LangauageISO = "EN",
                });
            }
            else
            {
                // Edit path: both rows are fetched by the shared id, and if either lookup fails
                // its code is returned before any change is queued.
                MobileMoneyAccounts mobileAcc = null;
                rc = m_DbContext.GetFirstOrDefault(ref mobileAcc, a => a.MobileMoneyAccountIdPK.EqualTo(_MobileMoneyAccount.MobileMoneyAccountIdPK));
                if (rc != enReturnCode.OK)
                    return rc;

                Accounts accounts = null;
                rc = m_DbContext.GetFirstOrDefault(ref accounts, a => a.AccountIdPK.EqualTo(_MobileMoneyAccount.MobileMoneyAccountIdPK));
                if (rc != enReturnCode.OK)
                    return rc;

                // Only provider details, location and status are copied. Account number and title
                // keep their stored values, so changing them through this method has no effect.
                mobileAcc.ProviderName = _MobileMoneyAccount.ProviderName;
                mobileAcc.ProviderBranchName = _MobileMoneyAccount.ProviderBranchName;
                mobileAcc.ProviderBranchEmail = _MobileMoneyAccount.ProviderBranchEmail;
                mobileAcc.ProviderBranchPhone = _MobileMoneyAccount.ProviderBranchPhone;
                mobileAcc.ProviderBranchFax = _MobileMoneyAccount.ProviderBranchFax;
                mobileAcc.ProviderBranchAddress = _MobileMoneyAccount.ProviderBranchAddress;
                mobileAcc.City = _MobileMoneyAccount.City;
                mobileAcc.StateOrProvince = _MobileMoneyAccount.StateOrProvince;
                mobileAcc.StatusIdFK = _MobileMoneyAccount.StatusIdFK;
                dbEntityList.Update(mobileAcc);

                // The ledger row receives the same contact and location changes so both rows stay
                // in step, and it is stamped with the modifying user and time.
                accounts.Email = _MobileMoneyAccount.ProviderBranchEmail;
                accounts.Phone = _MobileMoneyAccount.ProviderBranchPhone;
                accounts.Fax = _MobileMoneyAccount.ProviderBranchFax;
                accounts.PostalAddress = _MobileMoneyAccount.ProviderBranchAddress;
                accounts.City = _MobileMoneyAccount.City;
                accounts.StateOrProvince = _MobileMoneyAccount.StateOrProvince;
                accounts.ModifiedDate = currentDateTime;
                accounts.ModifiedBy = CurrentUser.UserId;
                dbEntityList.Update(accounts);
            }

            // The queued insert pair or update pair is submitted in one SaveUpdateTransaction
            // call, and its result becomes the method's result.
            rc = m_DbContext.SaveUpdateTransaction(dbEntityList);

            return rc;
        }

        /// <summary>
        /// Loads head office accounts matching _FilterList, optionally filling _DataTable as well,
        /// and maps each entity to a VMAccounts. An empty office list is rejected with
        /// NotValidOfficesList before the database is touched, and a null filter list is treated as
        /// no filters.
        /// </summary>
        public enReturnCode GetHeadOfficeAccountsList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, Boolean includeImages, ref DataTable _DataTable, Boolean _FillDataTable)
        {
            enReturnCode rc = enReturnCode.Fail;
            List<Accounts> acc = null;

            if (_OfficesList.Count < 1) { return rc = enReturnCode.NotValidOfficesList; }

            if (_FilterList == null) { _FilterList = new List<CDFilter>(); }

            rc = m_DbContext.GetHeadOfficeAccountsList(m_RequestContext, ref acc, _FilterList, includeImages, ref _DataTable, _FillDataTable);

            // Past the office check the output list is replaced with a fresh one, so after a
            // failed query or no rows the caller gets an empty list rather than old contents.
            _VMAccBasic = new List<VMAccounts>();
            if (rc == enReturnCode.OK && acc?.Count > 0)
            {
                VMAccounts ac = null;
                foreach (Accounts a in acc)
                {
                    ac = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), a);
                    // DefaultImage is set to the same value as Photograph, so anything reading
                    // DefaultImage gets the account's own picture.
                    ac.DefaultImage = ac.Photograph;
                    _VMAccBasic.Add(ac);
                }
            }

            return rc;
        }

        /// <summary>
        /// Paged overload: fetches page _PageNumber at _RecordsPerPage accounts per page and writes
        /// the page count to totalPages. The office and filter rules match the overload above.
        /// </summary>
        public enReturnCode GetHeadOfficeAccountsList(List<int> _OfficesList, ref List<VMAccounts> _VMAccBasic, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, Boolean includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Fail;

            List<Accounts> acc = null;

            if (_OfficesList.Count < 1) { return rc = enReturnCode.NotValidOfficesList; }

            if (_FilterList == null) { _FilterList = new List<CDFilter>(); }

            rc = m_DbContext.GetHeadOfficeAccountsList(m_RequestContext, ref acc, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            _VMAccBasic = new List<VMAccounts>();
            if (rc == enReturnCode.OK)
            {
                VMAccounts ac = null;
                foreach (Accounts a in acc)
                {
                    ac = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), a);
                    ac.DefaultImage = ac.Photograph;
                    _VMAccBasic.Add(ac);
                }
            }

            return rc;
        }
        #endregion

        #region Head office transactons
        /// <summary>
        /// Fetches one head office transaction by id by reusing the paged list query with a page
        /// size of one, then copies the first result into the caller's object. The object is filled
        /// in place, so the caller must pass an instance. If it is null or nothing matches, the
        /// object is left untouched and only rc reports the outcome.
        /// </summary>
        public enReturnCode GetHeadOfficeTransaction(string _HeadOfficeTransactionId, VMHeadOfficeTransactions _VMHeadOfficeTransactions)
        {
            // Builds a single EqualTo filter on HeadOfficeTransactionIdPK, comparing the id as a
            // string.
            List<CDFilter> _FilterList = new List<CDFilter>();
            var _DateTimeFilter = new CDFilter()
            {
                FieldName = "HeadOfficeTransactionIdPK",
                CLRDataType = typeof(String).ToString(),
                ContentType = enContentType.AsItIs,
                Operator = "EqualTo"
            };
            _DateTimeFilter.Values.Add(_HeadOfficeTransactionId);
            _DateTimeFilter.Values.Add(_HeadOfficeTransactionId);
            _FilterList.Add(_DateTimeFilter);

            List<VMHeadOfficeTransactions> _HOTransactions = new List<VMHeadOfficeTransactions>();
            int _TotalPages = 0;

            // Page 1 with one record per page, scoped to the current user's offices.
            enReturnCode rc = GetHeadOfficeTransactions(CurrentUser.Offices, ref _HOTransactions, _FilterList, 1, 1, ref _TotalPages);
            if (rc == enReturnCode.OK && _HOTransactions?.Count > 0 && _VMHeadOfficeTransactions != null)
            {
                CValueIjector.InjectFrom<VMHeadOfficeTransactions>(_VMHeadOfficeTransactions, _HOTransactions[0]);
            }

            return rc;
        }

        /// <summary>
        /// Pages through head office transactions for the given offices and appends each mapped row
        /// to _HOTransactions. The list is appended to, not replaced, so it must be non-null and
        /// any earlier entries remain.
        /// </summary>
        public enReturnCode GetHeadOfficeTransactions(List<int> _OfficesList, ref List<VMHeadOfficeTransactions> _HOTransactions, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Fail;

            List<HeadOfficeTransactions> hotList = null;

            if (_OfficesList.Count < 1) { return rc = enReturnCode.NotValidOfficesList; }

            // A request context is built here from the supplied offices and the current language,
            // so the office scope follows the argument rather than m_RequestContext.
            CRequestContext _RequestContext = new CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = CurrentLanguage.LanguageISO2,
            };

            rc = m_DbContext.GetHeadOfficeTransactions(_RequestContext, ref hotList, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);
            if (rc == enReturnCode.OK && hotList != null)
            {
                foreach (HeadOfficeTransactions hot in hotList)
                {
                    _HOTransactions.Add(CValueIjector.InjectFrom<VMHeadOfficeTransactions>(new VMHeadOfficeTransactions(), hot));
                }
            }

            return rc;
        }

        /// <summary>
        /// Records the head office decision on a branch transaction. When the transaction is found,
        /// approval office, time, user and comments are always stamped, but the status changes only
        /// while the stored transaction is still NEW.
        /// </summary>
        public enReturnCode ApproveBranchOfficeTransaction(VMHeadOfficeTransactions _HeadOfficeTransaction)
        {
            enReturnCode rc = enReturnCode.Fail;
            DbEntityList dbEntityList = new DbEntityList();

            HeadOfficeTransactions hot = null;
            rc = m_DbContext.GetHeadOfficeTransaction(_HeadOfficeTransaction.HeadOfficeTransactionIdPK, ref hot);
            if (rc == enReturnCode.OK && hot != null)
            {
                DateTime currentDateTime = CUtility.GetCurrentDateTime();
                hot.ApprovedByOfficeIdFK = (int)enOffice.Head;
                hot.ApprovedDateTime = currentDateTime;
                hot.ApprovedBy = CurrentUser.UserId;
                hot.ApprovedByUser = m_CurrentUser.FullName;
                hot.ApprovedByComments = _HeadOfficeTransaction.ApprovedByComments;
                dbEntityList.Update(hot);

                // Because of this guard, a transaction that has left NEW keeps its status, and a
                // repeated call does not create its deposit entries a second time.
                if (hot.TransactionStatusIdFK == (int)enTransactionStatus.NEW)
                {
                    if (_HeadOfficeTransaction.TransactionStatusIdFK == (int)enTransactionStatus.APPROVED)
                    {
                        hot.TransactionStatusIdFK = _HeadOfficeTransaction.TransactionStatusIdFK;
                        // On approval, the branch-to-head-office deposit entries are added to the
                        // same list, so they are submitted in the same SaveUpdateTransaction call
                        // as the status change.
                        CAccountingManager.CreateBranchToHeadOfficeDepositEntries(hot, dbEntityList);
                    }
                    else
                    {
                        // Any other requested status is stored without creating accounting
                        // entries.
                        hot.TransactionStatusIdFK = _HeadOfficeTransaction.TransactionStatusIdFK;
                    }
                }

                // The sync record is keyed by the transaction id and addressed to the office that
                // created the transaction. It is stamped with the current time and its tick count.
                dbEntityList.Insert(
                    new SyncTracking()
                    {
                        EntityState = (int)enEntityState.New,
                        SyncEntityId = (int)enSyncEntity.HeadOfficeTransactions,
                        SyncFlag = (int)enStatus.ON,
                        RECID1CHAR36 = hot.HeadOfficeTransactionIdPK,
                        OfficeIdFK = hot.CreatedByOfficeIdFK,
                        CREATEDON = currentDateTime,
                        TICKCOUNT = currentDateTime.Ticks
                    });

                rc = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }

            return rc;
        }
        #endregion

        #region Cash Transfer to Account
        /// <summary>
        /// Posts a transfer between two accounts plus an audit entry. Any exception is logged and
        /// turned into TransactionFailed.
        /// </summary>
        public enReturnCode SaveUpdateCashTrasferToAccount(VMPaymentInfo _PaymentInfo)
        {
            enReturnCode rc = enReturnCode.Fail;
            try
            {
                DbEntityList dbEntityList = new DbEntityList();

                // CAccountingManager adds the ledger entries for the transfer to dbEntityList,
                // before the audit row is queued after them.
                CAccountingManager.CreateTransferBetweenAccountsEntries(_PaymentInfo, dbEntityList);

                // The audit text reads payment mode = settled amount (counterparty). The
                // counterparty is the first non-null of the name, the account number and the id.
                // For example, a transfer of 250 with no name but an account number shows that
                // account number in the brackets.
                dbEntityList.Insert(new AuditHistory()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = (int)CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "TRANSFER_BETWEEN_ACCOUNTS",
                    Description = $"{((enPaymentMode)_PaymentInfo.PaymentMode).ToString()} = {_PaymentInfo.SettledAmount} ({(_PaymentInfo.PaidToOrReceiptFromName ?? _PaymentInfo.PaidToOrReceiptFromAccountNumber ?? _PaymentInfo.PaidToOrReceiptFromId)})"
                });

                rc = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }
            catch (Exception ex)
            {
                // Logging and then mapping to TransactionFailed means callers of this method get a
                // return code instead of an exception.
                CLoggingHelper.INSTANCE.Write(ex);
                rc = enReturnCode.TransactionFailed;
            }

            return rc;
        }
        #endregion

        #region Shopify locations
        /// <summary>
        /// Reads stored Shopify locations page by page and copies them into ShopifySharp.Location
        /// objects. The output list is replaced first, so it is empty when the query fails or
        /// returns nothing. Only name, phone and address fields are copied.
        /// </summary>
        public enReturnCode GetShopifyLocationsList(ref List<ShopifySharp.Location> _ShopifyLocationsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, Boolean includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Fail;

            _ShopifyLocationsList = new List<ShopifySharp.Location>();

            List<ShopifyLocations> shopifyLocations = null;
            rc = m_DbContext.GetShopifyLocationsList(ref shopifyLocations, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            if (rc == enReturnCode.OK && shopifyLocations?.Count > 0)
            {
                ShopifyLocations l = null;
                for (int i = 0; i < shopifyLocations.Count; i++)
                {
                    l = shopifyLocations[i];
                    _ShopifyLocationsList.Add(new ShopifySharp.Location()
                    {
                        Id = l.Id,
                        Name = l.Name,
                        Phone = l.Phone,
                        Address1 = l.Address1,
                        Address2 = l.Address2,
                        City = l.City,
                        Province = l.Province,
                        Zip = l.Zip,
                        CountryCode = l.CountryCode,
                        CountryName = l.CountryName,
                        Country = l.Country,
                    });
                }
            }
            return rc;
        }

        /// <summary>
        /// Stores one Shopify location locally. It is inserted when no row with its Id exists, and
        /// otherwise saved as modified.
        /// </summary>
        public enReturnCode SaveUpdateShopifyLocation(ShopifySharp.Location _ShopifyLocation)
        {
            enReturnCode rc = enReturnCode.Fail;

            ShopifyLocations localModel = null;
            // This lookup decides between insert and update. If the lookup itself fails, nothing
            // is written and its code is returned.
            rc = m_DbContext.GetFirstOrDefault(ref localModel, x => x.Id == _ShopifyLocation.Id);
            if (rc == enReturnCode.OK)
            {
                // A new entity is built from the incoming location instead of editing localModel.
                // The whole incoming object is also kept as JSON in JSONDocument.
                ShopifyLocations shopifyLocationToSave = new ShopifyLocations()
                {
                    Id = _ShopifyLocation.Id,
                    Name = _ShopifyLocation.Name,
                    Phone = _ShopifyLocation.Phone,
                    Address1 = _ShopifyLocation.Address1,
                    Address2 = _ShopifyLocation.Address2,
                    City = _ShopifyLocation.City,
                    Province = _ShopifyLocation.Province,
                    Zip = _ShopifyLocation.Zip,
                    CountryCode = _ShopifyLocation.CountryCode,
                    CountryName = _ShopifyLocation.CountryName,
                    Country = _ShopifyLocation.Country,
                    JSONDocument = Newtonsoft.Json.JsonConvert.SerializeObject(_ShopifyLocation)
                };
                // Shopify timestamps are offsets, and UtcDateTime.ToLocalTime stores them in the
                // machine's local time. A null timestamp leaves the field unset.
                if (_ShopifyLocation.CreatedAt != null) shopifyLocationToSave.CreatedAt = _ShopifyLocation.CreatedAt.Value.UtcDateTime.ToLocalTime();
                if (_ShopifyLocation.UpdatedAt != null) shopifyLocationToSave.UpdatedAt = _ShopifyLocation.UpdatedAt.Value.UtcDateTime.ToLocalTime();

                if (localModel == null)
                {
                    rc = m_DbContext.SaveUpdate<ShopifyLocations>(shopifyLocationToSave, enEntityState.New);
                }
                else
                {
                    rc = m_DbContext.SaveUpdate<ShopifyLocations>(shopifyLocationToSave, enEntityState.Modified);
                }
            }

            return rc;
        }
        #endregion

        #region Shopify products and Variants
        /// <summary>
        /// Passes straight through to the data layer for the list of stored inventory item ids.
        /// </summary>
        public enReturnCode GetShopifyInventoryItemIdList(ref List<Int64> _ShopifyInventoryItemIdList)
        {
            return m_DbContext.GetShopifyInventoryItemIdList(ref _ShopifyInventoryItemIdList);
        }

        /// <summary>
        /// Follows the same pattern as locations: the output is replaced with an empty list, then
        /// each stored product is mapped to a ShopifySharp.Product. The mapping carries id, title,
        /// type, status and the created, published and updated times.
        /// </summary>
        public enReturnCode GetShopifyProcuctsList(ref List<ShopifySharp.Product> _ShopifyProductsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, Boolean includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Fail;
            _ShopifyProductsList = new List<ShopifySharp.Product>();

            List<ShopifyProducts> shopifyProducts = null;
            rc = m_DbContext.GetShopifyProductsList(ref shopifyProducts, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            if (rc == enReturnCode.OK && shopifyProducts?.Count > 0)
            {
                ShopifyProducts sp = null;
                for (int i = 0; i < shopifyProducts.Count; i++)
                {
                    sp = shopifyProducts[i];

                    _ShopifyProductsList.Add(new ShopifySharp.Product()
                    {
                        Id = sp.Id,
                        Title = sp.Title,
                        ProductType = sp.ProductType,
                        Status = sp.Status,
                        CreatedAt = sp.CreatedAt,
                        PublishedAt = sp.PublishedAt,
                        UpdatedAt = sp.UpdatedAt
                    });
                }
            }
            return rc;
        }

        /// <summary>
        /// Maps stored variants to ShopifySharp.ProductVariant, including price, SKU, barcode and
        /// the inventory fields. The output list is reset to empty first.
        /// </summary>
        public enReturnCode GetShopifyProcuctVariantsList(ref List<ShopifySharp.ProductVariant> _ShopifyProductVariantsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, Boolean includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Fail;
            _ShopifyProductVariantsList = new List<ShopifySharp.ProductVariant>();

            List<ShopifyProductVariants> shopifyVariants = null;
            rc = m_DbContext.GetShopifyProductVariantsList(ref shopifyVariants, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            if (rc == enReturnCode.OK && shopifyVariants?.Count > 0)
            {
                ShopifyProductVariants spv = null;
                ShopifySharp.ProductVariant ss = null;
                for (int i = 0; i < shopifyVariants.Count; i++)
                {
                    spv = shopifyVariants[i];

                    // ss keeps a reference to the variant just added, so the timestamps can be set
                    // on it after the initializer.
                    _ShopifyProductVariantsList.Add(ss = new ShopifySharp.ProductVariant()
                    {
                        Id = spv.Id,
                        ProductId = spv.ProductId,
                        InventoryItemId = spv.InventoryItemId,
                        Title = spv.Title,
                        SKU = spv.SKU,
                        Barcode = spv.Barcode,
                        Price = spv.Price,
                        InventoryQuantity = spv.InventoryQuantity,
                        InventoryManagement = spv.InventoryManagement,
                        InventoryPolicy = spv.InventoryPolicy,
                        FulfillmentService = spv.FulfillmentService,
                    });
                    // Timestamps are copied only when present; otherwise the variant keeps its
                    // default values.
                    if (spv.CreatedAt != null) { ss.CreatedAt = spv.CreatedAt; }
                    if (spv.UpdatedAt != null) { ss.UpdatedAt = spv.UpdatedAt; }
                }
            }
            return rc;
        }

        /// <summary>
        /// Overload that returns the variant list as a DataTable, scoped by m_RequestContext and
        /// the given filters.
        /// </summary>
        public enReturnCode GetShopifyProcuctVariantsList(Boolean includeImages, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            return m_DbContext.GetShopifyProductVariantsList(m_RequestContext, includeImages, _FilterList, ref dataTable);
        }
        #endregion
    }
}
