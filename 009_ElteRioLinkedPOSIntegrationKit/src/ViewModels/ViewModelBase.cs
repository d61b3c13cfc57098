/*
 * Gives derived view models a pending action, an optional language text list, and a dispose
 * pattern they can extend. Overrides such as those in VMCurrentUser and VMPaymentInfo lock the
 * protected SyncLocker, set their own private flag and then call this class's method. That method
 * clears LangTextList once and marks the base disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    [Serializable()]
    public class ViewModelBase :IDisposable
    {
        public ViewModelBase() : base()
        {
            // New instances default to the Unknown action (nothing to save) until a caller changes it.
            this.Action = ElteRio.Common.enAction.Unknown;
        }

        #region ElteRio.Common.enAction Action
         public ElteRio.Common.enAction Action { get; set; }
        #endregion

        #region  m_LangTextList
        /// <summary>
        /// Starts as null and exists only once a caller assigns a list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<VMLSTLanguageText> m_LangTextList;
        public List<VMLSTLanguageText> LangTextList
        {
            get { return m_LangTextList; }
            set { m_LangTextList = value; }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Each instance gets its own lock object, shared with derived classes so that their
        /// disposal steps cannot interleave with this one.
        /// </summary>
        protected object SyncLocker = new object();

        private bool m_Disposed = false;
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Only the disposing path does any work; calling with false does nothing. The list is
        /// cleared in place, so any other holder of the same list sees it emptied. Any exception
        /// from Clear is swallowed, so the flag is still set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed == false)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (m_Disposed == false)
                        {
                            if (disposing)
                            {
                                //Clear all instance
                                if (null != m_LangTextList)
                                {
                                    try
                                    {
                                        m_LangTextList.Clear();
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        //Yes is disposed
                        m_Disposed = true;
                    }
                }
            }
        }

        #endregion
    }
}
