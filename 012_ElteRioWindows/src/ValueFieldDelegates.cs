/*
 * Declares a callback that passes a field, typed as object, with its new string value.
 */
namespace ElteRio.Windows
{
    public delegate void ValueChanged(
        object _Field,
        string _NewValue);
}
