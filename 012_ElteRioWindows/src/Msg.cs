/*
 * Static shortcuts to the message, question, input and selection dialogs. Each call picks an icon
 * and a title looked up through CLocale.GetTextByName. Every method takes an optional owner window
 * and passes it on.
 */
namespace ElteRio.Windows
{
    public static class Msg
    {
        public static void Info(string _Message, System.Windows.Forms.IWin32Window _Owner = null)
        {
            // Asterisk icon. The title is looked up by the key INFORMATION, with "Information"
            // passed as the second argument.
            MsgBox.ShowMsgBox(_Message,
                System.Windows.Forms.MessageBoxIcon.Asterisk, Common.CLocale.GetTextByName("INFORMATION", "Information"),
                null, _Owner);
        }

        public static void Warn(string _Message, System.Windows.Forms.IWin32Window _Owner = null)
        {
            // Exclamation icon with the WARNING title key.
            MsgBox.ShowMsgBox(_Message,
                System.Windows.Forms.MessageBoxIcon.Exclamation, Common.CLocale.GetTextByName("WARNING", "Warning"),
                null, _Owner);
        }

        public static void Err(string _Message, System.Windows.Forms.IWin32Window _Owner = null)
        {
            // Hand icon with the ERROR title key.
            MsgBox.ShowMsgBox(_Message, System.Windows.Forms.MessageBoxIcon.Hand,
                Common.CLocale.GetTextByName("ERROR", "Error"),
                null, _Owner);
        }

        public static System.Windows.Forms.DialogResult Question(string _Message, System.Drawing.Image _customImage = null, System.Windows.Forms.IWin32Window _Owner = null)
        {
            // Returns the dialog's result. An optional image is handed to the dialog.
            return MsgBoxYesNo.ShowMessageBox(_Message, _customImage,
                Common.CLocale.GetTextByName("QUESTION", "Question"), null, _Owner);
        }

        public static System.Windows.Forms.DialogResult ShowInputBox(out string _Value, string _PlaceHolderValue = "",
            bool _IsMandatory = false, string _MessageText = "Please enter value...",
            string _Title = "Input Box", System.Windows.Forms.IWin32Window _Owner = null)
        {
            // The out value is reset to "" before it is passed by ref, so the box never starts
            // with text from the caller.
            _Value = "";
            // "" and null fill two InputBox parameters that this shortcut does not expose.
            return InputBox.ShowInputBox(ref _Value, _PlaceHolderValue, _IsMandatory, _MessageText, _Title,
                "", null, _Owner);
        }

        public static System.Windows.Forms.DialogResult ShowSelectBox(string[] _ValuesArray, out string _SelectedValue,
            string _InitialSelectedValue = "", bool _SortValues = false, bool _AllowNewValue = false,
            bool _IsMandatory = false, string _MessageText = "Please select a value...",
            string _Title = "Select Option Box", string _ErrorMessageIfEmpty = "",
            System.Drawing.Icon _SystemIcon = null, System.Windows.Forms.IWin32Window _Owner = null)
        {
            // Passes every argument straight through and returns SelectBox's result.
            return SelectBox.ShowSelectBox(_ValuesArray, out _SelectedValue, _InitialSelectedValue,
                _SortValues, _AllowNewValue, _IsMandatory, _MessageText,
                _Title, _ErrorMessageIfEmpty, _SystemIcon,
                _Owner);
        }
    }
}
