/*
 * Adds a public parameterless constructor to POSConstants that runs no code.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public partial class POSConstants
    {
        public POSConstants()
        {

        }
    }
}
