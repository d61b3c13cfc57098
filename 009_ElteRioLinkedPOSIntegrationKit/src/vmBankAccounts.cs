/*
 * Describes one bank account with its branch contact details, the office it belongs to and a
 * status kept as both an id and a name.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMBankAccounts : ViewModels.ViewModelBase
    {
        public string BankAccountIdPK { get; set; }
        public string AccountNumber { get; set; }
        public string IBAN { get; set; }
        public string AccountTitle { get; set; }
        public string BankName { get; set; }
        public string BranchCode { get; set; }
        public string SWIFTCode { get; set; }
        public string BranchName { get; set; }
        public string BranchPhone { get; set; }
        public string BranchFax { get; set; }
        public string BranchEmail { get; set; }
        public string BranchAddress { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Integer office link kept next to OfficeName. The two are set independently, and no name
        /// is looked up from the id here.
        /// </summary>
        public Int32 OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public Int32 StatusIdFK { get; set; }
        public string StatusName { get; set; }

        #region Public Constructors
        public VMBankAccounts()
        {

        }

        #endregion
    }
}
