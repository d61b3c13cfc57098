/*
 * A layby sale order. It holds the customer account, the payment period with its start and expiry
 * dates, and the order's subtotal, discount, tax and total. It adds a layby fee and total, the
 * amount paid and the balance, and any cancellation fee and refund. It also records the office and
 * sales desk, the status, who created, changed, completed or cancelled it and when, and the sale
 * order as JSON. Its item, payment and payment-info lists start empty and cannot be replaced from
 * outside the class.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrderOnLayby : ViewModelBase
    {
        [MaxLength(36)]
        public string SaleOrderOnLaybyIdPK { get; set; }
        public int OrderNumber { get; set; }
        [MaxLength(39)]
        public string SaleOrderOnLaybyInvoiceNumber { get; set; }
        [MaxLength(50)]
        public string ReferenceNumber { get; set; }
        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }

        public int PaymentPeriodTypeIdFK { get; set; }
        public int PaymentPeriod { get; set; } //in months
        public DateTime? LaybyStartDate { get; set; }
        public DateTime? LaybyExpiryDate { get; set; }
        public decimal SaleOrderSubTotal { get; set; }
        public decimal SaleOrderDiscount { get; set; }
        public decimal SaleOrderTaxableSubTotal { get; set; }
        public decimal SaleOrderTax { get; set; }
        public decimal SaleOrderTotal { get; set; }
        public decimal LaybyFee { get; set; }
        public decimal LaybyTotal { get; set; }
        public decimal Paid { get; set; }
        /// <summary>
        /// None of these amounts is computed in this class, so each holds whatever the caller sets.
        /// </summary>
        public decimal Balance { get; set; }
        public decimal CancellationFee { get; set; }
        public decimal RefundAmount { get; set; }

        [MaxLength(4000)]
        public string TermsAndConditions { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }

        public int LaybyStatusIdPK { get; set; }
        public string LaybyStatusName { get; set; }

        public DateTime? CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }

        public DateTime? CompletedDate { get; set; }
        public int? CompletedBy { get; set; }
        public string CompletedByName { get; set; }
        public DateTime? CancelledDate { get; set; }
        public int? CancelledBy { get; set; }
        public string CancelledByName { get; set; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public Nullable<byte> RowVersion { get; set; }
        public byte[] Ora_Rowscn { get; set; }

        public string SaleOrderJson { get; set; }

        public List<VMSaleOrderOnLaybyItems> LaybyItems { get; private set; } = new List<VMSaleOrderOnLaybyItems>();

        public List<VMSaleOrderOnLaybyPayments> Payments { get; private set; } = new List<VMSaleOrderOnLaybyPayments>();
        public List<VMPaymentInfo> PaymentInfoList { get; private set; } = new List<VMPaymentInfo>();

        public VMSaleOrderOnLayby()
        {
            // Every new instance gets a fresh key here. Guid.ToString() gives the 36-character
            // hyphenated form, which fits the MaxLength(36) on the key.
            SaleOrderOnLaybyIdPK = Guid.NewGuid().ToString();
        }
    }
}
