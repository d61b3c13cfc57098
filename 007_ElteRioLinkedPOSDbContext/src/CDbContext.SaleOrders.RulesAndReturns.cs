/*
 * Reads sale order data from the POS database: item lines, order-level and item-level taxes,
 * discounts, gift vouchers, returns, exchanges and dashboard totals. Most methods build SQL text
 * with CCmdBldr or string.Format and pass values through an anonymous object whose property names
 * match the @ parameters. Each method runs its query on a CDbClient built from PrimaryDbSettings
 * and writes the result into a ref parameter. Failures are reported through the enReturnCode
 * result rather than thrown: each catch hands the exception to HandleException together with
 * GetFailed. GetSaleOrderReturned reuses GetSaleOrderReturnedList, and the other methods run their
 * own queries.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Loads the tax lines of one sale order item, together with the columns of each line's tax
        /// definition, into a DataTable whose rows combine the columns of two entity types. On
        /// success the ref table is replaced. On an exception the assignment is never reached, so
        /// the table keeps whatever the caller passed in.
        /// </summary>
        public enReturnCode GetSaleOrderItemTaxes(string _SaleOrderItemId, ref DataTable _SaleOrderItemTaxesList)
        {
            var RetCode = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var DBClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var cmdBldr = new CCmdBldr(255))
                        {
                            cmdBldr.Append("SELECT ");

                            cmdBldr.AppendFormat("{0}",
                                CDbCmdBldr.GetColumnsList(typeof(SaleOrderItemTaxes)));

                            cmdBldr.AppendFormat(",{0} ",
                                CDbCmdBldr.GetColumnsList(typeof(TaxDefinitions)));

                            cmdBldr.AppendFormat(" FROM {0}", "SaleOrderItemTaxes");

                            // A LEFT JOIN keeps a tax line even when its TaxDefinitionIdFK matches
                            // no definition. The definition columns then come back as nulls, and
                            // the line is not dropped.
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                "TaxDefinitions", "TaxDefinitionIdPK",
                                "SaleOrderItemTaxes", "TaxDefinitionIdFK");

                            cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}",
                                "SaleOrderItemTaxes", "ItemIdFK");

                            // The item id goes in as the value of the @ItemIdFK parameter, named
                            // after the anonymous object's property. It is not written into the
                            // SQL text.
                            _SaleOrderItemTaxesList = DBClient.Query(cmdBldr.Text, new
                            {
                                ItemIdFK = _SaleOrderItemId
                            });

                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown. The caller learns of it only through the code
                    // that HandleException returns when given GetFailed.
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Loads every line of one sale order with the item's own columns and the display names of
        /// its manufacturer, category, subcategory, brand and unit of measure. When includeImages
        /// is set, it also adds one image per item.
        /// </summary>
        public enReturnCode GetBranchSaleOrderItems(CRequestContext _RequestContext, string _SaleOrderId, bool includeImages, ref List<SaleOrderItems> _SaleOrderItems)
        {
            var RetCode = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var DBClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var cmdBldr = new CCmdBldr(255))
                        {
                            cmdBldr.Append("SELECT ");

                            cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(SaleOrderItems)));
                            cmdBldr.AppendFormat(",{0} ", CDbCmdBldr.GetColumnsList(typeof(Items)));
                            // Each lookup name is aliased to a plain column name. For example,
                            // ItemBrands.BrandName arrives as BrandName next to the SaleOrderItems
                            // and Items columns.
                            cmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemManufacturers", "ManufacturerName", "ManufacturerName");
                            cmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemCategories", "CategoryName", "CategoryName");
                            cmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemSubCategories", "SubCategoryName", "SubCategoryName");
                            cmdBldr.AppendFormat(",{0}.{1} AS {2}", "ItemBrands", "BrandName", "BrandName");
                            cmdBldr.AppendFormat(",{0}.{1} AS {2}", "LSTUnitOfMeasure", "UnitOfMeasureName", "UnitOfMeasureName");
                            // This image column and the image join further down both depend on
                            // includeImages, and they must stay paired. The column names the
                            // ItemImages table, which only that join brings into the query.
                            if (includeImages)
                            {
                                cmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'", "ItemImages", "ItemImage", "DefaultImage");
                            }

                            cmdBldr.AppendFormat(" FROM {0}", "SaleOrderItems");

                            // All joins here are LEFT JOINs. A line whose item is missing, or an
                            // item with no brand or category, is still returned, with the missing
                            // names as nulls.
                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                "Items", "ItemIdPK",
                                "SaleOrderItems", "ItemIdFK");

                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                "ItemManufacturers", "ManufacturerIdPK",
                                "Items", "ManufacturerIdFK");

                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                "ItemCategories", "CategoryIdPK",
                                "Items", "CategoryIdFK");

                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                "ItemSubCategories", "SubCategoryIdPK",
                                "Items", "SubCategoryIdFK");

                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                "ItemBrands", "BrandIdPK",
                                "Items", "BrandIdFK");

                            cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                               "LSTUnitOfMeasure", "UnitOfMeasureIdPK",
                               "Items", "UnitOfMeasureIdFK");

                            // The image join takes at most one image per item, so an item with
                            // several images still yields a single row for its sale order item.
                            if (includeImages)
                            {
                                // The subquery picks the smallest ItemImageIdPK among the item's
                                // images. For an item with images 7, 12 and 30, only image 7 is
                                // joined.
                                cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1} = (SELECT MIN(img.{1}) FROM {0} img WHERE img.{2} = {3}.{4})",
                                    "ItemImages", "ItemImageIdPK", "ItemIdFK", "Items", "ItemIdPK");
                            }

                            // An unknown order id makes the query match no rows, and this is not
                            // treated as a failure.
                            cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}",
                                "SaleOrderItems", "SaleOrderIdFK");

                            _SaleOrderItems = DBClient.QueryList<SaleOrderItems>(cmdBldr.Text, new
                            {
                                SaleOrderIdFK = _SaleOrderId
                            });

                        }
                    }
                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Returns the discount definitions attached to a sale order through SaleOrderDiscounts.
        /// The INNER JOIN drops definitions that are not linked to the order. A definition linked
        /// twice appears twice, because no DISTINCT is applied.
        /// </summary>
        public enReturnCode GetSaleOrderAppliedDiscountRules(string _SaleOrderId, ref List<DiscountDefinitions> _SaleOrderAppliedDiscountRules)
        {
            var RetCode = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var DBClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var cmdBldr = new CCmdBldr(255))
                        {
                            cmdBldr.Append("SELECT ");

                            cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(DiscountDefinitions)));
                            cmdBldr.AppendFormat(" FROM {0}", "DiscountDefinitions");
                            cmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3}",
                                "SaleOrderDiscounts", "DiscountDefinitionIdFK",
                                "DiscountDefinitions", "DiscountDefinitionIdPK");
                            cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}",
                                "SaleOrderDiscounts", "SaleOrderIdFK");

                            _SaleOrderAppliedDiscountRules = DBClient.QueryList<DiscountDefinitions>(cmdBldr.Text, new
                            {
                                SaleOrderIdFK = _SaleOrderId
                            });

                        }
                    }
                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Same shape as the discount lookup, over TaxDefinitions and SaleOrderTaxes, with one
        /// result per link row for this order. These are order-level tax links, separate from the
        /// per-item tax lines read by GetSaleOrderItemTaxes.
        /// </summary>
        public enReturnCode GetSaleOrderAppliedTaxRules(string _SaleOrderId, ref List<TaxDefinitions> _SaleOrderAppliedTaxRules)
        {
            var RetCode = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var DBClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var cmdBldr = new CCmdBldr(255))
                        {
                            cmdBldr.Append("SELECT ");

                            cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(TaxDefinitions)));
                            cmdBldr.AppendFormat(" FROM {0}", "TaxDefinitions");
                            cmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3}",
                                "SaleOrderTaxes", "TaxDefinitionIdFK",
                                "TaxDefinitions", "TaxDefinitionIdPK");
                            cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}",
                                "SaleOrderTaxes", "SaleOrderIdFK");

                            _SaleOrderAppliedTaxRules = DBClient.QueryList<TaxDefinitions>(cmdBldr.Text, new
                            {
                                SaleOrderIdFK = _SaleOrderId
                            });

                        }
                    }
                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Returns the gift voucher definitions of vouchers recorded in GiftVouchersSold against
        /// this sale order. Two vouchers sold from the same definition produce that definition
        /// twice.
        /// </summary>
        public enReturnCode GetSaleOrderAppliedGiftVouchers(string _SaleOrderId, ref List<GiftVoucherDefinitions> _SaleOrderAppliedGiftVoucherRules)
        {
            var RetCode = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var DBClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var cmdBldr = new CCmdBldr(255))
                        {
                            cmdBldr.Append("SELECT ");

                            cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(GiftVoucherDefinitions)));
                            cmdBldr.AppendFormat(" FROM {0}", "GiftVoucherDefinitions");
                            cmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3}",
                                "GiftVouchersSold", "GiftVoucherDefinitionIdFK",
                                "GiftVoucherDefinitions", "GiftVoucherDefinitionIdPK");
                            cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}",
                                "GiftVouchersSold", "SaleOrderIdFK");

                            _SaleOrderAppliedGiftVoucherRules = DBClient.QueryList<GiftVoucherDefinitions>(cmdBldr.Text, new
                            {
                                SaleOrderIdFK = _SaleOrderId
                            });

                        }
                    }
                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Sums the GrandTotal of sale orders whose CreatedDate lies between the two dates. BETWEEN
        /// includes both ends, so an order created exactly at _EndDate counts. An end value at
        /// midnight leaves out the rest of that day.
        /// </summary>
        public enReturnCode GetSalesChartData(DateTime _StartDate, DateTime _EndDate, ref decimal _TotalOfSales)
        {
            var RetCode = enReturnCode.Success;
            // The total is reset first, so the caller sees 0 when no order matches, when the sum
            // is null, or when the query throws.
            _TotalOfSales = 0;
            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    var tb = _DbClient.Query(
                        string.Format("SELECT SUM({1}) AS TOTAL FROM {0} WHERE {2} BETWEEN @StartDate AND @EndDate",
                                    "SaleOrders", "GrandTotal", "CreatedDate"),
                                    new { StartDate = _StartDate, EndDate = _EndDate });
                    // SUM over no matching rows still gives one row, holding NULL, so the DBNull
                    // test is what keeps the total at 0 for an empty range. For example, orders of
                    // 100.50 and 49.50 in range give 150.00.
                    if (tb?.Rows.Count > 0 && tb.Rows[0][0] != DBNull.Value)
                        _TotalOfSales = CTypeHelper.ToDecimal(tb.Rows[0][0], 0).Value;

                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Works like GetSalesChartData but over PurchaseOrders, dated by CreatedOnDateTime. Only
        /// orders whose PurchaseOrderStatusIdFK equals 8 are summed, and orders in any other status
        /// add nothing.
        /// </summary>
        public enReturnCode GetPurchasesChartData(DateTime _StartDate, DateTime _EndDate, ref decimal _TotalOfPurchases)
        {
            var RetCode = enReturnCode.Success;
            _TotalOfPurchases = 0;
            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    var tb = _DbClient.Query(
                        string.Format("SELECT SUM({1}) AS TOTAL FROM {0} WHERE {2}=8 AND {3} BETWEEN @StartDate AND @EndDate",
                                    "PurchaseOrders", "GrandTotal", "PurchaseOrderStatusIdFK", "CreatedOnDateTime"),
                                    new { StartDate = _StartDate, EndDate = _EndDate });
                    // As in the sales total, a NULL sum leaves the zero set above in place.
                    if (tb?.Rows.Count > 0 && tb.Rows[0][0] != DBNull.Value)
                        _TotalOfPurchases = CTypeHelper.ToDecimal(tb.Rows[0][0], 0).Value;

                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Ranks the items sold between two dates by the summed totals of their sale order lines.
        /// Each result is a SaleOrderItems object carrying only ItemName and the summed ItemTotal.
        /// </summary>
        public enReturnCode GetItemSalesChartData(DateTime _StartDate, DateTime _EndDate, ref List<SaleOrderItems> _ItemSales)
        {
            var RetCode = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // The paging clause at the end caps the chart at the 50 highest totals. It
                        // is applied after grouping and ordering.
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat("{0}.{1} AS {1} ", "SaleOrderItems", "ItemName");
                        cmdBldr.AppendFormat(",SUM({0}.{1}) AS {1} ", "SaleOrderItems", "ItemTotal");
                        cmdBldr.AppendFormat("FROM {0} ", "SaleOrderItems");
                        // The join to SaleOrders serves the date filter: a line is dated by its
                        // order's CreatedDate.
                        cmdBldr.AppendFormat("INNER JOIN {0} ON {0}.{1}={2}.{3} ", "SaleOrders", "SaleOrderIdPK", "SaleOrderItems", "SaleOrderIdFK");
                        cmdBldr.AppendFormat("WHERE {0}.{1} BETWEEN @StartDate AND @EndDate ", "SaleOrders", "CreatedDate");
                        // Grouping by both ItemIdFK and ItemName gives one row per item-and-name
                        // pair, so lines of one item stored under two names form two rows. For
                        // example, lines of 30, 20 and 10 for one item and name give a single row
                        // of 60.
                        cmdBldr.AppendFormat("GROUP BY {0}.{1},{0}.{2} ", "SaleOrderItems", "ItemIdFK", "ItemName");
                        // Ordering uses the ItemTotal alias, which is the summed total rather than
                        // any single line's value.
                        cmdBldr.AppendFormat("ORDER BY {0} DESC", "ItemTotal");
                        PrimaryDbSettings.AppendFetchPageClause(cmdBldr, 1, 50);

                        // The date bounds are bound as @StartDate and @EndDate from the anonymous
                        // object.
                        _ItemSales = _DbClient.QueryList<SaleOrderItems>(cmdBldr.Text, new { StartDate = _StartDate, EndDate = _EndDate });
                    }

                }
                catch (Exception ex)
                {
                    RetCode = HandleException(ex, enReturnCode.GetFailed);
                }
            }

            return RetCode;
        }

        /// <summary>
        /// Gets a returned sale order.
        /// </summary>
        /// <param name="_RequestContext">The request context.</param>
        /// <param name="SaleOrderReturned">SaleOrdersReturned Object</param>
        public enReturnCode GetSaleOrderReturned(CRequestContext _RequestContext, string _SaleOrderReturnedId,  ref SaleOrdersReturned SaleOrderReturned)
        {
            // Looks up one returned sale order by id through GetSaleOrderReturnedList instead of a
            // query of its own. The ref argument is only overwritten when a record comes back.
            enReturnCode nRetCode = enReturnCode.Success;
            // This check runs before any database work, so on this path the ref output is left
            // untouched.
            if (PrimaryDbSettings == null)
                return nRetCode = enReturnCode.StorageNotInitialized;

            try
            {
                
                int _RecordCount = 0;                
                List<SaleOrdersReturned> returnSaleOrderList = new List<SaleOrdersReturned>();

                List<CDFilter> _filters = new List<CDFilter>();

                // A null, empty or whitespace id adds no filter, and with no filter nothing is
                // queried. The method then returns Success, and SaleOrderReturned keeps its
                // incoming value.
                if (!string.IsNullOrWhiteSpace(_SaleOrderReturnedId))
                {
                    // The single filter tests SaleOrderIdPK for equality with the id as text. Its
                    // value goes into the Values list of the filter just added, reached as the
                    // last element of _filters.
                    _filters.Add(new CDFilter
                    {
                        FieldName = "SaleOrderIdPK",
                        ContentType = ElteRio.Common.enContentType.Text,
                        CLRDataType = typeof(string).ToString(),
                        Operator = "EqualTo"
                    });
                    _filters[_filters.Count - 1].Values.Add(_SaleOrderReturnedId);
                }

                if (_filters.Count > 0)
                {
                    // The code returned by GetSaleOrderReturnedList becomes this method's result,
                    // so a failure reported there is passed on. Only the first element of its list
                    // is used.
                    nRetCode = GetSaleOrderReturnedList(_RequestContext, ref returnSaleOrderList, _filters, 1, 1, false, ref _RecordCount);
                    // A null or empty list leaves SaleOrderReturned as the caller passed it. A
                    // caller therefore cannot tell "not found" apart from success by the return
                    // code alone.
                    if (returnSaleOrderList != null && returnSaleOrderList.Count > 0)
                    {
                        SaleOrderReturned = returnSaleOrderList[0];
                    }
                }

            }
            catch (Exception ex)
            {
                nRetCode = HandleException(ex, enReturnCode.GetFailed);
            }
            return nRetCode;
        }

        /// <summary>
        /// Gets the sale order returned items.
        /// </summary>
        /// <param name="_RequestContext">The request context.</param>
        /// <param name="_SaleOrderReturnedId">The parent sale order id</param>
        /// <param name="_SaleOrdersReturnedItemsList">The returned sale order items list</param>
        public enReturnCode GetSaleOrderReturnedItems(CRequestContext _RequestContext, string _SaleOrderReturnedId, ref List<SaleOrdersReturnedItems> _SaleOrdersReturnedItemsList)
        {
            // Reads the item lines of a returned sale order, adding each item's code and name from
            // Items.
            enReturnCode nRetCode = enReturnCode.Success;

            // The same early exit as in GetSaleOrderReturned: no client is created and the ref
            // list is left as passed.
            if (PrimaryDbSettings == null)
                return nRetCode = enReturnCode.StorageNotInitialized;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {

                    using (var cmdBldr = new CCmdBldr(255))
                    {

                        cmdBldr.Append("SELECT ");

                        cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(SaleOrdersReturnedItems)));
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemCode", "ItemCode");
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemName", "ItemName");

                        cmdBldr.AppendFormat(" FROM {0}", "SaleOrdersReturnedItems");

                        // A LEFT JOIN keeps a returned line whose item has no match in Items. Its
                        // ItemCode and ItemName then come back null.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "Items", "ItemIdPK",
                            "SaleOrdersReturnedItems", "ItemIdFK");

                        // The id received as _SaleOrderReturnedId is compared with the
                        // SaleOrderIdFK column of SaleOrdersReturnedItems.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}",
                            "SaleOrdersReturnedItems", "SaleOrderIdFK");

                        _SaleOrdersReturnedItemsList = _DbClient.QueryList<SaleOrdersReturnedItems>(cmdBldr.Text, new
                        {
                            SaleOrderIdFK = _SaleOrderReturnedId
                        });

                    }
                }
            }
            catch (Exception ex)
            {
                nRetCode = HandleException(ex, enReturnCode.GetFailed);
            }
            return nRetCode;
        }
        /// <summary>
        /// Lists returned sale orders whose SaleOrderIdFK matches the given sale order. No SQL text
        /// is built here: QueryListEx receives only the entity type and the anonymous object
        /// holding SaleOrderIdFK.
        /// </summary>
        public enReturnCode GetSaleOrderRelatedSaleOrdersReturned(CRequestContext _RequestContext, string _SaleOrderId, ref List<SaleOrdersReturned> _SaleOrdersReturnedList)
        {
            enReturnCode nRetCode = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return nRetCode = enReturnCode.StorageNotInitialized;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    _SaleOrdersReturnedList = _DbClient.QueryListEx<SaleOrdersReturned>(new
                    {
                        SaleOrderIdFK = _SaleOrderId
                    }); 
                }
            }
            catch (Exception ex)
            {
                nRetCode = HandleException(ex, enReturnCode.GetFailed);
            }
            return nRetCode;
        }
        
        /// <summary>
        /// Uses the same pattern for exchanges: it returns the sale orders whose
        /// ExchangedFromSaleOrderIdFK equals the given id.
        /// </summary>
        public enReturnCode GetSaleOrderRelatedSaleOrdersExchanged(CRequestContext _RequestContext, string _SaleOrderId, ref List<SaleOrders> _SaleOrdersExchangedList)
        {
            enReturnCode nRetCode = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return nRetCode = enReturnCode.StorageNotInitialized;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {     
                    _SaleOrdersExchangedList = _DbClient.QueryListEx<SaleOrders>(new
                    {
                        ExchangedFromSaleOrderIdFK = _SaleOrderId
                    });

                }
            }
            catch (Exception ex)
            {
                nRetCode = HandleException(ex, enReturnCode.GetFailed);
            }
            return nRetCode;
        }

        /// <summary>
        /// Gets the sale order exchanged items.
        /// </summary>
        /// <param name="_RequestContext">The request context.</param>
        /// <param name="_SaleOrderExchangedId">The parent sale order id</param>
        /// <param name="_SaleOrdersItemsList">The exchanged sale order items list</param>
        public enReturnCode GetSaleOrderExchangedItems(CRequestContext _RequestContext, string _SaleOrderExchangedId, ref List<SaleOrderItems> _SaleOrdersItemsList)
        {
            // Reads the lines of an exchange sale order with each item's code and name. It has the
            // same query shape as GetSaleOrderReturnedItems but runs over SaleOrderItems. Unlike
            // GetBranchSaleOrderItems, it adds no lookup names or images.
            enReturnCode nRetCode = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                return nRetCode = enReturnCode.StorageNotInitialized;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {

                    using (var cmdBldr = new CCmdBldr(255))
                    {

                        cmdBldr.Append("SELECT ");

                        cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(SaleOrderItems)));
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemCode", "ItemCode");
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemName", "ItemName");

                        cmdBldr.AppendFormat(" FROM {0}", "SaleOrderItems");

                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "Items", "ItemIdPK",
                            "SaleOrderItems", "ItemIdFK");

                        // The exchange order's id filters SaleOrderItems by SaleOrderIdFK, the
                        // same column GetBranchSaleOrderItems filters on.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}",
                            "SaleOrderItems", "SaleOrderIdFK");

                        _SaleOrdersItemsList = _DbClient.QueryList<SaleOrderItems>(cmdBldr.Text, new
                        {
                            SaleOrderIdFK = _SaleOrderExchangedId
                        });

                    }
                }
            }
            catch (Exception ex)
            {
                nRetCode = HandleException(ex, enReturnCode.GetFailed);
            }
            return nRetCode;
        }        
    }
}
