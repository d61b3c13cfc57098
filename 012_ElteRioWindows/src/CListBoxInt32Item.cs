using System;
using System.Collections.Generic;

namespace ElteRio.Windows
{
    /// <summary> List box item helper class
    /// /// </summary>
    public class CListBoxInt32Item : CListBoxItem
    {
        /// <summary>
        /// Value returns this when nothing is stored, so a genuinely stored Int32.MinValue cannot
        /// be told apart from "no value".
        /// </summary>
        public const int INVALID_VALUE = Int32.MinValue;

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
        public new Int32 Value
        {
            get
            {
                if (m_Value == null) { return INVALID_VALUE; }
                // No conversion is done. A long, short or string placed through the base Value
                // reads as INVALID_VALUE.
                if (!(m_Value is Int32)) { return INVALID_VALUE; }
                return (Int32)m_Value;
            }
            // The int is boxed as Int32, so the base-class Value sees an Int32 too.
            set { m_Value = value; }
        }
        #endregion Properties

        #region Public methods
        /// <summary> constructor
        /// </summary>
        public CListBoxInt32Item() : base() { }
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
