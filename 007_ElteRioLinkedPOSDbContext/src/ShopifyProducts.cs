/*
 * Maps a row of the ShopifyProducts table, keyed on a numeric Id. It stores a GUID-string
 * ItemIdFK, title, product type, status, three nullable timestamps and the JSON document as
 * unsized text. It holds data only.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Id is the Key and primary key but typed long?, so a new object's key is null until set.
    /// </summary>
    [DataContract()]
    [Table("ShopifyProducts")]
    public class ShopifyProducts: DAOBase
    {
        //Columns
        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public long? Id { set; get; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { set; get; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string Title { get; set; }
        
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProductType { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string Status { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedAt { set; get; }

        /// <summary>
        /// PublishedAt is nullable, separate from CreatedAt, and stays null until a publish time is
        /// set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? PublishedAt { set; get; }

        [DataMember(IsNullable = true)]
        public DateTime? UpdatedAt { set; get; }

        [DataMember(DbType = enDbDataType.Text, IsNullable = true)]
        public string JSONDocument { get; set; }
    }
}
