/*
 * Holds one card type: a numeric key, a text id capped at 50 characters and a name capped at 100
 * through MaxLength.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class LSTCardTypes : ViewModels.ViewModelBase
    {
        public int CardTypeIdPK { get; set; }
        [MaxLength(50)]
        public string CardTypeTextId { get; set; }
        [MaxLength(100)]
        public string CardTypeName { get; set; }
        #region Public Constructors
        public LSTCardTypes()
        {
        }
        #endregion
    }
}
