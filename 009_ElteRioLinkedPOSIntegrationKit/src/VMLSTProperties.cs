/*
 * Carries only the name of an item property, one name per instance.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMLSTProperties : ViewModelBase
    {
        /// <summary>
        /// Property name
        /// </summary>
        public string PropertyName { get; set; }
    }
}
