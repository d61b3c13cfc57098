/*
 * Links one restaurant department, by its integer id, to one item, whose id is held as a string.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuDepartmentMenu : ViewModelBase
    {
        public int RestuDepartmentIdFK { get; set; }

        public string ItemIdFK { get; set; }
    }
}
