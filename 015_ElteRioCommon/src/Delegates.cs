using System.Windows.Forms;
namespace ElteRio.Common
{
    public static class _Delegates
    {
        public delegate void AppKeyDown(System.Windows.Forms.Keys _KeyCode);
    }

    /// <summary>
    /// Signatures used by the compiled property accessors in CValueIjector.
    /// </summary>
    public delegate object PropertyGetDelegate(object oSource);

    public delegate void PropertySetDelegate(object oSource, object oValue);

    /// <summary>
    /// Signature of the parameterless constructors emitted by CTypeHelper.
    /// </summary>
    public delegate object ConstructorDelegate();

}
