/*
 * Builds SQL text for four purchase and order reports, runs it on the primary database and hands
 * the result back through a ref DataTable. Each method creates clients from PrimaryDbSettings and
 * a CCmdBldr, appends the SELECT, FROM, JOIN and WHERE pieces in order, then passes the finished
 * text to Query. Two item reports read different sources: the summary aggregates debit rows of the
 * stock ledger per item, while the detail report lists purchase order lines. Any exception is
 * turned into a return code by HandleException, so callers must check the returned enReturnCode
 * before using the table.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region ItemsPurchasesReport
        //Items Purchases Summary
        public enReturnCode ItemsPurchasesSummaryReportData(CRequestContext _RequestContext, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            // Starts as Success and changes only in the catch block, so a Success result means
            // Query returned and its table was assigned to _DataTable.
            enReturnCode rReturnCode = enReturnCode.Success;
            // Both this client and the inner dbClient are opened from the same settings and
            // disposed by their using blocks; only the inner one builds clauses and runs the
            // query.
            using (var baseConnection = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var dbCmdBld = new CCmdBldr())
                        {
                            // The outer SELECT reads item master columns plus the aggregated
                            // totals of the SOI subquery, so every row is one item rather than one
                            // purchase line.
                            dbCmdBld.Append("SELECT ");
                            dbCmdBld.AppendFormat("{0}.{1}", ITblItems.TableName, ITblPurchaseOrderItems.SequenceNumber);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.InternalItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.InternationalItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ExternalItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemName);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemColor);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemSize);
                            // Lookup names come from the joined lookup tables; when an item has no
                            // matching department, section, brand or similar row, the LEFT JOINs
                            // below leave these columns null.
                            dbCmdBld.AppendFormat(",{0}.{1}", ILSTUnitOfMeasure.TableName, ILSTUnitOfMeasure.UnitOfMeasureName, nameof(ILSTUnitOfMeasure.UnitOfMeasureName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemDepartments.TableName, ITblItemDepartments.DepartmentCode, nameof(ITblItemDepartments.DepartmentCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemDepartments.TableName, ITblItemDepartments.DepartmentName, nameof(ITblItemDepartments.DepartmentName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSections.TableName, ITblItemSections.SectionCode, nameof(ITblItemSections.SectionCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSections.TableName, ITblItemSections.SectionName, nameof(ITblItemSections.SectionName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemCategories.TableName, ITblItemCategories.CategoryCode, nameof(ITblItemCategories.CategoryCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemCategories.TableName, ITblItemCategories.CategoryName, nameof(ITblItemCategories.CategoryName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSubCategories.TableName, ITblItemSubCategories.SubCategoryCode, nameof(ITblItemSubCategories.SubCategoryCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSubCategories.TableName, ITblItemSubCategories.SubCategoryName, nameof(ITblItemSubCategories.SubCategoryName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemBrands.TableName, ITblItemBrands.BrandName, nameof(ITblItemBrands.BrandName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemManufacturers.TableName, ITblItemManufacturers.ManufacturerName, nameof(ITblItemManufacturers.ManufacturerName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SellingPricePerUnit);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ReOrderLevel);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ExpiryCheckDays);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemWeight);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemFlavor);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemFormula);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemIngredients);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemDesign);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemTaste);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemSmell);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemTexture);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemPackaging);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemRack);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ForGenderGroup);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ForAgeGroup);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ForSeason);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.QualityGroup);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemTags);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SerialNumber1);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SerialNumber2);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SerialNumber3);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property1);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property2);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property3);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property4);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property5);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property6);
                            // These six totals are the aliases produced inside the SOI subquery,
                            // so their names must stay in step with the AS names given there.
                            dbCmdBld.AppendFormat(",SOI.{0}", ITblPurchaseOrderItems.PurchasedQuantity);
                            dbCmdBld.AppendFormat(",SOI.{0}", ITblPurchaseOrderItems.ItemSubTotal);
                            dbCmdBld.AppendFormat(",SOI.{0}", ITblPurchaseOrderItems.ItemTotalDiscount);
                            dbCmdBld.AppendFormat(",SOI.{0}", ITblPurchaseOrderItems.ItemTaxableSubTotal);
                            dbCmdBld.AppendFormat(",SOI.{0}", ITblPurchaseOrderItems.ItemTotalTax);
                            dbCmdBld.AppendFormat(",SOI.{0}", ITblPurchaseOrderItems.ItemTotal);
                            // The FROM source is a derived table named SOI, which groups stock
                            // ledger rows before any item details are joined.
                            dbCmdBld.AppendFormat(" FROM ");
                            dbCmdBld.AppendFormat("(");
                            dbCmdBld.AppendFormat("SELECT ");
                            // The item key is re-aliased to its own column name so the outer join
                            // can refer to it as SOI plus ItemIdFK.
                            dbCmdBld.AppendFormat("{0}.{1} AS {1}", ITblLedgerStock.TableName, ITblLedgerStock.ItemIdFK);
                            // Multiplying by 1.000000 makes the engine return a decimal-typed
                            // value rather than an integer sum, so quantities and totals keep
                            // fractional digits.
                            dbCmdBld.AppendFormat(",(SUM({0}.{1}) * 1.000000) AS {2}", ITblLedgerStock.TableName, ITblLedgerStock.Debit, ITblPurchaseOrderItems.PurchasedQuantity);
                            // Each total is the sum of quantity times a per-unit amount, e.g.
                            // debits of 3 at CostPerUnit 10 and 2 at 12 give PurchasedQuantity 5
                            // and ItemSubTotal 3*10+2*12 = 54.
                            dbCmdBld.AppendFormat(",(SUM({0}.{1} * {0}.{2}) * 1.000000) AS {3}", ITblLedgerStock.TableName, ITblLedgerStock.Debit, ITblLedgerStock.CostPerUnit, ITblPurchaseOrderItems.ItemSubTotal);
                            dbCmdBld.AppendFormat(",(SUM({0}.{1} * {0}.{2}) * 1.000000) AS {3}", ITblLedgerStock.TableName, ITblLedgerStock.Debit, ITblLedgerStock.CostDiscountPerUnit, ITblPurchaseOrderItems.ItemTotalDiscount);
                            dbCmdBld.AppendFormat(",(SUM({0}.{1} * {0}.{2}) * 1.000000) AS {3}", ITblLedgerStock.TableName, ITblLedgerStock.Debit, ITblLedgerStock.CostTaxablePerUnit, ITblPurchaseOrderItems.ItemTaxableSubTotal);
                            dbCmdBld.AppendFormat(",(SUM({0}.{1} * {0}.{2}) * 1.000000) AS {3}", ITblLedgerStock.TableName, ITblLedgerStock.Debit, ITblLedgerStock.CostTaxPerUnit, ITblPurchaseOrderItems.ItemTotalTax);
                            dbCmdBld.AppendFormat(",(SUM({0}.{1} * {0}.{2}) * 1.000000) AS {3}", ITblLedgerStock.TableName, ITblLedgerStock.Debit, ITblLedgerStock.NetCostPerUnit, ITblPurchaseOrderItems.ItemTotal);
                            dbCmdBld.AppendFormat(" FROM {0} ", ITblLedgerStock.TableName);
                            // Only ledger rows with a positive Debit and a CreatedDate inside the
                            // requested range enter the aggregation; the range clause text comes
                            // from the client's BuildWhereClause.
                            dbCmdBld.AppendFormat("WHERE {0}>0 AND {1} ", ITblLedgerStock.Debit, dbClient.BuildWhereClause(ITblLedgerStock.TableName, ITblLedgerStock.CreatedDate, _FromDate, _ToDate));
                            // The tax filter runs before GROUP BY, so an item bought both with and
                            // without tax contributes only its matching rows, e.g. TaxSales keeps
                            // rows with CostTaxPerUnit above zero; any other report type adds no
                            // tax condition.
                            if (_ItemSalesReportType == enItemSalesReportType.TaxSales)
                            {
                                dbCmdBld.AppendFormat(" AND {0} > 0 ", ITblLedgerStock.CostTaxPerUnit);
                            }
                            else if (_ItemSalesReportType == enItemSalesReportType.TaxFreeSales)
                            {
                                dbCmdBld.AppendFormat(" AND {0} = 0 ", ITblLedgerStock.CostTaxPerUnit);
                            }
                            // Grouping by item key yields one aggregated row per item that had at
                            // least one qualifying debit in the range.
                            dbCmdBld.AppendFormat("GROUP BY {0}.{1}", ITblLedgerStock.TableName, ITblLedgerStock.ItemIdFK);
                            // The derived table must be aliased SOI because the outer select list
                            // and the item join both refer to that alias.
                            dbCmdBld.AppendFormat(") AS SOI ");
                            // Joining from SOI keeps every aggregated item even if its item row is
                            // not found, in which case the item columns come back null.
                            dbCmdBld.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItems.TableName, ITblItems.ItemIdPK, "SOI", ITblLedgerStock.ItemIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ILSTUnitOfMeasure.TableName, ILSTUnitOfMeasure.UnitOfMeasureIdPK, ITblItems.TableName, ITblItems.UnitOfMeasureIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemDepartments.TableName, ITblItemDepartments.DepartmentIdPK, ITblItems.TableName, ITblItems.DepartmentIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemSections.TableName, ITblItemSections.SectionIdPK, ITblItems.TableName, ITblItems.SectionIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemCategories.TableName, ITblItemCategories.CategoryIdPK, ITblItems.TableName, ITblItems.CategoryIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemSubCategories.TableName, ITblItemSubCategories.SubCategoryIdPK, ITblItems.TableName, ITblItems.SubCategoryIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemBrands.TableName, ITblItemBrands.BrandIdPK, ITblItems.TableName, ITblItems.BrandIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemManufacturers.TableName, ITblItemManufacturers.ManufacturerIdPK, ITblItems.TableName, ITblItems.ManufacturerIdFK);
                            // The status table is joined so filters may reference status columns
                            // even though no status column is selected.
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ILSTStatus.TableName, ILSTStatus.StatusIdPK, ITblItems.TableName, ITblItems.StatusIdFK);
                            // With a null or empty filter list no outer WHERE is added and every
                            // aggregated item is returned.
                            if (_FiltersList?.Count > 0)
                            {
                                int filtersCount = _FiltersList.Count;
                                for (int i = 0; i < filtersCount; i++)
                                {
                                    // Field names equal to StatusIdFK, ignoring case, are
                                    // rewritten as items-table.StatusIdFK so the filter names that
                                    // table's column explicitly.
                                    if (string.Compare(_FiltersList[i].FieldName, nameof(ITblItems.StatusIdFK), true) == 0)
                                    {
                                        // This assignment changes the caller's filter objects in
                                        // place, so the qualified name is still there after the
                                        // method returns.
                                        _FiltersList[i].FieldName = string.Format("{0}.{1}", ITblItems.TableName, ITblItems.StatusIdFK);
                                    }
                                }
                                // The filter list is converted with ToDbFilter and turned into one
                                // clause; it applies to the joined result, after the ledger
                                // aggregation.
                                dbCmdBld.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(_FiltersList.ToDbFilter()));
                            }
                            // Query runs the finished text and its table replaces whatever
                            // _DataTable held on entry.
                            _DataTable = dbClient.Query(dbCmdBld.Text);
                        }
                    }
                }
                catch (Exception e)
                {
                    // On any failure _DataTable keeps the value it had on entry and the caller
                    // receives the code chosen by HandleException.
                    rReturnCode = HandleException(e);
                }
            }
            return rReturnCode;
        }

        //Items Purchases Detailed
        public enReturnCode ItemsPurchasesDetailReportData(CRequestContext _RequestContext, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            // Same result handling as the summary report: Success unless the catch block records
            // the code from HandleException.
            enReturnCode rReturnCode = enReturnCode.Success;
            using (var baseConnection = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var dbCmdBld = new CCmdBldr())
                        {
                            // One row per purchase order line, carrying the order header, the
                            // creating user, item details and the line's own totals.
                            dbCmdBld.Append("SELECT ");
                            dbCmdBld.AppendFormat("{0}.{1}", ITblPurchaseOrders.TableName, ITblPurchaseOrders.PurchaseOrderNumber);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrders.TableName, ITblPurchaseOrders.ReferenceNumber);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedOnDateTime);
                            // The creator's full name is exposed under the fixed alias
                            // CreatedByUserName, which a consumer of the table must read by that
                            // name.
                            dbCmdBld.AppendFormat(",{0}.{1} AS {2}", ITblUserProfile.TableName, ITblUserProfile.FullName, "CreatedByUserName");
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.InternalItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.InternationalItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ExternalItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemName);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemColor);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemSize);
                            dbCmdBld.AppendFormat(",{0}.{1}", ILSTUnitOfMeasure.TableName, ILSTUnitOfMeasure.UnitOfMeasureName, nameof(ILSTUnitOfMeasure.UnitOfMeasureName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemDepartments.TableName, ITblItemDepartments.DepartmentCode, nameof(ITblItemDepartments.DepartmentCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemDepartments.TableName, ITblItemDepartments.DepartmentName, nameof(ITblItemDepartments.DepartmentName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSections.TableName, ITblItemSections.SectionCode, nameof(ITblItemSections.SectionCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSections.TableName, ITblItemSections.SectionName, nameof(ITblItemSections.SectionName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemCategories.TableName, ITblItemCategories.CategoryCode, nameof(ITblItemCategories.CategoryCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemCategories.TableName, ITblItemCategories.CategoryName, nameof(ITblItemCategories.CategoryName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSubCategories.TableName, ITblItemSubCategories.SubCategoryCode, nameof(ITblItemSubCategories.SubCategoryCode));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemSubCategories.TableName, ITblItemSubCategories.SubCategoryName, nameof(ITblItemSubCategories.SubCategoryName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemBrands.TableName, ITblItemBrands.BrandName, nameof(ITblItemBrands.BrandName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItemManufacturers.TableName, ITblItemManufacturers.ManufacturerName, nameof(ITblItemManufacturers.ManufacturerName));
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SellingPricePerUnit);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ReOrderLevel);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ExpiryCheckDays);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemWeight);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemFlavor);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemFormula);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemIngredients);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemDesign);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemTaste);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemSmell);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemTexture);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemPackaging);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemRack);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ForGenderGroup);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ForAgeGroup);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ForSeason);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.QualityGroup);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemTags);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SerialNumber1);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SerialNumber2);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.SerialNumber3);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property1);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property2);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property3);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property4);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property5);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.Property6);
                            // These totals are read straight from the stored order line, unlike
                            // the summary, which recomputes them from ledger debits.
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.PurchasedQuantity);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemSubTotal);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTotalDiscount);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTaxableSubTotal);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTotalTax);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTotal);
                            // Lines are the driving table; the LEFT JOINs keep a line even when
                            // its order, item or lookup rows are absent.
                            dbCmdBld.AppendFormat(" FROM {0}", ITblPurchaseOrderItems.TableName);
                            // The order header join must come before the item and user joins,
                            // since the date range, the ORDER BY and the user join all use order
                            // columns.
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblPurchaseOrders.TableName, ITblPurchaseOrders.PurchaseOrderIdPK, ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.PurchaseOrderIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItems.TableName, ITblItems.ItemIdPK, ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ILSTUnitOfMeasure.TableName, ILSTUnitOfMeasure.UnitOfMeasureIdPK, ITblItems.TableName, ITblItems.UnitOfMeasureIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemDepartments.TableName, ITblItemDepartments.DepartmentIdPK, ITblItems.TableName, ITblItems.DepartmentIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemSections.TableName, ITblItemSections.SectionIdPK, ITblItems.TableName, ITblItems.SectionIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemCategories.TableName, ITblItemCategories.CategoryIdPK, ITblItems.TableName, ITblItems.CategoryIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemSubCategories.TableName, ITblItemSubCategories.SubCategoryIdPK, ITblItems.TableName, ITblItems.SubCategoryIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemBrands.TableName, ITblItemBrands.BrandIdPK, ITblItems.TableName, ITblItems.BrandIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblItemManufacturers.TableName, ITblItemManufacturers.ManufacturerIdPK, ITblItems.TableName, ITblItems.ManufacturerIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ILSTStatus.TableName, ILSTStatus.StatusIdPK, ITblItems.TableName, ITblItems.StatusIdFK);
                            // Users are matched on ProfileGuid against the order's
                            // CreatedByUserId; an order with no matching profile gets a null
                            // CreatedByUserName.
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", ITblUserProfile.TableName, ITblUserProfile.ProfileGuid, ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedByUserId);
                            // The WHERE is built in two shapes because the first condition must
                            // open with WHERE and the later ones with AND; every branch ends up
                            // applying the date range on CreatedOnDateTime.
                            if (_FiltersList?.Count > 0)
                            {

                                // Here the filter list opens the WHERE clause, and unlike the
                                // summary report the StatusIdFK field name is passed through
                                // unqualified.
                                dbCmdBld.AppendFormat(" WHERE {0} ", dbClient.BuildWhereClause(_FiltersList.ToDbFilter()));
                                // The tax choice tests the line's ItemTotalTax: TaxSales keeps
                                // lines with tax above zero, TaxFreeSales lines with exactly zero,
                                // any other type adds nothing.
                                if (_ItemSalesReportType == enItemSalesReportType.TaxSales)
                                {
                                    dbCmdBld.AppendFormat(" AND {0}.{1} > 0 ", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTotalTax);
                                }
                                else if (_ItemSalesReportType == enItemSalesReportType.TaxFreeSales)
                                {
                                    dbCmdBld.AppendFormat(" AND {0}.{1} = 0 ", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTotalTax);
                                }
                                // The date range is appended last in this branch, joined with AND
                                // to the filters and any tax condition.
                                dbCmdBld.AppendFormat(" AND {0} ", dbClient.BuildWhereClause(ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedOnDateTime, _FromDate, _ToDate));
                            }
                            else
                            {
                                // Without filters the first condition written must carry the WHERE
                                // keyword, so each tax case writes its own WHERE followed by the
                                // date range.
                                if (_ItemSalesReportType == enItemSalesReportType.TaxSales)
                                {
                                    dbCmdBld.AppendFormat(" WHERE {0}.{1} > 0 ", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTotalTax);
                                    dbCmdBld.AppendFormat(" AND {0} ", dbClient.BuildWhereClause(ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedOnDateTime, _FromDate, _ToDate));
                                }
                                else if (_ItemSalesReportType == enItemSalesReportType.TaxFreeSales)
                                {
                                    dbCmdBld.AppendFormat(" WHERE {0}.{1} = 0 ", ITblPurchaseOrderItems.TableName, ITblPurchaseOrderItems.ItemTotalTax);
                                    dbCmdBld.AppendFormat(" AND {0} ", dbClient.BuildWhereClause(ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedOnDateTime, _FromDate, _ToDate));
                                }
                                else
                                {
                                    // For report types other than the two tax types only the date
                                    // range limits the rows.
                                    dbCmdBld.AppendFormat(" WHERE {0} ", dbClient.BuildWhereClause(ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedOnDateTime, _FromDate, _ToDate));
                                }
                            }
                            // Rows come back oldest order first; lines of the same order share a
                            // creation time, so their relative order is left to the engine.
                            dbCmdBld.AppendFormat(" ORDER BY {0}.{1} ASC ", ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedOnDateTime);
                            // The result replaces the caller's table only when the whole command
                            // ran without an exception.
                            _DataTable = dbClient.Query(dbCmdBld.Text);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception during building or querying is mapped here and the method
                    // still returns normally.
                    rReturnCode = HandleException(e);
                }
            }
            return rReturnCode;
        }
        #endregion

        #region Supplier Purchase Report
        //All
        public enReturnCode SupplierPurchaseOrderReport(CRequestContext _RequestContext, string _SupplierId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            // Success is returned unless the catch block records a code from HandleException.
            enReturnCode rReturnCode = enReturnCode.Success;

            // The date range is expressed as a CDFilter with a Between operator so it can go
            // through the same ToDbFilter and BuildWhereClause path as user filters.
            var webFilter = new CDFilter
            {
                FieldName = ITblPurchaseOrders.CreatedOnDateTime,
                ContentType = enContentType.Date,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between",
            };
            // From and to are added in that order, as the two values the Between operator takes.
            webFilter.Values.Add(_FromDate);
            webFilter.Values.Add(_ToDate);

            using (var baseConnection = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var dbCmdBld = new CCmdBldr())
                        {
                            // One row per purchase order of the supplier, with totals, balance,
                            // supplier account name and office name.
                            dbCmdBld.Append("SELECT ");
                            dbCmdBld.AppendFormat("{0}.{1} AS OrderNumber", ITblPurchaseOrders.TableName, ITblPurchaseOrders.PurchaseOrderNumber);
                            // The column labelled OrderCreatedOnDateTime carries
                            // CompletedOnDateTime, while the date filter and ORDER BY use
                            // CreatedOnDateTime.
                            dbCmdBld.AppendFormat(",{0}.{1} AS OrderCreatedOnDateTime", ITblPurchaseOrders.TableName, ITblPurchaseOrders.CompletedOnDateTime);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrders.TableName, ITblPurchaseOrders.GrandTaxAmount);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrders.TableName, ITblPurchaseOrders.GrandTotal);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblPurchaseOrders.TableName, ITblPurchaseOrders.PaidAmount);
                            // Balance is the unpaid part, e.g. GrandTotal 500 and PaidAmount 320
                            // give 180.
                            dbCmdBld.AppendFormat(",({0}.{1} - {0}.{2}) AS Balance", ITblPurchaseOrders.TableName, ITblPurchaseOrders.GrandTotal, ITblPurchaseOrders.PaidAmount);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblAccounts.TableName, ITblAccounts.AccountName);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblOrgOffices.TableName, ITblOrgOffices.OfficeName);
                            dbCmdBld.AppendFormat(" FROM {0} ", ITblPurchaseOrders.TableName);
                            // Office and account are LEFT JOINed, so an order whose office or
                            // account row is missing still appears with null names.
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ITblOrgOffices.TableName, ITblOrgOffices.OfficeIdPK, ITblPurchaseOrders.TableName, ITblPurchaseOrders.OfficeIdFK);
                            dbCmdBld.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", ITblAccounts.TableName, ITblAccounts.AccountIdPK, ITblPurchaseOrders.TableName, ITblPurchaseOrders.PurchasedFromAccountIdFK);
                            // The supplier id is placed inside single quotes, with each embedded
                            // quote doubled so it stays one string literal.
                            dbCmdBld.AppendFormat(" WHERE {0}.{1}='{2}'", ITblPurchaseOrders.TableName, ITblPurchaseOrders.PurchasedFromAccountIdFK, _SupplierId?.Replace("'", "''"));
                            // The Between filter is added with AND, so orders must match both the
                            // supplier and the creation date range.
                            dbCmdBld.AppendFormat(" AND {0}", dbClient.BuildWhereClause(webFilter.ToDbFilter()));
                            // When the request context lists no offices the format string is empty
                            // and all offices are included; otherwise ids are joined with commas,
                            // e.g. offices 3 and 7 give IN (3,7).
                            dbCmdBld.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", ITblPurchaseOrders.TableName, ITblPurchaseOrders.OfficeIdFK, string.Join(",", _RequestContext.Offices));
                            // Sorting by creation time puts the supplier's oldest orders first.
                            dbCmdBld.AppendFormat(" ORDER BY {0}.{1} ASC ", ITblPurchaseOrders.TableName, ITblPurchaseOrders.CreatedOnDateTime);
                            // The table is assigned only after the query succeeds.
                            _DataTable = dbClient.Query(dbCmdBld.Text);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure leaves _DataTable as it was and returns the mapped code.
                    rReturnCode = HandleException(e);
                }
            }
            return rReturnCode;
        }
        #endregion

        #region Single Purchase Order Report
        /// <summary>
        /// Reads the order and line rows for one order number from the orders tables, one result
        /// row per order line with header and account values repeated.
        /// </summary>
        public enReturnCode SinglePurchaseOrderReport(CRequestContext _RequestContext, string _OrderId, ref DataTable _DataTable)
        {
            // Success unless the catch block records a code from HandleException.
            enReturnCode rReturnCode = enReturnCode.Success;
           
            using (var baseConnection = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var dbCmdBld = new CCmdBldr())
                        {
                            // The select list below contains the #$@ISNULL@$# token instead of a
                            // literal function name; this is the only method here that switches
                            // HasFunctions on before Query runs.
                            dbClient.HasFunctions = true;
                            dbCmdBld.Append("SELECT ");
                            dbCmdBld.AppendFormat(" {0}.{1}", ITblOrders.TableName, ITblOrders.OrderGlobalUniqueId);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblOrders.TableName, ITblOrders.OrderNumber);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblOrders.TableName, ITblOrders.ReferenceNumber);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblOrders.TableName, ITblOrders.OrderCreatedOnDateTime);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblOrders.TableName, ITblOrders.OrderTotal);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblOrders.TableName, ITblOrders.PaidAmount);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblOrders.TableName, ITblOrders.PaymentType);
                            // Missing totals count as zero, e.g. OrderTotal 250 with PaidAmount
                            // null gives a Balance of 250, cast to REAL.
                            dbCmdBld.AppendFormat(" ,CAST((#$@ISNULL@$#({0}.{1},0) - #$@ISNULL@$#({0}.{2},0)) AS REAL) AS Balance"
                                                        , ITblOrders.TableName, ITblOrders.OrderTotal, ITblOrders.PaidAmount);
                            // Account id, name, phone and city describe the account the order was
                            // made for, joined through OrderForAccountId.
                            dbCmdBld.AppendFormat(",{0}.{1},{0}.{2}", ITblAccounts.TableName, ITblAccounts.AccountIdPK, ITblAccounts.AccountName);
                            dbCmdBld.AppendFormat(",{0}.{1},{0}.{2}", ITblAccounts.TableName, ITblAccounts.Phone, ITblAccounts.City);
                            // Line values use AcceptedQuantity and PriceNetPerUnit together with
                            // the per-line subtotal, discount, tax and total.
                            dbCmdBld.AppendFormat(",{0}.{1},{0}.{2},{0}.{3},{0}.{4},{0}.{5},{0}.{6}", ITblOrderItems.TableName
                                   , ITblOrderItems.AcceptedQuantity, ITblOrderItems.ItemSubTotal
                                   , ITblOrderItems.ItemTotalDiscount, ITblOrderItems.ItemTotalTax
                                   , ITblOrderItems.ItemTotal, ITblOrderItems.PriceNetPerUnit);
                            dbCmdBld.AppendFormat(",{0}.{1} ", ITblItems.TableName, ITblItems.ItemCode);
                            dbCmdBld.AppendFormat(",{0}.{1}", ITblItems.TableName, ITblItems.ItemName);
                            // All joins below are INNER, so a line appears only when its office,
                            // item and account rows all exist.
                            dbCmdBld.AppendFormat(" FROM {0}", ITblOrders.TableName);
                            // The office join adds no selected columns but drops orders whose
                            // office row does not exist.
                            dbCmdBld.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3}", ITblOrgOffices.TableName, ITblOrgOffices.OfficeIdPK, ITblOrders.TableName, ITblOrders.OfficeIdFK);
                            dbCmdBld.AppendFormat(" INNER JOIN {0} ON {0}.{1} = {2}.{3}", ITblOrderItems.TableName, ITblOrderItems.OrderGlobalUniqueId, ITblOrders.TableName, ITblOrders.OrderGlobalUniqueId);
                            dbCmdBld.AppendFormat(" INNER JOIN {0} ON {0}.{1} = {2}.{3}", ITblItems.TableName, ITblItems.ItemIdPK, ITblOrderItems.TableName, ITblOrderItems.ItemId);
                            dbCmdBld.AppendFormat(" INNER JOIN {0} ON {0}.{1} = {2}.{3}", ITblAccounts.TableName, ITblAccounts.AccountIdPK, ITblOrders.TableName, ITblOrders.OrderForAccountId);
                            // The order is matched on OrderNumber, not its global id, with
                            // embedded single quotes doubled inside the literal.
                            dbCmdBld.AppendFormat(" WHERE {0}.{1}='{2}'", ITblOrders.TableName, ITblOrders.OrderNumber, _OrderId?.Replace("'", "''"));
                            // If no order number matches, Query runs normally and the returned
                            // table has no rows.
                            _DataTable = dbClient.Query(dbCmdBld.Text);
                        }
                    }
                }
                catch (Exception e)
                {
                    // On any exception the caller gets the code from HandleException and its table
                    // is left unchanged.
                    rReturnCode = HandleException(e);
                }
            }
            // Callers must check this code before reading _DataTable, since a failed call does not
            // clear it.
            return rReturnCode;
        }
        #endregion
    }
}
