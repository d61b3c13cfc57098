/*
 * Reads purchase orders, purchase auto orders, branch purchase orders and their lines, and reads
 * and updates item stock rows, for the partial CDbContext class. Most methods open a CDbClient on
 * PrimaryDbSettings, build SQL text with CCmdBldr from each type's TBNM table name and nameof
 * column names, and pass values as named parameters taken from an anonymous object. Results come
 * back through ref parameters. The returned enReturnCode reports success, or the code
 * HandleException produced for a caught exception. GetPurchaseAutoOrder reuses
 * GetPurchaseAutoOrdersList with a one-id filter and takes its first row. Both paged list methods
 * wrap their joined query in a derived table, so caller filters can use aliased column names, then
 * count pages and fetch one page, newest first.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.DbClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json.Linq;
using ElteRio.LinkedPOS.Common;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {

        #region Update
        /// <summary>
        /// Loads the lines of one purchase order, each with its item columns and the category,
        /// subcategory, brand, manufacturer and unit-of-measure names, ordered by serial number. On
        /// an exception _OrderItems keeps the value the caller passed in, and the return code comes
        /// from HandleException.
        /// </summary>
        public enReturnCode GetPuchaseOrderItems(CRequestContext _RequestContext, string _OrdrGUID, ref List<PurchaseOrderItems> _OrderItems)
        {

            // Stays Normal unless the catch below replaces it.
            enReturnCode lvReturn = enReturnCode.Normal;

            // The client is created outside the try block, so an exception from its constructor
            // reaches the caller instead of HandleException.
            using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        cDbClient.HasFunctions = true;
                        loCmdBldr.Append("SELECT ");
                        // Both the line table and the item table contribute their full column
                        // lists; the lookup names below are aliased to their own names so each
                        // arrives as a plain column such as CategoryName.
                        loCmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(PurchaseOrderItems)));
                        loCmdBldr.AppendFormat(",{0} ", CDbCmdBldr.GetColumnsList(typeof(Items)));

                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemCategories.TBNM, nameof(ItemCategories.CategoryName), nameof(ItemCategories.CategoryName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemSubCategories.TBNM, nameof(ItemSubCategories.SubCategoryName), nameof(ItemSubCategories.SubCategoryName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemBrands.TBNM, nameof(ItemBrands.BrandName), nameof(ItemBrands.BrandName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemManufacturers.TBNM, nameof(ItemManufacturers.ManufacturerName), nameof(ItemManufacturers.ManufacturerName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", LSTUnitOfMeasure.TBNM, nameof(LSTUnitOfMeasure.UnitOfMeasureName), nameof(LSTUnitOfMeasure.UnitOfMeasureName));

                        loCmdBldr.AppendFormat(" FROM {0} ", PurchaseOrderItems.TBNM);

                        // LEFT JOINs keep a line even when its item or a lookup row is missing;
                        // those columns then come back NULL.
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1} = {2}.{3}", Items.TBNM, nameof(Items.ItemIdPK), PurchaseOrderItems.TBNM, nameof(PurchaseOrderItems.ItemIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemCategories.TBNM, nameof(ItemCategories.CategoryIdPK), Items.TBNM, nameof(Items.CategoryIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemSubCategories.TBNM, nameof(ItemSubCategories.SubCategoryIdPK), Items.TBNM, nameof(Items.SubCategoryIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemBrands.TBNM, nameof(ItemBrands.BrandIdPK), Items.TBNM, nameof(Items.BrandIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemManufacturers.TBNM, nameof(ItemManufacturers.ManufacturerIdPK), Items.TBNM, nameof(Items.ManufacturerIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTUnitOfMeasure.TBNM, nameof(LSTUnitOfMeasure.UnitOfMeasureIdPK), Items.TBNM, nameof(Items.UnitOfMeasureIdFK));
                        // The parameter is named after the column, so it binds to the
                        // PurchaseOrderIdFK property of the anonymous object passed to QueryList.
                        loCmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", PurchaseOrderItems.TBNM, nameof(PurchaseOrderItems.PurchaseOrderIdFK));
                        loCmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC", PurchaseOrderItems.TBNM, nameof(PurchaseOrderItems.SerialNumber));

                        // Each returned row is mapped to one PurchaseOrderItems in the list.
                        _OrderItems = cDbClient.QueryList<PurchaseOrderItems>(loCmdBldr.Text, new { PurchaseOrderIdFK = _OrdrGUID });
                    }
                }
                catch (Exception exp)
                {
                    lvReturn = HandleException(exp);

                }
            }
            return lvReturn;
        }
        #endregion

        #region ItemStock

        /// <summary>
        /// Returns the newest stock row of one item: rows are sorted by CreatedDate descending and
        /// only the first is kept, so an item with no rows yields the default value. When two rows
        /// share the same CreatedDate, SQL does not fix which one comes first.
        /// </summary>
        public enReturnCode GetLastItemStock(CRequestContext _RequestContext, string _ItemId, ref ItemStock _ItemStock)
        {
            enReturnCode lvReturn = enReturnCode.Normal;
            // The code is set here without returning, so execution still continues into the try
            // block below.
            if (PrimaryDbSettings == null)
            {
                lvReturn = enReturnCode.DatabaseNotInitialized;
            }
            try
            {
                // Unlike GetPuchaseOrderItems, the client is built inside the try, so constructor
                // failures are handled by HandleException.
                using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        loCmdBldr.AppendFormat("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(ItemStock)), ItemStock.TBNM);
                        loCmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", ItemStock.TBNM, nameof(ItemStock.ItemIdFK));
                        loCmdBldr.AppendFormat(" ORDER BY {0}.{1} DESC", ItemStock.TBNM, nameof(ItemStock.CreatedDate));
                        _ItemStock = cDbClient.QueryFirstOrDefault<ItemStock>(loCmdBldr.Text, new { ItemIdFK = _ItemId });
                    }
                }
            }
            catch (Exception exp)
            {
                lvReturn = HandleException(exp);

            }
            return lvReturn;
        }

        /// <summary>
        /// Overwrites StockInShop and StockInStoreroom of the existing row whose ItemStockIdPK
        /// matches; other columns are untouched. The values are written as given, not added to the
        /// stored ones; for example, passing 5 and 15 leaves exactly 5 and 15 in the row. If no row
        /// matches, the UPDATE changes nothing.
        /// </summary>
        public enReturnCode MoveStock(ItemStock _ItemStock)
        {
            enReturnCode lvReturn = enReturnCode.Normal;
            // As in GetLastItemStock, the code is recorded but the update below is still
            // attempted.
            if (PrimaryDbSettings == null)
            {
                lvReturn = enReturnCode.DatabaseNotInitialized;
            }
            try
            {
                using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        // The anonymous object takes its member names from the ItemStock
                        // properties, which match the @StockInShop, @StockInStoreroom and
                        // @ItemStockIdPK parameter names in the text.
                        cDbClient.Query($"UPDATE {ItemStock.TBNM} SET {nameof(ItemStock.StockInShop)}=@{nameof(ItemStock.StockInShop)}, {nameof(ItemStock.StockInStoreroom)}=@{nameof(ItemStock.StockInStoreroom)} WHERE {nameof(ItemStock.ItemStockIdPK)}=@{nameof(ItemStock.ItemStockIdPK)}", new { _ItemStock.StockInShop, _ItemStock.StockInStoreroom, _ItemStock.ItemStockIdPK });
                    }
                }
            }
            catch (Exception exp)
            {
                lvReturn = HandleException(exp);

            }
            return lvReturn;
        }
        #endregion          

        #region PurchaseAutoOrders
        /// <summary>
        /// Finds one auto order by id by calling GetPurchaseAutoOrdersList with an EqualTo filter
        /// on page 1, with up to 1000 rows, and copies the first returned row into a new
        /// PurchaseAutoOrders. If no row comes back, _PurchaseAutoOrder keeps the caller's value
        /// and the method still returns Normal.
        /// </summary>
        public enReturnCode GetPurchaseAutoOrder(CRequestContext _RequestContext, string PurchaseAutoOrderId, ref PurchaseAutoOrders _PurchaseAutoOrder)
        {

            enReturnCode lvReturn = enReturnCode.Normal;

            List<CDFilter> lvFilters = new List<CDFilter>();
            // FieldName is the bare column name, which resolves because the list method applies
            // filters to its derived table tempTable rather than to the joined tables.
            CDFilter filter = new CDFilter()
            {
                FieldName = $"{nameof(PurchaseAutoOrders.PurchaseAutoOrderIdPK)}",
                ContentType = enContentType.SQString,
                CLRDataType = typeof(string).ToString(),
                Operator = "EqualTo"
            };
            filter.Values.Add(PurchaseAutoOrderId);
            filter.Values.Add(PurchaseAutoOrderId);
            lvFilters.Add(filter);

            var lvTableList = new DataTable(PurchaseAutoOrders.TBNM);

            int pageCountTest = 1;

            lvReturn = GetPurchaseAutoOrdersList(_RequestContext, ref lvTableList, lvFilters, 1, 1000, false, ref pageCountTest);

            // A failure code from the list query is passed straight back before the table is read.
            if (lvReturn != enReturnCode.Normal)
            {
                return lvReturn;
            }
            // The null-conditional guards against the list method having set the table to null;
            // Rows[0] is read only when at least one row exists.
            if (lvTableList?.Rows.Count > 0)
            {
                _PurchaseAutoOrder = CValueIjector.InjectFrom<PurchaseAutoOrders>(new PurchaseAutoOrders(), lvTableList.Rows[0]);
            }

            return lvReturn;
        }

        /// <summary>
        /// Pages through auto orders with the supplier's account number, account name and Email2
        /// (exposed as SupplierAccountNumber, SupplierAccountName and OrderingEmail), plus the
        /// status and creation-mode names. The page is returned as a DataTable in _Orders and the
        /// page count in totalPages.
        /// </summary>
        public enReturnCode GetPurchaseAutoOrdersList(CRequestContext _RequestContext, ref DataTable _Orders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode lvReturn = enReturnCode.Normal;
            using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        loCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseAutoOrders)));

                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.TBNM, nameof(Accounts.AccountNumber), nameof(PurchaseAutoOrders.SupplierAccountNumber));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.TBNM, nameof(Accounts.AccountName), nameof(PurchaseAutoOrders.SupplierAccountName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.TBNM, nameof(Accounts.Email2), nameof(PurchaseAutoOrders.OrderingEmail));

                        loCmdBldr.AppendFormat(",{0}.{1}", PurchaseAutoOrderStatus.TBNM, nameof(PurchaseAutoOrderStatus.PurchaseAutoOrderStatusName));
                        loCmdBldr.AppendFormat(",{0}.{1}", LSTCreationModeMode.TBNM, nameof(LSTCreationModeMode.CreationModeName));

                        loCmdBldr.AppendFormat(" FROM {0}", PurchaseAutoOrders.TBNM);

                        // LEFT JOINs keep an order whose supplier, creation mode or status row is
                        // missing, with NULL in those columns.
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Accounts.TBNM, nameof(Accounts.AccountIdPK), PurchaseAutoOrders.TBNM, nameof(PurchaseAutoOrders.SupplierAccountIdPK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTCreationModeMode.TBNM, nameof(LSTCreationModeMode.CreationModeIdPK), PurchaseAutoOrders.TBNM, nameof(PurchaseAutoOrders.CreationModeIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", PurchaseAutoOrderStatus.TBNM, nameof(PurchaseAutoOrderStatus.PurchaseAutoOrderStatusIdPK), PurchaseAutoOrders.TBNM, nameof(PurchaseAutoOrders.PurchaseAutoOrderStatusIdFK));

                        // With filters, the whole join becomes the derived table tempTable. A
                        // WHERE on it can then name output columns, including aliases such as
                        // SupplierAccountName, which SQL does not allow in the WHERE of the SELECT
                        // that defines them.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            var lvQuery = $"SELECT * FROM ({loCmdBldr.Text}) tempTable WHERE {cDbClient.BuildWhereClause(_FilterList.ToDbFilter())}";
                            // The page count is taken from the filtered query before paging, then
                            // passed by ref to QueryPage together with the page number and size.
                            totalPages = cDbClient.GetPageCount(_RecordsPerPage, lvQuery);

                            using (CCmdBldr loCmdBldr2 = new CCmdBldr())
                            {
                                // Here ORDER BY names the column without a table prefix, because
                                // only tempTable's columns are visible outside the derived table.
                                loCmdBldr2.AppendFormat(" ORDER BY {0} DESC ", nameof(PurchaseAutoOrders.CreatedOnDateTime));
                                _Orders = cDbClient.QueryPage(_PageNumber, _RecordsPerPage, ref totalPages, $"SELECT * FROM ({loCmdBldr.Text}) tempTable WHERE {cDbClient.BuildWhereClause(_FilterList.ToDbFilter())} {loCmdBldr2}");
                            }
                        }
                        else
                        {
                            // Without filters, the count runs on the text before ORDER BY is
                            // appended; the sort is then added with a table prefix because the
                            // query runs directly on the joined tables.
                            totalPages = cDbClient.GetPageCount(_RecordsPerPage, loCmdBldr.Text);
                            loCmdBldr.AppendFormat(" ORDER BY {0}.{1} DESC ", PurchaseAutoOrders.TBNM, nameof(PurchaseAutoOrders.CreatedOnDateTime));
                            _Orders = cDbClient.QueryPage(_PageNumber, _RecordsPerPage, ref totalPages, loCmdBldr.Text);
                        }
                    }
                }
                catch (Exception exp)
                {
                    lvReturn = HandleException(exp);

                }
            }
            return lvReturn;
        }

        /// <summary>
        /// Loads the lines of one auto order with the item code, name, internal and international
        /// codes, and the department and section codes. The query has no ORDER BY, so SQL does not
        /// fix the row order.
        /// </summary>
        public enReturnCode GetPurchaseAutoOrderItemsList(CRequestContext _RequestContext, string PurchaseAutoOrderId, ref List<PurchaseAutoOrderItems> _PurchaseAutoOrderList)
        {

            enReturnCode lvReturn = enReturnCode.Normal;
            using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        loCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseAutoOrderItems)));

                        loCmdBldr.AppendFormat(",{0}.{1}", Items.TBNM, nameof(Items.ItemCode));
                        loCmdBldr.AppendFormat(",{0}.{1}", Items.TBNM, nameof(Items.ItemName));
                        loCmdBldr.AppendFormat(",{0}.{1}", Items.TBNM, nameof(Items.InternalItemCode));
                        loCmdBldr.AppendFormat(",{0}.{1}", Items.TBNM, nameof(Items.InternationalItemCode));
                        loCmdBldr.AppendFormat(",{0}.{1}", ItemDepartments.TBNM, nameof(ItemDepartments.DepartmentCode));
                        loCmdBldr.AppendFormat(",{0}.{1}", ItemSections.TBNM, nameof(ItemSections.SectionCode));

                        loCmdBldr.AppendFormat(" FROM {0}", PurchaseAutoOrderItems.TBNM);
                        // LEFT JOINs keep a line whose item, department or section row is missing,
                        // with NULL codes.
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", Items.TBNM, nameof(Items.ItemIdPK), PurchaseAutoOrderItems.TBNM, nameof(PurchaseAutoOrderItems.ItemIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemDepartments.TBNM, nameof(ItemDepartments.DepartmentIdPK), Items.TBNM, nameof(Items.DepartmentIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ItemSections.TBNM, nameof(ItemSections.SectionIdPK), Items.TBNM, nameof(Items.SectionIdFK));
                        loCmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", PurchaseAutoOrderItems.TBNM, nameof(PurchaseAutoOrderItems.PurchaseAutoOrderIdFK));

                        _PurchaseAutoOrderList = cDbClient.QueryList<PurchaseAutoOrderItems>(loCmdBldr.Text, new { PurchaseAutoOrderIdFK = PurchaseAutoOrderId });

                    }
                }
                catch (Exception exp)
                {
                    lvReturn = HandleException(exp);


                }


            }
            return lvReturn;
        }
        #endregion

        #region BranchPurchaseOrders
        /// <summary>
        /// Fetches one branch order, choosing the first non-blank key in this order: _OrderId, then
        /// _OrderNumber, then _ReferenceNumber. For example, a null id, an empty number and a
        /// reference of R1 search by ReferenceNumber. If all three are blank, no query runs,
        /// branchPurchaseOrder is left as passed and the result is Normal.
        /// </summary>
        public enReturnCode GetBranchPurchaseOrder(ref BranchPurchaseOrders branchPurchaseOrder, string _OrderId = null, string _OrderNumber = null, string _ReferenceNumber = null)
        {

            enReturnCode lvReturn = enReturnCode.Normal;
            using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        loCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(BranchPurchaseOrders)));

                        // The office's code and name are aliased to the BranchPurchaseOrders
                        // property names so they map onto the order.
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TBNM, nameof(OrgOffices.OfficeCode), nameof(BranchPurchaseOrders.OrderByOfficeCode));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TBNM, nameof(OrgOffices.OfficeName), nameof(BranchPurchaseOrders.OrderByOfficeName));

                        loCmdBldr.AppendFormat(" FROM {0}", BranchPurchaseOrders.TBNM);

                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", OrgOffices.TBNM, nameof(OrgOffices.OfficeIdPK), BranchPurchaseOrders.TBNM, nameof(BranchPurchaseOrders.OfficeIdFK));

                        if (!string.IsNullOrWhiteSpace(_OrderId))
                        {
                            // The WHERE text is appended to the shared SELECT; only the column and
                            // its parameter differ between the three branches.
                            branchPurchaseOrder = cDbClient.QueryFirstOrDefault<BranchPurchaseOrders>(loCmdBldr.Text + " WHERE PurchaseOrderIdPK=@PurchaseOrderIdPK", new
                            {
                                PurchaseOrderIdPK = _OrderId,
                            });
                        }
                        else if (!string.IsNullOrWhiteSpace(_OrderNumber))
                        {
                            branchPurchaseOrder = cDbClient.QueryFirstOrDefault<BranchPurchaseOrders>(loCmdBldr.Text + " WHERE PurchaseOrderNumber=@PurchaseOrderNumber", new
                            {
                                PurchaseOrderNumber = _OrderNumber,
                            });
                        }
                        else if (!string.IsNullOrWhiteSpace(_ReferenceNumber))
                        {
                            branchPurchaseOrder = cDbClient.QueryFirstOrDefault<BranchPurchaseOrders>(loCmdBldr.Text + " WHERE ReferenceNumber=@ReferenceNumber", new
                            {
                                ReferenceNumber = _ReferenceNumber,
                            });
                        }
                    }
                }
                catch (Exception exp)
                {
                    lvReturn = HandleException(exp);


                }


            }
            return lvReturn;
        }


        /// <summary>
        /// Loads the lines of one branch order, joined to their items and lookup names the same way
        /// as GetPuchaseOrderItems, but from BranchPurchaseOrderItems and with no ORDER BY.
        /// </summary>
        public enReturnCode GetBranchPuchaseOrderItems(string _OrdrGUID, ref List<BranchPurchaseOrderItems> _OrderItems)
        {

            enReturnCode lvReturn = enReturnCode.Normal;

            using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        cDbClient.HasFunctions = true;
                        loCmdBldr.Append("SELECT ");
                        loCmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(BranchPurchaseOrderItems)));
                        loCmdBldr.AppendFormat(",{0} ", CDbCmdBldr.GetColumnsList(typeof(Items)));

                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemCategories.TBNM, nameof(ItemCategories.CategoryName), nameof(ItemCategories.CategoryName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemSubCategories.TBNM, nameof(ItemSubCategories.SubCategoryName), nameof(ItemSubCategories.SubCategoryName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemBrands.TBNM, nameof(ItemBrands.BrandName), nameof(ItemBrands.BrandName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", ItemManufacturers.TBNM, nameof(ItemManufacturers.ManufacturerName), nameof(ItemManufacturers.ManufacturerName));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", LSTUnitOfMeasure.TBNM, nameof(LSTUnitOfMeasure.UnitOfMeasureName), nameof(LSTUnitOfMeasure.UnitOfMeasureName));

                        loCmdBldr.AppendFormat(" FROM {0} ", BranchPurchaseOrderItems.TBNM);

                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1} = {2}.{3}", Items.TBNM, nameof(Items.ItemIdPK), BranchPurchaseOrderItems.TBNM, nameof(BranchPurchaseOrderItems.ItemIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemCategories.TBNM, nameof(ItemCategories.CategoryIdPK), Items.TBNM, nameof(Items.CategoryIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemSubCategories.TBNM, nameof(ItemSubCategories.SubCategoryIdPK), Items.TBNM, nameof(Items.SubCategoryIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemBrands.TBNM, nameof(ItemBrands.BrandIdPK), Items.TBNM, nameof(Items.BrandIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", ItemManufacturers.TBNM, nameof(ItemManufacturers.ManufacturerIdPK), Items.TBNM, nameof(Items.ManufacturerIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTUnitOfMeasure.TBNM, nameof(LSTUnitOfMeasure.UnitOfMeasureIdPK), Items.TBNM, nameof(Items.UnitOfMeasureIdFK));
                        loCmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", BranchPurchaseOrderItems.TBNM, nameof(BranchPurchaseOrderItems.PurchaseOrderIdFK));

                        // The PurchaseOrderIdFK property of the anonymous object binds the
                        // @PurchaseOrderIdFK parameter in the WHERE clause.
                        _OrderItems = cDbClient.QueryList<BranchPurchaseOrderItems>(loCmdBldr.Text, new { PurchaseOrderIdFK = _OrdrGUID });
                    }
                }
                catch (Exception exp)
                {
                    lvReturn = HandleException(exp);

                }
            }
            return lvReturn;
        }

        /// <summary>
        /// Pages through branch orders of the OFFLINE and ONLINE types, with office code and name,
        /// order type name and the total purchased quantity of each order. Results are limited to
        /// the request's non-negative office ids, then to the caller's filters, sorted newest
        /// first, and returned as a list with the page count in totalPages.
        /// </summary>
        public enReturnCode GetBranchPurchaseOrdersList(CRequestContext _RequestContext, ref List<BranchPurchaseOrders> _Orders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode lvReturn = enReturnCode.Normal;
            using (CDbClient cDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        loCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(BranchPurchaseOrders)));

                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TBNM, nameof(OrgOffices.OfficeCode), nameof(BranchPurchaseOrders.OrderByOfficeCode));
                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", OrgOffices.TBNM, nameof(OrgOffices.OfficeName), nameof(BranchPurchaseOrders.OrderByOfficeName));

                        loCmdBldr.AppendFormat(",{0}.{1} AS {2}", LSTOrderTypes.TBNM, nameof(LSTOrderTypes.OrderTypeName), nameof(BranchPurchaseOrders.OrderTypeName));
                        // TotalQuantity comes from the grouped derived table tmpTbl joined below.
                        loCmdBldr.AppendFormat(",tmpTbl.TotalQuantity");
                        loCmdBldr.AppendFormat(" FROM {0}", BranchPurchaseOrders.TBNM);

                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", OrgOffices.TBNM, nameof(OrgOffices.OfficeIdPK), BranchPurchaseOrders.TBNM, nameof(BranchPurchaseOrders.OfficeIdFK));
                        loCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTOrderTypes.TBNM, nameof(LSTOrderTypes.OrderTypeIdPK), BranchPurchaseOrders.TBNM, nameof(BranchPurchaseOrders.OrderTypeIdFK));
                        // Quantities are summed per order before the join, so each order still
                        // appears once; an order with lines of 2 and 3 gets TotalQuantity 5. An
                        // order with no lines gets NULL from the LEFT JOIN.
                        loCmdBldr.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(PurchasedQuantity) AS TotalQuantity FROM BranchPurchaseOrderItems GROUP BY PurchaseOrderIdFK) tmpTbl  ON tmpTbl.PurchaseOrderIdFK=BranchPurchaseOrders.PurchaseOrderIdPK ");
                        // The enum values are cast to int and written into the SQL as numeric
                        // literals.
                        loCmdBldr.AppendFormat($" WHERE {BranchPurchaseOrders.TBNM}.{nameof(BranchPurchaseOrders.OrderTypeIdFK)} IN({(int)enOrderType.OFFLINE},{(int)enOrderType.ONLINE})");

                        // _RequestContext and its Offices must not be null; a null throws inside
                        // the try and is turned into a return code by HandleException.
                        if (_RequestContext.Offices.Count > 0)
                        {
                            List<int> lvOfficeList = new List<int>();
                            foreach (int office in _RequestContext.Offices)
                            {
                                // Negative office ids are dropped. For example, Offices {-1, 3, 7}
                                // adds IN (3,7), while {-1} leaves no office clause, so orders
                                // from every office are returned.
                                if (office >= 0)
                                {
                                    lvOfficeList.Add(office);
                                }
                            }
                            if (lvOfficeList.Count > 0)
                            {
                                // The clause starts with AND because the order-type WHERE is
                                // already present.
                                loCmdBldr.AppendFormat(
                                    (_RequestContext.Offices.Count == 0 ? "" : $" AND {BranchPurchaseOrders.TBNM}.{nameof(BranchPurchaseOrders.OfficeIdFK)} IN ({string.Join(",", lvOfficeList)})")
                                    );
                            }

                        }


                        // Caller filters are applied on tempTable after the type and office
                        // restrictions, so they can name aliases such as OrderTypeName or
                        // TotalQuantity.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            var lvQuery = $"SELECT * FROM ({loCmdBldr.Text}) tempTable WHERE {cDbClient.BuildWhereClause(_FilterList.ToDbFilter())}";
                            totalPages = cDbClient.GetPageCount(_RecordsPerPage, lvQuery);

                            using (CCmdBldr loCmdBldr2 = new CCmdBldr())
                            {
                                loCmdBldr2.AppendFormat(" ORDER BY {0} DESC ", nameof(BranchPurchaseOrders.CreatedOnDateTime));
                                // QueryPage maps the rows of the requested page to
                                // BranchPurchaseOrders; ToList turns the result into the List
                                // stored in _Orders.
                                _Orders = cDbClient.QueryPage<BranchPurchaseOrders>(_PageNumber, _RecordsPerPage, ref totalPages, $"SELECT * FROM ({loCmdBldr.Text}) tempTable WHERE {cDbClient.BuildWhereClause(_FilterList.ToDbFilter())} {loCmdBldr2}").ToList();
                            }
                        }
                        else
                        {
                            // As in the auto-order list, the count runs before ORDER BY is
                            // appended, and the sort then uses the table prefix.
                            totalPages = cDbClient.GetPageCount(_RecordsPerPage, loCmdBldr.Text);
                            loCmdBldr.AppendFormat(" ORDER BY {0}.{1} DESC ", BranchPurchaseOrders.TBNM, nameof(BranchPurchaseOrders.CreatedOnDateTime));

                            _Orders = cDbClient.QueryPage<BranchPurchaseOrders>(_PageNumber, _RecordsPerPage, ref totalPages, loCmdBldr.Text).ToList();
                        }
                    }
                }
                catch (Exception exp)
                {
                    lvReturn = HandleException(exp);
                }
            }
            return lvReturn;
        }
        #endregion
    }
}
