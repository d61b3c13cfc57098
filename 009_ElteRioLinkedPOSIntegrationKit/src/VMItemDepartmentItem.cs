/*
 * Holds the same item-to-department pairing, but names the item id ItemIdPK; the empty constructor
 * leaves it null.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemDepartmentItem : ViewModelBase
    {

        public string ItemIdPK { get; set; }
		public int DepartmentIdFK { get; set; }

        public VMItemDepartmentItem()
        {
        }
    }
}
