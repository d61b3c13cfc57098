/*
 * Carries one purchase order as plain settable properties: identifiers, the account purchased
 * from, item-, order- and grand-level amounts, delivery, payment, creator and completer, status,
 * and the office and sales desk. The class computes nothing, so totals such as GrandTotal match
 * the item and expense lists only if callers set them to match. The constructor gives each new
 * order a fresh GUID string key and status 1. Each instance starts with its own empty item and
 * expense lists and its own payment info object.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPurchaseOrders : ViewModelBase
    {
        #region Inherited Properties

        #region Primary Key Properties

        /// <summary>
        /// The constructor fills this with Guid.NewGuid().ToString(), a 36-character hyphenated
        /// string, so every new order has a distinct key until a caller overwrites it.
        /// </summary>
        public string PurchaseOrderIdPK { get; set; }

        #endregion Primary Key Properties

        #region ModelPOSOrders Basic Properties

        public string PurchaseOrderNumber { get; set; }
        public string ReferenceNumber { get; set; }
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
        /// All amounts default to 0 and are independent fields, so a caller that changes an item
        /// line must update these figures itself.
        /// </summary>
        public decimal PurchasedQuantity { get; set; }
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
        /// <summary>
        /// Nullable, so it can stay null when no delivery date is set. CreatedOnDateTime, by
        /// contrast, is not nullable and defaults to DateTime.MinValue.
        /// </summary>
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

        /// <summary>
        /// Nullable and left null by the constructor, as are the completer id and name strings
        /// beside it.
        /// </summary>
        public DateTime? CompletedOnDateTime { get; set; }
        public string CompletedByUserId { get; set; }
        public int CompletedByUserProfileId { get; set; }
        public string CompletedByUserName { get; set; }

        #endregion Completed By

        #region Important Status

        /// <summary>
        /// Nullable, but the constructor sets it to 1, so a new order never starts with a null
        /// status.
        /// </summary>
        public int? PurchaseOrderStatusIdFK { get; set; }
        public string PurchaseOrderStatusName { get; set; }

        #endregion Important Status

        #region Order Placed And Sales Desk

        public int OfficeIdFK { get; set; }
        public string OrderByOfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SaleDeskName { get; set; }
        public string StartEndOfDayId { get; set; }

        #endregion Order Placed And Sales Desk

        #region Integration Extra

        public string DesignViewName { get; set; }
        public string Reserved { get; set; }

        #endregion Integration Extra

        #endregion ModelPOSOrders Basic Properties

        #endregion Inherited Properties

        #region Sub-Structure Lists

        #region Order Items List

        /// <summary>
        /// Public fields initialised per instance, so a new order's lists start empty rather than
        /// null; callers can still reassign them.
        /// </summary>
        public List<VMPurchaseOrderItemsPurchased> OrderItems = new List<VMPurchaseOrderItemsPurchased>();

        #endregion Order Items List

        #region Order Expenses List

        public List<VMPurchaseOrderExpenses> OrderExpenses = new List<VMPurchaseOrderExpenses>();

        #endregion Order Expenses List

        #region Order Payments List

        public VMPaymentInfo PaymentInfo = new VMPaymentInfo();

        #endregion Order Payments List

        #endregion Sub-Structure Lists

        #region Constructors And Destructors

        public VMPurchaseOrders()
            : base()
        {
            PurchaseOrderIdPK = Guid.NewGuid().ToString();
            PurchaseOrderStatusIdFK = 1;
        }

        #endregion Constructors And Destructors
    }
}
