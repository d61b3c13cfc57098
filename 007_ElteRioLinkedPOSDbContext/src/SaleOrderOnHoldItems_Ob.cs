/*
 * Maps one line item of an on-hold sale order to the SaleOrderOnHoldItems table. The row is keyed
 * by a GUID string and linked by GUID strings to its parent order and its item. It stores three
 * separate unit prices, a quantity, a status and audit fields. It also stores row-check columns:
 * RowCRC bytes, a RowVersion byte and an Ora_Rowscn timestamp.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("SaleOrderOnHoldItems")]
    public class SaleOrderOnHoldItems_Ob : DAOBase
    {
        /// <summary>
        /// The GUID is held as a string of up to 36 characters, which is the length of its
        /// hyphenated text form.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderOnHoldItemIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string SaleOrderOnHoldIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        /// <summary>
        /// The configured, edited and final unit prices are kept apart and are all nullable, so a
        /// line may lack any of them.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? ConfiguredPricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? EditedPricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? PricePerUnit { get; set; }

        /// <summary>
        /// A decimal rather than an integer, so fractional quantities can be stored.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? Quantity { get; set; }

        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.BytesArray, IsNullable = true, DbSize = 128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// ConcurrencyCheck and Timestamp mark this as the row's concurrency token. That is a value
        /// meant to be compared when saving, so a change made by another writer in between can be
        /// detected.
        /// </summary>
        [ConcurrencyCheck]
        [Timestamp]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }


}
