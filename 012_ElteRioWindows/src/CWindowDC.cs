/*
 * Wraps a native window's whole-window device context and a Graphics object that draws on it. The
 * constructor obtains both, and falls back to a client-area Graphics when no window DC comes back.
 * Dispose frees the Graphics first, then returns the DC to the window it came from.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;



namespace ElteRio.Windows
{
    public class CWindowDC : CUIDisposableBase
    {
        public IntPtr   DC          { get; private set; }
        public IntPtr   Handle      { get; private set; }
        public Graphics Graphics    { get; private set; }
        private CWindowDC()
        {
        }
        public CWindowDC(IntPtr _Handle)
        {
            this.Handle = _Handle;
            // Any failure is swallowed, so Graphics can stay null after construction.
            try
            {
                DC       = CWin32NativeMethods.GetWindowDC(_Handle);
                // Without a window DC (Mono on X11 has none) the client area is drawn on instead.
                Graphics = DC != IntPtr.Zero ? Graphics.FromHdc(DC) : Graphics.FromHwnd(_Handle);
            }
            catch { }
        }
        protected override void Dispose(bool disposing)
        {
            CUIDisposableBase.DisposeObject(Graphics);
            // Zero means no DC was obtained, so there is nothing to hand back.
            if (DC != IntPtr.Zero)
            {
                try { CWin32NativeMethods.ReleaseDC(Handle, DC); } catch { }
            }
            base.Dispose(disposing);
        }
    }
}
