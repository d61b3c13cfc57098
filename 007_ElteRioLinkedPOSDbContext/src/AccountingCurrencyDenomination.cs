/*
 * Maps one row of the AccountingCurrencyDenomination table, pairing each denomination, keyed by
 * its integer DenominationId, with the accounting value that one unit of it counts for.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Data Class of the table "AccountingCurrencyDenomination"
    /// </summary>
    [DataContract]
    [Table("AccountingCurrencyDenomination")]
    public class AccountingCurrencyDenomination : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int DenominationId { get; set; }
        [DataMember(IsNullable = true)]
        public decimal AccountingValue { get; set; }

    }
}
