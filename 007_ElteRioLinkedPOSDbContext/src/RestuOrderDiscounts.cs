/*
 * Maps one discount applied to a RestuOrders order, keyed by a GUID string and tied to an order
 * and an integer discount definition, storing loyalty points consumed, a special amount or percent
 * and the resulting discount amount.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.OrderRouting;
using System;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuOrderDiscounts")]
    public class RestuOrderDiscounts : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)] public string RestuOrderDiscountIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string RestuOrderIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public int DiscountDefinitionIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public decimal? LoyaltyPointsConsumed { get; set; }

        /// <summary>
        /// A single decimal holds either an amount or a percent, and this class has no field that
        /// records which of the two it is.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? SpecialDiscountAmountOrPercent { get; set; }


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
