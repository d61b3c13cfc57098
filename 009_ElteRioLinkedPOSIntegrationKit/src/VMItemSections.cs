/*
 * Carries one item section row with its codes, names and status, plus the department it belongs
 * to.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemSections : ViewModelBase
    {
        public int SectionIdPK { get; set; }

        public string SectionCode { get; set; }

        public string SectionTextId { get; set; }

        public string SectionName { get; set; }

        public string SectionName2 { get; set; }

        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }

        /// <summary>
        /// Unlike the other keys this one is nullable, so a section can be held with no department
        /// at all.
        /// </summary>
        public int? DepartmentIdFK { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
    }
}
