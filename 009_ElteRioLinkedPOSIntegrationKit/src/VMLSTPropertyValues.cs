using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// A single selectable value of a named property, grouped and ordered for display.
    /// </summary>
    public class VMLSTPropertyValues : ViewModelBase
    {
        /// <summary>
        /// Property name like Color, Size etc.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// property values like Red, Green, XL, XXL etc.
        /// </summary>
        public string PropertyValue { get; set; }
        public string PropertyCode { get; set; }
        public string PropertyGroup { get; set; }
        /// <summary>
        /// Sets the position of the value within lists; ties are not resolved here.
        /// </summary>
        public int DisplayOrder { get; set; }
    }
}
