/*
 * Builds and runs three report queries against the primary database and hands each result back to
 * the caller as a DataTable through a ref parameter. Each method composes its SQL text in a
 * CCmdBldr from table and column names held by the schema classes, runs it with CDbClient.Query,
 * and returns a status code. A general-ledger report lists entries for chosen accounts. Two item
 * sales reports cover the same date range, office and tax choices: one totals sales per item, the
 * other lists each sold line. Any exception is turned into a return code by HandleException rather
 * than propagated.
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
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns general-ledger entries for one or more accounts, oldest first, each with the
        /// invoice number of the linked sale order. reportData is assigned only after Query
        /// returns, so on an exception the caller's table is left as it was and the error comes
        /// back as the return code.
        /// </summary>
        public enReturnCode GetLedgerGeneralReportData(CRequestContext _RequestContext, string[] _AccountId, List<CDFilter> _FilterList, ref DataTable reportData)
        {
            enReturnCode vReturnCode = enReturnCode.Success;
            // The client is disposed when the method ends, whether the query succeeds or throws.
            using (var vDbClientPrimary = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var vCmd = new CCmdBldr(255))
                    {
                        vCmd.Append("SELECT ");
                        // Every row carries the constant 1 in SerNo; no numbering is computed
                        // here.
                        vCmd.Append("1 AS SerNo,");
                        vCmd.AppendFormat("{0}.{1},", CLedgerGeneral.TableName, CLedgerGeneral.CreatedDate);
                        vCmd.AppendFormat("{0}.{1},", CLedgerGeneral.TableName, CLedgerGeneral.EntryDescription);
                        vCmd.AppendFormat("{0}.{1},", CLedgerGeneral.TableName, CLedgerGeneral.Debit);
                        vCmd.AppendFormat("{0}.{1},", CLedgerGeneral.TableName, CLedgerGeneral.Credit);
                        vCmd.AppendFormat("{0}.{1} ", CSaleOrders.TableName, CSaleOrders.InvoiceNumber);
                        vCmd.AppendFormat(" FROM {0} ", CLedgerGeneral.TableName);
                        // A left join keeps ledger entries that have no matching sale order; their
                        // invoice number comes back null.
                        vCmd.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", CSaleOrders.TableName, CSaleOrders.SaleOrderIdPK, CLedgerGeneral.TableName, CLedgerGeneral.LedgerGeneralSourceSourceIdFK);
                        // A null or empty account array does not remove the account condition; the
                        // else branch still restricts the query to one fixed account id, so a
                        // WHERE clause is always present.
                        if (_AccountId != null && _AccountId.Length > 0)
                        {
                            vCmd.AppendFormat(" WHERE ");
                            if (_AccountId.Length == 1)
                            {
                                // Single quotes in the id are doubled so the value stays inside
                                // the SQL string literal, e.g. O'Neil becomes 'O''Neil'. A null
                                // element yields an empty literal ''.
                                vCmd.AppendFormat(" {0}.{1}='{2}'", CLedgerGeneral.TableName, CLedgerGeneral.AccountIdFK, _AccountId[0]?.Replace("'", "''"));
                            }
                            else
                            {
                                // With several ids an IN list is built, e.g. ["a","b"] gives
                                // AccountIdFK IN ('a','b'); each id gets the same quote doubling
                                // as the single-id case.
                                vCmd.AppendFormat(" {0}.{1} IN (", CLedgerGeneral.TableName, CLedgerGeneral.AccountIdFK);
                                for (int i = 0; i < _AccountId.Length; i++)
                                {
                                    // The comma goes before every id except the first, so the list
                                    // has no trailing separator.
                                    if (i > 0)
                                    {
                                        vCmd.Append(",");
                                    }
                                    vCmd.AppendFormat("'{0}'", _AccountId[i]?.Replace("'", "''"));
                                }
                                vCmd.AppendFormat(")");
                            }
                        }
                        else
                        {
                            vCmd.AppendFormat(" WHERE {0}.{1}='{2}'", CLedgerGeneral.TableName, CLedgerGeneral.AccountIdFK, Guid.Empty.ToString());
                        }

                        // With filters, the whole query becomes a subquery named tempTable so the
                        // filter clause applies to the selected output columns. The ORDER BY uses
                        // the bare CreatedDate column because the ledger table prefix is not
                        // visible outside the subquery.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            string query = string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} ASC", vCmd.Text, vDbClientPrimary.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter()), CLedgerGeneral.CreatedDate);
                            reportData = vDbClientPrimary.Query(query);
                        }
                        else
                        {
                            // Without filters the ordering is added directly to the query,
                            // qualified by the ledger table name.
                            vCmd.AppendFormat(" ORDER BY {0}.{1} ASC ", CLedgerGeneral.TableName, CLedgerGeneral.CreatedDate);
                            reportData = vDbClientPrimary.Query(vCmd.Text);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // HandleException maps the exception to the code returned to the caller.
                    vReturnCode = HandleException(exp);
                }
            }
            return vReturnCode;
        }

        /// <summary>
        /// Totals sold quantities and amounts per item over a date range, then attaches the item's
        /// codes, name and classification names. Offices, a tax choice and extra filters narrow the
        /// result. The query has no ORDER BY, so row order is whatever the database returns.
        /// </summary>
        public enReturnCode ItemsSalesSummaryReportData(CRequestContext _RequestContext, List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode vReturnCode = enReturnCode.Success;
            using (var vDbClientPrimary = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // Every query in this method is built against and run on this client.
                    using (var vDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var vCmd = new CCmdBldr(255))
                        {
                            vCmd.Append("SELECT ");
                            vCmd.AppendFormat("{0}.{1}", CItems.TableName, CItems.ItemCode);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.InternalItemCode);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.InternationalItemCode);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemName);
                            vCmd.AppendFormat(",{0}.{1}", CItemDepartments.TableName, CItemDepartments.DepartmentCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemDepartments.TableName, CItemDepartments.DepartmentName);
                            vCmd.AppendFormat(",{0}.{1}", CItemSections.TableName, CItemSections.SectionCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemSections.TableName, CItemSections.SectionName);
                            vCmd.AppendFormat(",{0}.{1}", CItemCategories.TableName, CItemCategories.CategoryCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemCategories.TableName, CItemCategories.CategoryName);
                            vCmd.AppendFormat(",{0}.{1}", CItemSubCategories.TableName, CItemSubCategories.SubCategoryCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemSubCategories.TableName, CItemSubCategories.SubCategoryName);
                            vCmd.AppendFormat(",{0}.{1}", CItemBrands.TableName, CItemBrands.BrandName);
                            vCmd.AppendFormat(",{0}.{1}", CItemManufacturers.TableName, CItemManufacturers.ManufacturerName);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemColor);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemSize);
                            // The SOI columns are the per-item sums produced by the grouped
                            // subquery below, exposed under their original column names.
                            vCmd.AppendFormat(",SOI.{0}", CSaleOrderItems.QuantitySold);
                            vCmd.AppendFormat(",SOI.{0}", CSaleOrderItems.ItemSubTotal);
                            vCmd.AppendFormat(",SOI.{0}", CSaleOrderItems.ItemTotalDiscount);
                            vCmd.AppendFormat(",SOI.{0}", CSaleOrderItems.ItemTaxableSubTotal);
                            vCmd.AppendFormat(",SOI.{0}", CSaleOrderItems.ItemTotalTax);
                            vCmd.AppendFormat(",SOI.{0}", CSaleOrderItems.ItemTotal);
                            vCmd.AppendFormat(" FROM ");
                            vCmd.AppendFormat("(");
                            vCmd.AppendFormat("SELECT ");
                            // The inner query reduces the sale lines to one row per item id; the
                            // outer query joins item details onto those rows.
                            vCmd.AppendFormat("{0}.{1} AS {1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemIdFK);
                            // Multiplying by the decimal literal before summing makes the total a
                            // decimal value even when the column is an integer, e.g. quantities
                            // summed as 5.000000 rather than 5.
                            vCmd.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", CSaleOrderItems.TableName, CSaleOrderItems.QuantitySold);
                            vCmd.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemSubTotal);
                            vCmd.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalDiscount);
                            vCmd.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemTaxableSubTotal);
                            vCmd.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalTax);
                            vCmd.AppendFormat(",SUM({0}.{1} * 1.000000) AS {1} ", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotal);
                            vCmd.AppendFormat("FROM {0} ", CSaleOrderItems.TableName);
                            // An inner join keeps only sale lines that belong to an existing sale
                            // order, because the date and office conditions are on the order.
                            vCmd.AppendFormat("INNER JOIN {0} ON {0}.{1}={2}.{3} ", CSaleOrders.TableName, CSaleOrders.SaleOrderIdPK, CSaleOrderItems.TableName, CSaleOrderItems.SaleOrderIdFK);
                            // The date range condition comes first in the WHERE clause; the tax
                            // and office conditions after it each begin with AND and depend on it
                            // being there.
                            vCmd.AppendFormat("WHERE {0} ", vDbClient.BuildWhereClause(CSaleOrders.TableName, CSaleOrders.CreatedDate, _FromDate, _ToDate));
                            // Taxable keeps lines with tax above zero and NonTaxable keeps lines
                            // with zero tax; any other report type adds no tax condition.
                            if (_ItemSalesReportType == enItemSalesReportType.Taxable)
                            {
                                vCmd.AppendFormat(" AND {0} > 0 ", CSaleOrderItems.ItemTotalTax);
                            }
                            else if (_ItemSalesReportType == enItemSalesReportType.NonTaxable)
                            {
                                vCmd.AppendFormat(" AND {0} = 0 ", CSaleOrderItems.ItemTotalTax);
                            }
                            // A null or empty office list adds no office condition, so sales from
                            // every office are counted.
                            if (_OfficesList?.Count > 0)
                            {
                                string vOffifceIds = "";
                                // Office ids are joined with commas, e.g. [3, 7] gives "3,7" and
                                // the condition OfficeIdFK IN (3,7).
                                foreach (var officeIdPK in _OfficesList)
                                {
                                    if (vOffifceIds.Length > 0)
                                    {
                                        vOffifceIds += ",";
                                    }
                                    vOffifceIds += officeIdPK;
                                }

                                vCmd.AppendFormat(" AND {0}.{1} IN ({2}) ", CSaleOrders.TableName, CSaleOrders.OfficeIdFK, vOffifceIds);
                            }
                            // Grouping by item id gives one summed row per item that has sales
                            // matching the date, tax and office conditions.
                            vCmd.AppendFormat("GROUP BY {0}.{1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemIdFK);
                            vCmd.AppendFormat(") AS SOI ");
                            // Left joins keep every summed row even when the item or one of its
                            // classification rows is missing; those columns then come back null.
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItems.TableName, CItems.ItemIdPK, "SOI", CSaleOrderItems.ItemIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemDepartments.TableName, CItemDepartments.DepartmentIdPK, CItems.TableName, CItems.DepartmentIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemSections.TableName, CItemSections.SectionIdPK, CItems.TableName, CItems.SectionIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemCategories.TableName, CItemCategories.CategoryIdPK, CItems.TableName, CItems.CategoryIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemSubCategories.TableName, CItemSubCategories.SubCategoryIdPK, CItems.TableName, CItems.SubCategoryIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemBrands.TableName, CItemBrands.BrandIdPK, CItems.TableName, CItems.BrandIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemManufacturers.TableName, CItemManufacturers.ManufacturerIdPK, CItems.TableName, CItems.ManufacturerIdFK);

                            // The filters apply to the outer query after all joins, so they can
                            // refer to item and classification columns.
                            if (_FiltersList?.Count > 0)
                            {
                                // i holds the list count taken once before the loop; j walks each
                                // filter.
                                for (int i = _FiltersList.Count, j = 0; j < i; j++)
                                {
                                    // The field name is matched without regard to case and is
                                    // rewritten with the items table prefix so the filter refers
                                    // to that table's status column. The rewrite changes the
                                    // caller's filter objects in place, so they keep the prefixed
                                    // name after the call.
                                    if (string.Compare(_FiltersList[j].FieldName, CItems.StatusIdFK, true) == 0)
                                    {
                                        _FiltersList[j].FieldName = string.Format("{0}.{1}", CItems.TableName, CItems.StatusIdFK);
                                    }
                                }
                                vCmd.AppendFormat("WHERE {0}", vDbClient.BuildWhereClause(_FiltersList.ToDbFilter()));
                            }

                            // _DataTable is assigned only when the query completes; on an
                            // exception it keeps its previous value.
                            _DataTable = vDbClient.Query(vCmd.Text);
                        }
                    }
                }
                catch (Exception exp)
                {
                    vReturnCode = HandleException(exp);
                }
            }
            return vReturnCode;
        }

        /// <summary>
        /// Lists every sold line in a date range with its invoice number, sale date, the name of
        /// the user who created the order, item details and line amounts, ordered by sale date.
        /// Unlike the summary report, lines are not grouped and no office condition is added.
        /// </summary>
        public enReturnCode ItemsSalesDetailsReportData(CRequestContext _RequestContext, List<int> _OfficesList, DateTime _FromDate, DateTime _ToDate, List<string> _ItemIdList, enItemSalesReportType _ItemSalesReportType, List<CDFilter> _FiltersList, ref DataTable _DataTable)
        {
            enReturnCode vReturnCode = enReturnCode.Success;
            using (var vDbClientPrimary = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var vDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var vCmd = new CCmdBldr(255))
                        {
                            vCmd.AppendFormat("SELECT ");
                            vCmd.AppendFormat("{0}.{1}", CSaleOrders.TableName, CSaleOrders.InvoiceNumber);
                            vCmd.AppendFormat(",{0}.{1}", CSaleOrders.TableName, CSaleOrders.CreatedDate);
                            // The creator's full name is returned under the column name
                            // CreatedByName.
                            vCmd.AppendFormat(",{0}.{1} AS {2}", CUserProfile.TableName, CUserProfile.FullName, "CreatedByName");
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemCode);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.InternalItemCode);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.InternationalItemCode);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemName);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemShortName);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemDescription);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemColor);
                            vCmd.AppendFormat(",{0}.{1}", CItems.TableName, CItems.ItemSize);
                            vCmd.AppendFormat(",{0}.{1}", CItemDepartments.TableName, CItemDepartments.DepartmentCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemDepartments.TableName, CItemDepartments.DepartmentName);
                            vCmd.AppendFormat(",{0}.{1}", CItemSections.TableName, CItemSections.SectionCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemSections.TableName, CItemSections.SectionName);
                            vCmd.AppendFormat(",{0}.{1}", CItemCategories.TableName, CItemCategories.CategoryCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemCategories.TableName, CItemCategories.CategoryName);
                            vCmd.AppendFormat(",{0}.{1}", CItemSubCategories.TableName, CItemSubCategories.SubCategoryCode);
                            vCmd.AppendFormat(",{0}.{1}", CItemSubCategories.TableName, CItemSubCategories.SubCategoryName);
                            vCmd.AppendFormat(",{0}.{1}", CItemBrands.TableName, CItemBrands.BrandName);
                            vCmd.AppendFormat(",{0}.{1}", CItemManufacturers.TableName, CItemManufacturers.ManufacturerName);
                            vCmd.AppendFormat(",{0}.{1}", CSaleOrderItems.TableName, CSaleOrderItems.QuantitySold);
                            vCmd.AppendFormat(",{0}.{1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemSubTotal);
                            vCmd.AppendFormat(",{0}.{1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalDiscount);
                            vCmd.AppendFormat(",{0}.{1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemTaxableSubTotal);
                            vCmd.AppendFormat(",{0}.{1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalTax);
                            vCmd.AppendFormat(",{0}.{1}", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotal);
                            vCmd.AppendFormat(" FROM {0} ", CSaleOrderItems.TableName);
                            // The inner join to sale orders supplies the invoice number, creation
                            // date and creator, and drops lines without a matching order.
                            vCmd.AppendFormat("INNER JOIN {0} ON {0}.{1}={2}.{3} ", CSaleOrders.TableName, CSaleOrders.SaleOrderIdPK, CSaleOrderItems.TableName, CSaleOrderItems.SaleOrderIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItems.TableName, CItems.ItemIdPK, CSaleOrderItems.TableName, CSaleOrderItems.ItemIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemDepartments.TableName, CItemDepartments.DepartmentIdPK, CItems.TableName, CItems.DepartmentIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemSections.TableName, CItemSections.SectionIdPK, CItems.TableName, CItems.SectionIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemCategories.TableName, CItemCategories.CategoryIdPK, CItems.TableName, CItems.CategoryIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemSubCategories.TableName, CItemSubCategories.SubCategoryIdPK, CItems.TableName, CItems.SubCategoryIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemBrands.TableName, CItemBrands.BrandIdPK, CItems.TableName, CItems.BrandIdFK);
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CItemManufacturers.TableName, CItemManufacturers.ManufacturerIdPK, CItems.TableName, CItems.ManufacturerIdFK);
                            // The user profile is joined on the order's CreatedBy value; when no
                            // profile matches, CreatedByName is null.
                            vCmd.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", CUserProfile.TableName, CUserProfile.ProfileIdPK, CSaleOrders.TableName, CSaleOrders.CreatedBy);
                            // Exactly one of these four branches writes the WHERE keyword, and
                            // each ends with the date range condition, so the date range always
                            // applies. With filters, the filter clause comes first, then the tax
                            // condition, then the date range.
                            if (_FiltersList?.Count > 0)
                            {
                                vCmd.AppendFormat("WHERE {0}", vDbClient.BuildWhereClause(_FiltersList.ToDbFilter()));
                                // Taxable keeps lines with tax above zero and NonTaxable keeps
                                // lines with zero tax; any other report type adds no tax
                                // condition.
                                if (_ItemSalesReportType == enItemSalesReportType.Taxable)
                                {
                                    vCmd.AppendFormat(" AND {0}.{1} > 0 ", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalTax);
                                }
                                else if (_ItemSalesReportType == enItemSalesReportType.NonTaxable)
                                {
                                    vCmd.AppendFormat(" AND {0}.{1} = 0 ", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalTax);
                                }
                                vCmd.AppendFormat(" AND {0} ", vDbClient.BuildWhereClause(CSaleOrders.TableName, CSaleOrders.CreatedDate, _FromDate, _ToDate));
                            }
                            else if (_ItemSalesReportType == enItemSalesReportType.Taxable)
                            {
                                vCmd.AppendFormat(" WHERE {0}.{1} > 0 ", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalTax);
                                vCmd.AppendFormat(" AND {0} ", vDbClient.BuildWhereClause(CSaleOrders.TableName, CSaleOrders.CreatedDate, _FromDate, _ToDate));
                            }
                            else if (_ItemSalesReportType == enItemSalesReportType.NonTaxable)
                            {
                                vCmd.AppendFormat(" WHERE {0}.{1} = 0 ", CSaleOrderItems.TableName, CSaleOrderItems.ItemTotalTax);
                                vCmd.AppendFormat(" AND {0} ", vDbClient.BuildWhereClause(CSaleOrders.TableName, CSaleOrders.CreatedDate, _FromDate, _ToDate));
                            }
                            else
                            {
                                // With no filters and no tax choice, the date range is the only
                                // condition.
                                vCmd.AppendFormat(" WHERE {0} ", vDbClient.BuildWhereClause(CSaleOrders.TableName, CSaleOrders.CreatedDate, _FromDate, _ToDate));
                            }
                            // Lines are returned from the earliest sale order creation date to the
                            // latest.
                            vCmd.AppendFormat(" ORDER BY {0}.{1} ASC ", CSaleOrders.TableName, CSaleOrders.CreatedDate);
                            _DataTable = vDbClient.Query(vCmd.Text);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Any failure while building or running the query comes back only as the
                    // return code from HandleException.
                    vReturnCode = HandleException(exp);
                }
            }
            return vReturnCode;
        }
    }
}
