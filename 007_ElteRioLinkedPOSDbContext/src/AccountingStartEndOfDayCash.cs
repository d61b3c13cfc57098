/*
 * Maps one row of the AccountingStartEndOfDayCash table, recording how many units of one
 * denomination were counted for one entry type within one start/end-of-day session. The three-part
 * key allows one row per session, entry type and denomination.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Data Class of the table "AccountingStartEndOfDayCash"
    /// </summary>
    [DataContract]
    [Table("AccountingStartEndOfDayCash")]
    public class AccountingStartEndOfDayCash : DAOBase
    {
        [Key]
        [DataMember(DbType = enDbDataType.AnsiStringFixedLength, DbSize = 20, IsPrimaryKey = true)]
        public string StartEndOfDayId { get; set; }
        /// <summary>
        /// EntryType is part of the key, so the same denomination can be counted once per entry
        /// type within a single session.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int EntryType { get; set; }
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int DenominationId { get; set; }
        [DataMember(IsNullable = false)]
        public decimal AccountingValue { get; set; }
        [DataMember(IsNullable = false)]
        public int CountedUnits { get; set; }
        /// <summary>
        /// TotalValue is stored rather than derived here; for consistency it is expected to equal
        /// AccountingValue times CountedUnits, for example 50 × 4 = 200.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal TotalValue { get; set; }

        #region ToString

        public override string ToString()
        {
            return string.Format("StartEndOfDayId={0}, EntryType={1}, AccountingValue={2}, CountedUnits={3}, TotalValue={4}", StartEndOfDayId, EntryType, AccountingValue, CountedUnits, TotalValue);            
        }

        #endregion
    }
}
