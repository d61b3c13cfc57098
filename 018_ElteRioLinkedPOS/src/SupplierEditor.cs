using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The supplier editor opened outside the linked Corporate set-up. It edits and saves the
    /// same supplier record as SupplierEditorEx, and can also run as a modal dialog that returns
    /// OK once the supplier is saved.
    /// </summary>
    public class SupplierEditor : SupplierEditorEx
    {
        /// <summary>
        /// Set by callers that open the editor with ShowDialog and refresh on DialogResult.OK.
        /// </summary>
        public bool IsModal { get; set; }

        public SupplierEditor()
        {
            Name = "SupplierEditor";
            // The editor closes itself after a successful save and raises OnOKDialog first.
            OnOKDialog += () => { if (IsModal) DialogResult = DialogResult.OK; };
        }
    }
}
