/*
 * Checks and reports stock for sale items, following composed items down to their base item and
 * combo items down to each component. CheckItemStock calls itself with the quantity multiplied at
 * each level. On failure it adds a row per level to the caller's list, so the chain from the sold
 * item down to the short stock can be shown, and it renumbers rows as it copies them up. The other
 * methods read stock batches either from GetItemStockQueue or straight from the database, then sum
 * the available quantity or pick purchase prices from them. Every method returns an enReturnCode
 * and passes values back through ref parameters, which are written only on paths that reach their
 * assignment.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;


namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        #region SaleItem

        /// <summary>
        /// Returns Success when _Quantity units of the item can be sold, otherwise the first
        /// failing code; failure rows are appended to _ItemStockDetailList, whose Count is read
        /// right after the id check, so a null list throws there. _Level rises by one per recursive
        /// call. Any _ItemType other than NormalItem or ComboItem skips all checks and returns
        /// Success.
        /// </summary>
        public static enReturnCode CheckItemStock(string _ItemId, enItemType _ItemType, int _Level, decimal _Quantity, List<VMItemStockDetail> _ItemStockDetailList)
        {
            #region var

            enReturnCode c_enOperationResult = enReturnCode.Success;

            // An empty id returns before any row is added, so a parent call that gets this code
            // finds an empty child list and adds no rows either.
            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                c_enOperationResult = enReturnCode.CodeAndNameFieldsRequired;
                return c_enOperationResult;
            }

            // Template row for this level: SerialNumber is the next position in the list, and Sold
            // and Short both start at the full requested quantity, so an out-of-stock result
            // reports the whole amount as short. The same object is reused on every failure path
            // below, each time given the serial number, code and localized message through Set.
            VMItemStockDetail errorDetail = new VMItemStockDetail(null)
            {
                SerialNumber = _ItemStockDetailList.Count + 1,
                AvailableQuantity = decimal.Zero,

                SoldQuantity = _Quantity,
                ShortQuantity = _Quantity,

                IsComposed = false,
                IsProduct = false,
                IsModifier = false,

                ReturnCode = enReturnCode.Success,
                Message = CLocale.GetTextByName(enReturnCode.Success.ToString())
            };

            #endregion


            // The parameter picks the NormalItem or ComboItem path, while the stored
            // VMItem.ItemType decides service, composed and product handling inside each path.
            if (_ItemType == enItemType.NormalItem)
            {
                #region VMItem

                VMItem NormalItem = null;


                c_enOperationResult = GetItemById(_ItemId, ref NormalItem);

                if (c_enOperationResult != enReturnCode.Success)
                {
                    // A lookup failure is recorded with the lookup's own code and its localized
                    // message.
                    _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                    return c_enOperationResult;
                }

                // A successful lookup that yields no item becomes SaleTransItemNotFound.
                if (NormalItem == null)
                {
                    c_enOperationResult = enReturnCode.SaleTransItemNotFound;
                    _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                    return c_enOperationResult;
                }

                // The template is given the resolved item and the current level before any stock
                // outcome is recorded.
                errorDetail.Set(NormalItem, _Level);

                #endregion VMItem


                #region ....................... Normal Products

                // A service item needs no stock, so it succeeds without reading any batches.
                if (NormalItem.ItemType == (int)enItemType.Service)
                {
                    c_enOperationResult = enReturnCode.Success;
                }
                else if (NormalItem.IsComposedItem == true)
                {
                    #region COMPOSED PRODUCTS

                    // The base item is checked into a separate list so its rows can be placed
                    // after this item's own row.
                    List<VMItemStockDetail> ItNormalDetail = new List<VMItemStockDetail>();


                    // The base item is demanded at the sold quantity times BaseItemQuantity;
                    // selling 3 units with BaseItemQuantity 0.5 checks 1.5 units of the base item.
                    c_enOperationResult = CheckItemStock(NormalItem.BaseItemIdFK, enItemType.NormalItem, _Level + 1, (_Quantity * NormalItem.BaseItemQuantity), ItNormalDetail);


                    // Any non-Success code ends here, including Inv_ItemStock_RestockRequired from
                    // the base item, which the combo branch below lets through.
                    if (c_enOperationResult != enReturnCode.Success)
                    {
                        // Rows are copied only when the child added some; the child adds none for
                        // an empty id or a restock-only result, and then this level returns the
                        // code without a row of its own.
                        if (ItNormalDetail?.Count > 0)
                        {
                            _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));

                            for (int i = 0; i < ItNormalDetail.Count; i++)
                            {
                                // Copied rows are renumbered to follow the rows already in the
                                // caller's list: with 2 rows present, this item's row becomes 3
                                // and the child rows 4, 5 and so on.
                                ItNormalDetail[i].SerialNumber = _ItemStockDetailList.Count + 1;
                                _ItemStockDetailList.Add(ItNormalDetail[i]);
                            }
                        }

                        return c_enOperationResult;
                    }

                    #endregion COMPOSED PRODUCTS
                }
                else
                {
                    #region NON-COMPOSED PRODUCTS

                    ConcurrentQueue<ItemStock> ItNormalStockList = null;
                    // The item's stock batches come from GetItemStockQueue; a failure there is
                    // recorded as this level's row.
                    c_enOperationResult = GetItemStockQueue(_ItemId, ref ItNormalStockList);

                    if (c_enOperationResult != enReturnCode.Success)
                    {
                        _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                        return c_enOperationResult;
                    }

                    //
                    // STORE & ROOM | STORE | ROOM
                    //

                    decimal ItShapStock = 0.0M;
                    decimal ItStorerStock = 0.0M;

                    // When the queue is null or empty nothing is checked and the result stays the
                    // Success returned by GetItemStockQueue.
                    if (ItNormalStockList?.Count > 0)
                    {
                        #region FULL | ZERO | SHORT

                        // With automatic store-room consumption off, only shop stock can fill the
                        // sale; store-room stock only decides which shortage code is used.
                        if (CRuntimeSettings.AutoConsumeStockFromStoreRoom == false)
                        {
                            ItShapStock = ItNormalStockList.Sum(item => item.StockInShop);
                            ItStorerStock = ItNormalStockList.Sum(item => item.StockInStoreroom);

                            // No shop stock at all reports AvailableQuantity 0 and the full
                            // requested quantity as short.
                            if (ItShapStock <= 0.0000M)
                            {
                                c_enOperationResult = enReturnCode.Inv_ItemStock_OutOfStock;

                                errorDetail.AvailableQuantity = 0;
                                _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));

                                return c_enOperationResult;
                            }
                            else if (ItShapStock < _Quantity)
                            {
                                // Example: shop 3, requested 5, store room 4 gives
                                // SaleTransItemStockNotSafisifed with AvailableQuantity 3 and
                                // ShortQuantity 2; with store room 0 the code is
                                // Inv_ItemStock_InsuffecientStock instead.
                                if (ItStorerStock > 0.0000M)
                                    c_enOperationResult = enReturnCode.SaleTransItemStockNotSafisifed;
                                else
                                    c_enOperationResult = enReturnCode.Inv_ItemStock_InsuffecientStock;

                                errorDetail.AvailableQuantity = ItShapStock;
                                errorDetail.ShortQuantity = _Quantity - ItShapStock;

                                _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));

                                return c_enOperationResult;
                            }
                            else if (ItShapStock < NormalItem.ReOrderLevel)
                            {
                                // Enough shop stock but below ReOrderLevel yields
                                // Inv_ItemStock_RestockRequired without adding a row, for example
                                // shop 8, requested 5, reorder level 10; a combo parent accepts
                                // this code while a composed parent treats it as failure.
                                c_enOperationResult = enReturnCode.Inv_ItemStock_RestockRequired;
                            }
                            else
                            {
                                c_enOperationResult = enReturnCode.Success;
                            }
                        }
                        else
                        {
                            //
                            // CONSUME STORE ROOM & ITEM ARRANGMENT
                            //

                            ItShapStock = ItNormalStockList.Sum(item => item.StockAvailable);

                            // With automatic store-room consumption on, StockAvailable summed over
                            // all batches is the only measure, there is a single shortage code,
                            // and ReOrderLevel is not checked.
                            if (ItShapStock <= 0.0000M)
                            {
                                c_enOperationResult = enReturnCode.Inv_ItemStock_OutOfStock;

                                errorDetail.AvailableQuantity = 0;
                                _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));

                                return c_enOperationResult;
                            }
                            else if (ItShapStock < _Quantity)
                            {
                                c_enOperationResult = enReturnCode.Inv_ItemStock_InsuffecientStock;

                                errorDetail.AvailableQuantity = ItShapStock;
                                errorDetail.ShortQuantity = _Quantity - ItShapStock;

                                _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));

                                return c_enOperationResult;
                            }
                        }

                        #endregion FULL | ZERO | SHORT
                    }

                    #endregion NON-COMPOSED PRODUCTS
                }

                #endregion ....................... Normal Products
            }
            else if (_ItemType == enItemType.ComboItem)
            {
                #region VmItem

                VMItem ComItem = null;
                // The combo record itself must resolve before its components are read.
                c_enOperationResult = GetItemById(_ItemId, ref ComItem);

                if (c_enOperationResult != enReturnCode.Success)
                {
                    _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                    return c_enOperationResult;
                }

                if (ComItem == null)
                {
                    // A missing combo uses SaleTransComboNotFound, distinct from the
                    // component-level SaleTransComboItemNotFound used below.
                    c_enOperationResult = enReturnCode.SaleTransComboNotFound;
                    _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                    return c_enOperationResult;
                }

                errorDetail.Set(ComItem, _Level);

                #endregion VMItem


                #region .............. Combo Products

                List<VMItemsCombo> ItCombo = null;
                // Components come from GetProductItems; a null or empty list is an error, so a
                // combo needs at least one component to pass.
                c_enOperationResult = GetProductItems(_ItemId, ref ItCombo);

                if (c_enOperationResult != enReturnCode.Success)
                {
                    _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                    return c_enOperationResult;
                }

                if (ItCombo == null || ItCombo.Count == 0)
                {
                    c_enOperationResult = enReturnCode.SaleTransComboItemNotFound;
                    _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                    return c_enOperationResult;
                }


                // Components are checked in list order and the first failure stops the loop; every
                // failure row added here is built from the combo's template.
                foreach (var item in ItCombo)
                {
                    VMItem CombItem = null;
                    c_enOperationResult = GetItemById(item.ItemIdFK, ref CombItem);

                    if (c_enOperationResult != enReturnCode.Success)
                    {
                        _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                        return c_enOperationResult;
                    }

                    if (CombItem == null)
                    {
                        c_enOperationResult = enReturnCode.SaleTransComboItemNotFound;
                        _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));
                        return c_enOperationResult;
                    }

                    // Service components need no stock and are skipped; components whose ItemType
                    // is neither PRODUCT nor Combo fall through both branches unchecked.
                    if (CombItem.ItemType == (int)enItemType.Service)
                        continue;

                    if (CombItem.ItemType == (int)enItemType.PRODUCT)
                    {
                        #region _NORMAL_ITEM

                        List<VMItemStockDetail> ItNormalDetail = new List<VMItemStockDetail>();


                        // Each component is demanded at the combo quantity times its ItemQuantity:
                        // 2 combos with ItemQuantity 3 check 6 units.
                        c_enOperationResult = CheckItemStock(CombItem.ItemIdPK, enItemType.NormalItem, _Level + 1, (_Quantity * item.ItemQuantity), ItNormalDetail);


                        // Inv_ItemStock_RestockRequired from a product component does not fail the
                        // combo; it stays in c_enOperationResult and is returned only if no later
                        // component overwrites it.
                        if (c_enOperationResult != enReturnCode.Success && c_enOperationResult != enReturnCode.Inv_ItemStock_RestockRequired)
                        {
                            if (ItNormalDetail?.Count > 0)
                            {
                                _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));

                                for (int i = 0; i < ItNormalDetail.Count; i++)
                                {
                                    ItNormalDetail[i].SerialNumber = _ItemStockDetailList.Count + 1;
                                    _ItemStockDetailList.Add(ItNormalDetail[i]);
                                }
                            }

                            return c_enOperationResult;
                        }

                        #endregion _NORMAL_ITEM
                    }
                    else if (CombItem.ItemType == (int)enItemType.Combo)
                    {
                        #region _COMBO_ITEM

                        List<VMItemStockDetail> ItComboDetail = new List<VMItemStockDetail>();


                        // Nested combos are checked as ComboItem, and here any non-Success code
                        // fails, including a restock code passed up from inside the nested combo.
                        c_enOperationResult = CheckItemStock(CombItem.ItemIdPK, enItemType.ComboItem, _Level + 1, (_Quantity * item.ItemQuantity), ItComboDetail);


                        if (c_enOperationResult != enReturnCode.Success)
                        {
                            if (ItComboDetail?.Count > 0)
                            {
                                _ItemStockDetailList.Add(errorDetail.Set(_ItemStockDetailList.Count + 1, c_enOperationResult, CLocale.GetTextByName(c_enOperationResult.ToString())));

                                for (int i = 0; i < ItComboDetail.Count; i++)
                                {
                                    ItComboDetail[i].SerialNumber = _ItemStockDetailList.Count + 1;
                                    _ItemStockDetailList.Add(ItComboDetail[i]);
                                }
                            }

                            return c_enOperationResult;
                        }

                        #endregion _COMBO_ITEM
                    }
                }

                #endregion .............. Combo Products
            }

            // For a combo the returned code is whatever the last processed component left: if
            // component A gives Inv_ItemStock_RestockRequired and a later component B succeeds or
            // is a service (leaving its lookup's Success), Success is returned.
            return c_enOperationResult;
        }

        /// <summary>
        /// Writes into _ItemStock the quantity available for an item, reading batches straight from
        /// the database for non-composed products; _ItemStock is left unchanged on early returns
        /// and for item types other than NormalItem and ComboItem.
        /// </summary>
        public static enReturnCode GetItemStockSummarized(string _ItemId, enItemType _ItemType, ref decimal _ItemStock)
        {
            #region var

            enReturnCode c_enOperationResult = enReturnCode.Success;


            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                c_enOperationResult = enReturnCode.CodeAndNameFieldsRequired;
                return c_enOperationResult;
            }

            #endregion


            if (_ItemType == enItemType.NormalItem)
            {
                #region VMItem

                VMItem NormalItem = null;


                c_enOperationResult = GetItemById(_ItemId, ref NormalItem);

                if (c_enOperationResult != enReturnCode.Success)
                {
                    return c_enOperationResult;
                }

                if (NormalItem == null)
                {
                    c_enOperationResult = enReturnCode.SaleTransItemNotFound;
                    return c_enOperationResult;
                }

                #endregion VMItem

                #region NormalItem

                //
                // COMPOSED PRODUCT
                //
                if (NormalItem.IsComposedItem == true)
                {
                    decimal ItNormalMainStock = 0.0M;

                    // The base item is summarized using the composed item's own ItemType cast to
                    // enItemType, so the branch the recursive call takes depends on that stored
                    // value, not on the base item's type.
                    c_enOperationResult = GetItemStockSummarized(NormalItem.BaseItemIdFK, (enItemType)NormalItem.ItemType.Value, ref ItNormalMainStock);

                    if (c_enOperationResult != enReturnCode.Success)
                    {
                        return c_enOperationResult;
                    }

                    if (NormalItem is null)
                    {
                        c_enOperationResult = enReturnCode.SaleTransBaseItemNotFound;
                        return c_enOperationResult;
                    }

                    // Base stock is converted into units of the composed item: 10 base units with
                    // BaseItemQuantity 2.5 give 4. A BaseItemQuantity of zero makes the decimal
                    // division throw DivideByZeroException.
                    _ItemStock = ItNormalMainStock / NormalItem.BaseItemQuantity;

                    return c_enOperationResult;
                }

                if (NormalItem.ItemType == (int)enItemType.Combo)
                {
                    // An item stored as Combo is re-dispatched under the same id with its stored
                    // type, so the result depends on which branch that type selects.
                    return GetItemStockSummarized(_ItemId, (enItemType)NormalItem.ItemType.Value, ref _ItemStock);
                }


                //
                // ONLY NON-COMPOSED PRODUCTS REACH HERE
                //

                List<ItemStock> ItemStockList = new List<ItemStock>();

                // Batches are read from the database, oldest first, with rows whose StockAvailable
                // is zero left out.
                c_enOperationResult = GetItemStockBatchesList(_ItemId, _ItemType, ref ItemStockList);

                if (c_enOperationResult != enReturnCode.Success)
                {
                    return c_enOperationResult;
                }

                decimal AvailableQuantity = 0.0M;


                if (ItemStockList?.Count > 0)
                {
                    #region Accumilate

                    //
                    // STORE & ROOM
                    //

                    AvailableQuantity = ItemStockList.Sum(item => item.StockAvailable);

                    // The item is looked up again after summing; a failure here is not returned
                    // early, so _ItemStock is still written below and that failure code is what
                    // the method returns.
                    c_enOperationResult = GetItemById(_ItemId, ref NormalItem);

                    if (c_enOperationResult == enReturnCode.Success && NormalItem is null)
                    {
                        c_enOperationResult = enReturnCode.SaleTransItemNotFound;
                        return c_enOperationResult;
                    }

                    #endregion Accumilate
                }

                // With no batches _ItemStock becomes 0 and the method still returns Success.
                _ItemStock = AvailableQuantity;

                #endregion NormalItem
            }
            else if (_ItemType == enItemType.ComboItem)
            {
                #region .............. Combo Products

                List<VMItemsCombo> ItCombo = null;
                // If GetProductItems fails, the loop is skipped and its code is returned with
                // _ItemStock unchanged.
                c_enOperationResult = GetProductItems(_ItemId, ref ItCombo);

                if (c_enOperationResult == enReturnCode.Success)
                {
                    if (ItCombo == null || ItCombo.Count == 0)
                    {
                        c_enOperationResult = enReturnCode.SaleTransComboItemNotFound;
                        return c_enOperationResult;
                    }

                    // Every component must have positive available stock or the call fails with
                    // SaleTransComboItemStockAvailQtyZero. _ItemStock is overwritten on each pass,
                    // so it ends as the last component's stock: components with 5 and 8 available
                    // give 8. Component ItemQuantity is not applied here.
                    foreach (var item in ItCombo)
                    {
                        ConcurrentQueue<ItemStock> ItCombStockList = null;
                        c_enOperationResult = GetItemStockQueue(item.ItemIdFK, ref ItCombStockList);

                        if (c_enOperationResult != enReturnCode.Success)
                        {
                            return c_enOperationResult;
                        }


                        if (ItCombStockList == null || ItCombStockList.Count == 0)
                        {
                            c_enOperationResult = enReturnCode.SaleTransComboItemStockAvailQtyZero;
                            return c_enOperationResult;
                        }

                        decimal ItStock = ItCombStockList.Sum(stock => stock.StockAvailable);

                        if (ItStock <= 0.0000M)
                        {
                            c_enOperationResult = enReturnCode.SaleTransComboItemStockAvailQtyZero;
                            return c_enOperationResult;
                        }

                        VMItem CombItem = null;
                        c_enOperationResult = GetItemById(item.ItemIdFK, ref CombItem);

                        if (c_enOperationResult != enReturnCode.Success)
                        {
                            return c_enOperationResult;
                        }

                        if (CombItem == null)
                        {
                            c_enOperationResult = enReturnCode.SaleTransComboItemNotFound;
                            return c_enOperationResult;
                        }

                        _ItemStock = ItStock;
                    }
                }

                #endregion .............. Combo Products
            }

            return c_enOperationResult;
        }

        /// <summary>
        /// Loads an item's stock batches from the database into _ItemStockList and returns the
        /// query's code; for any _ItemType other than NormalItem the list is left as passed and
        /// Success is returned.
        /// </summary>
        public static enReturnCode GetItemStockBatchesList(string _ItemId, enItemType _ItemType, ref List<ItemStock> _ItemStockList)
        {
            #region var

            enReturnCode c_enOperationResult = enReturnCode.Success;


            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                c_enOperationResult = enReturnCode.CodeAndNameFieldsRequired;
                return c_enOperationResult;
            }

            #endregion


            if (_ItemType == enItemType.NormalItem)
            {
                using (CDbContext dbCtx = new CDbContext())
                {
                    // Table and column names come from ItemStock.TABLE_NAME and property names via
                    // nameof, so renaming those properties changes the SQL; only the item id is a
                    // bound parameter. Rows with StockAvailable <> 0 are kept, negative balances
                    // included, ordered by CreatedDate ascending so the oldest batch comes first.
                    c_enOperationResult = dbCtx.GetList<ItemStock>(ref _ItemStockList,
                                                                    string.Format("SELECT * FROM {0} WHERE {1}=@{1} AND {2}<>0 ORDER BY {3} ASC", 
                                                                                    ItemStock.TABLE_NAME,  
                                                                                    nameof(ItemStock.ItemIdFK), // 1
                                                                        nameof(ItemStock.StockAvailable), // 2
                                                                        nameof(ItemStock.CreatedDate)     // 3
                                                                    ), new { ItemIdFK = _ItemId }
                                                                  );

                }
            }

            return c_enOperationResult;
        }

        /// <summary>
        /// Same shape as GetItemStockSummarized, but batches come from GetItemStockQueue, composed
        /// items are not followed to their base item, and zero or negative stock returns
        /// Inv_ItemStock_OutOfStock with _AvailableQuantity left unchanged.
        /// </summary>
        public static enReturnCode GetItemAvailableStock(string _ItemId, enItemType _ItemType, ref decimal _AvailableQuantity)
        {
            #region var

            enReturnCode c_enOperationResult = enReturnCode.Success;


            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                c_enOperationResult = enReturnCode.CodeAndNameFieldsRequired;
                return c_enOperationResult;
            }

            #endregion


            if (_ItemType == enItemType.NormalItem)
            {
                #region VMItem

                VMItem NormalItem = null;

                ConcurrentQueue<ItemStock> ItNormalStockList = null;
                c_enOperationResult = GetItemStockQueue(_ItemId, ref ItNormalStockList);

                if (c_enOperationResult != enReturnCode.Success)
                {
                    return c_enOperationResult;
                }

                decimal AvailableQuantity = 0.0M;

                if (ItNormalStockList?.Count > 0)
                {
                    #region Accumilate

                    //
                    // STORE & ROOM
                    //

                    AvailableQuantity = ItNormalStockList.Sum(item => item.StockAvailable);

                    // A lookup failure is carried forward: when AvailableQuantity is positive it
                    // is still written and the failure code returned.
                    c_enOperationResult = GetItemById(_ItemId, ref NormalItem);

                    if (c_enOperationResult == enReturnCode.Success && NormalItem is null)
                    {
                        c_enOperationResult = enReturnCode.SaleTransItemNotFound;
                        return c_enOperationResult;
                    }

                    #endregion Accumilate
                }

                //
                // NO STOCK
                //
                if (AvailableQuantity <= 0.0000M)
                {
                    // An empty or null queue leaves AvailableQuantity at 0, so an item with no
                    // batches counts as out of stock.
                    c_enOperationResult = enReturnCode.Inv_ItemStock_OutOfStock;
                    return c_enOperationResult;
                }

                _AvailableQuantity = AvailableQuantity;

                #endregion VMItem
            }
            else if (_ItemType == enItemType.ComboItem)
            {
                #region .............. Combo Products

                List<VMItemsCombo> ItCombo = null;
                c_enOperationResult = GetProductItems(_ItemId, ref ItCombo);

                if (c_enOperationResult == enReturnCode.Success)
                {
                    if (ItCombo == null || ItCombo.Count == 0)
                    {
                        c_enOperationResult = enReturnCode.SaleTransComboItemNotFound;
                        return c_enOperationResult;
                    }

                    // Components are handled as in GetItemStockSummarized: each must have positive
                    // stock, and _AvailableQuantity ends as the last component's sum.
                    foreach (var item in ItCombo)
                    {
                        ConcurrentQueue<ItemStock> ItCombStockList = null;
                        c_enOperationResult = GetItemStockQueue(item.ItemIdFK, ref ItCombStockList);

                        if (c_enOperationResult != enReturnCode.Success)
                        {
                            return c_enOperationResult;
                        }


                        if (ItCombStockList == null || ItCombStockList.Count == 0)
                        {
                            c_enOperationResult = enReturnCode.SaleTransComboItemStockAvailQtyZero;
                            return c_enOperationResult;
                        }

                        decimal ItStock = ItCombStockList.Sum(stock => stock.StockAvailable);

                        if (ItStock <= 0.0000M)
                        {
                            c_enOperationResult = enReturnCode.SaleTransComboItemStockAvailQtyZero;
                            return c_enOperationResult;
                        }

                        VMItem CombItem = null;
                        c_enOperationResult = GetItemById(item.ItemIdFK, ref CombItem);

                        if (c_enOperationResult != enReturnCode.Success)
                        {
                            return c_enOperationResult;
                        }

                        if (CombItem == null)
                        {
                            c_enOperationResult = enReturnCode.SaleTransComboItemNotFound;
                            return c_enOperationResult;
                        }

                        _AvailableQuantity = ItStock;
                    }
                }

                #endregion .............. Combo Products
            }

            return c_enOperationResult;
        }

        /// <summary>
        /// For a NormalItem, returns through the refs the net unit cost of the newest batch in the
        /// stock queue and the highest net unit cost across its batches. Both refs are written only
        /// when both values are positive; otherwise InvTransZeroEntryNotAllowed is returned. Other
        /// item types return Success without touching either ref.
        /// </summary>
        public static enReturnCode GetItemAvailableStockPurchasePrice(string _ItemId, enItemType _ItemType, ref decimal _HighestPurchasePrice, ref decimal _LastPurchasePrice)
        {
            #region var

            enReturnCode c_enOperationResult = enReturnCode.Success;


            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                c_enOperationResult = enReturnCode.CodeAndNameFieldsRequired;
                return c_enOperationResult;
            }

            #endregion


            if (_ItemType == enItemType.NormalItem)
            {
                #region VMItem

                VMItem NormalItem = null;


                ConcurrentQueue<ItemStock> ItNormalStockList = null;
                c_enOperationResult = GetItemStockQueue(_ItemId, ref ItNormalStockList);

                if (c_enOperationResult != enReturnCode.Success)
                {
                    return c_enOperationResult;
                }


                decimal LastPurchasePrice = 0.0M;
                decimal HighestPurchasePrice = 0.0M;


                // The newest batch by CreatedDate gives the last price whatever its cost, and Max
                // over all batches gives the highest: batches costing 7, 5 and 6 from oldest to
                // newest yield last 6 and highest 7.
                if (ItNormalStockList?.Count > 0)
                {
                    #region Accumilate

                    //
                    // STORE & ROOM
                    //
                    LastPurchasePrice = ItNormalStockList.OrderByDescending(item => item.CreatedDate).FirstOrDefault().CostNetPerUnit;
                    HighestPurchasePrice = ItNormalStockList.Max(item => item.CostNetPerUnit);

                    c_enOperationResult = GetItemById(_ItemId, ref NormalItem);

                    if (c_enOperationResult == enReturnCode.Success && NormalItem is null)
                    {
                        c_enOperationResult = enReturnCode.SaleTransItemNotFound;
                        return c_enOperationResult;
                    }

                    #endregion Accumilate
                }

                // An empty queue leaves both prices at 0, so an item with no batches also gets
                // InvTransZeroEntryNotAllowed.
                if (LastPurchasePrice <= 0.0000M)
                {
                    c_enOperationResult = enReturnCode.InvTransZeroEntryNotAllowed;
                    return c_enOperationResult;
                }

                if (HighestPurchasePrice <= 0.0000M)
                {
                    c_enOperationResult = enReturnCode.InvTransZeroEntryNotAllowed;
                    return c_enOperationResult;
                }

                _LastPurchasePrice = LastPurchasePrice;
                _HighestPurchasePrice = HighestPurchasePrice;

                #endregion VMItem
            }

            return c_enOperationResult;
        }

        /// <summary>
        /// Reads the item's stock history from the database rather than the queue. Highest comes
        /// from every history row, while last comes from the newest row with positive cost and
        /// StockSourceTypeIdFK 0; both refs are written only when both are positive.
        /// </summary>
        public static enReturnCode GetItemLastPurchasePrice(string _ItemId, ref decimal _HighestPurchasePrice, ref decimal _LastPurchasePrice)
        {
            #region var

            enReturnCode c_enOperationResult = enReturnCode.Success;

            
            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                c_enOperationResult = enReturnCode.CodeAndNameFieldsRequired;
                return c_enOperationResult;
            }

            #endregion

            #region VMItem

            VMItem NormalItem = null;


            List<ItemStock> ItNormalStockList = new List<ItemStock>();

            using (CDbContext dbCtx = new CDbContext())
            {
                // Rows are re-ordered below by CreatedDate, so the last-price choice does not
                // depend on the order this call returns them in.
                dbCtx.GetItemStockHistory(enOrderByType.END.ToString(), _ItemId, ref ItNormalStockList);
            }

            if (c_enOperationResult != enReturnCode.Success)
            {
                return c_enOperationResult;
            }


            decimal LastPurchasePrice = 0.0M;
            decimal HighestPurchasePrice = 0.0M;


            if (ItNormalStockList?.Count > 0)
            {
                #region Accumilate

                //
                // STORE & ROOM
                //
                HighestPurchasePrice = ItNormalStockList.Max(itm => itm.CostNetPerUnit);


                //
                // LAST PURCHASE ONLY (StockSourceTypeIdFK == 0)
                //
                var item = ItNormalStockList
                            .OrderByDescending(itm => itm.CreatedDate)
                            .Where(itm => itm.CostNetPerUnit > decimal.Zero && itm.StockSourceTypeIdFK == 0)
                            .FirstOrDefault();

                // Example: rows, newest first, costing 0 with source 0, 9 with source 2, and 6
                // with source 0 give last 6 and highest 9. If no row qualifies, last stays 0 and
                // InvTransZeroEntryNotAllowed is returned.
                if (item != null)
                {
                    LastPurchasePrice = item.CostNetPerUnit;
                }


                // The item lookup runs only when history exists; a lookup failure is kept and
                // returned after the refs are written, provided both prices are positive.
                c_enOperationResult = GetItemById(_ItemId, ref NormalItem);

                if (c_enOperationResult == enReturnCode.Success && NormalItem is null)
                {
                    c_enOperationResult = enReturnCode.SaleTransItemNotFound;
                    return c_enOperationResult;
                }

                #endregion Accumilate
            }

            if (LastPurchasePrice <= 0.0000M)
            {
                c_enOperationResult = enReturnCode.InvTransZeroEntryNotAllowed;
                return c_enOperationResult;
            }

            if (HighestPurchasePrice <= 0.0000M)
            {
                c_enOperationResult = enReturnCode.InvTransZeroEntryNotAllowed;
                return c_enOperationResult;
            }

            _LastPurchasePrice = LastPurchasePrice;
            _HighestPurchasePrice = HighestPurchasePrice;

            #endregion VMItem

            return c_enOperationResult;
        }

        #endregion SaleItem
    }
}
