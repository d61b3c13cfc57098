/*
 * Carries one returned purchase order as plain settable properties, with PurchaseOrderIdFK as a
 * separate key string beside its own PurchaseOrderIdPK. Unlike VMPurchaseOrders it has no
 * constructor, so the key and status stay null until a caller sets them. It has a Comments field,
 * a returned-items list and payment info, but no expenses list. Nothing here computes or checks
 * any amount.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPurchaseOrdersReturned : ViewModelBase
    {
        #region Inherited Properties

        #region Primary Key Properties

        /// <summary>
        /// No constructor assigns this, so it starts null and must be set before the record is used
        /// as a key. VMPurchaseOrders, for example, uses Guid.NewGuid().ToString().
        /// </summary>
        public string PurchaseOrderIdPK { get; set; }

        #endregion Primary Key Properties

        #region Foreign Key Properties

        /// <summary>
        /// Separate from PurchaseOrderIdPK; nothing in this class links the two values or checks
        /// them against each other.
        /// </summary>
        public string PurchaseOrderIdFK { get; set; }

        #endregion Foreign Key Properties

        #region ModelPOSOrders Basic Properties

        public string PurchaseOrderNumber { get; set; }
        public int OrderTypeIdFK { get; set; }
        public string OrderTypeName { get; set; }
        public int EntrySourceTypeId { get; set; }
        public string EntrySourceId { get; set; }

        #region Customer

        public string PurchasedFromLicenseId { get; set; }
        public string PurchasedFromAccountIdFK { get; set; }
        public string PurchasedFromAccountName { get; set; }
        public string PurchasedFromLanguageISO { get; set; }

        #endregion Customer

        #region Invoice

        /// <summary>
        /// The same item, order and grand amount fields as VMPurchaseOrders, minus
        /// PurchasedQuantity. All default to 0 and are set independently.
        /// </summary>
        public decimal ItemsSubTotal { get; set; }
        public decimal ItemsDiscountAmount { get; set; }
        public decimal ItemsTaxableSubTotal { get; set; }
        public decimal ItemsTaxAmount { get; set; }
        public decimal ItemsTotal { get; set; }
        public decimal OrderSubTotal { get; set; }
        public decimal OrderCustomerDiscountAmount { get; set; }
        public decimal OrderDiscountAmount { get; set; }
        public decimal OrderTaxableSubTotal { get; set; }
        public decimal OrderTaxAmount { get; set; }
        public decimal OrderExpensesAmount { get; set; }
        public decimal OrderTotal { get; set; }
        public decimal GrandSubTotal { get; set; }
        public decimal GrandDiscountAmount { get; set; }
        public decimal GrandTaxableSubTotal { get; set; }
        public decimal GrandTaxAmount { get; set; }
        public decimal GrandExpensesAmount { get; set; }
        public decimal GrandTotal { get; set; }

        public string DeliveredByUser { get; set; }
        public string DeliveryOrderNumber { get; set; }
        public DateTime? DeliveryOrderDateTime { get; set; }

        #endregion Invoice

        #region Payment

        public int PaymentType { get; set; }
        public decimal PaidAmount { get; set; }

        #endregion Payment

        #region Created By

        public DateTime CreatedOnDateTime { get; set; }
        public string CreatedByUserId { get; set; }
        public int CreatedByUserProfileId { get; set; }
        public string CreatedByUserName { get; set; }

        #endregion Created By

        #region Completed By

        public DateTime? CompletedOnDateTime { get; set; }
        public string CompletedByUserId { get; set; }
        public int CompletedByUserProfileId { get; set; }
        public string CompletedByUserName { get; set; }

        #endregion Completed By

        #region Important Status

        /// <summary>
        /// Stays null on a new instance, unlike VMPurchaseOrders, whose constructor sets it to 1.
        /// </summary>
        public int? PurchaseOrderStatusIdFK { get; set; }
        public string PurchaseOrderStatusName { get; set; }

        #endregion Important Status

        #region Order Placed And Sales Desk

        public int OfficeIdFK { get; set; }
        public string OrderByOfficeName { get; set; }
        /// <summary>
        /// Named SaleDeskId here but SalesDeskIdFK in VMPurchaseOrders, so code copying between the
        /// two must map the names by hand.
        /// </summary>
        public int SaleDeskId { get; set; }
        public string SaleDeskName { get; set; }
        public string StartEndOfDayId { get; set; }

        #endregion Order Placed And Sales Desk

        #region Integration Extra

        public string DesignViewName { get; set; }
        /// <summary>
        /// A string field with no counterpart in VMPurchaseOrders.
        /// </summary>
        public string Comments { get; set; }
        public string Reserved { get; set; }

        #endregion Integration Extra

        #endregion ModelPOSOrders Basic Properties

        #endregion Inherited Properties

        #region Sub-Structure Lists

        #region Order Items List

        /// <summary>
        /// Initialised per instance, so a new return starts with an empty list and its own payment
        /// info object rather than null.
        /// </summary>
        public List<VMPurchaseOrdersReturnedItems> OrderReturnedItems = new List<VMPurchaseOrdersReturnedItems>();

        #endregion Order Items List

        #region Order Payments List

        public VMPaymentInfo PaymentInfo = new VMPaymentInfo();

        #endregion Order Payments List

        #endregion Sub-Structure Lists
    }
}
