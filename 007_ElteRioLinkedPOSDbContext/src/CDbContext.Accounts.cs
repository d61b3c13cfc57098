/*
 * Account lookups for the CDbContext partial class, all reading the Accounts table left-joined to
 * lookup tables that supply type, badge, office, country and status names. The single-record
 * helpers (by account number, linked account id and profile id) and the supplier and expense
 * helpers each build a CDFilter list. They then call the private, paged GetAccountList and keep
 * either the first row or the whole page. The three GetAccountsList overloads build a similar
 * SELECT of their own and return a DataTable, an unpaged list or one page, ordered by account
 * name. Caller filters are applied by wrapping the joined query as a derived table named tempTable
 * and adding the WHERE text from CDbClient.BuildWhereClause, so filters can name the joined alias
 * columns. All but the public GetAccountList overload catch exceptions and return the code chosen
 * by HandleException instead of throwing.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Microsoft.CSharp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region  GetAccounts

        /// <summary>
        /// Returns Accounts by AccountNumber
        /// </summary>
        /// <param name="_RequestContext">Carries Metadata for user the message is being executed on behalf of</param>
        /// <param name="_AccountNumber">Account number</param>
        /// <param name="_Account">Returned Account</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        public enReturnCode GetAccountByAccountNumber(CRequestContext _RequestContext, string _AccountNumber, ref Accounts _Account)
        {
            // Starts as Success and stays Success when no row matches, so a caller cannot tell a
            // miss from a hit by the code alone. It must check _Account, which is assigned only on
            // a hit and otherwise keeps whatever value the caller passed in.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                List<Accounts> _AccountsList = null;
                int totalPages = 0;
                List<CDFilter> _FilterList = new List<CDFilter>();
                // One equality filter on the account number column, typed as a string value.
                // GetAccountList applies it to the outer tempTable query, so it is evaluated
                // against the final joined result columns.
                _FilterList.Add(new CDFilter()
                {
                    FieldName = CConstBase._FN_AccountNumber,
                    ContentType = enContentType.CNum,
                    CLRDataType = typeof(String).ToString(),
                    Operator = CConstBase._CFC_EqualTo
                });
                _FilterList[0].Values.Add(_AccountNumber);
                _FilterList[0].Values.Add(_AccountNumber);
                // Null is passed for both the sub head and office arrays, so the lookup is not
                // limited to the offices in the request context. The call asks for page 1 of up to
                // 100 rows and includes images, so Photograph is selected.
                _ReturnCode = GetAccountList(ref _AccountsList, _RequestContext.LanguageISO2, null, null, _FilterList, 1, 100, true, ref totalPages);
                if (_ReturnCode == enReturnCode.Success && _AccountsList != null && _AccountsList.Count > 0)
                {
                    // Only the first row of the page is kept. The private GetAccountList adds no
                    // ORDER BY, so if several accounts match, which one is returned depends on the
                    // order the database hands back rows.
                    _Account = _AccountsList[0];
                }
            }
            catch (Exception e)
            {
                // HandleException picks the returned code. _Account is left as the caller passed
                // it, because the only assignment comes after a successful query.
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Gets Accounts associated with given LinkedAccountId
        /// </summary>
        /// <param name="_RequestContext">Carries Metadata for user the message is being executed on behalf of</param>
        /// <param name="_AccountId">Linked Account Id</param>
        /// <param name="_Account">Returned Account</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        public enReturnCode GetLinkedAccount(CRequestContext _RequestContext, string _AccountId, ref Accounts _Account)
        {
            // Same flow as GetAccountByAccountNumber. It returns Success with _Account untouched
            // when nothing matches, and sets _Account only on a hit.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                List<Accounts> _AccountsList = null;
                int totalPages = 0;
                List<CDFilter> _FilterList = new List<CDFilter>();
                // Filters on the linked account foreign key column with an equality test, applied
                // to the outer tempTable query after the joins.
                _FilterList.Add(new CDFilter()
                {
                    FieldName = CConstBase._FN_LinkedAccountIdFK,
                    ContentType = enContentType.CNum,
                    CLRDataType = typeof(String).ToString(),
                    Operator = CConstBase._CFC_EqualTo
                });
                _FilterList[0].Values.Add(_AccountId);
                _FilterList[0].Values.Add(_AccountId);
                // No office or sub head restriction, because both arrays are null. The call asks
                // for page 1 of up to 100 rows with images included.
                _ReturnCode = GetAccountList(ref _AccountsList, _RequestContext.LanguageISO2, null, null, _FilterList, 1, 100, true, ref totalPages);
                if (_ReturnCode == enReturnCode.Success && _AccountsList != null && _AccountsList.Count > 0)
                {
                    // Keeps the first row only. With more than one linked account, the one chosen
                    // follows database row order, since no ordering is requested.
                    _Account = _AccountsList[0];
                }
            }
            catch (Exception e)
            {
                // Any exception from building or running the query ends up here, and _Account
                // keeps its incoming value.
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Returns Account by Profile ID
        /// </summary>
        /// <param name="_RequestContext">Carries Metadata for user the message is being executed on behalf of</param>
        /// <param name="_ProfileId">Profile Id</param>
        /// <param name="_Account">Returned Account</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        public enReturnCode GetAccountByProfilId(CRequestContext _RequestContext, string _ProfileId, ref Accounts _Account)
        {
            // Same single-record pattern as the two methods above, but searches by profile id and
            // leaves out the photograph column.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                List<Accounts> _AccountsList = null;
                int totalPages = 0;
                List<CDFilter> _FilterList = new List<CDFilter>();
                // The field name is the literal "ProfileId" rather than a CConstBase constant. It
                // is used in the outer WHERE over tempTable, so it has to match a column name in
                // the selected Accounts column list.
                _FilterList.Add(new CDFilter()
                {
                    FieldName = "ProfileId",
                    ContentType = enContentType.CNum,
                    CLRDataType = typeof(String).ToString(),
                    Operator = CConstBase._CFC_EqualTo
                });
                _FilterList[0].Values.Add(_ProfileId);
                _FilterList[0].Values.Add(_ProfileId);
                // includeImages is false here, so Photograph is not selected and the returned
                // account carries no image data from this query.
                _ReturnCode = GetAccountList(ref _AccountsList, _RequestContext.LanguageISO2, null, null, _FilterList, 1, 100, false, ref totalPages);
                if (_ReturnCode == enReturnCode.Success && _AccountsList != null && _AccountsList.Count > 0)
                {
                    // First row only; on a miss _Account is not changed and the code is still
                    // Success.
                    _Account = _AccountsList[0];
                }
            }
            catch (Exception e)
            {
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Returns all account types supplier
        /// </summary>
        /// <param name="_RequestContext"></param>
        /// <param name="_AccountsList">Returned List of Accounts</param>
        /// <returns></returns>
        public enReturnCode GetAllSupplier(CRequestContext _RequestContext, ref List<Accounts> _AccountsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages,ref int totalPages)
        {
            // Returns accounts whose account type id equals 3, combined with any caller filters.
            // The requested page, page size and image choice are passed through, and totalPages
            // is written on success.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                // Temporaries receive the results. If the query throws after the page count has
                // been set, the caller's list and totalPages are never overwritten with partial
                // values.
                List<Accounts> _AccountsList1 = null;
                int totalPages1 = 0;                
                // A null caller list is replaced so the supplier filter can always be added. When
                // a list is passed in, the filter is appended to that same list object, and the
                // caller still holds it after return.
                if (_FilterList == null)
                {
                    _FilterList = new List<CDFilter>();
                }
                CDFilter _FilterSub = new CDFilter()
                {
                    FieldName = CConstBase._FN_AccountTypeIdFK,
                    ContentType = enContentType.CInt,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CConstBase._CFC_EqualTo
                };
                // The value is stored as text with integer content and CLR types. BuildWhereClause
                // receives it through ToDbFilter together with any caller filters.
                _FilterSub.Values.Add(3.ToString());
                _FilterList.Add(_FilterSub);                
                // Sub head and office arrays are null, so only the filters in _FilterList restrict
                // the result. The page number, page size and image choice come straight from the
                // caller.
                _ReturnCode = GetAccountList(ref _AccountsList1, _RequestContext.LanguageISO2, null, null, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages1);
                if (_ReturnCode == enReturnCode.Success)
                {
                    _AccountsList = _AccountsList1;
                    // Only copied on success. On failure the caller's list and page count keep the
                    // values they had before the call.
                    totalPages = totalPages1;
                }
            }
            catch (Exception e)
            {
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Returns all accounts types expenses
        /// </summary>
        /// <param name="_RequestContext"></param>
        /// <param name="_AccountsList">Returned List of Accounts</param>
        /// <returns></returns>
        public enReturnCode GetExpensesList(CRequestContext _RequestContext, ref List<Accounts> _AccountsList, List<CDFilter> _FilterList)
        {
            // Returns visible accounts under the other-expenses sub head, combined with any caller
            // filters. It only ever asks for the first page of 100 rows.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                List<Accounts> _AccountsList1 = null;                
                int totalPages1 = 0;
                // A null list is replaced so the two fixed filters can be added. A list passed by
                // the caller is the same object that gets the two filters appended.
                if (_FilterList == null)
                {
                    _FilterList = new List<CDFilter>();
                }
                // The sub head filter is applied through the tempTable WHERE rather than the
                // _SubHeadIdArray parameter, which is left null below.
                CDFilter _FilterSub = new CDFilter()
                {
                    FieldName = CConstBase._FN_SubHeadIdFK,
                    ContentType = enContentType.CInt,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CConstBase._CFC_EqualTo
                };
                // The id comes from POSConstants.ACCOUNT_SUB_HEAD_Other_Expenses.SubHeadIdPK,
                // converted to text as CDFilter values are strings.
                _FilterSub.Values.Add(POSConstants.ACCOUNT_SUB_HEAD_Other_Expenses.SubHeadIdPK.ToString());
                _FilterList.Add(_FilterSub);

                // A second equality filter keeps only rows whose Visible column equals 1.
                // BuildWhereClause receives both filters together.
                _FilterSub = new CDFilter()
                {
                    FieldName = CConstBase._FN_Visible,
                    ContentType = enContentType.CInt,
                    CLRDataType = typeof(int).ToString(),
                    Operator = CConstBase._CFC_EqualTo
                };
                _FilterSub.Values.Add("1");
                _FilterList.Add(_FilterSub);

                // Fixed to page 1 with 100 rows and no images. The page count lands in a local and
                // is dropped, so a caller cannot learn whether more than one page of expense
                // accounts exists.
                _ReturnCode = GetAccountList(ref _AccountsList1, _RequestContext.LanguageISO2, null, null, _FilterList, 1, 100, false, ref totalPages1);
                if (_ReturnCode == enReturnCode.Success)
                {
                    // On failure the caller's list is left as it was passed in.
                    _AccountsList = _AccountsList1;
                }
            }
            catch (Exception e)
            {
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Returns Accounts, account metadata for user Offices
        /// </summary>
        /// <param name="_RequestContext">Carries Metadata for user the message is being executed on behalf of</param>
        /// <param name="_AccountsList">Returned Accounts</param>
        /// <param name="_SubHeadIdArray">SubHead Ids</param>
        /// <param name="_FilterList">Filters</param>
        /// <param name="_PageNumber">Page Number</param>
        /// <param name="_RecordsPerPage">Records Per Page</param>
        /// <param name="includeImages">Whether to include images in the result set</param>
        /// <param name="totalPages">Returned Total Pages</param>
        /// <param name="AccountStatusIdFK">Account status Id</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        public enReturnCode GetAccountList(CRequestContext _RequestContext, ref List<Accounts> _AccountsList, int[] _SubHeadIdArray, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages, int AccountStatusIdFK = -1)
        {
            // There is no try/catch here. If _RequestContext or its Offices is null, the exception
            // escapes before the private method's handler runs. An empty Offices yields an empty
            // array, which the private method treats as no office restriction, so all offices are
            // searched.
            return GetAccountList(ref _AccountsList, _RequestContext.LanguageISO2, _SubHeadIdArray, _RequestContext.Offices.ToArray(), _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages, AccountStatusIdFK);
        }

        /// <summary>
        /// Returns Accounts, account metadata for user Offices
        /// </summary>
        /// <param name="_AccountsList">Returned Accounts</param>
        /// <param name="_LanguageISO">Language ISO for metadata in Accounts i.e. AccountName, AccountTypeName, OfficeName, etc</param>
        /// <param name="_SubHeadIdArray">SubHead Ids</param>
        /// <param name="_FilterList">Filters</param>
        /// <param name="_PageNumber">Page Number</param>
        /// <param name="_RecordsPerPage">Records Per Page</param>
        /// <param name="includeImages">Whether to include images in the result set</param>
        /// <param name="totalPages">Returned Total Pages</param>
        /// <param name="AccountStatusIdFK">Account status Id</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        private enReturnCode GetAccountList(ref List<Accounts> _AccountsList, string _LanguageISO, int[] _SubHeadIdArray, int[] _OfficeIdArray, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages, int AccountStatusIdFK = -1)
        {
            // Shared by every lookup above. It builds the joined SELECT, adds optional sub head
            // and office IN lists, then either wraps it for caller filters or runs it as is.
            // Results are returned one page at a time.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                // A fresh client per call using PrimaryDbSettings. The using block disposes it on
                // both the normal and the exception path, before HandleException runs.
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr(_InitialCapacity: 255))
                    {
                        _CCmdBldr.Append("SELECT");

                        // Without images, Photograph is excluded from the generated Accounts
                        // column list so the image data is not read. With images, every Accounts
                        // column is selected.
                        if (!includeImages)
                        {
                            _CCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts), new string[] { CConstBase._FN_Photograph }));
                        }
                        else
                        {
                            _CCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts)));
                        }

                        // Each joined lookup name is aliased to its bare field name, e.g.
                        // AccountTypeName. The outer tempTable query and caller filters can then
                        // refer to it without a table prefix.
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeName, CConstBase._FN_AccountTypeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeName, CConstBase._FN_BadgeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeName, CConstBase._FN_OfficeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryName, CConstBase._FN_CountryName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusName, CConstBase._FN_AccountStatusName);

                        // LEFT JOINs keep an account even when its type, badge, office, country or
                        // status row is missing. The matching alias column is then NULL rather
                        // than the row being dropped.
                        _CCmdBldr.AppendFormat(" FROM {0}", CConstBase._TN_Accounts);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountTypeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeIdPK, CConstBase._TN_Accounts, CConstBase._FN_BadgeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeIdPK, CConstBase._TN_Accounts, CConstBase._FN_OfficeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryISOPK, CConstBase._TN_Accounts, CConstBase._FN_CountryISOFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountStatusIdFK);
                        // The sub head and office conditions are added as AND text in a WHERE
                        // clause after the joins. Ids are joined as plain integers,
                        // e.g. {2,5} gives "IN (2,5)".
                        _CCmdBldr.Append(" WHERE 1=1");
                        // The base text always ends in WHERE 1=1, so each condition can start with
                        // AND whichever arrays are present. With both arrays null or empty,
                        // nothing is excluded at this stage.
                        if (_SubHeadIdArray != null && _SubHeadIdArray.Length > 0)
                        {
                            _CCmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CConstBase._TN_Accounts, CConstBase._FN_SubHeadIdFK, String.Join(",", _SubHeadIdArray));
                        }

                        // The single-record and category helpers pass null here, so only the
                        // public overload restricts by the request's offices.
                        if (_OfficeIdArray != null && _OfficeIdArray.Length > 0)
                        {
                            _CCmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CConstBase._TN_Accounts, CConstBase._FN_OfficeIdFK, String.Join(",", _OfficeIdArray));
                        }

                        // Caller filters are applied to the joined query wrapped as tempTable. The
                        // filter WHERE then sees the final column names, including the lookup
                        // aliases, instead of table-qualified ones.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count comes from a separate query over the same filtered
                            // text before any page is fetched. totalPages is then passed by
                            // reference into QueryPage, which receives the count along with the
                            // page request.
                            totalPages = _DbClient.GetPageCount(_RecordsPerPage, String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", _CCmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            // No ORDER BY is added in this method, so the rows on a given page
                            // follow whatever order the database returns. Callers that take the
                            // first row inherit that order.
                            _AccountsList = _DbClient.QueryPage<Accounts>(_PageNumber, _RecordsPerPage, ref totalPages, String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", _CCmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null))).ToList();
                        }
                        else
                        {
                            // With no caller filters, the joined text with its WHERE 1=1
                            // conditions is counted and paged directly, without the tempTable
                            // wrapper.
                            totalPages = _DbClient.GetPageCount(_RecordsPerPage, _CCmdBldr.Text);
                            _AccountsList = _DbClient.QueryPage<Accounts>(_PageNumber, _RecordsPerPage, ref totalPages, _CCmdBldr.Text).ToList();
                        }                                                
                    }
                }
            }
            catch (Exception e)
            {
                // The returned code comes from HandleException. A partially set totalPages or list
                // stays in the ref arguments of this private method, which is why the category
                // helpers use temporaries.
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }
        #endregion

        #region  GetAccounts

        /// <summary>
        /// Returns Accounts, account metadata for user Offices
        /// </summary>
        /// <param name="_RequestContext">Carries Metadata for user the message is being executed on behalf of</param>
        /// <param name="_DataTableAccounts">Returned Accounts</param>
        /// <param name="_FilterList">Filters in List<SysModels.CDFilter></param>
        /// <param name="includeImages">whether to include images</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        public enReturnCode GetAccountsList(CRequestContext _RequestContext, ref DataTable _DataTableAccounts, List<CDFilter> _FilterList,bool includeImages)
        {
            // Unpaged: returns every matching row as a DataTable ordered by account name. The
            // query does not limit by office or sub head.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                using (CDbClient _DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr(_InitialCapacity: 255))
                    {
                        _CCmdBldr.Append("SELECT");

                        // Photograph is always left out of the main column list here, whatever
                        // includeImages is, and is handled by the optional step below.
                        _CCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts), new string[] { CConstBase._FN_Photograph }));

                        if (includeImages)
                        {
                            // When images are requested, Photograph is added back under the quoted
                            // alias DefaultImage. The DataTable therefore gets a DefaultImage
                            // column instead of one named Photograph.
                            _CCmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'", CConstBase._TN_Accounts, CConstBase._FN_Photograph, CConstBase._FN_DefaultImage);
                        }

                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeName, CConstBase._FN_AccountTypeName);
                        // Unlike the other queries in this file, this overload also joins identity
                        // types, adding an IdentityTypeName column.
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTIdentityTypes, CConstBase._FN_IdentityTypeName, CConstBase._FN_IdentityTypeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeName, CConstBase._FN_BadgeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeName, CConstBase._FN_OfficeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryName, CConstBase._FN_CountryName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusName, CConstBase._FN_AccountStatusName);

                        _CCmdBldr.AppendFormat(" FROM {0}", CConstBase._TN_Accounts);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountTypeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTIdentityTypes, CConstBase._FN_IdentityTypeIdPK, CConstBase._TN_Accounts, CConstBase._FN_IdentityTypeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeIdPK, CConstBase._TN_Accounts, CConstBase._FN_BadgeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeIdPK, CConstBase._TN_Accounts, CConstBase._FN_OfficeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryISOPK, CConstBase._TN_Accounts, CConstBase._FN_CountryISOFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountStatusIdFK);
                        // Filters go through the same tempTable wrapping as the paged lookups, so
                        // they can name the aliased lookup columns.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The ORDER BY sits on the outer query, so it sorts on tempTable's
                            // account name column after the filter is applied.
                            _DataTableAccounts = _DbClient.Query(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", _CCmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null),CConstBase._FN_AccountName));
                        }
                        else
                        {
                            // Without filters, ORDER BY is appended straight after the joins,
                            // since this query has no WHERE clause of its own.
                            _DataTableAccounts = _DbClient.Query(String.Format("{0} ORDER BY {1}", _CCmdBldr.Text, CConstBase._FN_AccountName));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On failure _DataTableAccounts keeps whatever the caller passed in, and the code
                // from HandleException is returned.
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Returns Accounts, account metadata for user Offices
        /// </summary>
        /// <param name="_RequestContext">Carries Metadata for user the message is being executed on behalf of</param>
        /// <param name="_AccountsList">Returned Accounts</param>
        /// <param name="_FilterList">Filters in List<SysModels.CDFilter></param>
        /// <param name="includeImages">whether to include images</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        public enReturnCode GetAccountsList(CRequestContext _RequestContext, ref List<Accounts> _AccountsList, List<CDFilter> _FilterList, bool includeImages)
        {
            // Unpaged list form: runs the joined query once through QueryList and returns all
            // matching accounts ordered by account name, across all offices.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr(_InitialCapacity: 255))
                    {
                        _CCmdBldr.Append("SELECT");

                        // Unlike the DataTable overload, including images keeps Photograph under
                        // its own column name rather than an alias.
                        if (!includeImages)
                        {
                            _CCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts), new string[] { CConstBase._FN_Photograph }));
                        }
                        else
                        {
                            _CCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts)));
                        }
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeName, CConstBase._FN_AccountTypeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeName, CConstBase._FN_BadgeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeName, CConstBase._FN_OfficeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryName, CConstBase._FN_CountryName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusName, CConstBase._FN_AccountStatusName);

                        _CCmdBldr.AppendFormat(" FROM {0}", CConstBase._TN_Accounts);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountTypeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeIdPK, CConstBase._TN_Accounts, CConstBase._FN_BadgeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeIdPK, CConstBase._TN_Accounts, CConstBase._FN_OfficeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryISOPK, CConstBase._TN_Accounts, CConstBase._FN_CountryISOFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountStatusIdFK);
                        // With filters, the joined query is wrapped as tempTable, filtered, and
                        // sorted on the outer level. Without them, the ORDER BY is added directly.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            _AccountsList = _DbClient.QueryList<Accounts>(String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", _CCmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), CConstBase._FN_AccountName));
                        }
                        else
                        {
                            _AccountsList = _DbClient.QueryList<Accounts>(String.Format("{0} ORDER BY {1}", _CCmdBldr.Text, CConstBase._FN_AccountName));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions become the HandleException code, and _AccountsList is unchanged
                // unless QueryList had already returned.
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Returns Accounts, account metadata for user Offices
        /// </summary>
        /// <param name="_RequestContext">Carries Metadata for user the message is being executed on behalf of</param>
        /// <param name="_AccountsList">Returned Accounts</param>
        /// <param name="_FilterList">Filters in List<SysModels.CDFilter></param>
        /// <param name="_PageNumber">Page Number</param>
        /// <param name="_RecordsPerPage">Records Per Page</param>
        /// <param name="includeImages">whether to include images</param>
        /// <param name="totalPages">Returned Total Pages</param>
        /// <returns>CDefault.ReturnCode(enum)</returns>
        public enReturnCode GetAccountsList(CRequestContext _RequestContext, ref List<Accounts> _AccountsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            // Paged form of the list overload. It counts matching rows first, then fetches the
            // requested page ordered by account name, with no office restriction.
            enReturnCode _ReturnCode = enReturnCode.Success;

            try
            {
                using (CDbClient _DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr(_InitialCapacity: 255))
                    {
                        _CCmdBldr.Append("SELECT");

                        if (!includeImages)
                        {
                            _CCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts), new string[] { CConstBase._FN_Photograph }));
                        }
                        else
                        {
                            _CCmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Accounts)));
                        }

                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeName, CConstBase._FN_AccountTypeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeName, CConstBase._FN_BadgeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeName, CConstBase._FN_OfficeName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryName, CConstBase._FN_CountryName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusName, CConstBase._FN_AccountStatusName);

                        _CCmdBldr.AppendFormat(" FROM {0}", CConstBase._TN_Accounts);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountTypes, CConstBase._FN_AccountTypeIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountTypeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTBadges, CConstBase._FN_BadgeIdPK, CConstBase._TN_Accounts, CConstBase._FN_BadgeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_OrgOffices, CConstBase._FN_OfficeIdPK, CConstBase._TN_Accounts, CConstBase._FN_OfficeIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_LSTCountry, CConstBase._FN_CountryISOPK, CConstBase._TN_Accounts, CConstBase._FN_CountryISOFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CConstBase._TN_AccountStatus, CConstBase._FN_AccountStatusIdPK, CConstBase._TN_Accounts, CConstBase._FN_AccountStatusIdFK);

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The count query has no ORDER BY, while the page query below adds
                            // ORDER BY on the outer tempTable level. The two share the same
                            // filtered inner text.
                            totalPages = _DbClient.GetPageCount(_RecordsPerPage, String.Format("SELECT * FROM ({0}) tempTable WHERE {1}", _CCmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            _AccountsList = _DbClient.QueryPage<Accounts>(_PageNumber, _RecordsPerPage, ref totalPages, String.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}", _CCmdBldr.Text, _DbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), CConstBase._FN_AccountName)).ToList();
                        }
                        else
                        {
                            // Counting happens before the ORDER BY is appended, so the count runs
                            // on the unordered text, the same as in the filtered branch.
                            totalPages = _DbClient.GetPageCount(_RecordsPerPage, _CCmdBldr.Text);
                            // This appends to the builder itself, so from here _CCmdBldr.Text
                            // includes the ordering for the page query.
                            _CCmdBldr.AppendFormat(" ORDER BY {0}", CConstBase._FN_AccountName);
                            // The page is taken from the ordered text, so page numbers step
                            // through accounts in account name order.
                            _AccountsList = _DbClient.QueryPage<Accounts>(_PageNumber, _RecordsPerPage, ref totalPages, _CCmdBldr.Text).ToList();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On failure totalPages may already hold the count from GetPageCount while
                // _AccountsList is unchanged, because the count is written before the page query
                // runs.
                _ReturnCode = HandleException(e, enReturnCode.Failed);
            }
            return _ReturnCode;
        }
        #endregion
    }
}
