/*
 * Wraps content in a title bar with maximize/restore and close buttons above a working-area panel,
 * and adapts to whatever hosts it: a form, a container inside a form, a user control, or a
 * tool-strip drop-down. When the parent changes, the control records the host in fields. The
 * resize handler, the maximize/restore click and the OK/Cancel methods then act on that recorded
 * host, either through the form (window state, DialogResult, Close) or by resizing, centering or
 * removing the host user control. The host's size is saved when maximizing so restore can bring it
 * back and center it. The designer class lets the working-area panel take child controls at design
 * time.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel.Design;
using ElteRio.DbClient;
using System.Windows.Forms.Design;
using System.Diagnostics;

namespace ElteRio.Windows
{
    #region Control

    /// <summary>
    /// MDI 패널
    /// </summary>
    [Designer(typeof(MDIChildPanelDesigner))]
    public class MDIChildPanel : UserControl
    {
        #region 멤버 변수

        // 일반 상태에 대한 폭과 높이
        int m_NormalWidth = 0;
        /// <summary>
        /// Both normal-size values are written only on the normal-to-maximized step when a host
        /// user control exists, and are read back on restore; until then they are 0.
        /// </summary>
        int m_NormalHeight = 0;

        // 호스트의 폼과 사용자 컨트롤
        Form m_HostForm = null;
        /// <summary>
        /// Set when this panel's parent is a user control; that user control, not this panel, is
        /// what gets centered, stretched or removed from its parent.
        /// </summary>
        UserControl m_HostUserControl = null;
        /// <summary>
        /// Set when the host user control is placed directly in a drop-down; while set, Cancel,
        /// CancelHide and OKHide leave the host alone and only raise their events, and OK skips
        /// removing the user control.
        /// </summary>
        ToolStripDropDown m_HostToolStripDropDown = null;

        // 이벤트 핸들러들
        public delegate void OnOKHandler();
        /// <summary>
        /// OnOKHide receives the first child control (or this panel if it has none), while
        /// OnCancelHide always receives this panel.
        /// </summary>
        public delegate void OnOKHideHandler(object sender);
        public delegate void OnCancelHandler();
        public delegate void OnCancelHideHandler(object sender);
        public event OnOKHandler OnOK;
        public event OnOKHideHandler OnOKHide;
        public event OnCancelHandler OnCancel;
        public event OnCancelHideHandler OnCancelHide;

        // 조각의 진행상태
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enControlState m_ControlState = enControlState.Normal;

        // 최대최소화 버튼의 가용 여부
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_MinMaxButtonEnabled = true;

        // 종료 버튼의 가용 여부
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected bool m_CloseButtonEnabled = true;

        #endregion


        #region 속성

        /// <summary>
        /// 디자인모드 여부
        /// </summary>
        public bool IsDesignMode
        {
            // Checks get more indirect as they go: the component's own DesignMode flag, the
            // license usage mode, then any ancestor's site in design mode (needed for nested
            // controls, whose own flag can be false), and finally whether the running process is
            // named devenv.
            get
            {
                if (DesignMode) return true;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
                for (Control c = this; c != null; c = c.Parent) {
                    if (c.Site != null && c.Site.DesignMode) return true;
                }

                return Process.GetCurrentProcess().ProcessName == "devenv";
            }
        }


        /// <summary>
        /// 작업영역 판넬
        /// <para>디자인모드에서 이 작업영역에 각종 제어 컨트롤들을 배치해야한다.</para>
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea 
        { 
            get
            {
                return pnlWorkingArea;
            }
        }



        /// <summary>
        /// 진행상태(최대화,최소화)
        /// </summary>
        public enControlState ControlState
        {
            get
            {
                return m_ControlState;
            }
            set
            {
                // Changing the state here moves or resizes nothing; it only decides how the next
                // resize or maximize/restore click treats the host.
                m_ControlState = value;
            }
        }


        /// <summary>
        /// 최대최소화 버튼 가용여부
        /// </summary>
        public bool MinMaxButtonEnabled
        {
            get
            {
                return m_MinMaxButtonEnabled;
            }
            set
            {
                m_MinMaxButtonEnabled = value;
                // The label is updated at once, and OnLoad applies the stored flag again when the
                // control loads.
                if (lblMinMaxButton != null)
                {
                    lblMinMaxButton.Enabled = value;
                }
            }
        }


        /// <summary>
        /// 종료 버튼 가용여부
        /// </summary>
        public bool CloseButtonEnabled
        {
            get
            {
                return m_CloseButtonEnabled;
            }
            set
            {
                m_CloseButtonEnabled = value;
                if (lblCloseButton != null)
                {
                    lblCloseButton.Enabled = value;
                }
            }
        }

        #endregion

        #region 생성자

        /// <summary>
        /// 생성자
        /// </summary>
        public MDIChildPanel()
        {
            InitializeComponent();

            // Any change to the working area's Dock is immediately reverted, so the panel keeps
            // filling its table cell whatever a designer or caller sets.
            pnlWorkingArea.DockChanged += (sender, e) =>
            {
                if (pnlWorkingArea.Dock != DockStyle.Fill)
                {
                    pnlWorkingArea.Dock = DockStyle.Fill;
                }
            };
        }

        #endregion


        #region 이벤트 처리

        /// <summary>
        /// 로드이벤트 핸들러 - 최대화,최소화와 종료버튼의 활성화 여부
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 디자인 모드에서는 실행 하지 않는다
            if (IsDesignMode) return;

            // At run time the stored flags are pushed onto the labels again so values set before
            // load take effect.
            if (lblMinMaxButton != null)
            {
                lblMinMaxButton.Enabled = m_MinMaxButtonEnabled;
            }
            if (lblCloseButton != null)
            {
                lblCloseButton.Enabled = m_CloseButtonEnabled;
            }
        }

        /// <summary>
        /// 사이즈변경 핸들러
        /// </summary>
        private void Container_SizeChanged(object sender, EventArgs e)
        {
            // 디자인 모드에서는 실행하지 않는다
            if (IsDesignMode) return;

            // 폼일 경우
            if (sender is Form)
            {
            }
            // 사용자 컨트롤일 경우
            else if (sender is UserControl)
            {
                // Runs when the host user control's container resizes, once that handler has been
                // attached in the parent-change logic.
                UserControl uc = sender as UserControl;
                if (m_HostUserControl != null && uc != null)
                {
                    if (m_ControlState == enControlState.Normal)
                    {
                        // In normal state the host is centered and clamped at 0: a 800-wide area
                        // with a 500-wide host gives Left = (800 - 500) / 2 = 150, while a
                        // 400-wide area gives 0 because 400 <= 500.
                        m_HostUserControl.Left = uc.DisplayRectangle.Width <= m_HostUserControl.Width ? 0 : (uc.DisplayRectangle.Width - m_HostUserControl.Width) / 2;
                        m_HostUserControl.Top = uc.DisplayRectangle.Height <= m_HostUserControl.Height ? 0 : (uc.DisplayRectangle.Height - m_HostUserControl.Height) / 2;
                    }
                    else
                    {
                        // In maximized state the host is stretched over the container's whole
                        // display area from its top-left corner.
                        m_HostUserControl.Location = new Point(0, 0);
                        m_HostUserControl.Width = uc.DisplayRectangle.Width;
                        m_HostUserControl.Height = uc.DisplayRectangle.Height;
                    }
                }
            }
            // 패널일 경우
            else if (sender is Panel)
            {
                // Same centering and stretching rules as the user-control case, applied when the
                // container is a panel.
                Panel pl = sender as Panel;
                if (m_HostUserControl != null && pl != null)
                {
                    if (m_ControlState == enControlState.Normal)
                    {
                        m_HostUserControl.Left = pl.DisplayRectangle.Width <= m_HostUserControl.Width ? 0 : (pl.DisplayRectangle.Width - m_HostUserControl.Width) / 2;
                        m_HostUserControl.Top = pl.DisplayRectangle.Height <= m_HostUserControl.Height ? 0 : (pl.DisplayRectangle.Height - m_HostUserControl.Height) / 2;
                    }
                    else
                    {
                        m_HostUserControl.Location = new Point(0, 0);
                        m_HostUserControl.Width = pl.DisplayRectangle.Width;
                        m_HostUserControl.Height = pl.DisplayRectangle.Height;
                    }
                }
            }
        }


        /// <summary>
        /// 부모 변화 이벤트
        /// </summary>
        private void ControlBoxContainer_ParentChanged(object sender, EventArgs e)
        {
            // 디자인 모드에서는 실행하지 않는다
            if (IsDesignMode) return;

            // 부모가 없으면
            if (Parent == null)
            {
                // Clearing Dock when detached lets the panel keep an explicit size until it is
                // added somewhere again.
                Dock = DockStyle.None;
                return;
            }

            // 부모가 폼이면
            if (Parent is Form)
            {
                // A form parent is handled through window state and Close, so no user-control host
                // is recorded.
                m_HostForm = Parent as Form;
            }
            // 부모의 부모가 폼이면
            else if (Parent.Parent != null && Parent.Parent is Form)
            {
                // When a container sits directly in a form, that container is made to fill the
                // form and the form becomes the host.
                m_HostForm = Parent.Parent as Form;
                Parent.Dock = DockStyle.Fill;
            }
            // 부모가 UC이면
            else if (Parent is UserControl)
            {
                // The parent user control becomes the host and is brought to the front of its own
                // siblings.
                m_HostUserControl = Parent as UserControl;
                m_HostUserControl.BringToFront();

                // 상위 UC가 변경될 때
                m_HostUserControl.ParentChanged += (sndr, evt) =>
                {
                    // 상위에 폼이 있는 경우
                    if (m_HostUserControl.Parent != null)
                    {
                        if (m_HostUserControl.Parent is Form)
                        {
                            m_HostForm = m_HostUserControl.Parent as Form;
                            m_HostUserControl.Dock = DockStyle.Fill;
                            return;
                        }
                        // UC가 드랍다운의 최상위가 된 경우
                        else if (m_HostUserControl.Parent is ToolStripDropDown)
                        {
                            m_HostToolStripDropDown = m_HostUserControl.Parent as ToolStripDropDown;
                            return;
                        }


                        // 상위UC의 크기가 변화할 때
                        m_HostUserControl.Parent.SizeChanged += Container_SizeChanged;

                        // Positions the host at once, without waiting for the first resize; the
                        // event args passed are those of this panel's parent change.
                        Container_SizeChanged(m_HostUserControl.Parent, e);
                        m_HostUserControl.BringToFront();
                    }
                };
            }


            // 채우기
            Dock = DockStyle.Fill;
        }


        /// <summary>
        /// 최대화/최소화 버튼 Click
        /// </summary>
        private void btnControlBoxMinimizeMaximize_Click(object sender, EventArgs e)
        {
            // 디자인 모드에서는 실행하지 않는다
            if (IsDesignMode) return;

            // 버튼이 비활성 상태라면
            if (!m_MinMaxButtonEnabled) return;


            // 일반상태 => 최대상태
            if (m_ControlState == enControlState.Normal)
            {
                // The current host size is saved before it is stretched, so a later restore can
                // bring it back.
                if (m_HostUserControl != null)
                {
                    m_NormalWidth = m_HostUserControl.Width;
                    m_NormalHeight = m_HostUserControl.Height;
                }

                // 폼이면
                if (m_HostForm != null)
                {
                    // A form host is maximized through its window state; the user-control branch
                    // is then skipped.
                    m_HostForm.WindowState = FormWindowState.Maximized;
                }
                // 사용자 컨트롤이면
                else if (m_HostUserControl != null && m_HostUserControl.Parent != null)
                {
                    // Without a form host, the user control is stretched over its parent's display
                    // area.
                    m_HostUserControl.Location = new Point(0, 0);
                    m_HostUserControl.Width = m_HostUserControl.Parent.DisplayRectangle.Width;
                    m_HostUserControl.Height = m_HostUserControl.Parent.DisplayRectangle.Height;
                }

                // The state flips even if no host is known, so the next click takes the restore
                // path.
                m_ControlState = enControlState.Maximized;
            }
            // 최대상태 => 일반상태
            else
            {
                // 폼이면
                if (m_HostForm != null)
                {
                    m_HostForm.WindowState = FormWindowState.Normal;
                }
                // 사용자 컨트롤이면
                else if (m_HostUserControl != null && m_HostUserControl.Parent != null)
                {
                    // Restore re-centers using the saved size: a 1000 x 700 area with a saved 600
                    // x 400 gives Location (200, 150); a side that is not larger than the saved
                    // size gives 0.
                    m_HostUserControl.Location = new Point(
                        m_HostUserControl.Parent.DisplayRectangle.Width <= m_NormalWidth ? 0 : (m_HostUserControl.Parent.DisplayRectangle.Width - m_NormalWidth) / 2,
                        m_HostUserControl.Parent.DisplayRectangle.Height <= m_NormalHeight ? 0 : (m_HostUserControl.Parent.DisplayRectangle.Height - m_NormalHeight) / 2
                        );
                    m_HostUserControl.Width = m_NormalWidth;
                    m_HostUserControl.Height = m_NormalHeight;
                }

                m_ControlState = enControlState.Normal;
            }
        }


        /// <summary>
        /// 종료버튼 Click
        /// </summary>
        private void btnControlBoxClose_Click(object sender, EventArgs e)
        {
            // 디자인 모드에서는 실행하지 않는다
            if (IsDesignMode) return;

            // 버튼이 비활성 상태라면
            if (!m_CloseButtonEnabled) return;

            // Order matters: BeforeClosing closes the form or detaches the host, Cancel then
            // raises OnCancel for subscribers, and AfterClosing runs last as an override hook.
            // When the host was detached, its Parent is null, so Cancel's removal branch does
            // nothing.
            BeforeClosing();
            Cancel();
            AfterClosing();
        }


        /// <summary>
        /// 종료 직전 단계
        /// </summary>
        public virtual void BeforeClosing()
        {
            // 폼인  경우
            if (m_HostForm != null)
            {
                // Unlike Cancel, this step does not check for a drop-down host, so a host user
                // control is removed from a drop-down too.
                m_HostForm.Close();
            }
            // 사용자 컨트롤인 경우
            else if (m_HostUserControl != null && m_HostUserControl.Parent != null)
            {
                m_HostUserControl.Parent.Controls.Remove(m_HostUserControl);
            }
        }


        /// <summary>
        /// 확인
        /// </summary>
        public virtual void OK()
        {
            // 폼인 경우
            if (m_HostForm != null)
            {
                // DialogResult is set before Close so a caller of ShowDialog reads OK.
                m_HostForm.DialogResult = DialogResult.OK;
                m_HostForm.Close();
            }
            // 사용자 컨트롤인 경우
            else if (m_HostToolStripDropDown == null && m_HostUserControl != null && m_HostUserControl.Parent != null)
            {
                // A user-control host inside a drop-down is left in place; only the OnOK event
                // fires.
                m_HostUserControl.Parent.Controls.Remove(m_HostUserControl);
            }

            // OK이벤트
            if (OnOK != null) OnOK();
        }


        /// <summary>
        /// 확인(현재 조각을 숨김)
        /// </summary>
        public virtual void OKHide()
        {
            // TooltipStripPanel이 아닌 경우
            if (m_HostToolStripDropDown == null)
            {
                // 폼인 경우
                if (m_HostForm != null)
                {
                    // The form is not closed here; with a modal form, assigning DialogResult is
                    // what ends the dialog.
                    m_HostForm.DialogResult = DialogResult.OK;
                }
                // 사용자 컨트롤인 경우
                else if (m_HostUserControl != null && m_HostUserControl.Parent != null)
                {
                    m_HostUserControl.Parent.Controls.Remove(m_HostUserControl);
                }
            }

            // OK이벤트
            if (OnOKHide != null) OnOKHide(Controls.Count > 0 ? Controls[0] : this);
        }




        /// <summary>
        /// 취소
        /// </summary>
        public virtual void Cancel()
        {
            // TooltipStripPanel이 아닌 경우
            if (m_HostToolStripDropDown == null) 
            {
                // 폼인 경우
                if (m_HostForm != null)
                {
                    // Cancel closes a form host without setting DialogResult.
                    m_HostForm.Close();
                }
                // 사용자 컨트롤이 경우
                else if (m_HostUserControl != null && m_HostUserControl.Parent != null)
                {
                    m_HostUserControl.Parent.Controls.Remove(m_HostUserControl);
                }
            }
           

            // Cancel이벤트
            if (OnCancel != null) OnCancel();
        }


        /// <summary>
        /// 캔슬(현재 조각을 숨김)
        /// </summary>
        public virtual void CancelHide()
        {
            // TooltipStripPanel이 아닌 경우
            if (m_HostToolStripDropDown == null) 
            {
                // 폼인 경우
                if (m_HostForm != null)
                {
                    // As in OKHide, assigning DialogResult without calling Close is what ends a
                    // modal dialog.
                    m_HostForm.DialogResult = DialogResult.Cancel;
                }
                // 사용자 컨트롤이 경우
                else if (m_HostUserControl != null && m_HostUserControl.Parent != null)
                {
                    m_HostUserControl.Parent.Controls.Remove(m_HostUserControl);
                }
            }
            

            // Cancel이벤트
            if (OnCancelHide != null) OnCancelHide(this);
        }



        /// <summary>
        ///  종료 이후 단계
        /// </summary>
        public virtual void AfterClosing()
        {
            
        }
        #endregion


        #region Private methods

        /// <summary>
        /// 최대화 버튼에 마우스가 올라갔을 경우
        /// </summary>
        private void lblMinMaxButton_MouseMove(object sender, MouseEventArgs e)
        {
            // 버튼이 비활성화 상태라면
            if (!m_MinMaxButtonEnabled) return;

            // 버튼이미지 변경
            lblMinMaxButton.Image = Properties.Resources.maximize_sele;
        }

        /// <summary>
        /// 최대화 버튼에 마우스가 빠져나왔을 경우
        /// </summary>
        private void lblMinMaxButton_MouseLeave(object sender, EventArgs e)
        {
            // 버튼이 비활성화 상태라면
            if (!m_MinMaxButtonEnabled) return;

            // 버튼이미지 변경
            lblMinMaxButton.Image = Properties.Resources.maximize;
        }

        /// <summary>
        /// 닫기 버튼에 마우스가 올라갔을 경우
        /// </summary>
        private void lblCloseButton_MouseMove(object sender, MouseEventArgs e)
        {
            // 버튼이 비활성화 상태라면
            if (!m_CloseButtonEnabled) return;

            // 버튼이미지 변경
            lblCloseButton.Image = Properties.Resources.close_sele;
        }

        /// <summary>
        /// 닫기 버튼에 마우스가 빠져나왔을 경우
        /// </summary>
        private void lblCloseButton_MouseLeave(object sender, EventArgs e)
        {
            // 버튼이 비활성화 상태라면
            if (!m_CloseButtonEnabled) return;

            // 버튼이미지 변경
            lblCloseButton.Image = Properties.Resources.close;
        }

        #endregion


        #region 디자이너에 등록된 컨트롤 초기화

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblTitlbebar;
        /// <summary>
        /// Public, unlike the other designer fields, and also exposed through WorkingArea for
        /// design-time content.
        /// </summary>
        public System.Windows.Forms.Panel pnlWorkingArea;
        private System.Windows.Forms.Label lblCloseButton;
        private System.Windows.Forms.Label lblMinMaxButton;
        private System.Windows.Forms.TableLayoutPanel tblControlBox;

        /// <summary>
        /// Disposes the components container only on explicit disposal; child controls are released
        /// by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column table whose first row is a fixed 25-pixel title bar and whose
        /// second row is the working area. The title bar has a stretching column and a 56-pixel
        /// column holding the maximize and close labels, which act as buttons through their Click,
        /// MouseMove and MouseLeave handlers. The ParentChanged hook is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblMain = new TableLayoutPanelEx();
            this.tblTitlbebar = new TableLayoutPanelEx();
            this.tblControlBox = new TableLayoutPanelEx();
            this.lblCloseButton = new Label();
            this.lblMinMaxButton = new Label();
            this.pnlWorkingArea = new System.Windows.Forms.Panel();
            this.tblMain.SuspendLayout();
            this.tblTitlbebar.SuspendLayout();
            this.tblControlBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.SystemColors.Control;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblTitlbebar, 0, 0);
            this.tblMain.Controls.Add(this.pnlWorkingArea, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(3, 3);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(494, 394);
            this.tblMain.TabIndex = 0;
            // 
            // tblTitlbebar
            // 
            this.tblTitlbebar.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tblTitlbebar.BackgroundImage = global::ElteRio.Windows.Properties.Resources.bkg;
            this.tblTitlbebar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblTitlbebar.ColumnCount = 2;
            this.tblTitlbebar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTitlbebar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tblTitlbebar.Controls.Add(this.tblControlBox, 1, 0);
            this.tblTitlbebar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTitlbebar.Location = new System.Drawing.Point(0, 0);
            this.tblTitlbebar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblTitlbebar.Name = "tblTitlbebar";
            this.tblTitlbebar.RowCount = 1;
            this.tblTitlbebar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTitlbebar.Size = new System.Drawing.Size(494, 25);
            this.tblTitlbebar.TabIndex = 0;
            // 
            // tblControlBox
            // 
            this.tblControlBox.BackColor = System.Drawing.Color.Transparent;
            this.tblControlBox.BackgroundImage = global::ElteRio.Windows.Properties.Resources.control_box;
            this.tblControlBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tblControlBox.ColumnCount = 2;
            this.tblControlBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControlBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControlBox.Controls.Add(this.lblCloseButton, 1, 0);
            this.tblControlBox.Controls.Add(this.lblMinMaxButton, 0, 0);
            this.tblControlBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControlBox.Location = new System.Drawing.Point(440, 0);
            this.tblControlBox.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tblControlBox.Name = "tblControlBox";
            this.tblControlBox.RowCount = 1;
            this.tblControlBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControlBox.Size = new System.Drawing.Size(54, 25);
            this.tblControlBox.TabIndex = 0;
            // 
            // lblCloseButton
            // 
            this.lblCloseButton.Image = global::ElteRio.Windows.Properties.Resources.close;
            this.lblCloseButton.Location = new System.Drawing.Point(27, 3);
            this.lblCloseButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.lblCloseButton.Name = "lblCloseButton";
            this.lblCloseButton.Size = new System.Drawing.Size(23, 21);
            this.lblCloseButton.TabIndex = 1;
            this.lblCloseButton.Click += new System.EventHandler(this.btnControlBoxClose_Click);
            this.lblCloseButton.MouseLeave += new System.EventHandler(this.lblCloseButton_MouseLeave);
            this.lblCloseButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCloseButton_MouseMove);
            // 
            // lblMinMaxButton
            // 
            this.lblMinMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinMaxButton.Image = global::ElteRio.Windows.Properties.Resources.maximize;
            this.lblMinMaxButton.Location = new System.Drawing.Point(1, 3);
            this.lblMinMaxButton.Margin = new System.Windows.Forms.Padding(1, 3, 0, 1);
            this.lblMinMaxButton.Name = "lblMinMaxButton";
            this.lblMinMaxButton.Size = new System.Drawing.Size(26, 21);
            this.lblMinMaxButton.TabIndex = 0;
            this.lblMinMaxButton.Click += new System.EventHandler(this.btnControlBoxMinimizeMaximize_Click);
            this.lblMinMaxButton.MouseLeave += new System.EventHandler(this.lblMinMaxButton_MouseLeave);
            this.lblMinMaxButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMinMaxButton_MouseMove);
            // 
            // pnlWorkingArea
            // 
            this.pnlWorkingArea.BackColor = System.Drawing.SystemColors.Control;
            this.pnlWorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkingArea.Location = new System.Drawing.Point(0, 25);
            this.pnlWorkingArea.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pnlWorkingArea.Name = "pnlWorkingArea";
            this.pnlWorkingArea.Size = new System.Drawing.Size(494, 369);
            this.pnlWorkingArea.TabIndex = 1;
            // 
            // MDIChildPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.BackgroundImage = global::ElteRio.Windows.Properties.Resources.bkg2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "MDIChildPanel";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Size = new System.Drawing.Size(500, 400);
            this.ParentChanged += new System.EventHandler(this.ControlBoxContainer_ParentChanged);
            this.tblMain.ResumeLayout(false);
            this.tblTitlbebar.ResumeLayout(false);
            this.tblControlBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion

    #region Designer

    /// <summary>
    /// MDI 조각의 디자이너
    /// <para>WorkingArea속성이 지정한 판넬가 자식 컨트롤로 붙어지도록 컨트롤 배치를 제어한다</para>
    /// </summary>
    public class MDIChildPanelDesigner : ControlDesigner
    {

        /// <summary>
        /// EnableDesignMode registers the working-area panel under the name WorkingArea so the
        /// designer lets controls be dropped into it and serializes them as its children.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            if (Control is MDIChildPanel)
            {
                EnableDesignMode(((MDIChildPanel)Control).WorkingArea, "WorkingArea");
            }
        }


        /// <summary>
        /// Adds no filtering of its own; every property is passed through from the base designer.
        /// </summary>
        protected override void PreFilterProperties(IDictionary properties)
        {
            base.PreFilterProperties(properties);
        }
    }

    #endregion
}
