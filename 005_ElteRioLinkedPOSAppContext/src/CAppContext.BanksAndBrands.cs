/*
 * Handles banks, item brands, property and equipment purchases and sales, sales tax payable and
 * credit cards for the application context. Save methods check the view model, look for
 * duplicates, build entities into one DbEntityList and commit it with a single
 * m_DbContext.SaveUpdateTransaction call. The bank and brand saves also queue one SyncTracking row
 * per office when the licence is Extended edition in Server mode, and refresh the matching
 * CAppCache entry after a successful commit. Read methods fetch database entities, copy them into
 * view models with CValueIjector.InjectFrom and report outcomes through enReturnCode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, ElteRio.LinkedPOS.IntegrationKit.IElteRio
    {
       /// <summary>
       /// Creates or updates a bank row, plus its sync rows, in one transaction. Any Action other
       /// than Create or Update builds nothing, yet the empty list still goes to
       /// SaveUpdateTransaction, and the cache is refreshed if that returns Success.
       /// </summary>
       public enReturnCode SaveUpdateBank(VMLSTBanks _Bank)
        {
            var rCode = enReturnCode.Success;
            var entityList = new DbEntityList();
            // The null check comes first so that the name check below never dereferences a null
            // argument.
            if (_Bank == null)
            {
                return rCode = enReturnCode.NoParamsSet;
            }
            // A name that is empty or only whitespace is rejected before any database access.
            if (string.IsNullOrWhiteSpace(_Bank.BankName))
            {
                return rCode = enReturnCode.LSTBank_Name_NotSet;
            }
            // The time is read once, so every SyncTracking row queued in this call shares the same
            // CREATEDON and matching TICKCOUNT.
            var currDT = CUtility.GetCurrentDateTime();
            // Passed as a string in the first argument of ExtractTextId, alongside the name, the
            // id and the length 50.
            var codeType = 27; // Banks
            LSTBanks exBank = null;
            if (_Bank.Action == enAction.Create)
            {
                // Any bank found by this name rejects the create. A lookup failure is returned
                // unchanged, before an id is allocated.
                rCode = m_DbContext.GetFirstOrDefault(ref exBank, new { BankName = _Bank.BankName });
                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                if (exBank != null)
                {
                    return rCode = enReturnCode.LSTBank_Already_Exists;
                }
                var newId = 0;
                // The new key comes from GetNextMaxId over LSTBanks.BankIdPK. The same number is
                // reused below, in the text id and in every sync row's RECID1INT.
                rCode = m_DbContext.GetNextMaxId(nameof(LSTBanks), nameof(LSTBanks.BankIdPK), ref newId);
                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                // On create, only the name comes from the view model. The office is the current
                // user's office, the status is 1 and RowVersion starts at 1.
                var item = new LSTBanks
                {
                    BankIdPK = newId,
                    BankTextId = CUtility.ExtractTextId(codeType.ToString(), _Bank.BankName, newId.ToString(), 50),
                    BankName = _Bank.BankName,
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    StatusIdFK = 1,
                    RowVersion = 1
                };
                entityList.Insert(item);
                // Sync tracking rows are queued only for Extended edition running as Server. In
                // any other mode, only the bank row is written.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Extended && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    var _offices = new List<VMOrgOffices>();
                    // Only the list's count is checked. A null or empty list adds no sync rows,
                    // and the bank row is still saved.
                    GetOfficesList(ref _offices, null);
                    if (_offices?.Count > 0)
                    {
                        foreach (var _office in _offices)
                        {
                            // Offices with a negative id get no sync row. Office 0 and every
                            // positive id do.
                            if (_office.OfficeIdPK >= 0)
                            {
                                // Each sync row is itself inserted, hence EntityState Added.
                                // SyncFlag records whether the bank was created or updated.
                                entityList.Insert(new SyncTracking
                                {
                                    EntityState = (byte)enEntityState.Added,
                                    SyncEntityId = (byte)enSyncEntity.F1071_LSTBank,
                                    SyncFlag = (byte) enAction.Create,
                                    RECID1INT = item.BankIdPK,
                                    OfficeIdFK = _office.OfficeIdPK,
                                    CREATEDON = currDT,
                                    TICKCOUNT = currDT.Ticks
                                });
                            }
                        }
                    }
                }
            }
            else if (_Bank.Action == enAction.Update)
            {
                // An update needs an existing row with the given key. If none is found,
                // Get_LSTBank_Failed is returned and nothing is written.
                rCode = m_DbContext.GetFirstOrDefault(ref exBank, new { BankIdPK = _Bank.BankIdPK });
                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                if (exBank == null)
                {
                    return rCode = enReturnCode.Get_LSTBank_Failed;
                }
                LSTBanks exBank2 = null;
                // This second lookup by name allows a bank to keep its own name. Only a different
                // bank already holding the name is a conflict.
                rCode = m_DbContext.GetFirstOrDefault(ref exBank2, new { BankName = _Bank.BankName });
                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                if (exBank2 != null && exBank2.BankIdPK != exBank.BankIdPK)
                {
                    return rCode = enReturnCode.LSTBank_Already_Exists;
                }
                // The office and status come from the view model on update. RowVersion advances
                // from the stored value, so a null becomes 2 and a stored 5 becomes 6.
                var item = new LSTBanks
                {
                    BankIdPK = _Bank.BankIdPK,
                    BankTextId = CUtility.ExtractTextId(codeType.ToString(), _Bank.BankName, _Bank.BankIdPK.ToString(), 50),
                    BankName = _Bank.BankName,
                    OfficeIdFK = _Bank.OfficeIdFK,
                    StatusIdFK = _Bank.StatusIdFK,
                    RowVersion = exBank.RowVersion == null ? (byte)2 : (byte)(exBank.RowVersion + 1)
                };
                // The whole row is passed as an update, so the text id is rebuilt from the
                // possibly new name.
                entityList.Update(item);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Extended && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    var _offices = new List<VMOrgOffices>();
                    GetOfficesList(ref _offices, null);
                    if (_offices?.Count > 0)
                    {
                        foreach (var _office in _offices)
                        {
                            if (_office.OfficeIdPK >= 0)
                            {
                                // These rows match the create branch except that SyncFlag carries
                                // the Update action.
                                entityList.Insert(new SyncTracking
                                {
                                    EntityState = (byte)enEntityState.Added,
                                    SyncEntityId = (byte)enSyncEntity.F1071_LSTBank,
                                    SyncFlag = (byte) enAction.Update,
                                    RECID1INT = item.BankIdPK,
                                    OfficeIdFK = _office.OfficeIdPK,
                                    CREATEDON = currDT,
                                    TICKCOUNT = currDT.Ticks
                                });
                            }
                        }
                    }
                }
            }
            // The bank row and all its sync rows commit together, so either the whole set is
            // written or the returned code reports the failure.
            rCode = m_DbContext.SaveUpdateTransaction(entityList);
            if (rCode == enReturnCode.Success)
            {
                // The banks cache is reloaded for the current language, and only after a
                // successful commit.
                CAppCache.INSTANCE.RefreshBanksCache(CurrentLanguage.LanguageISO2);
            }
            return rCode;
        }

        /// <summary>
        /// Records a property or equipment purchase together with its ledger entries. Only Action
        /// Create writes anything; any other action returns Success without touching the database.
        /// </summary>
        public enReturnCode SavePropertyOrEquipmentPurchase(VMPropertiesAndEquipment _PropertyOrEquipment)
        {
            enReturnCode returnCode = enReturnCode.Success;
            // Checks run in order (null, code, name), and the first failure is returned.
            if (_PropertyOrEquipment == null)
            {
                return returnCode = enReturnCode.NoParamsSet;
            }
            if (string.IsNullOrWhiteSpace(_PropertyOrEquipment.PropertiesAndEquipmentCode))
            {
                return returnCode = enReturnCode.PropertiesAndEquipments_Code_Missing;
            }
            if (string.IsNullOrWhiteSpace(_PropertyOrEquipment.PropertiesAndEquipmentName))
            {
                return returnCode = enReturnCode.PropertiesAndEquipments_Name_Missing;
            }
            if (_PropertyOrEquipment.Action == enAction.Create)
            {
                var currDT = CDT.GetCurrentDateTime();

                var entityList = new DbEntityList();
                var propertiesAndEquipmentsIdPK = 0;
                // The key is taken from the PropertiesAndEquipmentsPurchases counter. If that
                // fails, nothing is saved.
                returnCode = m_DbContext.GetNextCounter((int)enCounter.PropertiesAndEquipmentsPurchases,
                    ref propertiesAndEquipmentsIdPK);
                if (returnCode != enReturnCode.Success)
                {
                    return returnCode;
                }
                // The key is written back into the view model before copying. This lets the entity
                // and the ledger entries built from the same model carry it, and lets the caller
                // read it afterwards.
                _PropertyOrEquipment.PropertiesAndEquipmentIdPK = propertiesAndEquipmentsIdPK;
                entityList.Insert(CValueIjector.InjectFrom<PropertiesAndEquipment>(new PropertiesAndEquipment(), _PropertyOrEquipment));
                // Ledger entries for the current sale desk are added to the same list, so the
                // asset row and its accounting commit in one transaction.
                CAccountingManager.CreatePropertyEquipmentPurchaseLedgerEntries(_PropertyOrEquipment, CurrentUser.CurrentSaleDesk, entityList);
                returnCode = m_DbContext.SaveUpdateTransaction(entityList);
            }
            return returnCode;
        }

        /// <summary>
        /// Records the sale of an existing property or equipment item. Only Action Update writes;
        /// any other action returns Success with no changes.
        /// </summary>
        public enReturnCode SavePropertyOrEquipmentSale(VMPropertiesAndEquipment _PropertyOrEquipment)
        {
            enReturnCode returnCode = enReturnCode.Success;
            if (_PropertyOrEquipment == null)
            {
                return returnCode = enReturnCode.NoParamsSet;
            }
            if (string.IsNullOrWhiteSpace(_PropertyOrEquipment.PropertiesAndEquipmentCode))
            {
                return returnCode = enReturnCode.PropertiesAndEquipments_Code_Missing;
            }
            if (string.IsNullOrWhiteSpace(_PropertyOrEquipment.PropertiesAndEquipmentName))
            {
                return returnCode = enReturnCode.PropertiesAndEquipments_Name_Missing;
            }
            if (_PropertyOrEquipment.Action == enAction.Update)
            {
                var currDT = CDT.GetCurrentDateTime();

                var entityList = new DbEntityList();
                // No key is allocated here, so the view model must already carry the key of the
                // row being updated.
                entityList.Update(CValueIjector.InjectFrom<PropertiesAndEquipment>(new PropertiesAndEquipment(), _PropertyOrEquipment));
                // Sale ledger entries join the updated row in one list and commit with it.
                CAccountingManager.CreatePropertyEquipmentSaleLedgerEntries(_PropertyOrEquipment, CurrentUser.CurrentSaleDesk, entityList);
                returnCode = m_DbContext.SaveUpdateTransaction(entityList);
            }
            return returnCode;
        }

        /// <summary>
        /// Fetches one page of property and equipment records, copied into view models. The output
        /// list is replaced with an empty one before the query, so on failure the caller gets an
        /// empty list. totalPages is filled by the database call.
        /// </summary>
        public enReturnCode GetPropertiesAndEquipmentsList(List<int> _OfficesList, ref List<VMPropertiesAndEquipment> _PropertiesAndEquipmentsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode returnCode = enReturnCode.Success;
            _PropertiesAndEquipmentsList = new List<VMPropertiesAndEquipment>();
            List<PropertiesAndEquipment> _PropertiesAndEquipments = null;
            // Filtering and paging are passed through with the request context. includeImages
            // decides whether image data is loaded.
            returnCode = m_DbContext.GetPropertiesAndEquipmentsList(m_RequestContext, ref _PropertiesAndEquipments, _FilterList,
                _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (returnCode == enReturnCode.Success)
            {
                // Entities are copied only when the query returned Success.
                foreach (var item in _PropertiesAndEquipments)
                {
                    _PropertiesAndEquipmentsList.Add(CValueIjector.InjectFrom<VMPropertiesAndEquipment>(new VMPropertiesAndEquipment(), item));
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Writes ledger entries for sales tax payable against the given account. A null payment
        /// info returns NoParamsSet; otherwise the entries built by CAccountingManager are
        /// committed in one transaction.
        /// </summary>
        public enReturnCode SaveSaleTaxPayable(List<int> _OfficesList, VMPaymentInfo _PaymentInfo, string _AccountId)
        {
            if (_PaymentInfo == null)
            {
                return enReturnCode.NoParamsSet;
            }
            var currDT = CDT.GetCurrentDateTime();
            var entityList = new DbEntityList();
            CAccountingManager.CreateSaleTaxPayableLedgerEntries(_PaymentInfo, entityList, _AccountId);
            return m_DbContext.SaveUpdateTransaction(entityList);
        }

        /// <summary>
        /// Lists item brands for the current language. The output list is reset first, so on
        /// failure it is empty or holds only the brands copied before an exception.
        /// </summary>
        public enReturnCode GetItemBrandsList(ref List<VMItemBrands> _ItemBrandList, List<CDFilter> _Filter)
        {
            var rCode = enReturnCode.Success;
            _ItemBrandList = new List<VMItemBrands>();

            try
            {
                List<ItemBrands> _itemBrandModels = null;
               
                rCode = m_DbContext.GetItemBrandsList(CurrentLanguage.LanguageISO2, _Filter, ref _itemBrandModels);
                // Brands are copied only when both a Success code and a non-null list come back.
                if (_itemBrandModels != null && rCode == enReturnCode.Success)
                {
                    foreach (var _itemBrandModel in _itemBrandModels)
                    {
                        _ItemBrandList.Add(CValueIjector.InjectFrom<VMItemBrands>(new VMItemBrands(), _itemBrandModel));
                    }
                }
            }
            catch (Exception _e)
            {
                CLoggingHelper.INSTANCE.Write(_e);
                rCode = enReturnCode.Get_ItemBrands_Failed;
            }

            return rCode;
        }

        /// <summary>
        /// Loads one brand by id for the current language. On failure, or when no brand is found,
        /// _ItemBrand keeps the value the caller passed in.
        /// </summary>
        public enReturnCode GetItemBrand(ref VMItemBrands _ItemBrand, int _ItemBrandId)
        {
            var rCode = enReturnCode.Success;
            try
            {
                var _itemBrandModel = new ItemBrands();
                rCode = m_DbContext.GetItemBrand(CurrentLanguage.LanguageISO2, _ItemBrandId, ref _itemBrandModel);
                if (rCode == enReturnCode.Success && _itemBrandModel != null)
                {
                    _ItemBrand = CValueIjector.InjectFrom<VMItemBrands>(new VMItemBrands(), _itemBrandModel);
                }
            }
            catch (Exception _e)
            {
                CLoggingHelper.INSTANCE.Write(_e);
                rCode = enReturnCode.Get_ItemBrand_Failed;
            }

            return rCode;
        }

        /// <summary>
        /// Follows the same steps as SaveUpdateBank, with brand-specific values. These are the
        /// BrandName duplicate check, key allocation over ItemBrands.BrandIdPK, the F1075_ItemBrand
        /// sync entity and a brands cache refresh after commit.
        /// </summary>
        public enReturnCode SaveUpdateItemBrand(VMItemBrands _ItemBrand)
        {
            var rCode = enReturnCode.Success;
            var entityList = new DbEntityList();

            if (_ItemBrand == null)
            {
                return rCode = enReturnCode.NoParamsSet;
            }
            if (string.IsNullOrWhiteSpace(_ItemBrand.BrandName))
            {
                return rCode = enReturnCode.ItemBrands_Name_NotSet;
            }
            var currDT = CUtility.GetCurrentDateTime();
            var codeType = 4; // Brand
            ItemBrands exBrand = null;
            if (_ItemBrand.Action == enAction.Create)
            {
                // Any existing brand with this name stops the create with
                // ItemBrand_Already_Exists.
                rCode = m_DbContext.GetFirstOrDefault(ref exBrand, new { BrandName = _ItemBrand.BrandName });

                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                if (exBrand != null)
                {
                    return rCode = enReturnCode.ItemBrand_Already_Exists;
                }

                var newId = 0;
                // The allocated id becomes BrandIdPK, the number used in the text id and RECID1INT
                // in every sync row.
                rCode = m_DbContext.GetNextMaxId(nameof(ItemBrands), nameof(ItemBrands.BrandIdPK), ref newId);
                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                var item = new ItemBrands
                {
                    BrandIdPK = newId,
                    BrandTextId = CUtility.ExtractTextId(codeType.ToString(), _ItemBrand.BrandName, newId.ToString(), 50),
                    BrandName = _ItemBrand.BrandName,
                    OfficeIdFK = CurrentUser.CurrentOffice,
                    StatusIdFK = 1,
                    RowVersion = 1
                };
                entityList.Insert(item);

                if (CLicenseInfo.INSTANCE.Edition == enEdition.Extended && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    var _offices = new List<VMOrgOffices>();
                    GetOfficesList(ref _offices, null);
                    if (_offices?.Count > 0)
                    {
                        foreach (var _office in _offices)
                        {
                            if (_office.OfficeIdPK >= 0)
                            {
                                entityList.Insert(new SyncTracking
                                {
                                    EntityState = (byte)enEntityState.Added,
                                    SyncEntityId = (byte)enSyncEntity.F1075_ItemBrand,
                                    SyncFlag = (byte) enAction.Create,
                                    RECID1INT = item.BrandIdPK,
                                    OfficeIdFK = _office.OfficeIdPK,
                                    CREATEDON = currDT,
                                    TICKCOUNT = currDT.Ticks
                                });
                            }
                        }
                    }
                }
            }
            else if (_ItemBrand.Action == enAction.Update)
            {
                // The brand being updated must exist by key. If it does not, Get_ItemBrand_Failed
                // is returned.
                rCode = m_DbContext.GetFirstOrDefault(ref exBrand, new { BrandIdPK = _ItemBrand.BrandIdPK });
                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                if (exBrand == null)
                {
                    return rCode = enReturnCode.Get_ItemBrand_Failed;
                }
                ItemBrands exBrand2 = null;
                rCode = m_DbContext.GetFirstOrDefault(ref exBrand2, new { BrandName = _ItemBrand.BrandName });
                if (rCode != enReturnCode.Success)
                {
                    return rCode;
                }
                // A name conflict counts only when another brand holds it, so saving a brand under
                // its unchanged name succeeds.
                if (exBrand2 != null && exBrand2.BrandIdPK != exBrand.BrandIdPK)
                {
                    return rCode = enReturnCode.ItemBrand_Already_Exists;
                }
                // RowVersion moves one past the stored value, with null treated as 1, so the
                // result is 2.
                var item = new ItemBrands
                {
                    BrandIdPK = _ItemBrand.BrandIdPK,
                    BrandTextId = CUtility.ExtractTextId(codeType.ToString(), _ItemBrand.BrandName, _ItemBrand.BrandIdPK.ToString(), 50),
                    BrandName = _ItemBrand.BrandName,
                    OfficeIdFK = _ItemBrand.OfficeIdFK,
                    StatusIdFK = _ItemBrand.StatusIdFK,
                    RowVersion = exBrand.RowVersion == null ? (byte)2 : (byte)(exBrand.RowVersion + 1)
                };
                entityList.Update(item);
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Extended && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    var _offices = new List<VMOrgOffices>();
                    GetOfficesList(ref _offices, null);
                    if (_offices?.Count > 0)
                    {
                        foreach (var _office in _offices)
                        {
                            if (_office.OfficeIdPK >= 0)
                            {
                                entityList.Insert(new SyncTracking
                                {
                                    EntityState = (byte)enEntityState.Added,
                                    SyncEntityId = (byte)enSyncEntity.F1075_ItemBrand,
                                    SyncFlag = (byte) enAction.Update,
                                    RECID1INT = item.BrandIdPK,
                                    OfficeIdFK = _office.OfficeIdPK,
                                    CREATEDON = currDT,
                                    TICKCOUNT = currDT.Ticks
                                });
                            }
                        }
                    }
                }
            }
            // The brand row and its sync rows commit as one transaction. The cache refresh follows
            // only a successful commit.
            rCode = m_DbContext.SaveUpdateTransaction(entityList);
            if (rCode == enReturnCode.Success)
            {
                CAppCache.INSTANCE.RefreshBrandsCache(CurrentLanguage.LanguageISO2);
            }
            return rCode;
        }

        /// <summary>
        /// Lists credit cards for the current language. The output list is not reset; entries are
        /// appended to whatever the caller passes. A null list throws inside the try and is
        /// reported as Get_LSTCreditCards_Failed.
        /// </summary>
        public enReturnCode GetCreditCardsList(ref List<VMLSTCreditCards> _CreditCardsList, List<CDFilter> _Filter)
        {
            var rCode = enReturnCode.Success;

            try
            {
                List<LSTCreditCards> _creditCardModels = null;
                rCode = m_DbContext.GetCreditCardsList(CurrentLanguage.LanguageISO2, _Filter, ref _creditCardModels);
                // Cards are appended only on Success with a non-null result.
                if (_creditCardModels != null && rCode == enReturnCode.Success)
                {
                    foreach (var _creditCardModel in _creditCardModels)
                    {
                        _CreditCardsList.Add(CValueIjector.InjectFrom<VMLSTCreditCards>(new VMLSTCreditCards(), _creditCardModel));
                    }
                }
            }
            catch (Exception _e)
            {
                CLoggingHelper.INSTANCE.Write(_e);
                rCode = enReturnCode.Get_LSTCreditCards_Failed;
            }

            return rCode;
        }

        /// <summary>
        /// Loads one credit card by id. _CreditCard is replaced only when the lookup succeeds and
        /// finds a card, and exceptions become Get_LSTCreditCard_Failed.
        /// </summary>
        public enReturnCode GetCreditCard(ref VMLSTCreditCards _CreditCard, int _CreditCardId)
        {
            var rCode = enReturnCode.Success;
            try
            {
                LSTCreditCards _creditCardModel = null;
                rCode = m_DbContext.GetCreditCard(CurrentLanguage.LanguageISO2, _CreditCardId, ref _creditCardModel);
                if (rCode == enReturnCode.Success && _creditCardModel != null)
                {
                    _CreditCard = CValueIjector.InjectFrom<VMLSTCreditCards>(new VMLSTCreditCards(), _creditCardModel);
                }
            }
            catch (Exception _e)
            {
                CLoggingHelper.INSTANCE.Write(_e);
                rCode = enReturnCode.Get_LSTCreditCard_Failed;
            }

            return rCode;
        }
    }
}
