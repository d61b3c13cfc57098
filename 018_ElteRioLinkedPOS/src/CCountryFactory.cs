/*
 * Picks the ICountry implementation: "SA", compared case-insensitively, yields CKSA; null, blank
 * or any other code yields the no-op CCountry.
 */
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public static class CCountryFactory
    {
        public static ICountry GetCountry(string _CountryCode)
        {
            if (!string.IsNullOrWhiteSpace(_CountryCode) && string.Compare(_CountryCode, "SA", true) == 0)
            {
                return new CKSA();
            }
            else
            {
                return new CCountry();
            }
        }
    }
}
