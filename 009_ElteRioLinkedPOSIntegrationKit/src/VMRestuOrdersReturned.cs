/*
 * Describes a returned restaurant order as one header object: customer account, venue and table
 * placement, item, order and grand totals with delivery, service charges and tip, settlement
 * figures, contact and address data, stage and status, audit and row-version data. Children hang
 * off it in lists of returned items, payments, applied discount and tax rules and coupons, plus
 * single objects for reservation, delivery details, address, add-on responses and a sorted set of
 * payment splits. The constructor creates every list but leaves those single objects and the split
 * collection null, so callers must check them before use.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrdersReturned : ViewModelBase
    {

        /// <summary>
        /// These lists have public setters, so a caller can replace one with null after
        /// construction even though the constructor creates them all.
        /// </summary>
        public List<VMRestuOrderReturnedItem> ReturnedItems { set; get; }
        public List<VMPaymentInfo> PaymentInfoList { set; get; }
        public List<VMDiscountDefinitionSold> AppliedCustomerDiscountRuleList { set; get; }
        public List<VMDiscountDefinitionSold> AppliedInvoiceDiscountRuleList { set; get; }
        public List<VMTaxDefinitionSold> AppliedInvoiceTaxRuleList { set; get; }
        public List<VMDiscountCouponsIssuedEarned> EarnedDiscountCouponsList { set; get; }
        public List<VMDiscountCouponApplied> AppliedDiscountCouponsList { set; get; }
        public VMPropertyReservations PropertyReservation { set; get; }
        public VMOrderDeliveryDetails OrderDeliveryDetails { set; get; }
        public VMOrderDeliveryAddress OrderDeliveryAddress { set; get; }
        /// <summary>
        /// OrderPaymentSplit keeps entries sorted by their int key; Add with a key already present
        /// throws ArgumentException, while the indexer overwrites the existing split.
        /// </summary>
        public SortedList<int, VMRestuOrderPaymentSplit> OrderPaymentSplit { set; get; }
        public VMAddOnsAndIntRequestsResponses AddOnsAndIntRequestResponse { set; get; }

        /// <summary>
        /// MaxLength values are annotations only, enforced when a validator or persistence
        /// framework reads them, not by the setters.
        /// </summary>
        [MaxLength(36)]
        public string RestuOrderIdPK { set; get; }
        public string RestuOrderIdFK { set; get; }
        public int OrderNumber { set; get; }
        [MaxLength(39)]
        public string InvoiceNumber { set; get; }
        [MaxLength(50)]
        public string ExternalInvoiceNumber { set; get; }
        [MaxLength(100)]
        public string OrderReference { set; get; }
        public enRestuOrderFor RestuOrderFor { set; get; }
        [MaxLength(36)]
        public string AccountIdFK { set; get; }
        public string AccountNumber { set; get; }
        public string AccountName { set; get; }
        public string PropertyReservationIdFK { set; get; }
        public int PropertyFloorId { set; get; }
        public string PropertyFloorName { set; get; }
        public int PropertyUnitId { set; get; }
        public string PropertyUnitName { set; get; }
        public string PropertyBillNote { set; get; }
        public string Phone { set; get; }
        public string Mobile { set; get; }
        public string StartEndOfDayId { set; get; }
        public int OfficeIdFK { set; get; }
        public string OfficeName { set; get; }
        public int SalesDeskIdFK { set; get; }
        public string SalesDeskName { set; get; }
        /// <summary>
        /// BadgeIdFK is a byte, so only ids 0 through 255 fit.
        /// </summary>
        public byte BadgeIdFK { set; get; }
        public string BadgeName { set; get; }
        public int OrderSourceTypeIdFK { set; get; }
        public string OrderSourceTypeName { set; get; }
        public int FloorId { set; get; }
        public string FloorName { set; get; }
        public int TableOrRoomId { set; get; }
        public string TableOrRoomName { set; get; }
        /// <summary>
        /// Quantity and money fields are stored as given; GrandTotal, UnpaidUnsettled and the other
        /// aggregates are not computed from the lists or from each other here.
        /// </summary>
        public decimal QuantitySold { set; get; }
        public decimal QuantityReturned { set; get; }
        public decimal ItemsSubTotal { set; get; }
        public decimal ItemsDiscountAmount { set; get; }
        public decimal ItemsTaxableSubTotal { set; get; }
        public decimal ItemsTaxAmount { set; get; }
        public decimal ItemsTotal { set; get; }
        public decimal OrderSubTotal { set; get; }
        public decimal OrderCustomerDiscountAmount { set; get; }
        public decimal OrderDiscountAmount { set; get; }
        public decimal OrderTaxableSubTotal { set; get; }
        public decimal OrderTaxAmount { set; get; }
        public decimal OrderExpensesAmount { set; get; }
        public decimal OrderTotal { set; get; }
        public decimal GrandSubTotal { set; get; }
        public decimal GrandDiscountAmount { set; get; }
        public decimal GrandTaxableSubTotal { set; get; }
        public decimal GrandTaxAmount { set; get; }
        public decimal GrandExpensesAmount { set; get; }
        public decimal DeliveryCharges { set; get; }
        public int ServiceChargesType { set; get; }
        public decimal ServiceCharges { set; get; }
        public decimal ServiceChargesTotal { set; get; }
        public decimal Tip { set; get; }
        public decimal GrandTotal { set; get; }
        public decimal CostOfGoodsSold { set; get; }
        public int? OrderTypeIdFK { set; get; }
        public string OrderTypeName { set; get; }
        public int PaymentModeIdFK { set; get; }
        public string PaymentModeName { set; get; }
        public int? HasCustomizedDiscountRules { set; get; }
        public int? HasCustomizedOrderTaxRules { set; get; }
        public decimal PaidSettled { set; get; }
        public decimal UnpaidUnsettled { set; get; }
        public decimal TotalOfRcvdInstruments { set; get; }
        public decimal ChangeReturnedAsCash { set; get; }
        public int EntrySourceTypeId { set; get; }
        [MaxLength(36)]
        public string EntrySourceId { set; get; }
        public int? IsKOTPrinted { set; get; }
        public int? IsTempBillPrinted { set; get; }
        public int? IsPickedOrDeliveredOrServed { set; get; }
        [MaxLength(36)]
        public string OrderByUserProfileIdFK { set; get; }
        /// <summary>
        /// CreatedDate and AssignedDateTime are non-nullable, so an unset value reads as
        /// DateTime.MinValue, whereas ModifiedDate and CompletedDateTime stay null until set.
        /// </summary>
        public DateTime CreatedDate { set; get; }
        public int? CreatedBy { set; get; }
        public string CreatedByName { set; get; }
        public DateTime? ModifiedDate { set; get; }
        public int? ModifiedBy { set; get; }
        public string ModifiedByName { set; get; }
        public int RestuOrderStatusIdFK { set; get; }
        public string RestuOrderStatusName { set; get; }
        /// <summary>
        /// RowCRC is capped at 128 bytes by its annotation; RowVersion is a nullable byte kept
        /// apart from the Ora_Rowscn token below.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { set; get; }
        public byte? RowVersion { set; get; }
        /// <summary>
        /// Timestamp plus ConcurrencyCheck mark Ora_Rowscn as the concurrency token, so under
        /// Entity Framework an update fails if the stored value changed since the row was read.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { set; get; }
        public decimal CustomerBalancePrev { set; get; }
        public decimal CustomerBalance { set; get; }
        public string PostalAddress { set; get; }
        public string City { set; get; }
        public string StateOrProvince { set; get; }
        public string ZipCode { set; get; }
        public string CountryISOFK { set; get; }
        public string CountryName { set; get; }
        public int RestuOrderStageIdFK { set; get; }
        public string RestuOrderStageName { set; get; }
        public string DeliveredByFullName { set; get; }
        public string Comments { set; get; }
        /// <summary>
        /// PreparationInstructions allows 2000 characters, twice the 1000 allowed on each returned
        /// item line, while Comments here carries no length annotation.
        /// </summary>
        [MaxLength(2000)]
        public string PreparationInstructions { set; get; }
        public int RestuDepartmentIdFK { set; get; }
        public DateTime AssignedDateTime { set; get; }
        public int AssignedBy { set; get; }
        public string AssignedByName { set; get; }
        public int? CompletedBy { set; get; }
        public string CompletedByName { set; get; }
        public DateTime? CompletedDateTime { set; get; }
        public int DepartmentalStatusIdFK { set; get; }
        public string DepartmentalStatusName { set; get; }

        public VMRestuOrdersReturned()
        {
            // This repeats the int default of zero, so it does not change the starting value.
            EntrySourceTypeId = 0;   // by default it is zero
            ReturnedItems = new List<VMRestuOrderReturnedItem>();
            PaymentInfoList = new List<VMPaymentInfo>();
            AppliedCustomerDiscountRuleList = new List<VMDiscountDefinitionSold>();
            AppliedInvoiceDiscountRuleList = new List<VMDiscountDefinitionSold>();
            AppliedInvoiceTaxRuleList = new List<VMTaxDefinitionSold>();
            EarnedDiscountCouponsList = new List<VMDiscountCouponsIssuedEarned>();
            AppliedDiscountCouponsList = new List<VMDiscountCouponApplied>();
            // A new returned order is for CUSTOMER unless the caller changes it.
            RestuOrderFor = enRestuOrderFor.CUSTOMER;
        }

        public override string ToString()
        {
            // String.Format writes a null string as empty, so an order with no floor set prints as
            // Id=..., OrderNumber=42, FloorName=, TableOrRoomName=T3.
            return String.Format("Id={0}, OrderNumber={1}, FloorName={2}, TableOrRoomName={3}", RestuOrderIdPK, OrderNumber.ToString(), FloorName, TableOrRoomName);
        }

    }
}
