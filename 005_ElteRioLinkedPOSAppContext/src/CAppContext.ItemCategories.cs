/*
 * Handles item categories and subcategories for the application context. The read methods query
 * m_DbContext in CurrentLanguage.LanguageISO2, copy each entity into a view model with
 * CValueIjector.InjectFrom, and turn exceptions into logged error codes. The two save methods
 * validate the view model and reject duplicate names. On add they assign keys and codes; on edit
 * they copy the editable fields. When CRuntimeSettings.LinkedItemDeptSecCatSubCat is set they also
 * queue a link row, and on a POS server license a SyncTracking row per office with a non-negative
 * id. Every queued row goes into one DbEntityList that SaveUpdateTransaction writes in a single
 * call, and only a Success result refreshes the matching CAppCache entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;

using ShopifySharp;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region ItemCategory

        /// <summary>
        /// Loads categories matching the filters in the current language, mapping each entity to a
        /// VMItemCategories. The output list is replaced with a new empty list before the query
        /// runs, so on failure callers get an empty list, not their old one. A non-zero code from
        /// the data layer is returned unchanged; an exception is logged and becomes
        /// ERROR_CODE_1035.
        /// </summary>
        public enReturnCode GetItemCategoriesList(ref List<VMItemCategories> _ItemCategoriesList, List<CDFilter> _Filter)
        {
            enReturnCode lnRetValue = 0;
            _ItemCategoriesList = new List<VMItemCategories>();
            try
            {
                List<ItemCategories> ItemCategoriesList = null;
                lnRetValue = m_DbContext.GetItemCategoriesList(CurrentLanguage.LanguageISO2, _Filter, ref ItemCategoriesList);
                // Mapping runs only when the data layer returned 0 and produced a list; a null
                // list with a 0 code gives an empty result and a 0 return.
                if (ItemCategoriesList != null && lnRetValue == 0)
                {
                    foreach (var item in ItemCategoriesList)
                    {
                        _ItemCategoriesList.Add(CValueIjector.InjectFrom(new VMItemCategories(), item) as VMItemCategories);
                    }
                }
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                lnRetValue = enReturnCode.ERROR_CODE_1035;
            }
            return lnRetValue;
        }

        /// <summary>
        /// Fetches one category by id in the current language. The caller's reference is
        /// overwritten only on a 0 code with a non-null entity, so on any other outcome it keeps
        /// what it held before. Exceptions are logged and reported as ERROR_CODE_1033.
        /// </summary>
        public enReturnCode GetItemCategory(ref VMItemCategories _ItemCategory, int _ItemCatgoryId)
        {
            enReturnCode lnRetValue = 0;
            try
            {
                ItemCategories ItemCategories = new ItemCategories();
                lnRetValue = m_DbContext.GetItemCategory(CurrentLanguage.LanguageISO2, _ItemCatgoryId, ref ItemCategories);
                if (lnRetValue == 0 && ItemCategories != null)
                {
                    _ItemCategory = CValueIjector.InjectFrom(new VMItemCategories(), ItemCategories) as VMItemCategories;
                }
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                lnRetValue = enReturnCode.ERROR_CODE_1033;
            }
            return lnRetValue;
        }

        /// <summary>
        /// Adds or edits one category according to _ItemCategory.Action. Rows are only queued in
        /// EntityList until SaveUpdateTransaction at the end, so an early return writes none of
        /// them. An Action other than Add or Edit skips both branches but still calls
        /// SaveUpdateTransaction with an empty list. Exceptions are not caught here and reach the
        /// caller.
        /// </summary>
        public enReturnCode SaveUpdateItemCategory(VMItemCategories _ItemCategory)
        {
            enReturnCode lnRetValue = 0;
            DbEntityList EntityList = new DbEntityList();

            // Checks run in this order: a null model gives ERROR_CODE_4, and a null, empty or
            // whitespace name gives ERROR_CODE_1031, both before any lookup.
            if (_ItemCategory == null)
            {
                return lnRetValue = enReturnCode.ERROR_CODE_4;
            }
            if (string.IsNullOrWhiteSpace(_ItemCategory.CategoryName))
            {
                return lnRetValue = enReturnCode.ERROR_CODE_1031;
            }
            // One timestamp is taken for the whole save, so every SyncTracking row queued below
            // shares the same CREATEDON and TICKCOUNT.
            var time = CUtility.GetCurrentDateTime();

            int TableIdRefTID = 3;  //ItemCategory

            ItemCategories ItemCategory = null;
            if (_ItemCategory.Action == enAction.Add)
            {
                // Add rejects any stored category with the same name with ERROR_CODE_1032. A
                // failing lookup returns its own code before the duplicate test.
                lnRetValue = m_DbContext.GetFirstOrDefault(ref ItemCategory, new ItemCategoryFilterByCategoryName(_ItemCategory.CategoryName));
                if (lnRetValue != 0)
                {
                    return lnRetValue;
                }
                if (ItemCategory != null)
                {
                    return lnRetValue = enReturnCode.ERROR_CODE_1032;
                }
                int tmpCategoryIdPK = 0;
                // The value from GetNextMaxId becomes CategoryIdPK as is. It also feeds the text
                // id and the code built below.
                lnRetValue = m_DbContext.GetNextMaxId("ItemCategories", nameof(ItemCategories.CategoryIdPK), ref tmpCategoryIdPK);
                if (lnRetValue != 0)
                {
                    return lnRetValue;
                }
                _ItemCategory.CategoryIdPK = tmpCategoryIdPK;
                _ItemCategory.CategoryTextId = CUtility.ExtractTextId(TableIdRefTID.ToString(), _ItemCategory.CategoryName, tmpCategoryIdPK.ToString(), 50);
                // The code is the key left-padded with zeros to three characters: key 7 gives
                // "007" and key 42 gives "042". PadLeft never truncates, so key 1234 stays "1234".
                _ItemCategory.CategoryCode = tmpCategoryIdPK.ToString().PadLeft(3, '0');
                // Office, status and row version are set on the view model before the injection
                // below, so they are copied into the entity that gets inserted.
                _ItemCategory.OfficeIdFK = CurrentUser.CurrentOffice;
                _ItemCategory.StatusIdFK = 1;
                _ItemCategory.RowVersion = 1;
                // domain is the entity actually queued, and the sync rows below read their
                // CategoryIdPK from it.
                var domain = CValueIjector.InjectFrom(new ItemCategories(), _ItemCategory) as ItemCategories;
                EntityList.Insert(domain);
                ItemDeptSecCatSubCat ItemDeptSecCatSubCat = null;
                // When linking is on, a link row ties the new category to the view model's
                // department and section, with -1 as SubCategoryIdFK. DepartmentIdFK and
                // SectionIdFK must then have values, because .Value on an empty nullable throws
                // InvalidOperationException and nothing here catches it.
                if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                {
                    // The key starts at -1, so if GetMaxId leaves it unchanged the new key is 0;
                    // otherwise it is the max plus one, e.g. 41 gives 42.
                    int tmpItemDeptSecCatSubCatPK = -1;
                    m_DbContext.GetMaxId("ItemDeptSecCatSubCat", "ItemDeptSecCatSubCatPK", ref tmpItemDeptSecCatSubCatPK);
                    tmpItemDeptSecCatSubCatPK++;
                    ItemDeptSecCatSubCat = new ItemDeptSecCatSubCat()
                    {
                        ItemDeptSecCatSubCatPK = tmpItemDeptSecCatSubCatPK,
                        DepartmentIdFK = _ItemCategory.DepartmentIdFK.Value,
                        SectionIdFK = _ItemCategory.SectionIdFK.Value,
                        CategoryIdFK = _ItemCategory.CategoryIdPK,
                        SubCategoryIdFK = -1,
                    };
                    EntityList.Insert(ItemDeptSecCatSubCat);
                }

                // Sync rows are queued only for the POS edition running in server client mode.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.POS && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    List<VMOrgOffices> OfficesList = new List<VMOrgOffices>();
                    // Only the returned list is used here: when it is null or empty, no sync rows
                    // are queued.
                    GetOfficesList(ref OfficesList, null);

                    if (OfficesList?.Count > 0)
                    {
                        foreach (var office in OfficesList)
                        {
                            // Offices with negative ids are skipped. Each office with id 0 or
                            // above gets one Insert sync row for the category and, when a link row
                            // was queued, one for that link row.
                            if (office.OfficeIdPK < 0) continue;

                            EntityList.Insert(new SyncTracking()
                            {
                                EntityState = (Int32)enEntityState.New,
                                SyncEntityId = (int)enSyncEntity.ItemCategory,
                                SyncFlag = (Int32)enSyncFlag.Insert,
                                RECID1INT = domain.CategoryIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = time,
                                TICKCOUNT = time.Ticks,
                            }
                            );
                            if (ItemDeptSecCatSubCat != null)
                            {
                                EntityList.Insert(new SyncTracking()
                                {
                                    EntityState = (Int32)enEntityState.New,
                                    SyncEntityId = (int)enSyncEntity.ItemDeptSecCatSubCat,
                                    SyncFlag = (Int32)enSyncFlag.Insert,
                                    RECID1INT = ItemDeptSecCatSubCat.ItemDeptSecCatSubCatPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = time,
                                    TICKCOUNT = time.Ticks,
                                }
                            );
                            }
                        }
                    }
                }
            }
            else if (_ItemCategory.Action == enAction.Edit)
            {
                // Edit loads the stored row first; if none comes back the result is
                // ERROR_CODE_1033.
                lnRetValue = m_DbContext.GetItemCategory(CurrentLanguage.LanguageISO2, _ItemCategory.CategoryIdPK, ref ItemCategory);
                if (ItemCategory == null)
                {
                    return lnRetValue = enReturnCode.ERROR_CODE_1033;
                }
                ItemCategories itemCategoryFilter = null;
                m_DbContext.GetFirstOrDefault(ref itemCategoryFilter, new ItemCategoryFilterByCategoryName(_ItemCategory.CategoryName));
                // A same-named category blocks the edit only when it is a different record, so
                // saving a category under its own current name passes. For example, editing id 5
                // to "Drinks" passes while id 5 alone holds that name, but returns 1032 if id 9 is
                // already "Drinks".
                if (itemCategoryFilter != null && itemCategoryFilter.CategoryIdPK != ItemCategory.CategoryIdPK)
                {
                    return lnRetValue = enReturnCode.ERROR_CODE_1032;
                }

                // Only the text id, the two names and the status are copied onto the stored
                // entity, so key, code, office and row version keep their stored values. The text
                // id is rebuilt from the new name and the existing key.
                ItemCategory.CategoryTextId = CUtility.ExtractTextId(TableIdRefTID.ToString(), _ItemCategory.CategoryName, _ItemCategory.CategoryIdPK.ToString(), 50);
                ItemCategory.CategoryName = _ItemCategory.CategoryName;
                ItemCategory.CategoryName2 = _ItemCategory.CategoryName2;
                ItemCategory.StatusIdFK = _ItemCategory.StatusIdFK;

                EntityList.Update(ItemCategory);

                // Each office with a non-negative id gets one Update sync row for the category.
                // The edit path queues no link row and no sync row for links.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.POS && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    List<VMOrgOffices> OfficesList = new List<VMOrgOffices>();
                    GetOfficesList(ref OfficesList, null);

                    if (OfficesList?.Count > 0)
                    {
                        foreach (var office in OfficesList)
                        {
                            if (office.OfficeIdPK < 0) continue;

                            EntityList.Insert(new SyncTracking()
                            {
                                EntityState = (Int32)enEntityState.New,
                                SyncEntityId = (int)enSyncEntity.ItemCategory,
                                SyncFlag = (Int32)enSyncFlag.Update,
                                RECID1INT = ItemCategory.CategoryIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = time,
                                TICKCOUNT = time.Ticks,
                            }
                            );
                        }
                    }
                }
            }
            // Writes all queued inserts and updates in one transaction call. The category cache
            // for the current language is refreshed only when this returns Success, so a failed
            // save leaves the cache as it was.
            lnRetValue = m_DbContext.SaveUpdateTransaction(EntityList);
            if (lnRetValue == enReturnCode.Success)
            {
                CAppCache.INSTANCE.RefreshCategoriesCache(CurrentLanguage.LanguageISO2);
            }
            return lnRetValue;
        }

        #endregion

        #region Item Dept Sec Cat SubCat

        /// <summary>
        /// Follows the same pattern as GetItemCategoriesList for the
        /// department/section/category/subcategory link rows. The output list is reset first, a
        /// data-layer code is passed through, and exceptions are logged as ERROR_CODE_1035.
        /// </summary>
        public enReturnCode GetItemDeptSecCatSubCatList(ref List<VMItemDeptSecCatSubCat> _ItemDeptSecCatSubCatList, List<CDFilter> _Filter)
        {
            enReturnCode lnRetValue = 0;
            _ItemDeptSecCatSubCatList = new List<VMItemDeptSecCatSubCat>();
            try
            {
                List<ItemDeptSecCatSubCat> itemdeptseccatsubcatList = null;
                lnRetValue = m_DbContext.GetItemDeptSecCatSubCatList(CurrentLanguage.LanguageISO2, _Filter, ref itemdeptseccatsubcatList);
                if (itemdeptseccatsubcatList != null && lnRetValue == 0)
                {
                    foreach (var item in itemdeptseccatsubcatList)
                    {
                        _ItemDeptSecCatSubCatList.Add(CValueIjector.InjectFrom(new VMItemDeptSecCatSubCat(), item) as VMItemDeptSecCatSubCat);
                    }
                }
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                lnRetValue = enReturnCode.ERROR_CODE_1035;
            }
            return lnRetValue;
        }

        #endregion

        #region Item SubCategory

        /// <summary>
        /// Follows the same pattern for subcategories: the list is reset, data-layer codes pass
        /// through, and exceptions become ERROR_CODE_1035.
        /// </summary>
        public enReturnCode GetItemSubCategoriesList(ref List<VMItemSubCategories> _ItemSubCategoriesList, List<CDFilter> _Filter)
        {
            enReturnCode lnRetValue = 0;
            _ItemSubCategoriesList = new List<VMItemSubCategories>();
            try
            {
                List<ItemSubCategories> itemsubcategoriesList = null;
                lnRetValue = m_DbContext.GetItemSubCategoriesList(CurrentLanguage.LanguageISO2, _Filter, ref itemsubcategoriesList);
                if (itemsubcategoriesList != null && lnRetValue == 0)
                {
                    foreach (var item in itemsubcategoriesList)
                    {
                        _ItemSubCategoriesList.Add(CValueIjector.InjectFrom(new VMItemSubCategories(), item) as VMItemSubCategories);
                    }
                }
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                lnRetValue = enReturnCode.ERROR_CODE_1035;
            }
            return lnRetValue;
        }

        /// <summary>
        /// Works like GetItemCategory: the caller's reference changes only on a 0 code with a
        /// non-null entity, and exceptions are logged as ERROR_CODE_1033.
        /// </summary>
        public enReturnCode GetItemSubCategory(ref VMItemSubCategories _ItemSubCategory, int _ItemSubCatgoryId)
        {
            enReturnCode lnRetValue = 0;
            try
            {
                ItemSubCategories itemsubcategory = new ItemSubCategories();
                lnRetValue = m_DbContext.GetItemSubCategory(CurrentLanguage.LanguageISO2, _ItemSubCatgoryId, ref itemsubcategory);
                if (lnRetValue == 0 && itemsubcategory != null)
                {
                    _ItemSubCategory = CValueIjector.InjectFrom(new VMItemSubCategories(), itemsubcategory) as VMItemSubCategories;
                }
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                lnRetValue = enReturnCode.ERROR_CODE_1033;
            }
            return lnRetValue;
        }

        /// <summary>
        /// Adds or edits a subcategory. Unlike categories, a name counts as a duplicate only within
        /// one department, section and category combination, found through the link rows. As in
        /// SaveUpdateItemCategory, rows are queued in EntityList, written by one
        /// SaveUpdateTransaction call, and exceptions propagate.
        /// </summary>
        public enReturnCode SaveUpdateItemSubCategory(VMItemSubCategories _ItemSubCategory)
        {
            enReturnCode lnRetValue = 0;
            DbEntityList EntityList = new DbEntityList();
            
            if (_ItemSubCategory == null)
            {
                return lnRetValue = enReturnCode.ERROR_CODE_4;
            }
            // A blank name returns ERROR_CODE_1032, the same code the duplicate checks below
            // return.
            if (string.IsNullOrWhiteSpace(_ItemSubCategory.SubCategoryName))
            {
                return lnRetValue = enReturnCode.ERROR_CODE_1032;
            }
            var time = CUtility.GetCurrentDateTime();
            
            int TableIdRefTID = 34; //ItmSubCategory

            ItemSubCategories existingItemSubCategory = null;
            List<ItemSubCategories> itemsubcatByName = null;
            List<ItemDeptSecCatSubCat> itmDeptSecDatSubCatList = null;
            if (_ItemSubCategory.Action == enAction.Add)
            {
                // Both lookups run before any check. The first gets link rows from
                // ItmDeptSecSubCatFilter built from the three view-model ids, the second every
                // subcategory with the requested name; either failing returns its code.
                lnRetValue = m_DbContext.GetList(ref itmDeptSecDatSubCatList, new ItmDeptSecSubCatFilter(_ItemSubCategory.DepartmentIdFK, _ItemSubCategory.SectionIdFK, _ItemSubCategory.CategoryIdFK));
                if (lnRetValue != 0)
                {
                    return lnRetValue;
                }
                lnRetValue = m_DbContext.GetList(ref itemsubcatByName, new ItemSubCategoryFilterBySubCategoryName(_ItemSubCategory.SubCategoryName));
                if (lnRetValue != 0)
                {
                    return lnRetValue;
                }
                // With no same-named subcategory, nothing is rejected. Otherwise a fetched link
                // row for the same triple whose SubCategoryIdFK (> 0) points at one of the matches
                // is rejected. If the link query returned no rows, any name match is rejected.
                // Example: "Cola" is id 12 and a link row (1, 2, 3, sub 12) exists, so adding
                // "Cola" under 1/2/3 fails with 1032.
                if (itemsubcatByName?.Count > 0)
                {
                    if (itmDeptSecDatSubCatList?.Count > 0)
                    {
                        foreach(var itmDeptSecDatSubCat in itmDeptSecDatSubCatList)
                        {
                            // The triple is re-compared field by field, and the > 0 test passes
                            // over link rows from SaveUpdateItemCategory, which carry -1.
                            if (itmDeptSecDatSubCat.DepartmentIdFK == _ItemSubCategory.DepartmentIdFK.Value
                                && itmDeptSecDatSubCat.SectionIdFK == _ItemSubCategory.SectionIdFK.Value
                                && itmDeptSecDatSubCat.CategoryIdFK == _ItemSubCategory.CategoryIdFK.Value
                                && itmDeptSecDatSubCat.SubCategoryIdFK > 0 && itemsubcatByName.Exists(itmSC => itmSC.SubCategoryIdPK == itmDeptSecDatSubCat.SubCategoryIdFK))
                            {
                                return lnRetValue = enReturnCode.ERROR_CODE_1032;
                            }
                        }
                    }
                    else
                    {
                        return lnRetValue = enReturnCode.ERROR_CODE_1032;
                    }
                }

                // The new code is one more than the highest SubCategoryCodeId among the fetched
                // link rows. Codes 2 and 5 give 6, formatted "006", and no rows give 1, formatted
                // "001". SubCategoryIdPK comes separately from the table-wide GetNextMaxId.
                int tmpMaxCodeInSub = 0;
                if (itmDeptSecDatSubCatList?.Count > 0)
                {
                    foreach(var itmDeptSecDatSubCat in itmDeptSecDatSubCatList)
                    {
                        if (itmDeptSecDatSubCat.SubCategoryCodeId > tmpMaxCodeInSub)
                        {
                            tmpMaxCodeInSub = itmDeptSecDatSubCat.SubCategoryCodeId;
                        }
                    }
                }

                int tmpMaxIdInSub = 0;
                lnRetValue = m_DbContext.GetNextMaxId("ItemSubCategories", nameof(ItemSubCategories.SubCategoryIdPK), ref tmpMaxIdInSub);
                if (lnRetValue != 0)
                {
                    return lnRetValue;
                }
                tmpMaxCodeInSub = tmpMaxCodeInSub + 1;
                _ItemSubCategory.SubCategoryIdPK = tmpMaxIdInSub;
                _ItemSubCategory.SubCategoryTextId = CUtility.ExtractTextId(TableIdRefTID.ToString(), _ItemSubCategory.SubCategoryName, tmpMaxIdInSub.ToString(), 50);
                _ItemSubCategory.SubCategoryCode = tmpMaxCodeInSub.ToString().PadLeft(3, '0');
                // OfficeIdFK is set before the injection, so the inserted entity carries the
                // current office. Status and row version are whatever the view model already
                // holds.
                _ItemSubCategory.OfficeIdFK = CurrentUser.CurrentOffice;
                var domain = CValueIjector.InjectFrom(new ItemSubCategories(), _ItemSubCategory) as ItemSubCategories;
                EntityList.Insert(domain);

                ItemDeptSecCatSubCat itemDeptSecCatSubCat = null;
                // The link row records the new subcategory's key and its code under the view-model
                // triple. All three nullable ids need values here, or .Value throws.
                if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                {
                    // Uses the same -1 start and increment as the category link key: an unchanged
                    // value gives 0, a max of 41 gives 42.
                    int tmpItemDeptSecCatSubCatPK = -1;
                    m_DbContext.GetMaxId("ItemDeptSecCatSubCat", "ItemDeptSecCatSubCatPK", ref tmpItemDeptSecCatSubCatPK);
                    tmpItemDeptSecCatSubCatPK++;
                    itemDeptSecCatSubCat = new ItemDeptSecCatSubCat()
                    {
                        ItemDeptSecCatSubCatPK = tmpItemDeptSecCatSubCatPK,
                        DepartmentIdFK = _ItemSubCategory.DepartmentIdFK.Value,
                        SectionIdFK = _ItemSubCategory.SectionIdFK.Value,
                        CategoryIdFK = _ItemSubCategory.CategoryIdFK.Value,
                        SubCategoryIdFK = tmpMaxIdInSub,
                        SubCategoryCodeId = tmpMaxCodeInSub,
                    };
                    EntityList.Insert(itemDeptSecCatSubCat);
                }
                // Each office with a non-negative id gets one Insert sync row for the subcategory
                // and, when linking queued a row, one for the link row, all sharing the single
                // timestamp.
                if (CLicenseInfo.INSTANCE.Edition == enEdition.POS && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    List<VMOrgOffices> OfficesList = new List<VMOrgOffices>();
                    GetOfficesList(ref OfficesList, null);

                    if (OfficesList?.Count > 0)
                    {
                        foreach (var office in OfficesList)
                        {
                            if (office.OfficeIdPK < 0) continue;

                            EntityList.Insert(new SyncTracking()
                            {
                                EntityState = (Int32)enEntityState.New,
                                SyncEntityId = (int)enSyncEntity.ItemSubCategory,
                                SyncFlag = (Int32)enSyncFlag.Insert,
                                RECID1INT = domain.SubCategoryIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = time,
                                TICKCOUNT = time.Ticks,
                            }
                            );

                            if (itemDeptSecCatSubCat != null)
                            {
                                EntityList.Insert(new SyncTracking()
                                {
                                    EntityState = (Int32)enEntityState.New,
                                    SyncEntityId = (int)enSyncEntity.ItemDeptSecCatSubCat,
                                    SyncFlag = (Int32)enSyncFlag.Insert,
                                    RECID1INT = itemDeptSecCatSubCat.ItemDeptSecCatSubCatPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = time,
                                    TICKCOUNT = time.Ticks,
                                }
                            );
                            }
                        }
                    }
                }
            }
            else if (_ItemSubCategory.Action == enAction.Edit)
            {
                // Edit loads the stored subcategory (a missing one gives ERROR_CODE_1033), then
                // runs the same two lookups as add.
                lnRetValue = m_DbContext.GetItemSubCategory(CurrentLanguage.LanguageISO2, _ItemSubCategory.SubCategoryIdPK, ref existingItemSubCategory);
                if (existingItemSubCategory == null)
                {
                    return lnRetValue = enReturnCode.ERROR_CODE_1033;
                }
                lnRetValue = m_DbContext.GetList(ref itmDeptSecDatSubCatList, new ItmDeptSecSubCatFilter(_ItemSubCategory.DepartmentIdFK, _ItemSubCategory.SectionIdFK, _ItemSubCategory.CategoryIdFK));
                if (lnRetValue != 0)
                {
                    return lnRetValue;
                }
                lnRetValue = m_DbContext.GetList(ref itemsubcatByName, new ItemSubCategoryFilterBySubCategoryName(_ItemSubCategory.SubCategoryName));
                if (lnRetValue != 0)
                {
                    return lnRetValue;
                }
                // Edit applies the add rule but ignores matches on the subcategory being edited,
                // so keeping or re-saving its own name passes.
                if (itemsubcatByName?.Count > 0)
                {
                    if (itmDeptSecDatSubCatList?.Count > 0)
                    {
                        foreach(var itmDeptSecDatSubCat in itmDeptSecDatSubCatList)
                        {
                            if (itmDeptSecDatSubCat.DepartmentIdFK == _ItemSubCategory.DepartmentIdFK.Value
                                && itmDeptSecDatSubCat.SectionIdFK == _ItemSubCategory.SectionIdFK.Value
                                && itmDeptSecDatSubCat.CategoryIdFK == _ItemSubCategory.CategoryIdFK.Value
                                && itmDeptSecDatSubCat.SubCategoryIdFK > 0 && itemsubcatByName.Exists(itmSC =>
                                itmSC.SubCategoryIdPK == itmDeptSecDatSubCat.SubCategoryIdFK
                                && itmSC.SubCategoryIdPK != existingItemSubCategory.SubCategoryIdPK))
                            {
                                return lnRetValue = enReturnCode.ERROR_CODE_1032;
                            }
                        }
                    }
                    else
                    {
                        // As on add, name matches with no link rows for the triple are rejected
                        // outright, except when the only match is this same subcategory.
                        if (itemsubcatByName.Exists(itmSC => itmSC.SubCategoryIdPK != existingItemSubCategory.SubCategoryIdPK))
                        {
                            return lnRetValue = enReturnCode.ERROR_CODE_1032;
                        }
                    }
                }

                // The text id is rebuilt from the new name and the existing key, then the names
                // and status are copied. Code, office and link rows stay as stored, and no link
                // sync row is queued.
                existingItemSubCategory.SubCategoryTextId = CUtility.ExtractTextId(TableIdRefTID.ToString(), _ItemSubCategory.SubCategoryName, existingItemSubCategory.SubCategoryIdPK.ToString(), 50);
                existingItemSubCategory.SubCategoryName = _ItemSubCategory.SubCategoryName;
                existingItemSubCategory.SubCategoryName2 = _ItemSubCategory.SubCategoryName2;
                existingItemSubCategory.StatusIdFK = _ItemSubCategory.StatusIdFK;

                EntityList.Update(existingItemSubCategory);

                if (CLicenseInfo.INSTANCE.Edition == enEdition.POS && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    List<VMOrgOffices> OfficesList = new List<VMOrgOffices>();
                    GetOfficesList(ref OfficesList, null);

                    if (OfficesList?.Count > 0)
                    {
                        foreach (var office in OfficesList)
                        {
                            if (office.OfficeIdPK < 0) continue;

                            EntityList.Insert(new SyncTracking()
                            {
                                EntityState = (Int32)enEntityState.New,
                                SyncEntityId = (int)enSyncEntity.ItemSubCategory,
                                SyncFlag = (Int32)enSyncFlag.Update,
                                RECID1INT = existingItemSubCategory.SubCategoryIdPK,
                                OfficeIdFK = office.OfficeIdPK,
                                CREATEDON = time,
                                TICKCOUNT = time.Ticks,
                            }
                            );
                        }
                    }
                }
            }
            // On Success the subcategory cache for the current language is refreshed; on any other
            // code the cache is left alone and that code is returned.
            lnRetValue = m_DbContext.SaveUpdateTransaction(EntityList);
            if (lnRetValue == enReturnCode.Success)
            {
                CAppCache.INSTANCE.RefreshSubCategoriesCache(CurrentLanguage.LanguageISO2);
            }
            return lnRetValue;
        }

        #endregion
    }
}
