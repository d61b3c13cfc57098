/*
 * Declares the CurrencyStock table, a DAOBase-derived record that ties a currency code to an
 * office, a sales desk and a stock source. It carries per-unit cost columns and separate received
 * and available unit counts. Most members omit DbType and give only IsNullable, while strings and
 * binaries still spell out type and size. Nine members are non-column values, and unlike the
 * ledger records it stores audit columns for both creation and modification, including the user
 * names.
 */
namespace ElteRio.LinkedPOS.DbContext
{
    using ElteRio.DbClient;
    using System;

    /// <summary>
    /// Temp class to cover stock info.
    /// </summary>
    [DataContract]
    [Table("CurrencyStock")]
    public class CurrencyStock : DAOBase
    {

        #region Properties

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string CurrencyStockIdPK { get; set; }

        /// <summary>
        /// This is the only stored non-key member declared without IsNullable. It is a
        /// three-character ANSI string, the length of ISO 4217 alphabetic currency codes.
        /// </summary>
        [MaxLength(3)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 3)]
        public string CurrencyISOFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CurrencySymbol { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CurrencyName { get; set; }

        [DataMember(IsNullable =true)]
        public Int64 SequenceNumber { get; set; }

        /// <summary>
        /// OfficeIdFK is int? here, unlike in the other records, so a missing office stays null on
        /// the object.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { get; set; }

        [DataMember(IsNullable = true)]
        public int StockSourceTypeIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String StockSourceIdFK { get; set; }

        /// <summary>
        /// The stock source name, reference number and account id, number and name are all
        /// IgnoreCRUD, IsColumn = false values; none of them is written to this table.
        /// </summary>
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
        public string AccountNumber { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountName { get; set; }

        /// <summary>
        /// There are five per-unit cost members, each a plain decimal with no DbType; nothing here
        /// derives CostNetPerUnit from the others.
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
        /// UnitsReceived and UnitsAvailable are separate stored decimals, so the available count is
        /// not computed from received units in this class.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal UnitsReceived { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string BatchInformation { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// CreatedByName and ModifiedByName are stored columns of up to 300 characters, unlike the
        /// non-column name members above.
        /// </summary>
        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string CreatedByName { get; set; }

        [DataMember(IsNullable = true)]
        public decimal UnitsAvailable { get; set; }

        /// <summary>
        /// The modification date and user id are both nullable, so a row can have creation audit
        /// data without any modification data.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [MaxLength(300)]
        [DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string ModifiedByName { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The Timestamp and ConcurrencyCheck attributes flag Ora_Rowscn as a concurrency value; it
        /// is declared Binary and nullable.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        #endregion
     }
}
