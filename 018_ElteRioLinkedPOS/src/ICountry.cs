/*
 * Contract for country-specific behaviour. IsCountry tests a country code, and each GenerateQRCode
 * overload returns a string for one of six order or reservation records.
 */
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public interface ICountry
    {
        bool IsCountry(string _CountryCode);
        string GenerateQRCode(VMSaleOrder _SaleOrder);
        string GenerateQRCode(VMSaleOrdersReturned _SaleOrderReturned);
        string GenerateQRCode(VMSaleOrderOnLayby _SaleOrderOnLayby);
        string GenerateQRCode(VMRestuOrder _RestuOrder);
        string GenerateQRCode(VMRestuOrdersReturned _RestuOrderReturned);
        string GenerateQRCode(VMPropertyReservations _PropertyReservations);
    }
}
