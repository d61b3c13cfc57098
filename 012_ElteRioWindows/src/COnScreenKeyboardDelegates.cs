/*
 * Declares visibility, shown and location-changed callbacks for the on-screen keyboard and the
 * same three for the number pad; each passes only the sending instance.
 */
namespace ElteRio.Windows
{
    public delegate void OnScreenKeyboardVisibleChanged(OnScreenKeyboard _OnScreenKeyboard);
    public delegate void OnScreenKeyboardShown(OnScreenKeyboard _OnScreenKeyboard);
    public delegate void OnScreenKeyboardLocationChanged(OnScreenKeyboard _OnScreenKeyboard);

    public delegate void OnScreenNumPadVisibleChanged(OnScreenNumPad _OnScreenKeyboard);
    public delegate void OnScreenNumPadShown(OnScreenNumPad _OnScreenKeyboard);
    public delegate void OnScreenNumPadLocationChanged(OnScreenNumPad _OnScreenKeyboard);
}
