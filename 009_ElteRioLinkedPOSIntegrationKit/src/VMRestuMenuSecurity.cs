/*
 * Pairs a menu name, capped at 100 characters by a data annotation, with a profile id; the setter
 * itself does not enforce the cap.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuMenuSecurity : ViewModelBase
    {
        [MaxLength(100)]
        public string MenuName { get; set; }
		public int ProfileIdFK { get; set; }

        public VMRestuMenuSecurity()
        {
        }
    }
}
