/*
 * Declares the BranchPurchaseOrderItemTaxes table entity, a DAOBase subclass whose attributes give
 * each column's database type and nullability. It holds a 36-character string key and optional
 * links to a tax definition, a purchase order and a purchase-order item. Its other columns are a
 * money tax amount, a sequence number, creation audit fields and two row-check columns.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BranchPurchaseOrderItemTaxes")]
    public class BranchPurchaseOrderItemTaxes : DAOBase
    {
        /// <summary>
        /// The primary key is a string of up to 36 characters. It is marked with DataMemberGuid
        /// rather than a DbType, like the two 36-character foreign-key IDs below.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemTaxIdPK { get; set; }

        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int? TaxDefinitionIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchaseOrderIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchaseOrderItemIdFK { get; set; }

        [DataMember(DbType = enDbDataType.LONG, IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal? TaxAmount { get; set; }

        [DataMember(DbType = enDbDataType.DATETIME, IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(DbType = enDbDataType.BYTE, IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Ora_Rowscn carries both Timestamp and ConcurrencyCheck, which makes it this entity's
        /// concurrency column. Its value is a byte array, not a number.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }

}
