/*
 * Holds one name and value pair attached to a discount definition through the integer
 * DiscountDefinitionIdFK. Both name and value are plain strings.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMDiscountDefinitionProperties : ViewModels.ViewModelBase
    {
        public Int32 DiscountDefinitionIdFK { get; set; }
        public string DiscountDefinitionPropertyName { get; set; }
        public string DiscountDefinitionPropertyValu { get; set; }

        #region Public Constructors
        public VMDiscountDefinitionProperties()
        {

        }
        #endregion
    }
}
