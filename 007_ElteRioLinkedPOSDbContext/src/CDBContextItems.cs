/*
 * Reads item stock transfers and item stock returns, with their detail lines, from the primary
 * database as part of the CDbContext class. Every method opens its own CDbClient on
 * PrimaryDbSettings, builds SQL text in a CCmdBldr, runs it, and hands the rows back through a ref
 * parameter, while the return value carries only a status code. The list methods share one paging
 * shape: they count pages first, then fetch one page ordered newest first, applying caller filters
 * to a wrapped subquery. Single-record and detail methods bind the id as a named parameter. Any
 * exception is turned into a return code by HandleException instead of being propagated.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region Item Stock Transfer
        /// <summary>
        /// Fills ItemStockTransferLists with one page of transfers and sets totalPages. The status
        /// name is joined in through BranchStockTransferStatusIdFK and exposed as
        /// BranchStockTransferStatusName. A null or empty _FilterList takes the unfiltered branch.
        /// _RequestContext is not read here.
        /// </summary>
        public enReturnCode GetItemsStockTransfersList(CRequestContext _RequestContext, ref List<ItemStockTransfers> ItemStockTransferLists, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            // eRetCode is reassigned only in the catch block, so a call that finishes without an
            // exception returns this initial Unknown value.
            enReturnCode eRetCode = enReturnCode.Unknown;
            // The using block disposes the client at the end of the call, including when the catch
            // runs, so the client lives only for this one call.
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        // The column list is built from the ItemStockTransfers type, so a property
                        // added to that type changes this SELECT. The joined status name is
                        // appended after it under its own alias.
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockTransfers))},{"ItemStockTransferStatus"}.{"ItemStockTransferStatusName"} AS {"BranchStockTransferStatusName"} FROM {"ItemStockTransfers"} ");
                        // The LEFT JOIN keeps transfers whose status id has no match in
                        // ItemStockTransferStatus. For those rows BranchStockTransferStatusName
                        // comes back null.
                        CmdBldr.AppendFormat($"LEFT JOIN {"ItemStockTransferStatus"} ON {"ItemStockTransferStatus"}.{"ItemStockTransferStatusIdPK"}={"ItemStockTransfers"}.{"BranchStockTransferStatusIdFK"} ");
                        // In the filtered branch the whole SELECT is wrapped as the derived table
                        // tempTable, so the WHERE built from the filters can refer to the aliased
                        // status name like any plain column. The count and the page query use the
                        // same wrapped text, so they agree on which rows match.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count is taken before any ORDER BY is added, because
                            // ordering does not change how many rows match.
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)}");
                            using (CCmdBldr cCmd = new CCmdBldr())
                            {
                                // Outside the subquery the columns belong to tempTable, so
                                // CreatedDate is left unqualified here.
                                cCmd.AppendFormat($" ORDER BY {"CreatedDate"} DESC ");
                                // totalPages is passed by ref, so QueryPage can read the count
                                // computed above or change it. For example, 45 matching rows at 20
                                // per page span three pages of 20, 20 and 5 rows, and _PageNumber
                                // selects one of them.
                                ItemStockTransferLists = hApp.QueryPage<ItemStockTransfers>(
                                    _PageNumber, _RecordsPerPage, ref totalPages, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)} {cCmd}"
                                ).ToList();
                            }
                        }
                        else
                        {
                            // In the unfiltered branch the base SELECT is counted and queried
                            // directly, without the tempTable wrapper.
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, CmdBldr.Text);
                            // Here the ORDER BY is appended to CmdBldr itself, after counting, so
                            // the count query never carries it. CreatedDate is qualified with the
                            // table name because this statement still contains the join.
                            CmdBldr.AppendFormat($" ORDER BY {"ItemStockTransfers"}.{"CreatedDate"} DESC ");
                            ItemStockTransferLists = hApp.QueryPage<ItemStockTransfers>(
                                _PageNumber, _RecordsPerPage, ref totalPages, CmdBldr.Text
                            ).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // ItemStockTransferLists is assigned only after the page query returns. On
                    // failure it keeps whatever the caller passed in, while totalPages may already
                    // hold the new count.
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        /// <summary>
        /// Returns transfers as a DataTable instead of entity objects, because each row carries
        /// three computed totals beside the ItemStockTransfers columns. Unlike the list above, the
        /// status is joined through ItemStockTransferStatusIdFK and named
        /// ItemStockTransferStatusName.
        /// </summary>
        public enReturnCode GetItemsStockTransfersHeadOfficeList(CRequestContext _RequestContext, ref DataTable ItemStockTransferLists, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockTransfers))},");
                        CmdBldr.AppendFormat($"{"ItemStockTransferStatus"}.{"ItemStockTransferStatusName"} AS {"ItemStockTransferStatusName"},");
                        // The three totals come from tmpTbl, the aggregate subquery joined further
                        // down.
                        CmdBldr.AppendFormat($"tmpTbl.TotalQuantity,");
                        CmdBldr.AppendFormat($"tmpTbl.TotalPurchaseValue,");
                        CmdBldr.AppendFormat($"tmpTbl.TotalSellingValue ");
                        CmdBldr.AppendFormat($"FROM {"ItemStockTransfers"} ");
                        CmdBldr.AppendFormat($"LEFT JOIN {"ItemStockTransferStatus"} ON {"ItemStockTransferStatus"}.{"ItemStockTransferStatusIdPK"}={"ItemStockTransfers"}.{"ItemStockTransferStatusIdFK"} ");

                        // tmpTbl sums the detail lines per transfer id. For example, a line of 5
                        // units at net 2.00 (selling 3.00) and a line of 10 units at net 1.50
                        // (selling 2.00) give TotalQuantity 15, TotalPurchaseValue
                        // 5*2.00+10*1.50=25 and TotalSellingValue 5*3.00+10*2.00=35.
                        CmdBldr.AppendFormat($"LEFT JOIN (");
                        CmdBldr.AppendFormat($"SELECT {"ItemStockTransferDetails"}.{"ItemStockTransferIdFK"} ");
                        CmdBldr.AppendFormat($",SUM({"ItemStockTransferDetails"}.{"StockTransferred"}) AS TotalQuantity ");
                        CmdBldr.AppendFormat($",SUM({"ItemStockTransferDetails"}.{"PriceNetPerUnit"} * {"ItemStockTransferDetails"}.{"StockTransferred"}) AS TotalPurchaseValue ");
                        // The selling value uses SellingPricePerUnit from the Items table. The
                        // purchase value uses PriceNetPerUnit stored on the detail line itself.
                        CmdBldr.AppendFormat($",SUM({"Items"}.{"SellingPricePerUnit"} * {"ItemStockTransferDetails"}.{"StockTransferred"}) AS TotalSellingValue ");
                        CmdBldr.AppendFormat($"FROM {"ItemStockTransferDetails"} ");
                        // The INNER JOIN drops detail lines whose ItemIdFK has no Items row, so
                        // such lines count toward none of the three totals.
                        CmdBldr.AppendFormat($"INNER JOIN {"Items"} ON {"ItemStockTransferDetails"}.{"ItemIdFK"}={"Items"}.{"ItemIdPK"} ");
                        // Grouping by transfer id yields one tmpTbl row per transfer, so the outer
                        // join cannot multiply transfer rows.
                        CmdBldr.AppendFormat($"GROUP BY {"ItemStockTransferDetails"}.{"ItemStockTransferIdFK"} ");
                        // The LEFT JOIN keeps transfers that have no detail lines. Their three
                        // totals come back null rather than zero.
                        CmdBldr.AppendFormat($") tmpTbl ON {"ItemStockTransfers"}.{"ItemStockTransferIdPK"}=tmpTbl.{"ItemStockTransferIdFK"} ");

                        // This uses the same filter and paging split as
                        // GetItemsStockTransfersList. Wrapping the query in tempTable also lets
                        // filters target TotalQuantity, TotalPurchaseValue or TotalSellingValue by
                        // name.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)}");
                            using (CCmdBldr cCmd = new CCmdBldr())
                            {
                                cCmd.AppendFormat($" ORDER BY {"CreatedDate"} DESC ");
                                // This QueryPage call has no type argument, and its result is
                                // stored straight into the DataTable.
                                ItemStockTransferLists = hApp.QueryPage(
                                    _PageNumber, _RecordsPerPage, ref totalPages, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)} {cCmd}"
                                );
                            }
                        }
                        else
                        {
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, CmdBldr.Text);
                            // As in the other lists, the ORDER BY is appended only after the
                            // unordered text has been counted.
                            CmdBldr.AppendFormat($" ORDER BY {"ItemStockTransfers"}.{"CreatedDate"} DESC ");
                            ItemStockTransferLists = hApp.QueryPage(
                                _PageNumber, _RecordsPerPage, ref totalPages, CmdBldr.Text
                            );
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures here report the same error code as the other transfer reads.
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        /// <summary>
        /// Loads one transfer by its id into _ItemStockTransfer. It uses the same columns and
        /// status join as GetItemsStockTransfersList, so a single record carries the same fields as
        /// a list row.
        /// </summary>
        public enReturnCode GetItemsStockTransfer(CRequestContext _RequestContext, string _ItemStockTransferId, ref ItemStockTransfers _ItemStockTransfer)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockTransfers))},{"ItemStockTransferStatus"}.{"ItemStockTransferStatusName"} AS {"BranchStockTransferStatusName"} FROM {"ItemStockTransfers"} ");
                        CmdBldr.AppendFormat($"LEFT JOIN {"ItemStockTransferStatus"} ON {"ItemStockTransferStatus"}.{"ItemStockTransferStatusIdPK"}={"ItemStockTransfers"}.{"BranchStockTransferStatusIdFK"} ");
                        // The id is sent as the named parameter @ItemStockTransferIdPK, bound from
                        // the anonymous object's property of the same name, rather than being
                        // spliced into the SQL text.
                        CmdBldr.AppendFormat($"WHERE {"ItemStockTransfers"}.{"ItemStockTransferIdPK"}=@{"ItemStockTransferIdPK"} ");
                        // QueryFirstOrDefault maps the first row the query returns onto
                        // ItemStockTransfers.
                        _ItemStockTransfer = hApp.QueryFirstOrDefault<ItemStockTransfers>(CmdBldr.Text,
                            new
                            {
                                ItemStockTransferIdPK = _ItemStockTransferId
                            });
                    }
                }
                catch (Exception ex)
                {
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        /// <summary>
        /// Lists the plain detail lines of one transfer in ascending SerialNumber order, selecting
        /// only ItemStockTransferDetails columns and using no joins.
        /// </summary>
        public enReturnCode GetItemsStockTransferDetails(CRequestContext _RequestContext, string _ItemStockTransferId, ref List<ItemStockTransferDetails> _ItemStockTransferDetails)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockTransferDetails))} ");
                        CmdBldr.AppendFormat($"FROM {"ItemStockTransferDetails"} ");
                        CmdBldr.AppendFormat($"WHERE {"ItemStockTransferDetails"}.{"ItemStockTransferIdFK"}=@{"ItemStockTransferIdFK"} ");
                        CmdBldr.AppendFormat($"ORDER BY {"ItemStockTransferDetails"}.{"SerialNumber"} ASC");
                        // The result replaces the list reference the caller passed in; it does not
                        // add to that list.
                        _ItemStockTransferDetails = hApp.QueryList<ItemStockTransferDetails>(CmdBldr.Text,
                            new
                            {
                                ItemStockTransferIdFK = _ItemStockTransferId
                            });
                    }
                }
                catch (Exception ex)
                {
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        /// <summary>
        /// Works like GetItemsStockTransferDetails, but widens each detail line with its ItemStock
        /// row, its Items row, and the display names of the item's status, manufacturer, category,
        /// subcategory, brand and unit of measure. All of these are mapped onto
        /// ItemStockTransferDetails.
        /// </summary>
        public enReturnCode GetItemsStockTransferDetailsComplete(CRequestContext _RequestContext, string _ItemStockTransferId, ref List<ItemStockTransferDetails> _ItemStockTransferDetails)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.Append($"SELECT ");
                        // The string arrays name columns left out of each type's list. RowCRC,
                        // Ora_Rowscn and RowVersion are dropped from all three lists, so the
                        // joined tables do not put repeated names into one row. ItemCode and
                        // ItemName are also dropped from the detail columns.
                        CmdBldr.AppendFormat($"{CDbCmdBldr.GetColumnsList(typeof(ItemStockTransferDetails), new string[] { "ItemCode", "ItemName", "RowCRC", "Ora_Rowscn", "RowVersion" })}");
                        // ItemIdFK is left out of the ItemStock list because the detail line
                        // already links to the item through its own ItemIdFK.
                        CmdBldr.AppendFormat($",{CDbCmdBldr.GetColumnsList(typeof(ItemStock), new string[] { "ItemIdFK", "RowCRC", "Ora_Rowscn", "RowVersion"})}");
                        // The Items list drops the audit columns, OfficeIdFK and SequenceNumber.
                        // SequenceNumber is then supplied as a constant further down.
                        CmdBldr.AppendFormat($",{CDbCmdBldr.GetColumnsList(typeof(Items), new string[] { "SequenceNumber", "CreatedBy", "CreatedDate", "ModifiedBy", "ModifiedDate", "OfficeIdFK", "RowCRC", "Ora_Rowscn", "RowVersion"})}");
                        CmdBldr.AppendFormat($",{"LSTStatus"}.{"StatusName"} AS {"StatusName"}");
                        CmdBldr.AppendFormat($",{"ItemManufacturers"}.{"ManufacturerName"} AS {"ManufacturerName"}");
                        CmdBldr.AppendFormat($",{"ItemCategories"}.{"CategoryName"} AS {"CategoryName"}");
                        CmdBldr.AppendFormat($",{"ItemSubCategories"}.{"SubCategoryName"} AS {"SubCategoryName"}");
                        CmdBldr.AppendFormat($",{"ItemBrands"}.{"BrandName"} AS {"BrandName"}");
                        CmdBldr.AppendFormat($",{"LSTUnitOfMeasure"}.{"UnitOfMeasureName"} AS {"UnitOfMeasureName"} ");
                        // Every row gets SequenceNumber 0 instead of a stored value.
                        CmdBldr.AppendFormat($",0 AS {"SequenceNumber"} ");
                        CmdBldr.AppendFormat($"FROM {"ItemStockTransferDetails"} ");
                        // The LEFT JOINs keep every detail line of the transfer even when its item
                        // or stock row is missing. The columns from the missing table then come
                        // back null.
                        CmdBldr.AppendFormat($"LEFT JOIN {"Items"} ON {"ItemStockTransferDetails"}.{"ItemIdFK"}={"Items"}.{"ItemIdPK"} ");
                        CmdBldr.AppendFormat($"LEFT JOIN {"ItemStock"} ON {"ItemStockTransferDetails"}.{"ItemStockIdFK"}={"ItemStock"}.{"ItemStockIdPK"} ");
                        // The lookup joins all hang off Items, so a line with no matching item
                        // gets null for all six display names.
                        CmdBldr.AppendFormat($" LEFT JOIN {"LSTStatus"} ON {"LSTStatus"}.{"StatusIdPK"}={"Items"}.{"StatusIdFK"}");
                        CmdBldr.AppendFormat($" LEFT JOIN {"ItemManufacturers"} ON {"ItemManufacturers"}.{"ManufacturerIdPK"}={"Items"}.{"ManufacturerIdFK"}");
                        CmdBldr.AppendFormat($" LEFT JOIN {"ItemCategories"} ON {"ItemCategories"}.{"CategoryIdPK"}={"Items"}.{"CategoryIdFK"}");
                        CmdBldr.AppendFormat($" LEFT JOIN {"ItemSubCategories"} ON {"ItemSubCategories"}.{"SubCategoryIdPK"}={"Items"}.{"SubCategoryIdFK"}");
                        CmdBldr.AppendFormat($" LEFT JOIN {"ItemBrands"} ON {"ItemBrands"}.{"BrandIdPK"}={"Items"}.{"BrandIdFK"}");
                        CmdBldr.AppendFormat($" LEFT JOIN {"LSTUnitOfMeasure"} ON {"LSTUnitOfMeasure"}.{"UnitOfMeasureIdPK"}={"Items"}.{"UnitOfMeasureIdFK"}");
                        // The value is bound as @ItemStockTransferIdFK from the anonymous object
                        // below.
                        CmdBldr.AppendFormat($" WHERE {"ItemStockTransferDetails"}.{"ItemStockTransferIdFK"}=@{"ItemStockTransferIdFK"} ");
                        CmdBldr.AppendFormat($"ORDER BY {"SerialNumber"}");
                        _ItemStockTransferDetails = hApp.QueryList<ItemStockTransferDetails>(CmdBldr.Text,
                            new
                            {
                                ItemStockTransferIdFK = _ItemStockTransferId
                            });
                    }
                }
                catch (Exception ex)
                {
                    // On failure _ItemStockTransferDetails keeps the list the caller passed in,
                    // since the assignment happens only after QueryList returns.
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        #endregion
        #region Item Stock Return
        /// <summary>
        /// Returns one page of stock returns. Status names come from the ItemStockTransferStatus
        /// table, joined through ItemStockReturnStatusIdFK and exposed as
        /// ItemStockReturnStatusName. Filtering and paging follow the same two branches as the
        /// transfer list.
        /// </summary>
        public enReturnCode GetItemsStockReturnsList(CRequestContext _RequestContext, ref List<ItemStockReturns> ItemStockReturnsLists, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockReturns))},{"ItemStockTransferStatus"}.{"ItemStockTransferStatusName"} AS {"ItemStockReturnStatusName"} FROM {"ItemStockReturns"} ");
                        CmdBldr.AppendFormat($"LEFT JOIN {"ItemStockTransferStatus"} ON {"ItemStockTransferStatus"}.{"ItemStockTransferStatusIdPK"}={"ItemStockReturns"}.{"ItemStockReturnStatusIdFK"} ");
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The filters are applied outside the wrapped SELECT, so they can
                            // match ItemStockReturnStatusName like any other column.
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)}");
                            using (CCmdBldr cCmd = new CCmdBldr())
                            {
                                cCmd.AppendFormat($" ORDER BY {"CreatedDate"} DESC ");
                                ItemStockReturnsLists = hApp.QueryPage<ItemStockReturns>(
                                    _PageNumber, _RecordsPerPage, ref totalPages, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)} {cCmd}"
                                ).ToList();
                            }
                        }
                        else
                        {
                            // Without filters, the base SELECT is counted first, and ORDER BY is
                            // appended to it afterwards.
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, CmdBldr.Text);
                            CmdBldr.AppendFormat($" ORDER BY {"ItemStockReturns"}.{"CreatedDate"} DESC ");
                            ItemStockReturnsLists = hApp.QueryPage<ItemStockReturns>(
                                _PageNumber, _RecordsPerPage, ref totalPages, CmdBldr.Text
                            ).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Return reads report failures with the transfer error code
                    // get_item_stock_transfers_err.
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        /// <summary>
        /// Uses the same paging as GetItemsStockReturnsList, but shows the head office status
        /// instead. The join goes through HeadOfficeStockRetrnStatusIdFK and the name is aliased
        /// HeadOfficeStockRetrnStatusName, so one status table serves a second status column of
        /// ItemStockReturns.
        /// </summary>
        public enReturnCode GetItemsStockReturnsFromBranchesList(CRequestContext _RequestContext, ref List<ItemStockReturns> ItemStockReturnsLists, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockReturns))},");
                        CmdBldr.AppendFormat($"{"ItemStockTransferStatus"}.{"ItemStockTransferStatusName"} AS {"HeadOfficeStockRetrnStatusName"} ");
                        CmdBldr.AppendFormat($"FROM {"ItemStockReturns"} ");
                        // The LEFT JOIN keeps returns whose HeadOfficeStockRetrnStatusIdFK matches
                        // no status row. For those rows the status name is null.
                        CmdBldr.AppendFormat($"LEFT JOIN {"ItemStockTransferStatus"} ON {"ItemStockTransferStatus"}.{"ItemStockTransferStatusIdPK"}={"ItemStockReturns"}.{"HeadOfficeStockRetrnStatusIdFK"} ");
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)}");
                            using (CCmdBldr cCmd = new CCmdBldr())
                            {
                                cCmd.AppendFormat($" ORDER BY {"CreatedDate"} DESC ");
                                ItemStockReturnsLists = hApp.QueryPage<ItemStockReturns>(
                                    _PageNumber, _RecordsPerPage, ref totalPages, $"SELECT * FROM ({CmdBldr.Text}) tempTable WHERE {hApp.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)} {cCmd}"
                                ).ToList();
                            }
                        }
                        else
                        {
                            totalPages = hApp.GetPageCount(
                                _RecordsPerPage, CmdBldr.Text);
                            // The ORDER BY is added after counting, so the count query stays
                            // unordered.
                            CmdBldr.AppendFormat($" ORDER BY {"ItemStockReturns"}.{"CreatedDate"} DESC ");
                            ItemStockReturnsLists = hApp.QueryPage<ItemStockReturns>(
                                _PageNumber, _RecordsPerPage, ref totalPages, CmdBldr.Text
                            ).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        /// <summary>
        /// Loads one return by its id, using the same columns and status join as
        /// GetItemsStockReturnsList.
        /// </summary>
        public enReturnCode GetItemsStockReturn(CRequestContext _RequestContext, string _ItemStockReturnId, ref ItemStockReturns _ItemStockReturn)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockReturns))},{"ItemStockTransferStatus"}.{"ItemStockTransferStatusName"} AS {"ItemStockReturnStatusName"} FROM {"ItemStockReturns"} ");
                        CmdBldr.AppendFormat($"LEFT JOIN {"ItemStockTransferStatus"} ON {"ItemStockTransferStatus"}.{"ItemStockTransferStatusIdPK"}={"ItemStockReturns"}.{"ItemStockReturnStatusIdFK"} ");
                        // The id is bound as the named parameter @ItemStockReturnIdPK from the
                        // anonymous object below.
                        CmdBldr.AppendFormat($"WHERE {"ItemStockReturns"}.{"ItemStockReturnIdPK"}=@{"ItemStockReturnIdPK"} ");
                        _ItemStockReturn = hApp.QueryFirstOrDefault<ItemStockReturns>(CmdBldr.Text,
                            new
                            {
                                ItemStockReturnIdPK = _ItemStockReturnId
                            });
                    }
                }
                catch (Exception ex)
                {
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        /// <summary>
        /// Lists the detail lines of one return in ascending SerialNumber order, selecting only
        /// ItemStockReturnDetails columns and using no joins.
        /// </summary>
        public enReturnCode GetItemsStockReturnDetails(CRequestContext _RequestContext, string _ItemStockReturnId, ref List<ItemStockReturnDetails> _ItemStockReturnDetails)
        {
            enReturnCode eRetCode = enReturnCode.Unknown;
            using (CDbClient hApp = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(ItemStockReturnDetails))} ");
                        CmdBldr.AppendFormat($"FROM {"ItemStockReturnDetails"} ");
                        CmdBldr.AppendFormat($"WHERE {"ItemStockReturnDetails"}.{"ItemStockReturnIdFK"}=@{"ItemStockReturnIdFK"} ");
                        CmdBldr.AppendFormat($"ORDER BY {"ItemStockReturnDetails"}.{"SerialNumber"} ASC");
                        _ItemStockReturnDetails = hApp.QueryList<ItemStockReturnDetails>(CmdBldr.Text,
                            new
                            {
                                ItemStockReturnIdFK = _ItemStockReturnId
                            });
                    }
                }
                catch (Exception ex)
                {
                    // The ref list is assigned only after QueryList returns, so on failure the
                    // caller's list is left unchanged.
                    eRetCode = HandleException(ex, enReturnCode.get_item_stock_transfers_err);
                }
            }
            return eRetCode;
        }
        #endregion
    }
}
