/*
 * Parameterless delegate signature declared in the ElteRio.LinkedPOS namespace, taking no
 * arguments.
 */
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public delegate void InvoiceOptionsChanged();
}
