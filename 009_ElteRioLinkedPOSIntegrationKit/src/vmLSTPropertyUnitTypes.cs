/*
 * Holds one property unit type: an integer key, a text id capped at 50 characters, a name, and a
 * status kept as both an id and a name.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTPropertyUnitTypes : ViewModels.ViewModelBase
    {
        public int PropertyUnitTypeIdPK { get; set; }
        [MaxLength(50)]
        public string PropertyUnitTypeTextId { get; set; }
        public string PropertyUnitTypeName { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }

        #region Public Constructors
        public VMLSTPropertyUnitTypes()
        {
        }
        #endregion
    }
}
