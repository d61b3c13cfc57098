/*
 * Declares callbacks carrying a numeric box's new decimal value, or a numeric field paired with
 * its number pad.
 */
namespace ElteRio.Windows
{
    public delegate void NumericValueChanged(object _NumericBox, decimal _NewValue);

    public delegate void NumPadShowing(NumericFieldOSK _NumericField, OnScreenNumPad _OnScreenNumPad);
}
