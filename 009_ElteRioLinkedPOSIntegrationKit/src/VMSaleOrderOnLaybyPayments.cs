/*
 * One payment made toward a layby order, tied to it by SaleOrderOnLaybyIdFK. It records the date,
 * the payment mode id and name, the amount and a description, the office and sales desk that took
 * it, comments, who created it and when, and a ledger id.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrderOnLaybyPayments : ViewModelBase
    {
        [MaxLength(36)]
        public string SaleOrderOnLaybyPaymentIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderOnLaybyIdFK { get; set; }

        /// <summary>
        /// StartEndOfDayId is a string of at most 20 characters, unlike the integer office and desk
        /// ids.
        /// </summary>
        [MaxLength(20)]
        public string StartEndOfDayId { get; set; }

        [MaxLength(100)]
        public string Description { get; set; }
        public DateTime PaymentDate { get; set; }
        public int PaymentMode { get; set; }
        public string PaymentModeName { get; set; }
        public decimal Amount { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }

        [MaxLength(1000)]
        public string Comments { get; set; }

        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }

        [MaxLength(36)]
        public string LedgerIdFK { get; set; }

        public VMSaleOrderOnLaybyPayments()
        {
        }
    }
}
