/*
 * Builds and runs the SQL behind several item reports, returning rows through a ref DataTable and
 * the outcome through an enReturnCode. One shared query lists the items of a single item type,
 * with lookup names from unit, department, section, category, subcategory, brand, manufacturer and
 * status tables added by left joins. Three thin methods call that query with NONE, NON_STOCK and
 * NORMAL. Two other methods build their own statements: a stock report that pairs each item with
 * its positive stock rows and their cost, and an under-stock report that sums stock per item and
 * keeps items whose total is below their reorder level. The query-building methods each open a
 * client on PrimaryDbSettings, assemble the text with CCmdBldr, run it with no parameters, and
 * turn exceptions into a return code through HandleException.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {

        #region Reports..
        /// <summary>
        /// Returns every item whose type column equals the given type, sorted by name ascending,
        /// with lookup names joined in. This is the shared query behind the three list wrappers
        /// below, so a column added here appears in all three reports. _DataTable is assigned only
        /// after the query succeeds; on failure the caller's table reference is left as passed and
        /// the mapped failure code is returned.
        /// </summary>
        public enReturnCode GetItemsReports(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FiltersList, enItemType _ItemType, ref DataTable _DataTable)
        {
            enReturnCode _ReturnCode;
            // Stays Success unless the catch replaces it; no other path changes it.
            _ReturnCode = enReturnCode.Success;

            try
            {
                // Both using blocks dispose the client and the builder when their block exits,
                // including when Query throws, and this happens before the catch below runs.
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                    {
                        #region Query

                        // Columns are added without aliases, so the DataTable's column names are
                        // whatever the database reports for each selected column; the stock report
                        // further down aliases every column explicitly instead.
                        _CmdBldr.AppendFormat("SELECT ");

                        // Column order in this list sets the column order of the resulting
                        // DataTable.
                        _CmdBldr.AppendFormat("{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SequenceNumber);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.InternalItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.InternationalItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ExternalItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemName);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemColor);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemSize);

                        // Lookup-table columns. Because the joins below are LEFT JOINs, an item
                        // with no matching unit, department, brand or other lookup row still
                        // appears, with NULL in that lookup's columns.
                        _CmdBldr.AppendFormat(",{0}.{1}", LSTUnitOfMeasureMeta.TableName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureName);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentCode, ItemDepartmentsMeta.NN.DepartmentCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentName, ItemDepartmentsMeta.NN.DepartmentName);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionCode, ItemSectionsMeta.NN.SectionCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionName, ItemSectionsMeta.NN.SectionName);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryCode, ItemCategoriesMeta.NN.CategoryCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryName, ItemCategoriesMeta.NN.CategoryName);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryCode, ItemSubCategoriesMeta.NN.SubCategoryCode);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryName, ItemSubCategoriesMeta.NN.SubCategoryName);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemBrandsMeta.TableName, ItemBrandsMeta.NN.BrandName, ItemBrandsMeta.NN.BrandName);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemManufacturersMeta.TableName, ItemManufacturersMeta.NN.ManufacturerName, ItemManufacturersMeta.NN.ManufacturerName);


                        // Back to columns of the item table itself: price, reorder level and the
                        // descriptive attributes.
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SellingPricePerUnit);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ReOrderLevel);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ExpiryCheckDays);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemWeight);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemFlavor);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemFormula);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemIngredients);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemDesign);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTaste);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemSmell);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTexture);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemPackaging);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemRack);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ForGenderGroup);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ForAgeGroup);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ForSeason);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.QualityGroup);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTags);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber1);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber2);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber3);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property1);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property2);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property3);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property4);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property5);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property6);
                        // The status name is the last column and is read from the status lookup,
                        // which is the last join in the list below.
                        _CmdBldr.AppendFormat(",{0}.{1}", LSTStatusMeta.TableName, LSTStatusMeta.NN.StatusName, LSTStatusMeta.NN.StatusName);

                        // FROM is followed directly by the join list; each join fragment ends with
                        // a space so the appended pieces stay separated in the final text.
                        _CmdBldr.AppendFormat(" FROM {0} ", ItemsMeta.TableName);

                        // Each LEFT JOIN matches a lookup's primary key to the item's foreign key.
                        // When a lookup holds one row per key, each item yields exactly one row,
                        // and an unmatched or NULL key leaves that lookup's columns NULL rather
                        // than dropping the item.
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", LSTUnitOfMeasureMeta.TableName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureIdPK, ItemsMeta.TableName, ItemsMeta.NN.UnitOfMeasureIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentIdPK, ItemsMeta.TableName, ItemsMeta.NN.DepartmentIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionIdPK, ItemsMeta.TableName, ItemsMeta.NN.SectionIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryIdPK, ItemsMeta.TableName, ItemsMeta.NN.CategoryIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryIdPK, ItemsMeta.TableName, ItemsMeta.NN.SubCategoryIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemBrandsMeta.TableName, ItemBrandsMeta.NN.BrandIdPK, ItemsMeta.TableName, ItemsMeta.NN.BrandIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemManufacturersMeta.TableName, ItemManufacturersMeta.NN.ManufacturerIdPK, ItemsMeta.TableName, ItemsMeta.NN.ManufacturerIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", LSTStatusMeta.TableName, LSTStatusMeta.NN.StatusIdPK, ItemsMeta.TableName, ItemsMeta.NN.StatusIdFK);

                        // (int)_ItemType is written into the SQL text as a literal number, so this
                        // filter is always applied. Passing NONE therefore selects only items
                        // whose stored type equals NONE's integer value, not every item.
                        _CmdBldr.AppendFormat(" WHERE {0}.{1}={2}", ItemsMeta.TableName, ItemsMeta.NN.ItemType, (int)_ItemType);
                        _CmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC", ItemsMeta.TableName, ItemsMeta.NN.ItemName);

                        #endregion

                        // The command text runs with null as its second argument because every
                        // value is already inlined in the text. The assignment happens only when
                        // Query returns, so an exception leaves _DataTable untouched.
                        _DataTable = _DbClient.Query(_CmdBldr.Text, null);
                    }
                }
            }
            catch (Exception _Exception)
            {
                // HandleException receives the exception together with Failed_DBOperation as the
                // default failure code, and its result becomes this method's return value.
                _ReturnCode = HandleException(_Exception, enReturnCode.Failed_DBOperation);
            }

            return _ReturnCode;
        }
        /// <summary>
        /// Items-list report. It delegates to GetItemsReports with enItemType.NONE, so it lists the
        /// items whose type column holds NONE's integer value, with the same columns and ordering
        /// as the other list reports.
        /// </summary>
        public enReturnCode GetItemsListReportData(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode _ReturnCode;
            _ReturnCode = enReturnCode.Success;

            try
            {
                // GetItemsReports traps its own database exceptions and returns a code, so this
                // catch only sees exceptions raised outside that method's try, for example from
                // its own HandleException call.
                _ReturnCode = GetItemsReports(_RequestContext, _EntrySourceId, _FiltersList, enItemType.NONE, ref _DataTable);
            }
            catch (Exception _Exception)
            {
                _ReturnCode = HandleException(_Exception, enReturnCode.Failed_DBOperation);
            }

            return _ReturnCode;
        }
        /// <summary>
        /// Non-stock items list. It uses the same query with NON_STOCK as the type filter, and the
        /// code comes straight from GetItemsReports unless an exception escapes it.
        /// </summary>
        public enReturnCode GetItemsNonStockListReportData(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode _ReturnCode;
            _ReturnCode = enReturnCode.Success;

            try
            {
                _ReturnCode = GetItemsReports(_RequestContext, _EntrySourceId, _FiltersList, enItemType.NON_STOCK, ref _DataTable);
            }
            catch (Exception _Exception)
            {
                _ReturnCode = HandleException(_Exception, enReturnCode.Failed_DBOperation);
            }

            return _ReturnCode;
        }
        /// <summary>
        /// Products list. It uses the same query with NORMAL as the type filter, and its columns
        /// and ordering are identical to the other list reports.
        /// </summary>
        public enReturnCode GetProductsListReportData(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode _ReturnCode;
            _ReturnCode = enReturnCode.Success;

            try
            {
                _ReturnCode = GetItemsReports(_RequestContext, _EntrySourceId, _FiltersList, enItemType.NORMAL, ref _DataTable);
            }
            catch (Exception _Exception)
            {
                _ReturnCode = HandleException(_Exception, enReturnCode.Failed_DBOperation);
            }

            return _ReturnCode;
        }
        /// <summary>
        /// Lists items of type 0 that have stock rows with a positive StockAvailable. It returns
        /// one row per qualifying stock row, with that row's quantity and cost next to the item's
        /// descriptive and lookup columns. Unlike GetItemsReports, every column is aliased, so the
        /// DataTable's column names equal the metadata names.
        /// </summary>
        public enReturnCode GetItemsStockReportData(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode _ReturnCode;
            _ReturnCode = enReturnCode.Success;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                    {
                        #region Query

                        // The joins are the same as in GetItemsReports, plus a derived stock
                        // table. The outer query has no type filter of its own; the type test sits
                        // inside the derived table.
                        _CmdBldr.AppendFormat("SELECT ");

                        // ItemIdPK is selected here, unlike in the list reports, so each row
                        // carries the item's key; AS {1} gives each column its bare column name.
                        _CmdBldr.AppendFormat("{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemIdPK);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.SequenceNumber);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.InternalItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.InternationalItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ExternalItemCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemName);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemColor);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemSize);

                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", LSTUnitOfMeasureMeta.TableName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureName);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentCode, ItemDepartmentsMeta.NN.DepartmentCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentName, ItemDepartmentsMeta.NN.DepartmentName);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionCode, ItemSectionsMeta.NN.SectionCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionName, ItemSectionsMeta.NN.SectionName);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryCode, ItemCategoriesMeta.NN.CategoryCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryName, ItemCategoriesMeta.NN.CategoryName);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryCode, ItemSubCategoriesMeta.NN.SubCategoryCode);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryName, ItemSubCategoriesMeta.NN.SubCategoryName);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemBrandsMeta.TableName, ItemBrandsMeta.NN.BrandName, ItemBrandsMeta.NN.BrandName);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemManufacturersMeta.TableName, ItemManufacturersMeta.NN.ManufacturerName, ItemManufacturersMeta.NN.ManufacturerName);

                        // These two columns come from the ItmStk derived table joined at the end,
                        // not from the stock table directly. PurchasePricePerUnit there is the
                        // stock row's CostNetPerUnit under a new name.
                        _CmdBldr.AppendFormat(",ItmStk.{0} AS {0}", ItemStockMeta.NN.StockAvailable);
                        _CmdBldr.AppendFormat(",ItmStk.{0} AS {0}", ItemStockMeta.NN.PurchasePricePerUnit);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.SellingPricePerUnit);
                        // Discount and Tax are constant 0.0 columns on every row; no discount or
                        // tax data is read.
                        _CmdBldr.Append(",0.0 AS Discount");
                        _CmdBldr.Append(",0.0 AS Tax");
                        // NetSellingPricePerUnit is SellingPricePerUnit under another name, so
                        // with Discount and Tax fixed at 0.0 a selling price of 12.50 is reported
                        // as 12.50 net.
                        _CmdBldr.AppendFormat(",{0}.{1} AS NetSellingPricePerUnit ", ItemsMeta.TableName, ItemsMeta.NN.SellingPricePerUnit);

                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ReOrderLevel);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ExpiryCheckDays);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemWeight);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemFlavor);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemFormula);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemIngredients);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemDesign);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTaste);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemSmell);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTexture);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemPackaging);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemRack);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ForGenderGroup);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ForAgeGroup);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ForSeason);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.QualityGroup);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTags);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber1);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber2);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber3);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.Property1);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.Property2);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.Property3);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.Property4);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.Property5);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", ItemsMeta.TableName, ItemsMeta.NN.Property6);
                        // The status name uses the same alias pattern; the status lookup is the
                        // last LEFT JOIN below.
                        _CmdBldr.AppendFormat(",{0}.{1} AS {1}", LSTStatusMeta.TableName, LSTStatusMeta.NN.StatusName);

                        _CmdBldr.AppendFormat(" FROM {0} ", ItemsMeta.TableName);

                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", LSTUnitOfMeasureMeta.TableName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureIdPK, ItemsMeta.TableName, ItemsMeta.NN.UnitOfMeasureIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentIdPK, ItemsMeta.TableName, ItemsMeta.NN.DepartmentIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionIdPK, ItemsMeta.TableName, ItemsMeta.NN.SectionIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryIdPK, ItemsMeta.TableName, ItemsMeta.NN.CategoryIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryIdPK, ItemsMeta.TableName, ItemsMeta.NN.SubCategoryIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemBrandsMeta.TableName, ItemBrandsMeta.NN.BrandIdPK, ItemsMeta.TableName, ItemsMeta.NN.BrandIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemManufacturersMeta.TableName, ItemManufacturersMeta.NN.ManufacturerIdPK, ItemsMeta.TableName, ItemsMeta.NN.ManufacturerIdFK);
                        _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", LSTStatusMeta.TableName, LSTStatusMeta.NN.StatusIdPK, ItemsMeta.TableName, ItemsMeta.NN.StatusIdFK);

                        // ItmStk limits the whole report: as an INNER JOIN, only items that have a
                        // row in this derived table appear at all.
                        _CmdBldr.AppendFormat("INNER JOIN(");

                        _CmdBldr.AppendFormat("SELECT ");
                        // The inner query returns the item key plus stock-row quantity and cost,
                        // one row per stock row. CostNetPerUnit is renamed PurchasePricePerUnit so
                        // the outer select can read ItmStk.PurchasePricePerUnit.
                        _CmdBldr.AppendFormat("{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemIdPK);
                        _CmdBldr.AppendFormat(",{0}.{1} AS {2} ", ItemStockMeta.TableName, ItemStockMeta.NN.CostNetPerUnit, ItemStockMeta.NN.PurchasePricePerUnit);
                        _CmdBldr.AppendFormat(",{0}.{1}", ItemStockMeta.TableName, ItemStockMeta.NN.StockAvailable);
                        _CmdBldr.AppendFormat(" FROM {0} ", ItemsMeta.TableName);
                        // The WHERE below tests a stock-table column. Items without a stock row
                        // get NULL there and fail the > 0 test, so only items with a matching
                        // stock row survive this LEFT JOIN.
                        _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1} ", ItemStockMeta.TableName, ItemStockMeta.NN.ItemIdFK, ItemsMeta.TableName, ItemsMeta.NN.ItemIdPK);
                        // Keeps rows where the item's type column is 0 and the stock row's
                        // StockAvailable is above zero. Stock rows are not summed, so an item with
                        // qualifying stock rows of 5 and 3 appears twice in the report: once with
                        // 5 and its cost, and once with 3 and its cost.
                        _CmdBldr.AppendFormat(" WHERE {0}.{2} = 0 AND {1}.{3} > 0 ", ItemsMeta.TableName, ItemStockMeta.TableName, ItemsMeta.NN.ItemType, ItemStockMeta.NN.StockAvailable);
                        // Joins the derived rows back to items by key, under the alias ItmStk that
                        // the outer select list refers to.
                        _CmdBldr.AppendFormat(") ItmStk ON ItmStk.{1}={0}.{1} ", ItemsMeta.TableName, ItemsMeta.NN.ItemIdPK);

                        // No direction is given, so SQL's default ascending order applies. Rows
                        // for the same item name have no defined order among themselves.
                        _CmdBldr.AppendFormat("ORDER BY {0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemName);

                        #endregion

                        // Execution and failure handling match GetItemsReports: _DataTable is
                        // replaced only when Query returns.
                        _DataTable = _DbClient.Query(_CmdBldr.Text, null);
                    }
                }

            }
            catch (Exception _Exception)
            {
                _ReturnCode = HandleException(_Exception, enReturnCode.Failed_DBOperation);
            }

            return _ReturnCode;
        }
        /// <summary>
        /// Lists items whose total stock across all their stock rows is below their reorder level,
        /// sorted by name. Items with no stock rows are left out by the inner join rather than
        /// counted as zero, and no item-type filter is applied, so items of every type can qualify.
        /// </summary>
        public enReturnCode GetItemsUnderStockReportData(CRequestContext _RequestContext, int _EntrySourceId, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode _ReturnCode;
            _ReturnCode = enReturnCode.Success;

            using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient _DbClient2 = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            #region Query

                            // SerNo is the constant 1 on every row, not a running number.
                            _CmdBldr.AppendFormat("SELECT 1 AS SerNo");
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SequenceNumber);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.InternalItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.InternationalItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ExternalItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemName);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemColor);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemSize);

                            _CmdBldr.AppendFormat(",{0}.{1}", LSTUnitOfMeasureMeta.TableName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureName);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentCode, ItemDepartmentsMeta.NN.DepartmentCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentName, ItemDepartmentsMeta.NN.DepartmentName);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionCode, ItemSectionsMeta.NN.SectionCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionName, ItemSectionsMeta.NN.SectionName);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryCode, ItemCategoriesMeta.NN.CategoryCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryName, ItemCategoriesMeta.NN.CategoryName);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryCode, ItemSubCategoriesMeta.NN.SubCategoryCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryName, ItemSubCategoriesMeta.NN.SubCategoryName);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemBrandsMeta.TableName, ItemBrandsMeta.NN.BrandName, ItemBrandsMeta.NN.BrandName);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemManufacturersMeta.TableName, ItemManufacturersMeta.NN.ManufacturerName, ItemManufacturersMeta.NN.ManufacturerName);

                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SellingPricePerUnit);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ReOrderLevel);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ExpiryCheckDays);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemWeight);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemFlavor);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemFormula);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemIngredients);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemDesign);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTaste);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemSmell);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTexture);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemPackaging);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemRack);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ForGenderGroup);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ForAgeGroup);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ForSeason);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.QualityGroup);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemTags);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber1);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber2);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.SerialNumber3);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property1);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property2);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property3);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property4);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property5);
                            _CmdBldr.AppendFormat(",{0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.Property6);

                            // The total stock per item comes from tempTable, the aggregate joined
                            // below, not from any single stock row.
                            _CmdBldr.AppendFormat(",tempTable.{0}", ItemStockMeta.NN.StockAvailable);
                            _CmdBldr.AppendFormat(",{0}.{1}", LSTStatusMeta.TableName, LSTStatusMeta.NN.StatusName, LSTStatusMeta.NN.StatusName);

                            _CmdBldr.AppendFormat(" FROM {0} ", ItemsMeta.TableName);

                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", LSTUnitOfMeasureMeta.TableName, LSTUnitOfMeasureMeta.NN.UnitOfMeasureIdPK, ItemsMeta.TableName, ItemsMeta.NN.UnitOfMeasureIdFK);
                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemDepartmentsMeta.TableName, ItemDepartmentsMeta.NN.DepartmentIdPK, ItemsMeta.TableName, ItemsMeta.NN.DepartmentIdFK);
                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemSectionsMeta.TableName, ItemSectionsMeta.NN.SectionIdPK, ItemsMeta.TableName, ItemsMeta.NN.SectionIdFK);
                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemCategoriesMeta.TableName, ItemCategoriesMeta.NN.CategoryIdPK, ItemsMeta.TableName, ItemsMeta.NN.CategoryIdFK);
                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemSubCategoriesMeta.TableName, ItemSubCategoriesMeta.NN.SubCategoryIdPK, ItemsMeta.TableName, ItemsMeta.NN.SubCategoryIdFK);
                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemBrandsMeta.TableName, ItemBrandsMeta.NN.BrandIdPK, ItemsMeta.TableName, ItemsMeta.NN.BrandIdFK);
                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ItemManufacturersMeta.TableName, ItemManufacturersMeta.NN.ManufacturerIdPK, ItemsMeta.TableName, ItemsMeta.NN.ManufacturerIdFK);
                            _CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", LSTStatusMeta.TableName, LSTStatusMeta.NN.StatusIdPK, ItemsMeta.TableName, ItemsMeta.NN.StatusIdFK);

                            // INNER JOIN to the per-item totals. An item with no stock rows has no
                            // tempTable row and does not appear, even when its reorder level is
                            // positive.
                            _CmdBldr.AppendFormat("INNER JOIN(");

                            _CmdBldr.AppendFormat("SELECT ");
                            _CmdBldr.AppendFormat("{0}.{1}", ItemStockMeta.TableName, ItemStockMeta.NN.ItemIdFK);
                            // Multiplying by 1.000000 makes the database sum the quantities as
                            // decimal values rather than integers, so fractional quantities are
                            // kept in the total.
                            _CmdBldr.AppendFormat(",SUM({0}.{1} * 1.000000) AS {2} ", ItemStockMeta.TableName, ItemStockMeta.NN.StockAvailable, ItemStockMeta.NN.StockAvailable);
                            _CmdBldr.AppendFormat("FROM {0} ", ItemStockMeta.TableName);
                            // Produces one row per ItemIdFK. For example, an item with stock rows
                            // of 4 and 3 gets a single tempTable row with 7.
                            _CmdBldr.AppendFormat("GROUP BY {0}.{1}) tempTable ", ItemStockMeta.TableName, ItemStockMeta.NN.ItemIdFK);
                            _CmdBldr.AppendFormat("ON {0}.{1}=tempTable.{2} ", ItemsMeta.TableName, ItemsMeta.NN.ItemIdPK, ItemStockMeta.NN.ItemIdFK);
                            // The comparison is a strict less-than. With a total of 7, a reorder
                            // level of 10 keeps the item and a level of 7 drops it. A NULL reorder
                            // level makes the comparison unknown, so that item is left out.
                            _CmdBldr.AppendFormat("WHERE tempTable.{0}<{1}.{2} ", ItemStockMeta.NN.StockAvailable, ItemsMeta.TableName, ItemsMeta.NN.ReOrderLevel);

                            // Rows are sorted by item name, ascending by default.
                            _CmdBldr.AppendFormat(" ORDER BY {0}.{1}", ItemsMeta.TableName, ItemsMeta.NN.ItemName);
                            #endregion
                            // The query runs on _DbClient2; as in the other methods, _DataTable is
                            // replaced only when Query returns.
                            _DataTable = _DbClient2.Query(_CmdBldr.Text, null);
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    // Exceptions from building or running the query become a return code here,
                    // with Failed_DBOperation as the default passed to HandleException.
                    _ReturnCode = HandleException(_Exception, enReturnCode.Failed_DBOperation);
                }
            }
            return _ReturnCode;
        }
        #endregion
    }
}
