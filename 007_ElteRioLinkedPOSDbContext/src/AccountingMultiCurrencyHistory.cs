/*
 * Mirrors AccountingMultiCurrency field for field but maps to the AccountingMultiCurrencyHistory
 * table, so rate records can be kept as history rows. Unlike the current-rate class, this class
 * declares no key. Its names, symbol and account fields are also flagged as non-columns.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("AccountingMultiCurrencyHistory")]
    public class AccountingMultiCurrencyHistory : DAOBase
    {
        /// <summary>
        /// Carries no Key or IsPrimaryKey flag. Nothing in this class stops several history rows
        /// from sharing one currency code, for example one row for each recorded rate.
        /// </summary>
        [MaxLength(3)]
        [DataMember(DbType = enDbDataType.ANSIString, DbSize = 3)]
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
        /// A non-nullable decimal, as in the current-rate class, so every history row keeps the
        /// rate it recorded.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal CurrencyExchangeRate { get; set; }

        /// <summary>
        /// Non-nullable. Together with the rate, it lets history rows for the same code be told
        /// apart in time.
        /// </summary>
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

        [DataMember(IsNullable = false)]
        public int DisplayOrder { get; set; }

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
