using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElteRio.Common
{
    /// <summary>
    /// Win32 calls used by the windows and controls. Where user32/gdi32 are not there (Mono on
    /// Linux) a call has no effect, or does what Windows Forms itself can do for the same window.
    /// </summary>
    public static class CWin32NativeMethods
    {
        #region Constants

        public const int GWL_STYLE = -16;

        public const int WS_DISABLED = 0x08000000;
        public const int WS_VISIBLE = 0x10000000;
        public const int WS_HSCROLL = 0x00100000;
        public const int WS_VSCROLL = 0x00200000;
        public const int WS_MINIMIZE = 0x20000000;
        public const int WS_MAXIMIZE = 0x01000000;

        public const int WM_PAINT = 0x000F;
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_ACTIVATEAPP = 0x001C;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_LBUTTONDBLCLK = 0x0203;

        public const int SC_SIZE = 0xF000;

        public const int HWND_TOPMOST = -1;
        /// <summary>
        /// SWP_NOMOVE | SWP_NOSIZE: only the z-order changes.
        /// </summary>
        public const uint TOPMOST_FLAGS = 0x0002 | 0x0001;

        private const int SW_RESTORE = 9;

        public static class WindowsUserMessages
        {
            public const int WM_SETREDRAW = 0x000B;
        }

        #endregion Constants

        #region Delegates

        public delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

        #endregion Delegates

        #region Native

        private static class Native
        {
            [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
            internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);
            [DllImport("user32.dll")]
            internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
            [DllImport("user32.dll")]
            internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
            [DllImport("user32.dll")]
            internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
            [DllImport("user32.dll")]
            internal static extern IntPtr GetForegroundWindow();
            [DllImport("user32.dll")]
            internal static extern bool SetForegroundWindow(IntPtr hWnd);
            [DllImport("user32.dll")]
            internal static extern IntPtr GetActiveWindow();
            [DllImport("user32.dll")]
            internal static extern IntPtr SetActiveWindow(HandleRef hWnd);
            [DllImport("user32.dll")]
            internal static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
            [DllImport("user32.dll")]
            internal static extern bool ReleaseCapture();
            [DllImport("user32.dll")]
            internal static extern IntPtr GetWindowDC(IntPtr hWnd);
            [DllImport("user32.dll")]
            internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
            [DllImport("user32.dll")]
            internal static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            internal static extern bool GetMonitorInfo(HandleRef hmonitor, [In, Out] MONITORINFOEX info);
            [DllImport("user32.dll")]
            internal static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

            [DllImport("gdi32.dll")]
            internal static extern IntPtr CreatePen(enPENSTYLES fnPenStyle, int nWidth, int crColor);
            [DllImport("gdi32.dll")]
            internal static extern int SetROP2(IntPtr hdc, int fnDrawMode);
            [DllImport("gdi32.dll")]
            internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
            [DllImport("gdi32.dll")]
            internal static extern IntPtr GetStockObject(int fnObject);
            [DllImport("gdi32.dll")]
            internal static extern bool Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);
            [DllImport("gdi32.dll")]
            internal static extern bool DeleteObject(IntPtr hObject);
            [DllImport("gdi32.dll")]
            internal static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        }

        /// <summary>
        /// Runs the native call; where the library or entry point is missing the fallback runs.
        /// </summary>
        private static T Call<T>(Func<T> _Native, Func<T> _Fallback)
        {
            try
            {
                return _Native();
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
            return _Fallback();
        }

        private static Form FormFromHandle(IntPtr _Handle)
        {
            return Control.FromHandle(_Handle) as Form;
        }

        #endregion Native

        #region Windows

        public static int GetWindowLongInt(IntPtr hWnd, int nIndex)
        {
            return Call(() => Native.GetWindowLong(hWnd, nIndex), () => 0);
        }

        public static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            return Call(() => Native.SendMessage(hWnd, Msg, wParam, lParam).ToInt32(), () => 0);
        }

        /// <summary>
        /// Without user32 only the topmost part is kept, through Form.TopMost.
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
        {
            return Call(() => Native.SetWindowPos(hWnd, new IntPtr(hWndInsertAfter), X, Y, cx, cy, uFlags), () =>
            {
                Form _Form = FormFromHandle(hWnd);
                if (_Form != null && hWndInsertAfter == HWND_TOPMOST)
                {
                    _Form.TopMost = true;
                }
                return _Form != null;
            });
        }

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            return Call(() => Native.ShowWindow(hWnd, nCmdShow), () =>
            {
                Control _Control = Control.FromHandle(hWnd);
                if (_Control != null)
                {
                    _Control.Visible = nCmdShow != 0;
                }
                return _Control != null;
            });
        }

        public static IntPtr GetForegroundWindow()
        {
            return Call(() => Native.GetForegroundWindow(), () => Form.ActiveForm != null ? Form.ActiveForm.Handle : IntPtr.Zero);
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            return Call(() => Native.SetForegroundWindow(hWnd), () =>
            {
                Form _Form = FormFromHandle(hWnd);
                if (_Form != null)
                {
                    _Form.Activate();
                }
                return _Form != null;
            });
        }

        public static IntPtr GetActiveWindow()
        {
            return Call(() => Native.GetActiveWindow(), () => Form.ActiveForm != null ? Form.ActiveForm.Handle : IntPtr.Zero);
        }

        public static IntPtr SetActiveWindow(HandleRef hWnd)
        {
            return Call(() => Native.SetActiveWindow(hWnd), () =>
            {
                IntPtr _Previous = GetActiveWindow();
                Form _Form = FormFromHandle(hWnd.Handle);
                if (_Form != null)
                {
                    _Form.Activate();
                }
                return _Previous;
            });
        }

        /// <summary>
        /// True when the foreground window belongs to this process.
        /// </summary>
        public static bool ApplicationIsActivated()
        {
            return Call(() =>
            {
                IntPtr _ActivatedHandle = Native.GetForegroundWindow();
                if (_ActivatedHandle == IntPtr.Zero)
                {
                    return false;
                }
                int _ActiveProcessId;
                Native.GetWindowThreadProcessId(_ActivatedHandle, out _ActiveProcessId);
                return _ActiveProcessId == Process.GetCurrentProcess().Id;
            }, () => Form.ActiveForm != null);
        }

        /// <summary>
        /// Brings the main window of another running process of that name to the front.
        /// </summary>
        public static void ActivateRunningInstance(string _ProcessName)
        {
            int _CurrentProcessId = Process.GetCurrentProcess().Id;
            foreach (Process _Process in Process.GetProcessesByName(_ProcessName))
            {
                if (_Process.Id != _CurrentProcessId && _Process.MainWindowHandle != IntPtr.Zero)
                {
                    IntPtr _Handle = _Process.MainWindowHandle;
                    Call(() => Native.ShowWindow(_Handle, SW_RESTORE) && Native.SetForegroundWindow(_Handle), () => false);
                    break;
                }
            }
        }

        public static bool ReleaseCapture()
        {
            return Call(() => Native.ReleaseCapture(), () => false);
        }

        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            return Call(() => Native.GetWindowDC(hWnd), () => IntPtr.Zero);
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return Call(() => Native.ReleaseDC(hWnd, hDC), () => 0);
        }

        /// <summary>
        /// Without user32 the window handle stands for its monitor; GetMonitorInfo takes it back.
        /// </summary>
        public static IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags)
        {
            return Call(() => Native.MonitorFromWindow(hwnd, dwFlags), () => hwnd);
        }

        public static bool GetMonitorInfo(HandleRef hmonitor, MONITORINFOEX info)
        {
            return Call(() => Native.GetMonitorInfo(hmonitor, info), () =>
            {
                Screen _Screen = Screen.FromHandle(hmonitor.Handle);
                info.rcMonitor = new WINRECT(_Screen.Bounds.Left, _Screen.Bounds.Top, _Screen.Bounds.Right, _Screen.Bounds.Bottom);
                info.rcWork = new WINRECT(_Screen.WorkingArea.Left, _Screen.WorkingArea.Top, _Screen.WorkingArea.Right, _Screen.WorkingArea.Bottom);
                info.dwFlags = _Screen.Primary ? 1 : 0;
                return true;
            });
        }

        /// <summary>
        /// Low-level keyboard hook procedure: passes every key on to the next hook.
        /// </summary>
        public static IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            return Call(() => Native.CallNextHookEx(IntPtr.Zero, nCode, wParam, lParam), () => IntPtr.Zero);
        }

        #endregion Windows

        #region GDI

        public static IntPtr CreatePen(enPENSTYLES fnPenStyle, int nWidth, int crColor)
        {
            return Call(() => Native.CreatePen(fnPenStyle, nWidth, crColor), () => IntPtr.Zero);
        }

        public static int SetROP2(IntPtr hdc, int fnDrawMode)
        {
            return Call(() => Native.SetROP2(hdc, fnDrawMode), () => 0);
        }

        public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
        {
            return Call(() => Native.SelectObject(hdc, hgdiobj), () => IntPtr.Zero);
        }

        public static IntPtr GetStockObject(int fnObject)
        {
            return Call(() => Native.GetStockObject(fnObject), () => IntPtr.Zero);
        }

        public static bool Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2)
        {
            return Call(() => Native.Rectangle(hdc, X1, Y1, X2, Y2), () => false);
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            return Call(() => Native.DeleteObject(hObject), () => false);
        }

        public static bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop)
        {
            return Call(() => Native.BitBlt(hdc, nXDest, nYDest, nWidth, nHeight, hdcSrc, nXSrc, nYSrc, dwRop), () => false);
        }

        #endregion GDI
    }

    /// <summary>
    /// Win32 values used with CWin32NativeMethods.ShowWindow and SetWindowPos.
    /// </summary>
    public static class CWin32NativeConstants
    {
        public const int SW_SHOWNOACTIVATE = 4;
        public const int HWND_TOPMOST = -1;
        public const uint SWP_NOACTIVATE = 0x0010;
    }
}
