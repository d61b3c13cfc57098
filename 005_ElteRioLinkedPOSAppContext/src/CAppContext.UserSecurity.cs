/*
 * Settings, sales lookup, user-security, designation and region operations of the application
 * context, converting between view models and database entities. Read methods call m_DbContext or
 * m_SecurityManager, copy each returned entity into a view model with CValueIjector.InjectFrom,
 * and report the outcome as an enReturnCode. Write methods validate the view model, look up stored
 * rows to reject duplicate names, collect inserts and updates in a DbEntityList and commit it with
 * SaveUpdateTransaction. After a successful save of roles, designations or regions the matching
 * CAppCache cache is refreshed for CurrentLanguage, so the refresh has to come after the save. The
 * methods share instance state: CurrentUser, CurrentLanguage, m_RequestContext, m_DbContext and
 * m_SecurityManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using UserRoles = ElteRio.LinkedPOS.DbContext.UserRoles;
using UserRolePermissons = ElteRio.LinkedPOS.DbContext.UserRolePermissons;
using UserDesignations = ElteRio.LinkedPOS.DbContext.UserDesignations;
using UserProfile = ElteRio.LinkedPOS.DbContext.UserProfile;
using UserProfileRoles = ElteRio.LinkedPOS.DbContext.UserProfileRoles;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {

        #region Admin Functions

        /// <summary>
        /// Writes every setting in _VMSetngList once per office id in _Offices and returns the
        /// result of the last SaveUpdateTransaction call, or SaveSettingsFailed if anything throws.
        /// A null list or null office list throws inside the try and is reported as
        /// SaveSettingsFailed after logging.
        /// </summary>
        public enReturnCode SaveUpdateSetting(List<VMSettings> _VMSetngList, List<int> _Offices)
        {
            enReturnCode nRet = enReturnCode.Successful;
            // Created once, outside both loops, so each SaveUpdateTransaction call receives every
            // entity added so far, not only those of the current setting.
            DbEntityList dbEntityList = new DbEntityList();

            try
            {
                foreach (VMSettings _VMStng in _VMSetngList)
                {
                    foreach (int officeId in _Offices)
                    {
                        // One row is built per setting per office. Settings are keyed by name
                        // alone, so the first office's row is inserted or updated and each later
                        // office updates that same row.
                        Settings _Setngs = new Settings();

                        _Setngs.SettingName = _VMStng.SettingName;
                        _Setngs.SettingValue = _VMStng.SettingValue;
                        _Setngs.SettingValueEx = _VMStng.SettingValueEx;
                        // Setting variables
                        _Setngs.OfficeIdFK = officeId;
                        // Each row records the signed-in user's id, so CurrentUser must be set
                        // before this method is called.
                        _Setngs.UserId = CurrentUser.UserId;

                        // The action is chosen by comparing the office id with the first element:
                        // for offices [3, 5] office 3 gets InsertOrUpdate and office 5 gets
                        // Update. A later duplicate of the first id would also get InsertOrUpdate.
                        dbEntityList.Add(_Setngs, officeId == _Offices[0] ? enAction.InsertOrUpdate : enAction.Update);
                    }

                    // nRet is overwritten on every pass, so an earlier failure is not seen by the
                    // caller if a later setting succeeds.
                    nRet = m_DbContext.SaveUpdateTransaction(dbEntityList);
                }

            }
            catch (Exception _Exp)
            {
                CLoggingHelper.INSTANCE.Write(_Exp);
                nRet = enReturnCode.SaveSettingsFailed;
            }

            return nRet;
        }
        #endregion

        #region Sales Functions

        /// <summary>
        /// Fills the caller's autocomplete collection with the lookup keys that m_DbContext
        /// returns. The collection is appended to, not cleared, and nothing is added when the
        /// lookup fails or comes back empty.
        /// </summary>
        public enReturnCode GetItemsProductsNonStockItemsLookupList(ref AutoCompleteStringCollection _AutoCompleteStringCollection)
        {
            // Keys are compared ignoring case, so no two keys handed to the autocomplete
            // collection differ only in letter case.
            Dictionary<string, string> lookupList = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            enReturnCode nRet = m_DbContext.GetItemsProductsNonStockItemsLookupList(ref lookupList);

            if (nRet == enReturnCode.Successful && lookupList.Count > 0)
            {
                _AutoCompleteStringCollection.AddRange(lookupList.Keys.ToArray());
            }

            return nRet;
        }

        #endregion

        #region User Account / Security

        /// <summary>
        /// Loads the roles that match _FilterList in the current language and maps each one to a
        /// VMUserRoles.
        /// </summary>
        public enReturnCode GetUserRolesList(ref List<VMUserRoles> _Roles, List<CDFilter> _FilterList)
        {
            enReturnCode nRet = enReturnCode.Successful;

            try
            {
                List<UserRoles> userRolesList = null;
                nRet = m_DbContext.GetUserRolesList(CurrentLanguage.LanguageISO2, ref userRolesList, _FilterList);
                // _Roles is replaced before the result is checked, so a failed lookup still leaves
                // the caller with an empty list instead of its old one.
                _Roles = new List<VMUserRoles>();

                if (nRet == enReturnCode.Successful)
                {
                    foreach (UserRoles userRole in userRolesList)
                    {
                        _Roles.Add(CValueIjector.InjectFrom<VMUserRoles>(new VMUserRoles(), userRole));
                    }
                }
            }

            catch (Exception _Exp)
            {
                // A thrown exception is logged and reported as Failed; _Roles may then be the new
                // empty list or partly filled.
                nRet = enReturnCode.Failed;
                CLoggingHelper.INSTANCE.Write(_Exp);
            }

            return nRet;
        }

        /// <summary>
        /// Loads one role through the security manager and returns it with its permission ids.
        /// </summary>
        public enReturnCode GetUserRole(int _RolId, ref VMUserRoles _Role)
        {
            enReturnCode nRet = enReturnCode.Successful;

            try
            {
                UserRoles role = null;
                nRet = m_SecurityManager.GetRole(CurrentLanguage.LanguageISO2, _RolId, ref role);

                // _Role is assigned only when the role is found, so on a missing role the caller's
                // object is left as it was.
                if (nRet == enReturnCode.Successful && role != null)
                {
                    _Role = CValueIjector.InjectFrom<VMUserRoles>(new VMUserRoles(), role);

                    // Permission ids are appended after the value injection, so RolePermissions
                    // ends up holding the PermissionIdFK of each UserRolePermissons row on the
                    // role.
                    foreach (UserRolePermissons permissions in role.Permissions)
                    {
                        _Role.RolePermissions.Add(permissions.PermissionIdFK);
                    }
                }
            }
            catch (Exception _Exp)
            {
                nRet = enReturnCode.Failed;
                CLoggingHelper.INSTANCE.Write(_Exp);
            }

            return nRet;
        }

        /// <summary>
        /// Delegates the save to the security manager and refreshes the cached roles for the
        /// current language only when the save succeeds, so readers of the cache do not see the new
        /// role until then.
        /// </summary>
        public enReturnCode SaveUpdateUserRole(VMUserRoles _Role)
        {
            enReturnCode nRet = m_SecurityManager.SaveUpdateRole(m_RequestContext, _Role);

            if (nRet == enReturnCode.Successful)
            {
                CAppCache.INSTANCE.RefreshUserRolesCache(CurrentLanguage.LanguageISO2);
            }

            return nRet;
        }

        /// <summary>
        /// Appends the designations that match _Filter to the caller's list; the list is not
        /// replaced, so it has to be non-null and any entries already in it are kept.
        /// </summary>
        public enReturnCode GetUserDesignationsList(List<CDFilter> _Filter, ref List<VMUserDesignations> _VMUsrDesgnList)
        {
            enReturnCode nRet = enReturnCode.Successful;

            try
            {
                List<UserDesignations> UserDesignationsList = null;
                // A fresh request context carrying only the current language is used here, not
                // m_RequestContext.
                CRequestContext requestContext = new CRequestContext
                {
                    LanguageISO2 = CurrentLanguage.LanguageISO2
                };
                nRet = m_DbContext.GetUserDesignationsList(requestContext, _Filter, ref UserDesignationsList);

                // Both a null result and a failure code skip the mapping, so the caller's list
                // stays unchanged.
                if (UserDesignationsList != null && nRet == enReturnCode.Successful)
                {
                    foreach (UserDesignations UserDesignation in UserDesignationsList)
                    {
                        _VMUsrDesgnList.Add(CValueIjector.InjectFrom<VMUserDesignations>(new VMUserDesignations(), UserDesignation));
                    }
                }
            }
            catch (Exception _Exp)
            {
                CLoggingHelper.INSTANCE.Write(_Exp);
                nRet = enReturnCode.Failed;
            }

            return nRet;
        }
        //Single
        public enReturnCode GetUserDesignation(int _DesignationId, ref VMUserDesignations vmUesrDesignation)
        {
            enReturnCode nRet = enReturnCode.Successful;

            try
            {
                UserDesignations UesrDesignation = null;
                nRet = m_DbContext.GetUserDesignation(m_RequestContext, _DesignationId, ref UesrDesignation);

                if (nRet == enReturnCode.Successful && UesrDesignation != null)
                {
                    vmUesrDesignation = CValueIjector.InjectFrom<VMUserDesignations>(new VMUserDesignations(), UesrDesignation);
                }
            }
            catch (Exception _Exp)
            {
                CLoggingHelper.INSTANCE.Write(_Exp);
                nRet = enReturnCode.Failed;
            }

            return nRet;
        }

        /// <summary>
        /// Inserts or updates a designation according to vmUesrDesignation.Action, rejecting a null
        /// model, a blank name and a name already used by another designation. Any other Action
        /// skips both branches, so an empty entity list is passed to SaveUpdateTransaction.
        /// </summary>
        public enReturnCode SaveUpdateUserDesignation(VMUserDesignations vmUesrDesignation)
        {
            enReturnCode nRet = enReturnCode.Successful;
            if (vmUesrDesignation == null)
            {
                return nRet = enReturnCode.InvalidParameter;
            }

            if (string.IsNullOrWhiteSpace(vmUesrDesignation.DesignationName))
            {
                return nRet = enReturnCode.DesignationNameCannotBeLeftEmpty;
            }
            // One timestamp is taken up front so every sync tracking row written by this call has
            // the same CREATEDON and TICKCOUNT.
            DateTime currentDateTime = CDT.GetCurrentDateTime();
            DbEntityList dbEntityList = new DbEntityList();

            if (vmUesrDesignation.Action == enAction.Insert)
            {
                UserDesignations getUserDesignation = null;
                // A lookup failure is returned as is; a match on the name means the insert would
                // duplicate an existing designation.
                nRet = m_DbContext.GetFirstOrDefault(ref getUserDesignation,
                    new
                    {
                        DesignationName = vmUesrDesignation.DesignationName
                    });

                if (nRet != enReturnCode.Successful)
                {
                    return nRet;
                }

                if (getUserDesignation != null)
                {
                    return nRet = enReturnCode.DesignationNameAlreadyExists;
                }

                int designId = 0;
                // The new key is the current maximum DesignationIdPK plus one, e.g. a maximum of 7
                // gives 8.
                nRet = m_DbContext.GetMaxId("UserDesignations",
                    "DesignationIdPK",
                    ref designId);
                if (nRet != enReturnCode.Successful)
                {
                    return nRet;
                }

                designId++;

                UserDesignations newUserDesignation = new UserDesignations()
                {
                    DesignationIdPK = designId,
                    DesignationTextId = CUtility.ExtractTextId(((long)enTextIds.UserDesignations).ToString(),
                                        vmUesrDesignation.DesignationName, designId.ToString(), 50),
                    DesignationName = vmUesrDesignation.DesignationName,
                    StatusIdFK = 1
                };

                dbEntityList.Insert(newUserDesignation);
                //populate sync tracking
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise
                    && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    List<VMOrgOffices> vmAllOffices = new List<VMOrgOffices>();

                    // The return code of GetOfficesList is not checked; the null-conditional count
                    // below treats a null result as no offices.
                    GetOfficesList(ref vmAllOffices, null);

                    if (vmAllOffices?.Count > 0)
                    {
                        foreach (var vmOffice in vmAllOffices)
                        {
                            // Offices with a negative id get no sync row. Each office with id zero
                            // or above gets its own row, and these rows go into the same entity
                            // list, so they are committed in the same SaveUpdateTransaction call
                            // as the designation.
                            if (vmOffice.OfficeIdPK >= 0)
                            {
                                dbEntityList.Insert(new SyncTracking()
                                {
                                    EntityState = (byte)enEntityState.New,
                                    SyncEntityId = (byte)enSyncEntity.UserDesignation,
                                    SyncFlag = (byte)enSyncFlag.Insert,

                                    RECID1INT = newUserDesignation.DesignationIdPK,
                                    RECID1NVARCHAR50 = newUserDesignation.DesignationTextId,
                                    RECID1NVARCHAR255 = vmUesrDesignation.DesignationName,
                                    OfficeIdFK = vmOffice.OfficeIdPK,
                                    CREATEDON = currentDateTime,
                                    TICKCOUNT = currentDateTime.Ticks
                                });
                            }
                        }
                    }
                }
            }
            else if (vmUesrDesignation.Action == enAction.Update)
            {

                UserDesignations getUserDesignation = null;
                // The result code of this lookup is not checked; a failed lookup that leaves the
                // entity null is reported as DesignationNotFound.
                nRet = m_DbContext.GetFirstOrDefault(ref getUserDesignation,
                      new
                      {
                          DesignationIdPK = vmUesrDesignation.DesignationIdPK
                      });

                if (getUserDesignation == null)
                {
                    return nRet = enReturnCode.DesignationNotFound;
                }

                UserDesignations userDesignation = null;
                nRet = m_DbContext.GetFirstOrDefault(ref userDesignation,
                   new
                   {
                       DesignationName = vmUesrDesignation.DesignationName
                   });

                if (nRet != enReturnCode.Successful)
                {
                    return nRet;
                }

                // Finding the name on the same designation is allowed, so a rename to its current
                // name or a status-only change passes; the name on a different id is rejected.
                if (userDesignation != null && userDesignation.DesignationIdPK != getUserDesignation.DesignationIdPK)
                {
                    return nRet = enReturnCode.DesignationNameAlreadyExists;
                }

                // The text id is rebuilt from the new name and the id taken from the view model,
                // so a rename changes DesignationTextId as well.
                getUserDesignation.DesignationTextId = CUtility.ExtractTextId(((long)enTextIds.UserDesignations).ToString(),
                vmUesrDesignation.DesignationName, vmUesrDesignation.DesignationIdPK.ToString(), 50);
                getUserDesignation.DesignationName = vmUesrDesignation.DesignationName;
                // Unlike insert, the update takes the status from the view model.
                getUserDesignation.StatusIdFK = vmUesrDesignation.StatusIdFK;

                dbEntityList.Update(getUserDesignation);

                //population sync tracking
                if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise
                    && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
                {
                    List<VMOrgOffices> vmAllOffices = new List<VMOrgOffices>();

                    GetOfficesList(ref vmAllOffices, null);

                    if (vmAllOffices?.Count > 0)
                    {
                        foreach (var vmOffice in vmAllOffices)
                        {
                            if (vmOffice.OfficeIdPK >= 0)
                            {
                                // Update sync rows differ from the insert ones only in SyncFlag
                                // and in taking the id and text id from the stored entity after
                                // its changes.
                                dbEntityList.Insert(new SyncTracking()
                                {
                                    EntityState = (byte)enEntityState.New,
                                    SyncEntityId = (byte)enSyncEntity.UserDesignation,
                                    SyncFlag = (byte)enSyncFlag.Update,
                                    RECID1INT = getUserDesignation.DesignationIdPK,
                                    RECID1NVARCHAR50 = getUserDesignation.DesignationTextId,
                                    RECID1NVARCHAR255 = vmUesrDesignation.DesignationName,
                                    OfficeIdFK = vmOffice.OfficeIdPK,
                                    CREATEDON = currentDateTime,
                                    TICKCOUNT = currentDateTime.Ticks
                                });
                            }
                        }
                    }
                }
            }

            // Reached with nRet holding the last lookup result, which is Successful on both paths
            // that got this far.
            if (nRet == enReturnCode.Successful)
            {
                nRet = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }

            if (nRet == enReturnCode.Successful)
            {
                // The cache is refreshed only after the transaction succeeds.
                CAppCache.INSTANCE.RefreshUserDesignationsCache(CurrentLanguage.LanguageISO2);
            }

            return nRet;
        }

        /// <summary>
        /// Counts users whose UserStatusIdFK is Active. The result of GetList is not checked, and
        /// the count never drops below 1.
        /// </summary>
        public int GetActiveUsersCount()
        {
            int count = 1; // including the default admin user
            List<UserProfile> activeUsers = null;

            m_DbContext.GetList(ref activeUsers,
                                new
                                {
                                    UserStatusIdFK = (int)enStatus.Active
                                });

            // The stored count replaces the starting 1 instead of adding to it: three active users
            // give 3, no users or a failed query give 1.
            if (activeUsers?.Count > 0)
                count = activeUsers.Count;

            return count;
        }

        /// <summary>
        /// Maps the users that match _FilterList to VMUserProfile objects. There is no try/catch
        /// here, so exceptions from the database layer reach the caller.
        /// </summary>
        public enReturnCode GetUsersList(ref List<VMUserProfile> _Users, List<CDFilter> _FilterList)
        {
            enReturnCode nRet = enReturnCode.Successful;

            List<UserProfile> userList = null;
            nRet = m_DbContext.GetUsersList(m_RequestContext, ref userList, _FilterList);
            // Replaced before the result check, so a failure leaves the caller with an empty list.
            _Users = new List<VMUserProfile>();
            if (nRet == enReturnCode.Successful)
            {
                // A Successful result is expected to come with a non-null userList.
                foreach (UserProfile usr in userList)
                {
                    _Users.Add(CValueIjector.InjectFrom<VMUserProfile>(new VMUserProfile(), usr));
                }
            }

            return nRet;
        }

        /// <summary>
        /// Same flow as GetUsersList, but the rows come from the delivery-riders query of
        /// m_DbContext.
        /// </summary>
        public enReturnCode GetDeliveryRidersList(ref List<VMUserProfile> _Users, List<CDFilter> _FilterList)
        {
            enReturnCode nRet = enReturnCode.Successful;

            List<UserProfile> userList = null;
            nRet = m_DbContext.GetDeliveryRidersList(m_RequestContext, ref userList, _FilterList);
            _Users = new List<VMUserProfile>();
            if (nRet == enReturnCode.Successful)
            {
                foreach (UserProfile usr in userList)
                {
                    _Users.Add(CValueIjector.InjectFrom<VMUserProfile>(new VMUserProfile(), usr));
                }
            }

            return nRet;
        }

        /// <summary>
        /// Loads a profile by id and copies its role ids, office ids and payment definitions into
        /// the view model.
        /// </summary>
        public enReturnCode GetUserProfile(int _ProfileId, ref VMUserProfile _VWUserProfile)
        {
            enReturnCode nRet = enReturnCode.Successful;

            UserProfile usr = null;
            nRet = m_SecurityManager.GetUserProfile(_ProfileId, ref usr);

            // _VWUserProfile is assigned only when the profile is found. Otherwise the caller's
            // object is left as it was.
            if (nRet == enReturnCode.Successful && usr != null)
            {
                _VWUserProfile = CValueIjector.InjectFrom<VMUserProfile>(new VMUserProfile(), usr);

                // populate roles
                if (usr.Roles?.Count > 0)
                {
                    foreach (UserProfileRoles role in usr.Roles)
                    {
                        _VWUserProfile.Roles.Add(role.RoleIdFK);
                    }
                }

                // populate offices
                if (usr.Offices?.Count > 0)
                {
                    foreach (UserOffices office in usr.Offices)
                    {
                        _VWUserProfile.Offices.Add(office.OfficeIdFK);
                    }
                }

                // populate payments definitions
                if (usr.PaymentDefinitions?.Count > 0)
                {
                    foreach (UserPaymentDefinitions payDef in usr.PaymentDefinitions)
                    {
                        // Payment definitions are copied as whole view models, not as ids like
                        // roles and offices.
                        _VWUserProfile.PaymentDefinitions.Add(CValueIjector.InjectFrom<VMUserPaymentDefinitions>(new VMUserPaymentDefinitions(), payDef));
                    }
                }
            }

            return nRet;
        }

        /// <summary>
        /// Loads a profile by sign-in id and copies role ids and office ids; payment definitions
        /// are not copied by this overload.
        /// </summary>
        public enReturnCode GetUserProfile(string _SignInId, ref VMUserProfile _VWUserProfile)
        {
            enReturnCode nRet = enReturnCode.Successful;

            UserProfile usr = null;
            nRet = m_SecurityManager.GetUserProfile(_SignInId, ref usr);

            if (nRet == enReturnCode.Successful && usr != null)
            {
                _VWUserProfile = CValueIjector.InjectFrom<VMUserProfile>(new VMUserProfile(), usr);

                // pupulate roles
                foreach (UserProfileRoles role in usr.Roles)
                {
                    _VWUserProfile.Roles.Add(role.RoleIdFK);
                }

                // popualte offices
                foreach (UserOffices office in usr.Offices)
                {
                    _VWUserProfile.Offices.Add(office.OfficeIdFK);
                }
            }

            return nRet;
        }

        /// <summary>
        /// The whole save, including any validation, is done by the security manager with the
        /// current request context.
        /// </summary>
        public enReturnCode SaveUpdateUser(VMUserProfile _UserProfile)
        {
            return m_SecurityManager.SaveUpdateUserProfile(m_RequestContext, _UserProfile);
        }

        /// <summary>
        /// Password changes are delegated to the security manager, keyed by sign-in id.
        /// </summary>
        public enReturnCode UpdateUserPassword(string _SignInId, string _Password)
        {
            return m_SecurityManager.UpdateUserPassword(_SignInId, _Password);
        }

        /// <summary>
        /// The security manager writes the answer into _Results; the return code reports whether
        /// that check itself succeeded.
        /// </summary>
        public enReturnCode IsPasswordChangeRequired(ref bool _Results)
        {
            return m_SecurityManager.IsPasswordChangeRequired(ref _Results);
        }

        #endregion

        #region Organizations

        /// <summary>
        /// Maps the regions that match _FilterList to view models, replacing the caller's list
        /// before the result is checked.
        /// </summary>
        public enReturnCode GetRegionsList(ref List<VMOrgRegions> _VMOrgRgnList, List<CDFilter> _FilterList)
        {
            enReturnCode nRet = enReturnCode.Successful;
            List<OrgRegions> regionList = null;

            if (nRet == enReturnCode.Successful)
            {
                nRet = m_DbContext.GetRegionsList(m_RequestContext, ref regionList, _FilterList);
                _VMOrgRgnList = new List<VMOrgRegions>();

                if (nRet == enReturnCode.Successful)
                {
                    foreach (OrgRegions organization in regionList)
                    {
                        _VMOrgRgnList.Add(CValueIjector.InjectFrom<VMOrgRegions>(new VMOrgRegions(), organization));
                    }
                }
            }

            return nRet;
        }

        /// <summary>
        /// Region is assigned whenever an entity comes back, independent of the returned code,
        /// which is passed through unchanged.
        /// </summary>
        public enReturnCode GetRegion(int _RegionId, ref VMOrgRegions _VMOrgRgn)
        {
            OrgRegions organization = null;
            enReturnCode nRet = m_DbContext.GetRegion(m_RequestContext, _RegionId, ref organization);

            if (organization != null)
            {
                _VMOrgRgn = CValueIjector.InjectFrom<VMOrgRegions>(new VMOrgRegions(), organization);
            }

            return nRet;
        }

        /// <summary>
        /// Inserts or updates a region according to _Region.Action after checking, in this order,
        /// for a null model, a blank code and a blank name. The first failing check decides the
        /// returned code.
        /// </summary>
        public enReturnCode SaveUpdateRegion(VMOrgRegions _Region)
        {
            enReturnCode nRet = enReturnCode.Successful;
            if (_Region == null)
            {
                return nRet = enReturnCode.InvalidParameter;
            }

            if (string.IsNullOrWhiteSpace(_Region.RegionCode))
            {
                return nRet = enReturnCode.RegionCodeCannotBeEmpty;
            }

            if (string.IsNullOrWhiteSpace(_Region.RegionName))
            {
                return nRet = enReturnCode.RegionNameCannotBeEmpty;
            }

            OrgRegions organization = null;
            // One timestamp serves as both the created and modified date on insert, and as the
            // modified date on update.
            DateTime currentDateTime = CDT.GetCurrentDateTime();
            DbEntityList dbEntityList = new DbEntityList();
            if (_Region.Action == enAction.Insert)
            {
                // On insert only the name is checked against stored regions.
                nRet = m_DbContext.GetFirstOrDefault(ref organization,
                    new
                    {
                        RegionName = _Region.RegionName
                    });

                if (nRet != enReturnCode.Successful)
                {
                    return nRet;
                }

                if (organization != null)
                {
                    return nRet = enReturnCode.RegionNameAlreadyExists;
                }

                int regionIdPK = 0;
                // The new key comes from the Regions counter; the return code of GetNextCounter is
                // not checked.
                m_DbContext.GetNextCounter((int)enCounter.Regions,
                    ref regionIdPK);

                organization = new OrgRegions()
                {
                    RegionIdPK = regionIdPK,
                    RegionCode = _Region.RegionCode,
                    RegionTextId = CUtility.ExtractTextId(((long)enTextIds.RegionName).ToString(),
                                        _Region.RegionName, regionIdPK.ToString(),
                                        50),
                    RegionName = _Region.RegionName,
                    Comments = _Region.Comments,
                    CreatedDate = currentDateTime,
                    CreatedBy = CurrentUser.UserId,
                    ModifiedDate = currentDateTime,
                    ModifiedBy = CurrentUser.UserId,
                    StatusIdFK = 1
                };

                dbEntityList.Insert(organization);
            }
            else if (_Region.Action == enAction.Update)
            {
                // The result code of this lookup is not checked; a null entity is reported as
                // RegionNotFoundWithGivenId.
                nRet = m_DbContext.GetFirstOrDefault(ref organization,
                    new
                    {
                        RegionIdPK = _Region.RegionIdPK
                    });

                if (organization == null)
                {
                    return nRet = enReturnCode.RegionNotFoundWithGivenId;
                }

                OrgRegions temporg = null;
                nRet = m_DbContext.GetFirstOrDefault(ref temporg,
                     new
                     {
                         RegionName = _Region.RegionName
                     });

                if (nRet != enReturnCode.Successful)
                {
                    return nRet;
                }

                // A name match on the region being edited is allowed; only a match on a different
                // region id is rejected.
                if (temporg != null && temporg.RegionIdPK != organization.RegionIdPK)
                {
                    return nRet = enReturnCode.RegionNameAlreadyExists;
                }

                // A new entity is built for the update so the stored CreatedDate and CreatedBy are
                // kept while the other fields come from the view model and the current user.
                // StatusIdFK is set back to 1.
                OrgRegions updatedOrg = new OrgRegions()
                {
                    RegionIdPK = _Region.RegionIdPK,
                    RegionCode = _Region.RegionCode,
                    RegionTextId = CUtility.ExtractTextId(((long)enTextIds.RegionName).ToString(),
                                        _Region.RegionName, _Region.RegionIdPK.ToString(),
                                        50),
                    RegionName = _Region.RegionName,
                    Comments = _Region.Comments,
                    CreatedDate = organization.CreatedDate,
                    CreatedBy = organization.CreatedBy,
                    ModifiedDate = currentDateTime,
                    ModifiedBy = CurrentUser.UserId,
                    StatusIdFK = 1
                };

                // Returns RegionCodeAlreadyExists when m_DbContext.Exists reports a match for the
                // updated entity, with RegionCode and RegionIdPK passed as its two field lists and
                // OR as the operator.
                if (m_DbContext.Exists<OrgRegions>(updatedOrg, enLogicalOperators.OR
                                                  , new string[] { "RegionCode" }
                                                  , new string[] { "RegionIdPK" }))
                {
                    return nRet = enReturnCode.RegionCodeAlreadyExists;
                }
                dbEntityList.Update(updatedOrg);
            }

            if (nRet == enReturnCode.Successful)
            {
                // Only one region entity is in the list, so this call saves just that insert or
                // update.
                nRet = m_DbContext.SaveUpdateTransaction(dbEntityList);

                if (nRet == enReturnCode.Successful)
                {
                    // The region cache for the current language is refreshed only after a
                    // successful save.
                    CAppCache.INSTANCE.RefreshOrgRegionsCache(CurrentLanguage.LanguageISO2);
                }
            }

            return nRet;
        }
        #endregion

    }
}
