/*
 * Describes a branch purchase order as a header with supplier, item-level, order-level and grand
 * totals, delivery, payment and audit fields, plus its item lines, expense lines and payment
 * details as child objects. The constructor gives every new instance a fresh GUID string as
 * PurchaseOrderIdPK and a status id of 1, so code loading an existing order has to overwrite both.
 * Amounts are only stored; nothing sums the child lists into the header totals.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Data.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMBranchPurchaseOrders : ViewModelBase
    {
    
        public string PurchaseOrderIdPK { set; get; }
		public string PurchaseOrderNumber { set; get; }
		public string ReferenceNumber { set; get; }
		public int OrderTypeIdFK { set; get; }
        public string OrderTypeName { set; get; }
        public int EntrySourceTypeId { set; get; }
        public string EntrySourceId { set; get; }
        public string PurchasedFromLicenseId { set; get; }
        public string PurchasedFromAccountIdFK { set; get; }
        public string PurchasedFromAccountName { set; get; }
        public string PurchasedFromLanguageISO { set; get; }
        public Decimal PurchasedQuantity { set; get; }
		public Decimal ItemsTotalQuantity { set; get; }
		public Decimal ItemsSubTotal { set; get; }
		public Decimal ItemsDiscountAmount { set; get; }
		public Decimal ItemsTaxableSubTotal { set; get; }
		public Decimal ItemsTaxAmount { set; get; }
		public Decimal ItemsTotal { set; get; }
		public Decimal OrderSubTotal { set; get; }
		public Decimal OrderCustomerDiscountAmount { set; get; }
		public Decimal OrderDiscountAmount { set; get; }
		public Decimal OrderTaxableSubTotal { set; get; }
		public Decimal OrderTaxAmount { set; get; }
		public Decimal OrderExpensesAmount { set; get; }
		public Decimal OrderTotal { set; get; }
		public Decimal GrandSubTotal { set; get; }
		public Decimal GrandDiscountAmount { set; get; }
		public Decimal GrandTaxableSubTotal { set; get; }
		public Decimal GrandTaxAmount { set; get; }
		public Decimal GrandExpensesAmount { set; get; }
		public Decimal GrandTotal { set; get; }
        public string DeliveredByUser { set; get; }
        public string DeliveryOrderNumber { set; get; }
        public DateTime? DeliveryOrderDateTime { set; get; }
        public int PaymentType { set; get; }
		public Decimal PaidAmount { set; get; }
		/// <summary>
		/// CreatedOnDateTime is not nullable, so an instance that never has it set reports
		/// DateTime.MinValue, whereas CompletedOnDateTime stays null until set.
		/// </summary>
		public DateTime CreatedOnDateTime { set; get; }
        public string CreatedByUserId { set; get; }
        public int CreatedByUserProfileId { set; get; }
        public string CreatedByUserName { set; get; }
		public DateTime? CompletedOnDateTime { set; get; }
        public string CompletedByUserId { set; get; }
        public int CompletedByUserProfileId { set; get; }
        public string CompletedByUserName { set; get; }
		public int? PurchaseOrderStatusIdFK { set; get; }
        public string PurchaseOrderStatusName { set; get; }
        public int OfficeIdFK { set; get; }
        public string OrderByOfficeCode { set; get; }
        public string OrderByOfficeName { set; get; }
        public int SalesDeskIdFK { set; get; }
        public string SaleDeskName { set; get; }
        public string StartEndOfDayId { set; get; }
        public string DesignViewName { set; get; }
        public string Reserved { set; get; }
        /// <summary>
        /// OrderItems, OrderExpenses and PaymentInfo are public fields rather than properties,
        /// created with the object so they are not null on a new instance; code that reflects only
        /// over properties will not see them.
        /// </summary>
        public List<VMBranchPurchaseOrderItems> OrderItems = new List<VMBranchPurchaseOrderItems>();
        public List<VMBranchPurchaseOrderExpenses> OrderExpenses = new List<VMBranchPurchaseOrderExpenses>();
        public VMPaymentInfo PaymentInfo = new VMPaymentInfo();

        public VMBranchPurchaseOrders()
        {
            // Guid.ToString() returns the 36-character hyphenated form, 32 hex digits split
            // 8-4-4-4-12.
            PurchaseOrderIdPK = Guid.NewGuid().ToString();
            // PurchaseOrderStatusIdFK is nullable, but the constructor never leaves it null.
            PurchaseOrderStatusIdFK = 1;
        }

    }
}
