namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Settings of one integration. Each integration keeps its own settings class (CZapperSettings,
    /// CShopifySettings, CPRALSettings ...) and stores it as JSON with the integration record.
    /// </summary>
    public interface IIntegrationSettings
    {
    }
}
