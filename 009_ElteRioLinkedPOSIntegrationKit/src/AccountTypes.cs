/*
 * Carries one account type row: an integer key and a text id of at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class AccountTypes: ViewModels.ViewModelBase
    {
        public int AccountTypeIdPK { get; set; }

        [MaxLength(50)]
        public string AccountTypeTextId { get; set; }
    }
}
