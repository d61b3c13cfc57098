/*
 * Declares a delegate type, nested in SaleOrderControl, for supplying an item's images.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrderControl : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// Handlers return images to the caller through the two ref parameters.
        /// </summary>
        public delegate void ItemImageNeeded(string itemId, string imageSize, ref Image itemImage,
            ref Image itemDefaultImage);
    }
}
