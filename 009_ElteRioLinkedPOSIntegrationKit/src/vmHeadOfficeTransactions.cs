/*
 * Records one head office money transaction: type, payment mode, bank account, amount and an
 * optional document image. Creation details come first, then approval details.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMHeadOfficeTransactions : ViewModels.ViewModelBase
    {
        public string HeadOfficeTransactionIdPK { get; set; }
        public Int32 TransactionType { get; set; }
        public Int32 PaymentModeIdFK { get; set; }
        public string PaymentModeName { get; set; }
        public string BankAccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string BankName { get; set; }
        public string BranchName { get; set; }
        public string City { get; set; }
        public decimal TransactionAmount { get; set; }
        /// <summary>
        /// Raw image bytes, null on a new instance.
        /// </summary>
        public byte[] DocumentImage { get; set; }
        public Int32 CreatedByOfficeIdFK { get; set; }
        public string CreatedByOfficeCode { get; set; }
        public string CreatedByOfficeName { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public Int32 CreatedBy { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByComments { get; set; }

        
        public Int32 TransactionStatusIdFK { get; set; }
        public string TransactionStatusName { get; set; }
        public Int32 ApprovedByOfficeIdFK { get; set; }
        /// <summary>
        /// The approval time and approver are nullable, while the creation fields are not, so a
        /// transaction can exist with no approval recorded. ApprovedByOfficeIdFK is a plain int and
        /// reads zero in that state.
        /// </summary>
        public DateTime? ApprovedDateTime { get; set; }
        public Int32? ApprovedBy { get; set; }
        public string ApprovedByUser { get; set; }
        public string ApprovedByComments { get; set; }

        #region Public Constructors
        public VMHeadOfficeTransactions()
        {

        }

        #endregion
    }
}
