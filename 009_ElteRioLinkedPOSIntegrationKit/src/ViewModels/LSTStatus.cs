/*
 * Holds one status lookup row: key and a 50-character language text id.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTStatus : ViewModelBase
    {
        public int StatusIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string StatusTextId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset entity type reads 0.
        /// </summary>
        public int StatusEntityType { get; set; }
    }
}
