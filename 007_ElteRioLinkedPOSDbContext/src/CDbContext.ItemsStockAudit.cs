/*
 * Reads stock audits and their detail lines from the primary database. GetItemsStockAuditEntry
 * loads one audit header with its status name and user names resolved. The
 * GetItemsStockAuditDetailsList overloads and GetItemStockAuditDetails load lines of one audit,
 * selected by the @ItemStockAuditPK parameter and joined to items, stock batches and purchase
 * orders; the overloads differ in whether a caller filter list is applied and whether the result
 * is paged. Each method opens its own CDbClient, builds SQL in a CCmdBldr and turns exceptions
 * raised inside its try into a return code through HandleException, so no state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Loads the audit header whose key equals _ItemStockAuditPK, adding its status name and
        /// the full names of its creator, completer, verifier and approver. When no row matches,
        /// the return code is still Success, because only the catch block changes it.
        /// </summary>
        public enReturnCode GetItemsStockAuditEntry(CRequestContext _RequestContext, string _ItemStockAuditPK, ref ItemsStockAudit _ItemsStockAudit)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            // The client is created outside the try, so an exception thrown while constructing it
            // is not handled here and reaches the caller.
            using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr oStrBldr = new CCmdBldr(255))
                    {
                        oStrBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemsStockAudit)));
                        // The status name is selected under its own column name so it maps onto
                        // the ItemsStockAudit member of the same name.
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", csItemsStockAuditStatus.tnItemsStockAuditStatus, csItemsStockAuditStatus.ItemsStockAuditStatusName, csItemsStockAuditStatus.ItemsStockAuditStatusName);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", csUserProfile.tnUserProfile, csUserProfile.FullName, csItemsStockAudit.CreatedByName);
                        // The user profile table is joined four times. The first join is unaliased
                        // and the others use the table name suffixed with 2, 3 and 4, so each copy
                        // resolves a different user id column to a full name without the copies
                        // clashing.
                        oStrBldr.AppendFormat(",{0}2.{1} AS {2}", csUserProfile.tnUserProfile, csUserProfile.FullName, csItemsStockAudit.CompletedByName);
                        oStrBldr.AppendFormat(",{0}3.{1} AS {2}", csUserProfile.tnUserProfile, csUserProfile.FullName, csItemsStockAudit.VerifiedByName);
                        oStrBldr.AppendFormat(",{0}4.{1} AS {2}", csUserProfile.tnUserProfile, csUserProfile.FullName, csItemsStockAudit.ApprovedByName);
                        oStrBldr.AppendFormat(" FROM {0}", csItemsStockAudit.tnItemsStockAudit);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", csItemsStockAuditStatus.tnItemsStockAuditStatus, csItemsStockAuditStatus.ItemsStockAuditStatusIdPK, csItemsStockAudit.tnItemsStockAudit, csItemsStockAudit.ItemsStockAuditStatusIdFK);
                        // LEFT JOINs keep the audit when a user id is null or matches no profile,
                        // which leaves the corresponding name null, for example for an audit that
                        // has not yet been completed.
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", csUserProfile.tnUserProfile, csUserProfile.ProfileIdPK, csItemsStockAudit.tnItemsStockAudit, csItemsStockAudit.CreatedBy);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} {0}2 ON {0}2.{1}={2}.{3}", csUserProfile.tnUserProfile, csUserProfile.ProfileIdPK, csItemsStockAudit.tnItemsStockAudit, csItemsStockAudit.CompletedBy);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} {0}3 ON {0}3.{1}={2}.{3}", csUserProfile.tnUserProfile, csUserProfile.ProfileIdPK, csItemsStockAudit.tnItemsStockAudit, csItemsStockAudit.VerifiedBy);
                        // This alias joins on ApprovedBy, so ApprovedByName is filled from the
                        // approver's profile.
                        oStrBldr.AppendFormat(" LEFT JOIN {0} {0}4 ON {0}4.{1}={2}.{3}", csUserProfile.tnUserProfile, csUserProfile.ProfileIdPK, csItemsStockAudit.tnItemsStockAudit, csItemsStockAudit.ApprovedBy);
                        // The key is sent as a parameter whose name matches the anonymous object's
                        // property on the next line.
                        oStrBldr.AppendFormat(" WHERE {0}.{1}=@ItemStockAuditPK", csItemsStockAudit.tnItemsStockAudit, csItemsStockAudit.ItemStockAuditPK);
                        _ItemsStockAudit = oDbClient.QueryFirstOrDefault<ItemsStockAudit>(oStrBldr.Text, new { ItemStockAuditPK = _ItemStockAuditPK });
                    }
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown, so the caller must check the return code.
                    nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Returns every detail line of one audit, in no specified order, with item code and name
        /// resolved and with the purchase order number, stock creation date and per-unit cost
        /// figures taken from the stock batch each line refers to.
        /// </summary>
        public enReturnCode GetItemsStockAuditDetailsList(CRequestContext _RequestContext, string _ItemStockAuditPK, ref List<ItemsStockAuditDetails> _ItemStockAuditList)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr oStrBldr = new CCmdBldr(255))
                    {
                        // The full ItemsStockAuditDetails column list comes first, and the aliased
                        // columns after it are named so QueryList maps them onto that type's
                        // members.
                        oStrBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemsStockAuditDetails)));
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", Items.tnItems, csItems.ItemCode, csItemsStockAuditDetails.ItemCode);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", Items.tnItems, csItems.ItemName, csItemsStockAuditDetails.ItemName);
                        // The purchase order is reached through the stock batch, not through the
                        // detail row, so a line with no matching stock batch also gets a null
                        // PurchaseReferenceNumber.
                        oStrBldr.AppendFormat(",{0}.{1} AS {2} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderNumber, csItemsStockAuditDetails.PurchaseReferenceNumber);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CreatedDate, csItemsStockAuditDetails.PurchaseDate);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CostPerUnit, csItemsStockAuditDetails.CostPerUnit);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CostDiscountPerUnit, csItemsStockAuditDetails.CostDiscountPerUnit);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CostTaxablePerUnit, csItemsStockAuditDetails.CostTaxablePerUnit);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CostTaxPerUnit, csItemsStockAuditDetails.CostTaxPerUnit);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CostNetPerUnit, csItemsStockAuditDetails.CostNetPerUnit);
                        oStrBldr.AppendFormat(" FROM {0}", ItemsStockAuditDetails.tnItemsStockAuditDetails);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Items.tnItems, csItems.ItemIdPK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemIdFK);
                        // Cost figures come from the ItemStock row, so they show the batch's
                        // current values rather than anything stored on the detail line.
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemStock.tnItemStock, csItemStock.ItemStockIdPK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockIdFK);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderIdPK, ItemStock.tnItemStock, csItemStock.StockSourceIdFK);
                        oStrBldr.AppendFormat(" WHERE {0}.{1}=@ItemStockAuditPK", csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockAuditFK);
                        // The audit key is bound as @ItemStockAuditPK, so the audit is never
                        // inserted into the SQL text.
                        _ItemStockAuditList = oDbClient.QueryList<ItemsStockAuditDetails>(oStrBldr.Text, new { ItemStockAuditPK = _ItemStockAuditPK }, buffered: true);
                    }
                }
                catch (Exception ex)
                {
                    nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Returns the lines of one audit ordered by serial number, optionally narrowed by
        /// _FilterList. Item code and name are not selected here, and the item id falls back from
        /// the stock batch to the detail row.
        /// </summary>
        public enReturnCode GetItemsStockAuditDetailsList(CRequestContext _RequestContext, string _ItemStockAuditPK, ref List<ItemsStockAuditDetails> _ItemStockAuditList, List<CDFilter> _FilterList)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr oStrBldr = new CCmdBldr(255))
                    {
                        // ItemIdFK is passed as the second argument of GetColumnsList, and the
                        // column is supplied under that name by the CASE expression below.
                        oStrBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemsStockAuditDetails), new string[] { csItemsStockAuditDetails.ItemIdFK }));
                        oStrBldr.AppendFormat(",{0}.{1} AS {2} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderNumber, csItemsStockAuditDetails.PurchaseReferenceNumber);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CreatedDate, csItemsStockAuditDetails.PurchaseDate);
                        // The CASE takes the item id from the linked stock batch when there is one
                        // and otherwise uses the id stored on the detail line. For example, a line
                        // with no stock batch keeps its own item id instead of getting null.
                        oStrBldr.AppendFormat(",CASE WHEN {0}.{1} IS NOT NULL THEN {0}.{1} ELSE {2}.{3} END AS {1}", csItemStock.tnItemStock, csItemStock.ItemIdFK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemIdFK);
                        oStrBldr.AppendFormat(" FROM {0}", ItemsStockAuditDetails.tnItemsStockAuditDetails);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", csItemStock.tnItemStock, csItemStock.ItemStockIdPK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockIdFK);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderIdPK, ItemStock.tnItemStock, csItemStock.StockSourceIdFK);
                        oStrBldr.AppendFormat(" WHERE {0}.{1}=@ItemStockAuditPK", csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockAuditFK);
                        // A null or empty filter list takes the unfiltered path, so both cases
                        // return a list.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The base query is wrapped as the derived table tempTable, so the
                            // generated filter clause and the ORDER BY refer to the output column
                            // names, including aliases such as PurchaseReferenceNumber, without
                            // table prefixes. The @ItemStockAuditPK parameter inside the derived
                            // table is still bound from the anonymous object.
                            _ItemStockAuditList = oDbClient.QueryList<ItemsStockAuditDetails>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} ASC", oStrBldr.Text, oDbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), csItemsStockAuditDetails.ItemStockAuditSerialNumber), new { ItemStockAuditPK = _ItemStockAuditPK }, buffered: true);
                        }
                        else
                        {
                            // Without the wrapper, the sort column is qualified with the details
                            // table name.
                            _ItemStockAuditList = oDbClient.QueryList<ItemsStockAuditDetails>(string.Format("{0} ORDER BY {1}.{2} ASC", oStrBldr.Text, csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockAuditSerialNumber), new { ItemStockAuditPK = _ItemStockAuditPK }, buffered: true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Paged form of the filtered list. It computes totalPages for _RecordsPerPage and returns
        /// the rows of page _PageNumber, ordered by serial number. totalPages is also passed by
        /// reference into QueryPage.
        /// </summary>
        public enReturnCode GetItemsStockAuditDetailsList(CRequestContext _RequestContext, string _ItemStockAuditPK, ref List<ItemsStockAuditDetails> _ItemStockAuditList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr oStrBldr = new CCmdBldr(255))
                    {
                        oStrBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemsStockAuditDetails), new string[] { csItemsStockAuditDetails.ItemIdFK }));
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", csItems.tnItems, csItems.ItemCode, csItemsStockAuditDetails.ItemCode);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", csItems.tnItems, csItems.ItemName, csItemsStockAuditDetails.ItemName);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderNumber, csItemsStockAuditDetails.PurchaseReferenceNumber);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", csItemStock.tnItemStock, csItemStock.CreatedDate, csItemsStockAuditDetails.PurchaseDate);
                        // Here ItemIdFK is read only from the joined stock row, so a line with no
                        // matching stock batch comes back with a null item id, while item code and
                        // name are still joined through the detail's own ItemIdFK.
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", csItemStock.tnItemStock, csItemStock.ItemIdFK, csItemsStockAuditDetails.ItemIdFK);
                        oStrBldr.AppendFormat(" FROM {0}", ItemsStockAuditDetails.tnItemsStockAuditDetails);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Items.tnItems, csItems.ItemIdPK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemIdFK);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", csItemStock.tnItemStock, csItemStock.ItemStockIdPK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockIdFK);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderIdPK, ItemStock.tnItemStock, csItemStock.StockSourceIdFK);
                        oStrBldr.AppendFormat(" WHERE {0}.{1}=@ItemStockAuditPK", csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockAuditFK);
                        // The filter clause is built twice from the same filter list, once for the
                        // page count and once for the page query, so both run on the same filtered
                        // row set.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count runs on the filtered derived table without an ORDER
                            // BY.
                            totalPages = oDbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", oStrBldr.Text, oDbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))), new { ItemStockAuditPK = _ItemStockAuditPK }, buffered: true);
                            using (CCmdBldr oOrderByStmt = new CCmdBldr(255))
                            {
                                oOrderByStmt.AppendFormat(" ORDER BY {0} ASC ", csItemsStockAuditDetails.ItemStockAuditSerialNumber);
                                // The ORDER BY is placed outside the derived table and uses the
                                // unqualified serial number column, because only the tempTable
                                // alias is in scope there.
                                _ItemStockAuditList = oDbClient.QueryPage<ItemsStockAuditDetails>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", oStrBldr.Text, oDbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), oOrderByStmt), new { ItemStockAuditPK = _ItemStockAuditPK }, buffered: true).ToList();
                            }
                        }
                        else
                        {
                            // The count is taken before the ORDER BY is appended to the same
                            // builder, so the count query carries no sort.
                            totalPages = oDbClient.GetPageCount(_RecordsPerPage, oStrBldr.Text, new { ItemStockAuditPK = _ItemStockAuditPK }, buffered: true);
                            // This append changes oStrBldr itself, so it must stay after the
                            // GetPageCount call above.
                            oStrBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockAuditSerialNumber);
                            // QueryPage receives the sorted text and returns a sequence, which is
                            // turned into a list for the ref argument.
                            _ItemStockAuditList = oDbClient.QueryPage<ItemsStockAuditDetails>(_PageNumber, _RecordsPerPage, ref totalPages, oStrBldr.Text, new { ItemStockAuditPK = _ItemStockAuditPK }, buffered: true).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Fetches a single line of one audit, selected by its detail key when
        /// _ItemsStockAuditDetailPK is not blank and otherwise by _ItemStockAuditSerialNumber.
        /// Either test is combined with the audit key, so a line belonging to another audit is
        /// never returned.
        /// </summary>
        public enReturnCode GetItemStockAuditDetails(CRequestContext _RequestContext, string _ItemStockAuditPK, int _ItemStockAuditSerialNumber, string _ItemsStockAuditDetailPK, ref ItemsStockAuditDetails _ItemsStockAuditDetails)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr oStrBldr = new CCmdBldr(255))
                    {
                        oStrBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemsStockAuditDetails)));
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", Items.tnItems, csItems.ItemCode, csItemsStockAuditDetails.ItemCode);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", Items.tnItems, csItems.ItemName, csItemsStockAuditDetails.ItemName);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderNumber, csItemsStockAuditDetails.PurchaseReferenceNumber);
                        oStrBldr.AppendFormat(",{0}.{1} AS {2}", ItemStock.tnItemStock, csItemStock.CreatedDate, csItemsStockAuditDetails.PurchaseDate);
                        oStrBldr.AppendFormat(" FROM {0}", ItemsStockAuditDetails.tnItemsStockAuditDetails);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Items.tnItems, csItems.ItemIdPK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemIdFK);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemStock.tnItemStock, csItemStock.ItemStockIdPK, ItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockIdFK);
                        oStrBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderIdPK, ItemStock.tnItemStock, csItemStock.StockSourceIdFK);
                        oStrBldr.AppendFormat(" WHERE {0}.{1}=@ItemStockAuditPK", csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockAuditFK);
                        // A null, empty or whitespace-only detail key switches the lookup to the
                        // serial number.
                        if (!string.IsNullOrWhiteSpace(_ItemsStockAuditDetailPK))
                        {
                            oStrBldr.AppendFormat(" AND {0}.{1}=@ItemsStockAuditDetailPK", csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemsStockAuditDetailPK);
                        }
                        else
                        {
                            // The serial number is an int and is formatted into the SQL as a
                            // quoted literal rather than a parameter. For example, serial 3 adds
                            // the condition that the serial column equals '3'.
                            oStrBldr.AppendFormat(" AND {0}.{1}='{2}'", csItemsStockAuditDetails.tnItemsStockAuditDetails, csItemsStockAuditDetails.ItemStockAuditSerialNumber, _ItemStockAuditSerialNumber);
                        }
                        // Both parameters are always supplied, even though the serial-number path
                        // has no @ItemsStockAuditDetailPK placeholder. When no line matches, the
                        // return code remains Success.
                        _ItemsStockAuditDetails = oDbClient.QueryFirstOrDefault<ItemsStockAuditDetails>(oStrBldr.Text, new { ItemStockAuditPK = _ItemStockAuditPK, ItemsStockAuditDetailPK = _ItemsStockAuditDetailPK });
                    }
                }
                catch (Exception ex)
                {
                    nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
                }
            }
            return nRetVal;
        }
    }
}
