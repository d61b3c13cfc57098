/*
 * Extends the supplier record with contact, address and timestamp fields, and clears its own
 * strings on disposal before handing off to CSupplier.Dispose. It uses the same double-checked
 * lock on the inherited SyncLocker with its own private flag, so each level of the class tracks
 * its disposal on its own.
 */
using System;

namespace ElteRio.LinkedPOS
{
    public class CSupplierEx : CSupplier
    {
        #region Fields
        private bool m_Disposed;
        #endregion

        #region Properties
        public virtual string ContactPersonName { get; set; }
        public virtual string Fax { get; set; }
        public virtual string Address { get; set; }
        public virtual string Comments { get; set; }
        /// <summary>
        /// DateTime values are structs and are not reset on disposal; only the string properties
        /// are set to null.
        /// </summary>
        public virtual DateTime CreatedOn { get; set; }
        public virtual DateTime ModifiedOn { get; set; }
        public virtual string Mobile { get; set; }
        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    lock(SyncLocker)
                    {
                        if (!m_Disposed)
                        {

                            if (disposing)
                            {
                                ContactPersonName = null;
                                Fax = null;
                                Address = null;
                                Comments = null;
                                Mobile = null;
                            }
                        }

                        m_Disposed = true;
                    }
                }
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
