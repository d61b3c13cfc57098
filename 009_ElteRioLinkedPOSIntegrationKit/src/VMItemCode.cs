/*
 * Links one code string, with a numeric code type, to an item identified by a string key of up to
 * 36 characters.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemCode : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemIdFK { get; set; }

        [MaxLength(50)]
        public string ItemCode { get; set; }

        public int ItemCodeType { get; set; }
    }
}
