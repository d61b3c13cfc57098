/*
 * Collects command text in a wrapped StringBuilder through Append, AppendLine and AppendFormat,
 * and exposes the text and its length. Disposal clears the builder under the base class's
 * SyncLocker and drops it, so no other member can be used afterwards.
 */
using System.Text;

namespace ElteRio.DbClient
{
    public sealed class CCmdBldr : CDisposable
    {
        #region Member Variables
        private StringBuilder   m_StringBldr;
        private bool            m_Disposed;
        #endregion
        #region Public Properties
        public StringBuilder StringBldr
        { get { return m_StringBldr; } }
        public string Text
        { get { return this.ToString(); } }
        public int Length
        { get { return m_StringBldr.Length; } }
        #endregion
        #region Constructors
        /// <summary>
        /// The capacity of 255 is only the builder's starting size; it grows as text is appended.
        /// </summary>
        public CCmdBldr(int _InitialCapacity = 255)
            : base() { m_StringBldr = new StringBuilder(_InitialCapacity); }
        #endregion

        /// <summary>
        /// m_Disposed is checked again inside the lock, so two concurrent disposals clear the
        /// builder only once. Calls with disposing false change nothing here, and base.Dispose runs
        /// on every call.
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
                            if (disposing)
                            {
                                m_StringBldr.Clear();
                                m_StringBldr.Length = 0;
                                m_StringBldr = null;
                            }
                        }
                        m_Disposed = true;
                    }
                }
            }
            base.Dispose(disposing);
        }

        public override string ToString()
        { 
            return m_StringBldr.ToString(); 
        }
        public void Append(string _String) { m_StringBldr.Append(_String); }
        public void AppendLine(string _String) { m_StringBldr.AppendLine(_String); }
        public void AppendFormat(string format, params object[] args) 
        { m_StringBldr.AppendFormat(format, args); }
    }
}
