/*
 * Maps one row of the ItemsCombo table onto a DAOBase object, with each column's type, size and
 * nullability given by attributes for the DbClient layer. A row pairs a combo id with one item and
 * its required ItemQuantity, and adds audit, checksum and concurrency columns. ItemType, ItemCode
 * and ItemName live only on the object, because they are flagged IsColumn = false and IgnoreCRUD.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("ItemsCombo")]
    public partial class ItemsCombo : DAOBase
    {
        /// <summary>
        /// The key is composite: this GUID string at Order 1 and ItemIdFK at Order 2 identify a row
        /// together, so one combo id repeats once for each item it holds.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String ItemsComboIdPK { get; set; }
        [Key]
        [Column(Order = 2)]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String ItemIdFK { get; set; }
        [IgnoreCRUD()]
        [DataMemberGuid(IsColumn =false)]
        public Nullable<Int32> ItemType { get; set; }
        [IgnoreCRUD()]
        [DataMemberGuid(IsColumn = false)]
        public String ItemCode { get; set; }
        [IgnoreCRUD()]
        [DataMemberGuid(IsColumn = false)]
        public String ItemName { get; set; }
        [DataMember(IsNullable = false)]
        public Decimal ItemQuantity { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public Int32? ModifiedBy { get; set; }
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
}
