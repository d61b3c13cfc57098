/*
 * Declares callbacks for a search field's button click and for its new string value.
 */
namespace ElteRio.Windows
{
    public delegate void SearchFieldButtonClickHandler(
        SearchField _Field);

    public delegate void SearchFieldValueChanged(
        SearchField _Field,
        string _NewValue);
}
