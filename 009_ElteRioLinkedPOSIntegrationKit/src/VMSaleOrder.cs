/*
 * Data shape of one sale order: the header, sold items and payments, the discount, tax and coupon
 * rules applied at order level, customer, delivery and loyalty data, and stored totals from item
 * level up to the grand total. The constructor gives each order a fresh Guid key, a walk-in
 * customer and empty lists, so code that adds lines or rules can append without null checks.
 * Assigning Customer also copies that customer's badge into BadgeIdFK.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrder : ViewModelBase
    {
        /// <summary>
        /// Backing field for Customer; the constructor writes it directly, so the setter's badge
        /// copy does not run there.
        /// </summary>
        private VMAccounts m_Customer;
        /// <summary>
        /// Sold item lines; QuantitySold and the Items totals below are stored values, and this
        /// class does not compute them from this list.
        /// </summary>
        public List<VMSaleOrderItemSold> SoldItems { get; set; }
        public List<VMPaymentInfo> PaymentInfoList { get; set; }
        public List<VMPaymentInfoFX> PaymentInfoFXList { get; set; }
        /// <summary>
        /// Customer, invoice and loyalty discount rules are kept in three separate lists, all of
        /// VMDiscountDefinitionSold.
        /// </summary>
        public List<VMDiscountDefinitionSold> AppliedCustomerDiscountRuleList { get; set; }
        public List<VMDiscountDefinitionSold> AppliedInvoiceDiscountRuleList { get; set; }
        public List<VMDiscountDefinitionSold> AppliedLoyaltyDiscountRuleList { get; set; }
        /// <summary>
        /// Tax rules for the whole invoice, each a VMTaxDefinitionSold holding a VMTaxDefinitions
        /// and its calculated unit and total amounts.
        /// </summary>
        public List<VMTaxDefinitionSold> AppliedInvoiceTaxRuleList { get; set; }
        public List<VMDiscountCouponsIssuedEarned> EarnedDiscountCouponsList { get; set; }
        public List<VMDiscountCouponApplied> AppliedDiscountCouponsList { get; set; }
        /// <summary>
        /// The constructor does not create this, so it stays null until assigned, as do the
        /// delivery and loyalty objects below.
        /// </summary>
        public VMAddOnsAndIntRequestsResponses AddOnsAndIntRequestResponse { get; set; }
        public VMAccounts Customer
        {
            get
            {
                return m_Customer;
            }
            // A null customer is stored but leaves BadgeIdFK unchanged; any other customer
            // overwrites BadgeIdFK with its own, so a badge set by hand before this assignment is
            // lost.
            set
            {
                m_Customer = value;
                if (m_Customer != null)
                    BadgeIdFK = m_Customer.BadgeIdFK;
            }
        }
        public VMOrderDeliveryDetails OrderDeliveryDetails { get; set; }
        public VMOrderDeliveryAddress OrderDeliveryAddress { get; set; }
        public VMLoyaltyPoints EarnedLoyaltyPoints { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdPK { get; set; }
        [MaxLength(36)]
        public string ExchangeOfSaleOrderIdFK { get; set; }
        public int HasExchangedItems { get; set; }
        public int OrderNumber { get; set; }
        [MaxLength(39)]
        public string InvoiceNumber { get; set; }
        [MaxLength(50)]
        public string ExternalInvoiceNumber { get; set; }
        [MaxLength(50)]
        public string ReferenceNumber { get; set; }
        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string StartEndOfDayId { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public int SaleOrderSourceTypeIdFK { get; set; }
        public string SaleOrderSourceTypeName { get; set; }

        /// <summary>
        /// A byte, so values run from 0 to 255; it is overwritten whenever a non-null Customer is
        /// assigned.
        /// </summary>
        public byte BadgeIdFK { get; set; }
        public string BadgeName { get; set; }
        public decimal QuantitySold { get; set; }
        public decimal QuantityExchanged { get; set; }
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
        public decimal DeliveryCharges { get; set; }
        public decimal LaybyFee { get; set; }
        public decimal GrandTotal { get; set; }
        public decimal CostOfGoodsSold { get; set; }
        public DateTime? DeliveryOrderDate { get; set; }
        public int? OrderTypeIdFK { get; set; }
        public string OrderTypeName { get; set; }
        /// <summary>
        /// Nullable ints that the constructor sets to 0, not null.
        /// </summary>
        public int? HasCustomizedDiscountRules { get; set; }
        public int? HasCustomizedOrderTaxRules { get; set; }

        public int PaymentModeIdFK { get; set; }
        public string PaymentModeName { get; set; }

        public decimal PaidSettled { get; set; }
        public decimal UnpaidUnsettled { get; set; }
        public decimal TotalOfRcvdInstruments { get; set; }
        public decimal ChangeReturnedAsCash { get; set; }

        public decimal? RewardedLoyaltyPoints { get; set; }

        public int EntrySourceTypeId { get; set; }
        [MaxLength(36)]
        public string EntrySourceId { get; set; }
        [MaxLength(36)]
        public string OrderByUserProfileIdFK { get; set; }
        [MaxLength(36)]
        public string DeliveredByUserProfileIdFK { get; set; }
        [MaxLength(50)]
        public string DeliveryOrderNumber { get; set; }

        public DateTime CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public int? SaleOrderStatusIdFK { get; set; }
        public string SaleOrderStatusName { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Concurrency token compared on update; RowCRC and RowVersion are plain data.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        #region Customer Statement
        /// <summary>
        /// This is the balance IN the customer account before this order settlement was posted
        /// Exists for the purpose of putting CustomerBalancePrev on receipts
        /// </summary>
        public decimal CustomerBalancePrev { get; set; }
        /// <summary>
        /// Sits beside CustomerBalancePrev for receipts; nothing in this class computes either
        /// value.
        /// </summary>
        public decimal CustomerBalance { get; set; }
        #endregion

        public string PostalAddress { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string ZipCode { get; set; }
        public string CountryISOFK { get; set; }
        public string CountryName { get; set; }
        public string Mobile { get; set; }
        public string Comments { get; set; }

        public VMSaleOrder()
        {
            // Each instance gets its own key, so two orders built in a row never share one;
            // callers can still replace it through the public setter.
            SaleOrderIdPK = Guid.NewGuid().ToString();
            // Copies the walk-in account's id and name into a new VMAccounts, so later edits to
            // this customer leave POSConstants.ACCOUNT_Walk_In_Customer untouched; BadgeIdFK is
            // not copied because the setter is bypassed.
            m_Customer = new VMAccounts()
            {
                AccountIdPK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                AccountName = POSConstants.ACCOUNT_Walk_In_Customer.AccountName
            };
            EntrySourceTypeId = 0;
            SoldItems = new List<VMSaleOrderItemSold>();
            PaymentInfoList = new List<VMPaymentInfo>();
            PaymentInfoFXList = new List<VMPaymentInfoFX>();
            AppliedCustomerDiscountRuleList = new List<VMDiscountDefinitionSold>();
            // The customised-rule markers start at 0 alongside their empty rule lists.
            HasCustomizedDiscountRules = 0;
            AppliedInvoiceDiscountRuleList = new List<VMDiscountDefinitionSold>();
            AppliedLoyaltyDiscountRuleList = new List<VMDiscountDefinitionSold>();
            HasCustomizedOrderTaxRules = 0;
            AppliedInvoiceTaxRuleList = new List<VMTaxDefinitionSold>();
            EarnedDiscountCouponsList = new List<VMDiscountCouponsIssuedEarned>();
            AppliedDiscountCouponsList = new List<VMDiscountCouponApplied>();
            return;
        }
    }
}
