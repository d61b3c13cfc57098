/*
 * Restaurant order returns, SMS settings, rulesets, plugins, add-on integrations, staff
 * time-and-attendance and cash sent to head office are read and written here through m_DbContext.
 * CValueIjector copies values between the database entities and their VM view models in both
 * directions. Most read methods check their arguments, fetch entities, map each one and return the
 * database call's enReturnCode, leaving the output unchanged or empty when nothing comes back. The
 * multi-row writes (PostRestuOrderReturn, SaveUpdateRulesets, SaveUpdateIntegration,
 * SendCashToHeadOffice) gather entities in a DbEntityList. CInventoryManager or CAccountingManager
 * add their entries to that same list, which then goes to SaveUpdateTransaction in one call.
 * m_LastErrorMessage, m_RequestContext, m_CurrentUser and Cache are state shared across the
 * partial CAppContext class.
 */
namespace ElteRio.LinkedPOS.AppContext
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using ElteRio.Common;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.DbContext;
    using ElteRio.LinkedPOS.IntegrationKit;

    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        #region Restaurant Orders Returned
        /// <summary>
        /// Records a return against a restaurant order. The return header, each returned item and
        /// each item's modifiers are queued as inserts, and stock and ledger entries are added to
        /// the same list. Everything is handed to one SaveUpdateTransaction call, whose code is
        /// returned. Each item's and modifier's Item property is filled from Cache before the
        /// inventory manager sees it.
        /// </summary>
        public enReturnCode PostRestuOrderReturn(VMRestuOrdersReturned _RestuOrdersReturned)
        {
            // Clears the last error message so a message left by an earlier call is not reported
            // for this one.
            m_LastErrorMessage = string.Empty;
            DateTime currentDT = CDT.GetCurrentDateTime();

            // Loads the stock ledger rows of the original order once, matched on RestuOrderIdPK,
            // so every item and modifier below works from the same list instead of querying per
            // line.
            List<LedgerStock> ledgerStocks = new List<LedgerStock>();
            m_DbContext.GetList(ref ledgerStocks, new
            {
                RestuOrderIdPK = _RestuOrdersReturned.RestuOrderIdPK
            });

            DbEntityList dbEntities = new DbEntityList();

            //Current Order attributes
            dbEntities.Insert(CValueIjector.InjectFrom<RestuOrdersReturned>(new RestuOrdersReturned(), _RestuOrdersReturned));
            // Items are handled in input order; an empty ReturnedItems list still queues the
            // header and the accounting entries.
            foreach (VMRestuOrderReturnedItem itemRet in _RestuOrdersReturned.ReturnedItems)
            {
                dbEntities.Insert(CValueIjector.InjectFrom<RestuOrderReturnedItems>(new RestuOrderReturnedItems(), itemRet));
                // The Cache lookup compares ids ignoring case, so "ab12" matches "AB12". When
                // nothing matches, FirstOrDefault yields a default pair whose Value is null rather
                // than throwing, which lets the null test below fall through to the products
                // cache.
                itemRet.Item = Cache.SellableItemsById.FirstOrDefault(itm => string.Compare(itm.Value.ItemIdPK, itemRet.ItemIdFK, true) == 0).Value;
                if (itemRet.Item == null)
                {
                    itemRet.Item = Cache.SellableProductsById.FirstOrDefault(prod => string.Compare(prod.Value.ItemIdPK, itemRet.ItemIdFK, true) == 0).Value;
                }

                // Runs after Item is set and receives the shared ledgerStocks list and dbEntities,
                // so its stock entries join the same transaction as the return rows.
                CInventoryManager.CreateRestuOrderReturnEntries(_RestuOrdersReturned, itemRet, ledgerStocks, dbEntities);

                // Modifiers go through the same lookup, items first and then products. Each gets
                // its own inventory entries, built against the parent return.
                foreach (VMRestuOrderReturnedItemModifier itemModRet in itemRet.ItemModifiers)
                {
                    dbEntities.Insert(CValueIjector.InjectFrom<RestuOrderReturnedItemModifiers>(new RestuOrderReturnedItemModifiers(), itemModRet));
                    itemModRet.Item = Cache.SellableItemsById.FirstOrDefault(itm => string.Compare(itm.Value.ItemIdPK, itemModRet.ItemIdFK, true) == 0).Value;
                    if (itemModRet.Item == null)
                    {
                        itemModRet.Item = Cache.SellableProductsById.FirstOrDefault(prod => string.Compare(prod.Value.ItemIdPK, itemModRet.ItemIdFK, true) == 0).Value;
                    }
                    CInventoryManager.CreateRestuOrderReturnEntries(_RestuOrdersReturned, itemModRet, ledgerStocks, dbEntities);
                }
            }
            // Ledger entries for the whole return are added once, after all items and modifiers,
            // so they sit in the list behind the stock entries.
            CAccountingManager.CreateRestuOrderReturnedLedgerEntries(_RestuOrdersReturned, dbEntities);

            // Nothing is written before this call; whatever code the transaction returns goes
            // straight back to the caller.
            return (m_DbContext.SaveUpdateTransaction(dbEntities));
        }
        /// <summary>
        /// Rebuilds one return with its items and each item's modifiers into _RestuOrderReturned. A
        /// null or whitespace id gives ERR_InvalidArgs without any query. When the return is not
        /// found, the ref argument keeps whatever the caller passed and the database call's code is
        /// returned.
        /// </summary>
        public enReturnCode GetRestuOrderReturned(string _RestuOrderReturnedId, ref VMRestuOrdersReturned _RestuOrderReturned)
        {
            enReturnCode retVal = enReturnCode.Success;
            if (string.IsNullOrWhiteSpace(_RestuOrderReturnedId))
            {
                return (retVal = enReturnCode.ERR_InvalidArgs);
            }

            RestuOrdersReturned restuOrdersReturned = null;
            retVal = m_DbContext.GetRestuOrderReturned(m_RequestContext, _RestuOrderReturnedId, ref restuOrdersReturned);
            if (restuOrdersReturned != null)
            {
                _RestuOrderReturned = CValueIjector.InjectFrom<VMRestuOrdersReturned>(new VMRestuOrdersReturned(), restuOrdersReturned);
                List<RestuOrderReturnedItems> restuOrederReturnedItemsList = null;
                // Items are fetched by the mapped header's RestuOrderIdPK, and modifiers below by
                // each item's RestuOrderItemIdPK. A return with 3 items therefore costs 1 header
                // query, 1 item query and 3 modifier queries.
                m_DbContext.GetRestuOrderReturnedItems(m_RequestContext, _RestuOrderReturned.RestuOrderIdPK, ref restuOrederReturnedItemsList);
                if (restuOrederReturnedItemsList?.Count > 0)
                {
                    VMRestuOrderReturnedItem rOReturnedItem = null;
                    foreach (RestuOrderReturnedItems restuOrderReturnedItems in restuOrederReturnedItemsList)
                    {
                        // The assignment inside Add keeps a handle on the new view-model item so
                        // the inner loop can attach its modifiers to it.
                        _RestuOrderReturned.ReturnedItems.Add(rOReturnedItem = CValueIjector.InjectFrom<VMRestuOrderReturnedItem>(new VMRestuOrderReturnedItem(), restuOrderReturnedItems));
                        List<RestuOrderReturnedItemModifiers> restuOrederReturdedItemModifiersList = null;
                        m_DbContext.GetRestuOrderReturnedItemModifiers(m_RequestContext, restuOrderReturnedItems.RestuOrderItemIdPK, ref restuOrederReturdedItemModifiersList);
                        if (restuOrederReturdedItemModifiersList?.Count > 0)
                        {
                            foreach (RestuOrderReturnedItemModifiers restuOrderReturnedItemModifiers in restuOrederReturdedItemModifiersList)
                            {
                                rOReturnedItem.ItemModifiers.Add(CValueIjector.InjectFrom<VMRestuOrderReturnedItemModifier>(new VMRestuOrderReturnedItemModifier(), restuOrderReturnedItemModifiers));
                            }
                        }
                    }
                }
            }
            return (retVal);
        }
        /// <summary>
        /// Lists every return made against one order, each with its items but without their
        /// modifiers. On a blank id, ERR_InvalidArgs is returned before the output list is
        /// replaced, so the caller's list stays as it was.
        /// </summary>
        public enReturnCode GetRestuOrderReturns(string _RestuOrderId, ref List<VMRestuOrdersReturned> _RestuOrdersReturnedList)
        {
            enReturnCode retVal = enReturnCode.Success;
            if (string.IsNullOrWhiteSpace(_RestuOrderId))
            {
                return (retVal = enReturnCode.ERR_InvalidArgs);
            }
            _RestuOrdersReturnedList = new List<VMRestuOrdersReturned>();
            List<RestuOrdersReturned> restuOrderReturnedList = new List<RestuOrdersReturned>();
            // Filters the headers on RestuOrderId, while the items query below uses each return's
            // RestuOrderIdPK.
            retVal = m_DbContext.GetList(ref restuOrderReturnedList, new { RestuOrderId = _RestuOrderId });
            if (restuOrderReturnedList != null)
            {
                VMRestuOrdersReturned vmRestuOrderReturned = null;
                foreach (RestuOrdersReturned restuOrderReturned in restuOrderReturnedList)
                {
                    vmRestuOrderReturned = CValueIjector.InjectFrom<VMRestuOrdersReturned>(new VMRestuOrdersReturned(), restuOrderReturned);
                    _RestuOrdersReturnedList.Add(vmRestuOrderReturned);
                    List<RestuOrderReturnedItems> restuOrderReturnedItems = null;
                    m_DbContext.GetRestuOrderReturnedItems(m_RequestContext, vmRestuOrderReturned.RestuOrderIdPK, ref restuOrderReturnedItems);
                    if (restuOrderReturnedItems != null)
                    {
                        foreach (RestuOrderReturnedItems roReturnedItem in restuOrderReturnedItems)
                        {
                            vmRestuOrderReturned.ReturnedItems.Add(CValueIjector.InjectFrom<VMRestuOrderReturnedItem>(new VMRestuOrderReturnedItem(), roReturnedItem));
                        }
                    }
                }
            }
            return (retVal);
        }
        /// <summary>
        /// Fetches one page of return headers for the given offices, filters and page size, and
        /// writes the page count into totalPages. An empty office list returns ERR_MissingOffices
        /// before any query. Results are appended to _VMSO, so rows already in it stay; items are
        /// not loaded.
        /// </summary>
        public enReturnCode GetRestuReturnsList
        (
            List<int> _OfficesList,
            ref List<VMRestuOrdersReturned> _VMSO,
            List<CDFilter> _FilterList,
            int _PageNumber,
            int _RecordsPerPage,
            bool includeImages,
            ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return retVal = enReturnCode.ERR_MissingOffices;
            }
            List<RestuOrdersReturned> restuOrderReturnedList = null;
            // A fresh request context carries the office list and the current language's ISO2
            // code, instead of using m_RequestContext.
            retVal = m_DbContext.GetRestuOrderReturnedList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref restuOrderReturnedList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            // Rows are mapped only on Success; on any other code _VMSO is left as passed in and
            // that code is returned.
            if (retVal == enReturnCode.Success)
            {
                if (restuOrderReturnedList != null)
                {
                    foreach (RestuOrdersReturned restuOrder in restuOrderReturnedList)
                    {
                        _VMSO.Add(CValueIjector.InjectFrom<VMRestuOrdersReturned>(new VMRestuOrdersReturned(), restuOrder));
                    }
                }
            }

            return (retVal); 
        }

        #endregion

        #region SMS Settings
        /// <summary>
        /// The output is replaced with a new list first, so on failure or when there are no rows
        /// the caller gets an empty list rather than null, along with the database code.
        /// </summary>
        public enReturnCode GetSMSSettingsList(ref List<VMSMSSettings> _SMSSettingsList)
        {
            enReturnCode retVal = enReturnCode.Success;
            _SMSSettingsList = new List<VMSMSSettings>();
            List<SMSSettings> SMSSettingsList = null;
            retVal = m_DbContext.GetSMSSettingsList(ref SMSSettingsList);
            if (retVal == enReturnCode.Success)
            {
                if (SMSSettingsList?.Count > 0)
                {
                    foreach (SMSSettings sMSSetting in SMSSettingsList)
                    {
                        _SMSSettingsList.Add(CValueIjector.InjectFrom<VMSMSSettings>(new VMSMSSettings(), sMSSetting));
                    }
                }
            }
            return (retVal);
        }
        /// <summary>
        /// Looks up the settings of one operator. When none are found or the call fails,
        /// _SMSSettings keeps the caller's value and only the returned code tells the cases apart.
        /// </summary>
        public enReturnCode GetSMSSettings(string _OperatorName, ref VMSMSSettings _SMSSettings)
        {
            SMSSettings sMSSetting = null;
            enReturnCode retVal = m_DbContext.GetSMSSettings(_OperatorName, ref sMSSetting);
            if (retVal == enReturnCode.Success)
            {
                if (sMSSetting != null)
                {
                    _SMSSettings = CValueIjector.InjectFrom<VMSMSSettings>(new VMSMSSettings(), sMSSetting);
                }
            }
            return (retVal);

        }

        /// <summary>
        /// Returns the result of SaveUpdate. The row is saved as
        /// Modified, so it is expected to exist already.
        /// </summary>
        public enReturnCode SaveUpdateSMSSettings(VMSMSSettings _SMSSettings)
        {
            enReturnCode retVal = enReturnCode.Success;
   
            // The view model's values are copied into a fresh SMSSettings entity, which is what
            // the database context saves.
            retVal = m_DbContext.SaveUpdate(CValueIjector.InjectFrom<SMSSettings>(new SMSSettings(), _SMSSettings), enEntityState.Modified);

            return retVal;
        }

        #endregion

        #region Rulesets
        /// <summary>
        /// Returns every ruleset keyed by DisplayOrder, so iterating the SortedList yields
        /// ascending order: rows with DisplayOrder 3, 1, 2 come out as 1, 2, 3. Two rows sharing a
        /// DisplayOrder make SortedList.Add throw ArgumentException.
        /// </summary>
        public enReturnCode GetRulesets(ref SortedList<int, VMRulesets> _Rulesets)
        {
            enReturnCode retVal = enReturnCode.Success;
            _Rulesets = new SortedList<int, VMRulesets>();
            List<Rulesets> dbRulesets = new List<Rulesets>();
            // A null filter object passes no conditions to GetList.
            retVal = m_DbContext.GetList(ref dbRulesets, null);
            if (retVal == enReturnCode.Success)
            {
                if (dbRulesets?.Count > 0)
                {
                    foreach (Rulesets dbRuleset in dbRulesets)
                    {
                        _Rulesets.Add(dbRuleset.DisplayOrder, CValueIjector.InjectFrom<VMRulesets>(new VMRulesets(), dbRuleset));
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Queues every ruleset as an update and saves them all in one transaction. Only the values
        /// are used; the SortedList keys play no part. An empty list still reaches
        /// SaveUpdateTransaction with no entities in it.
        /// </summary>
        public enReturnCode SaveUpdateRulesets(SortedList<int, VMRulesets> _Rulesets)
        {
            DbEntityList dbEntities = new DbEntityList();
            foreach (KeyValuePair<int, VMRulesets> item in _Rulesets)
            {
                dbEntities.Update(CValueIjector.InjectFrom<Rulesets>(new Rulesets(), item.Value));
            }
            return (m_DbContext.SaveUpdateTransaction(dbEntities));
        }
        #endregion

        #region Plugins
        /// <summary>
        /// Follows the same pattern as GetRulesets. All plugins are keyed by DisplayOrder in
        /// ascending order, and a repeated DisplayOrder throws from SortedList.Add.
        /// </summary>
        public enReturnCode GetPlugins(ref SortedList<int, VMPlugins> _Plugins)
        {
            enReturnCode retVal = enReturnCode.Success;
            _Plugins = new SortedList<int, VMPlugins>();
            List<Plugins> dbPlugins = new List<Plugins>();
            retVal = m_DbContext.GetList(ref dbPlugins, null);
            if (retVal == enReturnCode.Success)
            {
                if (dbPlugins?.Count > 0)
                {
                    foreach (Plugins plugin in dbPlugins)
                    {
                        _Plugins.Add(plugin.DisplayOrder, CValueIjector.InjectFrom<VMPlugins>(new VMPlugins(), plugin));
                    }
                }
            }
            return (retVal);
        }
        #endregion

        #region Integrations
        /// <summary>
        /// Finds one integration where name, category and sales desk all match. When none does,
        /// _Integrations keeps the caller's value and the lookup's code is returned.
        /// </summary>
        public enReturnCode GetIntegration(string _CategoryName, string _IntegrationName, int _SaleDeskId, ref VMAddOnsAndIntegrations _Integrations)
        {
            AddOnsAndIntegrations addOnsAndIntegrations = null;

            enReturnCode retVal = m_DbContext.GetFirstOrDefault(
                ref addOnsAndIntegrations,
                new
                {
                    AddOnsAndIntegrationName = _IntegrationName,
                    CategoryName = _CategoryName,
                    SalesDeskIdFK = _SaleDeskId
                }
                );
            if (addOnsAndIntegrations != null)
            {
                _Integrations = CValueIjector.InjectFrom<VMAddOnsAndIntegrations>(new VMAddOnsAndIntegrations(), addOnsAndIntegrations);
            }
            return (retVal);
        }

        /// <summary>
        /// Saves an integration and sets the matching service fee tax definition's status from its
        /// Enabled flag. Both rows are passed to one transaction. The integration row is edited
        /// when a row with the same name, category and sales desk exists, and added otherwise.
        /// </summary>
        public enReturnCode SaveUpdateIntegration(VMAddOnsAndIntegrations _Integrations)
        {
            AddOnsAndIntegrations addOnsAndIntegrations = null;
            // The return code of this lookup is not checked; only whether a row came back decides
            // between Edit and Add.
            m_DbContext.GetFirstOrDefault(
                ref addOnsAndIntegrations,
                new
                {
                    AddOnsAndIntegrationName = _Integrations.AddOnsAndIntegrationName, 
                    CategoryName = _Integrations.CategoryName,
                    SalesDeskIdFK = _Integrations.SalesDeskIdFK
                }
                );
            DbEntityList dbEntities = new DbEntityList();
            if (addOnsAndIntegrations != null)
            {
                //Entry already exists
                dbEntities.Add(CValueIjector.InjectFrom<AddOnsAndIntegrations>(new AddOnsAndIntegrations(), _Integrations), enAction.Edit);
            }
            else
            {
                //No existing entry
                dbEntities.Add(CValueIjector.InjectFrom<AddOnsAndIntegrations>(new AddOnsAndIntegrations(), _Integrations), enAction.Add);
            }

            //------------------------------
            //Service Fee Payable
            //------------------------------
            TaxDefinitions serviceFeePayableTaxDef = null;
            // The fee definition is matched on its text id, entity type and payable account; no
            // office or sales desk is part of the filter.
            m_DbContext.GetFirstOrDefault(
                ref serviceFeePayableTaxDef,
                new
                {
                    TaxDefinitionTextId = "POSSERVICEFEE",
                    TaxEntityType = (byte)4,
                    AccountIdFK = POSConstants.ACCOUNT_FBR_POS_Service_Fee_Payable.AccountIdPK
                }
                );
            if (serviceFeePayableTaxDef != null)
            {
                // Only Enabled equal to exactly 1 turns the definition on. Any other value, such
                // as 0 or 2, sets StatusIdFK to 0.
                if (_Integrations.Enabled == 1)
                {
                    serviceFeePayableTaxDef.StatusIdFK = 1;
                }
                else
                {
                    serviceFeePayableTaxDef.StatusIdFK = 0;
                }
                dbEntities.Add(serviceFeePayableTaxDef, enAction.Edit);
            }
            else
            {
                int posServiceFeePayableTaxDefIdPK = 0;
                // The new id is the table's current highest TaxDefinitionIdPK plus one, so a max
                // of 41 gives 42. If the call leaves the variable at 0, the id becomes 1.
                m_DbContext.GetMaxId("TaxDefinitions", "TaxDefinitionIdPK", ref posServiceFeePayableTaxDefIdPK);
                posServiceFeePayableTaxDefIdPK++;

                // The new fee definition takes its status from Enabled as above, runs for
                // 25 years from now and is auto-applied to retail, dine-in, delivery and take-away
                // orders.
                serviceFeePayableTaxDef = new TaxDefinitions()
                {
                    TaxDefinitionIdPK = posServiceFeePayableTaxDefIdPK,
                    TaxDefinitionTextId = "POSSERVICEFEE",
                    TaxAmountOrPercent = (decimal)1.0,
                    TaxTypeIdFK = 1,
                    TaxEntityType = 4,
                    AppliesToIdFK = 0, //Always
                    ConditionIdFK = 3, //Linked Property
                    MaxLimit = 0,
                    ApplyFrequencyIdFK = 0, //Always
                    AutoApplyRetailOrders = 1,
                    AutoApplyRestuDineInOrders = 1,
                    AutoApplyRestuDeliveryOrders = 1,
                    AutoApplyRestuTakeAwayOrders = 1,
                    AccountIdFK = POSConstants.ACCOUNT_FBR_POS_Service_Fee_Payable.AccountIdPK,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    StartedAt = DateTime.Now,
                    EndedAt = (DateTime.Now).AddYears(25),
                    CreatedDate = DateTime.Now,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = DateTime.Now,
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    StatusIdFK = 1
                };
                // The definition is created with status 1, then switched to 0 unless Enabled is
                // exactly 1, matching the edit branch above.
                if (_Integrations.Enabled != 1)
                {
                    serviceFeePayableTaxDef.StatusIdFK = 0;
                }
                dbEntities.Add(serviceFeePayableTaxDef, enAction.Add);
            }
            // The integration row and the tax definition go in one list to a single
            // SaveUpdateTransaction call.
            return (m_DbContext.SaveUpdateTransaction(dbEntities));
        }
        #endregion 

        #region UserTimeAndAttendance
        /// <summary>
        /// Returns one page of attendance rows for the given offices. An empty office list gives
        /// ERR_MissingOffices and leaves the caller's list untouched; otherwise the list is
        /// replaced before the query. Unlike the returns list, the request context carries no
        /// language.
        /// </summary>
        public enReturnCode GetUserTimeAndAttendanceList
        (
            List<int> _OfficesList,
            ref List<VMUserTimeAndAttendance> _TimeAndAttendanceList,
            List<CDFilter> _FilterList,
            int _PageNumber,
            int _RecordsPerPage,
            bool includeImages,
            ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;
            if (_OfficesList.Count < 1)
            {
                return retVal = enReturnCode.ERR_MissingOffices;
            }
            _TimeAndAttendanceList = new List<VMUserTimeAndAttendance>();
            List<UserTimeAndAttendance> dbUserTimeAndAttendanceList = null;
            retVal = m_DbContext.GetTimeAndAttendanceList(new CRequestContext() { Offices = _OfficesList }, ref dbUserTimeAndAttendanceList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (retVal == enReturnCode.Success)
            {
                if (dbUserTimeAndAttendanceList != null && dbUserTimeAndAttendanceList.Count > 0)
                {
                    foreach (UserTimeAndAttendance dbUserTimeAndAttendance in dbUserTimeAndAttendanceList)
                    {
                        _TimeAndAttendanceList.Add(CValueIjector.InjectFrom<VMUserTimeAndAttendance>(new VMUserTimeAndAttendance(), dbUserTimeAndAttendance));
                    }
                }
            }

            return (retVal);
        }

        /// <summary>
        /// The entry is always saved as Added, so each call records a new row. The method returns
        /// the result of the save.
        /// </summary>
        public enReturnCode SaveUserTimeAndAttendance(VMUserTimeAndAttendance _TimeAndAttendance)
        {
            enReturnCode retVal = enReturnCode.Success;
            retVal = m_DbContext.SaveUpdate(CValueIjector.InjectFrom<UserTimeAndAttendance>(new UserTimeAndAttendance(), _TimeAndAttendance), enEntityState.Added);
            return retVal;
        }

        #endregion

        #region Send Cash to Head-Office
        /// <summary>
        /// Records cash sent from the current office. CAccountingManager first adds its ledger
        /// entries for the payment, then a head-office transaction row is queued, and both go to
        /// SaveUpdateTransaction together. The row id is a new GUID string, and its timestamp comes
        /// from CDT rather than DateTime.Now.
        /// </summary>
        public enReturnCode SendCashToHeadOffice(VMPaymentInfo _PaymentInfo, VMBankAccounts _BankAccounts)
        {
            DateTime currentDT = CDT.GetCurrentDateTime();
            DbEntityList dbEntities = new DbEntityList();

            CAccountingManager.CreateSendCashToHeadOfficeEntries(_PaymentInfo, m_CurrentUser, dbEntities);

            //Head Office Transactions
            HeadOfficeTransactions _hoTransaction = new HeadOfficeTransactions()
            {
                HeadOfficeTransactionIdPK = Guid.NewGuid().ToString(),
                TransactionType = 0, //Inbound
                PaymentModeIdFK = _PaymentInfo.PaymentMode,
                TransactionAmount = _PaymentInfo.SettledAmount,
                CreatedDateTime = currentDT,
                CreatedByOfficeIdFK = CurrentUser.CurrentOffice,
                CreatedBy = CurrentUser.UserId,
                CreatedByUser = CurrentUser.FullName,
                CreatedByComments = _PaymentInfo.Comments
            };
            // The bank account is linked only for payment mode 10. For any other mode
            // _BankAccounts is never read and BankAccountIdFK is not set here.
            if (_PaymentInfo.PaymentMode == 10)
            {
                _hoTransaction.BankAccountIdFK = _BankAccounts.BankAccountIdPK;
            }
            dbEntities.Insert(_hoTransaction);

            return (m_DbContext.SaveUpdateTransaction(dbEntities));
        }

        /// <summary>
        /// Returns one page of head-office transactions for the given offices in the current
        /// language, and writes the page count into totalPages. There is no office-count check
        /// here. The output list is replaced before the query, so the caller gets an empty list
        /// when nothing comes back.
        /// </summary>
        public enReturnCode GetCashSentToHeadOfficeTransactions
        (
            List<int> _OfficesList,
            ref List<VMHeadOfficeTransactions> _HOTransactions,
            List<CDFilter> _FilterList,
            int _PageNumber,
            int _RecordsPerPage,
            ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;
            _HOTransactions = new List<VMHeadOfficeTransactions>();
            List<HeadOfficeTransactions> hoTransactions = new List<HeadOfficeTransactions>();
            retVal = m_DbContext.GetCashSentToHeadOfficeTransactions(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref hoTransactions, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);
            if (retVal == enReturnCode.Success)
            {
                if (hoTransactions?.Count > 0)
                {
                    foreach (HeadOfficeTransactions hoTrans in hoTransactions)
                    {
                        _HOTransactions.Add(CValueIjector.InjectFrom<VMHeadOfficeTransactions>(new VMHeadOfficeTransactions(), hoTrans));
                    }
                }
            }
            return (retVal);
        }
        #endregion
    }
}
