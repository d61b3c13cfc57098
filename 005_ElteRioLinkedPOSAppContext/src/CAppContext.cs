/*
 * Acts as the application's main entry point. It implements ILinkedPOS by wrapping a long-lived
 * database context and security manager, plus short-lived contexts for single operations.
 * SetLanguage must succeed before StartCore, StopCore and the request-context-based queries. It
 * sets the current language and creates the request context those calls read. The class also
 * forwards authentication and permission checks to the security manager. It also maps database
 * entities to and from view models with CValueIjector, and reads and writes named settings. Most
 * methods report outcomes through enReturnCode values rather than exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Remoting;


namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region Construction & Destruction

        /// <summary>
        /// Creates the shared database context and security manager that most instance methods
        /// reuse. ValidateLinkedPOS, SetLanguage and AddAuditEntry open their own contexts instead
        /// and dispose them when done.
        /// </summary>
        public CAppContext()
        {
            m_DbContext = new CDbContext();
            m_SecurityManager = new CSecurityManager();
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Picks the object to hand out based on the licensed edition, not on the edition stored by
        /// SetEdition.
        /// </summary>
        public ILinkedPOS CreateInstance()
        {
            ILinkedPOS retObj = null;
            ObjectHandle objHandle = null;

            // Professional, Enterprise and Express all resolve to this same instance. Any other
            // edition value leaves the result null, so callers must check for null.
            switch (CLicenseInfo.INSTANCE.Edition)
            {
                case enEdition.Professional:
                    retObj = this;
                    break;
                case enEdition.Enterprise:
                    retObj = this;
                    break;
                case enEdition.Express:
                    retObj = this;
                    break;
            }

            if (objHandle != null)
            {
                retObj = (ILinkedPOS)objHandle.Unwrap();
            }

            return retObj;
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Only a managed dispose on a live object flips the flag, and it does so under SyncLocker.
        /// The base class is always called, so its cleanup runs for both disposing and finalizer
        /// paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !m_Disposed)
            {
                lock (SyncLocker)
                {
                    m_Disposed = true;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ILinkedPOS Implementations
        /// <summary>
        /// Version numbers default to 4.4 and can be overwritten through the public setters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_MajorVersion = 4;
        public int MajorVersion { get { return m_MajorVersion; } set { m_MajorVersion = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_MinorVersion = 4;
        public int MinorVersion { get { return m_MinorVersion; } set { m_MinorVersion = value; } }

        /// <summary>
        /// Starts as the text of enReturnCode.Success, so it holds the enum name rather than a
        /// numeric code.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_LastErrorCode = enReturnCode.Success.ToString();
        public String LastErrorCode
        {
            get { return m_LastErrorCode; }
            set { m_LastErrorCode = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String m_LastErrorMessage = String.Empty;
        public String LastErrorMessage
        {
            get { return m_LastErrorMessage; }
            set { m_LastErrorMessage = value; }
        }

        /// <summary>
        /// Uses a throwaway context so the validation result does not depend on the state of
        /// m_DbContext.
        /// </summary>
        public enReturnCode ValidateLinkedPOS()
        {
            enReturnCode retObj = enReturnCode.Success;
            using (CDbContext dbContext = new CDbContext())
            {
                retObj = dbContext.Validate();
            }
            return retObj;
        }

        /// <summary>
        /// Starts from RecordNotFound, so a lookup that succeeds without a matching language still
        /// returns a non-success code only if the database call itself reported one. Otherwise the
        /// Success from GetLanguagesList is returned even when nothing was applied.
        /// </summary>
        public enReturnCode SetLanguage(String _LanguageISO2)
        {
            enReturnCode retObj = enReturnCode.RecordNotFound;

            using (CDbContext dbContext = new CDbContext())
            {
                // An invalid database stops the call here, and the validation code is returned
                // unchanged.
                retObj = dbContext.Validate();
                if (retObj != enReturnCode.Success)
                    return retObj;

                List<LSTLanguages> languagesList = null;
                retObj = dbContext.GetLanguagesList(_LanguageISO2, ref languagesList);

                if (retObj == enReturnCode.Success &&
                    (languagesList != null && languagesList.Count > 0))
                {
                    // The database filter is followed by a case-insensitive comparison, so for
                    // example "EN" picks the row stored as "en". The first such row wins.
                    LSTLanguages entity = languagesList.FirstOrDefault((LSTLanguages lang) =>
                    {
                        if (String.Compare(lang.LanguageISO2, _LanguageISO2, true) == 0) return true;
                        return false;
                    });

                    if (entity != null)
                    {
                        m_CurrentLanguage = CValueIjector.InjectFrom<VMLSTLanguages>(new VMLSTLanguages(), entity);

                        // The request contexts are created only on the first successful call. The
                        // inventory and accounting managers receive their own CRequestContext
                        // objects, separate from m_RequestContext. Later calls only update the
                        // language on the existing objects.
                        if (m_RequestContext == null)
                        {
                            m_RequestContext = new CRequestContext();

                            CInventoryManager.RequestContext = new CRequestContext();
                            CAccountingManager.RequestContext = new CRequestContext();
                        }

                        // All three contexts are kept on the same language so instance and static
                        // managers query with one ISO2 code.
                        m_RequestContext.LanguageISO2 = m_CurrentLanguage.LanguageISO2;

                        CInventoryManager.RequestContext.LanguageISO2 = m_CurrentLanguage.LanguageISO2;
                        CAccountingManager.RequestContext.LanguageISO2 = m_CurrentLanguage.LanguageISO2;

                        // Reinitialises the shared cache for the new language and keeps the
                        // returned cache as this instance's Cache.
                        m_Cache = CAppCache.INSTANCE.Init(m_CurrentLanguage.LanguageISO2);
                    }
                }
            }
            return retObj;
        }

        /// <summary>
        /// Does nothing and still returns Success when the license period type is 0. Otherwise it
        /// reads m_CurrentLanguage, so SetLanguage must have succeeded first.
        /// </summary>
        public enReturnCode StartCore()
        {
            enReturnCode retObj = enReturnCode.Success;

            if (CLicenseInfo.INSTANCE.LicensePeriodTypeId != 0)
            {
                CDbContext.Init(
                    m_CurrentLanguage.LanguageISO2
                    , CLicenseInfo.INSTANCE.LicenseId
                    , CGlobal.UrlPrimary);

                // The subscription flags live on CDbContext and are checked and set under the
                // lock. Repeated StartCore calls, even from different threads, therefore attach
                // each order handler once.
                lock (SyncLocker)
                {
                    if (!CDbContext.IsSubscribedOnOnlineOrderSent)
                    {
                        // Converts each sent Orders entity to a VMOrders view model before raising
                        // the application-wide event.
                        CDbContext.OnOnlineOrderSent += (Orders _Order) =>
                        {
                            CEvents.FireOnOrderSent(
                                CValueIjector.InjectFrom<VMOrders>(new VMOrders(), _Order)
                                );
                        };
                        CDbContext.IsSubscribedOnOnlineOrderSent = true;
                    }

                    if (!CDbContext.IsSubscribedOnOnlineOrderRcvd)
                    {
                        // Same conversion as for sent orders, raised through the received-order
                        // event instead.
                        CDbContext.OnOnlineOrderRcvd += (Orders _Order) =>
                        {
                            CEvents.FireOnOrderRcvd(
                                CValueIjector.InjectFrom<VMOrders>(new VMOrders(), _Order)
                                );
                        };
                        CDbContext.IsSubscribedOnOnlineOrderRcvd = true;
                    }
                }
            }

            return retObj;
        }

        /// <summary>
        /// Always attempts DeInit, with no license-period check, and needs m_CurrentLanguage to be
        /// set. It returns Success regardless of what DeInit does.
        /// </summary>
        public enReturnCode StopCore()
        {
            enReturnCode retObj = enReturnCode.Success;
            CDbContext.DeInit(
                m_CurrentLanguage.LanguageISO2
                , CLicenseInfo.INSTANCE.LicenseId
                , CGlobal.UrlPrimary);
            return retObj;
        }

        /// <summary>
        /// Forwards the context's backup events to this object's events. The null check happens at
        /// raise time, so only subscribers present when progress is reported are notified. Each
        /// call attaches a further set of forwarding handlers to m_DbContext.
        /// </summary>
        public enReturnCode CreateDatabaseBackup(Hashtable _Properties)
        {
            m_DbContext.OnDatabaseBackupProgress += (String TEXT_CODE, int Percent)
                => { if (OnDatabaseBackupProgress != null) OnDatabaseBackupProgress(TEXT_CODE, Percent); };
            m_DbContext.OnTableBackupProgress += (String TEXT_CODE, String TableName, int RowCount, int OverallPercent)
                => { if (OnTableBackupProgress != null) OnTableBackupProgress(TEXT_CODE, TableName, RowCount, OverallPercent); };
            m_DbContext.OnDatabaseBackupCompleted += (enReturnCode _ReturnCode)
                => { if (OnDatabaseBackupCompleted != null) OnDatabaseBackupCompleted(_ReturnCode); };

            // The backup result code from the context is returned unchanged.
            return m_DbContext.BackupDatabase(_Properties);
        }

        public enReturnCode PrepareSalesTerminal()
        {
            return m_DbContext.PrepareSalesTerminal();
        }

        /// <summary>
        /// The ref argument is replaced only when a first ledger entry exists. Otherwise the
        /// caller's value is left as it was, and only the return code reports the outcome.
        /// </summary>
        public enReturnCode IsFirstRun(ref VMLedgerGeneral _FirstEntry)
        {
            LedgerGeneral firstEntry = null;
            var retObj = m_DbContext.IsFirstRun(ref firstEntry);

            if (firstEntry != null)
                _FirstEntry = CValueIjector.InjectFrom<VMLedgerGeneral>(new VMLedgerGeneral(), firstEntry);

            return retObj;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMCurrentUser m_CurrentUser;
        public VMCurrentUser CurrentUser { get { return m_CurrentUser; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMLSTLanguages m_CurrentLanguage;
        public VMLSTLanguages CurrentLanguage { get { return m_CurrentLanguage; } }

        /// <summary>
        /// Set only through SetEdition; CreateInstance does not read this value.
        /// </summary>
        private enEdition m_Edition;
        public enEdition Edition { get { return m_Edition; } }

        private enClientMode m_ClientMode;
        public enClientMode ClientMode { get { return m_ClientMode; } }

        private IAppCache m_Cache;
        public IAppCache Cache { get { return m_Cache; } }

        /// <summary>
        /// Stores the edition without validation and always reports Success.
        /// </summary>
        public enReturnCode SetEdition(enEdition _Edition)
        {
            var retObj = enReturnCode.Success;
            m_Edition = _Edition;
            return retObj;
        }

        /// <summary>
        /// Stores the client mode without validation and always reports Success.
        /// </summary>
        public enReturnCode SetClientMode(enClientMode _ClientMode)
        {
            var retObj = enReturnCode.Success;
            m_ClientMode = _ClientMode;
            return retObj;
        }

        /// <summary>
        /// The audit view model is mapped to an AuditHistory entity and saved as a new row in a
        /// context that is disposed afterwards.
        /// </summary>
        public enReturnCode AddAuditEntry(VMAuditEntry _AuditEntry)
        {
            var retObj = enReturnCode.Success;
            using (CDbContext dbContext = new CDbContext())
            {
                retObj = dbContext.SaveUpdate<AuditHistory>(CValueIjector.InjectFrom<AuditHistory>(new AuditHistory(), _AuditEntry), enEntityState.Added);
            }

            return retObj;
        }

        /// <summary>
        /// Only the office's primary key is passed on; the rest of the view model is not used here.
        /// </summary>
        public enReturnCode ConfigureBranchSetup(VMOrgOffices _SelectedOffice)
        {
            return m_DbContext.ConfigureBranchSetup(_SelectedOffice.OfficeIdPK);
        }

        /// <summary>
        /// 1. Store selected user for the next authentication.
        /// </summary>
        public void SetAutnenticatedUser(VMCurrentUser _CurrentUser)
        {
            // Replaces the user that the parameterless CheckAnyPermissions and CheckAllPermissions
            // overloads test against. Passing null makes those overloads deny every request.
            m_CurrentUser = _CurrentUser;
        }

        /// <summary>
        /// Passes m_RequestContext, which stays null until SetLanguage has succeeded.
        /// </summary>
        public enReturnCode GetPermissions(ref List<VMUserPermissions> _Permissions)
        {
            enReturnCode retObj = enReturnCode.Success;

            List<UserPermissions> permissions = null;
            retObj = m_DbContext.GetPermissionsList(m_RequestContext, ref permissions);

            // The caller's list is replaced with a new mapped list only on success. On failure the
            // ref argument keeps its previous value.
            if (retObj == enReturnCode.Success)
            {
                _Permissions = new List<VMUserPermissions>();
                foreach (UserPermissions srcEntity in permissions)
                {
                    _Permissions.Add(CValueIjector.InjectFrom<VMUserPermissions>(new VMUserPermissions(), srcEntity));
                }
            }

            return retObj;
        }

        /// <summary>
        /// All the AuthenticateUser overloads below only delegate to the security manager. They do
        /// not store the resulting user; SetAutnenticatedUser must be called for that.
        /// </summary>
        public enReturnCode AuthenticateUser(
            Int32 _ProfileId
            , CAuthProperties _AuthProperties
            , ref VMCurrentUser _User)
        {
            return m_SecurityManager.AuthenticateUser(_ProfileId, _AuthProperties, ref _User);
        }

        public enReturnCode AuthenticateUser(
            String _Email
            , CAuthProperties _AuthProperties
            , ref VMCurrentUser _User)
        {
            return m_SecurityManager.AuthenticateUser(_Email, _AuthProperties, ref _User);
        }

        public enReturnCode AuthenticateUser(
            String _SignInId
            , String _Code
            , CAuthProperties _AuthProperties
            , ref VMCurrentUser _User)
        {
            return m_SecurityManager.AuthenticateUser(_SignInId, _Code, _AuthProperties, ref _User);
        }

        public enReturnCode AuthenticateUserByPinCode(
            String _PinCode
            , CAuthProperties _AuthProperties
            , ref VMCurrentUser _User)
        {
            return m_SecurityManager.AuthenticateUserByPinCode(_PinCode, _AuthProperties, ref _User);
        }

        public enReturnCode AuthenticateUserByPinCode(
            Int32 _ProfileId
            , String _PinCode
            , CAuthProperties _AuthProperties
            , ref VMCurrentUser _User)
        {
            return m_SecurityManager.AuthenticateUserByPinCode(_ProfileId, _PinCode, _AuthProperties, ref _User);
        }

        public enReturnCode AuthenticateUserByMagneticCardInfo(
            String _CardInfo
            , CAuthProperties _AuthProperties
            , ref VMCurrentUser _User)
        {
            return m_SecurityManager.AuthenticateUserByMagneticCardInfo(_CardInfo, _AuthProperties, ref _User);
        }

        /// <summary>
        /// The output dictionary is always replaced, so a failed query returns an empty dictionary
        /// rather than the caller's old one.
        /// </summary>
        public enReturnCode GetUsersFingerPrintTemplates(ref Dictionary<String, Byte[]> _FingerPrintTemplates)
        {
            enReturnCode retObj = enReturnCode.Success;

            _FingerPrintTemplates = new Dictionary<string, byte[]>();
            List<UserProfile> items = null;
            retObj = m_DbContext.GetUsersFingerPrintList(m_RequestContext, ref items, null);

            if (retObj == enReturnCode.Success)
            {
                foreach (UserProfile item in items)
                {
                    // Profiles with no fingerprint bytes are skipped. Keys are the profile id as
                    // text; for example, profile 12 becomes "12".
                    if (item.FingerPrintData != null && item.FingerPrintData.Length > 0)
                    {
                        _FingerPrintTemplates.Add(item.ProfileIdPK.ToString(), item.FingerPrintData);
                    }
                }
            }

            return retObj;
        }

        /// <summary>
        /// All three outputs are reset up front, so a failed query leaves them empty.
        /// </summary>
        public enReturnCode GetUsersFaceImagesTemplates(
            ref List<Int32> _UserIdList
            , ref Dictionary<Int32, String> _UserNameList
            , ref List<Image> _UserFaceImagesList)
        {
            enReturnCode retObj = enReturnCode.Success;

            _UserIdList = new List<Int32>();
            _UserNameList = new Dictionary<Int32, string>();
            _UserFaceImagesList = new List<Image>();

            List<UserProfile> items = null;
            retObj = m_DbContext.GetUsersFaceImageList(m_RequestContext, ref items, null);

            if (retObj == enReturnCode.Success)
            {
                foreach (UserProfile item in items)
                {
                    // Only profiles with face image bytes are included. The id list and the image
                    // list are filled together, so the same index refers to the same profile. For
                    // example, index 0 holds profile 7 and its image, and the name is found under
                    // key 7. The name dictionary uses the indexer, so a repeated id overwrites its
                    // name instead of throwing.
                    if (item.FaceImageData != null && item.FaceImageData.Length > 0)
                    {
                        _UserIdList.Add(item.ProfileIdPK);
                        _UserNameList[item.ProfileIdPK] = item.FullName;
                        _UserFaceImagesList.Add(CTypeHelper.ToImage(item.FaceImageData));
                    }
                }
            }

            return retObj;
        }

        /// <summary>
        /// Denies by default, and a null current user or null permission array keeps the denial.
        /// Only the security manager's any-match result can turn it into Success.
        /// </summary>
        public enReturnCode CheckAnyPermissions(params UInt16[] _Permissions)
        {
            enReturnCode retObj = enReturnCode.AuthenicatedButAccessDenied;
            if (CurrentUser != null)
            {
                if (_Permissions != null)
                {
                    if (m_SecurityManager.hasAnyPermission(
                        CurrentUser, _Permissions))
                        retObj = enReturnCode.Success;
                }
            }

            return retObj;
        }

        /// <summary>
        /// Same rule as the overload above, but checks the given user instead of the stored current
        /// user.
        /// </summary>
        public enReturnCode CheckAnyPermissions(VMCurrentUser _User, params UInt16[] _Permissions)
        {
            enReturnCode retObj = enReturnCode.AuthenicatedButAccessDenied;
            if (_User != null)
            {
                if (_Permissions != null)
                {
                    if (m_SecurityManager.hasAnyPermission(
                        _User, _Permissions))
                        retObj = enReturnCode.Success;
                }
            }

            return retObj;
        }

        /// <summary>
        /// Denies by default, and a null current user or null permission array keeps the denial.
        /// Success requires the security manager to confirm every listed permission.
        /// </summary>
        public enReturnCode CheckAllPermissions(params UInt16[] _Permissions)
        {
            enReturnCode retObj = enReturnCode.AuthenicatedButAccessDenied;
            if (CurrentUser != null)
            {
                if (_Permissions != null)
                {
                    if (m_SecurityManager.hasAllPermissions(
                        CurrentUser, _Permissions))
                        retObj = enReturnCode.Success;
                }
            }

            return retObj;
        }

        /// <summary>
        /// Same all-match rule, applied to the given user instead of the stored current user.
        /// </summary>
        public enReturnCode CheckAllPermissions(VMCurrentUser _User, params UInt16[] _Permissions)
        {
            enReturnCode retObj = enReturnCode.AuthenicatedButAccessDenied;
            if (_User != null)
            {
                if (_Permissions != null)
                {
                    if (m_SecurityManager.hasAllPermissions(
                        _User, _Permissions))
                        retObj = enReturnCode.Success;
                }
            }

            return retObj;
        }

        /// <summary>
        /// Both protect and unprotect delegate to static CSecurityManager members, so they do not
        /// depend on this instance's state.
        /// </summary>
        public String ProtectSensitiveInfo(String _ProtectableInfo)
        {
            return CSecurityManager.ProtectSensitiveInfo(_ProtectableInfo);
        }

        public String UnProtectInfo(String _ProtectableInfo)
        {
            return CSecurityManager.UnProtectInfo(_ProtectableInfo);
        }

        public event TableBackupProgress OnTableBackupProgress;
        public event DatabaseBackupProgress OnDatabaseBackupProgress;
        public event DatabaseBackupCompleted OnDatabaseBackupCompleted;

        public enReturnCode CreateOrUpgradeApplication(String _LanguageISO)
        {
            // Create or upgrade tables/columns
            return CLinkedPOSDbManager.CreateOrUpdateDbTables(_LanguageISO);
        }
        #endregion

        #region Settings
        /// <summary>
        /// Passes through the lookup's own code when it fails. It returns Success when the lookup
        /// succeeds.
        /// </summary>
        public enReturnCode IsSettingExists(String _SettingName)
        {
            var retObj = enReturnCode.Fail_Fetching_In_Record__0;
            Settings dbEntity = null;
            retObj = m_DbContext.GetSettings(m_RequestContext, _SettingName, ref dbEntity);

            if (retObj == enReturnCode.Success && dbEntity != null)
            {
                retObj = enReturnCode.Success;
            }

            return retObj;
        }

        /// <summary>
        /// The ref argument is filled only when the lookup succeeds and returns an entity;
        /// otherwise the caller's value is left unchanged.
        /// </summary>
        public enReturnCode GetSettings(String _SettingName, ref VMSettings _VMSetng)
        {
            Settings dbEntity = null;
            var retObj = m_DbContext.GetSettings(m_RequestContext, _SettingName, ref dbEntity);

            if (retObj == enReturnCode.Success && dbEntity != null)
            {
                _VMSetng = CValueIjector.InjectFrom<VMSettings>(new VMSettings(), dbEntity);
            }

            return retObj;
        }

        /// <summary>
        /// Same as the name-only lookup, but the context also filters by the given office id.
        /// </summary>
        public enReturnCode GetSettings(String _SettingName, Int32 _OfficeId, ref VMSettings _VMSetng)
        {
            Settings dbEntity = null;
            var retObj = m_DbContext.GetSettings(m_RequestContext, _SettingName, _OfficeId, ref dbEntity);

            if (retObj == enReturnCode.Success && dbEntity != null)
            {
                _VMSetng = CValueIjector.InjectFrom<VMSettings>(new VMSettings(), dbEntity);
            }

            return retObj;
        }

        /// <summary>
        /// Any exception during mapping or deletion is logged and reported as
        /// UnableToExecuteDBOperation instead of being rethrown.
        /// </summary>
        public enReturnCode DeleteSetting(VMSettings _VMSetng)
        {
            var retObj = enReturnCode.Success;

            try
            {
                Settings dbEntity = CValueIjector.InjectFrom<Settings>(new Settings(), _VMSetng);
                m_DbContext.SaveUpdate<Settings>(dbEntity, enEntityState.Deleted);
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                retObj = enReturnCode.UnableToExecuteDBOperation;
            }

            return retObj;
        }

        public enReturnCode SaveUpdateSetting(VMSettings _VMSetng)
        {
            var retObj = enReturnCode.Success;

            DbEntityList dbEntities = new DbEntityList();

            try
            {
                // The lookup uses the mapped entity's SettingName, so the name in the view model
                // decides between an update and an insert.
                Settings dbEntity = CValueIjector.InjectFrom<Settings>(new Settings(), _VMSetng);
                Settings dbEntity_old = new Settings();

                m_DbContext.GetSettings(m_RequestContext, dbEntity.SettingName, ref dbEntity_old);

                // An existing row leads to a Modified save, and no row leads to an Added save.
                // Exceptions from the lookup or save are logged and turned into
                // UnableToExecuteDBOperation.
                if (dbEntity_old != null)
                    m_DbContext.SaveUpdate<Settings>(dbEntity, enEntityState.Modified);
                else
                    m_DbContext.SaveUpdate<Settings>(dbEntity, enEntityState.Added);
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                retObj = enReturnCode.UnableToExecuteDBOperation;
            }

            return retObj;
        }

        /// <summary>
        /// Builds one Settings row per office and commits them together through
        /// SaveUpdateTransaction. An empty office list sends an empty batch. A null list throws
        /// inside the try and ends as UnableToExecuteDBOperation.
        /// </summary>
        public enReturnCode SaveUpdateSetting(VMSettings _VMSetng, List<Int32> _Offices)
        {
            var retObj = enReturnCode.Success;

            DbEntityList dbEntities = new DbEntityList();

            try
            {
                foreach (Int32 OfficeIdPK in _Offices)
                {
                    // Copies only the name, values and user id from the view model; OfficeIdFK
                    // comes from the loop so each row targets its own office.
                    Settings dbEntity = new Settings();
                    dbEntity.SettingName = _VMSetng.SettingName;
                    dbEntity.SettingValue = _VMSetng.SettingValue;
                    dbEntity.SettingValueEx = _VMSetng.SettingValueEx;
                    dbEntity.OfficeIdFK = OfficeIdPK;
                    dbEntity.UserId = _VMSetng.UserId;

                    Settings dbEntity_old = new Settings();

                    // Settings are keyed by name alone, so the lookup does not depend on
                    // OfficeIdPK. If the name exists, all offices update its row, and if not, the
                    // first office inserts it and the later ones update it.
                    m_DbContext.GetSettings(m_RequestContext, dbEntity.SettingName, ref dbEntity_old);

                    if (dbEntity_old != null || dbEntities.Count > 0)
                        dbEntities.Update(dbEntity);
                    else
                        dbEntities.Insert(dbEntity);
                }

                // The transaction's return code becomes the method result, so a failed commit is
                // reported without an exception.
                retObj = m_DbContext.SaveUpdateTransaction(dbEntities);
            }
            catch (Exception e)
            {
                CLoggingHelper.INSTANCE.Write(e);
                retObj = enReturnCode.UnableToExecuteDBOperation;
            }

            return retObj;
        }
        #endregion

        #region PRivate Member Varaibles [Resource]

        private CDbContext m_DbContext;
        /// <summary>
        /// Stays null until SetLanguage succeeds. Settings, permissions and biometric queries pass
        /// it to the context as is.
        /// </summary>
        private CRequestContext m_RequestContext;
        private CSecurityManager m_SecurityManager;
        /// <summary>
        /// Set once by Dispose under SyncLocker, so a second managed dispose skips the flag update.
        /// </summary>
        private bool m_Disposed;
        #endregion
    }
}
