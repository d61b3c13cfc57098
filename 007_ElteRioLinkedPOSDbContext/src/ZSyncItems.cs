/*
 * Describes one row of the ZSyncItems table as a mapped entity. Each stored property carries
 * attributes that give its column type, size, nullability and key role. Properties flagged
 * IgnoreCRUD with IsColumn = false sit alongside these for values that are not table columns, such
 * as lookup names and stock figures. A row pairs sync bookkeeping (a record id, a fetch time and a
 * flag) with a copy of an item's catalog, pricing, stock, variant and audit fields. Two properties
 * carry Key, so a row is identified by the pair SyncRecordIdPK and FetchedOn, and the constructor
 * stamps FetchedOn.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The table name is given explicitly in the Table attribute rather than taken from the class
    /// name.
    /// </summary>
    [DataContract, Table("ZSyncItems")]
    public class ZSyncItems : ILinkedPOSDbEntity
    {
        /// <summary>
        /// Marked IgnoreCRUD and IsColumn = false, so the value travels with the object but is not
        /// declared as a column; a new instance holds 0.
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public int EntityState { get; set; }

        /// <summary>
        /// First half of the composite key. MaxLength(36) fits a GUID in hyphenated text form: 32
        /// hex digits plus 4 hyphens = 36 characters. DataMemberGuid marks the text as GUID-valued.
        /// </summary>
        [Key, MaxLength(36), DataMemberGuid(IsPrimaryKey = true)] // pk
        public string SyncRecordIdPK { get; set; }

        /// <summary>
        /// Second half of the composite key, so one SyncRecordIdPK can appear in several rows as
        /// long as each has a different FetchedOn.
        /// </summary>
        [Key, DataMember(IsPrimaryKey = true)]
        public System.DateTime FetchedOn { get; set; }

        /// <summary>
        /// Non-nullable both as a C# int and in its column attribute; a new object carries 0 until
        /// a caller sets it.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }

        /// <summary>
        /// FetchedOn is the only property given a value here; every other property starts at its
        /// type default.
        /// </summary>
        public ZSyncItems()
        {
            // Uses local clock time (DateTime.Now, not UtcNow), so this key half depends on the
            // machine's time zone; callers that need a different value must overwrite it after
            // construction.
            FetchedOn = System.DateTime.Now;
        }

        [DataMember(IsNullable = true)]
        public System.DateTime CREATEDON { get; set; }


        /// <summary>
        /// A fixed-width two-character NChar column; MaxLength(2) and DbSize = 2 agree and need
        /// changing together.
        /// </summary>
        [MaxLength(2), DataMember(DbType = enDbDataType.NChar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }


        /// <summary>
        /// A non-column value carried only in memory alongside the row.
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }

        [DataMember(IsNullable = true)]
        public int SequenceNumber { get; set; }


        /// <summary>
        /// A required 36-character GUID-text column. Despite the PK suffix it has no Key attribute,
        /// so it is not part of this table's key.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string ItemIdPK { get; set; }


        /// <summary>
        /// A nullable int foreign key. The DepartmentCode and DepartmentName properties that follow
        /// are non-column companions. The same pattern repeats for section, category, subcategory,
        /// brand, manufacturer, unit of measure, office and status.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? DepartmentIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string DepartmentCode { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string DepartmentName { get; set; }

        [DataMember(IsNullable = true)]
        public int? SectionIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string SectionCode { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string SectionName { get; set; }

        [DataMember(IsNullable = true)]
        public int? CategoryIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string CategoryCode { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string CategoryName { get; set; }

        [DataMember(IsNullable = true)]
        public int? SubCategoryIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string SubCategoryCode { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string SubCategoryName { get; set; }

        [DataMember(IsNullable = true)]
        public int? BrandIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string BrandName { get; set; }

        [DataMember(IsNullable = true)]
        public int? ManufacturerIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string ManufacturerName { get; set; }

        [DataMember(IsNullable = true)]
        public int? UnitOfMeasureIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string UnitOfMeasureName { get; set; }


        /// <summary>
        /// Text columns pair MaxLength with a matching NVarChar DbSize: 50 here, 300 for the names
        /// and 1000 for the description. Keep both numbers in step when changing a width.
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string InternationalItemCode { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string InternalItemCode { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ExternalItemCode { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemTextId { get; set; }

        [MaxLength(300), DataMember(DbType = enDbDataType.NVarChar, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }

        [MaxLength(300), DataMember(DbType = enDbDataType.NVarChar, DbSize = 300, IsNullable = true)]
        public string ItemName2 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemShortName { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemShortName2 { get; set; }

        [MaxLength(1000), DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string ItemDescription { get; set; }

        /// <summary>
        /// Quantities and prices use decimal, so values such as 0.1 are held exactly rather than
        /// approximated as with binary floating point.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal MinimumSellingQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal MaximumSellingQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal DefaultSellingQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasePricePerUnit { get; set; }

        /// <summary>
        /// Percent values are stored as given. Nothing in this class converts them, so callers
        /// decide whether 15 or 0.15 stands for fifteen percent.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PurchasePriceDiscountPercent { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasePriceTaxPercent { get; set; }

        [DataMember(IsNullable = true)]
        public decimal DefaultPurchaseQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal SellingPricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal InStockQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ReOrderLevel { get; set; }

        [DataMember(IsNullable = true)]
        public int ExpiryCheckDays { get; set; }

        /// <summary>
        /// These four stock figures are nullable non-column decimals, so an unset value (null)
        /// stays distinct from a stock of 0.
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public decimal? StockReceived { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public decimal? StockAvailable { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public decimal? StockInShop { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public decimal? StockInStoreroom { get; set; }


        /// <summary>
        /// A nullable int column; no mapping from its numbers to meanings appears in this class.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? ItemType { get; set; }

        
        /// <summary>
        /// Image bytes held in memory only. They are not written through the column attributes.
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public byte[] DefaultImage { get; set; }
       
        /// <summary>
        /// Audit columns: nullable timestamps and nullable int user ids for creation and last
        /// change.
        /// </summary>
        [DataMember(IsNullable = true)]
        public System.DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public System.DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemTags { get; set; }

        /// <summary>
        /// Up to 128 bytes stored as VarBinary, with MaxLength and DbSize both at 128.
        /// </summary>
        [MaxLength(128), DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// A nullable single byte, so it holds 0 to 255 or null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        /// <summary>
        /// This is the only property marked with both Timestamp and ConcurrencyCheck and given the
        /// Timestamp column type. Being a byte array, two values compare equal only by content, not
        /// by reference.
        /// </summary>
        [Timestamp, ConcurrencyCheck, DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        [DataMember(IsNullable = true)]
        public int? SellOnline { get; set; }

        [DataMember(IsNullable = true)]
        public int? OnlineStatus { get; set; }

        /// <summary>
        /// Stored as an int column. The two string properties after it are non-column, so those
        /// sale and purchase values exist only in memory.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int PriceInclusiveTaxes { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string IsPriceInclusiveSaleTaxes { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string IsPriceInclusivePurchaseTaxes { get; set; }

        [DataMember(IsNullable = true)]
        public int? IsVariant { get; set; }

        /// <summary>
        /// SKU and CommonSKU each allow 100 characters, twice the 50 used by the item codes above.
        /// </summary>
        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SKU { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string CommonSKU { get; set; }

        /// <summary>
        /// Descriptive attribute columns for variants, each a nullable NVarChar sized 50, 100 or
        /// 255 as its DbSize states.
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemColor { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemSize { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemWeight { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemFlavor { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemFormula { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ItemIngredients { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemDesign { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemTaste { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemSmell { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemTexture { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemPackaging { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string ItemRack { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ForGenderGroup { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ForAgeGroup { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ForSeason { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string QualityGroup { get; set; }

        /// <summary>
        /// Three serial-number columns with identical 100-character mappings.
        /// </summary>
        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber1 { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber2 { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SerialNumber3 { get; set; }

        /// <summary>
        /// Six generic 50-character text columns, Property1 to Property6, each mapped the same way.
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property1 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property2 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property3 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property4 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property5 { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Property6 { get; set; }

        /// <summary>
        /// Nullable int columns; this class attaches no rule to their values.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? SkipTaxRules { get; set; }

        [DataMember(IsNullable = true)]
        public int? SkipDiscountRules { get; set; }

        /// <summary>
        /// Unlike the other int foreign keys here, this one is a non-nullable C# int, so an unset
        /// object carries 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        /// <summary>
        /// References to GUID-keyed rows use 36-character GUID text, unlike the int-typed foreign
        /// keys above.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string DefaultSupplierAccountIdFK { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string BaseItemIdFK { get; set; }

        /// <summary>
        /// A decimal column that sits next to BaseItemIdFK; this class applies no rule linking the
        /// two.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal BaseItemQuantity { get; set; }
    }
}
