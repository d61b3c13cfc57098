/*
 * Global callback types: one takes a key code, the other matches the Win32 low-level keyboard hook
 * procedure.
 */
using System;

public delegate void BarcoderKeyDown(int _KeyCode);

public delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);
