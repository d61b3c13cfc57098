/*
 * Holds static state shared by all main window instances: a module handle and keyboard hook
 * callback, the time of the last unread-orders check, exit and lock flags, a status message queue,
 * and supplier and customer filter lists and selections.
 */
using System;
using System.Collections.Generic;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;



namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        static IntPtr m_ModuleHandle = IntPtr.Zero;
        /// <summary>
        /// The static field keeps this one delegate instance referenced for the type's lifetime.
        /// </summary>
        static CWin32NativeMethods.LowLevelKeyboardProc m_KeyBoardHookProc = CWin32NativeMethods.HookCallback;
        static DateTime m_LastUnreadOrdersCheckedAt = CDT.GetCurrentDateTime();
        public static bool ExitAppSilently = false;

        public static readonly Queue<string> StatusMessages = new Queue<string>();

        static bool OpLocked = false;

        /// <summary>
        /// Both filter pairs start null until assigned elsewhere.
        /// </summary>
        private static System.Collections.Generic.List<ElteRio.Windows.CFilter> m_SuppliersFilters = null;
        private static ElteRio.Windows.CSelectedFilter m_SuppliersSelectedFilter = null;

        private static System.Collections.Generic.List<ElteRio.Windows.CFilter> m_CustomersFilters = null;
        private static ElteRio.Windows.CSelectedFilter m_CustomersSelectedFilter = null;
    }
}
