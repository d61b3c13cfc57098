/*
 * Reads and updates restaurant order data through PrimaryDbSettings: per-item discounts and taxes,
 * department-wise status rows, the department of each ordered item, payment splits and their
 * items, returned orders with their items and modifiers, and SMS settings, plus single-column flag
 * updates on RestuOrders. Most methods open a CDbClient, run one query and write the rows into
 * their ref argument. They report the outcome as an enReturnCode, catching exceptions and turning
 * them into a code through HandleException. GetRestuOrderReturned narrows
 * GetRestuOrderReturnedList to one row. ValidateRestuOrderTimestamp compares a caller's stamp with
 * the one GetRestuOrderTimestamp reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        public enReturnCode GetRestuOrderItemDiscounts(string _RestuOrderItemIdPK, ref List<RestuOrderItemDiscounts> _RestuOrderItemDiscounts)
        {
            // Stays Success unless the catch below replaces it.
            enReturnCode returnCode = enReturnCode.Success;

            // The client is built outside the try, so an exception from its constructor reaches
            // the caller instead of becoming a return code.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        _RestuOrderItemDiscounts = dbClient.QueryList<RestuOrderItemDiscounts>("SELECT * FROM RestuOrderItemDiscounts WHERE ItemIdFK=@ItemIdFK",
                            new
                            {
                                ItemIdFK = _RestuOrderItemIdPK,
                            });
                    }
                }
                catch (System.Exception _e)
                {
                    // Hands the exception and SelectRecordsFailure to HandleException and returns
                    // whatever code it gives back; the ref list is not touched on this path.
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Same pattern as the discount lookup, reading the RestuOrderItemTaxes rows of one order
        /// item by ItemIdFK.
        /// </summary>
        public enReturnCode GetRestuOrderItemTaxes(string _RestuOrderItemIdPK, ref List<RestuOrderItemTaxes> _RestuOrderItemTaxes)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        _RestuOrderItemTaxes = dbClient.QueryList<RestuOrderItemTaxes>("SELECT * FROM RestuOrderItemTaxes WHERE ItemIdFK=@ItemIdFK",
                            new
                            {
                                ItemIdFK = _RestuOrderItemIdPK,
                            });
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Reads the RestuOrderStatusDepartmentWise rows of one order through QueryListEx, which
        /// gets no SQL text here, only an anonymous object whose property RestuOrderIdFK carries
        /// the order id.
        /// </summary>
        public enReturnCode GetRestuOrderStatusDepartmentWise(string _RestuOrderId, ref List<RestuOrderStatusDepartmentWise> _RestuOrderStatusDepartmentWiseList)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        _RestuOrderStatusDepartmentWiseList = dbClient.QueryListEx<RestuOrderStatusDepartmentWise>(new
                        {
                            RestuOrderIdFK = _RestuOrderId,
                        });
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Lists the departments that the items of one order belong to, as RestuDepartmentMenu rows
        /// holding a department id and an item id.
        /// </summary>
        public enReturnCode GetRestuOrderItemsDeparments(string _RestuOrderId, ref List<RestuDepartmentMenu> _RestuDepartmentMenuItems)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            // DISTINCT collapses repeated department and item pairs, for example
                            // when the same item appears on several order lines.
                            cmdBldr.Append("SELECT DISTINCT ");
                            // The LEFT JOIN below yields NULL here for an order item that has no
                            // RestuDepartmentMenu row; the CASE turns that into department 1, so
                            // every such item still lands in a department.
                            cmdBldr.AppendFormat("CASE WHEN {0}.{1} IS NULL THEN 1 ELSE {0}.{1} END AS {1}", "RestuDepartmentMenu", "RestuDepartmentIdFK");
                            // This item id comes from RestuDepartmentMenu, not RestuOrderItems, so
                            // for an unmapped item it is NULL. Example: item A mapped to
                            // departments 2 and 3, plus two unmapped items, gives rows (2, A), (3,
                            // A) and a single (1, NULL).
                            cmdBldr.AppendFormat(",{0}.{1} ", "RestuDepartmentMenu", "ItemIdFK");
                            cmdBldr.AppendFormat("FROM {0} ", "RestuOrderItems");
                            cmdBldr.AppendFormat("LEFT JOIN {2} ON {0}.{1}={2}.{3} ", "RestuOrderItems", "ItemIdFK", "RestuDepartmentMenu", "ItemIdFK");
                            // Only the order id is bound as a parameter; table and column names
                            // are fixed strings formatted into the text.
                            cmdBldr.AppendFormat("WHERE {0}.{1}=@{1}", "RestuOrderItems", "RestuOrderIdFK");
                            _RestuDepartmentMenuItems = dbClient.QueryList<RestuDepartmentMenu>(cmdBldr.Text,
                                new
                                {
                                    RestuOrderIdFK = _RestuOrderId,
                                });
                        }
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Reads the RestuOrderPaymentSplit rows of one order through QueryListEx, with the order
        /// id passed as RestuOrderIdFK.
        /// </summary>
        public enReturnCode GetRestuOrderPaymentSplit(string _RestuOrderId, ref List<RestuOrderPaymentSplit> _OrderPaymentSplit)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        _OrderPaymentSplit = dbClient.QueryListEx<RestuOrderPaymentSplit>(new
                        {
                            RestuOrderIdFK = _RestuOrderId,
                        });
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Reads RestuOrderPaymentSplitItems rows with only the order id given, so items are not
        /// narrowed to one split as in the overload below.
        /// </summary>
        public enReturnCode GetRestuOrderPaymentSplitItems(string _RestuOrderId, ref List<RestuOrderPaymentSplitItems> _OrderPaymentSplitItems)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        _OrderPaymentSplitItems = dbClient.QueryListEx<RestuOrderPaymentSplitItems>(new
                        {
                            RestuOrderIdFK = _RestuOrderId,
                        });
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Overload that also passes RestuOrderPaymentSplitIdFK, narrowing the items to one split
        /// of the order; both values go in the same anonymous object.
        /// </summary>
        public enReturnCode GetRestuOrderPaymentSplitItems(string _RestuOrderId, string RestuOrderPaymentSplitId, ref List<RestuOrderPaymentSplitItems> _OrderPaymentSplitItems)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        _OrderPaymentSplitItems = dbClient.QueryListEx<RestuOrderPaymentSplitItems>(new
                        {
                            RestuOrderIdFK = _RestuOrderId,
                            RestuOrderPaymentSplitIdFK = RestuOrderPaymentSplitId
                        });
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        public enReturnCode SetRestuOrderStatus(string restuOrderItemIdFK, int restuOrderStageIdFK, int restuOrderStatusIdFK, int paymentModeIdFK)
        {
            enReturnCode returnCode = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            cmdBldr.AppendFormat("UPDATE {0} ", "RestuOrders");
                            // The three integers are formatted straight into the SQL text; being
                            // int, they can only carry a number, while the order id goes in as a
                            // parameter.
                            cmdBldr.AppendFormat("SET {0}={1} ", "RestuOrderStageIdFK", restuOrderStageIdFK);
                            cmdBldr.AppendFormat(",{0}={1} ", "RestuOrderStatusIdFK", restuOrderStatusIdFK);
                            cmdBldr.AppendFormat(",{0}={1} ", "PaymentModeIdFK", paymentModeIdFK);
                            cmdBldr.AppendFormat("WHERE {0}=@{0}", "RestuOrderIdPK");
                            dbClient.Query(cmdBldr.Text, new { RestuOrderIdPK = restuOrderItemIdFK });
                        }
                    }
                }
                catch (System.Exception _e)
                {
                    // Errors from the update are passed to HandleException with
                    // SelectRecordsFailure, the same code the read methods use.
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Stores _IsKOTPrinted in the IsKOTPrinted column of one order; the int is written into
        /// the SQL text as given, and the method itself does not limit it to 0 or 1.
        /// </summary>
        public enReturnCode SetKOTPrinted(string restuOrderId,int _IsKOTPrinted)
        {
            enReturnCode returnCode = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            cmdBldr.AppendFormat("UPDATE {0} ", "RestuOrders");
                            cmdBldr.AppendFormat("SET {0}={1} ", "IsKOTPrinted", _IsKOTPrinted);
                            cmdBldr.AppendFormat("WHERE {0}=@{0}", "RestuOrderIdPK");
                            dbClient.Query(cmdBldr.Text, new { RestuOrderIdPK = restuOrderId });
                        }
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Same single-column UPDATE as SetKOTPrinted, this time for IsTempBillPrinted.
        /// </summary>
        public enReturnCode SetTempBillPrinted(string restuOrderId, int _IsTempBillPrinted)
        {
            enReturnCode returnCode = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            cmdBldr.AppendFormat("UPDATE {0} ", "RestuOrders");
                            cmdBldr.AppendFormat("SET {0}={1} ", "IsTempBillPrinted", _IsTempBillPrinted);
                            cmdBldr.AppendFormat("WHERE {0}=@{0}", "RestuOrderIdPK");
                            dbClient.Query(cmdBldr.Text, new { RestuOrderIdPK = restuOrderId });
                        }
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Same single-column UPDATE for IsPickedOrDeliveredOrServed, with the order found by
        /// RestuOrderIdPK.
        /// </summary>
        public enReturnCode SetPickedOrDeliveredOrServed(string restuOrderId, int _IsPickedOrDeliveredOrServed)
        {
            enReturnCode returnCode = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            cmdBldr.AppendFormat("UPDATE {0} ", "RestuOrders");
                            cmdBldr.AppendFormat("SET {0}={1} ", "IsPickedOrDeliveredOrServed", _IsPickedOrDeliveredOrServed);
                            cmdBldr.AppendFormat("WHERE {0}=@{0}", "RestuOrderIdPK");
                            dbClient.Query(cmdBldr.Text, new { RestuOrderIdPK = restuOrderId });
                        }
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e,
                        enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Produces the value that ValidateRestuOrderTimestamp later compares. The source depends
        /// on PrimaryDbSettings.DBMSType: a fixed array for SQL Server and SQLite, and the row's
        /// Ora_Rowscn for Oracle. For any other engine the ref array is left as passed in and
        /// Success is returned.
        /// </summary>
        public enReturnCode GetRestuOrderTimestamp(string _RestuOrderId, ref byte[] _Timestamp)
        {
            enReturnCode returnCode = enReturnCode.Success;

            // The constant array is the same for every order, so it carries no change information;
            // ValidateRestuOrderTimestamp skips the comparison for these two engines anyway.
            if (PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLServer || PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLite)
                _Timestamp = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, };
            else if (PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.Oracle)
            {
                RestuOrders RestuOrders = null;
                // The order row is read through GetRestuOrder, with null as the third argument, to
                // get its Ora_Rowscn.
                returnCode = GetRestuOrder(ref RestuOrders, _RestuOrderId, null);
                if (returnCode != enReturnCode.Success) return returnCode;
                // A successful read with no row means the id is unknown, so OrderNotFound is
                // returned and the ref array is left unchanged.
                if (RestuOrders == null) return enReturnCode.OrderNotFound;
                _Timestamp = RestuOrders.Ora_Rowscn;
            }
            return returnCode;
        }

        /// <summary>
        /// Checks that an order row still carries the stamp the caller holds, returning
        /// TimestampValidationFailure when the bytes differ, so a change made in between is
        /// detected.
        /// </summary>
        public enReturnCode ValidateRestuOrderTimestamp(string _RestuOrderId, byte[] _Timestamp)
        {
            enReturnCode returnCode = enReturnCode.Success;

            // SQL Server and SQLite return Success at once, before any database access.
            if (PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLServer || PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLite)
                return returnCode  = enReturnCode.Success;
            byte[] _DBTimestamp = null;
            // Fetch the Timestamp from the DB...
            returnCode = GetRestuOrderTimestamp(_RestuOrderId, ref _DBTimestamp);
            if (returnCode != enReturnCode.Success) return returnCode;
            // A null or empty stamp from the database becomes OrderNotFound. For an engine other
            // than the three named above, GetRestuOrderTimestamp leaves the array null, so those
            // engines also end here.
            if (_DBTimestamp == null || _DBTimestamp.Length == 0) return enReturnCode.OrderNotFound;
            // The comparison goes byte by byte: a different length or any differing byte fails.
            if (!_DBTimestamp.SequenceEqual(_Timestamp)) return enReturnCode.TimestampValidationFailure;
            return returnCode;
        }

        /// <summary>
        /// Fetches one returned order by id by reusing the paged list query with a single equality
        /// filter. With a null, empty or whitespace id no query runs, the ref argument stays as
        /// passed and Success is returned. When no row matches, the ref argument also stays
        /// unchanged while the list call's code is returned.
        /// </summary>
        public enReturnCode GetRestuOrderReturned(CRequestContext _RequestContext, string _SaleOrderReturnedId, ref RestuOrdersReturned _RestuOrderReturned)
        {
            enReturnCode returnCode = enReturnCode.Success;
            // Checked before the try, so an unconfigured database gives DBNotConfigured directly
            // rather than going through HandleException.
            if (PrimaryDbSettings == null) return returnCode = enReturnCode.DBNotConfigured;
            try
            {
                int totalPageCount = 0;
                List<RestuOrdersReturned> _SaleOrderReturnedList = new List<RestuOrdersReturned>();
                List<CDFilter> _FilterList = new List<CDFilter>();
                if (!string.IsNullOrWhiteSpace(_SaleOrderReturnedId))
                {
                    // Equality filter on RestuOrderIdPK treated as a plain string; the given id
                    // becomes its one value.
                    _FilterList.Add(new CDFilter { FieldName = "RestuOrderIdPK", ContentType = enContentType.PlainString, CLRDataType = typeof(string).ToString(), Operator = "EqualTo" });
                    _FilterList[0].Values.Add(_SaleOrderReturnedId);                    
                }
                // True only when a usable id was given, since that is the sole way a filter gets
                // added.
                if (_FilterList.Count > 0)
                {                    
                    // Asks for page 1 with one record per page, since only a single row is needed.
                    // The return code of the list call is passed back to the caller.
                    returnCode = GetRestuOrderReturnedList(_RequestContext, ref _SaleOrderReturnedList, _FilterList, 1, 1, false, ref totalPageCount);
                    if (_SaleOrderReturnedList != null && _SaleOrderReturnedList.Count > 0)
                    {
                        // Only the first row is taken; the page was requested with one record.
                        _RestuOrderReturned = _SaleOrderReturnedList[0];
                    }
                }
            }
            catch (Exception e)
            {
                returnCode = HandleException(e, enReturnCode.SelectRecordsFailure);
            }
            return returnCode;
        }

        /// <summary>
        /// Returns one page of returned orders, with names from five lookup tables joined in and
        /// sorted by CreatedDate ascending, and sets totalPages. Filters apply to the joined
        /// result, so they may refer to alias columns such as AccountName or CreatedByName as well
        /// as to RestuOrdersReturned columns.
        /// </summary>
        public enReturnCode GetRestuOrderReturnedList(CRequestContext _RequestContext, ref List<RestuOrdersReturned> _SaleOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        // The five names passed to GetColumnsList are the ones the joins below
                        // supply under those aliases; CreatedByName is taken from
                        // UserProfile.FullName.
                        cmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(RestuOrdersReturned), new string[] {"AccountName","PaymentModeName","OfficeName","SalesDeskName", "CreatedByName" }));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", "LSTPaymentModes", "PaymentModeName", "PaymentModeName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", "OrgOfficeSalesDesks", "SalesDeskName", "SalesDeskName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", "UserProfile", "FullName", "CreatedByName");
                        cmdBldr.AppendFormat(" FROM {0}",
                            "RestuOrdersReturned");
                        // Every join is LEFT, so a returned order without an account, payment
                        // mode, office, sales desk or creator profile still appears, with that
                        // name NULL.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                     "Accounts", "AccountIdPK", "RestuOrdersReturned", "AccountIdFK");

                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTPaymentModes", "PaymentModeIdPK", "RestuOrdersReturned", "PaymentModeIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                         "OrgOffices", "OfficeIdPK", "RestuOrdersReturned", "OfficeIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                "OrgOfficeSalesDesks", "SalesDeskIdPK", "RestuOrdersReturned", "SalesDeskIdFK");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                                                                 "UserProfile", "ProfileIdPK", "RestuOrdersReturned", "CreatedBy");
                        // With filters, the whole query becomes the derived table tempTable, which
                        // lets the WHERE clause from BuildWhereClause name the aliased columns.
                        // The same clause is built twice, once for counting and once for the page.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count uses the filtered query without ORDER BY; the value
                            // is then passed by ref into QueryPage, which can change it.
                            totalPages = dbClient.GetPageCount(
                                _RecordsPerPage,
                                string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                    cmdBldr.Text,
                                    dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                            using (CCmdBldr cmdBldr2 = new CCmdBldr())
                            {
                                // The sort is written against tempTable because the inner table
                                // names are not visible outside the derived table.
                                cmdBldr2.AppendFormat(" ORDER BY tempTable.{0} ASC ", "CreatedDate");
                                _SaleOrders = dbClient.QueryPage<RestuOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages,
                                   string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}",
                                       cmdBldr.Text,
                                       dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                       cmdBldr2)).ToList();
                            }
                        }
                        else
                        {
                            // Counted before ORDER BY is appended, so the count query contains no
                            // sorting. The sort is qualified with RestuOrdersReturned because the
                            // select also holds joined tables.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text);
                            cmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", "RestuOrdersReturned", "CreatedDate");
                            _SaleOrders = dbClient.QueryPage<RestuOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList();
                        }
                    }
                }
                catch (System.Exception _e)
                {
                    returnCode = HandleException(_e, enReturnCode.SelectRecordsFailure);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Reads the lines of one returned order, with item code and name from Items, matching the
        /// id argument against RestuOrderIdFK. A line whose ItemIdFK has no Items row is still
        /// returned, with ItemCode and ItemName NULL because of the LEFT JOIN.
        /// </summary>
        public enReturnCode GetRestuOrderReturnedItems(CRequestContext _RequestContext, string _RestuOrderReturnedId, ref List<RestuOrderReturnedItems> _RestuOrderReturnedItemsList)
        {
            enReturnCode returnCode = enReturnCode.Success;
            // Same early DBNotConfigured check as GetRestuOrderReturned.
            if (PrimaryDbSettings == null) return returnCode = enReturnCode.DBNotConfigured;
            try
            {
                // Here the client is created inside the try, so a failure while building it is
                // also turned into a return code.
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {                       
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(RestuOrderReturnedItems)));
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemCode", "ItemCode");
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemName", "ItemName");
                        cmdBldr.AppendFormat(" FROM {0}", "RestuOrderReturnedItems");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Items", "ItemIdPK", "RestuOrderReturnedItems", "ItemIdFK");                        
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", "RestuOrderReturnedItems", "RestuOrderIdFK");
                        _RestuOrderReturnedItemsList = dbClient.QueryList<RestuOrderReturnedItems>(cmdBldr.Text, new { RestuOrderIdFK = _RestuOrderReturnedId });
                    }
                }
            }
            catch (Exception e)
            {
                returnCode = HandleException(e, enReturnCode.SelectRecordsFailure);
            }
            return returnCode;
        }

        /// <summary>
        /// Reads the modifiers of one returned order line, matched on RestuOrderItemIdFK, with the
        /// same LEFT JOIN to Items for code and name.
        /// </summary>
        public enReturnCode GetRestuOrderReturnedItemModifiers(CRequestContext _RequestContext, string _RestuOrderReturnedItemId, ref List<RestuOrderReturnedItemModifiers> _RestuOrderReturnedItemModifiersList)
        {
            enReturnCode returnCode = enReturnCode.Success;
            if (PrimaryDbSettings == null) return returnCode = enReturnCode.DBNotConfigured;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(RestuOrderReturnedItemModifiers)));
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemCode", "ItemCode");
                        cmdBldr.AppendFormat(" ,{0}.{1} AS {2}", "Items", "ItemName", "ItemName");
                        cmdBldr.AppendFormat(" FROM {0}", "RestuOrderReturnedItemModifiers");
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Items", "ItemIdPK", "RestuOrderReturnedItemModifiers", "ItemIdFK");
                        // The parameter name must match the anonymous object's RestuOrderItemIdFK
                        // property for the value to be bound.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", "RestuOrderReturnedItemModifiers", "RestuOrderItemIdFK");
                        _RestuOrderReturnedItemModifiersList = dbClient.QueryList<RestuOrderReturnedItemModifiers>(cmdBldr.Text, new { RestuOrderItemIdFK = _RestuOrderReturnedItemId });
                    }
                }
            }
            catch (Exception e)
            {
                returnCode = HandleException(e, enReturnCode.SelectRecordsFailure);
            }
            return returnCode;
        }

        /// <summary>
        /// Reads SMSSettings rows through QueryListEx with no filter object. Failures are reported
        /// with DBReadFailed rather than SelectRecordsFailure.
        /// </summary>
        public enReturnCode GetSMSSettingsList(ref List<SMSSettings> _SMSSettingsList)
        {
            enReturnCode returnCode = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    _SMSSettingsList = dbClient.QueryListEx<SMSSettings>();
                }
                catch (Exception e)
                {
                    returnCode = HandleException(e, enReturnCode.DBReadFailed);
                }
            }

            return returnCode;
        }
    }
}
