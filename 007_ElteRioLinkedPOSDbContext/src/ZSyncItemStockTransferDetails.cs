/*
 * Describes one row of the ZSyncItemStockTransferDetails table as an attribute-annotated class
 * implementing ILinkedPOSDbEntity. Its only logic is the constructor stamping FetchedOn. Rows are
 * keyed by the pair SyncRecordIdPK and FetchedOn rather than by ItemStockTransferDetailIdPK, so
 * the same transfer detail can appear once per fetch. The upper block of properties maps to
 * columns with explicit database types and sizes. EntityState, ExistingRow and every property from
 * ItemStockIdPK to the end are flagged IgnoreCRUD with IsColumn = false, which marks them as
 * outside the table's columns.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The table name is given as a literal, so it stays the same if the class is renamed.
    /// </summary>
    [DataContract]
    [Table("ZSyncItemStockTransferDetails")]
    public class ZSyncItemStockTransferDetails : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }

        /// <summary>
        /// First half of the composite key. The 36-character limit matches a GUID in its hyphenated
        /// text form: 32 hex digits plus 4 hyphens. The constructor leaves it null, so it has to be
        /// assigned before the row carries a full key.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        /// <summary>
        /// Second half of the composite key. Two rows with the same SyncRecordIdPK are told apart
        /// only by this timestamp.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }


        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }
        /// <summary>
        /// The column is marked nullable, but the C# type is a non-nullable DateTime, so an unset
        /// value reads DateTime.MinValue rather than null. The same holds for the int and decimal
        /// columns below that carry IsNullable = true, which read 0 when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        /// <summary>
        /// Fixed-width two-character column (NChar, size 2), in step with MaxLength(2).
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.NChar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }

        /// <summary>
        /// Runs before any object initializer, so a FetchedOn value given in an initializer, or set
        /// later, replaces the one stamped here.
        /// </summary>
        public ZSyncItemStockTransferDetails()
        {
            // Uses local time from DateTime.Now, not UTC. Instances created within the same clock
            // tick get the same value, leaving SyncRecordIdPK as the only part of the key that
            // tells them apart.
            this.FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// Non-nullable but not part of the key, so the same detail id can repeat across rows
        /// fetched at different times.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string ItemStockTransferDetailIdPK { get; set; }

        /// <summary>
        /// Nullable GUID-length references. Unlike ItemStockTransferDetailIdPK, the mapping allows
        /// null here.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockTransferIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string PurchaseOrderReferenceNumber { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 300, IsNullable = true)]
        public string ItemName2 { get; set; }

        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal PricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal PriceDiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal PriceTaxableAmount { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal PriceTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal PriceNetPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal StockTransferred { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal ItemSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal ItemTotalDiscount { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal ItemTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal ItemTotalTax { get; set; }

        [DataMember(IsNullable = true)]
        public Decimal ItemTotal { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string StockTransferComments { get; set; }

        /// <summary>
        /// From here to the end, every property is flagged IgnoreCRUD and IsColumn = false. Several
        /// share names with ZSyncOrgOffices properties (CreatedDate, RowCRC, RowVersion,
        /// Ora_Rowscn) that are mapped as columns there but not here.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemStockIdPK { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public long SequenceNumber { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int OfficeIdFK { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int StockSourceTypeIdFK { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StockSourceIdFK { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StockSourceName { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StockReferenceNumber { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountIdPK { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public long RegistrationNumber { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountNumber { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountName { get; set; }
        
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
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockReceived { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BatchInformation { get; set; }
        
        /// <summary>
        /// Nullable types, unlike CreatedDate below, so a missing date can be held as null.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? ManufacturingDate { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? ExpiryDate { get; set; }
        
        /// <summary>
        /// Non-nullable DateTime, so when unset it reads DateTime.MinValue rather than null.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public System.DateTime CreatedDate { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? CreatedBy { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockAvailable { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockInShop { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockInStoreroom { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public System.DateTime? ModifiedDate { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? ModifiedBy { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] RowCRC { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte? RowVersion { get; set; }
        
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] Ora_Rowscn { get; set; }

    }
}
