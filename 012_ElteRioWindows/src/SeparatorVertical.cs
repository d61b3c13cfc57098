using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Upright counterpart of Separator: a line down the middle of the control, etched (3D) or
    /// drawn in _LineColor.
    /// </summary>
    public class SeparatorVertical : UserControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_SeparatorWidth = 3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_BorderStyle3D = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LineColor = SystemColors.ControlDark;

        /// <summary>
        /// The width is forced odd with a minimum of 1, so the line has a middle column, as
        /// Separator does with its height.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public int _SeparatorWidth
        {
            get { return m_SeparatorWidth; }
            set
            {
                if (value < 1) { m_SeparatorWidth = 1; }
                else { m_SeparatorWidth = (value % 2 == 0) ? value + 1 : value; }

                if (IsHandleCreated) { Refresh(); }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public bool _BorderStyle3D
        {
            get { return m_BorderStyle3D; }
            set { m_BorderStyle3D = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public Color _LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; }
        }

        public SeparatorVertical()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            TabStop = false;
            Width = 3;
            Padding = new Padding(0, 1, 0, 1);
            Enabled = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int x = Width / 2;
            int top = Padding.Top;
            int bottom = Height - Padding.Bottom - 1;

            if (m_BorderStyle3D)
            {
                // A dark line with a light one beside it reads as an etched groove.
                e.Graphics.DrawLine(SystemPens.ControlDark, x, top, x, bottom);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, x + 1, top, x + 1, bottom);
            }
            else
            {
                using (Pen pen = new Pen(m_LineColor))
                {
                    e.Graphics.DrawLine(pen, x, top, x, bottom);
                }
            }
        }
    }
}
