using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Flat counterpart of Separator: one plain line of LineHeight pixels in LineColor across the
    /// middle of the control, inside the left/right padding.
    /// </summary>
    public class SeparatorSmooth : UserControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_LineHeight = 1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LineColor = SystemColors.ControlDark;

        [Browsable(true)]
        [ReadOnly(false)]
        public int LineHeight
        {
            get { return m_LineHeight; }
            set
            {
                m_LineHeight = (value < 1) ? 1 : value;
                if (IsHandleCreated) { Refresh(); }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public Color LineColor
        {
            get { return m_LineColor; }
            set
            {
                m_LineColor = value;
                if (IsHandleCreated) { Refresh(); }
            }
        }

        public SeparatorSmooth()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            TabStop = false;
            Height = 3;
            Padding = new Padding(1, 0, 1, 0);
            Enabled = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int y = (Height - m_LineHeight) / 2;
            using (SolidBrush brush = new SolidBrush(m_LineColor))
            {
                e.Graphics.FillRectangle(brush, Padding.Left, y, Width - Padding.Horizontal, m_LineHeight);
            }
        }
    }
}
