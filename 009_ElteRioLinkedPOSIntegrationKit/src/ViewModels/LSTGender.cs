/*
 * Holds one gender lookup row: an integer key and a language text id of at most 50 characters.
 */
using ElteRio.Common;

using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class LSTGender : ViewModelBase
    {
        public int GenderIdPK { get; set; }
        // Name of the item [Language Specific]
        [MaxLength(50)]
        public string GenderTextId { get; set; }
    }
}
