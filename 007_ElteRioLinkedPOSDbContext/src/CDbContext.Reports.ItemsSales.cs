/*
 * Builds and runs two item-level sales reports as hand-assembled SQL text and hands the result
 * back through a ref DataTable. ItemsSalesAndReturnsReportData returns one row per sold or
 * returned line. Sale rows are positive, return rows have their amounts negated, and both halves
 * use the same date and office condition. RestuItemsSalesReportData sums RestuOrderItems per item
 * and attaches item attributes through lookup joins. In both methods the caller's own filters go
 * into an outer WHERE that wraps the inner query, and any exception is turned into a return code
 * by HandleException.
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
    public partial class CDbContext
    {
        /// <summary>
        /// Returns sale lines and return lines in one table. The first SELECT reads SaleOrderItems
        /// and the second reads SaleOrdersReturnedItems, and UNION ALL stacks them inside the outer
        /// alias ItemSaleAndReturns. Rows are never aggregated, so each invoice line appears once,
        /// and returns appear as extra rows with negative amounts.
        /// </summary>
        public enReturnCode ItemsSalesAndReturnsReportData(CRequestContext _RequestContext, List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate
            , List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            // This stays Undefined unless an exception is caught, in which case HandleException
            // supplies the code.
            enReturnCode retVal = enReturnCode.Undefined;
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // This date condition is built once but used in both halves of the union,
                    // through the two {0} placeholders in the command text. The return half checks
                    // it against the original sale order's CreatedDate, not against the return's
                    // own date.
                    CDFilter _DateFilters = new CDFilter
                    {
                        FieldName = $"{enTable.SaleOrders}.{enFld.CreatedDate}",
                        ContentType = enContentType.DateTime,
                        CLRDataType = typeof(DateTime).ToString(),
                        Operator = CDbFilter.OPERATOR_BETWEEN
                    };
                    // BETWEEN takes the first value as the lower bound and the second as the
                    // upper, so _FromDate must be added before _ToDate.
                    _DateFilters.Values.Add(_FromDate);
                    _DateFilters.Values.Add(_ToDate);

                    // An empty string leaves the sale condition with the date range only, so every
                    // office is included.
                    string _AdditionalSaleFilters = "";
                    // A null list makes ?.Count null, and null > 0 is false, so a null list and an
                    // empty list both skip the office restriction.
                    if (_OfficesList?.Count > 0)
                    {
                        string _OfficesString = "";
                        // Joins the ids with commas and no spaces. For example, [3, 7, 12] becomes
                        // "3,7,12", which gives "IN (3,7,12)".
                        foreach (int _Val in _OfficesList)
                        {
                            if (_OfficesString.Length > 0)
                                _OfficesString += ",";

                            _OfficesString += _Val.ToString();
                        }

                        // This starts with AND because it is concatenated directly after the date
                        // clause and shares its WHERE. It therefore also limits which sale orders
                        // the return half selects through its sub-select.
                        _AdditionalSaleFilters = $" AND {enTable.SaleOrders}.{enFld.OfficeIdFK} IN ({_OfficesString}) ";
                    }

                    using (CDbClient db1 = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // Both SELECTs must list the same columns in the same order, because
                            // UNION ALL matches columns by position. A column added to one side
                            // must be added to the other. Return rows get OrderType -1 and item
                            // text prefixed with three spaces, while sale rows get OrderType 1.
                            // Multiplying by -1.000000 flips the sign, so summing a column nets
                            // returns against sales: selling 5 and returning 2 gives 5 + (-2) = 3.
                            // The LEFT JOINs keep a line even when its item or lookup row is
                            // missing, with those columns left null.
                            _CmdBldr.AppendFormat("SELECT * FROM \r\n(\r\nSELECT\r\n    SOI.SaleOrderIdPK\r\n    ,SOI.InvoiceNumber\r\n    ,SOI.CreatedDate\r\n    ,SOI.CreatedByName\r\n\t,Items.ItemCode\r\n    ,Items.InternalItemCode\r\n    ,Items.InternationalItemCode\r\n    ,ExternalItemCode\r\n    ,Items.ItemName\r\n    ,ItemDescription\r\n    ,1 AS OrderType\r\n    ,ItemDepartments.DepartmentCode\r\n    ,ItemDepartments.DepartmentName\r\n    ,ItemSections.SectionCode\r\n    ,ItemSections.SectionName\r\n    ,ItemCategories.CategoryCode\r\n    ,ItemCategories.CategoryName\r\n    ,ItemSubCategories.SubCategoryCode\r\n    ,ItemSubCategories.SubCategoryName\r\n    ,ItemBrands.BrandName\r\n    ,ItemManufacturers.ManufacturerName\r\n    ,SellingPricePerUnit\r\n    ,ItemType\r\n    ,PriceInclusiveTaxes\r\n    ,SKU\r\n    ,CommonSKU\r\n    ,ItemColor\r\n    ,ItemSize\r\n    ,ItemWeight\r\n    ,ItemFlavor\r\n    ,ItemFormula\r\n    ,ItemIngredients\r\n    ,ItemDesign\r\n    ,ItemTaste\r\n    ,ItemSmell\r\n    ,ItemTexture\r\n    ,ItemPackaging\r\n    ,ItemRack\r\n    ,ForGenderGroup\r\n    ,ForAgeGroup\r\n    ,ForSeason\r\n    ,QualityGroup\r\n    ,SerialNumber1\r\n    ,SerialNumber2\r\n    ,SerialNumber3\r\n    ,Property1\r\n    ,Property2\r\n    ,Property3\r\n    ,Property4\r\n    ,Property5\r\n    ,Property6\r\n    ,SOI.QuantitySold\r\n    ,SOI.ItemSubTotal\r\n    ,SOI.ItemTotalDiscount\r\n    ,SOI.ItemTaxableSubTotal\r\n    ,SOI.ItemTotalTax\r\n    ,SOI.ItemTotal\r\nFROM \r\n(\r\n    SELECT SaleOrders.InvoiceNumber\r\n    ,SaleOrders.SaleOrderIdPK\r\n    ,SaleOrders.CreatedDate\r\n    ,UserProfile.FullName AS CreatedByName\r\n\t,SaleOrderItems.ItemIdFK AS ItemIdFK\r\n\t,(SaleOrderItems.QuantitySold * 1.000000) AS QuantitySold\r\n\t,(SaleOrderItems.ItemSubTotal * 1.000000) AS ItemSubTotal\r\n\t,(SaleOrderItems.ItemTotalDiscount * 1.000000) AS ItemTotalDiscount\r\n\t,(SaleOrderItems.ItemTaxableSubTotal * 1.000000) AS ItemTaxableSubTotal\r\n\t,(SaleOrderItems.ItemTotalTax * 1.000000) AS ItemTotalTax\r\n\t,(SaleOrderItems.ItemTotal * 1.000000) AS ItemTotal \r\n\tFROM SaleOrderItems \r\n\tINNER JOIN SaleOrders ON SaleOrders.SaleOrderIdPK=SaleOrderItems.SaleOrderIdFK\r\n    INNER JOIN UserProfile ON SaleOrders.CreatedBy = UserProfile.ProfileIdPK\r\n\tWHERE {0} \r\n) AS SOI \r\nLEFT JOIN Items ON Items.ItemIdPK=SOI.ItemIdFK \r\nLEFT JOIN ItemDepartments ON ItemDepartments.DepartmentIdPK=Items.DepartmentIdFK \r\nLEFT JOIN ItemSections ON ItemSections.SectionIdPK=Items.SectionIdFK \r\nLEFT JOIN ItemCategories ON ItemCategories.CategoryIdPK=Items.CategoryIdFK \r\nLEFT JOIN ItemSubCategories ON ItemSubCategories.SubCategoryIdPK=Items.SubCategoryIdFK \r\nLEFT JOIN ItemBrands ON ItemBrands.BrandIdPK=Items.BrandIdFK \r\nLEFT JOIN ItemManufacturers ON ItemManufacturers.ManufacturerIdPK=Items.ManufacturerIdFK \r\nUNION ALL\r\nSELECT \r\n     SOI.SaleOrderIdPK\r\n    ,SOI.InvoiceNumber\r\n    ,SOI.CreatedDate\r\n    ,SOI.CreatedByName\r\n\t,'   '+Items.ItemCode\r\n    ,'   '+Items.InternalItemCode\r\n    ,'   '+Items.InternationalItemCode\r\n    ,'   '+ExternalItemCode\r\n    ,'   '+Items.ItemName\r\n    ,'   '+ItemDescription\r\n    ,-1 AS OrderType\r\n    ,ItemDepartments.DepartmentCode\r\n    ,ItemDepartments.DepartmentName\r\n    ,ItemSections.SectionCode\r\n    ,ItemSections.SectionName\r\n    ,ItemCategories.CategoryCode\r\n    ,ItemCategories.CategoryName\r\n    ,ItemSubCategories.SubCategoryCode\r\n    ,ItemSubCategories.SubCategoryName\r\n    ,ItemBrands.BrandName\r\n    ,ItemManufacturers.ManufacturerName\r\n    ,SellingPricePerUnit\r\n    ,ItemType\r\n    ,PriceInclusiveTaxes\r\n    ,SKU\r\n    ,CommonSKU\r\n    ,ItemColor\r\n    ,ItemSize\r\n    ,ItemWeight\r\n    ,ItemFlavor\r\n    ,ItemFormula\r\n    ,ItemIngredients\r\n    ,ItemDesign\r\n    ,ItemTaste\r\n    ,ItemSmell\r\n    ,ItemTexture\r\n    ,ItemPackaging\r\n    ,ItemRack\r\n    ,ForGenderGroup\r\n    ,ForAgeGroup\r\n    ,ForSeason\r\n    ,QualityGroup\r\n    ,SerialNumber1\r\n    ,SerialNumber2\r\n    ,SerialNumber3\r\n    ,Property1\r\n    ,Property2\r\n    ,Property3\r\n    ,Property4\r\n    ,Property5\r\n    ,Property6\r\n    ,SOI.QuantitySold\r\n    ,SOI.ItemSubTotal\r\n    ,SOI.ItemTotalDiscount\r\n    ,SOI.ItemTaxableSubTotal\r\n    ,SOI.ItemTotalTax\r\n    ,SOI.ItemTotal\r\nFROM \r\n(\r\n    SELECT SaleOrdersReturned.InvoiceNumber\r\n    ,SaleOrdersReturned.SaleOrderIdFK AS 'SaleOrderIdPK'\r\n    ,SaleOrdersReturned.CreatedDate\r\n    ,UserProfile.FullName AS CreatedByName\r\n\t,SaleOrdersReturnedItems.ItemIdFK AS ItemIdFK\r\n\t,(SaleOrdersReturnedItems.QuantityReturned * -1.000000) AS QuantitySold\r\n\t,(SaleOrdersReturnedItems.ItemSubTotal * -1.000000) AS ItemSubTotal\r\n\t,(SaleOrdersReturnedItems.ItemTotalDiscount * -1.000000) AS ItemTotalDiscount\r\n\t,(SaleOrdersReturnedItems.ItemTaxableSubTotal * -1.000000) AS ItemTaxableSubTotal\r\n\t,(SaleOrdersReturnedItems.ItemTotalTax * -1.000000) AS ItemTotalTax\r\n\t,(SaleOrdersReturnedItems.ItemTotal * -1.000000) AS ItemTotal \r\n\tFROM SaleOrdersReturnedItems \r\n\tINNER JOIN SaleOrdersReturned ON SaleOrdersReturned.SaleOrderIdPK=SaleOrdersReturnedItems.SaleOrderIdFK \r\n    INNER JOIN UserProfile ON SaleOrdersReturned.CreatedBy = UserProfile.ProfileIdPK\r\n\tWHERE SaleOrdersReturned.SaleOrderIdFK IN (SELECT SaleOrders.SaleOrderIdPK FROM SaleOrders WHERE {0})\r\n) AS SOI \r\nLEFT JOIN Items ON Items.ItemIdPK=SOI.ItemIdFK \r\nLEFT JOIN ItemDepartments ON ItemDepartments.DepartmentIdPK=Items.DepartmentIdFK \r\nLEFT JOIN ItemSections ON ItemSections.SectionIdPK=Items.SectionIdFK \r\nLEFT JOIN ItemCategories ON ItemCategories.CategoryIdPK=Items.CategoryIdFK \r\nLEFT JOIN ItemSubCategories ON ItemSubCategories.SubCategoryIdPK=Items.SubCategoryIdFK \r\nLEFT JOIN ItemBrands ON ItemBrands.BrandIdPK=Items.BrandIdFK \r\nLEFT JOIN ItemManufacturers ON ItemManufacturers.ManufacturerIdPK=Items.ManufacturerIdFK \r\n) ItemSaleAndReturns ", db1.BuildWhereClause(CDbContextUtility.ToDbFilter(_DateFilters)) + _AdditionalSaleFilters, _RequestContext.LanguageISO2);

                            // These filters apply to the wrapped result, so their field names must
                            // be the output column names, such as OrderType or DepartmentCode, not
                            // table-qualified names.
                            if (_FiltersList?.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" WHERE {0}", db1.BuildWhereClause(CDbContextUtility.ToDbFilter(_FiltersList)));
                            }

                            // Sorts the sale and return rows together by their own CreatedDate, so
                            // a return sorts by its return date.
                            _CmdBldr.AppendFormat($" ORDER BY CreatedDate ASC");

                            // Replaces whatever table the caller passed in. If anything above
                            // throws, the caller's table is left unchanged.
                            _DataTable = db1.Query(_CmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building or running the query becomes a return code, with
                    // DBException passed as the code to use.
                    retVal = HandleException(ex, enReturnCode.DBException);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Produces one row per item: the RestuOrderItems amounts are summed inside subquery SOI,
        /// and the item's descriptive columns are joined on afterwards. Orders are limited by
        /// status, by the created-date range, and optionally by tax presence and office before
        /// grouping. The caller's filters then run on the joined result.
        /// </summary>
        public enReturnCode RestuItemsSalesReportData(CRequestContext _RequestContext, List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate
            , List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode retVal = enReturnCode.Undefined;
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient db1 = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // Each item column is written table-qualified with a leading comma, so
                            // the first column, without a comma, must stay first. The list ends
                            // with SOI.*, which adds ItemIdFK and the summed values.
                            _CmdBldr.Append($"SELECT ");
                            _CmdBldr.AppendFormat("{0}.{1}", enTable.Items, enFld.SequenceNumber);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.InternalItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.InternationalItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ExternalItemCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemColor);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemSize);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.LSTUnitOfMeasure, enFld.UnitOfMeasureName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemDepartments, enFld.DepartmentCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemDepartments, enFld.DepartmentName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemSections, enFld.SectionCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemSections, enFld.SectionName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemCategories, enFld.CategoryCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemCategories, enFld.CategoryName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemSubCategories, enFld.SubCategoryCode);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemSubCategories, enFld.SubCategoryName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemBrands, enFld.BrandName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.ItemManufacturers, enFld.ManufacturerName);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.SellingPricePerUnit);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ReOrderLevel);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ExpiryCheckDays);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemWeight);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemFlavor);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemFormula);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemIngredients);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemDesign);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemTaste);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemSmell);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemTexture);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemPackaging);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemRack);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ForGenderGroup);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ForAgeGroup);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ForSeason);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.QualityGroup);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.ItemTags);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.SerialNumber1);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.SerialNumber2);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.SerialNumber3);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.Property1);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.Property2);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.Property3);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.Property4);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.Property5);
                            _CmdBldr.AppendFormat(",{0}.{1}", enTable.Items, enFld.Property6);
                            _CmdBldr.AppendFormat(",SOI.* FROM ");
                            _CmdBldr.AppendFormat("(");
                            _CmdBldr.AppendFormat("SELECT ");
                            // The inner query groups by ItemIdFK. It is also aliased to that same
                            // name, which is why the outer join can refer to SOI.ItemIdFK.
                            _CmdBldr.AppendFormat("{0}.{1} AS {1}", enTable.RestuOrderItems, enFld.ItemIdFK);
                            // Each measure is summed over every matching order line for the item.
                            // For example, lines of 2, 3 and 1 give a QuantitySold of 6.
                            _CmdBldr.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", enTable.RestuOrderItems, enFld.QuantitySold);
                            _CmdBldr.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", enTable.RestuOrderItems, enFld.ItemSubTotal);
                            _CmdBldr.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", enTable.RestuOrderItems, enFld.ItemTotalDiscount);
                            _CmdBldr.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", enTable.RestuOrderItems, enFld.ItemTaxableSubTotal);
                            _CmdBldr.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", enTable.RestuOrderItems, enFld.ItemTotalTax);
                            _CmdBldr.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1} ", enTable.RestuOrderItems, enFld.ItemTotal);
                            _CmdBldr.AppendFormat("FROM {0} ", enTable.RestuOrderItems);
                            // The join to RestuOrders makes the order's status, CreatedDate and
                            // OfficeIdFK available to the conditions that follow.
                            _CmdBldr.AppendFormat("INNER JOIN {0} ON {0}.{1}={2}.{3} ", enTable.RestuOrders, enFld.RestuOrderIdPK, enTable.RestuOrderItems, enFld.RestuOrderIdFK);

                            // These two conditions are passed together to BuildWhereClause, which
                            // produces the text placed after the inner WHERE.
                            List<CDFilter> _SalesFilters = new List<CDFilter>();

                            // Keeps only orders whose RestuOrderStatusIdFK equals 1.
                            CDFilter _Filter = new CDFilter
                            {
                                FieldName = $"{enTable.RestuOrders}.{enFld.RestuOrderStatusIdFK}",
                                ContentType = enContentType.Numeric,
                                CLRDataType = typeof(int).ToString(),
                                Operator = CDbFilter.OPERATOR_EQUALTO
                            };
                            _Filter.Values.Add(1.ToString());
                            _Filter.Values.Add(1.ToString());
                            _SalesFilters.Add(_Filter);

                            // Same BETWEEN rule as the other method: _FromDate is added first as
                            // the lower bound and _ToDate second as the upper bound.
                            _Filter = new CDFilter
                            {
                                FieldName = $"{enTable.RestuOrders}.{enFld.CreatedDate}",
                                ContentType = enContentType.DateTime,
                                CLRDataType = typeof(DateTime).ToString(),
                                Operator = CDbFilter.OPERATOR_BETWEEN
                            };
                            _Filter.Values.Add(_FromDate);
                            _Filter.Values.Add(_ToDate);
                            _SalesFilters.Add(_Filter);

                            // This WHERE must come before the tax and office clauses, which are
                            // appended with a leading AND and rely on it already being open.
                            _CmdBldr.AppendFormat("WHERE {0} ", db1.BuildWhereClause(CDbContextUtility.ToDbFilter(_SalesFilters)));
                            
                            // WithTax keeps only lines with ItemTotalTax above zero, and
                            // WithoutTax keeps only lines where it equals zero. Any other report
                            // type adds no tax condition. The condition applies per line before
                            // summing, so an item's totals count only the matching lines.
                            if (_ItemSalesReportType == enItemSalesReportType.WithTax)
                            {
                                _CmdBldr.AppendFormat(" AND {0} > 0 ", enFld.ItemTotalTax);
                            }
                            else if (_ItemSalesReportType == enItemSalesReportType.WithoutTax)
                            {
                                _CmdBldr.AppendFormat(" AND {0} = 0 ", enFld.ItemTotalTax);
                            }

                            // Same null-or-empty rule and comma-joined id list as in
                            // ItemsSalesAndReturnsReportData, here applied to
                            // RestuOrders.OfficeIdFK.
                            if (_OfficesList?.Count > 0)
                            {
                                string _OfficesString = "";
                                foreach (int _Val in _OfficesList)
                                {
                                    if (_OfficesString.Length > 0)
                                        _OfficesString += ",";

                                    _OfficesString += _Val.ToString();
                                }

                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2}) ", enTable.RestuOrders, enFld.OfficeIdFK, _OfficesString);
                            }

                            // GROUP BY comes after every inner condition, so all conditions filter
                            // lines before they are summed.
                            _CmdBldr.AppendFormat("GROUP BY {0}.{1}", enTable.RestuOrderItems, enFld.ItemIdFK);

                            _CmdBldr.AppendFormat(") AS SOI ");
                            // LEFT JOINs keep every aggregated item row even when the item or a
                            // lookup row is missing; the columns from the missing tables are then
                            // null.
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", enTable.Items, enFld.ItemIdPK, "SOI", enFld.ItemIdFK);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.LSTUnitOfMeasure, enFld.UnitOfMeasureIdPK, enTable.Items, enFld.UnitOfMeasureIdFK);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.ItemDepartments, enFld.DepartmentIdPK, enTable.Items, enFld.DepartmentIdFK);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.ItemSections, enFld.SectionIdPK, enTable.Items, enFld.SectionIdFK);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.ItemCategories, enFld.CategoryIdPK, enTable.Items, enFld.CategoryIdFK);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.ItemSubCategories, enFld.SubCategoryIdPK, enTable.Items, enFld.SubCategoryIdFK);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.ItemBrands, enFld.BrandIdPK, enTable.Items, enFld.BrandIdFK);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.ItemManufacturers, enFld.ManufacturerIdPK, enTable.Items, enFld.ManufacturerIdFK);
                            // The LSTStatus join brings the status table into the outer query, so
                            // a caller filter can refer to status data.
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTable.LSTStatus, enFld.StatusIdPK, enTable.Items, enFld.StatusIdFK);

                            // The caller's filters apply to the joined outer result, after
                            // aggregation, so they restrict which item rows are returned, not
                            // which order lines are summed.
                            if (_FiltersList?.Count > 0)
                            {
                                int _Num = _FiltersList.Count;
                                for (int _Ctr = 0; _Ctr < _Num; _Ctr++)
                                {
                                    // A filter named StatusIdFK, matched without regard to case,
                                    // is renamed to Items.StatusIdFK so it refers to the item's
                                    // status column. This changes the caller's CDFilter objects in
                                    // place, and the new name stays after the call returns.
                                    if (String.Compare(_FiltersList[_Ctr].FieldName, enFld.StatusIdFK.ToString(), true) == 0)
                                        _FiltersList[_Ctr].FieldName = $"{enTable.Items}.{enFld.StatusIdFK}";
                                }

                                // This is the first WHERE in the outer query. The inner WHERE is
                                // closed off inside the parenthesised subquery.
                                _CmdBldr.AppendFormat(" WHERE {0}", db1.BuildWhereClause(CDbContextUtility.ToDbFilter(_FiltersList)));
                            }

                            // The query result replaces the caller's DataTable. This assignment is
                            // skipped when an exception is thrown.
                            _DataTable = db1.Query(_CmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are converted rather than rethrown, so callers have to check the
                    // returned code.
                    retVal = HandleException(ex, enReturnCode.DBException);
                }
            }

            // Returns the code described above: Undefined on success, or the value from
            // HandleException if an exception was caught.
            return retVal;
        }
    }
}
