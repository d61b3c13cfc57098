/*
 * Builds item lists with their summed stock and lookup names for the CDbContext partial class.
 * Each method returns an enReturnCode and hands its rows back through ref parameters. The two
 * unpaged GetItemsStockList overloads run the same SQL: one maps the rows to Items objects and the
 * other fills a DataTable. GetItemsStockListEx drops the stock columns, adds department and
 * section names, and also accepts non-stock items. These three build a base SELECT with CCmdBldr
 * and limit it to the request's offices; when filters are given, they wrap it as a derived table
 * so the filters can name any output column. The paged overload instead relies on GetItemsList for
 * filtering and paging, then merges stock totals into the returned items; every method opens its
 * own CDbClient on PrimaryDbSettings and turns any exception into a return code through
 * HandleException.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region GetItemsStockList
        /// <summary>
        /// Fills _Items with every stock item visible to the request, sorted by item name. Each
        /// item carries its category, subcategory, brand, manufacturer and unit names, plus stock
        /// totals summed over all its stock rows. If the query throws, the assignment never
        /// happens, so _Items keeps what it held before the call.
        /// </summary>
        public enReturnCode GetItemsStockList(CRequestContext _RequestContext, int _EntrySourceId, ref List<Items> _Items, List<CDFilter> _FilterList)
        {
            // rc stays Success unless the catch block below replaces it.
            enReturnCode rc = enReturnCode.Success;

            // The try/catch sits inside the using block, so the client is disposed whether the
            // query succeeds or throws.
            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sbCmd = new CCmdBldr())
                    {
                        //------------------------------------------------------------------------Items Table
                        sbCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        //------------------------------------------------------------------------Other Tables
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemCategories.TABLE_NAME, ItemCategories.COL_CategoryName, ItemCategories.COL_CategoryName);
                        // Each lookup name is aliased to its bare column name so the output column
                        // has no table prefix; the filtered branch below refers to these columns
                        // by that name from outside the inner query.
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemSubCategories.TABLE_NAME, ItemSubCategories.COL_SubCategoryName, ItemSubCategories.COL_SubCategoryName);
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemBrands.TABLE_NAME, ItemBrands.COL_BrandName, ItemBrands.COL_BrandName);
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemManufacturers.TABLE_NAME, ItemManufacturers.COL_ManufacturerName, ItemManufacturers.COL_ManufacturerName);
                        sbCmd.AppendFormat(",{0}.{1} AS {2}", LSTUnitOfMeasure.TABLE_NAME, LSTUnitOfMeasure.COL_UnitOfMeasureName, LSTUnitOfMeasure.COL_UnitOfMeasureName);
                        // The stock totals come from a LEFT JOIN, so an item with no stock rows
                        // gets NULL there; the CASE reports that as 0, and the alias reuses the
                        // column name, so such an item shows StockAvailable 0.
                        sbCmd.AppendFormat(",CASE WHEN {0}.{1} is NULL THEN 0.00000000 ELSE {0}.{1} END AS {1}", ItemStock.TABLE_NAME, ItemStock.COL_StockAvailable);
                        sbCmd.AppendFormat(",CASE WHEN {0}.{1} is NULL THEN 0.00000000 ELSE {0}.{1} END AS {1}", ItemStock.TABLE_NAME, ItemStock.COL_StockInShop);
                        sbCmd.AppendFormat(",CASE WHEN {0}.{1} is NULL THEN 0.00000000 ELSE {0}.{1} END AS {1}", ItemStock.TABLE_NAME, ItemStock.COL_StockInStoreroom);
                        //------------------------------------------------------------------------From
                        sbCmd.AppendFormat(" FROM {0}", Items.TABLE_NAME);
                        // The derived table sums the stock rows per item id: an item with two rows
                        // holding 4 and 6 available yields one row with 10, so the join keeps one
                        // output row per item. It is aliased with the stock table's own name,
                        // which lets the CASE expressions above use TABLE_NAME.column. Multiplying
                        // by 1.000000 makes each sum a decimal with fractional digits even when
                        // the stored column is an integer type.
                        sbCmd.AppendFormat(" LEFT JOIN (SELECT {1}, SUM({2} * 1.000000) AS {2}, SUM({3} * 1.000000) AS {3}, SUM({4} * 1.000000) AS {4}  FROM {0} GROUP BY {1}) {0} ON {5}.{6}={0}.{1}",
                            ItemStock.TABLE_NAME, ItemStock.COL_ItemIdFK,
                            ItemStock.COL_StockAvailable, ItemStock.COL_StockInShop, ItemStock.COL_StockInStoreroom,
                            Items.TABLE_NAME, Items.COL_ItemIdPK);
                        // Each lookup is a LEFT JOIN, so an item whose key matches no lookup row
                        // is still returned, with a NULL name in that column.
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemCategories.TABLE_NAME, ItemCategories.COL_CategoryIdPK, Items.TABLE_NAME, Items.COL_CategoryIdFK);
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemSubCategories.TABLE_NAME, ItemSubCategories.COL_SubCategoryIdPK, Items.TABLE_NAME, Items.COL_SubCategoryIdFK);
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemBrands.TABLE_NAME, ItemBrands.COL_BrandIdPK, Items.TABLE_NAME, Items.COL_BrandIdFK);
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemManufacturers.TABLE_NAME, ItemManufacturers.COL_ManufacturerIdPK, Items.TABLE_NAME, Items.COL_ManufacturerIdFK);
                        sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", LSTUnitOfMeasure.TABLE_NAME, LSTUnitOfMeasure.COL_UnitOfMeasureIdPK, Items.TABLE_NAME, Items.COL_UnitOfMeasureIdFK);
                        //------------------------------------------------------------------------Where
                        sbCmd.AppendFormat(" WHERE {0}.{1}={2}", Items.TABLE_NAME, Items.COL_ItemType, (int)enItemType.Item);
                        // With no offices in the request, the format string is empty, so nothing
                        // is appended and items of every office are included. Otherwise the ids
                        // are joined with commas: offices 3 and 7 give an IN (3,7) condition on
                        // the item's office column.
                        sbCmd.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})",
                            Items.TABLE_NAME, Items.COL_OfficeIdFK, string.Join<int>(",", _RequestContext.Offices));
                        //------------------------------------------------------------------------Execute
                        if (_FilterList != null && _FilterList.Count > 0)
                		{
							// With filters, the finished query becomes a derived table named
							// tempTable, so the WHERE from BuildWhereClause can name aliased or
							// computed columns such as CategoryName or the summed stock. A WHERE
							// inside the inner query could not refer to its own SELECT aliases.
							_Items = dbClient.QueryList<Items>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", 
								sbCmd.Text, dbClient.BuildWhereClause((_FilterList!=null)? _FilterList.ToDbFilter() : null),Items.COL_ItemName));
						}
						else
						{
							// Without filters the base query runs unchanged, only ordered by item
							// name.
							_Items = dbClient.QueryList<Items>(string.Format("{0} ORDER BY {1}", 
								sbCmd.Text, Items.COL_ItemName));
						}
                    }
                }
                catch (Exception ex)
                {
                    // rc becomes whatever HandleException returns for the exception, given
                    // Exception_ClientDb as the code for a database failure.
                    rc = HandleException(ex, enReturnCode.Exception_ClientDb);
                }
            }
            return rc;
        }
        #endregion
		#region GetItemsStockList
		/// <summary>
		/// Runs the same query and filtering as the typed overload above, but returns the rows
		/// untyped in dataTable, so each selected column is read by name. On failure dataTable is
		/// left as passed in.
		/// </summary>
		public enReturnCode GetItemsStockList(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FilterList, ref DataTable dataTable)
		{
			enReturnCode rc = enReturnCode.Success;

			using (var dbClient = new CDbClient(PrimaryDbSettings))
			{
				try
				{
					using (var sbCmd = new CCmdBldr())
					{
						//------------------------------------------------------------------------Items Table
						sbCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
						//------------------------------------------------------------------------Other Tables
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemCategories.TABLE_NAME, ItemCategories.COL_CategoryName, ItemCategories.COL_CategoryName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemSubCategories.TABLE_NAME, ItemSubCategories.COL_SubCategoryName, ItemSubCategories.COL_SubCategoryName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemBrands.TABLE_NAME, ItemBrands.COL_BrandName, ItemBrands.COL_BrandName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemManufacturers.TABLE_NAME, ItemManufacturers.COL_ManufacturerName, ItemManufacturers.COL_ManufacturerName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", LSTUnitOfMeasure.TABLE_NAME, LSTUnitOfMeasure.COL_UnitOfMeasureName, LSTUnitOfMeasure.COL_UnitOfMeasureName);
						// NULL totals from the left-joined stock sums are reported as 0 for items
						// that have no stock rows.
						sbCmd.AppendFormat(",CASE WHEN {0}.{1} is NULL THEN 0.00000000 ELSE {0}.{1} END AS {1}", ItemStock.TABLE_NAME, ItemStock.COL_StockAvailable);
						sbCmd.AppendFormat(",CASE WHEN {0}.{1} is NULL THEN 0.00000000 ELSE {0}.{1} END AS {1}", ItemStock.TABLE_NAME, ItemStock.COL_StockInShop);
						sbCmd.AppendFormat(",CASE WHEN {0}.{1} is NULL THEN 0.00000000 ELSE {0}.{1} END AS {1}", ItemStock.TABLE_NAME, ItemStock.COL_StockInStoreroom);
						//------------------------------------------------------------------------From
						sbCmd.AppendFormat(" FROM {0}", Items.TABLE_NAME);
						// One summed row per item id, aliased with the stock table's name so the
						// CASE columns above resolve against it.
						sbCmd.AppendFormat(" LEFT JOIN (SELECT {1}, SUM({2} * 1.000000) AS {2}, SUM({3} * 1.000000) AS {3}, SUM({4} * 1.000000) AS {4}  FROM {0} GROUP BY {1}) {0} ON {5}.{6}={0}.{1}",
							ItemStock.TABLE_NAME, ItemStock.COL_ItemIdFK,
							ItemStock.COL_StockAvailable, ItemStock.COL_StockInShop, ItemStock.COL_StockInStoreroom,
							Items.TABLE_NAME, Items.COL_ItemIdPK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemCategories.TABLE_NAME, ItemCategories.COL_CategoryIdPK, Items.TABLE_NAME, Items.COL_CategoryIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemSubCategories.TABLE_NAME, ItemSubCategories.COL_SubCategoryIdPK, Items.TABLE_NAME, Items.COL_SubCategoryIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemBrands.TABLE_NAME, ItemBrands.COL_BrandIdPK, Items.TABLE_NAME, Items.COL_BrandIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemManufacturers.TABLE_NAME, ItemManufacturers.COL_ManufacturerIdPK, Items.TABLE_NAME, Items.COL_ManufacturerIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", LSTUnitOfMeasure.TABLE_NAME, LSTUnitOfMeasure.COL_UnitOfMeasureIdPK, Items.TABLE_NAME, Items.COL_UnitOfMeasureIdFK);
						//------------------------------------------------------------------------Where
						sbCmd.AppendFormat(" WHERE {0}.{1}={2}", Items.TABLE_NAME, Items.COL_ItemType, (int)enItemType.Item);
                        // The office condition is appended before the filter wrap, because the
                        // filtered branch only puts conditions around the finished query text.
                        sbCmd.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})",
                            Items.TABLE_NAME, Items.COL_OfficeIdFK, string.Join<int>(",", _RequestContext.Offices));
                        //------------------------------------------------------------------------Execute
                        if (_FilterList!=null && _FilterList.Count > 0)
						{
							// Filtered rows are read through the tempTable wrapper and sorted by
							// item name outside it.
							dataTable = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
								sbCmd.Text, dbClient.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null), Items.COL_ItemName));
						}
						else
						{
							// Unfiltered rows come straight from the base query, sorted by item
							// name.
							dataTable = dbClient.Query(string.Format("{0} ORDER BY {1}",
								sbCmd.Text, Items.COL_ItemName));
						}
					}
				}
				catch (Exception ex)
				{
					rc = HandleException(ex, enReturnCode.Exception_ClientDb);
				}
			}
			return rc;
		}
		#endregion
		#region GetItemsStockListEx
		/// <summary>
		/// Lists items of both the stock and non-stock types, with department and section names
		/// added to the lookup names, but returns no stock columns. A filter naming a stock column
		/// cannot work here, since the tempTable wrapper only exposes what the inner SELECT
		/// returns.
		/// </summary>
		public enReturnCode GetItemsStockListEx(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FilterList, ref DataTable dataTable)
		{
			enReturnCode rc = enReturnCode.Success;

			using (var dbClient = new CDbClient(PrimaryDbSettings))
			{
				try
				{
					using (var sbCmd = new CCmdBldr())
					{
						//------------------------------------------------------------------------Items Table
						sbCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Items)));
						//------------------------------------------------------------------------Other Tables
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemDepartments.TABLE_NAME, ItemDepartments.COL_DepartmentName, ItemDepartments.COL_DepartmentName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemSections.TABLE_NAME, ItemSections.COL_SectionName, ItemSections.COL_SectionName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemCategories.TABLE_NAME, ItemCategories.COL_CategoryName, ItemCategories.COL_CategoryName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemSubCategories.TABLE_NAME, ItemSubCategories.COL_SubCategoryName, ItemSubCategories.COL_SubCategoryName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemBrands.TABLE_NAME, ItemBrands.COL_BrandName, ItemBrands.COL_BrandName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", ItemManufacturers.TABLE_NAME, ItemManufacturers.COL_ManufacturerName, ItemManufacturers.COL_ManufacturerName);
						sbCmd.AppendFormat(",{0}.{1} AS {2}", LSTUnitOfMeasure.TABLE_NAME, LSTUnitOfMeasure.COL_UnitOfMeasureName, LSTUnitOfMeasure.COL_UnitOfMeasureName);
						//------------------------------------------------------------------------From
						sbCmd.AppendFormat(" FROM {0}", Items.TABLE_NAME);
						// Department and section are left-joined like the other lookups, so items
						// without them still appear with NULL names.
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemDepartments.TABLE_NAME, ItemDepartments.COL_DepartmentIdPK, Items.TABLE_NAME, Items.COL_DepartmentIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemSections.TABLE_NAME, ItemSections.COL_SectionIdPK, Items.TABLE_NAME, Items.COL_SectionIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemCategories.TABLE_NAME, ItemCategories.COL_CategoryIdPK, Items.TABLE_NAME, Items.COL_CategoryIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemSubCategories.TABLE_NAME, ItemSubCategories.COL_SubCategoryIdPK, Items.TABLE_NAME, Items.COL_SubCategoryIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemBrands.TABLE_NAME, ItemBrands.COL_BrandIdPK, Items.TABLE_NAME, Items.COL_BrandIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemManufacturers.TABLE_NAME, ItemManufacturers.COL_ManufacturerIdPK, Items.TABLE_NAME, Items.COL_ManufacturerIdFK);
						sbCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", LSTUnitOfMeasure.TABLE_NAME, LSTUnitOfMeasure.COL_UnitOfMeasureIdPK, Items.TABLE_NAME, Items.COL_UnitOfMeasureIdFK);
						//------------------------------------------------------------------------Where
						sbCmd.AppendFormat(" WHERE {0}.{1} IN({2},{3})", Items.TABLE_NAME, Items.COL_ItemType, (int)enItemType.Item, (int)enItemType.ItemNonStock);
                        // Both item types are accepted here, so an ItemNonStock item is listed,
                        // though the two stock lists above leave it out.
                        sbCmd.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})",
                            Items.TABLE_NAME, Items.COL_OfficeIdFK, string.Join<int>(",", _RequestContext.Offices));
                        //------------------------------------------------------------------------Execute
                        if (_FilterList != null && _FilterList.Count > 0)
						{
							// Filters go through the same tempTable wrapper, so they may name
							// department or section names as well as the item columns.
							dataTable = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
								sbCmd.Text, dbClient.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null), Items.COL_ItemName));
						}
						else
						{
							dataTable = dbClient.Query(string.Format("{0} ORDER BY {1}",
								sbCmd.Text, Items.COL_ItemName));
						}
					}
				}
				catch (Exception ex)
				{
					rc = HandleException(ex, enReturnCode.Exception_ClientDb);
				}
			}
			return rc;
		}
		#endregion
		#region GetItemsStockListPaginated
		/// <summary>
		/// There are two paths. Without a stock filter, items are paged first and then given their
		/// stock. With a stock filter, summed stock is filtered first, and the items in range are
		/// then filtered and paged. totalPages is set by whichever path runs.
		/// </summary>
		public enReturnCode GetItemsStockList(CRequestContext _RequestContext, int _EntrySourceId, ref List<Items> _Items, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            // rc can be replaced by GetItemsList in either branch, or by HandleException.
            enReturnCode rc = enReturnCode.Success;

            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    CDFilter objStockFilter = null;

                    // Only the first filter naming StockAvailable, StockInShop or StockInStoreroom
                    // (compared case-insensitively) is taken as the stock range; the loop stops at
                    // it.
                    if (_FilterList?.Count > 0)
                    {
                        foreach (CDFilter fltr in _FilterList)
                        {
                            if (string.Compare(fltr.FieldName, "StockAvailable", true) == 0 || string.Compare(fltr.FieldName, "StockInShop", true) == 0 || string.Compare(fltr.FieldName, "StockInStoreroom", true) == 0)
                            {
                                objStockFilter = fltr;
                                break;
                            }
                        }
                    }

                    // These locals are used by both branches when copying stock totals onto the
                    // returned items.
                    Items objItem = null;
                    ItemStock objStock = null;
                    List<ItemStock> objStockList = null;

                    if (objStockFilter == null)
                    {
                        // A null filter list is replaced so that the item-type filter can be added
                        // to it.
                        if (_FilterList == null)
                        {
                            _FilterList = new List<CDFilter>();
                        }

                        // Without a stock filter, objStockFilter is reused for a filter on the
                        // item-type column, so the paged list holds only items of type Item, as in
                        // the unpaged stock lists. Both values carry the same type number.
                        objStockFilter = new CDFilter()
                        {
                            FieldName = Items.COL_ItemType,
                            ContentType = enContentType.Int,
                            CLRDataType = typeof(int).ToString(),
                            Operator = "EqualTo"
                        };
                        objStockFilter.Values.Add(((int)enItemType.Item).ToString());
                        objStockFilter.Values.Add(((int)enItemType.Item).ToString());
                        // When the caller passed a list, this filter is added to that same list
                        // object and is still in it after the call returns.
                        _FilterList.Add(objStockFilter);

                        // GetItemsList does the filtering and paging and sets totalPages; stock is
                        // then looked up only for the items on the returned page.
                        rc = GetItemsList(_RequestContext, 14, ref _Items, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
                        if (rc == enReturnCode.Success)
                        {
                            // An empty page skips the stock query; building its IN list reads
                            // _Items[0], which needs at least one item.
                            if (_Items?.Count > 0)
                            {
                                using (var sbCmd = new CCmdBldr())
                                {
                                    sbCmd.AppendFormat("SELECT ");
                                    sbCmd.AppendFormat("{0}", ItemStock.COL_ItemIdFK);
                                    sbCmd.AppendFormat(",SUM({0} * 1.000000) AS {0}", ItemStock.COL_StockAvailable);
                                    sbCmd.AppendFormat(",SUM({0} * 1.000000) AS {0}", ItemStock.COL_StockInShop);
                                    sbCmd.AppendFormat(",SUM({0} * 1.000000) AS {0}", ItemStock.COL_StockInStoreroom);
                                    sbCmd.AppendFormat(" FROM {0}", ItemStock.TABLE_NAME);
                                    sbCmd.AppendFormat(" WHERE {0} IN", ItemStock.COL_ItemIdFK);
                                    sbCmd.AppendFormat("(");
                                    // Each id is written as a quoted literal with every single
                                    // quote doubled, so A'B becomes 'A''B'. The first id gets no
                                    // leading comma and the loop adds the rest, so three ids give
                                    // ('a','b','c').
                                    sbCmd.AppendFormat("'{0}'", _Items[0].ItemIdPK?.Replace("'", "''"));
                                    for (int i = 1; i < _Items.Count; i++)
                                    {
                                        sbCmd.AppendFormat(",'{0}'", _Items[i].ItemIdPK?.Replace("'", "''"));
                                    }
                                    sbCmd.AppendFormat(")");
                                    // Grouping gives one summed row per item id on the page.
                                    sbCmd.AppendFormat(" GROUP BY {0}", ItemStock.COL_ItemIdFK);

                                    objStockList = dbClient.QueryList<ItemStock>(sbCmd.Text);
                                    if (objStockList?.Count > 0)
                                    {
                                        // Each item is compared against every stock row,
                                        // case-insensitively on the id. Items with no matching
                                        // stock row keep the stock values GetItemsList gave them.
                                        for (int i = 0; i < _Items.Count; i++)
                                        {
                                            objItem = _Items[i];
                                            for (int j = 0; j < objStockList.Count; j++)
                                            {
                                                objStock = objStockList[j];
                                                if (string.Compare(objItem.ItemIdPK, objStock.ItemIdFK, true) == 0)
                                                {
                                                    objItem.StockAvailable = objStock.StockAvailable;
                                                    objItem.StockInShop = objStock.StockInShop;
                                                    objItem.StockInStoreroom = objStock.StockInStoreroom;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a stock filter, the range is applied to summed stock before any
                        // item is fetched.
                        using (var sbCmd = new CCmdBldr())
                        {
                            // Values[0] and Values[1] are read as the lower and upper bound in
                            // invariant culture, so "2.5" means two and a half whatever the server
                            // locale. A filter with fewer than two values, or a non-numeric value,
                            // throws and ends in HandleException.
                            decimal stockFrom = Convert.ToDecimal(objStockFilter.Values[0], CultureInfo.InvariantCulture);
                            decimal stockTo = Convert.ToDecimal(objStockFilter.Values[1], CultureInfo.InvariantCulture);

                            sbCmd.AppendFormat("SELECT * FROM");
                            sbCmd.AppendFormat("(SELECT ");
                            sbCmd.AppendFormat("{0}", ItemStock.COL_ItemIdFK);
                            sbCmd.AppendFormat(",SUM({0} * 1.000000) AS {0}", ItemStock.COL_StockAvailable);
                            sbCmd.AppendFormat(",SUM({0} * 1.000000) AS {0}", ItemStock.COL_StockInShop);
                            sbCmd.AppendFormat(",SUM({0} * 1.000000) AS {0}", ItemStock.COL_StockInStoreroom);
                            sbCmd.AppendFormat(" FROM {0}", ItemStock.TABLE_NAME);
                            sbCmd.AppendFormat(" GROUP BY {0}) tmpTbl", ItemStock.COL_ItemIdFK);
                            // BETWEEN is inclusive, so a range of 0 to 5 keeps totals of exactly 0
                            // or 5. The filter's field name is used as the column name in the
                            // summed table, and the bounds are written in invariant format with a
                            // dot separator. Only items that have at least one stock row appear in
                            // the summed table, so items with no stock rows are never listed, even
                            // when the range starts at 0.
                            sbCmd.AppendFormat(" WHERE {0} BETWEEN {1} AND {2}", objStockFilter.FieldName, stockFrom.ToString(CultureInfo.InvariantCulture), stockTo.ToString(CultureInfo.InvariantCulture));

                            // Pages are counted over items whose summed stock is in range. This
                            // count stands only when no item is in range; otherwise GetItemsList
                            // below counts again once the other filters apply.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, sbCmd.Text);
                            // Every item id in range goes on to GetItemsList, which pages them
                            // together with the other filters.
                            objStockList = dbClient.QueryList<ItemStock>(sbCmd.Text);

                            // The range query has no office or item-type condition, so this list
                            // can hold ids that the item query below does not return.
                            List<string> objItemIdPKs = new List<string>();
                            if (objStockList?.Count > 0)
                            {
                                foreach (ItemStock itemStock in objStockList)
                                {
                                    objItemIdPKs.Add(itemStock.ItemIdFK);
                                }
                            }

                            // Every stock-named filter is removed, not only the one used as the
                            // range, so a second stock filter, such as StockInShop next to
                            // StockAvailable, has no effect. Unlike the other branch, no item-type
                            // filter is added and the caller's list is left unchanged.
                            List<CDFilter> itemFilterList = new List<CDFilter>();
                            if (_FilterList?.Count > 0)
                            {
                                foreach (CDFilter itemFilter in _FilterList)
                                {
                                    if (string.Compare(itemFilter.FieldName, "StockAvailable", true) != 0 && string.Compare(itemFilter.FieldName, "StockInShop", true) != 0 && string.Compare(itemFilter.FieldName, "StockInStoreroom", true) != 0)
                                    {
                                        itemFilterList.Add(itemFilter);
                                    }
                                }
                            }

                            // If no item is in range, nothing is queried and _Items keeps the
                            // value the caller passed in, since GetItemsList would read an empty
                            // id array as no id restriction at all.
                            if (objItemIdPKs.Count > 0)
                            {
                                // The wanted page is requested over the items in range that also
                                // pass the other filters, and totalPages is counted over them.
                                rc = this.GetItemsList(_RequestContext, 14, ref _Items, itemFilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages, objItemIdPKs.ToArray());
                                if (rc == enReturnCode.Success)
                                {
                                    if (_Items?.Count > 0)
                                    {
                                        // The merge reuses the totals from the range query, so no
                                        // second stock query is needed for the page.
                                        if (objStockList?.Count > 0)
                                        {
                                            for (int i = 0; i < _Items.Count; i++)
                                            {
                                                objItem = _Items[i];
                                                for (int j = 0; j < objStockList.Count; j++)
                                                {
                                                    objStock = objStockList[j];
                                                    // Ids are matched case-insensitively, as in the
                                                    // other branch; items with no match keep the values
                                                    // GetItemsList set.
                                                    if (string.Compare(objItem.ItemIdPK, objStock.ItemIdFK, true) == 0)
                                                    {
                                                        objItem.StockAvailable = objStock.StockAvailable;
                                                        objItem.StockInShop = objStock.StockInShop;
                                                        objItem.StockInStoreroom = objStock.StockInStoreroom;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in either branch, including parsing the bounds, ends here;
                    // _Items and totalPages keep any values assigned before the failure.
                    rc = HandleException(ex, enReturnCode.Exception_ClientDb);
                }
            }

            return rc;
        }
        #endregion
    }
}
