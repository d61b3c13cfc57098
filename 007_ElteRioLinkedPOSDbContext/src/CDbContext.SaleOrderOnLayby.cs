/*
 * Reads layby sales orders from SaleOrderOnLayby and its child tables for CDbContext.
 * GetSaleOrderOnLayby fetches one order header by key, with status, account, office, desk and user
 * names resolved through LEFT JOINs. GetSaleOrderOnLaybyItems and GetSaleOrderOnLaybyPayments
 * fetch the child rows whose SaleOrderOnLaybyIdFK equals that same key, so one id serves all three
 * calls. GetSaleOrderOnLaybyList and GetLaybyItemsStockReportData return DataTables for list and
 * stock views, optionally narrowed by CDFilter conditions applied to a wrapped derived table. Each
 * method opens its own CDbClient, catches exceptions raised while building and running its query,
 * and reports them only through enReturnCode.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Loads one layby order header. The ref value is set from QueryFirstOrDefault, so an id
        /// with no match yields that call's default result. If an exception occurs, the caller
        /// keeps its previous value.
        /// </summary>
        public enReturnCode GetSaleOrderOnLayby(CRequestContext _RequestContext, string SaleOrderOnLaybyId,
                                                ref SaleOrderOnLayby _SaleOrderLayby)
        {
            // Remains Success unless the query throws, in which case HandleException decides the
            // code.
            enReturnCode enRetCode = enReturnCode.Success;
            using (CDbClient dbCient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmd = new CCmdBldr())
                    {
                        cmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnLayby)));
                        cmd.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountNumber");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "LSTLaybyStatus", "LaybyStatusName", "LaybyStatusName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        // UserProfile supplies four different names, so it is joined four times.
                        // The first join uses the bare table name and the others the aliases
                        // UserProfile2 to UserProfile4. For example, the next line expands to
                        // ,UserProfile2.FullName AS ModifiedByName.
                        cmd.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        cmd.AppendFormat(",{0}2.{1} AS {2}", "UserProfile", "FullName", "ModifiedByName");
                        cmd.AppendFormat(",{0}3.{1} AS {2}", "UserProfile", "FullName", "CompletedByName");
                        cmd.AppendFormat(",{0}4.{1} AS {2}", "UserProfile", "FullName", "CancelledByName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");

                        cmd.AppendFormat(" FROM {0} ", "SaleOrderOnLayby");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "Accounts", "AccountIdPK", "SaleOrderOnLayby", "AccountIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "LSTLaybyStatus", "LaybyStatusIdPK", "SaleOrderOnLayby", "LaybyStatusIdPK");

                        // The creator join uses the unaliased table, matching the plain
                        // UserProfile.FullName selected as CreatedByName above. Each SELECT alias
                        // must stay in step with its join here, or the name comes from the wrong
                        // user.
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "UserProfile", "ProfileIdPK", "SaleOrderOnLayby", "CreatedBy");
                        // The AS {0}2 form produces UserProfile AS UserProfile2, joined on
                        // ModifiedBy. The 3 and 4 aliases below do the same for CompletedBy and
                        // CancelledBy.
                        cmd.AppendFormat(" LEFT JOIN {0} AS {0}2 ON {0}2.{1}={2}.{3}",
                                            "UserProfile", "ProfileIdPK", "SaleOrderOnLayby", "ModifiedBy");
                        cmd.AppendFormat(" LEFT JOIN {0} AS {0}3 ON {0}3.{1}={2}.{3}",
                                            "UserProfile", "ProfileIdPK", "SaleOrderOnLayby", "CompletedBy");
                        cmd.AppendFormat(" LEFT JOIN {0} AS {0}4 ON {0}4.{1}={2}.{3}",
                                            "UserProfile", "ProfileIdPK", "SaleOrderOnLayby", "CancelledBy");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOffices", "OfficeIdPK", "SaleOrderOnLayby", "OfficeIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrderOnLayby", "SalesDeskIdFK");

                        // The key is bound through @SaleOrderOnLaybyIdPK, taking its value from
                        // the anonymous object of the same property name.
                        cmd.AppendFormat(" WHERE {0}.{1}=@SaleOrderOnLaybyIdPK",
                                        "SaleOrderOnLayby", "SaleOrderOnLaybyIdPK");

                        var _aryQry = new
                        {
                            SaleOrderOnLaybyIdPK = SaleOrderOnLaybyId
                        };

                        _SaleOrderLayby = dbCient.QueryFirstOrDefault<SaleOrderOnLayby>(cmd.Text, _aryQry);
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBOperationFailed);
                }
            }
            return enRetCode;
        }

        public enReturnCode GetSaleOrderOnLaybyItems(CRequestContext _RequestContext, string SaleOrderOnLaybyId,
                                                    ref List<SaleOrderOnLaybyItems> _SaleOrderLaybyItems)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            using (CDbClient dbCient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmd = new CCmdBldr())
                    {
                        // Item rows need no lookups, so only the type's own columns are read.
                        cmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnLaybyItems)));
                        cmd.AppendFormat(" FROM {0} ", "SaleOrderOnLaybyItems");

                        cmd.AppendFormat(" WHERE {0}.{1}=@SaleOrderOnLaybyIdFK",
                                        "SaleOrderOnLaybyItems", "SaleOrderOnLaybyIdFK");

                        // Ordering is fixed here, unlike the list methods, so callers always
                        // receive the items in SerialNumber order.
                        cmd.AppendFormat(" ORDER BY {0} ASC", "SerialNumber");

                        var _aryQry = new
                        {
                            SaleOrderOnLaybyIdFK = SaleOrderOnLaybyId
                        };

                        // The ref list is replaced by the query result rather than appended to. An
                        // exception leaves the caller's list as it was.
                        _SaleOrderLaybyItems = dbCient.QueryList<SaleOrderOnLaybyItems>(cmd.Text, _aryQry);
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBOperationFailed);
                }
            }
            return enRetCode;
        }

        public enReturnCode GetSaleOrderOnLaybyPayments(CRequestContext _RequestContext, string SaleOrderOnLaybyId,
                                                        ref List<SaleOrderOnLaybyPayments> _SaleOrderLaybyPayments)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            using (CDbClient dbCient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmd = new CCmdBldr())
                    {
                        // Payment rows carry the payment mode, creator, office and desk names
                        // resolved through LEFT JOINs. A payment whose lookup row is missing still
                        // appears, with a null name.
                        cmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnLaybyPayments)));
                        cmd.AppendFormat(",{0}.{1} AS {2}", "LSTPaymentModes", "PaymentModeName", "PaymentModeName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");

                        cmd.AppendFormat(" FROM {0} ", "SaleOrderOnLaybyPayments");
                        // Payments link to LSTPaymentModes through the PaymentMode column, and to
                        // UserProfile through CreatedBy.
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "LSTPaymentModes", "PaymentModeIdPK", "SaleOrderOnLaybyPayments", "PaymentMode");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "UserProfile", "ProfileIdPK", "SaleOrderOnLaybyPayments", "CreatedBy");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOffices", "OfficeIdPK", "SaleOrderOnLaybyPayments", "OfficeIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrderOnLaybyPayments", "SalesDeskIdFK");

                        // No ORDER BY is added, so payment rows come back in whatever order the
                        // database returns them.
                        cmd.AppendFormat(" WHERE {0}.{1}=@SaleOrderOnLaybyIdFK",
                                        "SaleOrderOnLaybyPayments", "SaleOrderOnLaybyIdFK");

                        var _aryQry = new
                        {
                            SaleOrderOnLaybyIdFK = SaleOrderOnLaybyId
                        };

                        _SaleOrderLaybyPayments = dbCient.QueryList<SaleOrderOnLaybyPayments>(cmd.Text, _aryQry);
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBOperationFailed);
                }
            }
            return enRetCode;
        }

        /// <summary>
        /// Lists the layby orders of one office as a DataTable. The office, desk and filter rules
        /// are the same as in the delivery list methods.
        /// </summary>
        public enReturnCode GetSaleOrderOnLaybyList(CRequestContext _RequestContext, int _OfficeId, int _SaleDeskId,
                                                    List<CDFilter> _FilterList,
                                                    ref DataTable _OrdersOnHold)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            using (CDbClient dbCient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmd = new CCmdBldr())
                    {
                        // SaleOrderJson and Ora_Rowscn are passed to GetColumnsList with the type.
                        // Compared with the single-order query, this one adds the payment period
                        // type name and resolves only the creator's user name.
                        cmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnLayby), new string[] { "SaleOrderJson", "Ora_Rowscn" }));
                        cmd.AppendFormat(",{0}.{1} AS {2}", "LSTPaymentPeriodTypes", "PaymentPeriodTypeName", "PaymentPeriodTypeName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountNumber", "AccountNumber");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "LSTLaybyStatus", "LaybyStatusName", "LaybyStatusName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");

                        cmd.AppendFormat(" FROM {0} ", "SaleOrderOnLayby");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", 
                                            "LSTPaymentPeriodTypes", "PaymentPeriodTypeIdPK", "SaleOrderOnLayby", "PaymentPeriodTypeIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "Accounts", "AccountIdPK", "SaleOrderOnLayby", "AccountIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "LSTLaybyStatus", "LaybyStatusIdPK", "SaleOrderOnLayby", "LaybyStatusIdPK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "UserProfile", "ProfileIdPK", "SaleOrderOnLayby", "CreatedBy");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOffices", "OfficeIdPK", "SaleOrderOnLayby", "OfficeIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrderOnLayby", "SalesDeskIdFK");

                        // The office id is formatted into the text: office 2 with desk 0 gives
                        // WHERE SaleOrderOnLayby.OfficeIdFK=2 and no desk condition.
                        cmd.AppendFormat(" WHERE {0}.{1}={2}",
                                        "SaleOrderOnLayby", "OfficeIdFK", _OfficeId);

                        // A positive desk id narrows the list to that desk; desk 4 appends AND
                        // SaleOrderOnLayby.SalesDeskIdFK=4.
                        if (_SaleDeskId > 0)
                        {
                            cmd.AppendFormat(" AND {0}.{1}={2}",
                                                        "SaleOrderOnLayby", "SalesDeskIdFK", _SaleDeskId);
                        }

                        // Filters apply to the wrapped result, so they may use any column or alias
                        // of the inner SELECT, such as LaybyStatusName, AccountNumber or
                        // PaymentPeriodTypeName.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            _OrdersOnHold = dbCient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                                                    cmd.Text, dbCient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                                                                                    "OrderNumber"));
                        }
                        else
                        {
                            _OrdersOnHold = dbCient.Query(string.Format(cmd.Text + " ORDER BY {0}.{1}",
                                                                                                        "SaleOrderOnLayby", "OrderNumber"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception leaves the caller's DataTable unchanged, and the code returned
                    // comes from HandleException.
                    enRetCode = HandleException(ex, enReturnCode.DBOperationFailed);
                }
            }

            return enRetCode;
        }

        /// <summary>
        /// Builds a per-item stock comparison covering only items that appear on at least one layby
        /// line.
        /// </summary>
        public enReturnCode GetLaybyItemsStockReportData(CRequestContext _RequestContext, int _OfficeId, int _SaleDeskId,
                                                        List<CDFilter> _Filter, 
                                                        ref DataTable _LaybyItemsStockData)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            using (CDbClient dbCient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmd = new CCmdBldr())
                    {
                        // DISTINCT returns one row per item. Several layby lines for the same item
                        // produce identical Items columns, so that item is listed only once.
                        cmd.AppendFormat("SELECT DISTINCT {0}.{1}", "Items", "ItemIdPK");
                        cmd.AppendFormat(",{0}.{1}", "Items", "ItemCode");
                        cmd.AppendFormat(",{0}.{1}", "Items", "ItemName");
                        cmd.AppendFormat(",{0}.{1}", "Items", "InStockQuantity");
                        cmd.AppendFormat(",{0}.{1}", "Items", "LaybyQuantity");
                        // LaybyShortOrOverQuantity is stock minus layby quantity. For example, 10
                        // in stock with 12 on layby gives -2, a shortfall, while 15 with 12 gives
                        // 3 over.
                        cmd.AppendFormat(",({0}.{1}-{0}.{2}) AS {3} ", "Items", 
                                                                "InStockQuantity", "LaybyQuantity", "LaybyShortOrOverQuantity");
                        cmd.AppendFormat("FROM {0} ", "SaleOrderOnLaybyItems");
                        // The join runs from layby lines to Items, so only referenced items
                        // appear. A line whose item row is missing yields a row of nulls, which
                        // DISTINCT collapses into one.
                        cmd.AppendFormat("LEFT JOIN {0} ON {2}.{3}={0}.{1}", "Items", "ItemIdPK", "SaleOrderOnLaybyItems", "ItemIdFK");

                        // Filters go on the wrapped query, so conditions can refer to the computed
                        // LaybyShortOrOverQuantity alias like any other column.
                        if (_Filter != null && _Filter.Count > 0)
                        {
                            _LaybyItemsStockData = dbCient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                                                    cmd.Text, dbCient.BuildWhereClause(CDbContextUtility.ToDbFilter(_Filter)),
                                                                                                    "ItemName"));
                        }
                        else
                        {
                            // Unfiltered, the ordering uses the qualified Items.ItemName. This is
                            // valid with DISTINCT because ItemName is in the select list.
                            _LaybyItemsStockData = dbCient.Query(string.Format(cmd.Text + " ORDER BY {0}.{1}",
                                                                                                        "Items", "ItemName"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception becomes the return code from HandleException, and the caller's
                    // DataTable keeps its prior value.
                    enRetCode = HandleException(ex, enReturnCode.DBOperationFailed);
                }
            }
            return enRetCode;
        }
    }
}
