/*
 * Builds and tears down an in-memory cache of sellable items and combos for the point-of-sale
 * context. Init records the first call and returns the shared instance. subInit registers that
 * instance with the integration kit connector and then runs subLoadCacheData, which reads stock
 * items page by page, then non-stock items, then combos and their component lists. Each row is
 * trimmed, turned into a VMItem and filed into lookup maps by id, code and name, and rows with
 * StatusIdFK 1 also go into autocomplete sources. IsAppExisting is checked between reads and ends
 * the load early when true, and Dispose detaches the instance from the connector.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;

namespace ElteRio.LinkedPOS.AppContext
{
	public sealed partial class CAppCache : IAppCache
	{
		private static CAppCache m_INSTANCE = null;
		public static object GlobalSyncLocker = new object();

		private static object SyncLocker = new object();
		/// <summary>
		/// Set by the first Init call and never cleared in this file, so later calls go straight to
		/// returning INSTANCE.
		/// </summary>
		private static bool IsInitialized = false;

		private static bool _IsAppExisting = false;


		/// <summary>
		/// Passed as the language argument to every cache query in subLoadCacheData; it is not
		/// assigned in this file.
		/// </summary>
		private string _LanguageISO;

		/// <summary>
		/// Both paths return the same INSTANCE. The flag only records that a first call has
		/// happened, and loading is not started from here.
		/// </summary>
		public static IAppCache Init()
		{
			if (IsInitialized == true)
				return CAppCache.INSTANCE;

			IsInitialized = true;

			return CAppCache.INSTANCE;
		}

		public void Close()
		{
			subClose();
		}

		/// <summary>
		/// Only detaches this cache from the integration kit connector; the cached maps and
		/// autocomplete sources are left as they are.
		/// </summary>
		public void Dispose()
		{
			subDestroy();
		}

		#region Private

		/// <summary>
		/// The connector is pointed at this instance first, and only then is the cache filled.
		/// </summary>
		private void subInit()
		{
			CIntegrationKitManager.Connector.IntegrationAppContext = this;
			subLoadCacheData();
		}
		private void subLoadCacheData()
		{
			// The counts only decide which of the three sections below run: a count of zero or
			// less skips that section entirely.
			int nItemCount = 0;
			int nComboItemCount = 0;
			int nNonStockItemCount = 0;
			enReturnCode retCode;

			using (CDbContext db = new CDbContext())
			{
				// Going by the variables they fill, the second argument selects the kind counted:
				// 0 for stock items, 1 for combos and 2 for non-stock items.
				retCode = db.GetItemCount(ref nItemCount, 0, 1);
				retCode = db.GetItemCount(ref nComboItemCount, 1, 1);
				retCode = db.GetItemCount(ref nNonStockItemCount, 2, 1);

				// Get cashable items
				int nRetRowCount = 0;

				int pageCount = 1;

				if (nItemCount > 0)
				{
					// Plans one page of 100 rows more than the whole pages in the count. For
					// example, a count of 250 gives 3 pages, and a count of 200 also gives 3, so a
					// third read finds the empty or short tail.
					pageCount = (nItemCount) / 100 + 1;

					for (int nPage = 1; nPage <= pageCount; nPage++)
					{
						List<Items> itemList = null;

						// Reads page nPage of up to 100 rows; when the call does not return
						// Success, nothing from that page is cached.
						retCode = db.GetCacheItemsList(_LanguageISO, ref itemList, 1, nPage, 100, ref nRetRowCount);
						if (retCode == enReturnCode.Success)
						{
							// UnitOfMeasure.. collect the names
							var UnitOfMeasures = this.UnitOfMeasures;

							foreach (Items dr in itemList)
							{
								// Trim the item's idpk
								dr.ItemIdPK = (dr.ItemIdPK ?? "").Trim();

								// Trim the item's code
								dr.ItemCode = (dr.ItemCode ?? "").Trim();

								// Trim the item's code
								dr.InternalItemCode = (dr.InternalItemCode ?? "").Trim();

								// Trim the item's code
								dr.InternationalItemCode = (dr.InternationalItemCode ?? "").Trim();

								// Trim the item's code
								dr.ExternalItemCode = (dr.ExternalItemCode ?? "").Trim();

								// Trim the item's name
								dr.ItemName = (dr.ItemName ?? "").Trim();

								// Because the fields were trimmed first, with null turned into an
								// empty string, every key taken from this VMItem below is trimmed
								// and non-null, and a nameless row still gets a name key.
								var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), dr);

								// Assign UoMName if any
								var uom = UnitOfMeasures.FirstOrDefault(u => u.Val == item.UnitOfMeasureIdFK);

								// The unit is found by matching Val to UnitOfMeasureIdFK; when no
								// unit matches, UnitOfMeasureName keeps whatever the injection
								// gave it.
								if (uom != null)
									item.UnitOfMeasureName = uom.Txt;

								// Only rows with StatusIdFK 1 feed the autocomplete sources, and
								// blank codes are left out; the name is added for each such row
								// without a blank check. The lookup maps further down take rows of
								// any status.
								if (!string.IsNullOrWhiteSpace(item.ItemCode)
									&& item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode)
									&& item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternalItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode)
									&& item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
								}

								if (item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemName);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
								}

								// TryAdd keeps the first item stored under a key. When two rows
								// share a code or a name the earlier row wins, and a name equal to
								// another row's code does not replace that row in SellableItems.
								if (!string.IsNullOrWhiteSpace(item.ItemCode))
								{
									SellableItems.TryAdd(item.ItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
								{
									SellableItems.TryAdd(item.InternalItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
								{
									SellableItems.TryAdd(item.InternationalItemCode, item);
								}

								SellableItems.TryAdd(item.ItemName, item);

								// The AllSellableItemsAndProducts maps are shared with the
								// non-stock and combo passes. Because stock items load first, a
								// stock item keeps any key that a later non-stock item or combo
								// also uses.
								AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
								AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
								SellableItemsById.TryAdd(item.ItemIdPK, item);

								if (!string.IsNullOrWhiteSpace(item.ItemCode))
								{
									SellableItemsByCode.TryAdd(item.ItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
								{
									SellableItemsByCode.TryAdd(item.InternalItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
								{
									SellableItemsByCode.TryAdd(item.InternationalItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
								}

								SellableItemsByName.TryAdd(item.ItemName, item);
								AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);
							}
						}

						// A missing or short page means the end was reached. A full page on the
						// last planned step means rows were added since counting, so pageCount
						// grows by one: a count of 100 plans 2 pages, and a full page 2 extends
						// the loop to read page 3.
						if (itemList == null || itemList.Count < 100)
							break;

						// The exit check that follows is reached only after a full page, and
						// returning from here skips the non-stock and combo sections too.
						if (nPage == pageCount && itemList != null && itemList.Count == 100)
							pageCount++;

						// If app is to exit then, exit
						if (IsAppExisting == true)
							return;
					}
				}

				// Non-stock items go through the same trimming and filing as stock items, into the
				// same SellableItems maps and autocomplete sources. They therefore only fill keys
				// that no stock item has already taken.
				if (nNonStockItemCount > 0)
				{
					// The call returns the whole list, so a single pass reads it.
					pageCount = 1;

					// With pageCount fixed at 1, this loop body runs once. The break and exit
					// checks only decide whether the method returns before the combo section.
					for (int nPage = 1; nPage <= pageCount; nPage++)
					{
						List<Items> itemList = null;

						// This call takes no page number or page size, so it reads every
						// non-stock item at once.
						retCode = db.GetCacheItemsNonStockList(_LanguageISO, ref itemList, 1);

						if (retCode == enReturnCode.Success)
						{
							// UnitOfMeasure.. collect the names
							var UnitOfMeasures = this.UnitOfMeasures;

							foreach (Items dr in itemList)
							{
								// Trim the item's idpk
								dr.ItemIdPK = (dr.ItemIdPK ?? "").Trim();

								// Trim the item's code
								dr.ItemCode = (dr.ItemCode ?? "").Trim();

								// Trim the item's code
								dr.InternalItemCode = (dr.InternalItemCode ?? "").Trim();

								// Trim the item's code
								dr.InternationalItemCode = (dr.InternationalItemCode ?? "").Trim();

								// Trim the item's code
								dr.ExternalItemCode = (dr.ExternalItemCode ?? "").Trim();

								// Trim the item's name
								dr.ItemName = (dr.ItemName ?? "").Trim();

								var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), dr);

								// Assign UoMName if any
								var uom = UnitOfMeasures.FirstOrDefault(u => u.Val == item.UnitOfMeasureIdFK);

								if (uom != null)
									item.UnitOfMeasureName = uom.Txt;

								if (!string.IsNullOrWhiteSpace(item.ItemCode)
									&& item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode)
									&& item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternalItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode)
									&& item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
								}

								if (item.StatusIdFK == 1)
								{
									ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemName);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
								}

								if (!string.IsNullOrWhiteSpace(item.ItemCode))
								{
									SellableItems.TryAdd(item.ItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
								{
									SellableItems.TryAdd(item.InternalItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
								{
									SellableItems.TryAdd(item.InternationalItemCode, item);
								}

								SellableItems.TryAdd(item.ItemName, item);

								AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
								AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
								SellableItemsById.TryAdd(item.ItemIdPK, item);

								if (!string.IsNullOrWhiteSpace(item.ItemCode))
								{
									SellableItemsByCode.TryAdd(item.ItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
								{
									SellableItemsByCode.TryAdd(item.InternalItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
								{
									SellableItemsByCode.TryAdd(item.InternationalItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
								}

								SellableItemsByName.TryAdd(item.ItemName, item);
								AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);
							}
						}

						if (itemList == null || itemList.Count < 100)
							break;

						// If app is to exit then, exit
						if (IsAppExisting == true)
							return;
					}
				}

				// Combo rows go into the SellableProducts maps and
				// ProductLookupAutoCompleteDataSource instead of the item maps. They still share
				// the AllSellableItemsAndProducts maps and the combined autocomplete source, where
				// stock and non-stock keys already present win.
				if (nComboItemCount > 0)
				{
					// The call returns the whole list, so a single pass reads it.
					pageCount = 1;

					for (int nPage = 1; nPage <= pageCount; nPage++)
					{
						List<Items> itemList = null;

						// Like the non-stock read, this call takes no page arguments and reads
						// every combo at once.
						retCode = db.GetCacheItemsComboList(_LanguageISO, ref itemList, 1);

						if (retCode == enReturnCode.Success)
						{
							// Unlike the two item passes, combos get no unit-of-measure name.
							foreach (Items dr in itemList)
							{
								// Trim the item's idpk
								dr.ItemIdPK = (dr.ItemIdPK ?? "").Trim();

								// Trim the item's code
								dr.ItemCode = (dr.ItemCode ?? "").Trim();

								// Trim the item's code
								dr.InternalItemCode = (dr.InternalItemCode ?? "").Trim();

								// Trim the item's code
								dr.InternationalItemCode = (dr.InternationalItemCode ?? "").Trim();

								// Trim the item's code
								dr.ExternalItemCode = (dr.ExternalItemCode ?? "").Trim();

								// Trim the item's name
								dr.ItemName = (dr.ItemName ?? "").Trim();

								var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), dr);

								if (!string.IsNullOrWhiteSpace(item.ItemCode)
									&& item.StatusIdFK == 1)
								{
									ProductLookupAutoCompleteDataSource.Add(item.ItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode)
									&& item.StatusIdFK == 1)
								{
									ProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode)
									&& item.StatusIdFK == 1)
								{
									ProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
								}

								if (item.StatusIdFK == 1)
								{
									ProductLookupAutoCompleteDataSource.Add(item.ItemName);
									ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
								}

								if (!string.IsNullOrWhiteSpace(item.ItemCode))
								{
									SellableProducts.TryAdd(item.ItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
								{
									SellableProducts.TryAdd(item.InternalItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
								{
									SellableProducts.TryAdd(item.InternationalItemCode, item);
								}

								SellableProducts.TryAdd(item.ItemName, item);

								AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
								AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
								SellableProductsById.TryAdd(item.ItemIdPK, item);

								if (!string.IsNullOrWhiteSpace(item.ItemCode))
								{
									SellableProductsByCode.TryAdd(item.ItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
								}
								if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
								{
									SellableProductsByCode.TryAdd(item.InternalItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
								}

								if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
								{
									SellableProductsByCode.TryAdd(item.InternationalItemCode, item);
									AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
									AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
								}

								SellableProductsByName.TryAdd(item.ItemName, item);
								AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);
							}
						}

						if (itemList == null || itemList.Count < 100)
							break;

						// If app is to exit then, exit
						if (IsAppExisting == true)
							return;
					}

					// If app is to exit then, exit
					if (IsAppExisting == true)
						return;

					// Get ItemsCombo
					{
						// Component rows are read only when combos were counted and no exit was
						// requested. If the call fails or returns no list, ItemsCombo is left
						// unchanged.
						List<ItemsCombo> itemsComboList = null;

						retCode = db.GetCacheProductItemsList(_LanguageISO, ref itemsComboList);

						if (retCode == enReturnCode.Success && itemsComboList != null)
						{
							foreach (var prodItem in itemsComboList)
							{
								// Groups component rows by ItemsComboIdPK and creates the list on
								// the first row seen for that combo. ItemIdFK is then compared
								// ignoring case, so two rows whose ids differ only in case count
								// as one component and only the first is kept.
								if (!ItemsCombo.ContainsKey(prodItem.ItemsComboIdPK))
								{
									// Add items of item combo 
									ItemsCombo[prodItem.ItemsComboIdPK] = new List<VMItemsCombo>();
								}

								// While multiple item combos can contain the same item but can not. One item combo
								// can only contain one unique item ie. item table contains just one item "A", even though
								// item combo 1 and item combo 2 could contain the item "A" it can't contain it more than once.
								if (!ItemsCombo[prodItem.ItemsComboIdPK].Exists(itm => string.Compare(itm.ItemIdFK, prodItem.ItemIdFK, true) == 0))
									ItemsCombo[prodItem.ItemsComboIdPK].Add(CValueIjector.InjectFrom<VMItemsCombo>(new VMItemsCombo(), prodItem));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Close reaches this hook, which does nothing, so closing leaves both the cached data and
		/// the connector registration in place.
		/// </summary>
		private void subClose()
		{

		}

		/// <summary>
		/// Clears the connector reference that subInit set; the cached data itself is not released
		/// here.
		/// </summary>
		private void subDestroy()
		{
			CIntegrationKitManager.Connector.IntegrationAppContext = null;
		}

		#endregion
	}
}
