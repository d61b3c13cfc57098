/*
 * Links a menu category, by int key, to an item, by a string key capped at 36 characters, with an
 * item name, an ordering number and an int active flag.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
    using System.ComponentModel.DataAnnotations;

    public class VMRestuMenu : ViewModelBase
    {
        public int MenuCategoryIdFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public string ItemName { get; set; }
        public int OrderId { get; set; }
        public int IsActive { get; set; }
        public VMRestuMenu() { }
    }

}
