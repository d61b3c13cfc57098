/*
 * Describes one row of the ItemVariants table as a DAOBase entity whose attributes declare the
 * table name, keys, sizes and nullability of each property. Two string members, VariantIdPK and
 * ItemIdFK, are both flagged as primary key, so a row is identified by the pair. Audit members, a
 * CRC, a byte version and a concurrency-checked binary follow the data columns.
 */
using System;
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "ItemVariants")]
    public class ItemVariants : DAOBase
    {
		#region Table Columns

        [Key()]
        [MaxLength(50)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string VariantIdPK
        {
            get;
            set;
        }

        [Key()]
        [Column(Order = 1)]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemIdFK
        {
            get;
            set;
        }

        /// <summary>
        /// Name is flagged IsColumn = false and IgnoreCRUD, so unlike the other members it is
        /// declared as not belonging to the table.
        /// </summary>
        [IgnoreCRUD()]
        [MaxLength(255)]
        [DataMember(IsColumn = false)]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Size and Color are plain int, so an unset value reads 0 rather than null even though the
        /// attribute says IsNullable = true.
        /// </summary>
        [Column(Order = 2)]
        [DataMember(IsNullable = true)]
        public int Size
        {
            get;
            set;
        }

        [Column(Order = 3)]
        [DataMember(IsNullable = true)]
        public int Color
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public decimal? Qty
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int? CreatedBy
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Binary value capped at 128 bytes by both MaxLength and DbSize.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public byte? RowVersion
        {
            get;
            set;
        }
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn
        {
            get;
            set;
        }
        #endregion

        #region constructors
        public ItemVariants()
        {

        }
        #endregion

    }
}
