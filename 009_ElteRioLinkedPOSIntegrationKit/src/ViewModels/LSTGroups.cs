/*
 * Holds one group lookup row: an integer key, a text id of at most 50 characters, and optional
 * status and office links.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTGroups : ViewModelBase
    {
        public int GroupIdPK { get; set; }
        [MaxLength(50)]
        public string GroupTextId { get; set; }

        public int? StatusIdFK { get; set; }
        public int? OfficeIdFK { get; set; }
    }
}
