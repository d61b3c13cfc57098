using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows.Theme;

namespace ElteRio.Windows
{
    /// <summary>
    /// Label framed by a one-pixel line in the theme's border colour, used for the totals and the
    /// number screens of the sales terminals.
    /// </summary>
    public class LabelBordered : Label
    {
        public LabelBordered()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen pen = new Pen(ThemeRenderer.Theme.BorderDefaultColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
