using System;
using System.Drawing;
using ElteRio.IntegrationKit;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// Holds the theme every control paints with. Setting Theme raises OnThemeChanged so open
    /// forms and controls can repaint with the new colours.
    /// </summary>
    public static class ThemeRenderer
    {
        private static ITheme m_Theme = new LinkedPOSTheme();

        public static event Action<ITheme> OnThemeChanged;

        public static ITheme Theme
        {
            get { return m_Theme; }
            set
            {
                m_Theme = value;
                OnThemeChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Returns a copy of the icon at the given size, mirrored left to right, for title bars
        /// laid out right-to-left.
        /// </summary>
        public static Icon FlipIcon(Icon _Icon, int _Width, int _Height)
        {
            using (Bitmap l_Bitmap = new Bitmap(_Width, _Height))
            {
                using (Graphics g = Graphics.FromImage(l_Bitmap))
                {
                    g.DrawIcon(_Icon, new Rectangle(0, 0, _Width, _Height));
                }
                l_Bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
                return Icon.FromHandle(l_Bitmap.GetHicon());
            }
        }
    }
}
