/*
 * Pairs an item id with one attribute name and one attribute value, each with a code alongside its
 * text.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemsProperties : ViewModelBase
    {
        public string ItemIdFK { get; set; }

        public string AttributeName { get; set; }

        public string AttributeNameCode { get; set; }

        public string AttributeValue { get; set; }

        public string AttributeValueCode { get; set; }
    }
}
