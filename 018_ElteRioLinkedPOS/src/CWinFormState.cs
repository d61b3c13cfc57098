using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Window state, position and size of a form, kept as JSON in the settings under the form's
    /// type name, or in memory by FormsManager.
    /// </summary>
    public class CWinFormState : CDisposable
    {
        public FormWindowState MainWindowState { get; set; } = FormWindowState.Normal;
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
