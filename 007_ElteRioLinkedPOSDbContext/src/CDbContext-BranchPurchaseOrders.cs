/*
 * Reads goods-received rows from the BranchPurchaseOrders table for one entry source. Each row
 * gets the order-type name, the status name and a per-order quantity total from joined tables. The
 * SQL text is built in a CCmdBldr and run through a CDbClient opened on PrimaryDbSettings. When a
 * filter list is given, the built query is wrapped as a derived table so the filter can refer to
 * the joined aliases. Errors go through HandleException, and the return code is only assigned
 * there.
 */
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;


namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Replaces _GRNList with the query result and returns rc. A run without an exception
        /// returns enReturnCode.Undefined, because rc is only assigned in the catch block.
        /// </summary>
        public enReturnCode GetBranchGRNList(string _PurchaseOrderId, ref List<BranchPurchaseOrders> _GRNList, List<CDFilter> _FilterList)
        {
            enReturnCode rc = enReturnCode.Undefined;
            using (CDbClient dbCLient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sqlCmd = new CCmdBldr())
                    {
                        // PurchaseOrderStatusName is named in the array because that column is
                        // selected again from the joined status table, under the same alias, two
                        // steps below.
                        sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(BranchPurchaseOrders), new string[] { "PurchaseOrderStatusName" }));
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", LSTOrderTypes.TableName, LSTOrderTypes.FLDOrderTypeName, LSTOrderTypes.FLDOrderTypeName);
                        sqlCmd.AppendFormat(",{0}.{1} AS {2}", PurchaseOrderStatus.TableName, PurchaseOrderStatus.FLDPurchaseOrderStatusName, PurchaseOrderStatus.FLDPurchaseOrderStatusName);
                        sqlCmd.AppendFormat(",tmpTbl.TotalQuantity");
                        sqlCmd.AppendFormat(" FROM {0}", BranchPurchaseOrders.TableName);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTOrderTypes.TableName, LSTOrderTypes.FLDOrderTypeIdPK, BranchPurchaseOrders.TableName, BranchPurchaseOrders.FLDOrderTypeIdFK);
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", PurchaseOrderStatus.TableName, PurchaseOrderStatus.FLDPurchaseOrderStatusIdPK, BranchPurchaseOrders.TableName, BranchPurchaseOrders.FLDPurchaseOrderStatusIdFK);
                        // Quantities are summed per order inside the derived table before the
                        // join, so each order stays a single row. An order with no item rows gets
                        // a null TotalQuantity through the LEFT JOIN.
                        sqlCmd.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(PurchasedQuantity) AS TotalQuantity FROM PurchaseOrderItems GROUP BY PurchaseOrderIdFK) tmpTbl " +
                                            " ON tmpTbl.PurchaseOrderIdFK=BranchPurchaseOrders.PurchaseOrderIdPK ");
                        // The passed id is compared with the entry-source column, not with the
                        // order key, so several orders can match one value.
                        sqlCmd.AppendFormat(" WHERE {0}.{1}=@PurchaseOrderId", BranchPurchaseOrders.TableName, BranchPurchaseOrders.FLDEntrySourceId);
                        // Only rows with order type 2 are listed. The value is written straight
                        // into the SQL text rather than bound as a parameter.
                        sqlCmd.AppendFormat(" AND {0}.{1}={2}", BranchPurchaseOrders.TableName, BranchPurchaseOrders.FLDOrderTypeIdFK, 2);

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (var orderBy = new CCmdBldr())
                            {
                                // In the filtered path the base query becomes tempTable, so the
                                // sort column is named without a table prefix, e.g. SELECT * FROM
                                // (...) tempTable WHERE <filter> ORDER BY <created column> DESC.
                                orderBy.AppendFormat(" ORDER BY {0} DESC ", BranchPurchaseOrders.FLDCreatedOnDateTime);

                                _GRNList = dbCLient.QueryList<BranchPurchaseOrders>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", sqlCmd.Text,
                                    dbCLient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), orderBy), new { PurchaseOrderId = _PurchaseOrderId });
                            }
                        }
                        else
                        {
                            // Without filters the sort is appended to the base query itself, where
                            // the column must be qualified with the table name.
                            sqlCmd.AppendFormat(" ORDER BY {0}.{1} DESC ", BranchPurchaseOrders.TableName, BranchPurchaseOrders.FLDCreatedOnDateTime);
                            _GRNList = dbCLient.QueryList<BranchPurchaseOrders>(sqlCmd.Text, new { PurchaseOrderId = _PurchaseOrderId });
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
