/*
 * Reads returned branch purchase orders in three ways: one header by id, order number or reference
 * number; the item lines of one order with catalogue names added; and a paged list limited to the
 * caller's offices. Each method opens its own CDbClient on PrimaryDbSettings and builds SQL in a
 * CCmdBldr from table and column name constants. Caller values are bound as named parameters, and
 * the rows come back through a ref argument. The header and list queries both join OrgOffices to
 * expose the office code and name as OrderByOfficeCode and OrderByOfficeName. Exceptions are
 * mapped by HandleException; otherwise the return code stays Undefined.
 */
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.OrderRouting;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Looks up at most one header. The caller's ref value is replaced only when at least one
        /// of the three keys is non-blank.
        /// </summary>
        public enReturnCode GetBranchPurchaseOrderReturned(ref BranchPurchaseOrdersReturned branchPurchaseOrderReturned, string _OrderId = null, string _OrderNumber = null, string _ReferenceNumber = null)
        {
            enReturnCode returnCode = enReturnCode.Undefined;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr sqlCmd = new CCmdBldr())
                    {
                        sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(BranchPurchaseOrdersReturned)));
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TableName, OrgOffices.FLDOfficeCode, "OrderByOfficeCode");
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TableName, OrgOffices.FLDOfficeName, "OrderByOfficeName");
                        sqlCmd.AppendFormat(" FROM {0}", BranchPurchaseOrdersReturned.TableName);
                        // A LEFT JOIN keeps returns whose office id has no match in OrgOffices;
                        // for those rows the two office columns come back null.
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", OrgOffices.TableName, OrgOffices.FLDOfficeIdPK, BranchPurchaseOrdersReturned.TableName,
                            BranchPurchaseOrdersReturned.FLDOfficeIdFK);

                        // Keys are tried in the order id, order number, reference number, and only
                        // the first non-blank one builds the WHERE clause. For example, with
                        // _OrderId blank and both others set, only the order number is used. If
                        // all three are blank, no query runs and the ref argument keeps the value
                        // it came in with.
                        if (!string.IsNullOrWhiteSpace(_OrderId))
                        {
                            sqlCmd.AppendFormat(" WHERE {0}.{1}=@_OrderId", BranchPurchaseOrdersReturned.TableName, BranchPurchaseOrdersReturned.FLDPurchaseOrderIdPK);
                            // new { _OrderId } yields a property named _OrderId, which is what
                            // binds to the @_OrderId placeholder. Renaming the argument without
                            // changing the placeholder would break the binding; the same holds for
                            // the two branches below.
                            branchPurchaseOrderReturned = dbClient.QueryFirstOrDefault<BranchPurchaseOrdersReturned>(sqlCmd.Text, new { _OrderId });
                        }
                        else if (!string.IsNullOrWhiteSpace(_OrderNumber))
                        {
                            sqlCmd.AppendFormat(" WHERE {0}.{1}=@_OrderNumber", BranchPurchaseOrdersReturned.TableName, BranchPurchaseOrdersReturned.FLDOrderNo);
                            branchPurchaseOrderReturned = dbClient.QueryFirstOrDefault<BranchPurchaseOrdersReturned>(sqlCmd.Text, new { _OrderNumber });
                        }
                        else if (!string.IsNullOrWhiteSpace(_ReferenceNumber))
                        {
                            sqlCmd.AppendFormat(" WHERE {0}.{1}=@_ReferenceNumber", BranchPurchaseOrdersReturned.TableName, BranchPurchaseOrdersReturned.FLDReferenceNo);
                            branchPurchaseOrderReturned = dbClient.QueryFirstOrDefault<BranchPurchaseOrdersReturned>(sqlCmd.Text, new { _ReferenceNumber });
                        }
                    }
                }
                catch (Exception exc)
                {
                    returnCode = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Replaces _OrderItems with every returned-item line whose order foreign key equals
        /// _OrdrGUID. Each line is widened with the full Items column list and the category,
        /// sub-category, brand, manufacturer and unit names.
        /// </summary>
        public enReturnCode GetBranchPuchaseOrderReturnedItems(string _OrdrGUID, ref List<BranchPurchaseOrdersReturnedItems> _OrderItems)
        {
            enReturnCode returnCode = enReturnCode.Undefined;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr sqlCmd = new CCmdBldr())
                    {
                        dbClient.HasFunctions = true;
                        sqlCmd.Append("SELECT ");
                        sqlCmd.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(BranchPurchaseOrdersReturnedItems)));
                        sqlCmd.AppendFormat(",{0} ", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", ItemCategories.TableName, ItemCategories.FLDCategoryName, ItemCategories.FLDCategoryName);
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", ItemSubCategories.TableName, ItemSubCategories.FLDSubCategoryName, ItemSubCategories.FLDSubCategoryName);
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", ItemBrands.TableName, ItemBrands.FLDBrandName, ItemBrands.FLDBrandName);
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", ItemManufacturers.TableName, ItemManufacturers.FLDManufacturerName, ItemManufacturers.FLDManufacturerName);
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", LSTUnitOfMeasure.TableName, LSTUnitOfMeasure.FLDUnitOfMeasureName, LSTUnitOfMeasure.FLDUnitOfMeasureName);
                        sqlCmd.AppendFormat(" FROM {0} ", BranchPurchaseOrdersReturnedItems.TableName);
                        // The lookup joins hang off Items, not off the line table. A line whose
                        // item row is missing still appears, but its item and name columns are
                        // null.
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1} = {2}.{3}", Items.TableName, Items.FLDItemIdPK, BranchPurchaseOrdersReturnedItems.TableName, BranchPurchaseOrdersReturnedItems.FLDItemIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemCategories.TableName, ItemCategories.FLDCategoryIdPK, Items.TableName, Items.FLDCategoryIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemSubCategories.TableName, ItemSubCategories.FLDSubCategoryIdPK, Items.TableName, Items.FLDSubCategoryIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemBrands.TableName, ItemBrands.FLDBrandIdPK, Items.TableName, Items.FLDBrandIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemManufacturers.TableName, ItemManufacturers.FLDManufacturerIdPK, Items.TableName, Items.FLDManufacturerIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTUnitOfMeasure.TableName, LSTUnitOfMeasure.FLDUnitOfMeasureIdPK, Items.TableName, Items.FLDUnitOfMeasureIdFK);
                        sqlCmd.AppendFormat(" WHERE {0}.{1}=@OrderGUID", BranchPurchaseOrdersReturnedItems.TableName, BranchPurchaseOrdersReturnedItems.FLDPurchaseOrderIdFK);
                        // The anonymous property OrderGUID supplies the @OrderGUID placeholder.
                        _OrderItems = dbClient.QueryList<BranchPurchaseOrdersReturnedItems>(sqlCmd.Text, new { OrderGUID = _OrdrGUID });
                    }
                }
                catch (Exception exc)
                {
                    returnCode = HandleException(exc, enReturnCode.ErrorGetOnlineStoreOrder);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Returns one page of returned orders limited to order types 1 and 0 and to the caller's
        /// offices. The page count is written to totalPages before the page query runs, and the
        /// page query also receives it by ref.
        /// </summary>
        public enReturnCode GetBranchPurchaseOrdersReturnedList(CRequestContext _RequestContext, ref List<BranchPurchaseOrdersReturned> _Orders,
            List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Undefined;
            using (CDbClient dbCLient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sqlCmd = new CCmdBldr())
                    {
                        // OrderByOfficeName and the order-type name are named in the array and are
                        // then selected from OrgOffices and LSTOrderTypes under the same aliases
                        // below.
                        sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(BranchPurchaseOrdersReturned), new string[] { "OrderByOfficeName", BranchPurchaseOrdersReturned.FLDOrderTypeName }));
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TableName, OrgOffices.FLDOfficeCode, "OrderByOfficeCode");
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TableName, OrgOffices.FLDOfficeName, "OrderByOfficeName");
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", LSTOrderTypes.TableName, LSTOrderTypes.FLDOrderTypeName, LSTOrderTypes.FLDOrderTypeName);
                        sqlCmd.AppendFormat(",tmpTbl.TotalQuantity");
                        sqlCmd.AppendFormat(" FROM {0}", BranchPurchaseOrdersReturned.TableName);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", OrgOffices.TableName, OrgOffices.FLDOfficeIdPK, BranchPurchaseOrdersReturned.TableName, BranchPurchaseOrdersReturned.FLDOfficeIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTOrderTypes.TableName, LSTOrderTypes.FLDOrderTypeIdPK, BranchPurchaseOrdersReturned.TableName, BranchPurchaseOrdersReturned.FLDOrderTypeIdFK);
                        // The total is summed per order from BranchPurchaseOrderItems in a derived
                        // table and joined on the return's PurchaseOrderIdPK, so each return stays
                        // a single row. Returns without matching items get a null total.
                        sqlCmd.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(PurchasedQuantity) AS TotalQuantity FROM BranchPurchaseOrderItems GROUP BY PurchaseOrderIdFK) tmpTbl " +
                                            " ON tmpTbl.PurchaseOrderIdFK=BranchPurchaseOrdersReturned.PurchaseOrderIdPK ");
                        sqlCmd.AppendFormat(" WHERE {0}.{1} IN({2},{3})", BranchPurchaseOrdersReturned.TableName,
                                            BranchPurchaseOrdersReturned.FLDOrderTypeIdFK, 1, 0);
                        // Negative office ids are dropped before the IN list is built; for
                        // example, Offices {4, -1, 9} gives IN (4,9). If every id is negative, no
                        // office condition is added and the list is not limited by office.
                        if (_RequestContext.Offices.Count > 0)
                        {
                            List<int> offices = new List<int>();
                            foreach (int officeId in _RequestContext.Offices)
                            {
                                if (officeId >= 0)
                                {
                                    offices.Add(officeId);
                                }
                            }
                            if (offices.Count > 0)
                            {
                                // The remaining ids are ints joined with commas and written
                                // straight into the SQL text.
                                sqlCmd.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", BranchPurchaseOrdersReturned.TableName, BranchPurchaseOrdersReturned.FLDOfficeIdFK,
                                string.Join(",", offices));
                            }
                        }

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // With filters, both the count and the page query wrap the base query
                            // as tempTable, so the filter can name the aliased joined columns.
                            totalPages = dbCLient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text,
                                dbCLient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            using (var orderBy = new CCmdBldr())
                            {
                                // Inside the wrap only tempTable is visible, so the sort column is
                                // given without a table prefix.
                                orderBy.AppendFormat(" ORDER BY {0} DESC ", BranchPurchaseOrders.FLDCreatedOnDateTime);

                                _Orders = dbCLient.QueryPage<BranchPurchaseOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", sqlCmd.Text,
                                    dbCLient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), orderBy)).ToList();
                            }
                        }
                        else
                        {

                            // The page count is taken before ORDER BY is appended, so the count
                            // runs on the unsorted text.
                            totalPages = dbCLient.GetPageCount(_RecordsPerPage, sqlCmd.Text);
                            sqlCmd.AppendFormat(" ORDER BY {0}.{1} DESC ", BranchPurchaseOrdersReturned.TableName, BranchPurchaseOrdersReturned.FLDCreatedOnDateTime);
                            // The QueryPage result is materialised into a new List by ToList.
                            _Orders = dbCLient.QueryPage<BranchPurchaseOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, sqlCmd.Text).ToList();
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
