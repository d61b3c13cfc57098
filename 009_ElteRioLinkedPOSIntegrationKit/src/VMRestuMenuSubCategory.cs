/*
 * Two menu records: a sub-category under a menu category, and the items placed in a sub-category.
 * Each sub-category carries its own item list, which the constructor starts empty. Each item
 * repeats both the sub-category id and the category id it belongs to.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuMenuSubCategoryItems : ViewModelBase
    {
        public int MenuSubCategoryIdFK { get; set; }
        public int MenuCategoryIdFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public string ItemName { get; set; }
        public int OrderId { get; set; }
        public int IsActive { get; set; }
    }

    public class VMRestuMenuSubCategory : ViewModelBase
    {
        public int MenuSubCategoryIdPK { get; set; }
        [MaxLength(50)]
        public string MenuSubCategoryName { get; set; }
        public int MenuCategoryIdFK { get; set; }
        public int OrderId { get; set; }
        public int IsActive { get; set; }
        /// <summary>
        /// MenuItems has a public setter, so it can be replaced, or set to null, after
        /// construction.
        /// </summary>
        public List<VMRestuMenuSubCategoryItems> MenuItems { get; set; }

        public VMRestuMenuSubCategory()
        {
            MenuItems = new List<VMRestuMenuSubCategoryItems>();
        }
    }
}
