/*
 * Records how much of one sold order item falls into one payment split, with the split quantity
 * and its subtotal, discount, taxable, tax and total amounts. Each instance can hold children of
 * the same type in ItemModifiers, so an item and its modifiers form a tree.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderPaymentSplitItems : ViewModelBase
    {
        /// <summary>
        /// The private setter and the constructor's assignment mean callers can add to this list
        /// but cannot replace it or set it to null.
        /// </summary>
        public List<VMRestuOrderPaymentSplitItems> ItemModifiers { get; private set; }

        [MaxLength(36)]
        public string RestuOrderPaymentSplitItemId { set; get; }
        [MaxLength(36)]
        public string RestuOrderPaymentSplitIdFK { set; get; }
        [MaxLength(36)]
        public string RestuOrderIdFK { set; get; }
        [MaxLength(36)]
        public string RestuOrderItemIdFK { set; get; }
        public string ItemIdFK { set; get; }
        public string ItemName { set; get; }
        [MaxLength(36)]
        public string RestuOrderItemModifierIdFK { set; get; }
        public int SequenceNumber { set; get; }
        public decimal QuantitySold { set; get; }
        public decimal QuantitySplit { set; get; }
        public decimal SplitQuantitySubTotal { set; get; }
        public decimal SplitQuantityDiscount { set; get; }
        public decimal SplitQuantityTaxableSubTot { set; get; }
        public decimal SplitQuantityTax { set; get; }
        public decimal SplitQuantityTotal { set; get; }


        public VMRestuOrderPaymentSplitItems()
        {
            // A new GUID string is 36 characters long, matching the MaxLength(36) on this id.
            RestuOrderPaymentSplitItemId = Guid.NewGuid().ToString();
            ItemModifiers = new List<VMRestuOrderPaymentSplitItems>();
        }

    }
}
