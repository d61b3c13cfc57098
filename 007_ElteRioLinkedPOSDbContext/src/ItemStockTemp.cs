/*
 * Declares the ItemStockTemp table, a DAOBase-derived record of per-item stock with a cost
 * breakdown, received and available stock, and quantity sold. Unlike the ledger records it has no
 * office, desk or concurrency members, and its item reference is required.
 */
namespace ElteRio.LinkedPOS.DbContext
{
    using ElteRio.DbClient;
    using System;

    [DataContract]
    [Table("ItemStockTemp")]
    public class ItemStockTemp : DAOBase
    {

        #region Properties

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String ItemStockIdPK { get; set; }

        /// <summary>
        /// IsNullable = false makes the item reference mandatory for each row.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public String ItemIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        /// <summary>
        /// ItemTextId is not a table column and travels only on the object.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTextId { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }

        /// <summary>
        /// The per-unit cost members are plain decimals without DbType, each stored independently
        /// of the others.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal CostPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostDiscountPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostTaxablePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostTaxPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostNetPerUnit { get; set; }

        /// <summary>
        /// StockReceived, StockAvailable and QuantitySold are separate stored decimals; this class
        /// does not compute any of them from the others.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal StockReceived { get; set; }

        [DataMember(IsNullable = true)]
        public decimal StockAvailable { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

        #endregion
     }
}
