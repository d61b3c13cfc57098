/*
 * Signs users in by profile id, email, sign-in id with a secret, PIN code or magnetic card, and
 * checks role permissions; it also reads and saves roles and user profiles. Every sign-in path
 * that finds an active profile builds a VMCurrentUser, fills its roles, derives IsSystemAdmin from
 * them and then fills its offices. Permission checks read a static role-to-bitset cache that the
 * RolesPermissions getter loads lazily from the database and that a successful role save clears.
 * Secrets are hashed, verified, encrypted or decrypted by methods found by reflection in an
 * assembly that is unpacked from a base64, gzip-compressed embedded resource on each call. Role
 * and profile saves gather their inserts, updates and deletes in one DbEntityList and commit it
 * once; on a server edition with no client mode they also queue SyncTracking rows for offices.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32.SafeHandles;

using DM = ElteRio.LinkedPOS.IntegrationKit;
using VM = ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using CM = ElteRio.LinkedPOS.Common;

#endregion

namespace ElteRio.LinkedPOS.AppContext
{
    #region CSecurityManager

    /// <summary>
    /// One CDbContext is created per instance and used by every instance method; the permission
    /// cache is static, so all instances share it.
    /// </summary>
    internal sealed class CSecurityManager
    {
        #region Variables


        /// <summary>
        /// Created in the constructor and used by every instance method; the static
        /// RolesPermissions getter opens a separate short-lived context of its own.
        /// </summary>
        private CDbContext m_DbContext;

        /// <summary>
        /// Sixteen asterisks. GetUserProfile writes this mask over the stored password, and
        /// SaveUpdateUserProfile treats an incoming password equal to it as "keep the stored
        /// password".
        /// </summary>
        private string PASSWORD_NOT_CHANGED = "****************";

        #endregion

        #region Properties

        /// <summary>
        /// Lazily builds a map from role id to a BitGroup with one bit per permission id. Example:
        /// rows (role 2, permission 5) and (role 2, permission 9) give an entry for role 2 with
        /// bits 5 and 9 set. The cache is reloaded whenever it is empty, which covers the first
        /// read, the read after SaveUpdateRole clears it, and every read while the table holds no
        /// permission rows at all.
        /// </summary>
        public static CRolePermissions RolesPermissions {
            get {
                if (m_RolesPermissions.Count == 0) {
                    using (CDbContext entry = new CDbContext()) {
                        List<UserRolePermissons> permissions = null;
                        // The list stays null when nothing is returned, and the null check below
                        // then leaves the cache empty.
                        entry.GetUserRolePermissionsList(ref permissions);
                        if (permissions != null) {
                            foreach (UserRolePermissons permission in permissions) {
                                // The first row seen for a role creates its bit group; later rows
                                // for that role only set more bits.
                                if (!m_RolesPermissions.ContainsKey(permission.RoleIdFK)) {
                                    m_RolesPermissions[permission.RoleIdFK] = new BitGroup();
                                }
                                // The permission id is cast to ushort to use it as the bit index,
                                // so only its low 16 bits are kept.
                                m_RolesPermissions[permission.RoleIdFK][(ushort)permission.PermissionIdFK] = true;
                            }
                        }
                    }
                }
                return m_RolesPermissions;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The context lives as long as this instance and is shared by every call made through it.
        /// </summary>
        public CSecurityManager()
        {
            m_DbContext = new CDbContext();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Signs in by profile id alone: no password or code is checked, and _AuthProperties is not
        /// read. A negative id is rejected at once, while zero is passed to the lookup. The
        /// profile's status picks the result: Active builds the user, Locked returns
        /// Security_UserLocked, and any other value, a null status included, returns
        /// Security_UserInActive. _User is replaced only on the Active path, so on every other
        /// result the caller's reference stays as it was.
        /// </summary>
        public enReturnCode AuthenticateUser(int _ProfileId, DM.CAuthProperties _AuthProperties, ref DM.VMCurrentUser _User)
        {
            enReturnCode rc = enReturnCode.Success;

            if (_ProfileId < 0) {
                rc = enReturnCode.Security_UserContextIsInvalid;
            } else {
                UserProfile entry = null;

                // A failed lookup skips everything below and its code is returned unchanged; a
                // successful lookup with no row becomes Security_InvalidUserIdOrPassword.
                rc = m_DbContext.GetUserProfile(_ProfileId, ref entry);

                if (rc == enReturnCode.Success) {
                    if (entry == null) {
                        rc = enReturnCode.Security_InvalidUserIdOrPassword;
                    } else {
                        // A null status fails both this test and the Locked test below, so it ends
                        // in the final else branch.
                        if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Active) {
                            if (rc == enReturnCode.Success) {
                                // The new user is marked authenticated before its roles and
                                // offices are loaded; the lists below are appended to the
                                // collections the new object already holds.
                                _User = new DM.VMCurrentUser() { 
                                    UserId = entry.ProfileIdPK, 
                                    UserUUID = entry.ProfileGuid, 
                                    LoginId = entry.SignInId, 
                                    FullName = entry.FullName, 
                                    IsAuthenticated = true
                                };

                                List<UserProfileRoles> roles = null;
                                // The roles query's code is overwritten by the offices query
                                // further down, so the returned code reflects only the offices
                                // lookup.
                                rc = m_DbContext.GetUserProfileRoles(entry.ProfileIdPK, ref roles);

                                if (roles != null) {
                                    foreach (UserProfileRoles role in roles) {
                                        _User.Roles.Add(role.RoleIdFK);
                                    }
                                }

                                // Must run after the roles are added, since hasAnyPermission
                                // returns false for a user with no roles; it also reads
                                // RolesPermissions and may load the permission cache.
                                _User.IsSystemAdmin = this.hasAnyPermission(_User, (ushort)enBackOfficePermissions.SystemAdministration);

                                List <UserOffices> offices = null;
                                // The returned code is taken from this call, as the last database
                                // call on the success path.
                                rc = m_DbContext.GetUserOffices(entry.ProfileIdPK, ref offices);

                                if (offices != null) {
                                    foreach (UserOffices _office in offices) {
                                        _User.Offices.Add(_office.OfficeIdFK);
                                    }
                                }
                            }
                        } else if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Locked)
                            rc = enReturnCode.Security_UserLocked;
                        else {
                            rc = enReturnCode.Security_UserInActive;
                        }
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Same flow as the profile-id overload, keyed by an email string; a null or blank email
        /// returns Security_UserContextIsInvalid. No password is checked and _AuthProperties is not
        /// read.
        /// </summary>
        public enReturnCode AuthenticateUser(string _Email, DM.CAuthProperties _AuthProperties, ref DM.VMCurrentUser _User)
        {
            enReturnCode rc = enReturnCode.Success;

            if (CCheck.IsNullOrWhiteSpace(_Email)) {
                rc = enReturnCode.Security_UserContextIsInvalid;
            } else {
                UserProfile entry = null;

                // Uses the same string overload of the context's GetUserProfile that the sign-in
                // overload below uses, so which column the string is matched against is decided by
                // that one lookup.
                rc = m_DbContext.GetUserProfile(_Email, ref entry);

                if (rc == enReturnCode.Success) {
                    if (entry == null) {
                        rc = enReturnCode.Security_InvalidUserIdOrPassword;
                    } else {
                        // Active builds the user; Locked and every other status, null included,
                        // return an error and leave _User as it was.
                        if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Active) {
                            if (rc == enReturnCode.Success) {
                                _User = new DM.VMCurrentUser() {
                                    UserId = entry.ProfileIdPK,
                                    UserUUID = entry.ProfileGuid,
                                    LoginId = entry.SignInId,
                                    FullName = entry.FullName,
                                    IsAuthenticated = true
                                };

                                List<UserProfileRoles> roles = null;
                                // As in the other overloads, this code is overwritten by the
                                // offices query, whose result is returned.
                                rc = m_DbContext.GetUserProfileRoles(entry.ProfileIdPK, ref roles);

                                if (roles != null) {
                                    foreach (UserProfileRoles role in roles) {
                                        _User.Roles.Add(role.RoleIdFK);
                                    }
                                }

                                // Computed only after the roles are in place; with no roles the
                                // user is never system admin.
                                _User.IsSystemAdmin = this.hasAnyPermission(_User, (ushort)enBackOfficePermissions.SystemAdministration);

                                List<UserOffices> offices = null;
                                rc = m_DbContext.GetUserOffices(entry.ProfileIdPK, ref offices);

                                if (offices != null) {
                                    foreach (UserOffices _office in offices) {
                                        _User.Offices.Add(_office.OfficeIdFK);
                                    }
                                }
                            }
                        } else if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Locked)
                            rc = enReturnCode.Security_UserLocked;
                        else {
                            rc = enReturnCode.Security_UserInActive;
                        }
                    }
                }
            }

            return rc;

        }

        /// <summary>
        /// Signs in by sign-in id and secret code. The code is verified against the stored password
        /// unless _AuthProperties is present with LoginAsExpress set, in which case only the
        /// profile's status is checked. The stored password is expected as base64 text;
        /// Convert.FromBase64String throws for text that is not valid base64 and for null. A failed
        /// check returns at once with Security_InvalidUserIdOrPassword and leaves _User untouched.
        /// </summary>
        public enReturnCode AuthenticateUser(string _SignInId, string _Code, DM.CAuthProperties _AuthProperties, ref DM.VMCurrentUser _User)
        {
            enReturnCode rc = enReturnCode.Success;

            if (CCheck.IsNullOrWhiteSpace(_SignInId)) {
                rc = enReturnCode.Security_UserContextIsInvalid;
            } else {
                UserProfile entry = null;

                rc = m_DbContext.GetUserProfile(_SignInId, ref entry);

                if (rc == enReturnCode.Success) {
                    if (entry == null) {
                        rc = enReturnCode.Security_InvalidUserIdOrPassword;
                    } else {
                        if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Active) {
                            // A null _AuthProperties counts as a normal sign-in, so the code is
                            // checked; IsPasswordChangeRequired relies on this by passing null.
                            if (_AuthProperties == null || !_AuthProperties.LoginAsExpress) {
                                // The stored text is decoded to bytes and compared through
                                // IsValidProtectedInfo, which accepts either the embedded
                                // verifier's format or a plain SHA-512 of the code.
                                if (! IsValidProtectedInfo(_Code, Convert.FromBase64String(entry.UserPasword))) {
                                    return rc = enReturnCode.Security_InvalidUserIdOrPassword;
                                }
                            }

                            // Reached only for an active profile whose code matched or was skipped
                            // by express sign-in.
                            _User = new DM.VMCurrentUser() {
                                UserId = entry.ProfileIdPK,
                                UserUUID = entry.ProfileGuid,
                                LoginId = entry.SignInId,
                                FullName = entry.FullName,
                                IsAuthenticated = true
                            };

                            List<UserProfileRoles> roles = null;
                            rc = m_DbContext.GetUserProfileRoles(entry.ProfileIdPK, ref roles);

                            if (roles != null) {
                                foreach (UserProfileRoles role in roles) {
                                    _User.Roles.Add(role.RoleIdFK);
                                }
                            }

                            // Roles must already be added so the system-admin flag sees them.
                            _User.IsSystemAdmin = this.hasAnyPermission(_User, (ushort)enBackOfficePermissions.SystemAdministration);

                            List<UserOffices> offices = null;
                            // The code from this offices lookup is the one returned on the success
                            // path.
                            rc = m_DbContext.GetUserOffices(entry.ProfileIdPK, ref offices);

                            if (offices != null) {
                                foreach (UserOffices _office in offices) {
                                    _User.Offices.Add(_office.OfficeIdFK);
                                }
                            }
                        } else if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Locked)
                            rc = enReturnCode.Security_UserLocked;
                        else {
                            rc = enReturnCode.Security_UserInActive;
                        }
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Signs in by PIN alone, with no user id. PINs are stored as one-way protected values, so
        /// the method loads every stored PinCode value and tests the given PIN against each with
        /// IsValidProtectedInfo; the first match decides the user, whose profile is then fetched by
        /// that stored value. Each test unpacks and loads the embedded assembly again, so the cost
        /// grows with the number of stored PINs. SaveUpdateUserProfile rejects a PIN already held
        /// by another profile, which keeps the first match unique.
        /// </summary>
        public enReturnCode AuthenticateUserByPinCode(string _PinCode, DM.CAuthProperties _AuthProperties, ref DM.VMCurrentUser _User)
        {
            enReturnCode rc = enReturnCode.Success;

            if (CCheck.IsNullOrWhiteSpace(_PinCode)) {
                return rc = enReturnCode.Security_UserContextIsInvalid;
            }

            List<string> pincodes = new List<string>();

            // Passes -1 as the second argument, where the update path of SaveUpdateUserProfile
            // passes the profile's own id.
            rc = m_DbContext.GetFieldValuesList("PinCode", -1, ref pincodes);

            if (rc != enReturnCode.Success) {
                return rc;
            }

            // No stored PINs at all is reported as a wrong user or password rather than as an
            // empty table.
            if (pincodes == null || pincodes.Count == 0) {
                return rc = enReturnCode.Security_InvalidUserIdOrPassword;
            }

            UserProfile entry = null;

            foreach (string pincode in pincodes) {
                // Blank stored values are skipped before decoding, since FromBase64String would
                // otherwise be given empty or null text.
                if (!String.IsNullOrWhiteSpace(pincode) && IsValidProtectedInfo(_PinCode, Convert.FromBase64String(pincode))) {
                    // The lookup uses the stored protected value, not the typed PIN; the loop
                    // stops after the first match whatever this call returns.
                    rc = m_DbContext.GetUserProfileByPinCode(pincode, ref entry);
                    break;
                }
            }

            // Checked before the return code, so a failed profile lookup after a PIN match also
            // comes back as Security_InvalidUserIdOrPassword.
            if (entry == null) {
                return rc = enReturnCode.Security_InvalidUserIdOrPassword;
            }

            if (rc == enReturnCode.Success) {
                if (entry == null) {
                    rc = enReturnCode.Security_InvalidUserIdOrPassword;
                } else {
                    // Active builds the user as in the other sign-in methods; Locked and any other
                    // status return their own codes.
                    if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Active) {
                        if (rc == enReturnCode.Success) {
                            _User = new DM.VMCurrentUser() {
                                UserId = entry.ProfileIdPK,
                                UserUUID = entry.ProfileGuid,
                                LoginId = entry.SignInId,
                                FullName = entry.FullName,
                                IsAuthenticated = true
                            };

                            List<UserProfileRoles> roles = null;
                            // Overwritten by the offices query below; only the offices code
                            // reaches the caller on success.
                            rc = m_DbContext.GetUserProfileRoles(entry.ProfileIdPK, ref roles);

                            if (roles != null) {
                                foreach (UserProfileRoles role in roles) {
                                    _User.Roles.Add(role.RoleIdFK);
                                }
                            }

                            // Needs the roles added just above; a user with no roles gets false.
                            _User.IsSystemAdmin = this.hasAnyPermission(_User, (ushort)enBackOfficePermissions.SystemAdministration);

                            List<UserOffices> offices = null;
                            // The returned code on the success path comes from this call.
                            rc = m_DbContext.GetUserOffices(entry.ProfileIdPK, ref offices);

                            if (offices != null) {
                                foreach (UserOffices _office in offices) {
                                    _User.Offices.Add(_office.OfficeIdFK);
                                }
                            }
                        }
                    } else if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Locked)
                        rc = enReturnCode.Security_UserLocked;
                    else {
                        rc = enReturnCode.Security_UserInActive;
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Signs in by profile id and PIN. The profile is loaded, its stored PIN verified, and on a
        /// match the profile-id overload of AuthenticateUser fills _User and supplies the status
        /// code. If that succeeds, _User is built a second time from the entry read here, replacing
        /// the object the inner call produced. A negative id or blank PIN returns
        /// Security_UserContextIsInvalid before any query runs.
        /// </summary>
        public enReturnCode AuthenticateUserByPinCode(int _ProfileId, string _PinCode, DM.CAuthProperties _AuthProperties, ref DM.VMCurrentUser _User)
        {
            enReturnCode rc = enReturnCode.Success;

            if (_ProfileId < 0) {
                return rc = enReturnCode.Security_UserContextIsInvalid;
            }

            if (CCheck.IsNullOrWhiteSpace(_PinCode)) {
                return rc = enReturnCode.Security_UserContextIsInvalid;
            }

            List<string> pincodes = new List<string>();
            UserProfile entry = null;

            rc = m_DbContext.GetUserProfile(_ProfileId, ref entry);

            if (rc == enReturnCode.Success && entry != null) {
                // A profile with no PIN stored is reported as Security_UserInActive, not as a
                // wrong PIN.
                if (String.IsNullOrWhiteSpace(entry.PinCode)) {
                    return rc = enReturnCode.Security_UserInActive;
                }
                // The stored PIN is decoded from base64 and verified; a mismatch sets
                // Security_InvalidUserIdOrPassword, which then skips the rebuilding block below.
                if (IsValidProtectedInfo(_PinCode, Convert.FromBase64String(entry.PinCode))) {
                    // The profile-id overload re-reads the profile and checks its status; a Locked
                    // or inactive profile comes back here as that code and is returned as is.
                    rc = AuthenticateUser(entry.ProfileIdPK, new DM.CAuthProperties() { LoginAsExpress = false }, ref _User);
                } else {
                    rc = enReturnCode.Security_InvalidUserIdOrPassword;
                }
            }

            // Covers both a failed profile lookup and a lookup that found no row; either way the
            // caller sees a wrong user or password.
            if (entry == null) {
                return rc = enReturnCode.Security_InvalidUserIdOrPassword;
            }

            // Reached with Success only when the PIN matched and the inner sign-in accepted the
            // profile.
            if (rc == enReturnCode.Success) {
                if (entry == null) {
                    rc = enReturnCode.Security_InvalidUserIdOrPassword;
                } else {
                    if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Active) {
                        if (rc == enReturnCode.Success) {
                            _User = new DM.VMCurrentUser() {
                                UserId = entry.ProfileIdPK,
                                UserUUID = entry.ProfileGuid,
                                LoginId = entry.SignInId,
                                FullName = entry.FullName,
                                IsAuthenticated = true
                            };

                            List<UserProfileRoles> roles = null;
                            // The roles code is overwritten by the offices call; only that last
                            // code is returned.
                            rc = m_DbContext.GetUserProfileRoles(entry.ProfileIdPK, ref roles);

                            if (roles != null) {
                                foreach (UserProfileRoles role in roles) {
                                    _User.Roles.Add(role.RoleIdFK);
                                }
                            }

                            // Recomputed for the rebuilt user; it depends on the roles just added.
                            _User.IsSystemAdmin = this.hasAnyPermission(_User, (ushort)enBackOfficePermissions.SystemAdministration);

                            List<UserOffices> offices = null;
                            rc = m_DbContext.GetUserOffices(entry.ProfileIdPK, ref offices);

                            if (offices != null) {
                                foreach (UserOffices _office in offices) {
                                    _User.Offices.Add(_office.OfficeIdFK);
                                }
                            }
                        }
                    } else if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Locked)
                        rc = enReturnCode.Security_UserLocked;
                    else {
                        rc = enReturnCode.Security_UserInActive;
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Signs in by magnetic card data. Cards are stored with the reversible
        /// ProtectSensitiveInfo, so each stored card is decrypted with UnProtectInfo and compared
        /// with the given text; the first equal card decides the profile, which is then fetched by
        /// its stored protected value. Each decryption unpacks and loads the embedded assembly
        /// again, so the cost grows with the number of stored cards.
        /// </summary>
        public enReturnCode AuthenticateUserByMagneticCardInfo(string _CardInfo, DM.CAuthProperties _AuthProperties, ref DM.VMCurrentUser _User)
        {
            enReturnCode rc = enReturnCode.Success;

            if (CCheck.IsNullOrWhiteSpace(_CardInfo)) {
                return rc = enReturnCode.Security_UserContextIsInvalid;
            }

            List<string> cards = new List<string>();

            // Same field-list call as the PIN path, here for the MSRCode column, again with -1 as
            // the second argument.
            rc = m_DbContext.GetFieldValuesList("MSRCode", -1, ref cards);

            if (rc != enReturnCode.Success) {
                return rc;
            }

            // An empty card table is reported as a wrong user or password.
            if (cards == null || cards.Count == 0) {
                return rc = enReturnCode.Security_InvalidUserIdOrPassword;
            }

            UserProfile entry = null;

            foreach (string card in cards) {
                // String.Compare with ignoreCase false is case-sensitive and uses the current
                // culture; an UnProtectInfo result of null never equals non-blank card text.
                if (!String.IsNullOrWhiteSpace(card) && String.Compare(_CardInfo, UnProtectInfo(card), false) == 0) {
                    // The profile is looked up by the stored protected card value, and the loop
                    // ends after the first match whatever this call returns.
                    rc = m_DbContext.GetUserProfileByMSRCode(card, ref entry);
                    break;
                }
            }

            // Also catches a failed lookup after a card match, which is therefore reported as
            // Security_InvalidUserIdOrPassword.
            if (entry == null) {
                return rc = enReturnCode.Security_InvalidUserIdOrPassword;
            }

            if (rc == enReturnCode.Success) {
                if (entry == null) {
                    rc = enReturnCode.Security_InvalidUserIdOrPassword;
                } else {
                    // Status handling matches the other sign-in methods: Active builds the user,
                    // Locked and any other status return error codes.
                    if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Active) {
                        if (rc == enReturnCode.Success) {
                            _User = new DM.VMCurrentUser() {
                                UserId = entry.ProfileIdPK,
                                UserUUID = entry.ProfileGuid,
                                LoginId = entry.SignInId,
                                FullName = entry.FullName,
                                IsAuthenticated = true
                            };

                            List<UserProfileRoles> roles = null;
                            // Replaced by the offices lookup result below.
                            rc = m_DbContext.GetUserProfileRoles(entry.ProfileIdPK, ref roles);

                            if (roles != null) {
                                foreach (UserProfileRoles role in roles) {
                                    _User.Roles.Add(role.RoleIdFK);
                                }
                            }

                            // Derived from the roles just added; no roles means false.
                            _User.IsSystemAdmin = this.hasAnyPermission(_User, (ushort)enBackOfficePermissions.SystemAdministration);

                            List<UserOffices> offices = null;
                            // On success the caller receives this call's code.
                            rc = m_DbContext.GetUserOffices(entry.ProfileIdPK, ref offices);

                            if (offices != null) {
                                foreach (UserOffices _office in offices) {
                                    _User.Offices.Add(_office.OfficeIdFK);
                                }
                            }
                        }
                    } else if (entry.UserStatusIdFK != null && entry.UserStatusIdFK == (int)enUserStatus.Locked)
                        rc = enReturnCode.Security_UserLocked;
                    else {
                        rc = enReturnCode.Security_UserInActive;
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// True only when every role of the user has every listed permission. Example: roles {1, 2}
        /// and permission 5, where role 1 has 5 and role 2 does not, gives false. A null user, null
        /// or empty role list or empty permission list gives false. Each check reads
        /// RolesPermissions, which may load the cache on first use.
        /// </summary>
        public bool hasAllPermissions(DM.VMCurrentUser _User, params System.UInt16[] _Permissions)
        {
            if (_User == null || _User.Roles == null || _Permissions.Length == 0 || _User.Roles.Count == 0) {
                return false;
            }

            bool allow = true;

            if (_User.Roles.Count == 0)
                allow = false;
            else {
                foreach (long id in _User.Roles) {
                    // The role id is narrowed to a byte before the cache lookup, so only its low 8
                    // bits are used: role 258 is looked up as role 2.
                    byte role = (byte)id;

                    foreach (System.UInt16 permission in _Permissions) {
                        // &= keeps false once any role lacks any listed permission; the loops do
                        // not stop early.
                        allow &= BitGroup.IsSet(RolesPermissions[role], permission);
                    }
                }
            }

            return allow;
        }

        /// <summary>
        /// True when at least one of the user's roles has at least one listed permission. Example:
        /// roles {1, 2} and permissions {5, 9}, where only role 2 has 9, gives true. Null or empty
        /// inputs give false, as in hasAllPermissions.
        /// </summary>
        public bool hasAnyPermission(DM.VMCurrentUser _User, params System.UInt16[] _Permissions)
        {
            if (_User == null || _User.Roles == null || _Permissions.Length == 0 || _User.Roles.Count == 0) {
                return false;
            }

            bool allow = false;

            foreach (long id in _User.Roles) {
                // Narrowed to a byte exactly as in hasAllPermissions, keeping the low 8 bits of
                // the role id.
                byte role = (byte)id;

                foreach (System.UInt16 permission in _Permissions) {
                    // |= turns true on the first permission found and stays true; the loops still
                    // run to the end.
                    allow |= BitGroup.IsSet(RolesPermissions[role], permission);
                }
            }

            return allow;
        }

        /// <summary>
        /// One-way protection used for passwords and PINs. The embedded resource text is
        /// base64-decoded, gunzipped and loaded as an assembly; a type in it is instantiated and
        /// its method is invoked with the text and 999, and a byte[] result is returned as base64.
        /// Any other result gives an empty string. The output is never decrypted elsewhere here; it
        /// is only checked later through IsValidProtectedInfo.
        /// </summary>
        public string ProtectSensitiveInfoIrreversible(string _InfoText)
        {
            string output = "";

            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "ElteRio.LinkedPOS.AppContext.Embedded.Embedded.txt";

            // GetManifestResourceStream returns null when the resource name is not found, and
            // StreamReader then throws ArgumentNullException.
            using (Stream stream = assembly.GetManifestResourceStream(resourceName)) {
                using (var reader = new StreamReader(stream)) {
                    using (MemoryStream msCompressed = new MemoryStream(Convert.FromBase64String(reader.ReadToEnd()))) {
                        using (GZipStream zipStream = new GZipStream(msCompressed, CompressionMode.Decompress)) {
                            using (MemoryStream msUncompressed = new MemoryStream()) {
                                zipStream.CopyTo(msUncompressed);

                                // The whole decode, decompress and load sequence repeats on every
                                // call; GetType returns null for a missing type, and the GetMethod
                                // call then throws NullReferenceException.
                                Type type = Assembly.Load(msUncompressed.ToArray()).GetType("ElteRio.Embedded.e2CmPdsFnT4Yop0exJoiLJLdpleIp2");

                                MethodInfo method = type.GetMethod("eXftyuomnUohKhdf6hHjGfxSdewErtpLkjKjh");
                                object instance = Activator.CreateInstance(type);

                                object result = method.Invoke(instance, new object[] { _InfoText, 999 });
                                // The type test already rules out null; any result that is not a
                                // byte array leaves the output empty.
                                if (result != null && result is byte[]) {
                                    output = Convert.ToBase64String(result as byte[]);
                                }
                            }
                        }
                    }
                }
            }

            return output;
        }
        /// <summary>
        /// Checks a plain secret against stored bytes. The embedded verifier is invoked first with
        /// both values; if it does not return true, an unsalted SHA-512 of the UTF-8 secret is
        /// compared with the stored bytes, so values stored in either format are accepted. Example:
        /// bytes saved as SHA-512 of the UTF-8 bytes of "1234" match the secret "1234" through the
        /// second check. The resource is unpacked and loaded on every call.
        /// </summary>
        public bool IsValidProtectedInfo(string _Password, byte[] _PasswordHash)
        {
            bool status = false;

            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "ElteRio.LinkedPOS.AppContext.Embedded.Embedded.txt";

            using (Stream stream = assembly.GetManifestResourceStream(resourceName)) {
                using (var reader = new StreamReader(stream)) {
                    using (MemoryStream msCompressed = new MemoryStream(Convert.FromBase64String(reader.ReadToEnd()))) {
                        using (GZipStream zipStream = new GZipStream(msCompressed, CompressionMode.Decompress)) {
                            using (MemoryStream msUncompressed = new MemoryStream()) {
                                zipStream.CopyTo(msUncompressed);

                                Type type = Assembly.Load(msUncompressed.ToArray()).GetType("ElteRio.Embedded.cMpYOtewurihjsdfjkyuBHljBIbgdYS76US");

                                MethodInfo method = type.GetMethod("CmPeobeYfliajh78Hjhfd56gJgdjahjk");
                                object instance = Activator.CreateInstance(type);

                                object result = method.Invoke(instance, new object[] { _Password, _PasswordHash });
                                // A result that is not a bool leaves the status false, which sends
                                // the check on to the SHA-512 comparison.
                                if (result != null && result is bool) {
                                    status = Convert.ToBoolean(result);
                                }

                                if (! status) {
                                    // The fallback runs only after the embedded verifier says no;
                                    // SHA-512 gives a 64-byte digest, so only stored values of
                                    // that length can match here.
                                    using (var sha = new SHA512Managed()) {
                                        byte[] hashedBytes = sha.ComputeHash(Encoding.UTF8.GetBytes(_Password));


                                        // CTypeHelper.IsSame does the byte comparison between the
                                        // stored value and the fresh digest.
                                        if (CTypeHelper.IsSame(_PasswordHash, hashedBytes)) {
                                            status = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Reversible protection used for magnetic card data, paired with UnProtectInfo. It loads
        /// the same embedded assembly as the other protection methods, takes a different type from
        /// it, invokes its method with the text alone, and returns the byte result as base64.
        /// Unlike ProtectSensitiveInfoIrreversible, it returns null rather than an empty string
        /// when no bytes come back.
        /// </summary>
        internal static string ProtectSensitiveInfo(string _InfoText)
        {
            string output = null;

            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "ElteRio.LinkedPOS.AppContext.Embedded.Embedded.txt";

            using (Stream stream = assembly.GetManifestResourceStream(resourceName)) {
                using (var reader = new StreamReader(stream)) {
                    using (MemoryStream msCompressed = new MemoryStream(Convert.FromBase64String(reader.ReadToEnd()))) {
                        using (GZipStream zipStream = new GZipStream(msCompressed, CompressionMode.Decompress)) {
                            using (MemoryStream msUncompressed = new MemoryStream()) {
                                zipStream.CopyTo(msUncompressed);

                                Type type = Assembly.Load(msUncompressed.ToArray()).GetType("ElteRio.Embedded.t2B7VghFgaPljkjghBvcFderWsx");

                                MethodInfo method = type.GetMethod("eXftyuomnUohKhdf6hHjGfxSdewErtpLkjKjh");
                                object instance = Activator.CreateInstance(type);

                                object result = method.Invoke(instance, new object[] { _InfoText });
                                if (result != null && result is byte[]) {
                                    byte[] bytes = result as byte[];
                                    // An empty byte array leaves the output null, the same as a
                                    // missing or wrongly typed result.
                                    if (bytes != null && bytes.Length > 0) {
                                        output = Convert.ToBase64String(bytes);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Reverses ProtectSensitiveInfo: the base64 input is decoded to bytes and passed to a
        /// method of another type in the embedded assembly, and the result is returned as a string.
        /// A result that is not a string makes the as-cast yield null, replacing the empty default;
        /// null or non-base64 input makes FromBase64String throw.
        /// </summary>
        internal static string UnProtectInfo(string _ProtectedInfo)
        {
            string output = "";

            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "ElteRio.LinkedPOS.AppContext.Embedded.Embedded.txt";

            using (Stream stream = assembly.GetManifestResourceStream(resourceName)) {
                using (var reader = new StreamReader(stream)) {
                    using (MemoryStream msCompressed = new MemoryStream(Convert.FromBase64String(reader.ReadToEnd()))) {
                        using (GZipStream zipStream = new GZipStream(msCompressed, CompressionMode.Decompress)) {
                            using (MemoryStream msUncompressed = new MemoryStream()) {
                                zipStream.CopyTo(msUncompressed);

                                Type type = Assembly.Load(msUncompressed.ToArray()).GetType("ElteRio.Embedded.bTtxYufdhNbnvbm8YhuQapOklmNhjgfVvcbNhjn");

                                MethodInfo method = type.GetMethod("eXftyuomnUohKhdf6hHjGfxSdewErtpLkjKjh");
                                object instance = Activator.CreateInstance(type);

                                output = method.Invoke(instance, new object[] { Convert.FromBase64String(_ProtectedInfo) }) as string;
                            }
                        }
                    }
                }
            }

            return output;
        }
        /// <summary>
        /// Reads one role for a language and attaches its permission rows when there is at least
        /// one. _UserRole can be set even when the permission query then fails, in which case that
        /// query's code is returned. Any exception is logged and mapped to Unexpected_Error.
        /// </summary>
        public enReturnCode GetRole(string _LanguageISO2, int _RolId, ref UserRoles _UserRole)
        {
            enReturnCode rc = enReturnCode.Success;

            try {
                rc = m_DbContext.GetUserRole(_LanguageISO2, _RolId, ref _UserRole);
                if (rc == enReturnCode.Success && _UserRole != null) {
                    List<UserRolePermissons> permissions = null;
                    rc = m_DbContext.GetUserRolePermissionsList(_UserRole.RoleIdPK, ref permissions);
                    // The null-conditional Count gives null for a null list, and null > 0 is
                    // false, so a missing list leaves Permissions as the lookup set it.
                    if (rc == enReturnCode.Success && permissions?.Count > 0) {
                        _UserRole.Permissions = permissions;
                    }
                }
            } catch (Exception exp) {
                rc = enReturnCode.Unexpected_Error;
                CLoggingHelper.INSTANCE.Write(exp);
            }

            return rc;
        }
        /// <summary>
        /// Creates or updates a role with its name text and permission set, committing every change
        /// in one transaction. Add rejects a name already used by a role text, picks the next free
        /// id and inserts the text, role and permission rows. Update requires the role to exist,
        /// replaces its text row, marks it active and replaces all its permission rows. On a server
        /// edition with no client mode both paths queue SyncTracking rows for each office. An
        /// action other than Add or Update commits an empty transaction.
        /// </summary>
        public enReturnCode SaveUpdateRole(CRequestContext _RequestContext, DM.VMUserRoles _UserRole)
        {
            enReturnCode rc = enReturnCode.Success;

            if (_UserRole == null) {
                return rc = enReturnCode.Error_Null_Object;
            }

            if (CCheck.IsNullOrWhiteSpace(_UserRole.RoleName)) {
                return rc = enReturnCode.BackOffice_Role_Name_IsNull;
            }

            if (_UserRole.RolePermissions == null || _UserRole.RolePermissions.Count == 0) {
                return rc = enReturnCode.BackOffice_Role_Permissions_IsNull;
            }

            // Read once so every sync row of this save carries the same CREATEDON and TICKCOUNT,
            // apart from the deliberately earlier deletion rows.
            DateTime ticks = CM.CDT.GetCurrentDateTime();

            // Collects every insert, update and delete; nothing reaches the database until
            // SaveUpdateTransaction near the end.
            DbEntityList trans = new DbEntityList();
            UserRoles entry = null;

            if (_UserRole.Action == enAction.Add) {
                LSTLanguageText text = new LSTLanguageText() { LangText = _UserRole.RoleName, EntrySourceId = (int)enEntrySource.RoleMember };

                // The name must not already exist as a text with the role entry source; the check
                // runs only when adding, so an update may rename a role to any name.
                if (m_DbContext.Exists<LSTLanguageText>(text, enLogicalOperators.And, "LangText", "EntrySourceId")) {
                    return rc = enReturnCode.BackOffice_Role_Name_AlreadyExist;
                }

                // Takes the table's maximum id plus one and repeats while GetRole still finds a
                // role with that id. Example: maximum 7 gives candidate 8, accepted as soon as
                // GetRole returns no role for it.
                do {
                    int roleId = 0;
                    m_DbContext.GetMaxId("UserRoles", "RoleIdPK", ref roleId);
                    roleId++;
                    _UserRole.RoleIdPK = roleId;
                    // Reset before each lookup so the loop condition reflects only the current
                    // candidate.
                    entry = null;
                    GetRole(_RequestContext.LanguageISO2, _UserRole.RoleIdPK, ref entry);

                } while (entry != null);

                _UserRole.StatusIdFK = (int)enStatus.Active;

                // The text row's TextId comes from CUtility.ExtractTextId using the entry source,
                // the role name and the new id; the role row then points at it through RoleTextId.
                LSTLanguageText role = new ElteRio.LinkedPOS.DbContext.LSTLanguageText() {
                    LangauageISO = _RequestContext.LanguageISO2,
                    TextId = CUtility.ExtractTextId(((int)enEntrySource.RoleMember).ToString(), _UserRole.RoleName, _UserRole.RoleIdPK.ToString(), 50),
                    LangText = _UserRole.RoleName,
                    OfficeIdFK = -1,
                    EntrySourceId = (int)enEntrySource.RoleMember
                };

                trans.Insert(role);

                // The role entity is built from the view model by CValueIjector.InjectFrom, and
                // its RoleTextId is set to the text row inserted just above.
                UserRoles userRole = CValueIjector.InjectFrom<UserRoles>(new UserRoles(), _UserRole);
                userRole.RoleTextId = role.TextId;
                trans.Insert(userRole);

                // One permission row per listed id; a repeated id in RolePermissions produces a
                // repeated insert.
                foreach (int rp in _UserRole.RolePermissions) {
                    UserRolePermissons permission = new UserRolePermissons() {
                        RoleIdFK = _UserRole.RoleIdPK,
                        PermissionIdFK = rp
                    };
                    trans.Insert(permission);
                }

                // Distribute ROLE AND PERMISSIONS too

                if (CM.CLicenseInfo.INSTANCE.Edition == enEdition.Server && CM.CLicenseInfo.INSTANCE.ClientMode == enClientMode.NONE) {
                    List<OrgOffices> offices = null;
                    // This call's code replaces rc, so a failed office list stops the commit below
                    // and nothing of the save is written.
                    rc = m_DbContext.GetOfficesList(_RequestContext, ref offices, null);
                    if (offices?.Count > 0) {
                        foreach (OrgOffices office in offices) {
                            // Offices with a negative id get no sync rows.
                            if (office.OfficeIdPK >= 0) {
                                // Each office receives one role row plus one row per permission.
                                // Example: 3 offices and 4 permissions queue 3 × (1 + 4) = 15 sync
                                // rows.
                                trans.Insert(new SyncTracking() {
                                    EntityState = (int)enEntityState.New,
                                    SyncEntityId = (int)enSyncEntity.UserRoles,
                                    SyncFlag = (int)enSyncFlag.New,
                                    RECID1INT = userRole.RoleIdPK,
                                    RECID1NVARCHAR50 = userRole.RoleTextId,
                                    RECID1NVARCHAR255 = _UserRole.RoleName,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = ticks,
                                    TICKCOUNT = ticks.Ticks
                                });

                                foreach (int rp in _UserRole.RolePermissions) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.RolePermissons,
                                        SyncFlag = (int)enSyncFlag.New,
                                        RECID1INT = userRole.RoleIdPK,
                                        RECID2INT = rp,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = ticks,
                                        TICKCOUNT = ticks.Ticks
                                    });
                                }
                            }
                        }
                    }
                }

            } else if (_UserRole.Action == enAction.Update) {
                // GetRole's return code is not kept; only whether it produced a role decides if
                // the update goes on.
                GetRole(_RequestContext.LanguageISO2, _UserRole.RoleIdPK, ref entry);

                if (entry == null) {
                    return rc = enReturnCode.BackOffice_Role_Do_Not_Exist;
                }

                // Looks up the role's current text rows; the old text is deleted only when exactly
                // one row comes back and its TextId equals the role's, ignoring case.
                List<LSTLanguageText> texts = m_DbContext.Find(_RequestContext.LanguageISO2, (int)enEntrySource.RoleMember, -1, null, entry.RoleTextId);

                if (texts.Count == 1 && String.Compare(texts[0].TextId, entry.RoleTextId, true) == 0) {
                    trans.Delete(texts[0]);
                }

                // A fresh text row is inserted with a TextId recomputed from the new name, so a
                // rename can change the role's RoleTextId.
                LSTLanguageText role = new ElteRio.LinkedPOS.DbContext.LSTLanguageText() {
                    LangauageISO = _RequestContext.LanguageISO2,
                    TextId = CUtility.ExtractTextId(((int)enEntrySource.RoleMember).ToString(), _UserRole.RoleName, _UserRole.RoleIdPK.ToString(), 50),
                    LangText = _UserRole.RoleName,
                    OfficeIdFK = -1,
                    EntrySourceId = (int)enEntrySource.RoleMember
                };

                trans.Insert(role);

                UserRoles role2 = CValueIjector.InjectFrom<UserRoles>(new UserRoles(), _UserRole);
                role2.RoleTextId = role.TextId;
                // An update always sets the role active again, whatever status the view model
                // carries.
                role2.StatusIdFK = (int)enStatus.Active;
                trans.Update(role2);

                List<UserRolePermissons> existingPermissions = new List<UserRolePermissons>();
                // Every permission the role had is deleted and the submitted set inserted in its
                // place, so the submitted list becomes the full new set.
                m_DbContext.GetUserRolePermissionsList(_UserRole.RoleIdPK, ref existingPermissions);

                if (existingPermissions != null) {
                    foreach (UserRolePermissons permission in existingPermissions) {
                        trans.Delete(permission);
                    }
                }

                foreach (int rp in _UserRole.RolePermissions) {
                    UserRolePermissons permission = new UserRolePermissons() {
                        RoleIdFK = _UserRole.RoleIdPK,
                        PermissionIdFK = rp
                    };
                    trans.Insert(permission);
                }

                // Distribute ROLE AND PERMISSIONS too

                if (CM.CLicenseInfo.INSTANCE.Edition == enEdition.Server && CM.CLicenseInfo.INSTANCE.ClientMode == enClientMode.NONE) {
                    List<OrgOffices> offices = null;
                    // As in the add path, a failed office list sets rc and blocks the commit.
                    rc = m_DbContext.GetOfficesList(_RequestContext, ref offices, null);
                    if (offices?.Count > 0) {
                        foreach (OrgOffices office in offices) {
                            if (office.OfficeIdPK >= 0) {
                                // One Deleted row per old permission per office, dated five
                                // seconds before the save time so these rows carry earlier
                                // timestamps than the New rows queued for the same save.
                                foreach (UserRolePermissons rp in existingPermissions) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.RolePermissons,
                                        SyncFlag = (int)enSyncFlag.Deleted,
                                        RECID1INT = role2.RoleIdPK,
                                        RECID2INT = rp.PermissionIdFK,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = ticks.AddSeconds(-5),
                                        TICKCOUNT = ticks.AddSeconds(-5).Ticks
                                    });
                                }

                                // The role itself is sent to each office as Changed, followed by
                                // the new permission set as New rows.
                                trans.Insert(new SyncTracking() {
                                    EntityState = (int)enEntityState.New,
                                    SyncEntityId = (int)enSyncEntity.UserRoles,
                                    SyncFlag = (int)enSyncFlag.Changed,
                                    RECID1INT = role2.RoleIdPK,
                                    RECID1NVARCHAR50 = role2.RoleTextId,
                                    RECID1NVARCHAR255 = _UserRole.RoleName,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = ticks,
                                    TICKCOUNT = ticks.Ticks
                                });

                                foreach (int rp in _UserRole.RolePermissions) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.RolePermissons,
                                        SyncFlag = (int)enSyncFlag.New,
                                        RECID1INT = role2.RoleIdPK,
                                        RECID2INT = rp,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = ticks,
                                        TICKCOUNT = ticks.Ticks
                                    });
                                }
                            }
                        }
                    }
                }
            }

            // rc can be non-success here only through the office list call on the server-edition
            // paths, since every validation failure returned earlier.
            if (rc == enReturnCode.Success) {
                rc = m_DbContext.SaveUpdateTransaction(trans);

                if (rc == enReturnCode.Success) {
                    // Clearing the shared static cache makes the next RolesPermissions read reload
                    // all role permissions, so permission checks in every instance see the saved
                    // set.
                    m_RolesPermissions.Clear();
                }
            }

            return rc;
        }
        /// <summary>
        /// Reads a profile for editing and masks its secrets: the password becomes
        /// PASSWORD_NOT_CHANGED, a stored PIN becomes asterisks of the configured PIN length, and
        /// the magnetic card is decrypted to plain text. Roles, offices and payment definitions are
        /// attached, each only if its own query succeeds. The returned code is the
        /// payment-definitions query's code whenever a profile was found.
        /// </summary>
        public enReturnCode GetUserProfile(int _ProfileId, ref UserProfile _UserProfile)
        {
            enReturnCode rc = enReturnCode.Success;

            rc = m_DbContext.GetUserProfile(_ProfileId, ref _UserProfile);

            if (rc == enReturnCode.Success && _UserProfile != null) {
                // The masked password is what SaveUpdateUserProfile later recognises to keep the
                // stored value instead of re-hashing the mask.
                _UserProfile.UserPasword = PASSWORD_NOT_CHANGED; // "****************";
                if (!String.IsNullOrWhiteSpace(_UserProfile.PinCode)) {
                    // Example: with PinCodeLength 4 the PIN becomes "****"; SaveUpdateUserProfile
                    // compares against the same padding to keep the stored PIN. A blank stored PIN
                    // is left blank.
                    _UserProfile.PinCode = "".PadLeft(DM.CRuntimeSettings.PinCodeLength, '*');
                }
                if (!String.IsNullOrWhiteSpace(_UserProfile.MSRCode)) {
                    // Card data is stored reversibly, so the editor receives the plain card text,
                    // and the save path encrypts it again.
                    _UserProfile.MSRCode = UnProtectInfo(_UserProfile.MSRCode);
                }

                List<UserProfileRoles> roles = null;
                rc = m_DbContext.GetUserProfileRoles(_ProfileId, ref roles);

                if (rc == enReturnCode.Success) {
                    _UserProfile.Roles = roles;
                }

                List<UserOffices> offices = null;
                rc = m_DbContext.GetUserOffices(_ProfileId, ref offices);

                if (rc == enReturnCode.Success) {
                    _UserProfile.Offices = offices;
                }

                List<UserPaymentDefinitions> paymentDefinitions = null;
                rc = m_DbContext.GetUserPaymentDefinitions(_ProfileId, ref paymentDefinitions);
                if (rc == enReturnCode.Success) {
                    _UserProfile.PaymentDefinitions = paymentDefinitions;
                }
            }

            return rc;
        }
        /// <summary>
        /// Lighter read by sign-in id: only the password is masked, the PIN and card keep their
        /// stored form, and no payment definitions are loaded. The returned code is the offices
        /// query's code when a profile was found.
        /// </summary>
        public enReturnCode GetUserProfile(string _SignInId, ref UserProfile _UserProfile)
        {
            enReturnCode rc = enReturnCode.Success;

            rc = m_DbContext.GetUserProfile(_SignInId, ref _UserProfile);

            if (rc == enReturnCode.Success && _UserProfile != null) {
                _UserProfile.UserPasword = PASSWORD_NOT_CHANGED;
                List<UserProfileRoles> roles = null;
                rc = m_DbContext.GetUserProfileRoles(_UserProfile.ProfileIdPK, ref roles);

                if (rc == enReturnCode.Success) {
                    _UserProfile.Roles = roles;
                }

                List<UserOffices> offices = null;
                rc = m_DbContext.GetUserOffices(_UserProfile.ProfileIdPK, ref offices);

                if (rc == enReturnCode.Success) {
                    _UserProfile.Offices = offices;
                }
            }

            return rc;
        }

        /// <summary>
        /// Validates and saves a user profile with its roles, offices and payment definitions in
        /// one transaction, plus an audit row. Add checks that employment number, sign-in id, email
        /// and mobile are each unused, assigns the next id and a new GUID, and protects the
        /// password, PIN and card. Update runs the same uniqueness checks with ProfileIdPK also
        /// supplied, restores masked secrets from the stored row, and replaces all child rows. The
        /// protected values are written back into _UserProfile as well as into the entity being
        /// saved.
        /// </summary>
        public enReturnCode SaveUpdateUserProfile(CRequestContext requestContext, DM.VMUserProfile _UserProfile)
        {
            enReturnCode rc = enReturnCode.Success;
            UserProfile entry = null;

            if (CCheck.IsNullOrWhiteSpace(_UserProfile.FullName))
                return rc = enReturnCode.BackOffice_Profile_Name_IsNull;

            if (CCheck.IsNullOrWhiteSpace(_UserProfile.SignInId))
                return rc = enReturnCode.BackOffice_Profile_SignIn_Id_IsNull;

            if (CCheck.IsNullOrWhiteSpace(_UserProfile.UsrPasword))
                return rc = enReturnCode.BackOffice_Profile_Password_IsNull;

            if (CCheck.IsNullOrWhiteSpace(_UserProfile.Email))
                return rc = enReturnCode.BackOffice_Profile_Empty_Email;

            if (CCheck.IsNullOrWhiteSpace(_UserProfile.Mobile))
                return rc = enReturnCode.BackOffice_Profile_Mobile_IsNull;

            if (CCheck.IsNullOrWhiteSpace(_UserProfile.EmplymentNo))
                return rc = enReturnCode.BackOffice_Profile_EmploymentNo_IsNull;

            // Roles and offices must each contain at least one entry; the counts are read
            // directly, so both lists must be non-null.
            if (_UserProfile.Roles.Count <= 0)
                return rc = enReturnCode.BackOffice_Profile_Select_Role;

            if (_UserProfile.Offices.Count <= 0)
                return rc = enReturnCode.BackOffice_Profile_Select_Office;

            DateTime ticks = CM.CDT.GetCurrentDateTime();

            DbEntityList trans = new DbEntityList();

            // The entity is copied from the view model, and its EntityState is set from the
            // numeric value of the requested action.
            UserProfile profile = CValueIjector.InjectFrom<UserProfile>(new UserProfile(), _UserProfile);
            profile.EntityState = ((int)_UserProfile.Action);

            string buffer;

            if (_UserProfile.Action == enAction.Add) {
                // A probe with the four unique fields; each Exists call names a single field, so
                // each is checked on its own and the first one already in use decides the error.
                entry = new UserProfile() { 
                    EmplymentNo = _UserProfile.EmplymentNo, 
                    SignInId = _UserProfile.SignInId, 
                    Email = _UserProfile.Email, 
                    Mobile = _UserProfile.Mobile 
                };

                if(m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, "EmplymentNo")) {
                    return rc = enReturnCode.BackOffice_Profile_EmploymentNo_Already_Exist;
                }

                if (m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, "SignInId")) {
                    return rc = enReturnCode.BackOffice_Profile_SignIn_Id_Already_Exist; ;
                }

                if (m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, "Email")) {
                    return rc = enReturnCode.BackOffice_Profile_Email_Already_Exist; ;
                }

                if (m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, "Mobile")) {
                    return rc = enReturnCode.BackOffice_Profile_MobileNo_Already_Exist; ;
                }

                int id = 0;
                // New id is the current maximum plus one, for example 41 becomes 42; unlike the
                // role path there is no retry loop around it.
                m_DbContext.GetMaxId("UserProfile", "ProfileIdPK", ref id);
                id++;

                // Also written back to the view model so the payment definitions below pick up the
                // new id.
                profile.ProfileIdPK = _UserProfile.ProfileIdPK = id;

                profile.ProfileGuid = Guid.NewGuid().ToString();
                // The plain password is replaced by its protected form in both the entity and the
                // view model.
                profile.UserPasword = _UserProfile.UsrPasword = buffer = ProtectSensitiveInfoIrreversible(_UserProfile.UsrPasword);

                if (!String.IsNullOrWhiteSpace(_UserProfile.PinCode)) {
                    List<string> pincodes = new List<string>();

                    // Each stored PIN is a one-way value, so the new plain PIN is verified against
                    // every one in turn; the first match rejects the save before anything is
                    // queued.
                    m_DbContext.GetFieldValuesList("PinCode", -1, ref pincodes);
                    if (pincodes?.Count > 0) {
                        foreach (string code in pincodes) {
                            if (!string.IsNullOrWhiteSpace(code) && IsValidProtectedInfo(_UserProfile.PinCode, Convert.FromBase64String(code))) {
                                return rc = enReturnCode.BackOffice_Profile_PinCode_Already_Exist;
                            }
                        }
                    }

                    // Stored with the one-way protection, which is why the PIN sign-in paths
                    // verify rather than compare.
                    profile.PinCode = _UserProfile.PinCode = buffer = ProtectSensitiveInfoIrreversible(_UserProfile.PinCode);
                }

                if (!String.IsNullOrWhiteSpace(_UserProfile.MSRCode)) {
                    List<string> cards = new List<string>();

                    m_DbContext.GetFieldValuesList("MSRCode", -1, ref cards);
                    if (cards?.Count > 0) {
                        foreach (string code in cards) {
                            // Stored cards are decrypted and compared case-sensitively with the
                            // new card text; an equal card on any profile rejects the save.
                            if (!string.IsNullOrWhiteSpace(code) && String.Compare(_UserProfile.MSRCode, UnProtectInfo(code), false) == 0) {
                                return rc = enReturnCode.BackOffice_Profile_MSR_Card_Already_Exist;
                            }
                        }
                    }

                    // Protected reversibly so GetUserProfile can show the card and card sign-in
                    // can decrypt and compare it.
                    profile.MSRCode = _UserProfile.MSRCode = buffer = ProtectSensitiveInfo(_UserProfile.MSRCode);

                }



                // One link row per role id and one per office id, using the newly assigned profile
                // id.
                foreach (int roleId in _UserProfile.Roles) {
                    trans.Insert(new UserProfileRoles() { 
                        ProfileIdFK = profile.ProfileIdPK, 
                        RoleIdFK = roleId 
                    });
                }

                foreach (int officeId in _UserProfile.Offices) {
                    trans.Insert(new UserOffices() { 
                        ProfileIdFK = profile.ProfileIdPK, 
                        OfficeIdFK = officeId 
                    });
                }

                // HACK TO DELETE RECORDS FROM USER OFFICE BY IS -1

                List<UserOffices> offices = null;
                // Runs on every add regardless of the new profile's own offices; any rows found
                // are deleted in the same transaction.
                m_DbContext.GetUserOffices(-1, ref offices);
                if (offices?.Count > 0) {
                    foreach (UserOffices office in offices) {
                        trans.Delete(office);
                    }
                }

                foreach (DM.VMUserPaymentDefinitions paymentTypeDef in _UserProfile.PaymentDefinitions) {
                    // The view model item is stamped with the new profile id before being copied
                    // into an entity.
                    paymentTypeDef.ProfileIdFK = _UserProfile.ProfileIdPK;
                    trans.Insert(CValueIjector.InjectFrom<UserPaymentDefinitions>(new UserPaymentDefinitions(), paymentTypeDef));
                }

                // The actor, office and sales desk come from the current client context, so adding
                // a profile requires a signed-in current user; ActionDate is a fresh clock read,
                // separate from the sync timestamp.
                trans.Insert(new AuditHistory() { 
                    AuditIdPK = Guid.NewGuid().ToString(), 
                    ActionDate = CM.CDT.GetCurrentDateTime(), 
                    OfficeIdFK = DM.CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, 
                    SalesDeskIdFK = DM.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, 
                    ActionByUser = DM.CClientContext.Current.LinkedPOS.CurrentUser.LoginId, 
                    AuditEntity = "BACKOFFICE", 
                    Actions = "USER_ADDED", 
                    Description = profile.FullName 
                });
                if (CM.CLicenseInfo.INSTANCE.Edition == enEdition.Server && CM.CLicenseInfo.INSTANCE.ClientMode == enClientMode.NONE) {
                    List<OrgOffices> orgOffices = null;
                    // rc takes this call's code, so a failed office list prevents the commit.
                    rc = m_DbContext.GetOfficesList(requestContext, ref orgOffices, null);
                    if (orgOffices?.Count > 0) {
                        foreach (OrgOffices office in orgOffices) {
                            // Unlike role sync, a profile is sent only to offices it belongs to,
                            // and never to negative office ids.
                            if (office.OfficeIdPK >= 0 && _UserProfile.Offices.Contains(office.OfficeIdPK)) {

                                // Per target office: one account row, one row per assigned office
                                // and one per role. Example: offices {1, 3} and 2 roles give 1 + 2
                                // + 2 = 5 rows per office, 10 in total.
                                trans.Insert(new SyncTracking() {
                                    EntityState = (int)enEntityState.New,
                                    SyncEntityId = (int)enSyncEntity.UsrAccounts,
                                    SyncFlag = (int)enSyncFlag.New,
                                    RECID1INT = profile.ProfileIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = ticks,
                                    TICKCOUNT = ticks.Ticks
                                });

                                foreach (int userOffice in _UserProfile.Offices) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.UserOffices,
                                        SyncFlag = (int)enSyncFlag.New,
                                        RECID1INT = profile.ProfileIdPK,
                                        RECID2INT = userOffice,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = ticks,
                                        TICKCOUNT = ticks.Ticks
                                    });
                                }

                                foreach (int role in _UserProfile.Roles) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.UserProfileRoles,
                                        SyncFlag = (int)enSyncFlag.New,
                                        RECID1INT = profile.ProfileIdPK,
                                        RECID2INT = role,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = ticks,
                                        TICKCOUNT = ticks.Ticks
                                    });
                                }

                            }
                        }
                    }
                }

                // The profile row itself is queued after its child, audit and sync rows.
                trans.Insert(profile);

            } else if (_UserProfile.Action == enAction.Update) {

                entry = new UserProfile() { 
                    ProfileIdPK = _UserProfile.ProfileIdPK,
                    EmplymentNo = _UserProfile.EmplymentNo, 
                    SignInId = _UserProfile.SignInId, 
                    Email = _UserProfile.Email, 
                    Mobile = _UserProfile.Mobile 
                };

                // Each uniqueness check is run with ProfileIdPK in a second field list, which the
                // add path does not supply.
                if (m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, new string[] { "EmplymentNo" }, new string[] { "ProfileIdPK" })) {
                    return rc = enReturnCode.BackOffice_Profile_EmploymentNo_Already_Exist;
                }

                if (m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, new string[] { "SignInId" }, new string[] { "ProfileIdPK" })) {
                    return rc = enReturnCode.BackOffice_Profile_SignIn_Id_Already_Exist; ;
                }

                if (m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, new string[] { "Email" }, new string[] { "ProfileIdPK" })) {
                    return rc = enReturnCode.BackOffice_Profile_Email_Already_Exist; ;
                }

                if (m_DbContext.Exists<UserProfile>(entry, enLogicalOperators.And, new string[] { "Mobile" }, new string[] { "ProfileIdPK" })) {
                    return rc = enReturnCode.BackOffice_Profile_MobileNo_Already_Exist; ;
                }

                // Read straight from the context, not through this class's GetUserProfile, so
                // entry holds the stored password hash, PIN and card rather than masked values.
                rc = m_DbContext.GetUserProfile(_UserProfile.ProfileIdPK, ref entry);

                if (rc != enReturnCode.Success) {
                    return rc;
                }

                if (entry == null) {
                    return rc = enReturnCode.BackOffice_Profile_Do_Not_Exist;
                }

                // An unchanged mask keeps the stored password; any other text is treated as a new
                // password and protected.
                if (CCheck.IsSame(_UserProfile.UsrPasword, PASSWORD_NOT_CHANGED, false)) {
                    profile.UserPasword = _UserProfile.UsrPasword = entry.UserPasword;
                } else {
                    profile.UserPasword = _UserProfile.UsrPasword = buffer = ProtectSensitiveInfoIrreversible(_UserProfile.UsrPasword);
                }

                // A PIN equal to the asterisk mask keeps the stored PIN; a new non-blank PIN is
                // checked and protected; a blank PIN clears it.
                if (CCheck.IsSame(_UserProfile.PinCode, "".PadLeft(DM.CRuntimeSettings.PinCodeLength, '*'), false)) {
                    profile.PinCode = _UserProfile.PinCode = entry.PinCode;
                } else if (!String.IsNullOrWhiteSpace(_UserProfile.PinCode)) {
                    List<string> pincodes = new List<string>();

                    // Passes the profile's own id where the add path and PIN sign-in pass -1.
                    m_DbContext.GetFieldValuesList("PinCode", profile.ProfileIdPK, ref pincodes);
                    if (pincodes?.Count > 0) {
                        foreach (string code in pincodes) {
                            if (!string.IsNullOrWhiteSpace(code) && IsValidProtectedInfo(_UserProfile.PinCode, Convert.FromBase64String(code))) {
                                return rc = enReturnCode.BackOffice_Profile_PinCode_Already_Exist;
                            }
                        }
                    }

                    profile.PinCode = _UserProfile.PinCode = buffer = ProtectSensitiveInfoIrreversible(_UserProfile.PinCode);
                } else {
                    profile.PinCode = "";
                }

                // The card has no mask because GetUserProfile returns it as plain text; a
                // non-blank card is always checked and re-encrypted, and a blank one clears the
                // stored card.
                if (!String.IsNullOrWhiteSpace(_UserProfile.MSRCode)) {
                    List<string> cards = new List<string>();

                    m_DbContext.GetFieldValuesList("MSRCode", profile.ProfileIdPK, ref cards);
                    if (cards?.Count > 0) {
                        foreach (string code in cards) {
                            if (!string.IsNullOrWhiteSpace(code) && String.Compare(_UserProfile.MSRCode, UnProtectInfo(code), false) == 0) {
                                return rc = enReturnCode.BackOffice_Profile_MSR_Card_Already_Exist;
                            }
                        }
                    }

                    profile.MSRCode = _UserProfile.MSRCode = buffer = ProtectSensitiveInfo(_UserProfile.MSRCode);
                } else {
                    profile.MSRCode = "";
                }

                // Existing office, role and payment-definition rows are all deleted and the
                // submitted lists inserted, so the submitted lists become the complete new sets.
                List<UserOffices> existingOffices = null;
                // The previous offices are kept in existingOffices for the deletion sync rows
                // below.
                m_DbContext.GetUserOffices(profile.ProfileIdPK, ref existingOffices);
                if (existingOffices?.Count > 0) {
                    foreach (UserOffices office in existingOffices) {
                        trans.Delete(office);
                    }
                }

                List<UserProfileRoles> existingRoles = null;
                m_DbContext.GetUserProfileRoles(profile.ProfileIdPK, ref existingRoles);
                if (existingRoles?.Count > 0) {
                    foreach (UserProfileRoles role in existingRoles) {
                        trans.Delete(role);
                    }
                }

                List<UserPaymentDefinitions> existing = null;
                m_DbContext.GetUserPaymentDefinitions(profile.ProfileIdPK, ref existing);
                if (existing?.Count > 0) {
                    foreach (UserPaymentDefinitions def in existing) {
                        trans.Delete(def);
                    }
                }

                foreach (int roleId in _UserProfile.Roles) {
                    trans.Insert(new UserProfileRoles() { 
                        ProfileIdFK = profile.ProfileIdPK, 
                        RoleIdFK = roleId 
                    });
                }

                foreach (int officeId in _UserProfile.Offices) {
                    trans.Insert(new UserOffices() { 
                        ProfileIdFK = profile.ProfileIdPK, 
                        OfficeIdFK = officeId 
                    });
                }

                // Copied as submitted; ProfileIdFK is not reassigned on this path, so each item
                // must already carry this profile's id.
                foreach (DM.VMUserPaymentDefinitions def in _UserProfile.PaymentDefinitions) {
                    trans.Insert(CValueIjector.InjectFrom<UserPaymentDefinitions>(new UserPaymentDefinitions(), def));
                }

                if (CM.CLicenseInfo.INSTANCE.Edition == enEdition.Server && CM.CLicenseInfo.INSTANCE.ClientMode == enClientMode.NONE) {
                    // Deletion rows are queued only when the profile had offices before, each
                    // addressed to that old office and dated five seconds before the save time.
                    if (existingOffices?.Count > 0) {
                        foreach (UserOffices office in existingOffices) {
                            trans.Insert(new SyncTracking() {
                                EntityState = (int)enEntityState.New,
                                SyncEntityId = (int)enSyncEntity.UserOffices,
                                SyncFlag = (int)enSyncFlag.Deleted,
                                RECID1INT = profile.ProfileIdPK,
                                RECID2INT = office.OfficeIdFK,
                                OfficeIdFK = office.OfficeIdFK,
                                CREATEDON = ticks.AddSeconds(-5),
                                TICKCOUNT = ticks.AddSeconds(-5).Ticks
                            });
                        }

                        if (existingRoles?.Count > 0) {
                            // Every old role is reported as deleted to every old office; this runs
                            // only when both old lists have entries.
                            foreach (UserOffices office in existingOffices) {
                                foreach (UserProfileRoles role in existingRoles) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.UserProfileRoles,
                                        SyncFlag = (int)enSyncFlag.Deleted,
                                        RECID1INT = profile.ProfileIdPK,
                                        RECID2INT = role.RoleIdFK,
                                        OfficeIdFK = office.OfficeIdFK,
                                        CREATEDON = ticks.AddSeconds(-5),
                                        TICKCOUNT = ticks.AddSeconds(-5).Ticks
                                    });
                                }
                            }
                        }
                    }

                    List<OrgOffices> orgOffices = null;
                    // A failed office list sets rc and stops the commit below.
                    rc = m_DbContext.GetOfficesList(requestContext, ref orgOffices, null);
                    if (orgOffices?.Count > 0) {
                        foreach (OrgOffices office in orgOffices) {
                            // New-state rows go only to the profile's submitted offices, with the
                            // account marked Changed and its offices and roles as New.
                            if (office.OfficeIdPK >= 0 && _UserProfile.Offices.Contains(office.OfficeIdPK)) {

                                trans.Insert(new SyncTracking() {
                                    EntityState = (int)enEntityState.New,
                                    SyncEntityId = (int)enSyncEntity.UsrAccounts,
                                    SyncFlag = (int)enSyncFlag.Changed,
                                    RECID1INT = profile.ProfileIdPK,
                                    OfficeIdFK = office.OfficeIdPK,
                                    CREATEDON = ticks,
                                    TICKCOUNT = ticks.Ticks
                                });

                                foreach (int userOffice in _UserProfile.Offices) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.UserOffices,
                                        SyncFlag = (int)enSyncFlag.New,
                                        RECID1INT = profile.ProfileIdPK,
                                        RECID2INT = userOffice,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = ticks,
                                        TICKCOUNT = ticks.Ticks
                                    });
                                }

                                foreach (int role in _UserProfile.Roles) {
                                    trans.Insert(new SyncTracking() {
                                        EntityState = (int)enEntityState.New,
                                        SyncEntityId = (int)enSyncEntity.UserProfileRoles,
                                        SyncFlag = (int)enSyncFlag.New,
                                        RECID1INT = profile.ProfileIdPK,
                                        RECID2INT = role,
                                        OfficeIdFK = office.OfficeIdPK,
                                        CREATEDON = ticks,
                                        TICKCOUNT = ticks.Ticks
                                    });
                                }
                            }
                        }
                    }
                }

                // Same audit fields as the add path with USER_MODIFIED, again taken from the
                // current client context.
                trans.Insert(new AuditHistory() {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CM.CDT.GetCurrentDateTime(),
                    OfficeIdFK = DM.CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = DM.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = DM.CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "USER_MODIFIED",
                    Description = profile.FullName
                });
                trans.Update(profile);
            }

            // Only the server-edition office lookup can leave rc non-success here, since every
            // validation failure returned earlier.
            if (rc == enReturnCode.Success) {
                rc = m_DbContext.SaveUpdateTransaction(trans);
            }

            return rc;
        }

        /// <summary>
        /// Sets a new password for a sign-in id. The profile is looked up first; the password is
        /// protected and written only when the lookup succeeds and finds a row. The write's own
        /// outcome is not returned, and a sign-in id with no profile returns the lookup's code,
        /// which can be Success, with nothing written.
        /// </summary>
        public enReturnCode UpdateUserPassword(string _SignInId, string _Password)
        {
            UserProfile entry = null;
            enReturnCode rc = GetUserProfile(_SignInId, ref entry);

            if (rc == enReturnCode.Success && entry != null) {
                m_DbContext.UpdateUserPassword(_SignInId, ProtectSensitiveInfoIrreversible(_Password));
            }

            return rc;
        }

        /// <summary>
        /// Reports whether the account with sign-in id "Admin" still accepts the code "Admin".
        /// Passing null authentication properties makes the sign-in overload verify the code.
        /// _Results is true only when that sign-in succeeds, and the sign-in's code is returned as
        /// well.
        /// </summary>
        public enReturnCode IsPasswordChangeRequired(ref bool _Results)
        {
            enReturnCode rc = enReturnCode.Success;
            DM.VMCurrentUser user = null;

            rc = this.AuthenticateUser("Admin", "Admin", null, ref user);

            _Results = (rc == enReturnCode.Success);

            return rc;
        }

        #endregion

        #region static variables

        /// <summary>
        /// Shared by every instance: filled on demand by the RolesPermissions getter and cleared by
        /// a successful SaveUpdateRole.
        /// </summary>
        static private CRolePermissions m_RolesPermissions = new CRolePermissions();

        #endregion

    } // CSecurityManager

    #endregion

} // ElteRio.LinkedPOS.AppContext
