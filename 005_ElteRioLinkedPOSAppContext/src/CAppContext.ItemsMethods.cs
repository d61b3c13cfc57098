/*
 * Reads and writes items for the app context. SaveUpdateItemVariants checks a batch of VMItem add
 * and edit requests and collects item rows, name text rows, default images and per-office
 * SyncTracking rows in one DbEntityList. It hands that list to m_DbContext in a single save call
 * and then refreshes the items and products cache. The read methods wrap m_DbContext queries in a
 * CRequestContext built from the given offices and the current language, and copy between Items
 * and VMItem with CValueIjector. Every method reports its outcome as an enReturnCode.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        /// Works through the batch in list order and only collects changes in lstDbEntities;
        /// nothing is written until the loop ends. Any return inside the loop leaves before
        /// SaveUpdateTransaction, so one failing item discards the whole batch. Items whose Action
        /// is neither Add nor Edit are skipped. Each VMItem is changed in place, so the caller sees
        /// the assigned IDs, sequence numbers and audit fields afterwards.
        /// </summary>
        public enReturnCode SaveUpdateItemVariants(List<VMItem> vmItemList)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            try
            {
                // Read once, so the edit audit fields and every SyncTracking row of this call
                // share one timestamp and one TICKCOUNT value; the Add path's created and modified
                // dates call CUtility again.
                DateTime NowDateTime = CUtility.GetCurrentDateTime();
                // Holds inserts, updates and action-tagged entities for every item in the batch
                // until the single save at the end.
                DbEntityList lstDbEntities = new DbEntityList();

                foreach (var vmItem in vmItemList)
                {
                    if (vmItem.Action == enAction.Add)
                    {
                        // A blank ID, or one CTypeHelper.ToGuid cannot turn into a GUID (it then
                        // falls back to Guid.Empty), is replaced with a fresh GUID; a parseable ID
                        // supplied by the caller is kept as the key.
                        if (String.IsNullOrWhiteSpace(vmItem.ItemIdPK))
                        {
                            vmItem.ItemIdPK = Guid.NewGuid().ToString();
                        }
                        else if (CTypeHelper.ToGuid(vmItem.ItemIdPK, Guid.Empty) == Guid.Empty)
                            vmItem.ItemIdPK = Guid.NewGuid().ToString();

                        // ItemTextId always mirrors ItemIdPK; the edit path restores the same
                        // equality when the two differ.
                        vmItem.ItemTextId = vmItem.ItemIdPK;
                        // A new item starts with StatusIdFK 1 and is stamped with the current user
                        // and the current user's office.
                        vmItem.StatusIdFK = 1;
                        vmItem.CreatedDate = CUtility.GetCurrentDateTime();
                        vmItem.CreatedBy = CurrentUser.UserId;
                        vmItem.ModifiedDate = CUtility.GetCurrentDateTime();
                        vmItem.ModifiedBy = CurrentUser.UserId;
                        vmItem.OfficeIdFK = CurrentUser.CurrentOffice;

                        int maxSequenceNumber = 0;
                        // Sequence numbers continue from the highest value already in the Items
                        // table, e.g. a stored maximum of 41 gives this item 42. The status from
                        // GetMaxId is kept in enRetCode and only looked at after the loop, where a
                        // non-success value that is still the last one assigned skips the save.
                        enRetCode = m_DbContext.GetMaxId(Items.TABLE_NAME, nameof(Items.SequenceNumber), ref maxSequenceNumber);
                        vmItem.SequenceNumber = (maxSequenceNumber + 1);

                        // The Items row is copied from the view model only after all the fields
                        // above are set, so the name row and the item code check see the final key
                        // and office.
                        Items newItemRecord = CValueIjector.InjectFrom<Items>(new Items(), vmItem);
                        // Builds the localized name row in the current language, passing the same
                        // constant 14 that every query in this file passes.
                        LSTLanguageText newItemNameRecord = newItemRecord.GetLSTLanguageText(CurrentLanguage.LanguageISO2, 14);

                        // A name counts as a duplicate when language, source, office and the text
                        // itself all match. When duplicates are allowed, the new item still gets
                        // its own name row.
                        if (m_DbContext.Exists<LSTLanguageText>(newItemNameRecord, enLogicalOperators.And, "LangauageISO",
                                                                "EntrySourceId",
                                                                "OfficeIdFK", "LangText"))
                        {
                            // If the new item name already exists and duplicates are not allowed,
                            // stop processing now. Otherwise, allow proceeding.
                            if (!CRuntimeSettings.AllowDuplicateItemNames)
                            {
                                return enRetCode = enReturnCode.DuplicateItemNameError;
                            }

                            lstDbEntities.Add(newItemNameRecord, enAction.Add);
                        }
                        else
                        {
                            lstDbEntities.Add(newItemNameRecord, enAction.Add);
                        }

                        // The item code is checked only when it is not blank, so any number of
                        // items may share a blank code. A non-blank code must be unique among
                        // items that share both the code and the office column.
                        if (!String.IsNullOrWhiteSpace(newItemRecord.ItemCode))
                        {
                            if (m_DbContext.Exists<Items>(newItemRecord, enLogicalOperators.And, Items.FN_ItemCode, Items.COL_OfficeIdFK))
                            {
                                return enRetCode = enReturnCode.DuplicateItemCodeError;
                            }
                        }

                        // The item row goes into the list after its name row and before its image
                        // and sync rows, and it is written in that order by the later
                        // SaveUpdateTransaction call.
                        lstDbEntities.Insert(newItemRecord);
                        ItemImages newItemImageRecord = null;

                        // Only a non-null DefaultImage produces an image row; that row gets its
                        // own new key and points back to the item through ItemIdFK.
                        if (vmItem.DefaultImage != null)
                        {
                            newItemImageRecord = new ItemImages
                            {
                                ItemImageIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = newItemRecord.ItemIdPK,
                                ItemImage = vmItem.DefaultImage,
                                ImageName = "150x114",
                                CreatedBy = CurrentUser.UserId,
                                ModifiedBy = CurrentUser.UserId,
                                CreatedDate = CUtility.GetCurrentDateTime(),
                                ModifiedDate = CUtility.GetCurrentDateTime()
                            };

                            // vmItem.Action is Add on this path, so the image row is staged as a
                            // new record.
                            lstDbEntities.Add(newItemImageRecord, vmItem.Action);
                        }

                        // Sync rows are written only when the license reports the LinkedPOS
                        // edition running in server mode; in any other setup the item is saved
                        // without them.
                        if (CLicenseInfo.INSTANCE.Edition == enEdition.LinkedPOS &&
                            CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                        {
                            List<VMOrgOffices> orgOfficesList = new List<VMOrgOffices>();
                            // Only the filled list is used here. A null or empty result writes no
                            // sync rows.
                            GetOfficesList(ref orgOfficesList, null);

                            if (orgOfficesList?.Count > 0)
                            {
                                foreach (VMOrgOffices vmOffice in orgOfficesList)
                                {
                                    // Offices with a negative ID are skipped. For example, offices
                                    // 1, 2 and -1 with a default image give four SyncTracking
                                    // rows: one item row and one image row for each of offices 1
                                    // and 2.
                                    if (vmOffice.OfficeIdPK < 0)
                                        continue;

                                    lstDbEntities.Insert(new SyncTracking
                                    {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.APIEntityItem,
                                        SyncFlag = (int)enSyncFlag.Create,
                                        RECID1CHAR36 = newItemRecord.ItemIdPK,
                                        OfficeIdFK = vmOffice.OfficeIdPK,
                                        CREATEDON = NowDateTime,
                                        TICKCOUNT = NowDateTime.Ticks
                                    });

                                    // newItemImageRecord is set only when DefaultImage is
                                    // non-null, so both conditions hold together here.
                                    if (vmItem.DefaultImage != null && newItemImageRecord != null)
                                    {
                                        lstDbEntities.Insert(new SyncTracking
                                        {
                                            EntityState = (int)enEntityState.New,
                                            SyncEntityId = (int)enSyncEntity.APIEntityItemImage,
                                            SyncFlag = (int)enSyncFlag.Create,
                                            RECID1CHAR36 = newItemImageRecord.ItemImageIdPK,
                                            OfficeIdFK = vmOffice.OfficeIdPK,
                                            CREATEDON = NowDateTime,
                                            TICKCOUNT = NowDateTime.Ticks
                                        });
                                    }
                                }
                            }
                        }
                    }
                    else if (vmItem.Action == enAction.Edit)
                    {
                        // The comparison ignores letter case, so a text ID that differs from the
                        // item ID only in case is left as it is; any other difference resets it to
                        // the item ID.
                        if (String.Compare(vmItem.ItemIdPK, vmItem.ItemTextId, true) != 0)
                        {
                            vmItem.ItemTextId = vmItem.ItemIdPK;
                        }

                        // An edit always resets ItemType to 0, which is also the value the
                        // GetItemsList overloads filter on by default. It also moves the item to
                        // the current user's office.
                        vmItem.ItemType = 0;
                        vmItem.ModifiedDate = NowDateTime;
                        vmItem.ModifiedBy = CurrentUser.UserId;
                        vmItem.OfficeIdFK = CurrentUser.CurrentOffice;

                        Items itemRecord = null;
                        // The stored row is fetched only to prove the item exists; the update
                        // further down is built from the view model, not from itemRecord.
                        enRetCode = m_DbContext.GetItem(m_RequestContext, vmItem.ItemIdPK, null, ref itemRecord);

                        if (enRetCode != enReturnCode.Success)
                        {
                            return enRetCode;
                        }

                        // GetItem leaves the record null when no row is found.
                        if (itemRecord == null)
                        {
                            return enRetCode = enReturnCode.ItemNotFoundError;
                        }

                        // If the VM item has a non-blank item code,
                        // then check if an item with the same item code already exists.
                        // It is okay if the same item being edited is matched.
                        if (!String.IsNullOrWhiteSpace(vmItem.ItemCode))
                        {
                            List<Items> lstItem = null;
                            // The lookup uses vmItem.OfficeIdFK after it was set to the current
                            // office above, so the code is checked for uniqueness within that
                            // office.
                            enRetCode = m_DbContext.GetList<Items>(ref lstItem, new { vmItem.ItemCode, vmItem.OfficeIdFK });

                            if (enRetCode != enReturnCode.Success)
                            {
                                return enRetCode;
                            }

                            // If more than one items are found that have the same item code,
                            // then the requested item code is not unique and should not be used.
                            if (lstItem?.Count > 1)
                            {
                                return enRetCode = enReturnCode.DuplicateItemCodeError;
                            }

                            // If the single item that was found has an item ID that differs
                            // from the item being edited, then the requested item code is not unique.
                            if (lstItem?.Count > 0 && String.Compare(vmItem.ItemIdPK, lstItem[0].ItemIdPK, false) != 0)
                            {
                                return enRetCode = enReturnCode.DuplicateItemCodeError;
                            }
                        }

                        // The update row is a fresh copy built entirely from vmItem rather than
                        // from the stored itemRecord.
                        Items update_itemRecord = CValueIjector.InjectFrom<Items>(new Items(), vmItem);
                        lstDbEntities.Update(update_itemRecord);

                        LSTLanguageText lstLanguageText = update_itemRecord.GetLSTLanguageText(CurrentLanguage.LanguageISO2, 14);

                        // The name row is matched on language, text ID, source and office but not
                        // on the text itself. An existing name row for this item is therefore
                        // updated with the new name, and a missing one is inserted.
                        if (!m_DbContext.Exists<LSTLanguageText>(lstLanguageText, enLogicalOperators.And,
                                                                 "LangauageISO", "TextId", "EntrySourceId",
                                                                 "OfficeIdFK"))
                            lstDbEntities.Insert(lstLanguageText);
                        else
                            lstDbEntities.Update(lstLanguageText);

                        ItemImages itemImageRecord = null;

                        if (vmItem.DefaultImage != null)
                        {
                            // Only whether a record comes back decides between updating the stored
                            // image and inserting a new one; the returned status is not consulted.
                            m_DbContext.GetItemImage(m_RequestContext, vmItem.ItemIdPK, ref itemImageRecord);

                            if (itemImageRecord != null)
                            {
                                // The stored image row's created fields are overwritten along with
                                // its modified fields.
                                itemImageRecord.ItemImage = vmItem.DefaultImage;
                                itemImageRecord.ImageName = "150x114";
                                itemImageRecord.CreatedBy = CurrentUser.UserId;
                                itemImageRecord.ModifiedBy = CurrentUser.UserId;
                                itemImageRecord.CreatedDate = NowDateTime;
                                itemImageRecord.ModifiedDate = NowDateTime;

                                // Staged with vmItem.Action, which is Edit on this path.
                                lstDbEntities.Add(itemImageRecord, vmItem.Action);
                            }
                            else
                            {
                                itemImageRecord = new ItemImages
                                {
                                    ItemImageIdPK = Guid.NewGuid().ToString(),
                                    ItemIdFK = vmItem.ItemIdPK,
                                    ItemImage = vmItem.DefaultImage,
                                    ImageName = "150x114",
                                    CreatedBy = CurrentUser.UserId,
                                    ModifiedBy = CurrentUser.UserId,
                                    CreatedDate = NowDateTime,
                                    ModifiedDate = NowDateTime
                                };

                                // When the item has no stored image, a new image row is inserted
                                // under the edited item's ID.
                                lstDbEntities.Insert(itemImageRecord);
                            }
                        }

                        if (CLicenseInfo.INSTANCE.Edition == enEdition.LinkedPOS &&
                            CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                        {
                            List<VMOrgOffices> orgOfficesList = new List<VMOrgOffices>();
                            GetOfficesList(ref orgOfficesList, null);

                            if (orgOfficesList?.Count > 0)
                            {
                                foreach (VMOrgOffices vmOffice in orgOfficesList)
                                {
                                    if (vmOffice.OfficeIdPK < 0)
                                        continue;

                                    lstDbEntities.Insert(new SyncTracking
                                    {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.APIEntityItem,
                                        SyncFlag = (int)enSyncFlag.Update,
                                        RECID1CHAR36 = vmItem.ItemIdPK,
                                        OfficeIdFK = vmOffice.OfficeIdPK,
                                        CREATEDON = NowDateTime,
                                        TICKCOUNT = NowDateTime.Ticks
                                    });

                                    // The image gets a sync row for each office whether it was
                                    // updated or newly inserted. Its SyncFlag is copied from
                                    // itemImageRecord.EntityState, while the item's sync row
                                    // always uses the Update flag.
                                    if (vmItem.DefaultImage != null && itemImageRecord != null)
                                    {
                                        lstDbEntities.Insert(new SyncTracking
                                        {
                                            EntityState = (int)enEntityState.New,
                                            SyncEntityId = (int)enSyncEntity.APIEntityItemImage,
                                            SyncFlag = itemImageRecord.EntityState,
                                            RECID1CHAR36 = itemImageRecord.ItemImageIdPK,
                                            OfficeIdFK = vmOffice.OfficeIdPK,
                                            CREATEDON = NowDateTime,
                                            TICKCOUNT = NowDateTime.Ticks
                                        });
                                    }
                                }
                            }
                        }
                    }
                }

                // The save is skipped when the last status assigned during the loop was not
                // Success. An empty vmItemList reaches this point with Success, and its empty list
                // is passed to the save.
                if (enRetCode == enReturnCode.Success)
                {
                    // Every row staged for the whole batch goes to the database in this one call.
                    enRetCode = m_DbContext.SaveUpdateTransaction(lstDbEntities);

                    if (enRetCode == enReturnCode.Success)
                    {
                        // If the items were saved successfully, refresh the items and products cache.
                        CAppCache.INSTANCE.RefreshItemsAndProductsCache(CurrentLanguage.LanguageISO2);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception before the save leaves nothing written. An exception from the cache
                // refresh after a successful save also returns MiscellaneousError, even though the
                // data is already stored.
                CLoggingHelper.INSTANCE.Write(ex);
                enRetCode = enReturnCode.MiscellaneousError;
            }

            return enRetCode;
        }

        /// <summary>
        /// Reads the plain Items row by primary key. A blank ID or a missing row returns Success
        /// and leaves _Item as it was passed in, so callers must check _Item as well as the return
        /// code.
        /// </summary>
        public enReturnCode GetItemOnly(string ItemId, ref VMItem _Item)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            if (!String.IsNullOrWhiteSpace(ItemId))
            {
                Items items = null;
                enRetCode = m_DbContext.GetFirstOrDefault<Items>(ref items, new { ItemIdPK = ItemId });
                if ((enRetCode == enReturnCode.Success) && (items != null))
                {
                    _Item = CValueIjector.InjectFrom<VMItem>(new VMItem(), items);
                }
            }
            return enRetCode;
        }

        /// <summary>
        /// Goes through m_DbContext.GetItem, passing includeImage on. _VMSku is replaced only when
        /// the call succeeds and leaves a non-null record.
        /// </summary>
        public enReturnCode GetItem(string ItemId, ref VMItem _VMSku, bool includeImage = false)
        {
            Items items = new Items();
            enReturnCode enRetCode = m_DbContext.GetItem(m_RequestContext, ItemId, null, ref items, includeImage);
            if ((enRetCode == enReturnCode.Success) && (items != null))
            {
                _VMSku = CValueIjector.InjectFrom<VMItem>(new VMItem(), items);
            }
            return enRetCode;
        }

        /// <summary>
        /// Returns the first match for the filter list, reading page 1 with up to 1000 rows. The
        /// page count is thrown away, and when nothing matches _Item is left unchanged while the
        /// query's status is returned.
        /// </summary>
        public enReturnCode GetItem(ref VMItem _Item, List<CDFilter> _FilterList, bool includeImage = false)
        {
            List<Items> items = null;
            int totalPages = 1;
            enReturnCode enRetCode = m_DbContext.GetItemsList(m_RequestContext, 14, ref items, _FilterList, 1, 1000, includeImage, ref totalPages);
            if ((enRetCode == enReturnCode.Success) && (items?.Count > 0))
            {
                _Item = CValueIjector.InjectFrom<VMItem>(new VMItem(), items[0]);
            }
            return enRetCode;
        }

        /// <summary>
        /// Looks up a secondary code in the ItemCodes table and loads the item that the first match
        /// points to. With no match the result is Success and _Item is untouched.
        /// </summary>
        public enReturnCode GetItemByAdditionalItemCode(ref VMItem _Item, string _AdditionalItemCode, bool includeImage = false)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            List<ItemCodes> lstItemCodes = null;
            enRetCode = m_DbContext.GetList<ItemCodes>(ref lstItemCodes, new { ItemCode = _AdditionalItemCode });

            if ((enRetCode == enReturnCode.Success) && (lstItemCodes?.Count > 0))
            {
                enRetCode = this.GetItem(lstItemCodes[0].ItemIdFK, ref _Item, includeImage);
            }
            return enRetCode;
        }

        /// <summary>
        /// Returns item rows as a DataTable for the given offices. An empty office list returns
        /// PayloadIsMissingRequiredParametersError, and a null list throws NullReferenceException
        /// before any query runs.
        /// </summary>
        public enReturnCode GetItemsList(List<int> _OfficesList, ref DataTable _DataTableItems, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1)
                return enReturnCode.PayloadIsMissingRequiredParametersError;

            if (_FilterList == null)
            {
                _FilterList = new List<CDFilter>();
            }

            // Check if the filter list contains a filter by item type.
            // If not, add a filter that stipulates to get all records with item type = 0.
            if (!_FilterList.Exists(f => String.Compare(f.FieldName, Items.COL_ItemType, true) == 0))
            {
                CDFilter itemTypeFilter = new CDFilter();
                itemTypeFilter.FieldName = Items.COL_ItemType;
                itemTypeFilter.ContentType = enContentType.b;
                itemTypeFilter.CLRDataType = typeof(int).ToString();
                itemTypeFilter.Operator = "EqualTo";
                itemTypeFilter.Values.Add(0.ToString());
                itemTypeFilter.Values.Add(0.ToString());
                _FilterList.Add(itemTypeFilter);
            }

            // m_RequestContext.LanguageISO2 is changed as a side effect, even though the query
            // runs with a new CRequestContext that carries the offices and the language.
            this.m_RequestContext.LanguageISO2 = this.CurrentLanguage.LanguageISO2;
            return m_DbContext.GetItemsList(
                        new CRequestContext()
                        {
                            Offices = _OfficesList,
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        14,
                        ref _DataTableItems,
                        _FilterList,
                        includeImages
                    );
        }

        /// <summary>
        /// Paged variant. _VMSku is replaced with a new list before any check, so on error the
        /// caller gets an empty list, and on success one VMItem per returned row. totalPages is
        /// filled in by the query.
        /// </summary>
        public enReturnCode GetItemsList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            _VMSku = new List<VMItem>();

            if (_OfficesList.Count < 1)
                return enRetCode = enReturnCode.PayloadIsMissingRequiredParametersError;

            if (_FilterList == null)
            {
                _FilterList = new List<CDFilter>();
            }

            // Check if the filter list contains a filter by item type.
            // If not, add a filter that stipulates to get all records with item type = 0.
            if (!_FilterList.Exists(f => String.Compare(f.FieldName, Items.COL_ItemType, true) == 0))
            {
                CDFilter itemTypeFilter = new CDFilter();
                itemTypeFilter.FieldName = Items.COL_ItemType;
                itemTypeFilter.ContentType = enContentType.b;
                itemTypeFilter.CLRDataType = typeof(int).ToString();
                itemTypeFilter.Operator = "EqualTo";
                itemTypeFilter.Values.Add(0.ToString());
                itemTypeFilter.Values.Add(0.ToString());
                _FilterList.Add(itemTypeFilter);
            }

            List<Items> items = null;
            this.m_RequestContext.LanguageISO2 = this.CurrentLanguage.LanguageISO2;
            enRetCode = m_DbContext.GetItemsList(
                new CRequestContext() {
                    Offices = _OfficesList,
                    LanguageISO2 = CurrentLanguage.LanguageISO2 
                },
                14,
                ref items,
                _FilterList,
                _PageNumber,
                _RecordsPerPage,
                includeImages,
                ref totalPages
            );

            if ((items != null) && (enRetCode == enReturnCode.Success))
            {
                foreach (var item in items)
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), item));
            }

            return enRetCode;
        }

        /// <summary>
        /// The export is limited to the current user's office and gets no default ItemType filter;
        /// _FilterList is passed on as given, even when null. vmItemList must be non-null because
        /// results are appended to it.
        /// </summary>
        public enReturnCode GetItemsListForExport(ref List<VMItem> vmItemList, List<CDFilter> _FilterList)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            List<Items> itemsList = null;

            this.m_RequestContext.LanguageISO2 = this.CurrentLanguage.LanguageISO2;
            enRetCode = m_DbContext.GetItemsListForExport(
                        new CRequestContext()
                        {
                            Offices = new List<int>() { CurrentUser.CurrentOffice },
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        14,
                        ref itemsList,
                        _FilterList
                    );

            if (itemsList != null && enRetCode == enReturnCode.Success)
            {
                foreach (var item in itemsList)
                    vmItemList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), item));
            }
            return enRetCode;
        }


        /// <summary>
        /// Unlike GetItemsList, this appends to the caller's _VMSku without clearing it, so _VMSku
        /// must be non-null. It adds no ItemType filter and leaves m_RequestContext untouched.
        /// </summary>
        public enReturnCode GetActiveItemsList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            if (_OfficesList.Count < 1)
                return enRetCode = enReturnCode.PayloadIsMissingRequiredParametersError;

            List<Items> items = null;            
            enRetCode = m_DbContext.GetActiveItemsList(
                        new CRequestContext()
                        {
                            Offices =  _OfficesList,
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        14,
                        ref items,
                        _FilterList,
                        _PageNumber,
                        _RecordsPerPage,
                        includeImages,
                        ref totalPages
                    );

            if (enRetCode == enReturnCode.Success && items != null)
            {
                foreach (var item in items)
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), item));
            }

            return enRetCode;
        }

        /// <summary>
        /// DataTable form of the active items query, with the same empty-office check before the
        /// call.
        /// </summary>
        public enReturnCode GetActiveItemsList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1)
                return enReturnCode.PayloadIsMissingRequiredParametersError;
            return m_DbContext.GetActiveItemsList(
                        new CRequestContext()
                        {
                            Offices = _OfficesList,
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        14,
                        ref _DataTable,
                        _FilterList,
                        includeImages
                    );
        }

        /// <summary>
        /// Works like the active items DataTable query, with _SupplierAccountIdPK passed on
        /// unchecked as an extra condition.
        /// </summary>
        public enReturnCode GetSupplierActiveItemsList(List<int> _OfficesList, string _SupplierAccountIdPK, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1)
                return enReturnCode.PayloadIsMissingRequiredParametersError;
            return m_DbContext.GetSupplierActiveItemsList(
                        new CRequestContext()
                        {
                            Offices = _OfficesList,
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        _SupplierAccountIdPK,
                        14,
                        ref _DataTable,
                        _FilterList,
                        includeImages
                    );
        }

        /// <summary>
        /// Paged like GetActiveItemsList and appends to the caller's _VMSku, but calls the
        /// non-stock services query instead.
        /// </summary>
        public enReturnCode GetActiveItemsNonStockServicesList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            if (_OfficesList.Count < 1)
                return enRetCode = enReturnCode.PayloadIsMissingRequiredParametersError;

            List<Items> items = null;
            enRetCode = m_DbContext.GetActiveItemsNonStockServicesList(
                        new CRequestContext()
                        {
                            Offices = _OfficesList,
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        14,
                        ref items,
                        _FilterList,
                        _PageNumber,
                        _RecordsPerPage,
                        includeImages,
                        ref totalPages
                    );

            if (enRetCode == enReturnCode.Success && items != null)
            {
                foreach (var item in items)
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), item));
            }

            return enRetCode;
        }

        /// <summary>
        /// DataTable form of the active products query; an empty office list is rejected before the
        /// call.
        /// </summary>
        public enReturnCode GetActiveProductsList(List<int> _OfficesList, ref DataTable _DataTable, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1)
                return enReturnCode.PayloadIsMissingRequiredParametersError;

            return m_DbContext.GetActiveProductsList(
                        new CRequestContext()
                        {
                            Offices = _OfficesList,
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        14,
                        ref _DataTable,
                        _FilterList,
                        includeImages
                    );
        }

        /// <summary>
        /// Paged active products query. Rows are appended to the caller's _VMSku, which must be
        /// non-null, and totalPages is filled in by the query.
        /// </summary>
        public enReturnCode GetActiveProductsList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            if (_OfficesList.Count < 1)
                return enRetCode = enReturnCode.PayloadIsMissingRequiredParametersError;

            List<Items> items = null;
            enRetCode = m_DbContext.GetActiveProductsList(
                        new CRequestContext()
                        {
                            Offices = _OfficesList,
                            LanguageISO2 = CurrentLanguage.LanguageISO2
                        },
                        14,
                        ref items,
                        _FilterList,
                        _PageNumber,
                        _RecordsPerPage,
                        includeImages,
                        ref totalPages
                    );

            if (enRetCode == enReturnCode.Success && items != null)
            {
                foreach (var item in items)
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), item));
            }

            return enRetCode;
        }
    }
}
