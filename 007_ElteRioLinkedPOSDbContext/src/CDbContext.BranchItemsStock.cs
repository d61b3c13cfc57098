/*
 * Reads item stock, item lookups and purchase and sales totals for the point-of-sale database, and
 * reports the outcome as an enReturnCode instead of a thrown exception in most methods. Each
 * public method opens its own CDbClient on PrimaryDbSettings, builds SQL text with CCmdBldr, runs
 * it, and writes the data into a ref parameter. The stock listings first build a joined query
 * limited to the request's offices, then wrap it as a derived table so caller filters from
 * CDbContextUtility.ToDbFilter can be added as an outer WHERE clause. The aggregate methods turn a
 * NULL SQL SUM into zero, and GetDiscountDefination delegates to GetDiscountDefinationList with a
 * single equality filter.
 */
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using System.Collections.Generic;
using System.Data;
using ElteRio.DbClient;
using System;
using System.Linq;
using System.Linq.Expressions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        #region BranchItemsStock
        /// <summary>
        /// Returns one page of branch stock rows, joined with item, category, sub-category, brand,
        /// manufacturer and office data, as Items objects, and sets totalPages. Any exception,
        /// including one raised while building the query, is passed to HandleException and comes
        /// back as its return code; _Items and totalPages then keep whatever they held before the
        /// failing step.
        /// </summary>
        public enReturnCode GetBranchItemsStockList(CRequestContext _RequestContext, int _EntrySourceId, ref List<Items> _Items, 
            List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr lcCmdBldr = new CCmdBldr())
                    {
                        lcCmdBldr.Append("SELECT ");
                        // Columns without a table prefix, such as ItemIdFK, CostNetPerUnit and
                        // StockReceived, must exist in only one of the joined tables, or the query
                        // becomes ambiguous once more joins are added.
                        lcCmdBldr.AppendFormat("{0}", "ItemIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemCode");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "Items", "ItemName", "ItemName");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemDescription");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemColor");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemSize");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "SellingPricePerUnit");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "SKU");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "CommonSKU");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemWeight");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemFlavor");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemFormula");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemIngredients");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemDesign");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTaste");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemSmell");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemTexture");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemPackaging");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemRack");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ForGenderGroup");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ForAgeGroup");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ForSeason");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "QualityGroup");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber1");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber2");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "SerialNumber3");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "Property1");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "Property2");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "Property3");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "Property4");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "Property5");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "Property6");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "CategoryIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemCategories", "CategoryName", "CategoryName");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "SubCategoryIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemSubCategories", "SubCategoryName", "SubCategoryName");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "BrandIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemBrands", "BrandName", "BrandName");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ManufacturerIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemManufacturers", "ManufacturerName", "ManufacturerName");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "OfficeIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeCode", "OfficeCode");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        lcCmdBldr.AppendFormat(",{0}", "CostNetPerUnit");
                        lcCmdBldr.AppendFormat(",{0}", "StockReceived");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "BranchItemStock", "StockAvailable");
                        // StockAvailable is selected twice, once under its own name and once
                        // aliased as InStockQuantity, so both names appear as result columns for
                        // the mapper.
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "BranchItemStock", "StockAvailable", "InStockQuantity");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "BranchItemStock", "StockInShop");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "BranchItemStock", "StockInStoreroom");
                        lcCmdBldr.AppendFormat(",{0}.{1} ", "BranchItemStock", "CreatedDate");
                        lcCmdBldr.AppendFormat("FROM {0} ", "BranchItemStock");
                        // All joins are LEFT JOINs, so a stock row is kept even when its office,
                        // item or lookup row is missing, and the joined columns then come back as
                        // NULL.
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "OrgOffices", "OfficeIdPK", "BranchItemStock", "OfficeIdFK");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "Items", "ItemIdPK", "BranchItemStock", "ItemIdFK");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "ItemCategories", "CategoryIdPK", "Items", "CategoryIdFK");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "ItemSubCategories", "SubCategoryIdPK", "Items", "SubCategoryIdFK");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "ItemBrands", "BrandIdPK", "Items", "BrandIdFK");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "ItemManufacturers", "ManufacturerIdPK", "Items", "ManufacturerIdFK");

                        // With an empty office list no WHERE is added and stock from every office
                        // is returned. The office ids are joined straight into the IN list, so
                        // offices 3 and 7 give "IN (3,7)".
                        if (_RequestContext.Offices.Count > 0)
                        {
                            lcCmdBldr.AppendFormat(" WHERE {0}.{1} IN ({2}) ", "BranchItemStock", "OfficeIdFK", string.Join(",", _RequestContext.Offices));
                        }
                        // The query built so far may already end in a WHERE, so caller filters are
                        // applied to it as a derived table named tempTable. Filter field names
                        // therefore refer to the output column names and aliases, such as
                        // CategoryName or OfficeName, not to table-qualified base columns.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count is computed from the same filtered text as the page
                            // query, but without ORDER BY. QueryPage also receives totalPages by
                            // reference, so the value the caller sees is whatever QueryPage leaves
                            // there.
                            totalPages = db.GetPageCount(_RecordsPerPage, $"SELECT * FROM ({lcCmdBldr.Text}) tempTable WHERE {db.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)}");
                            _Items = db.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, $"SELECT * FROM ({lcCmdBldr.Text}) tempTable WHERE {db.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)} ORDER BY ItemName").ToList();
                        }
                        else
                        {
                            // Without filters, paging runs directly on the joined query, still
                            // restricted to the request's offices when any are given.
                            totalPages = db.GetPageCount(_RecordsPerPage, $"{lcCmdBldr.Text}");
                            _Items = db.QueryPage<Items>(_PageNumber, _RecordsPerPage, ref totalPages, $"{lcCmdBldr.Text} ORDER BY ItemName").ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    enReturnCode = HandleException(ex, enReturnCode.GET_DATA_ERROR);
                }
            }
            return enReturnCode;
        }

        /// <summary>
        /// Returns every matching stock row, unpaged, as a DataTable, with unit-of-measure names
        /// and a computed cash value column. It follows the same office restriction and tempTable
        /// filter wrapping as the paged overload, and its errors also go through HandleException.
        /// </summary>
        public enReturnCode GetBranchItemsStockList(CRequestContext _RequestContext, int _EntrySourceId,
            List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr lcCmdBldr = new CCmdBldr())
                    {
                        lcCmdBldr.Append("SELECT ");
                        lcCmdBldr.AppendFormat("{0}", "ItemIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "Items", "ItemCode", "ItemCode");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "Items", "ItemName", "ItemName");
                        lcCmdBldr.AppendFormat(",{0}.{1} AS {2}", "LSTUnitOfMeasure", "UnitOfMeasureName", "UnitOfMeasureName");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "CommonSKU");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "UnitOfMeasureIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "CategoryIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "SubCategoryIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ManufacturerIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "BrandIdFK");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemColor");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "ItemSize");
                        // SellingPricePerUnit is unqualified here, so it must resolve to a single
                        // column across BranchItemStock, Items and LSTUnitOfMeasure.
                        lcCmdBldr.AppendFormat(",{0}", "SellingPricePerUnit");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "Items", "StatusIdFK");
                        lcCmdBldr.AppendFormat(",{0}", "CostNetPerUnit");
                        lcCmdBldr.AppendFormat(",{0}", "StockReceived");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "BranchItemStock", "StockAvailable");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "BranchItemStock", "StockInShop");
                        lcCmdBldr.AppendFormat(",{0}.{1}", "BranchItemStock", "StockInStoreroom");
                        lcCmdBldr.AppendFormat(",{0}.{1} ", "BranchItemStock", "CreatedDate");
                        // The cash value is stock available times selling price. Multiplying by
                        // the literal 1.000000 makes SQL compute the product as a decimal even
                        // when both columns are integers, so 4 units at 2.50 give 10.000000.
                        lcCmdBldr.AppendFormat(",(({0} * {1}) * 1.000000) AS CashValueOfStockAvailable ",
                            "BranchItemStock.StockAvailable",
                            "SellingPricePerUnit");
                        lcCmdBldr.AppendFormat("FROM {0} ", "BranchItemStock");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "Items", "ItemIdPK", "BranchItemStock", "ItemIdFK");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "LSTUnitOfMeasure", "UnitOfMeasureIdPK", "Items", "UnitOfMeasureIdFK");

                        if (_RequestContext.Offices.Count > 0)
                        {
                            lcCmdBldr.AppendFormat(" WHERE {0}.{1} IN ({2}) ", "BranchItemStock", "OfficeIdFK", string.Join(",", _RequestContext.Offices));
                        }
                        // Filtering wraps the query as tempTable, so filters can use aliases such
                        // as UnitOfMeasureName or CashValueOfStockAvailable; the result is ordered
                        // by ItemName in both branches.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            dataTable = db.Query($"SELECT * FROM ({lcCmdBldr.Text}) tempTable WHERE {db.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)} ORDER BY ItemName");
                        }
                        else
                        {
                            dataTable = db.Query($"{lcCmdBldr.Text} ORDER BY ItemName");
                        }
                    }
                }
                catch (Exception ex)
                {
                    enReturnCode = HandleException(ex, enReturnCode.GET_DATA_ERROR);
                }
            }
            return enReturnCode;
        }

        /// <summary>
        /// Returns the distinct non-empty values stored in one Items column, for use as a lookup
        /// list. This method has no try/catch, so an unknown name or a database error reaches the
        /// caller as an exception, not as a return code.
        /// </summary>
        public enReturnCode GetItemPropertyLookupList(CRequestContext _RequestContext, string _PropertyName, ref List<string> _PropertyValueList)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                // The requested name is accepted only if it matches a public property of Items,
                // ignoring case, and the property's own spelling is what goes into the SQL. For
                // example, "itemcolor" becomes [ItemColor], and a name with no matching property
                // never reaches the query text.
                string lcColumnName = typeof(Items).GetProperties()
                    .Select(p => p.Name)
                    .FirstOrDefault(n => string.Equals(n, _PropertyName, StringComparison.OrdinalIgnoreCase));
                if (lcColumnName == null)
                {
                    throw new ArgumentException("Unknown item property name.", nameof(_PropertyName));
                }
                // Both NULL and empty-string values are excluded, so a column that holds only
                // blanks gives an empty list.
                _PropertyValueList = db.QueryList<string>($"SELECT DISTINCT [{lcColumnName}] FROM Items WHERE [{lcColumnName}] IS NOT NULL AND [{lcColumnName}]<>''");
            }

            return enReturnCode;
        }

        /// <summary>
        /// Lists the supplier rows for one item, joined with their Accounts columns, optionally
        /// narrowed by caller filters applied over the result as tempTable. Errors are converted by
        /// HandleException.
        /// </summary>
        public enReturnCode GetItemSuppliers(string _ItemId, List<CDFilter> _FilterList, ref List<ItemSuppliers> _ItemSuppliersList)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr lcCmdBldr = new CCmdBldr())
                    {
                        lcCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemSuppliers)));
                        lcCmdBldr.AppendFormat(",{0} ", CDbCmdBldr.GetColumnsList(typeof(Accounts)));
                        lcCmdBldr.AppendFormat("FROM {0} ", "ItemSuppliers");
                        lcCmdBldr.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "Accounts", "AccountIdPK", "ItemSuppliers", "AccountIdFK");
                        // Single quotes in the id are doubled before it is placed inside the
                        // quoted literal, so A'1 becomes 'A''1'. A null id skips Replace, and
                        // string formatting writes null as empty text, giving ItemIdFK=''.
                        lcCmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", "ItemSuppliers", "ItemIdFK", _ItemId?.Replace("'", "''"));
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            _ItemSuppliersList = db.QueryList<ItemSuppliers>($"SELECT * FROM ({lcCmdBldr.Text}) tempTable WHERE {db.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)} ORDER BY ItemName");
                        }
                        else
                        {
                            // Without filters the suppliers come back ordered by AccountName.
                            _ItemSuppliersList = db.QueryList<ItemSuppliers>($"{lcCmdBldr.Text} ORDER BY AccountName");
                        }
                    }
                }
                catch (Exception ex)
                {
                    enReturnCode = HandleException(ex, enReturnCode.GET_DATA_ERROR);
                }
            }
            return enReturnCode;
        }

        #endregion BranchItemsStock

        #region Items
        /// <summary>
        /// Returns every item whose ExternalItemCode is NULL or an empty string, with the column
        /// list generated from the Items type. There is no try/catch here, so database errors
        /// propagate to the caller.
        /// </summary>
        public enReturnCode GetItemsWithoutExternalCodeList(ref List<Items> _ItemsList)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                _ItemsList = db.QueryList<Items>($"SELECT {CDbCmdBldr.GetColumnsList(typeof(Items))} FROM Items WHERE ExternalItemCode IS NULL OR ExternalItemCode=''");
            }
            return enReturnCode;
        }
        #endregion Items

        /// <summary>
        /// Computes an item's average quantity sold per day over the last _LastNoOfDays days, from
        /// sale order lines whose parent SaleOrders row has a CreatedDate at or after the cutoff.
        /// The output is reset to zero first, so it reads 0 when there are no sales or an error is
        /// handled.
        /// </summary>
        public enReturnCode GetItemAverageSale(string _ItemId, int _LastNoOfDays, ref decimal _AverageSale)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            _AverageSale = 0;
            try
            {
                using (CDbClient db = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr lcCmdBldr = new CCmdBldr())
                    {
                        lcCmdBldr.AppendFormat("SELECT SUM({0}) FROM {1} ", "QuantitySold", "SaleOrderItems");
                        lcCmdBldr.AppendFormat("WHERE {0} IN(SELECT {1} FROM {2} WHERE {3}>=@{3}) ", "SaleOrderIdFK", "SaleOrderIdPK", "SaleOrders", "CreatedDate");
                        lcCmdBldr.AppendFormat("AND {0}=@{0}", "ItemIdFK");

                        // The cutoff date is today minus _LastNoOfDays, passed through
                        // CTypeHelper.ToStartOfDay, and the values are supplied by property name
                        // in an anonymous object. SUM over no rows is NULL, which arrives as a
                        // null decimal?.
                        decimal? result = db.QueryFirstOrDefault<decimal?>(lcCmdBldr.Text, new { CreatedDate = CTypeHelper.ToStartOfDay(DateTime.Now.AddDays(-1 * _LastNoOfDays)), ItemId = _ItemId });

                        if (result.HasValue)
                        {
                            _AverageSale = result.Value;
                        }

                        // The division runs only for a positive total and a positive day count, so
                        // a zero day count leaves the raw total instead of dividing by zero. For
                        // example, 45 units sold over 15 days gives 3.
                        if (_AverageSale > 0 && _LastNoOfDays > 0)
                        {
                            _AverageSale = _AverageSale / _LastNoOfDays;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enReturnCode = HandleException(ex, enReturnCode.GET_DATA_ERROR);
            }

            return enReturnCode;
        }

        /// <summary>
        /// Sums PurchasedQuantity over the lines of purchase orders whose PurchaseOrderStatusIdFK
        /// equals 1, for one item. The output starts at zero and stays zero when no rows match (SUM
        /// returns NULL) or when an exception is handled.
        /// </summary>
        public enReturnCode GetItemDemandedPurchaseOrderQuantity(string _ItemId, ref decimal _DemandedPurchaseOrderQuantity)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            _DemandedPurchaseOrderQuantity = 0;
            try
            {
                using (CDbClient db = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr lcCmdBldr = new CCmdBldr())
                    {
                        lcCmdBldr.AppendFormat("SELECT SUM({0}) FROM {1} ", "PurchasedQuantity", "PurchaseOrderItems");
                        lcCmdBldr.AppendFormat("WHERE {0} IN(SELECT {1} FROM {2} WHERE {3}={4}) ", "PurchaseOrderIdFK", "PurchaseOrderIdPK", "PurchaseOrders", "PurchaseOrderStatusIdFK", 1);
                        lcCmdBldr.AppendFormat("AND {0}=@{0}", "ItemIdFK");

                        decimal? result = db.QueryFirstOrDefault<decimal?>(lcCmdBldr.Text, new { ItemId = _ItemId });

                        if (result.HasValue)
                        {
                            _DemandedPurchaseOrderQuantity = result.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enReturnCode = HandleException(ex, enReturnCode.GET_DATA_ERROR);
            }

            return enReturnCode;
        }

        /// <summary>
        /// Sums PurchasedQuantity for one item over purchase order lines chosen by a nested
        /// subquery: the orders whose EntrySourceId is among the ids of orders with
        /// PurchaseOrderStatusIdFK equal to 1. The result is zero when nothing matches or an error
        /// is handled.
        /// </summary>
        public enReturnCode GetItemReceivedGRNQuantity(string _ItemId, ref decimal _ReceivedGRNQuantity)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            _ReceivedGRNQuantity = 0;
            try
            {
                using (CDbClient db = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr lcCmdBldr = new CCmdBldr())
                    {
                        lcCmdBldr.AppendFormat("SELECT SUM({0}) FROM {1} ", "PurchasedQuantity", "PurchaseOrderItems");
                        // In the format string, {1} and {2} are used twice, once in each SELECT.
                        // {5} is EntrySourceId, the column compared against the inner list of
                        // PurchaseOrderIdPK values.
                        lcCmdBldr.AppendFormat("WHERE {0} IN(SELECT {1} FROM {2} WHERE {5} IN(SELECT {1} FROM {2} WHERE {3}={4})) ",
                                            "PurchaseOrderIdFK", 
                                            "PurchaseOrderIdPK", 
                                            "PurchaseOrders", 
                                            "PurchaseOrderStatusIdFK", 
                                            1, 
                                            "EntrySourceId");
                        lcCmdBldr.AppendFormat("AND {0}=@{0}", "ItemIdFK");

                        decimal? result = db.QueryFirstOrDefault<decimal?>(lcCmdBldr.Text, new { ItemId = _ItemId });

                        if (result.HasValue)
                        {
                            _ReceivedGRNQuantity = result.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enReturnCode = HandleException(ex, enReturnCode.GET_DATA_ERROR);
            }

            return enReturnCode;
        }

        /// <summary>
        /// Sums PurchasedQuantity for one item across purchase order lines whose order matches an
        /// EntrySourceId parameter; the values are supplied by property name in the anonymous
        /// object. As in the other overload, a NULL sum or a handled error leaves the output at
        /// zero.
        /// </summary>
        public enReturnCode GetItemReceivedGRNQuantity(string _PurchaseOrderId, string _ItemId, ref decimal _ReceivedGRNQuantity)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            _ReceivedGRNQuantity = 0;
            try
            {
                using (CDbClient db = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr lcCmdBldr = new CCmdBldr())
                    {
                        lcCmdBldr.AppendFormat("SELECT SUM({0}) FROM {1} ", "PurchasedQuantity", "PurchaseOrderItems");
                        lcCmdBldr.AppendFormat("WHERE {0} IN(SELECT {1} FROM {2} WHERE {3}=@{3}) ", "PurchaseOrderIdFK", "PurchaseOrderIdPK", "PurchaseOrders", "EntrySourceId");
                        lcCmdBldr.AppendFormat("AND {0}=@{0}", "ItemIdFK");

                        decimal? result = db.QueryFirstOrDefault<decimal?>(lcCmdBldr.Text, new { ItemId = _ItemId, PurchaseOrderId = _PurchaseOrderId });

                        if (result.HasValue)
                        {
                            _ReceivedGRNQuantity = result.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enReturnCode = HandleException(ex, enReturnCode.GET_DATA_ERROR);
            }

            return enReturnCode;
        }


        /// <summary>
        /// Builds, but does not run, a SELECT DISTINCT of item ids over Items joined with its unit,
        /// department, section, category, sub-category, brand, manufacturer and status lookups. It
        /// returns the SQL text for use elsewhere.
        /// </summary>
        private string GetFilteredItemIdList(List<CDFilter> _FiltersList)
        {
            string lcFilteredItemIdList = "";
            using (CCmdBldr lcCmdBldr = new CCmdBldr())
            {
                // The joins sit inside the derived table tmpTbl, so the WHERE added below can
                // filter on lookup names such as CategoryName or BrandName as well as on any Items
                // column.
                lcCmdBldr.Append("SELECT DISTINCT ItemidPK FROM\r\n" +
                    "                        (\r\n" +
                    "                        SELECT \r\n" +
                    "\t                        Items.*\r\n" +
                    "\t                        ,LSTUnitOfMeasure.UnitOfMeasureName\r\n" +
                    "\t                        ,ItemDepartments.DepartmentName\r\n" +
                    "\t                        ,ItemSections.SectionName\r\n" +
                    "\t                        ,ItemCategories.CategoryName\r\n" +
                    "\t                        ,ItemSubCategories.SubCategoryName\r\n" +
                    "\t                        ,ItemBrands.BrandName\r\n" +
                    "\t                        ,ItemManufacturers.ManufacturerName\r\n" +
                    "                        FROM Items \r\n" +
                    "                        LEFT JOIN LSTUnitOfMeasure ON Items.UnitOfMeasureIdFK=LSTUnitOfMeasure.UnitOfMeasureIdPK\r\n" +
                    "                        LEFT JOIN ItemDepartments ON Items.DepartmentIdFK=ItemDepartments.DepartmentIdPK\r\n" +
                    "                        LEFT JOIN ItemSections ON Items.SectionIdFK=ItemSections.SectionIdPK\r\n" +
                    "                        LEFT JOIN ItemCategories ON Items.CategoryIdFK=ItemCategories.CategoryIdPK\r\n" +
                    "                        LEFT JOIN ItemSubCategories ON Items.SubCategoryIdFK=ItemSubCategories.SubCategoryIdPK\r\n" +
                    "                        LEFT JOIN ItemBrands ON Items.BrandIdFK=ItemBrands.BrandIdPK\r\n" +
                    "                        LEFT JOIN ItemManufacturers ON Items.ManufacturerIdFK=ItemManufacturers.ManufacturerIdPK\r\n" +
                    "                        LEFT JOIN LSTStatus ON Items.StatusIdFK=LSTStatus.StatusIdPK\r\n" +
                    "                        ) tmpTbl");
                // A null or empty filter list leaves the text with no WHERE clause, so it selects
                // every item id. A CDbClient is opened here only to turn the filters into SQL with
                // BuildWhereClause.
                if (_FiltersList?.Count > 0)
                {
                    using (CDbClient db = new CDbClient(PrimaryDbSettings))
                    {
                        lcCmdBldr.AppendFormat(" WHERE {0}", db.BuildWhereClause(CDbContextUtility.ToDbFilter(_FiltersList)));
                    }
                }

                lcFilteredItemIdList = lcCmdBldr.Text;
            }

            return lcFilteredItemIdList;
        }


        /// <summary>
        /// Loads one discount definition by its id, through the list method with a single equality
        /// filter on DiscountDefinitionIdPK. When no row matches, the method still returns the list
        /// call's code, Success included, and leaves _DiscountDefinitions unchanged.
        /// </summary>
        public enReturnCode GetDiscountDefination(CRequestContext _RequestContext, int _DiscountDefId, ref DiscountDefinitions _DiscountDefinitions)
        {
            // When no primary database is configured, the method returns the offline code at once
            // without touching the ref parameter.
            if (PrimaryDbSettings == null)
            {
                return ElteRio.LinkedPOS.Exceptions.enReturnCode.DB_OFFLINE_PLEASE_CONNECT_TO_BRANCH;
            }

            List<CDFilter> _FilterList = new List<CDFilter>();

            _FilterList.Add(new CDFilter()
            {
                FieldName = "DiscountDefinitionIdPK", 
                ContentType = enContentType.Number,
                CLRDataType = typeof(int).ToString(),
                Operator = "EqualTo"
            });
            _FilterList[0].Values.Add(_DiscountDefId.ToString());
            _FilterList[0].Values.Add(_DiscountDefId.ToString());
            DataTable _CustomTable = null;

            List<DiscountDefinitions> _DiscountDefinitionsList = null;

            // The -1 arguments and false are passed straight to GetDiscountDefinationList, and the
            // custom table it may fill is not used here.
            enReturnCode enReturnCode = GetDiscountDefinationList(_RequestContext, -1, -1, ref _DiscountDefinitionsList, _FilterList, ref _CustomTable, false);

            if (enReturnCode == enReturnCode.Success)
            {
                if (_DiscountDefinitionsList?.Count > 0)
                {
                    // Only the first row is taken, so if more than one definition matched the
                    // filter, the rest are ignored.
                    _DiscountDefinitions = _DiscountDefinitionsList[0];
                }
            }

            return enReturnCode;
        }
    }
}
