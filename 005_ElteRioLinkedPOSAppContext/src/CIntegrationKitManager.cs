using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// Holds the connector through which integrations reach the application: the cache registers
    /// itself while it is loaded (CAppCache.subInit) and withdraws when disposed.
    /// </summary>
    public static class CIntegrationKitManager
    {
        public static CIntegrationKitConnector Connector { get; } = new CIntegrationKitConnector();
    }

    public class CIntegrationKitConnector
    {
        public IAppCache IntegrationAppContext { get; set; }
    }
}
