/*
 * Holds one stock lot of an item: display fields copied from the item, the office, desk and day it
 * belongs to, and its source and reference. It also carries the account behind the lot, per-unit
 * cost parts, quantities received and held, batch and date details, audit fields and row markers.
 * All members are plain auto-properties except ToString, which prints code, name and available
 * stock using shared number formatting.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Common;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMItemStock : ViewModelBase
    {

        [MaxLength(36)]
        public System.String ItemStockIdPK { get; set; }

        [MaxLength(36)]
        public System.String ItemIdFK { get; set; }

        // Item
        public String ItemCode { get; set; }
        public String ItemName { get; set; }
        public String ItemColor { get; set; }
        public String ItemSize { get; set; }
        public String CommonSKU { get; set; }

        /// <summary>
        /// A 64-bit integer here, while VMItem declares its SequenceNumber as 32-bit.
        /// </summary>
        public System.Int64 SequenceNumber { get; set; }
        public System.Int32? OfficeIdFK { get; set; }
        public System.String OfficeName { get; set; }
        public System.Int32? SalesDeskIdFK { get; set; }
        public System.String SalesDeskName { get; set; }
        public System.String StartEndOfDayId { get; set; }
        /// <summary>
        /// A non-nullable int, so an unset source type reads as 0, whereas the source id beside it
        /// is text and may be null.
        /// </summary>
        public System.Int32 StockSourceTypeIdFK { get; set; }
        public System.String StockSourceIdFK { get; set; }
        public System.String StockSourceName { get; set; }
        public System.String StockReferenceNumber { get; set; }
        public System.String AccountIdPK { get; set; }
        public long RegistrationNumber { get; set; }
        public System.String AccountNumber { get; set; }
        public System.String AccountName { get; set; }
        /// <summary>
        /// Cost is split into per-unit, discount, taxable, tax and net values, each stored
        /// separately. Nothing in this class derives one from another.
        /// </summary>
        public System.Decimal CostPerUnit { get; set; }
        public System.Decimal CostDiscountPerUnit { get; set; }
        public System.Decimal CostTaxablePerUnit { get; set; }
        public System.Decimal CostTaxPerUnit { get; set; }
        public System.Decimal CostNetPerUnit { get; set; }
        public System.Decimal StockReceived { get; set; }
        public System.Decimal SellingPricePerUnit { get; set; }
        public System.String BatchInformation { get; set; }
        public System.DateTime? ManufacturingDate { get; set; }
        public System.DateTime? ExpiryDate { get; set; }
        public System.DateTime? CreatedDate { get; set; }
        public System.Int32? CreatedBy { get; set; }
        /// <summary>
        /// Unlike the nullable stock figures on VMItem, these quantities are non-nullable, so a
        /// missing value arrives as 0.
        /// </summary>
        public System.Decimal StockAvailable { get; set; }
        public System.Decimal StockInShop { get; set; }
        public System.Decimal StockInStoreroom { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
        public System.Int32? ModifiedBy { get; set; }

        [MaxLength(128)]
        public System.Byte[] RowCRC { get; set; }

        public System.Byte? RowVersion { get; set; }
        /// <summary>
        /// This array has no Timestamp or ConcurrencyCheck attribute, unlike on VMItem.
        /// Annotation-driven frameworks therefore do not treat it as a concurrency token on this
        /// class.
        /// </summary>
        public System.Byte[] Ora_Rowscn { get; set; }

        public override string ToString()
        {
            // A null code or name prints as empty. StockAvailable is formatted by
            // CFormatHelper.FormatNumber with the decimal count from
            // CLocale.DigitsAfterDecimalInQuantity, so the output changes when that setting
            // changes.
            return $"Item Code : {ItemCode ?? ""}, Item Name : {ItemName ?? ""}, Stock Available : {CFormatHelper.FormatNumber(StockAvailable, CLocale.DigitsAfterDecimalInQuantity)}";
        }


    }

}
