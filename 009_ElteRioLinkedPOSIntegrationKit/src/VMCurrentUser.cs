/*
 * Keeps the signed-in user's identity, office, sale desk and role data as a mutable view model,
 * with no validation in any setter. UserUUID and LoginId start as the process's operating-system
 * user name, and the sign-in time starts as the construction time, so an unpopulated instance
 * still looks named and timed. Disposal only sets a local flag under the base class's lock and
 * then hands over to ViewModelBase, which clears the language text list.
 */
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// The signed-in user's session data. Every field has a default, but a freshly built instance
    /// is neither authenticated nor an administrator until populated from a sign-in.
    /// </summary>
    public class VMCurrentUser : ElteRio.LinkedPOS.IntegrationKit.ViewModels.ViewModelBase
    {
        public VMCurrentUser() : base()
        {

        }

        #region int m_UserId
        /// <summary>
        /// Stays 0 until a sign-in assigns a user id.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_UserId = 0;
        public int UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }
        #endregion

        #region string m_UserUUID
        /// <summary>
        /// Taken from Environment.UserName when the object is built, not from a sign-in, so it
        /// reflects the account running the process.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_UserUUID = System.Environment.UserName;
        public string UserUUID
        {
            get { return m_UserUUID; }
            set { m_UserUUID = value; }
        }
        #endregion

        #region LoginID
        /// <summary>
        /// Like UserUUID, this starts as the process's user name rather than empty. A check for an
        /// empty login therefore will not detect an unpopulated instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_LoginId = System.Environment.UserName;
        public string LoginId
        {
            get { return m_LoginId; }
            set { m_LoginId = value; }
        }
        #endregion

        #region Full Name
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_FullName = "";
        public string FullName
        {
            get { return m_FullName; }
            set { m_FullName = value; }
        }
        #endregion

        #region m_Status
        /// <summary>
        /// Starts as Active even before authentication, so Status alone does not show whether
        /// anyone has signed in; check IsAuthenticated as well.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ElteRio.Common.enStatus m_Status = ElteRio.Common.enStatus.Active;
        public ElteRio.Common.enStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        #endregion

        #region SignInTime
        /// <summary>
        /// Captured with local DateTime.Now at construction. It records when the object was made
        /// unless a sign-in overwrites it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime m_SignInTime = System.DateTime.Now;
        public DateTime SignInTime
        {
            get { return m_SignInTime; }
            set { m_SignInTime = value; }
        }
        #endregion

        #region List<int>
        /// <summary>
        /// Starts as an empty list. The setter accepts any list, including null, and stores the
        /// reference as given, so later changes to the caller's list show up here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<int> m_Offices = new List<int>();
        public List<int> Offices
        {
            get { return m_Offices; }
            set { m_Offices = value; }
        }
        #endregion

        #region int CurrentOffice
        /// <summary>
        /// Stays 0 until an office is chosen. Nothing checks that the value appears in Offices.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_CurrentOffice = 0;
        public int CurrentOffice
        {
            get { return m_CurrentOffice; }
            set { m_CurrentOffice = value; }
        }
        #endregion

        #region string CurrentOfficeCode
        /// <summary>
        /// Unlike FullName, the office code and name start as null, so readers must handle null
        /// until a sign-in fills them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_CurrentOfficeCode = null;
        public string CurrentOfficeCode
        {
            get { return m_CurrentOfficeCode; }
            set { m_CurrentOfficeCode = value; }
        }
        #endregion

        #region string CurrentOfficeName
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_CurrentOfficeName = null;
        public string CurrentOfficeName
        {
            get { return m_CurrentOfficeName; }
            set { m_CurrentOfficeName = value; }
        }
        #endregion

        #region int CurrentSaleDesk
        /// <summary>
        /// Stays 0 until a sale desk is chosen; the desk name starts as null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_CurrentSaleDesk = 0;
        public int CurrentSaleDesk
        {
            get { return m_CurrentSaleDesk; }
            set { m_CurrentSaleDesk = value; }
        }
        #endregion

        #region string CurrentSaleDeskName
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_CurrentSaleDeskName = null;
        public string CurrentSaleDeskName
        {
            get { return m_CurrentSaleDeskName; }
            set { m_CurrentSaleDeskName = value; }
        }
        #endregion

        #region List<long> m_Roles
        /// <summary>
        /// Follows the same rules as Offices: it starts empty, and the setter keeps the caller's
        /// list reference.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<long> m_Roles = new List<long>();
        public List<long> Roles
        {
            get { return m_Roles; }
            set { m_Roles = value; }
        }
        #endregion

        #region isAuthenticated
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_IsAuthenticated = false;
        public bool IsAuthenticated
        {
            get { return m_IsAuthenticated; }
            set { m_IsAuthenticated = value; }
        }
        #endregion

        #region isSystemAdmin
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_IsSystemAdmin = false;
        public bool IsSystemAdmin
        {
            get { return m_IsSystemAdmin; }
            set { m_IsSystemAdmin = value; }
        }
        #endregion

        #region IDisposable Members

        private bool m_Disposed = false;
        /// <summary>
        /// Sets this class's own disposed flag under the SyncLocker inherited from ViewModelBase.
        /// It then always calls the base method, which keeps a separate flag, so a second call is
        /// ignored both here and in the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_Disposed == false)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (m_Disposed == false)
                        {
                        }
                        //Yes is disposed
                        m_Disposed = true;
                    }
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
