/*
 * Builds and runs the SQL behind several sales and reservation list reports, each filling a
 * caller-supplied DataTable through a ref parameter. Each method first turns its arguments into a
 * list of CDFilter conditions, then has a CDbClient turn that list into a WHERE clause that is
 * appended to a hand-written SELECT held in a CCmdBldr. Two methods combine sale-order and
 * returned-order rows with UNION ALL and tag each row with OrderType 1 or -1. Two of them also
 * limit rows to the office ids in the request context. Every method catches exceptions inside its
 * try block and returns the code from HandleException.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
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
        #region [Sales/Service Orders List Report]
        /// <summary>
        /// Fills _DataTable with reservation rows and _DataTablePayments with the payments of those
        /// same reservations. Both queries run on one CDbClient and use one filter list. An
        /// optional desk, an optional creator, a created-date range that is always present, and an
        /// optional order type narrow the results. If no exception is caught, the method returns
        /// enReturnCode.Undefined unchanged. If one is caught, it returns HandleException's code.
        /// </summary>
        public enReturnCode PropertyOrdersListReport(
            CRequestContext _RequestContext,
            int _OrderTypes,
            int _SaleDeskId,
            int _UserId,
            DateTime _FromDate,
            DateTime _ToDate,
            ref DataTable _DataTable, ref DataTable _DataTablePayments
            )
        {
            enReturnCode errCode = enReturnCode.Undefined;
            #region [Report Options Filters]
            // Holds each integer filter while it is built. Every instance is added to
            // optionsFilters before the variable is reassigned, so the list keeps separate filter
            // objects.
            CDFilter saleDeskFilter = null;
            var optionsFilters = new List<CDFilter>();
            // A desk id of zero or less adds no desk condition, so reservations from all desks are
            // included.
            if (_SaleDeskId > 0)
            {
                saleDeskFilter = new CDFilter
                {
                    FieldName = $"{PropertyReservations.__TableName}.{nameof(PropertyReservations.SalesDeskIdFK)}",
                    ContentType = enContentType.Integer,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                };
                saleDeskFilter.Values.Add(_SaleDeskId.ToString());
                saleDeskFilter.Values.Add(_SaleDeskId.ToString());
                optionsFilters.Add(saleDeskFilter);
            }
            // The user condition is added only for a positive user id. Zero or a negative id
            // includes every creator.
            if (_UserId > 0)
            {
                // Builds a separate filter object on the CreatedBy column. Reusing the variable
                // name does not change the desk filter that is already in the list.
                saleDeskFilter = new CDFilter
                {
                    FieldName = $"{PropertyReservations.__TableName}.{nameof(PropertyReservations.CreatedBy)}",
                    ContentType = enContentType.Integer,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                };
                saleDeskFilter.Values.Add(_UserId.ToString());
                saleDeskFilter.Values.Add(_UserId.ToString());
                optionsFilters.Add(saleDeskFilter);
            }
            // The date filter is added unconditionally. This guarantees the filter list is never
            // empty, so the " WHERE {0}" appended later always has a condition after it. The two
            // range ends are added as DateTime values, from first and then to.
            var fromToDateFilter = new CDFilter
            {
                FieldName = $"{PropertyReservations.__TableName}.{nameof(PropertyReservations.CreatedDate)}",
                ContentType = enContentType.DateAndTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = CDbFilter.OPERATOR_BETWEEN
            };
            fromToDateFilter.Values.Add(_FromDate);
            fromToDateFilter.Values.Add(_ToDate);
            optionsFilters.Add(fromToDateFilter);
            // Only order types 0 and 1 add an OrderTypeIdFK condition. For example, _OrderTypes =
            // 1 adds OrderTypeIdFK equal to "1", while 2 or -1 adds nothing and every order type
            // is returned.
            if (_OrderTypes == 0 || _OrderTypes == 1)
            {
                saleDeskFilter = new CDFilter
                {
                    FieldName = $"{PropertyReservations.__TableName}.{nameof(PropertyReservations.OrderTypeIdFK)}",
                    ContentType = enContentType.Integer,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                };
                saleDeskFilter.Values.Add(_OrderTypes.ToString());
                saleDeskFilter.Values.Add(_OrderTypes.ToString());
                optionsFilters.Add(saleDeskFilter);
            }
            #endregion [Report Options Filters]
            try
            {
                // One client serves both queries and is disposed when the block ends, after both
                // results are assigned.
                using (var dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (var sbCmdTick = new CCmdBldr(255))
                    {
                        // LEFT JOINs keep a reservation row even when its account, desk, office,
                        // status or user has no match; those columns then come back null.
                        // UserProfile is joined twice under different aliases, once for the
                        // creator and once for the last modifier. ModifiedDate and the modifier's
                        // name are returned as CompletedDate and CompletedByUser.
                        sbCmdTick.AppendFormat(@"SELECT 
    PropertyReservations.PropertyReservationIdPK,
	PropertyReservations.ReservationNumber,
	PropertyReservations.InvoiceNumber,
	PropertyReservations.ReservationReference,
	Accounts.AccountName,
	PropertyReservations.PropertyFloorId,
	PropertyReservations.PropertyFloorName,
	PropertyReservations.PropertyUnitId,
	PropertyReservations.PropertyUnitName,
	PropertyReservations.GuestCountAdults,
	PropertyReservations.GuestCountChildren,
	PropertyReservations.ReservationDate,
	PropertyReservations.ReserveFrom,
	PropertyReservations.ReserveTo,
	PropertyReservations.GrandSubTotal,
	PropertyReservations.GrandDiscountAmount,
	PropertyReservations.GrandTaxableSubTotal,
	PropertyReservations.GrandTaxAmount,
	PropertyReservations.GrandExpensesAmount,
	PropertyReservations.ServiceCharges,
	PropertyReservations.Tip,
	PropertyReservations.GrandTotal,
	PropertyReservations.PaidSettled,
	PropertyReservations.UnpaidUnsettled,
	PropertyReservations.PropertyReservationStatusIdFK,
    PropertyReservationStatus.PropertyReservationStatusName,
	PropertyReservations.SalesDeskIdFK,
	PropertyReservations.OfficeIdFK,
	OrgOffices.OfficeName,
	PropertyReservations.CreatedDate,
	UserProfile.FullName CreatedByUser,
	PropertyReservations.ModifiedDate CompletedDate,
	UserProfile2.FullName CompletedByUser,
	OrgOfficeSalesDesks.SalesDeskName AS SaleDeskName,
	OrgOffices.OfficeName
from PropertyReservations
LEFT JOIN Accounts ON Accounts.AccountIdPK=PropertyReservations.AccountIdFK 
LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=PropertyReservations.SalesDeskIdFK 
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=PropertyReservations.OfficeIdFK 
LEFT JOIN PropertyReservationStatus ON PropertyReservations.PropertyReservationStatusIdFK=PropertyReservationStatus.PropertyReservationStatusIdPK
LEFT JOIN UserProfile ON PropertyReservations.CreatedBy=UserProfile.ProfileIdPK
LEFT JOIN UserProfile AS UserProfile2 ON PropertyReservations.ModifiedBy=UserProfile2.ProfileIdPK");
                        // The filters name columns as PropertyReservations.<column>, so the clause
                        // fits this FROM even with the joined tables present.
                        sbCmdTick.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(optionsFilters.ToDbFilter()));
                        sbCmdTick.AppendFormat(" ORDER BY {0}.{1} ASC ", PropertyReservations.__TableName, nameof(PropertyReservations.CreatedDate));

                        // _DataTable is assigned before the payments query runs. If that second
                        // query throws, the caller keeps the new reservation table but whatever
                        // _DataTablePayments held before.
                        _DataTable = dbClient.Query(sbCmdTick.Text);
                    }
                    using (var sbCmdTick = new CCmdBldr(255))
                    {
                        // The INNER JOIN drops any payment whose PaymentMode has no matching
                        // LSTPaymentModes row. The literal ends with an opened IN( that the next
                        // two appends complete.
                        sbCmdTick.AppendFormat(@"SELECT PropertyReservationPaymentIdPK
      ,PropertyReservationIdFK
      ,PaymentDate
      ,PaymentMode
      ,Amount
	  ,LSTPaymentModes.PaymentModeName
  FROM PropertyReservationPayments
  INNER JOIN LSTPaymentModes ON PropertyReservationPayments.PaymentMode=LSTPaymentModes.PaymentModeIdPK
WHERE PropertyReservationIdFK IN(");

                        // The subquery repeats the same filter list against PropertyReservations
                        // alone. Every filter refers only to that table's columns, so the
                        // reservation ids match the set selected by the first query.
                        sbCmdTick.AppendFormat("SELECT PropertyReservationIdPK FROM PropertyReservations WHERE {0}", dbClient.BuildWhereClause(optionsFilters.ToDbFilter()));
                        // Closes the IN list opened in the payments SELECT. Without it the SQL is
                        // unbalanced.
                        sbCmdTick.Append(")");

                        _DataTablePayments = dbClient.Query(sbCmdTick.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception does not propagate. The caller sees it only through the returned
                // code, and any ref table not yet assigned keeps its previous value.
                errCode = HandleException(ex);
            }

            return errCode;
        }
        /// <summary>
        /// Fills _DataTable with returned orders created between the two dates, in ascending
        /// creation order. The date range is the only filter. It applies no desk, user, order-type
        /// or office restriction.
        /// </summary>
        public enReturnCode SalesOrdersReturnedListReport(
            CRequestContext _RequestContext,
            DateTime _FromDate,
            DateTime _ToDate,
            ref DataTable _DataTable
            )
        {
            enReturnCode errCode = enReturnCode.Undefined;
            #region [Report Options Filters]
            // A single filter is converted directly with ToDbFilter instead of going into a list.
            // Since it is always present, the WHERE clause always has content.
            var fromToDateFilter = new CDFilter
            {
                FieldName = $"{SaleOrdersReturned.__TableName}.{nameof(SaleOrdersReturned.CreatedDate)}",
                ContentType = enContentType.DateAndTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = CDbFilter.OPERATOR_BETWEEN
            };
            fromToDateFilter.Values.Add(_FromDate);
            fromToDateFilter.Values.Add(_ToDate);
            #endregion [Report Options Filters]
            // The outer client is constructed before the try block, so an exception from its
            // constructor reaches the caller instead of going through HandleException.
            using (var xcConnection = new CDbClient(PrimaryDbSettings))
            {

                try
                {
                    using (var dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var sbCmdTick = new CCmdBldr(255))
                        {
                            // SerNo is the constant 1 on every row. The three LEFT JOINs keep
                            // returns whose account, desk or office is missing, with null names in
                            // those columns.
                            sbCmdTick.AppendFormat(@"SELECT 
    1 AS SerNo,
    SaleOrdersReturned.InvoiceNumber,
    Accounts.AccountName,
    SaleOrdersReturned.QuantitySold,
    SaleOrdersReturned.ItemsSubTotal,
    SaleOrdersReturned.ItemsDiscountAmount,
    SaleOrdersReturned.ItemsTaxableSubTotal,
    SaleOrdersReturned.ItemsTaxAmount,
    SaleOrdersReturned.ItemsTotal,
    SaleOrdersReturned.OrderSubTotal,
    SaleOrdersReturned.OrderCustomerDiscountAmount,
    SaleOrdersReturned.OrderDiscountAmount,
    SaleOrdersReturned.OrderTaxableSubTotal,
    SaleOrdersReturned.OrderTaxAmount,
    SaleOrdersReturned.OrderExpensesAmount,
    SaleOrdersReturned.OrderTotal,
    SaleOrdersReturned.GrandSubTotal,
    SaleOrdersReturned.GrandDiscountAmount,
    SaleOrdersReturned.GrandTaxableSubTotal,
    SaleOrdersReturned.GrandTaxAmount,
    SaleOrdersReturned.GrandExpensesAmount,
    SaleOrdersReturned.GrandTotal,
    SaleOrdersReturned.PaidSettled,
    SaleOrdersReturned.CreatedDate,
    OrgOfficeSalesDesks.SalesDeskName AS SaleDeskName,
    OrgOffices.OfficeName
FROM SaleOrdersReturned
LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrdersReturned.AccountIdFK
LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=SaleOrdersReturned.SalesDeskIdFK
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=SaleOrdersReturned.OfficeIdFK");

                            sbCmdTick.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(fromToDateFilter.ToDbFilter()));
                            sbCmdTick.AppendFormat(" ORDER BY {0}.{1} ASC ", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.CreatedDate));

                            // The returned table replaces whatever the caller passed in. On a
                            // caught exception it is left as passed.
                            _DataTable = dbClient.Query(sbCmdTick.Text);
                        }

                    }
                }
                catch (Exception ex)
                {
                    errCode = HandleException(ex);
                }

            }
            return errCode;
        }
        #endregion [Sales/Service Orders List Report]

        #region [Sales/Service Orders List Report]
        /// <summary>
        /// Returns sale orders and returned orders as one table sorted by CreatedDate. Sale rows
        /// carry OrderType 1 and OrderTypeName 'Sale'; return rows carry -1 and 'Return'. Desk,
        /// creator and order-type filters apply only to the sale branch. The date range and the
        /// request's office list apply to both branches. _RequestContext and its Offices collection
        /// are dereferenced, so both must be non-null.
        /// </summary>
        public enReturnCode SalesAndSaleOrdersReturnedListReportData(
            CRequestContext _RequestContext,
            int _OrderTypes,
            int _SaleDeskId,
            int _UserId,
            DateTime _FromDate,
            DateTime _ToDate,
            ref DataTable _DataTable
            )
        {
            enReturnCode errCode = enReturnCode.Undefined;
            #region [Report Options Filters]
            CDFilter saleDeskFilter = null;
            var optionsFilters = new List<CDFilter>();
            // A desk id of zero or less adds no desk condition to the sale branch.
            if (_SaleDeskId > 0)
            {
                saleDeskFilter = new CDFilter
                {
                    FieldName = $"{SaleOrders.__TableName}.{nameof(SaleOrders.SalesDeskIdFK)}",
                    ContentType = enContentType.Integer,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                };
                saleDeskFilter.Values.Add(_SaleDeskId.ToString());
                saleDeskFilter.Values.Add(_SaleDeskId.ToString());
                optionsFilters.Add(saleDeskFilter);
            }
            // A user id of zero or less adds no creator condition, so sales by every creator are
            // included.
            if (_UserId > 0)
            {
                saleDeskFilter = new CDFilter
                {
                    FieldName = $"{SaleOrders.__TableName}.{nameof(SaleOrders.CreatedBy)}",
                    ContentType = enContentType.Integer,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                };
                saleDeskFilter.Values.Add(_UserId.ToString());
                saleDeskFilter.Values.Add(_UserId.ToString());
                optionsFilters.Add(saleDeskFilter);
            }
            // The sale-branch date range is always added, so the sale WHERE clause is never empty.
            // It names SaleOrders.CreatedDate, so it cannot be reused for the returns branch.
            var fromToDateFilter = new CDFilter
            {
                FieldName = $"{SaleOrders.__TableName}.{nameof(SaleOrders.CreatedDate)}",
                ContentType = enContentType.DateAndTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = CDbFilter.OPERATOR_BETWEEN
            };
            fromToDateFilter.Values.Add(_FromDate);
            fromToDateFilter.Values.Add(_ToDate);
            optionsFilters.Add(fromToDateFilter);
            // Values other than 0 and 1 leave order types unfiltered on the sale branch. The
            // returns branch never checks order type at all.
            if (_OrderTypes == 0 || _OrderTypes == 1)
            {
                saleDeskFilter = new CDFilter
                {
                    FieldName = $"{SaleOrders.__TableName}.{nameof(SaleOrders.OrderTypeIdFK)}",
                    ContentType = enContentType.Integer,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                };
                saleDeskFilter.Values.Add(_OrderTypes.ToString());
                saleDeskFilter.Values.Add(_OrderTypes.ToString());
                optionsFilters.Add(saleDeskFilter);
            }
            // The returns branch gets its own list, holding only a date filter on
            // SaleOrdersReturned.CreatedDate. It uses the same from and to values as the sale
            // branch.
            var returnedOptionsFilters = new List<CDFilter>();
            fromToDateFilter = new CDFilter
            {
                FieldName = $"{SaleOrdersReturned.__TableName}.{nameof(SaleOrdersReturned.CreatedDate)}",
                ContentType = enContentType.DateAndTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = CDbFilter.OPERATOR_BETWEEN
            };
            fromToDateFilter.Values.Add(_FromDate);
            fromToDateFilter.Values.Add(_ToDate);
            returnedOptionsFilters.Add(fromToDateFilter);
            #endregion [Report Options Filters]

            using (var xcConnection = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var sbCmdTick = new CCmdBldr(255))
                        {
                            // The column list must match the return branch's list in count and
                            // order for UNION ALL to line up. QuantityReturned is the literal
                            // 0.0000000 here and in the return branch.
                            sbCmdTick.AppendFormat(@"SELECT 
                                                    1 AS SerNo,
                                                    1 As OrderType,
                                                    'Sale' As OrderTypeName,
                                                    SaleOrders.SaleOrderIdPK,
                                                    SaleOrders.InvoiceNumber,
                                                    SaleOrders.AccountIdFK,
                                                    Accounts.AccountName,
                                                    SaleOrders.QuantitySold,
                                                    0.0000000 AS QuantityReturned,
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
                                                    SaleOrders.OfficeIdFK,
                                                    OrgOffices.OfficeName,
                                                    SaleOrders.PaymentModeIdFK,
	                                                LSTPaymentModes.PaymentModeName
                                                FROM SaleOrders 
                                                LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrders.AccountIdFK 
                                                LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=SaleOrders.OfficeIdFK 
                                                LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=SaleOrders.PaymentModeIdFK");

                            sbCmdTick.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(optionsFilters.ToDbFilter()));
                            // With no offices in the context, the format string is empty and
                            // nothing is appended. With offices {3, 7}, it appends " AND
                            // SaleOrders.OfficeIdFK IN (3,7)".
                            sbCmdTick.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", SaleOrders.__TableName, nameof(SaleOrders.OfficeIdFK), string.Join(",", _RequestContext.Offices));

                            // Ends the sale SELECT on its own line, so UNION ALL sits on a
                            // separate line and does not merge into the office clause.
                            sbCmdTick.AppendLine("");
                            sbCmdTick.AppendLine("UNION ALL");
                            // This branch reads the same column set from SaleOrdersReturned,
                            // including its SaleOrderIdPK and UnpaidUnsettled. Callers can tell
                            // the two sources apart only by OrderType or OrderTypeName.
                            sbCmdTick.AppendFormat(@"SELECT 
                                                    1 AS SerNo,
                                                    -1 As OrderType,
                                                    'Return' As OrderTypeName,
                                                    SaleOrdersReturned.SaleOrderIdPK,
                                                    SaleOrdersReturned.InvoiceNumber,
                                                    SaleOrdersReturned.AccountIdFK,
                                                    Accounts.AccountName,
                                                    SaleOrdersReturned.QuantitySold,
                                                    0.0000000 AS QuantityReturned,
                                                    SaleOrdersReturned.ItemsSubTotal,
                                                    SaleOrdersReturned.ItemsDiscountAmount,
                                                    SaleOrdersReturned.ItemsTaxableSubTotal,
                                                    SaleOrdersReturned.ItemsTaxAmount,
                                                    SaleOrdersReturned.ItemsTotal,
                                                    SaleOrdersReturned.OrderSubTotal,
                                                    SaleOrdersReturned.OrderCustomerDiscountAmount,
                                                    SaleOrdersReturned.OrderDiscountAmount,
                                                    SaleOrdersReturned.OrderTaxableSubTotal,
                                                    SaleOrdersReturned.OrderTaxAmount,
                                                    SaleOrdersReturned.OrderExpensesAmount,
                                                    SaleOrdersReturned.OrderTotal,
                                                    SaleOrdersReturned.GrandSubTotal,
                                                    SaleOrdersReturned.GrandDiscountAmount,
                                                    SaleOrdersReturned.GrandTaxableSubTotal,
                                                    SaleOrdersReturned.GrandTaxAmount,
                                                    SaleOrdersReturned.GrandExpensesAmount,
                                                    SaleOrdersReturned.GrandTotal,
                                                    SaleOrdersReturned.PaidSettled,
                                                    SaleOrdersReturned.UnpaidUnsettled,
                                                    SaleOrdersReturned.CreatedDate,
                                                    SaleOrdersReturned.OfficeIdFK,
                                                    OrgOffices.OfficeName,
                                                    SaleOrdersReturned.PaymentModeIdFK,
	                                                LSTPaymentModes.PaymentModeName
                                                FROM SaleOrdersReturned
                                                LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrdersReturned.AccountIdFK
                                                LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=SaleOrdersReturned.OfficeIdFK
                                                LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=SaleOrdersReturned.PaymentModeIdFK");

                            sbCmdTick.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(returnedOptionsFilters.ToDbFilter()));
                            // Applies the same office restriction to returns, using the returned
                            // table's OfficeIdFK. An empty office list again adds nothing.
                            sbCmdTick.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.OfficeIdFK), string.Join(",", _RequestContext.Offices));

                            // Wrapping the union in a derived table lets a single ORDER BY sort
                            // sales and returns together by their shared CreatedDate column.
                            // Interleaved rows come out in time order.
                            _DataTable = dbClient.Query($@"SELECT * FROM ({sbCmdTick.Text}) tmpTbl ORDER BY CreatedDate ASC");
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The exception is turned into a return code here. _DataTable keeps its prior
                    // value because Query never returned.
                    errCode = HandleException(ex);
                }
            }
            return errCode;
        }
        /// <summary>
        /// Returns one row per order with that order's total item quantity. Sale orders are summed
        /// from SaleOrderItems.QuantitySold and tagged OrderType 1. Returned orders are summed from
        /// SaleOrdersReturnedItems.QuantityReturned and tagged -1. The query has no ORDER BY, so
        /// row order is left to the database.
        /// </summary>
        public enReturnCode SalesAndSaleOrdersReturnedListReportDataEx(
            CRequestContext _RequestContext,
            int _OrderTypes,
            DateTime _FromDate,
            DateTime _ToDate,
            ref DataTable _DataTable
            )
        {
            enReturnCode errCode = enReturnCode.Undefined;
            #region [Report Options Filters]
            // The sale list always starts with the date filter, so the sale WHERE clause is never
            // empty.
            var optionsFilters = new List<CDFilter>();
            var fromToDateFilter = new CDFilter
            {
                FieldName = $"{SaleOrders.__TableName}.{nameof(SaleOrders.CreatedDate)}",
                ContentType = enContentType.DateAndTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = CDbFilter.OPERATOR_BETWEEN
            };
            fromToDateFilter.Values.Add(_FromDate);
            fromToDateFilter.Values.Add(_ToDate);
            optionsFilters.Add(fromToDateFilter);
            // As in the other reports, only 0 or 1 add an OrderTypeIdFK condition, and only on
            // SaleOrders. The variable is reassigned to this new object, while the date filter
            // already in the list stays as it was.
            if (_OrderTypes == 0 || _OrderTypes == 1)
            {
                fromToDateFilter = new CDFilter
                {
                    FieldName = $"{SaleOrders.__TableName}.{nameof(SaleOrders.OrderTypeIdFK)}",
                    ContentType = enContentType.Integer,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CDbFilter.OPERATOR_EQUALTO
                };
                fromToDateFilter.Values.Add(_OrderTypes.ToString());
                fromToDateFilter.Values.Add(_OrderTypes.ToString());
                optionsFilters.Add(fromToDateFilter);
            }
            var returnedOptionsFilters = new List<CDFilter>();
            // The date filter is reassigned to a new object bound to
            // SaleOrdersReturned.CreatedDate for the returns list. The earlier filters remain in
            // optionsFilters.
            fromToDateFilter = new CDFilter
            {
                FieldName = $"{SaleOrdersReturned.__TableName}.{nameof(SaleOrdersReturned.CreatedDate)}",
                ContentType = enContentType.DateAndTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = CDbFilter.OPERATOR_BETWEEN
            };
            fromToDateFilter.Values.Add(_FromDate);
            fromToDateFilter.Values.Add(_ToDate);
            returnedOptionsFilters.Add(fromToDateFilter);
            #endregion [Report Options Filters]

            using (var xcConnection = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (var sbCmdTick = new CCmdBldr(255))
                        {
                            #region [SaleOrders - Order Items]
                            // The IN subquery selects ids of sale orders matching the filters, and
                            // the outer query sums item quantities per order id. For example, an
                            // order with two item rows of quantity 2 and 3 yields OrderType 1, its
                            // id, and Quantity 5. An order with no item rows yields no row.
                            sbCmdTick.AppendFormat(@"SELECT 1 AS OrderType,SaleOrderIdFK, SUM(QuantitySold) AS Quantity FROM SaleOrderItems WHERE SaleOrderIdFK IN(SELECT 
                                                    SaleOrders.SaleOrderIdPK
                                                FROM SaleOrders 
                                                LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrders.AccountIdFK 
                                                LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=SaleOrders.SalesDeskIdFK 
                                                LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=SaleOrders.OfficeIdFK 
                                                LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=SaleOrders.PaymentModeIdFK");
                            sbCmdTick.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(optionsFilters.ToDbFilter()));
                            // The office restriction is placed inside the subquery, so it limits
                            // which order ids are summed. An empty office list appends nothing.
                            sbCmdTick.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", SaleOrders.__TableName, nameof(SaleOrders.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                            // The closing parenthesis ends the IN subquery before the grouping.
                            // Without it the GROUP BY would sit inside the subquery.
                            sbCmdTick.AppendLine(") GROUP BY SaleOrderIdFK");
                            #endregion [SaleOrders - Order Items]

                            // UNION ALL keeps both result sets as they are, so a sale and a return
                            // that share an id still come back as two rows told apart by
                            // OrderType.
                            sbCmdTick.AppendLine("UNION ALL");

                            #region [SaleOrdersReturned - Order Items]
                            // Return items are matched to SaleOrdersReturned.SaleOrderIdPK through
                            // SaleOrderIdFK, and QuantityReturned is summed per order. Only the
                            // date range and offices narrow this branch.
                            sbCmdTick.AppendFormat(@"SELECT -1 AS OrderType, SaleOrderIdFK, SUM(QuantityReturned) AS Quantity FROM SaleOrdersReturnedItems WHERE SaleOrderIdFK IN(SELECT 
                                                    SaleOrdersReturned.SaleOrderIdPK
                                                FROM SaleOrdersReturned
                                                LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrdersReturned.AccountIdFK
                                                LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=SaleOrdersReturned.SalesDeskIdFK
                                                LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=SaleOrdersReturned.OfficeIdFK
                                                LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=SaleOrdersReturned.PaymentModeIdFK");
                            sbCmdTick.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(returnedOptionsFilters.ToDbFilter()));
                            sbCmdTick.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                            sbCmdTick.AppendLine(") GROUP BY SaleOrderIdFK");
                            #endregion [SaleOrdersReturned - Order Items]

                            // The whole union is run as built, with no wrapping or sorting. The
                            // three columns OrderType, SaleOrderIdFK and Quantity replace the
                            // caller's table.
                            _DataTable = dbClient.Query(sbCmdTick.Text);
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including one from building the WHERE clauses, is caught here,
                    // and _DataTable keeps its prior value.
                    errCode = HandleException(ex);
                }
            }
            return errCode;
        }
        #endregion [Sales/Service Orders List Report]
    }
}
