/*
 * Contract for SMS settings, with boolean Test and SaveSettings operations.
 */
namespace ElteRio.LinkedPOS
{
    public interface ISMSSettings
    {
        bool Test();
        bool SaveSettings();
    }
}
