/*
 * Item-related operations of the application context: they read item lists, images, stock batches
 * and stock audits through m_DbContext and map the returned entities to view models with
 * CValueIjector. The two non-stock list methods add an ItemType filter when the caller supplied
 * none. SaveUpdateItemNonStock validates a VMItem, checks names and codes for uniqueness, and on
 * the Professional edition in Server_64 mode adds SyncTracking rows for each office. It collects
 * every change in one DbEntityList, sends it in one SaveUpdateTransaction call, and refreshes the
 * item cache after a successful save. Each method reports its outcome as an enReturnCode;
 * HasItemsAboutToExpire returns a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Security.Cryptography;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ShopifySharp;






namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Fetches one page of stock items for the given offices and maps each Items entity to a
        /// new VMItem. The list is recreated on every call, so callers get an empty list rather
        /// than stale data when the query fails. totalPages is filled by the db context.
        /// </summary>
        public enReturnCode GetBranchItemsStockList(
            List<int> _OfficesList,
            ref List<VMItem> _VMSku,
            List<CDFilter> _FilterList,
            int _PageNumber,
            int _RecordsPerPage,
            bool includeImages,
            ref int totalPages)
        {
            enReturnCode returnCode = 0;
            _VMSku = new List<VMItem>();

            List<Items> items = null;

            // The request context is built per call from the office list and the current language
            // instead of reusing m_RequestContext, and the item type passed is enItemType.ITEM.
            returnCode = this.m_DbContext.GetBranchItemsStockList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enItemType.ITEM, ref items, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            // Mapping happens only when the query returned OK and a non-null list; otherwise the
            // result stays empty and the db context's code is passed back unchanged.
            if (items != null && returnCode == enReturnCode.OK)
            {
                foreach (var sku in items)
                {
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), sku));
                }
            }

            return returnCode;
        }
        /// <summary>
        /// Returns the non-stock item list as a DataTable, unpaged. An empty office list is
        /// rejected with InvalidOfficeIdFK before any query runs. A null _OfficesList is not
        /// handled and would throw here.
        /// </summary>
        public enReturnCode GetItemsNonStockList(
           List<int> _OfficesList,
           ref DataTable _DataTableItems,
           List<CDFilter> _FilterList,
           bool includeImages)
        {
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.InvalidOfficeIdFK;
            }

            // A null filter list is replaced so that the ItemType filter can always be appended. A
            // list the caller passed in is changed in place, so the added filter stays in the
            // caller's list after the call.
            if (_FilterList == null) { _FilterList = new List<CDFilter>(); }
            // The field name is compared case-insensitively, so a caller's own "itemtype" filter
            // counts as present and is left as it is. Otherwise an EqualTo number filter on
            // ITEM_NON_STOCK is added.
            if (!_FilterList.Exists(f => string.Compare(f.FieldName, "ItemType", true) == 0))
            {
                CDFilter filter = new CDFilter()
                {
                    FieldName = "ItemType",
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                filter.Values.Add(((int)enItemType.ITEM_NON_STOCK).ToString());
                filter.Values.Add(((int)enItemType.ITEM_NON_STOCK).ToString());
                _FilterList.Add(filter);
            }

            // Besides the per-call context passed below, the shared m_RequestContext also takes
            // the current language here.
            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2;
            return m_DbContext.GetItemsList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enItemType.ITEM, ref _DataTableItems, _FilterList, includeImages);
        }
        /// <summary>
        /// Paged version of the non-stock list. It follows the same office check and ItemType
        /// filter rules as the DataTable overload, then maps each Items entity to a VMItem like
        /// GetBranchItemsStockList.
        /// </summary>
        public enReturnCode GetItemsNonStockList(
            List<int> _OfficesList,
            ref List<VMItem> _VMSku,
            List<CDFilter> _FilterList,
            int _PageNumber,
            int _RecordsPerPage,
            bool includeImages,
            ref int totalPages)
        {
            enReturnCode returnCode = 0;
            // The output list is created before the office check, so even the InvalidOfficeIdFK
            // early return hands back an empty list and never null.
            _VMSku = new List<VMItem>();

            if (_OfficesList.Count < 1)
            {
                return returnCode = enReturnCode.InvalidOfficeIdFK;
            }

            if (_FilterList == null) { _FilterList = new List<CDFilter>(); }
            if (!_FilterList.Exists(f => string.Compare(f.FieldName, "ItemType", true) == 0))
            {
                CDFilter filter = new CDFilter()
                {
                    FieldName = "ItemType",
                    ContentType = enContentType.Number,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                filter.Values.Add(((int)enItemType.ITEM_NON_STOCK).ToString());
                filter.Values.Add(((int)enItemType.ITEM_NON_STOCK).ToString());
                _FilterList.Add(filter);
            }

            List<Items> items = null;

            m_RequestContext.LanguageISO2 = CurrentLanguage.LanguageISO2;
            // totalPages is passed as a named argument and is filled by the db context together
            // with the page of items.
            returnCode = this.m_DbContext.GetItemsList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enItemType.ITEM, ref items, _FilterList, _PageNumber, _RecordsPerPage, includeImages, totalPages: ref totalPages);
            if (items != null && returnCode == enReturnCode.OK)
            {
                foreach (var sku in items)
                {
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), sku));
                }
            }

            return returnCode;
        }
        /// <summary>
        /// Adds or edits a non-stock item, chosen by vmItem.Action. Any other Action value skips
        /// both branches, yet the empty entity list still goes to SaveUpdateTransaction. The first
        /// failing check returns its own code. Exceptions are logged and turned into
        /// ExceptionEncountered.
        /// </summary>
        public enReturnCode SaveUpdateItemNonStock(VMItem vmItem)
        {
            enReturnCode returnCode = enReturnCode.OK;


            try
            {

                // Name length must be from 1 to 255. The numeric checks below require non-negative
                // values. The decimal ceiling is int.MaxValue with six fractional digits.
                if ((returnCode = CValidator.ValidateString(vmItem.ItemName, 1, 255)) != enReturnCode.OK) { return returnCode; }
                // UnitOfMeasureIdFK is read through .Value, so a null unit throws. The catch below
                // then returns ExceptionEncountered instead of a validation code.
                if ((returnCode = CValidator.ValidateInt(vmItem.UnitOfMeasureIdFK.Value, 0, int.MaxValue)) != enReturnCode.OK) { return returnCode; }
                if ((returnCode = CValidator.ValidateInt(vmItem.StatusIdFK, 0, int.MaxValue)) != enReturnCode.OK) { return returnCode; }
                if ((returnCode = CValidator.ValidateDecimal(vmItem.SellingPricePerUnit, decimal.Zero, 2147483647.999999m)) != enReturnCode.OK) { return returnCode; }
                if ((returnCode = CValidator.ValidateDecimal(vmItem.DefaultSellingQuantity, decimal.Zero, 2147483647.999999m)) != enReturnCode.OK) { return returnCode; }
                if ((returnCode = CValidator.ValidateDecimal(vmItem.MinimumSellingQuantity, decimal.Zero, 2147483647.999999m)) != enReturnCode.OK) { return returnCode; }
                if ((returnCode = CValidator.ValidateDecimal(vmItem.MaximumSellingQuantity, decimal.Zero, 2147483647.999999m)) != enReturnCode.OK) { return returnCode; }



                Items Item = null;
                {
                    DateTime currentDateTime = CDT.GetCurrentDateTime();
                    // A blank id or the all-zero GUID string (compared case-insensitively) is
                    // replaced by a fresh GUID. Both the Add branch and the image rows depend on
                    // ItemIdPK being set by this point.
                    if (string.IsNullOrWhiteSpace(vmItem.ItemIdPK) || string.Compare(vmItem.ItemIdPK, Guid.Empty.ToString(), true) == 0)
                    {
                        vmItem.ItemIdPK = Guid.NewGuid().ToString();
                    }

                    DbEntityList dbEntityList = new DbEntityList();


                    // Add path. Each uniqueness check reuses the Item variable; every lookup must
                    // return OK and find nothing before the next one runs. Name clashes return
                    // ItemNameExists, and all three code clashes return ItemCodeExists.
                    if (vmItem.Action == enAction.Add)
                    {
                        // The name check runs only when the runtime settings forbid duplicate item
                        // names.
                        if (!CRuntimeSettings.AllowDuplicateItemNames)
                        {
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref Item, new ExpressionWhere<string>(vmItem.ItemName))) != enReturnCode.OK) { return returnCode; }
                            if (Item != null) { return returnCode = enReturnCode.ItemNameExists; }
                        }

                        if (!string.IsNullOrWhiteSpace(vmItem.ItemCode))
                        {
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref Item, new ItemByCode<string>(vmItem.ItemCode))) != enReturnCode.OK) { return returnCode; }
                            if (Item != null) { return returnCode = enReturnCode.ItemCodeExists; }
                        }

                        if (!string.IsNullOrWhiteSpace(vmItem.InternalItemCode))
                        {
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref Item, new ItemByInternalCode<string>(vmItem.InternalItemCode))) != enReturnCode.OK) { return returnCode; }
                            if (Item != null) { return returnCode = enReturnCode.ItemCodeExists; }
                        }
                        if (!string.IsNullOrWhiteSpace(vmItem.InternationalItemCode))
                        {
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref Item, new ItemByInternationalCode<string>(vmItem.InternationalItemCode))) != enReturnCode.OK) { return returnCode; }
                            if (Item != null) { return returnCode = enReturnCode.ItemCodeExists; }
                        }

                        // For new items, ItemTextId mirrors the primary key, the type is forced to
                        // ITEM_NON_STOCK, both audit stamps use the same timestamp, and the item
                        // belongs to the current user's office.
                        vmItem.ItemTextId = vmItem.ItemIdPK;
                        vmItem.ItemType = (int)enItemType.ITEM_NON_STOCK;
                        vmItem.CreatedDate = currentDateTime;
                        vmItem.CreatedBy = this.CurrentUser.UserId;
                        vmItem.ModifiedDate = currentDateTime;
                        vmItem.ModifiedBy = this.CurrentUser.UserId;

                        vmItem.OfficeIdFK = CurrentUser.CurrentOffice;
                        int MaxSeqNumber = 0;
                        // The sequence number is the current maximum plus one, so with a maximum
                        // of 41 the new item gets 42. GetMaxId's return code is kept in
                        // returnCode, and a failure here prevents the save at the end.
                        returnCode = m_DbContext.GetMaxId("Items", "SequenceNumber", ref MaxSeqNumber);
                        vmItem.SequenceNumber = MaxSeqNumber + 1;

                        Item = CValueIjector.InjectFrom<Items>(new Items(), vmItem);
                        dbEntityList.Insert(Item);
                        ItemImages itemImage = null;
                        // A default image becomes a separate ItemImages row linked by ItemIdFK.
                        // itemImage stays null when there is no image, and the sync loop uses that
                        // to skip the image row.
                        if (vmItem.DefaultImage != null)
                        {
                            itemImage = new ItemImages
                            {
                                ItemImageIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = vmItem.ItemIdPK,
                                ItemImage = vmItem.DefaultImage,
                                ImageName = "150x114",
                                CreatedBy = CurrentUser.UserId,
                                ModifiedBy = CurrentUser.UserId,
                                CreatedDate = currentDateTime,
                                ModifiedDate = currentDateTime
                            };
                            dbEntityList.Insert(itemImage);
                        }

                        // Sync tracking rows are written only in the Professional edition running
                        // in Server_64 mode.
                        if (CLicenseInfo.INSTANCE.Edition == enEdition.Professional && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server_64)
                        {
                            List<VMOrgOffices> offices = new List<VMOrgOffices>();

                            GetOfficesList(ref offices, null);
                            // Each office with a non-negative id gets one Insert tracking row for
                            // the item and, when an image was added, one for the image. With three
                            // such offices and an image, six tracking rows are queued. All rows
                            // share the same timestamp and tick count.
                            if (offices!=null&&offices?.Count > 0)
                            {
                                foreach (VMOrgOffices office in offices)
                                {
                                    if (office.OfficeIdPK >= 0)
                                    {
                                        SyncTracking SyncTracking = new SyncTracking()
                                        {
                                            EntityState = (int)enEntityState.NotModified,
                                            SyncEntityId = (int)enSyncEntity.Items,
                                            SyncFlag = (int)enSyncFlag.Insert,
                                            RECID1CHAR36 = vmItem.ItemIdPK,
                                            OfficeIdFK = office.OfficeIdPK,
                                            CREATEDON = currentDateTime,
                                            TICKCOUNT = currentDateTime.Ticks
                                        };
                                        dbEntityList.Insert(SyncTracking);
                                        if (vmItem.DefaultImage != null && itemImage != null)
                                        {
                                            SyncTracking = new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.NotModified,
                                                SyncEntityId = (int)enSyncEntity.ItemsImage,
                                                SyncFlag = (int)enSyncFlag.Insert,
                                                RECID1CHAR36 = itemImage.ItemImageIdPK,
                                                OfficeIdFK = office.OfficeIdPK,
                                                CREATEDON = currentDateTime,
                                                TICKCOUNT = currentDateTime.Ticks
                                            };
                                            dbEntityList.Insert(SyncTracking);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (vmItem.Action == enAction.Edit)
                    {
                        // The case-insensitive comparison realigns ItemTextId with the primary key
                        // whenever the two differ.
                        if (string.Compare(vmItem.ItemIdPK, vmItem.ItemTextId, true) != 0) { vmItem.ItemTextId = vmItem.ItemIdPK; }



                        returnCode = this.m_DbContext.GetFirstOrDefault(ref Item, new ItemById<string>(vmItem.ItemIdPK));
                        if (Item == null) { return returnCode = enReturnCode.ItemNotFound; }

                        // On edit, a match on name or code is a conflict only when it belongs to a
                        // different item. Re-saving an item with its own unchanged name and codes
                        // therefore passes.
                        if (!CRuntimeSettings.AllowDuplicateItemNames)
                        {
                            Items NameCheckFilterItem = null;
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref NameCheckFilterItem, new ExpressionWhere<string>(vmItem.ItemName))) != enReturnCode.OK) { return returnCode; }
                            if (NameCheckFilterItem != null && NameCheckFilterItem.ItemIdPK != Item.ItemIdPK) { return returnCode = enReturnCode.ItemNameExists; }
                        }

                        if (!string.IsNullOrWhiteSpace(vmItem.ItemCode))
                        {
                            Items CodeCheckFilterItem = null;
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref CodeCheckFilterItem, new ItemByCode<string>(vmItem.ItemCode))) != enReturnCode.OK) { return returnCode; }
                            if (CodeCheckFilterItem != null && CodeCheckFilterItem.ItemIdPK != Item.ItemIdPK) { return returnCode = enReturnCode.ItemCodeExists; }
                        }

                        if (!string.IsNullOrWhiteSpace(vmItem.InternalItemCode))
                        {
                            Items CodeCheckFilterItem = null;
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref CodeCheckFilterItem, new ItemByInternalCode<string>(vmItem.InternalItemCode))) != enReturnCode.OK) { return returnCode; }
                            if (CodeCheckFilterItem != null && CodeCheckFilterItem.ItemIdPK != Item.ItemIdPK) { return returnCode = enReturnCode.ItemCodeExists; }
                        }
                        if (!string.IsNullOrWhiteSpace(vmItem.InternationalItemCode))
                        {
                            Items CodeCheckFilterItem = null;
                            if ((returnCode = m_DbContext.GetFirstOrDefault(ref CodeCheckFilterItem, new ItemByInternationalCode<string>(vmItem.InternationalItemCode))) != enReturnCode.OK) { return returnCode; }
                            if (CodeCheckFilterItem != null && CodeCheckFilterItem.ItemIdPK != Item.ItemIdPK) { return returnCode = enReturnCode.ItemCodeExists; }
                        }

                        // The item is rebuilt from the view model rather than changed in place, so
                        // every mapped column takes the VMItem's value. CreatedDate and CreatedBy
                        // are not restamped here.
                        vmItem.ItemType = (int)enItemType.ITEM_NON_STOCK;
                        vmItem.ModifiedDate = currentDateTime;
                        vmItem.ModifiedBy = this.CurrentUser.UserId;

                        vmItem.OfficeIdFK = CurrentUser.CurrentOffice;
                        Item = CValueIjector.InjectFrom<Items>(new Items(), vmItem);
                        dbEntityList.Update(Item);

                        ItemImages itemImage = null;
                        // An existing image row for the item is overwritten with the new image and
                        // re-stamped, including its Created fields. It is queued with the item's
                        // Action. If no image row exists, a new one is inserted as in the Add
                        // path.
                        if (vmItem.DefaultImage != null)
                        {

                            m_DbContext.GetItemImage(m_RequestContext, vmItem.ItemIdPK, ref itemImage);
                            if (itemImage != null)
                            {
                                itemImage.ItemImage = vmItem.DefaultImage;
                                itemImage.ImageName = "150x114";
                                itemImage.CreatedBy = CurrentUser.UserId;
                                itemImage.ModifiedBy = CurrentUser.UserId;
                                itemImage.CreatedDate = currentDateTime;
                                itemImage.ModifiedDate = currentDateTime;
                                dbEntityList.Add(itemImage, vmItem.Action);
                            }
                            else
                            {
                                itemImage = new ItemImages
                                {
                                    ItemImageIdPK = Guid.NewGuid().ToString(),
                                    ItemIdFK = vmItem.ItemIdPK,
                                    ItemImage = vmItem.DefaultImage,
                                    ImageName = "150x114",
                                    CreatedBy = CurrentUser.UserId,
                                    ModifiedBy = CurrentUser.UserId,
                                    CreatedDate = currentDateTime,
                                    ModifiedDate = currentDateTime
                                };
                                dbEntityList.Insert(itemImage);
                            }
                        }

                        // Same office loop as in Add, but the item rows carry the Update flag.
                        if (CLicenseInfo.INSTANCE.Edition == enEdition.Professional && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server_64)
                        {
                            List<VMOrgOffices> offices = new List<VMOrgOffices>();

                            GetOfficesList(ref offices, null);
                            if (offices!=null&&offices?.Count > 0)
                            {
                                foreach (VMOrgOffices office in offices)
                                {
                                    if (office.OfficeIdPK >= 0)
                                    {
                                        SyncTracking SyncTracking = new SyncTracking()
                                        {
                                            EntityState = (int)enEntityState.NotModified,
                                            SyncEntityId = (int)enSyncEntity.Items,
                                            SyncFlag = (int)enSyncFlag.Update,
                                            RECID1CHAR36 = vmItem.ItemIdPK,
                                            OfficeIdFK = office.OfficeIdPK,
                                            CREATEDON = currentDateTime,
                                            TICKCOUNT = currentDateTime.Ticks
                                        };
                                        dbEntityList.Insert(SyncTracking);

                                        if (vmItem.DefaultImage != null && itemImage != null)
                                        {
                                            SyncTracking = new SyncTracking()
                                            {
                                                EntityState = (int)enEntityState.NotModified,
                                                SyncEntityId = (int)enSyncEntity.ItemsImage,
                                                SyncFlag = (int)(enSyncFlag)itemImage.EntityState,
                                                RECID1CHAR36 = itemImage.ItemImageIdPK,
                                                OfficeIdFK = office.OfficeIdPK,
                                                CREATEDON = currentDateTime,
                                                TICKCOUNT = currentDateTime.Ticks
                                            };
                                            dbEntityList.Insert(SyncTracking);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The save runs only if returnCode is still OK. An earlier non-OK code that
                    // did not return, such as a failed GetMaxId, skips the save and is returned as
                    // is.
                    if (returnCode == enReturnCode.OK)
                    {
                        // Item, image and sync tracking entries go to the database in one
                        // SaveUpdateTransaction call.
                        returnCode = m_DbContext.SaveUpdateTransaction(dbEntityList);
                        if (returnCode == enReturnCode.OK)
                        {
                            // The shared cache for the current language is refreshed only after a
                            // successful save, so a failed save leaves the cached items as they
                            // were.
                            CAppCache.INSTANCE.RefreshItemsAndProductsCache(CurrentLanguage.LanguageISO2);
                        }
                    }

                }

            }

            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                returnCode = enReturnCode.ExceptionEncountered;
            }

            return returnCode;
        }
        /// <summary>
        /// Loads the image record for an item. VMSkuImgs is assigned only on OK with a non-null
        /// entity; otherwise the caller's value is left untouched.
        /// </summary>
        public enReturnCode GetImage(string _ItemId, ref VMItemImages VMSkuImgs)
        {
            ItemImages itemImages = new ItemImages();
            enReturnCode returnCode = m_DbContext.GetImage(m_RequestContext, _ItemId, ref itemImages);
            if (returnCode == enReturnCode.OK && itemImages != null)
            {
                VMSkuImgs = CValueIjector.InjectFrom<VMItemImages>(new VMItemImages(), itemImages);
            }
            return returnCode;
        }

        /// <summary>
        /// Thin pass-through to the db context. _ItemStatus defaults to 1.
        /// </summary>
        public enReturnCode GetItemsAndProductsImages(ref DataTable dataTable, int _ItemStatus = 1)
        {
            return this.m_DbContext.GetItemsAndProductsImages(ref dataTable, _ItemStatus);
        }
        /// <summary>
        /// Pass-through that fills a DataTable for one office.
        /// </summary>
        public enReturnCode ItemsUnderStock(int _OfficeId, ref DataTable _DataTable)
        {
            return m_DbContext.ItemsUnderStock(_OfficeId, ref _DataTable);
        }
        /// <summary>
        /// Pass-through that fills a DataTable with the office's items expiring before _Date.
        /// </summary>
        public enReturnCode ItemsExpiringBeforeDate(int _OfficeId, DateTime _Date, ref DataTable _DataTable)
        {
            return m_DbContext.ItemsExpiringBeforeDate(_OfficeId, _Date, ref _DataTable);
        }
        /// <summary>
        /// Returns true as soon as any row's expiry date falls within its own check window. A
        /// failed query, a null table or no rows all give false.
        /// </summary>
        public bool HasItemsAboutToExpire(int _OfficeId)
        {
            bool returnValue = false;
            DataTable dataTable = null;
            if (this.m_DbContext.ItemsExpiryValidationData(this.m_RequestContext, _OfficeId, null, ref dataTable) == enReturnCode.OK && dataTable != null && dataTable.Rows.Count > 0)
            {
                int intItemExpiryCheckDays = 0;
                DateTime dateItemExpiryDate = CDT.GetCurrentDateTime();
                string fieldItemExpiryCheckDays = "ExpiryCheckDays";
                string fieldItemExpiryDate = "ExpiryDate";
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Missing or unconvertible values fall back to 0 days and DateTime.MinValue,
                    // and the next check skips those rows.
                    intItemExpiryCheckDays = CTypeHelper.ToInt32(dataRow[fieldItemExpiryCheckDays], 0).Value;
                    dateItemExpiryDate = CTypeHelper.ToDateTime(dataRow[fieldItemExpiryDate], DateTime.MinValue).Value;

                    if (intItemExpiryCheckDays > 0 && dateItemExpiryDate > DateTime.MinValue)
                    {
                        // The window is measured from DateTime.Today, not from CDT's current time.
                        // With 7 check days, an expiry 5 days away gives true, while one 10 days
                        // away does not; an expiry exactly 7 days away also counts.
                        if (DateTime.Today.AddDays(intItemExpiryCheckDays) >= dateItemExpiryDate)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Lists the stock batches of one item and maps each ItemStock to a VMItemStock. The list
        /// is empty when the query fails.
        /// </summary>
        public enReturnCode GetItemStockBatchesList(string _ItemId, List<CDFilter> _FilterList, ref List<VMItemStock> _ItemsStockBatchesList)
        {
            enReturnCode returnCode = 0;
            _ItemsStockBatchesList = new List<VMItemStock>();

            List<ItemStock> items = null;

            returnCode = this.m_DbContext.GetItemStockBatchesList(_ItemId, _FilterList, ref items);
            if (returnCode == enReturnCode.OK && items != null)
            {
                foreach (var itemStock in items)
                {
                    _ItemsStockBatchesList.Add(CValueIjector.InjectFrom<VMItemStock>(new VMItemStock(), itemStock));
                }
            }

            return returnCode;
        }

        /// <summary>
        /// The inventory manager and the accounting manager each add their entries for the lost or
        /// broken quantity to the same entity list. The order of these two calls sets the order of
        /// entries in the list. Both sets then go to the database in one SaveUpdateTransaction
        /// call.
        /// </summary>
        public enReturnCode SaveLostBrokenInventory(VMItem _Item, VMItemStock _ItemStock, decimal _LostBrokenQuantity)
        {
            DbEntityList dbEntityList = new DbEntityList();

            CInventoryManager.CreateLostBrokenEntries(_ItemStock, _LostBrokenQuantity, dbEntityList);
            CAccountingManager.CreateLostBrokenEntries(_ItemStock, _LostBrokenQuantity, dbEntityList);

            return m_DbContext.SaveUpdateTransaction(dbEntityList);
        }
        /// <summary>
        /// Pages through the stock audit list using the shared m_RequestContext instead of building
        /// a new one. Each entry is mapped to a VMItemsStockAudit, and totalPages comes back from
        /// the db context.
        /// </summary>
        public enReturnCode GetItemsStockAuditList(ref List<VMItemsStockAudit> _ItemStockAuditList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode returnCode = 0;
            _ItemStockAuditList = new List<VMItemsStockAudit>();

            List<ItemsStockAudit> list = null;

            returnCode = m_DbContext.GetItemsStockAuditList(this.m_RequestContext, ref list, _FilterList, _PageNumber, _RecordsPerPage, totalPages: ref totalPages);
            if (returnCode == enReturnCode.OK && list != null)
            {
                foreach (var itemStockAudit in list)
                {
                    _ItemStockAuditList.Add(CValueIjector.InjectFrom<VMItemsStockAudit>(new VMItemsStockAudit(), itemStockAudit));
                }
            }

            return returnCode;
        }


    }


}
