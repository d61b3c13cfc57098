/*
 * Pairs one item id with one department id; the empty constructor leaves ItemIdFK null and
 * DepartmentIdFK zero.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemDepartment : ViewModelBase
    {

        public int DepartmentIdFK { get; set; }
        public string ItemIdFK { get; set; }

        public VMItemDepartment()
        {
        }
    }
}
