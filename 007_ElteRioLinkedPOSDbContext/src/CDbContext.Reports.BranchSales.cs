/*
 * Builds and runs the SQL behind the branch sales reports, each returning rows in a DataTable
 * through a ref parameter together with an enReturnCode. Every method opens its own CDbClient on
 * PrimaryDbSettings and its own CCmdBldr, appends SELECT text built from CDbSchema names, limits
 * rows to the offices in the request context, and adds the caller's CDFilter list after
 * CDbContextUtility.ToDbFilter and BuildWhereClause turn it into WHERE text. The two list methods
 * wrap the base query as a derived table named tempTable when filters are present; the day-wise,
 * item-wise and category-wise methods AND the filter text into their own WHERE. Only the items
 * list is paged, counting pages with GetPageCount before fetching one page with QueryPage. Any
 * exception is mapped by HandleException to GetOperationFailed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns one page of sold item lines, each joined to its order header and to the
        /// category, sub-category, brand and manufacturer names of the item, oldest order first.
        /// totalPages is written twice: first by GetPageCount, then by QueryPage through ref.
        /// includeImages is not read by the query built here.
        /// </summary>
        public enReturnCode GetBranchItemsSalesList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            // Stays Success unless the catch block replaces it, so callers check this code rather
            // than rely on an exception.
            enReturnCode rc = enReturnCode.Success;

            // The client is disposed when this block ends, after the catch has run, so every call
            // works on its own client and none is shared between calls.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        // The INNER JOIN drops orders that have no item lines. The LEFT JOINs keep
                        // item lines whose item, category, sub-category, brand or manufacturer row
                        // is missing; the name columns are then null. Nothing in this text ends
                        // with a WHERE, so the office condition below can start one.
                        cmdBldr.AppendFormat("SELECT \r\n"
                        + $"\t                        SaleOrders.SaleOrderIdPK,\r\n"
                        + $"                            SaleOrders.{CDbSchema.SaleOrders._InvoiceNumber},\r\n"
                        + $"\t                        SaleOrders.{CDbSchema.SaleOrders._CreatedDate},\r\n"
                        + $"\t                        SaleOrders.{CDbSchema.SaleOrders._CreatedBy},\r\n"
                        + $"\t                        SaleOrders.{CDbSchema.SaleOrders._CreatedByName},\r\n"
                        + $"                            SaleOrderItems.{CDbSchema.SaleOrderItems._SaleOrderItemId}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._SaleOrderIdFk}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._SerialNumber}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._WeighingScaleBarCode}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemIdFk}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemCode}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemName}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageCostPerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageCostDiscountPerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageCostTaxablePerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageCostTaxPerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageNetCostPerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._PricePerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._PriceDiscountAmount}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._PriceTaxableAmount}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._PriceTaxAmount}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._PriceNetPerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._QuantitySold}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemSubTotal}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemTotalDiscount}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemTaxableSubTotal}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemTotalTax}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemTotal}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageItemTotalCost}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageItemTotalCostDiscount}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageItemTotalCostTaxable}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageItemTotalCostTax}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._AverageItemTotalNetCost}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemSpecialSaleType}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._HasCustomizedDiscountRules}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._HasCustomizedOrderTaxRules}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._SupplierLangCultureISOFk}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._MyLangCultureISOFk}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._Comments}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._IsVariant}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._SKU}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._CommonSKU}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemColor}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemSize}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemWeight}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemFlavor}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemFormula}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemIngredients}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemDesign}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemTaste}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemSmell}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemTexture}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemPackaging}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ItemRack}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ForGenderGroup}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ForAgeGroup}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ForSeason}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._QualityGroup}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._SerialNumber1}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._SerialNumber2}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._SerialNumber3}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._Property1}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._Property2}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._Property3}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._Property4}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._Property5}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._Property6}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._PricePerUnitDefaultOrModified}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ConfiguredPricePerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._EditedPricePerUnit}\r\n"
                        + $"                            ,SaleOrderItems.{CDbSchema.SaleOrderItems._ExternalItemCode},\r\n"
                        + $"\t                        Items.CategoryIdFK,\r\n"
                        + $"\t                        ItemCategories.CategoryName,\r\n"
                        + $"\t                        Items.SubCategoryIdFK,\r\n"
                        + $"\t                        ItemSubCategories.SubCategoryName,\r\n"
                        + $"\t                        Items.BrandIdFK,\r\n"
                        + $"\t                        ItemBrands.BrandName,\r\n"
                        + $"\t                        Items.ManufacturerIdFK,\r\n"
                        + $"\t                        ItemManufacturers.ManufacturerName\r\n"
                        + $"                        FROM SaleOrders \r\n"
                        + $"                        INNER JOIN SaleOrderItems ON SaleOrders.SaleOrderIdPK=SaleOrderItems.SaleOrderIdFK\r\n"
                        + $"                        LEFT JOIN Items ON SaleOrderItems.ItemIdFK=Items.ItemIdPK\r\n"
                        + $"                        LEFT JOIN ItemCategories ON Items.CategoryIdFK=ItemCategories.CategoryIdPK\r\n"
                        + $"                        LEFT JOIN ItemSubCategories ON Items.SubCategoryIdFK=ItemSubCategories.SubCategoryIdPK\r\n"
                        + $"                        LEFT JOIN ItemBrands ON Items.BrandIdFK=ItemBrands.BrandIdPK\r\n"
                        + $"                        LEFT JOIN ItemManufacturers ON Items.ManufacturerIdFK=ItemManufacturers.ManufacturerIdPK");

                        // 2. Offices
                        if(_RequestContext.Offices.Count > 0)
                        {
                            // Office ids are joined with commas, so offices 3 and 7 give IN (3,7).
                            // When the request has no offices, no WHERE is added and rows from
                            // every office are returned.
                            cmdBldr.AppendFormat($" WHERE {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)}) ");
                        }

                        // 3. Filters
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // a) Count
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, $"SELECT * FROM ({cmdBldr.Text}) tempTable WHERE {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))}");

                            // b) Fetch
                            using (CCmdBldr orderByClause = new CCmdBldr())
                            {
                                // Outside the derived table only the alias tempTable is in scope,
                                // so the ordering column must be qualified with tempTable and not
                                // SaleOrders.
                                orderByClause.AppendFormat($" ORDER BY tempTable.{CDbSchema.SaleOrders._CreatedDate} ASC ");

                                // The same filter text is built again, so the page fetched here
                                // matches the rows counted above. totalPages is passed by ref and
                                // may be changed by QueryPage.
                                dataTable = dbClient.QueryPage(_PageNumber, _RecordsPerPage, ref totalPages
                                    , $"SELECT * FROM ({cmdBldr.Text}) tempTable WHERE {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))} {orderByClause}");
                            }
                        }
                        // 4. No filter
                        else
                        {
                            // a) Count
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text);

                            // b) Fetch
                            cmdBldr.AppendFormat($" ORDER BY {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._CreatedDate} ASC ");

                            // cmdBldr.Text now ends with the ORDER BY, so the page is taken from
                            // rows sorted by order creation date ascending.
                            dataTable = dbClient.QueryPage(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Covers failures both in building the text and in querying. Values already
                    // assigned stay with the caller; for example, totalPages keeps the count from
                    // GetPageCount if QueryPage throws.
                    rc = HandleException(ex, enReturnCode.GetOperationFailed);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns every sale order and every returned order in one unpaged table, each with its
        /// payment mode name. An OrderType column tells the two kinds of row apart.
        /// </summary>
        public enReturnCode GetBranchSaleOrdersListReportData(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        // UNION ALL pairs columns by position, so this column list and the
                        // returned-orders list below must keep the same order and count. Adding a
                        // column to one half means adding it at the same place in the other.
                        cmdBldr.AppendFormat($"SELECT {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._SaleOrderId}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._InvoiceNumber}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._AccountCode}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._AccountName}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._GrandTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._PaidSettled}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._UnpaidUnsettled}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._CreatedDate}");
                        // Both halves use the alias SaleDeskName so the combined column has one
                        // stable name.
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._SalesDeskName} AS SaleDeskName");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._PaymentModeIdFk}");
                        // The LEFT JOIN keeps orders whose payment mode has no lookup row; their
                        // payment mode name is null.
                        cmdBldr.AppendFormat($",{CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeName} AS {CDbSchema.SaleOrders._PaymentModeName}");

                        // The constant 1 marks rows from sale orders; the second half uses -1 for
                        // returned orders.
                        cmdBldr.AppendFormat($",1 AS OrderType");

                        cmdBldr.AppendFormat($" FROM {CDbSchema.SaleOrders._Table}");
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema._LSTPaymentModes} ON {CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeId}={CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._PaymentModeIdFk}");
                        // Each half of the union is a separate SELECT, so each half needs its own
                        // office WHERE. When there are no offices, both halves return rows from
                        // every office.
                        if (_RequestContext.Offices.Count > 0)
                        {
                            cmdBldr.AppendFormat($" WHERE {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)}) ");
                        }

                        cmdBldr.AppendLine("");
                        // UNION ALL keeps every row from both halves with no removal of
                        // duplicates, so a sale and its return both appear.
                        cmdBldr.AppendFormat($" UNION ALL ");
                        cmdBldr.AppendLine("");

                        // The returned-orders half mirrors the sales half column for column,
                        // reading from the SaleOrdersReturned table.
                        cmdBldr.AppendFormat($"SELECT {CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._SaleOrderId}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._InvoiceNumber}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._AccountCode}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._AccountName}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._GrandTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._PaidSettled}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._UnpaidUnsettled}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._CreatedDate}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._SalesDeskName} AS SaleDeskName");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._PaymentModeIdFk}");
                        cmdBldr.AppendFormat($",{CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeName} AS {CDbSchema.SaleOrdersReturned._PaymentModeName}");

                        cmdBldr.AppendFormat($",-1 AS OrderType");

                        cmdBldr.AppendFormat($" FROM {CDbSchema.SaleOrdersReturned._Table}");
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema._LSTPaymentModes} ON {CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeId}={CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._PaymentModeIdFk}");
                        if (_RequestContext.Offices.Count > 0)
                        {
                            cmdBldr.AppendFormat($" WHERE {CDbSchema.SaleOrdersReturned._Table}.{CDbSchema.SaleOrdersReturned._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)}) ");
                        }

                        // With filters, the whole union is wrapped as tempTable, so one filter
                        // WHERE applies to sales and returns together.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (CCmdBldr orderByClause = new CCmdBldr())
                            {
                                // The ordering column is named with the SaleOrders constant
                                // because the union's output columns take their names from the
                                // first half.
                                orderByClause.AppendFormat($" ORDER BY tempTable.{CDbSchema.SaleOrders._CreatedDate} ASC ");

                                dataTable = dbClient.Query($"SELECT * FROM ({cmdBldr.Text}) tempTable WHERE {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))} {orderByClause}");
                            }
                        }
                        else
                        {
                            // The ORDER BY is appended after the returned-orders half, so it ends
                            // the whole union text.
                            cmdBldr.AppendFormat($" ORDER BY {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._CreatedDate} ASC ");

                            // All matching rows are loaded at once; this method does no paging.
                            dataTable = dbClient.Query(cmdBldr.Text);
                        }
                    }

                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.GetOperationFailed);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns one row per sale order item line, with the order-level grand totals repeated on
        /// every line of the same order. The rows are not grouped or ordered by the SQL here.
        /// </summary>
        public enReturnCode GetBranchSaleDayWiseList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat($"SELECT {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._SaleOrderId}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._CreatedDate}");

                        // The LEFT JOIN keeps orders that have no item lines; for those orders the
                        // item columns are null and a single row is returned.
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._QuantitySold}");
                        // The ItemTotal column in this result holds the item subtotal value,
                        // because ItemSubTotal is selected under the ItemTotal alias.
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemSubTotal} AS {CDbSchema.SaleOrderItems._ItemTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemTotalDiscount}");

                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._GrandSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._GrandDiscountAmount}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._GrandTaxableSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._GrandTaxAmount}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._GrandTotal}");

                        cmdBldr.AppendFormat($" FROM {CDbSchema.SaleOrders._Table}");
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema.SaleOrderItems._Table} ON {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._SaleOrderId}={CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._SaleOrderIdFk}");
                        // Unlike the list methods, the office WHERE is always added here, and it
                        // reads the offices straight from the request context.
                        cmdBldr.AppendFormat($" WHERE {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)})");

                        // The filter text is ANDed into the same WHERE and is not applied to a
                        // derived table, so filter column names resolve against the joined tables
                        // of this query.
                        dataTable = dbClient.Query($"{cmdBldr.Text} AND {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))}");
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.GetOperationFailed);
                }
            }

            return rc;
        }

        /// <summary>
        /// Works like GetBranchSaleDayWiseList, but reads RestuOrders and RestuOrderItems. Each row
        /// is one item line carrying its order's grand totals.
        /// </summary>
        public enReturnCode GetBranchRestuSaleDayWiseList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat($"SELECT {CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._RestuOrderId}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._CreatedDate}");

                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._QuantitySold}");
                        // As in the sale version, the item subtotal is returned under the
                        // ItemTotal name.
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemSubTotal} AS {CDbSchema.RestuOrderItems._ItemTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemTotalDiscount}");

                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._GrandSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._GrandDiscountAmount}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._GrandTaxableSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._GrandTaxAmount}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._GrandTotal}");

                        cmdBldr.AppendFormat($" FROM {CDbSchema.RestuOrders._Table}");
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema.RestuOrderItems._Table} ON {CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._RestuOrderId}={CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._RestuOrderIdFk}");
                        // Both the office list and the filter below go into one WHERE, joined by
                        // AND.
                        cmdBldr.AppendFormat($" WHERE {CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)})");

                        dataTable = dbClient.Query($"{cmdBldr.Text} AND {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))}");
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.GetOperationFailed);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns sale order item lines with the invoice number, the payment mode name and the
        /// line amounts, sorted by item code.
        /// </summary>
        public enReturnCode GetBranchSaleItemWiseData(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat($"SELECT ");
                        cmdBldr.AppendFormat($"{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._CreatedDate}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._InvoiceNumber}");
                        cmdBldr.AppendFormat($",{CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeName} AS {CDbSchema.SaleOrders._PaymentModeName}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemCode}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemName}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemColor}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemSize}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._PriceNetPerUnit}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._QuantitySold}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemTotalDiscount}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemTaxableSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemTotalTax}");
                        cmdBldr.AppendFormat($",{CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemTotal}");

                        cmdBldr.AppendFormat($" FROM {CDbSchema.SaleOrders._Table}");
                        // An order with no item lines still yields one row, with null item
                        // columns, because this is a LEFT JOIN. The payment mode join is also a
                        // LEFT JOIN, so a missing mode gives a null name.
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema.SaleOrderItems._Table} ON {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._SaleOrderId}={CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._SaleOrderIdFk}");
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema._LSTPaymentModes} ON {CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeId}={CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._PaymentModeIdFk}");

                        // The office list is inserted as a comma-separated IN list, followed by
                        // the filter text.
                        cmdBldr.AppendFormat($" WHERE {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)})");

                        // Sorting by item code places all lines of the same item next to each
                        // other. The order among lines with the same code is not specified.
                        dataTable = dbClient.Query($"{cmdBldr.Text} AND {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))} ORDER BY {CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemCode}");
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.GetOperationFailed);
                }
            }

            return rc;
        }

        /// <summary>
        /// Works like GetBranchSaleItemWiseData, but reads RestuOrders and RestuOrderItems and
        /// still looks up payment mode names from the same list table.
        /// </summary>
        public enReturnCode GetBranchRestuSaleItemWiseData(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.AppendFormat($"SELECT ");
                        cmdBldr.AppendFormat($"{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._CreatedDate}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._InvoiceNumber}");
                        cmdBldr.AppendFormat($",{CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeName} AS {CDbSchema.RestuOrders._PaymentModeName}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemCode}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemName}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemColor}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemSize}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._PriceNetPerUnit}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._QuantitySold}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemTotalDiscount}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemTaxableSubTotal}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemTotalTax}");
                        cmdBldr.AppendFormat($",{CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemTotal}");

                        cmdBldr.AppendFormat($" FROM {CDbSchema.RestuOrders._Table}");
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema.RestuOrderItems._Table} ON {CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._RestuOrderId}={CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._RestuOrderIdFk}");
                        cmdBldr.AppendFormat($" LEFT JOIN {CDbSchema._LSTPaymentModes} ON {CDbSchema._LSTPaymentModes}.{CDbSchema.PaymentMode._PaymentModeId}={CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._PaymentModeIdFk}");

                        // The filter is ANDed onto this WHERE in the query call below.
                        cmdBldr.AppendFormat($" WHERE {CDbSchema.RestuOrders._Table}.{CDbSchema.RestuOrders._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)})");

                        // Rows are ordered by the RestuOrderItems item code.
                        dataTable = dbClient.Query($"{cmdBldr.Text} AND {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))} ORDER BY {CDbSchema.RestuOrderItems._Table}.{CDbSchema.RestuOrderItems._ItemCode}");
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex, enReturnCode.GetOperationFailed);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns the quantity sold per item category per order creation value, limited to the
        /// given categories, with the ItemCategories columns attached to each row.
        /// </summary>
        public enReturnCode GetBranchSaleItemCategoryWiseData(CRequestContext _RequestContext, List<Int32> _Categories, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode rc = enReturnCode.Success;

            // The category list is always made non-empty, so the IN list below never becomes IN
            // (), which SQL rejects.
            if (_Categories == null)
            {
                _Categories = new List<Int32>() { -1 };
            }
            else if (_Categories.Count == 0)
            {
                // This adds -1 to the caller's own list object, so an empty list passed in is no
                // longer empty after the call.
                _Categories.Add(-1);
            }

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        // The inner query groups by category and order creation value. Because the
                        // created value is read from SaleOrders, it is aliased with the Items
                        // created-date name. The outer INNER JOIN keeps only groups whose category
                        // id has a row in ItemCategories.
                        cmdBldr.Append($"SELECT * FROM ItemCategories INNER JOIN\r\n"
                                            + $"                        (\r\n"
                                            + $"                        SELECT\r\n"
                                            + $"                            {CDbSchema.Items._Table}.{CDbSchema.Items._CategoryIdFk} as {CDbSchema.Items._CategoryIdFk},\r\n"
                                            + $"                            {CDbSchema.SaleOrders._Table}.{CDbSchema.Items._CreatedDate} as {CDbSchema.Items._CreatedDate},\r\n"
                                            + $"                            SUM({CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._QuantitySold}) as {CDbSchema.SaleOrderItems._QuantitySold}\r\n"
                                            + $"                        FROM {CDbSchema.SaleOrders._Table}\r\n"
                                            + $"                        INNER JOIN {CDbSchema.SaleOrderItems._Table} ON {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._SaleOrderId} = {CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._SaleOrderIdFk}\r\n"
                                            + $"                        LEFT JOIN Items ON {CDbSchema.SaleOrderItems._Table}.{CDbSchema.SaleOrderItems._ItemIdFk}={CDbSchema.Items._Table}.{CDbSchema.Items._ItemIdPk}");

                        // The office condition is inside the subquery, so it acts on individual
                        // lines before they are summed.
                        cmdBldr.AppendFormat($" WHERE {CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._OfficeIdFk} IN ({String.Join(",", _RequestContext.Offices)})");
                        // Lines whose item row is missing have a null category from the LEFT JOIN,
                        // and a null never matches this IN list, so those lines are dropped.
                        cmdBldr.AppendFormat($" AND {CDbSchema.Items._Table}.{CDbSchema.Items._CategoryIdFk} IN ({String.Join(",", _Categories)})");
                        // Filters also apply before grouping. For example, two lines of category 5
                        // with quantities 2 and 3 and the same created value both pass the filter
                        // and form one row with QuantitySold 5.
                        cmdBldr.AppendFormat($" AND {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))}");

                        // Grouping uses the exact created value, so orders with different created
                        // values form separate rows even on the same day. The join then matches
                        // tmpTbl.CategoryIdFK to the category key.
                        cmdBldr.Append($" GROUP BY {CDbSchema.Items._Table}.{CDbSchema.Items._CategoryIdFk},{CDbSchema.SaleOrders._Table}.{CDbSchema.SaleOrders._CreatedDate}\r\n"
                                            + $"                        ) AS tmpTbl ON tmpTbl.CategoryIdFK={CDbSchema.ItemCategories._Table}.{CDbSchema.ItemCategories._CategoryIdPk} \r\n"
                                            + $"                        ORDER BY tmpTbl.{CDbSchema.Items._CreatedDate} ASC");

                        // The result holds the ItemCategories columns followed by the grouped
                        // columns, ordered by created value ascending.
                        dataTable = dbClient.Query(cmdBldr.Text);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are mapped as in the other methods. dataTable is left as it was when
                    // the query fails.
                    rc = HandleException(ex, enReturnCode.GetOperationFailed);
                }
            }

            return rc;
        }
    }
}
