/*
 * Holds one property service frequency entry: an integer key, a text id of up to 50 characters and
 * a name of up to 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTPropertyServiceFrequencies : ViewModelBase
    {
        #region Properties...

        public int PropertyServiceFrequencyIdPK { get; set; }

        [MaxLength(50)]
        public string PropertyServiceFrequencyTextId
        {
            get; set;
        }

        [MaxLength(100)]
        public string PropertyServiceFrequencyName
        {
            get; set;
        }

        #endregion

        /// <summary>
        /// Concatenates the key and the name. For example, id 2 with name "Weekly" gives
        /// "PropertyServiceFrequencyIdPK = 2, PropertyServiceFrequencyName = Weekly". A null name
        /// adds nothing after the last equals sign.
        /// </summary>
        public override string ToString()
        {
            return "PropertyServiceFrequencyIdPK = " + PropertyServiceFrequencyIdPK + ", PropertyServiceFrequencyName = " + PropertyServiceFrequencyName;
        }
    }
}
