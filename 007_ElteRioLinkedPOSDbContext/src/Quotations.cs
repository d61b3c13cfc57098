using ElteRio.DbClient;
using System;
namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The item class used to carry an instance of a query's result set.
    /// </summary>
    [DataContract, Table("Quotations")]
    public partial class Quotations : DAOBase
    {
    #region "Constructors and Destructors"
    #endregion
    #region "Public Properties"
        /// <summary>
        /// The Id of the quotation (Primary-Key)
        /// </summary>
        [Key, MaxLength(36), DataMemberGuid(IsPrimaryKey = true)]
        public string QuotationIdPK { get; set; }

        /// <summary>
        /// The Number of the quotation
        /// </summary>
        [MaxLength(39), DataMember(DbType = enDbDataType.NVarChar, DbSize = 39, IsNullable = true)]
        public string QuotationNumber { get; set; }

        /// <summary>
        /// The Reference Number of the quotation
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// The Id of the quotation account (Foreign-Key)
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string AccountIdFK { get; set; }

        /// <summary>
        /// The Code of the quotation account
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string AccountCode { get; set; }

        /// <summary>
        /// The Number of the quotation account
        /// </summary>
        [MaxLength(50), DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The Name of the quotation account
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string AccountName { get; set; }

        /// <summary>
        /// The Postal Address of the quotation account
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string PostalAddress { get; set; }

        /// <summary>
        /// The City name of the quotation account
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string City { get; set; }

        /// <summary>
        /// The State or Province name of the quotation account
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string StateOrProvince { get; set; }

        /// <summary>
        /// The ZipCode or Postal Code of the quotation account.
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string ZipCode { get; set; }

        /// <summary>
        /// The CountryName code of the quotation account.
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string CountryName { get; set; }

        /// <summary>
        /// The Id of the quotation account office (Foreign-Key)
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// The name of the quotation account office
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string OfficeName { get; set; }

        /// <summary>
        /// The Id of the quotation sales desk (Foreign-Key)
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        /// <summary>
        /// The name of the quotation sales desk
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string SalesDeskName { get; set; }

        /// <summary>
        /// The quantity of quoted items
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantityQuoted { get; set; }

        /// <summary>
        /// The sub-total of quoted items
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsSubTotal { get; set; }

        /// <summary>
        /// The quoted item discount amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsDiscountAmount { get; set; }

        /// <summary>
        /// The quoted items taxable sub-total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsTaxableSubTotal { get; set; }

        /// <summary>
        /// The quoted items tax amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsTaxAmount { get; set; }

        /// <summary>
        /// The quoted items total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsTotal { get; set; }

        /// <summary>
        /// The sub-total of a quotation excluding quoted items sub-total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuotationSubTotal { get; set; }

        /// <summary>
        /// The quotation customer discount amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuotationCustomerDiscountAmount { get; set; }

        /// <summary>
        /// The quotation discount amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuotationDiscountAmount { get; set; }

        /// <summary>
        /// The quotation taxable sub-total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuotationTaxableSubTotal { get; set; }

        /// <summary>
        /// The quotation tax amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuotationTaxAmount { get; set; }

        /// <summary>
        /// The quotation expenses amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuotationExpensesAmount { get; set; }

        /// <summary>
        /// The quotation total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuotationTotal { get; set; }

        /// <summary>
        /// The quotation grand sub-total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandSubTotal { get; set; }

        /// <summary>
        /// The quotation grand discount amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandDiscountAmount { get; set; }

        /// <summary>
        /// The quotation grand taxable sub-total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandTaxableSubTotal { get; set; }

        /// <summary>
        /// The quotation grand tax amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandTaxAmount { get; set; }

        /// <summary>
        /// The quotation grand expenses amount
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandExpensesAmount { get; set; }

        /// <summary>
        /// The quotation grand total
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandTotal { get; set; }

        /// <summary>
        /// The marker that indicates whether a quotation has customized discount rules
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? HasCustomizedDiscountRules { get; set; }

        /// <summary>
        /// The marker that indicates whether a quotation has customized order tax rules
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? HasCustomizedOrderTaxRules { get; set; }

        /// <summary>
        /// The expiry date and time of the quotation
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// The comments of the quotation
        /// </summary>
        [MaxLength(4000), DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string Comments { get; set; }

        /// <summary>
        /// The Id of the quotation status (Foreign-Key)
        /// </summary>
        [DataMember(IsNullable = true)]
        public int QuotationStatusIdFK { get; set; }

        /// <summary>
        /// The name of the quotation status
        /// </summary>
        [MaxLength(100), DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string QuotationStatusName { get; set; }

        /// <summary>
        /// The created date and time of the quotation
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// The Id of the user that created the quotation (Foreign-Key)
        /// </summary>
        [DataMember(IsNullable = true)]
        public int CreatedBy { get; set; }

        /// <summary>
        /// The name of the user that created the quotation
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string CreatedByName { get; set; }

        /// <summary>
        /// The modified date and time of the quotation
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// The Id of the user that modified the quotation (Foreign-Key)
        /// </summary>
        [DataMember(IsNullable = true)]
        public int ModifiedBy { get; set; }

        /// <summary>
        /// The name of the user that modified the quotation
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ModifiedByName { get; set; }

        /// <summary>
        /// The Name of the design view used to prepare and print the quotation
        /// </summary>
        [MaxLength(255), DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string DesignViewName { get; set; }

        /// <summary>
        /// The CRC of the record
        /// </summary>
        [MaxLength(128), DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// The Version of the record
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The SCN of the record.
        /// </summary>
        [Timestamp, ConcurrencyCheck, DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    #endregion
    }
}
