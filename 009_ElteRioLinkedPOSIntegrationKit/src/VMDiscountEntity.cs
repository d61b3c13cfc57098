/*
 * Links one entity, identified by a type number and a string key of up to 36 characters, to a
 * discount definition's int id. It also carries an item's id, code and name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMDiscountEntity : ViewModelBase
    {
        public int DiscountDefinitionIdFK { get; set; }
        public int DiscountEntityType { get; set; }
        [MaxLength(36)]
        public string DiscountEntityIdFK { get; set; }
        public string ItemIdPK { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
    }

}
