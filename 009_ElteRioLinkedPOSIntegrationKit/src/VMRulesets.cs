/*
 * A data record for one ruleset: a name of at most 50 characters, IsEnabled held as an int, a
 * display order, and the ruleset data as a string.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRulesets : ViewModelBase
    {
        [MaxLength(50)]
        public string Ruleset { get; set; }
        public int IsEnabled { get; set; }
        public int DisplayOrder { get; set; }
        public string RulesetData { get; set; }

        public VMRulesets()
        {
        }
    }
}
