/*
 * Holds grid column widths as a list and converts it to a comma-separated string and back.
 * SetFromString replaces the whole list, so a later GetAsString reproduces only the entries that
 * converted to integers.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ElteRio.LinkedPOS
{
    public class SaleOrderGridSettings
    {
        public List<int> ColumnWidth { get; set; }
        public SaleOrderGridSettings() : base()
        {
            ColumnWidth = new List<int>();
        }

        public string GetAsString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ColumnWidth.Count; i++)
            {
                // A comma goes only between entries: [120, 80, 45] gives "120,80,45", and an empty
                // list gives an empty string.
                if (i > 0)
                {
                    sb.Append(",");
                }
                sb.Append(ColumnWidth[i]);
            }
            return sb.ToString();
        }

        public void SetFromString(string settingsAsString)
        {
            // The list is cleared first, so null or whitespace input leaves it empty.
            ColumnWidth.Clear();
            if (!string.IsNullOrWhiteSpace(settingsAsString))
            {
                string[] theSettings = settingsAsString.Split(',');
                if (theSettings != null)
                {
                    for (int i = 0; i < theSettings.Length; i++)
                    {
                        string newMember = theSettings[i];
                        // An entry that converts to null is skipped, so the widths after it move
                        // to lower indices.
                        int? toTestAsInt = CTypeHelper.ToInt32(newMember, null);
                        if (toTestAsInt != null)
                        {
                            ColumnWidth.Add(CTypeHelper.ToInt32(theSettings[i], 10).Value);
                        }
                    }
                }
            }
        }
    }
}
