/*
 * Adds a single static queue of status message strings to the front-desk control; every instance
 * of the control shares this same queue.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS
{
    public partial class PropertyFrontDeskControl : UserControl, ISalesTerminalView
    {
        #region Messages
        public static readonly System.Collections.Generic.Queue<string> StatusMessages = new System.Collections.Generic.Queue<string>();
        #endregion
    }
}
