/*
 * One currency ledger entry: account, currency, office and sales desk, day session id, transaction
 * and entry sequence numbers, source, description, debit or credit, exchange rate and exchanged
 * amount, payment mode, linked currency stock and row-version fields. Debit and Credit are both
 * nullable, so an entry can hold one, both or neither, and nothing here enforces one side.
 * ExchangedAmount is stored as set and not computed from the rate.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLedgerCurrency : ViewModelBase
    {
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        public string LedgerCurrencyIdPK { get; set; }
        public string AccountIdFK { get; set; }
        public int AccountTypeIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountCode { get; set; }
        public string AccountName { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string CurrencyISOFK { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        /// <summary>
        /// Shares its name and type with StartEndOfDayId on VMAccountingStartEndOfDay.
        /// </summary>
        public string StartEndOfDayId { get; set; }
        public long TransactionNumber { get; set; }
        public long EntrySequenceNumber { get; set; }
        public int LedgerCurrencySourceTypeIdFK { get; set; }
        public string LedgerCurrencySourceIdFK { get; set; }
        public string EntryDescription { get; set; }
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        /// <summary>
        /// Non-nullable, so these start at 0, unlike Debit and Credit.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public decimal ExchangedAmount { get; set; }
        public int? PaymentMode { get; set; }
        public string PaymentModeName { get; set; } = null;
        /// <summary>
        /// A string, the same type as CurrencyStockIdPK on VMCurrencyStock.
        /// </summary>
        public string CurrencyStockIdFK { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        public byte[] Ora_Rowscn { get; set; }
    }
}
