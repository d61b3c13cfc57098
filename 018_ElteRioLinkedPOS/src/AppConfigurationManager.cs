using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Builds the grid cell styles the order grids share.
    /// </summary>
    public static class AppConfigurationManager
    {
        /// <summary>
        /// A style on the given back colour. The text is white on dark colours and black on light
        /// ones; selected cells keep the back colour and show their text in _SelectionForeColor.
        /// </summary>
        public static DataGridViewCellStyle GetCellStyle(Color _SelectionForeColor, Color _BackColor, FontStyle _FontStyle)
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = _BackColor;
            style.ForeColor = _BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
            style.SelectionForeColor = _SelectionForeColor;
            style.Font = new Font(Control.DefaultFont, _FontStyle);
            return style;
        }
    }

    /// <summary>
    /// Named colours of the order grids.
    /// </summary>
    public static class Colors
    {
        public static readonly Color Dark_Blue_Gray = Color.FromArgb(69, 90, 100);
        public static readonly Color Light_Blue_Gray = Color.FromArgb(236, 239, 241);
    }
}
