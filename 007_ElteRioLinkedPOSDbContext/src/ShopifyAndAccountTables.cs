/*
 * Declares row classes that map database tables for the data layer, each deriving from DAOBase and
 * naming its table through the Table attribute. The tables hold Shopify orders and customers with
 * their JSON, per-desk add-on settings and cache refresh signals, mobile money and card accounts,
 * branch item stock, item code templates, card types and menu-to-profile entries. No methods run
 * here: attributes on each property give the column type, size, nullability and key. Properties
 * marked IgnoreCRUD with IsColumn = false sit beside the columns without being stored, and classes
 * with two Key properties use a composite key.
 */
using System;
using ElteRio.DbClient;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    //Add on Start
    [DataContract]
    [Table("ShopifyOrders")]
    public class ShopifyOrders : DAOBase
    {
        /// <summary>
        /// Primary key typed as a nullable long, so a newly constructed order holds null here until
        /// something assigns a value.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public long? Id { get; set; }

        /// <summary>
        /// GUID held as text, and 36 is the length of the hyphenated form (32 hex digits plus 4
        /// hyphens). DataMemberGuid rather than DataMember declares the GUID column type, and
        /// IsNullable lets an order exist without a linked sale order.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string SaleOrderIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long? UserId { get; set; }

        [DataMember(IsNullable = true)]
        public int? Number { get; set; }

        [DataMember(IsNullable = true)]
        public int? OrderNumber { get; set; }

        /// <summary>
        /// MaxLength and DbSize both carry 200, and the same pairing repeats on the other string
        /// columns in this file. When resizing a column, change both numbers together so the
        /// declared limit and the column size stay equal.
        /// </summary>
        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Name { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Email { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string Phone { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Token { get; set; }

        /// <summary>
        /// CurrentSubtotalPrice and the three Current* amounts after it are decimal?, so a missing
        /// amount stays null and is not read as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? CurrentSubtotalPrice { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? CurrentTotalDiscounts { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? CurrentTotalTax { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? CurrentTotalPrice { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string FinancialStatus { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string FulfillmentStatus { get; set; }

        /// <summary>
        /// CreatedAt, UpdatedAt and CancelledAt are all nullable, and a null CancelledAt is how a
        /// row with no cancellation time is stored.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedAt { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? UpdatedAt { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CancelledAt { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string CancelReason { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string CartToken { get; set; }

        /// <summary>
        /// Declared with the Text type and no DbSize, unlike the bounded string columns above, so
        /// no size limit is set for it here.
        /// </summary>
        [DataMember(DbType = enDbDataType.Text, IsNullable = true)]
        public string JSONDocument { get; set; }
    }

    [DataContract]
    [Table("ShopifyCustomers")]
    public class ShopifyCustomers : DAOBase
    {
        /// <summary>
        /// Customer rows use the same nullable long key as ShopifyOrders.Id.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public long? Id { get; set; }

        /// <summary>
        /// Optional 36-character GUID text for an account link, where null means the customer has
        /// no linked account.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string AccountIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string FirstName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string LastName { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Email { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string Phone { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string State { get; set; }

        /// <summary>
        /// Unbounded Text column, declared the same way as ShopifyOrders.JSONDocument.
        /// </summary>
        [DataMember(DbType = enDbDataType.Text, IsNullable = true)]
        public string JSONDocument { get; set; }
    }
    //Add on End

    //Integration Start

    [DataContract]
    [Table("AddOnsAndIntegrations")]
    public class AddOnsAndIntegrations : DAOBase
    {
        /// <summary>
        /// AddOnsAndIntegrationName and SalesDeskIdFK are both Key and IsPrimaryKey, so a row is
        /// identified by the pair. The same add-on name can therefore appear once for each sales
        /// desk, and IgnoreCase is applied to the name.
        /// </summary>
        [Key]
        [IgnoreCase]
        [MaxLength(100)]
        [DataMember(DbSize = 100, IsPrimaryKey = true)]
        public string AddOnsAndIntegrationName { get; set; }

        [IgnoreCase]
        [MaxLength(100)]
        [DataMember(DbSize = 100)]
        public string CategoryName { get; set; }

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int SalesDeskIdFK { get; set; }

        /// <summary>
        /// All settings for the add-on sit in one Text column with no size, so their format is set
        /// only by the code that reads and writes this value.
        /// </summary>
        [DataMember(DbType = enDbDataType.Text)]
        public string AddOnsAndIntegrationSettings { get; set; }

        /// <summary>
        /// Enabled is an int rather than a bool, so its values are whatever callers store.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int Enabled { get; set; }
    }

    [DataContract]
    [Table("CacheRefreshSignal")]
    public partial class CacheRefreshSignal : DAOBase
    {
        /// <summary>
        /// This table has only key columns: EntityName (up to 50 characters, IgnoreCase) together
        /// with SalesDeskIdFK. A row therefore carries no data beyond the fact that it exists for
        /// that entity and desk.
        /// </summary>
        [Key]
        [IgnoreCase]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsPrimaryKey = true)]
        public string EntityName { get; set; }

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int SalesDeskIdFK { get; set; }
    }

    //Integration End

    [DataContract]
    [Table("MobileMoneyAccounts")]
    public class MobileMoneyAccounts : DAOBase
    {
        /// <summary>
        /// Primary key is a 36-character GUID string. MobileMoneyAccounts and CardAccounts declare
        /// the same provider, branch, address, city and comment columns with the same sizes, so a
        /// size change in one is best mirrored in the other.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string MobileMoneyAccountIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string IBAN { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string AccountTitle { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ProviderName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ProviderCode { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProviderBranchName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ProviderBranchPhone { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ProviderBranchFax { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProviderBranchEmail { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string ProviderBranchAddress { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string City { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// IgnoreCRUD together with IsColumn = false keeps OfficeName out of this table's columns.
        /// It only carries an office name beside OfficeIdFK, and any value it holds comes from
        /// outside the table mapping.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        /// <summary>
        /// StatusName follows the same non-column pattern, carried beside StatusIdFK.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
    }

    [DataContract]
    [Table("CardAccounts")]
    public class CardAccounts : DAOBase
    {
        /// <summary>
        /// Card account key, held as a GUID string like MobileMoneyAccountIdPK but declared without
        /// a MaxLength.
        /// </summary>
        [Key]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string CardAccountIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string CardNumber { get; set; }

        /// <summary>
        /// Int reference whose type matches the int key CardTypeIdPK of LSTCardTypes further down.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int CardTypeIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string IBAN { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string CardName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ProviderName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ProviderCode { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProviderBranchName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ProviderBranchPhone { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ProviderBranchFax { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProviderBranchEmail { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string ProviderBranchAddress { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string City { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
    }

    [DataContract]
    [Table("BranchItemStock")]
    public class BranchItemStock : DAOBase
    {
        /// <summary>
        /// Each stock row has its own GUID key, separate from ItemIdFK. Nothing in these keys
        /// prevents one item from having several stock rows, for example for different offices,
        /// stock sources or batches.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemStockIdPK { get; set; }

        /// <summary>
        /// The item link is declared IsNullable = false, so a stock row always names an item.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string ItemIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        /// <summary>
        /// ItemTextId and the other IgnoreCRUD, IsColumn = false properties below (office name,
        /// stock source name and reference, and the account fields) are not columns of
        /// BranchItemStock. They carry related values next to the stored ones.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTextId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ItemName { get; set; }

        /// <summary>
        /// Declared Int64 to match the long property.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int64, IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        /// <summary>
        /// A stock source is referenced by this int type number together with StockSourceIdFK, an
        /// optional GUID string.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int StockSourceTypeIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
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

        /// <summary>
        /// CostPerUnit, CostDiscountPerUnit, CostTaxablePerUnit, CostTaxPerUnit and CostNetPerUnit
        /// are stored independently. Nothing here derives one from another, so code that changes
        /// one has to keep the others consistent itself.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostPerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostDiscountPerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostTaxablePerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostTaxPerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostNetPerUnit { get; set; }

        /// <summary>
        /// Decimal, so a fractional quantity such as 2.5 can be recorded as received.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockReceived { get; set; }

        [DataMember(DbType = enDbDataType.String, IsNullable = true)]
        public string BatchInformation { get; set; }

        /// <summary>
        /// ManufacturingDate and ExpiryDate are nullable, so a row without batch dates stores null
        /// for them.
        /// </summary>
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ManufacturingDate { get; set; }

        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ExpiryDate { get; set; }

        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime CreatedDate { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// StockAvailable, StockInShop and StockInStoreroom are separate columns, and nothing in
        /// this class keeps them in step with each other or with StockReceived.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockAvailable { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockInShop { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal StockInStoreroom { get; set; }

        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// RowCRC is a binary column of up to 128 bytes, and RowVersion below is a single nullable
        /// byte.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Marked both Timestamp and ConcurrencyCheck, and it is the only property in this file
        /// that carries either attribute.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }

    [DataContract]
    [Table("ItemCodeTemplates")]
    public partial class ItemCodeTemplates : DAOBase
    {
        /// <summary>
        /// Int key. ItemCodeTemplateName, ItemCodeTemplate and ItemCodeTemplateCounter are all
        /// declared IsNullable = false, so a template row needs all three values.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int ItemCodeTemplateId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = false)]
        public string ItemCodeTemplateName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
        public string ItemCodeTemplate { get; set; }

        /// <summary>
        /// The counter is kept as text of up to 20 characters rather than as a number.
        /// </summary>
        [MaxLength(20)]
        [DataMember(DbType = enDbDataType.String, DbSize = 20, IsNullable = false)]
        public string ItemCodeTemplateCounter { get; set; }
    }

    /// <summary>
    /// Card type list keyed by the int CardTypeIdPK, with a text id and two name columns of 100
    /// characters each.
    /// </summary>
    [DataContract]
    [Table("LSTCardTypes")]
    public class LSTCardTypes : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int CardTypeIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string CardTypeTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string CardTypeName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string CardTypeName2 { get; set; }
    }

    /// <summary>
    /// Only key columns: MenuName (up to 100 characters) and ProfileIdFK together form the key.
    /// Each menu name can therefore appear at most once for a given profile.
    /// </summary>
    [DataContract]
    [Table("RestuMenuSecurity")]
    public class RestuMenuSecurity : DAOBase
    {
        [Key]
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsPrimaryKey = true)]
        public string MenuName { get; set; }

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int ProfileIdFK { get; set; }
    }
}
