/*
 * Describes one payment card account: card number, card type id, linked account number and IBAN,
 * provider branch details, owning office and status.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMCardAccounts : ViewModels.ViewModelBase
    {
        public string CardAccountIdPK { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Integer link to a card type. LSTCardTypes has a matching integer CardTypeIdPK, but
        /// nothing here checks that the link is valid.
        /// </summary>
        public Int32 CardTypeIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string IBAN { get; set; }
        public string CardName { get; set; }
        public string ProviderName { get; set; }
        public string ProviderCode { get; set; }
        public string ProviderBranchName { get; set; }
        public string ProviderBranchPhone { get; set; }
        public string ProviderBranchFax { get; set; }
        public string ProviderBranchEmail { get; set; }
        public string ProviderBranchAddress { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string Comments { get; set; }
        public Int32 OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        /// <summary>
        /// Status is kept as an id and a name side by side. They start as zero and null until set.
        /// </summary>
        public Int32 StatusIdFK { get; set; }
        public string StatusName { get; set; }

        #region Public Constructors
        public VMCardAccounts()
        {

        }

        #endregion
    }
}
