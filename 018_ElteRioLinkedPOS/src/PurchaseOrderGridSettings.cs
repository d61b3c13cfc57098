/*
 * Keeps the purchase-order grid's column widths as a list of integers and converts them to and
 * from one comma-separated string, so the widths can be stored as text and later restored with
 * SetFromString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class PurchaseOrderGridSettings
    {
        public List<int> ColumnWidth { get; set; }

        public PurchaseOrderGridSettings()
        {
            ColumnWidth = new List<int>();
        }

        public string GetAsString()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < ColumnWidth.Count; i++)
            {
                // A comma goes only between values, so widths 80 and 120 give "80,120", and an
                // empty list gives an empty string.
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
            var _ = this.ColumnWidth;
            // The list is cleared first, so a null, blank or wholly unparsable string leaves it
            // empty.
            _.Clear();
            if (!String.IsNullOrWhiteSpace(settingsAsString))
            {
                var values = settingsAsString.Split(',');
                if (values != null)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        var val = values[i];
                        int? widthInt = null;
                        widthInt = CTypeHelper.ToInt32(val, widthInt);
                        // Entries that CTypeHelper.ToInt32 turns into null are skipped, so the
                        // list can end up with fewer widths than the string has entries.
                        if (widthInt != null)
                        {
                            _.Add(CTypeHelper.ToInt32(values[i], 10).Value);
                        }
                    }
                }
            }
        }
    }
}
