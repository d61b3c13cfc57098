/*
 * Records one issued coupon: its code, its definition, the sale it belongs to, its amount, expiry,
 * office, desk and status. The constructor presets the office and desk to 1. Two subclasses reuse
 * these fields: the earned form also carries its full definition object, and the applied form adds
 * nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMDiscountCouponsIssued : ViewModelBase
    {
        /// <summary>
        /// The key here is a string, unlike the int key of VMDiscountCouponDefinitions, which
        /// DiscountCouponDefinitionIdFK refers to.
        /// </summary>
        public string DiscountCouponIdPK { get; set; }
        [MaxLength(50)]
        public string DiscountCouponCode { get; set; }
        public int DiscountCouponDefinitionIdFK { get; set; }
        public string DiscountCouponDefinitionName { get; set; }
        /// <summary>
        /// Validation bounds invoice numbers at 39 characters and the sale order key at 36.
        /// </summary>
        [MaxLength(39)]
        public string InvoiceNumber { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        public decimal DiscountCouponAmount { get; set; }
        public Int32? PaymentMode { get; set; }
        /// <summary>
        /// Non-nullable, so an expiry that is never set reads as DateTime.MinValue.
        /// </summary>
        public DateTime DiscountCouponExpiryDate { get; set; }
        public Int32? OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public Int32? SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public Int32? DiscountCouponStatusIdFK { get; set; }
        public string DiscountCouponStatusName { get; set; }

        public DateTime CreatedDate { get; set; }
        public Int32? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Int32? ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// OfficeIdFK and SalesDeskIdFK start at 1 instead of null; callers must overwrite them, or
        /// records carry 1.
        /// </summary>
        public VMDiscountCouponsIssued()
        {
            OfficeIdFK = 1;
            SalesDeskIdFK = 1;
        }
    }

    public class VMDiscountCouponsIssuedEarned : VMDiscountCouponsIssued
    {
        /// <summary>
        /// Holds the whole definition object alongside the inherited DiscountCouponDefinitionIdFK;
        /// nothing here keeps the two in step.
        /// </summary>
        public VMDiscountCouponDefinitions DiscountCouponDefinition { get; set; }
    }

    public class VMDiscountCouponApplied : VMDiscountCouponsIssued
    { }

}
