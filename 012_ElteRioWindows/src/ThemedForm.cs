/*
 * Implements a borderless Windows Forms base window that draws its own titlebar, icon, caption and
 * minimize, maximize and close buttons, and handles moving, resizing and maximizing itself. Mouse
 * moves reach OnMouseMove both directly and through a shared mouse message filter registered once
 * in the static constructor. OnMouseMove picks a resize direction and cursor, UpdateButtons tracks
 * hover and pressed states, and OnMouseDown or WndProc hand a drag to Windows by sending a
 * non-client button-down message. The button rectangles computed in OnResize are shared by
 * hit-testing, WndProc and OnPaint, so they must be current before the form is clicked or painted.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.Windows.Theme;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public class ThemedForm : Form
    {
        /// <summary>
        /// Button and titlebar rectangles in client coordinates, recomputed on every resize. When
        /// the maximize button is hidden but minimize is shown, the minimize button occupies the
        /// _maxButtonBounds slot, so hit-testing and painting look there instead.
        /// </summary>
        protected Rectangle _minButtonBounds;
        protected Rectangle _maxButtonBounds;
        protected Rectangle _xButtonBounds;
        protected Rectangle _sysButtonBounds;
        protected Rectangle _titlebarBounds;

        /// <summary>
        /// Edge or corner under the cursor as found by the last OnMouseMove; OnMouseDown passes it
        /// to ResizeForm, and None means no resize starts.
        /// </summary>
        protected enResizeDirection _resizeDir;

        /// <summary>
        /// Maps non-client hit-test codes to the sizing edge codes that WndProc ORs into an SC_SIZE
        /// system command, so a press on a border starts the native sizing loop for that edge.
        /// </summary>
        protected readonly Dictionary<int, int> _resizingLocationsToCmd = new Dictionary<int, int>()
        {
            {ThemeRenderer.Theme.HTTOP, ThemeRenderer.Theme.WMSZ_TOP },
            {ThemeRenderer.Theme.HTTOPLEFT, ThemeRenderer.Theme.WMSZ_TOPLEFT },
            {ThemeRenderer.Theme.HTTOPRIGHT, ThemeRenderer.Theme.WMSZ_TOPRIGHT },
            {ThemeRenderer.Theme.HTLEFT, ThemeRenderer.Theme.WMSZ_LEFT },
            {ThemeRenderer.Theme.HTRIGHT, ThemeRenderer.Theme.WMSZ_RIGHT },
            {ThemeRenderer.Theme.HTBOTTOM, ThemeRenderer.Theme.WMSZ_BOTTOM },
            {ThemeRenderer.Theme.HTBOTTOMLEFT, ThemeRenderer.Theme.WMSZ_BOTTOMLEFT },
            {ThemeRenderer.Theme.HTBOTTOMRIGHT, ThemeRenderer.Theme.WMSZ_BOTTOMRIGHT }
        };

        /// <summary>
        /// Hover or pressed state of the titlebar buttons, changed only by UpdateButtons and
        /// OnMouseLeave and read by OnPaint to pick the highlight brush.
        /// </summary>
        protected enControlBoxButtonState _buttonState = enControlBoxButtonState.None;

        /// <summary>
        /// Cursors this class itself sets while over a border. OnMouseMove restores the default
        /// cursor only when the current one is in this list, so a cursor set elsewhere is left
        /// alone.
        /// </summary>
        protected readonly Cursor[] _resizeCursors = new Cursor[] { Cursors.SizeNESW, Cursors.SizeWE, Cursors.SizeNWSE, Cursors.SizeWE, Cursors.SizeNS };
        protected string _lastLogText = "";
        /// <summary>
        /// True while the form fills the monitor work area through MaximizeWindow; base.WindowState
        /// is not changed by this, so this flag is the only record of that state.
        /// </summary>
        protected bool _maximized;
        /// <summary>
        /// Size and location saved just before maximizing, used to restore the window and to size
        /// it during a drag out of the maximized state.
        /// </summary>
        protected Size _previousSize;

        protected Point _previousLocation;

        /// <summary>
        /// Set by a left press on a maximized titlebar and cleared on button-up; the next mouse
        /// move while it is set turns the press into a restore-and-drag.
        /// </summary>
        protected bool _headerMouseDown;
        protected bool m_Sizable = true;
        protected string m_TitlebarText = string.Empty;
        protected SizeF m_TitlebarTextSize = SizeF.Empty;
        protected bool m_IsVisibleOnce;
        protected bool m_IsActivatedOnce;
        protected Icon m_ICON;
        public event VisibleFirstTime VisibleFirstTime;
        public event ActivatedFirstTime ActivatedFirstTime;

        public bool Sizable
        {
            get => m_Sizable;
            set => m_Sizable = value;
        }

        /// <summary>
        /// Hides Form.Icon so that every assignment also refreshes the cached titlebar icon used by
        /// OnPaint.
        /// </summary>
        public new Icon Icon
        {
            get => base.Icon;
            set
            {
                // The base icon is set on the UI thread; if the call comes from another thread it
                // is marshalled through Invoke and any exception there is swallowed.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            base.Icon = value;
                        }
                        catch { }
                    }));
                }
                else
                {
                    base.Icon = value;
                }
                // The cached icon is the value itself for left-to-right layout, or a horizontally
                // flipped 16 by 16 copy for right-to-left; a null value falls back to the bundled
                // 16 pixel resource icon.
                if (value != null)
                {
                    m_ICON = RightToLeft == RightToLeft.No ? value : ThemeRenderer.FlipIcon(value, 16, 16);
                }
                else
                {
                    m_ICON = RightToLeft == RightToLeft.No ? Properties.Resources.Icon_16 : ThemeRenderer.FlipIcon(Properties.Resources.Icon_16, 16, 16);
                }
            }
        }

        /// <summary>
        /// Hides Form.Text. An explicit TitlebarText always wins; otherwise the value is passed to
        /// CLocale.GetTextByName, with the value itself given as both arguments.
        /// </summary>
        public new string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                if (!string.IsNullOrWhiteSpace(m_TitlebarText))
                {
                    base.Text = m_TitlebarText;
                }
                else
                {
                    base.Text = CLocale.GetTextByName(value, value);
                }

                // The cached measurement uses the titlebar font from the theme rather than the
                // form Font, because that is the font OnPaint draws the caption with.
                m_TitlebarTextSize = TextHelper.MeasureString(value, ThemeRenderer.Theme.TitlebarTextFont);

                if (Handle != IntPtr.Zero)
                {
                    // Repaint failures are swallowed so that setting the caption does not throw
                    // from here.
                    try
                    {
                        this.Invalidate();
                        this.Refresh();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Lazily built icon drawn in the titlebar. It is rebuilt on the next read after
        /// OnRightToLeftChanged or OnRightToLeftLayoutChanged clears the cache, using the same flip
        /// and fallback rules as the Icon setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Icon ICON
        {
            get
            {
                if (m_ICON == null)
                {
                    if (Icon != null)
                    {
                        m_ICON = RightToLeft == RightToLeft.No ? Icon : ThemeRenderer.FlipIcon(Icon, 16, 16);
                    }
                    else
                    {
                        m_ICON = RightToLeft == RightToLeft.No ? Properties.Resources.Icon_16 : ThemeRenderer.FlipIcon(Properties.Resources.Icon_16, 16, 16);
                    }
                }
                return m_ICON;
            }
        }

        /// <summary>
        /// Fixed caption text. Setting it stores the value and then assigns Text, which finds the
        /// stored value non-blank and uses it verbatim, skipping the locale lookup; setting it to
        /// blank lets Text fall back to the lookup again.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string TitlebarText
        {
            get => m_TitlebarText;
            set
            {
                m_TitlebarText = value;
                Text = value;
            }
        }

        /// <summary>
        /// Caption size in the titlebar font, measured lazily while the cache is empty; a blank
        /// caption is measured using the control Name instead.
        /// </summary>
        protected SizeF TitlebarTextSize
        {
            get
            {
                if (m_TitlebarTextSize == SizeF.Empty)
                {
                    if (!string.IsNullOrWhiteSpace(base.Text))
                    {
                        m_TitlebarTextSize = TextHelper.MeasureString(base.Text, ThemeRenderer.Theme.TitlebarTextFont);
                    }
                    else
                    {
                        m_TitlebarTextSize = TextHelper.MeasureString(Name.ToString(), ThemeRenderer.Theme.TitlebarTextFont);
                    }
                }
                return m_TitlebarTextSize;
            }
        }

        /// <summary>
        /// A request to maximize goes to MaximizeWindow, which resizes the form to the monitor work
        /// area instead of changing the base state; all other states, including Minimized from the
        /// minimize button, reach the base property unchanged.
        /// </summary>
        public new FormWindowState WindowState
        {
            get => base.WindowState;
            set
            {
                if (value == FormWindowState.Maximized)
                {
                    MaximizeWindow(true);
                    return;
                }
                base.WindowState = value;
            }
        }

        /// <summary>
        /// Shared by all instances: one filter object for the whole AppDomain and the lock guarding
        /// its registration and removal.
        /// </summary>
        private static readonly object SyncLocker;
        private static ElteRio.Common.MouseMessageFilter m_MouseMessageFilter;
        private static bool IsModalClosed;

        /// <summary>
        /// Runs once, before the first ThemedForm is used, and registers the one mouse message
        /// filter with Application. It also hooks domain unload, unhandled exceptions and process
        /// exit so the filter is removed on any of them.
        /// </summary>
        static ThemedForm()
        {
            SyncLocker = new object();
            m_MouseMessageFilter = null;
            IsModalClosed = false;
            if (m_MouseMessageFilter == null)
            {
                lock (SyncLocker)
                {
                    if (m_MouseMessageFilter == null)
                    {
                        m_MouseMessageFilter = new ElteRio.Common.MouseMessageFilter();
                        Application.AddMessageFilter(m_MouseMessageFilter);
                        AppDomain.CurrentDomain.DomainUnload += CurrentDomain_DomainUnload;
                        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                        AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
                    }
                }
            }

        }

        /// <summary>
        /// Removes the shared filter and clears the field. The null check is repeated inside the
        /// lock, so if several of these three handlers run, only the first one removes the filter.
        /// </summary>
        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            if (m_MouseMessageFilter != null)
            {
                lock (SyncLocker)
                {
                    if (m_MouseMessageFilter != null)
                    {
                        Application.RemoveMessageFilter(m_MouseMessageFilter);
                        m_MouseMessageFilter = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same removal as on process exit, run when an unhandled exception is reported, so the
        /// filter is removed whether or not the process keeps running.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (m_MouseMessageFilter != null)
            {
                lock (SyncLocker)
                {
                    if (m_MouseMessageFilter != null)
                    {
                        Application.RemoveMessageFilter(m_MouseMessageFilter);
                        m_MouseMessageFilter = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same removal as on process exit, run when the AppDomain unloads.
        /// </summary>
        private static void CurrentDomain_DomainUnload(object sender, EventArgs e)
        {
            if (m_MouseMessageFilter != null)
            {
                lock (SyncLocker)
                {
                    if (m_MouseMessageFilter != null)
                    {
                        Application.RemoveMessageFilter(m_MouseMessageFilter);
                        m_MouseMessageFilter = null;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the custom frame: no native border, double buffering, and a top padding equal to
        /// the titlebar height so docked children stay below the drawn titlebar. The minimum height
        /// keeps room for the titlebar plus the one pixel borders. Both event subscriptions made
        /// here are removed in OnFormClosed.
        /// </summary>
        public ThemedForm()
        {
            this.SuspendLayout();

            FormBorderStyle = FormBorderStyle.None;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);

            this.Margin = new Padding(0);
            this.Padding = new Padding(1, ThemeRenderer.Theme.TITLE_BAR_HEIGHT, 1, 1);
            Size = new Size(500, 350);
            this.MinimumSize = new Size(300, ThemeRenderer.Theme.TITLE_BAR_HEIGHT + 2);

            this.ResumeLayout(false);

            ElteRio.Common.MouseMessageFilter.MouseMove += OnGlobalMouseMove;
            ThemeRenderer.OnThemeChanged += ThemeChanged;
        }

        /// <summary>
        /// Raises VisibleFirstTime and then the virtual hook once, on the first change to visible;
        /// the flag is checked again under the lock so two calls cannot both raise it.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible && !m_IsVisibleOnce)
            {
                lock (this)
                {
                    if (!m_IsVisibleOnce)
                    {
                        m_IsVisibleOnce = true;
                        if (VisibleFirstTime != null)
                        {
                            VisibleFirstTime(this, e);
                        }
                        OnVisibleFirstTime(e);
                    }
                }
            }
        }

        /// <summary>
        /// Override point called once, after VisibleFirstTime subscribers, the first time the form
        /// becomes visible.
        /// </summary>
        protected virtual void OnVisibleFirstTime(EventArgs e)
        {
        }

        /// <summary>
        /// Raises ActivatedFirstTime and then the virtual hook once, on the first activation, using
        /// the same check-lock-check pattern as OnVisibleChanged.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (m_IsActivatedOnce)
            {
                return;
            }
            lock (this)
            {
                if (m_IsActivatedOnce)
                {
                    return;
                }
                m_IsActivatedOnce = true;
                if (ActivatedFirstTime != null)
                {
                    ActivatedFirstTime(this, e);
                }
                OnActivatedFirstTime(e);
            }
        }

        /// <summary>
        /// Override point called once, after ActivatedFirstTime subscribers, on first activation.
        /// </summary>
        protected virtual void OnActivatedFirstTime(EventArgs e)
        {
        }

        /// <summary>
        /// Receives moves from the shared mouse filter, treats the event location as screen
        /// coordinates, converts it to client coordinates and feeds it to OnMouseMove with no
        /// buttons pressed, so border cursors and button hover are updated from those moves too.
        /// </summary>
        protected void OnGlobalMouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            var clientLocation = PointToClient(e.Location);
            var me = new MouseEventArgs(MouseButtons.None, 0, clientLocation.X, clientLocation.Y, 0);

            this.OnMouseMove(me);
        }

        /// <summary>
        /// Fills the work area of the monitor nearest to the window, which leaves out areas such as
        /// the taskbar, or restores the saved bounds. It does nothing unless both the maximize box
        /// and the control box are enabled. Size and location are saved before they are
        /// overwritten; restoring uses whatever the last maximize saved.
        /// </summary>
        protected void MaximizeWindow(bool maximize)
        {
            if (!MaximizeBox || !ControlBox)
            {
                return;
            }

            _maximized = maximize;

            if (maximize)
            {
                IntPtr display = CWin32NativeMethods.MonitorFromWindow(Handle, (uint)ThemeRenderer.Theme.MONITOR_DEFAULTTONEAREST);

                var info = new MONITORINFOEX();
                CWin32NativeMethods.GetMonitorInfo(new HandleRef(null, display), info);

                _previousSize = Size;
                _previousLocation = Location;
                Size = new Size(info.rcWork.Width(), info.rcWork.Height());
                Location = new Point(info.rcWork.left, info.rcWork.top);
            }
            else
            {
                Size = _previousSize;
                Location = _previousLocation;
            }
        }

        /// <summary>
        /// Hit-tests the mouse against the titlebar buttons and updates their state. A press with
        /// the left button only marks a button as down; the action runs on release (up set) and
        /// only if the same button was down before and the cursor is still over it, so pressing and
        /// then sliding off cancels the click.
        /// </summary>
        protected void UpdateButtons(MouseEventArgs e, bool up = false)
        {
            if (this.DesignMode)
            {
                return;
            }

            enControlBoxButtonState before = _buttonState;

            bool minButtonVisible = MinimizeBox && ControlBox;
            bool maxButtonVisible = MaximizeBox && ControlBox;

            if (e.Button == MouseButtons.Left && !up)
            {
                // With the maximize button hidden, the minimize button is drawn in the maximize
                // slot, so that slot is tested for minimize.
                if (minButtonVisible && !maxButtonVisible && _maxButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.MinDown;
                }
                else if (minButtonVisible && maxButtonVisible && _minButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.MinDown;
                }
                else if (maxButtonVisible && _maxButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.MaxDown;
                }
                else if (ControlBox && _xButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.XDown;
                }
                else
                {
                    _buttonState = enControlBoxButtonState.None;
                }
            }
            else
            {
                // Moves and releases only set hover states; these branches mirror the press
                // branches so a release is hit-tested against the same rectangles.
                if (minButtonVisible && !maxButtonVisible && _maxButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.MinOver;

                    if (before == enControlBoxButtonState.MinDown && up)
                        WindowState = FormWindowState.Minimized;
                }
                else if (minButtonVisible && maxButtonVisible && _minButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.MinOver;

                    if (before == enControlBoxButtonState.MinDown && up)
                        WindowState = FormWindowState.Minimized;
                }
                else if (MaximizeBox && ControlBox && _maxButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.MaxOver;

                    if (before == enControlBoxButtonState.MaxDown && up)
                        MaximizeWindow(!_maximized);
                }
                else if (ControlBox && _xButtonBounds.Contains(e.Location))
                {
                    _buttonState = enControlBoxButtonState.XOver;

                    if (before == enControlBoxButtonState.XDown && up)
                        Close();
                }
                else
                {
                    _buttonState = enControlBoxButtonState.None;
                }
            }
            // Repaints only when the state actually changes, so plain mouse movement over the
            // titlebar does not redraw it each time.
            if (before != _buttonState)
                Invalidate();
        }

        /// <summary>
        /// Starts a native resize by converting the direction to a hit-test code, releasing mouse
        /// capture and sending WM_NCLBUTTONDOWN, so Windows runs its own sizing loop as if a real
        /// border had been pressed. For None no code is chosen and only capture is released.
        /// </summary>
        protected void ResizeForm(enResizeDirection direction)
        {
            if (this.DesignMode)
            {
                return;
            }

            int htRet = -1;
            switch (direction)
            {
                case enResizeDirection.TopLeft:
                    htRet = ThemeRenderer.Theme.HTTOPLEFT;
                    break;
                case enResizeDirection.Top:
                    htRet = ThemeRenderer.Theme.HTTOP;
                    break;
                case enResizeDirection.TopRight:
                    htRet = ThemeRenderer.Theme.HTTOPRIGHT;
                    break;
                case enResizeDirection.BottomLeft:
                    htRet = ThemeRenderer.Theme.HTBOTTOMLEFT;
                    break;
                case enResizeDirection.Left:
                    htRet = ThemeRenderer.Theme.HTLEFT;
                    break;
                case enResizeDirection.Right:
                    htRet = ThemeRenderer.Theme.HTRIGHT;
                    break;
                case enResizeDirection.BottomRight:
                    htRet = ThemeRenderer.Theme.HTBOTTOMRIGHT;
                    break;
                case enResizeDirection.Bottom:
                    htRet = ThemeRenderer.Theme.HTBOTTOM;
                    break;
            }

            // Capture is released first, otherwise the form would keep the mouse and Windows would
            // not take over the drag.
            CWin32NativeMethods.ReleaseCapture();
            if (htRet != -1)
            {
                CWin32NativeMethods.SendMessage(this.Handle, ThemeRenderer.Theme.WM_NCLBUTTONDOWN, htRet, 0);
            }
        }

        /// <summary>
        /// Repaints at once so the titlebar picks up the new theme's colors, fonts and sizes.
        /// </summary>
        protected void ThemeChanged(ITheme theme)
        {
            Invalidate();
            Refresh();
        }

        /// <summary>
        /// A change of direction invalidates the cached icon, which may be a flipped copy. The
        /// cache is disposed only when it is not the same object as the form icon, then cleared so
        /// the ICON getter rebuilds it with the new direction.
        /// </summary>
        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            if (!ReferenceEquals(m_ICON, base.Icon)) CDisposable.DisposeSafely(m_ICON);
            m_ICON = null;
        }

        /// <summary>
        /// Same cache reset as OnRightToLeftChanged, for a change to mirrored layout.
        /// </summary>
        protected override void OnRightToLeftLayoutChanged(EventArgs e)
        {
            base.OnRightToLeftLayoutChanged(e);
            if (!ReferenceEquals(m_ICON, base.Icon)) CDisposable.DisposeSafely(m_ICON);
            m_ICON = null;
        }

        /// <summary>
        /// Re-measures the caption in the theme titlebar font.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_TitlebarTextSize = TextHelper.MeasureString(Text, ThemeRenderer.Theme.TitlebarTextFont);
        }

        /// <summary>
        /// Clears any hover or pressed highlight when the mouse leaves the form.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (this.DesignMode)
            {
                return;
            }
            _buttonState = enControlBoxButtonState.None;
            Invalidate();
        }

        /// <summary>
        /// Picks the resize edge and cursor from the position. Corners are tested before the edges
        /// they touch, so for example with a border width of 5 and a width of 500, the point (497,
        /// 2) is the top-right corner rather than the top edge. No resize is offered over a child
        /// control or while maximized. In right-to-left mode the horizontal direction is swapped:
        /// the physical left side reports a right edge and the reverse.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.DesignMode)
            {
                return;
            }
            if (Sizable)
            {
                bool childAtPoint = GetChildAtPoint(e.Location) != null;

                // Top-left corner in physical client coordinates.
                if (e.Location.X < ThemeRenderer.Theme.BORDER_WIDTH && e.Location.Y < ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    if (RightToLeft == RightToLeft.No)
                    {
                        _resizeDir = enResizeDirection.TopLeft;
                        Cursor = Cursors.SizeNWSE;
                    }
                    else
                    {
                        _resizeDir = enResizeDirection.TopRight;
                        Cursor = Cursors.SizeNESW;
                    }
                }
                else if (e.Location.X > Width - ThemeRenderer.Theme.BORDER_WIDTH && e.Location.Y < ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    if (RightToLeft == RightToLeft.No)
                    {
                        _resizeDir = enResizeDirection.TopRight;
                        Cursor = Cursors.SizeNESW;
                    }
                    else
                    {
                        _resizeDir = enResizeDirection.TopLeft;
                        Cursor = Cursors.SizeNWSE;
                    }
                }
                else if (e.Location.Y < ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    _resizeDir = enResizeDirection.Top;
                    Cursor = Cursors.SizeNS;
                }
                else if (e.Location.X < ThemeRenderer.Theme.BORDER_WIDTH && e.Location.Y > Height - ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    if (RightToLeft == RightToLeft.No)
                    {
                        _resizeDir = enResizeDirection.BottomLeft;
                        Cursor = Cursors.SizeNESW;
                    }
                    else
                    {
                        _resizeDir = enResizeDirection.BottomRight;
                        Cursor = Cursors.SizeNWSE;
                    }
                }
                else if (e.Location.X < ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    if (RightToLeft == RightToLeft.No)
                    {
                        _resizeDir = enResizeDirection.Left;
                        Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        _resizeDir = enResizeDirection.Right;
                        Cursor = Cursors.SizeWE;
                    }
                }
                else if (e.Location.X > Width - ThemeRenderer.Theme.BORDER_WIDTH && e.Location.Y > Height - ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    if (RightToLeft == RightToLeft.No)
                    {
                        _resizeDir = enResizeDirection.BottomRight;
                        Cursor = Cursors.SizeNWSE;
                    }
                    else
                    {
                        _resizeDir = enResizeDirection.BottomLeft;
                        Cursor = Cursors.SizeNESW;
                    }
                }
                else if (e.Location.X > Width - ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    if (RightToLeft == RightToLeft.No)
                    {
                        _resizeDir = enResizeDirection.Right;
                        Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        _resizeDir = enResizeDirection.Left;
                        Cursor = Cursors.SizeWE;
                    }
                }
                else if (e.Location.Y > Height - ThemeRenderer.Theme.BORDER_WIDTH && !childAtPoint && !_maximized)
                {
                    _resizeDir = enResizeDirection.Bottom;
                    Cursor = Cursors.SizeNS;
                }
                else
                {
                    _resizeDir = enResizeDirection.None;

                    if (_resizeCursors.Contains(Cursor))
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }

            // Button hover is updated on every move, including moves forwarded from the shared
            // filter.
            UpdateButtons(e);
        }

        /// <summary>
        /// Marks a pressed titlebar button first, then starts a native resize if the last move
        /// found a border. Because ResizeForm always releases capture, base.OnMouseDown runs after
        /// it, when Windows may already have taken over the drag.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            UpdateButtons(e);
            if (e.Button == MouseButtons.Left && !_maximized)
            {
                ResizeForm(_resizeDir);
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Adds the minimize-box and system-menu window styles, which the borderless style would
        /// otherwise leave out, so the window still supports minimizing and the system menu, for
        /// example from the taskbar.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x00020000 | 0x00080000; // WS_MINIMIZEBOX | WS_SYSMENU
                return cp;
            }
        }

        /// <summary>
        /// Passes up set so UpdateButtons can fire the minimize, maximize or close action, then
        /// releases capture.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            UpdateButtons(e, true);
            base.OnMouseUp(e);
            CWin32NativeMethods.ReleaseCapture();
        }

        /// <summary>
        /// Lays out the titlebar buttons from the right edge inward, half the form padding away
        /// from it. For example, with a width of 500, a padding of 14 and a button width of 40,
        /// close starts at 453, maximize at 413 and minimize at 373. The icon box is centred
        /// vertically in the titlebar and inset horizontally by the same margin.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            _minButtonBounds = new Rectangle(Width - ThemeRenderer.Theme.FORM_PADDING / 2 - 3 * ThemeRenderer.Theme.TITLE_BAR_BUTTON_WIDTH, 0, ThemeRenderer.Theme.TITLE_BAR_BUTTON_WIDTH, ThemeRenderer.Theme.TITLE_BAR_HEIGHT);
            _maxButtonBounds = new Rectangle(Width - ThemeRenderer.Theme.FORM_PADDING / 2 - 2 * ThemeRenderer.Theme.TITLE_BAR_BUTTON_WIDTH, 0, ThemeRenderer.Theme.TITLE_BAR_BUTTON_WIDTH, ThemeRenderer.Theme.TITLE_BAR_HEIGHT);
            _xButtonBounds = new Rectangle(Width - ThemeRenderer.Theme.FORM_PADDING / 2 - ThemeRenderer.Theme.TITLE_BAR_BUTTON_WIDTH, 0, ThemeRenderer.Theme.TITLE_BAR_BUTTON_WIDTH, ThemeRenderer.Theme.TITLE_BAR_HEIGHT);
            _sysButtonBounds = new Rectangle(ThemeRenderer.Theme.FORM_PADDING / 2 + (ThemeRenderer.Theme.TITLE_BAR_HEIGHT - ThemeRenderer.Theme.SYSTEM_ICON_HEIGHT) / 2, (ThemeRenderer.Theme.TITLE_BAR_HEIGHT - ThemeRenderer.Theme.SYSTEM_ICON_HEIGHT) / 2, ThemeRenderer.Theme.SYSTEM_ICON_WIDTH, ThemeRenderer.Theme.SYSTEM_ICON_HEIGHT);

            _titlebarBounds = new Rectangle(0, 0, Width, ThemeRenderer.Theme.TITLE_BAR_HEIGHT);
        }

        // Paint titlebar
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints the window background and frame, the gradient titlebar, the icon, the
            // caption, the button highlights and finally the button glyphs on top.
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // Window background 
            g.Clear(BackColor);
            // Background
            g.DrawRectangle(ThemeRenderer.Theme.FormBackgroundPen, new Rectangle(0, Padding.Top, DisplayRectangle.Width + Padding.Left, DisplayRectangle.Height));
            // In right-to-left mode a second frame rectangle is drawn one pixel further right.
            if (RightToLeft == RightToLeft.Yes)
            {
                g.DrawRectangle(ThemeRenderer.Theme.FormBackgroundPen, new Rectangle(1, Padding.Top, DisplayRectangle.Width, DisplayRectangle.Height));
            }

            // Titlebar
            using (LinearGradientBrush br = new LinearGradientBrush(new Point(0, 0), new Point(Width, ThemeRenderer.Theme.TITLE_BAR_HEIGHT), ThemeRenderer.Theme.FormTitlebarFillGradientColor1, ThemeRenderer.Theme.FormTitlebarFillGradientColor2))
            {
                g.FillRectangle(br, 0, 0, Width, ThemeRenderer.Theme.TITLE_BAR_HEIGHT);
            }
            // Icon
            g.DrawIcon(this.ICON, _sysButtonBounds);
            // Text
            if (RightToLeft == RightToLeft.Yes)
            {
                var r = new Rectangle();
                r.X = _sysButtonBounds.Right + _sysButtonBounds.Left;
                r.Y = _titlebarBounds.Top;
                r.Width = _xButtonBounds.X - r.X;
                r.Height = _titlebarBounds.Height;

                // These three points map the titlebar's top-left, top-right and bottom-left
                // corners so that x is mirrored across the titlebar, placing the caption on the
                // opposite side for right-to-left text.
                var rtlPoints = new Point[] {
                    new Point(_titlebarBounds.Right - 1, _titlebarBounds.Top),
                    new Point(_titlebarBounds.Left + 1, _titlebarBounds.Top),
                    new Point(_titlebarBounds.Right - 1, _titlebarBounds.Bottom)
                };
                using (Matrix mx = new Matrix(_titlebarBounds, rtlPoints))
                {
                    // The previous transform is restored in finally so the icon and buttons drawn
                    // later use unmirrored coordinates even if drawing the text throws.
                    Matrix oldMx = g.Transform;
                    try
                    {
                        g.Transform = mx;
                        g.DrawString(Text, ThemeRenderer.Theme.TitlebarTextFont, ThemeRenderer.Theme.TitlebarTextBrush, r, ThemeRenderer.Theme.TitlebarTextFormatRightToLeft);
                    }
                    finally
                    {
                        g.Transform = oldMx;
                    }
                }
            }
            else
            {
                var r = new Rectangle();
                r.X = _sysButtonBounds.Right + _sysButtonBounds.Left;
                r.Y = _titlebarBounds.Top;
                r.Width = _minButtonBounds.X - r.X;
                r.Height = _titlebarBounds.Height;
                g.DrawString(Text, ThemeRenderer.Theme.TitlebarTextFont, ThemeRenderer.Theme.TitlebarTextBrush, r, ThemeRenderer.Theme.TitlebarTextFormat);
            }

            // Control buttons background
            bool minButtonVisible = MinimizeBox && ControlBox;
            bool maxButtonVisible = MaximizeBox && ControlBox;

            // At most one highlight is painted since _buttonState holds a single value; the
            // minimize highlight uses the maximize slot when the maximize button is hidden.
            var hoverBrush = ThemeRenderer.Theme.FlatButtonBackgroundHoverLightBrush;
            var pressedBrush = ThemeRenderer.Theme.FlatButtonBackgroundPressedLightBrush;
            if (_buttonState == enControlBoxButtonState.MinOver && minButtonVisible)
            {
                g.FillRectangle(hoverBrush, maxButtonVisible ? _minButtonBounds : _maxButtonBounds);
            }
            if (_buttonState == enControlBoxButtonState.MinDown && minButtonVisible)
            {
                g.FillRectangle(pressedBrush, maxButtonVisible ? _minButtonBounds : _maxButtonBounds);
            }
            if (_buttonState == enControlBoxButtonState.MaxOver && maxButtonVisible)
            {
                g.FillRectangle(hoverBrush, _maxButtonBounds);
            }
            if (_buttonState == enControlBoxButtonState.MaxDown && maxButtonVisible)
            {
                g.FillRectangle(pressedBrush, _maxButtonBounds);
            }
            if (_buttonState == enControlBoxButtonState.XOver && ControlBox)
            {
                g.FillRectangle(hoverBrush, _xButtonBounds);
            }
            if (_buttonState == enControlBoxButtonState.XDown && ControlBox)
            {
                g.FillRectangle(pressedBrush, _xButtonBounds);
            }


            using (Pen buttonForegroundPen = new Pen(ThemeRenderer.Theme.TitlebarTextColor, 2))
            {
                // Minimize button
                if (minButtonVisible)
                {
                    // The minimize glyph is a short horizontal bar at two thirds of the button
                    // height, placed in whichever slot the minimize button occupies.
                    int minX = maxButtonVisible ? _minButtonBounds.X : _maxButtonBounds.X;
                    int minY = maxButtonVisible ? _minButtonBounds.Y : _maxButtonBounds.Y;

                    g.DrawLine(buttonForegroundPen, minX + (int)(_minButtonBounds.Width * 0.33), minY + (int)(_minButtonBounds.Height * 0.66), minX + (int)(_minButtonBounds.Width * 0.66), minY + (int)(_minButtonBounds.Height * 0.66));
                }
                // Maximize button
                if (maxButtonVisible)
                {
                    // The restore glyph draws a back square shifted 3 pixels right, then fills a
                    // front square shifted 3 pixels down with the current button background so it
                    // hides the overlapping lines, and outlines it.
                    if (_maximized)
                    {
                        int x = _maxButtonBounds.X + (int)(_maxButtonBounds.Width * 0.33);
                        int y = _maxButtonBounds.Y + (int)(_maxButtonBounds.Height * 0.36);
                        int width = (int)(_maxButtonBounds.Width * 0.39);
                        int height = (int)(_maxButtonBounds.Height * 0.31);
                        g.DrawRectangle(buttonForegroundPen, x + 3, y, width, height);

                        if (_buttonState == enControlBoxButtonState.MaxOver && maxButtonVisible)
                        {
                            g.FillRectangle(hoverBrush, x, y + 3, width, height);
                        }
                        else if (_buttonState == enControlBoxButtonState.MaxDown && maxButtonVisible)
                        {
                            g.FillRectangle(pressedBrush, x, y + 3, width, height);
                        }
                        else
                        {
                            g.FillRectangle(ThemeRenderer.Theme.FormTitlebarFillGradientColor2Brush, x, y + 3, width, height);
                        }
                        g.DrawRectangle(buttonForegroundPen, x, y + 3, width, height);
                    }
                    else
                    {
                        g.DrawRectangle(buttonForegroundPen, _maxButtonBounds.X + (int)(_maxButtonBounds.Width * 0.33), _maxButtonBounds.Y + (int)(_maxButtonBounds.Height * 0.36), (int)(_maxButtonBounds.Width * 0.39), (int)(_maxButtonBounds.Height * 0.31));
                    }
                }
                // Close button
                if (ControlBox)
                {
                    // The close glyph is two diagonals between one third and two thirds of the
                    // button size.
                    g.DrawLine(buttonForegroundPen, _xButtonBounds.X + (int)(_xButtonBounds.Width * 0.33), _xButtonBounds.Y + (int)(_xButtonBounds.Height * 0.33), _xButtonBounds.X + (int)(_xButtonBounds.Width * 0.66), _xButtonBounds.Y + (int)(_xButtonBounds.Height * 0.66));
                    g.DrawLine(buttonForegroundPen, _xButtonBounds.X + (int)(_xButtonBounds.Width * 0.66), _xButtonBounds.Y + (int)(_xButtonBounds.Height * 0.33), _xButtonBounds.X + (int)(_xButtonBounds.Width * 0.33), _xButtonBounds.Y + (int)(_xButtonBounds.Height * 0.66));
                }
            }
        }

        // Remove change event.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unhooks the static events so the closed form stops receiving global mouse moves and
            // theme changes; errors during removal are swallowed.
            base.OnFormClosed(e);
            try
            {
                ElteRio.Common.MouseMessageFilter.MouseMove -= OnGlobalMouseMove;
            }
            catch { }
            try
            {
                ThemeRenderer.OnThemeChanged -= ThemeChanged;
            }
            catch { }
        }

        /// <summary>
        /// Swallows WM_ACTIVATEAPP when wParam is zero, that is when the application is being
        /// deactivated, so the form never processes that notification.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == CWin32NativeMethods.WM_ACTIVATEAPP && (int)m.WParam == 0)
            {
                return;
            }

            base.WndProc(ref m);

            // The titlebar logic below tests the current cursor position, not the coordinates
            // carried in the message.
            if (this.DesignMode || IsDisposed)
            {
                return;
            }

            // A double click on the titlebar toggles the maximized state.
            if (m.Msg == CWin32NativeMethods.WM_LBUTTONDBLCLK && _titlebarBounds.Contains(PointToClient(Cursor.Position)))
            {
                MaximizeWindow(!_maximized);
            }
            else if (m.Msg == CWin32NativeMethods.WM_MOUSEMOVE && _maximized && _titlebarBounds.Contains(PointToClient(Cursor.Position)) && (!_minButtonBounds.Contains(PointToClient(Cursor.Position)) && !_maxButtonBounds.Contains(PointToClient(Cursor.Position)) && !_xButtonBounds.Contains(PointToClient(Cursor.Position))))
            {
                // A move after a press on a maximized titlebar restores the window under the
                // cursor and continues as a caption drag. The cursor keeps its offset from the
                // nearer edge when it lies within half the old width of that edge; otherwise the
                // window is centred horizontally on it. For example, with a maximized width of
                // 1920, a saved width of 800 and the cursor at client x 1800, 120 from the right,
                // the restored window also puts the cursor 120 from its right edge; at client x
                // 1200 it is centred.
                if (this._headerMouseDown == true)
                {
                    _maximized = false;
                    _headerMouseDown = false;

                    Point currentPosition = PointToClient(Cursor.Position);
                    if (currentPosition.X < Width / 2)
                    {
                        if (currentPosition.X < _previousSize.Width / 2)
                        {
                            Location = new Point(Cursor.Position.X - currentPosition.X, Cursor.Position.Y - currentPosition.Y);
                        }
                        else
                        {
                            Location = new Point(Cursor.Position.X - (_previousSize.Width / 2), Cursor.Position.Y - currentPosition.Y);
                        }
                    }
                    else
                    {
                        if (Width - currentPosition.X < _previousSize.Width / 2)
                        {
                            Location = new Point(Cursor.Position.X - _previousSize.Width + (Width - currentPosition.X), Cursor.Position.Y - currentPosition.Y);
                        }
                        else
                        {
                            Location = new Point(Cursor.Position.X - _previousSize.Width / 2, Cursor.Position.Y - currentPosition.Y);
                        }
                    }

                    // The saved size is applied, then capture is released and HTCAPTION is sent so
                    // Windows moves the restored window with the mouse.
                    Size = _previousSize;
                    CWin32NativeMethods.ReleaseCapture();
                    CWin32NativeMethods.SendMessage(this.Handle, ThemeRenderer.Theme.WM_NCLBUTTONDOWN, ThemeRenderer.Theme.HTCAPTION, 0);
                }
            }
            else if (m.Msg == CWin32NativeMethods.WM_LBUTTONDOWN && _titlebarBounds.Contains(PointToClient(Cursor.Position)) && (!_minButtonBounds.Contains(PointToClient(Cursor.Position)) && !_maxButtonBounds.Contains(PointToClient(Cursor.Position)) && !_xButtonBounds.Contains(PointToClient(Cursor.Position))))
            {
                // A press on an empty part of the titlebar starts a native move only when not
                // maximized; when maximized it just arms the restore-and-drag for the next move.
                if (_maximized == false)
                {
                    CWin32NativeMethods.ReleaseCapture();
                    CWin32NativeMethods.SendMessage(this.Handle, ThemeRenderer.Theme.WM_NCLBUTTONDOWN, ThemeRenderer.Theme.HTCAPTION, 0);
                }
                else
                {
                    _headerMouseDown = true;
                }
            }
            else if (m.Msg == CWin32NativeMethods.WM_LBUTTONUP)
            {
                _headerMouseDown = false;
            }
            else if (m.Msg == CWin32NativeMethods.WM_NCLBUTTONDOWN)
            {
                // Turns a press on a border into an SC_SIZE system command for the matching edge,
                // with the message's lParam passed through; hit-test codes without an entry, such
                // as the caption, leave the direction at zero and send nothing.
                if (!Sizable)
                    return;

                byte sizeDirection = 0;
                if (_resizingLocationsToCmd.ContainsKey((int)m.WParam))
                {
                    sizeDirection = (byte)_resizingLocationsToCmd[(int)m.WParam];
                }

                if (sizeDirection != 0)
                {
                    CWin32NativeMethods.SendMessage(this.Handle, ThemeRenderer.Theme.WM_SYSCOMMAND, CWin32NativeMethods.SC_SIZE | sizeDirection, (int)m.LParam);
                }
            }
        }

        /// <summary>
        /// Shows the form modally, then gives focus back to the window that was active before it
        /// opened; if none was active, ActivateRunningInstance is called with the current process
        /// name.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            IntPtr hActiveWindow = CWin32NativeMethods.GetActiveWindow();
            DialogResult dialogResult = base.ShowDialog();

            if (hActiveWindow != IntPtr.Zero)
            {
                CWin32NativeMethods.SetForegroundWindow(hActiveWindow);
                CWin32NativeMethods.SetActiveWindow(new HandleRef(null, hActiveWindow));
                return dialogResult;
            }
            else
            {
                CWin32NativeMethods.ActivateRunningInstance(Process.GetCurrentProcess().ProcessName);
                return dialogResult;
            }
        }

        /// <summary>
        /// Shows the form modally for the owner, then gives the owner the foreground and activation
        /// back; with no usable owner handle it falls back to ActivateRunningInstance with the
        /// process name.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            DialogResult dialogResult = base.ShowDialog(owner);

            if (owner != null && owner.Handle != IntPtr.Zero)
            {
                CWin32NativeMethods.SetForegroundWindow(owner.Handle);
                CWin32NativeMethods.SetActiveWindow(new HandleRef(null, owner.Handle));
                return dialogResult;
            }
            else
            {
                CWin32NativeMethods.ActivateRunningInstance(Process.GetCurrentProcess().ProcessName);
                return dialogResult;
            }
        }
    }
}
