/*
 * Saves deposit items, either adding or modifying them, and reads item stock for offices. The save
 * path first validates the view model and rejects duplicate names or codes. It then queues every
 * row change (the item, an audit record, the image, suppliers, codes and per-office sync records)
 * in one DbEntityList and commits them in a single transaction. After a successful commit it
 * refreshes the shared item cache. The other methods are thin wrappers over m_DbContext. They
 * check that at least one office was supplied, build a CRequestContext with those offices and the
 * current language, and copy the returned Items rows into VMItem view models.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;


namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region Instant Depositing Items
        /// <summary>
        /// Adds or modifies a deposit item according to vmItem.Action. It returns the first
        /// non-Success code from validation, lookups or the commit, or PosException if anything
        /// throws. Nothing reaches the database before SaveUpdateTransaction, so an early return
        /// leaves stored data untouched. vmItem itself is changed along the way (id, type, dates,
        /// user, office), and the caller sees those changes. An Action other than Add or Modify
        /// skips both branches and reaches the transaction with an empty entity list.
        /// </summary>
        public enReturnCode SaveUpdateDepositItem(VMItem vmItem)
        {

            enReturnCode RetVal = enReturnCode.Success;
            DateTime CurrentDate;
            Items i;
            DbEntityList EntityList;

            try
            {
                //Validate Core model
                if ((RetVal = CValidator.ValidateString(vmItem.ItemName, 1, 255)) != enReturnCode.Success) { return RetVal; }
                // Each validator's code is stored in RetVal and returned at once if it is not
                // Success, so later checks never run after the first failure.
                if ((RetVal = CValidator.ValidateInt(vmItem.StatusIdFK, 0, Int32.MaxValue)) != enReturnCode.Success) { return RetVal; }

                // The upper bound is Int32.MaxValue with six decimal places, so the quantities run
                // from zero to just under 2147483648.
                if ((RetVal = CValidator.ValidateDecimal(vmItem.DefaultSellingQuantity, decimal.Zero, 2147483647.999999m)) != enReturnCode.Success) { return RetVal; }
                if ((RetVal = CValidator.ValidateDecimal(vmItem.MinimumSellingQuantity, decimal.Zero, 2147483647.999999m)) != enReturnCode.Success) { return RetVal; }
                if ((RetVal = CValidator.ValidateDecimal(vmItem.MaximumSellingQuantity, decimal.Zero, 2147483647.999999m)) != enReturnCode.Success) { return RetVal; }

                // One timestamp is shared by the Created/Modified fields, the image rows and the
                // sync CREATEDON/TICKCOUNT values, so they all match. The audit ActionDate is read
                // separately through CDT.
                CurrentDate = CUtility.GetCurrentDateTime();
                i = null;
                EntityList = new DbEntityList();

                // A blank id, or the all-zero Guid string, counts as no id and gets a fresh Guid.
                // This runs before the Action branch, so a Modify without an id ends up with a new
                // Guid that the existence lookup cannot find, and it returns SKUNotExistsToModify.
                if (string.IsNullOrWhiteSpace(vmItem.ItemIdPK) || string.Compare(vmItem.ItemIdPK, Guid.Empty.ToString()) == 0)
                {
                    vmItem.ItemIdPK = Guid.NewGuid().ToString();
                }

                if (vmItem.Action == enAction.Add)
                {
                    // Any existing item with the same name rejects the add with SKUAlreadyExists,
                    // unless the runtime setting allows duplicate names. The variable i is reused
                    // for each lookup; only a non-null match matters.
                    if (!CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref i, a => a.ItemName == vmItem.ItemName)) != enReturnCode.Success) { return RetVal; }
                        if (i != null) { return RetVal = enReturnCode.SKUAlreadyExists; }
                    }

                    // Blank or whitespace codes skip their check, so any number of items can share
                    // an empty ItemCode, InternalItemCode or InternationalItemCode. A clash in any
                    // of the three returns the same DuplicateCode.
                    if (!string.IsNullOrWhiteSpace(vmItem.ItemCode))
                    {
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref i, a => a.ItemCode == vmItem.ItemCode)) != enReturnCode.Success) { return RetVal; }
                        if (i != null) { return RetVal = enReturnCode.DuplicateCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternalItemCode))
                    {
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref i, a => a.InternalItemCode == vmItem.InternalItemCode)) != enReturnCode.Success) { return RetVal; }
                        if (i != null) { return RetVal = enReturnCode.DuplicateCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternationalItemCode))
                    {
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref i, a => a.InternationalItemCode == vmItem.InternationalItemCode)) != enReturnCode.Success) { return RetVal; }
                        if (i != null) { return RetVal = enReturnCode.DuplicateCode; }
                    }


                    // On add, ItemTextId is set equal to the primary key, and the Modify branch
                    // enforces the same pairing.
                    vmItem.ItemTextId = vmItem.ItemIdPK;
                    vmItem.ItemType = (int)enItemType.DEPOSIT_ITEM;
                    vmItem.CreatedDate = CurrentDate;
                    vmItem.CreatedBy = CurrentUser.UserId;
                    vmItem.ModifiedDate = CurrentDate;
                    vmItem.ModifiedBy = CurrentUser.UserId;
                    vmItem.OfficeIdFK = this.CurrentUser.CurrentOffice;

                    int maxSequence = 0;

                    // The next sequence number is the current maximum plus one; for example, a
                    // maximum of 41 gives 42. The GetMaxId code is kept in RetVal, and if it is
                    // not Success the commit further down is skipped and that code is returned.
                    RetVal = this.m_DbContext.GetMaxId("Items", "SequenceNumber", ref maxSequence);
                    vmItem.SequenceNumber = maxSequence + 1;

                    // The Items entity is filled from the view model's matching properties. This
                    // entity is what gets inserted, and its name and prices feed the audit
                    // description.
                    var item = CValueIjector.InjectFrom<Items>(new Items(), vmItem) as Items;
                    EntityList.Insert(item);

                    EntityList.Insert(new AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CurrentUser.CurrentSaleDesk,
                        ActionByUser = CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "ITEM_ADDED",
                        Description = String.Format("Item Name {0} Added. Selling Price {1}, Purchase Price {2}", item.ItemName, item.SellingPricePerUnit, item.PurchasePricePerUnit),
                    });

                    // img is declared outside the if so that the sync block can tell whether an
                    // image row was queued.
                    ItemImages img = null;
                    if (vmItem.DefaultImage != null)
                    {
                        img = new ItemImages()
                        {
                            ItemImageIdPK = Guid.NewGuid().ToString(),
                            ItemIdFK = vmItem.ItemIdPK,
                            ItemImage = vmItem.DefaultImage,
                            ImageName = "150x114",
                            CreatedBy = CurrentUser.UserId,
                            ModifiedBy = CurrentUser.UserId,
                            CreatedDate = CurrentDate,
                            ModifiedDate = CurrentDate
                        };
                        EntityList.Insert(img);
                    }

                    // Each supplier view model is copied into an ItemSuppliers row and bound to
                    // this item's id, which replaces any ItemIdFK the view model carried.
                    if (vmItem.ItemSuppliers?.Count > 0)
                    {
                        ItemSuppliers itemSupplier = null;
                        foreach (var Supplier in vmItem.ItemSuppliers)
                        {
                            itemSupplier = CValueIjector.InjectFrom<ItemSuppliers>(new ItemSuppliers(), Supplier) as ItemSuppliers;
                            itemSupplier.ItemIdFK = vmItem.ItemIdPK;
                            EntityList.Insert(itemSupplier);
                        }
                    }

                    // Only the code text is taken from each entry; every stored code gets the
                    // OnScreen type.
                    if (vmItem.ItemCodes?.Count > 0)
                    {

                        foreach (var _code in vmItem.ItemCodes)
                        {
                            EntityList.Insert(new ItemCodes { ItemIdFK = vmItem.ItemIdPK, ItemCode = _code.ItemCode, ItemCodeType = (int)enItemCodeType.OnScreen });
                        }
                    }

                    // Only a Golden Edition install running as a server queues sync records. It
                    // queues one PENDING item row for each office with OfficeIdPK >= 0, plus one
                    // image row per office when an image was added. For example, offices 0, 1 and
                    // 2 with an image give six SyncTracking rows.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.GoldenEdition && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                    {
                        List<VMOrgOffices> officesList = new List<VMOrgOffices>();
                        // The return code of GetOfficesList is not checked; a null or empty list
                        // just means no sync rows are queued.
                        this.GetOfficesList(ref officesList, null);



                        if (officesList?.Count > 0)
                        {
                            // Sync Sku
                            // Sync Sku Images

                            foreach (var office in officesList)
                            {
                                if (office.OfficeIdPK >= 0)
                                {
                                    EntityList.Insert(new SyncTracking() { EntityState = (byte)enEntityState.Added, SyncEntityId = (int)enSyncEntity.ITEMS, SyncFlag = (byte)enSyncFlag.PENDING, RECID1CHAR36 = item.ItemIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = CurrentDate, TICKCOUNT = CurrentDate.Ticks });

                                    if (vmItem.DefaultImage != null && img != null)
                                    {
                                        EntityList.Insert(new SyncTracking()
                                        {
                                            EntityState = (byte)enEntityState.Added,
                                            SyncEntityId = (int)enSyncEntity.ITEM_IMAGES,
                                            SyncFlag = (byte)enSyncFlag.PENDING,
                                            RECID1CHAR36 = img.ItemImageIdPK,
                                            OfficeIdFK = office.OfficeIdPK,
                                            CREATEDON = CurrentDate,
                                            TICKCOUNT = CurrentDate.Ticks
                                        });
                                    }

                                }
                            }
                        }
                    }

                }
                else if (vmItem.Action == enAction.Modify)
                {
                    // The case-insensitive compare keeps ItemTextId equal to ItemIdPK on modify,
                    // the same pairing the add path sets up.
                    if (string.Compare(vmItem.ItemIdPK, vmItem.ItemTextId, true) != 0) { vmItem.ItemTextId = vmItem.ItemIdPK; }

                    // The item must already exist. i keeps the stored row so the duplicate checks
                    // below can exclude it.
                    if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref i, a => a.ItemIdPK == vmItem.ItemIdPK)) != enReturnCode.Success) { return RetVal; }
                    if (i == null) { return RetVal = enReturnCode.SKUNotExistsToModify; }

                    if (!CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        // Each duplicate check uses its own dup variable so that i stays the item
                        // being edited. A match on that same item is allowed, so saving an
                        // unchanged name or code passes.
                        Items dup = null;
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref dup, a => a.ItemName == vmItem.ItemName)) != enReturnCode.Success) { return RetVal; }
                        if (dup != null && dup.ItemIdPK != i.ItemIdPK) { return RetVal = enReturnCode.SKUAlreadyExists; }
                    }


                    if (!string.IsNullOrWhiteSpace(vmItem.ItemCode))
                    {
                        Items dup = null;
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref dup, a => a.ItemCode == vmItem.ItemCode)) != enReturnCode.Success) { return RetVal; }
                        if (dup != null && dup.ItemIdPK != i.ItemIdPK) { return RetVal = enReturnCode.DuplicateCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternalItemCode))
                    {
                        Items dup = null;
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref dup, a => a.InternalItemCode == vmItem.InternalItemCode)) != enReturnCode.Success) { return RetVal; }
                        if (dup != null && dup.ItemIdPK != i.ItemIdPK) { return RetVal = enReturnCode.DuplicateCode; }
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternationalItemCode))
                    {
                        Items dup = null;
                        if ((RetVal = m_DbContext.GetFirstOrDefault<Items>(ref dup, a => a.InternationalItemCode == vmItem.InternationalItemCode)) != enReturnCode.Success) { return RetVal; }
                        if (dup != null && dup.ItemIdPK != i.ItemIdPK) { return RetVal = enReturnCode.DuplicateCode; }
                    }

                    // The item type is forced back to DEPOSIT_ITEM on every modify. CreatedDate
                    // and CreatedBy are not set here, so whatever vmItem carries is copied into
                    // the update.
                    vmItem.ItemType = (int)enItemType.DEPOSIT_ITEM;
                    vmItem.ModifiedDate = CurrentDate;
                    vmItem.ModifiedBy = CurrentUser.UserId;
                    vmItem.OfficeIdFK = this.CurrentUser.CurrentOffice;

                    // The whole entity is rebuilt from vmItem and queued as an update, so every
                    // mapped column takes the view model's value, not just the changed fields.
                    var item = CValueIjector.InjectFrom<Items>(new Items(), vmItem) as Items;
                    EntityList.Update(item);

                    EntityList.Insert(new AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CurrentUser.CurrentSaleDesk,
                        ActionByUser = CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "ITEM_MODIFIED",
                        Description = String.Format("Item Name {0} Added. Selling Price {1}, Purchase Price {2}", item.ItemName, item.SellingPricePerUnit, item.PurchasePricePerUnit),
                    });

                    ItemImages img = null;
                    // An existing image row for the item is overwritten; otherwise a new one is
                    // inserted. When DefaultImage is null the stored image is left alone and img
                    // stays null, so no image sync row is queued.
                    if (vmItem.DefaultImage != null)
                    {
                        m_DbContext.GetItemImage(m_RequestContext, vmItem.ItemIdPK, ref img);
                        if (img != null)
                        {
                            img.ItemImage = vmItem.DefaultImage;
                            img.ImageName = "150x114";
                            img.CreatedDate = CurrentDate;
                            img.CreatedBy = CurrentUser.UserId;
                            img.ModifiedDate = CurrentDate;
                            img.ModifiedBy = CurrentUser.UserId;

                            EntityList.Update(img);
                        }
                        else
                        {
                            img = new ItemImages()
                            {
                                ItemImageIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = vmItem.ItemIdPK,
                                ItemImage = vmItem.DefaultImage,
                                ImageName = "150x114",
                                CreatedDate = CurrentDate,
                                CreatedBy = CurrentUser.UserId,
                                ModifiedDate = CurrentDate,
                                ModifiedBy = CurrentUser.UserId
                            };
                            EntityList.Insert(img);
                        }
                    }

                    // Suppliers are replaced as a whole: every stored row is queued for deletion
                    // before the submitted ones are inserted. A null or empty vmItem.ItemSuppliers
                    // therefore removes all of them.
                    List<ItemSuppliers> itemSuppliersList = null;
                    m_DbContext.GetItemSuppliers(vmItem.ItemIdPK, null, ref itemSuppliersList);

                    if (itemSuppliersList?.Count > 0)
                    {
                        foreach (var Supplier in itemSuppliersList)
                        {
                            EntityList.Delete(Supplier);
                        }
                    }

                    if (vmItem.ItemSuppliers?.Count > 0)
                    {
                        ItemSuppliers itemSupplier = null;
                        foreach (var Supplier in vmItem.ItemSuppliers)
                        {
                            itemSupplier = CValueIjector.InjectFrom<ItemSuppliers>(new ItemSuppliers(), Supplier) as ItemSuppliers;
                            itemSupplier.ItemIdFK = vmItem.ItemIdPK;
                            EntityList.Insert(itemSupplier);
                        }
                    }

                    // Item codes follow the same replace pattern. Every stored code for this item
                    // is deleted and the submitted codes are inserted with the OnScreen type.
                    List<ItemCodes> _codes = null;
                    m_DbContext.GetList(ref _codes, a => a.ItemIdFK == vmItem.ItemIdPK);
                    if (_codes?.Count > 0)
                    {
                        foreach (var _code in _codes)
                        {
                            EntityList.Delete(_code);
                        }
                    }

                    if (vmItem.ItemCodes?.Count > 0)
                    {

                        foreach (var _code in vmItem.ItemCodes)
                        {
                            EntityList.Insert(new ItemCodes { ItemIdFK = vmItem.ItemIdPK, ItemCode = _code.ItemCode, ItemCodeType = (int)enItemCodeType.OnScreen });
                        }
                    }

                    // This uses the same per-office rule as on add, but the item row is flagged
                    // MODIFIED instead of PENDING.
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.GoldenEdition && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                    {
                        List<VMOrgOffices> officesList = new List<VMOrgOffices>();
                        this.GetOfficesList(ref officesList, null);

                        if (officesList?.Count > 0)
                        {
                            foreach (var office in officesList)
                            {
                                if (office.OfficeIdPK >= 0)
                                {
                                    EntityList.Insert(new SyncTracking() { EntityState = (byte)enEntityState.Added, SyncEntityId = (int)enSyncEntity.ITEMS, SyncFlag = (byte)enSyncFlag.MODIFIED, RECID1CHAR36 = vmItem.ItemIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = CurrentDate, TICKCOUNT = CurrentDate.Ticks });

                                    if (vmItem.DefaultImage != null && img != null)
                                    {
                                        EntityList.Insert(new SyncTracking()
                                        {
                                            EntityState = (byte)enEntityState.Added,
                                            SyncEntityId = (int)enSyncEntity.ITEM_IMAGES,
                                            SyncFlag = (byte)img.EntityState,
                                            RECID1CHAR36 = img.ItemImageIdPK,
                                            OfficeIdFK = office.OfficeIdPK,
                                            CREATEDON = CurrentDate,
                                            TICKCOUNT = CurrentDate.Ticks
                                        });
                                    }

                                }
                            }
                        }
                    }

                }

                // Perform Transaction
                if (RetVal == enReturnCode.Success)
                {
                    // RetVal can only differ from Success here when GetMaxId failed on the add
                    // path, because every other failure has already returned. All queued inserts,
                    // updates and deletes are committed together.
                    RetVal = m_DbContext.SaveUpdateTransaction(EntityList);
                    //On Success Handle the Cache changes
                    if (RetVal == enReturnCode.Success)
                    {
                        // The cache is refreshed only after a successful commit, for the current
                        // language.
                        CAppCache.INSTANCE.RefreshItemsAndProductsCache(this.CurrentLanguage.LanguageISO2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into PosException; the queued changes are
                // discarded without being saved.
                CLoggingHelper.INSTANCE.Write(ex);
                return enReturnCode.PosException;

            }
            return RetVal;

        }
        #endregion

        #region Clean up Requests

        /// <summary>
        /// Stock recalculation is handed straight to the db context, with no checks at this level.
        /// </summary>
        public enReturnCode UpdateInStockQuantity()
        {
            return m_DbContext.UpdateInStockQuantity();
        }

        /// <summary>
        /// Outstanding layby quantities are recalculated by the db context alone, in the same way.
        /// </summary>
        public enReturnCode UpdateOutstandingLaybyQuantity()
        {
            return m_DbContext.UpdateOutstandingLaybyQuantity();
        }

        #endregion Clean up Requests

        #region Items        


        /// <summary>
        /// Reads one item's stock in one office. It builds an EqualTo filter on ItemIdPK and asks
        /// for the first page of up to 25 rows without images. _Item is set from the first row only
        /// when rows come back; otherwise it is left as passed, even though the return code can
        /// still be Success.
        /// </summary>
        public enReturnCode GetItemStock(int _OfficeId, string ItemId, ref VMItem _Item)
        {
            // skip sits in the position where the paged overload passes its page number, so 1 asks
            // for the first page.
            int skip = 1;
            int take = 25;
            bool includeImages = false;
            int totalPages = 1;

            List<CDFilter> filters = new List<CDFilter>();
            // The filter compares the ItemIdPK field as text for equality with the requested id.
            var filter = new CDFilter()
            {
                FieldName = "ItemIdPK",
                ContentType = enContentType.text,
                CLRDataType = typeof(string).ToString(),
                Operator = enStringOperator.EqualTo.ToString()
            };
            filter.Values.Add(ItemId);
            filter.Values.Add(ItemId);

            filters.Add(filter);


            List<Items> itemsList = null;
            // The request is limited to the single office and the current language. totalPages is
            // filled in by the call but not passed back to the caller.
            var retValue = this.m_DbContext.GetItemsStockList(new CRequestContext() { Offices = new List<int>() { _OfficeId }, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enProductType.Sku, ref itemsList, filters, skip, take, includeImages, ref totalPages);

            if (retValue == enReturnCode.Success && itemsList?.Count > 0)
            {
                _Item = CValueIjector.InjectFrom<VMItem>(new VMItem(), itemsList.FirstOrDefault()) as VMItem;
            }

            return retValue;


        }


        /// <summary>
        /// Unpaged stock list for the given offices. An empty office list returns OfficeExpected
        /// before any query runs. Results are appended to the caller's _VMSku, so the list must
        /// already exist and any entries it holds are kept.
        /// </summary>
        public enReturnCode GetItemsStockList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList)
        {
            enReturnCode retValue = enReturnCode.Success;

            if (_OfficesList.Count < 1) { return retValue = enReturnCode.OfficeExpected; }

            List<Items> _ItemsList = null;

            retValue = m_DbContext.GetItemsStockList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enProductType.Sku, ref _ItemsList, _FilterList);

            if (_ItemsList != null && retValue == enReturnCode.Success)
            {
                foreach (Items sku in _ItemsList)
                {
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), sku) as VMItem);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Returns the stock rows as a DataTable from GetItemsStockListEx, with no conversion into
        /// view models.
        /// </summary>
        public enReturnCode GetItemsStockList(List<int> _OfficesList, ref DataTable _ItemList, List<CDFilter> _FilterList, bool includeImages)
        {
            if (_OfficesList.Count < 1) { return enReturnCode.OfficeExpected; }
            var retValue = m_DbContext.GetItemsStockListEx(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enProductType.Sku, _FilterList, ref _ItemList);
            return retValue;
        }

        /// <summary>
        /// Paged stock list. _VMSku is replaced with a new list before the office check, so even an
        /// OfficeExpected return hands back an empty list instead of the caller's old contents. The
        /// page number, page size and image flag are passed through, and totalPages is filled by
        /// the db context.
        /// </summary>
        public enReturnCode GetItemsStockList(List<int> _OfficesList, ref List<VMItem> _VMSku, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retValue = enReturnCode.Success;

            _VMSku = new List<VMItem>();
            if (_OfficesList.Count < 1) { return retValue = enReturnCode.OfficeExpected; }

            List<Items> _ItemsList = null;

            retValue = m_DbContext.GetItemsStockList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enProductType.Sku, ref _ItemsList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            if (_ItemsList != null && retValue == enReturnCode.Success)
            {
                foreach (Items sku in _ItemsList)
                {
                    _VMSku.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), sku) as VMItem);
                }
            }

            return retValue;
        }
               

        /// <summary>
        /// Branch-level stock as a DataTable. It has the same one-office precondition and passes
        /// the filters unchanged to the db context.
        /// </summary>
        public enReturnCode GetBranchItemsStockList(List<int> _OfficesList, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            if (_OfficesList.Count < 1) { return enReturnCode.OfficeExpected; }
            var retValue = m_DbContext.GetBranchItemsStockList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, (int)enProductType.Sku, _FilterList, ref dataTable);
            return retValue;
        }

        #endregion Items


    }
}
