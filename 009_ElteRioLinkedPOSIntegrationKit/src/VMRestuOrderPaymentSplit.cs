/*
 * One share of a split payment on a restaurant order, tied to the order by RestuOrderIdFK. It
 * records the split type, the guest count and number, and the payment mode. It also holds the
 * share's amounts from subtotal through discount, tax, tip and charges to total, any change
 * returned as cash, and who completed it and when.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderPaymentSplit : ViewModelBase
    {
        [MaxLength(36)]
        public string RestuOrderPaymentSplitIdPK { get; set; }
        [MaxLength(36)]
        public string RestuOrderIdFK { get; set; }
        public int PaymentSplitType { get; set; }
        public int GuestCount { get; set; }
        public int GuestNumber { get; set; }
        [MaxLength(100)]
        public string GuestName { get; set; }

        public int PaymentModeIdFK { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal SplitSubTotal { get; set; }
        public decimal SplitDiscount { get; set; }
        public decimal SplitTaxableSubTotal { get; set; }
        public decimal SplitTax { get; set; }
        public decimal SplitTip { get; set; }
        public decimal SplitCharges { get; set; }
        public decimal SplitTotal { get; set; }
        public decimal ChangeReturnedAsCash { get; set; }
        public int CompletedBy { get; set; }
        public string CompletedByName { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public string PaymentComments { get; set; }

        /// <summary>
        /// The list is created once in the constructor and cannot be replaced from outside the
        /// class, so callers add the items this share covers to it.
        /// </summary>
        public List<VMRestuOrderPaymentSplitItems> OrderPaymentSplitItems { get; private set; }

        public VMRestuOrderPaymentSplit()
        {
            OrderPaymentSplitItems = new List<VMRestuOrderPaymentSplitItems>();
        }
    }
}
