/*
 * Data shape of a sale return. It has a header keyed by SaleOrderIdPK with a second 36-character
 * order id in SaleOrderIdFK, plus returned item lines and payments. It also holds the customer
 * discount, invoice discount, tax and gift voucher rules, and totals that mirror those of
 * VMSaleOrder. The constructor only creates the empty lists. Unlike VMSaleOrder it makes no key
 * and no customer, so SaleOrderIdPK stays null until the caller sets it.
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
    public class VMSaleOrdersReturned : ViewModelBase
    {
        /// <summary>
        /// Each entry is a VMSaleOrdersReturnedItems with its own item and rule lists.
        /// </summary>
        public List<VMSaleOrdersReturnedItems> ReturnedItems { get; set; }
        public List<VMPaymentInfo> PaymentInfoList { get; set; }
        public List<VMDiscountDefinitionSold> ApplCustDiscRulList { get; set; }
        public List<VMDiscountDefinitionSold> ApplInvDiscRulList { get; set; }
        public List<VMTaxDefinitionSold> ApplTaxRulList { get; set; }
        /// <summary>
        /// Vouchers are held as VMSoldGiftVoucherSoldEarned, which through
        /// VMSoldGiftVoucherSoldSold inherits every VMGiftVouchersSold field and the default office
        /// and desk id of 1.
        /// </summary>
        public List<VMSoldGiftVoucherSoldEarned> ApplGftVchrList { get; set; }
        /// <summary>
        /// The constructor does not create this, so it is null until assigned.
        /// </summary>
        public VMAddOnsAndIntRequestsResponses AddOnsAndIntRequestResponse { get; set; }

        [MaxLength(36)]
        public string SaleOrderIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        [MaxLength(39)]
        public string InvoiceNumber { get; set; }
        [MaxLength(50)]
        public string ExternalInvoiceNumber { get; set; }
        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }

        public string StartEndOfDayId { get; set; }

        public decimal QuantitySold { get; set; }
        /// <summary>
        /// Stored next to QuantitySold; nothing here checks that the returned amount stays at or
        /// below the sold amount.
        /// </summary>
        public decimal QuantityReturned { get; set; }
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
        public DateTime? DeliveryOrderDate { get; set; }
        /// <summary>
        /// This is a nullable int named OrderType, where VMSaleOrder has OrderTypeIdFK plus
        /// OrderTypeName, so code copying between the two must map the names.
        /// </summary>
        public int? OrderType { get; set; }

        public int PaymentModeIdFK { get; set; }
        public string PaymentModeName { get; set; }

        public decimal PaidSettled { get; set; }
        public decimal UnpaidUnsettled { get; set; }
        public decimal TotalOfRcvdInstruments { get; set; }
        public decimal ChangeReturnedAsCash { get; set; }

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
        /// <summary>
        /// Unlike VMSaleOrder, there is no status name beside this id.
        /// </summary>
        public int? SaleOrderStatusIdFK { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Concurrency token compared on update.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        public VMSaleOrdersReturned()
        {
            // The lists start empty so callers can Add without null checks; the public setters can
            // still replace them with null.
            EntrySourceTypeId = 0;
            ReturnedItems = new List<VMSaleOrdersReturnedItems>();
            PaymentInfoList = new List<VMPaymentInfo>();
            ApplCustDiscRulList = new List<VMDiscountDefinitionSold>();
            ApplInvDiscRulList = new List<VMDiscountDefinitionSold>();
            ApplTaxRulList = new List<VMTaxDefinitionSold>();
            ApplGftVchrList = new List<VMSoldGiftVoucherSoldEarned>();
            return;
        }
    }
}
