using System.Windows.Forms;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// Application-wide key-down notifications for the label designer. While anything listens, a
    /// message filter hands the key code of each key pressed in this application's windows to
    /// OnBarcoderKeyDown; the key still goes on to the focused control.
    /// </summary>
    public static class KeyboardEvents
    {
        private const int WM_KEYDOWN = 0x0100;

        private static BarcoderKeyDown m_OnBarcoderKeyDown;
        private static KeyDownMessageFilter m_KeyDownMessageFilter;

        /// <summary>
        /// The filter is added with the first listener and removed with the last.
        /// </summary>
        public static event BarcoderKeyDown OnBarcoderKeyDown
        {
            add
            {
                if (m_KeyDownMessageFilter == null)
                {
                    m_KeyDownMessageFilter = new KeyDownMessageFilter();
                    Application.AddMessageFilter(m_KeyDownMessageFilter);
                }
                m_OnBarcoderKeyDown += value;
            }
            remove
            {
                m_OnBarcoderKeyDown -= value;
                if (m_OnBarcoderKeyDown == null && m_KeyDownMessageFilter != null)
                {
                    Application.RemoveMessageFilter(m_KeyDownMessageFilter);
                    m_KeyDownMessageFilter = null;
                }
            }
        }

        private class KeyDownMessageFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                BarcoderKeyDown _KeyDown = m_OnBarcoderKeyDown;
                if (m.Msg == WM_KEYDOWN && _KeyDown != null)
                {
                    _KeyDown(m.WParam.ToInt32());
                }
                return false;
            }
        }
    }

    public static class ApplicationEvents
    {
        /// <summary>
        /// True while one of this application's forms is the active window.
        /// </summary>
        public static bool ApplicationIsActivated()
        {
            return Form.ActiveForm != null;
        }
    }
}
