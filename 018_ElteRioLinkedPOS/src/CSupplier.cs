/*
 * Holds a supplier's profile data as settable virtual properties and drops its string references
 * when disposed explicitly. Dispose checks a private flag, takes the inherited SyncLocker lock,
 * checks the flag again so only one caller clears the strings, marks itself disposed, and then
 * always passes the call on to the base class.
 */
using ElteRio.Common;
using System;

namespace ElteRio.LinkedPOS
{
    public class CSupplier : CDisposable
    {
        #region Fields
        /// <summary>
        /// This class's own disposal flag, separate from any flag in CDisposable, so the clearing
        /// below runs at most once for this level.
        /// </summary>
        private bool m_Disposed;
        #endregion

        #region Properties
        public virtual long ObjectID { get; set; }
        public virtual string ProfileId { get; set; }
        public virtual string LanguageISO { get; set; }
        public virtual short Version { get; set; }
        public virtual long RegistrationNumber { get; set; }
        public virtual string BusinessName { get; set; }
        public virtual string Email { get; set; }
        public virtual string Phone { get; set; }
        public virtual string City { get; set; }
        public virtual string StateOrProvince { get; set; }
        public virtual string CountryISO { get; set; }
        public virtual int SupplierTypeId { get; set; }

        public virtual int SupplierStatus { get; set; }
        public virtual string LogoName { get; set; }
        public virtual byte[] DefaultImage { get; set; }
        #endregion

        #region Constructor
        public CSupplier() { }
        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // Re-checking m_Disposed inside the lock ties the check to the set, so two
                    // threads disposing at once cannot both run the clearing block.
                    lock (SyncLocker)
                    {
                        if (!m_Disposed)
                        {

                            if (disposing)
                            {
                                ProfileId = null;
                                LanguageISO = null;
                                BusinessName = null;
                                Email = null;
                                Phone = null;
                                City = null;
                                StateOrProvince = null;
                                CountryISO = null;
                            }
                        }

                        // This is set only on the disposing path, so a call with disposing false
                        // leaves the flag unset and goes straight to the base.
                        m_Disposed = true;
                    }
                }
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
