/*
 * Maps a row of the ShopifyProductVariants table, keyed on a numeric Id. It carries numeric
 * ProductId and InventoryItemId values, a GUID-string ItemIdFK, title, SKU, barcode, price,
 * inventory fields, timestamps and an unsized JSON document column. It holds data only.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Id is the Key and primary key but nullable, so it is null until assigned.
    /// </summary>
    [DataContract()]
    [Table("ShopifyProductVariants")]
    public class ShopifyProductVariants: DAOBase
    {
        //Columns
        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public long? Id { set; get; }

        /// <summary>
        /// ProductId is a nullable long, the same type as ShopifyProducts.Id.
        /// </summary>
        [DataMember(IsNullable = true)]
        public long? ProductId { set; get; }

        [DataMember(IsNullable = true)]
        public long? InventoryItemId { set; get; }

        /// <summary>
        /// ItemIdFK is a nullable 36-character GUID string, declared the same way as
        /// ShopifyProducts.ItemIdFK.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { set; get; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string Title { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string SKU { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string Barcode { get; set; }

        /// <summary>
        /// Price and InventoryQuantity are nullable, so a missing value stays null rather than 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? Price { set; get; }

        [DataMember(IsNullable = true)]
        public long? InventoryQuantity { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string InventoryManagement { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string InventoryPolicy { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string FulfillmentService { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedAt { set; get; }

        [DataMember(IsNullable = true)]
        public DateTime? UpdatedAt { set; get; }

        [DataMember(DbType = enDbDataType.Text, IsNullable = true)]
        public string JSONDocument { get; set; }
    }
}
