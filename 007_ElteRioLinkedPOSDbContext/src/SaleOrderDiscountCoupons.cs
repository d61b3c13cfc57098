/*
 * Maps one coupon applied to a sale order, with the same layout as RestuOrderDiscountCoupons
 * except that the order reference is SaleOrderIdFK: a GUID-string key, coupon reference, sequence
 * number, amount, creation audit and row-signature columns.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.OrderRouting;
using System;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("SaleOrderDiscountCoupons")]
    public class SaleOrderDiscountCoupons : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)] public string SaleOrderDiscountCouponIdPK { get; set; }

        /// <summary>
        /// SaleOrderIdFK is a nullable 36-character GUID string; since it is not a key, several
        /// coupon rows may carry the same order id.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string SaleOrderIdFK { get; set; }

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
        /// RowVersion is a nullable single byte, unlike the 128-byte RowCRC above it.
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
