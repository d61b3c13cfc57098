/*
 * Header of a returned branch purchase order: ids, the party it was bought from, three tiers of
 * money totals (items, order and grand), delivery, payment and audit details, status and office,
 * and a list of line items. Each property except PurchaseOrderStatusIdFK has an explicit
 * initializer: null for strings, 0 for numbers, DateTime.MinValue for the two non-nullable times.
 * No total is computed here, and the lines in OrderItems are not summed into the header.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMBranchPurchaseOrdersReturned : ViewModelBase
    {
        /// <summary>
        /// Both a PK and an FK order id are kept as separate strings. Neither is checked against
        /// the other.
        /// </summary>
        public string PurchaseOrderIdPK { get; set; } = null;
        public string PurchaseOrderIdFK { get; set; } = null;
        public string PurchaseOrderNumber { get; set; } = null;
        public int OrderTypeIdFK { get; set; } = 0;
        public string OrderTypeName { get; set; } = null;
        public int EntrySourceTypeId { get; set; } = 0;
        public string EntrySourceId { get; set; } = null;

        public string PurchasedFromLicenseId { get; set; } = null;
        public string PurchasedFromAccountIdFK { get; set; } = null;
        public string PurchasedFromAccountCode { get; set; } = null;
        public string PurchasedFromAccountNumber { get; set; } = null;
        public string PurchasedFromAccountName { get; set; } = null;
        public string PurchasedFromLanguageISO { get; set; } = null;

        /// <summary>
        /// Item-level totals. The order and grand tiers below are separate fields, and no formula
        /// links them in this class.
        /// </summary>
        public decimal ItemsSubTotal { get; set; } = 0;
        public decimal ItemsDiscountAmount { get; set; } = 0;
        public decimal ItemsTaxableSubTotal { get; set; } = 0;
        public decimal ItemsTaxAmount { get; set; } = 0;
        public decimal ItemsTotal { get; set; } = 0;

        public decimal OrderSubTotal { get; set; } = 0;
        public decimal OrderCustomerDiscountAmount { get; set; } = 0;
        public decimal OrderDiscountAmount { get; set; } = 0;
        public decimal OrderTaxableSubTotal { get; set; } = 0;
        public decimal OrderTaxAmount { get; set; } = 0;
        public decimal OrderExpensesAmount { get; set; } = 0;
        public decimal OrderTotal { get; set; } = 0;
        public decimal GrandSubTotal { get; set; } = 0;
        public decimal GrandDiscountAmount { get; set; } = 0;
        public decimal GrandTaxableSubTotal { get; set; } = 0;
        public decimal GrandTaxAmount { get; set; } = 0;
        public decimal GrandExpensesAmount { get; set; } = 0;
        public decimal GrandTotal { get; set; } = 0;
        public string DeliveredByUser { get; set; } = null;
        public string DeliveryOrderNumber { get; set; } = null;
        public DateTime? DeliveryOrderDateTime { get; set; } = null;
        public int PaymentType { get; set; } = 0;
        public decimal PaidAmount { get; set; } = 0;
        /// <summary>
        /// These two times cannot be null, so DateTime.MinValue is their unset value, unlike the
        /// nullable DeliveryOrderDateTime.
        /// </summary>
        public DateTime CreatedOnDateTime { get; set; } = DateTime.MinValue;
        public string CreatedByUserId { get; set; } = null;
        public string CreatedByUserName { get; set; } = null;
        public DateTime CompletedOnDateTime { get; set; } = DateTime.MinValue;
        public string CompletedByUserId { get; set; } = null;
        public string CompletedByUserName { get; set; } = null;
        /// <summary>
        /// The only header property with no initializer. Being nullable, it still starts as null.
        /// </summary>
        public int? PurchaseOrderStatusIdFK { get; set; }
        public string PurchaseOrderStatusName { get; set; } = null;
        public int OfficeIdFK { get; set; } = 0;
        public string OrderByOfficeCode { get; set; } = null;
        public string OrderByOfficeName { get; set; } = null;
        public string DesignViewName { get; set; } = null;
        public string Comments { get; set; } = null;
        public string Reserved { get; set; } = null;

        /// <summary>
        /// Unlike every other member, OrderItems is a public field rather than a property. It
        /// starts as an empty list, so lines can be added without a null check.
        /// </summary>
        public List<VMBranchPurchaseOrdersReturnedItems> OrderItems = new List<VMBranchPurchaseOrdersReturnedItems>();
    }
}
