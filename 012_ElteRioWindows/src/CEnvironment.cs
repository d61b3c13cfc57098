using System.Drawing;

namespace ElteRio.Windows
{
    /// <summary>
    /// What the dialogs of this library take from the running program: the product icon they
    /// show in their title bars.
    /// </summary>
    public static class CEnvironment
    {
        public static Icon ICON
        {
            get { return Properties.Resources.Icon_32; }
        }
    }
}
