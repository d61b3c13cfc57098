/*
 * Two currency list records with the same members apart from IsSelected, which VMLSTCurrency keeps
 * as a nullable int and VMLSTCurrency2 as a bool that defaults to false. Copying between the two
 * needs a conversion for that field. A null IsSelected in the first type has no direct bool
 * counterpart.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTCurrency : ViewModelBase
    {
        /// <summary>
        /// Three characters fits an ISO 4217 currency code. The attribute is metadata, and the
        /// setter does not enforce it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string CurrencyISOPK { get; set; }
        public string CurrencyTextId { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyName2 { get; set; }
        public string CurrencySymbol { get; set; }
        public int? StatusIdFK { get; set; }
        public string StatusName { get; set; }
        /// <summary>
        /// DisplayOrder, StatusIdFK, IsDisabled and IsSelected are nullable, so an unset value is
        /// null rather than 0.
        /// </summary>
        public int? DisplayOrder { get; set; } = null;
        public int? IsDisabled { get; set; }
        public int? IsSelected { get; set; }
        public string AccountIdFK { get; set; }
        public string AccountCode { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }
    public class VMLSTCurrency2 : ViewModelBase
    {
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string CurrencyISOPK { get; set; }
        public string CurrencyTextId { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyName2 { get; set; }
        public string CurrencySymbol { get; set; }
        public int? StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public int? DisplayOrder { get; set; } = null;
        public int? IsDisabled { get; set; }
        /// <summary>
        /// A bool here, unlike the nullable int in VMLSTCurrency.
        /// </summary>
        public bool IsSelected { get; set; } = false;
        public string AccountIdFK { get; set; }
        public string AccountCode { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }
}
