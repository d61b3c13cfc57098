/*
 * Two view models with identical members that describe a currency: ISO code, two names, symbol,
 * exchange rate, audit fields, display order and a linked account. They share no base class except
 * ViewModelBase, so copying from one to the other means naming each property. A member added to
 * one type does not appear in the other. Neither type holds logic.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMAccountingFXHistory : ViewModels.ViewModelBase
    {
        public string CurrencyISOFK { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyName2 { get; set; }
        public string CurrencySymbol { get; set; }
        /// <summary>
        /// Decimal keeps the rate exact in base 10. Nothing here checks that it is positive.
        /// </summary>
        public decimal CurrencyExchangeRate { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// AccountIdFK is the string key; the three fields after it are text about that account.
        /// </summary>
        public string AccountIdFK { get; set; }
        public string AccountCode { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }

    /// <summary>
    /// Same members as VMAccountingFXHistory, in the same order.
    /// </summary>
    public class VMAccountingFX : ViewModels.ViewModelBase
    {
        public string CurrencyISOFK { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyName2 { get; set; }
        public string CurrencySymbol { get; set; }
        public decimal CurrencyExchangeRate { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public int DisplayOrder { get; set; }
        public string AccountIdFK { get; set; }
        public string AccountCode { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }
}
