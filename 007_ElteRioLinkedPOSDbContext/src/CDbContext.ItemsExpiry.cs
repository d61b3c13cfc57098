/*
 * Reads item stock batches from the primary database and returns them either as typed ItemStock
 * lists or as raw DataTables. Each method opens its own CDbClient on PrimaryDbSettings, builds SQL
 * text in a CCmdBldr from column-name constants, runs it buffered and assigns the result to the
 * caller's ref argument. The methods share no state and can be called in any order. An exception
 * inside the try becomes the return code through HandleException, called with ErrorEntryNotFound
 * as its second argument; otherwise Success is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml.Serialization;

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
        /// Lists every stock batch that still has stock. Each batch gets its purchase order number
        /// and reference and its item code and text id added. On an exception the assignment at the
        /// end is never reached, so the caller's list keeps whatever it held before the call.
        /// </summary>
        public enReturnCode GetItemsStockBatches(ref List<ItemStock> _ItemsStockBatchesList)
        {
            // Only the catch block changes this value, so an empty result still returns Success.
            enReturnCode nRetVal = enReturnCode.Success;
            try
            {
                using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr oSQLQueryStmt = new CCmdBldr(255))
                    {
                        oSQLQueryStmt.Append("SELECT ");
                        // The base column list comes from the ItemStock type, so the extra aliased
                        // columns below must not collide with names already in that list.
                        oSQLQueryStmt.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(ItemStock)));
                        // The purchase order number is renamed to the StockSourceName column and
                        // the order's reference to StockReferenceNumber, so QueryList<ItemStock>
                        // can map them onto ItemStock members by name.
                        oSQLQueryStmt.AppendFormat(",{0}.{1} AS {2} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderNumber, csItemStock.StockSourceName);
                        oSQLQueryStmt.AppendFormat(",{0}.{1} AS {2} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.ReferenceNumber, csItemStock.StockReferenceNumber);
                        oSQLQueryStmt.AppendFormat(",{0}.{1} AS {2} ", Items.tnItems, csItems.ItemCode, csItemStock.ItemCode);
                        oSQLQueryStmt.AppendFormat(",{0}.{1} AS {2} ", Items.tnItems, csItems.ItemTextId, csItemStock.ItemTextId);
                        oSQLQueryStmt.AppendFormat("FROM {0} ", csItemStock.tnItemStock);
                        // Both joins are LEFT JOINs, so a batch whose source id or item id matches
                        // no row is still returned, with the joined columns null.
                        oSQLQueryStmt.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csPurchaseOrders.tnPurchaseOrders, csPurchaseOrders.PurchaseOrderIdPK, csItemStock.tnItemStock, csItemStock.StockSourceIdFK);
                        oSQLQueryStmt.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csItems.tnItems, csItems.ItemIdPK, csItemStock.tnItemStock, csItemStock.ItemIdFK);
                        // Only batches with stock available are listed.
                        oSQLQueryStmt.AppendFormat("WHERE {0}.{1}>0", csItemStock.tnItemStock, csItemStock.StockAvailable);
                        // ORDER BY is added only when the query is run, sorting on the item
                        // foreign key so that all batches of one item come out next to each other.
                        // The order of batches within one item is not fixed by this query.
                        _ItemsStockBatchesList = oDbClient.QueryList<ItemStock>(string.Format("{0} ORDER BY {1}.{2} ASC", oSQLQueryStmt.Text, csItemStock.tnItemStock, csItemStock.ItemIdFK), buffered: true);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller must check the return code and
                // cannot rely on the ref list having been refreshed.
                nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
            }
            return nRetVal;
        }

        /// <summary>
        /// Returns as a DataTable the ItemStock rows that have stock, have an expiry date and
        /// expire strictly before _Date. The query reads one table, so its column names are left
        /// unqualified.
        /// </summary>
        public enReturnCode ItemsExpiringBeforeDate(int _OfficeId, DateTime _Date, ref DataTable _DataTable)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            try
            {
                using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr oStrBldr = new CCmdBldr(255))
                    {
                        oStrBldr.Append("SELECT ");
                        // The trailing space separates the column list from the FROM clause
                        // appended next.
                        oStrBldr.AppendFormat("{0} ", CDbCmdBldr.GetColumnsList(typeof(ItemStock)));
                        oStrBldr.AppendFormat("FROM {0} ", csItemStock.tnItemStock);
                        // A batch with StockAvailable 0 is left out even when it has already
                        // expired.
                        oStrBldr.AppendFormat("WHERE {0} > 0 ", csItemStock.StockAvailable);
                        oStrBldr.AppendFormat("AND {0} IS NOT NULL ", csItemStock.ExpiryDate);
                        // The parameter is named after the column, so the anonymous object's
                        // property must stay named ExpiryDate. The test keeps batches that expire
                        // before the given date.
                        oStrBldr.AppendFormat("AND {0} < @{0}", csItemStock.ExpiryDate);
                        // The comparison is strictly less-than, so a batch whose ExpiryDate equals
                        // _Date exactly is not returned. Rows with a null ExpiryDate are excluded
                        // by the IS NOT NULL test above.
                        _DataTable = oDbClient.Query(oStrBldr.Text, new
                        {
                            ExpiryDate = _Date
                        }, buffered: true);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure _DataTable is not assigned and keeps the caller's value.
                nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
            }
            return nRetVal;
        }

        /// <summary>
        /// Returns one DataTable row per stock batch, with the item's full descriptive data and
        /// lookup names beside the batch id, available stock and expiry date. Only batches with an
        /// expiry date, positive stock and an item whose ExpiryCheckDays is above zero are
        /// included. The query itself does not compare ExpiryDate with ExpiryCheckDays; both come
        /// back as columns.
        /// </summary>
        public enReturnCode ItemsExpiryValidationData(CRequestContext _RequestContext, int _OfficeId, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            try
            {
                using (CDbClient oDbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr oStrBldr = new CCmdBldr(255))
                    {
                        oStrBldr.Append("SELECT ");
                        // The item columns are qualified with the items table name because several
                        // joined tables share column names such as codes and names.
                        oStrBldr.AppendFormat("{0}.{1}", Items.tnItems, csItems.ItemIdPK);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.SequenceNumber);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemCode);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.InternalItemCode);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.InternationalItemCode);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ExternalItemCode);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemName);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemColor);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemSize);
                        // Unit, department, section, category, subcategory, brand and manufacturer
                        // values come from the LEFT JOINs below, so an item with no match in one
                        // of those tables still appears, with that value null.
                        oStrBldr.AppendFormat(",{0}.{1}", csLSTUnitOfMeasure.tnLSTUnitOfMeasure, csLSTUnitOfMeasure.UnitOfMeasureName, csItems.UnitOfMeasureName);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemDepartments.tnItemDepartments, csItemDepartments.DepartmentCode, csItems.DepartmentCode);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemDepartments.tnItemDepartments, csItemDepartments.DepartmentName, csItems.DepartmentName);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemSections.tnItemSections, csItemSections.SectionCode, csItems.SectionCode);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemSections.tnItemSections, csItemSections.SectionName, csItems.SectionName);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemCategories.tnItemCategories, csItemCategories.CategoryCode, csItems.CategoryCode);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemCategories.tnItemCategories, csItemCategories.CategoryName, csItems.CategoryName);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemSubCategories.tnItemSubCategories, csItemSubCategories.SubCategoryCode, csItems.SubCategoryCode);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemSubCategories.tnItemSubCategories, csItemSubCategories.SubCategoryName, csItems.SubCategoryName);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemBrands.tnItemBrands, csItemBrands.BrandName, csItems.BrandName);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemManufacturers.tnItemManufacturers, csItemManufacturers.ManufacturerName, csItems.ManufacturerName);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.SellingPricePerUnit);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ReOrderLevel);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ExpiryCheckDays);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemWeight);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemFlavor);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemFormula);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemIngredients);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemDesign);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemTaste);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemSmell);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemTexture);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemPackaging);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemRack);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ForGenderGroup);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ForAgeGroup);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ForSeason);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.QualityGroup);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.ItemTags);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.SerialNumber1);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.SerialNumber2);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.SerialNumber3);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.Property1);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.Property2);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.Property3);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.Property4);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.Property5);
                        oStrBldr.AppendFormat(",{0}.{1}", Items.tnItems, csItems.Property6);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemStock.tnItemStock, csItemStock.ItemStockIdPK);
                        oStrBldr.AppendFormat(",{0}.{1}", csItemStock.tnItemStock, csItemStock.StockAvailable);
                        oStrBldr.AppendFormat(",{0}.{1} ", csItemStock.tnItemStock, csItemStock.ExpiryDate);
                        // The query starts from items rather than from stock, so item columns
                        // repeat on every batch row of the same item.
                        oStrBldr.AppendFormat("FROM {0} ", Items.tnItems);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csLSTUnitOfMeasure.tnLSTUnitOfMeasure, csLSTUnitOfMeasure.UnitOfMeasureIdPK, Items.tnItems, csItems.UnitOfMeasureIdFK);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csItemDepartments.tnItemDepartments, csItemDepartments.DepartmentIdPK, Items.tnItems, csItems.DepartmentIdFK);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csItemSections.tnItemSections, csItemSections.SectionIdPK, Items.tnItems, csItems.SectionIdFK);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csItemCategories.tnItemCategories, csItemCategories.CategoryIdPK, Items.tnItems, csItems.CategoryIdFK);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csItemSubCategories.tnItemSubCategories, csItemSubCategories.SubCategoryIdPK, Items.tnItems, csItems.SubCategoryIdFK);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csItemBrands.tnItemBrands, csItemBrands.BrandIdPK, Items.tnItems, csItems.BrandIdFK);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csItemManufacturers.tnItemManufacturers, csItemManufacturers.ManufacturerIdPK, Items.tnItems, csItems.ManufacturerIdFK);
                        oStrBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", csLSTStatus.tnLSTStatus, csLSTStatus.StatusIdPK, Items.tnItems, csItems.StatusIdFK);
                        // INNER JOIN keeps only items that have at least one stock row and yields
                        // one row for each of their batches. For example, an item with three
                        // qualifying batches produces three rows.
                        oStrBldr.AppendFormat("INNER JOIN {0} ON {2}.{3}={0}.{1} ", csItemStock.tnItemStock, csItemStock.ItemIdFK, Items.tnItems, csItems.ItemIdPK);
                        // All three conditions must hold together: a batch with a null expiry
                        // date, an item whose ExpiryCheckDays is 0, or a batch with no stock left
                        // is dropped.
                        oStrBldr.AppendFormat("WHERE {0}.{1} IS NOT NULL ", csItemStock.tnItemStock, csItemStock.ExpiryDate);
                        oStrBldr.AppendFormat("AND {0}.{1} > 0 ", csItems.tnItems, csItems.ExpiryCheckDays);
                        oStrBldr.AppendFormat("AND {0}.{1} > 0 ", csItemStock.tnItemStock, csItemStock.StockAvailable);
                        // No parameters are passed, because the statement contains no
                        // placeholders.
                        _DataTable = oDbClient.Query(oStrBldr.Text, buffered: true);
                    }
                }
            }
            catch (Exception ex)
            {
                nRetVal = HandleException(ex, enReturnCode.ErrorEntryNotFound);
            }
            return nRetVal;
        }
    }
}
