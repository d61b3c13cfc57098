using System;
using System.Data;
using ElteRio.DbClient;  // NOTE: 1. This is the data access framework.
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS.DbContext
{
    [ElteRio.DbClient.DataContract]
    [ElteRio.DbClient.Table("AccountingFXHistory")]  // NOTE: 2. This is the framework codegen.
    public class AccountingFXHistory : DAOBase
    {
        /// <summary>
        /// A three-letter currency code in a fixed CHAR(3) column.
        /// </summary>
        [ElteRio.DbClient.MaxLength(3)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.CHAR, DbSize = 3)]
        public String CurrencyISOFK { get; set; }

        /// <summary>
        /// The name and symbol fields are not columns. They are filled only by whoever loads the
        /// record, and stay null otherwise.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String CurrencyName { get; set; }

        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String CurrencyName2 { get; set; }

        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String CurrencySymbol { get; set; }

        /// <summary>
        /// Decimal keeps the rate exact, where floating point could drift.
        /// </summary>
        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal CurrencyExchangeRate { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public DateTime CreatedDate { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 CreatedBy { get; set; }

        [ElteRio.DbClient.MaxLength(255)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public String CreatedByName { get; set; }

        /// <summary>
        /// A non-nullable DateTime in C#. A new object holds DateTime.MinValue unless a caller sets
        /// it.
        /// </summary>
        [ElteRio.DbClient.DataMember(IsNullable = true)]
        public DateTime ModifiedDate { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = true)]
        public Int32 ModifiedBy { get; set; }

        [ElteRio.DbClient.MaxLength(255)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public String ModifiedByName { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 DisplayOrder { get; set; }

        /// <summary>
        /// The account fields are not columns and are never saved with the row.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String AccountIdFK { get; set; }

        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String AccountCode { get; set; }

        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String AccountNumber { get; set; }

        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String AccountName { get; set; }
    }
}
