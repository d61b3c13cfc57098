/*
 * Describes one row of the Items table as properties on a DAOBase-derived partial class, whose
 * only computed member is IsComposedItem. Members fall into two groups by their attributes. Those
 * with DataMember settings for size or nullability describe stored columns. Those flagged
 * IgnoreCRUD with IsColumn = false hold related codes, names and derived values that sit beside
 * the stored keys.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext {
    [DataContract]
    [Table("Items")]
    public partial class Items : DAOBase {
        /// <summary>
        /// The key is a string capped at 36 characters and flagged DataMemberGuid with
        /// IsPrimaryKey, the length of a hyphenated GUID in text form; BaseItemIdFK and
        /// DefaultSupplierAccountIdFK use the same 36-character GUID shape.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemIdPK { get; set; }

        /// <summary>
        /// Declared IsNullable = true but typed int, so on the object it reads 0 until assigned and
        /// can never hold null; the same mix applies to the plain decimal quantities and prices,
        /// ExpiryCheckDays, PriceInclusiveTaxes and OfficeIdFK.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SequenceNumber { get; set; }

        /// <summary>
        /// MaxLength and DbSize state the same limit twice on every text column, so changing a
        /// length means changing both numbers; the four item codes and ItemTextId all share 50.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string InternationalItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string InternalItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ExternalItemCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemTextId { get; set; }

        /// <summary>
        /// Full names allow 300 characters while the short-name pair allows 50, so copying a full
        /// name into a short name can exceed its column.
        /// </summary>
        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string ItemName2 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemShortName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemShortName2 { get; set; }

        /// <summary>
        /// The description is the longest text column at 1000 characters.
        /// </summary>
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string ItemDescription { get; set; }

        /// <summary>
        /// Each lookup key is a nullable int column, while the Code and Name beside it are flagged
        /// IgnoreCRUD and IsColumn = false; nothing in this class fills that text, so it stays null
        /// unless set from outside.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? DepartmentIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentName { get; set; }

        [DataMember(IsNullable = true)]
        public int? SectionIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SectionName { get; set; }

        [DataMember(IsNullable = true)]
        public int? CategoryIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CategoryCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CategoryName { get; set; }

        [DataMember(IsNullable = true)]
        public int? SubCategoryIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SubCategoryCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SubCategoryName { get; set; }

        /// <summary>
        /// Brand, manufacturer and unit of measure carry only a name beside their key, with no code
        /// property.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? BrandIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BrandName { get; set; }

        [DataMember(IsNullable = true)]
        public int? ManufacturerIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ManufacturerName { get; set; }

        [DataMember(IsNullable = true)]
        public int? UnitOfMeasureIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string UnitOfMeasureName { get; set; }

        /// <summary>
        /// The three selling quantities are plain decimals, so an unset minimum, maximum or default
        /// reads as 0, and nothing here checks that the default lies between minimum and maximum.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal MinimumSellingQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal MaximumSellingQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal DefaultSellingQuantity { get; set; }

        /// <summary>
        /// Purchase price, discount percent and tax percent are independent decimals; no range such
        /// as 0 to 100 is enforced on the percentages.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PurchasePricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasePriceDiscountPercent { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasePriceTaxPercent { get; set; }

        [DataMember(IsNullable = true)]
        public decimal DefaultPurchaseQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal SellingPricePerUnit { get; set; }

        /// <summary>
        /// InStockQuantity and LaybyQuantity are stored, but LaybyShortOrOverQuantity below is
        /// flagged IsColumn = false and is kept only on the object.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal InStockQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal LaybyQuantity { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal LaybyShortOrOverQuantity { get; set; }

        /// <summary>
        /// ReOrderLevel is a plain decimal, so an item never given one reads 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ReOrderLevel { get; set; }

        /// <summary>
        /// As a plain int, ExpiryCheckDays is 0 when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int ExpiryCheckDays { get; set; }

        /// <summary>
        /// StockReceived is not a column, while the three stock figures after it are nullable
        /// decimal columns, so for them null stays distinct from a stock of 0.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal? StockReceived { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? StockInShop { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? StockInStoreroom { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? StockAvailable { get; set; }

        /// <summary>
        /// Creation and modification dates and user ids are all nullable, and nothing in this class
        /// sets them when a row changes.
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
        /// SellOnline and OnlineStatus are nullable ints, so each can be unset as well as hold a
        /// number.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? SellOnline { get; set; }

        [DataMember(IsNullable = true)]
        public int? OnlineStatus { get; set; }

        /// <summary>
        /// PriceInclusiveTaxes is the stored int, while the sale and purchase string flags after it
        /// are not columns and are not derived from it here.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int PriceInclusiveTaxes { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string IsPriceInclusiveSaleTaxes { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string IsPriceInclusivePurchaseTaxes { get; set; }

        /// <summary>
        /// IsVariant is a nullable int column; HasVariant is a string that is not a column, with no
        /// link between them in this class.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? IsVariant { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string HasVariant { get; set; }

        /// <summary>
        /// SKU and CommonSKU allow 100 characters, twice the item codes; CommonCode below is not a
        /// column.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string SKU { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string CommonSKU { get; set; }

        [DataMember(IsNullable = true)]
        public int? ItemType { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CommonCode { get; set; }

        /// <summary>
        /// The descriptive attributes from colour to quality group are free text with limits of 50,
        /// 100 or 255 characters.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemColor { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemSize { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemWeight { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemFlavor { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemFormula { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ItemIngredients { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemDesign { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemTaste { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemSmell { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemTexture { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemPackaging { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemRack { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ForGenderGroup { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ForAgeGroup { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ForSeason { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string QualityGroup { get; set; }

        /// <summary>
        /// Three serial-number columns of 100 characters each, followed by six generic 50-character
        /// property slots.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string SerialNumber1 { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string SerialNumber2 { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string SerialNumber3 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Property1 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Property2 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Property3 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Property4 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Property5 { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Property6 { get; set; }

        /// <summary>
        /// SkipTaxRules and SkipDiscountRules are nullable ints, so each can be null as well as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? SkipTaxRules { get; set; }

        [DataMember(IsNullable = true)]
        public int? SkipDiscountRules { get; set; }

        /// <summary>
        /// Unlike the other lookup keys, OfficeIdFK is a non-nullable int, so an item created
        /// without an office reads 0 rather than null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        /// <summary>
        /// The supplier account key is a nullable GUID string, while its number and name are not
        /// columns.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string DefaultSupplierAccountIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DefaultSupplierAccountNumber { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DefaultSupplierAccountName { get; set; }

        /// <summary>
        /// BaseItemIdFK points to another item through the same 36-character GUID shape as
        /// ItemIdPK; BaseItemQuantity is a plain decimal that reads 0 when unset.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string BaseItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public decimal BaseItemQuantity { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BaseItemName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BaseItemName2 { get; set; }

        /// <summary>
        /// Read-only and computed on each access, so it stores nothing. With BaseItemIdFK null,
        /// empty or "  " it is false. With a 36-character id and quantity 0 it is false. With that
        /// id and quantity 2.5 it is true. A negative quantity also gives false.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public bool IsComposedItem
        {
            get
            {
                return !string.IsNullOrWhiteSpace(BaseItemIdFK) && BaseItemQuantity > 0;
            }
        }

        /// <summary>
        /// Tags share a single 100-character text column.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemTags { get; set; }

        /// <summary>
        /// RowCRC is a byte array declared with DbType Byte and size 128.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Byte, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// RowVersion is a nullable byte, separate from RowCRC and Ora_Rowscn.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The only member carrying Timestamp and ConcurrencyCheck.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Int64, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// The default image is flagged IsColumn = false, so it is held on the object only.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] DefaultImage { get; set; }
    }
}
