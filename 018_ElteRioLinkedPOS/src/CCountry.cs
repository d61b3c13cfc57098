/*
 * Default ICountry for countries with no special rules: it never claims a country code and returns
 * an empty QR payload for every order type. CKSA overrides it, and CCountryFactory returns this
 * class for any other code.
 */
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class CCountry : ICountry
    {
        public virtual bool IsCountry(string _CountryCode)
        {
            return false;
        }

        /// <summary>
        /// Each overload is virtual, so a subclass replaces only the order types it supports.
        /// </summary>
        public virtual string GenerateQRCode(VMSaleOrder _SaleOrder)
        {
            return "";
        }
        public virtual string GenerateQRCode(VMSaleOrdersReturned _SaleOrderReturned)
        {
            return "";
        }
        public virtual string GenerateQRCode(VMSaleOrderOnLayby _SaleOrderOnLayby)
        {
            return "";
        }
        public virtual string GenerateQRCode(VMRestuOrder _RestuOrder)
        {
            return "";
        }
        public virtual string GenerateQRCode(VMRestuOrdersReturned _RestuOrderReturned)
        {
            return "";
        }

        public virtual string GenerateQRCode(VMPropertyReservations _PropertyReservations)
        {
            return "";
        }

    }
}
