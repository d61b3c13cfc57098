/*
 * Declares six parameterless dialog-action delegates inside ElteRio.LinkedPOS, plus a
 * ControlClosed delegate in the global namespace that carries a DialogResult.
 */
using System.Windows.Forms;

public delegate void ControlClosed(DialogResult _DialogResult);

namespace ElteRio.LinkedPOS
{
    public delegate void CancelDialog();
    public delegate void OKDialog();
    public delegate void VerifyDialog();
    public delegate void DispatchDialog();
    public delegate void ApproveDialog();
    public delegate void ReceiveDialog();
}
