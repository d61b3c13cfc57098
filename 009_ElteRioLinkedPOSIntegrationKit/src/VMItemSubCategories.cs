/*
 * Describes one item subcategory: its code, text id, two names, office and status, an IsSelected
 * flag, and the department, section and category it falls under.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemSubCategories : ViewModelBase
    {
        public int SubCategoryIdPK { get; set; }
        public string SubCategoryCode { get; set; }
        public string SubCategoryTextId { get; set; }
        public string SubCategoryName { get; set; }
        public string SubCategoryName2 { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public bool IsSelected { get; set; }

        /// <summary>
        /// The parent ids are nullable, so a subcategory can be carried without a department,
        /// section or category. The code and name strings beside each id are not checked against it
        /// here.
        /// </summary>
        public int? DepartmentIdFK { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }

        public int? SectionIdFK { get; set; }
        public string SectionCode { get; set; }
        public string SectionName { get; set; }

        public int? CategoryIdFK { get; set; }
        public string CategoryCode { get; set; }
        public string CategoryName { get; set; }
    }
}
