/*
 * Maps one row of the AccountingStartEndOfDay table, which records a sales desk's cash session
 * from opening to approval. The start fields are required, while every ending total, difference,
 * end and approval field is nullable, so a row can be stored with only the opening data filled in
 * and completed later. Some members are display-only names excluded from CRUD and marked as
 * non-columns. A binary Ora_Rowscn value serves as the concurrency token, and ToString gives a
 * one-line summary of the session's start for logs and debugging.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Data Class of the table "AccountingStartEndOfDay"
    /// </summary>
    [DataContract]
    [Table("AccountingStartEndOfDay")]
    public class AccountingStartEndOfDay : DAOBase
    {
        /// <summary>
        /// Fixed-length 20-character ANSI key; AccountingStartEndOfDayCash uses the same type and
        /// size for its StartEndOfDayId, so values must stay within that length to join the two
        /// tables.
        /// </summary>
        [Key]
        [DataMember(DbType = enDbDataType.AnsiStringFixedLength, DbSize = 20, IsPrimaryKey = true)]
        public string StartEndOfDayId { get; set; }
        [DataMember(IsNullable = false)]
        public int OfficeIdFK { get; set; }
        [DataMember(IsNullable = false)]
        public int SalesDeskIdFK { get; set; }
        /// <summary>
        /// Display name for SalesDeskIdFK; it is not a column and is excluded from CRUD, so it
        /// stays empty unless the caller fills it from a join or lookup.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { get; set; }
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = false)]
        public DateTime StartedOn { get; set; }
        [DataMember(IsNullable = false)]
        public int StartedByUserId { get; set; }
        /// <summary>
        /// Display name for StartedByUserId, filled the same way as SalesDeskName and never written
        /// to the table.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StartedByUserName { get; set; }
        /// <summary>
        /// The only required money amount; it is known at the start of the session, whereas the
        /// totals below are nullable and stay null until the day is ended.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal StartingCash { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? CashIn { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? CashOut { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? CashTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? DebitCardTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? CreditCardTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? MobileMoneyTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EFTTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? ChequesTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? GiftCardsTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? OthersTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? NonCashTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? CashNonCashTotal { get; set; }
        /// <summary>
        /// The Ending* amounts sit beside the earlier *Total amounts for the same payment kinds,
        /// and the Difference fields below hold the results of comparing them; the class itself
        /// stores these values and computes none of them.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? EndingCash { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingDebitCard { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingCreditCard { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingMobileMoney { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingEFTMoney { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingChequeus { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingGiftCards { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingOthers { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingNonCashTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? EndingCashNonCashTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? CashDifference { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? NonCashDifference { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? NetDifference { get; set; }
        /// <summary>
        /// EndedOn and EndedByUserId stay null while the session is still open.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? EndedOn { get; set; }
        [DataMember(IsNullable = true)]
        public int? EndedByUserId { get; set; }
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 2000, IsNullable = true)]
        public string Comments { get; set; }
        /// <summary>
        /// Approval fields are separate from the end fields, so a session can be ended and still
        /// have no approval recorded.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? ApprovedByUserId { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ApprovedOn { get; set; }
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 2000, IsNullable = true)]
        public string ApprovalComments { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck mark this binary value as the optimistic concurrency
        /// token, so an update made against a stale value can be detected instead of silently
        /// overwriting another change.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
        /// <summary>
        /// Not a column and excluded from CRUD; it carries a status for display alongside the row.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string EndingStatus { get; set; }

        #region ToString

        public override string ToString()
        {
            // Formats StartedOn with a 12-hour clock and the culture's AM/PM designator, so a
            // start at 14:05:09 shows as 02:05:09 PM; SalesDeskName and StartedByUserName print as
            // empty text when they were not filled.
            return string.Format("StartEndOfDayId={0}, StartedOn={1}, SalesDeskId={2}, SalesDeskName={3}, StartedByUserId={4}, StartedByUserName={5}", StartEndOfDayId, StartedOn.ToString("dd-MM-yyyy hh:mm:ss tt"), SalesDeskIdFK, SalesDeskName, StartedByUserId, StartedByUserName);
        }

        #endregion
    }
}
