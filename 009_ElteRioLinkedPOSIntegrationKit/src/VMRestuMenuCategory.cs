/*
 * A menu category with length-capped names, an image, an ordering number and an int active flag,
 * holding child menu items and subcategories in lists.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class VMRestuMenuCategory : ViewModelBase
    {
        public int MenuCategoryIdPK { get; set; }
        [MaxLength(50)]
        public string MenuCategoryName { get; set; }
        [MaxLength(100)]
        public string MenuName { get; set; }
        /// <summary>
        /// MenuPhoto is a System.Drawing.Image and stays null unless assigned.
        /// </summary>
        public Image MenuPhoto { get; set; }
        public int OrderId { get; set; }
        public int IsActive { get; set; }

        public List<VMRestuMenu> MenuItems { get; set; }
        public List<VMRestuMenuSubCategory> MenuSubCategories { get; set; }

        public VMRestuMenuCategory()
        {
            // Both child lists are created here, so callers can add to them without a null check.
            MenuItems = new List<VMRestuMenu>();
            MenuSubCategories = new List<VMRestuMenuSubCategory>();
        }
    }

}
