using System;
using System.Linq;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.DbClient;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Each entry in this table is the details of each Item in each Item Stock Transfer.
    /// This tables links with ItemStockTransfers table.
    /// A single stock may become partly or fully be saved in the other tables when the current stock is spread in many branches (ie., stockreceived < stocktransferred)
    /// </summary>
    [DataContract]
    [Table("ItemStockTransferDetails")]
    public class ItemStockTransferDetails : DAOBase
    {
        // PK field
        /// <summary>
        /// Each record's unique id.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemStockTransferDetailIdPK { get; set; }

        /// <summary>
        /// Links this line to its header row's ItemStockTransferIdPK. It is 36 characters, like
        /// that key, so it fits a GUID string in hyphenated form. The column is nullable, so a line
        /// can be stored before it is attached to a header.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockTransferIdFK { get; set; }

        /// <summary>
        /// This is free text of up to 50 characters. Nothing in these records ties it to another
        /// table.
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string PurchaseOrderReferenceNumber { get; set; }

        /// <summary>
        /// This is the stock row the quantity is taken from. The separate non-column ItemStockIdPK
        /// carries the same kind of id when a row is read together with stock data, but it is never
        /// written back.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockIdFK { get; set; }

        /// <summary>
        /// This decides the uniqueness in the table from the POS side
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// This decides the uniqueness in the table from the Backoffice side
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        /// <summary>
        /// This copies the item's name onto the line, so the transfer keeps the name it had when it
        /// was made. Values longer than 300 characters do not fit the column.
        /// </summary>
        [MaxLength(300), DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }

        /// <summary>
        /// This is a second name column with the same 300-character limit as ItemName. The status
        /// lookup pairs its Name and Name2 columns the same way.
        /// </summary>
        [MaxLength(300), DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string ItemName2 { get; set; }

        /// <summary>
        /// This is the line's position within its transfer. The column allows null, but the
        /// property is a plain int, so a row built here always carries a number, with 0 when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        /// <summary>
        /// The per-unit price columns that follow are decimals whose columns allow null. On the
        /// object each one reads as 0 when unset rather than null, so code cannot tell a stored
        /// zero from a missing value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PricePerUnit { get; set; }

        /// <summary>
        /// This is the discount part of the per-unit price. Keep its sign and meaning in step with
        /// ItemTotalDiscount and the header's OrderDiscountAmount, which aggregate the same kind of
        /// figure.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PriceDiscountAmount { get; set; }

        /// <summary>
        /// This is the per-unit amount that tax applies to. It is the per-unit counterpart of
        /// ItemTaxableSubTotal on this line and OrderTaxableSubTotal on the header.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PriceTaxableAmount { get; set; }

        /// <summary>
        /// This is the per-unit tax. It is the per-unit counterpart of ItemTotalTax and the
        /// header's OrderTaxAmount.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PriceTaxAmount { get; set; }

        /// <summary>
        /// This is the final per-unit price. SellingPricePerUnit below is never stored, so only
        /// this value and the other Price columns survive a save.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PriceNetPerUnit { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal SellingPricePerUnit { get; set; }

        /// <summary>
        /// this is the stock transferred so far from this stock. This is also acting as the reference to the stock received since stock can be transferred partly
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal StockTransferred { get; set; }

        /// <summary>
        /// This is the line-level subtotal. The header notes that its totals can be calculated from
        /// these detail rows. For example, two lines with ItemSubTotal 30 and 20 give an
        /// OrderSubTotal of 50 for their transfer.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemSubTotal { get; set; }

        /// <summary>
        /// Summed over a transfer's lines, this matches the header's OrderDiscountAmount. Change
        /// both together, or the header and its lines will disagree.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemTotalDiscount { get; set; }

        /// <summary>
        /// Summed over a transfer's lines, this matches the header's OrderTaxableSubTotal.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemTaxableSubTotal { get; set; }

        /// <summary>
        /// Summed over a transfer's lines, this matches the header's OrderTaxAmount.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemTotalTax { get; set; }

        /// <summary>
        /// Summed over a transfer's lines, this feeds the header's OrderTotal. The header also has
        /// OrderExpensesAmount, which has no line-level counterpart here. Because of that, the
        /// header total need not equal the plain sum of line totals.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemTotal { get; set; }

        /// <summary>
        /// This is the only free-text column on the line, limited to 1000 characters. Every
        /// property below it is marked IgnoreCRUD and IsColumn = false, so it is filled for display
        /// or reading and is never inserted or updated.
        /// </summary>
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string StockTransferComments { get; set; }

        // non database fields
        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemStockIdPK { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public long SequenceNumber { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int StockSourceTypeIdFK { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StockSourceIdFK { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StockSourceName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StockReferenceNumber { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountIdPK { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public long RegistrationNumber { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostPerUnit { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostDiscountPerUnit { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostTaxablePerUnit { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostTaxPerUnit { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal CostNetPerUnit { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockReceived { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BatchInformation { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? ManufacturingDate { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockAvailable { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockInShop { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal StockInStoreroom { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTextId { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CategoryName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SubCategoryName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BrandName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ManufacturerName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string UnitOfMeasureName { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemDescription { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTags { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SKU { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CommonSKU { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemColor { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemSize { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemWeight { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemFlavor { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemFormula { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemIngredients { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemDesign { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTaste { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemSmell { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTexture { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemPackaging { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemRack { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ForGenderGroup { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ForAgeGroup { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ForSeason { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string QualityGroup { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SerialNumber1 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SerialNumber2 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SerialNumber3 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property1 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property2 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property3 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property4 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property5 { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property6 { get; set; }
    }
    /// <summary>
    /// This table holds the item stock transfer between offices / branches
    /// </summary>
    [DataContract]
    [Table("ItemStockTransfers")]
    public class ItemStockTransfers : DAOBase
    {
        // PK field
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemStockTransferIdPK { get; set; }

        /// <summary>
        /// This is the serial number assigned DB-way (non-manual)
        /// </summary>
        [DataMember(IsNullable = true)]
        public int TransferSerialNumber { get; set; }

        /// <summary>
        /// This is manually set by the caller
        /// </summary>
        [DataMember(IsNullable = true)]
        public string TransferReferenceNumber { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = false)]
        public int TransferFromOfficeIdFK { get; set; }

        /// <summary>
        /// This has no MaxLength or DbSize, unlike the office name beside it. The column is
        /// nullable, even though the from-office id is required.
        /// </summary>
        [DataMember(IsNullable = true)]
        public string TransferFromOfficeCode { get; set; }

        /// <summary>
        /// non null, though not used
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = false)]
        public string TransferFromOfficeName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. To a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public int TransferToOfficeIdFK { get; set; }

        /// <summary>
        /// This is nullable like the rest of the to-office fields. A transfer sent to several
        /// offices names them in TransferToMultipleOffices instead of in these single-office
        /// fields.
        /// </summary>
        [DataMember(IsNullable = true)]
        public string TransferToOfficeCode { get; set; }

        /// <summary>
        /// nullable, not related to individual line. To a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string TransferToOfficeName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. To multiple Offices
        /// </summary>
        [MaxLength(2000), DataMember(DbType = enDbDataType.String, DbSize = 2000, IsNullable = true)]
        public string TransferToMultipleOffices { get; set; }

        //individual transfer line level stock references follow here
        // those fields which are not carrying value from POS can be calculated from the itemstocktransferdetails table

        //item level sums

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsCount { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsQuantityTransferred { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderSubTotal { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderDiscountAmount { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderTaxableSubTotal { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderTaxAmount { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderExpensesAmount { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderTotal { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = false)]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = false)]
        public int CreatedBy { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = false)]
        public string CreatedByName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string CreatedByComments { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = false)]
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = false)]
        public int ModifiedBy { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = false)]
        public string ModifiedByName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ModifiedByComments { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? VerifiedDate { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? VerifiedBy { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string VerifiedByName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string VerifiedByComments { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? ApprovedDate { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? ApprovedBy { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ApprovedByName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ApprovedByComments { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? DispatchedDate { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? DispatchedBy { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string DispatchedByName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string DispatchedByComments { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = false)]
        public int ItemStockTransferStatusIdFK { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemStockTransferStatusName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? BranchReceivedDate { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? BranchReceivedBy { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string BranchReceivedByName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string BranchReceivedByComments { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? BranchApprovedDate { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? BranchApprovedBy { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string BranchApprovedByName { get; set; }

        /// <summary>
        /// nullable, not related to individual line. From a single Office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string BranchApprovedByComments { get; set; }

        /// <summary>
        /// non null, not related to individual line. From a single Office
        /// </summary>
        [DataMember(IsNullable = false)]
        public int BranchStockTransferStatusIdFK { get; set; }

        /// <summary>
        /// Not coming from DB
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BranchStockTransferStatusName { get; set; }
    }
    /// <summary>
    /// This is a read-only table. Reads from what ever is available in pos.
    /// </summary>
    [DataContract]
    [Table("ItemStockTransferStatus")]
    public class ItemStockTransferStatus : DAOBase
    {
        /// <summary>
        /// Unlike the other two tables, this key is an int rather than a GUID string. Both
        /// ItemStockTransferStatusIdFK and BranchStockTransferStatusIdFK on the header refer to it.
        /// Because these rows are only read, a header status value must already exist here.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int ItemStockTransferStatusIdPK { get; set; }

        /// <summary>
        /// This is a text id of up to 50 characters, kept beside the numeric key. It is nullable,
        /// so code must allow rows without one.
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemStockTransferStatusTextId { get; set; }

        /// <summary>
        /// This is the display name, of up to 100 characters. The header's non-column
        /// ItemStockTransferStatusName and BranchStockTransferStatusName are meant to carry this
        /// text after a join. They are never saved.
        /// </summary>
        [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemStockTransferStatusName { get; set; }

        /// <summary>
        /// This is a second name column with the same 100-character limit. It follows the same
        /// pairing as ItemName and ItemName2 on the detail line.
        /// </summary>
        [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ItemStockTransferStatusName2 { get; set; }
    }
}
