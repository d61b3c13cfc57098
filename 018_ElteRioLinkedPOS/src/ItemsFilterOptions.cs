/*
 * Holds settings for filtering items: filtering starts off, five numeric selectors start at -1,
 * status starts at 1, and extra filters go in a string dictionary.
 */
#region

using System.Collections.Generic;

#endregion

namespace ElteRio.LinkedPOS
{
	public class ItemsFilterOptions
	{
		public bool Filters { get; set; }
		public int UnitOfMeasure { get; set; }
		public int ItemCategory { get; set; }
		public int ItemSubCategory { get; set; }
		public int ItemBrand { get; set; }
		public int ItemManufacturer { get; set; }
		public int ItemStatus { get; set; }

		public Dictionary<string, string> FiltersCollection { get; private set; }

		public ItemsFilterOptions()
		{
			Filters = false;
			UnitOfMeasure = -1;
			ItemCategory = -1;
			ItemSubCategory = -1;
			ItemBrand = -1;
			ItemManufacturer = -1;
			ItemStatus = 1;
			// Keys compare ordinally without case, so "Size" and "size" are one entry; the private
			// setter keeps outside code from swapping the dictionary itself.
			FiltersCollection = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
		}
	}
}
