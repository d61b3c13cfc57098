/*
 * A flat record for a restaurant order. It holds the sold lines, payment, discount, tax and coupon
 * lists, optional linked objects for reservation, delivery, payment splits, add-ons and loyalty,
 * and a long run of identity, location, total, settlement, audit and department-assignment fields.
 * The constructor creates most of the lists empty, sets EntrySourceTypeId and RestuOrderFor, and
 * leaves the single linked objects null. No member computes a total from another, so whoever fills
 * the object keeps the figures consistent. ToString gives a one-line summary of the id, number,
 * floor and table.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class VMRestuOrder : ViewModelBase
    {
        /// <summary>
        /// The constructor creates each list here except PaymentInfoFXList, which stays null until
        /// assigned, so code adding to it has to create it first.
        /// </summary>
        public List<VMRestuOrderItemSold> SoldItems { get; set; }
        public List<VMPaymentInfo> PaymentInfoList { get; set; }
        public List<VMPaymentInfoFX> PaymentInfoFXList { get; set; }        
        public List<VMDiscountDefinitionSold> AppliedCustomerDiscountRuleList { get; set; }
        public List<VMDiscountDefinitionSold> AppliedInvoiceDiscountRuleList { get; set; }
        public List<VMDiscountDefinitionSold> AppliedLoyaltyDiscountRuleList { get; set;}
        public List<VMTaxDefinitionSold> AppliedInvoiceTaxRuleList { get; set; }
        public List<VMDiscountCouponsIssuedEarned> EarnedDiscountCouponsList { get; set; }
        public List<VMDiscountCouponApplied> AppliedDiscountCouponsList { get; set; }

        /// <summary>
        /// The single linked objects start null and are only set by callers.
        /// </summary>
        public VMPropertyReservations PropertyReservation { get; set; }
        public VMOrderDeliveryDetails OrderDeliveryDetails { get; set; }
        public VMOrderDeliveryAddress OrderDeliveryAddress { get; set; }
        /// <summary>
        /// OrderPaymentSplit is a SortedList keyed by int, so splits are kept in ascending key
        /// order, and adding a key that is already present throws ArgumentException; the list
        /// itself is null until assigned.
        /// </summary>
        public SortedList<int, VMRestuOrderPaymentSplit> OrderPaymentSplit { get; set; }
        public VMAddOnsAndIntRequestsResponses AddOnsAndIntRequestResponse { get; set; }
        public VMLoyaltyPoints LoyaltyPoints { get; set; }

        /// <summary>
        /// MaxLength limits only take effect in code that checks data annotations; assigning a
        /// longer string here does not fail.
        /// </summary>
        [MaxLength(36)]
        public string RestuOrderIdPK { get; set; }
        public int OrderNumber { get; set; }

        /// <summary>
        /// InvoiceNumber is capped at 39 characters and ExternalInvoiceNumber at 50.
        /// </summary>
        [MaxLength(39)]
        public string InvoiceNumber { get; set; }
        [MaxLength(50)]
        public string ExternalInvoiceNumber { get; set; }
        [MaxLength(100)]
        public string OrderReference { get; set; }
        /// <summary>
        /// The constructor sets RestuOrderFor to CUSTOMER.
        /// </summary>
        public enRestuOrderFor RestuOrderFor { get; set; }

        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }

        public string PropertyReservationIdFK { get; set; }
        public int PropertyFloorId { get; set; }
        public string PropertyFloorName { get; set; }
        public int PropertyUnitId { get; set; }
        public string PropertyUnitName { get; set; }
        public string PropertyBillNote { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }

        public string StartEndOfDayId { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }

        /// <summary>
        /// BadgeIdFK is a byte, so it can hold only 0 to 255.
        /// </summary>
        public byte BadgeIdFK { get; set; }
        public string BadgeName { get; set; }

        public int OrderSourceTypeIdFK { get; set; }
        public string OrderSourceTypeName { get; set; }

        public int FloorId { get; set; }
        public string FloorName { get; set; }

        public int TableOrRoomId { get; set; }
        public string TableOrRoomName { get; set; }

        /// <summary>
        /// The Items, Order and Grand totals are separate decimals; for example, setting ItemsTotal
        /// to 100 leaves OrderTotal and GrandTotal at 0 until they are assigned.
        /// </summary>
        public decimal QuantitySold { get; set; }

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
        /// <summary>
        /// ServiceChargesType is an int stored beside ServiceCharges and ServiceChargesTotal, and
        /// nothing here derives the total from the other two.
        /// </summary>
        public int ServiceChargesType { get; set; }
        public decimal ServiceCharges { get; set; }
        public decimal ServiceChargesTotal { get; set; }
        public decimal Tip { get; set; }

        public decimal GrandTotal { get; set; }
        public decimal CostOfGoodsSold { get; set; }
        public int? OrderTypeIdFK { get; set; }
        public string OrderTypeName { get; set; }
        public int PaymentModeIdFK { get; set; }
        public string PaymentModeName { get; set; }
        public int? HasCustomizedDiscountRules { get; set; }
        public int? HasCustomizedOrderTaxRules { get; set; }

        //-------------------------------------------------
        public decimal PaidSettled { get; set; }
        public decimal UnpaidUnsettled { get; set; }
        public decimal TotalOfRcvdInstruments { get; set; }
        public decimal ChangeReturnedAsCash { get; set; }

        /// <summary>
        /// RewardedLoyaltyPoints is nullable, so null is distinct from 0.
        /// </summary>
        public decimal? RewardedLoyaltyPoints { get; set; }
        //-------------------------------------------------

        public int EntrySourceTypeId { get; set; }
        [MaxLength(36)]
        public string EntrySourceId { get; set; }

        /// <summary>
        /// These flags are nullable ints, so null, 0 and 1 can each be told apart.
        /// </summary>
        public int? IsKOTPrinted { get; set; }
        public int? IsTempBillPrinted { get; set; }
        public int? IsPickedOrDeliveredOrServed { get; set; }

        [MaxLength(36)]
        public string OrderByUserProfileIdFK { get; set; }

        public DateTime? BusinessDay { get; set; }

        /// <summary>
        /// CreatedDate is not nullable and reads as DateTime.MinValue until assigned, while
        /// ModifiedDate and BusinessDay stay null.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }

        public int RestuOrderStatusIdFK { get; set; }
        public string RestuOrderStatusName { get; set; }
        /// <summary>
        /// RowCRC is a byte array limited to 128 entries for code that checks annotations.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck mark this array as a concurrency token for data layers
        /// that honour these annotations; it has to come back with the value that was read, so that
        /// an update can be checked against the stored row.
        /// </summary>
        [Timestamp, ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        public decimal CustomerBalancePrev { get; set; }
        public decimal CustomerBalance { get; set; }

        public string PostalAddress { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string ZipCode { get; set; }
        public string CountryISOFK { get; set; }
        public string CountryName { get; set; }

        public int RestuOrderStageIdFK { get; set; }
        public string RestuOrderStageName { get; set; }
        public string DeliveredByFullName { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Order-level PreparationInstructions may run to 2000 characters, twice the per-item
        /// limit.
        /// </summary>
        [MaxLength(2000)]
        public string PreparationInstructions { get; set; }

        /// <summary>
        /// RestuOrderIdFK is a separate string from RestuOrderIdPK, and nothing here sets or
        /// compares them.
        /// </summary>
        public string RestuOrderIdFK { get; set; }

        //-----------------------------------------
        public int RestuDepartmentIdFK { get; set; }
        public DateTime AssignedDateTime { get; set; }
        public int AssignedBy { get; set; }
        public string AssignedByName { get; set; }
        public int? CompletedBy { get; set; }
        public string CompletedByName { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public int DepartmentalStatusIdFK { get; set; }
        public string DepartmentalStatusName { get; set; }

        //-----------------------------------------
        public VMRestuOrder()
        {
            EntrySourceTypeId = 0;
            this.SoldItems = new List<VMRestuOrderItemSold>();
            this.PaymentInfoList = new List<VMPaymentInfo>();
            this.AppliedCustomerDiscountRuleList = new List<VMDiscountDefinitionSold>();
            this.AppliedInvoiceDiscountRuleList = new List<VMDiscountDefinitionSold>();
            this.AppliedLoyaltyDiscountRuleList = new List<VMDiscountDefinitionSold>();
            this.AppliedInvoiceTaxRuleList = new List<VMTaxDefinitionSold>();
            this.EarnedDiscountCouponsList = new List<VMDiscountCouponsIssuedEarned>();
            this.AppliedDiscountCouponsList = new List<VMDiscountCouponApplied>();
            this.RestuOrderFor = enRestuOrderFor.CUSTOMER;
        }

        /// <summary>
        /// For example, id "A1", order number 12, floor "Ground" and a null table name give "Id=A1,
        /// OrderNumber=12, FloorName=Ground, TableOrRoomName=", since string.Format writes null as
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Id={0}, OrderNumber={1}, FloorName={2}, TableOrRoomName={3}", RestuOrderIdPK, OrderNumber.ToString(), FloorName, TableOrRoomName);
        }

    }

}
