/*
 * Records one general ledger entry against an account: its office, sales desk and day, sequence
 * and transaction numbers, the source type and source id behind it, a description, and separate
 * Debit and Credit amounts. Further fields describe the payment: mode, currency amount, exchange
 * rate and exchanged amount. The card, bank or voucher instrument follows, with its approval
 * details. Audit fields and row markers close the record, with Ora_Rowscn marked as a concurrency
 * token for annotation-aware frameworks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLedgerGeneral : ViewModelBase
    {

        [MaxLength(36)]
        public System.String LedgerIdPK { get; set; }

        [MaxLength(36)]
        public System.String AccountIdFK { get; set; }

        public System.String AccountNumber { get; set; }
        public System.String AccountName { get; set; }
        public System.Int32 OfficeIdFK { get; set; }
        public System.String OfficeName { get; set; }
        public System.Int32 SalesDeskIdFK { get; set; }

        public System.String StartEndOfDayId { get; set; }
        public System.Int64 EntrySequenceNumber { get; set; }
        public System.Int64 TransactionNumber { get; set; }
        public System.Int32 EntrySourceTypeIdFK { get; set; }
        public System.String EntrySourceTypeName { get; set; }
        public System.Int32 LedgerGeneralSourceTypeIdFK { get; set; }
        public System.String LedgerGeneralSourceTypeName { get; set; }

        /// <summary>
        /// A text id of up to 36 characters. It sits beside the integer
        /// LedgerGeneralSourceTypeIdFK, so the type is numeric while the source row is named by
        /// text.
        /// </summary>
        [MaxLength(36)]
        public System.String LedgerGeneralSourceSourceIdFK { get; set; }

        [MaxLength(1000)]
        public System.String EntryDescription { get; set; }
        /// <summary>
        /// Debit and Credit are separate non-nullable amounts, so the unused side reads as 0. The
        /// class does not enforce that only one of them is set.
        /// </summary>
        public System.Decimal Debit { get; set; }
        public System.Decimal Credit { get; set; }
        public System.Int32? PaymentMode { get; set; }
        public System.String CurrencyISOFK { get; set; }
        /// <summary>
        /// Currency amount, exchange rate and exchanged amount are stored side by side.
        /// ExchangedAmount is not computed from the other two here, so callers must keep them
        /// consistent.
        /// </summary>
        public System.Decimal CurrencyAmount { get; set; }
        public System.Decimal CurrencyExchangeRate { get; set; }
        public System.Decimal ExchangedAmount { get; set; }
        public System.String CardOrBankOrVoucherName { get; set; }
        public System.String NameOnCardOrAccountTitle { get; set; }
        public System.String CardOrAccountNumber { get; set; }
        public System.String InstrumentNumber { get; set; }
        /// <summary>
        /// Instrument and approval dates are nullable, so entries paid without a card, cheque or
        /// voucher can leave them unset.
        /// </summary>
        public System.DateTime? InstrumentIssueDate { get; set; }
        public System.DateTime? InstrumentExpiryDate { get; set; }
        public System.Decimal InstrumentAmount { get; set; }
        public System.String ApprovalNumber { get; set; }
        public System.DateTime? ApprovalDateTime { get; set; }
        public System.String ApprovalAuthority { get; set; }
        public System.String Comments { get; set; }
        public System.DateTime? CreatedDate { get; set; }
        public System.Int32? CreatedBy { get; set; }
        public System.String CreatedByName { get; set; }

        [MaxLength(128)]
        public System.Byte[] RowCRC { get; set; }

        public System.Byte? RowVersion { get; set; }

        [Timestamp, ConcurrencyCheck]
        public System.Byte[] Ora_Rowscn { get; set; }


    }

}
