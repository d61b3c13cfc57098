/*
 * Holds one settable flag, LoginAsExpress, which defaults to false.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CAuthProperties
    {
        public bool LoginAsExpress { get; set; }
    }
}
