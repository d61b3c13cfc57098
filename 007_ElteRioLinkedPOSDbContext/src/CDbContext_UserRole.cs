/*
 * Loads user, role, permission, designation and item-code data from the primary database into
 * caller-supplied ref parameters, returning an enReturnCode status. Each method opens its own
 * CDbClient on CDbContext.PrimaryDbSettings and disposes it on exit. Queries are built either as
 * SQL text with CCmdBldr or as an anonymous parameter object handed to the client's Ex helpers,
 * whose property names act as column names. Filtered list methods wrap their base query as a
 * derived table named tempTable and add a WHERE clause the client builds from the filters.
 * GetUserRole and GetUserDesignation reuse the list methods with a primary-key equality filter and
 * take the first row.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext: ElteRio.Common.CDisposable
    {
        #region *********************************** UserPermissionList ***********************************
        /// <summary>
        /// Builds one lookup set from six SELECTs joined by UNION, each giving a single LookUpItem
        /// column: four code columns and ItemName from Items, plus ItemCode from ItemCodes joined
        /// to Items. UNION drops duplicates across the branches, and the dictionary drops them
        /// again on the C# side. The caller's dictionary is added to, not cleared. If it is null
        /// while rows come back, the NullReferenceException is caught below and turned into the
        /// failure status.
        /// </summary>
        public enReturnCode GetItemsProductsNonStockItemsLookupList(ref Dictionary<string, string> _AutoCompleteStringCollection)
        {
            enReturnCode status = enReturnCode.Success;

            try
            {
                using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sqlCmd = new CCmdBldr(255))
                    {
                        // string.Format produces the finished text before it is appended. For
                        // example, this branch becomes "SELECT ItemCode AS LookUpItem FROM Items
                        // WHERE ItemCode is not null AND StatusIdFK=1 ". The trailing space keeps
                        // it apart from the " UNION " that follows.
                        sqlCmd.AppendFormat(string.Format("SELECT {0} AS LookUpItem FROM {1} WHERE {2} is not null AND {3}={4} ", "ItemCode", "Items", "ItemCode", "StatusIdFK", 1));
                        sqlCmd.Append(" UNION ");
                        sqlCmd.AppendFormat(string.Format("SELECT {0} AS LookUpItem FROM {1} WHERE {2} is not null AND {3}={4} ", "InternalItemCode", "Items", "InternalItemCode", "StatusIdFK", 1));
                        sqlCmd.Append(" UNION ");
                        sqlCmd.AppendFormat(string.Format("SELECT {0} AS LookUpItem FROM {1} WHERE {2} is not null AND {3}={4} ", "InternationalItemCode", "Items", "InternationalItemCode", "StatusIdFK", 1));
                        sqlCmd.Append(" UNION ");
                        sqlCmd.AppendFormat(string.Format("SELECT {0} AS LookUpItem FROM {1} WHERE {2} is not null AND {3}={4} ", "ExternalItemCode", "Items", "ExternalItemCode", "StatusIdFK", 1));
                        sqlCmd.Append(" UNION ");
                        sqlCmd.AppendFormat(string.Format("SELECT {0} AS LookUpItem FROM {1} WHERE {2} is not null AND {3}={4} ", "ItemName", "Items", "ItemName", "StatusIdFK", 1));
                        sqlCmd.Append(" UNION ");
                        // This branch joins ItemCodes to Items on ItemIdFK=ItemIdPK and filters on
                        // the status column, but it has no null check on the code. Null or blank
                        // codes from it are dropped by the loop below instead.
                        sqlCmd.AppendFormat(string.Format("select {0}.{1} AS LookUpItem from {2} INNER JOIN {3} on {4}.{5}={6}.{7} WHERE {8}={9} ", "ItemCodes", "ItemCode", "ItemCodes", "Items", "ItemCodes", "ItemIdFK", "Items", "ItemIdPK", "StatusIdFK", 1));
                        var dt = dbClient.Query(sqlCmd.Text);
                        // The null-conditional check covers both a null result and an empty table.
                        // In either case the dictionary is left untouched and the status stays
                        // Success.
                        if(dt?.Rows.Count > 0)
                        {
                            string code = "";
                            for(int rows = dt.Rows.Count, row =0;row < rows;row++)
                            {
                                // Convert.ToString turns a DBNull cell into an empty string, so
                                // the whitespace test below skips null codes as well as blank
                                // ones.
                                code = Convert.ToString(dt.Rows[row][0]);
                                if (string.IsNullOrWhiteSpace(code))
                                    continue;
                                // Assigning through the indexer rather than calling Add means a
                                // key already in the dictionary does not throw. Whether two codes
                                // that differ only in case count as one key depends on the
                                // comparer the caller built the dictionary with.
                                _AutoCompleteStringCollection[code] = "";
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                status = HandleException(e, enReturnCode.CDbContext_GetItemsProductsNonStockItemsLookupList_Failed);
            }
            finally
            {
            }

            return status;
        }
        /// <summary>
        /// Reads every row of the UserPermissions table, with no filter, using the column list
        /// derived from the UserPermissions type. The caller's list reference is replaced by the
        /// query result.
        /// </summary>
        public enReturnCode GetPermissionsList(CRequestContext requestContext, ref List<UserPermissions> _UserRolePermissons)
        {
            enReturnCode status = enReturnCode.Success;

            try
            {
                using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sqlCmd = new CCmdBldr(255))
                    {
                        sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(UserPermissions)));
                        sqlCmd.AppendFormat(" FROM {0}", "UserPermissions");
                        _UserRolePermissons = dbClient.QueryList<UserPermissions>(sqlCmd.Text);
                    }
                }
            }
            catch (Exception e)
            {
                status = HandleException(e, enReturnCode.CDbContext_GetPermissionsList_Failed);
            }
            finally
            {
            }

            return status;
        }
        #endregion

        #region *********************************** UserRolesList ***********************************
        /// <summary>
        /// Returns roles with a StatusName column taken from LSTStatus. The LEFT JOIN keeps roles
        /// whose StatusIdFK has no matching status row; for those, StatusName comes back null.
        /// Filter field names must match columns of this inner SELECT, because the filters are
        /// applied to its derived table.
        /// </summary>
        public enReturnCode GetUserRolesList(string _LanguageISO, ref List<UserRoles> _RolesList, List<CDFilter> _FilterList = null)
        {
            enReturnCode status = enReturnCode.Success;

            try
            {
                using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sqlCmd = new CCmdBldr(255))
                    {
                        sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(UserRoles)));
                        sqlCmd.AppendFormat(",{0}.{1}", "LSTStatus", "StatusName");
                        sqlCmd.AppendFormat(" FROM {0}", "UserRoles");
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTStatus", "StatusIdPK", "UserRoles", "StatusIdFK");
                        if (_FilterList?.Count > 0)
                        {
                            int totalItems = 0;
                            // The filtered path asks for page 1 with a page size of int.MaxValue,
                            // so every matching row arrives in one page. The total count written
                            // to totalItems is not used afterwards. The resulting SQL reads
                            // "SELECT * FROM (SELECT ... LEFT JOIN LSTStatus ...) tempTable WHERE
                            // <clause>".
                            _RolesList = dbClient.QueryPage<UserRoles>(1, int.MaxValue, ref totalItems, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text, dbClient.BuildWhereClause(_FilterList.ToDbFilter()))).ToList();
                        }
                        else
                        {
                            _RolesList = dbClient.QueryList<UserRoles>(sqlCmd.Text);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                status = HandleException(e, enReturnCode.CDbContext_GetUserRolesList_Failed);
            }
            finally
            {
            }

            return status;
        }
        /// <summary>
        /// Finds one role by id through GetUserRolesList, so the role carries the same joined
        /// StatusName as in the list. When no row matches, _Role keeps whatever the caller passed
        /// in and the status is still Success.
        /// </summary>
        public enReturnCode GetUserRole(string _LanguageISO2, int _RolId, ref UserRoles _Role)
        {
            enReturnCode status = enReturnCode.Success;

            try
            {
                List<UserRoles> list = null;
                List<CDFilter> _RolesFilterList = new List<CDFilter>();
                // RoleIdPK must be a column of the inner SELECT, which it is only if the UserRoles
                // column list includes it. CLRDataType is the type name "System.Int32", which
                // tells the filter builder how to treat the textual value.
                _RolesFilterList.Add(new CDFilter() { FieldName = "RoleIdPK", ContentType = enContentType.Text, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO });
                _RolesFilterList[0].Values.Add(_RolId.ToString());
                _RolesFilterList[0].Values.Add(_RolId.ToString());
                // A failure status from the list call is passed straight back. In that case _Role
                // is not assigned.
                status = GetUserRolesList(_LanguageISO2, ref list, _RolesFilterList);
                if(status == enReturnCode.Success && list?.Count > 0)
                {
                    _Role = list[0];
                }
            }
            catch (Exception e)
            {
                status = HandleException(e, enReturnCode.CDbContext_GetUserRolesList_Failed);
            }
            finally
            {
            }

            return status;
        }
        #endregion

        #region *********************************** UserRolePermissons ***********************************
        /// <summary>
        /// Loads every UserRolePermissons row. QueryListEx is called with no criteria, so no filter
        /// is applied.
        /// </summary>
        public enReturnCode GetUserRolePermissionsList(ref List<UserRolePermissons> _UserRolePermissons)
        {
            enReturnCode status = enReturnCode.Success;

            try
            {
                using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    _UserRolePermissons = dbClient.QueryListEx<UserRolePermissons>();
                }
            }
            catch (Exception e)
            {
                status = HandleException(e, enReturnCode.CDbContext_GetUserDesignationsList_Failed);
            }
            finally
            {
            }

            return status;
        }
        /// <summary>
        /// The anonymous object's property name RoleIdFK is used as the column to match. For
        /// _RoleId 3, only rows with RoleIdFK equal to 3 are returned.
        /// </summary>
        public enReturnCode GetUserRolePermissionsList(int _RoleId, ref List<UserRolePermissons> _UserRolePermissons)
        {
            enReturnCode status = enReturnCode.Success;

            try
            {
                using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    _UserRolePermissons = dbClient.QueryListEx<UserRolePermissons>(new { RoleIdFK=_RoleId });
                }
            }
            catch (Exception e)
            {
                status = HandleException(e, enReturnCode.CDbContext_GetUserRolePermissionsList_Failed);
            }
            finally
            {
            }

            return status;
        }
        #endregion

        #region *********************************** UserDesignationsList ***********************************
        /// <summary>
        /// Unlike the role list, the client here is created outside the try block. A failure while
        /// constructing CDbClient therefore propagates to the caller instead of becoming a status.
        /// The filtered path uses QueryList directly, not paging.
        /// </summary>
        public enReturnCode GetUserDesignationsList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref List<UserDesignations> _UserDesignationList)
        {
            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr sqlCmd = new CCmdBldr(255))
                    {
                        sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(UserDesignations)));
                        sqlCmd.AppendFormat(",{0}.{1}", "LSTStatus", "StatusName");
                        sqlCmd.AppendFormat(" FROM {0}", "UserDesignations");
                        sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "LSTStatus", "StatusIdPK", "UserDesignations", "StatusIdFK");
                        if (_FilterList?.Count > 0)
                        {
                            _UserDesignationList = dbClient.QueryList<UserDesignations>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text, dbClient.BuildWhereClause(_FilterList.ToDbFilter())));
                        }
                        else
                        {
                            _UserDesignationList = dbClient.QueryList<UserDesignations>(sqlCmd.Text);
                        }
                    }
                }
                catch (Exception e)
                {
                    status = HandleException(e, enReturnCode.CDbContext_GetUserDesignationsList_Failed);
                }
            }
            return status;
        }
        /// <summary>
        /// Finds one designation by id through GetUserDesignationsList, using an equality filter on
        /// DesignationIdPK. When nothing matches, _UserDesignation is left as passed in and Success
        /// is returned.
        /// </summary>
        public enReturnCode GetUserDesignation(CRequestContext _RequestContext, int _DesignationId, ref UserDesignations _UserDesignation)
        {
            enReturnCode status = enReturnCode.Success;

            try
            {
                List<UserDesignations> list = null;
                List<CDFilter> _DesignationFilterList = new List<CDFilter>();
                _DesignationFilterList.Add(new CDFilter() { FieldName = "DesignationIdPK", ContentType = enContentType.Text, CLRDataType = typeof(int).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO });
                _DesignationFilterList[0].Values.Add(_DesignationId.ToString());
                _DesignationFilterList[0].Values.Add(_DesignationId.ToString());
                status = GetUserDesignationsList(_RequestContext, _DesignationFilterList, ref list);
                if (status == enReturnCode.Success && list?.Count > 0)
                {
                    _UserDesignation = list[0];
                }
            }
            catch (Exception e)
            {
                status = HandleException(e, enReturnCode.CDbContext_GetUserDesignationsList_Failed);
            }
            finally
            {
            }

            return status;
        }
        #endregion

        #region *********************************** UserProfileList ***********************************
        /// <summary>
        /// Returns DBSettingsNotSet before any connection is attempted when no primary settings are
        /// configured. A negative id skips the query altogether, leaving _UserProfile unchanged
        /// with Success. An id of 0 is still queried.
        /// </summary>
        public enReturnCode GetUserProfile(int _ProfileId, ref UserProfile _UserProfile) 
        {
            if (CDbContext.PrimaryDbSettings == null)
                return enReturnCode.CDbContext_DBSettingsNotSet;

            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    if (_ProfileId >= 0)
                    {
                        // The lookup matches ProfileIdPK through the anonymous object's property
                        // name. The helper's result replaces the caller's reference whether or not
                        // a row was found.
                        _UserProfile = dbClient.QueryFirstOrDefaultEx<UserProfile>(new { ProfileIdPK = _ProfileId });
                    }
                }
                catch (Exception e)
                {
                    status = HandleException(e, enReturnCode.CDbContext_GetUserProfile_Failed);
                }
            }
            return status;
        }
        public enReturnCode GetUserProfile(string _SignInId, ref UserProfile _UserProfile) 
        {
            if (CDbContext.PrimaryDbSettings == null)
                return enReturnCode.CDbContext_DBSettingsNotSet;

            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _UserProfile = dbClient.QueryFirstOrDefault<UserProfile>("SELECT * FROM UserProfile WHERE UPPER(SignInId)=UPPER(@SignInId)", new { SignInId = _SignInId });
                }
                catch (Exception e)
                {
                    // HandleException's return value is not kept. Once the settings check passes,
                    // this method returns Success even after an exception, and _UserProfile keeps
                    // its prior value.
                    HandleException(e, enReturnCode.CDbContext_GetUserProfile_Failed);
                }
            }

            return enReturnCode.Success;
        }
        public enReturnCode GetUserProfileByPinCode(string _PinCode, ref UserProfile _UserProfile) 
        {
            if (CDbContext.PrimaryDbSettings == null)
                return enReturnCode.CDbContext_DBSettingsNotSet;

            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _UserProfile = dbClient.QueryFirstOrDefault<UserProfile>("SELECT * FROM UserProfile WHERE PinCode=@PinCode", new { PinCode = _PinCode });
                }
                catch (Exception e)
                {
                    HandleException(e, enReturnCode.CDbContext_GetUserProfile_Failed);
                }
            }
            return enReturnCode.Success;
        }
        /// <summary>
        /// Matches the MSRCode column exactly through a parameter. Its status handling is the same
        /// as the pin-code lookup: Success is returned even after an exception.
        /// </summary>
        public enReturnCode GetUserProfileByMSRCode(string _MSRCode, ref UserProfile _UserProfile)
        {
            if (CDbContext.PrimaryDbSettings == null)
                return enReturnCode.CDbContext_DBSettingsNotSet;

            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _UserProfile = dbClient.QueryFirstOrDefault<UserProfile>("SELECT * FROM UserProfile WHERE MSRCode=@MSRCode", new { MSRCode = _MSRCode });
                }
                catch (Exception e)
                {
                    HandleException(e, enReturnCode.CDbContext_GetUserProfile_Failed);
                }
            }
            return enReturnCode.Success;
        }
        /// <summary>
        /// Lists the role links of one profile by matching ProfileIdFK. Zero matches give whatever
        /// empty result QueryListEx returns, with Success.
        /// </summary>
        public enReturnCode GetUserProfileRoles(int _ProfileId, ref List<UserProfileRoles> _UserProfileRoles) 
        {
            if (CDbContext.PrimaryDbSettings == null)
                return enReturnCode.CDbContext_DBSettingsNotSet;

            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _UserProfileRoles = dbClient.QueryListEx<UserProfileRoles>(new { ProfileIdFK = _ProfileId });
                }
                catch (Exception e)
                {
                    status = HandleException(e, enReturnCode.CDbContext_GetUserProfileRoles_Failed);
                }
            }
            return status;
        }
        /// <summary>
        /// Lists the office links of one profile, matching ProfileIdFK against _ProfileIdPK.
        /// </summary>
        public enReturnCode GetUserOffices(int _ProfileIdPK, ref List<UserOffices> _UserOffices)
        {
            if (CDbContext.PrimaryDbSettings == null)
                return enReturnCode.CDbContext_DBSettingsNotSet;

            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _UserOffices = dbClient.QueryListEx<UserOffices>(new { ProfileIdFK = _ProfileIdPK });
                }
                catch (Exception e)
                {
                    status = HandleException(e, enReturnCode.CDbContext_GetUserProfileRoles_Failed);
                }
            }
            return status;
        }
        /// <summary>
        /// Lists the payment definitions of one profile, matching ProfileIdFK.
        /// </summary>
        public enReturnCode GetUserPaymentDefinitions(int _ProfileId, ref List<UserPaymentDefinitions> _UserPaymentDefinitionsList)
        {
            if (CDbContext.PrimaryDbSettings == null)
                return enReturnCode.CDbContext_DBSettingsNotSet;

            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    _UserPaymentDefinitionsList = dbClient.QueryListEx<UserPaymentDefinitions>(new { ProfileIdFK = _ProfileId });
                }
                catch (Exception e)
                {
                    status = HandleException(e, enReturnCode.CDbContext_GetUserProfileRoles_Failed);
                }
            }
            return status;
        }
        /// <summary>
        /// Selects an explicit subset of profile columns, so properties outside this list stay at
        /// their defaults on the returned objects. There is no try block: query errors propagate to
        /// the caller, and the status is always Success.
        /// </summary>
        public enReturnCode GetUsersList(CRequestContext requestContext, ref List<UserProfile> _Users, List<CDFilter> _FilterList)
        {
            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                using (CCmdBldr sqlCmd = new CCmdBldr(255))
                {
                    sqlCmd.AppendFormat("SELECT {0}", "ProfileIdPK");
                    sqlCmd.AppendFormat(",{0}", "ProfileGuid");
                    sqlCmd.AppendFormat(",{0}", "FullName");
                    sqlCmd.AppendFormat(",{0}", "SignInId");
                    sqlCmd.AppendFormat(",{0}", "EmplymentNo");
                    sqlCmd.AppendFormat(",{0}", "Email");
                    sqlCmd.AppendFormat(",{0}", "Phone");
                    sqlCmd.AppendFormat(",{0}", "Mobile");
                    sqlCmd.AppendFormat(",{0}", "UserStatusIdFK");
                    // The alias gives the joined column the name UserStatusName. That lets it map
                    // to a property of that name and be used as a filter field on the derived
                    // table.
                    sqlCmd.AppendFormat(",{0}.{1} AS {2}", "UserStatus", "UserStatusName", "UserStatusName");
                    sqlCmd.AppendFormat(" FROM {0} ", "UserProfile");
                    // The LEFT JOIN keeps profiles with no matching UserStatus row; their
                    // UserStatusName is null.
                    sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "UserStatus", "UserStatusIdPK", "UserProfile", "UserStatusIdFK");
                    if (_FilterList?.Count > 0)
                    {
                        _Users = dbClient.QueryList<UserProfile>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text, dbClient.BuildWhereClause(_FilterList.ToDbFilter())));
                    }
                    else
                    {
                        _Users = dbClient.QueryList<UserProfile>(sqlCmd.Text);
                    }
                }
            }
            return status;
        }
        /// <summary>
        /// Returns only ProfileIdPK and FingerPrintData for profiles whose UserStatusIdFK equals 1.
        /// Filters can refer only to these two columns, because only they are exposed by tempTable.
        /// Exceptions are not caught here.
        /// </summary>
        public enReturnCode GetUsersFingerPrintList(CRequestContext requestContext, ref List<UserProfile> _Users, List<CDFilter> _FilterList)
        {
            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                using (CCmdBldr sqlCmd = new CCmdBldr(255))
                {
                    sqlCmd.AppendFormat("SELECT {0}", "ProfileIdPK");
                    sqlCmd.AppendFormat(",{0}", "FingerPrintData");
                    sqlCmd.AppendFormat(" FROM {0} ", "UserProfile");
                    sqlCmd.AppendFormat(" WHERE {0}={1}", "UserStatusIdFK", 1);
                    if (_FilterList?.Count > 0)
                    {
                        _Users = dbClient.QueryList<UserProfile>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text, dbClient.BuildWhereClause(_FilterList.ToDbFilter())));
                    }
                    else
                    {
                        _Users = dbClient.QueryList<UserProfile>(sqlCmd.Text);
                    }
                }
            }
            return status;
        }
        /// <summary>
        /// Works like the fingerprint list but also returns FullName, so filters may use
        /// ProfileIdPK, FullName or FaceImageData. Only rows with UserStatusIdFK equal to 1 are
        /// included, and errors propagate.
        /// </summary>
        public enReturnCode GetUsersFaceImageList(CRequestContext requestContext, ref List<UserProfile> _Users, List<CDFilter> _FilterList)
        {
            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                using (CCmdBldr sqlCmd = new CCmdBldr(255))
                {
                    sqlCmd.AppendFormat("SELECT {0}", "ProfileIdPK");
                    sqlCmd.AppendFormat(",{0}", "FullName");
                    sqlCmd.AppendFormat(",{0}", "FaceImageData");
                    sqlCmd.AppendFormat(" FROM {0} ", "UserProfile");
                    sqlCmd.AppendFormat(" WHERE {0}={1}", "UserStatusIdFK", 1);
                    if (_FilterList?.Count > 0)
                    {
                        _Users = dbClient.QueryList<UserProfile>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text, dbClient.BuildWhereClause(_FilterList.ToDbFilter())));
                    }
                    else
                    {
                        _Users = dbClient.QueryList<UserProfile>(sqlCmd.Text);
                    }
                }
            }
            return status;
        }
        /// <summary>
        /// Writes the given password value as is through parameters. The match on SignInId is
        /// exact, unlike the case-insensitive UPPER match used by GetUserProfile(string). A sign-in
        /// id that matches no row changes nothing and still returns Success.
        /// </summary>
        public enReturnCode UpdateUserPassword(string _SignInId, string _Password)
        {
            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    dbClient.Query(string.Format("UPDATE {0} SET UserPasword=@UserPasword WHERE SignInId=@SignInId", "UserProfile"), new { UserPasword = _Password, SignInId = _SignInId });
                }
                catch (Exception e)
                {
                    status = HandleException(e, enReturnCode.CDbContext_GetUserProfile_Failed);
                }
            }
            return status;
        }
        #endregion

        #region *********************************** CurrentlyWorkingDeliveryRiders ***********************************
        /// <summary>
        /// Lists profiles that hold the delivery-rider role, identified by
        /// POSConstants.DefaultUserRoleDeliveryRider.RoleIdPK. The INNER JOIN drops profiles with
        /// no UserProfileRoles row, and the WHERE clause keeps only rows for that role. A profile
        /// linked to the role more than once would appear once per link. Exceptions are not caught
        /// here.
        /// </summary>
        public enReturnCode GetDeliveryRidersList(CRequestContext requestContext, ref List<UserProfile> _Users, List<CDFilter> _FilterList)
        {
            enReturnCode status = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                using (CCmdBldr sqlCmd = new CCmdBldr(255))
                {
                    sqlCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(UserProfile)));
                    sqlCmd.AppendFormat(",{0}.{1} AS {2}", "UserStatus", "UserStatusName", "UserStatusName");
                    sqlCmd.AppendFormat(" FROM {0} ", "UserProfile");
                    sqlCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3} ", "UserStatus", "UserStatusIdPK", "UserProfile", "UserStatusIdFK");
                    sqlCmd.AppendFormat(" INNER JOIN {0} ON {0}.{1}={2}.{3} ", "UserProfileRoles", "ProfileIdFK", "UserProfile", "ProfileIdPK");
                    // The role id is formatted into the SQL text as a number, not passed as a
                    // parameter. Filters from _FilterList apply on top of this clause, through the
                    // outer query on tempTable.
                    sqlCmd.AppendFormat(" WHERE {0}.{1}={2}", "UserProfileRoles", "RoleIdFK", POSConstants.DefaultUserRoleDeliveryRider.RoleIdPK);
                    if (_FilterList?.Count > 0)
                    {
                        _Users = dbClient.QueryList<UserProfile>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sqlCmd.Text, dbClient.BuildWhereClause(_FilterList.ToDbFilter())));
                    }
                    else
                    {
                        _Users = dbClient.QueryList<UserProfile>(sqlCmd.Text);
                    }
                }
            }
            return status;
        }
        #endregion
    }
}
