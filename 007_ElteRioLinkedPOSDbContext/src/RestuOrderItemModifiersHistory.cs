/*
 * Maps the RestuOrderItemModifiersHistory table: each row holds GUID string ids, an EntityAction
 * text, per-unit cost and price amounts, quantity and totals, culture codes, free text, audit
 * fields and row-check values. ItemCode and ItemName are not columns and are left out of caching
 * and CRUD. Ora_Rowscn is typed RowScn and marked [Timestamp] and [ConcurrencyCheck], so it serves
 * as the optimistic concurrency value for the row.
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
    [Table("RestuOrderItemModifiersHistory")]
    public class RestuOrderItemModifiersHistory : DAOBase
    {
        /// <summary>
        /// A GUID kept as a string; 36 is the hyphenated form, 32 hex digits plus 4 hyphens.
        /// </summary>
        [DataMemberGuid(IsNullable=false)]
        [MaxLength(36)]
        public string RestuOrderItemModifierIdPK { get; set; }

        /// <summary>
        /// Required, like the key, while RestuOrderItemIdFK and ItemIdFK may be null.
        /// </summary>
        [DataMemberGuid(IsNullable=false)]
        [MaxLength(36)]
        public string CorrelationTokenId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string EntityAction { get; set; }

        [DataMemberGuid(IsNullable=true)]
        [MaxLength(36)]
        public string RestuOrderItemIdFK { get; set; }

       
        [DataMember(IsNullable = true)]
        public int ModifierType { get; set; }

        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Declared as no column and excluded from caching and CRUD, so a value set here or on
        /// ItemName is not written with the row.
        /// </summary>
        [DataMember(IsColumn = false)]
        [IgnoreCachingAttribute]
        [IgnoreCRUD]
        public string ItemCode { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCachingAttribute]
        [IgnoreCRUD]
        public string ItemName { get; set; }

        [DataMember(IsNullable = true)]
        public int SequenceNumber { get; set; }

        /// <summary>
        /// Per-unit cost figures run from here to AverageNetCostPerUnit, and per-unit price figures
        /// from ConfiguredPricePerUnit to PriceNetPerUnit. The Item* and AverageItemTotal* fields
        /// below are stored on their own, and nothing in this class derives one value from another.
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

        /// <summary>
        /// Configured, edited and plain per-unit price are separate columns, so an edited price is
        /// stored without overwriting the configured one.
        /// </summary>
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
        /// A decimal, so a fractional quantity such as 0.25 can be stored.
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
        /// Nullable int, so unlike the decimal amounts it can hold null as well as a number.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? HasCustomizedDiscountRules { get; set; }
        
        [DataMember(IsNullable = true)]
        public int? HasCustomizedOrderTaxRules { get; set; }

        /// <summary>
        /// Eight characters fit a culture name such as en-US (5), but a longer one such as
        /// zh-Hant-TW (10) exceeds the column.
        /// </summary>
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 8, IsNullable = true)]
        [MaxLength(8)]
        public string SupplierLangCultureISOFK { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 8, IsNullable = true)]
        [MaxLength(8)]
        public string MyLangCultureISOFK { get; set; }

        /// <summary>
        /// Both free-text columns take up to 1000 characters.
        /// </summary>
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        [MaxLength(1000)]
        public string Comments { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        [MaxLength(1000)]
        public string PreparationInstructions { get; set; }

        /// <summary>
        /// Audit fields; all four are nullable types, so a row may leave them unset.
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
        /// Binary column of up to 128 bytes.
        /// </summary>
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// A byte, so it holds null or a value from 0 to 255.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [DataMember(DbType = enDbDataType.RowScn, IsNullable = true)]
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }  // We cannot have column name like this ora_Rowscn - ORA-01754: a column may not be specified more than once
    }
}
