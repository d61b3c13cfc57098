/*
 * Holds one badge lookup row: key, a language text id of at most 50 characters, and a display
 * name.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTBadges : ViewModelBase
    {
        public int BadgeIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string BadgeTextId { get; set; }
        /// <summary>
        /// No length limit applies here.
        /// </summary>
        public string BadgeName { set; get; }
    }
}
