/*
 * Describes one property unit on a floor, with guest limits, nightly charges and status. It also
 * holds four child lists: amenities, services, nightly charges and taxes. The constructor sets
 * non-default starting values and creates every list, so a new definition can take children
 * straight away.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertyDefinitions : ViewModels.ViewModelBase
    {
        public List<VMPropertyAmenities> PropertyAmenities { get; private set; }
        public List<VMPropertyServices> PropertyServices { get; private set; }
        public List<VMPropertyUnitCharges> PropertyUnitCharges { get; private set; }
        public List<VMPropertyUnitTaxes> PropertyUnitTaxes { get; private set; }

        public int PropertyDefinitionIdPK { get; set; }
        public int PropertyFloorId { get; set; }
        public int PropertyUnitId { get; set; }
        [MaxLength(100)]
        public string PropertyFloorName { get; set; }
        [MaxLength(100)]
        public string PropertyUnitName { get; set; }
        public int PropertyUnitTypeIdFK { get; set; }
        public string PropertyUnitTypeName { get; set; }
        public int MinGuestAllowed { get; set; }
        public int MaxGuestAllowed { get; set; }
        public decimal ChargesPerNight { get; set; }
        /// <summary>
        /// An int rather than a bool. Nothing here defines which values mean the charges include
        /// taxes.
        /// </summary>
        public int ChargesInclusiveOfTaxes { get; set; }
        public int PropertyUnitStatusIdFK { get; set; }
        public string PropertyUnitStatusName { get; set; }

        #region Public Constructors
        public VMPropertyDefinitions()
        {
            // Ids start at -1 instead of zero. The guest limits and unit status start at 1, so the
            // minimum and maximum guest counts agree on a new definition.
            PropertyDefinitionIdPK = -1;
            PropertyFloorId = -1;
            PropertyUnitId = -1;
            MinGuestAllowed = 1;
            MaxGuestAllowed = 1;
            PropertyUnitStatusIdFK = 1;

            PropertyAmenities = new List<VMPropertyAmenities>();
            PropertyServices = new List<VMPropertyServices>();
            PropertyUnitCharges = new List<VMPropertyUnitCharges>();
            PropertyUnitTaxes = new List<VMPropertyUnitTaxes>();
        }
        #endregion
    }
}
