/*
 * Holds one cached entry: display text, an untyped value, an office id and a display order.
 * ToString gives, for example, "Text = Cash, Value = 5", and prints a null value as blank.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMCacheItem
    {
        public string Txt { get; set; }
        public Object Val { get; set; }
        public int OfcId { get; set; } //Office Id is needed for caching purpose
        public int DispOrdr { get; set; }

        public override string ToString()
        {
            return string.Format("Text = {0}, Value = {1}", Txt, Val ?? "");
        }
    }
}
