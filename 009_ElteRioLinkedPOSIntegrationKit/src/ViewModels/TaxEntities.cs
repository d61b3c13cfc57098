/*
 * Links a tax definition to an entity, given by a type code and a string id of at most 36
 * characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class TaxEntities : ViewModelBase
    {
        public int TaxDefinitionIdFK { get; set; }
        public int TaxableEntityType { get; set; }
        [MaxLength(36)]
        public string TaxableEntityIdFK { get; set; }
    }
}
