/*
 * Describes one row of the AccountingMultiCurrency table: a currency identified by its
 * three-character ISO code, with its exchange rate, audit fields and display order. The currency
 * names, the symbol and the account details carry IgnoreCRUD and IsColumn = false. They travel
 * with the object but are flagged as not being columns of this table.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("AccountingMultiCurrency")]
    public class AccountingMultiCurrency : DAOBase
    {
        /// <summary>
        /// The ISO code is the only key, so each currency can appear in at most one row. DbSize and
        /// MaxLength both cap it at 3 characters.
        /// </summary>
        [Key]
        [MaxLength(3)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 3, IsPrimaryKey = true)]
        public string CurrencyISOFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CurrencyName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CurrencyName2 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CurrencySymbol { get; set; }

        /// <summary>
        /// Declared non-nullable, so every row must supply a rate. A decimal is used, which avoids
        /// binary rounding of fractional rates.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal CurrencyExchangeRate { get; set; }

        [DataMember(IsNullable = false)]
        public DateTime CreatedDate { get; set; }


        [DataMember(IsNullable = false)]
        public int CreatedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string CreatedByName { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int ModifiedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ModifiedByName { get; set; }

        /// <summary>
        /// A non-nullable integer used to order the currencies when they are listed.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// This field and the account fields below it share the non-column flags, so linked account
        /// data rides on the object without being stored here.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountNumber { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountName { get; set; }
    }
}
