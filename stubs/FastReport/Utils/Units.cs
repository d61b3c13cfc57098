// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// Sizes of units in report pixels (96 pixels per inch).
namespace FastReport.Utils
{
    public static class Units
    {
        public const float Millimeters = 3.78f;
        public const float HundrethsOfInch = 0.96f;
    }

    public enum UIStyle
    {
        VistaGlass
    }
}
