/*
 * Supplies the shared colours, pen and brushes used to draw floor objects, plus minimum-size and
 * resize-margin constants. The three brushes are built lazily on their first read and then cached
 * in static fields, so every caller receives the same brush instance for the life of the process.
 */
using System.Drawing;

namespace ElteRio.LinkedPOS
{
    public static class FloorConstants
    {
        private static Color m_TextColor = Color.White;
        public static Color TextColor { get { return m_TextColor; } }

        /// <summary>
        /// Returns the stock Pens.Black object, which is shared process-wide; disposing it throws,
        /// so callers must leave it alone.
        /// </summary>
        public static Pen BorderColor { get { return Pens.Black; } }

        private static Brush m_BackColor = null;
        public static Brush BackColor
        {
            get
            {
                // The cached brush is handed to every caller, so disposing it would break every
                // later draw that reads this property.
                if (m_BackColor == null)
                {
                    // Uses the same colour text that FloorObject's constructor gives new objects
                    // as their BackColor.
                    m_BackColor = new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#d5a667"));
                }
                return m_BackColor;
            }
        }

        private static Brush m_OccupiedBackColor = null;
        public static Brush OccupiedBackColor
        {
            get
            {
                if (m_OccupiedBackColor == null)
                {
                    m_OccupiedBackColor = new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#1DBF73"));
                }
                return m_OccupiedBackColor;
            }
        }

        private static Brush m_NotInUseBackColor = null;
        public static Brush NotInUseBackColor
        {
            get
            {
                if (m_NotInUseBackColor == null)
                {
                    m_NotInUseBackColor = new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#CCCCCC"));
                }
                return m_NotInUseBackColor;
            }
        }

        private static Color m_NotInUseTextColor = System.Drawing.ColorTranslator.FromHtml("#888888");
        public static Color NotInUseTextColor { get { return m_NotInUseTextColor; } }

        /// <summary>
        /// Lower bounds for a canvas control's width and height; the height constant's name is
        /// spelled CANVAS_CONTROL_MIN_HIGHT, and any rename must update every reference.
        /// </summary>
        public const int CANVAS_CONTROL_MIN_WIDTH = 25;
        public const int CANVAS_CONTROL_MIN_HIGHT = 25;
        public const int RESIZE_MARGIN = 11;
    }
}
