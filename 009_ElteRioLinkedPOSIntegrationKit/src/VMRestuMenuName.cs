/*
 * One named restaurant menu with an optional photo and its categories. The categories are kept in
 * a SortedList keyed by an integer, so they enumerate in key order.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuMenuName : ViewModelBase
    {
        public string MenuName { get; set; }
        public Image MenuPhoto { get; set; }
        public SortedList<int, VMRestuMenuCategory> Categories { get; private set; }


        public VMRestuMenuName()
        {
            Categories = new SortedList<int, VMRestuMenuCategory>();
        }
    }
}
