/*
 * Models an automatic purchase order as a header with supplier, department, timing and audit
 * fields, plus two lists: candidate items and order lines. Each order line points back to its
 * order through PurchaseAutoOrderIdFK and carries stock, sales and pending figures next to a
 * ProposedQuantity. The header constructor creates both lists and sets the creation and
 * modification stamps, so lines can be added to a new order without further setup.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// One line of an automatic order. Every number is a plain property, and nothing here derives
    /// ProposedQuantity from the stock, sales or pending figures, so whoever fills the line must
    /// keep them consistent.
    /// </summary>
    public class VMPurchaseAutoOrderItems : ViewModelBase
    {
        [MaxLength(36)]
        public String PurchaseAutoOrderItemIdPK { get; set; }
        [MaxLength(36)]
        public String PurchaseAutoOrderIdFK { get; set; }
        public Int32 SerialNumber { get; set; }
        [MaxLength(36)]
        public String ItemIdFK { get; set; }
        [MaxLength(50)]
        public String ItemCode { get; set; }
        [MaxLength(50)]
        public String InternalItemCode { get; set; }
        [MaxLength(50)]
        public String InternationalItemCode { get; set; }
        [MaxLength(255)]
        public String ItemName { get; set; }
        public String DepartmentCode { get; set; }
        public String SectionCode { get; set; }
        public Decimal Coefficient { get; set; }
        public Decimal PriceNetPerUnit { get; set; }
        public Decimal AverageSale { get; set; }
        public Decimal AverageSaleToAdjust { get; set; }
        public Decimal MinimumStock { get; set; }
        public Decimal AvailableStock { get; set; }
        public Decimal ComposedAvailableStock { get; set; }
        public Decimal UnitAvailableStock { get; set; }
        public Decimal DemandedPurchaseOrderQuantity { get; set; }
        public Decimal ReceivedGRNQuantity { get; set; }
        public Decimal PendingOrderQuantity { get; set; }
        public Decimal ProposedQuantity { get; set; }
        public Decimal IncrementSize {get; set;}
        public decimal PendingQuantity { get; set; }
    }

    public class VMPurchaseAutoOrders : ViewModelBase
    {
        /// <summary>
        /// Created in the constructor. The private setter lets callers add or remove entries but
        /// not replace the list, so it stays non-null.
        /// </summary>
        public List<VMItem> ItemsList { get; private set; }
        public List<VMPurchaseAutoOrderItems> OrderItems { get; private set; }

        /// <summary>
        /// A whole supplier object kept beside the flat SupplierAccountIdPK, number, name and
        /// address fields. Nothing here keeps the two in step.
        /// </summary>
        public VMAccounts SupplierAccount { get; set; }
        public String PurchaseAutoOrderIdPK { get; set; }
        public Int32 PurchaseAutoOrderNumber { get; set; }
        [MaxLength(50)]
        public String ReferenceNumber { get; set; }
        public Int32 DepartmentIdFK { get; set; }
        public String DepartmentName { get; set; }
        public Int32 SectionIdFK { get; set; }
        [MaxLength(36)]
        public String SupplierAccountIdPK { get; set; }
        [MaxLength(50)]
        public String SupplierAccountNumber { get; set; }
        [MaxLength(255)]
        public String SupplierAccountName { get; set; }
        [MaxLength(1000)]
        public String SupplierAddress { get; set; }
        public Int32 LeadTime { get; set; }
        public Int32 PeriodToCover { get; set; }
        public Int32 PeriodToAdjust { get; set; }
        public Decimal Coefficient { get; set; }
        [MaxLength(50)]
        public String OrderDayOrWeek { get; set; }
        public Int32 CreationModeIdFK { get; set; }
        [MaxLength(255)]
        public String CreationModeName { get; set; }
        public DateTime CreatedOnDateTime { get; set; }
        public Int32 CreatedByUserId { get; set; }
        [MaxLength(255)]
        public String CreatedByUserName { get; set; }
        public Int32 ModifiedByUserId { get; set; }
        [MaxLength(255)]
        public String ModifiedByUserName { get; set; }
        public DateTime ModifiedOnDateTime { get; set; }
        public Int32 PurchaseAutoOrderStatusIdFK { get; set; }
        public String PurchaseAutoOrderStatusName { get; set; }
        public String OrderSchedule { get; set; }

        #region Public Constructors
        public VMPurchaseAutoOrders()
        {
            ItemsList = new List<VMItem>();
            OrderItems = new List<VMPurchaseAutoOrderItems>();
            // Both stamps start from CUtility.GetCurrentDateTime at construction rather than from
            // DateTime's default value.
            CreatedOnDateTime = CUtility.GetCurrentDateTime();
            ModifiedOnDateTime = CUtility.GetCurrentDateTime();
        }
        #endregion
    }
}
