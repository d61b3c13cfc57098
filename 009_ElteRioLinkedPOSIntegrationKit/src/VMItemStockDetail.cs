/*
 * One row of an item stock report: available, sold and short quantities, item-kind flags, links to
 * a modifier parent and a base item, and a result code with a message. Set(VMItem, level) fills
 * the code and the name from an item and indents the name by five spaces per level. Set(serial,
 * code, message) records the outcome. Both overloads return this, so calls can be chained, as the
 * item constructor does.
 */
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemStockDetail : ViewModelBase
    {
        public int SerialNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public decimal AvailableQuantity { get; set; }
        public decimal SoldQuantity { get; set; }
        public decimal ShortQuantity { get; set; }
        public bool IsNonStock { get; set; }
        public bool IsComposed { get; set; }
        public bool IsProduct { get; set; }
        public bool IsModifier { get; set; }
        /// <summary>
        /// ModifierParent and BaseItem point at other rows of the same type. Nothing in this class
        /// sets them.
        /// </summary>
        public VMItemStockDetail ModifierParent { get; set; }
        public VMItemStockDetail BaseItem { get; set; }
        public enReturnCode ReturnCode { get; set; }
        public string Message { get; set; }
        public VMItemStockDetail()
        {

        }
        /// <summary>
        /// Same as calling Set(_Item) at level 0. A null item leaves every field at its default.
        /// </summary>
        public VMItemStockDetail(VMItem _Item) { Set(_Item); }
        public VMItemStockDetail Set(VMItem _Item, int _Level = 0)
        {
            if (_Item != null)
            {
                // The code is taken from the first of InternationalItemCode, InternalItemCode and
                // ItemCode that is not null, empty or whitespace. For example, "  " then "A1"
                // gives "A1". If all three are blank, ItemCode keeps its previous value.
                if (!string.IsNullOrWhiteSpace(_Item.InternationalItemCode)) { ItemCode = _Item.InternationalItemCode; }
                else if (!string.IsNullOrWhiteSpace(_Item.InternalItemCode)) { ItemCode = _Item.InternalItemCode; }
                else if (!string.IsNullOrWhiteSpace(_Item.ItemCode)) { ItemCode = _Item.ItemCode; }

                // Levels 1 to 4 prefix 5, 10, 15 and 20 spaces. Level 0, negative levels and any
                // level above 4 get no indent, so level 2 with the name Tea gives ten spaces and
                // then Tea.
                if (_Level == 4) { ItemName = "                    " + _Item.ItemName; }
                else if (_Level == 3) { ItemName = "               " + _Item.ItemName; }
                else if (_Level == 2) { ItemName = "          " + _Item.ItemName; }
                else if (_Level == 1) { ItemName = "     " + _Item.ItemName; }
                else { ItemName = _Item.ItemName; }
            }
            return this;
        }
        /// <summary>
        /// Sets only the serial, code and message. Quantities and item fields keep their previous
        /// values.
        /// </summary>
        public VMItemStockDetail Set(int _SerialNumber, enReturnCode _ReturnCode, string _Message)
        {
            SerialNumber = _SerialNumber;
            ReturnCode = _ReturnCode;
            Message = _Message;
            return this;
        }
    }
}
