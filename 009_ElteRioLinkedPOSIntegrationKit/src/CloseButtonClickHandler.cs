/*
 * Callback signature letting a hosted UserControl report its close-button click.
 */
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit
{
  public delegate void CloseButtonClickHandler(UserControl sender);
}
