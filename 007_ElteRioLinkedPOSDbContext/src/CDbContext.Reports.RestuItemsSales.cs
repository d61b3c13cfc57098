/*
 * Builds two report tables straight from SQL: item sales combined with returns, and the
 * audit-history activity log. Each method assembles its statement in a CCmdBldr, turns CDFilter
 * objects into SQL text through CDbContextUtility.ToDbFilter and BuildWhereClause, runs the
 * statement through a CDbClient opened from PrimaryDbSettings, and hands the rows back through the
 * ref DataTable. Any exception is passed to HandleException and becomes the return code, and in
 * that case the table argument is not assigned. Both reports take their rows from an inclusive
 * From/To date range applied with the "Between" operator, and both sort their output by date
 * ascending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {

        /// <summary>
        /// Returns one row per sold order item and one per returned item, with item, department,
        /// section, category, brand and manufacturer details attached. Sales and returns share a
        /// single column layout, so totals summed over the result are net of returns. Of the
        /// parameters, only the office list, the date range, the filter list and the request
        /// context are used in building the SQL.
        /// </summary>
        public enReturnCode RestuItemsSalesAndReturnsReportData(
             CRequestContext _RequestContext,
             List<int> _OfficesList,
             DateTime _FromDate,
             DateTime _ToDate,
             List<string> _ItemIdList,
             enItemSalesReportType _ItemSalesReportType,
             List<CDFilter> _FiltersList,
             ref DataTable _DataTable)
        {
            enReturnCode returnCode = enReturnCode.OK;
            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    // Restricts the report by the order's creation date, not by the return's date.
                    // The same condition is placed in both halves of the union.
                    var dateFilter = new CDFilter
                    {
                        FieldName = string.Format("{0}.{1}", "RestuOrders", "CreatedDate"),
                        ContentType = enContentType.DateRange,
                        CLRDataType = typeof(DateTime).ToString(),
                        Operator = "Between",
                    };
                    dateFilter.Values.Add(_FromDate);
                    dateFilter.Values.Add(_ToDate);

                    // Produces text such as " AND RestuOrders.OfficeIdFK IN (3,7) " for offices
                    // [3,7]. A null or empty list leaves the string empty, and then orders from
                    // every office are included.
                    var perOfficeFilter = "";
                    if (_OfficesList?.Count > 0)
                    {
                        var whereIn = "";
                        foreach (int officeId in _OfficesList)
                        {
                            if (whereIn.Length > 0)
                            {
                                whereIn += ",";
                            }
                            whereIn += officeId.ToString();
                        }
                        if (whereIn.Length > 0)
                        {
                            // The office ids are integers joined into the SQL text directly, so no
                            // parameters are needed for them.
                            perOfficeFilter = string.Format(" AND {0}.{1} IN ({2}) ", "RestuOrders", "OfficeIdFK", whereIn);
                        }
                    }


                    using (var dbClientTEMP = new CDbClient(CDbContext.PrimaryDbSettings))
                    {
                        using (var cmdBldr = new CCmdBldr(255))
                        {
                            // The first half of the UNION ALL reads sales rows with OrderType 1
                            // and multiplies each amount by 1.000000. The second half reads return
                            // rows with OrderType -1, multiplies amounts and quantity by
                            // -1.000000, and puts three spaces in front of the item code and name
                            // texts. A return is included only when its original order has status
                            // 1 and matches the date and office condition. Its invoice number is a
                            // fixed string of zeros. UNION ALL takes its column names from the
                            // first SELECT, so the return's id comes out under RestuOrderIdPK.
                            cmdBldr.AppendFormat(
                            @"SELECT * FROM 
(
SELECT 
	Items.ItemCode
    ,Items.InternalItemCode
    ,Items.InternationalItemCode
    ,ExternalItemCode
    ,Items.ItemName
    ,ItemDescription
    ,1 AS OrderType
    ,ItemDepartments.DepartmentCode
    ,ItemDepartments.DepartmentName
    ,ItemSections.SectionCode
    ,ItemSections.SectionName
    ,ItemCategories.CategoryCode
    ,ItemCategories.CategoryName
    ,ItemSubCategories.SubCategoryCode
    ,ItemSubCategories.SubCategoryName
    ,ItemBrands.BrandName
    ,ItemManufacturers.ManufacturerName
    ,SellingPricePerUnit
    ,ItemType
    ,PriceInclusiveTaxes
    ,SKU
    ,CommonSKU
    ,ItemColor
    ,ItemSize
    ,ItemWeight
    ,ItemFlavor
    ,ItemFormula
    ,ItemIngredients
    ,ItemDesign
    ,ItemTaste
    ,ItemSmell
    ,ItemTexture
    ,ItemPackaging
    ,ItemRack
    ,ForGenderGroup
    ,ForAgeGroup
    ,ForSeason
    ,QualityGroup
    ,SerialNumber1
    ,SerialNumber2
    ,SerialNumber3
    ,Property1
    ,Property2
    ,Property3
    ,Property4
    ,Property5
    ,Property6
    ,SOI.* 
FROM 
(
    SELECT RestuOrders.InvoiceNumber
    ,RestuOrders.RestuOrderIdPK
    ,RestuOrders.CreatedDate
	,RestuOrderItems.ItemIdFK AS ItemIdFK
	,(RestuOrderItems.QuantitySold * 1.000000) AS QuantitySold
	,(RestuOrderItems.ItemSubTotal * 1.000000) AS ItemSubTotal
	,(RestuOrderItems.ItemTotalDiscount * 1.000000) AS ItemTotalDiscount
	,(RestuOrderItems.ItemTaxableSubTotal * 1.000000) AS ItemTaxableSubTotal
	,(RestuOrderItems.ItemTotalTax * 1.000000) AS ItemTotalTax
	,(RestuOrderItems.ItemTotal * 1.000000) AS ItemTotal 
	FROM RestuOrderItems 
	INNER JOIN RestuOrders ON RestuOrders.RestuOrderIdPK=RestuOrderItems.RestuOrderIdFK WHERE RestuOrders.RestuOrderStatusIdFK=1
	AND {0} 
) AS SOI 
LEFT JOIN Items ON Items.ItemIdPK=SOI.ItemIdFK 
LEFT JOIN ItemDepartments ON ItemDepartments.DepartmentIdPK=Items.DepartmentIdFK 
LEFT JOIN ItemSections ON ItemSections.SectionIdPK=Items.SectionIdFK 
LEFT JOIN ItemCategories ON ItemCategories.CategoryIdPK=Items.CategoryIdFK 
LEFT JOIN ItemSubCategories ON ItemSubCategories.SubCategoryIdPK=Items.SubCategoryIdFK 
LEFT JOIN ItemBrands ON ItemBrands.BrandIdPK=Items.BrandIdFK 
LEFT JOIN ItemManufacturers ON ItemManufacturers.ManufacturerIdPK=Items.ManufacturerIdFK 
UNION ALL
SELECT 
	'   '+Items.ItemCode
    ,'   '+Items.InternalItemCode
    ,'   '+Items.InternationalItemCode
    ,'   '+ExternalItemCode
    ,'   '+Items.ItemName
    ,'   '+ItemDescription
    ,-1 AS OrderType
    ,ItemDepartments.DepartmentCode
    ,ItemDepartments.DepartmentName
    ,ItemSections.SectionCode
    ,ItemSections.SectionName
    ,ItemCategories.CategoryCode
    ,ItemCategories.CategoryName
    ,ItemSubCategories.SubCategoryCode
    ,ItemSubCategories.SubCategoryName
    ,ItemBrands.BrandName
    ,ItemManufacturers.ManufacturerName
    ,SellingPricePerUnit
    ,ItemType
    ,PriceInclusiveTaxes
    ,SKU
    ,CommonSKU
    ,ItemColor
    ,ItemSize
    ,ItemWeight
    ,ItemFlavor
    ,ItemFormula
    ,ItemIngredients
    ,ItemDesign
    ,ItemTaste
    ,ItemSmell
    ,ItemTexture
    ,ItemPackaging
    ,ItemRack
    ,ForGenderGroup
    ,ForAgeGroup
    ,ForSeason
    ,QualityGroup
    ,SerialNumber1
    ,SerialNumber2
    ,SerialNumber3
    ,Property1
    ,Property2
    ,Property3
    ,Property4
    ,Property5
    ,Property6
    ,SOI.* 
FROM 
(
    SELECT '00000000000000000000' AS InvoiceNumber
    ,RestuOrdersReturned.RestuOrderIdPK AS 'SaleOrderIdPK'
    ,RestuOrdersReturned.CreatedDate
	,RestuOrderReturnedItems.ItemIdFK AS ItemIdFK
	,(RestuOrderReturnedItems.QuantityReturned * -1.000000) AS QuantitySold
	,(RestuOrderReturnedItems.ItemSubTotal * -1.000000) AS ItemSubTotal
	,(RestuOrderReturnedItems.ItemTotalDiscount * -1.000000) AS ItemTotalDiscount
	,(RestuOrderReturnedItems.ItemTaxableSubTotal * -1.000000) AS ItemTaxableSubTotal
	,(RestuOrderReturnedItems.ItemTotalTax * -1.000000) AS ItemTotalTax
	,(RestuOrderReturnedItems.ItemTotal * -1.000000) AS ItemTotal 
	FROM RestuOrderReturnedItems 
	INNER JOIN RestuOrdersReturned ON RestuOrdersReturned.RestuOrderIdPK=RestuOrderReturnedItems.RestuOrderIdFK 
	WHERE RestuOrdersReturned.RestuOrderIdFK IN (SELECT RestuOrders.RestuOrderIdPK FROM RestuOrders WHERE  RestuOrders.RestuOrderStatusIdFK=1
    AND {0})
) AS SOI 
LEFT JOIN Items ON Items.ItemIdPK=SOI.ItemIdFK 
LEFT JOIN ItemDepartments ON ItemDepartments.DepartmentIdPK=Items.DepartmentIdFK 
LEFT JOIN ItemSections ON ItemSections.SectionIdPK=Items.SectionIdFK 
LEFT JOIN ItemCategories ON ItemCategories.CategoryIdPK=Items.CategoryIdFK 
LEFT JOIN ItemSubCategories ON ItemSubCategories.SubCategoryIdPK=Items.SubCategoryIdFK 
LEFT JOIN ItemBrands ON ItemBrands.BrandIdPK=Items.BrandIdFK 
LEFT JOIN ItemManufacturers ON ItemManufacturers.ManufacturerIdPK=Items.ManufacturerIdFK 
) ItemSaleAndReturns ", dbClientTEMP.BuildWhereClause(CDbContextUtility.ToDbFilter(dateFilter)) + perOfficeFilter, _RequestContext.LanguageISO2);

                            // Caller filters are applied to the wrapped ItemSaleAndReturns result,
                            // so they can refer to any output column, OrderType included. With no
                            // filters, every sale and return in the range is returned.
                            if (_FiltersList?.Count > 0)
                            {
                                cmdBldr.AppendFormat(" WHERE {0}", dbClientTEMP.BuildWhereClause(CDbContextUtility.ToDbFilter(_FiltersList)));
                            }

                            // Sorting on CreatedDate interleaves sales and returns by their own
                            // timestamps.
                            cmdBldr.AppendFormat(" ORDER BY CreatedDate ASC");

                            // The statement runs with no parameter object, so every value it needs
                            // has to already be in the SQL text.
                            _DataTable = dbClientTEMP.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    returnCode = HandleException(e);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Lists audit entries in the date range, each with the entity and action texts looked up
        /// in the request's language.
        /// </summary>
        public enReturnCode GetActivityReportData(
          CRequestContext _RequestContext,
          DateTime _FromDate,
          DateTime _ToDate,
          ref DataTable _DataTable)
        {
            enReturnCode returnCode = enReturnCode.OK;

            // Filters on the audit action date, with both ends of the range passed in as the two
            // filter values.
            var dateFilter = new CDFilter
            {
                FieldName = string.Format("{0}.{1}", LDDbContext.TableName_AuditHistory, "ActionDate"),
                ContentType = enContentType.DateRange,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between",
            };
            dateFilter.Values.Add(_FromDate);
            dateFilter.Values.Add(_ToDate);

            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var dbClientTEMP = new CDbClient(CDbContext.PrimaryDbSettings))
                    {
                        using (var cmdBldr = new CCmdBldr(255))
                        {
                            // Every row carries SerNo 1. The second LSTLanguageText join matches
                            // Actions and the language inside ON, so an action with no text in
                            // that language stays in the result with a null ActionName.
                            cmdBldr.AppendFormat(
                            @"SELECT 
    1 AS SerNo,
    {0}.AuditIdPK,
    {0}.ActionDate,
    {0}.OfficeIdFK,
    {0}.SalesDeskIdFK,
    {0}.ActionByUser,
    {0}.AuditEntity,
    LSTLanguageText.LangText AS AuditEntityName,
    {0}.Actions,
    LSTLanguageText2.LangText AS ActionName,
    {0}.Description,
    {0}.OldValue,
    {0}.NewValue 
FROM {0}
LEFT JOIN LSTLanguageText ON LSTLanguageText.TextId=AuditHistory.AuditEntity
LEFT JOIN LSTLanguageText AS LSTLanguageText2 ON LSTLanguageText2.TextId=AuditHistory.Actions AND LSTLanguageText2.LangauageISO=@LanguageISO2", LDDbContext.TableName_AuditHistory);

                            // The language condition for the first LSTLanguageText join is added in
                            // WHERE; the second join carries its own in ON. An entry whose entity text has no row in that
                            // language is therefore dropped rather than shown with a null name.
                            cmdBldr.AppendFormat(" WHERE {0} ", dbClientTEMP.BuildWhereClause(CDbContextUtility.ToDbFilter(dateFilter)));
                            cmdBldr.AppendFormat(" AND {0}.{1}=@LanguageISO2", LDDbContext.TableName_LSTLanguageText, "LangauageISO");

                            // Audit entries come out oldest first.
                            cmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC", LDDbContext.TableName_AuditHistory, "ActionDate");

                            // The anonymous object supplies LanguageISO2, which fills both
                            // @LanguageISO2 placeholders: the one in the join and the one in the
                            // WHERE clause.
                            _DataTable = dbClientTEMP.Query(cmdBldr.Text, new { _RequestContext.LanguageISO2 });
                        }
                    }
                }
                catch (System.Exception e)
                {
                    returnCode = HandleException(e);
                }
            }
            return returnCode;
        }
    }
}
