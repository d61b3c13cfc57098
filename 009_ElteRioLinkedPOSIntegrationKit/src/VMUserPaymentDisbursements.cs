/*
 * One payment disbursement to a staff member. It holds the due and paid amounts, the due and taken
 * deductions, the disbursed amount, and a title, period and reference. It also records who made it
 * and when, and an optional approver and approval time that stay null until set. Its detail lines
 * go in DisbursementDetails, which the constructor creates empty.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMUserPaymentDisbursements : ViewModelBase
    {
        /// <summary>
        /// The setter is private, so callers add detail lines to this list rather than replacing
        /// it. Nothing here sums the lines into the parent's amounts.
        /// </summary>
        public List<VMUserPaymentDisbursementDetails> DisbursementDetails { get; private set; }

        public string UserPaymentDisbursementIdPK { get; set; }
        public int ProfileIdFK { get; set; }
        public string StaffNumber { get; set; }
        public string StaffName { get; set; }
        [MaxLength(100)]
        public string DisbursementTitle { get; set; }
        [MaxLength(100)]
        public string PaymentDuePeriod { get; set; }
        [MaxLength(100)]
        public string ReferenceNumber { get; set; }
        public decimal DuePaymentAmount { get; set; }
        public decimal PaidAmount { get; set; }
        public decimal DueDeductionAmount { get; set; }
        public decimal DeductedAmount { get; set; }
        public decimal DisbursedAmount { get; set; }
        public int DisbursementByUserIdFK { get; set; }
        public string DisbursementByUserName { get; set; }
        public DateTime DisbursementDateTime { get; set; }
        public int? ApprovedByUserIdFK { get; set; }
        public string ApprovedByUserName { get; set; }
        public DateTime? ApprovedDateTime { get; set; }

        public string Comments { get; set; }

        public VMUserPaymentDisbursements()
        {
            DisbursementDetails = new List<VMUserPaymentDisbursementDetails>();
        }
    }
}
