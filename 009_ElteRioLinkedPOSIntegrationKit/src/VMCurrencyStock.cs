/*
 * One receipt of currency stock: currency, sequence number, office, source and reference, linked
 * account, per-unit cost breakdown, units received and available, batch text, audit fields and
 * three row-version fields. UnitsReceived starts at 0 explicitly. UnitsAvailable has no
 * initializer, so it also starts at 0. Nothing here keeps UnitsAvailable at or below
 * UnitsReceived.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMCurrencyStock : ViewModelBase
    {
        public string CurrencyStockIdPK { get; set; }
        public string CurrencyISOFK { get; set; }
        public string CurrencySymbol { get; set; }
        public string CurrencyName { get; set; }
        /// <summary>
        /// A long, so it can go past the int limit of 2,147,483,647.
        /// </summary>
        public long SequenceNumber { get; set; }
        /// <summary>
        /// Nullable, so a stock row can carry no office.
        /// </summary>
        public int? OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int StockSourceTypeIdFK { get; set; }
        public string StockSourceIdFK { get; set; }
        public string StockSourceName { get; set; }
        public string StockReferenceNumber { get; set; }
        public string AccountIdPK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public decimal CostPerUnit { get; set; }
        public decimal CostDiscountPerUnit { get; set; }
        public decimal CostTaxablePerUnit { get; set; }
        public decimal CostTaxPerUnit { get; set; }
        public decimal CostNetPerUnit { get; set; }
        public decimal UnitsReceived { get; set; } = 0;
        public string BatchInformation { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public decimal UnitsAvailable { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        /// <summary>
        /// RowCRC, RowVersion and Ora_Rowscn are carried as raw values. This class neither computes
        /// nor compares them.
        /// </summary>
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        public byte[] Ora_Rowscn { get; set; }

    }
}
