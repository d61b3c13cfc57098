/*
 * Records stock movements for purchases, purchase returns and item imports by adding ItemStock
 * batch rows and LedgerStock movement rows to a DbEntityList supplied by the caller, not by
 * writing them directly. Purchases and imports each create one new batch and one debit ledger
 * line, linked through a shared generated id. Returns add credit ledger lines and lower the
 * available quantities of existing batches. Composed items are resolved through at most two levels
 * of base items: quantities are multiplied and per-unit costs divided by each level's
 * BaseItemQuantity. The current user, office and sales desk are read from CClientContext.Current,
 * and failures come back as enReturnCode values. Entries added to the list before an early return
 * are not removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using System.Diagnostics;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        #region "Properties"
        /// <summary>
        /// Static, so a single value is shared by every caller of this class.
        /// </summary>
        public static CRequestContext RequestContext { get; set; }
        #endregion
        #region "Methods"
        #region "Purchase Order"
        /// <summary>
        /// Adds one stock batch and one debit ledger line for a single purchased line, both
        /// expressed in base-item units when the item is composed. It also writes the resolved base
        /// item id and the converted quantity back into _PurchasedItem, so the caller sees those
        /// values after the call.
        /// </summary>
        public static enReturnCode CreatePurchaseEntries(VMPurchaseOrders _PurchaseOrder,VMPurchaseOrderItems _PurchasedItem, DbEntityList _DbEntities)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            string ItemStockIdPK = string.Empty;
            // The same id becomes the batch's primary key and the ledger line's ItemStockIdFK,
            // which is how a later return finds the batch from the ledger.
            ItemStockIdPK = System.Guid.NewGuid().ToString();
            using (CDbContext Dac = new CDbContext())
            {
                LedgerStock LedgerStockRecord = new DbContext.LedgerStock();
                VMItem RegItem = null;                
                // Either a failing lookup or a missing item stops the method before anything is
                // added to _DbEntities.
                enRetCode = GetItemById(_PurchasedItem.ItemIdFK, ref RegItem);
                if (enRetCode != enReturnCode.Success)
                    return enRetCode;
                if (RegItem == null)
                {
                    return enReturnCode.ItemNotFound;
                }
                // The batch starts in the purchased item's own units. Received and available stock
                // both begin at the purchased quantity, and both dates come from the order's
                // completion time.
                ItemStock ItemStockRecord = new ItemStock()
                {
                    ItemStockIdPK = ItemStockIdPK,
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    StockSourceTypeIdFK = (int)enLedgerStockSourceType.PRURCHASE,
                    StockSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
                    ItemIdFK = _PurchasedItem.ItemIdFK,
                    ItemCode = _PurchasedItem.ItemCode,
                    ItemName = _PurchasedItem.ItemName,
                    CostPerUnit = _PurchasedItem.PricePerUnit,
                    CostDiscountPerUnit = _PurchasedItem.PriceDiscountAmount,
                    CostTaxablePerUnit = _PurchasedItem.PriceTaxableAmount,
                    CostTaxPerUnit = _PurchasedItem.PriceTaxAmount,
                    CostNetPerUnit = _PurchasedItem.PriceNetPerUnit,
                    StockReceived = _PurchasedItem.PurchasedQuantity,
                    StockAvailable = _PurchasedItem.PurchasedQuantity,
                    StockInShop = _PurchasedItem.StockInShop,
                    StockInStoreroom = _PurchasedItem.StockInStoreroom,
                    ExpiryDate = _PurchasedItem.ExpiryDate,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedDate = _PurchaseOrder.CompletedOnDateTime,
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = _PurchaseOrder.CompletedOnDateTime,                    
                };
                // A composed item is stocked as its base item. Quantities grow and per-unit costs
                // shrink by BaseItemQuantity. Example: 5 boxes of 12 bought at 24 per box become
                // 60 base units at 2 per unit.
                if (RegItem.IsComposedItem)
                {
                    VMItem BaseRegItem = null;
                    enRetCode = GetItemById(RegItem.BaseItemIdFK, ref BaseRegItem);
                    if (enRetCode != enReturnCode.Success)
                        return enRetCode;
                    if (BaseRegItem == null)
                    {
                        return enReturnCode.ItemNotFound;
                    }
                    ItemStockRecord.ItemIdFK = BaseRegItem.ItemIdPK;
                    ItemStockRecord.ItemCode = BaseRegItem.ItemCode;
                    ItemStockRecord.ItemName = BaseRegItem.ItemName;
                    ItemStockRecord.CostPerUnit /= RegItem.BaseItemQuantity;
                    ItemStockRecord.CostDiscountPerUnit /= RegItem.BaseItemQuantity;
                    ItemStockRecord.CostTaxablePerUnit /= RegItem.BaseItemQuantity;
                    ItemStockRecord.CostTaxPerUnit /= RegItem.BaseItemQuantity;
                    ItemStockRecord.CostNetPerUnit /= RegItem.BaseItemQuantity;
                    ItemStockRecord.StockReceived *= RegItem.BaseItemQuantity;
                    ItemStockRecord.StockAvailable *= RegItem.BaseItemQuantity;
                    ItemStockRecord.StockInShop *= RegItem.BaseItemQuantity;
                    ItemStockRecord.StockInStoreroom *= RegItem.BaseItemQuantity;                    
                    // A second level is resolved the same way. Example: one case of 4 boxes of 12
                    // at 96 becomes 4 boxes at 24, then 48 units at 2. No deeper level is
                    // followed, even if this item is itself composed.
                    if (BaseRegItem.IsComposedItem)
                    {
                        VMItem OriginalBaseRegItem = null;
                        enRetCode = GetItemById(BaseRegItem.BaseItemIdFK, ref OriginalBaseRegItem);
                        if (enRetCode != enReturnCode.Success)
                            return enRetCode;
                        if (OriginalBaseRegItem == null)
                        {
                            return enReturnCode.ItemNotFound;
                        }
                        ItemStockRecord.ItemIdFK = OriginalBaseRegItem.ItemIdPK;
                        ItemStockRecord.ItemCode = OriginalBaseRegItem.ItemCode;
                        ItemStockRecord.ItemName = OriginalBaseRegItem.ItemName;
                        ItemStockRecord.CostPerUnit /= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.CostDiscountPerUnit /= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.CostTaxablePerUnit /= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.CostTaxPerUnit /= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.CostNetPerUnit /= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.StockReceived *= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.StockAvailable *= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.StockInShop *= BaseRegItem.BaseItemQuantity;
                        ItemStockRecord.StockInStoreroom *= BaseRegItem.BaseItemQuantity;                        
                    }
                }
                // These writes change the caller's object and record what the batch actually holds
                // after conversion.
                _PurchasedItem.BaseItemIdFK = ItemStockRecord.ItemIdFK;
                _PurchasedItem.BaseItemQuantity = ItemStockRecord.StockReceived;
                // The debit equals the converted received quantity, and the costs are the
                // converted per-unit costs. LedgerStockSourceEntityIdFK holds the order line id,
                // which is the first key a purchase return searches by.
                LedgerStockRecord = new LedgerStock()
                {
                    LedgerStockIdPK = System.Guid.NewGuid().ToString(),
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    ItemIdFK = ItemStockRecord.ItemIdFK,
                    LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.PRURCHASE,
                    LedgerStockSourceIdFK = _PurchaseOrder.PurchaseOrderIdPK,
                    LedgerStockSourceEntityIdFK = _PurchasedItem.PurchaseOrderItemIdPK,
                    EntryDescription = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order"),
                    Debit = ItemStockRecord.StockReceived,
                    Credit = decimal.Zero,
                    CostPerUnit = ItemStockRecord.CostPerUnit,
                    CostDiscountPerUnit = ItemStockRecord.CostDiscountPerUnit,
                    CostTaxablePerUnit = ItemStockRecord.CostTaxablePerUnit,
                    CostTaxPerUnit = ItemStockRecord.CostTaxPerUnit,
                    NetCostPerUnit = ItemStockRecord.CostNetPerUnit,
                    ItemStockIdFK = ItemStockIdPK,
                    CreatedDate = _PurchaseOrder.CompletedOnDateTime,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                };
                // The ledger line is added before the batch. Both go into the same list, so the
                // caller persists them together.
                _DbEntities.Insert(LedgerStockRecord);
                ItemStockRecord.ExpiryDate = _PurchasedItem.ExpiryDate;
                _DbEntities.Insert(ItemStockRecord);
            }
            return enRetCode;
        }
        #endregion
        #region "Purchase Return Order"
        /// <summary>
        /// Reverses a returned purchase line. If ledger lines from the original purchase can be
        /// found, each one is credited in proportion to the returned share of the purchased
        /// quantity. Otherwise, a single credit is spread over the order's batches for the resolved
        /// base item, oldest first. _Edition is not read in this method.
        /// </summary>
        public static enReturnCode CreatePurchaseReturnEntries(VMPurchaseOrdersReturned _PurchaseReturn, VMPurchaseOrdersReturnedItems _ReturnedItem, DbEntityList _DbEntities,enEdition _Edition)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            LedgerStock LedgerStockRecord = null;
            // Local copies are used because the fallback branch converts them to base-item units
            // without changing _ReturnedItem.
            string ItemIdPK = _ReturnedItem.ItemIdFK;
            decimal ReturnedQuantity = _ReturnedItem.ReturnedQuantity;
            decimal CostPerUnit = _ReturnedItem.PricePerUnit;
            decimal CostDiscountPerUnit = _ReturnedItem.PriceDiscountAmount;
            decimal CostTaxablePerUnit = _ReturnedItem.PriceTaxableAmount;
            decimal CostTaxPerUnit = _ReturnedItem.PriceTaxAmount;
            decimal CostNetPerUnit = _ReturnedItem.PriceNetPerUnit;
            using (CDbContext Dac = new CDbContext())
            {
                VMItem RegItem = null;
                enRetCode = GetItemById(ItemIdPK, ref RegItem);
                if (enRetCode != enReturnCode.Success)
                    return enRetCode;
                if (RegItem == null)
                {
                    return enReturnCode.ItemNotFound;
                }
                PurchaseOrderItems ExistingRecord = null;
                enRetCode = Dac.GetFirstOrDefault<PurchaseOrderItems>(ref ExistingRecord, new { PurchaseOrderItemIdPK = _ReturnedItem.PurchaseOrderItemIdFK });
                if (enRetCode != enReturnCode.Success)
                    return enRetCode;
                List<LedgerStock> ExistingPurchaseOrderEntries = new List<LedgerStock>(); // ExistingPurchaseOrderEntries
                // The purchase's ledger lines are first matched by order id and order line id, the
                // key that CreatePurchaseEntries writes.
                enRetCode = Dac.GetList<LedgerStock>(ref ExistingPurchaseOrderEntries, new { LedgerStockSourceIdFK = _PurchaseReturn.PurchaseOrderIdFK, LedgerStockSourceEntityIdFK = _ReturnedItem.PurchaseOrderItemIdFK });
                if (enRetCode != enReturnCode.Success)
                    return enRetCode;
                if (ExistingPurchaseOrderEntries == null || ExistingPurchaseOrderEntries.Count == 0)
                {
                    // If nothing matches by order line, the search falls back to order id plus the
                    // returned item's id.
                    enRetCode = Dac.GetList<LedgerStock>(ref ExistingPurchaseOrderEntries, new { LedgerStockSourceIdFK = _PurchaseReturn.PurchaseOrderIdFK, ItemIdFK = _ReturnedItem.ItemIdFK });
                    if (enRetCode != enReturnCode.Success)
                        return enRetCode;
                }
                // The null-conditional Count comparison is false for a null list, so a null result
                // takes the fallback branch.
                if (ExistingPurchaseOrderEntries?.Count > 0)
                {
                    decimal StockOutQty = decimal.Zero;
                    ItemStock ExistingItemStockRecord = null;
                    string ExistingString = "";
                    // Keys join ItemIdFK and ComposedItemIdFK. A null ComposedItemIdFK contributes
                    // nothing to the string, and keys compare without regard to case.
                    Dictionary<string, decimal> ExistingEntriesQty = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase); //Entries that are already exists
                    Dictionary<string, decimal> ExpectedReturnQty = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase); // This is how much should be returned
                    Dictionary<string, decimal> ActulaReturnQty = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase); // This is how much currently being return

                    foreach (LedgerStock entry in ExistingPurchaseOrderEntries)
                    {
                        ExistingString = entry.ItemIdFK + entry.ComposedItemIdFK;
                        if (!ExistingEntriesQty.ContainsKey(ExistingString))
                        {
                            ExistingEntriesQty[ExistingString] = 0.0M;
                        }
                        // Debit is nullable here, and .Value throws if it is not set. All debits
                        // that share a key are added together.
                        ExistingEntriesQty[ExistingString] = ExistingEntriesQty[ExistingString] + entry.Debit.Value; // To get list of item with total count
                    }
                    foreach (string item in ExistingEntriesQty.Keys)
                    {
                        ExpectedReturnQty[item] = ExistingEntriesQty[item] / _ReturnedItem.PurchasedQuantity; // This is use to find out how much quantity was there for single qty
                        // The returned amount per key is the total debit divided by the purchased
                        // quantity, then multiplied by the returned quantity. Example: 60 debited
                        // for 5 purchased, 2 returned gives 60 / 5 * 2 = 24. A PurchasedQuantity
                        // of zero throws DivideByZeroException.
                        ActulaReturnQty[item] = ExistingEntriesQty[item] / _ReturnedItem.PurchasedQuantity * _ReturnedItem.ReturnedQuantity; // This is actual quantity to return
                    }
                    // One credit line is written for each original ledger line, even when its
                    // batch cannot be found.
                    for (int i = 0; i < ExistingPurchaseOrderEntries.Count; i++)
                    {
                        LedgerStockRecord = ExistingPurchaseOrderEntries[i];
                        ExistingString = LedgerStockRecord.ItemIdFK + LedgerStockRecord.ComposedItemIdFK;
                        // The amount is read from the per-key total, not from this entry's own
                        // debit.
                        StockOutQty = ActulaReturnQty[ExistingString];
                        ExistingItemStockRecord = null;
                        // The batch is reached through the original ledger line's ItemStockIdFK.
                        enRetCode = Dac.GetFirstOrDefault(ref ExistingItemStockRecord, new { ItemStockIdPK = LedgerStockRecord.ItemStockIdFK });
                        if (enRetCode != enReturnCode.Success)
                            return enRetCode;
                        if (ExistingItemStockRecord != null)
                        {
                            // For a full return, the batch must still have at least the amount
                            // being taken out. Only StockInShop is reduced here, and the storeroom
                            // count is left unchanged. If the returned quantity is larger than the
                            // purchased quantity, neither branch runs and no batch is updated, but
                            // the credit line below is still added.
                            if (_ReturnedItem.ReturnedQuantity == _ReturnedItem.PurchasedQuantity)
                            {
                                if (ExistingItemStockRecord.StockAvailable < StockOutQty)
                                {
                                    return enReturnCode.ReturnNotPossible;
                                }
                                ExistingItemStockRecord.StockAvailable -= StockOutQty;
                                ExistingItemStockRecord.StockInShop -= StockOutQty;
                                ExistingItemStockRecord.ModifiedDate = _PurchaseReturn.CompletedOnDateTime;
                                ExistingItemStockRecord.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                                _DbEntities.Update(ExistingItemStockRecord);
                            }
                            else if (_ReturnedItem.ReturnedQuantity < _ReturnedItem.PurchasedQuantity)
                            {
                                // For a partial return, a batch holding less than the amount fails
                                // the return. When it holds more, the key's remaining amount is
                                // reduced by StockOutQty. Because StockOutQty was just read from
                                // that same slot, the slot becomes zero, and later entries with
                                // this key credit nothing.
                                if (ExistingItemStockRecord.StockAvailable != StockOutQty)
                                {
                                    if (ExistingItemStockRecord.StockAvailable < StockOutQty)
                                    {
                                        return enReturnCode.ReturnNotPossible;
                                    }
                                    else if (ExistingItemStockRecord.StockAvailable > StockOutQty)
                                    {
                                        ActulaReturnQty[ExistingString] = ActulaReturnQty[ExistingString] - StockOutQty;
                                    }
                                }
                                ExistingItemStockRecord.StockAvailable -= StockOutQty;
                                ExistingItemStockRecord.StockInShop -= StockOutQty;
                                ExistingItemStockRecord.ModifiedDate = _PurchaseReturn.CompletedOnDateTime;
                                ExistingItemStockRecord.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                                _DbEntities.Update(ExistingItemStockRecord);
                            }

                        }
                        // The initializer reads LedgerStockRecord before the new object is
                        // assigned to it, so the costs and item id come from the original purchase
                        // line. The batch id falls back to the original line's link when no batch
                        // was found. This branch dates the credit by the return's
                        // CreatedOnDateTime.
                        LedgerStockRecord = new LedgerStock()
                        {
                            LedgerStockIdPK = System.Guid.NewGuid().ToString(),
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            ItemIdFK = LedgerStockRecord.ItemIdFK,
                            LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.PRURCHASE_RETURN,
                            LedgerStockSourceIdFK = _PurchaseReturn.PurchaseOrderIdPK,
                            LedgerStockSourceEntityIdFK = _ReturnedItem.PurchaseOrderItemIdPK,
                            EntryDescription = CLocale.GetTextByName("PURCHASE_RETURN", "Purchase Return"),
                            Debit = decimal.Zero,
                            Credit = StockOutQty,
                            CostPerUnit = LedgerStockRecord.CostPerUnit,
                            CostDiscountPerUnit = LedgerStockRecord.CostDiscountPerUnit,
                            CostTaxablePerUnit = LedgerStockRecord.CostTaxablePerUnit,
                            CostTaxPerUnit = LedgerStockRecord.CostTaxPerUnit,
                            NetCostPerUnit = LedgerStockRecord.NetCostPerUnit,
                            ItemStockIdFK = ExistingItemStockRecord?.ItemStockIdPK ?? LedgerStockRecord.ItemStockIdFK,
                            CreatedDate = _PurchaseReturn.CreatedOnDateTime,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                        };
                        _DbEntities.Insert(LedgerStockRecord);
                    }
                }
                else
                {
                    // Fallback branch: no purchase ledger lines were found, so the item is
                    // converted to base units the same way CreatePurchaseEntries does it. Example:
                    // 2 boxes of 12 returned at 24 become 24 units at 2.
                    if (RegItem.IsComposedItem)
                    {
                        VMItem BaseItem = null;
                        enRetCode = GetItemById(RegItem.BaseItemIdFK, ref BaseItem);
                        if (enRetCode != enReturnCode.Success)
                            return enRetCode;
                        if (BaseItem == null)
                        {
                            return enReturnCode.ItemNotFound;
                        }
                        ItemIdPK = BaseItem.ItemIdPK;
                        ReturnedQuantity *= RegItem.BaseItemQuantity;
                        CostPerUnit /= RegItem.BaseItemQuantity;
                        CostDiscountPerUnit /= RegItem.BaseItemQuantity;
                        CostTaxablePerUnit /= RegItem.BaseItemQuantity;
                        CostTaxPerUnit /= RegItem.BaseItemQuantity;
                        CostNetPerUnit /= RegItem.BaseItemQuantity;
                        if (BaseItem.IsComposedItem)
                        {
                            VMItem OriginalBaseItem = null;
                            enRetCode = GetItemById(BaseItem.BaseItemIdFK, ref OriginalBaseItem);
                            if (enRetCode != enReturnCode.Success)
                                return enRetCode;
                            if (OriginalBaseItem == null)
                            {
                                return enReturnCode.ItemNotFound;
                            }
                            ItemIdPK = OriginalBaseItem.ItemIdPK;
                            ReturnedQuantity *= BaseItem.BaseItemQuantity;
                            CostPerUnit /= BaseItem.BaseItemQuantity;
                            CostDiscountPerUnit /= BaseItem.BaseItemQuantity;
                            CostTaxablePerUnit /= BaseItem.BaseItemQuantity;
                            CostTaxPerUnit /= BaseItem.BaseItemQuantity;
                            CostNetPerUnit /= BaseItem.BaseItemQuantity;
                        }
                    }
                    // A single credit line covers the whole converted quantity. It is added to the
                    // list before the loop below fills in its costs and ItemStockIdFK, and the
                    // loop keeps writing to this same object.
                    LedgerStockRecord = new LedgerStock()
                    {
                        LedgerStockIdPK = System.Guid.NewGuid().ToString(),
                        SequenceNumber = Stopwatch.GetTimestamp(),
                        ItemIdFK = ItemIdPK,
                        LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.PRURCHASE_RETURN,
                        LedgerStockSourceIdFK = _ReturnedItem.PurchaseOrderIdFK,
                        LedgerStockSourceEntityIdFK = _ReturnedItem.PurchaseOrderItemIdPK,
                        EntryDescription = CLocale.GetTextByName("PURCHASE_RETURN", "Purchase Return"),
                        Debit = 0,
                        Credit = ReturnedQuantity,
                        CreatedDate = _PurchaseReturn.CompletedOnDateTime,
                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk                        
                    };
                    _DbEntities.Insert(LedgerStockRecord);
                    List<ItemStock> ItemStockList = null;
                    // The returned code is not checked. The list is left null or empty when the
                    // order has no batches for the resolved item.
                    Dac.GetPurchaseOrderItemStock(_PurchaseReturn.PurchaseOrderIdFK, ItemIdPK, ref ItemStockList);
                    if (ItemStockList?.Count > 0)
                    {
                        // Batches are used oldest first by CreatedDate, so the earliest stock is
                        // returned before newer stock.
                        ItemStockList = ItemStockList.OrderBy(itm => itm.CreatedDate).ToList();
                        for (int i = 0; i < ItemStockList.Count; i++)
                        {
                            // The loop ends as soon as the whole return has been allocated.
                            // Batches with no available stock are skipped.
                            if (ReturnedQuantity <= decimal.Zero)
                                break;
                            ItemStock ItemStockRecord = ItemStockList[i];
                            if (ItemStockRecord.StockAvailable <= decimal.Zero)
                                continue;
                            LedgerStock ExistingLedgerRecord = null;
                            // Costs come from the ledger line that created this batch if one
                            // exists, otherwise from the converted return-line costs. Each batch
                            // visited overwrites them, so the credit ends up with the values of
                            // the last batch touched.
                            Dac.GetFirstOrDefault<LedgerStock>(ref ExistingLedgerRecord, new { ItemStockIdFK = ItemStockRecord.ItemStockIdPK });
                            if (ExistingLedgerRecord != null)
                            {
                                LedgerStockRecord.CostPerUnit = ExistingLedgerRecord.CostPerUnit;
                                LedgerStockRecord.CostDiscountPerUnit = ExistingLedgerRecord.CostDiscountPerUnit;
                                LedgerStockRecord.CostTaxablePerUnit = ExistingLedgerRecord.CostTaxablePerUnit;
                                LedgerStockRecord.CostTaxPerUnit = ExistingLedgerRecord.CostTaxPerUnit;
                                LedgerStockRecord.NetCostPerUnit = ExistingLedgerRecord.NetCostPerUnit;
                            }
                            else
                            {
                                LedgerStockRecord.CostPerUnit = CostPerUnit;
                                LedgerStockRecord.CostDiscountPerUnit = CostDiscountPerUnit;
                                LedgerStockRecord.CostTaxablePerUnit = CostTaxablePerUnit;
                                LedgerStockRecord.CostTaxPerUnit = CostTaxPerUnit;
                                LedgerStockRecord.NetCostPerUnit = CostNetPerUnit;
                            }
                            // The batch covers what is left. Shop stock is taken first and the
                            // storeroom makes up the difference. Example: available 10, shop 3,
                            // storeroom 7, returning 5 gives shop 0, storeroom 5 and available 5.
                            if (ItemStockRecord.StockAvailable >= ReturnedQuantity)
                            {
                                ItemStockRecord.StockAvailable -= ReturnedQuantity;
                                if (ItemStockRecord.StockInShop >= ReturnedQuantity)
                                {
                                    ItemStockRecord.StockInShop -= ReturnedQuantity;
                                    ReturnedQuantity = decimal.Zero;
                                }
                                else if ((ItemStockRecord.StockInShop + ItemStockRecord.StockInStoreroom) >= ReturnedQuantity)
                                {
                                    ItemStockRecord.StockInStoreroom -= (ReturnedQuantity - ItemStockRecord.StockInShop);
                                    ItemStockRecord.StockInShop = 0;
                                    ReturnedQuantity = decimal.Zero;
                                }                                    
                                else
                                {
                                    // The return fails if shop and storeroom together can't cover
                                    // the quantity, even when StockAvailable could.
                                    return enReturnCode.ReturnNotPossible;
                                }
                            }
                            else
                            {
                                // The batch covers only part of what is left. It is emptied
                                // completely, and the remainder moves on to the next batch.
                                // Example: returning 8 from a batch with 5 available, all in the
                                // shop, empties it and leaves 3.
                                if (ItemStockRecord.StockAvailable < ReturnedQuantity)
                                {
                                    ReturnedQuantity -= ItemStockRecord.StockAvailable;
                                    // Emptying is allowed only when the available stock equals
                                    // shop stock alone, or shop plus storeroom. Any other split
                                    // fails the return.
                                    if (ItemStockRecord.StockAvailable == ItemStockRecord.StockInShop)
                                    {
                                        ItemStockRecord.StockAvailable = decimal.Zero;
                                        ItemStockRecord.StockInShop = decimal.Zero;
                                    }
                                    else if (ItemStockRecord.StockAvailable == (ItemStockRecord.StockInShop + ItemStockRecord.StockInStoreroom))
                                    {
                                        ItemStockRecord.StockAvailable = decimal.Zero;
                                        ItemStockRecord.StockInShop = decimal.Zero;
                                        ItemStockRecord.StockInStoreroom = decimal.Zero;
                                    }
                                    else
                                    {
                                        return enReturnCode.ReturnNotPossible;
                                    }
                                }
                            }
                            // Every batch touched is queued for update, and the credit line is
                            // linked to the most recent one.
                            ItemStockRecord.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                            ItemStockRecord.ModifiedDate = _PurchaseReturn.CompletedOnDateTime;
                            LedgerStockRecord.ItemStockIdFK = ItemStockRecord.ItemStockIdPK;
                            _DbEntities.Update(ItemStockRecord);
                        }
                    }
                    // Any quantity still left means the batches could not absorb the return.
                    // Updates already added to the list remain there.
                    if (ReturnedQuantity > decimal.Zero)
                    {
                        return enReturnCode.ReturnNotPossible;
                    }
                }
            }
            return enRetCode;
        }
        #endregion
        #region Import Items 
        /// <summary>
        /// Function used to create Purchase entries during import Item
        /// </summary>
        public static void CreateImportStockEntries(VMItem _ImportItem, DbEntityList _DbEntities)
        {
            // Records stock for an imported item as one debit ledger line and one batch, with no
            // lookup of the item and no composed-item conversion. The quantity is recorded against
            // _ImportItem.ItemIdFK exactly as given.
            using (CDbContext Dac = new CDbContext())
            {
                // The shared id links the ledger line to the batch, as in CreatePurchaseEntries.
                string ItemStockIdPK = System.Guid.NewGuid().ToString();
                ItemStock ItemStockRecord = null;
                LedgerStock LedgerStockRecord = null;
                // A single reading of the current time dates both records and both audit fields
                // alike.
                DateTime dt = CUtility.GetCurrentDateTime();
                // There is no source document, so the source ids are empty strings. The import
                // carries no discount or tax, so the taxable and net costs both equal the purchase
                // price. The description reuses the purchase-order text.
                LedgerStockRecord = new LedgerStock()
                {
                    LedgerStockIdPK = System.Guid.NewGuid().ToString(),
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    ItemIdFK = _ImportItem.ItemIdFK,
                    LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.IMPORT_FROM_FILE,
                    LedgerStockSourceIdFK = string.Empty,
                    LedgerStockSourceEntityIdFK = string.Empty,
                    EntryDescription = CLocale.GetTextByName("PURCHASE_ORDER", "Purchase Order"),
                    Debit = _ImportItem.PurchasedQuantity,
                    Credit = 0,
                    CostPerUnit = _ImportItem.PurchasePricePerUnit,
                    CostDiscountPerUnit = 0,
                    CostTaxablePerUnit = _ImportItem.PurchasePricePerUnit,
                    CostTaxPerUnit = 0,
                    NetCostPerUnit = _ImportItem.PurchasePricePerUnit,
                    ItemStockIdFK = ItemStockIdPK,
                    CreatedDate = dt,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                };
                _DbEntities.Insert(LedgerStockRecord);
                // All imported stock is placed in the shop and the storeroom starts at zero.
                // Received and available stock both equal the imported quantity.
                ItemStockRecord = new ItemStock()
                {
                    ItemStockIdPK = ItemStockIdPK,
                    ItemIdFK = _ImportItem.ItemIdFK,
                    ItemCode = _ImportItem.ItemCode,
                    ItemName = _ImportItem.ItemName,
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    StockSourceTypeIdFK = (int)enLedgerStockSourceType.IMPORT_FROM_FILE,
                    StockSourceIdFK = string.Empty,
                    CostPerUnit = _ImportItem.PurchasePricePerUnit,
                    CostDiscountPerUnit = 0,
                    CostTaxablePerUnit = _ImportItem.PurchasePricePerUnit,
                    CostTaxPerUnit = 0,
                    CostNetPerUnit = _ImportItem.PurchasePricePerUnit,
                    StockReceived = _ImportItem.PurchasedQuantity,
                    StockAvailable = _ImportItem.PurchasedQuantity,
                    StockInShop = _ImportItem.PurchasedQuantity,
                    StockInStoreroom = 0,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedDate = dt,
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = dt,
                };
                // The batch is added after its ledger line, the same order CreatePurchaseEntries
                // uses. Its SequenceNumber is read after the ledger line's.
                _DbEntities.Insert(ItemStockRecord);
            }
        }
        #endregion
        #endregion
    }
}
