/*
 * One line of a payment disbursement: the payment definition it comes from, its type name, the
 * amount due and the amount disbursed.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMUserPaymentDisbursementDetails : ViewModelBase
    {
        public string UserPaymentDisbursementIdFK { get; set; }
        public int UserPaymentDefinitionIdFK { get; set; }
        [MaxLength(100)]
        public string PaymentTypeName { get; set; }
        public decimal DuePaymentAmount { get; set; }
        public decimal DisbursedAmount { get; set; }
    }
}
