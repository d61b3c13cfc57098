/*
 * Wraps a window's style bits. The handle constructor reads them once through
 * CWin32NativeMethods.GetWindowLongInt with GWL_STYLE, and the properties then test or flip single
 * WS_ flags in that stored copy. Setters change only the stored int; nothing here writes it back
 * to a window.
 */
using System;

namespace ElteRio.Common
{
/************************************************************
 * m_Empty
 * Structure WINSTATES
 * Manipulation de WINDOWS STATES
 ************************************************************/
	public struct WINSTATES
	{
	// Variables de manipulation MXXX I M m_
	// -------------------------------------
		private int m_WinStates;
		/// <summary>
		/// Never assigned, so Empty holds the default zero style and reports IsEmpty.
		/// </summary>
		private static WINSTATES m_Empty;

	// Accesseurs
	// ----------
		static public WINSTATES Empty { get { return m_Empty; } }

	// Construteurs()
	// -------------
		public WINSTATES(IntPtr handle)
		{
			m_WinStates = CWin32NativeMethods.GetWindowLongInt(handle, CWin32NativeMethods.GWL_STYLE);
		}

	// Operateurs public
	// -----------------
		public override string ToString()
		{
			// Lists only the six flags checked below, each followed by a space, so a zero style
			// gives just "Style: ".
			string etat = "Style: ";
			if ((m_WinStates & CWin32NativeMethods.WS_DISABLED) != 0)
				etat += "+WS_DISABLED ";
			if ((m_WinStates & CWin32NativeMethods.WS_VISIBLE) != 0)
				etat += "+WS_VISIBLE ";
			if ((m_WinStates & CWin32NativeMethods.WS_HSCROLL) != 0)
				etat += "+WS_HSCROLL ";
			if ((m_WinStates & CWin32NativeMethods.WS_VSCROLL) != 0)
				etat += "+WS_VSCROLL ";
			if ((m_WinStates & CWin32NativeMethods.WS_MINIMIZE) != 0)
				etat += "+WS_MINIMIZE ";
			if ((m_WinStates & CWin32NativeMethods.WS_MAXIMIZE) != 0)
				etat += "+WS_MAXIMIZE ";
			return etat;
		}

	// Variables de manipulation MXXX I M m_
	// -------------------------
		public int WinStates
		{
			get { return m_WinStates; }
			set { m_WinStates = value; }
		}
		public bool IsEmpty { get { return m_WinStates == 0; } }
		public bool Disabled
		{
			get { return (m_WinStates & CWin32NativeMethods.WS_DISABLED) != 0; }
			// Each setter sets its bit with OR or clears it with AND of the complement, leaving
			// the other style bits untouched.
			set { if (value) m_WinStates |= CWin32NativeMethods.WS_DISABLED; else m_WinStates &= ~CWin32NativeMethods.WS_DISABLED; }
		}
		public bool HScrollBar
		{
			get { return (m_WinStates & CWin32NativeMethods.WS_HSCROLL) != 0; }
			set { if (value) m_WinStates |= CWin32NativeMethods.WS_HSCROLL; else m_WinStates &= ~CWin32NativeMethods.WS_HSCROLL; }
		}
		public bool VScrollBar
		{
			get { return (m_WinStates & CWin32NativeMethods.WS_VSCROLL) != 0; }
			set { if (value) m_WinStates |= CWin32NativeMethods.WS_VSCROLL; else m_WinStates &= ~CWin32NativeMethods.WS_VSCROLL; }
		}
		/// <summary>
		/// True when either scroll bar bit is set.
		/// </summary>
		public bool ScrollBars { get { return (m_WinStates & (CWin32NativeMethods.WS_VSCROLL | CWin32NativeMethods.WS_HSCROLL)) != 0; } }
		public bool Minimized { get { return (m_WinStates & CWin32NativeMethods.WS_MINIMIZE) != 0; } }
		public bool Maximized { get { return (m_WinStates & CWin32NativeMethods.WS_MAXIMIZE) != 0; } }
		public bool Visible
		{
			get { return (m_WinStates & CWin32NativeMethods.WS_VISIBLE) != 0; }
			set { if (value) m_WinStates |= CWin32NativeMethods.WS_VISIBLE; else m_WinStates &= ~CWin32NativeMethods.WS_VISIBLE; }
		}
		/// <summary>
		/// Restored means neither the minimize nor the maximize bit is set; WS_VISIBLE is ignored,
		/// so a hidden window can still count as restored.
		/// </summary>
		public bool Restored { get { return (m_WinStates & (CWin32NativeMethods.WS_MINIMIZE | CWin32NativeMethods.WS_MAXIMIZE)) == 0; } }
}
}
