using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    /// <summary>
    /// Themed message box: an image beside the message, an optional input row under it and the
    /// buttons along the bottom. MsgBoxYesNo, InputBox and SelectBox add their buttons and input.
    /// </summary>
    public class MsgBox : ThemedForm
    {
        protected TableLayoutPanelEx tblMain;
        protected PictureBox picImage;
        protected Label lblMessage;
        protected FlowLayoutPanel pnlButtons;

        protected MsgBox(string _Message, Image _Image, string _Title, Icon _SystemIcon)
        {
            Text = _Title;
            Icon = _SystemIcon ?? CEnvironment.ICON;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new Size(420, 190);

            tblMain = new TableLayoutPanelEx() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));

            picImage = new PictureBox() { Dock = DockStyle.Top, Height = 48, SizeMode = PictureBoxSizeMode.Zoom, Image = _Image };
            lblMessage = new Label() { Dock = DockStyle.Fill, Text = _Message, TextAlign = ContentAlignment.MiddleLeft };
            pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Margin = new Padding(0) };

            tblMain.Controls.Add(picImage, 0, 0);
            tblMain.Controls.Add(lblMessage, 1, 0);
            tblMain.Controls.Add(pnlButtons, 0, 2);
            tblMain.SetColumnSpan(pnlButtons, 2);
            Controls.Add(tblMain);
        }

        /// <summary>
        /// Buttons are added right to left, so the first one added stands at the right edge.
        /// </summary>
        protected ButtonEx AddButton(string _TextName, string _DefaultText, DialogResult _Result)
        {
            ButtonEx _Button = new ButtonEx() { Text = CLocale.GetTextByName(_TextName, _DefaultText), _TranslationEnabled = false, Size = new Size(90, 28), DialogResult = _Result };
            pnlButtons.Controls.Add(_Button);
            return _Button;
        }

        protected void SetInput(Control _Input)
        {
            _Input.Dock = DockStyle.Top;
            tblMain.Controls.Add(_Input, 1, 1);
            ActiveControl = _Input;
        }

        private static Image GetImage(MessageBoxIcon _Icon)
        {
            switch (_Icon)
            {
                case MessageBoxIcon.Hand: return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Exclamation: return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Asterisk: return SystemIcons.Information.ToBitmap();
                default: return null;
            }
        }

        public static DialogResult ShowMsgBox(string _Message, MessageBoxIcon _Icon, string _Title, Icon _SystemIcon = null, IWin32Window _Owner = null)
        {
            using (MsgBox _MsgBox = new MsgBox(_Message, GetImage(_Icon), _Title, _SystemIcon))
            {
                _MsgBox.AcceptButton = _MsgBox.CancelButton = _MsgBox.AddButton("OK", "OK", DialogResult.OK);
                return _MsgBox.ShowDialog(_Owner);
            }
        }
    }

    /// <summary>
    /// Yes/No question; No is the cancel button, so closing the box answers No. Without an image of
    /// the caller's own it shows the question icon.
    /// </summary>
    public class MsgBoxYesNo : MsgBox
    {
        private MsgBoxYesNo(string _Message, Image _Image, string _Title, Icon _SystemIcon) : base(_Message, _Image ?? SystemIcons.Question.ToBitmap(), _Title, _SystemIcon)
        {
            CancelButton = AddButton("NO", "No", DialogResult.No);
            AcceptButton = AddButton("YES", "Yes", DialogResult.Yes);
        }

        public static DialogResult ShowMessageBox(string _Message, Image _CustomImage, string _Title, Icon _SystemIcon = null, IWin32Window _Owner = null)
        {
            using (MsgBoxYesNo _MsgBox = new MsgBoxYesNo(_Message, _CustomImage, _Title, _SystemIcon))
            {
                DialogResult _Result = _MsgBox.ShowDialog(_Owner);
                return _Result == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
            }
        }
    }

    /// <summary>
    /// Asks for one line of text. OK on a mandatory box left blank shows _ErrorMessageIfEmpty and
    /// keeps the box open.
    /// </summary>
    public class InputBox : MsgBox
    {
        private TextBoxEx txtValue;
        private bool m_IsMandatory;
        private string m_ErrorMessageIfEmpty;

        private InputBox(string _Value, string _PlaceHolderValue, bool _IsMandatory, string _MessageText, string _Title, string _ErrorMessageIfEmpty, Icon _SystemIcon)
            : base(_MessageText, null, _Title, _SystemIcon)
        {
            m_IsMandatory = _IsMandatory;
            m_ErrorMessageIfEmpty = _ErrorMessageIfEmpty;
            // With no value yet, the placeholder is offered as the value, selected so typing
            // replaces it.
            txtValue = new TextBoxEx() { Text = string.IsNullOrEmpty(_Value) ? _PlaceHolderValue : _Value };
            txtValue.SelectAll();
            SetInput(txtValue);
            CancelButton = AddButton("CANCEL", "Cancel", DialogResult.Cancel);
            ButtonEx btnOK = AddButton("OK", "OK", DialogResult.None);
            btnOK.Click += btnOK_Click;
            AcceptButton = btnOK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_IsMandatory && string.IsNullOrWhiteSpace(txtValue.Text))
            {
                Msg.Err(string.IsNullOrWhiteSpace(m_ErrorMessageIfEmpty) ? CLocale.GetTextByName("ERR_VALUE_EMPTY", "Please enter a value.") : m_ErrorMessageIfEmpty, this);
                txtValue.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        public static DialogResult ShowInputBox(ref string _Value, string _PlaceHolderValue, bool _IsMandatory, string _MessageText, string _Title, string _ErrorMessageIfEmpty = "", Icon _SystemIcon = null, IWin32Window _Owner = null)
        {
            using (InputBox _InputBox = new InputBox(_Value, _PlaceHolderValue, _IsMandatory, _MessageText, _Title, _ErrorMessageIfEmpty, _SystemIcon))
            {
                DialogResult _Result = _InputBox.ShowDialog(_Owner);
                if (_Result == DialogResult.OK) _Value = _InputBox.txtValue.Text;
                return _Result;
            }
        }
    }

    /// <summary>
    /// Asks for one of a list of values. With _AllowNewValue the list also takes typed text.
    /// </summary>
    public class SelectBox : MsgBox
    {
        private ComboBox cboValue;
        private bool m_IsMandatory;
        private string m_ErrorMessageIfEmpty;

        private SelectBox(string[] _ValuesArray, string _InitialSelectedValue, bool _SortValues, bool _AllowNewValue, bool _IsMandatory, string _MessageText, string _Title, string _ErrorMessageIfEmpty, Icon _SystemIcon)
            : base(_MessageText, null, _Title, _SystemIcon)
        {
            m_IsMandatory = _IsMandatory;
            m_ErrorMessageIfEmpty = _ErrorMessageIfEmpty;
            cboValue = new ComboBox() { DropDownStyle = _AllowNewValue ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList, Sorted = _SortValues };
            cboValue.Items.AddRange((_ValuesArray ?? new string[0]).Cast<object>().ToArray());
            cboValue.SelectedIndex = cboValue.FindStringExact(_InitialSelectedValue ?? "");
            if (_AllowNewValue && cboValue.SelectedIndex < 0) cboValue.Text = _InitialSelectedValue;
            SetInput(cboValue);
            CancelButton = AddButton("CANCEL", "Cancel", DialogResult.Cancel);
            ButtonEx btnOK = AddButton("OK", "OK", DialogResult.None);
            btnOK.Click += btnOK_Click;
            AcceptButton = btnOK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_IsMandatory && string.IsNullOrWhiteSpace(cboValue.Text))
            {
                Msg.Err(string.IsNullOrWhiteSpace(m_ErrorMessageIfEmpty) ? CLocale.GetTextByName("ERR_VALUE_NOT_SELECTED", "Please select a value.") : m_ErrorMessageIfEmpty, this);
                cboValue.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        public static DialogResult ShowSelectBox(string[] _ValuesArray, out string _SelectedValue, string _InitialSelectedValue, bool _SortValues, bool _AllowNewValue, bool _IsMandatory, string _MessageText, string _Title, string _ErrorMessageIfEmpty, Icon _SystemIcon, IWin32Window _Owner)
        {
            using (SelectBox _SelectBox = new SelectBox(_ValuesArray, _InitialSelectedValue, _SortValues, _AllowNewValue, _IsMandatory, _MessageText, _Title, _ErrorMessageIfEmpty, _SystemIcon))
            {
                DialogResult _Result = _SelectBox.ShowDialog(_Owner);
                _SelectedValue = _Result == DialogResult.OK ? _SelectBox.cboValue.Text : _InitialSelectedValue;
                return _Result;
            }
        }
    }
}
