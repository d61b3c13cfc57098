using System;
using System.Collections.Generic;

namespace ElteRio.Windows
{
    /// <summary> List box item helper class
    /// /// </summary>
    public class CListBoxInt64Item : CListBoxItem
    {
        /// <summary>
        /// Value returns this when nothing is stored, so a stored Int64.MinValue reads the same as
        /// "no value".
        /// </summary>
        public const long INVALID_VALUE = Int64.MinValue;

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
        public new Int64 Value
        {
            get
            {
                if (m_Value == null) { return INVALID_VALUE; }
                // A boxed Int32 is not widened. An int placed through the base Value reads as
                // INVALID_VALUE.
                if (!(m_Value is Int64)) { return INVALID_VALUE; }
                return (Int64)m_Value;
            }
            // The value is boxed as Int64, so the base-class Value sees an Int64.
            set { m_Value = value; }
        }
        #endregion Properties

        #region Public methods
        /// <summary> constructor
        /// </summary>
        public CListBoxInt64Item() : base() { }
        #endregion Public methods

        #region Protected methods
        /// <summary>
        /// Releases the resources used by the current instance
        /// </summary>
        /// <param name="disposing">set to the true to release all resources including any managed objects</param>
        protected override void Dispose(bool disposing)
        {
            // This uses its own flag, separate from the base's private one. It clears m_Text and
            // m_Tag but keeps m_Value, so Value still returns the stored number after Dispose.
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
        #endregion Protected methods
    }
}
