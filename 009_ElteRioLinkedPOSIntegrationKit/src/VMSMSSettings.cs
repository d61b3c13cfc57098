/*
 * Holds one SMS operator entry: its name, two class names, a settings string and a display order.
 * Nothing here parses Settings or loads the named classes.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSMSSettings : ViewModelBase
    {
        public string OperatorName { get; set; }

        public string UIClassName { get; set; }

        public string RTClassName { get; set; }

        public string Settings { get; set; }

        public int DisplayOrder { get; set; }
    }
}
