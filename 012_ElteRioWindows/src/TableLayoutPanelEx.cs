using System.ComponentModel;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Table layout panel that paints through a back buffer, so nested field rows do not flicker
    /// while they resize. The container constructor registers the panel for disposal with its owner.
    /// </summary>
    public class TableLayoutPanelEx : TableLayoutPanel
    {
        public TableLayoutPanelEx()
        {
            this.DoubleBuffered = true;
        }

        public TableLayoutPanelEx(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
