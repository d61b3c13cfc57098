/*
 * Describes one EFT source list entry scoped to an office, with its status and a nullable
 * single-byte row version.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTEFTSources : ViewModelBase
    {
        /// <summary>
        /// [Key] marks this property as the primary key for data-annotation consumers such as
        /// Entity Framework.
        /// </summary>
        [Key]
        public int EFTSourceIdPK { get; set; }

        [MaxLength(50)]
        public string EFTSourceTextId { get; set; }

        public string EFTSourceName { get; set; }

        public string EFTSourceName2 { get; set; }

        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public byte? RowVersion { get; set; }
    }
}
