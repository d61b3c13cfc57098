/*
 * Reads purchase-order returns and the stock rows tied to a purchase order. The single-return
 * lookup builds a one-entry filter on PurchaseOrderIdPK, calls GetPurchaseOrderReturnsList for
 * page 1 with one record per page, and keeps the first row. The returned-order, returned-item and
 * stock lookups pass an anonymous object of values to QueryListEx. The DataTable list method
 * builds a joined SQL query limited by office, optionally wraps it with caller filters, and
 * returns a page together with the page count. Every method except the DataTable list checks
 * PrimaryDbSettings first, and every method maps exceptions through HandleException.
 */
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Fills _PurchaseOrdersReturned with the first return whose PurchaseOrderIdPK equals the
        /// given id. The ref value is left unchanged when the id is blank or nothing matches.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturns(CRequestContext _RequestContext,
                                      string _PurchaseOrderReturnedId, ref PurchaseOrdersReturned _PurchaseOrdersReturned)
        {
            enReturnCode rc = enReturnCode.Undefined;
            if (PrimaryDbSettings == null)
            {
                // Returning here opens no connection and leaves the ref argument untouched.
                return rc = enReturnCode.ArtPrimaryDBIsNotPresent;
            }
            try
            {
                int totalPages = 0;
                List<PurchaseOrdersReturned> _Orders = new List<PurchaseOrdersReturned>();
                List<CDFilter> _filterList = new List<CDFilter>();

                if (!string.IsNullOrWhiteSpace(_PurchaseOrderReturnedId))
                {
                    // This single EqualTo filter on PurchaseOrderIdPK, carrying the id as its
                    // value, is what narrows the list query to one return.
                    _filterList.Add(new CDFilter()
                    {
                        FieldName = "PurchaseOrderIdPK",
                        ContentType = enContentType.Numeric,
                        CLRDataType = typeof(string).ToString(),
                        Operator = "EqualTo"
                    });
                    // Index 0 is the filter just added, because the list started empty.
                    _filterList[0].Values.Add(_PurchaseOrderReturnedId);
                }

                // Page 1 with one record per page asks for only one row. A blank id skips the call
                // entirely, and rc stays Undefined.
                if (_filterList.Count > 0)
                {
                    // The return code of the list call is passed back to the caller.
                    rc = GetPurchaseOrderReturnsList(_RequestContext, ref _Orders, _filterList, 1, 1, false, ref totalPages);

                    // Only the first row is used; the ref value is kept when the list is null or
                    // empty.
                    if (_Orders != null && _Orders.Count > 0)
                    {
                        _PurchaseOrdersReturned = _Orders[0];
                    }
                }
            }
            catch (Exception exc)
            {
                rc = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
            }
            return rc;
        }

        /// <summary>
        /// This overload is picked by its list-typed ref argument. It replaces _OrdersReturnedList
        /// with the OrdersReturned rows fetched by QueryListEx, with PurchaseOrderId as the single
        /// named value.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturns(CRequestContext _RequestContext,
                                       string _PurchaseOrderId, ref List<OrdersReturned> _OrdersReturnedList)
        {
            enReturnCode rc = enReturnCode.Undefined;
            if (PrimaryDbSettings == null) { return rc = enReturnCode.ArtPrimaryDBIsNotPresent; }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _OrdersReturnedList = dbClient.QueryListEx<OrdersReturned>(new { PurchaseOrderId = _PurchaseOrderId });
                }
            }
            catch (Exception exc)
            {
                rc = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
            }
            return rc;
        }

        /// <summary>
        /// Same pattern as the overload above, for returned item lines keyed by PurchaseOrderIdFK.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturnItems(CRequestContext _RequestContext,
                                        string _PurchaseOrderId, ref List<PurchaseOrdersReturnedItems> _OrdersReturnedItemsList)
        {
            enReturnCode rc = enReturnCode.Undefined;
            if (PrimaryDbSettings == null) { return rc = enReturnCode.ArtPrimaryDBIsNotPresent; }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _OrdersReturnedItemsList = dbClient.QueryListEx<PurchaseOrdersReturnedItems>(new { PurchaseOrderIdFK = _PurchaseOrderId });
                }
            }
            catch (Exception exc)
            {
                rc = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
            }
            return rc;
        }

        /// <summary>
        /// Narrows a purchase order's stock rows to one item by sending both StockSourceIdFK and
        /// ItemIdFK. GetPurchaseOrderItemStockList below sends only the source.
        /// </summary>
        public enReturnCode GetPurchaseOrderItemStock(string _PurchaseOrderId, string _ItemId, ref List<ItemStock> _ItemStock)
        {
            enReturnCode rc = enReturnCode.Undefined;
            if (PrimaryDbSettings == null) { return rc = enReturnCode.ArtPrimaryDBIsNotPresent; }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _ItemStock = dbClient.QueryListEx<ItemStock>(new { StockSourceIdFK = _PurchaseOrderId, ItemIdFK = _ItemId });
                }
            }
            catch (Exception exc)
            {
                rc = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
            }
            return rc;
        }

        public enReturnCode GetPurchaseOrderItemStockList(string _PurchaseOrderId,
                                                          ref List<ItemStock> _ItemStockList)
        {
            enReturnCode rc = enReturnCode.Undefined;
            if (PrimaryDbSettings == null) { return rc = enReturnCode.ArtPrimaryDBIsNotPresent; }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _ItemStockList = dbClient.QueryListEx<ItemStock>(new { StockSourceIdFK = _PurchaseOrderId });
                }
            }
            catch (Exception exc)
            {
                rc = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
            }
            return rc;
        }

        /// <summary>
        /// Returns one page of returns as a DataTable, limited to order types 0 and 2 and to the
        /// caller's offices. totalPages is set from a count over the same query.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturnsList(CRequestContext _RequestContext, ref DataTable _Orders,
                                                   List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Undefined;
            using (CDbClient dbCLient = new CDbClient(PrimaryDbSettings))

            {
                try
                {
                    using (var sqlCmd = new CCmdBldr())
                    {
                        // The four names in the array are selected instead from the joined
                        // Accounts, OrgOffices, PurchaseOrderStatus and LSTOrderTypes tables under
                        // matching aliases.
                        sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseOrdersReturned), new string[] { "PurchasedFromAccountName", "OrderByOfficeName", "PurchaseOrderStatusName", "OrderTypeName" }));
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", Accounts.TableName, Accounts.FLDAccountName, "PurchasedFromAccountName");
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TableName, OrgOffices.FLDOfficeName, "OrderByOfficeName");
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", PurchaseOrderStatus.TableName, PurchaseOrderStatus.FLDPurchaseOrderStatusName, PurchaseOrderStatus.FLDPurchaseOrderStatusName);
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", LSTOrderTypes.TableName, LSTOrderTypes.FLDOrderTypeName, LSTOrderTypes.FLDOrderTypeName);
                        sqlCmd.AppendFormat(",tmpTbl.TotalQuantity");
                        sqlCmd.AppendFormat(" FROM {0}", PurchaseOrdersReturned.TableName);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Accounts.TableName, Accounts.FLDAccountIdPK, PurchaseOrdersReturned.TableName, PurchaseOrdersReturned.FLDPurchasedFromAccountIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", OrgOffices.TableName, OrgOffices.FLDOfficeIdPK, PurchaseOrdersReturned.TableName, PurchaseOrdersReturned.FLDOfficeIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", PurchaseOrderStatus.TableName, PurchaseOrderStatus.FLDPurchaseOrderStatusIdPK, PurchaseOrdersReturned.TableName, PurchaseOrdersReturned.FLDPurchaseOrderStatusIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTOrderTypes.TableName, LSTOrderTypes.FLDOrderTypeIdPK, PurchaseOrdersReturned.TableName, PurchaseOrdersReturned.FLDOrderTypeIdFK);
                        // ReturnedQuantity is summed per order in a derived table, so the join
                        // keeps each return as a single row. Returns with no item lines get a null
                        // TotalQuantity.
                        sqlCmd.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(ReturnedQuantity) AS TotalQuantity FROM PurchaseOrdersReturnedItems GROUP BY PurchaseOrderIdFK) tmpTbl " +
                                            " ON tmpTbl.PurchaseOrderIdFK=PurchaseOrdersReturned.PurchaseOrderIdPK ");
                        sqlCmd.AppendFormat(" WHERE {0}.{1} IN({2},{3})", PurchaseOrdersReturned.TableName,
                                            PurchaseOrdersReturned.FLDOrderTypeIdFK, 0, 2);
                        // Office ids are joined into the IN list as given; for example, Offices
                        // {3, -1} gives IN (3,-1). An empty office list appends an empty format
                        // string, which leaves the query unrestricted by office.
                        sqlCmd.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", PurchaseOrdersReturned.TableName, PurchaseOrdersReturned.FLDOfficeIdFK,
                                            string.Join(",", _RequestContext.Offices));


                        // With filters, the base query is wrapped as tempTable for both the count
                        // and the page query. Filter field names therefore refer to the aliased
                        // columns, and the sort column has no table prefix.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = dbCLient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text,
                                dbCLient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            using (var orderBy = new CCmdBldr())
                            {
                                orderBy.AppendFormat(" ORDER BY {0} DESC ", PurchaseOrdersReturned.FLDCreatedOnDateTime);

                                _Orders = dbCLient.QueryPage(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", sqlCmd.Text,
                                    dbCLient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), orderBy));
                            }
                        }
                        else
                        {
                            // The count is taken on the query before ORDER BY is appended. The
                            // sorted text then goes to QueryPage with totalPages passed by ref.
                            totalPages = dbCLient.GetPageCount(_RecordsPerPage, sqlCmd.Text);
                            sqlCmd.AppendFormat(" ORDER BY {0}.{1} DESC ", PurchaseOrdersReturned.TableName, PurchaseOrdersReturned.FLDCreatedOnDateTime);
                            _Orders = dbCLient.QueryPage(_PageNumber, _RecordsPerPage, ref totalPages, sqlCmd.Text);
                        }
                    }
                }
                catch (Exception exc)
                {
                    rc = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
                }
            }
            return rc;
        }
    }
}
