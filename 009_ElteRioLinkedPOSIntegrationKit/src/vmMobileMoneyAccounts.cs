/*
 * Describes one mobile money account: account number, IBAN and title, provider branch contact
 * details, owning office and status.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMMobileMoneyAccounts : ViewModels.ViewModelBase
    {
        /// <summary>
        /// String key, unlike the integer OfficeIdFK and StatusIdFK links in the same class.
        /// </summary>
        public string MobileMoneyAccountIdPK { get; set; }
        public string AccountNumber { get; set; }
        public string IBAN { get; set; }
        public string AccountTitle { get; set; }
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
        /// Status id and name are separate fields. Setting one leaves the other unchanged, so both
        /// must be filled together.
        /// </summary>
        public Int32 StatusIdFK { get; set; }
        public string StatusName { get; set; }

        #region Public Constructors
        public VMMobileMoneyAccounts()
        {

        }

        #endregion
    }
}
