/*
 * Restaurant menu and order operations on CAppContext. SaveUpdateMenu replaces a named menu as a
 * whole: it reads the current rows, queues deletes for them, queues inserts with fresh category
 * ids and, in retail head-office mode, adds sync tracking rows per office, then sends everything
 * in one SaveUpdateTransaction call. The order methods pass through to m_DbContext and copy each
 * database entity into a view model with InjectFrom. The branch methods build their own
 * CRequestContext from an office list and the current language, while the others use the shared
 * m_RequestContext. GetBranchRestuOrder also fills in sold items, resolving each item from the app
 * cache before falling back to the database.
 */
#region

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

#endregion

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext 
    {
        #region Restaurant Start 
        /// <summary>
        /// Rebuilds the menu named _MenuName from _RestauMenuCategoryList and
        /// _RestuMenuAuthUsersList. It assigns new category ids and writes them back onto the
        /// passed view models. The return value comes from the final save, or is TransactionFailed
        /// if anything inside the try block throws; results of the initial reads are overwritten by
        /// later calls.
        /// </summary>
        public enReturnCode SaveUpdateMenu(string _MenuName, List<VMRestuMenuCategory> _RestauMenuCategoryList, List<int> _RestuMenuAuthUsersList)
        {
            enReturnCode retValue = enReturnCode.Success;

            List<RestuMenuCategory> restauMenuCategoryList = null;
            List<RestuMenuSubCategory> restauMenuSubCategoryList = null;
            List<RestuMenuSubCategoryItems> restauMenuSubCategoryItems = null;


            // Existing rows are loaded before any change is made. A null list and an empty list
            // are handled the same way by the ?.Count > 0 guards below.
            retValue = m_DbContext.GetRestuMenuCategories(m_RequestContext, _MenuName, ref restauMenuCategoryList, 0);
            List<RestuMenu> restauMenuList = null;
            retValue = m_DbContext.GetRestuMenuItems(m_RequestContext, _MenuName, ref restauMenuList, 0);
           
            List<RestuMenuSecurity> restuMenuSecurityList = null;
            retValue = m_DbContext.GetRestuMenuSecurity(m_RequestContext, _MenuName, ref restuMenuSecurityList);

            // The timestamp is captured once, so every tracking row written in this call shares
            // the same CREATEDON and TICKCOUNT.
            DateTime currentDateTime = CUtility.GetCurrentDateTime();
            // Deletes and inserts only collect in dbEntityList here; the database is not touched
            // until SaveUpdateTransaction near the end, and deletes are queued ahead of inserts.
            var dbEntityList = new DbEntityList();
            try
            {
                // The cascade is done by hand: each category is deleted, then the subcategories
                // fetched by its id, then the items fetched for each category and subcategory
                // pair.
                if (restauMenuCategoryList?.Count > 0)
                {
                    foreach (RestuMenuCategory link in restauMenuCategoryList)
                    {
                        dbEntityList.Delete(link);

                        // restauMenuSubCategoryList is reassigned on every pass, so once the loop
                        // ends it holds the result of the last call made.
                        retValue = m_DbContext.GetRestuMenuSubCategories(m_RequestContext, link.MenuCategoryIdPK, ref restauMenuSubCategoryList, 0);
                        if (restauMenuSubCategoryList?.Count > 0)
                        {
                            foreach (RestuMenuSubCategory restuMenuSubCategory in restauMenuSubCategoryList)
                            {
                                dbEntityList.Delete(restuMenuSubCategory);

                                m_DbContext.GetRestuMenuSubCategoryItems(m_RequestContext, link.MenuCategoryIdPK, restuMenuSubCategory.MenuSubCategoryIdPK, ref restauMenuSubCategoryItems, 1);
                                if (restauMenuSubCategoryItems?.Count > 0)
                                {
                                    foreach (RestuMenuSubCategoryItems restuMenuSubCategoryItem in restauMenuSubCategoryItems)
                                    {
                                        dbEntityList.Delete(restuMenuSubCategoryItem);
                                    }
                                }
                            }
                        }
                    }
                }

                // Menu items and security rows are fetched by menu name, so they are deleted as
                // flat lists rather than per category.
                if (restauMenuList?.Count > 0)
                {
                    foreach (RestuMenu restuMenu in restauMenuList)
                    {
                        dbEntityList.Delete(restuMenu);
                    }
                }

                if (restuMenuSecurityList?.Count > 0)
                {
                    foreach (RestuMenuSecurity restuMenuSecurity in restuMenuSecurityList)
                    {
                        dbEntityList.Delete(restuMenuSecurity);
                    }
                }

                // Everything from here down, including the security inserts and all sync tracking,
                // runs only when new categories are supplied. With a null or empty list the old
                // rows are still deleted and nothing is inserted, which leaves the menu empty.
                if (_RestauMenuCategoryList?.Count > 0)
                {
                    int id = 0;
                    // New ids continue from the current maximum. If GetMaxId yields 40 and three
                    // categories arrive, they get 41, 42 and 43. The ids are counted in memory
                    // here and are not reserved in the database.
                    m_DbContext.GetMaxId("RestuMenuCategory", "MenuCategoryIdPK", ref id, 0);

                    foreach (VMRestuMenuCategory vmLink in _RestauMenuCategoryList)
                    {
                        var link = new RestuMenuCategory().InjectFrom(vmLink);
                        
                        id++;
                        // The id is written back onto the view model because the sync tracking
                        // loop below reads vmRestuMenuCategory.MenuCategoryIdPK, and the caller's
                        // objects end up carrying the saved ids.
                        vmLink.MenuCategoryIdPK = id;

                        link.MenuCategoryIdPK = id;
                        
                        dbEntityList.Insert(link);

                        if (vmLink.MenuItems?.Count > 0)
                        {
                            foreach( VMRestuMenu vmRestuMenu in vmLink.MenuItems )
                            {
                                // Each direct menu item is tied to the new category id. The view
                                // model gets the same foreign key so the tracking rows built from
                                // it later match the inserted row.
                                var restuMenu = new RestuMenu().InjectFrom(vmRestuMenu);

                                vmRestuMenu.MenuCategoryIdFK = link.MenuCategoryIdPK;
                                restuMenu.MenuCategoryIdFK = link.MenuCategoryIdPK;

                                dbEntityList.Insert(restuMenu);
                            }
                        }

                        if (vmLink.MenuSubCategories?.Count > 0)
                        {
                            foreach (VMRestuMenuSubCategory vmRestuMenuSubCategory in vmLink.MenuSubCategories)
                            {
                                // The subcategory keeps the MenuSubCategoryIdPK copied from its
                                // view model; only its category foreign key is replaced with the
                                // new id.
                                var restuMenuSubCategory = new RestuMenuSubCategory().InjectFrom(vmRestuMenuSubCategory);

                                vmRestuMenuSubCategory.MenuCategoryIdFK = link.MenuCategoryIdPK;
                                restuMenuSubCategory.MenuCategoryIdFK = link.MenuCategoryIdPK;

                                dbEntityList.Insert(restuMenuSubCategory);

                                if (vmRestuMenuSubCategory.MenuItems?.Count > 0)
                                {
                                     
                                    foreach (VMRestuMenuSubCategoryItems vmRestuMenuSubCategoryItems in vmRestuMenuSubCategory.MenuItems)
                                    {
                                        var restuMenuSubCategoryItems = new RestuMenuSubCategoryItems().InjectFrom(vmRestuMenuSubCategoryItems);

                                        // Subcategory items take their subcategory id from the
                                        // injected entity and their category id from the newly
                                        // assigned one, on both the view model and the entity.
                                        vmRestuMenuSubCategoryItems.MenuSubCategoryIdFK = restuMenuSubCategory.MenuSubCategoryIdPK;
                                        vmRestuMenuSubCategoryItems.MenuCategoryIdFK = link.MenuCategoryIdPK;

                                        restuMenuSubCategoryItems.MenuSubCategoryIdFK = restuMenuSubCategory.MenuSubCategoryIdPK;
                                        restuMenuSubCategoryItems.MenuCategoryIdFK = link.MenuCategoryIdPK;

                                        dbEntityList.Insert(restuMenuSubCategoryItems);
                                    }
                                }

                            }
                        }
                    }

                    // One security row is queued per profile id, keyed by menu name. A profile id
                    // that appears twice in the list produces two inserts.
                    if (_RestuMenuAuthUsersList?.Count > 0)
                    {
                        foreach (int i in _RestuMenuAuthUsersList)
                        {
                            dbEntityList.Insert(new RestuMenuSecurity() { MenuName = _MenuName, ProfileIdFK = i });
                        }
                    }

                    // Sync tracking is written only when the license is the Retail edition in
                    // HeadOffice client mode; in any other mode the save is local only.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.Retail && CLicenseInfo.INSTANCE.ClientMode == enClientMode.HeadOffice)
                    {
                        List<VMOrgOffices> officesList = new List<VMOrgOffices>();
                        GetOfficesList(ref officesList, null);

                        if (officesList?.Count > 0)
                        {
                            foreach (VMOrgOffices office in officesList)
                            {
                                // Offices with a negative OfficeIdPK get no tracking rows.
                                if (office.OfficeIdPK < 0)
                                    continue;

                                // For each office, Delete-flagged rows for the old data are queued
                                // first, followed by Insert-flagged rows for the new data.
                                if (restauMenuCategoryList?.Count > 0)
                                {
                                    foreach (RestuMenuCategory link in restauMenuCategoryList)
                                    {
                                        // EntityState marks the tracking row itself as an insert,
                                        // while SyncFlag carries the change being recorded, which
                                        // is Delete here. The RECID fields hold the key of the
                                        // affected row.
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuCategory, SyncFlag = (int)enEntityState.Delete, RECID1INT = link.MenuCategoryIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });

                                        if (restauMenuSubCategoryList?.Count > 0)
                                        {
                                            foreach (RestuMenuSubCategory restuMenuSubCategory in restauMenuSubCategoryList)
                                            {
                                                // Subcategory rows are keyed by the subcategory id
                                                // in RECID1INT and its category id in RECID2INT.
                                                dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuSubCategory, SyncFlag = (int)enEntityState.Delete, RECID1INT = restuMenuSubCategory.MenuSubCategoryIdPK, RECID2INT = restuMenuSubCategory.MenuCategoryIdFK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });

                                                if (restauMenuSubCategoryItems?.Count > 0)
                                                {
                                                    foreach (RestuMenuSubCategoryItems restuMenuSubCategoryItem in restauMenuSubCategoryItems)
                                                    {
                                                        // Item rows use the subcategory id, the category id
                                                        // and the item id in RECID1CHAR36 as their composite
                                                        // key.
                                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuSubCategoryItems, SyncFlag = (int)enEntityState.Delete, RECID1INT = restuMenuSubCategoryItem.MenuSubCategoryIdFK, RECID2INT = restuMenuSubCategoryItem.MenuCategoryIdFK, RECID1CHAR36 = restuMenuSubCategoryItem.ItemIdFK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                                    }
                                                }

                                            }
                                        }

                                    }
                                }

                                if (restauMenuList?.Count > 0)
                                {
                                    foreach (RestuMenu restuMenu in restauMenuList)
                                    {
                                        // Menu item rows are keyed by the category foreign key and
                                        // the item id.
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenu, SyncFlag = (int)enEntityState.Delete, RECID1INT = restuMenu.MenuCategoryIdFK, RECID1CHAR36 = restuMenu.ItemIdFK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                    }
                                }

                                if (restuMenuSecurityList?.Count > 0)
                                {
                                    foreach (RestuMenuSecurity restuMenuSecurity in restuMenuSecurityList)
                                    {
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuSecurity, SyncFlag = (int)enEntityState.Delete, RECID1NVARCHAR255 = restuMenuSecurity.MenuName, RECID1INT = restuMenuSecurity.ProfileIdFK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                    }
                                }


                                // Insert-flagged rows are built from the view models, which rely
                                // on the ids and foreign keys written back during the insert pass
                                // above.
                                foreach (VMRestuMenuCategory vmRestuMenuCategory in _RestauMenuCategoryList)
                                {
                                    dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuCategory, SyncFlag = (int)enEntityState.Insert, RECID1INT = vmRestuMenuCategory.MenuCategoryIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });

                                    foreach( VMRestuMenu restuMenu in vmRestuMenuCategory.MenuItems )
                                    {
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenu, SyncFlag = (int)enEntityState.Insert, RECID1INT = restuMenu.MenuCategoryIdFK, RECID1CHAR36 = restuMenu.ItemIdFK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                    }

                                    // Subcategory tracking uses the subcategory id kept from the
                                    // view model and the category id set on it above.
                                    foreach (VMRestuMenuSubCategory restuMenuSubCategory in vmRestuMenuCategory.MenuSubCategories)
                                    {
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuSubCategory, SyncFlag = (int)enEntityState.Insert, RECID1INT = restuMenuSubCategory.MenuSubCategoryIdPK, RECID2INT = restuMenuSubCategory.MenuCategoryIdFK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });

                                        foreach (VMRestuMenuSubCategoryItems restuMenuSubCategoryItem in restuMenuSubCategory.MenuItems)
                                        {
                                            dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuSubCategoryItems, SyncFlag = (int)enEntityState.Insert, RECID1INT = restuMenuSubCategoryItem.MenuSubCategoryIdFK, RECID2INT = restuMenuSubCategoryItem.MenuCategoryIdFK, RECID1CHAR36 = restuMenuSubCategoryItem.ItemIdFK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                        }
                                        
                                    }


                                }

                                // Security tracking mirrors the inserted rows: menu name in
                                // RECID1NVARCHAR255 and profile id in RECID1INT.
                                if (_RestuMenuAuthUsersList?.Count > 0)
                                {
                                    foreach (int i in _RestuMenuAuthUsersList)
                                    {
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Insert, SyncEntityId = (int)enSyncEntity.RestaurantMenuSecurity, SyncFlag = (int)enEntityState.Insert, RECID1NVARCHAR255 = _MenuName, RECID1INT = i, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                    }
                                }
                            }
                        }
                    }
                }

                // All queued deletes, inserts and tracking rows go to the database in a single
                // call, and its result becomes the method's return value.
                retValue = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown, so callers only see TransactionFailed.
                CLoggingHelper.INSTANCE.Write(exp);
                retValue = enReturnCode.TransactionFailed;
            }

            return retValue;
        }

        /// <summary>
        /// Loads orders through m_RequestContext with the given filters. _AllOrderTypes and
        /// _FetchRecordCount are passed straight to the database layer; the default of -1 is
        /// forwarded unchanged.
        /// </summary>
        public enReturnCode GetRestuOrdersList(ref List<VMRestuOrder> _RestuOrdersList, List<CDFilter> _FilterList, bool _AllOrderTypes = false, int _FetchRecordCount = -1)
        {
            enReturnCode retValue = enReturnCode.Success;

            // The output is replaced before the query, so on failure the caller gets an empty list
            // rather than its old contents.
            _RestuOrdersList = new List<VMRestuOrder>();

            List<RestuOrders> dbRestuOrderList = null;
            retValue = m_DbContext.GetRestuOrdersList(m_RequestContext, _FilterList, ref dbRestuOrderList, _AllOrderTypes, _FetchRecordCount );
            if (retValue == enReturnCode.Success && dbRestuOrderList != null)
            {
                foreach (RestuOrders vmRestuOrder in dbRestuOrderList)
                {
                    _RestuOrdersList.Add(new VMRestuOrder().InjectFrom(vmRestuOrder));
                }
            }

            return retValue;
        }

        /// <summary>
        /// Same mapping pattern as GetRestuOrdersList, but selected by department and called
        /// without a request context.
        /// </summary>
        public enReturnCode GetKDSOrdersList(int _DepartmentId, ref List<VMRestuOrder> _RestuOrdersList)
        {
            enReturnCode retValue = enReturnCode.Success;

            _RestuOrdersList = new List<VMRestuOrder>();

            List<RestuOrders> dbRestuOrderList = null;
            retValue = m_DbContext.GetKDSOrdersList(_DepartmentId, ref dbRestuOrderList);
            if (retValue == enReturnCode.Success && dbRestuOrderList != null)
            {
                foreach (RestuOrders vmRestuOrder in dbRestuOrderList)
                {
                    _RestuOrdersList.Add(new VMRestuOrder().InjectFrom(vmRestuOrder));
                }
            }

            return retValue;
        }

        /// <summary>
        /// _RestuOrder is overwritten only on success. On any other return code the caller's
        /// reference is left as it was.
        /// </summary>
        public enReturnCode GetKDSOrder(int _DepartmentId, string _RestuOrderId, ref VMRestuOrder _RestuOrder)
        {
            enReturnCode retVal = enReturnCode.Success;

            RestuOrders dbRestuOrder = null;
            retVal = m_DbContext.GetKDSOrder(_DepartmentId, _RestuOrderId, ref dbRestuOrder);
            if (retVal == enReturnCode.Success)
            {
                _RestuOrder = new VMRestuOrder().InjectFrom(dbRestuOrder);
            }

            return retVal;
        }

        /// <summary>
        /// Returns rows as a DataTable for the given offices, paged by _PageNumber and
        /// _RecordsPerPage. totalPages is filled in by the database layer.
        /// </summary>
        public enReturnCode GetRestuOrdersList(List<int> _OfficesList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages, ref DataTable _RestuSaleOrdersList)
        {
            // An empty office list stops here with ArgumentMissing before any query runs.
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.ArgumentMissing;
            }

            // A fresh request context is built from the office list and the current language
            // instead of m_RequestContext, so the query is scoped to those offices.
            return m_DbContext.GetRestuOrdersList(new DbContext.CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _FilterList, _PageNumber, _RecordsPerPage,includeImages, ref totalPages, ref _RestuSaleOrdersList);
        }

        /// <summary>
        /// Paged list of orders for the given offices, mapped to VMRestuOrder view models.
        /// </summary>
        public enReturnCode GetBranchRestuOrdersList(List<int> _OfficesList, ref List<VMRestuOrder> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;
            // The output list is reset before the office check, so even an ArgumentMissing result
            // leaves the caller with an empty list.
            _VMSO = new List<VMRestuOrder>();

            if (_OfficesList.Count < 1)
            {
                return retVal = enReturnCode.ArgumentMissing;
            }

            List<RestuOrders> saleOrders = null;

            retVal = m_DbContext.GetBranchRestuOrdersList(new DbContext.CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref saleOrders, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (retVal == enReturnCode.Success && saleOrders != null)
            {
                foreach (RestuOrders saleOrder in saleOrders)
                {
                    _VMSO.Add(new VMRestuOrder().InjectFrom(saleOrder));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Loads one order with its sold items, looked up by order id or invoice number.
        /// </summary>
        public enReturnCode GetBranchRestuOrder(ref VMRestuOrder _RestuOrder, string _OrderId = null, string _InvoiceNumber = null)
        {
            enReturnCode retValue = enReturnCode.Success;

            // At least one key must be non-blank.
            if (string.IsNullOrWhiteSpace(_OrderId) && string.IsNullOrWhiteSpace(_InvoiceNumber))
            {
                return retValue = enReturnCode.InvalidArguments;
            }

            RestuOrders saleOrder = new RestuOrders();

            // When both keys are supplied, the order id wins and the invoice number is ignored.
            if (!string.IsNullOrWhiteSpace(_OrderId))
            {
                retValue = m_DbContext.GetBranchRestuOrder(m_RequestContext, ref saleOrder, _OrderId, null);
            }
            else if (!string.IsNullOrWhiteSpace(_InvoiceNumber))
            {
                retValue = m_DbContext.GetBranchRestuOrder(m_RequestContext, ref saleOrder, null, _InvoiceNumber);
            }

            // The order header is mapped first, then its item rows are fetched using the loaded
            // order's RestuOrderIdPK.
            if (retValue == enReturnCode.Success && saleOrder != null)
            {
                _RestuOrder = new VMRestuOrder().InjectFrom(saleOrder);
                List<RestuOrderItems> saleOrderItems = new List<RestuOrderItems>();
                retValue = m_DbContext.GetBranchRestuOrderItems(m_RequestContext, saleOrder.RestuOrderIdPK, false, ref saleOrderItems);
                if (retValue == enReturnCode.Success && saleOrderItems != null)
                {
                    foreach (RestuOrderItems saleOrderItem in saleOrderItems)
                    {
                        // Items are matched by a case-insensitive comparison over the cache
                        // values, which needs a linear scan instead of a key lookup. Sellable
                        // items are searched first, then sellable products.
                        VMItem vmItem = CAppCache.INSTANCE.SellableItemsById.Values.FirstOrDefault(itm => string.Compare(itm.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        if (vmItem == null)
                        {
                            vmItem = CAppCache.INSTANCE.SellableProductsById.Values.FirstOrDefault(prod => string.Compare(prod.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        }

                        if (vmItem == null)
                        {
                            // A database read is the last fallback; its return code is not
                            // checked. If it also finds nothing, the sold item is added with a
                            // null Item.
                            Items dbItem = null;
                            m_DbContext.GetItem(m_RequestContext, saleOrderItem.ItemIdFK, null, ref dbItem, false);
                            if (dbItem != null)
                            {
                                vmItem = new VMItem().InjectFrom(dbItem);
                            }
                        }

                        // Each sold row keeps its own stored values from the order item, and Item
                        // only adds the item details resolved above.
                        VMRestuOrderItemSold vmRestauOrderItemSold = new VMRestuOrderItemSold().InjectFrom(saleOrderItem);
                        vmRestauOrderItemSold.Item = vmItem;

                        _RestuOrder.SoldItems.Add(vmRestauOrderItemSold);
                    }
                }
            }
            // If the item query fails, that code is returned even though _RestuOrder already holds
            // the mapped header.
            return retValue;
        }

        /// <summary>
        /// Same flow as GetBranchRestuOrdersList, applied to returned orders: an empty office list
        /// gives ArgumentMissing, and each RestuOrdersReturned is copied into a
        /// VMRestuOrdersReturned.
        /// </summary>
        public enReturnCode GetBranchRestuOrdersReturnedList(List<int> _OfficesList, ref List<VMRestuOrdersReturned> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;
            // The output is reset before validation, so callers get an empty list on every failure
            // path.
            _VMSO = new List<VMRestuOrdersReturned>();

            if (_OfficesList.Count < 1)
            {
                return retVal = enReturnCode.ArgumentMissing;
            }

            List<RestuOrdersReturned> saleOrders = null;

            retVal = m_DbContext.GetBranchRestuOrdersReturnedList(new DbContext.CRequestContext { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref saleOrders, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (retVal == enReturnCode.Success && saleOrders != null)
            {
                foreach (RestuOrdersReturned saleOrder in saleOrders)
                {
                    _VMSO.Add(new VMRestuOrdersReturned().InjectFrom(saleOrder));
                }
            }
            return retVal;
        }

       
        #endregion
    }
}
