/*
 * Records one stock ledger movement for an item: a sequence number, the source type with source
 * and source-entity text ids, a description, and nullable Debit and Credit values. Per-unit cost
 * is split into discount, taxable, tax and net parts. Audit fields, row markers and two fields for
 * a composed item and its base quantity complete it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{

    public class VMLedgerStock : ViewModelBase
    {

        [MaxLength(36)]
        public System.String LedgerStockIdPK { get; set; }

        [MaxLength(36)]
        public System.String ItemIdFK { get; set; }

        public System.Int64 SequenceNumber { get; set; }
        public System.Int32 LedgerStockSourceTypeIdFK { get; set; }

        [MaxLength(36)]
        public System.String LedgerStockSourceIdFK { get; set; }

        [MaxLength(36)]
        public System.String LedgerStockSourceEntityIdFK { get; set; }

        [MaxLength(255)]
        public System.String EntryDescription { get; set; }
        /// <summary>
        /// Debit, Credit and CostPerUnit are nullable while the other cost parts are not, so an
        /// absent value shows as null for these three and as 0 for the rest.
        /// </summary>
        public System.Decimal? Debit { get; set; }
        public System.Decimal? Credit { get; set; }
        public System.Decimal? CostPerUnit { get; set; }
        public System.Decimal CostDiscountPerUnit { get; set; }
        public System.Decimal CostTaxablePerUnit { get; set; }
        public System.Decimal CostTaxPerUnit { get; set; }
        public System.Decimal NetCostPerUnit { get; set; }
        public System.Int32? ItemStockIdFK { get; set; }
        public System.DateTime? CreatedDate { get; set; }
        public System.Int32? CreatedBy { get; set; }

        [MaxLength(128)]
        public System.Byte[] RowCRC { get; set; }

        public System.Byte? RowVersion { get; set; }
        /// <summary>
        /// No Timestamp or ConcurrencyCheck attribute here, so annotation-driven frameworks do not
        /// treat this array as a concurrency token on this class.
        /// </summary>
        public byte[] Ora_Rowscn { get; set; }

        // Composed Items
        public String ComposedItemIdFK { get; set; }
        /// <summary>
        /// Nullable, so a movement for an ordinary item can leave both composed-item fields unset.
        /// </summary>
        public Decimal? ComposedItemBaseQuantity { get; set; }


    }

}
