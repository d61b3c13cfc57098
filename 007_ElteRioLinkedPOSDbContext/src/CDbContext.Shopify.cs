/*
 * Reads Shopify mirror tables, local item stock and property data from the primary database for
 * CDbContext. Each method opens its own CDbClient from PrimaryDbSettings, builds SQL text with
 * CCmdBldr, returns an enReturnCode and hands results back through ref parameters. Exceptions are
 * passed to HandleException with DbError as the default code. The paged Shopify reads share one
 * shape: a base SELECT, an optional filter applied by wrapping that SELECT as the derived table
 * tempTable, a page count, then an ordered page query. The reservation lookups build CDFilter
 * lists and delegate to GetPropertyReservations, copying results out only when rows come back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.OrderRouting;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext:ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns one page of ShopifyLocations ordered by Name and sets totalPages from a count
        /// query that runs before the page query. If the page query throws after the count,
        /// totalPages already holds the new value while the list keeps whatever the caller passed
        /// in.
        /// </summary>
        public enReturnCode GetShopifyLocationsList(ref List<ShopifyLocations> _ShopifyLocationsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;

            // Each call opens its own client and disposes it when the using ends, so no connection
            // is shared between these methods.
            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {


                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        // The column list comes from the ShopifyLocations type, with JSONDocument
                        // as the only entry of the second argument. The table name is the type
                        // name itself, so the class and the table must keep the same name.
                        cmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ShopifyLocations), new string[] { nameof(ShopifyLocations.JSONDocument) }), nameof(ShopifyLocations));

                        // A null or empty filter list takes the plain branch. Any other list wraps
                        // the base query so the WHERE clause can refer to the projected columns by
                        // name.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Example: the count text becomes SELECT * FROM (SELECT <columns> FROM
                            // ShopifyLocations) tempTable WHERE <clause>, with no ORDER BY. The
                            // page query below rebuilds the same wrapped text and adds ORDER BY
                            // Name.
                            string sqlstrTotalCount = string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null));
                            totalPages = client.GetPageCount(_RecordsPerPage, sqlstrTotalCount);

                            _ShopifyLocationsList = client.QueryPage<ShopifyLocations>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter()  : null), nameof(ShopifyLocations.Name))).ToList<ShopifyLocations>();
                        }
                        else
                        {
                            // The page count is taken here, before ORDER BY is appended to the
                            // same builder, so the counted text is the bare SELECT. Moving this
                            // line below the append would count the ordered text instead.
                            totalPages = client.GetPageCount(_RecordsPerPage, cmdBldr.Text);

                            cmdBldr.AppendFormat(" ORDER BY {0}", nameof(ShopifyLocations.Name));
                            _ShopifyLocationsList = client.QueryPage<ShopifyLocations>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList<ShopifyLocations>();
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from building or running the queries lands here. The using
                    // still disposes the client, and ref values assigned before the throw stay
                    // assigned.
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }

        /// <summary>
        /// Reads the InventoryItemId of every ShopifyProductVariants row, with no filter, paging or
        /// ORDER BY, so the order is whatever the database returns. If the query throws, the ref
        /// list is not replaced.
        /// </summary>
        public enReturnCode GetShopifyInventoryItemIdList(ref List<long> _ShopifyInventoryItemIdList)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    _ShopifyInventoryItemIdList = client.QueryList<long>(string.Format("SELECT {0} FROM {1}", nameof(ShopifyProductVariants.InventoryItemId), nameof(ShopifyProductVariants)));
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }



        /// <summary>
        /// Same flow as the locations read, but for ShopifyProducts, ordered by Title in both
        /// branches.
        /// </summary>
        public enReturnCode GetShopifyProductsList(ref List<ShopifyProducts> _ShopifyProductsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {


                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ShopifyProducts), new string[] { nameof(ShopifyProducts.JSONDocument) }), nameof(ShopifyProducts));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            string sqlstrTotalCount = string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null));
                            totalPages = client.GetPageCount(_RecordsPerPage, sqlstrTotalCount);

                            _ShopifyProductsList = client.QueryPage<ShopifyProducts>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter()  : null), nameof(ShopifyProducts.Title))).ToList<ShopifyProducts>();
                        }
                        else
                        {
                            // Counted before ORDER BY Title is appended, so the count runs on the
                            // unordered SELECT.
                            totalPages = client.GetPageCount(_RecordsPerPage, cmdBldr.Text);

                            cmdBldr.AppendFormat(" ORDER BY {0}", nameof(ShopifyProducts.Title));
                            _ShopifyProductsList = client.QueryPage<ShopifyProducts>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList<ShopifyProducts>();
                        }
                    }

                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }


        /// <summary>
        /// Paged read of ShopifyProductVariants ordered by Title. It follows the same
        /// count-then-page order as the other paged reads.
        /// </summary>
        public enReturnCode GetShopifyProductVariantsList(ref List<ShopifyProductVariants> _ShopifyProductVariantsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {


                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ShopifyProductVariants), new string[] { nameof(ShopifyProductVariants.JSONDocument) }), nameof(ShopifyProductVariants));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            string sqlstrTotalCount = string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null));
                            totalPages = client.GetPageCount(_RecordsPerPage, sqlstrTotalCount);

                            _ShopifyProductVariantsList = client.QueryPage<ShopifyProductVariants>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter()  : null), nameof(ShopifyProductVariants.Title))).ToList<ShopifyProductVariants>();
                        }
                        else
                        {
                            // The count must precede the ORDER BY append below, because both use
                            // the same builder text.
                            totalPages = client.GetPageCount(_RecordsPerPage, cmdBldr.Text);

                            cmdBldr.AppendFormat(" ORDER BY {0}", nameof(ShopifyProductVariants.Title));
                            _ShopifyProductVariantsList = client.QueryPage<ShopifyProductVariants>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList<ShopifyProductVariants>();
                        }
                    }

                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }

        /// <summary>
        /// Builds an unpaged DataTable that pairs each Shopify variant with the local item whose
        /// ItemCode equals the variant SKU, along with that item's total stock across all ItemStock
        /// rows.
        /// </summary>
        public enReturnCode GetShopifyProductVariantsList(CRequestContext _RequestContext, bool includeImages, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        // The outer select takes variant columns from ShopifyProductVariants and
                        // item and stock columns from the derived table tmpTbl2.
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.AppendFormat("{0}", nameof(ShopifyProductVariants.Id));
                        cmdBldr.AppendFormat(",{0}", nameof(ShopifyProductVariants.InventoryItemId));
                        cmdBldr.AppendFormat(",{0}", nameof(ShopifyProductVariants.SKU));
                        cmdBldr.AppendFormat(",{0}", nameof(ShopifyProductVariants.Barcode));
                        cmdBldr.AppendFormat(",{0}", nameof(ShopifyProductVariants.Title));
                        cmdBldr.AppendFormat(",{0}", nameof(ShopifyProductVariants.Price));
                        cmdBldr.AppendFormat(",{0}", nameof(ShopifyProductVariants.InventoryQuantity));
                        cmdBldr.AppendFormat(",tmpTbl2.{0}", nameof(Items.ItemIdFK));
                        cmdBldr.AppendFormat(",tmpTbl2.{0}", nameof(Items.ItemCode));
                        cmdBldr.AppendFormat(",tmpTbl2.{0}", nameof(Items.ItemName));
                        cmdBldr.AppendFormat(",tmpTbl2.{0}", nameof(ItemStock.StockAvailable));
                        cmdBldr.AppendFormat(" FROM {0}", nameof(ShopifyProductVariants));
                        // INNER JOIN drops every variant whose SKU matches no Items row that has
                        // stock rows, so the table holds only matched variants.
                        cmdBldr.AppendFormat(" INNER JOIN(");

                        // tmpTbl2 adds ItemCode and ItemName from Items to the per-item stock
                        // totals in tmpTbl. ItemName is aliased to its own name so the outer
                        // select can address it as tmpTbl2.ItemName.
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.AppendFormat("tmpTbl.{0}", nameof(Items.ItemIdFK));
                        cmdBldr.AppendFormat(",tmpTbl.{0}", nameof(ItemStock.StockAvailable));
                        cmdBldr.AppendFormat(",{0}.{1}", nameof(Items), nameof(Items.ItemCode));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(Items), nameof(Items.ItemName), nameof(Items.ItemName));
                        cmdBldr.AppendFormat(" FROM(");
                        
                        // The innermost query sums ItemStock.StockAvailable per ItemIdFK, limited
                        // to items whose ItemCode appears as a variant SKU. Multiplying by
                        // 1.000000 makes the sum a decimal expression. Example: item 7 with code
                        // A1 and stock rows of 3 and 2 gives ItemIdFK 7 and StockAvailable
                        // 5.000000.
                        cmdBldr.Append("SELECT ItemIdFK,SUM(StockAvailable * 1.000000) AS StockAvailable FROM ItemStock WHERE ItemIdFK IN(SELECT ItemIdPK FROM Items where ItemCode in (SELECT SKU FROM ShopifyProductVariants)) GROUP BY ItemIdFK");

                        // Joins the totals back to Items on ItemIdPK = ItemIdFK to pick up each
                        // item's code and name.
                        cmdBldr.AppendFormat(")tmpTbl INNER JOIN {0} ON {0}.{1}=tmpTbl.{2}", nameof(Items), nameof(Items.ItemIdPK), nameof(Items.ItemIdFK));

                        // Matches variants to items by SKU = ItemCode. If several items share one
                        // code, a variant appears once per matching item.
                        cmdBldr.AppendFormat(")tmpTbl2 ON {0}.{1}=tmpTbl2.{2}", nameof(ShopifyProductVariants), nameof(ShopifyProductVariants.SKU), nameof(Items.ItemCode));

                        // With filters, the whole join is wrapped as tempTable, so filter fields
                        // can name any output column, including StockAvailable and ItemName.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            dataTable = client.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null), nameof(ShopifyProductVariants.Title)));
                        }
                        else
                        {
                            // Without filters, ORDER BY Title is appended directly. Both branches
                            // return every matching row at once.
                            cmdBldr.AppendFormat(" ORDER BY {0}", nameof(ShopifyProductVariants.Title));
                            dataTable = client.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }

        public enReturnCode GetShopifyCustomersList(ref List<ShopifyCustomers> _ShopifyCustomersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {


                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ShopifyCustomers), new string[] { nameof(ShopifyCustomers.JSONDocument) }), nameof(ShopifyCustomers));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            string sqlstrTotalCount = string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null));
                            totalPages = client.GetPageCount(_RecordsPerPage, sqlstrTotalCount);

                            _ShopifyCustomersList = client.QueryPage<ShopifyCustomers>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter()  : null), nameof(ShopifyCustomers.FirstName))).ToList<ShopifyCustomers>();
                        }
                        else
                        {
                            totalPages = client.GetPageCount(_RecordsPerPage, cmdBldr.Text);

                            cmdBldr.AppendFormat(" ORDER BY {0}", nameof(ShopifyCustomers.FirstName));
                            _ShopifyCustomersList = client.QueryPage<ShopifyCustomers>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList<ShopifyCustomers>();
                        }
                    }

                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }


        public enReturnCode GetShopifyOrdersList(ref List<ShopifyOrders> _ShopifyOrdersList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {


                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ShopifyOrders), new string[] { nameof(ShopifyOrders.JSONDocument) }), nameof(ShopifyOrders));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            string sqlstrTotalCount = string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null));
                            totalPages = client.GetPageCount(_RecordsPerPage, sqlstrTotalCount);

                            _ShopifyOrdersList = client.QueryPage<ShopifyOrders>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter()  : null), nameof(ShopifyOrders.OrderNumber))).ToList<ShopifyOrders>();
                        }
                        else
                        {
                            totalPages = client.GetPageCount(_RecordsPerPage, cmdBldr.Text);

                            cmdBldr.AppendFormat(" ORDER BY {0}", nameof(ShopifyOrders.OrderNumber));
                            _ShopifyOrdersList = client.QueryPage<ShopifyOrders>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList<ShopifyOrders>();
                        }
                    }

                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }


        /// <summary>
        /// Get Items List
        /// </summary>
        public enReturnCode GetItemsListOnlineForSync(CRequestContext _RequestContext, bool includeImages, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient client = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        // Reads every Items row with its variant flags into an unpaged DataTable.
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.AppendFormat("{0}", nameof(Items.ItemIdPK));
                        cmdBldr.AppendFormat(",{0}", nameof(Items.ItemCode));
                        cmdBldr.AppendFormat(",{0}", nameof(Items.ItemName));
                        cmdBldr.AppendFormat(",{0}", nameof(Items.ItemColor));
                        cmdBldr.AppendFormat(",{0}", nameof(Items.ItemSize));
                        cmdBldr.AppendFormat(",{0}", nameof(Items.SellingPricePerUnit));
                        cmdBldr.AppendFormat(",{0}", nameof(Items.CommonSKU));
                        cmdBldr.AppendFormat(",{0}", nameof(Items.IsVariant));
                        // HasVariant is computed rather than read: 'Yes' when IsVariant is 1,
                        // otherwise 'No'. A NULL IsVariant also falls to the ELSE branch and gives
                        // 'No'.
                        cmdBldr.AppendFormat(",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE 'No' END AS {2}", nameof(Items), nameof(Items.IsVariant), nameof(Items.HasVariant));
                        cmdBldr.AppendFormat(" FROM {0}", nameof(Items));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Ordering by ItemName then CommonSKU keeps items with the same name
                            // together, sorted by their shared SKU. Both branches use this order.
                            dataTable = client.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2},{3}", cmdBldr.Text, client.BuildWhereClause((_FilterList != null) ? _FilterList.ToDbFilter() : null), nameof(Items.ItemName), nameof(Items.CommonSKU)));
                        }
                        else
                        {
                            cmdBldr.AppendFormat(" ORDER BY {0},{1}", nameof(Items.ItemName), nameof(Items.CommonSKU));
                            dataTable = client.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.DbError);
                }
            }

            return rc;
        }

        /// <summary>
        /// Reads the PropertyDefinitions row for one floor and unit, with the unit type name looked
        /// up by join.
        /// </summary>
        public enReturnCode GetPropertyDefinition(int _PropertyFloorId, int _PropertyUnitId, ref PropertyDefinitions _PropertyDefinition)
        {
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
            {
               rc = enReturnCode.ErrorDbClientConnection;
            }

            // Unlike the Shopify reads, this try also covers creating the CDbClient, so a failure
            // while constructing the client is also turned into a return code by HandleException.
            try
            {
                using (CDbClient client = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(PropertyDefinitions)));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(LSTPropertyUnitTypes), nameof(LSTPropertyUnitTypes.PropertyUnitTypeName), nameof(PropertyDefinitions.PropertyUnitTypeName));
                        cmdBldr.AppendFormat(" FROM {0}", nameof(PropertyDefinitions));
                        // LEFT JOIN keeps a definition whose PropertyUnitTypeIdFK matches no
                        // LSTPropertyUnitTypes row. Its PropertyUnitTypeName then comes back NULL.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTPropertyUnitTypes), nameof(LSTPropertyUnitTypes.PropertyUnitTypeIdPK), nameof(PropertyDefinitions), nameof(PropertyDefinitions.PropertyUnitTypeIdFK));
                        // Both ids are ints written straight into the text. Example: floor 2 and
                        // unit 15 give WHERE PropertyFloorId=2 AND PropertyUnitId=15.
                        cmdBldr.AppendFormat(" WHERE {0}={1} AND {2}={3}", nameof(PropertyDefinitions.PropertyFloorId), _PropertyFloorId, nameof(PropertyDefinitions.PropertyUnitId), _PropertyUnitId);

                        _PropertyDefinition = client.QueryFirstOrDefault<PropertyDefinitions>(cmdBldr.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DbError);
            }

            return rc;
        }

        /// <summary>
        /// Looks up one reservation by its id, using a single equality filter passed to
        /// GetPropertyReservations.
        /// </summary>
        public enReturnCode GetPropertyReservation(string _PropertyReservationId, ref PropertyReservations _PropertyReservation)
        {
            List<CDFilter> FilterList = new List<CDFilter>();
            CDFilter filter = new CDFilter() { FieldName = nameof(PropertyReservations.PropertyReservationIdPK), ContentType = enContentType.LongInteger, CLRDataType = typeof(string).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO };
            // The id is added to the filter values as the caller's string, unchanged.
            filter.Values.Add(_PropertyReservationId);

            FilterList.Add(filter);
            List<PropertyReservations> _PropertyReservationList = new List<PropertyReservations>();

            enReturnCode rc = GetPropertyReservations(FilterList, ref _PropertyReservationList);
            // The first row is copied out only on success with at least one row. Otherwise
            // _PropertyReservation keeps the caller's value, so callers need to check it as well
            // as rc.
            if (rc == enReturnCode.Success && _PropertyReservationList?.Count > 0)
            {
                _PropertyReservation = _PropertyReservationList[0];
            }

            return rc;
        }

        /// <summary>
        /// Finds a reservation by floor, unit and one status, each given as its own equality
        /// filter.
        /// </summary>
        public enReturnCode GetPropertyReservation(int _FloorId, int _PropertyUnitId, enPropertyReservationStatus _PropertyReservationStatus, ref PropertyReservations _PropertyReservation)
        {
            List<CDFilter> FilterList = new List<CDFilter>();
            CDFilter filter = new CDFilter() { FieldName = nameof(PropertyReservations.PropertyFloorId), ContentType = enContentType.Integer, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO };
            filter.Values.Add(_FloorId.ToString());

            FilterList.Add(filter);

            filter = new CDFilter() { FieldName = nameof(PropertyReservations.PropertyUnitId), ContentType = enContentType.Integer, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO };
            filter.Values.Add((_PropertyUnitId).ToString());

            FilterList.Add(filter);

            filter = new CDFilter() { FieldName = nameof(PropertyReservations.PropertyReservationStatusIdFK), ContentType = enContentType.Integer, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO };
            // The status goes in as its integer enum value; for example, a member whose value is 2
            // becomes the string "2".
            filter.Values.Add(((int)_PropertyReservationStatus).ToString());
            FilterList.Add(filter);

            List<PropertyReservations> _PropertyReservationList = new List<PropertyReservations>();

            enReturnCode rc = GetPropertyReservations(FilterList, ref _PropertyReservationList);
            // When several reservations match, only the first one returned is kept, and no order
            // column is passed here.
            if (rc == enReturnCode.Success && _PropertyReservationList?.Count > 0)
            {
                _PropertyReservation = _PropertyReservationList[0];
            }

            return rc;
        }

        /// <summary>
        /// Returns the reservations for a floor and unit, optionally limited to a set of statuses
        /// and ordered by _OrderByColumnName as passed to GetPropertyReservations.
        /// </summary>
        public enReturnCode GetPropertyReservation(int _FloorId, int _PropertyUnitId, enPropertyReservationStatus[] _PropertyReservationStatus, ref List<PropertyReservations> _PropertyReservationList, string _OrderByColumnName)
        {
            List<CDFilter> FilterList = new List<CDFilter>();
            CDFilter filter = new CDFilter() { FieldName = nameof(PropertyReservations.PropertyFloorId), ContentType = enContentType.Integer, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO };
            filter.Values.Add(_FloorId.ToString());

            FilterList.Add(filter);

            filter = new CDFilter() { FieldName = nameof(PropertyReservations.PropertyUnitId), ContentType = enContentType.Integer, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO };
            filter.Values.Add((_PropertyUnitId).ToString());

            FilterList.Add(filter);

            // A null or empty status array adds no status filter, so every status matches.
            // Otherwise one IN filter carries all the values; for example, two statuses give two
            // entries in filter.Values.
            if (_PropertyReservationStatus != null && _PropertyReservationStatus.Length > 0)
            {
                filter = new CDFilter() { FieldName = nameof(PropertyReservations.PropertyReservationStatusIdFK), ContentType = enContentType.Integer, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_IN };

                foreach (enPropertyReservationStatus status in _PropertyReservationStatus)
                {
                    filter.Values.Add(((int)status).ToString());
                }

                FilterList.Add(filter);
            }

            // Results go into a temporary list first so the caller's list is replaced only when
            // rows come back. With no rows or a failure, _PropertyReservationList keeps its
            // earlier contents.
            List<PropertyReservations> tempPropertyReservationList = new List<PropertyReservations>();

            enReturnCode rc = GetPropertyReservations(FilterList, ref tempPropertyReservationList, _OrderByColumnName);
            if (rc == enReturnCode.Success && tempPropertyReservationList?.Count > 0)
            {
                _PropertyReservationList = tempPropertyReservationList;
            }

            return rc;
        }
    }
}
