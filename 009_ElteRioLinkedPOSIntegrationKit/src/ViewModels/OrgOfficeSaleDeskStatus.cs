/*
 * Holds one sale-desk status lookup row: an integer key and a text id of at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class OrgOfficeSaleDeskStatus : ViewModelBase
    {
        public int OrgOfficeSaleDeskStatusIdPK { get; set; }

        [MaxLength(50)]
        public string OrgOfficeSaleDeskStatusTextId { get; set; }
    }
}
