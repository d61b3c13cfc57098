/*
 * Represents one line of an order: the item and a matching item, the demanded and delivered
 * quantities, per-unit price parts, line totals, and accepted and rejected quantities and totals.
 * All of these are stored values, and the class does no arithmetic between them. The copy
 * constructor duplicates every property. COrderItems adds a list of OrderComments for the line. It
 * has only a parameterless constructor, so copying through OrderItems drops those comments.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class OrderItems
    {
        /// <summary>
        /// CommentGlobalUniqueId-style key: OrderItemGlobalUniqueId identifies the line, while
        /// OrderGlobalUniqueId links it to its order.
        /// </summary>
        [Key]
        public virtual string OrderItemGlobalUniqueId { get; set; }
        public virtual string OrderGlobalUniqueId { get; set; }
        
        public virtual string OrderByLanguageISO { get; set; }
        /// <summary>
        /// SerialNumber is a plain int. Nothing here assigns it or checks it for uniqueness within
        /// an order.
        /// </summary>
        public virtual int SerialNumber { get; set; }
        public virtual string ItemId { get; set; }

        public virtual string ItemCode { get; set; }
        public virtual string MatchingItemId { get; set; }

        public virtual string MatchingItemCode { get; set; }
        public virtual string MatchingItemName { get; set; }
        public virtual string ItemName { get; set; }
        /// <summary>
        /// Quantities are decimals, so fractional amounts such as 2.5 can be stored.
        /// </summary>
        public virtual decimal DemandedQuantity { get; set; }
        public virtual string OrderForLanguageISO { get; set; }

        /// <summary>
        /// The per-unit breakdown is not computed here. For example, PricePerUnit 10 with
        /// PriceDiscountAmount 1 does not set PriceNetPerUnit, so the caller must keep these values
        /// consistent.
        /// </summary>
        public virtual decimal PricePerUnit { get; set; }
        public virtual decimal PriceDiscountAmount { get; set; }
        public virtual decimal PriceTaxableAmount { get; set; }
        public virtual decimal PriceTaxAmount { get; set; }
        public virtual decimal PriceNetPerUnit { get; set; }

        public virtual decimal DeliveredReceivedQuantity { get; set; }

        /// <summary>
        /// Line totals are likewise stored as given. ItemTotal is not recalculated from
        /// ItemSubTotal, ItemTotalDiscount or ItemTotalTax.
        /// </summary>
        public virtual decimal ItemSubTotal { get; set; }
        public virtual decimal ItemTotalDiscount { get; set; }
        public virtual decimal ItemTaxableSubTotal { get; set; }
        public virtual decimal ItemTotalTax { get; set; }
        public virtual decimal ItemTotal { get; set; }

        /// <summary>
        /// The accepted and rejected pairs are independent fields. The class does not check that
        /// AcceptedQuantity plus RejectedQuantity matches DeliveredReceivedQuantity.
        /// </summary>
        public virtual decimal AcceptedQuantity { get; set; }
        public virtual decimal AcceptedTotal { get; set; }

        public virtual decimal RejectedQuantity { get; set; }
        public virtual decimal RejectedTotal { get; set; }
        public virtual string RejectionReason { get; set; }

        public virtual string Reserved { get; set; }
        public virtual string ItemIdentificationTags { get; set; }

        public OrderItems()
        {

        }

        /// <summary>
        /// A null source returns an instance with null strings and zero numbers. The assignment
        /// order has no effect, because each property is copied independently; SerialNumber is
        /// simply copied last.
        /// </summary>
        public OrderItems(OrderItems _OrderItem)
        {
            if (_OrderItem == null)
            {
                return;
            }
            OrderItemGlobalUniqueId = _OrderItem.OrderItemGlobalUniqueId;
            OrderGlobalUniqueId = _OrderItem.OrderGlobalUniqueId;

            OrderByLanguageISO = _OrderItem.OrderByLanguageISO;
            
            ItemId = _OrderItem.ItemId;
            ItemCode = _OrderItem.ItemCode;
            
            MatchingItemId = _OrderItem.MatchingItemId;
            MatchingItemCode = _OrderItem.MatchingItemCode;
            MatchingItemName = _OrderItem.MatchingItemName;
            ItemName = _OrderItem.ItemName;
            ItemIdentificationTags = _OrderItem.ItemIdentificationTags;
            DemandedQuantity = _OrderItem.DemandedQuantity;

            OrderForLanguageISO = _OrderItem.OrderForLanguageISO;

            PricePerUnit = _OrderItem.PricePerUnit;
            PriceDiscountAmount = _OrderItem.PriceDiscountAmount;
            PriceTaxableAmount = _OrderItem.PriceTaxableAmount;
            PriceTaxAmount = _OrderItem.PriceTaxAmount;
            PriceNetPerUnit = _OrderItem.PriceNetPerUnit;

            DeliveredReceivedQuantity = _OrderItem.DeliveredReceivedQuantity;

            ItemSubTotal = _OrderItem.ItemSubTotal;
            ItemTotalDiscount = _OrderItem.ItemTotalDiscount;
            ItemTaxableSubTotal = _OrderItem.ItemTaxableSubTotal;
            ItemTotalTax = _OrderItem.ItemTotalTax;
            ItemTotal = _OrderItem.ItemTotal;


            AcceptedQuantity = _OrderItem.AcceptedQuantity;
            AcceptedTotal = _OrderItem.AcceptedTotal;

            RejectedQuantity = _OrderItem.RejectedQuantity;
            RejectedTotal = _OrderItem.RejectedTotal;
            RejectionReason = _OrderItem.RejectionReason;

            Reserved = _OrderItem.Reserved;
            SerialNumber = _OrderItem.SerialNumber;
        }
    }

    public class COrderItems : OrderItems
    {
        /// <summary>
        /// The backing list is created up front, so a new instance exposes an empty, non-null
        /// ItemComments.
        /// </summary>
        private ICollection<OrderComments> m_ItemComments = new List<OrderComments>();
        
        public virtual ICollection<OrderComments> ItemComments
        {
            get
            {
                return m_ItemComments;
            }
            set
            {
                // The setter stores the given reference as-is without copying it, so the caller's
                // collection and this item share one list. The setter can also store null.
                m_ItemComments = value;
            }
        }

        /// <summary>
        /// Runs only the parameterless base constructor. Passing a COrderItems to the OrderItems
        /// copy constructor yields a plain OrderItems without its comments.
        /// </summary>
        public COrderItems() : base()
        {
        }
    }
}
