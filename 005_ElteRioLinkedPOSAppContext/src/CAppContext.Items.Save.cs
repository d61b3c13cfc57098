/*
 * Validates an item view model and then adds or edits the inventory item it describes, returning
 * an enReturnCode instead of throwing. Every database change is queued in one DbEntityList: the
 * item row, an audit entry, the default image, supplier and alternate-code rows, and, for an
 * Enterprise server, per-office sync tracking rows. The list is written by a single
 * SaveUpdateTransaction call only if every earlier step left the result at Success. The items and
 * products cache is refreshed only after that write succeeds. Any exception is logged and turned
 * into SaveUpdateFailed.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region Inventory

        /// <summary>
        /// Adds the item when vmItem.Action is Add and edits it when it is Edit; any other action
        /// queues nothing, so an empty list is passed to SaveUpdateTransaction. The method writes
        /// generated ids, audit fields, ItemType and SequenceNumber back into vmItem, so the
        /// caller's object is changed even when the save later fails.
        /// </summary>
        public enReturnCode SaveUpdateItem(VMItem vmItem)
        {
            // The result is reused at every step, and the check before saving depends on it. Any
            // non-Success code assigned later, including one from GetMaxId, stops the transaction
            // from running.
            enReturnCode result = enReturnCode.Success;
            try
            {
                // The item name must be 1 to 255 characters long. The first validator that fails
                // returns its code at once, and nothing is queued.
                if ((result = CValidator.ValidateString(vmItem.ItemName, 1, 255)) != enReturnCode.Success)
                    return result;

                // The status key may be any non-negative int.
                if ((result = CValidator.ValidateInt(vmItem.StatusIdFK, 0, int.MaxValue)) != enReturnCode.Success)
                    return result;

                // Price and the three quantity fields share one range from zero up to a bound
                // whose integer part equals int.MaxValue, with six decimal places allowed.
                if ((result = CValidator.ValidateDecimal(vmItem.SellingPricePerUnit, decimal.Zero, 2147483647.999999M)) != enReturnCode.Success)
                    return result;

                if ((result = CValidator.ValidateDecimal(vmItem.DefaultSellingQuantity, decimal.Zero, 2147483647.999999M)) != enReturnCode.Success)
                    return result;

                if ((result = CValidator.ValidateDecimal(vmItem.MinimumSellingQuantity, decimal.Zero, 2147483647.999999M)) != enReturnCode.Success)
                    return result;

                if ((result = CValidator.ValidateDecimal(vmItem.MaximumSellingQuantity, decimal.Zero, 2147483647.999999M)) != enReturnCode.Success)
                    return result;

                // One timestamp is taken here so that the created and modified dates, image dates,
                // sync CREATEDON and TICKCOUNT all match within a single save.
                DateTime currentDateTime = CUtility.GetCurrentDateTime();

                // The lookup target is reused by each duplicate check in the Add branch. Every
                // check returns as soon as a match is found, so the next check starts after a null
                // result.
                Items items = null;
                DbEntityList dbEntityList = new DbEntityList();

                // A blank or all-zero GUID string is treated as having no id, and a new GUID is
                // assigned. This happens before the branch on Action, so it applies to Edit as
                // well.
                if (string.IsNullOrWhiteSpace(vmItem.ItemIdPK) || (string.Compare(vmItem.ItemIdPK, Guid.Empty.ToString()) == 0))
                {
                    vmItem.ItemIdPK = Guid.NewGuid().ToString();
                }


                if (vmItem.Action == enAction.Add)
                {
                    // When duplicate names are disallowed, any existing row with the same name
                    // blocks the add.
                    if (!CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref items, new { ItemName = vmItem.ItemName })) != enReturnCode.Success)
                            return result;

                        if (items != null)
                            return result = enReturnCode.ItemNameDuplicateError;
                    }

                    // The three code fields are checked only when they are filled in. A clash on
                    // any of them returns the same TextCodeDuplicateError, so the caller cannot
                    // tell which code collided.
                    if (!string.IsNullOrWhiteSpace(vmItem.ItemCode))
                    {
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref items, new { ItemCode = vmItem.ItemCode })) != enReturnCode.Success)
                            return result;

                        if (items != null)
                            return result = enReturnCode.TextCodeDuplicateError;
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternalItemCode))
                    {
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref items, new { InternalItemCode = vmItem.InternalItemCode })) != enReturnCode.Success)
                            return result;

                        if (items != null)
                            return result = enReturnCode.TextCodeDuplicateError;
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternationalItemCode))
                    {
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref items, new { InternationalItemCode = vmItem.InternationalItemCode })) != enReturnCode.Success)
                            return result;

                        if (items != null)
                            return result = enReturnCode.TextCodeDuplicateError;
                    }

                    // On add, ItemTextId is set to the primary key, so the two start out equal.
                    vmItem.ItemTextId = vmItem.ItemIdPK;
                    vmItem.ItemType = (int)enItemType.Item;

                    vmItem.CreatedDate = currentDateTime;
                    vmItem.CreatedBy = CurrentUser.UserId;
                    vmItem.ModifiedDate = currentDateTime;
                    vmItem.ModifiedBy = CurrentUser.UserId;
                    vmItem.OfficeIdFK = CurrentUser.CurrentOffice;

                    // The next sequence number is the current maximum plus one. For example, if
                    // the maximum is 41, the new item gets 42. If the call leaves the value at 0,
                    // the item gets 1. The call's return code is stored in result, and a failure
                    // there stops the final save.
                    int nextSeqNumber = 0;
                    result = m_DbContext.GetMaxId("Items", "SequenceNumber", ref nextSeqNumber);

                    vmItem.SequenceNumber = nextSeqNumber + 1;

                    // Properties are copied from the view model onto a new Items entity, which is
                    // queued as an insert together with its audit row.
                    var newItem = CValueIjector.InjectFrom<Items>(new Items(), vmItem);
                    dbEntityList.Insert(newItem);

                    dbEntityList.Insert(new AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CurrentUser.CurrentSaleDesk,
                        ActionByUser = CurrentUser.LoginId,
                        AuditEntity = enAuditEntity.BACKOFFICE.ToString(),
                        Actions = enAuditActions.ITEM_ADDED.ToString(),
                        Description = string.Format("Item Name {0} Added. Selling Price {1}, Purchase Price {2}", newItem.ItemName, newItem.SellingPricePerUnit, newItem.PurchasePricePerUnit)
                    });

                    // The image is kept in a variable outside the if block so the sync step below
                    // can reference its generated id.
                    ItemImages defaultItemImage = null;
                    if (vmItem.DefaultImage != null)
                    {
                        defaultItemImage = new ItemImages()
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
                        dbEntityList.Insert(defaultItemImage);
                    }

                    // Each supplier view model is copied onto a new ItemSuppliers row, and its
                    // item key is forced to the new item's id.
                    if (vmItem.ItemSuppliers?.Count > 0)
                    {
                        ItemSuppliers itemSupplier = null;
                        foreach (var supplier in vmItem.ItemSuppliers)
                        {
                            itemSupplier = CValueIjector.InjectFrom<ItemSuppliers>(new ItemSuppliers(), supplier);
                            itemSupplier.ItemIdFK = vmItem.ItemIdPK;
                            dbEntityList.Insert(itemSupplier);
                        }
                    }

                    // Only the code text is taken from each entry. Every row is stored with the
                    // AltCode type and the new item's key.
                    if (vmItem.ItemCodes?.Count > 0)
                    {
                        foreach (var itemCode in vmItem.ItemCodes)
                        {
                            dbEntityList.Insert(new ItemCodes()
                            {
                                ItemIdFK = vmItem.ItemIdPK,
                                ItemCode = itemCode.ItemCode,
                                ItemCodeType = (int)enItemCodeType.AltCode
                            });
                        }
                    }

                    // Sync tracking rows are added only on an Enterprise server. Each office with
                    // a non-negative id gets one Created row for the item and, when an image was
                    // queued, one for the image. With three such offices, that is three or six
                    // extra inserts.
                    if ((CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise) && (CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server))
                    {
                        List<VMOrgOffices> orgOffices = new List<VMOrgOffices>();
                        GetOfficesList(ref orgOffices, null);
                        if (orgOffices?.Count > 0)
                        {
                            foreach (var office in orgOffices)
                            {
                                if (office.OfficeIdPK >= 0)
                                {
                                    dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Added, SyncEntityId = (int)enSyncEntity.Items, SyncFlag = (int)enSyncFlag.Created, RECID1CHAR36 = newItem.ItemIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                    if (vmItem.DefaultImage != null && (defaultItemImage != null))
                                    {
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Added, SyncEntityId = (int)enSyncEntity.ItemImages, SyncFlag = (int)enSyncFlag.Created, RECID1CHAR36 = defaultItemImage.ItemImageIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                    }
                                }
                            }
                        }
                    }
                }
                else if (vmItem.Action == enAction.Edit)
                {
                    // ItemTextId is brought back in line with the primary key when the two differ,
                    // ignoring case.
                    if (string.Compare(vmItem.ItemIdPK, vmItem.ItemTextId, true) != 0)
                    {
                        vmItem.ItemTextId = vmItem.ItemIdPK;
                    }

                    // The edit requires an existing row with this key. A failed lookup returns its
                    // code, and a missing row returns ItemNotExistsError.
                    if ((result = m_DbContext.GetFirstOrDefault<Items>(ref items, new { ItemIdPK = vmItem.ItemIdPK })) != enReturnCode.Success)
                        return result;

                    if (items == null)
                        return result = enReturnCode.ItemNotExistsError;

                    if (!CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        // A separate variable holds each match so that items still refers to the
                        // row being edited. A match counts as a duplicate only when it belongs to
                        // a different item, so keeping the item's own name or code passes.
                        Items tItems = null;
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref tItems, new { ItemName = vmItem.ItemName })) != enReturnCode.Success)
                            return result;

                        if ((tItems != null) && tItems.ItemIdPK != items.ItemIdPK)
                            return result = enReturnCode.ItemNameDuplicateError;
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.ItemCode))
                    {
                        Items tItems = null;
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref tItems, new { ItemCode = vmItem.ItemCode })) != enReturnCode.Success)
                            return result;

                        if ((tItems != null) && tItems.ItemIdPK != items.ItemIdPK)
                            return result = enReturnCode.TextCodeDuplicateError;
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternalItemCode))
                    {
                        Items tItems = null;
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref tItems, new { InternalItemCode = vmItem.InternalItemCode })) != enReturnCode.Success)
                            return result;

                        if ((tItems != null) && tItems.ItemIdPK != items.ItemIdPK)
                            return result = enReturnCode.TextCodeDuplicateError;
                    }

                    if (!string.IsNullOrWhiteSpace(vmItem.InternationalItemCode))
                    {
                        Items tItems = null;
                        if ((result = m_DbContext.GetFirstOrDefault<Items>(ref tItems, new { InternationalItemCode = vmItem.InternationalItemCode })) != enReturnCode.Success)
                            return result;

                        if ((tItems != null) && tItems.ItemIdPK != items.ItemIdPK)
                            return result = enReturnCode.TextCodeDuplicateError;
                    }

                    // CreatedDate and CreatedBy are not set here. Their values in the updated row
                    // come from whatever vmItem already holds.
                    vmItem.ItemType = (int)enItemType.Item;
                    vmItem.ModifiedDate = currentDateTime;
                    vmItem.ModifiedBy = CurrentUser.UserId;
                    vmItem.OfficeIdFK = CurrentUser.CurrentOffice;

                    // A fresh Items entity built from the view model replaces the stored row,
                    // rather than the loaded items instance being modified.
                    var item = CValueIjector.InjectFrom<Items>(new Items(), vmItem);
                    dbEntityList.Update(item);

                    dbEntityList.Insert(new AuditHistory()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CurrentUser.CurrentSaleDesk,
                        ActionByUser = CurrentUser.LoginId,
                        AuditEntity = enAuditEntity.BACKOFFICE.ToString(),
                        Actions = enAuditActions.ITEM_MODIFIED.ToString(),
                        Description = string.Format("Item Name {0} Added. Selling Price {1}, Purchase Price {2}", item.ItemName, item.SellingPricePerUnit, item.PurchasePricePerUnit)
                    });

                    // The existing image for the item is looked up. If one is found, its image
                    // data, name and dates are overwritten and it is queued as an update.
                    // Otherwise a new image row is inserted. When DefaultImage is null, the stored
                    // image is left as it is.
                    ItemImages defaultItemImage = null;
                    if (vmItem.DefaultImage != null)
                    {
                        m_DbContext.GetItemImage(m_RequestContext, vmItem.ItemIdPK, ref defaultItemImage);
                        if (defaultItemImage != null)
                        {
                            defaultItemImage.ItemImage = vmItem.DefaultImage;
                            defaultItemImage.ImageName = "150x114";
                            defaultItemImage.CreatedDate = currentDateTime;
                            defaultItemImage.CreatedBy = CurrentUser.UserId;
                            defaultItemImage.ModifiedDate = currentDateTime;
                            defaultItemImage.ModifiedBy = CurrentUser.UserId;
                            dbEntityList.Update(defaultItemImage);
                        }
                        else
                        {
                            defaultItemImage = new ItemImages()
                            {
                                ItemImageIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = vmItem.ItemIdPK,
                                ItemImage = vmItem.DefaultImage,
                                ImageName = "150x114",
                                CreatedDate = currentDateTime,
                                CreatedBy = CurrentUser.UserId,
                                ModifiedDate = currentDateTime,
                                ModifiedBy = CurrentUser.UserId
                            };
                            dbEntityList.Insert(defaultItemImage );
                        }
                    }

                    // Suppliers are replaced as a whole: every stored supplier row for the item is
                    // queued for deletion, and the supplied list is then inserted. An empty or
                    // null vmItem.ItemSuppliers therefore removes all suppliers.
                    List<ItemSuppliers> _itemSuppliers = null;
                    m_DbContext.GetItemSuppliers(vmItem.ItemIdPK, null, ref _itemSuppliers);
                    if (_itemSuppliers?.Count > 0)
                    {
                        foreach (var itemSupplier in _itemSuppliers)
                        {
                            dbEntityList.Delete(itemSupplier);
                        }
                    }

                    if (vmItem.ItemSuppliers?.Count > 0)
                    {
                        ItemSuppliers itemSupplier = null;
                        foreach (var supplier in vmItem.ItemSuppliers)
                        {
                            itemSupplier = CValueIjector.InjectFrom<ItemSuppliers>(new ItemSuppliers(), supplier);
                            itemSupplier.ItemIdFK = vmItem.ItemIdPK;
                            dbEntityList.Insert(itemSupplier);
                        }
                    }

                    {
                        // Alternate codes follow the same replace-all pattern as suppliers. All
                        // stored codes for the item are deleted and rebuilt from vmItem.ItemCodes
                        // as AltCode rows.
                        List<ItemCodes> _itemCodes = null;
                        m_DbContext.GetList<ItemCodes>(ref _itemCodes, new { ItemIdFK = vmItem.ItemIdPK });
                        if (_itemCodes?.Count > 0)
                        {
                            foreach (var itemCode in _itemCodes)
                            {
                                dbEntityList.Delete(itemCode);
                            }
                        }

                        if (vmItem.ItemCodes?.Count > 0)
                        {
                            foreach (var itemCode in vmItem.ItemCodes)
                            {
                                dbEntityList.Insert(new ItemCodes()
                                {
                                    ItemIdFK = vmItem.ItemIdPK,
                                    ItemCode = itemCode.ItemCode,
                                    ItemCodeType = (int)enItemCodeType.AltCode
                                });
                            }
                        }

                        // Per-office sync rows are queued here with the Modified flag for the
                        // item. For the image, the flag is taken from the image entity's own
                        // EntityState value.
                        if ((CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise) && (CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server))
                        {
                            List<VMOrgOffices> orgOffices = new List<VMOrgOffices>();
                            GetOfficesList(ref orgOffices, null);
                            if (orgOffices?.Count > 0)
                            {
                                foreach (var office in orgOffices)
                                {
                                    if (office.OfficeIdPK >= 0)
                                    {
                                        dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Added, SyncEntityId = (int)enSyncEntity.Items, SyncFlag = (int)enSyncFlag.Modified, RECID1CHAR36 = vmItem.ItemIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                        if (vmItem.DefaultImage != null && (defaultItemImage != null))
                                        {
                                            dbEntityList.Insert(new SyncTracking() { EntityState = (int)enEntityState.Added, SyncEntityId = (int)enSyncEntity.ItemImages, SyncFlag = defaultItemImage.EntityState, RECID1CHAR36 = defaultItemImage.ItemImageIdPK, OfficeIdFK = office.OfficeIdPK, CREATEDON = currentDateTime, TICKCOUNT = currentDateTime.Ticks });
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                // The check skips the write when a result code such as a GetMaxId failure was set
                // without an early return.
                if (result == enReturnCode.Success)
                {
                    // All queued inserts, updates and deletes are applied in one call, so a
                    // failure leaves none of them committed by this method.
                    result = m_DbContext.SaveUpdateTransaction(dbEntityList);

                    if (result== enReturnCode.Success)
                    {
                        // The cache is reloaded for the current language only after a successful
                        // save, so readers never see items that were not stored.
                        CAppCache.INSTANCE.RefreshItemsAndProductsCache(CurrentLanguage.LanguageISO2);
                    }
                }

            }
            catch (Exception exp)
            {
                // Exceptions from validation, lookups, mapping or saving all end here. The
                // exception is logged, and SaveUpdateFailed replaces whatever code had been
                // reached.
                CLoggingHelper.INSTANCE.Write(exp);
                result = enReturnCode.SaveUpdateFailed;
            }
            return result;
        }
        #endregion
    }
}
