/*
 * Maps rows of BranchItemsStockAuditDetails to a DAOBase object. Stored columns hold the item
 * references, five stock quantities, modification data and comments. Properties marked IgnoreCRUD
 * with IsColumn = false carry the item name, per-unit costs and purchase details without being
 * columns. The class performs no calculation, so every quantity and cost must already be set by
 * whatever fills it.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BranchItemsStockAuditDetails")]
    public class BranchItemsStockAuditDetails : DAOBase
    {

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemsStockAuditDetailPK { get; set; }


        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int ItemStockAuditSerialNumber { get; set; }



        /// <summary>
        /// Same 36-character Guid text shape as ItemStockAuditPK in BranchItemsStockAudit. It is
        /// nullable, so a detail row can be stored without it.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockAuditFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockIdFK { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemTextId { get; set; }


        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemName { get; set; }

        /// <summary>
        /// The five Cost properties are non-column decimals, so each stays 0 unless the code that
        /// loads the row assigns it.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostPerUnit { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostDiscountPerUnit { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostTaxablePerUnit { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostTaxPerUnit { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostNetPerUnit { get; set; }


        /// <summary>
        /// StockAvailable, StockCounted, StockShort, StockOver and StockDifference are independent
        /// stored decimals. Nothing here derives one from another, so whatever fills them must keep
        /// them consistent.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockAvailable { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockCounted { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockShort { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockOver { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockDifference { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PurchaseReferenceNumber { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? PurchaseDate { get; set; }


        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ModifiedByName { get; set; }


        /// <summary>
        /// Up to 4000 characters, the only free-text column on a detail row.
        /// </summary>
        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string StockAuditComments { get; set; }
    }
}
