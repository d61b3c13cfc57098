/*
 * One loyalty-points ledger entry for an account: office and desk, source, description, point
 * debit and credit, conversion fields, amount debit and credit, comments, reference, audit fields
 * and row-version fields. No conversion is computed here. ConvertRewardPointsToAmount,
 * ConversionRatePerPoint and the amounts hold whatever the caller sets.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLoyaltyPoints : ViewModelBase
    {
        [MaxLength(36)]
        public string LedgerLoyaltyIdPK { get; set; }
        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountCode { get; set; }
        public string AccountName { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public string LedgerSourceIdFK { get; set; }
        [MaxLength(1000)]
        public string EntryDescription { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal ConvertRewardNumberOfPoints { get; set; }
        public decimal ConvertRewardPointsToAmount { get; set; }
        public decimal ConversionRatePerPoint { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        [MaxLength(255)]
        public string Comments { get; set; }
        [MaxLength(255)]
        public string ReferenceNumber { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        /// <summary>
        /// The 128 limit on this byte array is metadata for validators only.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck are the DataAnnotations markers that Entity Framework
        /// reads to use this property as an optimistic concurrency token on update. This class does
        /// not compare it itself.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}
