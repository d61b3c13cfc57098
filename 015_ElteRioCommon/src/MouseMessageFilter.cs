using System;
using System.Windows.Forms;

namespace ElteRio.Common
{
    /// <summary>
    /// Application message filter that raises MouseMove, with the cursor position in screen
    /// coordinates, for every mouse move message of the application, whichever control it is for.
    /// It never stops a message.
    /// </summary>
    public class MouseMessageFilter : IMessageFilter
    {
        private const int WM_MOUSEMOVE = 0x0200;

        public static event MouseEventHandler MouseMove;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_MOUSEMOVE)
            {
                MouseEventHandler _Handler = MouseMove;
                if (_Handler != null)
                {
                    System.Drawing.Point _Position = Control.MousePosition;
                    _Handler(null, new MouseEventArgs(Control.MouseButtons, 0, _Position.X, _Position.Y, 0));
                }
            }
            return false;
        }
    }
}
