/*
 * Reads accounts, ledger debits and credits, order delivery data and payment types from the
 * primary database, and recomputes per-account loyalty totals. Each method opens its own CDbClient
 * on PrimaryDbSettings and builds SQL text with CCmdBldr, taking table and column names from the
 * ToString of enum members, so those names must match the schema exactly. Results go back through
 * ref parameters, and the method's value is Success unless an exception is turned into a code by
 * HandleException. The methods share only PrimaryDbSettings and need no call order. Caller values
 * are written into the SQL text with each single quote doubled, except the end-of-day id, which is
 * sent as a parameter.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns every account row joined with its type, status, sub head and main head names,
        /// optionally filtered, ordered by AccountName. When _FillDataTable is true only _DataTable
        /// is assigned; otherwise only _AccountsList is assigned, and the other ref argument keeps
        /// whatever the caller passed in. _RequestContext is not read here.
        /// </summary>
        public enReturnCode GetHeadOfficeAccountsList(CRequestContext _RequestContext, ref List<Accounts>  _AccountsList, List<CDFilter> _FilterList, bool includeImages, ref DataTable _DataTable, bool _FillDataTable)
        {
            // Stays Success unless the catch below replaces it.
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                // The client is disposed at the end of the using block, so every query for this
                // call must run inside it.
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Columns
                        cmdBldr.Append("SELECT");
                        // When images are not wanted, the Photograph column is left out of the
                        // Accounts column list, so it is not fetched.
                        if (includeImages == false)
                            cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts),new string[] { "Photograph" }));
                        else
                            cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts)));

                        // The joined names are aliased to names defined in enAccounts (for example
                        // SubHeadName), so they fill matching members of Accounts and can be used
                        // as filter fields.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.SubHeadName.ToString(), enAccounts.SubHeadName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1}", enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.MainHeadIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountingMainHeads.ToString(), enAccountingMainHeads.MainHeadName.ToString(), enAccounts.MainHeadName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountTypes.ToString(), enAccountTypes.AccountTypeName.ToString(), enAccounts.AccountTypeName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountStatus.ToString(), nameof(AccountStatus.AccountStatusName), enAccounts.AccountStatusName.ToString());

                        // From
                        cmdBldr.AppendFormat(" FROM {0}", enTableName.Accounts.ToString());
                        // LEFT JOINs keep an account even when its type, status or heads are
                        // missing; the joined name columns are then NULL for that row.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", enTableName.AccountTypes.ToString(), enAccountTypes.AccountTypeIdPK.ToString(), enTableName.Accounts.ToString(), enAccounts.AccountTypeIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", enTableName.AccountStatus.ToString(), nameof(AccountStatus.AccountStatusIdPK), enTableName.Accounts.ToString(), enAccounts.AccountStatusIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.SubHeadIdPK.ToString(), enTableName.Accounts.ToString(), enAccounts.SubHeadIdFK.ToString());
                        // The main head is reached through the sub head row, not through Accounts,
                        // so this join must come after the AccountingSubHeads join.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", enTableName.AccountingMainHeads.ToString(), enAccountingMainHeads.MainHeadIdPK.ToString(), enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.MainHeadIdFK.ToString());

                        // With filters, the whole select is wrapped as the derived table
                        // tempTable. The WHERE from BuildWhereClause then runs against the outer
                        // column names, including aliases such as MainHeadName that do not exist
                        // as real columns in the inner FROM.
                        if ((_FilterList != null) && (_FilterList.Count > 0))
                        {
                            // In the wrapped form the columns of tempTable carry no table prefix,
                            // so AccountName is ordered on unqualified.
                            if (_FillDataTable)
                                _DataTable = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                       cmdBldr.Text,
                                                                       dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null),
                                                                       enAccounts.AccountName.ToString()));
                            else
                                _AccountsList = dbClient.QueryList<Accounts>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                       cmdBldr.Text,
                                                                       dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null),
                                                                       enAccounts.AccountName.ToString()));
                        }
                        else
                        {
                            // An empty or null filter list skips the wrapping, and the order
                            // column is qualified with the Accounts table instead.
                            if (_FillDataTable)
                                _DataTable = dbClient.Query(string.Format("{0} ORDER BY {1}.{2}", cmdBldr.Text, enTableName.Accounts.ToString(), enAccounts.AccountName.ToString()));
                            else
                                _AccountsList = dbClient.QueryList<Accounts>(string.Format("{0} ORDER BY {1}.{2}", cmdBldr.Text, enTableName.Accounts.ToString(), enAccounts.AccountName.ToString()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad filter or a connection error, is turned into a
                // return code here instead of being thrown.
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Paged version of the account list. It builds the same joined select, stores the page
        /// count for _RecordsPerPage in totalPages, and then fills _AccountsList with page
        /// _PageNumber. totalPages is also passed by ref into QueryPage, so its final value is
        /// whatever that call leaves there.
        /// </summary>
        public enReturnCode GetHeadOfficeAccountsList(CRequestContext _RequestContext, ref List<Accounts> _AccountsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Columns
                        cmdBldr.Append("SELECT");
                        if (includeImages == false)
                            cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts),new string[] { "Photograph" }));
                        else
                            cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts)));

                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.SubHeadName.ToString(), enAccounts.SubHeadName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1}", enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.MainHeadIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountingMainHeads.ToString(), enAccountingMainHeads.MainHeadName.ToString(), enAccounts.MainHeadName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountTypes.ToString(), enAccountTypes.AccountTypeName.ToString(), enAccounts.AccountTypeName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.AccountStatus.ToString(), nameof(AccountStatus.AccountStatusName), enAccounts.AccountStatusName.ToString());

                        // From
                        cmdBldr.AppendFormat(" FROM {0}", enTableName.Accounts.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", enTableName.AccountTypes.ToString(), enAccountTypes.AccountTypeIdPK.ToString(), enTableName.Accounts.ToString(), enAccounts.AccountTypeIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", enTableName.AccountStatus.ToString(), nameof(AccountStatus.AccountStatusIdPK), enTableName.Accounts.ToString(), enAccounts.AccountStatusIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.SubHeadIdPK.ToString(), enTableName.Accounts.ToString(), enAccounts.SubHeadIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}", enTableName.AccountingMainHeads.ToString(), enAccountingMainHeads.MainHeadIdPK.ToString(), enTableName.AccountingSubHeads.ToString(), enAccountingSubHeads.MainHeadIdFK.ToString());

                        // Same rule as the unpaged overload: filters force the tempTable wrapper
                        // so that aliased columns can be filtered on.
                        if ((_FilterList != null) && (_FilterList.Count > 0))
                        {
                            // The count query has no ORDER BY, while the page query sorts by
                            // AccountName. Both are built from the same cmdBldr text and the same
                            // where clause, so they cover the same rows.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                                                                               cmdBldr.Text,
                                                                                               dbClient.BuildWhereClause(_FilterList != null? _FilterList.ToDbFilter(): null)));
                            // ToList copies the page returned by QueryPage into a List, because
                            // the ref parameter is a List.
                            _AccountsList = dbClient.QueryPage<Accounts>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                                                               cmdBldr.Text,
                                                                                               dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null),
                                                                                               enAccounts.AccountName.ToString())).ToList();
                        }
                        else
                        {
                            // The count is taken before ORDER BY is appended below. Moving the
                            // append above this line would change the text that GetPageCount
                            // receives.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text);
                            // This appends to the builder itself, so from this point cmdBldr.Text
                            // includes the ORDER BY.
                            cmdBldr.AppendFormat(" ORDER BY {0}",enAccounts.AccountName.ToString());
                            _AccountsList = dbClient.QueryPage<Accounts>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the general ledger rows recorded under one end-of-day id for the listed
        /// accounts, oldest first. Each row carries the account name under the column
        /// PaymentModeName. _AccountIdArray must hold at least one id for the IN list to have
        /// members. A null array throws inside the try and ends as Db_GetFailed.
        /// </summary>
        public enReturnCode GetAccountDebitsCreditsForEndOfDay(CRequestContext _RequestContext, string[] _AccountIdArray, string _StartEndOfDayId, ref DataTable _DataTable)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.Append("SELECT ");
                        // Adds the constant 1 as SerNo to every row.
                        cmdBldr.Append("1 As SerNo");
                        cmdBldr.AppendFormat(",{0}", enLedgerGeneral.AccountIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerGeneral.LedgerGeneralSourceSourceIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerGeneral.EntryDescription.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerGeneral.Debit.ToString());
                        cmdBldr.AppendFormat(",{0} ", enLedgerGeneral.Credit.ToString());
                        // The account name is aliased as PaymentModeName, which gives this table a
                        // column with the same name as the one returned by
                        // GetFxAccountDebitsCreditsForEndOfDay.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2} ", enTableName.Accounts.ToString(), enAccounts.AccountName.ToString(), enAccounts.PaymentModeName.ToString());

                        cmdBldr.AppendFormat("FROM {0} ", enTableName.LedgerGeneral.ToString());
                        cmdBldr.AppendFormat("LEFT JOIN {2} ON {2}.{3}={0}.{1} ", enTableName.LedgerGeneral.ToString(), enLedgerGeneral.AccountIdFK.ToString(), enTableName.Accounts.ToString(), enAccounts.AccountIdPK.ToString());
                        // @StartEndOfDayId is bound from the property of the same name on the
                        // anonymous object passed to Query below; the two names must stay
                        // identical.
                        cmdBldr.AppendFormat("WHERE {0}.{1}=@{1} ", enTableName.LedgerGeneral.ToString(), enLedgerGeneral.StartEndOfDayId.ToString());
                        cmdBldr.AppendFormat("AND {0}.{1} IN (", enTableName.LedgerGeneral.ToString(), enLedgerGeneral.AccountIdFK.ToString());

                        // Builds a comma-separated list of quoted ids. For example, ids A1 and B'2
                        // become 'A1','B''2'.
                        for (int i = 0; i < _AccountIdArray.Length; i++)
                        {
                            if (i > 0)
                                cmdBldr.Append(",");
                            // A null id becomes an empty string literal. Doubling quotes keeps an
                            // id containing a quote inside its literal.
                            cmdBldr.AppendFormat("'{0}'", (_AccountIdArray[i] ?? string.Empty).Replace("'", "''"));
                        }

                        cmdBldr.Append(")");

                        cmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC", enTableName.LedgerGeneral.ToString(), enLedgerGeneral.CreatedDate.ToString());

                        // Set before the query runs, together with IsAnsi on the parameter below.
                        dbClient.HasAnsiString = true;

                        // The end-of-day id is sent as a fixed-length, non-Unicode string of
                        // length 20, not as the default string type.
                        _DataTable = dbClient.Query(cmdBldr.Text, new { StartEndOfDayId = new DbParameterString() { IsAnsi = true, IsFixedLength = true, Length = 20, Value = _StartEndOfDayId } });
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Returns every currency ledger row recorded under one end-of-day id, with the payment
        /// mode name joined in, ordered by creation date. Unlike the general ledger version, it has
        /// no account filter and returns every account's rows for that day.
        /// </summary>
        public enReturnCode GetFxAccountDebitsCreditsForEndOfDay(CRequestContext _RequestContext, string _StartEndOfDayId, ref DataTable _DataTable)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.Append("1 As SerNo");
                        cmdBldr.AppendFormat(",{0}", enLedgerCurrency.AccountIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerCurrency.CurrencyISOFK.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerCurrency.LedgerCurrencySourceTypeIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerCurrency.LedgerCurrencySourceIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerCurrency.EntryDescription.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerCurrency.Debit.ToString());
                        cmdBldr.AppendFormat(",{0} ", enLedgerCurrency.Credit.ToString());
                        // The payment mode name keeps its own name as alias, so callers read
                        // PaymentModeName from both end-of-day tables.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2} ", enTableName.LSTPaymentModes.ToString(), enLSTPaymentModes.PaymentModeName.ToString(), enLSTPaymentModes.PaymentModeName.ToString());

                        cmdBldr.AppendFormat("FROM {0} ", enTableName.LedgerCurrency.ToString());
                        // LEFT JOIN keeps ledger rows whose PaymentMode has no match;
                        // PaymentModeName is NULL for them.
                        cmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", enTableName.LSTPaymentModes.ToString(), enLSTPaymentModes.PaymentModeIdPK.ToString(), enTableName.LedgerCurrency.ToString(), enLedgerCurrency.PaymentMode.ToString());
                        cmdBldr.AppendFormat("WHERE {0}.{1}=@{1} ", enTableName.LedgerCurrency.ToString(), enLedgerCurrency.StartEndOfDayId.ToString());

                        // CreatedDate is written without a table prefix here, unlike the general
                        // ledger query.
                        cmdBldr.AppendFormat(" ORDER BY {0} ASC", enLedgerCurrency.CreatedDate.ToString());

                        dbClient.HasAnsiString = true;

                        _DataTable = dbClient.Query(cmdBldr.Text, new { StartEndOfDayId = new DbParameterString() { IsAnsi = true, IsFixedLength = true, Length = 20, Value = _StartEndOfDayId } });
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Returns source id, debit and credit for one account's general ledger rows whose
        /// CreatedDate falls in the given range. The WHERE text comes from BuildWhereClause over a
        /// two-entry filter list rather than hand-written SQL.
        /// </summary>
        public enReturnCode GetAccountDebitsCredits(string _AccountId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    List<CDFilter> filterList = new List<CDFilter>();
                    // First filter: the account column equals _AccountId; its field name is
                    // qualified with the LedgerGeneral table.
                    CDFilter df = new CDFilter() { FieldName = string.Format("{0}.{1}", enTableName.LedgerGeneral.ToString(), enLedgerGeneral.AccountIdFK.ToString()), ContentType = enContentType.CONTENT_TYPE_INT, CLRDataType = typeof(string).ToString(), Operator = "EqualTo" };
                    df.Values.Add(_AccountId);
                    filterList.Add(df);
                    // Second filter: CreatedDate with the Between operator, whose two values must
                    // be added in from-then-to order.
                    df = new CDFilter() { FieldName = string.Format("{0}.{1}", enTableName.LedgerGeneral.ToString(), enLedgerGeneral.CreatedDate.ToString()), ContentType = enContentType.CONTENT_TYPE_DATE, CLRDataType = typeof(DateTime).ToString(), Operator = "Between" };
                    df.Values.Add(_FromDate);
                    df.Values.Add(_ToDate);
                    filterList.Add(df);

                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat("{0}", enLedgerGeneral.LedgerGeneralSourceSourceIdFK.ToString());
                        cmdBldr.AppendFormat(",{0}", enLedgerGeneral.Debit.ToString());
                        cmdBldr.AppendFormat(",{0} ", enLedgerGeneral.Credit.ToString());
                        cmdBldr.AppendFormat("FROM {0} ", enTableName.LedgerGeneral.ToString());
                        // Both filters go into one WHERE clause, so a row must match the account
                        // and the date range.
                        cmdBldr.AppendFormat("WHERE {0}", dbClient.BuildWhereClause(filterList.ToDbFilter()));

                        _DataTable = dbClient.Query(cmdBldr.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Lists every delivery address stored for one account, each with its country name joined
        /// in through the ISO code. If nothing matches, the list holds no items.
        /// </summary>
        public enReturnCode GetOrderDeliveryAddressesList(CRequestContext _RequestContext, string _AccountId, ref List<OrderDeliveryAddress> _OrderDeliveryAddressesList)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(OrderDeliveryAddress)));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.LSTCountry.ToString(), enLSTCountry.CountryName.ToString(), enOrderDeliveryAddress.CountryName.ToString());
                        cmdBldr.AppendFormat(" FROM {0}", enTableName.OrderDeliveryAddress.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", enTableName.LSTCountry.ToString(), enLSTCountry.CountryISOPK.ToString(), enTableName.OrderDeliveryAddress.ToString(), enOrderDeliveryAddress.CountryISOFK.ToString());
                        // The account id is written into the SQL as a quoted literal with single
                        // quotes doubled; a null id becomes '' and matches only rows whose id is
                        // an empty string.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", enTableName.OrderDeliveryAddress.ToString(), enOrderDeliveryAddress.AccountIdFK.ToString(), (_AccountId ?? string.Empty).Replace("'", "''"));
                        _OrderDeliveryAddressesList = dbClient.QueryList<OrderDeliveryAddress>(cmdBldr.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Finds delivery details by delivery id first and by order id only as a fallback. When
        /// both ids are blank, no query runs, the ref value is left as passed in, and the result is
        /// still Success.
        /// </summary>
        public enReturnCode GetOrderDeliveryDetails(CRequestContext _RequestContext, string _OrderDeliveryId, string _OrderId, ref OrderDeliveryDetails _OrderDeliveryDetails)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    // A blank or whitespace delivery id skips this lookup.
                    if (!string.IsNullOrWhiteSpace(_OrderDeliveryId))
                        _OrderDeliveryDetails = dbClient.QueryFirstOrDefaultEx<OrderDeliveryDetails>(new { OrderDeliveryIdPK = _OrderDeliveryId });

                    // The fallback runs only when the value is still null. A non-null object
                    // passed in by the caller, with a blank delivery id, suppresses the order id
                    // lookup.
                    if ((_OrderDeliveryDetails == null) && (!string.IsNullOrWhiteSpace(_OrderId)))
                        _OrderDeliveryDetails = dbClient.QueryFirstOrDefaultEx<OrderDeliveryDetails>(new { OrderIdFK = _OrderId });
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Loads one delivery address by its primary key, with the country name joined in. If no
        /// row matches, the ref value becomes the default from QueryFirstOrDefault.
        /// </summary>
        public enReturnCode GetOrderDeliveryAddress(CRequestContext _RequestContext, string _OrderDeliveryAddressId, ref OrderDeliveryAddress _OrderDeliveryAddress)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(OrderDeliveryAddress)));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", enTableName.LSTCountry.ToString(), enLSTCountry.CountryName.ToString(), enOrderDeliveryAddress.CountryName.ToString());
                        cmdBldr.AppendFormat(" FROM {0}", enTableName.OrderDeliveryAddress.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", enTableName.LSTCountry.ToString(), enLSTCountry.CountryISOPK.ToString(), enTableName.OrderDeliveryAddress.ToString(), enOrderDeliveryAddress.CountryISOFK.ToString());
                        cmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", enTableName.OrderDeliveryAddress.ToString(), enOrderDeliveryAddress.OrderDeliveryAddressIdPK.ToString(), (_OrderDeliveryAddressId ?? string.Empty).Replace("'", "''"));
                        // Only the first row is used if the query returns more than one.
                        _OrderDeliveryAddress = dbClient.QueryFirstOrDefault<OrderDeliveryAddress>(cmdBldr.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Returns every column of each account whose AccountCode starts with the prefix. A null or
        /// empty prefix gives LIKE '%', which matches every non-null code. A % or _ inside the
        /// prefix keeps its LIKE meaning.
        /// </summary>
        public enReturnCode GetAccountsList(string _AccountCodePrefix, ref List<Accounts> _AccountsList)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    // The prefix is inlined with single quotes doubled, and % is appended inside
                    // the literal.
                    _AccountsList = dbClient.QueryList<Accounts>(string.Format("SELECT * FROM {0} WHERE {1} LIKE '{2}%'", enTableName.Accounts.ToString(), enAccounts.AccountCode.ToString(), (_AccountCodePrefix ?? string.Empty).Replace("'", "''")));
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }

        /// <summary>
        /// Recomputes four loyalty totals on Accounts from LedgerLoyalty with one UPDATE, either
        /// for one account or, when no id is given, for every account that has loyalty ledger rows.
        /// </summary>
        public enReturnCode UpdateLoyaltyPoints(string _AccountIdPK = null)
        {
            enReturnCode retVal = enReturnCode.Success;
            // The client is created outside the try, so an exception from its constructor reaches
            // the caller instead of becoming a return code.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // Each total is a correlated subquery over that account's LedgerLoyalty
                        // rows. For example, Debit rows of 100 and 50 and a Credit of 30 give
                        // RewardedLoyaltyPoints 150 and BalanceLoyaltyPoints 120.
                        cmdBldr.AppendFormat("UPDATE {0} SET {1}=", enTableName.Accounts.ToString(), enAccounts.RewardedLoyaltyPoints.ToString());
                        cmdBldr.Append("(");
                        cmdBldr.AppendFormat("SELECT SUM({1}) AS {1} FROM {0} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.Debit.ToString());
                        cmdBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString(), enTableName.Accounts.ToString(), enAccounts.AccountIdPK.ToString());
                        cmdBldr.AppendFormat("GROUP BY {0}.{1} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString());
                        cmdBldr.Append(") ");

                        cmdBldr.AppendFormat(",{1}=", enTableName.Accounts.ToString(), enAccounts.RewardedLoyaltyAmount.ToString());
                        cmdBldr.Append("(");
                        cmdBldr.AppendFormat("SELECT SUM({1}) AS {1} FROM {0} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.DebitAmount.ToString());
                        cmdBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString(), enTableName.Accounts.ToString(), enAccounts.AccountIdPK.ToString());
                        cmdBldr.AppendFormat("GROUP BY {0}.{1} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString());
                        cmdBldr.Append(") ");

                        // Balances are SUM of debits minus SUM of credits. If every Credit in the
                        // group is NULL, SUM gives NULL, and so does the difference.
                        cmdBldr.AppendFormat(",{1}=", enTableName.Accounts.ToString(), enAccounts.BalanceLoyaltyPoints.ToString());
                        cmdBldr.Append("(");
                        cmdBldr.AppendFormat("SELECT SUM({1})-SUM({2}) AS {1} FROM {0} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.Debit.ToString(), enLedgerLoyalty.Credit.ToString());
                        cmdBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString(), enTableName.Accounts.ToString(), enAccounts.AccountIdPK.ToString());
                        cmdBldr.AppendFormat("GROUP BY {0}.{1} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString());
                        cmdBldr.Append(") ");

                        cmdBldr.AppendFormat(",{1}=", enTableName.Accounts.ToString(), enAccounts.BalanceLoyaltyAmount.ToString());
                        cmdBldr.Append("(");
                        cmdBldr.AppendFormat("SELECT SUM({1})-SUM({2}) AS {1} FROM {0} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.DebitAmount.ToString(), enLedgerLoyalty.CreditAmount.ToString());
                        cmdBldr.AppendFormat("WHERE {0}.{1}={2}.{3} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString(), enTableName.Accounts.ToString(), enAccounts.AccountIdPK.ToString());
                        cmdBldr.AppendFormat("GROUP BY {0}.{1} ", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString());
                        cmdBldr.Append(") ");

                        // With an id, only that account is updated. An account with no ledger rows
                        // gets NULL in all four columns, because each subquery then returns no
                        // row.
                        if (!string.IsNullOrWhiteSpace(_AccountIdPK))
                            cmdBldr.AppendFormat("WHERE {0}.{1}='{2}'", enTableName.Accounts.ToString(), enAccounts.AccountIdPK.ToString(), _AccountIdPK.Replace("'", "''"));
                        else
                        {
                            // Without an id, the update is limited to accounts that appear in
                            // LedgerLoyalty, so accounts with no loyalty rows keep their stored
                            // values.
                            cmdBldr.AppendFormat("WHERE {0}.{1} IN", enTableName.Accounts.ToString(), enAccounts.AccountIdPK.ToString());
                            cmdBldr.Append("(");
                            cmdBldr.AppendFormat("SELECT DISTINCT {1} FROM {0}", enTableName.LedgerLoyalty.ToString(), enLedgerLoyalty.AccountIdFK.ToString());
                            cmdBldr.Append(")");
                        }

                        // The UPDATE is sent through Query, and its result is not read.
                        dbClient.Query(cmdBldr.Text);
                    }
                }
                catch (Exception ex)
                {
                    retVal = HandleException(ex, enReturnCode.Db_UpdateFailed);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns every row of AccountingPaymentTypes, with only the columns listed for that type,
        /// no filter and no ORDER BY.
        /// </summary>
        public enReturnCode GetPaymentTypes(ref List<AccountingPaymentTypes> _AccountingPaymentTypesList)
        {
            enReturnCode retVal = enReturnCode.Success;
            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // The column list comes from the AccountingPaymentTypes type, so a member
                        // added to the type must also exist as a column in the table.
                        _AccountingPaymentTypesList = dbClient.QueryList<AccountingPaymentTypes>(string.Format("SELECT {0} FROM {1}",
                                                                                                     CDbCmdBldr.GetColumnsList(typeof(AccountingPaymentTypes)),
                                                                                                     enTableName.AccountingPaymentTypes.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex, enReturnCode.Db_GetFailed);
            }

            return retVal;
        }
    }
}
