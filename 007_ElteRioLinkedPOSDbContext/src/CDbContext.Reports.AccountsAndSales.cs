/*
 * Builds and runs read-only SQL report queries for the CDbContext partial class, handing each
 * result back through a ref DataTable and an enReturnCode. Every method follows the same path: it
 * opens a CDbClient on PrimaryDbSettings, assembles the statement text in a CCmdBldr, runs it with
 * Query, and passes any exception to HandleException with FailedToExecuteScript. Date, desk, user,
 * type and status conditions are built as CDFilter objects and turned into WHERE text by
 * BuildWhereClause. aReturnCode is only assigned in catch blocks, so a run with no exception
 * returns enReturnCode.Undefined. The account statement runs two queries in a fixed order: opening
 * totals before the period first, then the period rows, with the totals prepended as a summary
 * row.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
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
        /// Lists accounts of types 2 and 3, except one fixed account id, with their summed ledger
        /// debit, credit and balance, ordered by name; _RequestContext is not read.
        /// </summary>
        public enReturnCode SuppliersCreditReport(CRequestContext _RequestContext, ref DataTable _DataTable)
        {
            enReturnCode aReturnCode = enReturnCode.Undefined;
            using(new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient aDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr aCmdTextBldr = new CCmdBldr(255))
                        {
                            // The outer SELECT wraps the grouped query so that NULL sums become
                            // 0.00000000; an account with no ledger rows still appears through the
                            // LEFT JOIN, with all three amounts zero.
                            aCmdTextBldr.AppendFormat("SELECT AccountIdPK, AccountName, CASE WHEN Debit is NULL THEN 0.00000000 ELSE Debit END AS Debit, CASE WHEN Credit is NULL THEN 0.00000000 ELSE Credit END AS Credit, CASE WHEN Balance is NULL THEN 0.00000000 ELSE Balance END AS Balance FROM (");
                            // Multiplying by 1.000000 makes the sums decimal even if the columns
                            // are integer. Balance is debit minus credit, so 500 debit and 200
                            // credit gives 300, and a credit-heavy account goes negative.
                            aCmdTextBldr.AppendFormat(
@"SELECT 
	Accounts.AccountIdPK,
	Accounts.AccountName,
	SUM(LedgerGeneral.Debit * 1.000000) As Debit,
	SUM(LedgerGeneral.Credit * 1.000000) As Credit,
	SUM(LedgerGeneral.Debit * 1.000000) - SUM(LedgerGeneral.Credit * 1.000000) as Balance
FROM Accounts 
LEFT JOIN LedgerGeneral ON LedgerGeneral.AccountIdFK=Accounts.AccountIdPK");
                            // The filter only touches Accounts columns, so accounts without ledger
                            // entries are not dropped by the LEFT JOIN.
                            aCmdTextBldr.AppendFormat(" WHERE {0}.{1} IN(2,3) AND {0}.{2} <> '20000000-1000-1000-1000-000000000203'"
                                , "Accounts"
                                , "AccountTypeIdFK"
                                , "AccountIdPK"
                                );

                            // Grouping by both id and name keeps the non-aggregated AccountName
                            // valid in the SELECT list.
                            aCmdTextBldr.AppendFormat(" GROUP BY {0}.{1}, {0}.{2}"
                                , "Accounts"
                                , "AccountIdPK"
                                , "AccountName"
                                );
                            // The derived table needs an alias before the outer query can select
                            // from it.
                            aCmdTextBldr.AppendFormat(") tmpTbl");
                            aCmdTextBldr.AppendFormat(" ORDER BY {0}"
                                , "AccountName"
                                );
                            // On success the method still returns Undefined, because aReturnCode
                            // is only changed in the catch block.
                            _DataTable = aDbClient.Query(aCmdTextBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // HandleException decides the code returned to the caller; _DataTable keeps
                    // whatever value it had before the call.
                    aReturnCode = HandleException(ex, enReturnCode.FailedToExecuteScript);
                }
            }
            return aReturnCode;
        }
        /// <summary>
        /// Lists property and equipment rows, with optional price columns and an optional in-hand
        /// or sold filter, ordered by primary key.
        /// </summary>
        public enReturnCode PropertyPlantAndEquipmentReport(CRequestContext _RequestContext, bool _ShowAll, bool _ShowInHand, bool _ShowSold, bool _ShowPurchasePrice, bool _ShowSalePrice, ref DataTable _DataTable)
        {
            enReturnCode aReturnCode = enReturnCode.Undefined;
            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient aDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr aCmdTextBldr = new CCmdBldr(255))
                        {
                            aCmdTextBldr.Append("SELECT ");
                            // Every row gets the literal 1 in SerNo; the column only exists in the
                            // result shape.
                            aCmdTextBldr.AppendFormat("1 AS SerNo ");
                            aCmdTextBldr.AppendFormat(",{0}.{1}", "PropertiesAndEquipment", "PropertiesAndEquipmentIdPK");
                            aCmdTextBldr.AppendFormat(",{0}.{1}", "PropertiesAndEquipment", "PropertiesAndEquipmentCode");
                            aCmdTextBldr.AppendFormat(",{0}.{1}", "PropertiesAndEquipment", "PropertiesAndEquipmentName");
                            aCmdTextBldr.AppendFormat(",{0}.{1}", "PropertiesAndEquipment", "SerialOrIdentificationNo");
                            aCmdTextBldr.AppendFormat(",{0}.{1}", "PropertiesAndEquipment", "PurchaseDate");
                            // The purchase price column is only in the result when asked for, so
                            // callers must not assume it exists.
                            if (_ShowPurchasePrice)
                            {
                                aCmdTextBldr.AppendFormat(",{0}.{1}", "PropertiesAndEquipment", "PurchasePrice");
                            }
                            if (_ShowSalePrice)
                            {
                                // A NULL sale price is returned as 0.00000000 under the same
                                // column name SalePrice.
                                aCmdTextBldr.AppendFormat(",CASE WHEN {0}.{1} is NULL THEN 0.00000000 ELSE {0}.{1} END AS {1}", "PropertiesAndEquipment", "SalePrice");
                            }
                            aCmdTextBldr.AppendFormat(" FROM {0}", "PropertiesAndEquipment");
                            // With _ShowAll set no WHERE is added. Otherwise _ShowInHand wins over
                            // _ShowSold, and if neither is set all rows are returned too.
                            if (!_ShowAll)
                            {
                                if (_ShowInHand)
                                {
                                    // In hand means never sold: SalePrice is NULL or not positive.
                                    aCmdTextBldr.AppendFormat(" WHERE {0}.{1} IS NULL OR {0}.{1}<=0", "PropertiesAndEquipment", "SalePrice");
                                }
                                else if (_ShowSold)
                                {
                                    // Sold means a positive SalePrice, the exact complement of the
                                    // in-hand condition.
                                    aCmdTextBldr.AppendFormat(" WHERE {0}.{1}>0", "PropertiesAndEquipment", "SalePrice");
                                }
                            }
                            aCmdTextBldr.AppendFormat(" ORDER BY {0}.{1}", "PropertiesAndEquipment", "PropertiesAndEquipmentIdPK");
                            _DataTable = aDbClient.Query(aCmdTextBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    aReturnCode = HandleException(ex, enReturnCode.FailedToExecuteScript);
                }
            }
            return aReturnCode;
        }
        /// <summary>
        /// Returns the ledger entries of one account between _FromDate and _ToDate, preceded by a
        /// summary row that totals all earlier entries.
        /// </summary>
        public enReturnCode AccountStatementReport(CRequestContext _RequestContext, String _AccountPK, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            enReturnCode aReturnCode = enReturnCode.Undefined;
            // Stays null if the opening-totals query throws, which later skips the summary row.
            DataTable aPrevAccountBalanceDT = null;

            // The first filter covers everything from STARTING_DATE up to one second before
            // _FromDate, so it does not overlap the statement period.
            CDFilter aFilter = new CDFilter
            {
                FieldName = String.Format("{0}.{1}", "LedgerGeneral", "CreatedDate"),
                ContentType = enContentType.QueryOperator,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            aFilter.Values.Add(STARTING_DATE);
            // For a _FromDate at midnight, the opening range ends at 23:59:59 of the previous day.
            aFilter.Values.Add(_FromDate.AddSeconds(-1));

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient aDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr aCmdTextBldr = new CCmdBldr(255))
                        {
                            aCmdTextBldr.AppendFormat(
@"SELECT
    SUM(LedgerGeneral.Debit * 1.000000) AS Debit,
    SUM(LedgerGeneral.Credit * 1.000000) AS Credit
FROM LedgerGeneral ");
                            aCmdTextBldr.AppendFormat(" WHERE {0}", aDbClient.BuildWhereClause(aFilter.ToDbFilter()));
                            // Quotes in the account id are doubled so the value stays inside the
                            // SQL string literal.
                            aCmdTextBldr.AppendFormat(" AND {0}.{1}='{2}'", "LedgerGeneral", "AccountIdFK", _AccountPK?.Replace("'", "''"));
                            // SUM without GROUP BY yields exactly one row when the query runs,
                            // even with no matching entries; the sums are then DBNull.
                            aPrevAccountBalanceDT = aDbClient.Query(aCmdTextBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is recorded but the period query still runs; a later failure
                    // overwrites this return code.
                    aReturnCode = HandleException(ex, enReturnCode.FailedToExecuteScript);
                }
            }

            // A fresh filter for the statement period itself, with both ends as given.
            aFilter = new CDFilter
            {
                FieldName = String.Format("{0}.{1}", "LedgerGeneral", "CreatedDate"),
                ContentType = enContentType.QueryOperator,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            aFilter.Values.Add(_FromDate);
            aFilter.Values.Add(_ToDate);

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient aDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr aCmdTextBldr = new CCmdBldr(255))
                        {
                            aCmdTextBldr.AppendFormat(
@"SELECT 
    LedgerGeneral.CreatedDate,
    LedgerGeneral.EntryDescription,
    LedgerGeneral.Credit,
    LedgerGeneral.Debit,
    LedgerGeneral.Comments,
    Accounts.AccountIdPK,
    Accounts.AccountName,
    Accounts.Phone,
    Accounts.City,
    LedgerGeneral.PaymentMode,
    LSTPaymentModes.PaymentModeName as PaymentMethod,
    OrgOffices.OfficeName
FROM LedgerGeneral 
LEFT JOIN Accounts ON AccountIdPK = AccountIdFK 
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK 
LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode");
                            aCmdTextBldr.AppendFormat(" WHERE {0}", aDbClient.BuildWhereClause(aFilter.ToDbFilter()));
                            // The account is matched on Accounts.AccountIdPK, so ledger rows whose
                            // account is missing from Accounts are excluded.
                            aCmdTextBldr.AppendFormat(" AND {0}.{1}='{2}'", "Accounts", "AccountIdPK", _AccountPK?.Replace("'", "''"));
                            // Ascending date order lets the summary row, dated just before the
                            // period, sit logically first.
                            aCmdTextBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", "LedgerGeneral", "CreatedDate");
                            _DataTable = aDbClient.Query(aCmdTextBldr.Text);

                            // The summary row is only added when the opening query returned a row
                            // and the period query returned a table, even if that table has no
                            // rows.
                            if (aPrevAccountBalanceDT?.Rows.Count > 0 && _DataTable != null)
                            {
                                DataRow aDR = _DataTable.NewRow();
                                // One second before _FromDate, matching the end of the opening
                                // range.
                                aDR["CreatedDate"] = _FromDate.AddSeconds(-1);
                                aDR["EntryDescription"] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                // DBNull sums, meaning no earlier entries, become zero; the row
                                // carries the earlier credit and debit totals, not a net balance.
                                aDR["Credit"] = aPrevAccountBalanceDT.Rows[0]["Credit"] == DBNull.Value ? (decimal)0.000 : aPrevAccountBalanceDT.Rows[0]["Credit"];
                                aDR["Debit"] = aPrevAccountBalanceDT.Rows[0]["Debit"] == DBNull.Value ? (decimal)0.000 : aPrevAccountBalanceDT.Rows[0]["Debit"];
                                aDR["AccountIdPK"] = _AccountPK;
                                // Name, phone and city are copied from the first period row; with
                                // no period rows they stay DBNull.
                                if (_DataTable.Rows.Count > 0)
                                {
                                    aDR["AccountName"] = _DataTable.Rows[0]["AccountName"];
                                    aDR["Phone"] = _DataTable.Rows[0]["Phone"];
                                    aDR["City"] = _DataTable.Rows[0]["City"];
                                }
                                // Inserted at index 0 so the summary comes before the period
                                // entries.
                                _DataTable.Rows.InsertAt(aDR, 0);
                                // Marks all rows, including the inserted one, as unchanged, so the
                                // table reports no pending additions.
                                _DataTable.AcceptChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    aReturnCode = HandleException(ex, enReturnCode.FailedToExecuteScript);
                }
            }
            return aReturnCode;
        }
        /// <summary>
        /// Lists sale orders in a date range, optionally narrowed by sales desk, creating user and
        /// order type.
        /// </summary>
        public enReturnCode SalesOrdersListReport(CRequestContext _RequestContext, int _OrderTypes, int _SaleDeskId, int _UserId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            enReturnCode aReturnCode = enReturnCode.Undefined;
            CDFilter aFilter = null;
            List<CDFilter> aFilters = new List<CDFilter>();

            // A desk id of zero or less means all desks.
            if (_SaleDeskId > 0)
            {
                aFilter = new CDFilter
                {
                    FieldName = String.Format("{0}.{1}", "SaleOrders", "SalesDeskIdFK"),
                    ContentType = enContentType.Value,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                aFilter.Values.Add(_SaleDeskId.ToString());
                aFilter.Values.Add(_SaleDeskId.ToString());
                aFilters.Add(aFilter);
            }

            // A user id of zero is still filtered on; only negative values mean all users.
            if (_UserId >= 0)
            {
                aFilter = new CDFilter
                {
                    FieldName = String.Format("{0}.{1}", "SaleOrders", "CreatedBy"),
                    ContentType = enContentType.Value,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                aFilter.Values.Add(_UserId.ToString());
                aFilter.Values.Add(_UserId.ToString());
                aFilters.Add(aFilter);
            }

            // The date range filter is always added, so the filter list is never empty when the
            // WHERE clause is built.
            aFilter = new CDFilter
            {
                FieldName = String.Format("{0}.{1}", "SaleOrders", "CreatedDate"),
                ContentType = enContentType.QueryOperator,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            aFilter.Values.Add(_FromDate);
            aFilter.Values.Add(_ToDate);
            aFilters.Add(aFilter);

            // Only the offline and online order types add a filter; any other value returns orders
            // of all types.
            if (_OrderTypes == (int)enOrderType.OFFLINE || _OrderTypes == (int)enOrderType.ONLINE)
            {
                aFilter = new CDFilter
                {
                    FieldName = String.Format("{0}.{1}", "SaleOrders", "OrderTypeIdFK"),
                    ContentType = enContentType.Value,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                aFilter.Values.Add(_OrderTypes.ToString());
                aFilter.Values.Add(_OrderTypes.ToString());
                aFilters.Add(aFilter);
            }

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient aDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr aCmdTextBldr = new CCmdBldr(255))
                        {
                            // SerNo and OrderType are both the literal 1 on every row. All joins
                            // are LEFT joins, so an order with no account, desk, office, payment
                            // mode or user still appears with NULLs.
                            aCmdTextBldr.AppendFormat(
@"SELECT 
    1 AS SerNo,
    1 AS OrderType,
    SaleOrders.InvoiceNumber,
    Accounts.AccountName,
    LSTIdentityTypes.IdentityTypeName,
    Accounts.IdentityNumber,
    SaleOrders.QuantitySold,
    SaleOrders.ItemsSubTotal,
    SaleOrders.ItemsDiscountAmount,
    SaleOrders.ItemsTaxableSubTotal,
    SaleOrders.ItemsTaxAmount,
    SaleOrders.ItemsTotal,
    SaleOrders.OrderSubTotal,
    SaleOrders.OrderCustomerDiscountAmount,
    SaleOrders.OrderDiscountAmount,
    SaleOrders.OrderTaxableSubTotal,
    SaleOrders.OrderTaxAmount,
    SaleOrders.OrderExpensesAmount,
    SaleOrders.OrderTotal,
    SaleOrders.GrandSubTotal,
    SaleOrders.GrandDiscountAmount,
    SaleOrders.GrandTaxableSubTotal,
    SaleOrders.GrandTaxAmount,
    SaleOrders.GrandExpensesAmount,
    SaleOrders.GrandTotal,
    SaleOrders.PaidSettled,
    SaleOrders.UnpaidUnsettled,
    SaleOrders.CreatedDate,
    SaleOrders.PaymentModeIdFK,
    LSTPaymentModes.PaymentModeName,
    UserProfile.FullName CreatedByUser,
    OrgOfficeSalesDesks.SalesDeskName AS SaleDeskName,
    OrgOffices.OfficeName
FROM SaleOrders 
LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrders.AccountIdFK 
LEFT JOIN LSTIdentityTypes ON LSTIdentityTypes.IdentityTypeIdPK=Accounts.IdentityTypeIdFK
LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=SaleOrders.SalesDeskIdFK 
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=SaleOrders.OfficeIdFK 
LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=SaleOrders.PaymentModeIdFK
LEFT JOIN UserProfile ON SaleOrders.CreatedBy=UserProfile.ProfileIdPK");                            
                            // BuildWhereClause turns the whole filter list into the condition text
                            // appended after WHERE.
                            aCmdTextBldr.AppendFormat(" WHERE {0}", aDbClient.BuildWhereClause(aFilters.ToDbFilter()));
                            aCmdTextBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", "SaleOrders", "CreatedDate");
                            _DataTable = aDbClient.Query(aCmdTextBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    aReturnCode = HandleException(ex, enReturnCode.FailedToExecuteScript);
                }
            }
            return aReturnCode;
        }
        /// <summary>
        /// Restaurant order version of the sales list; it also filters on order status, COMPLETED
        /// by default, and returns who completed each order and when.
        /// </summary>
        public enReturnCode RestuSalesOrdersListReport(CRequestContext _RequestContext, int _OrderTypes, int _SaleDeskId, int _UserId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable, enRestuOrderStatus _RestuOrderStatus = enRestuOrderStatus.COMPLETED)
        {
            enReturnCode aReturnCode = enReturnCode.Undefined;
            CDFilter aFilter = null;
            List<CDFilter> aFilters = new List<CDFilter>();

            if (_SaleDeskId > 0)
            {
                aFilter = new CDFilter
                {
                    FieldName = String.Format("{0}.{1}", "RestuOrders", "SalesDeskIdFK"),
                    ContentType = enContentType.Value,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                aFilter.Values.Add(_SaleDeskId.ToString());
                aFilter.Values.Add(_SaleDeskId.ToString());
                aFilters.Add(aFilter);
            }

            // As in the sales list, zero is a real user id and negatives skip the filter.
            if (_UserId >= 0)
            {
                // The user filter matches ModifiedBy, the user shown as CompletedByUser, not the
                // creator.
                aFilter = new CDFilter
                {
                    FieldName = String.Format("{0}.{1}", "RestuOrders", "ModifiedBy"),
                    ContentType = enContentType.Value,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                aFilter.Values.Add(_UserId.ToString());
                aFilter.Values.Add(_UserId.ToString());
                aFilters.Add(aFilter);
            }

            aFilter = new CDFilter
            {
                FieldName = String.Format("{0}.{1}", "RestuOrders", "CreatedDate"),
                ContentType = enContentType.QueryOperator,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            aFilter.Values.Add(_FromDate);
            aFilter.Values.Add(_ToDate);
            aFilters.Add(aFilter);

            if (_OrderTypes == (int)enOrderType.OFFLINE || _OrderTypes == (int)enOrderType.ONLINE)
            {
                aFilter = new CDFilter
                {
                    FieldName = String.Format("{0}.{1}", "RestuOrders", "OrderTypeIdFK"),
                    ContentType = enContentType.Value,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                aFilter.Values.Add(_OrderTypes.ToString());
                aFilter.Values.Add(_OrderTypes.ToString());
                aFilters.Add(aFilter);
            }

            // The status filter is always added, so only one status is reported per call.
            aFilter = new CDFilter
            {
                FieldName = String.Format("{0}.{1}", "RestuOrders", "RestuOrderStatusIdFK"),
                ContentType = enContentType.Value,
                CLRDataType = typeof(int).ToString(),
                Operator = "EqualTo"
            };
            aFilter.Values.Add(((int)_RestuOrderStatus).ToString());
            aFilter.Values.Add(((int)_RestuOrderStatus).ToString());
            aFilters.Add(aFilter);

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient aDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr aCmdTextBldr = new CCmdBldr(255))
                        {
                            // UserProfile is joined twice: once for the creator and once, as
                            // UserProfile2, for ModifiedBy. ModifiedDate is returned as
                            // CompletedDate.
                            aCmdTextBldr.AppendFormat(
@"SELECT 
1 AS SerNo,
RestuOrders.InvoiceNumber,
RestuOrders.AccountIdFK,
Accounts.AccountName,
LSTIdentityTypes.IdentityTypeName,
Accounts.IdentityNumber,
RestuOrders.QuantitySold,
RestuOrders.ItemsSubTotal,
RestuOrders.ItemsDiscountAmount,
RestuOrders.ItemsTaxableSubTotal,
RestuOrders.ItemsTaxAmount,
RestuOrders.ItemsTotal,
RestuOrders.OrderSubTotal,
RestuOrders.OrderCustomerDiscountAmount,
RestuOrders.OrderDiscountAmount,
RestuOrders.OrderTaxableSubTotal,
RestuOrders.OrderTaxAmount,
RestuOrders.OrderExpensesAmount,
RestuOrders.OrderTotal,
RestuOrders.GrandSubTotal,
RestuOrders.GrandDiscountAmount,
RestuOrders.GrandTaxableSubTotal,
RestuOrders.GrandTaxAmount,
RestuOrders.GrandExpensesAmount,
RestuOrders.Tip,
RestuOrders.GrandTotal,
RestuOrders.PaidSettled,
RestuOrders.UnpaidUnsettled,
RestuOrders.SalesDeskIdFK,
RestuOrders.OfficeIdFK,
OrgOffices.OfficeName,
RestuOrders.PaymentModeIdFK,
LSTPaymentModes.PaymentModeName,
RestuOrders.CreatedDate,
UserProfile.FullName CreatedByUser,
RestuOrders.ModifiedDate CompletedDate,
UserProfile2.FullName CompletedByUser,
OrgOfficeSalesDesks.SalesDeskName AS SaleDeskName,
OrgOffices.OfficeName
FROM RestuOrders 
LEFT JOIN Accounts ON Accounts.AccountIdPK=RestuOrders.AccountIdFK 
LEFT JOIN LSTIdentityTypes ON LSTIdentityTypes.IdentityTypeIdPK=Accounts.IdentityTypeIdFK
LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=RestuOrders.SalesDeskIdFK 
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=RestuOrders.OfficeIdFK 
LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=RestuOrders.PaymentModeIdFK
LEFT JOIN UserProfile ON RestuOrders.CreatedBy=UserProfile.ProfileIdPK
LEFT JOIN UserProfile AS UserProfile2 ON RestuOrders.ModifiedBy=UserProfile2.ProfileIdPK");
                            // The list always holds at least the date and status filters before
                            // BuildWhereClause runs.
                            aCmdTextBldr.AppendFormat(" WHERE {0}", aDbClient.BuildWhereClause(aFilters.ToDbFilter()));
                            aCmdTextBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", "RestuOrders", "CreatedDate");
                            _DataTable = aDbClient.Query(aCmdTextBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    aReturnCode = HandleException(ex, enReturnCode.FailedToExecuteScript);
                }
            }
            return aReturnCode;
        }
    }
}
