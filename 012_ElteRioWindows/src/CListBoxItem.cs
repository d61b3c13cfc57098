using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ElteRio.Windows
{
    /// <summary> List box item helper class
    /// /// </summary>
    public class CListBoxItem : CUIDisposableBase
    {
        #region Fields
        /// <summary>
        /// gets or sets the display member
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected string m_Text = "";

        /// <summary>
        /// gets or sets the value member
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_Value = null;

        /// <summary>
        /// gets or sets the tag member
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected object m_Tag = null;

        /// <summary>
        /// specifies whether the instance is disposed or not
        /// </summary>
        private bool m_Disposed = false;
        #endregion Fields

        #region Properties
        /// <summary>
        /// gets or sets the display member
        /// </summary>
        public String Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// gets or sets the value member
        /// </summary>
        public Object Value
        {
            get { return m_Value; }
            // Untyped store. The typed subclasses hide this with a "new" Value that reads and
            // writes the same m_Value field.
            set { m_Value = value; }
        }

        /// <summary>
        /// gets or sets the tag member
        /// </summary>
        public Object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
        #endregion Properties

        #region Public methods
        /// <summary> constructor
        /// </summary>
        public CListBoxItem() : base() { }

        /// <summary>
        /// Releases the resources used by the current instance
        /// </summary>
        /// <param name="disposing">set to the true to release all resources including any managed objects</param>
        protected override void Dispose(bool disposing)
        {
            // The flag is checked again inside the lock, so two concurrent Dispose calls clear the
            // fields only once. Dispose(false) does nothing and leaves the flag unset.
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
                        // After this, Text and Value return null, and ToString returns null as
                        // well.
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
            // The list box shows this text. It is an empty string until Text is set.
            return m_Text;
        }
        #endregion Public methods

    }
}
