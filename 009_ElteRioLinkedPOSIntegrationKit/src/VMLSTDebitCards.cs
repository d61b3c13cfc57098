/*
 * Describes one debit card type for a lookup list. The Key attribute marks the integer id as the
 * entity key, alongside a text id, a name, status and office id/name pairs, and a row version
 * byte.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

#pragma warning disable 1591

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTDebitCards : ViewModelBase
    {
        /// <summary>
        /// Calls the base constructor and sets nothing else, so every property starts at its type
        /// default.
        /// </summary>
        public VMLSTDebitCards() : base()
        {
        }

        [Key]
        public System.Int32 DebitCardIdPK { get; set; }

        [MaxLength(50)]
        public System.String DebitCardTextId { get; set; }

        public System.String DebitCardName { get; set; }
        public System.Int32 StatusIdFK { get; set; }
        public System.String StatusName { get; set; }
        public System.Int32 OfficeIdFK { get; set; }
        public System.String OfficeName { get; set; }
        public System.Byte? RowVersion { get; set; }

    }

}
