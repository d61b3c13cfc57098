// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// Borders, fills, styles and alignment values, kept as the program sets them.
using System;
using System.Drawing;

namespace FastReport
{
    [Flags]
    public enum BorderLines
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        All = 15
    }

    public enum LineStyle
    {
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        Double
    }

    public enum HorzAlign
    {
        Left,
        Right,
        Center,
        Justify
    }

    public enum VertAlign
    {
        Top,
        Center,
        Bottom
    }

    public class Border
    {
        public BorderLines Lines { get; set; } = BorderLines.None;
        public float Width { get; set; } = 1;
        public LineStyle Style { get; set; } = LineStyle.Solid;
    }

    public abstract class FillBase
    {
    }

    public class SolidFill : FillBase
    {
        public SolidFill(Color color)
        {
            Color = color;
        }

        internal Color Color { get; private set; }
    }

    public class LinearGradientFill : FillBase
    {
        public LinearGradientFill(Color startColor, Color endColor, int angle, float focus, float contrast)
        {
            StartColor = startColor;
            EndColor = endColor;
            Angle = angle;
            Focus = focus;
            Contrast = contrast;
        }

        internal Color StartColor { get; private set; }
        internal Color EndColor { get; private set; }
        internal int Angle { get; private set; }
        internal float Focus { get; private set; }
        internal float Contrast { get; private set; }
    }

    public class Style
    {
        public string Name { get; set; } = "";
        public FillBase Fill { get; set; }
        public Font Font { get; set; }
    }

    public class StyleCollection : System.Collections.ObjectModel.Collection<Style>
    {
    }
}
