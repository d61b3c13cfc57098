/*
 * Data holders for one sales desk day session. The base record carries the opening cash and, once
 * filled further, per-payment-type totals, counted ending amounts, differences and approval
 * details, plus two child lists: counted local denominations and foreign-currency cash lines.
 * VMAccountingStartOfDay and VMAccountingEndOfDay add no members, so only their type sets them
 * apart from the base. None of these types compute anything, so every total and difference holds
 * whatever the filling code sets.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// StartedOn, StartedByUserId and StartingCash are non-nullable, while every closing figure,
    /// EndedOn and the approval fields are nullable, so a record can hold only its starting fields
    /// and leave the rest null.
    /// </summary>
    public class VMAccountingStartEndOfDay : ViewModelBase
    {
        /// <summary>
        /// The same string key name appears on each denomination and FX row below, so rows of those
        /// types can be matched to this record.
        /// </summary>
        public string StartEndOfDayId { get; set; }
        public int OfficeIdFK { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public DateTime StartedOn { get; set; }
        public int StartedByUserId { get; set; }
        public string StartedByUserName { get; set; }
        public decimal StartingCash { get; set; }
        public decimal? CashIn { get; set; }
        public decimal? CashOut { get; set; }
        public decimal? CashTotal { get; set; }
        public decimal? DebitCardTotal { get; set; }
        public decimal? CreditCardTotal { get; set; }
        public decimal? MobileMoneyTotal { get; set; }
        public decimal? EFTTotal { get; set; }
        public decimal? ChequesTotal { get; set; }
        public decimal? GiftCardsTotal { get; set; }
        public decimal? OthersTotal { get; set; }
        public decimal? NonCashTotal { get; set; }
        public decimal? CashNonCashTotal { get; set; }
        public decimal? EndingCash { get; set; }
        public decimal? EndingDebitCard { get; set; }
        public decimal? EndingCreditCard { get; set; }
        public decimal? EndingMobileMoney { get; set; }
        public decimal? EndingEFTMoney { get; set; }
        public decimal? EndingChequeus { get; set; }
        public decimal? EndingGiftCards { get; set; }
        public decimal? EndingOthers { get; set; }
        public decimal? EndingNonCashTotal { get; set; }
        public decimal? EndingCashNonCashTotal { get; set; }
        public decimal? CashDifference { get; set; }
        public decimal? NonCashDifference { get; set; }
        public decimal? NetDifference { get; set; }
        public DateTime? EndedOn { get; set; }
        public int? EndedByUserId { get; set; }
        public string Comments { get; set; }
        public int? ApprovedByUserId { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string ApprovalComments { get; set; }
        public string EndingStatus { get; set; }
        /// <summary>
        /// Local-currency counts, one VMAccountingStartEndOfDayCash row each.
        /// </summary>
        public List<VMAccountingStartEndOfDayCash> Denominations { get; set; }
        public List<VMAccountingFXStartEndOfDayCash> FxDenominations { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so a new object can be iterated or added to at
        /// once; a setter can still replace either list with null.
        /// </summary>
        public VMAccountingStartEndOfDay()
        {
            Denominations = new List<VMAccountingStartEndOfDayCash>();
            FxDenominations = new List<VMAccountingFXStartEndOfDayCash>();
        }
    }
    /// <summary>
    /// Declares no members of its own and only inherits from the base.
    /// </summary>
    public class VMAccountingStartOfDay : VMAccountingStartEndOfDay
    {
        public VMAccountingStartOfDay()
        {
        }
    }
    /// <summary>
    /// Declares no members of its own and only inherits from the base.
    /// </summary>
    public class VMAccountingEndOfDay : VMAccountingStartEndOfDay
    {
        public VMAccountingEndOfDay()
        {
        }
    }
    /// <summary>
    /// Unlike the parent record, every amount here is a non-nullable decimal, so an unset value
    /// reads as 0 rather than null.
    /// </summary>
    public class VMAccountingFXStartEndOfDayCash : ViewModelBase
    {
        public string StartEndOfDayId { get; set; }
        public int EntryType { get; set; }
        public string CurrencyISOFK { get; set; }
        public decimal StartingCash { get; set; }
        public decimal CashIn { get; set; }
        public decimal CashOut { get; set; }
        public decimal CashTotal { get; set; }
        public decimal EndingCash { get; set; }
        public decimal CashDifference { get; set; }
        /// <summary>
        /// The rate travels with the line, but nothing in this type applies it to the amounts
        /// above.
        /// </summary>
        public decimal CurrencyExchangeRate { get; set; }
    }
    /// <summary>
    /// TotalValue is a plain property and is not computed from AccountingValue and CountedUnits
    /// here; it holds whatever the caller sets.
    /// </summary>
    public class VMAccountingStartEndOfDayCash : ViewModelBase
    {
        public string StartEndOfDayId { get; set; }
        public int EntryType { get; set; }
        public int DenominationId { get; set; }
        public decimal AccountingValue { get; set; }
        public int CountedUnits { get; set; }
        public decimal TotalValue { get; set; }
    }
    /// <summary>
    /// Pairs a denomination id with its value, the same two fields a counted row starts from.
    /// </summary>
    public class VMAccountingCurrencyDenomination : ViewModelBase
    {
        public int DenominationId { get; set; }
        public decimal AccountingValue { get; set; }
    }

}
