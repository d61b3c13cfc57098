/*
 * Declares a callback that receives the TextBoxFieldEx whose add-new button was clicked.
 */
namespace ElteRio.Windows
{
    public delegate void AddNewButtonClicked(
        TextBoxFieldEx _Field);
}
