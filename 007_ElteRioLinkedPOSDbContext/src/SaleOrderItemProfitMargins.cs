/*
 * Maps one SaleOrderItemProfitMargins row onto a DAOBase-derived object: a GUID-string key,
 * GUID-string links to a sale order and an order item, an integer definition id and a margin
 * amount, plus audit and RowCRC columns.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("SaleOrderItemProfitMargins")]
    public class SaleOrderItemProfitMargins : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemProfitMarginIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string SaleOrderIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string SaleOrderItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public Int64 SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 ProfitMarginDefinitionIdFK { get; set; }

        /// <summary>
        /// Nullable decimal, so a missing margin stays null rather than 0; SequenceNumber above is
        /// Int64, unlike the Int32 ids.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? ProfitMarginAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
    }
}
