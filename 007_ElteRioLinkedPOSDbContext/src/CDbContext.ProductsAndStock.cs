/*
 * Reads products, product components and per-item stock rows, recomputes item stock and layby
 * totals, and issues a row lock for sale items, all against the primary database settings. Most
 * methods open their own CDbClient from CDbContext.PrimaryDbSettings, build SQL with CCmdBldr from
 * nameof() table and column names, run it, and return an enReturnCode. Each catch turns the
 * exception into a code through HandleException with UnknownException as the fallback, so callers
 * must check the code. AcquireLock works differently: it runs only on m_ScopedDbClient, so it
 * affects something only while a scoped client has been set elsewhere on this context.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {

        /**
        * Get product items with pagination (Items with type = Product)
        */
        public enReturnCode GetProductsList(
            CRequestContext _RequestContext,
            int _EntrySourceId,
            ref List<Items> _Items,
            List<CDFilter> _FilterList,
            int _PageNumber,
            int _RecordsPerPage,
            bool includeImages,
            ref int totalPages)
        {
            // Returns a paged list of product items (ItemType PRODUCT) in _Items and the page
            // count in totalPages. _EntrySourceId is not used in the query. Results are always
            // sorted by ItemName.
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        // SELECT
                        sqlBldr.AppendFormat($"SELECT ");
                        // Selects every Items column except DefaultImage. When includeImages is
                        // true, that slot is filled from the ItemImages join below, so the image
                        // data is read only when asked for.
                        sqlBldr.AppendFormat($"{CDbCmdBldr.GetColumnsList(typeof(Items), new string[] { nameof(Items.DefaultImage) })}");
                        if (includeImages)
                        {
                            // This alias and the ItemImages LEFT JOIN further down are both
                            // controlled by includeImages and must change together; a select
                            // without its join, or a join without its select, breaks the query.
                            sqlBldr.AppendFormat($",{nameof(ItemImages)}.{nameof(ItemImages.ItemImage)} AS '{nameof(Items.DefaultImage)}'");
                        }

                        // LSTStatus
                        sqlBldr.AppendFormat($",{nameof(LSTStatus)}.{nameof(LSTStatus.StatusName)} AS {nameof(Items.StatusName)}");

                        // ItemManufacturers
                        sqlBldr.AppendFormat($",{nameof(ItemManufacturers)}.{nameof(ItemManufacturers.ManufacturerName)} AS {nameof(Items.ManufacturerName)}");

                        // ItemCategories
                        sqlBldr.AppendFormat($",{nameof(ItemCategories)}.{nameof(ItemCategories.CategoryName)} AS {nameof(Items.CategoryName)}");

                        // ItemSubCategories
                        sqlBldr.AppendFormat($",{nameof(ItemSubCategories)}.{nameof(ItemSubCategories.SubCategoryName)} AS {nameof(Items.SubCategoryName)}");

                        // ItemBrands
                        sqlBldr.AppendFormat($",{nameof(ItemBrands)}.{nameof(ItemBrands.BrandName)} AS {nameof(Items.BrandName)}");

                        // LSTUnitOfMeasure
                        sqlBldr.AppendFormat($",{nameof(LSTUnitOfMeasure)}.{nameof(LSTUnitOfMeasure.UnitOfMeasureName)} AS {nameof(Items.UnitOfMeasureName)}");

                        // Logical Fields
                        sqlBldr.AppendFormat($",CASE WHEN {nameof(Items)}.{nameof(Items.PriceInclusiveTaxes)}=1 THEN 'Yes' ELSE 'No' END AS {nameof(Items.IsPriceInclusiveSaleTaxes)}");

                        // Every lookup below is a LEFT JOIN, so products with no status,
                        // manufacturer, category, sub-category, brand or unit still appear, with
                        // null names. With images included, an item with several ItemImages rows
                        // would appear once per image.
                        sqlBldr.AppendFormat($" FROM {nameof(Items)}");

                        // Join LSTStatus
                        sqlBldr.AppendFormat($" LEFT JOIN {nameof(LSTStatus)} ON {nameof(LSTStatus)}.{nameof(LSTStatus.StatusIdPK)}={nameof(Items)}.{nameof(Items.StatusIdFK)}");

                        // Join ItemManufacturers
                        sqlBldr.AppendFormat($" LEFT JOIN {nameof(ItemManufacturers)} ON {nameof(ItemManufacturers)}.{nameof(ItemManufacturers.ManufacturerIdPK)}={nameof(Items)}.{nameof(Items.ManufacturerIdFK)}");

                        // Join ItemCategories
                        sqlBldr.AppendFormat($" LEFT JOIN {nameof(ItemCategories)} ON {nameof(ItemCategories)}.{nameof(ItemCategories.CategoryIdPK)}={nameof(Items)}.{nameof(Items.CategoryIdFK)}");

                        // Join ItemSubCategories
                        sqlBldr.AppendFormat($" LEFT JOIN {nameof(ItemSubCategories)} ON {nameof(ItemSubCategories)}.{nameof(ItemSubCategories.SubCategoryIdPK)}={nameof(Items)}.{nameof(Items.SubCategoryIdFK)}");

                        // Join ItemBrands
                        sqlBldr.AppendFormat($" LEFT JOIN {nameof(ItemBrands)} ON {nameof(ItemBrands)}.{nameof(ItemBrands.BrandIdPK)}={nameof(Items)}.{nameof(Items.BrandIdFK)}");

                        // Join LSTUnitOfMeasure
                        sqlBldr.AppendFormat($" LEFT JOIN {nameof(LSTUnitOfMeasure)} ON {nameof(LSTUnitOfMeasure)}.{nameof(LSTUnitOfMeasure.UnitOfMeasureIdPK)}={nameof(Items)}.{nameof(Items.UnitOfMeasureIdFK)}");

                        // Uses the same condition as the image column above, so the alias always
                        // has a table to read from.
                        if (includeImages)
                        {
                            // Join LSTImages
                            sqlBldr.AppendFormat($" LEFT JOIN {nameof(ItemImages)} ON {nameof(ItemImages)}.{nameof(ItemImages.ItemIdFK)} = {nameof(Items)}.{nameof(Items.ItemIdPK)}");
                        }

                        // Where ItemType=1 (Product Type)
                        sqlBldr.AppendFormat($" WHERE {nameof(Items)}.{nameof(Items.ItemType)}={(int)enItemType.PRODUCT}");

                        //Filter by list of offices
                        sqlBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : $" AND {nameof(Items)}.{nameof(Items.OfficeIdFK)} IN ({string.Join(",", _RequestContext.Offices)})");

                        // Filters are not added to the base query. Instead the base query is
                        // wrapped as the derived table tempTable and the WHERE from
                        // BuildWhereClause is applied to it. This lets filters refer to aliased
                        // columns such as StatusName or BrandName, which exist only in the outer
                        // result.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count is computed on the filtered query before ORDER BY is
                            // added. totalPages is then also passed by ref into QueryPage below.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                               sqlBldr.Text,
                               DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));

                            // The same wrapped text is rebuilt here with ORDER BY ItemName so the
                            // page is taken from the sorted, filtered rows.
                            _Items = DbClient.QueryPage<Items>(_PageNumber,
                                                            _RecordsPerPage,
                                                            ref totalPages,
                                                            string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                            sqlBldr.Text, 
                                                            DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null),
                                                            nameof(Items.ItemName))).ToList();
                        }
                        else
                        {
                            // With no filters, the page count is taken from the raw query text
                            // first. ORDER BY is appended only afterwards, so the count query does
                            // not contain the sort.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, sqlBldr.Text);
                            sqlBldr.AppendFormat($" ORDER BY {nameof(Items.ItemName)}");
                            _Items = DbClient.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, sqlBldr.Text).ToList();
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    // On failure, _Items and totalPages keep whatever values they had when the
                    // exception was thrown.
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return (result);
        }
        /// <summary>
        /// Returns the ItemsCombo rows whose ItemsComboIdPK equals _ProductId, with the component
        /// item's type, code, name and status. _EntrySourceId is not used.
        /// </summary>
        public enReturnCode GetProductItems(
            CRequestContext _RequestContext,
            int _EntrySourceId,
            string _ProductId,
            ref List<ItemsCombo> _ProductList)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.Append("SELECT ");
                        sqlBldr.AppendFormat("{0}.{1}", nameof(ItemsCombo), nameof(ItemsCombo.ItemsComboIdPK));
                        sqlBldr.AppendFormat(",{0}.{1}", nameof(ItemsCombo), nameof(ItemsCombo.ItemIdFK));
                        sqlBldr.AppendFormat(",{0}.{1} ", nameof(ItemsCombo), nameof(ItemsCombo.ItemQuantity));
                        sqlBldr.AppendFormat(",{0}.{1}", nameof(Items), nameof(Items.ItemType));
                        sqlBldr.AppendFormat(",{0}.{1}", nameof(Items), nameof(Items.ItemCode));
                        sqlBldr.AppendFormat(",{0}.{1}", nameof(Items), nameof(Items.ItemName));
                        sqlBldr.AppendFormat(",{0}.{1}", nameof(Items), nameof(Items.StatusIdFK));
                        sqlBldr.AppendFormat(" FROM {0}", nameof(Items));
                        // join Items with ItemsCombo
                        sqlBldr.AppendFormat(" LEFT JOIN {0}", nameof(ItemsCombo));
                        // The query starts from Items with a LEFT JOIN, but the WHERE tests an
                        // ItemsCombo column. Items with no matching combo row have null there and
                        // are dropped, so only items that belong to the requested combo are
                        // returned.
                        sqlBldr.AppendFormat(" ON {0}.{1} = {2}.{3}", nameof(Items), nameof(Items.ItemIdPK), nameof(ItemsCombo), nameof(ItemsCombo.ItemIdFK));
                        // Where ProductId
                        sqlBldr.AppendFormat(" WHERE {0}.{1}=@{1}", nameof(ItemsCombo), nameof(ItemsCombo.ItemsComboIdPK));

                        // The property name ItemsComboIdPK in the anonymous object is what binds
                        // to the @ItemsComboIdPK placeholder written into the WHERE above.
                        // Renaming one without the other breaks the binding.
                        _ProductList = DbClient.QueryList<ItemsCombo>(sqlBldr.Text, new { ItemsComboIdPK = _ProductId }).ToList();
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }
            return (result);
        }

        /// <summary>
        /// Returns the same combo rows as GetProductItems, but starts from ItemsCombo. Here every
        /// ItemsCombo column is selected and only ItemCode and ItemName are added from Items.
        /// </summary>
        public enReturnCode GetItemsInProduct(
            CRequestContext _RequestContext,
            string _ProductId,
            ref List<ItemsCombo> _ProductList)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        // ItemsCombo is the driving table here, so a combo row whose ItemIdFK has
                        // no Items row is still returned, with ItemCode and ItemName null.
                        sqlBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemsCombo)));
                        sqlBldr.AppendFormat($", {nameof(Items)}.{nameof(Items.ItemCode)} AS {nameof(Items.ItemCode)}");
                        sqlBldr.AppendFormat($", {nameof(Items)}.{nameof(Items.ItemName)} AS {nameof(Items.ItemName)}");
                        sqlBldr.AppendFormat(" FROM {0}", nameof(ItemsCombo));
                        // join Items with ItemsCombo
                        sqlBldr.AppendFormat($" LEFT JOIN {nameof(Items)} ON {nameof(Items)}.{nameof(Items.ItemIdPK)}={nameof(ItemsCombo)}.{nameof(ItemsCombo.ItemIdFK)}");
                        sqlBldr.AppendFormat($" WHERE ");
                        // Where ItemsCombo='ProductId'
                        sqlBldr.AppendFormat($" {nameof(ItemsCombo)}.{nameof(ItemsCombo.ItemsComboIdPK)}=@{nameof(ItemsCombo.ItemsComboIdPK)}");

                        // _ProductList is replaced with a new list on success. It is left
                        // unchanged if the query throws.
                        _ProductList = DbClient.QueryList<ItemsCombo>(sqlBldr.Text, new { ItemsComboIdPK = _ProductId }).ToList();
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }
            return (result);
        }

        /// <summary>
        /// Returns all items sharing a CommonSKU by building one filter and delegating to
        /// GetItemsList. GetItemsList applies its own office and paging rules.
        /// </summary>
        public enReturnCode GetItemVariants(CRequestContext _RequestContext, string _CommonSKU, ref List<Items> _ItemVariants)
        {
            var result = enReturnCode.Success;

            // With no primary database profile configured, the method returns
            // NoDefaultDBProfileFound before building anything. _ItemVariants is left untouched.
            if (CDbContext.PrimaryDbSettings == null)
                return (result = enReturnCode.NoDefaultDBProfileFound);

            try
            {
                // Builds one string equality filter on CommonSKU. The later settings index
                // filterList.Count - 1, which always refers to the filter just added.
                var filterList = new List<CDFilter>();
                filterList.Add(new CDFilter());
                filterList[filterList.Count - 1].FieldName = nameof(Items.CommonSKU);
                filterList[filterList.Count - 1].ContentType = enContentType.String;
                filterList[filterList.Count - 1].CLRDataType = typeof(string).ToString();
                filterList[filterList.Count - 1].Operator = CDbFilter.OPERATOR_EQUALTO;
                filterList[filterList.Count - 1].Values.Add(_CommonSKU);
                filterList[filterList.Count - 1].Values.Add(_CommonSKU);

                var totalPages = 0;
                // Entry source -1, page 1, 1000 records per page and no images. Only the first
                // 1000 matches are requested, and the page count is discarded.
                result = GetItemsList(_RequestContext, -1, ref _ItemVariants, filterList, 1, 1000, false, ref totalPages);
            }
            catch (Exception _Exception)
            {
                result = HandleException(_Exception, enReturnCode.UnknownException);
            }

            return (result);
        }

        /// <summary>
        /// Returns every ItemStock row with positive StockAvailable, across all items, ordered by
        /// ItemStockIdPK. _LanguageISO does not affect the query.
        /// </summary>
        public enReturnCode GetItemsStock(
            string _LanguageISO,
            ref List<ItemStock> _ItemsStockList)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemStock)));
                        sqlBldr.AppendFormat(" FROM {0}", nameof(ItemStock));
                        sqlBldr.Append(" WHERE ");
                        // Rows with zero or negative StockAvailable are excluded.
                        sqlBldr.AppendFormat(" {0}.{1} > 0", nameof(ItemStock), nameof(ItemStock.StockAvailable));
                        sqlBldr.AppendFormat(" ORDER BY {0}.{1} ASC", nameof(ItemStock), nameof(ItemStock.ItemStockIdPK));

                        // Unlike most methods in this file, the list from QueryList is assigned
                        // directly without ToList().
                        _ItemsStockList = DbClient.QueryList<ItemStock>(sqlBldr.Text);
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return result;
        }
        /// <summary>
        /// Loads one ItemStock row by its primary key into _ItemStock.
        /// </summary>
        public enReturnCode GetItemStock(
            string _ItemStockId,
            ref ItemStock _ItemStock)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemStock)));
                        sqlBldr.AppendFormat(" FROM {0}", nameof(ItemStock));
                        sqlBldr.Append(" WHERE ");
                        sqlBldr.AppendFormat(" {0}.{1} = @{1}", nameof(ItemStock), nameof(ItemStock.ItemStockIdPK));

                        // The key is sent as a fixed-length ANSI string parameter of length 36
                        // instead of a plain string. The same shape is used for ItemIdFK in the
                        // two methods that follow.
                        var cmdParams = new {
                            ItemStockIdPK = new DbParameterString()
                            {
                                IsAnsi = true,
                                IsFixedLength = true,
                                Length = 36,
                                Value = _ItemStockId
                            }
                        };
                        // HasAnsiString is set on this client instance just before the query that
                        // carries the ANSI parameter. Each method creates a fresh client, so the
                        // flag does not carry over to other calls.
                        DbClient.HasAnsiString = true;
                        var output = DbClient.QueryList<ItemStock>(sqlBldr.Text, cmdParams);

                        // When no row matches, _ItemStock is not changed, so the caller's value
                        // survives. The return code is still Success, so callers must check the
                        // object itself to detect "not found".
                        if (output?.Count > 0)
                        {
                            _ItemStock = output[0];
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return result;
        }
        /// <summary>
        /// Returns all stock rows for one item that have positive StockAvailable, ordered by
        /// SequenceNumber. _LanguageISO does not affect the query.
        /// </summary>
        public enReturnCode GetItemStock(
            string _LanguageISO,
            string _ItemId,
            ref List<ItemStock> _ItemsStockList)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemStock)));
                        sqlBldr.AppendFormat(" FROM {0}", nameof(ItemStock));
                        sqlBldr.Append(" WHERE ");
                        sqlBldr.AppendFormat(" {0}.{1} = @{1}", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        sqlBldr.AppendFormat(" AND {0}.{1} > 0", nameof(ItemStock), nameof(ItemStock.StockAvailable));
                        // SequenceNumber ordering gives the stock rows in their sequence, unlike
                        // the history query below, which orders by CreatedDate.
                        sqlBldr.AppendFormat(" ORDER BY {0}.{1} ASC", nameof(ItemStock), nameof(ItemStock.SequenceNumber));

                        var cmdParams = new {
                            ItemIdFK = new DbParameterString()
                            {
                                IsAnsi = true,
                                IsFixedLength = true,
                                Length = 36,
                                Value = _ItemId
                            }
                        };
                        DbClient.HasAnsiString = true;
                        _ItemsStockList = DbClient.QueryList<ItemStock>(sqlBldr.Text, cmdParams);
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return result;
        }
        /// <summary>
        /// Returns every stock row for one item, including rows with zero or negative
        /// StockAvailable, oldest CreatedDate first.
        /// </summary>
        public enReturnCode GetItemStockHistory(
            string _LanguageISO,
            string _ItemId,
            ref List<ItemStock> _ItemsStockList)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemStock)));
                        sqlBldr.AppendFormat(" FROM {0}", nameof(ItemStock));
                        sqlBldr.Append(" WHERE ");
                        sqlBldr.AppendFormat(" {0}.{1} = @{1}", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        // There is no StockAvailable condition here. That is the difference from
                        // the positive-stock overload above, which shares the same parameter
                        // setup.
                        sqlBldr.AppendFormat(" ORDER BY {0}.{1} ASC", nameof(ItemStock), nameof(ItemStock.CreatedDate));

                        var cmdParams = new {
                            ItemIdFK = new DbParameterString()
                            {
                                IsAnsi = true,
                                IsFixedLength = true,
                                Length = 36,
                                Value = _ItemId
                            }
                        };

                        DbClient.HasAnsiString = true;
                        _ItemsStockList = DbClient.QueryList<ItemStock>(sqlBldr.Text, cmdParams);
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return result;
        }
        
        /// <summary>
        /// Returns true for any configured DBMS other than SQLite, and false when no primary
        /// settings exist or the DBMS is SQLite.
        /// </summary>
        public bool IsLockRequired()
        {
            if (PrimaryDbSettings == null || PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLite)
                return (false);
            return (true);
        }

        /// <summary>
        /// update InStockQuantity, StockAvailable, StockInShop, StockInStoreroom
        /// with sum of all values of respective value in ItemStock table
        /// </summary>
        /// <returns></returns>
        public enReturnCode UpdateInStockQuantity()
        {
            // Runs one UPDATE on Items, which sets four totals from correlated SUM subqueries over
            // ItemStock rows with the same ItemIdFK. For example, an item with stock rows having
            // StockAvailable 5 and 3 gets InStockQuantity 8 and StockAvailable 8.
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.AppendFormat("UPDATE {0} SET ", nameof(Items));
                        // InStockQuantity and StockAvailable are both set from
                        // SUM(ItemStock.StockAvailable), so after this statement the two columns
                        // hold the same value.
                        sqlBldr.AppendFormat("{0}=(", nameof(Items.InStockQuantity));
                        sqlBldr.AppendFormat("SELECT SUM({1}) AS {1} FROM {0} ", nameof(ItemStock), nameof(ItemStock.StockAvailable));
                        sqlBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK), nameof(Items), nameof(Items.ItemIdPK));
                        sqlBldr.AppendFormat("GROUP BY {0}.{1} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        sqlBldr.Append("),");
                        // StockAvailable
                        sqlBldr.AppendFormat("{0}=(", nameof(Items.StockAvailable));
                        sqlBldr.AppendFormat("SELECT SUM({1}) AS {1} FROM {0} ", nameof(ItemStock), nameof(ItemStock.StockAvailable));
                        sqlBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK), nameof(Items), nameof(Items.ItemIdPK));
                        sqlBldr.AppendFormat("GROUP BY {0}.{1} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        sqlBldr.Append("), ");
                        // StockInShop
                        sqlBldr.AppendFormat("{0}=(", nameof(Items.StockInShop));
                        sqlBldr.AppendFormat("SELECT SUM({1}) AS {1} FROM {0} ", nameof(ItemStock), nameof(ItemStock.StockInShop));
                        sqlBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK), nameof(Items), nameof(Items.ItemIdPK));
                        sqlBldr.AppendFormat("GROUP BY {0}.{1} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        sqlBldr.Append("), ");
                        // StockInStoreroom
                        sqlBldr.AppendFormat("{0}=(", nameof(Items.StockInStoreroom));
                        sqlBldr.AppendFormat("SELECT SUM({1}) AS {1} FROM {0} ", nameof(ItemStock), nameof(ItemStock.StockInStoreroom));
                        sqlBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK), nameof(Items), nameof(Items.ItemIdPK));
                        sqlBldr.AppendFormat("GROUP BY {0}.{1} ", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        sqlBldr.Append(") ");
                        // WHERE ITEM ID IN WHICH HAS ITEM STOCK
                        sqlBldr.AppendFormat("WHERE {0}.{1} IN", nameof(Items), nameof(Items.ItemIdPK));
                        sqlBldr.Append("(");

                        // The target set is the union of two groups: items with at least one
                        // nonzero StockAvailable row, and items whose current InStockQuantity is
                        // nonzero. The second group makes sure an item whose stock rows all
                        // dropped to zero is updated too. For example, with rows 0 and 0 and an
                        // old InStockQuantity of 8, the item is updated to 0.
                        sqlBldr.AppendFormat("SELECT DISTINCT {1} FROM {0} WHERE {2} <> 0 ", nameof(ItemStock), nameof(ItemStock.ItemIdFK), nameof(ItemStock.StockAvailable));

                        sqlBldr.AppendFormat("UNION ");
                        // Items.ItemIdPK is aliased as ItemIdFK only so this branch's single
                        // column lines up with the first branch of the UNION. A UNION takes its
                        // column name from the first branch, so the alias does not affect the
                        // result.
                        sqlBldr.AppendFormat("SELECT {1} AS {2} FROM {0} WHERE {3} <> 0 ",
                            nameof(Items), // {0}
                            nameof(Items.ItemIdPK), // {1}
                            nameof(Items.ItemIdFK), // {2}
                            nameof(Items.InStockQuantity) // {3}
                            );

                        sqlBldr.Append(")");

                        // Runs as a statement through Query. Any rows-affected count is not
                        // checked.
                        DbClient.Query(sqlBldr.Text);
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return result;
        }

        /// <summary>
        /// update OutstandingLaybyQuantity  with sum of all values of respective value in Items table according to SaleOrderOnLaybyItems
        /// </summary>
        /// <returns></returns>
        public enReturnCode UpdateOutstandingLaybyQuantity()
        {
            // Recomputes LaybyQuantity for every Items row, because the UPDATE has no WHERE. The
            // new value is the sum of QuantitySold over layby item lines whose parent layby has a
            // null or zero LaybyStatusIdPK.
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        // An item with no qualifying layby lines makes the subquery return no row,
                        // so its LaybyQuantity becomes NULL rather than 0.
                        sqlBldr.AppendFormat("UPDATE {0} SET {1}=", nameof(Items), nameof(Items.LaybyQuantity));
                        sqlBldr.Append("(");
                        sqlBldr.AppendFormat("SELECT SUM({1}) AS {1} FROM {0} ", nameof(SaleOrderOnLaybyItems), nameof(SaleOrderOnLaybyItems.QuantitySold));
                        sqlBldr.AppendFormat("INNER JOIN {0} ON {2}.{3}={0}.{1} ", nameof(SaleOrderOnLayby), nameof(SaleOrderOnLayby.SaleOrderOnLaybyIdPK), nameof(SaleOrderOnLaybyItems), nameof(SaleOrderOnLaybyItems.SaleOrderOnLaybyIdFK));
                        // Only laybys with LaybyStatusIdPK null or 0 count. For example, lines of
                        // 2 and 1 on such laybys give LaybyQuantity 3, and lines on laybys with
                        // any other status are ignored.
                        sqlBldr.AppendFormat("WHERE ({0}.{1} IS NULL OR {0}.{1}=0) ", nameof(SaleOrderOnLayby), nameof(SaleOrderOnLayby.LaybyStatusIdPK));
                        sqlBldr.AppendFormat("AND {0}.{1}={2}.{3} ", nameof(SaleOrderOnLaybyItems), nameof(SaleOrderOnLaybyItems.ItemIdFK), nameof(Items), nameof(Items.ItemIdPK));
                        sqlBldr.AppendFormat("GROUP BY {0}.{1}", nameof(SaleOrderOnLaybyItems), nameof(SaleOrderOnLaybyItems.ItemIdFK));
                        sqlBldr.Append(") ");

                        // Runs as a statement through Query. Any rows-affected count is not
                        // checked.
                        DbClient.Query(sqlBldr.Text);
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return result;
        }
        /// <summary>
        /// add an exclusive lock to specific range according to where condition
        /// </summary>
        /// <param name="_ItemsList">a list of sale items</param>
        /// <returns>the return code</returns>
        public enReturnCode AcquireLock(List<SaleOrderItemsSync> _ItemsList)
        {
            // Success is returned both when the lock statement runs and when nothing is run at
            // all.
            var result = enReturnCode.Success;

            // A null or empty list skips building and running the statement entirely.
            if (_ItemsList?.Count > 0)
            {
                using (var sqlBldr = new CCmdBldr(255))
                {
                    // The statement selects from SaleOrderItemsSync, and the intent is to place
                    // update locks on the rows whose ItemIdFK is in the given list.
                    sqlBldr.AppendFormat("SELECT {1} FROM {0} WHITH (UPDLOCK) ", nameof(SaleOrderItemsSync), nameof(SaleOrderItemsSync.ItemIdFK));
                    sqlBldr.AppendFormat("WHERE {0}", nameof(Items.ItemIdFK));
                    sqlBldr.Append(" IN");
                    sqlBldr.Append("(");
                    int count = _ItemsList.Count;
                    // Ids are written inline as quoted literals. Each single quote is doubled to
                    // keep it inside the literal, so an id like a'b becomes 'a''b'. The first id
                    // is written without a leading comma and the loop adds one before each later
                    // id.
                    sqlBldr.AppendFormat("'{0}'", _ItemsList[0].ItemIdFK?.Replace("'", "''"));
                    for (int i = 1; i < count; i++)
                    {
                        sqlBldr.AppendFormat(",'{0}'", _ItemsList[i].ItemIdFK?.Replace("'", "''"));
                    }
                    sqlBldr.Append(")");

                    try
                    {
                        // The statement runs only on m_ScopedDbClient, so any lock lasts as long
                        // as that client's scope. With no scoped client, nothing runs and the
                        // method still returns Success.
                        if (m_ScopedDbClient != null)
                        {
                            m_ScopedDbClient.Query(sqlBldr.ToString());
                        }
                    }
                    catch (Exception _Exception)
                    {
                        result = HandleException(_Exception, enReturnCode.UnknownException);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first ItemStock row for _ItemId whose office is in _Offices. _RequestContext
        /// is not used.
        /// </summary>
        public enReturnCode GetItemStock(CRequestContext _RequestContext, List<int> _Offices, string _ItemId, ref ItemStock _ItemStock)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.AppendFormat("SELECT * FROM {0} ", nameof(ItemStock));
                        sqlBldr.AppendFormat(" WHERE ");
                        sqlBldr.AppendFormat(" {0}.{1}=@{1}", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        // Office ids are joined as integers directly into IN (...). An empty
                        // _Offices list becomes AND 1=0, which matches no row, so _ItemStock
                        // receives QueryFirstOrDefault's default. A null _Offices throws and is
                        // reported as UnknownException.
                        sqlBldr.AppendFormat(_Offices.Count == 0 ? "  AND 1=0" : $"  AND {nameof(ItemStock)}.{nameof(ItemStock.OfficeIdFK)} IN ({string.Join(",", _Offices)})");

                        // There is no ORDER BY, so when several offices in the list have stock
                        // rows for the item, which one is returned is left to the database.
                        _ItemStock = DbClient.QueryFirstOrDefault<ItemStock>(sqlBldr.Text, new { ItemIdFK = _ItemId });
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return (result);
        }

        /// <summary>
        /// Builds and runs exactly the same query as the office-filtered GetItemStock above, with
        /// the same handling of empty and null office lists.
        /// </summary>
        public enReturnCode GetItemWithStock(CRequestContext _RequestContext, List<int> _Offices, string _ItemId, ref ItemStock _ItemStock)
        {
            var result = enReturnCode.Success;
            using (var DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var sqlBldr = new CCmdBldr(255))
                    {
                        sqlBldr.AppendFormat("SELECT * FROM {0} ", nameof(ItemStock));
                        sqlBldr.AppendFormat(" WHERE ");
                        sqlBldr.AppendFormat(" {0}.{1}=@{1}", nameof(ItemStock), nameof(ItemStock.ItemIdFK));
                        // As above, an empty office list becomes AND 1=0 so no row matches, and a
                        // non-empty list is joined inline as integers.
                        sqlBldr.AppendFormat(_Offices.Count == 0 ? "  AND 1=0" : $"  AND {nameof(ItemStock)}.{nameof(ItemStock.OfficeIdFK)} IN ({string.Join(",", _Offices)})");

                        _ItemStock = DbClient.QueryFirstOrDefault<ItemStock>(sqlBldr.Text, new { ItemIdFK = _ItemId });
                    }
                }
                catch (Exception _Exception)
                {
                    result = HandleException(_Exception, enReturnCode.UnknownException);
                }
            }

            return (result);
        }
    }
}
