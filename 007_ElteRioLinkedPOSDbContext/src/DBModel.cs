/*
 * Declares one attributed row class per table named in its [Table] attribute, each deriving from
 * DAOBase and holding only properties, with no methods. Every row is keyed by a string primary key
 * limited to 36 characters, and rows refer to one another through IdFK strings of the same width.
 * Column properties give their database type and size through DataMember or DataMemberGuid, with
 * MaxLength repeating the size for text. Properties flagged IgnoreCRUD and IsColumn = false sit
 * among the columns without any type or size. All classes except LoginHistory carry CreatedDate,
 * CreatedBy, RowCRC, RowVersion and an Ora_Rowscn byte array marked as a Timestamp concurrency
 * token.
 */
using System;
using ElteRio.DbClient;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    #region Manage Stock
    [DataContract]
    [Table("ItemStock")]
    public partial class ItemStock : DAOBase
    {
        /// <summary>
        /// Primary key of an ItemStock row, held as text. Thirty-six characters is the length of a
        /// GUID in hyphenated form: 32 hex digits plus 4 hyphens. Both [Key] and IsPrimaryKey =
        /// true mark this property as the key.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemStockIdPK { get; set; }

        /// <summary>
        /// ItemIdFK is the only ItemStock column declared IsNullable = false. Every other column
        /// property in this class is declared nullable.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// MaxLength and DbSize carry the same number, 50 here. Changing one without the other
        /// leaves the annotation width and the declared column size out of step. The same pairing
        /// is repeated on every sized text property in this file.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        /// <summary>
        /// First of the properties declared IsColumn = false with IgnoreCRUD. Unlike the column
        /// properties around them, they give no DbType or size.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTextId { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemName2 { get; set; }

        /// <summary>
        /// The attribute declares this column nullable, but the C# type is long, so an instance
        /// never assigned holds 0 rather than null. The same holds for the other non-nullable int
        /// and decimal properties marked IsNullable = true in this file.
        /// </summary>
        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        /// <summary>
        /// OfficeIdFK is int? here, while LedgerGeneral and LedgerStock type their OfficeIdFK as
        /// plain int.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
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
        /// The per-unit cost properties use decimal, which keeps base-10 amounts such as 0.10 exact
        /// instead of approximating them in binary floating point.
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

        [DataMember(IsNullable = true)]
        public decimal StockReceived { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 500, IsNullable = true)]
        public string BatchInformation { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ManufacturingDate { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ExpiryDate { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// CreatedByName is a sized VarChar column here, whereas LedgerGeneral declares its
        /// CreatedByName with IsColumn = false.
        /// </summary>
        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 300, IsNullable = true)]
        public string CreatedByName { get; set; }

        [DataMember(IsNullable = true)]
        public decimal StockAvailable { get; set; }

        [DataMember(IsNullable = true)]
        public decimal StockInShop { get; set; }

        [DataMember(IsNullable = true)]
        public decimal StockInStoreroom { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 300, IsNullable = true)]
        public string ModifiedByName { get; set; }

        /// <summary>
        /// Declared as VarBinary of at most 128 bytes, so arrays shorter than the limit keep their
        /// own length.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// A byte? holds null or a value from 0 to 255; nothing larger fits this property.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Under the DataAnnotations conventions, [Timestamp] and [ConcurrencyCheck] mark this
        /// array as the row's concurrency token. Its DbType is Raw, and no DbSize is given.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Raw, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion


    #region TAXES

    [DataContract]
    [Table("QuotationTaxes")]
    public partial class QuotationTaxes : DAOBase
    {
        /// <summary>
        /// Key of a QuotationTaxes row, which links to a quotation through QuotationIdFK. In this
        /// class TaxDefinitionIdFK and TaxAmount are plain int and decimal, so each reads 0 when
        /// unset.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string QuotationTaxIdPK { get; set; }

        [DataMember(IsNullable = true)]
        public int TaxDefinitionIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string QuotationIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public decimal TaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Raw, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }

    /// <summary>
    /// Same shape as QuotationTaxes, with SaleOrderIdFK in place of QuotationIdFK.
    /// TaxDefinitionIdFK and TaxAmount are nullable here, so an unset value reads null rather than
    /// 0.
    /// </summary>
    [DataContract]
    [Table("SaleOrderTaxes")]
    public class SaleOrderTaxes : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderTaxIdPK { get; set; }

        [DataMember(IsNullable = true)]
        public int? TaxDefinitionIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string SaleOrderIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? TaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Raw, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }

    /// <summary>
    /// Adds ItemIdFK beside SaleOrderIdFK, so each row names both a sale order and an item. Its key
    /// property is named ItemTaxIdPK rather than following the class name.
    /// </summary>
    [DataContract]
    [Table("SaleOrderItemTaxes")]
    public class SaleOrderItemTaxes : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string ItemTaxIdPK { get; set; }

        [DataMember(IsNullable = true)]
        public int? TaxDefinitionIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string SaleOrderIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? TaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Raw, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
    }

    /// <summary>
    /// Ledger row split into regions for account, source organization, transaction, payment,
    /// reference and identification data. Debit and Credit are plain decimals, so each holds 0 when
    /// unset, whereas LedgerStock types both as decimal?.
    /// </summary>
    [DataContract]
    [Table("LedgerGeneral")]
    public class LedgerGeneral : DAOBase
    {
        #region Main Account Information

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string LedgerIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string AccountIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public int AccountTypeIdFK { get; set; }

        /// <summary>
        /// AccountNumber, AccountCode and AccountName are not columns and give no size. Only the
        /// 36-character AccountIdFK and the int AccountTypeIdFK above are stored for the account.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountNumber { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountName { get; set; }

        #endregion



        #region Source Organization

        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { get; set; }

        /// <summary>
        /// Declared Char rather than VarChar. A database CHAR(20) column pads shorter values with
        /// trailing spaces, so values read back can differ from what was written.
        /// </summary>
        [MaxLength(20)]
        [DataMember(DbType = enDbDataType.Char, DbSize = 20, IsNullable = true)]
        public string StartEndOfDayId { get; set; }

        #endregion



        #region Transaction Information

        /// <summary>
        /// TransactionNumber and EntrySequenceNumber are long, giving a range up to about 9.2 ×
        /// 10^18 where an int would stop near 2.1 × 10^9.
        /// </summary>
        [DataMember(IsNullable = true)]
        public long TransactionNumber { get; set; }

        [DataMember(IsNullable = true)]
        public long EntrySequenceNumber { get; set; }

        [DataMember(IsNullable = true)]
        public int LedgerGeneralSourceTypeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string LedgerGeneralSourceTypeName { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string LedgerGeneralSourceSourceIdFK { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 1000, IsNullable = true)]
        public string EntryDescription { get; set; }

        [DataMember(IsNullable = true)]
        public decimal Debit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal Credit { get; set; }

        #endregion



        #region Payment Information

        [DataMember(IsNullable = true)]
        public int? PaymentMode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PaymentModeName { get; set; }

        /// <summary>
        /// Three characters, the fixed length of an ISO 4217 currency code, stored as Char.
        /// </summary>
        [MaxLength(3)]
        [DataMember(DbType = enDbDataType.Char, DbSize = 3, IsNullable = true)]
        public string CurrencyISOFK { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CurrencyAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CurrencyExchangeRate { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ExchangedAmount { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 255, IsNullable = true)]
        public string CardOrBankOrVoucherName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 255, IsNullable = true)]
        public string NameOnCardOrAccountTitle { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string CardOrAccountNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string InstrumentNumber { get; set; }

        /// <summary>
        /// Nullable&lt;System.DateTime&gt; is the same type as DateTime? used elsewhere in this
        /// file.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Nullable<System.DateTime> InstrumentIssueDate { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<System.DateTime> InstrumentExpiryDate { get; set; }

        [DataMember(IsNullable = true)]
        public decimal InstrumentAmount { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string ApprovalNumber { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<System.DateTime> ApprovalDateTime { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 255, IsNullable = true)]
        public string ApprovalAuthority { get; set; }

        #endregion



        #region Reference Information

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 255, IsNullable = true)]
        public string Comments { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 255, IsNullable = true)]
        public string ReferenceNumber { get; set; }

        #endregion



        #region Identification Column

        [DataMember(IsNullable = true)]
        public Nullable<System.DateTime> CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Declared with IsColumn = false here, unlike the stored CreatedByName column of
        /// ItemStock.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CreatedByName { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Raw, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        #endregion
    }

    /// <summary>
    /// Stock ledger row. Unlike LedgerGeneral, its Debit and Credit are decimal?, so an unset side
    /// reads null rather than 0. It repeats ItemStock's five per-unit cost properties but names the
    /// last one NetCostPerUnit instead of CostNetPerUnit.
    /// </summary>
    [DataContract]
    [Table("LedgerStock")]
    public class LedgerStock : DAOBase
    {
        #region Main Account Information

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string LedgerStockIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        #endregion



        #region Source Organization

        /// <summary>
        /// OfficeIdFK and SalesDeskIdFK are plain int, so an unset value reads 0. Their Name
        /// partners are declared with IsColumn = false.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { get; set; }

        #endregion



        #region Reference Information

        /// <summary>
        /// The int source type id is kept beside two separate 36-character ids,
        /// LedgerStockSourceIdFK and LedgerStockSourceEntityIdFK.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int LedgerStockSourceTypeIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string LedgerStockSourceIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string LedgerStockSourceEntityIdFK { get; set; }

        #endregion



        #region Entry Information

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 1000, IsNullable = true)]
        public string EntryDescription { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? Debit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? Credit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostDiscountPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostTaxablePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostTaxPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal NetCostPerUnit { get; set; }

        /// <summary>
        /// Has the same 36-character width as ItemStock.ItemStockIdPK.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockIdFK { get; set; }        

        #endregion



        #region Identification Column

        [DataMember(IsNullable = true)]
        public Nullable<System.DateTime> CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Raw, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        #endregion


        /// <summary>
        /// Declared outside the regions, after Ora_Rowscn. Both this and ComposedItemBaseQuantity
        /// are nullable types, so a row that never sets them holds null in each.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ComposedItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? ComposedItemBaseQuantity { get; set; }
    }

    #endregion

    /// <summary>
    /// Login record with a 36-character key. Unlike every other class here, it has no CreatedDate,
    /// RowCRC, RowVersion or Ora_Rowscn, so it carries no property marked as a concurrency token.
    /// </summary>
    [DataContract]
    [Table("LoginHistory")]
    public class LoginHistory : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string LoginHistoryIdPK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 100, IsNullable = true)]
        public string SignInId { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? LoginDateTime { get; set; }

        /// <summary>
        /// Fifty characters is enough for an address in text form, since an IPv6 address written
        /// out runs to at most 45 characters.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VarChar, DbSize = 50, IsNullable = true)]
        public string UserIPAddress { get; set; }

        /// <summary>
        /// A plain byte, so an unset instance holds 0 even though the attribute declares the column
        /// nullable.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte FailOrSuccess { get; set; }
    }
}
