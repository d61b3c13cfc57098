/*
 * Restaurant floor object kinds: tables of three outlines and a line.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public enum enRestaurantFloorObjectType
    {
        /// <summary>
        /// None is value 0, the default for an unset field.
        /// </summary>
        None,
        RectangleTable,
        OvalHorizontalTable,
        OvalVerticalTable,
        Line,
    }
}
