/*
 * Internal contract for controls that can refresh their list display.
 */
namespace ElteRio.LinkedPOS
{
    interface IPOSDataControl
    {
        void RefreshListControl();
    }
}
