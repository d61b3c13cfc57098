/*
 * Maps one row of the AccountingFXStartEndOfDayCash table onto a DAOBase entity for the
 * ElteRio.DbClient data access framework, whose attributes mark the table, keys, types and
 * nullability. A row holds start and end cash figures and an exchange rate for one currency.
 */
using System;
using System.Data;
using ElteRio.DbClient;  // NOTE: 1. This is the data access framework.
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS.DbContext
{
    [ElteRio.DbClient.DataContract]
    [ElteRio.DbClient.Table("AccountingFXStartEndOfDayCash")]  // NOTE: 2. This is the framework codegen.
    public class AccountingFXStartEndOfDayCash : DAOBase
    {
        /// <summary>
        /// This and the next two Key properties together form a composite primary key, so one
        /// StartEndOfDayId can hold a separate row for each pair of EntryType and currency.
        /// </summary>
        [ElteRio.DbClient.Key]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.CHAR, DbSize = 20, IsPrimaryKey = true)]
        public String StartEndOfDayId { get; set; }

        [ElteRio.DbClient.Key]
        [ElteRio.DbClient.DataMember(IsPrimaryKey = true)]
        public Int32 EntryType { get; set; }

        [ElteRio.DbClient.Key]
        [ElteRio.DbClient.MaxLength(3)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.CHAR, DbSize = 3, IsPrimaryKey = true)]
        public String CurrencyISOFK { get; set; }

        /// <summary>
        /// Every cash figure is a non-nullable Decimal set directly by callers; nothing in this
        /// class derives CashTotal or CashDifference from the other values.
        /// </summary>
        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal StartingCash { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal CashIn { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal CashOut { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal CashTotal { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal EndingCash { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal CashDifference { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Decimal CurrencyExchangeRate { get; set; }
    }
}
