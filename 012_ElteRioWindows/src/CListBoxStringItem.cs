using System;
using System.Collections.Generic;

namespace ElteRio.Windows
{
    /// <summary> List box item helper class
    /// /// </summary>
    public class CListBoxStringItem : CListBoxItem
    {
        #region Fields
        /// <summary>
        /// specifies whether the instance is disposed or not
        /// </summary>
        private bool m_Disposed = false;
        #endregion Fields

        #region Properties
        /// <summary>
        /// gets or sets the value member
        /// </summary>
        public new String Value
        {
            get
            {
                // A null or non-string m_Value reads as "", so an empty string doubles as "no
                // value".
                if (m_Value == null) { return ""; }
                if (!(m_Value is String)) { return ""; }
                return (String)m_Value;
            }
            set { m_Value = value; }
        }
        #endregion Properties

        #region Public methods
        /// <summary> constructor
        /// </summary>
        public CListBoxStringItem() : base() { }

        /// <summary>
        /// Releases the resources used by the current instance
        /// </summary>
        /// <param name="disposing">set to the true to release all resources including any managed objects</param>
        protected override void Dispose(bool disposing)
        {
            // Unlike the Int32 and Int64 items, this also clears m_Value, so Value returns ""
            // after Dispose.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        if (!m_Disposed)
                        {
                            if (disposing)
                            {
                                // Release managed resources
                                m_Text = null;
                                m_Value = null;
                                m_Tag = null;
                            }
                        }
                        m_Disposed = true;
                    }
                }
            }
        }

        /// <summary>returns a text representing the item
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return m_Text;
        }
        #endregion Public methods
    }
}
