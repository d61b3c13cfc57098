/*
 * Reads and deletes rows of the SaleOrderOnDelivery table for CDbContext. The two list overloads
 * build the same office-scoped SELECT, joined to the account, office and sales desk names. The
 * second overload also joins OrderDeliveryStatus and fills an untyped DataTable instead of typed
 * SaleOrderOnDelivery objects. Each method opens its own CDbClient on PrimaryDbSettings, assembles
 * SQL text in a CCmdBldr and runs it. Failure is reported only through the returned enReturnCode,
 * so callers must check that code before trusting the ref output.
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
    public partial class CDbContext
    {
        /// <summary> Get Saleorder On Delivery List </summary>
        public enReturnCode GetSaleOrderOnDeliveryList(CRequestContext _RequestContext, int _OfficeId, int _SaleDeskId,
                                                        List<CDFilter> _FilterList,
                                                        ref List<SaleOrderOnDelivery> _OrdersOnDelivery)
        {
            // Stays Success unless something inside the try throws. The ref output is assigned
            // only after a query returns, so on failure the caller's previous value is left
            // untouched.
            enReturnCode enRetCode = enReturnCode.Success;
            // The client is created per call and disposed by the using block whether or not the
            // query succeeded.
            using (CDbClient dbCient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmd = new CCmdBldr())
                    {
                        // The base columns come from the SaleOrderOnDelivery type. The three
                        // lookup names below are appended as aliases so they map onto the result
                        // by column name.
                        cmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnDelivery)));
                        cmd.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");                        

                        cmd.AppendFormat(" FROM {0} ", "SaleOrderOnDelivery");
                        // LEFT JOIN keeps an order even when its account, office or desk row is
                        // missing; the matching name column then comes back null.
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "Accounts", "AccountIdPK", "SaleOrderOnDelivery", "AccountIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOffices", "OfficeIdPK", "SaleOrderOnDelivery", "OfficeIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrderOnDelivery", "SalesDeskIdFK");

                        // The office id is formatted into the text, so office 5 yields WHERE
                        // SaleOrderOnDelivery.OfficeIdFK=5.
                        cmd.AppendFormat(" WHERE {0}.{1}={2}",
                                        "SaleOrderOnDelivery", "OfficeIdFK", _OfficeId);

                        // Zero or a negative desk id means every desk of the office. Desk 3
                        // appends AND SaleOrderOnDelivery.SalesDeskIdFK=3.
                        if (_SaleDeskId > 0)
                        {
                            cmd.AppendFormat(" AND {0}.{1}={2}",
                                                        "SaleOrderOnDelivery", "SalesDeskIdFK", _SaleDeskId);
                        }

                        // With filters, the built query is wrapped as the derived table tempTable.
                        // The BuildWhereClause condition can then refer to joined aliases such as
                        // AccountName or OfficeName as plain columns. ORDER BY is unqualified
                        // because only tempTable's columns are visible outside the wrapper.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            _OrdersOnDelivery = dbCient.QueryList<SaleOrderOnDelivery>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                                                    cmd.Text, dbCient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                                                                                    "OrderNumber"));
                        }
                        else
                        {
                            // Without filters the query runs as built, ordered by the base table's
                            // OrderNumber.
                            _OrdersOnDelivery = dbCient.QueryList<SaleOrderOnDelivery>(string.Format(cmd.Text + " ORDER BY {0}.{1}",
                                                                                                        "SaleOrderOnDelivery", "OrderNumber"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is handed to HandleException with DBOperationFailed, and its
                    // result becomes the return code.
                    enRetCode = HandleException(ex, enReturnCode.DBOperationFailed);
                }
            }

            return enRetCode;
        }

        /// <summary> Get Saleorder On Delivery List </summary>
        public enReturnCode GetSaleOrderOnDeliveryList(CRequestContext _RequestContext, int _OfficeId, int _SaleDeskId,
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
                        // AccountName is passed to GetColumnsList alongside the type, and the next
                        // line supplies AccountName from the Accounts join.
                        cmd.AppendFormat("SELECT {0}", 
                            CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnDelivery), new string[] { "AccountName" }));
                        cmd.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        // Delivery status name is fetched only by this overload; the typed
                        // overload does not join OrderDeliveryStatus.
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrderDeliveryStatus", "OrderDeliveryStatusName", "OrderDeliveryStatusName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        cmd.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");

                        cmd.AppendFormat(" FROM {0} ", "SaleOrderOnDelivery");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "Accounts", "AccountIdPK", "SaleOrderOnDelivery", "AccountIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrderDeliveryStatus", "OrderDeliveryStatusIdPK", "SaleOrderOnDelivery", "OrderDeliveryStatusIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOffices", "OfficeIdPK", "SaleOrderOnDelivery", "OfficeIdFK");
                        cmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                            "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrderOnDelivery", "SalesDeskIdFK");

                        cmd.AppendFormat(" WHERE {0}.{1}={2}",
                                        "SaleOrderOnDelivery", "OfficeIdFK", _OfficeId);

                        if (_SaleDeskId > 0)
                        {
                            cmd.AppendFormat(" AND {0}.{1}={2}",
                                                        "SaleOrderOnDelivery", "SalesDeskIdFK", _SaleDeskId);
                        }

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Same wrapping rule as the typed overload, but rows land in a
                            // DataTable. Every selected column, OrderDeliveryStatusName included,
                            // therefore reaches the caller regardless of the members of
                            // SaleOrderOnDelivery.
                            _OrdersOnHold = dbCient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                                                    cmd.Text, dbCient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                                                                                    "OrderNumber"));
                        }
                        else
                        {
                            _OrdersOnHold = dbCient.Query(string.Format(cmd.Text + " ORDER BY {0}.{1}",
                                                                                                        "SaleOrderOnDelivery", "OrderNumber"));
                        }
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
        /// Deletes the delivery row whose SaleOrderForDeliveryIdPK equals the given id, returning
        /// Success unless the command throws.
        /// </summary>
        public enReturnCode DeleteSaleOrderForDelivery(CRequestContext _RequestContext, string _OrderForDeliveryId)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            using (CDbClient dbCient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmd = new CCmdBldr())
                    {
                        // The id is bound through the @SaleOrderForDeliveryIdPK placeholder rather
                        // than formatted into the text.
                        cmd.AppendFormat("DELETE from {0} WHERE {1}=@SaleOrderForDeliveryIdPK",
                                        "SaleOrderOnDelivery", "SaleOrderForDeliveryIdPK");

                        // The anonymous object carries the id under the same name as the
                        // placeholder, which is how the value is paired with it.
                        var _aryQry = new
                        {
                            SaleOrderForDeliveryIdPK = _OrderForDeliveryId
                        };

                        // Its result is discarded; only an exception changes the return code.
                        dbCient.Query<SaleOrderOnHold>(cmd.Text, _aryQry);
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBOperationFailed);
                }
            }
            return enRetCode;
        }

    }
}
