/*
 * Maps the RestuOrderItemsHistory table with the same layout as the modifier history: GUID string
 * ids, EntityAction, cost and price amounts, totals, culture codes, free text, audit and row-check
 * fields. It adds a weighing-scale barcode of up to 50 characters and the SeatNumber, SerialNumber
 * and IsServed integers. ItemCode and ItemName stay off the table and out of caching and CRUD.
 * Ora_Rowscn, typed RowScn with [Timestamp] and [ConcurrencyCheck], is the concurrency value.
 */
using System;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuOrderItemsHistory")]
    public class RestuOrderItemsHistory : DAOBase
    {
        /// <summary>
        /// 36 characters hold a GUID in hyphenated form: 32 hex digits plus 4 hyphens.
        /// </summary>
        [DataMemberGuid(IsNullable=false)]
        [MaxLength(36)]
        public string RestuOrderItemIdPK { get; set; }

        [DataMemberGuid(IsNullable=false)]
        [MaxLength(36)]
        public string CorrelationTokenId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        [MaxLength(50)]
        public string EntityAction { get; set; }

        /// <summary>
        /// One of two nullable GUID links, with ItemIdFK; the key and CorrelationTokenId are
        /// required.
        /// </summary>
        [DataMemberGuid(IsNullable=true)]
        [MaxLength(36)]
        public string RestuOrderIdFK { get; set; }

        /// <summary>
        /// Up to 50 characters; a longer barcode does not fit the column.
        /// </summary>
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        [MaxLength(50)]
        public string WeighingScaleBarCode { get; set; }

        [DataMemberGuid(IsNullable=true)]
        [MaxLength(36)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Not a column and excluded from caching and CRUD, as is ItemName, so neither value is
        /// saved with the row.
        /// </summary>
        [DataMember(IsColumn = false)]
        [IgnoreCachingAttribute]
        [IgnoreCRUD]
        public string ItemCode { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCachingAttribute]
        [IgnoreCRUD]
        public string ItemName { get; set; }

        /// <summary>
        /// Plain ints, so an unset seat or serial number reads as 0 on a new object.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SeatNumber { get; set; }

        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        /// <summary>
        /// Held as an int rather than a bool.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int IsServed { get; set; }

        /// <summary>
        /// These cost and price figures match RestuOrderItemModifiersHistory field for field; each
        /// is stored on its own, and no value in this class is computed from another.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal AverageCostPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageCostDiscountPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageCostTaxablePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageCostTaxPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageNetCostPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ConfiguredPricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal EditedPricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceDiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceTaxableAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceNetPerUnit { get; set; }

        /// <summary>
        /// A decimal rather than an int, so a quantity like 1.75 is stored exactly.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotalDiscount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotalTax { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotal { get; set; }
  
        [DataMember(IsNullable = true)]
        public decimal AverageItemTotalCost { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageItemTotalCostDiscount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageItemTotalCostTaxable { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageItemTotalCostTax { get; set; }

        [DataMember(IsNullable = true)]
        public decimal AverageItemTotalNetCost { get; set; }

        /// <summary>
        /// Nullable ints, so null is a state distinct from 0 for both rule values.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? HasCustomizedDiscountRules { get; set; }
        
        [DataMember(IsNullable = true)]
        public int? HasCustomizedOrderTaxRules { get; set; }

        /// <summary>
        /// At most 8 characters: en-US (5) fits, zh-Hant-TW (10) does not.
        /// </summary>
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 8, IsNullable = true)]
        [MaxLength(8)]
        public string SupplierLangCultureISOFK { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 8, IsNullable = true)]
        [MaxLength(8)]
        public string MyLangCultureISOFK { get; set; }

        /// <summary>
        /// Free text of up to 1000 characters each.
        /// </summary>
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        [MaxLength(1000)]
        public string Comments { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        [MaxLength(1000)]
        public string PreparationInstructions { get; set; }

        /// <summary>
        /// Creation and modification audit fields, each a nullable type.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Up to 128 bytes of binary data.
        /// </summary>
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// byte?, so it holds null or a value from 0 to 255.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [DataMember(DbType = enDbDataType.RowScn, IsNullable = true)]
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }  // We cannot have column name like this ora_Rowscn - ORA-01754: a column may not be specified more than once

    }
}
