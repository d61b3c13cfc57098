/*
 * Holds one office type for lists: its numeric id, a text id capped at 50 characters, a display
 * name, and an optional status id with its name.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTOfficeTypes : ViewModelBase
    {
        public int OfficeTypeIdPK { get; set; }
        [MaxLength(50)]
        public string OfficeTypeTextId { get; set; }
        public string OfficeTypeName { get; set; }
        public int? StatusIdFK { get; set; }
        public string StatusName { get; set; }
    }
}
