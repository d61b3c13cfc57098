/*
 * Reads and deletes sale orders put on hold. The two GetSaleOrderOnHoldList overloads build the
 * same SQL: held orders of one office, optionally one sales desk, with account, office and sales
 * desk names joined in. They differ only in what they return, a typed list from QueryList or a
 * DataTable from Query. Neither pages its results, and all matching rows come back ordered by
 * OrderNumber. DeleteSaleOrderOnHold removes one held order by its id, bound as a parameter, and
 * every method turns exceptions into a code through HandleException with DBFailure.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {

        /// <summary>
        /// Returns the held orders as SaleOrderOnHold objects. Its SQL must stay in step with the
        /// DataTable overload below, which repeats it.
        /// </summary>
        public enReturnCode GetSaleOrderOnHoldList(CRequestContext _RequestContext
                                    , int _OfficeId
                                    , int _SaleDeskId
                                    , List<CDFilter> _FilterList
                                    , ref List<SaleOrderOnHold> _OrdersOnHold)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            using (var Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (var sbSql = new CCmdBldr(255))
                    {
                        sbSql.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnHold)));
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");
                        sbSql.AppendFormat(" FROM {0} ", "SaleOrderOnHold");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "SaleOrderOnHold", "AccountIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOffices", "OfficeIdPK", "SaleOrderOnHold", "OfficeIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrderOnHold", "SalesDeskIdFK");

                        // The office condition is always present, so orders are listed only for
                        // _OfficeId. A _SaleDeskId of 0 or below adds nothing and includes every
                        // desk, while 5 adds " AND SaleOrderOnHold.SalesDeskIdFK=5". Both ids are
                        // written into the SQL as integers.
                        sbSql.AppendFormat(" WHERE {0}.{1}={2}", "SaleOrderOnHold", "OfficeIdFK", _OfficeId);

                        if (_SaleDeskId > 0)
                        {
                            sbSql.AppendFormat(" AND {0}.{1}={2}", "SaleOrderOnHold", "SalesDeskIdFK", _SaleDeskId);
                        }

                        if (_FilterList != null && _FilterList.Count > 0)
                        {

                            // With filters, the base query is wrapped as tempTable, so the filter
                            // and the ORDER BY use result column names and OrderNumber needs no
                            // table prefix.
                            _OrdersOnHold = Db.QueryList<SaleOrderOnHold>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter()), "OrderNumber"));
                        }
                        else
                        {
                            // Without filters, the ordering runs on the joined query itself, so
                            // OrderNumber is qualified with SaleOrderOnHold.
                            _OrdersOnHold = Db.QueryList<SaleOrderOnHold>(string.Format(sbSql.Text + " ORDER BY {0}.{1}", "SaleOrderOnHold", "OrderNumber"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBFailure);
                }
            }

            return enRetCode;
        }
        /// <summary>
        /// Runs the same query as the typed overload and returns the rows as a DataTable filled by
        /// Query.
        /// </summary>
        public enReturnCode GetSaleOrderOnHoldList(CRequestContext _RequestContext
                                   , int _OfficeId
                                   , int _SaleDeskId
                                   , List<CDFilter> _FilterList
                                   , ref DataTable _OrdersOnHold)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            using (var Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (var sbSql = new CCmdBldr(255))
                    {
                        sbSql.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrderOnHold)));
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");
                        sbSql.AppendFormat(" FROM {0} ", "SaleOrderOnHold");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "SaleOrderOnHold", "AccountIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOffices", "OfficeIdPK", "SaleOrderOnHold", "OfficeIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOfficeSalesDesks", "SalesDeskIdPK", "SaleOrderOnHold", "SalesDeskIdFK");

                        // The office and desk conditions match the typed overload: the office is
                        // always required, and the desk applies only when above 0.
                        sbSql.AppendFormat(" WHERE {0}.{1}={2}", "SaleOrderOnHold", "OfficeIdFK", _OfficeId);

                        if (_SaleDeskId > 0)
                        {
                            sbSql.AppendFormat(" AND {0}.{1}={2}", "SaleOrderOnHold", "SalesDeskIdFK", _SaleDeskId);
                        }

                        if (_FilterList != null && _FilterList.Count > 0)
                        {

                            // Filters and ordering follow the typed overload, with Query in place
                            // of QueryList.
                            _OrdersOnHold = Db.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter()), "OrderNumber"));
                        }
                        else
                        {
                            _OrdersOnHold = Db.Query(string.Format(sbSql.Text + " ORDER BY {0}.{1}", "SaleOrderOnHold", "OrderNumber"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBFailure);
                }
            }

            return enRetCode;
        }

        public enReturnCode DeleteSaleOrderOnHold(CRequestContext _RequestContext
                                                  , string _HoldInvoicId)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            using (var Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (var sbSql = new CCmdBldr(255))
                    {

                        sbSql.AppendFormat("DELETE from {0} WHERE {1}=@HoldInvoiceId", "SaleOrderOnHold", "SaleOrderOnHoldIdPK");

                        Db.Query<SaleOrderOnHold>(sbSql.Text, new { HoldInvoiceId = _HoldInvoicId });
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBFailure);
                }
            }

            return enRetCode;
        }
    }
}
