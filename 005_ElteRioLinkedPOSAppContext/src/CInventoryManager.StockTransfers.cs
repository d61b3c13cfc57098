/*
 * Records inventory movements as stock rows and stock-ledger entries, and looks up items, stock
 * batches and product components. The write methods only queue inserts and updates on the caller's
 * DbEntityList, so the caller decides when and whether they are saved. CreateLostBrokenEntries
 * reduces an existing stock row and logs a credit. The transfer and branch-return methods insert a
 * new stock row and a ledger row joined by one shared id, while the head-office return only logs a
 * ledger credit. The lookup methods report their outcome as an enReturnCode and hand results back
 * through ref parameters.
 */
namespace ElteRio.LinkedPOS.AppContext
{
   #region using ...

   using ElteRio.Common;
   using ElteRio.LinkedPOS.AppContext;
   using ElteRio.LinkedPOS.Common;
   using ElteRio.LinkedPOS.DbContext;
   using ElteRio.LinkedPOS.Exceptions;
   using ElteRio.LinkedPOS.IntegrationKit;
   using System;
   using System.Collections.Concurrent;
   using System.Collections.Generic;
   using System.Diagnostics;
   using System.Linq;
   
   #endregion
   public sealed partial class CInventoryManager
   {
      #region public members ...


      #endregion

      #region public methods ...

      /// <summary>
      /// Writes off a quantity of a stock batch as lost, broken or expired: it logs a ledger credit
      /// at the batch's own costs and lowers the batch's counts, taking from the shop first and
      /// then from the storeroom.
      /// </summary>
      public static void CreateLostBrokenEntries(VMItemStock _ItemStock, decimal _LostStolenQuantity, DbEntityList _DbEntities)
      {
         using (new CDbContext())
         {
            // Inventory Ledger
            LedgerStock _LedgerStock = new LedgerStock() 
            { 
               LedgerStockIdPK             = Guid.NewGuid().ToString(),
               SequenceNumber              = Stopwatch.GetTimestamp(),
               ItemIdFK                    = _ItemStock.ItemIdFK,
               LedgerStockSourceTypeIdFK   = (int)enLedgerStockSourceType.OVER_SOLD,
               EntryDescription            = CLocale.GetTextByName("LOST_OR_BROKEN_INVENTORY", "Inventory Lost or Broken or Expired"),
               Credit                      = _LostStolenQuantity,
               Debit                       = decimal.Zero,
               CostPerUnit                 = _ItemStock.CostPerUnit,
               CostDiscountPerUnit         = _ItemStock.CostDiscountPerUnit,
               CostTaxablePerUnit          = _ItemStock.CostTaxablePerUnit,
               CostTaxPerUnit              = _ItemStock.CostTaxPerUnit,
               NetCostPerUnit              = _ItemStock.CostNetPerUnit,
               ItemStockIdFK               = _ItemStock.ItemStockIdPK,
               CreatedDate                 = CDT.GetCurrentDateTime(),
               CreatedBy                   = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
               OfficeIdFK                  = _ItemStock.OfficeIdFK.Value,
               SalesDeskIdFK               = _ItemStock.SalesDeskIdFK.Value
            };
            // The ledger row is only queued here; nothing is saved until the caller commits
            // _DbEntities.
            _DbEntities.Insert(_LedgerStock);

            // Stock Ledger
            _ItemStock.StockAvailable   = _ItemStock.StockAvailable - _LostStolenQuantity;
            // Available stock drops by the full quantity, while the shop count may go negative and
            // is settled just below.
            _ItemStock.StockInShop      = _ItemStock.StockInShop - _LostStolenQuantity;
            // Any shortfall in the shop is taken from the storeroom. Example: shop 3, storeroom
            // 10, available 13, loss 5 gives shop -2, so storeroom becomes 8, shop 0 and available
            // 8.
            if (_ItemStock.StockInShop < decimal.Zero)
            {
               _ItemStock.StockInStoreroom = _ItemStock.StockInStoreroom - Math.Abs(_ItemStock.StockInShop);
               // If the storeroom cannot cover the shortfall, it is clamped at zero. With shop 3,
               // storeroom 1 and a loss of 5, the storeroom reaches -1 and is set to 0, while
               // available still falls by the full 5.
               if (_ItemStock.StockInStoreroom < decimal.Zero)
               {
                  _ItemStock.StockInStoreroom = decimal.Zero;
               }
               _ItemStock.StockInShop = decimal.Zero;
            }
            _ItemStock.ModifiedBy   = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            _ItemStock.ModifiedDate = CDT.GetCurrentDateTime();
            // The view model's values are copied into a new ItemStock entity so that the update is
            // queued on the database type instead of the view model.
            ItemStock _NewAdjustStock = CValueIjector.InjectFrom<ItemStock>(new ItemStock(), _ItemStock);
            _DbEntities.Update(_NewAdjustStock);
         }
      }

      /// <summary>
      /// For every transfer line, this creates a new stock batch at this office and a matching
      /// ledger debit. Both use the line's prices and the transfer's approval date.
      /// </summary>
      public static void CreateItemStockTransferEntries(ItemStockTransfers _ItemStockTransfer, List<ItemStockTransferDetails> _ItemStockTransferDetailsList, DbEntityList _DbEntities)
      {
         // A null or empty detail list queues nothing.
         if (_ItemStockTransferDetailsList == null || _ItemStockTransferDetailsList.Count == 0)
         {
            return;
         }

         foreach (ItemStockTransferDetails _ItemStockTransferDetail in _ItemStockTransferDetailsList)
         {
            // This GUID becomes the new stock row's primary key and the ledger row's
            // ItemStockIdFK, which is what ties the two rows together.
            string _PONumber = Guid.NewGuid().ToString();
            ItemStock _StockToTransfer = null;
            LedgerStock _PONumberLedger = null;

            // Inventory Ledger
            _PONumberLedger = new LedgerStock()
            {
               LedgerStockIdPK            = Guid.NewGuid().ToString(),
               SequenceNumber             = Stopwatch.GetTimestamp(),
               ItemIdFK                   = _ItemStockTransferDetail.ItemIdFK,
               LedgerStockSourceTypeIdFK  = (int)enLedgerStockSourceType.TRANSFERRED_TO_BRANCH,
               LedgerStockSourceIdFK      = _ItemStockTransfer.ItemStockTransferIdPK,
               LedgerStockSourceEntityIdFK = _ItemStockTransferDetail.ItemStockTransferDetailIdPK,
               EntryDescription           = CLocale.GetTextByName("STOCK_TRANSFERRED_FROM_HEAD_OFFICE", "Stock Transferred from Head Office"),
               Debit                      = _ItemStockTransferDetail.StockTransferred,
               Credit                     = decimal.Zero,
               CostPerUnit                = _ItemStockTransferDetail.PricePerUnit,
               CostDiscountPerUnit        = _ItemStockTransferDetail.PriceDiscountAmount,
               CostTaxablePerUnit         = _ItemStockTransferDetail.PriceTaxableAmount,
               CostTaxPerUnit             = _ItemStockTransferDetail.PriceTaxAmount,
               NetCostPerUnit             = _ItemStockTransferDetail.PriceNetPerUnit,
               ItemStockIdFK              = _PONumber,
               CreatedDate                = _ItemStockTransfer.ApprovedDate,
               CreatedBy                  = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
               OfficeIdFK                 = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
               SalesDeskIdFK              = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
            };
            // The ledger row is queued before the stock row it points to, so the order of inserts
            // within _DbEntities is ledger first.
            _DbEntities.Insert(_PONumberLedger);

            // Stock Ledger
            _StockToTransfer = new ItemStock()
            {
               ItemStockIdPK        = _PONumber,
               ItemIdFK             = _ItemStockTransferDetail.ItemIdFK,
               SequenceNumber       = Stopwatch.GetTimestamp(),
               StockSourceTypeIdFK  = (int)enLedgerStockSourceType.TRANSFERRED_TO_BRANCH,
               StockSourceIdFK      = _ItemStockTransfer.ItemStockTransferIdPK,
               CostPerUnit          = _ItemStockTransferDetail.PricePerUnit,
               CostDiscountPerUnit  = _ItemStockTransferDetail.PriceDiscountAmount,
               CostTaxablePerUnit   = _ItemStockTransferDetail.PriceTaxableAmount,
               CostTaxPerUnit       = _ItemStockTransferDetail.PriceTaxAmount,
               CostNetPerUnit       = _ItemStockTransferDetail.PriceNetPerUnit,
               StockReceived        = _ItemStockTransferDetail.StockTransferred,
               StockAvailable       = _ItemStockTransferDetail.StockTransferred,
               ExpiryDate           = _ItemStockTransferDetail.ExpiryDate,
               StockInShop          = _ItemStockTransferDetail.StockInShop,
               StockInStoreroom     = _ItemStockTransferDetail.StockInStoreroom,
               OfficeIdFK           = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
               CreatedBy            = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
               CreatedDate          = _ItemStockTransfer.ApprovedDate,
               ModifiedBy           = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
               ModifiedDate         = _ItemStockTransfer.ApprovedDate,
            };
            // Office and user come from the current client context, so the batch is booked to
            // whoever is signed in when this runs.
            _DbEntities.Insert(_StockToTransfer);
         }
      }

      /// <summary>
      /// Logs a ledger credit for stock sent back to head office, tagged with the return and
      /// return-line ids. It does not insert or change any stock row.
      /// </summary>
      public static void CreateItemStockReturnEntries(VMItemStockReturns _ItemStockTransfer, VMItemStockReturnDetails itemStockTransferDetails, DbEntityList _DbEntities)
      {
         // A null return header or detail queues nothing.
         if (_ItemStockTransfer == null || itemStockTransferDetails == null)
         {
            return;
         }
         // The GUID only fills the ledger's ItemStockIdFK; no stock row with this key is created
         // in this method.
         string _PONumber = Guid.NewGuid().ToString();
         LedgerStock _PONumberLedger = null;
         _PONumberLedger = new LedgerStock()
         {
            LedgerStockIdPK            = Guid.NewGuid().ToString(),
            SequenceNumber             = Stopwatch.GetTimestamp(),
            ItemIdFK                   = itemStockTransferDetails.ItemIdFK,
            LedgerStockSourceTypeIdFK  = (int)enLedgerStockSourceType.RETURNED_TO_HEAD_OFFICE,
            LedgerStockSourceIdFK      = _ItemStockTransfer.ItemStockReturnIdPK,
            LedgerStockSourceEntityIdFK = itemStockTransferDetails.ItemStockReturnDetailIdPK,
            EntryDescription           = CLocale.GetTextByName("STOCK_RETURNED_TO_HEAD_OFFICE", "Stock Returned to Head Office"),
            Debit                      = decimal.Zero,
            Credit                     = itemStockTransferDetails.StockReturned,
            CostPerUnit                = itemStockTransferDetails.PricePerUnit,
            CostDiscountPerUnit        = itemStockTransferDetails.PriceDiscountAmount,
            CostTaxablePerUnit         = itemStockTransferDetails.PriceTaxableAmount,
            CostTaxPerUnit             = itemStockTransferDetails.PriceTaxAmount,
            NetCostPerUnit             = itemStockTransferDetails.PriceNetPerUnit,
            ItemStockIdFK              = _PONumber,
            CreatedDate                = _ItemStockTransfer.ApprovedDate,
            CreatedBy                  = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
            OfficeIdFK                 = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
            SalesDeskIdFK              = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
         };
         _DbEntities.Insert(_PONumberLedger);
      }

      /// <summary>
      /// Adds stock returned from a branch as a new batch at this office, with the whole quantity
      /// placed in the shop, and logs a matching ledger debit linked to it.
      /// </summary>
      public static void CreateReturnFromBranchEntries(ItemStockReturns doItemStockReturn, ItemStockReturnDetails doItemStockReturnDetails, DbEntityList _DbEntities)
      {
         // One timestamp is taken once and reused, so the stock row's created and modified dates
         // and the ledger's created date are identical.
         DateTime _CurDateTime = CUtility.GetCurrentDateTime();
         ItemStock _ItemStock = new ItemStock()
         {
            ItemStockIdPK        = Guid.NewGuid().ToString(),
            ItemIdFK             = doItemStockReturnDetails.ItemIdFK,
            ItemCode             = doItemStockReturnDetails.ItemCode,
            ItemName             = doItemStockReturnDetails.ItemName,
            SequenceNumber       = Stopwatch.GetTimestamp(),
            OfficeIdFK           = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
            StockSourceTypeIdFK  = (int)enLedgerStockSourceType.RETURNED_FROM_BRANCH,
            StockSourceIdFK      = doItemStockReturn.ItemStockReturnIdPK,
            CostPerUnit          = doItemStockReturnDetails.PricePerUnit,
            CostDiscountPerUnit  = doItemStockReturnDetails.PriceDiscountAmount,
            CostTaxablePerUnit   = doItemStockReturnDetails.PriceTaxableAmount,
            CostTaxPerUnit       = doItemStockReturnDetails.PriceTaxAmount,
            CostNetPerUnit       = doItemStockReturnDetails.PriceNetPerUnit,
            StockReceived        = doItemStockReturnDetails.StockReturned,
            CreatedDate          = _CurDateTime,
            CreatedBy            = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
            StockAvailable       = doItemStockReturnDetails.StockReturned,
            StockInShop          = doItemStockReturnDetails.StockReturned,
            StockInStoreroom     = decimal.Zero,
            ModifiedDate         = _CurDateTime,
            ModifiedBy           = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
         };
         // Stock Ledger
         _DbEntities.Insert(_ItemStock);

         // Inventory Ledger
         LedgerStock _PONumberLedger = new LedgerStock()
         {
            LedgerStockIdPK              = Guid.NewGuid().ToString(),
            SequenceNumber               = Stopwatch.GetTimestamp(),
            ItemIdFK                     = doItemStockReturnDetails.ItemIdFK,
            LedgerStockSourceTypeIdFK    = (int)enLedgerStockSourceType.RETURNED_FROM_BRANCH,
            LedgerStockSourceIdFK        = doItemStockReturn.ItemStockReturnIdPK,
            LedgerStockSourceEntityIdFK  = doItemStockReturnDetails.ItemStockReturnDetailIdPK,
            EntryDescription             = @"Purchase Order",
            Debit                        = doItemStockReturnDetails.StockReturned,
            Credit                       = decimal.Zero,
            CostPerUnit                  = doItemStockReturnDetails.PricePerUnit,
            CostDiscountPerUnit          = doItemStockReturnDetails.PriceDiscountAmount,
            CostTaxablePerUnit           = doItemStockReturnDetails.PriceTaxableAmount,
            CostTaxPerUnit               = doItemStockReturnDetails.PriceTaxAmount,
            NetCostPerUnit               = doItemStockReturnDetails.PriceNetPerUnit,
            ItemStockIdFK                = _ItemStock.ItemStockIdPK,
            CreatedDate                  = _CurDateTime,
            CreatedBy                    = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
            OfficeIdFK                   = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
            SalesDeskIdFK                = -1,
         };
         // Unlike the transfer path, the sales desk here is a fixed value and not the current
         // user's desk.
         _DbEntities.Insert(_PONumberLedger);
      }

      /// <summary>
      /// Resolves an item by id by checking the sellable-items cache, then the sellable-products
      /// cache, then the database. A hit is returned in _Item with Success, and a miss returns
      /// RecordNotFoundWithGivenId.
      /// </summary>
      public static enReturnCode GetItemById(string _ItemId, ref VMItem _Item)
      {
         enReturnCode _EnumReturnCode = enReturnCode.Success;
         // A blank id returns at once and leaves _Item untouched.
         if (string.IsNullOrWhiteSpace(_ItemId))
         {
            return _EnumReturnCode = enReturnCode.ItemIdIsEmpty;
         }

         // first look in Sellable Items Cache
         int _Attempts = 0;
         // TryGetValue is tried up to three times in a row with no delay between tries. Because it
         // is an out parameter, a miss resets _Item to null, so whatever the caller passed in is
         // overwritten.
         while (_Attempts++ < 3)
         {
            if (CAppCache.INSTANCE.SellableItemsById.TryGetValue(_ItemId, out _Item))
            {
               break;
            }
         }
         // second look in Products Cache
         if (_Item == null)
         {
            _Attempts = 0;
            while (_Attempts++ < 3)
            {
               if (CAppCache.INSTANCE.SellableProductsById.TryGetValue(_ItemId, out _Item))
               {
                  break;
               }
            }
         }
         // third: request from DB
         if (_Item == null)
         {
            using (CDbContext _DbContext = new CDbContext())
            {
               Items _ItemDO = null;
               // The database return code is kept. If the call fails or returns no row, _Item
               // stays null and the check below replaces the code with RecordNotFoundWithGivenId.
               _EnumReturnCode = _DbContext.GetItem(RequestContext, _ItemId, string.Empty, ref _ItemDO, false);
               if (_EnumReturnCode == enReturnCode.Success && _ItemDO != null)
               {
                  // Database rows are copied into a VMItem so that callers get the same type the
                  // caches return.
                  _Item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _ItemDO);
               }
            }
         }
         if (_Item == null)
         {
            return _EnumReturnCode = enReturnCode.RecordNotFoundWithGivenId;
         }

         return _EnumReturnCode;
      }

      /// <summary>
      /// Loads an item's stock batches into a queue in the order the database returns them, then
      /// checks whether any stock can be sold under the storeroom setting.
      /// </summary>
      public static enReturnCode GetItemStockQueue(string _ItemId, ref ConcurrentQueue<ItemStock> _ItemStocksQueue)
      {
         enReturnCode _EnumReturnCode = enReturnCode.Success;
         if (string.IsNullOrWhiteSpace(_ItemId))
         {
            return _EnumReturnCode = enReturnCode.ItemIdIsEmpty;
         }

         using (CDbContext _DbContext = new CDbContext())
         {
            List<ItemStock> _Items = new List<ItemStock>();
            // The database call's return value is ignored; only the filled list is used.
            _DbContext.GetItemStock(RequestContext.LanguageISO2, _ItemId, ref _Items);
            if (_Items?.Count > 0)
            {
               // A new queue is built only when rows come back. Otherwise the caller's queue is
               // left as it was, so a null input gives PriceInfoNotFoundForItem, and only an empty
               // queue passed in can reach the Count == 0 case.
               _ItemStocksQueue = new ConcurrentQueue<ItemStock>();
               for (Int32 i = 0; i < _Items.Count; i++)
               {
                  _ItemStocksQueue.Enqueue(_Items[i]);
               }
            }
         }

         if (_ItemStocksQueue == null)
         {
            return _EnumReturnCode = enReturnCode.PriceInfoNotFoundForItem;
         }
         if (_ItemStocksQueue.Count == 0)
         {
            return _EnumReturnCode = enReturnCode.StockNotAvailableForItem;
         }

         // Without auto-consume from the storeroom, the shop and storeroom totals are judged
         // apart. Example: shop 0 and storeroom 4 returns StockMustBeBroughtFromStoreroom, while
         // shop 2 and storeroom 0 returns Success.
         if (CRuntimeSettings.AutoConsumeStockFromStoreRoom == false)
         {
            decimal _StockInShopSum = _ItemStocksQueue.Sum(item => item.StockInShop);
            decimal _StockInStoreroomSum = _ItemStocksQueue.Sum(item => item.StockInStoreroom);
            if (_StockInShopSum <= decimal.Zero && _StockInStoreroomSum <= decimal.Zero)
            {
               return _EnumReturnCode = enReturnCode.StockNotAvailableForItem;
            }
            if (_StockInShopSum <= decimal.Zero && _StockInStoreroomSum > decimal.Zero)
            {
               return _EnumReturnCode = enReturnCode.StockMustBeBroughtFromStoreroom;
            }
         }
         else
         {
            // With auto-consume on, only the total StockAvailable across batches matters, and a
            // sum of zero or less means no stock.
            if (_ItemStocksQueue.Sum(item => item.StockAvailable) <= decimal.Zero)
            {
               return _EnumReturnCode = enReturnCode.StockNotAvailableForItem;
            }
         }

         // Success still returns the full queue, including batches whose own counts are zero.
         return _EnumReturnCode;
      }

      /// <summary>
      /// Fetches the component items of a product and returns them as VMItemsCombo copies. If none
      /// are found, it returns ProductItemListEmpty.
      /// </summary>
      public static enReturnCode GetProductItems(string _ProductId, ref List<VMItemsCombo> _ProductItemsList)
      {
         enReturnCode _EnumReturnCode = enReturnCode.Success;
         if (string.IsNullOrWhiteSpace(_ProductId))
         {
            return _EnumReturnCode = enReturnCode.ProductIdIsEmpty;
         }

         List<ItemsCombo> _ComboItemsList = new List<ItemsCombo>();
         using (CDbContext _DbContext = new CDbContext())
         {
            // The query is restricted to the PRODUCT item type, and any return value from the
            // database call is ignored.
            _DbContext.GetProductItems(RequestContext, (Int32)enItemType.PRODUCT, _ProductId, ref _ComboItemsList);
         }
         // A new list replaces the caller's list only when rows come back. Otherwise the caller's
         // list is kept, and it then decides the result through the null-or-empty check below.
         if (_ComboItemsList?.Count > 0)
         {
            _ProductItemsList = new List<VMItemsCombo>();
            foreach (var _ItemsCombo in _ComboItemsList)
            {
               _ProductItemsList.Add(CValueIjector.InjectFrom<VMItemsCombo>(new VMItemsCombo(), _ItemsCombo));
            }
         }
         if (_ProductItemsList == null || _ProductItemsList.Count == 0)
         {
            return _EnumReturnCode = enReturnCode.ProductItemListEmpty;
         }

         return _EnumReturnCode;
      }

      #endregion
   }
}
