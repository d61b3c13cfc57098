/*
 * Two display items that pair caption text with a string or int value; ToString returns the
 * caption so list controls show it.
 */
namespace ElteRio.Common
{
    public class CItemKeyValuePair
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public override string ToString()
        {
            return Text;
        }
    }

    public class CItemKeyIntValuePair
    {
        public string Text { get; set; }
        public int Value { get; set; }
        public override string ToString()
        {
            return Text;
        }
    }
}
