/*
 * A data record for one plugin: its name of at most 50 characters, IsEnabled held as an int, a
 * display order, and the plugin data as a string.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPlugins : ViewModelBase
    {
        [MaxLength(50)]
        public string Plugin { get; set; }
        public int IsEnabled { get; set; }
        public int DisplayOrder { get; set; }
        public string PluginData { get; set; }

        public VMPlugins()
        {
        }
    }
}
