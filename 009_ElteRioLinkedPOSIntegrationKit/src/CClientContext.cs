/*
 * Provides one process-wide client context that loads the LinkedPOS implementation at run time and
 * exposes it together with a default English language entry. The first read of Current builds the
 * instance and calls Init. Init creates CAppContext from the ElteRio.LinkedPOS.AppContext assembly
 * by name, unwraps it as ILinkedPOS and stores what its CreateInstance returns. The LinkedPOS
 * getter calls Init again whenever that field is still null, so a load that failed is retried on
 * the next read. The static m_SyncLocker guards both the load and disposal.
 */
using System;
using System.Threading.Tasks;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public partial class CClientContext : ElteRio.Common.CDisposable
    {
        #region Singleton Implementation
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static CClientContext m_Current = null;
        private static readonly object m_SyncLocker = new object();

        /// <summary>
        /// The first read constructs the context and runs Init. Later reads return the same
        /// instance, so every caller shares its LinkedPOS and language state.
        /// </summary>
        public static CClientContext Current {
            get
            {
                if(null == m_Current)
                {
                    m_Current = new CClientContext();
                    m_Current.Init();
                }
                return m_Current;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMLSTLanguages m_CurrentLanguage = new VMLSTLanguages()
        {
            LanguageISO2 = "EN",
            LanguageISO3 = "ENU",
            LangCultureNumericCode = 0x0409,
            LangTextId = "ENGLISH",
            LangName = "English",
            RTL = 0,
            IsDefault = 0x01,
        };
        public VMLSTLanguages CurrentLanguage
        {
            get { return m_CurrentLanguage; }
        }

        #endregion

        #region Constructor
        private CClientContext() : base()
        {

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the field both before and after taking the lock. Only one thread performs the
        /// load, and calls made after it succeeds skip the lock entirely.
        /// </summary>
        private void Init()
        {
            if(null == m_LinkedPOS)
            {
                lock (m_SyncLocker)
                {
                    if (null == m_LinkedPOS)
                    {
                          // Activator.CreateInstance throws if the named assembly or type cannot
                          // be loaded, and the cast throws if the unwrapped object does not
                          // implement ILinkedPOS. If the handle is null, the field stays null.
                          System.Runtime.Remoting.ObjectHandle h = System.Activator.CreateInstance("ElteRio.LinkedPOS.AppContext", "ElteRio.LinkedPOS.AppContext.CAppContext");
                          if(null != h)
                          {
                              m_LinkedPOS = ((ILinkedPOS)h.Unwrap()).CreateInstance();
                          }
                    }
                }
            }
        }

        #endregion

        #region Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ILinkedPOS m_LinkedPOS;
        public ILinkedPOS LinkedPOS
        {
             get
            {
                if (m_LinkedPOS == null)
                {
                    Init();
                }
                return m_LinkedPOS;
            }
        }
        #endregion

        #region IDisposable Members

        private bool m_Disposed = false;
        /// <summary>
        /// Marks this context disposed at most once, under the shared static lock, and always
        /// passes the call on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_Disposed == false)
            {
                if (disposing)
                {
                    lock (m_SyncLocker)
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
