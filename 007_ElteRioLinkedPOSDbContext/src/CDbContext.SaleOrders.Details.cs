/*
 * Builds SQL text for branch stock and return reports and for sale order lookups, runs it through
 * a CDbClient created from PrimaryDbSettings, and hands rows back through ref parameters while the
 * method result carries an enReturnCode. Table and column names come from nameof on the entity
 * classes, so each SQL identifier is the bare class or member name, and renaming a class renames
 * the table it queries. Report methods turn an optional CDFilter list into a WHERE clause with
 * CDbContextUtility.ToDbFilter and dbClient.BuildWhereClause, placed either around the finished
 * query or inside it before grouping. Lookups by order id or invoice number bind the key as a
 * named parameter, and GetBranchSaleOrder reuses GetBranchSaleOrderList with a one-entry filter.
 * In each method, exceptions thrown inside its try blocks go to HandleException, whose code is
 * returned in place of Success.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region Reports 
        /// <summary>
        /// Returns one row per item that holds positive stock at office _OfficeId, with item
        /// attributes, lookup names, summed stock and stock value; an optional filter list narrows
        /// the finished rows.
        /// </summary>
        public enReturnCode GetBranchInventorySummaryData(CRequestContext _RequestContext, int _OfficeId
            , List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            // Stays Success unless an exception is caught; an empty result table still counts as
            // Success.
            enReturnCode retVal = enReturnCode.Success;
            // The client's constructor runs outside the try, so a failure there reaches the caller
            // directly instead of going through HandleException.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr commandBuilder = new CCmdBldr())
                    {
                        // nameof gives only the member name, so each output column is named after
                        // its member; for example, Items.ItemName comes back as ItemName.
                        commandBuilder.Append($"SELECT ");
                        commandBuilder.Append($"{nameof(Items)}.{nameof(Items.SequenceNumber)}");

                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemCode)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.InternalItemCode)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.InternationalItemCode)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ExternalItemCode)}");
                        // CommonSKU is renamed CommonCode in the result, so a filter or reader
                        // must use CommonCode for this column.
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.CommonSKU)} AS {nameof(Items.CommonCode)}");

                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemName)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemColor)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemSize)}");
                        // The lookup tables are LEFT JOINed below, so these name columns are null
                        // when an item has no matching unit, department, section, category,
                        // subcategory, brand or manufacturer.
                        commandBuilder.Append($",{nameof(LSTUnitOfMeasure)}.{nameof(LSTUnitOfMeasure.UnitOfMeasureName)}");

                        commandBuilder.Append($",{nameof(ItemDepartments)}.{nameof(ItemDepartments.DepartmentCode)}");
                        commandBuilder.Append($",{nameof(ItemDepartments)}.{nameof(ItemDepartments.DepartmentName)}");
                        commandBuilder.Append($",{nameof(ItemSections)}.{nameof(ItemSections.SectionCode)}");
                        commandBuilder.Append($",{nameof(ItemSections)}.{nameof(ItemSections.SectionName)}");
                        commandBuilder.Append($",{nameof(ItemCategories)}.{nameof(ItemCategories.CategoryCode)}");
                        commandBuilder.Append($",{nameof(ItemCategories)}.{nameof(ItemCategories.CategoryName)}");
                        commandBuilder.Append($",{nameof(ItemSubCategories)}.{nameof(ItemSubCategories.SubCategoryCode)}");
                        commandBuilder.Append($",{nameof(ItemSubCategories)}.{nameof(ItemSubCategories.SubCategoryName)}");
                        commandBuilder.Append($",{nameof(ItemBrands)}.{nameof(ItemBrands.BrandName)}");
                        commandBuilder.Append($",{nameof(ItemManufacturers)}.{nameof(ItemManufacturers.ManufacturerName)}");

                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.SellingPricePerUnit)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ReOrderLevel)}, {nameof(Items)}.{nameof(Items.ExpiryCheckDays)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemWeight)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemFlavor)}, {nameof(Items)}.{nameof(Items.ItemFormula)}, {nameof(Items)}.{nameof(Items.ItemIngredients)}, {nameof(Items)}.{nameof(Items.ItemDesign)}, {nameof(Items)}.{nameof(Items.ItemTaste)}, {nameof(Items)}.{nameof(Items.ItemSmell)}, {nameof(Items)}.{nameof(Items.ItemTexture)}, {nameof(Items)}.{nameof(Items.ItemPackaging)}, {nameof(Items)}.{nameof(Items.ItemRack)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ForGenderGroup)}, {nameof(Items)}.{nameof(Items.ForAgeGroup)}, {nameof(Items)}.{nameof(Items.ForSeason)}, {nameof(Items)}.{nameof(Items.QualityGroup)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemTags)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.SerialNumber1)},{nameof(Items)}.{nameof(Items.SerialNumber2)},{nameof(Items)}.{nameof(Items.SerialNumber3)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.Property1)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.Property2)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.Property3)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.Property4)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.Property5)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.Property6)}");
                        // BrStock.StockAvailable is the per-item sum from the subquery, not a
                        // single BranchItemStock row.
                        commandBuilder.Append($",BrStock.{nameof(BranchItemStock.StockAvailable)}");
                        // The value is the summed stock times the item's current selling price:
                        // stock 8 at 2.5 per unit gives 20. Under SQL arithmetic a null price or
                        // stock makes the product null.
                        commandBuilder.Append($",(BrStock.{nameof(BranchItemStock.StockAvailable)}*{nameof(Items)}.{nameof(Items.SellingPricePerUnit)}) AS CashValueOfStockAvailable");

                        // Items drives the outer query, but the INNER JOIN with BrStock keeps only
                        // items that appear in the stock subquery, so items without positive stock
                        // at the office are left out.
                        commandBuilder.Append($" FROM {nameof(Items)}");
                        commandBuilder.Append($" INNER JOIN(SELECT ");
                        // The subquery carries code, colour and size along with ItemIdPK so they
                        // can be grouped on; the outer join matches on ItemIdPK alone.
                        commandBuilder.Append($"{nameof(Items)}.{nameof(Items.ItemCode)} AS {nameof(Items.ItemCode)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemColor)} AS {nameof(Items.ItemColor)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemSize)} AS {nameof(Items.ItemSize)}");
                        commandBuilder.Append($",{nameof(Items)}.{nameof(Items.ItemIdPK)} AS {nameof(Items.ItemIdPK)}");
                        // Stock is summed per item across all BranchItemStock rows of the office,
                        // so several stock rows for the same item collapse into one total.
                        commandBuilder.Append($",SUM({nameof(BranchItemStock)}.{nameof(BranchItemStock.StockAvailable)}) AS {nameof(BranchItemStock.StockAvailable)}");
                        commandBuilder.Append($" FROM {nameof(BranchItemStock)}");
                        // A stock row whose ItemIdFK matches no item gets a null ItemIdPK here. It
                        // then matches nothing in the outer INNER JOIN and drops out of the
                        // report.
                        commandBuilder.Append($" LEFT JOIN {nameof(Items)} ON {nameof(BranchItemStock)}.{nameof(BranchItemStock.ItemIdFK)}={nameof(Items)}.{nameof(Items.ItemIdPK)}");
                        // _OfficeId is an int, so it is written into the SQL text as its digits
                        // rather than bound as a parameter.
                        commandBuilder.Append($" WHERE {nameof(BranchItemStock)}.{nameof(BranchItemStock.OfficeIdFK)}={_OfficeId}");
                        // The positive-stock test runs on each row before SUM. Rows of 4 and -2
                        // for one item total 4, not 2, and an item whose rows are all zero or
                        // negative is absent.
                        commandBuilder.Append($" AND {nameof(BranchItemStock)}.{nameof(BranchItemStock.StockAvailable)} > 0");
                        // ItemIdPK is part of the grouping, so rows for different item ids never
                        // merge, even when their code, colour and size are the same.
                        commandBuilder.Append($" GROUP BY {nameof(Items)}.{nameof(Items.ItemCode)}, {nameof(Items)}.{nameof(Items.ItemColor)}, {nameof(Items)}.{nameof(Items.ItemSize)}, {nameof(Items)}.{nameof(Items.ItemIdPK)}");
                        // The outer query joins stock back to Items on the item id, so each colour
                        // or size of one code, and each item without a code, gets its own stock.
                        commandBuilder.Append($") AS BrStock ON {nameof(Items)}.{nameof(Items.ItemIdPK)}=brStock.{nameof(Items.ItemIdPK)}");

                        // Each lookup is a LEFT JOIN, so an item with an unset or unmatched
                        // foreign key still appears, with null names.
                        commandBuilder.Append($" LEFT JOIN {nameof(LSTUnitOfMeasure)} ON {nameof(LSTUnitOfMeasure)}.{nameof(LSTUnitOfMeasure.UnitOfMeasureIdPK)}={nameof(Items)}.{nameof(Items.UnitOfMeasureIdFK)} ");
                        commandBuilder.Append($" LEFT JOIN {nameof(ItemDepartments)} ON {nameof(ItemDepartments)}.{nameof(ItemDepartments.DepartmentIdPK)}={nameof(Items)}.{nameof(Items.DepartmentIdFK)} ");
                        commandBuilder.Append($" LEFT JOIN {nameof(ItemSections)} ON {nameof(ItemSections)}.{nameof(ItemSections.SectionIdPK)}={nameof(Items)}.{nameof(Items.SectionIdFK)} ");
                        commandBuilder.Append($" LEFT JOIN {nameof(ItemCategories)} ON {nameof(ItemCategories)}.{nameof(ItemCategories.CategoryIdPK)}={nameof(Items)}.{nameof(Items.CategoryIdFK)} ");
                        commandBuilder.Append($" LEFT JOIN {nameof(ItemSubCategories)} ON {nameof(ItemSubCategories)}.{nameof(ItemSubCategories.SubCategoryIdPK)}={nameof(Items)}.{nameof(Items.SubCategoryIdFK)} ");
                        commandBuilder.Append($" LEFT JOIN {nameof(ItemBrands)} ON {nameof(ItemBrands)}.{nameof(ItemBrands.BrandIdPK)}={nameof(Items)}.{nameof(Items.BrandIdFK)} ");
                        commandBuilder.Append($" LEFT JOIN {nameof(ItemManufacturers)} ON {nameof(ItemManufacturers)}.{nameof(ItemManufacturers.ManufacturerIdPK)}={nameof(Items)}.{nameof(Items.ManufacturerIdFK)} ");

                        // Rows are sorted by item code, then colour, then size, so the variants of
                        // one code sit together.
                        commandBuilder.Append($" ORDER BY {nameof(Items)}.{nameof(Items.ItemCode)}, {nameof(Items)}.{nameof(Items.ItemColor)}, {nameof(Items)}.{nameof(Items.ItemSize)}");

                        // A null or empty list runs the query unfiltered. Otherwise the whole
                        // query becomes the derived table tempTable, so filters can name any
                        // output column, including the aliases CommonCode and
                        // CashValueOfStockAvailable.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // This WHERE acts on finished report rows after summing, so a filter
                            // on StockAvailable tests the item total, not single stock rows.
                            dataTable = dbClient.Query($"SELECT * FROM ({commandBuilder.Text}) tempTable WHERE {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))}");
                        }
                        else
                        {
                            dataTable = dbClient.Query(commandBuilder.Text);
                        }
                    }
                }
                catch (Exception excep)
                {
                    // dataTable keeps the value it had before the call, because the assignment
                    // never runs when Query throws.
                    retVal = HandleException(excep);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Totals sale returns per office from SaleOrdersReturned and joins each total to its
        /// OrgOffices row, so every result row holds the office columns followed by the summed
        /// amounts.
        /// </summary>
        public enReturnCode GetBranchSaleOrdersReturnedSummary(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode retVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr commandBuilder = new CCmdBldr())
                    {
                        // Every row carries the same constant SummaryType of -1 and SummaryName
                        // 'SALE_RETURNS', next to the office id and seven summed amount columns.
                        commandBuilder.Append($"SELECT -1 AS SummaryType, 'SALE_RETURNS' AS SummaryName");
                        commandBuilder.Append($",{nameof(SaleOrdersReturned.OfficeIdFK)}");
                        // Each SUM keeps its source column name as its alias, so the summed
                        // columns have the same names as the fields of a single return row.
                        commandBuilder.Append($",SUM({nameof(SaleOrdersReturned.GrandSubTotal)}) AS {nameof(SaleOrdersReturned.GrandSubTotal)}");
                        commandBuilder.Append($",SUM({nameof(SaleOrdersReturned.GrandDiscountAmount)}) AS {nameof(SaleOrdersReturned.GrandDiscountAmount)}");
                        commandBuilder.Append($",SUM({nameof(SaleOrdersReturned.GrandTaxableSubTotal)}) AS {nameof(SaleOrdersReturned.GrandTaxableSubTotal)}");
                        commandBuilder.Append($",SUM({nameof(SaleOrdersReturned.GrandTaxAmount)}) AS {nameof(SaleOrdersReturned.GrandTaxAmount)}");
                        commandBuilder.Append($",SUM({nameof(SaleOrdersReturned.GrandTotal)}) AS {nameof(SaleOrdersReturned.GrandTotal)}");
                        commandBuilder.Append($",SUM({nameof(SaleOrdersReturned.PaidSettled)}) AS {nameof(SaleOrdersReturned.PaidSettled)}");
                        commandBuilder.Append($",SUM({nameof(SaleOrdersReturned.UnpaidUnsettled)}) AS {nameof(SaleOrdersReturned.UnpaidUnsettled)} ");
                        // The text stops at FROM so the branches below can append WHERE before
                        // GROUP BY, the order SQL requires.
                        commandBuilder.Append($"FROM {nameof(SaleOrdersReturned)} ");
                        // With filters, the WHERE applies to single return rows before grouping,
                        // so filters can name only SaleOrdersReturned columns, not the summed
                        // aliases or office columns. Returns of 100 and 50 for office 3, with a
                        // filter that keeps only the first, give a GrandTotal of 100 for office 3.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (CCmdBldr cmdBldr = new CCmdBldr())
                            {
                                // The INNER JOIN to OrgOffices drops totals whose office id has no
                                // OrgOffices row, and offices without any matching returns never
                                // appear.
                                cmdBldr.Append($"SELECT * from {nameof(OrgOffices)} INNER JOIN");
                                cmdBldr.Append($"(");
                                cmdBldr.Append($"{commandBuilder.Text} WHERE {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))} GROUP BY {nameof(SaleOrdersReturned.OfficeIdFK)}");
                                cmdBldr.Append($") tmpTbl ");
                                cmdBldr.Append($"ON tmpTbl.{nameof(SaleOrdersReturned.OfficeIdFK)}={nameof(OrgOffices)}.{nameof(OrgOffices.OfficeIdPK)}");

                                // The whole statement, with office join and grouped totals, runs
                                // in a single query.
                                dataTable = dbClient.Query(cmdBldr.Text);
                            }
                        }
                        else
                        {
                            // Without filters, every return row is grouped, giving one total per
                            // office id found in SaleOrdersReturned.
                            using (CCmdBldr cmdBldr = new CCmdBldr())
                            {
                                cmdBldr.Append($"SELECT * from {nameof(OrgOffices)} INNER JOIN");
                                cmdBldr.Append($"(");
                                cmdBldr.Append($"{commandBuilder.Text} GROUP BY {nameof(SaleOrdersReturned.OfficeIdFK)}");
                                cmdBldr.Append($") tmpTbl ");
                                // nameof yields only the member name, so SaleOrders.OfficeIdFK
                                // here resolves to the same OfficeIdFK column of tmpTbl.
                                cmdBldr.Append($"ON tmpTbl.{nameof(SaleOrders.OfficeIdFK)}={nameof(OrgOffices)}.{nameof(OrgOffices.OfficeIdPK)}");
                                dataTable = dbClient.Query(cmdBldr.Text);
                            }

                        }
                    }
                }
                catch (Exception excep)
                {
                    // A failure while building or running either variant becomes a return code,
                    // and dataTable keeps its earlier value.
                    retVal = HandleException(excep);
                }
            }
            return retVal;

        }

        /// <summary>
        /// Produces the same per-office return totals as GetBranchSaleOrdersReturnedSummary, read
        /// from RestuOrdersReturned. The output columns have the same names and the same constant
        /// SummaryType and SummaryName, so both reports come back in one shape.
        /// </summary>
        public enReturnCode GetBranchRestuSaleOrdersReturnedSummary(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode retVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr commandBuilder = new CCmdBldr())
                    {
                        commandBuilder.Append($"SELECT -1 AS SummaryType, 'SALE_RETURNS' AS SummaryName");
                        commandBuilder.Append($",{nameof(RestuOrdersReturned.OfficeIdFK)}");
                        // The alias names SaleOrdersReturned, but nameof gives just GrandSubTotal,
                        // so the column name matches the other columns and the sibling report.
                        commandBuilder.Append($",SUM({nameof(RestuOrdersReturned.GrandSubTotal)}) AS {nameof(SaleOrdersReturned.GrandSubTotal)}");
                        commandBuilder.Append($",SUM({nameof(RestuOrdersReturned.GrandDiscountAmount)}) AS {nameof(RestuOrdersReturned.GrandDiscountAmount)}");
                        commandBuilder.Append($",SUM({nameof(RestuOrdersReturned.GrandTaxableSubTotal)}) AS {nameof(RestuOrdersReturned.GrandTaxableSubTotal)}");
                        commandBuilder.Append($",SUM({nameof(RestuOrdersReturned.GrandTaxAmount)}) AS {nameof(RestuOrdersReturned.GrandTaxAmount)}");
                        commandBuilder.Append($",SUM({nameof(RestuOrdersReturned.GrandTotal)}) AS {nameof(RestuOrdersReturned.GrandTotal)}");
                        commandBuilder.Append($",SUM({nameof(RestuOrdersReturned.PaidSettled)}) AS {nameof(RestuOrdersReturned.PaidSettled)}");
                        commandBuilder.Append($",SUM({nameof(RestuOrdersReturned.UnpaidUnsettled)}) AS {nameof(RestuOrdersReturned.UnpaidUnsettled)} ");
                        commandBuilder.Append($"FROM {nameof(RestuOrdersReturned)} ");
                        // Filters again go before GROUP BY, so they test single
                        // RestuOrdersReturned rows rather than the totals.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (CCmdBldr cmdBldr = new CCmdBldr())
                            {
                                cmdBldr.Append($"SELECT * from {nameof(OrgOffices)} INNER JOIN");
                                cmdBldr.Append($"(");
                                cmdBldr.Append($"{commandBuilder.Text} WHERE {dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))} GROUP BY {nameof(RestuOrdersReturned.OfficeIdFK)}");
                                cmdBldr.Append($") tmpTbl ");
                                cmdBldr.Append($"ON tmpTbl.{nameof(RestuOrdersReturned.OfficeIdFK)}={nameof(OrgOffices)}.{nameof(OrgOffices.OfficeIdPK)}");

                                dataTable = dbClient.Query(cmdBldr.Text);
                            }
                        }
                        else
                        {
                            using (CCmdBldr cmdBldr = new CCmdBldr())
                            {
                                cmdBldr.Append($"SELECT * from {nameof(OrgOffices)} INNER JOIN");
                                cmdBldr.Append($"(");
                                cmdBldr.Append($"{commandBuilder.Text} GROUP BY {nameof(RestuOrdersReturned.OfficeIdFK)}");
                                cmdBldr.Append($") tmpTbl ");
                                // nameof(RestuOrders.OfficeIdFK) resolves to OfficeIdFK, the
                                // column grouped on inside tmpTbl.
                                cmdBldr.Append($"ON tmpTbl.{nameof(RestuOrders.OfficeIdFK)}={nameof(OrgOffices)}.{nameof(OrgOffices.OfficeIdPK)}");
                                dataTable = dbClient.Query(cmdBldr.Text);
                            }
                        }
                    }
                }
                catch (Exception excep)
                {
                    retVal = HandleException(excep);
                }
            }
            return retVal;

        }
        #endregion


        /// <summary>
        /// Loads one sale order together with its account details and the names of its payment
        /// mode, sales desk, creator, order type, source type and status. The order is found by
        /// order id or, when that is blank, by invoice number.
        /// </summary>
        public enReturnCode GetSaleOrderById(CRequestContext _RequestContext, ref SaleOrders _SaleOrder, string _SaleOrderId = null, string _InvoiceNumber = null)
        {
            enReturnCode retVal = enReturnCode.Success;

            // With no connection settings, the method returns DBConnectionTimeout before any
            // client is created.
            if (PrimaryDbSettings == null)
            {
                return retVal = enReturnCode.DBConnectionTimeout;
            }

            // When both keys are null, empty or whitespace, the method returns
            // FailedToRetrieveSaleOrderById at once and leaves _SaleOrder untouched.
            if (string.IsNullOrWhiteSpace(_SaleOrderId) && string.IsNullOrWhiteSpace(_InvoiceNumber))
            {
                return retVal = enReturnCode.FailedToRetrieveSaleOrderById;
            }

            // The outer try covers creating and disposing the CDbClient, and the inner try covers
            // building and running the query; a failure in either ends in HandleException.
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    try
                    {
                        using (CCmdBldr commandBuilder = new CCmdBldr())
                        {
                            // The string array holds the fourteen names, AccountNumber through
                            // SaleOrderStatusName, that the joins below supply as aliases.
                            commandBuilder.AppendFormat($"SELECT {CDbCmdBldr.GetColumnsList(typeof(SaleOrders), new string[] { "AccountNumber", "AccountName", "Mobile", "City", "PostalAddress", "StateOrProvince", "ZipCode", "CountryISOFK", "PaymentModeName", "SalesDeskName", "CreatedByName", "OrderTypeName", "SaleOrderSourceTypeName", "SaleOrderStatusName" })}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.AccountNumber)} AS {nameof(Accounts.AccountNumber)}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.AccountName)} AS {nameof(Accounts.AccountName)}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.Mobile)} AS {nameof(Accounts.Mobile)}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.PostalAddress)} AS {nameof(Accounts.PostalAddress)}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.City)} AS {nameof(Accounts.City)}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.StateOrProvince)} AS {nameof(Accounts.StateOrProvince)}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.ZipCode)} AS {nameof(Accounts.ZipCode)}");
                            commandBuilder.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.CountryISOFK)} AS {nameof(Accounts.CountryISOFK)}");
                            commandBuilder.AppendFormat($",{nameof(LSTPaymentModes)}.{nameof(LSTPaymentModes.PaymentModeName)} AS {nameof(LSTPaymentModes.PaymentModeName)}");
                            commandBuilder.AppendFormat($",{nameof(OrgOfficeSalesDesks)}.{nameof(OrgOfficeSalesDesks.SalesDeskName)} AS {nameof(OrgOfficeSalesDesks.SalesDeskName)}");
                            // The creator's FullName comes in as CreatedByName, matched through
                            // SaleOrders.CreatedBy to UserProfile.ProfileIdPK.
                            commandBuilder.AppendFormat($",{nameof(UserProfile)}.{nameof(UserProfile.FullName)} AS CreatedByName");
                            commandBuilder.AppendFormat($",{nameof(LSTOrderTypes)}.{nameof(LSTOrderTypes.OrderTypeName)} AS {nameof(LSTOrderTypes.OrderTypeName)}");
                            commandBuilder.AppendFormat($",{nameof(SaleOrderSourceType)}.{nameof(SaleOrderSourceType.SaleOrderSourceTypeName)} AS {nameof(SaleOrderSourceType.SaleOrderSourceTypeName)}");
                            commandBuilder.AppendFormat($",{nameof(SaleOrderStatus)}.{nameof(SaleOrderStatus.SaleOrderStatusName)} AS {nameof(SaleOrderStatus.SaleOrderStatusName)}");
                            commandBuilder.AppendFormat($" FROM {nameof(SaleOrders)}");
                            // All joins are LEFT JOINs, so an order whose account or lookup row is
                            // missing still loads, with those fields null.
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(Accounts)} ON {nameof(Accounts)}.{nameof(Accounts.AccountIdPK)}={nameof(SaleOrders)}.{nameof(SaleOrders.AccountIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(LSTPaymentModes)} ON {nameof(LSTPaymentModes)}.{nameof(LSTPaymentModes.PaymentModeIdPK)}={nameof(SaleOrders)}.{nameof(SaleOrders.PaymentModeIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(OrgOfficeSalesDesks)} ON {nameof(OrgOfficeSalesDesks)}.{nameof(OrgOfficeSalesDesks.SalesDeskIdPK)}={nameof(SaleOrders)}.{nameof(SaleOrders.SalesDeskIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(LSTOrderTypes)} ON {nameof(LSTOrderTypes)}.{nameof(LSTOrderTypes.OrderTypeIdPK)}={nameof(SaleOrders)}.{nameof(SaleOrders.OrderTypeIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(SaleOrderSourceType)} ON {nameof(SaleOrderSourceType)}.{nameof(SaleOrderSourceType.SaleOrderSourceTypeIdPK)}={nameof(SaleOrders)}.{nameof(SaleOrders.SaleOrderSourceTypeIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(SaleOrderStatus)} ON {nameof(SaleOrderStatus)}.{nameof(SaleOrderStatus.SaleOrderStatusIdPK)}={nameof(SaleOrders)}.{nameof(SaleOrders.SaleOrderStatusIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(UserProfile)} ON {nameof(SaleOrders)}.{nameof(SaleOrders.CreatedBy)}={nameof(UserProfile)}.{nameof(UserProfile.ProfileIdPK)}");

                            // queryParams could stay null only if neither key were set, and the
                            // blank check above already returns in that case.
                            object queryParams = null;
                            // The order id takes precedence, so when both keys are given the
                            // invoice number is ignored.
                            if (!string.IsNullOrWhiteSpace(_SaleOrderId))
                            {
                                commandBuilder.AppendFormat($" WHERE {nameof(SaleOrders)}.{nameof(SaleOrders.SaleOrderIdPK)}=@{nameof(SaleOrders.SaleOrderIdPK)}");
                                // The anonymous property SaleOrderIdPK matches the @SaleOrderIdPK
                                // placeholder in the WHERE text.
                                queryParams = new { SaleOrderIdPK = _SaleOrderId };
                            }
                            else if (!string.IsNullOrWhiteSpace(_InvoiceNumber))
                            {
                                commandBuilder.AppendFormat($" WHERE {nameof(SaleOrders)}.{nameof(SaleOrders.InvoiceNumber)}=@{nameof(SaleOrders.InvoiceNumber)}");
                                // The property InvoiceNumber likewise matches the @InvoiceNumber
                                // placeholder.
                                queryParams = new { InvoiceNumber = _InvoiceNumber };
                            }

                            // Only the first matching row is kept. There is no ORDER BY, so when
                            // several orders share an invoice number, which one comes first is up
                            // to the database.
                            _SaleOrder = dbClient.QueryFirstOrDefault<SaleOrders>(commandBuilder.Text, queryParams);
                        }
                    }
                    catch (Exception excep)
                    {
                        // Query errors land here, and _SaleOrder keeps its value from before the
                        // call.
                        retVal = HandleException(excep);
                    }
                }
            }
            catch (Exception excep)
            {
                // Catches failures that occur outside the inner try, such as the CDbClient
                // constructor or its disposal.
                retVal = HandleException(excep);
            }

            return retVal;
        }
        /// <summary>
        /// Fetches one sale order through GetBranchSaleOrderList instead of a direct query,
        /// filtered by order id or else by invoice number, so the result has whatever columns and
        /// joins that list method produces.
        /// </summary>
        public enReturnCode GetBranchSaleOrder(CRequestContext _RequestContext, ref SaleOrders _SaleOrder, string _SaleOrderId = null, string _InvoiceNumber = null)
        {
            enReturnCode retVal = enReturnCode.Success;

            // Uses the same connection-settings guard as GetSaleOrderById.
            if (PrimaryDbSettings == null)
            {
                return retVal = enReturnCode.DBConnectionTimeout;
            }

            try
            {
                int totalRows = 0;
                List<SaleOrders> saleOrders = new List<SaleOrders>();
                // At most one filter is ever added, so it always sits at index 0 when its value is
                // set below.
                List<CDFilter> filterList = new List<CDFilter>();

                if (!string.IsNullOrWhiteSpace(_SaleOrderId))
                {
                    // The filter is a string equality test on SaleOrderIdPK, and the key goes into
                    // its Values list on the next line.
                    filterList.Add(new CDFilter { FieldName = nameof(SaleOrders.SaleOrderIdPK), ContentType = enContentType.String, CLRDataType = typeof(string).ToString(), Operator = nameof(CDbFilter.OPERATOR_EQUALTO) });
                    filterList[0].Values.Add(_SaleOrderId);
                }
                else if (!string.IsNullOrWhiteSpace(_InvoiceNumber))
                {
                    // When the order id is blank, the invoice number is used in the same way as an
                    // equality filter on InvoiceNumber.
                    filterList.Add(new CDFilter { FieldName = nameof(SaleOrders.InvoiceNumber), ContentType = enContentType.String, CLRDataType = typeof(string).ToString(), Operator = nameof(CDbFilter.OPERATOR_EQUALTO) });
                    filterList[0].Values.Add(_InvoiceNumber);
                }

                // When both keys are blank, no filter exists and nothing is queried. The method
                // returns Success with _SaleOrder unchanged; unlike GetSaleOrderById, this case is
                // not reported as a failure.
                if (filterList.Count > 0)
                {
                    // GetBranchSaleOrderList fills saleOrders and totalRows, and only saleOrders
                    // is read afterwards.
                    this.GetBranchSaleOrderList(_RequestContext, ref saleOrders, filterList, 1, 1, false, ref totalRows);

                    // A null or empty list leaves _SaleOrder unchanged; otherwise the first entry
                    // becomes the result.
                    if(saleOrders!=null && saleOrders.Count > 0)
                    {
                        _SaleOrder = saleOrders.FirstOrDefault();
                    }
                }
            }
            catch (Exception excep)
            {
                // Exceptions from the list call or from building the filter become the returned
                // code.
                retVal = HandleException(excep);
            }

            return retVal;
        }

        /// <summary>
        /// Get Sale Order Items by Sale Order Id.
        /// </summary>
        /// <param name="_RequestContext">Request Context</param>
        /// <param name="_SaleOrderId">Sale Order Id</param>
        /// <param name="_SaleOrderItems">Sale Order Items</param>
        /// <returns>Return Code</returns>
        public enReturnCode GetSaleOrderItems(CRequestContext _RequestContext, string _SaleOrderId, bool includeImages, ref List<SaleOrderItems> _SaleOrderItems)
        {
            // Each returned line carries all SaleOrderItems and Items columns plus the
            // manufacturer, category, subcategory, brand and unit names; the item image is added
            // only when includeImages is true.
            enReturnCode retVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient dbClient2 = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr commandBuilder = new CCmdBldr())
                        {
                            commandBuilder.Append("SELECT ");
                            // The order-line columns come first, then the Items columns, then the
                            // lookup names added below.
                            commandBuilder.AppendFormat($" { CDbCmdBldr.GetColumnsList(typeof(SaleOrderItems))} ");
                            commandBuilder.AppendFormat($",{CDbCmdBldr.GetColumnsList(typeof(Items))} ");
                            commandBuilder.AppendFormat($",{nameof(ItemManufacturers)}.{nameof(ItemManufacturers.ManufacturerName)} AS {nameof(ItemManufacturers.ManufacturerName)}");
                            commandBuilder.AppendFormat($",{nameof(ItemCategories)}.{nameof(ItemCategories.CategoryName)} AS {nameof(ItemCategories.CategoryName)}");
                            commandBuilder.AppendFormat($",{nameof(ItemSubCategories)}.{nameof(ItemSubCategories.SubCategoryName)} AS {nameof(ItemSubCategories.SubCategoryName)}");
                            commandBuilder.AppendFormat($",{nameof(ItemBrands)}.{nameof(ItemBrands.BrandName)} AS {nameof(ItemBrands.BrandName)}");
                            commandBuilder.AppendFormat($",{nameof(LSTUnitOfMeasure)}.{nameof(LSTUnitOfMeasure.UnitOfMeasureName)} AS {nameof(LSTUnitOfMeasure.UnitOfMeasureName)}");
                            if (includeImages)
                            {
                                // This column refers to the ItemImages join added further down
                                // under the same includeImages test, so the two if blocks must
                                // stay in step, or the query names a table it never joins.
                                commandBuilder.AppendFormat($" ,{nameof(ItemImages)}.{nameof(ItemImages.ItemImage)} AS '{nameof(Items.DefaultImage)}'");
                            }

                            commandBuilder.AppendFormat($" FROM {nameof(SaleOrderItems)}");
                            // The LEFT JOIN keeps order lines whose ItemIdFK matches no item, with
                            // the item fields null.
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(Items)} ON {nameof(Items)}.{nameof(Items.ItemIdPK)}={nameof(SaleOrderItems)}.{nameof(SaleOrderItems.ItemIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(ItemManufacturers)} ON {nameof(ItemManufacturers)}.{nameof(ItemManufacturers.ManufacturerIdPK)}={nameof(Items)}.{nameof(Items.ManufacturerIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(ItemCategories)} ON {nameof(ItemCategories)}.{nameof(ItemCategories.CategoryIdPK)}={nameof(Items)}.{nameof(Items.CategoryIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(ItemSubCategories)} ON {nameof(ItemSubCategories)}.{nameof(ItemSubCategories.SubCategoryIdPK)}={nameof(Items)}.{nameof(Items.SubCategoryIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(ItemBrands)} ON {nameof(ItemBrands)}.{nameof(ItemBrands.BrandIdPK)}={nameof(Items)}.{nameof(Items.BrandIdFK)}");
                            commandBuilder.AppendFormat($" LEFT JOIN {nameof(LSTUnitOfMeasure)} ON {nameof(LSTUnitOfMeasure)}.{nameof(LSTUnitOfMeasure.UnitOfMeasureIdPK)}={nameof(Items)}.{nameof(Items.UnitOfMeasureIdFK)}");
                            if (includeImages)
                            {
                                // At most one image of the item joins in, so an item with
                                // several images still returns its order line once.
                                commandBuilder.AppendFormat($" LEFT JOIN {nameof(ItemImages)} ON {nameof(ItemImages)}.{nameof(ItemImages.ItemImageIdPK)} = (SELECT MIN(img.{nameof(ItemImages.ItemImageIdPK)}) FROM {nameof(ItemImages)} img WHERE img.{nameof(ItemImages.ItemIdFK)} = {nameof(Items)}.{nameof(Items.ItemIdPK)})");
                            }
                            // Lines are chosen by SaleOrderIdFK, bound from _SaleOrderId. There is
                            // no ORDER BY, so the order of the lines is up to the database.
                            commandBuilder.AppendFormat($" WHERE {nameof(SaleOrderItems)}.{nameof(SaleOrderItems.SaleOrderIdFK)}=@{nameof(SaleOrderItems.SaleOrderIdFK)}");

                            // The anonymous property SaleOrderIdFK matches the @SaleOrderIdFK
                            // placeholder above.
                            _SaleOrderItems = dbClient2.QueryList<SaleOrderItems>(commandBuilder.Text, new { SaleOrderIdFK = _SaleOrderId });
                        }
                    }
                }
                catch (Exception excep)
                {
                    // On failure, _SaleOrderItems keeps its earlier value and the HandleException
                    // code is returned.
                    retVal = HandleException(excep);
                }
            }

            return retVal;
        }
    }
}
