/*
 * Flattens one department, section, category and subcategory path into a single row. Each level's
 * foreign key sits beside its code and name, so the whole path travels in one object.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemDeptSecCatSubCat : ViewModelBase
    {
        public int ItemDeptSecCatSubCatPK { get; set; }

        public int DepartmentIdFK { get; set; }
        public int SectionIdFK { get; set; }
        public int CategoryIdFK { get; set; }
        public int SubCategoryIdFK { get; set; }
        /// <summary>
        /// SubCategoryCodeId is a separate integer from SubCategoryIdFK, and nothing in this class
        /// ties the two together.
        /// </summary>
        public int SubCategoryCodeId { get; set; }
        
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }

        public string SectionCode { get; set; }
        public string SectionName { get; set; }
        
        public string CategoryCode { get; set; }
        public string CategoryName { get; set; }

        public string SubCategoryCode { get; set; }
        public string SubCategoryName { get; set; }
    }
}
