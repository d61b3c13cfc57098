/*
 * Maps one coupon applied to a RestuOrders order: a GUID-string key, the order and coupon
 * references, a sequence number, the discount amount and creation audit values, plus row-signature
 * columns.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.OrderRouting;
using System;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuOrderDiscountCoupons")]
    public class RestuOrderDiscountCoupons : DAOBase
    {
        /// <summary>
        /// The 36-character limit fits a GUID in its standard hyphenated text form.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)] public string RestuOrderDiscountCouponIdPK { get; set; }

        /// <summary>
        /// Same 36-character GUID form as RestuOrders.RestuOrderIdPK; it is not a key here, so
        /// several coupon rows may carry the same order id.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string RestuOrderIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string DiscountCouponIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }


        [DataMember(IsNullable = true)]
        public decimal? DiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }


        //For SQLServer
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)] public byte[] RowCRC { get; set; }
        /// <summary>
        /// Of the three row-signature values only Ora_Rowscn carries Timestamp and
        /// ConcurrencyCheck; RowCRC and RowVersion are plain nullable columns.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        //For Oracle
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Number, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
