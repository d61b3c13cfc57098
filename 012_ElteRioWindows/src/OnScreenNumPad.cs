using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Number pad for NumericFieldOSK. Works like OnScreenKeyboard with digit keys only, and opens
    /// under the field it serves, or above it when the field is near the bottom of the screen.
    /// </summary>
    public class OnScreenNumPad : OnScreenKeyboard
    {
        private static OnScreenNumPad m_Instance;

        public OnScreenNumPad() : base(new string[] { "789", "456", "123", "0.-" })
        {
        }

        public static OnScreenNumPad ShowOnScreenNumPad(Control _Field)
        {
            if (m_Instance == null || m_Instance.IsDisposed) m_Instance = new OnScreenNumPad();

            Rectangle field = _Field.RectangleToScreen(_Field.ClientRectangle);
            Rectangle area = Screen.FromControl(_Field).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(field.Right - m_Instance.Width, area.Right - m_Instance.Width));
            int y = (field.Bottom + m_Instance.Height <= area.Bottom) ? field.Bottom : field.Top - m_Instance.Height;
            m_Instance.Location = new Point(x, y);
            m_Instance.Show();
            return m_Instance;
        }

        public static void HideOnScreenNumPad()
        {
            if (m_Instance != null && !m_Instance.IsDisposed) m_Instance.Hide();
        }
    }
}
